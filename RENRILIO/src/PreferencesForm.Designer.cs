namespace RENRILIO
{
    partial class PreferencesForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_FullViewCheckBox = new System.Windows.Forms.CheckBox();
            this.m_BypassTestSetCheckBox = new System.Windows.Forms.CheckBox();
            this.m_DeleteOnFilterCheckBox = new System.Windows.Forms.CheckBox();
            this.m_FilterAllowUpdateCheckBox = new System.Windows.Forms.CheckBox();
            this.m_StoreGOOSEConfigCheckBox = new System.Windows.Forms.CheckBox();
            this.m_InstModeLabel = new System.Windows.Forms.Label();
            this.m_InstModeCB = new System.Windows.Forms.ComboBox();
            this.ResetStoredConfigButton = new System.Windows.Forms.Button();
            this.m_OKButton = new System.Windows.Forms.Button();
            this.m_CancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_FullViewCheckBox
            // 
            this.m_FullViewCheckBox.AutoSize = true;
            this.m_FullViewCheckBox.Location = new System.Drawing.Point(12, 12);
            this.m_FullViewCheckBox.Name = "m_FullViewCheckBox";
            this.m_FullViewCheckBox.Size = new System.Drawing.Size(330, 17);
            this.m_FullViewCheckBox.TabIndex = 0;
            this.m_FullViewCheckBox.Text = "Full View (show all columns and rows)";
            this.m_FullViewCheckBox.UseVisualStyleBackColor = true;
            // 
            // m_BypassTestSetCheckBox
            // 
            this.m_BypassTestSetCheckBox.AutoSize = true;
            this.m_BypassTestSetCheckBox.Location = new System.Drawing.Point(12, 36);
            this.m_BypassTestSetCheckBox.Name = "m_BypassTestSetCheckBox";
            this.m_BypassTestSetCheckBox.Size = new System.Drawing.Size(330, 17);
            this.m_BypassTestSetCheckBox.TabIndex = 1;
            this.m_BypassTestSetCheckBox.Text = "Bypass Test Set connection during capture";
            this.m_BypassTestSetCheckBox.UseVisualStyleBackColor = true;
            // 
            // m_DeleteOnFilterCheckBox
            // 
            this.m_DeleteOnFilterCheckBox.AutoSize = true;
            this.m_DeleteOnFilterCheckBox.Location = new System.Drawing.Point(12, 60);
            this.m_DeleteOnFilterCheckBox.Name = "m_DeleteOnFilterCheckBox";
            this.m_DeleteOnFilterCheckBox.Size = new System.Drawing.Size(330, 17);
            this.m_DeleteOnFilterCheckBox.TabIndex = 2;
            this.m_DeleteOnFilterCheckBox.Text = "Delete GOOSE when added to the FILTER tab";
            this.m_DeleteOnFilterCheckBox.UseVisualStyleBackColor = true;
            // 
            // m_FilterAllowUpdateCheckBox
            // 
            this.m_FilterAllowUpdateCheckBox.AutoSize = true;
            this.m_FilterAllowUpdateCheckBox.Location = new System.Drawing.Point(12, 84);
            this.m_FilterAllowUpdateCheckBox.Name = "m_FilterAllowUpdateCheckBox";
            this.m_FilterAllowUpdateCheckBox.Size = new System.Drawing.Size(330, 17);
            this.m_FilterAllowUpdateCheckBox.TabIndex = 3;
            this.m_FilterAllowUpdateCheckBox.Text = "FILTER tab allows update (capture only GOOSEs in FILTER)";
            this.m_FilterAllowUpdateCheckBox.UseVisualStyleBackColor = true;
            // 
            // m_StoreGOOSEConfigCheckBox
            // 
            this.m_StoreGOOSEConfigCheckBox.AutoSize = true;
            this.m_StoreGOOSEConfigCheckBox.Location = new System.Drawing.Point(12, 108);
            this.m_StoreGOOSEConfigCheckBox.Name = "m_StoreGOOSEConfigCheckBox";
            this.m_StoreGOOSEConfigCheckBox.Size = new System.Drawing.Size(330, 17);
            this.m_StoreGOOSEConfigCheckBox.TabIndex = 4;
            this.m_StoreGOOSEConfigCheckBox.Text = "Store GOOSE configuration in the Test Set";
            this.m_StoreGOOSEConfigCheckBox.UseVisualStyleBackColor = true;
            // 
            // m_InstModeLabel
            // 
            this.m_InstModeLabel.AutoSize = true;
            this.m_InstModeLabel.Location = new System.Drawing.Point(12, 135);
            this.m_InstModeLabel.Name = "m_InstModeLabel";
            this.m_InstModeLabel.Size = new System.Drawing.Size(50, 13);
            this.m_InstModeLabel.TabIndex = 5;
            this.m_InstModeLabel.Text = "Test Set:";
            // 
            // m_InstModeCB
            // 
            this.m_InstModeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_InstModeCB.FormattingEnabled = true;
            this.m_InstModeCB.Location = new System.Drawing.Point(80, 132);
            this.m_InstModeCB.Name = "m_InstModeCB";
            this.m_InstModeCB.Size = new System.Drawing.Size(180, 21);
            this.m_InstModeCB.TabIndex = 6;
            // 
            // ResetStoredConfigButton
            // 
            this.ResetStoredConfigButton.Location = new System.Drawing.Point(12, 168);
            this.ResetStoredConfigButton.Name = "ResetStoredConfigButton";
            this.ResetStoredConfigButton.Size = new System.Drawing.Size(130, 23);
            this.ResetStoredConfigButton.TabIndex = 7;
            this.ResetStoredConfigButton.Text = "Reset stored config";
            this.ResetStoredConfigButton.UseVisualStyleBackColor = true;
            // 
            // m_OKButton
            // 
            this.m_OKButton.Location = new System.Drawing.Point(186, 168);
            this.m_OKButton.Name = "m_OKButton";
            this.m_OKButton.Size = new System.Drawing.Size(75, 23);
            this.m_OKButton.TabIndex = 8;
            this.m_OKButton.Text = "OK";
            this.m_OKButton.UseVisualStyleBackColor = true;
            this.m_OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // m_CancelButton
            // 
            this.m_CancelButton.Location = new System.Drawing.Point(267, 168);
            this.m_CancelButton.Name = "m_CancelButton";
            this.m_CancelButton.Size = new System.Drawing.Size(75, 23);
            this.m_CancelButton.TabIndex = 9;
            this.m_CancelButton.Text = "Cancel";
            this.m_CancelButton.UseVisualStyleBackColor = true;
            this.m_CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // PreferencesForm
            // 
            this.AcceptButton = this.m_OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_CancelButton;
            this.ClientSize = new System.Drawing.Size(354, 203);
            this.Controls.Add(this.m_FullViewCheckBox);
            this.Controls.Add(this.m_BypassTestSetCheckBox);
            this.Controls.Add(this.m_DeleteOnFilterCheckBox);
            this.Controls.Add(this.m_FilterAllowUpdateCheckBox);
            this.Controls.Add(this.m_StoreGOOSEConfigCheckBox);
            this.Controls.Add(this.m_InstModeLabel);
            this.Controls.Add(this.m_InstModeCB);
            this.Controls.Add(this.ResetStoredConfigButton);
            this.Controls.Add(this.m_OKButton);
            this.Controls.Add(this.m_CancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PreferencesForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Preferences";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox m_FullViewCheckBox;
        private System.Windows.Forms.CheckBox m_BypassTestSetCheckBox;
        private System.Windows.Forms.CheckBox m_DeleteOnFilterCheckBox;
        private System.Windows.Forms.CheckBox m_FilterAllowUpdateCheckBox;
        private System.Windows.Forms.CheckBox m_StoreGOOSEConfigCheckBox;
        private System.Windows.Forms.Label m_InstModeLabel;
        private System.Windows.Forms.ComboBox m_InstModeCB;
        public System.Windows.Forms.Button ResetStoredConfigButton;
        private System.Windows.Forms.Button m_OKButton;
        private System.Windows.Forms.Button m_CancelButton;
    }
}
