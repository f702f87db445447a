namespace SVAnalyzer
{
    partial class ChartColorEdit
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelSeries;
        private System.Windows.Forms.ListBox listSeries;
        private System.Windows.Forms.Label labelColor;
        private System.Windows.Forms.ComboBox comboColor;
        private System.Windows.Forms.Panel panelColor;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnClose;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelSeries = new System.Windows.Forms.Label();
            this.listSeries = new System.Windows.Forms.ListBox();
            this.labelColor = new System.Windows.Forms.Label();
            this.comboColor = new System.Windows.Forms.ComboBox();
            this.panelColor = new System.Windows.Forms.Panel();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelSeries
            // 
            this.labelSeries.AutoSize = true;
            this.labelSeries.Location = new System.Drawing.Point(12, 9);
            this.labelSeries.Name = "labelSeries";
            this.labelSeries.Size = new System.Drawing.Size(50, 17);
            this.labelSeries.TabIndex = 0;
            this.labelSeries.Text = "Series";
            // 
            // listSeries
            // 
            this.listSeries.FormattingEnabled = true;
            this.listSeries.ItemHeight = 16;
            this.listSeries.Location = new System.Drawing.Point(12, 30);
            this.listSeries.Name = "listSeries";
            this.listSeries.Size = new System.Drawing.Size(180, 340);
            this.listSeries.TabIndex = 1;
            this.listSeries.SelectedIndexChanged += new System.EventHandler(this.listSeries_SelectedIndexChanged);
            // 
            // labelColor
            // 
            this.labelColor.AutoSize = true;
            this.labelColor.Location = new System.Drawing.Point(210, 9);
            this.labelColor.Name = "labelColor";
            this.labelColor.Size = new System.Drawing.Size(41, 17);
            this.labelColor.TabIndex = 2;
            this.labelColor.Text = "Color";
            // 
            // comboColor
            // 
            this.comboColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboColor.FormattingEnabled = true;
            this.comboColor.Location = new System.Drawing.Point(210, 30);
            this.comboColor.Name = "comboColor";
            this.comboColor.Size = new System.Drawing.Size(180, 24);
            this.comboColor.TabIndex = 3;
            this.comboColor.SelectedIndexChanged += new System.EventHandler(this.comboColor_SelectedIndexChanged);
            // 
            // panelColor
            // 
            this.panelColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelColor.Location = new System.Drawing.Point(210, 65);
            this.panelColor.Name = "panelColor";
            this.panelColor.Size = new System.Drawing.Size(180, 40);
            this.panelColor.TabIndex = 4;
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(210, 115);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(90, 28);
            this.btnApply.TabIndex = 5;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(300, 342);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ChartColorEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(404, 382);
            this.Controls.Add(this.labelSeries);
            this.Controls.Add(this.listSeries);
            this.Controls.Add(this.labelColor);
            this.Controls.Add(this.comboColor);
            this.Controls.Add(this.panelColor);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChartColorEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Graph Colors";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
