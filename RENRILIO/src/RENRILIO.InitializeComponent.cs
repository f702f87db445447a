using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace RENRILIO
{
    public partial class RENRILIO : System.Windows.Forms.Form
    {
        #region PRIVATE METHODS - Designer
        // ReSharper disable TooWideLocalVariableScope
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RENRILIO));
            this.GridMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.MyGOOSERootRowMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.sortByToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.collapseAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expandAllToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.captureFromNetworkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetBinaryInputMappingToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.resetBinaryOutputMappingToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.markUnconfirmedToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.MGRootAddToGOOSEFilterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteAllGOOSEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.collapseAllGOOSEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expandAllGOOSEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TabMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteTabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openSCLFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openSavedFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.newSessionToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.openSessionToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveSessionToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.copyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.pasteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.SCLButton = new System.Windows.Forms.ToolStripButton();
            this.CaptureButton = new System.Windows.Forms.ToolStripButton();
            this.DownloadButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.MergeButton = new System.Windows.Forms.ToolStripButton();
            this.CompareButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.CopyToMyGOOSEButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.SearchButton = new System.Windows.Forms.ToolStripButton();
            this.SearchPreviousButton = new System.Windows.Forms.ToolStripButton();
            this.SearchNextButton = new System.Windows.Forms.ToolStripButton();
            this.MenuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadSettingsToMPRTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteSelectedGOOSEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.markUnconfirmedToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.resetBinaryInputMappinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetBinaryOutputMappingToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.resetAllBinaryInputOutputMappingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteCurrentTabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.collapseAllToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.expandAllToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.logToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.captureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetMPRTSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setNetworkDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setMPRTIPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PreferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_SetTestSetLicenseKeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GOOSERBinaryInputsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiTest = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiVerMode = new System.Windows.Forms.ToolStripMenuItem();
            this._tsmiEd1Test = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UsersManualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewUsersManualExamplesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.RootRowMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyGOOSEToMyGOOSETabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.RootAddToGOOSEFilterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RowMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem23 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem24 = new System.Windows.Forms.ToolStripMenuItem();
            this.RowAddToGOOSEFilterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MyGOOSEGridMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MyGOOSERowMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sortByToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.collapseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expandAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.captureFromNetworToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetBinaryInputMappingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetBinaryOutputMappingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.markUnconfirmedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addUserCommentToDataSetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MGRowAddToGOOSEFilterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RENRILIOTabControl = new System.Windows.Forms.TabControl();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.GridMenuStrip.SuspendLayout();
            this.MyGOOSERootRowMenuStrip.SuspendLayout();
            this.MyGOOSERowMenuStrip.SuspendLayout();
            this.MenuStrip.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.TabMenuStrip.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.RootRowMenuStrip.SuspendLayout();
            this.RowMenuStrip.SuspendLayout();
            this.MyGOOSEGridMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // MyGOOSEGridMenuStrip
            // 
            this.MyGOOSEGridMenuStrip.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MyGOOSEGridMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteAllGOOSEToolStripMenuItem,
            this.collapseAllGOOSEToolStripMenuItem,
            this.expandAllGOOSEToolStripMenuItem});
            this.MyGOOSEGridMenuStrip.Name = "GridMenuStrip";
            this.MyGOOSEGridMenuStrip.Size = new System.Drawing.Size(218, 82);
            // 
            // MyGOOSERootRowMenuStrip
            // 
            this.MyGOOSERootRowMenuStrip.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MyGOOSERootRowMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem1,
            this.sortByToolStripMenuItem1,
            this.collapseAllToolStripMenuItem,
            this.expandAllToolStripMenuItem1,
            this.captureFromNetworkToolStripMenuItem,
            this.resetBinaryInputMappingToolStripMenuItem1,
            this.resetBinaryOutputMappingToolStripMenuItem1,
            this.markUnconfirmedToolStripMenuItem1,
            this.MGRootAddToGOOSEFilterToolStripMenuItem});
            this.MyGOOSERootRowMenuStrip.Name = "RootRowMenuStrip";
            this.MyGOOSERootRowMenuStrip.Size = new System.Drawing.Size(327, 238);
            // 
            // deleteToolStripMenuItem1
            // 
            this.deleteToolStripMenuItem1.Name = "deleteToolStripMenuItem1";
            this.deleteToolStripMenuItem1.Size = new System.Drawing.Size(326, 26);
            this.deleteToolStripMenuItem1.Text = "Delete";
            this.deleteToolStripMenuItem1.Click += new System.EventHandler(this.DeleteThis);
            // 
            // sortByToolStripMenuItem1
            // 
            this.sortByToolStripMenuItem1.Name = "sortByToolStripMenuItem1";
            this.sortByToolStripMenuItem1.Size = new System.Drawing.Size(326, 26);
            this.sortByToolStripMenuItem1.Text = "Sort By";
            this.sortByToolStripMenuItem1.Click += new System.EventHandler(this.SortOnContextMenuClick);
            // 
            // collapseAllToolStripMenuItem
            // 
            this.collapseAllToolStripMenuItem.Name = "collapseAllToolStripMenuItem";
            this.collapseAllToolStripMenuItem.Size = new System.Drawing.Size(326, 26);
            this.collapseAllToolStripMenuItem.Text = "Collapse All";
            this.collapseAllToolStripMenuItem.Click += new System.EventHandler(this.CollapseThis);
            // 
            // expandAllToolStripMenuItem1
            // 
            this.expandAllToolStripMenuItem1.Name = "expandAllToolStripMenuItem1";
            this.expandAllToolStripMenuItem1.Size = new System.Drawing.Size(326, 26);
            this.expandAllToolStripMenuItem1.Text = "Expand All";
            this.expandAllToolStripMenuItem1.Click += new System.EventHandler(this.ExpandThis);
            // 
            // captureFromNetworkToolStripMenuItem
            // 
            this.captureFromNetworkToolStripMenuItem.Name = "captureFromNetworkToolStripMenuItem";
            this.captureFromNetworkToolStripMenuItem.Size = new System.Drawing.Size(326, 26);
            this.captureFromNetworkToolStripMenuItem.Text = "Capture From Network";
            this.captureFromNetworkToolStripMenuItem.Click += new System.EventHandler(this.CaptureFromNetwork);
            // 
            // resetBinaryInputMappingToolStripMenuItem1
            // 
            this.resetBinaryInputMappingToolStripMenuItem1.Name = "resetBinaryInputMappingToolStripMenuItem1";
            this.resetBinaryInputMappingToolStripMenuItem1.Size = new System.Drawing.Size(326, 26);
            this.resetBinaryInputMappingToolStripMenuItem1.Text = "Reset Binary Input Mapping";
            this.resetBinaryInputMappingToolStripMenuItem1.Click += new System.EventHandler(this.ResetBinaryInputMappingClick);
            // 
            // resetBinaryOutputMappingToolStripMenuItem1
            // 
            this.resetBinaryOutputMappingToolStripMenuItem1.Name = "resetBinaryOutputMappingToolStripMenuItem1";
            this.resetBinaryOutputMappingToolStripMenuItem1.Size = new System.Drawing.Size(326, 26);
            this.resetBinaryOutputMappingToolStripMenuItem1.Text = "Reset Binary Output Mapping";
            this.resetBinaryOutputMappingToolStripMenuItem1.Click += new System.EventHandler(this.ResetBinaryOutputMappingClick);
            // 
            // markUnconfirmedToolStripMenuItem1
            // 
            this.markUnconfirmedToolStripMenuItem1.Name = "markUnconfirmedToolStripMenuItem1";
            this.markUnconfirmedToolStripMenuItem1.Size = new System.Drawing.Size(326, 26);
            this.markUnconfirmedToolStripMenuItem1.Text = "Mark Unconfirmed (Whole GOOSE)";
            this.markUnconfirmedToolStripMenuItem1.Click += new System.EventHandler(this.MarkUnconfirmed);
            // 
            // MGRootAddToGOOSEFilterToolStripMenuItem
            // 
            this.MGRootAddToGOOSEFilterToolStripMenuItem.Name = "MGRootAddToGOOSEFilterToolStripMenuItem";
            this.MGRootAddToGOOSEFilterToolStripMenuItem.Size = new System.Drawing.Size(326, 26);
            this.MGRootAddToGOOSEFilterToolStripMenuItem.Text = "Add To GOOSE Filter";
            this.MGRootAddToGOOSEFilterToolStripMenuItem.ToolTipText = "Add a GOOSE to the FILTER tab.  The FILTER behavior will depend on your preference" +
    "s.";
            this.MGRootAddToGOOSEFilterToolStripMenuItem.Click += new System.EventHandler(this.AddToCaptureGOOSEFilter);
            // 
            // deleteAllGOOSEToolStripMenuItem
            // 
            this.deleteAllGOOSEToolStripMenuItem.Name = "deleteAllGOOSEToolStripMenuItem";
            this.deleteAllGOOSEToolStripMenuItem.Size = new System.Drawing.Size(217, 26);
            this.deleteAllGOOSEToolStripMenuItem.Text = "Delete All GOOSE";
            this.deleteAllGOOSEToolStripMenuItem.Click += new System.EventHandler(this.DeleteAll);
            // 
            // collapseAllGOOSEToolStripMenuItem
            // 
            this.collapseAllGOOSEToolStripMenuItem.Name = "collapseAllGOOSEToolStripMenuItem";
            this.collapseAllGOOSEToolStripMenuItem.Size = new System.Drawing.Size(217, 26);
            this.collapseAllGOOSEToolStripMenuItem.Text = "Collapse All GOOSE";
            this.collapseAllGOOSEToolStripMenuItem.Click += new System.EventHandler(this.CollapseAllEvent);
            // 
            // expandAllGOOSEToolStripMenuItem
            // 
            this.expandAllGOOSEToolStripMenuItem.Name = "expandAllGOOSEToolStripMenuItem";
            this.expandAllGOOSEToolStripMenuItem.Size = new System.Drawing.Size(217, 26);
            this.expandAllGOOSEToolStripMenuItem.Text = "Expand All GOOSE";
            this.expandAllGOOSEToolStripMenuItem.Click += new System.EventHandler(this.ExpandAllEvent);
            // 
            // GridMenuStrip
            // 
            this.GridMenuStrip.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GridMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4});
            this.GridMenuStrip.Name = "GridMenuStrip";
            this.GridMenuStrip.Size = new System.Drawing.Size(218, 82);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(217, 26);
            this.toolStripMenuItem2.Text = "Delete All GOOSE";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.DeleteAll);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(217, 26);
            this.toolStripMenuItem3.Text = "Collapse All GOOSE";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.CollapseAllEvent);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(217, 26);
            this.toolStripMenuItem4.Text = "Expand All GOOSE";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.ExpandAllEvent);
            // 
            // TabMenuStrip
            // 
            this.TabMenuStrip.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TabMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteTabToolStripMenuItem});
            this.TabMenuStrip.Name = "TabMenuStrip";
            this.TabMenuStrip.Size = new System.Drawing.Size(152, 30);
            // 
            // deleteTabToolStripMenuItem
            // 
            this.deleteTabToolStripMenuItem.Name = "deleteTabToolStripMenuItem";
            this.deleteTabToolStripMenuItem.Size = new System.Drawing.Size(151, 26);
            this.deleteTabToolStripMenuItem.Text = "Delete Tab";
            this.deleteTabToolStripMenuItem.Click += new System.EventHandler(this.DeleteTabOnClick);
            // 
            // openSCLFileDialog
            // 
            this.openSCLFileDialog.Filter = resources.GetString("openSCLFileDialog.Filter");
            this.openSCLFileDialog.FilterIndex = 0;
            this.openSCLFileDialog.Title = "Import SCL File";
            this.openSCLFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.OpenSCLFile);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.CreatePrompt = true;
            this.saveFileDialog1.DefaultExt = "RENRILIO";
            this.saveFileDialog1.Filter = "RENRILIO files (*.RENRILIO)|*.RENRILIO";
            this.saveFileDialog1.Title = "Save RENRILIO File";
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.SaveAsRENRILIOFileEvent);
            // 
            // openSavedFileDialog
            // 
            this.openSavedFileDialog.DefaultExt = "RENRILIO";
            this.openSavedFileDialog.Filter = "RENRILIO files (*.RENRILIO)|*.RENRILIO";
            this.openSavedFileDialog.Title = "Open RENRILIO File";
            this.openSavedFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.OpenRENRILIOFileEvent);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newSessionToolStripButton,
            this.openSessionToolStripButton,
            this.saveSessionToolStripButton,
            this.toolStripSeparator,
            this.cutToolStripButton,
            this.copyToolStripButton,
            this.pasteToolStripButton,
            this.toolStripSeparator1,
            this.SCLButton,
            this.CaptureButton,
            this.DownloadButton,
            this.toolStripSeparator2,
            this.MergeButton,
            this.CompareButton,
            this.toolStripSeparator3,
            this.CopyToMyGOOSEButton,
            this.toolStripSeparator4,
            this.SearchButton,
            this.SearchPreviousButton,
            this.SearchNextButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 31);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.toolStrip1.Size = new System.Drawing.Size(1029, 28);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // newSessionToolStripButton
            // 
            this.newSessionToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.newSessionToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("newSessionToolStripButton.Image")));
            this.newSessionToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newSessionToolStripButton.Name = "newSessionToolStripButton";
            this.newSessionToolStripButton.Size = new System.Drawing.Size(23, 25);
            this.newSessionToolStripButton.Text = "&New";
            this.newSessionToolStripButton.ToolTipText = "New Session";
            this.newSessionToolStripButton.Click += new System.EventHandler(this.StartNewSessionEvent);
            // 
            // openSessionToolStripButton
            // 
            this.openSessionToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.openSessionToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("openSessionToolStripButton.Image")));
            this.openSessionToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openSessionToolStripButton.Name = "openSessionToolStripButton";
            this.openSessionToolStripButton.Size = new System.Drawing.Size(23, 25);
            this.openSessionToolStripButton.Text = "&Open";
            this.openSessionToolStripButton.Click += new System.EventHandler(this.openOpenSavedFileDialog);
            // 
            // saveSessionToolStripButton
            // 
            this.saveSessionToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveSessionToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("saveSessionToolStripButton.Image")));
            this.saveSessionToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveSessionToolStripButton.Name = "saveSessionToolStripButton";
            this.saveSessionToolStripButton.Size = new System.Drawing.Size(23, 25);
            this.saveSessionToolStripButton.Text = "&Save";
            this.saveSessionToolStripButton.Click += new System.EventHandler(this.SaveRENRILIOFileEvent);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 28);
            // 
            // cutToolStripButton
            // 
            this.cutToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cutToolStripButton.Enabled = false;
            this.cutToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("cutToolStripButton.Image")));
            this.cutToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cutToolStripButton.Name = "cutToolStripButton";
            this.cutToolStripButton.Size = new System.Drawing.Size(23, 25);
            this.cutToolStripButton.Text = "C&ut";
            this.cutToolStripButton.Visible = false;
            // 
            // copyToolStripButton
            // 
            this.copyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.copyToolStripButton.Enabled = false;
            this.copyToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("copyToolStripButton.Image")));
            this.copyToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copyToolStripButton.Name = "copyToolStripButton";
            this.copyToolStripButton.Size = new System.Drawing.Size(23, 25);
            this.copyToolStripButton.Text = "&Copy";
            this.copyToolStripButton.Visible = false;
            // 
            // pasteToolStripButton
            // 
            this.pasteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pasteToolStripButton.Enabled = false;
            this.pasteToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("pasteToolStripButton.Image")));
            this.pasteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pasteToolStripButton.Name = "pasteToolStripButton";
            this.pasteToolStripButton.Size = new System.Drawing.Size(23, 25);
            this.pasteToolStripButton.Text = "&Paste";
            this.pasteToolStripButton.Visible = false;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 28);
            this.toolStripSeparator1.Visible = false;
            // 
            // SCLButton
            // 
            this.SCLButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.SCLButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SCLButton.Name = "SCLButton";
            this.SCLButton.Size = new System.Drawing.Size(41, 25);
            this.SCLButton.Text = SCLString;
            this.SCLButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.SCLButton.ToolTipText = "Import SCL File";
            this.SCLButton.Click += new System.EventHandler(this.ImportSCL);
            // 
            // CaptureButton
            // 
            this.CaptureButton.BackColor = System.Drawing.SystemColors.Control;
            this.CaptureButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.CaptureButton.Image = ((System.Drawing.Image)(resources.GetObject("CaptureButton.Image")));
            this.CaptureButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CaptureButton.Name = "CaptureButton";
            this.CaptureButton.Size = new System.Drawing.Size(24, 25);
            this.CaptureButton.Text = "C";
            this.CaptureButton.ToolTipText = "Capture GOOSE Messages  From Network";
            this.CaptureButton.Click += new System.EventHandler(this.CaptureFromNetwork);
            // 
            // DownloadButton
            // 
            this.DownloadButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.DownloadButton.Image = ((System.Drawing.Image)(resources.GetObject("DownloadButton.Image")));
            this.DownloadButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DownloadButton.Name = "DownloadButton";
            this.DownloadButton.Size = new System.Drawing.Size(33, 25);
            this.DownloadButton.Text = "DL";
            this.DownloadButton.ToolTipText = "Download Settings to Test Set";
            this.DownloadButton.Click += new System.EventHandler(this.DownloadToMPRT);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 28);
            // 
            // MergeButton
            // 
            this.MergeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.MergeButton.Image = ((System.Drawing.Image)(resources.GetObject("MergeButton.Image")));
            this.MergeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MergeButton.Name = "MergeButton";
            this.MergeButton.Size = new System.Drawing.Size(65, 25);
            this.MergeButton.Text = MERGEString;
            this.MergeButton.ToolTipText = "Merge All Capture and SCL Tabs (Common GOOSE messages will be shown with \"M\" ico" +
    "n) (Disabled in Easy View.)";
            this.MergeButton.Click += new System.EventHandler(this.MergeEvent);
            // 
            // CompareButton
            // 
            this.CompareButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.CompareButton.Enabled = false;
            this.CompareButton.Image = ((System.Drawing.Image)(resources.GetObject("CompareButton.Image")));
            this.CompareButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CompareButton.Name = "CompareButton";
            this.CompareButton.Size = new System.Drawing.Size(86, 25);
            this.CompareButton.Text = COMPAREString;
            this.CompareButton.Click += new System.EventHandler(this.CompareClick);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 28);
            // 
            // CopyToMyGOOSEButton
            // 
            this.CopyToMyGOOSEButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.CopyToMyGOOSEButton.Image = ((System.Drawing.Image)(resources.GetObject("CopyToMyGOOSEButton.Image")));
            this.CopyToMyGOOSEButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CopyToMyGOOSEButton.Name = "CopyToMyGOOSEButton";
            this.CopyToMyGOOSEButton.Size = new System.Drawing.Size(146, 25);
            this.CopyToMyGOOSEButton.Text = "Copy to MyGOOSE";
            this.CopyToMyGOOSEButton.ToolTipText = "Press to Copy to MyGOOSE tab (Ctrl + G) and configure mappings.";
            this.CopyToMyGOOSEButton.Click += new System.EventHandler(this.CopyToMyGOOSEButtonClick);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 28);
            // 
            // SearchButton
            // 
            this.SearchButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.SearchButton.Image = ((System.Drawing.Image)(resources.GetObject("SearchButton.Image")));
            this.SearchButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SearchButton.Name = "SearchButton";
            this.SearchButton.Size = new System.Drawing.Size(97, 25);
            this.SearchButton.Text = "New Search";
            this.SearchButton.Click += new System.EventHandler(this.SearchOnClick);
            // 
            // SearchPreviousButton
            // 
            this.SearchPreviousButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.SearchPreviousButton.Image = ((System.Drawing.Image)(resources.GetObject("SearchPreviousButton.Image")));
            this.SearchPreviousButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SearchPreviousButton.Name = "SearchPreviousButton";
            this.SearchPreviousButton.Size = new System.Drawing.Size(96, 25);
            this.SearchPreviousButton.Text = "<<Previous";
            this.SearchPreviousButton.ToolTipText = "Click to jump to the Previous GOOSE (based on the most recent search parameters)." +
    "";
            this.SearchPreviousButton.Click += new System.EventHandler(this.GetPreviousFromSearch);
            // 
            // SearchNextButton
            // 
            this.SearchNextButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.SearchNextButton.Image = ((System.Drawing.Image)(resources.GetObject("SearchNextButton.Image")));
            this.SearchNextButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SearchNextButton.Name = "SearchNextButton";
            this.SearchNextButton.Size = new System.Drawing.Size(68, 25);
            this.SearchNextButton.Text = "Next>>";
            this.SearchNextButton.ToolTipText = "Click to jump to the Next GOOSE (based on the most recent search parameters).";
            this.SearchNextButton.Click += new System.EventHandler(this.GetNextFromSearch);
            // 
            // MenuStrip
            // 
            this.MenuStrip.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem2,
            this.viewToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this._tsmiTest,
            this.helpToolStripMenuItem});
            this.MenuStrip.Location = new System.Drawing.Point(0, 0);
            this.MenuStrip.Name = "MenuStrip";
            this.MenuStrip.Padding = new System.Windows.Forms.Padding(9, 3, 0, 3);
            this.MenuStrip.Size = new System.Drawing.Size(1029, 31);
            this.MenuStrip.TabIndex = 3;
            this.MenuStrip.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.openToolStripMenuItem,
            this.downloadSettingsToMPRTToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(46, 25);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(291, 26);
            this.saveToolStripMenuItem.Text = "&Save...";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.SaveRENRILIOFileEvent);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(291, 26);
            this.saveAsToolStripMenuItem.Text = "Save &As...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.OpenSaveFileDialog);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(291, 26);
            this.openToolStripMenuItem.Text = "&Open...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openOpenSavedFileDialog);
            // 
            // downloadSettingsToMPRTToolStripMenuItem
            // 
            this.downloadSettingsToMPRTToolStripMenuItem.Name = "downloadSettingsToMPRTToolStripMenuItem";
            this.downloadSettingsToMPRTToolStripMenuItem.Size = new System.Drawing.Size(291, 26);
            this.downloadSettingsToMPRTToolStripMenuItem.Text = "&Download Settings to Test Set..";
            this.downloadSettingsToMPRTToolStripMenuItem.Click += new System.EventHandler(this.DownloadToMPRT);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(291, 26);
            this.exitToolStripMenuItem.Text = "Exit...";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.CloseRENRILIOEvent);
            // 
            // editToolStripMenuItem2
            // 
            this.editToolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteSelectedGOOSEToolStripMenuItem,
            this.markUnconfirmedToolStripMenuItem2,
            this.resetBinaryInputMappinToolStripMenuItem,
            this.resetBinaryOutputMappingToolStripMenuItem2,
            this.resetAllBinaryInputOutputMappingToolStripMenuItem,
            this.deleteCurrentTabToolStripMenuItem});
            this.editToolStripMenuItem2.Name = "editToolStripMenuItem2";
            this.editToolStripMenuItem2.Size = new System.Drawing.Size(48, 25);
            this.editToolStripMenuItem2.Text = "Edit";
            // 
            // deleteSelectedGOOSEToolStripMenuItem
            // 
            this.deleteSelectedGOOSEToolStripMenuItem.Name = "deleteSelectedGOOSEToolStripMenuItem";
            this.deleteSelectedGOOSEToolStripMenuItem.Size = new System.Drawing.Size(451, 26);
            this.deleteSelectedGOOSEToolStripMenuItem.Text = "Delete Selected GOOSE";
            this.deleteSelectedGOOSEToolStripMenuItem.Click += new System.EventHandler(this.DeleteThis);
            // 
            // markUnconfirmedToolStripMenuItem2
            // 
            this.markUnconfirmedToolStripMenuItem2.Name = "markUnconfirmedToolStripMenuItem2";
            this.markUnconfirmedToolStripMenuItem2.Size = new System.Drawing.Size(451, 26);
            this.markUnconfirmedToolStripMenuItem2.Text = "Mark Unconfirmed (All GOOSEs this tab)";
            this.markUnconfirmedToolStripMenuItem2.Click += new System.EventHandler(this.MarkAllUnconfirmed);
            // 
            // resetBinaryInputMappinToolStripMenuItem
            // 
            this.resetBinaryInputMappinToolStripMenuItem.Name = "resetBinaryInputMappinToolStripMenuItem";
            this.resetBinaryInputMappinToolStripMenuItem.Size = new System.Drawing.Size(451, 26);
            this.resetBinaryInputMappinToolStripMenuItem.Text = "Reset Binary Input Mapping";
            this.resetBinaryInputMappinToolStripMenuItem.Click += new System.EventHandler(this.ResetBinaryInputMappingClick);
            // 
            // resetBinaryOutputMappingToolStripMenuItem2
            // 
            this.resetBinaryOutputMappingToolStripMenuItem2.Name = "resetBinaryOutputMappingToolStripMenuItem2";
            this.resetBinaryOutputMappingToolStripMenuItem2.Size = new System.Drawing.Size(451, 26);
            this.resetBinaryOutputMappingToolStripMenuItem2.Text = "Reset Binary Output Mapping";
            this.resetBinaryOutputMappingToolStripMenuItem2.Click += new System.EventHandler(this.ResetBinaryOutputMappingClick);
            // 
            // resetAllBinaryInputOutputMappingToolStripMenuItem
            // 
            this.resetAllBinaryInputOutputMappingToolStripMenuItem.Name = "resetAllBinaryInputOutputMappingToolStripMenuItem";
            this.resetAllBinaryInputOutputMappingToolStripMenuItem.Size = new System.Drawing.Size(451, 26);
            this.resetAllBinaryInputOutputMappingToolStripMenuItem.Text = "Reset All Binary Input/Output Mappings (All GOOSEs)";
            this.resetAllBinaryInputOutputMappingToolStripMenuItem.Click += new System.EventHandler(this.ResetAllMappingsClick);
            // 
            // deleteCurrentTabToolStripMenuItem
            // 
            this.deleteCurrentTabToolStripMenuItem.Name = "deleteCurrentTabToolStripMenuItem";
            this.deleteCurrentTabToolStripMenuItem.Size = new System.Drawing.Size(451, 26);
            this.deleteCurrentTabToolStripMenuItem.Text = "Delete Current Tab";
            this.deleteCurrentTabToolStripMenuItem.Click += new System.EventHandler(this.DeleteTabOnClick);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.collapseAllToolStripMenuItem1,
            this.expandAllToolStripMenuItem2,
            this.logToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(56, 25);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // collapseAllToolStripMenuItem1
            // 
            this.collapseAllToolStripMenuItem1.Name = "collapseAllToolStripMenuItem1";
            this.collapseAllToolStripMenuItem1.Size = new System.Drawing.Size(208, 26);
            this.collapseAllToolStripMenuItem1.Text = "Collapse All";
            this.collapseAllToolStripMenuItem1.Click += new System.EventHandler(this.CollapseAllEvent);
            // 
            // expandAllToolStripMenuItem2
            // 
            this.expandAllToolStripMenuItem2.Name = "expandAllToolStripMenuItem2";
            this.expandAllToolStripMenuItem2.Size = new System.Drawing.Size(208, 26);
            this.expandAllToolStripMenuItem2.Text = "Expand All";
            this.expandAllToolStripMenuItem2.Click += new System.EventHandler(this.ExpandAllEvent);
            // 
            // logToolStripMenuItem
            // 
            this.logToolStripMenuItem.Name = "logToolStripMenuItem";
            this.logToolStripMenuItem.Size = new System.Drawing.Size(208, 26);
            this.logToolStripMenuItem.Text = "Open Log    Ctrl+L";
            this.logToolStripMenuItem.Click += new System.EventHandler(this.OpenLog);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.captureToolStripMenuItem,
            this.importToolStripMenuItem,
            this.sortToolStripMenuItem,
            this.resetMPRTSettingsToolStripMenuItem,
            this.setNetworkDeviceToolStripMenuItem,
            this.setMPRTIPToolStripMenuItem,
            this.PreferencesToolStripMenuItem,
            this.m_SetTestSetLicenseKeyToolStripMenuItem,
            this.GOOSERBinaryInputsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(57, 25);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // captureToolStripMenuItem
            // 
            this.captureToolStripMenuItem.Name = "captureToolStripMenuItem";
            this.captureToolStripMenuItem.Size = new System.Drawing.Size(274, 26);
            this.captureToolStripMenuItem.Text = "Capture...";
            this.captureToolStripMenuItem.Click += new System.EventHandler(this.CaptureFromNetwork);
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Size = new System.Drawing.Size(274, 26);
            this.importToolStripMenuItem.Text = "Import...";
            this.importToolStripMenuItem.Click += new System.EventHandler(this.ImportSCL);
            // 
            // sortToolStripMenuItem
            // 
            this.sortToolStripMenuItem.Name = "sortToolStripMenuItem";
            this.sortToolStripMenuItem.Size = new System.Drawing.Size(274, 26);
            this.sortToolStripMenuItem.Text = "Sort...";
            this.sortToolStripMenuItem.Click += new System.EventHandler(this.SortOnContextMenuClick);
            // 
            // resetMPRTSettingsToolStripMenuItem
            // 
            this.resetMPRTSettingsToolStripMenuItem.Name = "resetMPRTSettingsToolStripMenuItem";
            this.resetMPRTSettingsToolStripMenuItem.Size = new System.Drawing.Size(274, 26);
            this.resetMPRTSettingsToolStripMenuItem.Text = "Reset GOOSE Configuration";
            this.resetMPRTSettingsToolStripMenuItem.Click += new System.EventHandler(this.ResetMPRTGOOSE);
            // 
            // setNetworkDeviceToolStripMenuItem
            // 
            this.setNetworkDeviceToolStripMenuItem.Name = "setNetworkDeviceToolStripMenuItem";
            this.setNetworkDeviceToolStripMenuItem.Size = new System.Drawing.Size(274, 26);
            this.setNetworkDeviceToolStripMenuItem.Text = "Select Network Device";
            this.setNetworkDeviceToolStripMenuItem.Click += new System.EventHandler(this.SetNetworkDevClick);
            // 
            // setMPRTIPToolStripMenuItem
            // 
            this.setMPRTIPToolStripMenuItem.Name = "setMPRTIPToolStripMenuItem";
            this.setMPRTIPToolStripMenuItem.Size = new System.Drawing.Size(274, 26);
            this.setMPRTIPToolStripMenuItem.Text = "Set Test Set IP";
            this.setMPRTIPToolStripMenuItem.Click += new System.EventHandler(this.SETMPRTIP);
            // 
            // PreferencesToolStripMenuItem
            // 
            this.PreferencesToolStripMenuItem.Name = "PreferencesToolStripMenuItem";
            this.PreferencesToolStripMenuItem.Size = new System.Drawing.Size(274, 26);
            this.PreferencesToolStripMenuItem.Text = "Preferences...";
            this.PreferencesToolStripMenuItem.Click += new System.EventHandler(this.SetPreferences);
            // 
            // m_SetTestSetLicenseKeyToolStripMenuItem
            // 
            this.m_SetTestSetLicenseKeyToolStripMenuItem.Name = "m_SetTestSetLicenseKeyToolStripMenuItem";
            this.m_SetTestSetLicenseKeyToolStripMenuItem.Size = new System.Drawing.Size(274, 26);
            this.m_SetTestSetLicenseKeyToolStripMenuItem.Text = "Send License Key to Test Set";
            this.m_SetTestSetLicenseKeyToolStripMenuItem.Click += new System.EventHandler(this.SendLicenseKeyToMPRT);
            // 
            // GOOSERBinaryInputsToolStripMenuItem
            // 
            this.GOOSERBinaryInputsToolStripMenuItem.Name = "GOOSERBinaryInputsToolStripMenuItem";
            this.GOOSERBinaryInputsToolStripMenuItem.Size = new System.Drawing.Size(274, 26);
            this.GOOSERBinaryInputsToolStripMenuItem.Text = "GOOSER Binary Inputs";
            this.GOOSERBinaryInputsToolStripMenuItem.Click += new System.EventHandler(this.OnGOOSERBINMenuItem);
            // 
            // _tsmiTest
            // 
            this._tsmiTest.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsmiVerMode,
            this._tsmiEd1Test});
            this._tsmiTest.Name = "_tsmiTest";
            this._tsmiTest.Size = new System.Drawing.Size(48, 25);
            this._tsmiTest.Text = "Test";
            this._tsmiTest.DropDownOpening += new System.EventHandler(this._tsmiTest_DropDownOpening);
            // 
            // _tsmiVerMode
            // 
            this._tsmiVerMode.Name = "_tsmiVerMode";
            this._tsmiVerMode.Size = new System.Drawing.Size(218, 26);
            this._tsmiVerMode.Text = "*VerificationMode*";
            this._tsmiVerMode.Click += new System.EventHandler(this._tsmiVerMode_Click);
            // 
            // _tsmiEd1Test
            // 
            this._tsmiEd1Test.Name = "_tsmiEd1Test";
            this._tsmiEd1Test.Size = new System.Drawing.Size(218, 26);
            this._tsmiEd1Test.Text = "IEC 61850 Ed. 1 Test";
            this._tsmiEd1Test.Click += new System.EventHandler(this._tsmiEd1Test_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.UsersManualToolStripMenuItem,
            this.viewUsersManualExamplesToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(54, 25);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(286, 26);
            this.aboutToolStripMenuItem.Text = "About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.helpAboutClick);
            // 
            // UsersManualToolStripMenuItem
            // 
            this.UsersManualToolStripMenuItem.Name = "UsersManualToolStripMenuItem";
            this.UsersManualToolStripMenuItem.Size = new System.Drawing.Size(286, 26);
            this.UsersManualToolStripMenuItem.Text = "User\'s Manual (.pdf)";
            this.UsersManualToolStripMenuItem.Click += new System.EventHandler(this.OpenUsersManual);
            // 
            // viewUsersManualExamplesToolStripMenuItem
            // 
            this.viewUsersManualExamplesToolStripMenuItem.Name = "viewUsersManualExamplesToolStripMenuItem";
            this.viewUsersManualExamplesToolStripMenuItem.Size = new System.Drawing.Size(286, 26);
            this.viewUsersManualExamplesToolStripMenuItem.Text = "View User\'s Manual Examples";
            this.viewUsersManualExamplesToolStripMenuItem.Click += new System.EventHandler(this.ViewGuideExamples);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(494, 24);
            this.menuStrip1.TabIndex = 3;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 569);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(2, 0, 21, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1029, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 6;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // RootRowMenuStrip
            // 
            this.RootRowMenuStrip.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RootRowMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyGOOSEToMyGOOSETabToolStripMenuItem,
            this.toolStripMenuItem6,
            this.toolStripMenuItem8,
            this.toolStripMenuItem9,
            this.toolStripMenuItem10,
            this.toolStripMenuItem11,
            this.toolStripMenuItem12,
            this.toolStripMenuItem13,
            this.toolStripMenuItem14,
            this.RootAddToGOOSEFilterToolStripMenuItem});
            this.RootRowMenuStrip.Name = "RootRowMenuStrip";
            this.RootRowMenuStrip.Size = new System.Drawing.Size(373, 264);
            this.RootRowMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.RootRowMenu_Opening);
            // 
            // copyGOOSEToMyGOOSETabToolStripMenuItem
            // 
            this.copyGOOSEToMyGOOSETabToolStripMenuItem.Name = "copyGOOSEToMyGOOSETabToolStripMenuItem";
            this.copyGOOSEToMyGOOSETabToolStripMenuItem.Size = new System.Drawing.Size(372, 26);
            this.copyGOOSEToMyGOOSETabToolStripMenuItem.Text = "Copy GOOSE to \"My GOOSE Tab\" (Ctrl+G)";
            this.copyGOOSEToMyGOOSETabToolStripMenuItem.ToolTipText = "Move this GOOSE to \"My GOOSE\" tab to map to Test Set.";
            this.copyGOOSEToMyGOOSETabToolStripMenuItem.Click += new System.EventHandler(this.CopyGOOSEToMyGOOSE);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(372, 26);
            this.toolStripMenuItem6.Text = "Delete";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.DeleteThis);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(372, 26);
            this.toolStripMenuItem8.Text = "Sort By";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.SortOnContextMenuClick);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(372, 26);
            this.toolStripMenuItem9.Text = "Collapse All";
            this.toolStripMenuItem9.Click += new System.EventHandler(this.CollapseThis);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(372, 26);
            this.toolStripMenuItem10.Text = "Expand All";
            this.toolStripMenuItem10.Click += new System.EventHandler(this.ExpandThis);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(372, 26);
            this.toolStripMenuItem11.Text = "Capture From Network";
            this.toolStripMenuItem11.Click += new System.EventHandler(this.CaptureFromNetwork);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Enabled = false;
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(372, 26);
            this.toolStripMenuItem12.Text = "Reset Binary Input Mapping";
            this.toolStripMenuItem12.Click += new System.EventHandler(this.ResetBinaryInputMappingClick);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Enabled = false;
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(372, 26);
            this.toolStripMenuItem13.Text = "Reset Binary Output Mapping";
            this.toolStripMenuItem13.Click += new System.EventHandler(this.ResetBinaryOutputMappingClick);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(372, 26);
            this.toolStripMenuItem14.Text = "Mark Unconfirmed (Whole GOOSE)";
            this.toolStripMenuItem14.Click += new System.EventHandler(this.MarkUnconfirmed);
            // 
            // RootAddToGOOSEFilterToolStripMenuItem
            // 
            this.RootAddToGOOSEFilterToolStripMenuItem.Name = "RootAddToGOOSEFilterToolStripMenuItem";
            this.RootAddToGOOSEFilterToolStripMenuItem.Size = new System.Drawing.Size(372, 26);
            this.RootAddToGOOSEFilterToolStripMenuItem.Text = "Add To GOOSE Filter";
            this.RootAddToGOOSEFilterToolStripMenuItem.ToolTipText = "Add a GOOSE to the FILTER tab.  The FILTER behavior will depend on your preference" +
    "s.";
            this.RootAddToGOOSEFilterToolStripMenuItem.Click += new System.EventHandler(this.AddToCaptureGOOSEFilter);
            // 
            // RowMenuStrip
            // 
            this.RowMenuStrip.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RowMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem16,
            this.toolStripMenuItem18,
            this.toolStripMenuItem19,
            this.toolStripMenuItem20,
            this.toolStripMenuItem21,
            this.toolStripMenuItem22,
            this.toolStripMenuItem23,
            this.toolStripMenuItem24,
            this.RowAddToGOOSEFilterToolStripMenuItem});
            this.RowMenuStrip.Name = "RowMenuStrip";
            this.RowMenuStrip.Size = new System.Drawing.Size(286, 238);
            this.RowMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.RowMenu_Opening);
            // 
            // toolStripMenuItem16
            // 
            this.toolStripMenuItem16.Enabled = false;
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Size = new System.Drawing.Size(285, 26);
            this.toolStripMenuItem16.Text = "Delete";
            // 
            // toolStripMenuItem18
            // 
            this.toolStripMenuItem18.Name = "toolStripMenuItem18";
            this.toolStripMenuItem18.Size = new System.Drawing.Size(285, 26);
            this.toolStripMenuItem18.Text = "Sort By";
            this.toolStripMenuItem18.Click += new System.EventHandler(this.SortOnContextMenuClick);
            // 
            // toolStripMenuItem19
            // 
            this.toolStripMenuItem19.Name = "toolStripMenuItem19";
            this.toolStripMenuItem19.Size = new System.Drawing.Size(285, 26);
            this.toolStripMenuItem19.Text = "Collapse All";
            this.toolStripMenuItem19.Click += new System.EventHandler(this.CollapseThis);
            // 
            // toolStripMenuItem20
            // 
            this.toolStripMenuItem20.Name = "toolStripMenuItem20";
            this.toolStripMenuItem20.Size = new System.Drawing.Size(285, 26);
            this.toolStripMenuItem20.Text = "Expand All";
            this.toolStripMenuItem20.Click += new System.EventHandler(this.ExpandThis);
            // 
            // toolStripMenuItem21
            // 
            this.toolStripMenuItem21.Name = "toolStripMenuItem21";
            this.toolStripMenuItem21.Size = new System.Drawing.Size(285, 26);
            this.toolStripMenuItem21.Text = "Capture From Network";
            this.toolStripMenuItem21.Click += new System.EventHandler(this.CaptureFromNetwork);
            // 
            // toolStripMenuItem22
            // 
            this.toolStripMenuItem22.Enabled = false;
            this.toolStripMenuItem22.Name = "toolStripMenuItem22";
            this.toolStripMenuItem22.Size = new System.Drawing.Size(285, 26);
            this.toolStripMenuItem22.Text = "Reset Binary Input Mapping";
            // 
            // toolStripMenuItem23
            // 
            this.toolStripMenuItem23.Enabled = false;
            this.toolStripMenuItem23.Name = "toolStripMenuItem23";
            this.toolStripMenuItem23.Size = new System.Drawing.Size(285, 26);
            this.toolStripMenuItem23.Text = "Reset Binary Output Mapping";
            // 
            // toolStripMenuItem24
            // 
            this.toolStripMenuItem24.Name = "toolStripMenuItem24";
            this.toolStripMenuItem24.Size = new System.Drawing.Size(285, 26);
            this.toolStripMenuItem24.Text = "Mark Unconfirmed";
            this.toolStripMenuItem24.Click += new System.EventHandler(this.MarkUnconfirmed);
            // 
            // RowAddToGOOSEFilterToolStripMenuItem
            // 
            this.RowAddToGOOSEFilterToolStripMenuItem.Name = "RowAddToGOOSEFilterToolStripMenuItem";
            this.RowAddToGOOSEFilterToolStripMenuItem.Size = new System.Drawing.Size(285, 26);
            this.RowAddToGOOSEFilterToolStripMenuItem.Text = "Add To GOOSE Filter";
            this.RowAddToGOOSEFilterToolStripMenuItem.ToolTipText = "Add a GOOSE to the FILTER tab.  The FILTER behavior will depend on your preference" +
    "s.";
            this.RowAddToGOOSEFilterToolStripMenuItem.Click += new System.EventHandler(this.AddToCaptureGOOSEFilter);
            // 
            // MyGOOSERowMenuStrip
            // 
            this.MyGOOSERowMenuStrip.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MyGOOSERowMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem,
            this.sortByToolStripMenuItem,
            this.collapseToolStripMenuItem,
            this.expandAllToolStripMenuItem,
            this.captureFromNetworToolStripMenuItem,
            this.resetBinaryInputMappingToolStripMenuItem,
            this.resetBinaryOutputMappingToolStripMenuItem,
            this.markUnconfirmedToolStripMenuItem,
            this.addUserCommentToDataSetToolStripMenuItem,
            this.MGRowAddToGOOSEFilterToolStripMenuItem});
            this.MyGOOSERowMenuStrip.Name = "RowMenuStrip";
            this.MyGOOSERowMenuStrip.Size = new System.Drawing.Size(294, 264);
            this.MyGOOSERowMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.DisableItemsOnOpen);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Enabled = false;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(293, 26);
            this.deleteToolStripMenuItem.Text = "Delete";
            // 
            // sortByToolStripMenuItem
            // 
            this.sortByToolStripMenuItem.Name = "sortByToolStripMenuItem";
            this.sortByToolStripMenuItem.Size = new System.Drawing.Size(293, 26);
            this.sortByToolStripMenuItem.Text = "Sort By";
            this.sortByToolStripMenuItem.Click += new System.EventHandler(this.SortOnContextMenuClick);
            // 
            // collapseToolStripMenuItem
            // 
            this.collapseToolStripMenuItem.Name = "collapseToolStripMenuItem";
            this.collapseToolStripMenuItem.Size = new System.Drawing.Size(293, 26);
            this.collapseToolStripMenuItem.Text = "Collapse All";
            this.collapseToolStripMenuItem.Click += new System.EventHandler(this.CollapseThis);
            // 
            // expandAllToolStripMenuItem
            // 
            this.expandAllToolStripMenuItem.Name = "expandAllToolStripMenuItem";
            this.expandAllToolStripMenuItem.Size = new System.Drawing.Size(293, 26);
            this.expandAllToolStripMenuItem.Text = "Expand All";
            this.expandAllToolStripMenuItem.Click += new System.EventHandler(this.ExpandThis);
            // 
            // captureFromNetworToolStripMenuItem
            // 
            this.captureFromNetworToolStripMenuItem.Name = "captureFromNetworToolStripMenuItem";
            this.captureFromNetworToolStripMenuItem.Size = new System.Drawing.Size(293, 26);
            this.captureFromNetworToolStripMenuItem.Text = "Capture From Network";
            this.captureFromNetworToolStripMenuItem.Click += new System.EventHandler(this.CaptureFromNetwork);
            // 
            // resetBinaryInputMappingToolStripMenuItem
            // 
            this.resetBinaryInputMappingToolStripMenuItem.Enabled = false;
            this.resetBinaryInputMappingToolStripMenuItem.Name = "resetBinaryInputMappingToolStripMenuItem";
            this.resetBinaryInputMappingToolStripMenuItem.Size = new System.Drawing.Size(293, 26);
            this.resetBinaryInputMappingToolStripMenuItem.Text = "Reset Binary Input Mapping";
            // 
            // resetBinaryOutputMappingToolStripMenuItem
            // 
            this.resetBinaryOutputMappingToolStripMenuItem.Enabled = false;
            this.resetBinaryOutputMappingToolStripMenuItem.Name = "resetBinaryOutputMappingToolStripMenuItem";
            this.resetBinaryOutputMappingToolStripMenuItem.Size = new System.Drawing.Size(293, 26);
            this.resetBinaryOutputMappingToolStripMenuItem.Text = "Reset Binary Output Mapping";
            // 
            // markUnconfirmedToolStripMenuItem
            // 
            this.markUnconfirmedToolStripMenuItem.Name = "markUnconfirmedToolStripMenuItem";
            this.markUnconfirmedToolStripMenuItem.Size = new System.Drawing.Size(293, 26);
            this.markUnconfirmedToolStripMenuItem.Text = "Mark Unconfirmed";
            this.markUnconfirmedToolStripMenuItem.Click += new System.EventHandler(this.MarkUnconfirmed);
            // 
            // addUserCommentToDataSetToolStripMenuItem
            // 
            this.addUserCommentToDataSetToolStripMenuItem.Name = "addUserCommentToDataSetToolStripMenuItem";
            this.addUserCommentToDataSetToolStripMenuItem.Size = new System.Drawing.Size(293, 26);
            this.addUserCommentToDataSetToolStripMenuItem.Text = "Add User Comment to DataSet";
            this.addUserCommentToDataSetToolStripMenuItem.Click += new System.EventHandler(this.AddUserCommentToDataSet);
            // 
            // MGRowAddToGOOSEFilterToolStripMenuItem
            // 
            this.MGRowAddToGOOSEFilterToolStripMenuItem.Name = "MGRowAddToGOOSEFilterToolStripMenuItem";
            this.MGRowAddToGOOSEFilterToolStripMenuItem.Size = new System.Drawing.Size(293, 26);
            this.MGRowAddToGOOSEFilterToolStripMenuItem.Text = "Add To GOOSE Filter";
            this.MGRowAddToGOOSEFilterToolStripMenuItem.ToolTipText = "Add a GOOSE to the FILTER tab.  The FILTER behavior will depend on your preference" +
    "s.";
            this.MGRowAddToGOOSEFilterToolStripMenuItem.Click += new System.EventHandler(this.AddToCaptureGOOSEFilter);
            // 
            // RENRILIOTabControl
            // 
            this.RENRILIOTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RENRILIOTabControl.Location = new System.Drawing.Point(0, 55);
            this.RENRILIOTabControl.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.RENRILIOTabControl.Multiline = true;
            this.RENRILIOTabControl.Name = "RENRILIOTabControl";
            this.RENRILIOTabControl.SelectedIndex = 0;
            this.RENRILIOTabControl.Size = new System.Drawing.Size(1029, 497);
            this.RENRILIOTabControl.TabIndex = 5;
            this.RENRILIOTabControl.SelectedIndexChanged += new System.EventHandler(this.TabSelectedEvent);
            this.RENRILIOTabControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TabControlKeyDownEvent);
            this.RENRILIOTabControl.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SelectedTab_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, TreeViewPlusImage);
            this.imageList1.Images.SetKeyName(1, TreeViewMinusImage);
            this.imageList1.Images.SetKeyName(2, SCLImage);
            this.imageList1.Images.SetKeyName(3, MergedImage);
            this.imageList1.Images.SetKeyName(4, CaptureImage);
            this.imageList1.Images.SetKeyName(5, WarningImage);
            this.imageList1.Images.SetKeyName(6, NotEqualImage);
            // 
            // RENRILIO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1029, 591);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.RENRILIOTabControl);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.MenuStrip);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.MenuStrip;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "RENRILIO";
            this.Text = "MPRT   IEC61850 GOOSE Configurator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AskToSaveBeforeClosing);
            this.Load += new System.EventHandler(this.InitializeLists);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormKeyDownEvent);
            this.GridMenuStrip.ResumeLayout(false);
            this.MyGOOSERootRowMenuStrip.ResumeLayout(false);
            this.MyGOOSERowMenuStrip.ResumeLayout(false);
            this.MenuStrip.ResumeLayout(false);
            this.MenuStrip.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.TabMenuStrip.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.RootRowMenuStrip.ResumeLayout(false);
            this.RowMenuStrip.ResumeLayout(false);
            this.MyGOOSEGridMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
