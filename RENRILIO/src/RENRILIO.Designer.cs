namespace RENRILIO
{
    partial class RENRILIO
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

        // The designer code itself is in RENRILIO.InitializeComponent.cs.

        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ContextMenuStrip MyGOOSERootRowMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem sortByToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem collapseAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem expandAllToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem captureFromNetworkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetBinaryInputMappingToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem resetBinaryOutputMappingToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem markUnconfirmedToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem MGRootAddToGOOSEFilterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteAllGOOSEToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem collapseAllGOOSEToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem expandAllGOOSEToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteTabToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openSCLFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openSavedFileDialog;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton newSessionToolStripButton;
        private System.Windows.Forms.ToolStripButton openSessionToolStripButton;
        private System.Windows.Forms.ToolStripButton saveSessionToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripButton cutToolStripButton;
        private System.Windows.Forms.ToolStripButton copyToolStripButton;
        private System.Windows.Forms.ToolStripButton pasteToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton SCLButton;
        private System.Windows.Forms.ToolStripButton CaptureButton;
        private System.Windows.Forms.ToolStripButton DownloadButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton CompareButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton CopyToMyGOOSEButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton SearchButton;
        private System.Windows.Forms.ToolStripButton SearchPreviousButton;
        private System.Windows.Forms.ToolStripButton SearchNextButton;
        private System.Windows.Forms.MenuStrip MenuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadSettingsToMPRTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem deleteSelectedGOOSEToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem markUnconfirmedToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem resetBinaryInputMappinToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetBinaryOutputMappingToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem resetAllBinaryInputOutputMappingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteCurrentTabToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem collapseAllToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem expandAllToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem logToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem captureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sortToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetMPRTSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setNetworkDeviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setMPRTIPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PreferencesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_SetTestSetLicenseKeyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GOOSERBinaryInputsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _tsmiTest;
        private System.Windows.Forms.ToolStripMenuItem _tsmiVerMode;
        private System.Windows.Forms.ToolStripMenuItem _tsmiEd1Test;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem UsersManualToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewUsersManualExamplesToolStripMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ContextMenuStrip RootRowMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem copyGOOSEToMyGOOSETabToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14;
        private System.Windows.Forms.ToolStripMenuItem RootAddToGOOSEFilterToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip RowMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem16;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem18;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem19;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem20;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem21;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem22;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem23;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem24;
        private System.Windows.Forms.ToolStripMenuItem RowAddToGOOSEFilterToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip MyGOOSERowMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sortByToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem collapseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem expandAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem captureFromNetworToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetBinaryInputMappingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetBinaryOutputMappingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem markUnconfirmedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addUserCommentToDataSetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MGRowAddToGOOSEFilterToolStripMenuItem;
        private System.Windows.Forms.ImageList imageList1;
    }
}
