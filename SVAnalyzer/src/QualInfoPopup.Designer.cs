namespace SVAnalyzer
{
    partial class QualInfoPopup
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtQualInfo;
        private System.Windows.Forms.Button btnOK;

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
            this.txtQualInfo = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtQualInfo
            // 
            this.txtQualInfo.Font = new System.Drawing.Font("Courier New", 9F);
            this.txtQualInfo.Location = new System.Drawing.Point(12, 12);
            this.txtQualInfo.Multiline = true;
            this.txtQualInfo.Name = "txtQualInfo";
            this.txtQualInfo.ReadOnly = true;
            this.txtQualInfo.Size = new System.Drawing.Size(560, 330);
            this.txtQualInfo.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(482, 352);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 28);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // QualInfoPopup
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 392);
            this.Controls.Add(this.txtQualInfo);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QualInfoPopup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SV Quality Information";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
