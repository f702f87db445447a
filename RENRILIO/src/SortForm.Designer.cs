namespace RENRILIO
{
    partial class SortForm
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
            this.m_SortByLabel = new System.Windows.Forms.Label();
            this.m_SortByCB = new System.Windows.Forms.ComboBox();
            this.m_AscendingRB = new System.Windows.Forms.RadioButton();
            this.m_DescendingRB = new System.Windows.Forms.RadioButton();
            this.m_OKButton = new System.Windows.Forms.Button();
            this.m_CancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_SortByLabel
            // 
            this.m_SortByLabel.AutoSize = true;
            this.m_SortByLabel.Location = new System.Drawing.Point(12, 15);
            this.m_SortByLabel.Name = "m_SortByLabel";
            this.m_SortByLabel.Size = new System.Drawing.Size(44, 13);
            this.m_SortByLabel.TabIndex = 0;
            this.m_SortByLabel.Text = "Sort By:";
            // 
            // m_SortByCB
            // 
            this.m_SortByCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_SortByCB.FormattingEnabled = true;
            this.m_SortByCB.Location = new System.Drawing.Point(70, 12);
            this.m_SortByCB.Name = "m_SortByCB";
            this.m_SortByCB.Size = new System.Drawing.Size(180, 21);
            this.m_SortByCB.TabIndex = 1;
            // 
            // m_AscendingRB
            // 
            this.m_AscendingRB.AutoSize = true;
            this.m_AscendingRB.Location = new System.Drawing.Point(70, 42);
            this.m_AscendingRB.Name = "m_AscendingRB";
            this.m_AscendingRB.Size = new System.Drawing.Size(75, 17);
            this.m_AscendingRB.TabIndex = 2;
            this.m_AscendingRB.TabStop = true;
            this.m_AscendingRB.Text = "Ascending";
            this.m_AscendingRB.UseVisualStyleBackColor = true;
            // 
            // m_DescendingRB
            // 
            this.m_DescendingRB.AutoSize = true;
            this.m_DescendingRB.Location = new System.Drawing.Point(160, 42);
            this.m_DescendingRB.Name = "m_DescendingRB";
            this.m_DescendingRB.Size = new System.Drawing.Size(82, 17);
            this.m_DescendingRB.TabIndex = 3;
            this.m_DescendingRB.Text = "Descending";
            this.m_DescendingRB.UseVisualStyleBackColor = true;
            // 
            // m_OKButton
            // 
            this.m_OKButton.Location = new System.Drawing.Point(94, 72);
            this.m_OKButton.Name = "m_OKButton";
            this.m_OKButton.Size = new System.Drawing.Size(75, 23);
            this.m_OKButton.TabIndex = 4;
            this.m_OKButton.Text = "OK";
            this.m_OKButton.UseVisualStyleBackColor = true;
            this.m_OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // m_CancelButton
            // 
            this.m_CancelButton.Location = new System.Drawing.Point(175, 72);
            this.m_CancelButton.Name = "m_CancelButton";
            this.m_CancelButton.Size = new System.Drawing.Size(75, 23);
            this.m_CancelButton.TabIndex = 5;
            this.m_CancelButton.Text = "Cancel";
            this.m_CancelButton.UseVisualStyleBackColor = true;
            this.m_CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // SortForm
            // 
            this.AcceptButton = this.m_OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_CancelButton;
            this.ClientSize = new System.Drawing.Size(264, 107);
            this.Controls.Add(this.m_SortByLabel);
            this.Controls.Add(this.m_SortByCB);
            this.Controls.Add(this.m_AscendingRB);
            this.Controls.Add(this.m_DescendingRB);
            this.Controls.Add(this.m_OKButton);
            this.Controls.Add(this.m_CancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SortForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sort GOOSEs";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label m_SortByLabel;
        private System.Windows.Forms.ComboBox m_SortByCB;
        private System.Windows.Forms.RadioButton m_AscendingRB;
        private System.Windows.Forms.RadioButton m_DescendingRB;
        private System.Windows.Forms.Button m_OKButton;
        private System.Windows.Forms.Button m_CancelButton;
    }
}
