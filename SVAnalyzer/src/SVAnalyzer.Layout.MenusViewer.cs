/*
 * Lays out the form's menus, toolbar, viewer tab and snapshot tab, and wires their event handlers.
 * The viewer chart has two aligned areas, current and voltage, sharing a 0–24000 X range shown 100
 * samples at a time.
 */
using System;
using SharpPcap;
using System.Windows.Forms;
using System.IO;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Management;
using System.Diagnostics;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms.DataVisualization.Charting;
using System.Text;
using ThreeDProto;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Linq.Expressions;

namespace SVAnalyzer
{
    public partial class SVAnalyzer : System.Windows.Forms.Form
    {
        /// <summary>
        /// Only sets properties on control fields that already exist; the chart areas, legend,
        /// strip line and 24 series are the only objects it creates.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SVAnalyzer));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.StripLine stripLine1 = new System.Windows.Forms.DataVisualization.Charting.StripLine();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series8 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series9 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series10 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series11 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series12 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series13 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series14 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series15 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series16 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series17 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series18 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series19 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series20 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series21 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series22 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series23 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series24 = new System.Windows.Forms.DataVisualization.Charting.Series();
            openToolStripMenuItem.Size = new System.Drawing.Size(175, 26);
            openToolStripMenuItem.Text = "Open";
            openToolStripMenuItem.Click += new System.EventHandler(openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            saveToolStripMenuItem.Size = new System.Drawing.Size(175, 26);
            saveToolStripMenuItem.Text = "Save";
            saveToolStripMenuItem.Click += new System.EventHandler(saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            saveAsToolStripMenuItem.Size = new System.Drawing.Size(175, 26);
            saveAsToolStripMenuItem.Text = "Save As";
            saveAsToolStripMenuItem.Click += new System.EventHandler(saveAsToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            exitToolStripMenuItem.Size = new System.Drawing.Size(175, 26);
            exitToolStripMenuItem.Text = "Exit";
            exitToolStripMenuItem.Click += new System.EventHandler(exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            deleteSelectedTabToolStripMenuItem});
            editToolStripMenuItem.Name = "editToolStripMenuItem";
            editToolStripMenuItem.Size = new System.Drawing.Size(49, 24);
            editToolStripMenuItem.Text = "Edit";
            // 
            // deleteSelectedTabToolStripMenuItem
            // 
            deleteSelectedTabToolStripMenuItem.Name = "deleteSelectedTabToolStripMenuItem";
            deleteSelectedTabToolStripMenuItem.Size = new System.Drawing.Size(215, 26);
            deleteSelectedTabToolStripMenuItem.Text = "Delete Current Tab";
            deleteSelectedTabToolStripMenuItem.Click += new System.EventHandler(deleteSelectedTabToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripMenuItem4,
            importSCLFileToolStripMenuItem,
            sMRT1588ToolStripMenuItem});
            toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            toolsToolStripMenuItem.Size = new System.Drawing.Size(58, 24);
            toolsToolStripMenuItem.Text = "Tools";
            // 
            // toolStripMenuItem4
            // 
            toolStripMenuItem4.CheckOnClick = true;
            toolStripMenuItem4.Name = "toolStripMenuItem4";
            toolStripMenuItem4.Size = new System.Drawing.Size(192, 26);
            toolStripMenuItem4.Text = "Debug";
            toolStripMenuItem4.Click += new System.EventHandler(debugModeToolStripMenuItem_CheckStateChanged);
            // 
            // importSCLFileToolStripMenuItem
            // 
            importSCLFileToolStripMenuItem.Name = "importSCLFileToolStripMenuItem";
            importSCLFileToolStripMenuItem.Size = new System.Drawing.Size(192, 26);
            importSCLFileToolStripMenuItem.Text = "Import SCL File";
            importSCLFileToolStripMenuItem.Click += new System.EventHandler(importSCLFileToolStripMenuItem_Click);
            // 
            // sMRT1588ToolStripMenuItem
            // 
            sMRT1588ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            clockSourceToolStripMenuItem,
            interfaceConfigurationToolStripMenuItem,
            frequencyConfigurationToolStripMenuItem,
            updateConfigurationToolStripMenuItem,
            streamConfigurationToolStripMenuItem});
            sMRT1588ToolStripMenuItem.Name = "sMRT1588ToolStripMenuItem";
            sMRT1588ToolStripMenuItem.Size = new System.Drawing.Size(192, 26);
            sMRT1588ToolStripMenuItem.Text = "SMRT-1588";
            // 
            // clockSourceToolStripMenuItem
            // 
            clockSourceToolStripMenuItem.Name = "clockSourceToolStripMenuItem";
            clockSourceToolStripMenuItem.Size = new System.Drawing.Size(345, 26);
            clockSourceToolStripMenuItem.Text = "Clock Source Status and Configuration";
            clockSourceToolStripMenuItem.Click += new System.EventHandler(clockSourceToolStripMenuItem_Click);
            // 
            // interfaceConfigurationToolStripMenuItem
            // 
            interfaceConfigurationToolStripMenuItem.Name = "interfaceConfigurationToolStripMenuItem";
            interfaceConfigurationToolStripMenuItem.Size = new System.Drawing.Size(345, 26);
            interfaceConfigurationToolStripMenuItem.Text = "Interface Status and Configuration";
            interfaceConfigurationToolStripMenuItem.Click += new System.EventHandler(interfaceConfigurationToolStripMenuItem_Click);
            // 
            // frequencyConfigurationToolStripMenuItem
            // 
            frequencyConfigurationToolStripMenuItem.Name = "frequencyConfigurationToolStripMenuItem";
            frequencyConfigurationToolStripMenuItem.Size = new System.Drawing.Size(345, 26);
            frequencyConfigurationToolStripMenuItem.Text = "Sample Rate Status and Configuration";
            frequencyConfigurationToolStripMenuItem.Click += new System.EventHandler(frequencyConfigurationToolStripMenuItem_Click);
            // 
            // updateConfigurationToolStripMenuItem
            // 
            updateConfigurationToolStripMenuItem.Name = "updateConfigurationToolStripMenuItem";
            updateConfigurationToolStripMenuItem.Size = new System.Drawing.Size(345, 26);
            updateConfigurationToolStripMenuItem.Text = "Firmware Status and Configuration";
            updateConfigurationToolStripMenuItem.Click += new System.EventHandler(updateConfigurationToolStripMenuItem_Click);
            // 
            // streamConfigurationToolStripMenuItem
            // 
            streamConfigurationToolStripMenuItem.Name = "streamConfigurationToolStripMenuItem";
            streamConfigurationToolStripMenuItem.Size = new System.Drawing.Size(345, 26);
            streamConfigurationToolStripMenuItem.Text = "Stream Configuration";
            streamConfigurationToolStripMenuItem.Click += new System.EventHandler(streamConfigurationToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            aboutToolStripMenuItem});
            helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            helpToolStripMenuItem.Size = new System.Drawing.Size(55, 24);
            helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            aboutToolStripMenuItem.Size = new System.Drawing.Size(133, 26);
            aboutToolStripMenuItem.Text = "About";
            aboutToolStripMenuItem.Click += new System.EventHandler(aboutToolStripMenuItem_Click);
            // 
            // contextMenuStripStreamSelection
            // 
            contextMenuStripStreamSelection.ImageScalingSize = new System.Drawing.Size(20, 20);
            contextMenuStripStreamSelection.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            assignToStream1ToolStripMenuItem,
            assignToStream2ToolStripMenuItem,
            assignToStream3ToolStripMenuItem});
            contextMenuStripStreamSelection.Name = "contextMenuStripStreamSelection";
            contextMenuStripStreamSelection.Size = new System.Drawing.Size(205, 76);
            contextMenuStripStreamSelection.Opened += new System.EventHandler(contextMenuStripStreamSelection_Opened);
            // 
            // assignToStream1ToolStripMenuItem
            // 
            assignToStream1ToolStripMenuItem.Name = "assignToStream1ToolStripMenuItem";
            assignToStream1ToolStripMenuItem.Size = new System.Drawing.Size(204, 24);
            assignToStream1ToolStripMenuItem.Text = "Assign To Stream 1";
            assignToStream1ToolStripMenuItem.Click += new System.EventHandler(assignToStream1ToolStripMenuItem_Click);
            // 
            // assignToStream2ToolStripMenuItem
            // 
            assignToStream2ToolStripMenuItem.Name = "assignToStream2ToolStripMenuItem";
            assignToStream2ToolStripMenuItem.Size = new System.Drawing.Size(204, 24);
            assignToStream2ToolStripMenuItem.Text = "Assign To Stream 2";
            assignToStream2ToolStripMenuItem.Click += new System.EventHandler(assignToStream2ToolStripMenuItem_Click);
            // 
            // assignToStream3ToolStripMenuItem
            // 
            assignToStream3ToolStripMenuItem.Name = "assignToStream3ToolStripMenuItem";
            assignToStream3ToolStripMenuItem.Size = new System.Drawing.Size(204, 24);
            assignToStream3ToolStripMenuItem.Text = "Assign To Stream 3";
            assignToStream3ToolStripMenuItem.Click += new System.EventHandler(assignToStream3ToolStripMenuItem_Click);
            // 
            // timer1
            // 
            timer1.Interval = 250;
            timer1.Tick += new System.EventHandler(timer1_Tick);
            // 
            // saveFileDialog1
            // 
            saveFileDialog1.DefaultExt = "sva";
            saveFileDialog1.Filter = "SV Analyzer files|*.sva";
            // 
            // openFileDialog1
            // 
            openFileDialog1.DefaultExt = "sva";
            openFileDialog1.Filter = "SV Analyzer files|*.sva";
            // 
            // saveFileDialog2
            // 
            saveFileDialog2.DefaultExt = "cfg";
            saveFileDialog2.Filter = "COMTRADE Configuration|*.cfg";
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStrip_new,
            this.toolStrip_open,
            this.toolStrip_save,
            this.toolStripSeparator1,
            this.scl_import});
            this.toolStrip1.Location = new System.Drawing.Point(0, 28);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1912, 27);
            this.toolStrip1.TabIndex = 12;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStrip_new
            // 
            this.toolStrip_new.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStrip_new.Image = ((System.Drawing.Image)(resources.GetObject("toolStrip_new.Image")));
            this.toolStrip_new.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrip_new.Name = "toolStrip_new";
            this.toolStrip_new.Size = new System.Drawing.Size(29, 24);
            this.toolStrip_new.Text = "toolStripButton1";
            this.toolStrip_new.ToolTipText = "New Session";
            this.toolStrip_new.Click += new System.EventHandler(this.toolStrip_new_Click);
            // 
            // toolStrip_open
            // 
            this.toolStrip_open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStrip_open.Image = ((System.Drawing.Image)(resources.GetObject("toolStrip_open.Image")));
            this.toolStrip_open.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrip_open.Name = "toolStrip_open";
            this.toolStrip_open.Size = new System.Drawing.Size(29, 24);
            this.toolStrip_open.Text = "toolStripButton2";
            this.toolStrip_open.ToolTipText = "Open";
            this.toolStrip_open.Click += new System.EventHandler(this.toolStrip_open_Click);
            // 
            // toolStrip_save
            // 
            this.toolStrip_save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStrip_save.Image = ((System.Drawing.Image)(resources.GetObject("toolStrip_save.Image")));
            this.toolStrip_save.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrip_save.Name = "toolStrip_save";
            this.toolStrip_save.Size = new System.Drawing.Size(29, 24);
            this.toolStrip_save.Text = "toolStripButton3";
            this.toolStrip_save.ToolTipText = "Save";
            this.toolStrip_save.Click += new System.EventHandler(this.toolStrip_save_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // scl_import
            // 
            this.scl_import.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.scl_import.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.scl_import.Name = "scl_import";
            this.scl_import.Size = new System.Drawing.Size(37, 24);
            this.scl_import.Text = "SCL";
            this.scl_import.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.scl_import.ToolTipText = "Import SCL File";
            this.scl_import.Click += new System.EventHandler(this.scl_import_Click);
            // 
            // openSCLFileDialog
            // 
            this.openSCLFileDialog.Filter = resources.GetString("openSCLFileDialog.Filter");
            this.openSCLFileDialog.FilterIndex = 0;
            this.openSCLFileDialog.Title = "Import SCL File";
            //
            // tabPage3
            //
            tabPage3.Controls.Add(this.btn_ExportComtrade);
            tabPage3.Controls.Add(btn_editColors);
            tabPage3.Controls.Add(groupBoxRecord);
            tabPage3.Controls.Add(treeViewStreamVisibility);
            tabPage3.Controls.Add(groupBox5);
            tabPage3.Controls.Add(groupBox4);
            tabPage3.Location = new System.Drawing.Point(4, 25);
            tabPage3.Margin = new System.Windows.Forms.Padding(4);
            tabPage3.Name = "tabPage3";
            tabPage3.Size = new System.Drawing.Size(1888, 553);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "SV 9-2 LE Viewer";
            tabPage3.UseVisualStyleBackColor = true;
            this.btn_ExportComtrade.Location = new System.Drawing.Point(69, 503);
            this.btn_ExportComtrade.Margin = new System.Windows.Forms.Padding(4);
            this.btn_ExportComtrade.Name = "btn_ExportComtrade";
            this.btn_ExportComtrade.Size = new System.Drawing.Size(167, 28);
            this.btn_ExportComtrade.TabIndex = 10;
            this.btn_ExportComtrade.Text = "Export COMTRADE";
            this.btn_ExportComtrade.UseVisualStyleBackColor = true;
            this.btn_ExportComtrade.Click += new System.EventHandler(this.btn_ExportComtrade_Click);
            // 
            // btn_editColors
            //
            btn_editColors.Location = new System.Drawing.Point(83, 241);
            btn_editColors.Margin = new System.Windows.Forms.Padding(4);
            btn_editColors.Name = "btn_editColors";
            btn_editColors.Size = new System.Drawing.Size(144, 28);
            btn_editColors.TabIndex = 5;
            btn_editColors.Text = "Edit Graph Colors";
            btn_editColors.UseVisualStyleBackColor = true;
            btn_editColors.Click += new System.EventHandler(this.btn_editColors_Click);
            // 
            // groupBoxRecord
            //
            groupBoxRecord.Controls.Add(btn_StopRec);
            groupBoxRecord.Controls.Add(btn_StartRec);
            groupBoxRecord.Location = new System.Drawing.Point(4, 166);
            groupBoxRecord.Margin = new System.Windows.Forms.Padding(4);
            groupBoxRecord.Name = "groupBoxRecord";
            groupBoxRecord.Padding = new System.Windows.Forms.Padding(4);
            groupBoxRecord.Size = new System.Drawing.Size(301, 68);
            groupBoxRecord.TabIndex = 9;
            groupBoxRecord.TabStop = false;
            groupBoxRecord.Text = "Record/Save";
            // 
            // btn_StopRec
            // 
            btn_StopRec.Location = new System.Drawing.Point(176, 23);
            btn_StopRec.Margin = new System.Windows.Forms.Padding(4);
            btn_StopRec.Name = "btn_StopRec";
            btn_StopRec.Size = new System.Drawing.Size(100, 28);
            btn_StopRec.TabIndex = 1;
            btn_StopRec.Text = "Stop";
            btn_StopRec.UseVisualStyleBackColor = true;
            btn_StopRec.Click += new System.EventHandler(this.btn_StopRec_Click);
            // 
            // btn_StartRec
            // 
            btn_StartRec.Location = new System.Drawing.Point(31, 23);
            btn_StartRec.Margin = new System.Windows.Forms.Padding(4);
            btn_StartRec.Name = "btn_StartRec";
            btn_StartRec.Size = new System.Drawing.Size(100, 28);
            btn_StartRec.TabIndex = 0;
            btn_StartRec.Text = "Start";
            btn_StartRec.UseVisualStyleBackColor = true;
            btn_StartRec.Click += new System.EventHandler(this.btn_StartRec_Click);
            // 
            // treeViewStreamVisibility
            // 
            treeViewStreamVisibility.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            treeViewStreamVisibility.CheckBoxes = true;
            treeViewStreamVisibility.Location = new System.Drawing.Point(4, 281);
            treeViewStreamVisibility.Margin = new System.Windows.Forms.Padding(4);
            treeViewStreamVisibility.Name = "treeViewStreamVisibility";
            treeViewStreamVisibility.ShowNodeToolTips = true;
            treeViewStreamVisibility.Size = new System.Drawing.Size(300, 214);
            treeViewStreamVisibility.TabIndex = 8;
            treeViewStreamVisibility.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewStreamVisibility_AfterCheck);
            // 
            // groupBox5
            //
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.Controls.Add(this.m_lblRecording);
            this.groupBox5.Controls.Add(this.labelViewerPktCount);
            this.groupBox5.Controls.Add(this.label8);
            this.groupBox5.Controls.Add(this.voltageunits);
            this.groupBox5.Controls.Add(this.currentunits);
            this.groupBox5.Controls.Add(this.SVchart);
            this.groupBox5.Location = new System.Drawing.Point(313, 4);
            this.groupBox5.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox5.Size = new System.Drawing.Size(1045, 492);
            this.groupBox5.TabIndex = 8;
            this.groupBox5.TabStop = false;
            // 
            // m_lblRecording
            // 
            this.m_lblRecording.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_lblRecording.AutoSize = true;
            this.m_lblRecording.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblRecording.ForeColor = System.Drawing.Color.Red;
            this.m_lblRecording.Location = new System.Drawing.Point(9, 468);
            this.m_lblRecording.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_lblRecording.Name = "m_lblRecording";
            this.m_lblRecording.Size = new System.Drawing.Size(97, 17);
            this.m_lblRecording.TabIndex = 5;
            this.m_lblRecording.Text = "Recording...";
            this.m_lblRecording.Visible = false;
            // 
            // labelViewerPktCount
            // 
            this.labelViewerPktCount.AutoSize = true;
            this.labelViewerPktCount.Location = new System.Drawing.Point(337, 9);
            this.labelViewerPktCount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelViewerPktCount.Name = "labelViewerPktCount";
            this.labelViewerPktCount.Size = new System.Drawing.Size(16, 17);
            this.labelViewerPktCount.TabIndex = 4;
            this.labelViewerPktCount.Text = "0";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(203, 9);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(124, 17);
            this.label8.TabIndex = 3;
            this.label8.Text = "Packets Captured:";
            // 
            // voltageunits
            // 
            this.voltageunits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.voltageunits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.voltageunits.FormattingEnabled = true;
            this.voltageunits.Items.AddRange(new object[] {
            "mV",
            "V",
            "kV"});
            this.voltageunits.Location = new System.Drawing.Point(8, 167);
            this.voltageunits.Margin = new System.Windows.Forms.Padding(4);
            this.voltageunits.Name = "voltageunits";
            this.voltageunits.Size = new System.Drawing.Size(64, 24);
            this.voltageunits.TabIndex = 2;
            this.voltageunits.SelectionChangeCommitted += new System.EventHandler(this.voltageunits_SelectionChangeCommitted);
            // 
            // currentunits
            // 
            this.currentunits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.currentunits.FormattingEnabled = true;
            this.currentunits.Items.AddRange(new object[] {
            "mA",
            "A",
            "kA"});
            this.currentunits.Location = new System.Drawing.Point(8, 23);
            this.currentunits.Margin = new System.Windows.Forms.Padding(4);
            this.currentunits.Name = "currentunits";
            this.currentunits.Size = new System.Drawing.Size(64, 24);
            this.currentunits.TabIndex = 1;
            this.currentunits.SelectionChangeCommitted += new System.EventHandler(this.currentunits_SelectionChangeCommitted);
            // 
            // SVchart
            // 
            this.SVchart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SVchart.AntiAliasing = System.Windows.Forms.DataVisualization.Charting.AntiAliasingStyles.None;
            this.SVchart.BackColor = System.Drawing.Color.Transparent;
            chartArea1.AlignWithChartArea = "ChartArea2";
            chartArea1.AxisX.LabelStyle.Enabled = false;
            chartArea1.AxisX.LabelStyle.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea1.AxisX.Maximum = 24000D;
            chartArea1.AxisX.Minimum = 0D;
            chartArea1.AxisX.ScaleView.Position = 0D;
            chartArea1.AxisX.ScaleView.Size = 100D;
            stripLine1.BackColor = System.Drawing.Color.White;
            stripLine1.ForeColor = System.Drawing.Color.Maroon;
            chartArea1.AxisX.StripLines.Add(stripLine1);
            chartArea1.AxisY.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea1.AxisY.LabelStyle.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea1.AxisY.ScaleView.SizeType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea1.AxisY.Title = "Current";
            chartArea1.BackColor = System.Drawing.Color.WhiteSmoke;
            chartArea1.CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea1.CursorX.IsUserEnabled = true;
            chartArea1.CursorX.IsUserSelectionEnabled = true;
            chartArea1.CursorX.LineColor = System.Drawing.Color.DarkGoldenrod;
            chartArea1.CursorX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea1.CursorX.SelectionColor = System.Drawing.Color.Wheat;
            chartArea1.Name = "ChartArea1";
            chartArea2.AlignWithChartArea = "ChartArea1";
            chartArea2.AxisX.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea2.AxisX.IsStartedFromZero = false;
            chartArea2.AxisX.LabelStyle.Enabled = false;
            chartArea2.AxisX.Maximum = 24000D;
            chartArea2.AxisX.Minimum = 0D;
            chartArea2.AxisX.ScaleView.Position = 0D;
            chartArea2.AxisX.ScaleView.Size = 100D;
            chartArea2.AxisY.LabelStyle.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea2.AxisY.ScaleView.SizeType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea2.AxisY.Title = "Voltage";
            chartArea2.BackColor = System.Drawing.Color.WhiteSmoke;
            chartArea2.CursorX.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea2.CursorX.IsUserEnabled = true;
            chartArea2.CursorX.IsUserSelectionEnabled = true;
            chartArea2.CursorX.LineColor = System.Drawing.Color.DarkGoldenrod;
            chartArea2.CursorX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea2.CursorX.SelectionColor = System.Drawing.Color.Wheat;
            chartArea2.Name = "ChartArea2";
            this.SVchart.ChartAreas.Add(chartArea1);
            this.SVchart.ChartAreas.Add(chartArea2);
            this.SVchart.Cursor = System.Windows.Forms.Cursors.Default;
            legend1.Alignment = System.Drawing.StringAlignment.Center;
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
            legend1.IsEquallySpacedItems = true;
            legend1.Name = "Legend1";
            this.SVchart.Legends.Add(legend1);
            this.SVchart.Location = new System.Drawing.Point(0, 9);
            this.SVchart.Margin = new System.Windows.Forms.Padding(4);
            this.SVchart.Name = "SVchart";
            series1.BackImageTransparentColor = System.Drawing.Color.Transparent;
            series1.BackSecondaryColor = System.Drawing.Color.Transparent;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series1.Color = System.Drawing.Color.Maroon;
            series1.LabelForeColor = System.Drawing.Color.White;
            series1.Legend = "Legend1";
            series1.Name = "Stream1-I1";
            series2.ChartArea = "ChartArea2";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series2.Color = System.Drawing.Color.Maroon;
            series2.Legend = "Legend1";
            series2.Name = "Stream1-V1";
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series3.Color = System.Drawing.Color.Red;
            series3.Legend = "Legend1";
            series3.Name = "Stream1-I2";
            series4.ChartArea = "ChartArea2";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series4.Color = System.Drawing.Color.Red;
            series4.Legend = "Legend1";
            series4.Name = "Stream1-V2";
            series5.ChartArea = "ChartArea1";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series5.Color = System.Drawing.Color.Tomato;
            series5.Legend = "Legend1";
            series5.Name = "Stream1-I3";
            series6.ChartArea = "ChartArea2";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series6.Color = System.Drawing.Color.Tomato;
            series6.Legend = "Legend1";
            series6.Name = "Stream1-V3";
            series7.ChartArea = "ChartArea1";
            series7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series7.Color = System.Drawing.Color.LightCoral;
            series7.Legend = "Legend1";
            series7.Name = "Stream1-I4";
            series8.ChartArea = "ChartArea2";
            series8.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series8.Color = System.Drawing.Color.LightCoral;
            series8.Legend = "Legend1";
            series8.Name = "Stream1-V4";
            series9.ChartArea = "ChartArea1";
            series9.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series9.Color = System.Drawing.Color.DarkBlue;
            series9.Legend = "Legend1";
            series9.Name = "Stream2-I1";
            series10.ChartArea = "ChartArea2";
            series10.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series10.Color = System.Drawing.Color.DarkBlue;
            series10.Legend = "Legend1";
            series10.Name = "Stream2-V1";
            series11.ChartArea = "ChartArea1";
            series11.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series11.Color = System.Drawing.Color.Blue;
            series11.Legend = "Legend1";
            series11.Name = "Stream2-I2";
            series12.ChartArea = "ChartArea2";
            series12.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series12.Color = System.Drawing.Color.Blue;
            series12.Legend = "Legend1";
            series12.Name = "Stream2-V2";
            series13.ChartArea = "ChartArea1";
            series13.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series13.Color = System.Drawing.Color.DodgerBlue;
            series13.Legend = "Legend1";
            series13.Name = "Stream2-I3";
            series14.ChartArea = "ChartArea2";
            series14.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series14.Color = System.Drawing.Color.DodgerBlue;
            series14.Legend = "Legend1";
            series14.Name = "Stream2-V3";
            series15.ChartArea = "ChartArea1";
            series15.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series15.Color = System.Drawing.Color.SkyBlue;
            series15.Legend = "Legend1";
            series15.Name = "Stream2-I4";
            series16.ChartArea = "ChartArea2";
            series16.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series16.Color = System.Drawing.Color.SkyBlue;
            series16.Legend = "Legend1";
            series16.Name = "Stream2-V4";
            series17.ChartArea = "ChartArea1";
            series17.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series17.Color = System.Drawing.Color.ForestGreen;
            series17.Legend = "Legend1";
            series17.Name = "Stream3-I1";
            series18.ChartArea = "ChartArea2";
            series18.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series18.Color = System.Drawing.Color.ForestGreen;
            series18.Legend = "Legend1";
            series18.Name = "Stream3-V1";
            series19.ChartArea = "ChartArea1";
            series19.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series19.Color = System.Drawing.Color.YellowGreen;
            series19.Legend = "Legend1";
            series19.Name = "Stream3-I2";
            series20.ChartArea = "ChartArea2";
            series20.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series20.Color = System.Drawing.Color.YellowGreen;
            series20.Legend = "Legend1";
            series20.Name = "Stream3-V2";
            series21.ChartArea = "ChartArea1";
            series21.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series21.Color = System.Drawing.Color.Lime;
            series21.Legend = "Legend1";
            series21.Name = "Stream3-I3";
            series22.ChartArea = "ChartArea2";
            series22.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series22.Color = System.Drawing.Color.Lime;
            series22.Legend = "Legend1";
            series22.Name = "Stream3-V3";
            series23.ChartArea = "ChartArea1";
            series23.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series23.Color = System.Drawing.Color.LightGreen;
            series23.Legend = "Legend1";
            series23.Name = "Stream3-I4";
            series24.ChartArea = "ChartArea2";
            series24.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series24.Color = System.Drawing.Color.LightGreen;
            series24.Legend = "Legend1";
            series24.Name = "Stream3-V4";
            this.SVchart.Series.Add(series1);
            this.SVchart.Series.Add(series2);
            this.SVchart.Series.Add(series3);
            this.SVchart.Series.Add(series4);
            this.SVchart.Series.Add(series5);
            this.SVchart.Series.Add(series6);
            this.SVchart.Series.Add(series7);
            this.SVchart.Series.Add(series8);
            this.SVchart.Series.Add(series9);
            this.SVchart.Series.Add(series10);
            this.SVchart.Series.Add(series11);
            this.SVchart.Series.Add(series12);
            this.SVchart.Series.Add(series13);
            this.SVchart.Series.Add(series14);
            this.SVchart.Series.Add(series15);
            this.SVchart.Series.Add(series16);
            this.SVchart.Series.Add(series17);
            this.SVchart.Series.Add(series18);
            this.SVchart.Series.Add(series19);
            this.SVchart.Series.Add(series20);
            this.SVchart.Series.Add(series21);
            this.SVchart.Series.Add(series22);
            this.SVchart.Series.Add(series23);
            this.SVchart.Series.Add(series24);
            this.SVchart.Size = new System.Drawing.Size(1045, 482);
            this.SVchart.TabIndex = 0;
            this.SVchart.Text = "chart1";
            this.SVchart.CursorPositionChanging += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.SVchart_CursorPositionChanging);
            this.SVchart.CursorPositionChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.SVchart_CursorPositionChanged);
            this.SVchart.PostPaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.SVchart_PostPaint);
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(this.PhasorButton);
            groupBox4.Controls.Add(this.labelDeltaDegrees);
            groupBox4.Controls.Add(this.labelDeltaDegreesLbl);
            groupBox4.Controls.Add(this.labelDeltaSmpCnt);
            groupBox4.Controls.Add(this.labelDeltaSmpCntLbl);
            groupBox4.Controls.Add(this.labelDeltaTime);
            groupBox4.Controls.Add(this.labelDeltaTimelbl);
            groupBox4.Controls.Add(rbCursor2);
            groupBox4.Controls.Add(rbCursor1);
            groupBox4.Controls.Add(cmdZoomIn);
            groupBox4.Controls.Add(cmdZoomOut);
            groupBox4.Controls.Add(cmdPause);
            groupBox4.Location = new System.Drawing.Point(4, 4);
            groupBox4.Margin = new System.Windows.Forms.Padding(4);
            groupBox4.Name = "groupBox4";
            groupBox4.Padding = new System.Windows.Forms.Padding(4);
            groupBox4.Size = new System.Drawing.Size(301, 155);
            groupBox4.TabIndex = 7;
            groupBox4.TabStop = false;
            // 
            // PhasorButton
            //
            this.PhasorButton.BackColor = System.Drawing.Color.White;
            this.PhasorButton.Image = global::SVAnalyzer.Properties.Resources.Phasor;
            this.PhasorButton.Location = new System.Drawing.Point(205, 74);
            this.PhasorButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.PhasorButton.Name = "PhasorButton";
            this.PhasorButton.Size = new System.Drawing.Size(64, 59);
            this.PhasorButton.TabIndex = 12;
            this.PhasorButton.UseVisualStyleBackColor = false;
            this.PhasorButton.Click += new System.EventHandler(this.Phasor_Click);
            // 
            // labelDeltaDegrees
            // 
            this.labelDeltaDegrees.AutoSize = true;
            this.labelDeltaDegrees.Location = new System.Drawing.Point(120, 128);
            this.labelDeltaDegrees.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDeltaDegrees.Name = "labelDeltaDegrees";
            this.labelDeltaDegrees.Size = new System.Drawing.Size(16, 17);
            this.labelDeltaDegrees.TabIndex = 11;
            this.labelDeltaDegrees.Text = "0";
            // 
            // labelDeltaDegreesLbl
            // 
            this.labelDeltaDegreesLbl.AutoSize = true;
            this.labelDeltaDegreesLbl.Location = new System.Drawing.Point(8, 128);
            this.labelDeltaDegreesLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDeltaDegreesLbl.Name = "labelDeltaDegreesLbl";
            this.labelDeltaDegreesLbl.Size = new System.Drawing.Size(103, 17);
            this.labelDeltaDegreesLbl.TabIndex = 10;
            this.labelDeltaDegreesLbl.Text = "Delta Degrees:";
            // 
            // labelDeltaSmpCnt
            // 
            this.labelDeltaSmpCnt.AutoSize = true;
            this.labelDeltaSmpCnt.Location = new System.Drawing.Point(155, 74);
            this.labelDeltaSmpCnt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDeltaSmpCnt.Name = "labelDeltaSmpCnt";
            this.labelDeltaSmpCnt.Size = new System.Drawing.Size(16, 17);
            this.labelDeltaSmpCnt.TabIndex = 9;
            this.labelDeltaSmpCnt.Text = "0";
            // 
            // labelDeltaSmpCntLbl
            // 
            this.labelDeltaSmpCntLbl.AutoSize = true;
            this.labelDeltaSmpCntLbl.Location = new System.Drawing.Point(8, 74);
            this.labelDeltaSmpCntLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDeltaSmpCntLbl.Name = "labelDeltaSmpCntLbl";
            this.labelDeltaSmpCntLbl.Size = new System.Drawing.Size(137, 17);
            this.labelDeltaSmpCntLbl.TabIndex = 8;
            this.labelDeltaSmpCntLbl.Text = "Delta Sample Count:";
            // 
            // labelDeltaTime
            // 
            this.labelDeltaTime.AutoSize = true;
            this.labelDeltaTime.Location = new System.Drawing.Point(101, 101);
            this.labelDeltaTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDeltaTime.Name = "labelDeltaTime";
            this.labelDeltaTime.Size = new System.Drawing.Size(16, 17);
            this.labelDeltaTime.TabIndex = 7;
            this.labelDeltaTime.Text = "0";
            // 
            // labelDeltaTimelbl
            // 
            this.labelDeltaTimelbl.AutoSize = true;
            this.labelDeltaTimelbl.Location = new System.Drawing.Point(8, 101);
            this.labelDeltaTimelbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDeltaTimelbl.Name = "labelDeltaTimelbl";
            this.labelDeltaTimelbl.Size = new System.Drawing.Size(80, 17);
            this.labelDeltaTimelbl.TabIndex = 6;
            this.labelDeltaTimelbl.Text = "Delta Time:";
            // 
            // rbCursor2
            // 
            rbCursor2.AutoSize = true;
            rbCursor2.Location = new System.Drawing.Point(45, 49);
            rbCursor2.Margin = new System.Windows.Forms.Padding(4);
            rbCursor2.Name = "rbCursor2";
            rbCursor2.Size = new System.Drawing.Size(83, 21);
            rbCursor2.TabIndex = 5;
            rbCursor2.Text = "Cursor 2";
            rbCursor2.UseVisualStyleBackColor = true;
            // 
            // rbCursor1
            // 
            rbCursor1.AutoSize = true;
            rbCursor1.Checked = true;
            rbCursor1.Location = new System.Drawing.Point(45, 17);
            rbCursor1.Margin = new System.Windows.Forms.Padding(4);
            rbCursor1.Name = "rbCursor1";
            rbCursor1.Size = new System.Drawing.Size(83, 21);
            rbCursor1.TabIndex = 4;
            rbCursor1.TabStop = true;
            rbCursor1.Text = "Cursor 1";
            rbCursor1.UseVisualStyleBackColor = true;
            // 
            // cmdZoomIn
            // 
            cmdZoomIn.Location = new System.Drawing.Point(8, 11);
            cmdZoomIn.Margin = new System.Windows.Forms.Padding(4);
            cmdZoomIn.Name = "cmdZoomIn";
            cmdZoomIn.Size = new System.Drawing.Size(28, 28);
            cmdZoomIn.TabIndex = 2;
            cmdZoomIn.Text = "+";
            cmdZoomIn.UseVisualStyleBackColor = true;
            cmdZoomIn.Click += new System.EventHandler(this.cmdZoomIn_Click);
            // 
            // cmdZoomOut
            // 
            cmdZoomOut.Location = new System.Drawing.Point(8, 42);
            cmdZoomOut.Margin = new System.Windows.Forms.Padding(4);
            cmdZoomOut.Name = "cmdZoomOut";
            cmdZoomOut.Size = new System.Drawing.Size(28, 28);
            cmdZoomOut.TabIndex = 1;
            cmdZoomOut.Text = "-";
            cmdZoomOut.UseVisualStyleBackColor = true;
            cmdZoomOut.Click += new System.EventHandler(this.cmdZoomOut_Click);
            // 
            // cmdPause
            // 
            cmdPause.Location = new System.Drawing.Point(205, 14);
            cmdPause.Margin = new System.Windows.Forms.Padding(4);
            cmdPause.Name = "cmdPause";
            cmdPause.Size = new System.Drawing.Size(88, 28);
            cmdPause.TabIndex = 3;
            cmdPause.Text = "Start";
            cmdPause.UseVisualStyleBackColor = true;
            cmdPause.Click += new System.EventHandler(this.cmdPause_Click);
            // 
            // tabPage2
            //
            tabPage2.BackColor = System.Drawing.SystemColors.Control;
            tabPage2.Controls.Add(this.label105);
            tabPage2.Controls.Add(this.label106);
            tabPage2.Controls.Add(this.label107);
            tabPage2.Controls.Add(this.label108);
            tabPage2.Controls.Add(this.label109);
            tabPage2.Controls.Add(this.label110);
            tabPage2.Controls.Add(this.label111);
            tabPage2.Controls.Add(this.label112);
            tabPage2.Controls.Add(this.label113);
            tabPage2.Controls.Add(this.lblFreqV12);
            tabPage2.Controls.Add(this.lblFreqC12);
            tabPage2.Controls.Add(this.lblFreqV11);
            tabPage2.Controls.Add(this.lblFreqV10);
            tabPage2.Controls.Add(this.lblFreqC11);
            tabPage2.Controls.Add(this.lblFreqV9);
            tabPage2.Controls.Add(this.lblFreqC10);
            tabPage2.Controls.Add(this.lblFreqC9);
            tabPage2.Controls.Add(this.label96);
            tabPage2.Controls.Add(this.label97);
            tabPage2.Controls.Add(this.label98);
            tabPage2.Controls.Add(this.label99);
            tabPage2.Controls.Add(this.label100);
            tabPage2.Controls.Add(this.label101);
            tabPage2.Controls.Add(this.label102);
            tabPage2.Controls.Add(this.label103);
            tabPage2.Controls.Add(this.label104);
            tabPage2.Controls.Add(this.lblFreqV8);
            tabPage2.Controls.Add(this.lblFreqC8);
            tabPage2.Controls.Add(this.lblFreqV7);
            tabPage2.Controls.Add(this.lblFreqV6);
            tabPage2.Controls.Add(this.lblFreqC7);
            tabPage2.Controls.Add(this.lblFreqV5);
            tabPage2.Controls.Add(this.lblFreqC6);
            tabPage2.Controls.Add(this.lblFreqC5);
            tabPage2.Controls.Add(this.label88);
            tabPage2.Controls.Add(this.label89);
            tabPage2.Controls.Add(this.label90);
            tabPage2.Controls.Add(this.label91);
            tabPage2.Controls.Add(this.label92);
            tabPage2.Controls.Add(this.label93);
            tabPage2.Controls.Add(this.label94);
            tabPage2.Controls.Add(this.label95);
            tabPage2.Controls.Add(this.label87);
            tabPage2.Controls.Add(this.lblFreqV4);
            tabPage2.Controls.Add(this.lblFreqC4);
            tabPage2.Controls.Add(this.lblFreqV3);
            tabPage2.Controls.Add(this.lblFreqV2);
            tabPage2.Controls.Add(this.lblFreqC3);
            tabPage2.Controls.Add(this.lblFreqV1);
            tabPage2.Controls.Add(this.lblFreqC2);
            tabPage2.Controls.Add(this.lblFreqC1);
            tabPage2.Controls.Add(this.label55);
            tabPage2.Controls.Add(this.captureFreqLbl);
            tabPage2.Controls.Add(this.CaptureFreqComboBox);
            tabPage2.Controls.Add(this.label35);
            tabPage2.Controls.Add(this.label48);
            tabPage2.Controls.Add(this.phaseAngleCB);
            tabPage2.Controls.Add(this.lblSyncStatus3);
            tabPage2.Controls.Add(this.lblSyncStatus2);
            tabPage2.Controls.Add(this.lblSyncStatus1);
            tabPage2.Controls.Add(this.label32);
            tabPage2.Controls.Add(this.TriggerDelay);
            tabPage2.Controls.Add(this.TriggerValue);
            tabPage2.Controls.Add(this.label28);
            tabPage2.Controls.Add(this.label23);
            tabPage2.Controls.Add(this.label2);
            tabPage2.Controls.Add(this.label1);
            tabPage2.Controls.Add(this.TriggerChannelNumCB);
            tabPage2.Controls.Add(this.TriggerChannelTypeCB);
            tabPage2.Controls.Add(this.TriggerStreamCB);
            tabPage2.Controls.Add(this.useTriggerToggle);
            tabPage2.Controls.Add(this.SVInfo3);
            tabPage2.Controls.Add(this.SVInfo2);
            tabPage2.Controls.Add(this.SVInfo1);
            tabPage2.Controls.Add(this.labelStream3MissedPackets);
            tabPage2.Controls.Add(this.labelStream2MissedPackets);
            tabPage2.Controls.Add(this.labelStream1MissedPackets);
            tabPage2.Controls.Add(this.listViewSvIds);
            tabPage2.Controls.Add(this.cmdClear);
            tabPage2.Controls.Add(this.label80);
            tabPage2.Controls.Add(this.label79);
            tabPage2.Controls.Add(this.label78);
            tabPage2.Controls.Add(this.label3);
            tabPage2.Controls.Add(this.lblStat);
            tabPage2.Controls.Add(this.lblSvName3);
            tabPage2.Controls.Add(this.lblSvName2);
            tabPage2.Controls.Add(this.lblSvName1);
            tabPage2.Controls.Add(this.label57);
            tabPage2.Controls.Add(this.label53);
            tabPage2.Controls.Add(this.label11);
            tabPage2.Controls.Add(this.label56);
            tabPage2.Controls.Add(this.label52);
            tabPage2.Controls.Add(this.label10);
            tabPage2.Controls.Add(this.label9);
            tabPage2.Controls.Add(this.lblTitleS2V4);
            tabPage2.Controls.Add(this.lblTitleS1V4);
            tabPage2.Controls.Add(this.lblTitleS0V4);
            tabPage2.Controls.Add(this.lblPhaseV12);
            tabPage2.Controls.Add(this.lblPhaseV8);
            tabPage2.Controls.Add(this.lblPhaseV4);
            tabPage2.Controls.Add(this.label51);
            tabPage2.Controls.Add(this.label49);
            tabPage2.Controls.Add(this.label19);
            tabPage2.Controls.Add(this.lblRmsV12);
            tabPage2.Controls.Add(this.lblRmsV8);
            tabPage2.Controls.Add(this.lblRmsV4);
            tabPage2.Controls.Add(this.lblTitleS2C4);
            tabPage2.Controls.Add(this.lblTitleS1C4);
            tabPage2.Controls.Add(this.lblTitleS0C4);
            tabPage2.Controls.Add(this.lblPhaseC12);
            tabPage2.Controls.Add(this.lblPhaseC8);
            tabPage2.Controls.Add(this.lblPhaseC4);
            tabPage2.Controls.Add(this.label46);
            tabPage2.Controls.Add(this.label45);
            tabPage2.Controls.Add(this.lblRmsC12);
            tabPage2.Controls.Add(this.label18);
            tabPage2.Controls.Add(this.lblRmsC8);
            tabPage2.Controls.Add(this.lblTitleS2V3);
            tabPage2.Controls.Add(this.lblRmsC4);
            tabPage2.Controls.Add(this.lblTitleS1V3);
            tabPage2.Controls.Add(this.label41);
            tabPage2.Controls.Add(this.lblTitleS0V3);
            tabPage2.Controls.Add(this.label42);
            tabPage2.Controls.Add(this.lblPhaseV11);
            tabPage2.Controls.Add(this.label17);
            tabPage2.Controls.Add(this.lblPhaseV7);
            tabPage2.Controls.Add(this.lblRmsV11);
            tabPage2.Controls.Add(this.lblPhaseV3);
            tabPage2.Controls.Add(this.lblRmsV7);
            tabPage2.Controls.Add(this.lblPhaseV10);
            tabPage2.Controls.Add(this.lblRmsV3);
            tabPage2.Controls.Add(this.lblPhaseV6);
            tabPage2.Controls.Add(this.label36);
            tabPage2.Controls.Add(this.lblPhaseV2);
            tabPage2.Controls.Add(this.label38);
            tabPage2.Controls.Add(this.lblTitleS2V2);
            tabPage2.Controls.Add(this.label16);
            tabPage2.Controls.Add(this.lblTitleS1V2);
            tabPage2.Controls.Add(this.lblRmsV10);
            tabPage2.Controls.Add(this.lblTitleS0V2);
            tabPage2.Controls.Add(this.lblRmsV6);
            tabPage2.Controls.Add(this.lblTitleS2C3);
            tabPage2.Controls.Add(this.lblRmsV2);
            tabPage2.Controls.Add(this.lblTitleS1C3);
            tabPage2.Controls.Add(this.lblPhaseC11);
            tabPage2.Controls.Add(this.lblTitleS0C3);
            tabPage2.Controls.Add(this.lblPhaseC7);
            tabPage2.Controls.Add(this.label30);
            tabPage2.Controls.Add(this.lblPhaseC3);
            tabPage2.Controls.Add(this.label33);
            tabPage2.Controls.Add(this.lblTitleS2V1);
            tabPage2.Controls.Add(this.label15);
            tabPage2.Controls.Add(this.lblTitleS1V1);
            tabPage2.Controls.Add(this.lblRmsC11);
            tabPage2.Controls.Add(this.lblTitleS0V1);
            tabPage2.Controls.Add(this.lblRmsC7);
            tabPage2.Controls.Add(this.lblPhaseV9);
            tabPage2.Controls.Add(this.lblRmsC3);
            tabPage2.Controls.Add(this.label25);
            tabPage2.Controls.Add(this.lblPhaseV5);
            tabPage2.Controls.Add(this.label29);
            tabPage2.Controls.Add(this.lblTitleS2C2);
            tabPage2.Controls.Add(this.lblPhaseV1);
            tabPage2.Controls.Add(this.lblTitleS1C2);
            tabPage2.Controls.Add(this.lblRmsV9);
            tabPage2.Controls.Add(this.label14);
            tabPage2.Controls.Add(this.lblRmsV5);
            tabPage2.Controls.Add(this.lblPhaseC10);
            tabPage2.Controls.Add(this.lblTitleS0C2);
            tabPage2.Controls.Add(this.lblPhaseC6);
            tabPage2.Controls.Add(this.lblTitleS2C1);
            tabPage2.Controls.Add(this.lblRmsV1);
            tabPage2.Controls.Add(this.lblTitleS1C1);
            tabPage2.Controls.Add(this.label7);
            tabPage2.Controls.Add(this.lblPhaseC2);
            tabPage2.Controls.Add(this.label24);
            tabPage2.Controls.Add(this.lblPhaseC9);
            tabPage2.Controls.Add(this.lblTitleS0C1);
            tabPage2.Controls.Add(this.lblPhaseC5);
            tabPage2.Controls.Add(this.label5);
            tabPage2.Controls.Add(this.label13);
            tabPage2.Controls.Add(this.label22);
            tabPage2.Controls.Add(this.lblRmsC10);
            tabPage2.Controls.Add(this.lblPhaseC1);
            tabPage2.Controls.Add(this.lblRmsC6);
            tabPage2.Controls.Add(this.lblRmsC9);
            tabPage2.Controls.Add(this.label12);
            tabPage2.Controls.Add(this.lblRmsC5);
            tabPage2.Controls.Add(this.lblRmsC2);
            tabPage2.Controls.Add(this.lblRmsC1);
            tabPage2.Controls.Add(cmdStop);
            tabPage2.Controls.Add(cmdStart);
            tabPage2.Controls.Add(comboIntf);
            tabPage2.ForeColor = System.Drawing.SystemColors.ControlText;
            tabPage2.Location = new System.Drawing.Point(4, 25);
            tabPage2.Margin = new System.Windows.Forms.Padding(4);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new System.Windows.Forms.Padding(4);
            tabPage2.Size = new System.Drawing.Size(1888, 553);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "SV 9-2 LE Snapshot";
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Location = new System.Drawing.Point(1137, 391);
            this.label105.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(25, 17);
            this.label105.TabIndex = 208;
            this.label105.Text = "Hz";
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Location = new System.Drawing.Point(1137, 315);
            this.label106.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(25, 17);
            this.label106.TabIndex = 209;
            this.label106.Text = "Hz";
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Location = new System.Drawing.Point(1137, 375);
            this.label107.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(25, 17);
            this.label107.TabIndex = 207;
            this.label107.Text = "Hz";
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.Location = new System.Drawing.Point(1137, 359);
            this.label108.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(25, 17);
            this.label108.TabIndex = 204;
            this.label108.Text = "Hz";
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.Location = new System.Drawing.Point(1137, 299);
            this.label109.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(25, 17);
            this.label109.TabIndex = 206;
            this.label109.Text = "Hz";
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Location = new System.Drawing.Point(1137, 343);
            this.label110.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(25, 17);
            this.label110.TabIndex = 202;
            this.label110.Text = "Hz";
            // 
            // label111
            // 
            this.label111.AutoSize = true;
            this.label111.Location = new System.Drawing.Point(1137, 283);
            this.label111.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(25, 17);
            this.label111.TabIndex = 205;
            this.label111.Text = "Hz";
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.Location = new System.Drawing.Point(1137, 267);
            this.label112.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(25, 17);
            this.label112.TabIndex = 203;
            this.label112.Text = "Hz";
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.Location = new System.Drawing.Point(1075, 251);
            this.label113.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(75, 17);
            this.label113.TabIndex = 201;
            this.label113.Text = "Frequency";
            // 
            // lblFreqV12
            // 
            this.lblFreqV12.AutoSize = true;
            this.lblFreqV12.Location = new System.Drawing.Point(1075, 391);
            this.lblFreqV12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFreqV12.Name = "lblFreqV12";
            this.lblFreqV12.Size = new System.Drawing.Size(16, 17);
            this.lblFreqV12.TabIndex = 199;
            this.lblFreqV12.Text = "0";
            // 
            // lblFreqC12
            // 
            this.lblFreqC12.AutoSize = true;
            this.lblFreqC12.Location = new System.Drawing.Point(1075, 315);
            this.lblFreqC12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFreqC12.Name = "lblFreqC12";
            this.lblFreqC12.Size = new System.Drawing.Size(16, 17);
            this.lblFreqC12.TabIndex = 200;
            this.lblFreqC12.Text = "0";
            // 
            // lblFreqV11
            // 
            this.lblFreqV11.AutoSize = true;
            this.lblFreqV11.Location = new System.Drawing.Point(1075, 375);
            this.lblFreqV11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFreqV11.Name = "lblFreqV11";
            this.lblFreqV11.Size = new System.Drawing.Size(16, 17);
            this.lblFreqV11.TabIndex = 198;
            this.lblFreqV11.Text = "0";
            // 
            // lblFreqV10
            // 
            this.lblFreqV10.AutoSize = true;
            this.lblFreqV10.Location = new System.Drawing.Point(1075, 359);
            this.lblFreqV10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFreqV10.Name = "lblFreqV10";
            this.lblFreqV10.Size = new System.Drawing.Size(16, 17);
            this.lblFreqV10.TabIndex = 195;
            this.lblFreqV10.Text = "0";
            // 
            // lblFreqC11
            // 
            this.lblFreqC11.AutoSize = true;
            this.lblFreqC11.Location = new System.Drawing.Point(1075, 299);
            this.lblFreqC11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFreqC11.Name = "lblFreqC11";
            this.lblFreqC11.Size = new System.Drawing.Size(16, 17);
            this.lblFreqC11.TabIndex = 197;
            this.lblFreqC11.Text = "0";
            // 
            // lblFreqV9
            // 
            this.lblFreqV9.AutoSize = true;
            this.lblFreqV9.Location = new System.Drawing.Point(1075, 343);
            this.lblFreqV9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFreqV9.Name = "lblFreqV9";
            this.lblFreqV9.Size = new System.Drawing.Size(16, 17);
            this.lblFreqV9.TabIndex = 193;
            this.lblFreqV9.Text = "0";
            // 
            // lblFreqC10
            // 
            this.lblFreqC10.AutoSize = true;
            this.lblFreqC10.Location = new System.Drawing.Point(1075, 283);
            this.lblFreqC10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFreqC10.Name = "lblFreqC10";
            this.lblFreqC10.Size = new System.Drawing.Size(16, 17);
            this.lblFreqC10.TabIndex = 196;
            this.lblFreqC10.Text = "0";
            // 
            // lblFreqC9
            // 
            this.lblFreqC9.AutoSize = true;
        }
    }
}
