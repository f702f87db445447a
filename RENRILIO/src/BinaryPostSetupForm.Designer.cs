namespace RENRILIO
{
    partial class BinaryPostSetupForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button m_CancelButton;
        private System.Windows.Forms.Button m_DLAndExitButton;
        private System.Windows.Forms.PictureBox m_GooserBinPictureBox;
        private System.Windows.Forms.DataGridViewComboBoxColumn PostCol4;
        private System.Windows.Forms.DataGridViewComboBoxColumn PostCol3;
        private System.Windows.Forms.DataGridViewComboBoxColumn PostCol2;
        private System.Windows.Forms.DataGridViewComboBoxColumn PostCol1;
        private System.Windows.Forms.DataGridView m_PostDGV;
        private System.Windows.Forms.ComboBox m_DebounceCB;
        private System.Windows.Forms.Label DebounceLabel;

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
            this.m_CancelButton = new System.Windows.Forms.Button();
            this.m_DLAndExitButton = new System.Windows.Forms.Button();
            this.m_GooserBinPictureBox = new System.Windows.Forms.PictureBox();
            this.PostCol4 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.PostCol3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.PostCol2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.PostCol1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_PostDGV = new System.Windows.Forms.DataGridView();
            this.m_DebounceCB = new System.Windows.Forms.ComboBox();
            this.DebounceLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_GooserBinPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_PostDGV)).BeginInit();
            this.SuspendLayout();
            // 
            // m_CancelButton
            // 
            this.m_CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_CancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_CancelButton.Location = new System.Drawing.Point(639, 426);
            this.m_CancelButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.m_CancelButton.Name = "m_CancelButton";
            this.m_CancelButton.Size = new System.Drawing.Size(112, 35);
            this.m_CancelButton.TabIndex = 0;
            this.m_CancelButton.Text = "Cancel";
            this.m_CancelButton.UseVisualStyleBackColor = true;
            // 
            // m_DLAndExitButton
            // 
            this.m_DLAndExitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_DLAndExitButton.Location = new System.Drawing.Point(472, 426);
            this.m_DLAndExitButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.m_DLAndExitButton.Name = "m_DLAndExitButton";
            this.m_DLAndExitButton.Size = new System.Drawing.Size(158, 35);
            this.m_DLAndExitButton.TabIndex = 1;
            this.m_DLAndExitButton.Text = "Download and Exit";
            this.m_DLAndExitButton.UseVisualStyleBackColor = true;
            this.m_DLAndExitButton.Click += new System.EventHandler(this.DLAndExitButton_Click);
            // 
            // m_GooserBinPictureBox
            // 
            this.m_GooserBinPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.m_GooserBinPictureBox.Image = global::RENRILIO.Properties.Resources.GooserBINPanel;
            this.m_GooserBinPictureBox.Location = new System.Drawing.Point(80, 18);
            this.m_GooserBinPictureBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.m_GooserBinPictureBox.Name = "m_GooserBinPictureBox";
            this.m_GooserBinPictureBox.Size = new System.Drawing.Size(413, 130);
            this.m_GooserBinPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.m_GooserBinPictureBox.TabIndex = 2;
            this.m_GooserBinPictureBox.TabStop = false;
            // 
            // PostCol4
            // 
            this.PostCol4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.PostCol4.HeaderText = "9, 10";
            this.PostCol4.Name = "PostCol4";
            this.PostCol4.ReadOnly = true;
            // 
            // PostCol3
            // 
            this.PostCol3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.PostCol3.HeaderText = "7, 8";
            this.PostCol3.Name = "PostCol3";
            this.PostCol3.ReadOnly = true;
            // 
            // PostCol2
            // 
            this.PostCol2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.PostCol2.HeaderText = "4, 5, 6";
            this.PostCol2.Name = "PostCol2";
            this.PostCol2.ReadOnly = true;
            // 
            // PostCol1
            // 
            this.PostCol1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.PostCol1.HeaderText = "1, 2, 3";
            this.PostCol1.Name = "PostCol1";
            this.PostCol1.ReadOnly = true;
            // 
            // m_PostDGV
            // 
            this.m_PostDGV.AllowUserToAddRows = false;
            this.m_PostDGV.AllowUserToDeleteRows = false;
            this.m_PostDGV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PostDGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_PostDGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PostCol1,
            this.PostCol2,
            this.PostCol3,
            this.PostCol4});
            this.m_PostDGV.Location = new System.Drawing.Point(80, 229);
            this.m_PostDGV.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.m_PostDGV.MultiSelect = false;
            this.m_PostDGV.Name = "m_PostDGV";
            this.m_PostDGV.RowHeadersVisible = false;
            this.m_PostDGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.m_PostDGV.Size = new System.Drawing.Size(620, 71);
            this.m_PostDGV.TabIndex = 3;
            // 
            // m_DebounceCB
            // 
            this.m_DebounceCB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_DebounceCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_DebounceCB.FormattingEnabled = true;
            this.m_DebounceCB.Location = new System.Drawing.Point(80, 354);
            this.m_DebounceCB.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.m_DebounceCB.Name = "m_DebounceCB";
            this.m_DebounceCB.Size = new System.Drawing.Size(180, 28);
            this.m_DebounceCB.TabIndex = 4;
            // 
            // DebounceLabel
            // 
            this.DebounceLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.DebounceLabel.AutoSize = true;
            this.DebounceLabel.Location = new System.Drawing.Point(80, 325);
            this.DebounceLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.DebounceLabel.Name = "DebounceLabel";
            this.DebounceLabel.Size = new System.Drawing.Size(160, 20);
            this.DebounceLabel.TabIndex = 5;
            this.DebounceLabel.Text = "Debounce Time (ms):";
            // 
            // BinaryPostSetupForm
            // 
            this.AcceptButton = this.m_DLAndExitButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_CancelButton;
            this.ClientSize = new System.Drawing.Size(770, 480);
            this.Controls.Add(this.DebounceLabel);
            this.Controls.Add(this.m_DebounceCB);
            this.Controls.Add(this.m_PostDGV);
            this.Controls.Add(this.m_GooserBinPictureBox);
            this.Controls.Add(this.m_DLAndExitButton);
            this.Controls.Add(this.m_CancelButton);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "BinaryPostSetupForm";
            this.Text = "BinaryPostSetupForm";
            ((System.ComponentModel.ISupportInitialize)(this.m_GooserBinPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_PostDGV)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
