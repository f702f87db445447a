namespace SVAnalyzer
{
    partial class SampleQualPopup
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox chkIndvQuality;
        private System.Windows.Forms.Label labelQualAll;
        private System.Windows.Forms.TextBox txtQualAll;
        private System.Windows.Forms.Label labelQual1;
        private System.Windows.Forms.TextBox txtQual1;
        private System.Windows.Forms.Label labelQual2;
        private System.Windows.Forms.TextBox txtQual2;
        private System.Windows.Forms.Label labelQual3;
        private System.Windows.Forms.TextBox txtQual3;
        private System.Windows.Forms.Label labelQual4;
        private System.Windows.Forms.TextBox txtQual4;
        private System.Windows.Forms.Label labelQual5;
        private System.Windows.Forms.TextBox txtQual5;
        private System.Windows.Forms.Label labelQual6;
        private System.Windows.Forms.TextBox txtQual6;
        private System.Windows.Forms.Label labelQual7;
        private System.Windows.Forms.TextBox txtQual7;
        private System.Windows.Forms.Label labelQual8;
        private System.Windows.Forms.TextBox txtQual8;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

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
            this.chkIndvQuality = new System.Windows.Forms.CheckBox();
            this.labelQualAll = new System.Windows.Forms.Label();
            this.txtQualAll = new System.Windows.Forms.TextBox();
            this.labelQual1 = new System.Windows.Forms.Label();
            this.txtQual1 = new System.Windows.Forms.TextBox();
            this.labelQual2 = new System.Windows.Forms.Label();
            this.txtQual2 = new System.Windows.Forms.TextBox();
            this.labelQual3 = new System.Windows.Forms.Label();
            this.txtQual3 = new System.Windows.Forms.TextBox();
            this.labelQual4 = new System.Windows.Forms.Label();
            this.txtQual4 = new System.Windows.Forms.TextBox();
            this.labelQual5 = new System.Windows.Forms.Label();
            this.txtQual5 = new System.Windows.Forms.TextBox();
            this.labelQual6 = new System.Windows.Forms.Label();
            this.txtQual6 = new System.Windows.Forms.TextBox();
            this.labelQual7 = new System.Windows.Forms.Label();
            this.txtQual7 = new System.Windows.Forms.TextBox();
            this.labelQual8 = new System.Windows.Forms.Label();
            this.txtQual8 = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkIndvQuality
            // 
            this.chkIndvQuality.AutoSize = true;
            this.chkIndvQuality.Location = new System.Drawing.Point(12, 50);
            this.chkIndvQuality.Name = "chkIndvQuality";
            this.chkIndvQuality.Size = new System.Drawing.Size(230, 21);
            this.chkIndvQuality.TabIndex = 2;
            this.chkIndvQuality.Text = "Individual quality for each value";
            this.chkIndvQuality.UseVisualStyleBackColor = true;
            this.chkIndvQuality.CheckedChanged += new System.EventHandler(this.chkIndvQuality_CheckedChanged);
            // 
            // labelQualAll
            // 
            this.labelQualAll.AutoSize = true;
            this.labelQualAll.Location = new System.Drawing.Point(12, 15);
            this.labelQualAll.Name = "labelQualAll";
            this.labelQualAll.Size = new System.Drawing.Size(60, 17);
            this.labelQualAll.TabIndex = 0;
            this.labelQualAll.Text = "SV Quality (hex)     0x";
            // 
            // txtQualAll
            // 
            this.txtQualAll.Location = new System.Drawing.Point(170, 12);
            this.txtQualAll.MaxLength = 8;
            this.txtQualAll.Name = "txtQualAll";
            this.txtQualAll.Size = new System.Drawing.Size(100, 22);
            this.txtQualAll.TabIndex = 1;
            this.txtQualAll.Text = "00000000";
            this.txtQualAll.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Quality_KeyPress);
            // 
            // labelQual1
            // 
            this.labelQual1.AutoSize = true;
            this.labelQual1.Location = new System.Drawing.Point(12, 88);
            this.labelQual1.Name = "labelQual1";
            this.labelQual1.Size = new System.Drawing.Size(60, 17);
            this.labelQual1.TabIndex = 3;
            this.labelQual1.Text = "Q1     0x";
            // 
            // txtQual1
            // 
            this.txtQual1.Location = new System.Drawing.Point(82, 85);
            this.txtQual1.MaxLength = 8;
            this.txtQual1.Name = "txtQual1";
            this.txtQual1.Size = new System.Drawing.Size(100, 22);
            this.txtQual1.TabIndex = 4;
            this.txtQual1.Text = "00000000";
            this.txtQual1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Quality_KeyPress);
            // 
            // labelQual2
            // 
            this.labelQual2.AutoSize = true;
            this.labelQual2.Location = new System.Drawing.Point(12, 118);
            this.labelQual2.Name = "labelQual2";
            this.labelQual2.Size = new System.Drawing.Size(60, 17);
            this.labelQual2.TabIndex = 5;
            this.labelQual2.Text = "Q2     0x";
            // 
            // txtQual2
            // 
            this.txtQual2.Location = new System.Drawing.Point(82, 115);
            this.txtQual2.MaxLength = 8;
            this.txtQual2.Name = "txtQual2";
            this.txtQual2.Size = new System.Drawing.Size(100, 22);
            this.txtQual2.TabIndex = 6;
            this.txtQual2.Text = "00000000";
            this.txtQual2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Quality_KeyPress);
            // 
            // labelQual3
            // 
            this.labelQual3.AutoSize = true;
            this.labelQual3.Location = new System.Drawing.Point(12, 148);
            this.labelQual3.Name = "labelQual3";
            this.labelQual3.Size = new System.Drawing.Size(60, 17);
            this.labelQual3.TabIndex = 7;
            this.labelQual3.Text = "Q3     0x";
            // 
            // txtQual3
            // 
            this.txtQual3.Location = new System.Drawing.Point(82, 145);
            this.txtQual3.MaxLength = 8;
            this.txtQual3.Name = "txtQual3";
            this.txtQual3.Size = new System.Drawing.Size(100, 22);
            this.txtQual3.TabIndex = 8;
            this.txtQual3.Text = "00000000";
            this.txtQual3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Quality_KeyPress);
            // 
            // labelQual4
            // 
            this.labelQual4.AutoSize = true;
            this.labelQual4.Location = new System.Drawing.Point(12, 178);
            this.labelQual4.Name = "labelQual4";
            this.labelQual4.Size = new System.Drawing.Size(60, 17);
            this.labelQual4.TabIndex = 9;
            this.labelQual4.Text = "Q4     0x";
            // 
            // txtQual4
            // 
            this.txtQual4.Location = new System.Drawing.Point(82, 175);
            this.txtQual4.MaxLength = 8;
            this.txtQual4.Name = "txtQual4";
            this.txtQual4.Size = new System.Drawing.Size(100, 22);
            this.txtQual4.TabIndex = 10;
            this.txtQual4.Text = "00000000";
            this.txtQual4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Quality_KeyPress);
            // 
            // labelQual5
            // 
            this.labelQual5.AutoSize = true;
            this.labelQual5.Location = new System.Drawing.Point(212, 88);
            this.labelQual5.Name = "labelQual5";
            this.labelQual5.Size = new System.Drawing.Size(60, 17);
            this.labelQual5.TabIndex = 11;
            this.labelQual5.Text = "Q5     0x";
            // 
            // txtQual5
            // 
            this.txtQual5.Location = new System.Drawing.Point(282, 85);
            this.txtQual5.MaxLength = 8;
            this.txtQual5.Name = "txtQual5";
            this.txtQual5.Size = new System.Drawing.Size(100, 22);
            this.txtQual5.TabIndex = 12;
            this.txtQual5.Text = "00000000";
            this.txtQual5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Quality_KeyPress);
            // 
            // labelQual6
            // 
            this.labelQual6.AutoSize = true;
            this.labelQual6.Location = new System.Drawing.Point(212, 118);
            this.labelQual6.Name = "labelQual6";
            this.labelQual6.Size = new System.Drawing.Size(60, 17);
            this.labelQual6.TabIndex = 13;
            this.labelQual6.Text = "Q6     0x";
            // 
            // txtQual6
            // 
            this.txtQual6.Location = new System.Drawing.Point(282, 115);
            this.txtQual6.MaxLength = 8;
            this.txtQual6.Name = "txtQual6";
            this.txtQual6.Size = new System.Drawing.Size(100, 22);
            this.txtQual6.TabIndex = 14;
            this.txtQual6.Text = "00000000";
            this.txtQual6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Quality_KeyPress);
            // 
            // labelQual7
            // 
            this.labelQual7.AutoSize = true;
            this.labelQual7.Location = new System.Drawing.Point(212, 148);
            this.labelQual7.Name = "labelQual7";
            this.labelQual7.Size = new System.Drawing.Size(60, 17);
            this.labelQual7.TabIndex = 15;
            this.labelQual7.Text = "Q7     0x";
            // 
            // txtQual7
            // 
            this.txtQual7.Location = new System.Drawing.Point(282, 145);
            this.txtQual7.MaxLength = 8;
            this.txtQual7.Name = "txtQual7";
            this.txtQual7.Size = new System.Drawing.Size(100, 22);
            this.txtQual7.TabIndex = 16;
            this.txtQual7.Text = "00000000";
            this.txtQual7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Quality_KeyPress);
            // 
            // labelQual8
            // 
            this.labelQual8.AutoSize = true;
            this.labelQual8.Location = new System.Drawing.Point(212, 178);
            this.labelQual8.Name = "labelQual8";
            this.labelQual8.Size = new System.Drawing.Size(60, 17);
            this.labelQual8.TabIndex = 17;
            this.labelQual8.Text = "Q8     0x";
            // 
            // txtQual8
            // 
            this.txtQual8.Location = new System.Drawing.Point(282, 175);
            this.txtQual8.MaxLength = 8;
            this.txtQual8.Name = "txtQual8";
            this.txtQual8.Size = new System.Drawing.Size(100, 22);
            this.txtQual8.TabIndex = 18;
            this.txtQual8.Text = "00000000";
            this.txtQual8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Quality_KeyPress);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(212, 215);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 28);
            this.btnOK.TabIndex = 19;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(312, 215);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 28);
            this.btnCancel.TabIndex = 20;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SampleQualPopup
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(414, 255);
            this.Controls.Add(this.labelQualAll);
            this.Controls.Add(this.txtQualAll);
            this.Controls.Add(this.chkIndvQuality);
            this.Controls.Add(this.labelQual1);
            this.Controls.Add(this.txtQual1);
            this.Controls.Add(this.labelQual2);
            this.Controls.Add(this.txtQual2);
            this.Controls.Add(this.labelQual3);
            this.Controls.Add(this.txtQual3);
            this.Controls.Add(this.labelQual4);
            this.Controls.Add(this.txtQual4);
            this.Controls.Add(this.labelQual5);
            this.Controls.Add(this.txtQual5);
            this.Controls.Add(this.labelQual6);
            this.Controls.Add(this.txtQual6);
            this.Controls.Add(this.labelQual7);
            this.Controls.Add(this.txtQual7);
            this.Controls.Add(this.labelQual8);
            this.Controls.Add(this.txtQual8);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SampleQualPopup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Advanced SV Quality";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
