namespace SVAnalyzer
{
    partial class DetectIpPopup
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelTestSets;
        private System.Windows.Forms.ListBox listTestSets;
        private System.Windows.Forms.Button btnDetect;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblStatus;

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
            this.labelTestSets = new System.Windows.Forms.Label();
            this.listTestSets = new System.Windows.Forms.ListBox();
            this.btnDetect = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelTestSets
            // 
            this.labelTestSets.AutoSize = true;
            this.labelTestSets.Location = new System.Drawing.Point(12, 9);
            this.labelTestSets.Name = "labelTestSets";
            this.labelTestSets.Size = new System.Drawing.Size(120, 17);
            this.labelTestSets.TabIndex = 0;
            this.labelTestSets.Text = "Test Sets Found";
            // 
            // listTestSets
            // 
            this.listTestSets.FormattingEnabled = true;
            this.listTestSets.ItemHeight = 16;
            this.listTestSets.Location = new System.Drawing.Point(12, 30);
            this.listTestSets.Name = "listTestSets";
            this.listTestSets.Size = new System.Drawing.Size(360, 132);
            this.listTestSets.TabIndex = 1;
            this.listTestSets.DoubleClick += new System.EventHandler(this.listTestSets_DoubleClick);
            // 
            // btnDetect
            // 
            this.btnDetect.Location = new System.Drawing.Point(12, 172);
            this.btnDetect.Name = "btnDetect";
            this.btnDetect.Size = new System.Drawing.Size(90, 28);
            this.btnDetect.TabIndex = 2;
            this.btnDetect.Text = "Detect";
            this.btnDetect.UseVisualStyleBackColor = true;
            this.btnDetect.Click += new System.EventHandler(this.btnDetect_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(182, 172);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 28);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(282, 172);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 28);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(12, 208);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(360, 36);
            this.lblStatus.TabIndex = 5;
            // 
            // DetectIpPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 252);
            this.Controls.Add(this.labelTestSets);
            this.Controls.Add(this.listTestSets);
            this.Controls.Add(this.btnDetect);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DetectIpPopup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Detect Test Set IP";
            this.Load += new System.EventHandler(this.DetectIpPopup_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
