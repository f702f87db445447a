namespace SVAnalyzer
{
    partial class StreamPopup
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBoxStreams;
        private System.Windows.Forms.RadioButton rbThreeStreams;
        private System.Windows.Forms.RadioButton rbFourStreams;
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
            this.groupBoxStreams = new System.Windows.Forms.GroupBox();
            this.rbThreeStreams = new System.Windows.Forms.RadioButton();
            this.rbFourStreams = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBoxStreams.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxStreams
            // 
            this.groupBoxStreams.Controls.Add(this.rbThreeStreams);
            this.groupBoxStreams.Controls.Add(this.rbFourStreams);
            this.groupBoxStreams.Location = new System.Drawing.Point(12, 12);
            this.groupBoxStreams.Name = "groupBoxStreams";
            this.groupBoxStreams.Size = new System.Drawing.Size(320, 90);
            this.groupBoxStreams.TabIndex = 0;
            this.groupBoxStreams.TabStop = false;
            this.groupBoxStreams.Text = "SV Streams Published by the Test Set";
            // 
            // rbThreeStreams
            // 
            this.rbThreeStreams.AutoSize = true;
            this.rbThreeStreams.Location = new System.Drawing.Point(15, 25);
            this.rbThreeStreams.Name = "rbThreeStreams";
            this.rbThreeStreams.Size = new System.Drawing.Size(250, 21);
            this.rbThreeStreams.TabIndex = 0;
            this.rbThreeStreams.TabStop = true;
            this.rbThreeStreams.Text = "3 Streams (4 currents, 4 voltages each)";
            this.rbThreeStreams.UseVisualStyleBackColor = true;
            // 
            // rbFourStreams
            // 
            this.rbFourStreams.AutoSize = true;
            this.rbFourStreams.Location = new System.Drawing.Point(15, 55);
            this.rbFourStreams.Name = "rbFourStreams";
            this.rbFourStreams.Size = new System.Drawing.Size(250, 21);
            this.rbFourStreams.TabIndex = 1;
            this.rbFourStreams.Text = "4 Streams (3 currents, 3 voltages each)";
            this.rbFourStreams.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(142, 112);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 28);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(242, 112);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 28);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // StreamPopup
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(344, 152);
            this.Controls.Add(this.groupBoxStreams);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StreamPopup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Stream Configuration";
            this.groupBoxStreams.ResumeLayout(false);
            this.groupBoxStreams.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
