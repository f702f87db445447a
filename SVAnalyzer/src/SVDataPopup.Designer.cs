namespace SVAnalyzer
{
    partial class SVDataPopup
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtMac;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtVlanId;
        private System.Windows.Forms.Label vlanIdDecimalLabel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtVlanPri;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtAppId;
        private System.Windows.Forms.Label appIdDecimalLabel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtResv1;
        private System.Windows.Forms.Label Resv1DecimalLabel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtResv2;
        private System.Windows.Forms.Label Resv2DecimalLabel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtSvQual;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtSvId;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtCrev;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtSync;
        private System.Windows.Forms.Label lblStreamConfig;
        private System.Windows.Forms.Button btnUseForComparison;
        private System.Windows.Forms.Button btnUseForI1ToI3;
        private System.Windows.Forms.Button btnUseForI4ToI6;
        private System.Windows.Forms.Button btnUseFor410;
        private System.Windows.Forms.Button btnClose;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The main window looks the value boxes up by name in Controls, so every one of them is
        /// a direct child of the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtMac = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtVlanId = new System.Windows.Forms.TextBox();
            this.vlanIdDecimalLabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtVlanPri = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtAppId = new System.Windows.Forms.TextBox();
            this.appIdDecimalLabel = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtResv1 = new System.Windows.Forms.TextBox();
            this.Resv1DecimalLabel = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtResv2 = new System.Windows.Forms.TextBox();
            this.Resv2DecimalLabel = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtSvQual = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtSvId = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtCrev = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtSync = new System.Windows.Forms.TextBox();
            this.lblStreamConfig = new System.Windows.Forms.Label();
            this.btnUseForComparison = new System.Windows.Forms.Button();
            this.btnUseForI1ToI3 = new System.Windows.Forms.Button();
            this.btnUseForI4ToI6 = new System.Windows.Forms.Button();
            this.btnUseFor410 = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "MAC Address";
            // 
            // txtMac
            // 
            this.txtMac.Location = new System.Drawing.Point(140, 15);
            this.txtMac.Name = "txtMac";
            this.txtMac.ReadOnly = true;
            this.txtMac.Size = new System.Drawing.Size(260, 22);
            this.txtMac.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "VLAN ID (hex)";
            // 
            // txtVlanId
            // 
            this.txtVlanId.Location = new System.Drawing.Point(140, 45);
            this.txtVlanId.Name = "txtVlanId";
            this.txtVlanId.ReadOnly = true;
            this.txtVlanId.Size = new System.Drawing.Size(160, 22);
            this.txtVlanId.TabIndex = 3;
            // 
            // vlanIdDecimalLabel
            // 
            this.vlanIdDecimalLabel.AutoSize = true;
            this.vlanIdDecimalLabel.Location = new System.Drawing.Point(310, 48);
            this.vlanIdDecimalLabel.Name = "vlanIdDecimalLabel";
            this.vlanIdDecimalLabel.Size = new System.Drawing.Size(0, 17);
            this.vlanIdDecimalLabel.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 17);
            this.label3.TabIndex = 5;
            this.label3.Text = "VLAN Priority";
            // 
            // txtVlanPri
            // 
            this.txtVlanPri.Location = new System.Drawing.Point(140, 75);
            this.txtVlanPri.Name = "txtVlanPri";
            this.txtVlanPri.ReadOnly = true;
            this.txtVlanPri.Size = new System.Drawing.Size(260, 22);
            this.txtVlanPri.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 108);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(110, 17);
            this.label4.TabIndex = 7;
            this.label4.Text = "APP ID (hex)";
            // 
            // txtAppId
            // 
            this.txtAppId.Location = new System.Drawing.Point(140, 105);
            this.txtAppId.Name = "txtAppId";
            this.txtAppId.ReadOnly = true;
            this.txtAppId.Size = new System.Drawing.Size(160, 22);
            this.txtAppId.TabIndex = 8;
            // 
            // appIdDecimalLabel
            // 
            this.appIdDecimalLabel.AutoSize = true;
            this.appIdDecimalLabel.Location = new System.Drawing.Point(310, 108);
            this.appIdDecimalLabel.Name = "appIdDecimalLabel";
            this.appIdDecimalLabel.Size = new System.Drawing.Size(0, 17);
            this.appIdDecimalLabel.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 138);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 17);
            this.label5.TabIndex = 10;
            this.label5.Text = "Reserved 1 (hex)";
            // 
            // txtResv1
            // 
            this.txtResv1.Location = new System.Drawing.Point(140, 135);
            this.txtResv1.Name = "txtResv1";
            this.txtResv1.ReadOnly = true;
            this.txtResv1.Size = new System.Drawing.Size(160, 22);
            this.txtResv1.TabIndex = 11;
            // 
            // Resv1DecimalLabel
            // 
            this.Resv1DecimalLabel.AutoSize = true;
            this.Resv1DecimalLabel.Location = new System.Drawing.Point(310, 138);
            this.Resv1DecimalLabel.Name = "Resv1DecimalLabel";
            this.Resv1DecimalLabel.Size = new System.Drawing.Size(0, 17);
            this.Resv1DecimalLabel.TabIndex = 12;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 168);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(110, 17);
            this.label6.TabIndex = 13;
            this.label6.Text = "Reserved 2 (hex)";
            // 
            // txtResv2
            // 
            this.txtResv2.Location = new System.Drawing.Point(140, 165);
            this.txtResv2.Name = "txtResv2";
            this.txtResv2.ReadOnly = true;
            this.txtResv2.Size = new System.Drawing.Size(160, 22);
            this.txtResv2.TabIndex = 14;
            // 
            // Resv2DecimalLabel
            // 
            this.Resv2DecimalLabel.AutoSize = true;
            this.Resv2DecimalLabel.Location = new System.Drawing.Point(310, 168);
            this.Resv2DecimalLabel.Name = "Resv2DecimalLabel";
            this.Resv2DecimalLabel.Size = new System.Drawing.Size(0, 17);
            this.Resv2DecimalLabel.TabIndex = 15;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 198);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(110, 17);
            this.label7.TabIndex = 16;
            this.label7.Text = "SV Quality (hex)";
            // 
            // txtSvQual
            // 
            this.txtSvQual.Location = new System.Drawing.Point(140, 195);
            this.txtSvQual.Name = "txtSvQual";
            this.txtSvQual.ReadOnly = true;
            this.txtSvQual.Size = new System.Drawing.Size(260, 22);
            this.txtSvQual.TabIndex = 17;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 228);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(110, 17);
            this.label8.TabIndex = 18;
            this.label8.Text = "SV ID";
            // 
            // txtSvId
            // 
            this.txtSvId.Location = new System.Drawing.Point(140, 225);
            this.txtSvId.Name = "txtSvId";
            this.txtSvId.ReadOnly = true;
            this.txtSvId.Size = new System.Drawing.Size(260, 22);
            this.txtSvId.TabIndex = 19;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 258);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(110, 17);
            this.label9.TabIndex = 20;
            this.label9.Text = "Config Rev";
            // 
            // txtCrev
            // 
            this.txtCrev.Location = new System.Drawing.Point(140, 255);
            this.txtCrev.Name = "txtCrev";
            this.txtCrev.ReadOnly = true;
            this.txtCrev.Size = new System.Drawing.Size(260, 22);
            this.txtCrev.TabIndex = 21;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 288);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(110, 17);
            this.label10.TabIndex = 22;
            this.label10.Text = "Sync Status";
            // 
            // txtSync
            // 
            this.txtSync.Location = new System.Drawing.Point(140, 285);
            this.txtSync.Name = "txtSync";
            this.txtSync.ReadOnly = true;
            this.txtSync.Size = new System.Drawing.Size(260, 22);
            this.txtSync.TabIndex = 23;
            // 
            // lblStreamConfig
            // 
            this.lblStreamConfig.AutoSize = true;
            this.lblStreamConfig.Location = new System.Drawing.Point(12, 318);
            this.lblStreamConfig.Name = "lblStreamConfig";
            this.lblStreamConfig.Size = new System.Drawing.Size(200, 17);
            this.lblStreamConfig.TabIndex = 24;
            // 
            // btnUseForComparison
            // 
            this.btnUseForComparison.Location = new System.Drawing.Point(12, 345);
            this.btnUseForComparison.Name = "btnUseForComparison";
            this.btnUseForComparison.Size = new System.Drawing.Size(195, 28);
            this.btnUseForComparison.TabIndex = 25;
            this.btnUseForComparison.Text = "Use For MU 4V x 4I Comparison";
            this.btnUseForComparison.UseVisualStyleBackColor = true;
            this.btnUseForComparison.Click += new System.EventHandler(this.btnUseForComparison_Click);
            // 
            // btnUseForI1ToI3
            // 
            this.btnUseForI1ToI3.Location = new System.Drawing.Point(217, 345);
            this.btnUseForI1ToI3.Name = "btnUseForI1ToI3";
            this.btnUseForI1ToI3.Size = new System.Drawing.Size(195, 28);
            this.btnUseForI1ToI3.TabIndex = 26;
            this.btnUseForI1ToI3.Text = "Use For 6I Comparison (I1 - I3)";
            this.btnUseForI1ToI3.UseVisualStyleBackColor = true;
            this.btnUseForI1ToI3.Click += new System.EventHandler(this.btnUseForI1ToI3_Click);
            // 
            // btnUseForI4ToI6
            // 
            this.btnUseForI4ToI6.Location = new System.Drawing.Point(12, 379);
            this.btnUseForI4ToI6.Name = "btnUseForI4ToI6";
            this.btnUseForI4ToI6.Size = new System.Drawing.Size(195, 28);
            this.btnUseForI4ToI6.TabIndex = 27;
            this.btnUseForI4ToI6.Text = "Use For 6I Comparison (I4 - I6)";
            this.btnUseForI4ToI6.UseVisualStyleBackColor = true;
            this.btnUseForI4ToI6.Click += new System.EventHandler(this.btnUseForI4ToI6_Click);
            // 
            // btnUseFor410
            // 
            this.btnUseFor410.Location = new System.Drawing.Point(217, 379);
            this.btnUseFor410.Name = "btnUseFor410";
            this.btnUseFor410.Size = new System.Drawing.Size(195, 28);
            this.btnUseFor410.TabIndex = 28;
            this.btnUseFor410.Text = "Use For SMRT410 Comparison";
            this.btnUseFor410.UseVisualStyleBackColor = true;
            this.btnUseFor410.Click += new System.EventHandler(this.btnUseFor410_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(12, 413);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(195, 28);
            this.btnClose.TabIndex = 29;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // SVDataPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(430, 457);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtMac);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtVlanId);
            this.Controls.Add(this.vlanIdDecimalLabel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtVlanPri);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtAppId);
            this.Controls.Add(this.appIdDecimalLabel);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtResv1);
            this.Controls.Add(this.Resv1DecimalLabel);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtResv2);
            this.Controls.Add(this.Resv2DecimalLabel);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtSvQual);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtSvId);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtCrev);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtSync);
            this.Controls.Add(this.lblStreamConfig);
            this.Controls.Add(this.btnUseForComparison);
            this.Controls.Add(this.btnUseForI1ToI3);
            this.Controls.Add(this.btnUseForI4ToI6);
            this.Controls.Add(this.btnUseFor410);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SVDataPopup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SV Stream Information";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
