/*
 * Sets the position, size, text and tab order of the form's measurement labels, trigger and phase
 * selectors, and wires their click and selection handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Net.NetworkInformation;
using System.Management;
using Renci.SshNet;

namespace SVAnalyzer
{
    public partial class SVAnalyzer : Form
    {
        /// <summary>
        /// Stream columns start at x 173, 509 and 852; current rows sit at y 267–315 and voltage
        /// rows at y 343–391.
        /// </summary>
        private void InitializeComponentPart3()
        {
            this.lblFreqC9.Location = new System.Drawing.Point(1075, 267);
            this.lblFreqC9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFreqC9.Name = "lblFreqC9";
            this.lblFreqC9.Size = new System.Drawing.Size(16, 17);
            this.lblFreqC9.TabIndex = 194;
            this.lblFreqC9.Text = "0";
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(793, 391);
            this.label96.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(25, 17);
            this.label96.TabIndex = 191;
            this.label96.Text = "Hz";
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Location = new System.Drawing.Point(793, 315);
            this.label97.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(25, 17);
            this.label97.TabIndex = 192;
            this.label97.Text = "Hz";
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Location = new System.Drawing.Point(793, 375);
            this.label98.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(25, 17);
            this.label98.TabIndex = 190;
            this.label98.Text = "Hz";
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.Location = new System.Drawing.Point(793, 359);
            this.label99.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(25, 17);
            this.label99.TabIndex = 187;
            this.label99.Text = "Hz";
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(793, 299);
            this.label100.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(25, 17);
            this.label100.TabIndex = 189;
            this.label100.Text = "Hz";
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(793, 343);
            this.label101.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(25, 17);
            this.label101.TabIndex = 185;
            this.label101.Text = "Hz";
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Location = new System.Drawing.Point(793, 283);
            this.label102.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(25, 17);
            this.label102.TabIndex = 188;
            this.label102.Text = "Hz";
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(793, 267);
            this.label103.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(25, 17);
            this.label103.TabIndex = 186;
            this.label103.Text = "Hz";
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(731, 251);
            this.label104.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(75, 17);
            this.label104.TabIndex = 184;
            this.label104.Text = "Frequency";
            // 
            // lblFreqV8
            // 
            this.lblFreqV8.AutoSize = true;
            this.lblFreqV8.Location = new System.Drawing.Point(731, 391);
            this.lblFreqV8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFreqV8.Name = "lblFreqV8";
            this.lblFreqV8.Size = new System.Drawing.Size(16, 17);
            this.lblFreqV8.TabIndex = 182;
            this.lblFreqV8.Text = "0";
            // 
            // lblFreqC8
            // 
            this.lblFreqC8.AutoSize = true;
            this.lblFreqC8.Location = new System.Drawing.Point(731, 315);
            this.lblFreqC8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFreqC8.Name = "lblFreqC8";
            this.lblFreqC8.Size = new System.Drawing.Size(16, 17);
            this.lblFreqC8.TabIndex = 183;
            this.lblFreqC8.Text = "0";
            // 
            // lblFreqV7
            // 
            this.lblFreqV7.AutoSize = true;
            this.lblFreqV7.Location = new System.Drawing.Point(731, 375);
            this.lblFreqV7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFreqV7.Name = "lblFreqV7";
            this.lblFreqV7.Size = new System.Drawing.Size(16, 17);
            this.lblFreqV7.TabIndex = 181;
            this.lblFreqV7.Text = "0";
            // 
            // lblFreqV6
            // 
            this.lblFreqV6.AutoSize = true;
            this.lblFreqV6.Location = new System.Drawing.Point(731, 359);
            this.lblFreqV6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFreqV6.Name = "lblFreqV6";
            this.lblFreqV6.Size = new System.Drawing.Size(16, 17);
            this.lblFreqV6.TabIndex = 178;
            this.lblFreqV6.Text = "0";
            // 
            // lblFreqC7
            // 
            this.lblFreqC7.AutoSize = true;
            this.lblFreqC7.Location = new System.Drawing.Point(731, 299);
            this.lblFreqC7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFreqC7.Name = "lblFreqC7";
            this.lblFreqC7.Size = new System.Drawing.Size(16, 17);
            this.lblFreqC7.TabIndex = 180;
            this.lblFreqC7.Text = "0";
            // 
            // lblFreqV5
            // 
            this.lblFreqV5.AutoSize = true;
            this.lblFreqV5.Location = new System.Drawing.Point(731, 343);
            this.lblFreqV5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFreqV5.Name = "lblFreqV5";
            this.lblFreqV5.Size = new System.Drawing.Size(16, 17);
            this.lblFreqV5.TabIndex = 176;
            this.lblFreqV5.Text = "0";
            // 
            // lblFreqC6
            // 
            this.lblFreqC6.AutoSize = true;
            this.lblFreqC6.Location = new System.Drawing.Point(731, 283);
            this.lblFreqC6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFreqC6.Name = "lblFreqC6";
            this.lblFreqC6.Size = new System.Drawing.Size(16, 17);
            this.lblFreqC6.TabIndex = 179;
            this.lblFreqC6.Text = "0";
            // 
            // lblFreqC5
            // 
            this.lblFreqC5.AutoSize = true;
            this.lblFreqC5.Location = new System.Drawing.Point(731, 267);
            this.lblFreqC5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFreqC5.Name = "lblFreqC5";
            this.lblFreqC5.Size = new System.Drawing.Size(16, 17);
            this.lblFreqC5.TabIndex = 177;
            this.lblFreqC5.Text = "0";
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(460, 391);
            this.label88.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(25, 17);
            this.label88.TabIndex = 174;
            this.label88.Text = "Hz";
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(460, 315);
            this.label89.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(25, 17);
            this.label89.TabIndex = 175;
            this.label89.Text = "Hz";
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(460, 375);
            this.label90.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(25, 17);
            this.label90.TabIndex = 173;
            this.label90.Text = "Hz";
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(460, 359);
            this.label91.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(25, 17);
            this.label91.TabIndex = 170;
            this.label91.Text = "Hz";
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(460, 299);
            this.label92.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(25, 17);
            this.label92.TabIndex = 172;
            this.label92.Text = "Hz";
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(460, 343);
            this.label93.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(25, 17);
            this.label93.TabIndex = 168;
            this.label93.Text = "Hz";
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(460, 283);
            this.label94.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(25, 17);
            this.label94.TabIndex = 171;
            this.label94.Text = "Hz";
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(460, 267);
            this.label95.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(25, 17);
            this.label95.TabIndex = 169;
            this.label95.Text = "Hz";
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(397, 251);
            this.label87.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(75, 17);
            this.label87.TabIndex = 167;
            this.label87.Text = "Frequency";
            // 
            // lblFreqV4
            // 
            this.lblFreqV4.AutoSize = true;
            this.lblFreqV4.Location = new System.Drawing.Point(397, 391);
            this.lblFreqV4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFreqV4.Name = "lblFreqV4";
            this.lblFreqV4.Size = new System.Drawing.Size(16, 17);
            this.lblFreqV4.TabIndex = 165;
            this.lblFreqV4.Text = "0";
            // 
            // lblFreqC4
            // 
            this.lblFreqC4.AutoSize = true;
            this.lblFreqC4.Location = new System.Drawing.Point(397, 315);
            this.lblFreqC4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFreqC4.Name = "lblFreqC4";
            this.lblFreqC4.Size = new System.Drawing.Size(16, 17);
            this.lblFreqC4.TabIndex = 166;
            this.lblFreqC4.Text = "0";
            // 
            // lblFreqV3
            // 
            this.lblFreqV3.AutoSize = true;
            this.lblFreqV3.Location = new System.Drawing.Point(397, 375);
            this.lblFreqV3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFreqV3.Name = "lblFreqV3";
            this.lblFreqV3.Size = new System.Drawing.Size(16, 17);
            this.lblFreqV3.TabIndex = 164;
            this.lblFreqV3.Text = "0";
            // 
            // lblFreqV2
            // 
            this.lblFreqV2.AutoSize = true;
            this.lblFreqV2.Location = new System.Drawing.Point(397, 359);
            this.lblFreqV2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFreqV2.Name = "lblFreqV2";
            this.lblFreqV2.Size = new System.Drawing.Size(16, 17);
            this.lblFreqV2.TabIndex = 161;
            this.lblFreqV2.Text = "0";
            // 
            // lblFreqC3
            // 
            this.lblFreqC3.AutoSize = true;
            this.lblFreqC3.Location = new System.Drawing.Point(397, 299);
            this.lblFreqC3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFreqC3.Name = "lblFreqC3";
            this.lblFreqC3.Size = new System.Drawing.Size(16, 17);
            this.lblFreqC3.TabIndex = 163;
            this.lblFreqC3.Text = "0";
            // 
            // lblFreqV1
            // 
            this.lblFreqV1.AutoSize = true;
            this.lblFreqV1.Location = new System.Drawing.Point(397, 343);
            this.lblFreqV1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFreqV1.Name = "lblFreqV1";
            this.lblFreqV1.Size = new System.Drawing.Size(16, 17);
            this.lblFreqV1.TabIndex = 159;
            this.lblFreqV1.Text = "0";
            // 
            // lblFreqC2
            // 
            this.lblFreqC2.AutoSize = true;
            this.lblFreqC2.Location = new System.Drawing.Point(397, 283);
            this.lblFreqC2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFreqC2.Name = "lblFreqC2";
            this.lblFreqC2.Size = new System.Drawing.Size(16, 17);
            this.lblFreqC2.TabIndex = 162;
            this.lblFreqC2.Text = "0";
            // 
            // lblFreqC1
            // 
            this.lblFreqC1.AutoSize = true;
            this.lblFreqC1.Location = new System.Drawing.Point(397, 267);
            this.lblFreqC1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFreqC1.Name = "lblFreqC1";
            this.lblFreqC1.Size = new System.Drawing.Size(16, 17);
            this.lblFreqC1.TabIndex = 160;
            this.lblFreqC1.Text = "0";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(442, 171);
            this.label55.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(158, 17);
            this.label55.TabIndex = 158;
            this.label55.Text = "Sampled Values Profile:";
            // 
            // captureFreqLbl
            // 
            this.captureFreqLbl.AutoSize = true;
            this.captureFreqLbl.Location = new System.Drawing.Point(601, 171);
            this.captureFreqLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.captureFreqLbl.Name = "captureFreqLbl";
            this.captureFreqLbl.Size = new System.Drawing.Size(16, 17);
            this.captureFreqLbl.TabIndex = 157;
            this.captureFreqLbl.Text = "0";
            // 
            // CaptureFreqComboBox
            // 
            this.CaptureFreqComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CaptureFreqComboBox.FormattingEnabled = true;
            this.CaptureFreqComboBox.Items.AddRange(new object[] {
            "60",
            "50"});
            this.CaptureFreqComboBox.Location = new System.Drawing.Point(1173, 94);
            this.CaptureFreqComboBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.CaptureFreqComboBox.Name = "CaptureFreqComboBox";
            this.CaptureFreqComboBox.Size = new System.Drawing.Size(121, 24);
            this.CaptureFreqComboBox.TabIndex = 156;
            this.CaptureFreqComboBox.Visible = false;
            this.CaptureFreqComboBox.SelectedIndexChanged += new System.EventHandler(this.CaptureFreqComboBox_SelectedIndexChanged);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(1025, 97);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(129, 17);
            this.label35.TabIndex = 155;
            this.label35.Text = "Capture Frequency";
            this.label35.Visible = false;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(1025, 62);
            this.label48.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(88, 17);
            this.label48.TabIndex = 154;
            this.label48.Text = "Phase Angle";
            // 
            // phaseAngleCB
            // 
            this.phaseAngleCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.phaseAngleCB.FormattingEnabled = true;
            this.phaseAngleCB.Items.AddRange(new object[] {
            "Lead",
            "Lag"});
            this.phaseAngleCB.Location = new System.Drawing.Point(1135, 57);
            this.phaseAngleCB.Margin = new System.Windows.Forms.Padding(4);
            this.phaseAngleCB.Name = "phaseAngleCB";
            this.phaseAngleCB.Size = new System.Drawing.Size(160, 24);
            this.phaseAngleCB.TabIndex = 153;
            this.phaseAngleCB.SelectedIndexChanged += new System.EventHandler(this.phaseAngleIndexChanged);
            // 
            // lblSyncStatus3
            // 
            this.lblSyncStatus3.AutoSize = true;
            this.lblSyncStatus3.Location = new System.Drawing.Point(852, 226);
            this.lblSyncStatus3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSyncStatus3.Name = "lblSyncStatus3";
            this.lblSyncStatus3.Size = new System.Drawing.Size(87, 17);
            this.lblSyncStatus3.TabIndex = 152;
            this.lblSyncStatus3.Text = "Sync Status:";
            // 
            // lblSyncStatus2
            // 
            this.lblSyncStatus2.AutoSize = true;
            this.lblSyncStatus2.Location = new System.Drawing.Point(509, 226);
            this.lblSyncStatus2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSyncStatus2.Name = "lblSyncStatus2";
            this.lblSyncStatus2.Size = new System.Drawing.Size(87, 17);
            this.lblSyncStatus2.TabIndex = 151;
            this.lblSyncStatus2.Text = "Sync Status:";
            // 
            // lblSyncStatus1
            // 
            this.lblSyncStatus1.AutoSize = true;
            this.lblSyncStatus1.Location = new System.Drawing.Point(173, 226);
            this.lblSyncStatus1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSyncStatus1.Name = "lblSyncStatus1";
            this.lblSyncStatus1.Size = new System.Drawing.Size(87, 17);
            this.lblSyncStatus1.TabIndex = 150;
            this.lblSyncStatus1.Text = "Sync Status:";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(895, 133);
            this.label32.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(129, 17);
            this.label32.TabIndex = 149;
            this.label32.Text = "Trigger Delay Time";
            // 
            // TriggerDelay
            // 
            this.TriggerDelay.FormattingEnabled = true;
            this.TriggerDelay.Items.AddRange(new object[] {
            "1 Second",
            "2 Seconds",
            "3 Seconds",
            "4 Seconds",
            "5 Seconds"});
            this.TriggerDelay.Location = new System.Drawing.Point(908, 153);
            this.TriggerDelay.Margin = new System.Windows.Forms.Padding(4);
            this.TriggerDelay.Name = "TriggerDelay";
            this.TriggerDelay.Size = new System.Drawing.Size(104, 24);
            this.TriggerDelay.TabIndex = 148;
            // 
            // TriggerValue
            // 
            this.TriggerValue.Location = new System.Drawing.Point(772, 154);
            this.TriggerValue.Margin = new System.Windows.Forms.Padding(4);
            this.TriggerValue.Name = "TriggerValue";
            this.TriggerValue.Size = new System.Drawing.Size(96, 22);
            this.TriggerValue.TabIndex = 147;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(772, 134);
            this.label28.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(98, 17);
            this.label28.TabIndex = 146;
            this.label28.Text = " Trigger Value";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(996, 87);
            this.label23.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(57, 17);
            this.label23.TabIndex = 144;
            this.label23.Text = "Chan. #";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(949, 87);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 17);
            this.label2.TabIndex = 143;
            this.label2.Text = "V/I";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(880, 87);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 17);
            this.label1.TabIndex = 142;
            this.label1.Text = "Stream";
            // 
            // TriggerChannelNumCB
            // 
            this.TriggerChannelNumCB.FormattingEnabled = true;
            this.TriggerChannelNumCB.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.TriggerChannelNumCB.Location = new System.Drawing.Point(997, 107);
            this.TriggerChannelNumCB.Margin = new System.Windows.Forms.Padding(4);
            this.TriggerChannelNumCB.Name = "TriggerChannelNumCB";
            this.TriggerChannelNumCB.Size = new System.Drawing.Size(48, 24);
            this.TriggerChannelNumCB.TabIndex = 141;
            // 
            // TriggerChannelTypeCB
            // 
            this.TriggerChannelTypeCB.FormattingEnabled = true;
            this.TriggerChannelTypeCB.Items.AddRange(new object[] {
            "V",
            "I"});
            this.TriggerChannelTypeCB.Location = new System.Drawing.Point(940, 107);
            this.TriggerChannelTypeCB.Margin = new System.Windows.Forms.Padding(4);
            this.TriggerChannelTypeCB.Name = "TriggerChannelTypeCB";
            this.TriggerChannelTypeCB.Size = new System.Drawing.Size(48, 24);
            this.TriggerChannelTypeCB.TabIndex = 140;
            // 
            // TriggerStreamCB
            // 
            this.TriggerStreamCB.FormattingEnabled = true;
            this.TriggerStreamCB.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.TriggerStreamCB.Location = new System.Drawing.Point(883, 107);
            this.TriggerStreamCB.Margin = new System.Windows.Forms.Padding(4);
            this.TriggerStreamCB.Name = "TriggerStreamCB";
            this.TriggerStreamCB.Size = new System.Drawing.Size(48, 24);
            this.TriggerStreamCB.TabIndex = 139;
            // 
            // useTriggerToggle
            // 
            this.useTriggerToggle.AutoSize = true;
            this.useTriggerToggle.Location = new System.Drawing.Point(767, 110);
            this.useTriggerToggle.Margin = new System.Windows.Forms.Padding(4);
            this.useTriggerToggle.Name = "useTriggerToggle";
            this.useTriggerToggle.Size = new System.Drawing.Size(105, 21);
            this.useTriggerToggle.TabIndex = 138;
            this.useTriggerToggle.Text = "Use Trigger";
            this.useTriggerToggle.UseVisualStyleBackColor = true;
            this.useTriggerToggle.CheckedChanged += new System.EventHandler(this.useTriggerToggle_CheckedChanged);
            // 
            // SVInfo3
            // 
            this.SVInfo3.Image = global::SVAnalyzer.Properties.Resources.SVInfo;
            this.SVInfo3.Location = new System.Drawing.Point(1041, 199);
            this.SVInfo3.Margin = new System.Windows.Forms.Padding(4);
            this.SVInfo3.Name = "SVInfo3";
            this.SVInfo3.Size = new System.Drawing.Size(43, 39);
            this.SVInfo3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.SVInfo3.TabIndex = 137;
            this.SVInfo3.TabStop = false;
            this.SVInfo3.Click += new System.EventHandler(this.SVInfo3_Click);
            // 
            // SVInfo2
            // 
            this.SVInfo2.Image = global::SVAnalyzer.Properties.Resources.SVInfo;
            this.SVInfo2.Location = new System.Drawing.Point(699, 199);
            this.SVInfo2.Margin = new System.Windows.Forms.Padding(4);
            this.SVInfo2.Name = "SVInfo2";
            this.SVInfo2.Size = new System.Drawing.Size(43, 39);
            this.SVInfo2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.SVInfo2.TabIndex = 136;
            this.SVInfo2.TabStop = false;
            this.SVInfo2.Click += new System.EventHandler(this.SVInfo2_Click);
            // 
            // SVInfo1
            // 
            this.SVInfo1.Image = global::SVAnalyzer.Properties.Resources.SVInfo;
            this.SVInfo1.Location = new System.Drawing.Point(363, 199);
            this.SVInfo1.Margin = new System.Windows.Forms.Padding(4);
            this.SVInfo1.Name = "SVInfo1";
            this.SVInfo1.Size = new System.Drawing.Size(32, 32);
            this.SVInfo1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.SVInfo1.TabIndex = 135;
            this.SVInfo1.TabStop = false;
            this.SVInfo1.Click += new System.EventHandler(this.SVInfo1_Click);
            // 
            // labelStream3MissedPackets
            // 
            this.labelStream3MissedPackets.AutoSize = true;
            this.labelStream3MissedPackets.Location = new System.Drawing.Point(747, 204);
            this.labelStream3MissedPackets.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelStream3MissedPackets.Name = "labelStream3MissedPackets";
            this.labelStream3MissedPackets.Size = new System.Drawing.Size(16, 17);
            this.labelStream3MissedPackets.TabIndex = 134;
            this.labelStream3MissedPackets.Text = "0";
            this.labelStream3MissedPackets.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelStream2MissedPackets
            // 
            this.labelStream2MissedPackets.AutoSize = true;
            this.labelStream2MissedPackets.Location = new System.Drawing.Point(405, 203);
            this.labelStream2MissedPackets.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelStream2MissedPackets.Name = "labelStream2MissedPackets";
            this.labelStream2MissedPackets.Size = new System.Drawing.Size(16, 17);
            this.labelStream2MissedPackets.TabIndex = 133;
            this.labelStream2MissedPackets.Text = "0";
            this.labelStream2MissedPackets.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelStream1MissedPackets
            // 
            this.labelStream1MissedPackets.AutoSize = true;
            this.labelStream1MissedPackets.Location = new System.Drawing.Point(100, 203);
            this.labelStream1MissedPackets.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelStream1MissedPackets.Name = "labelStream1MissedPackets";
            this.labelStream1MissedPackets.Size = new System.Drawing.Size(16, 17);
            this.labelStream1MissedPackets.TabIndex = 132;
            this.labelStream1MissedPackets.Text = "0";
            this.labelStream1MissedPackets.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // listViewSvIds
            // 
            this.listViewSvIds.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewSvIds.ContextMenuStrip = this.contextMenuStripStreamSelection;
            this.listViewSvIds.HideSelection = false;
            this.listViewSvIds.Location = new System.Drawing.Point(11, 428);
            this.listViewSvIds.Margin = new System.Windows.Forms.Padding(4);
            this.listViewSvIds.Name = "listViewSvIds";
            this.listViewSvIds.ShowItemToolTips = true;
            this.listViewSvIds.Size = new System.Drawing.Size(1339, 63);
            this.listViewSvIds.TabIndex = 131;
            this.listViewSvIds.UseCompatibleStateImageBehavior = false;
            this.listViewSvIds.View = System.Windows.Forms.View.List;
            // 
            // cmdClear
            // 
            this.cmdClear.Location = new System.Drawing.Point(591, 94);
            this.cmdClear.Margin = new System.Windows.Forms.Padding(4);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(173, 50);
            this.cmdClear.TabIndex = 124;
            this.cmdClear.Text = "Clear All";
            this.cmdClear.UseVisualStyleBackColor = true;
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label80.Location = new System.Drawing.Point(852, 251);
            this.label80.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(30, 17);
            this.label80.TabIndex = 123;
            this.label80.Text = "Ref";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label79.Location = new System.Drawing.Point(509, 251);
            this.label79.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(30, 17);
            this.label79.TabIndex = 123;
            this.label79.Text = "Ref";
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label78.Location = new System.Drawing.Point(173, 251);
            this.label78.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(30, 17);
            this.label78.TabIndex = 123;
            this.label78.Text = "Ref";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(173, 171);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(124, 17);
            this.label3.TabIndex = 122;
            this.label3.Text = "Packets Captured:";
            // 
            // lblStat
            // 
            this.lblStat.AutoSize = true;
            this.lblStat.Location = new System.Drawing.Point(308, 171);
            this.lblStat.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStat.Name = "lblStat";
            this.lblStat.Size = new System.Drawing.Size(16, 17);
            this.lblStat.TabIndex = 3;
            this.lblStat.Text = "0";
            // 
            // lblSvName3
            // 
            this.lblSvName3.AutoSize = true;
            this.lblSvName3.Location = new System.Drawing.Point(852, 204);
            this.lblSvName3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSvName3.Name = "lblSvName3";
            this.lblSvName3.Size = new System.Drawing.Size(67, 17);
            this.lblSvName3.TabIndex = 113;
            this.lblSvName3.Text = "SV Name";
            // 
            // lblSvName2
            // 
            this.lblSvName2.AutoSize = true;
            this.lblSvName2.Location = new System.Drawing.Point(509, 204);
            this.lblSvName2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSvName2.Name = "lblSvName2";
            this.lblSvName2.Size = new System.Drawing.Size(67, 17);
            this.lblSvName2.TabIndex = 114;
            this.lblSvName2.Text = "SV Name";
            // 
            // lblSvName1
            // 
            this.lblSvName1.AutoSize = true;
            this.lblSvName1.Location = new System.Drawing.Point(173, 204);
            this.lblSvName1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSvName1.Name = "lblSvName1";
            this.lblSvName1.Size = new System.Drawing.Size(67, 17);
            this.lblSvName1.TabIndex = 112;
            this.lblSvName1.Text = "SV Name";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(887, 251);
            this.label57.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(38, 17);
            this.label57.TabIndex = 119;
            this.label57.Text = "RMS";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(544, 251);
            this.label53.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(38, 17);
            this.label53.TabIndex = 120;
            this.label53.Text = "RMS";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(208, 251);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(38, 17);
            this.label11.TabIndex = 121;
            this.label11.Text = "RMS";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(984, 251);
            this.label56.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(48, 17);
            this.label56.TabIndex = 116;
            this.label56.Text = "Phase";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(641, 251);
            this.label52.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(48, 17);
            this.label52.TabIndex = 117;
            this.label52.Text = "Phase";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(305, 251);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(48, 17);
            this.label10.TabIndex = 118;
            this.label10.Text = "Phase";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(85, 60);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(118, 17);
            this.label9.TabIndex = 109;
            this.label9.Text = "Network Interface";
            // 
            // lblTitleS2V4
            // 
            this.lblTitleS2V4.AutoSize = true;
            this.lblTitleS2V4.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblTitleS2V4.Location = new System.Drawing.Point(852, 391);
            this.lblTitleS2V4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitleS2V4.Name = "lblTitleS2V4";
            this.lblTitleS2V4.Size = new System.Drawing.Size(25, 17);
            this.lblTitleS2V4.TabIndex = 93;
            this.lblTitleS2V4.Text = "V4";
            this.lblTitleS2V4.Click += new System.EventHandler(this.lblTitleS2V4_Click);
            // 
            // lblTitleS1V4
            // 
            this.lblTitleS1V4.AutoSize = true;
            this.lblTitleS1V4.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblTitleS1V4.Location = new System.Drawing.Point(509, 391);
            this.lblTitleS1V4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitleS1V4.Name = "lblTitleS1V4";
            this.lblTitleS1V4.Size = new System.Drawing.Size(25, 17);
            this.lblTitleS1V4.TabIndex = 92;
            this.lblTitleS1V4.Text = "V4";
            this.lblTitleS1V4.Click += new System.EventHandler(this.lblTitleS1V4_Click);
            // 
            // lblTitleS0V4
            // 
            this.lblTitleS0V4.AutoSize = true;
            this.lblTitleS0V4.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblTitleS0V4.Location = new System.Drawing.Point(173, 391);
            this.lblTitleS0V4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitleS0V4.Name = "lblTitleS0V4";
            this.lblTitleS0V4.Size = new System.Drawing.Size(25, 17);
            this.lblTitleS0V4.TabIndex = 91;
            this.lblTitleS0V4.Text = "V4";
            this.lblTitleS0V4.Click += new System.EventHandler(this.lblTitleS0V4_Click);
            // 
            // lblPhaseV12
            // 
            this.lblPhaseV12.AutoSize = true;
            this.lblPhaseV12.Location = new System.Drawing.Point(984, 391);
            this.lblPhaseV12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPhaseV12.Name = "lblPhaseV12";
            this.lblPhaseV12.Size = new System.Drawing.Size(16, 17);
            this.lblPhaseV12.TabIndex = 96;
            this.lblPhaseV12.Text = "0";
            // 
            // lblPhaseV8
            // 
            this.lblPhaseV8.AutoSize = true;
            this.lblPhaseV8.Location = new System.Drawing.Point(641, 391);
            this.lblPhaseV8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPhaseV8.Name = "lblPhaseV8";
            this.lblPhaseV8.Size = new System.Drawing.Size(16, 17);
            this.lblPhaseV8.TabIndex = 95;
            this.lblPhaseV8.Text = "0";
            // 
            // lblPhaseV4
            // 
            this.lblPhaseV4.AutoSize = true;
            this.lblPhaseV4.Location = new System.Drawing.Point(305, 391);
            this.lblPhaseV4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPhaseV4.Name = "lblPhaseV4";
            this.lblPhaseV4.Size = new System.Drawing.Size(16, 17);
            this.lblPhaseV4.TabIndex = 94;
            this.lblPhaseV4.Text = "0";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(944, 391);
            this.label51.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(24, 17);
            this.label51.TabIndex = 87;
            this.label51.Text = "kV";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(601, 391);
            this.label49.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(24, 17);
            this.label49.TabIndex = 86;
            this.label49.Text = "kV";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(265, 391);
            this.label19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(24, 17);
            this.label19.TabIndex = 85;
            this.label19.Text = "kV";
            // 
            // lblRmsV12
            // 
            this.lblRmsV12.AutoSize = true;
            this.lblRmsV12.Location = new System.Drawing.Point(887, 391);
            this.lblRmsV12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRmsV12.Name = "lblRmsV12";
            this.lblRmsV12.Size = new System.Drawing.Size(16, 17);
            this.lblRmsV12.TabIndex = 90;
            this.lblRmsV12.Text = "0";
            // 
            // lblRmsV8
            // 
            this.lblRmsV8.AutoSize = true;
            this.lblRmsV8.Location = new System.Drawing.Point(544, 391);
            this.lblRmsV8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRmsV8.Name = "lblRmsV8";
            this.lblRmsV8.Size = new System.Drawing.Size(16, 17);
            this.lblRmsV8.TabIndex = 88;
            this.lblRmsV8.Text = "0";
            // 
            // lblRmsV4
            // 
            this.lblRmsV4.AutoSize = true;
            this.lblRmsV4.Location = new System.Drawing.Point(208, 391);
            this.lblRmsV4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRmsV4.Name = "lblRmsV4";
            this.lblRmsV4.Size = new System.Drawing.Size(16, 17);
            this.lblRmsV4.TabIndex = 89;
            this.lblRmsV4.Text = "0";
            // 
            // lblTitleS2C4
            // 
            this.lblTitleS2C4.AutoSize = true;
            this.lblTitleS2C4.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblTitleS2C4.Location = new System.Drawing.Point(852, 315);
            this.lblTitleS2C4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitleS2C4.Name = "lblTitleS2C4";
            this.lblTitleS2C4.Size = new System.Drawing.Size(19, 17);
            this.lblTitleS2C4.TabIndex = 105;
            this.lblTitleS2C4.Text = "I4";
            this.lblTitleS2C4.Click += new System.EventHandler(this.lblTitleS2C4_Click);
            // 
            // lblTitleS1C4
            // 
            this.lblTitleS1C4.AutoSize = true;
            this.lblTitleS1C4.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblTitleS1C4.Location = new System.Drawing.Point(509, 315);
            this.lblTitleS1C4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitleS1C4.Name = "lblTitleS1C4";
            this.lblTitleS1C4.Size = new System.Drawing.Size(19, 17);
            this.lblTitleS1C4.TabIndex = 104;
            this.lblTitleS1C4.Text = "I4";
            this.lblTitleS1C4.Click += new System.EventHandler(this.lblTitleS1C4_Click);
            // 
            // lblTitleS0C4
            // 
            this.lblTitleS0C4.AutoSize = true;
            this.lblTitleS0C4.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblTitleS0C4.Location = new System.Drawing.Point(173, 315);
            this.lblTitleS0C4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitleS0C4.Name = "lblTitleS0C4";
            this.lblTitleS0C4.Size = new System.Drawing.Size(19, 17);
            this.lblTitleS0C4.TabIndex = 103;
            this.lblTitleS0C4.Text = "I4";
            this.lblTitleS0C4.Click += new System.EventHandler(this.lblTitleS0C4_Click);
            // 
            // lblPhaseC12
            // 
            this.lblPhaseC12.AutoSize = true;
            this.lblPhaseC12.Location = new System.Drawing.Point(984, 315);
            this.lblPhaseC12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPhaseC12.Name = "lblPhaseC12";
            this.lblPhaseC12.Size = new System.Drawing.Size(16, 17);
            this.lblPhaseC12.TabIndex = 108;
            this.lblPhaseC12.Text = "0";
            // 
            // lblPhaseC8
            // 
            this.lblPhaseC8.AutoSize = true;
            this.lblPhaseC8.Location = new System.Drawing.Point(641, 315);
            this.lblPhaseC8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPhaseC8.Name = "lblPhaseC8";
            this.lblPhaseC8.Size = new System.Drawing.Size(16, 17);
            this.lblPhaseC8.TabIndex = 107;
            this.lblPhaseC8.Text = "0";
            // 
            // lblPhaseC4
            // 
            this.lblPhaseC4.AutoSize = true;
            this.lblPhaseC4.Location = new System.Drawing.Point(305, 315);
            this.lblPhaseC4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPhaseC4.Name = "lblPhaseC4";
            this.lblPhaseC4.Size = new System.Drawing.Size(16, 17);
            this.lblPhaseC4.TabIndex = 106;
            this.lblPhaseC4.Text = "0";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(944, 315);
            this.label46.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(17, 17);
            this.label46.TabIndex = 99;
            this.label46.Text = "A";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(601, 315);
            this.label45.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(17, 17);
            this.label45.TabIndex = 98;
            this.label45.Text = "A";
            // 
            // lblRmsC12
            // 
            this.lblRmsC12.AutoSize = true;
            this.lblRmsC12.Location = new System.Drawing.Point(887, 315);
            this.lblRmsC12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRmsC12.Name = "lblRmsC12";
            this.lblRmsC12.Size = new System.Drawing.Size(16, 17);
            this.lblRmsC12.TabIndex = 97;
            this.lblRmsC12.Text = "0";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(265, 315);
            this.label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(17, 17);
            this.label18.TabIndex = 102;
            this.label18.Text = "A";
            // 
            // lblRmsC8
            // 
            this.lblRmsC8.AutoSize = true;
            this.lblRmsC8.Location = new System.Drawing.Point(544, 315);
            this.lblRmsC8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRmsC8.Name = "lblRmsC8";
            this.lblRmsC8.Size = new System.Drawing.Size(16, 17);
            this.lblRmsC8.TabIndex = 101;
            this.lblRmsC8.Text = "0";
            // 
            // lblTitleS2V3
            // 
            this.lblTitleS2V3.AutoSize = true;
            this.lblTitleS2V3.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblTitleS2V3.Location = new System.Drawing.Point(852, 375);
            this.lblTitleS2V3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitleS2V3.Name = "lblTitleS2V3";
            this.lblTitleS2V3.Size = new System.Drawing.Size(25, 17);
            this.lblTitleS2V3.TabIndex = 67;
            this.lblTitleS2V3.Text = "V3";
            this.lblTitleS2V3.Click += new System.EventHandler(this.lblTitleS2V3_Click);
            // 
            // lblRmsC4
            // 
            this.lblRmsC4.AutoSize = true;
            this.lblRmsC4.Location = new System.Drawing.Point(208, 315);
            this.lblRmsC4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRmsC4.Name = "lblRmsC4";
            this.lblRmsC4.Size = new System.Drawing.Size(16, 17);
            this.lblRmsC4.TabIndex = 100;
            this.lblRmsC4.Text = "0";
            // 
            // lblTitleS1V3
            // 
            this.lblTitleS1V3.AutoSize = true;
            this.lblTitleS1V3.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblTitleS1V3.Location = new System.Drawing.Point(509, 375);
            this.lblTitleS1V3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitleS1V3.Name = "lblTitleS1V3";
            this.lblTitleS1V3.Size = new System.Drawing.Size(25, 17);
            this.lblTitleS1V3.TabIndex = 70;
            this.lblTitleS1V3.Text = "V3";
            this.lblTitleS1V3.Click += new System.EventHandler(this.lblTitleS1V3_Click);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(944, 375);
            this.label41.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(24, 17);
            this.label41.TabIndex = 80;
            this.label41.Text = "kV";
            // 
            // lblTitleS0V3
            // 
            this.lblTitleS0V3.AutoSize = true;
            this.lblTitleS0V3.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblTitleS0V3.Location = new System.Drawing.Point(173, 375);
            this.lblTitleS0V3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitleS0V3.Name = "lblTitleS0V3";
            this.lblTitleS0V3.Size = new System.Drawing.Size(25, 17);
            this.lblTitleS0V3.TabIndex = 82;
            this.lblTitleS0V3.Text = "V3";
            this.lblTitleS0V3.Click += new System.EventHandler(this.lblTitleS0V3_Click);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(601, 375);
            this.label42.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(24, 17);
            this.label42.TabIndex = 83;
            this.label42.Text = "kV";
            // 
            // lblPhaseV11
            // 
            this.lblPhaseV11.AutoSize = true;
            this.lblPhaseV11.Location = new System.Drawing.Point(984, 375);
            this.lblPhaseV11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPhaseV11.Name = "lblPhaseV11";
            this.lblPhaseV11.Size = new System.Drawing.Size(16, 17);
            this.lblPhaseV11.TabIndex = 84;
            this.lblPhaseV11.Text = "0";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(265, 375);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(24, 17);
            this.label17.TabIndex = 75;
            this.label17.Text = "kV";
            // 
            // lblPhaseV7
            // 
            this.lblPhaseV7.AutoSize = true;
            this.lblPhaseV7.Location = new System.Drawing.Point(641, 375);
            this.lblPhaseV7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPhaseV7.Name = "lblPhaseV7";
            this.lblPhaseV7.Size = new System.Drawing.Size(16, 17);
            this.lblPhaseV7.TabIndex = 74;
            this.lblPhaseV7.Text = "0";
            // 
            // lblRmsV11
            // 
            this.lblRmsV11.AutoSize = true;
            this.lblRmsV11.Location = new System.Drawing.Point(887, 375);
            this.lblRmsV11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRmsV11.Name = "lblRmsV11";
            this.lblRmsV11.Size = new System.Drawing.Size(16, 17);
            this.lblRmsV11.TabIndex = 73;
            this.lblRmsV11.Text = "0";
            // 
            // lblPhaseV3
            // 
            this.lblPhaseV3.AutoSize = true;
            this.lblPhaseV3.Location = new System.Drawing.Point(305, 375);
            this.lblPhaseV3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPhaseV3.Name = "lblPhaseV3";
            this.lblPhaseV3.Size = new System.Drawing.Size(16, 17);
            this.lblPhaseV3.TabIndex = 78;
            this.lblPhaseV3.Text = "0";
            // 
            // lblRmsV7
            // 
            this.lblRmsV7.AutoSize = true;
            this.lblRmsV7.Location = new System.Drawing.Point(544, 375);
            this.lblRmsV7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRmsV7.Name = "lblRmsV7";
            this.lblRmsV7.Size = new System.Drawing.Size(16, 17);
            this.lblRmsV7.TabIndex = 77;
            this.lblRmsV7.Text = "0";
            // 
            // lblPhaseV10
            // 
            this.lblPhaseV10.AutoSize = true;
            this.lblPhaseV10.Location = new System.Drawing.Point(984, 359);
            this.lblPhaseV10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPhaseV10.Name = "lblPhaseV10";
            this.lblPhaseV10.Size = new System.Drawing.Size(16, 17);
            this.lblPhaseV10.TabIndex = 60;
            this.lblPhaseV10.Text = "0";
            // 
            // lblRmsV3
            // 
            this.lblRmsV3.AutoSize = true;
            this.lblRmsV3.Location = new System.Drawing.Point(208, 375);
            this.lblRmsV3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRmsV3.Name = "lblRmsV3";
            this.lblRmsV3.Size = new System.Drawing.Size(16, 17);
            this.lblRmsV3.TabIndex = 76;
            this.lblRmsV3.Text = "0";
            // 
            // lblPhaseV6
            // 
            this.lblPhaseV6.AutoSize = true;
            this.lblPhaseV6.Location = new System.Drawing.Point(641, 359);
            this.lblPhaseV6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPhaseV6.Name = "lblPhaseV6";
            this.lblPhaseV6.Size = new System.Drawing.Size(16, 17);
            this.lblPhaseV6.TabIndex = 39;
            this.lblPhaseV6.Text = "0";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(944, 359);
            this.label36.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(24, 17);
            this.label36.TabIndex = 38;
            this.label36.Text = "kV";
            // 
            // lblPhaseV2
            // 
            this.lblPhaseV2.AutoSize = true;
            this.lblPhaseV2.Location = new System.Drawing.Point(305, 359);
            this.lblPhaseV2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPhaseV2.Name = "lblPhaseV2";
            this.lblPhaseV2.Size = new System.Drawing.Size(16, 17);
            this.lblPhaseV2.TabIndex = 44;
            this.lblPhaseV2.Text = "0";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(601, 359);
            this.label38.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(24, 17);
            this.label38.TabIndex = 46;
            this.label38.Text = "kV";
            // 
            // lblTitleS2V2
            // 
            this.lblTitleS2V2.AutoSize = true;
            this.lblTitleS2V2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblTitleS2V2.Location = new System.Drawing.Point(852, 359);
            this.lblTitleS2V2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitleS2V2.Name = "lblTitleS2V2";
            this.lblTitleS2V2.Size = new System.Drawing.Size(25, 17);
            this.lblTitleS2V2.TabIndex = 47;
            this.lblTitleS2V2.Text = "V2";
            this.lblTitleS2V2.Click += new System.EventHandler(this.lblTitleS2V2_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(265, 359);
            this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(24, 17);
            this.label16.TabIndex = 37;
            this.label16.Text = "kV";
            // 
            // lblTitleS1V2
            // 
            this.lblTitleS1V2.AutoSize = true;
            this.lblTitleS1V2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblTitleS1V2.Location = new System.Drawing.Point(509, 359);
            this.lblTitleS1V2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitleS1V2.Name = "lblTitleS1V2";
            this.lblTitleS1V2.Size = new System.Drawing.Size(25, 17);
            this.lblTitleS1V2.TabIndex = 42;
            this.lblTitleS1V2.Text = "V2";
            this.lblTitleS1V2.Click += new System.EventHandler(this.lblTitleS1V2_Click);
            // 
            // lblRmsV10
            // 
            this.lblRmsV10.AutoSize = true;
            this.lblRmsV10.Location = new System.Drawing.Point(887, 359);
            this.lblRmsV10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRmsV10.Name = "lblRmsV10";
            this.lblRmsV10.Size = new System.Drawing.Size(16, 17);
            this.lblRmsV10.TabIndex = 43;
            this.lblRmsV10.Text = "0";
            // 
            // lblTitleS0V2
            // 
            this.lblTitleS0V2.AutoSize = true;
            this.lblTitleS0V2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblTitleS0V2.Location = new System.Drawing.Point(173, 359);
            this.lblTitleS0V2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitleS0V2.Name = "lblTitleS0V2";
            this.lblTitleS0V2.Size = new System.Drawing.Size(25, 17);
            this.lblTitleS0V2.TabIndex = 40;
            this.lblTitleS0V2.Text = "V2";
            this.lblTitleS0V2.Click += new System.EventHandler(this.lblTitleS0V2_Click);
            // 
            // lblRmsV6
            // 
            this.lblRmsV6.AutoSize = true;
            this.lblRmsV6.Location = new System.Drawing.Point(544, 359);
            this.lblRmsV6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRmsV6.Name = "lblRmsV6";
            this.lblRmsV6.Size = new System.Drawing.Size(16, 17);
            this.lblRmsV6.TabIndex = 41;
            this.lblRmsV6.Text = "0";
            // 
            // lblTitleS2C3
            // 
            this.lblTitleS2C3.AutoSize = true;
            this.lblTitleS2C3.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblTitleS2C3.Location = new System.Drawing.Point(852, 299);
            this.lblTitleS2C3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitleS2C3.Name = "lblTitleS2C3";
            this.lblTitleS2C3.Size = new System.Drawing.Size(19, 17);
            this.lblTitleS2C3.TabIndex = 79;
            this.lblTitleS2C3.Text = "I3";
            this.lblTitleS2C3.Click += new System.EventHandler(this.lblTitleS2C3_Click);
            // 
            // lblRmsV2
            // 
            this.lblRmsV2.AutoSize = true;
            this.lblRmsV2.Location = new System.Drawing.Point(208, 359);
            this.lblRmsV2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRmsV2.Name = "lblRmsV2";
            this.lblRmsV2.Size = new System.Drawing.Size(16, 17);
            this.lblRmsV2.TabIndex = 45;
            this.lblRmsV2.Text = "0";
            // 
            // lblTitleS1C3
            // 
            this.lblTitleS1C3.AutoSize = true;
            this.lblTitleS1C3.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblTitleS1C3.Location = new System.Drawing.Point(509, 299);
            this.lblTitleS1C3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitleS1C3.Name = "lblTitleS1C3";
            this.lblTitleS1C3.Size = new System.Drawing.Size(19, 17);
            this.lblTitleS1C3.TabIndex = 81;
            this.lblTitleS1C3.Text = "I3";
            this.lblTitleS1C3.Click += new System.EventHandler(this.lblTitleS1C3_Click);
            // 
            // lblPhaseC11
            // 
            this.lblPhaseC11.AutoSize = true;
            this.lblPhaseC11.Location = new System.Drawing.Point(984, 299);
            this.lblPhaseC11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPhaseC11.Name = "lblPhaseC11";
            this.lblPhaseC11.Size = new System.Drawing.Size(16, 17);
            this.lblPhaseC11.TabIndex = 64;
            this.lblPhaseC11.Text = "0";
            // 
            // lblTitleS0C3
            // 
            this.lblTitleS0C3.AutoSize = true;
            this.lblTitleS0C3.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblTitleS0C3.Location = new System.Drawing.Point(173, 299);
            this.lblTitleS0C3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitleS0C3.Name = "lblTitleS0C3";
            this.lblTitleS0C3.Size = new System.Drawing.Size(19, 17);
            this.lblTitleS0C3.TabIndex = 65;
            this.lblTitleS0C3.Text = "I3";
            this.lblTitleS0C3.Click += new System.EventHandler(this.lblTitleS0C3_Click);
            // 
            // lblPhaseC7
            // 
            this.lblPhaseC7.AutoSize = true;
            this.lblPhaseC7.Location = new System.Drawing.Point(641, 299);
            this.lblPhaseC7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPhaseC7.Name = "lblPhaseC7";
            this.lblPhaseC7.Size = new System.Drawing.Size(16, 17);
            this.lblPhaseC7.TabIndex = 66;
            this.lblPhaseC7.Text = "0";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(944, 299);
            this.label30.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(17, 17);
            this.label30.TabIndex = 61;
            this.label30.Text = "A";
            // 
            // lblPhaseC3
            // 
            this.lblPhaseC3.AutoSize = true;
            this.lblPhaseC3.Location = new System.Drawing.Point(305, 299);
            this.lblPhaseC3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPhaseC3.Name = "lblPhaseC3";
            this.lblPhaseC3.Size = new System.Drawing.Size(16, 17);
            this.lblPhaseC3.TabIndex = 62;
            this.lblPhaseC3.Text = "0";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(601, 299);
            this.label33.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(17, 17);
            this.label33.TabIndex = 63;
            this.label33.Text = "A";
            // 
            // lblTitleS2V1
            // 
            this.lblTitleS2V1.AutoSize = true;
            this.lblTitleS2V1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblTitleS2V1.Location = new System.Drawing.Point(852, 343);
            this.lblTitleS2V1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitleS2V1.Name = "lblTitleS2V1";
            this.lblTitleS2V1.Size = new System.Drawing.Size(25, 17);
            this.lblTitleS2V1.TabIndex = 25;
            this.lblTitleS2V1.Text = "V1";
            this.lblTitleS2V1.Click += new System.EventHandler(this.lblTitleS2V1_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(265, 299);
            this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(17, 17);
            this.label15.TabIndex = 71;
            this.label15.Text = "A";
            // 
            // lblTitleS1V1
            // 
            this.lblTitleS1V1.AutoSize = true;
            this.lblTitleS1V1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblTitleS1V1.Location = new System.Drawing.Point(509, 343);
            this.lblTitleS1V1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitleS1V1.Name = "lblTitleS1V1";
            this.lblTitleS1V1.Size = new System.Drawing.Size(25, 17);
            this.lblTitleS1V1.TabIndex = 17;
            this.lblTitleS1V1.Text = "V1";
            this.lblTitleS1V1.Click += new System.EventHandler(this.lblTitleS1V1_Click);
            // 
            // lblRmsC11
            // 
            this.lblRmsC11.AutoSize = true;
            this.lblRmsC11.Location = new System.Drawing.Point(887, 299);
            this.lblRmsC11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRmsC11.Name = "lblRmsC11";
            this.lblRmsC11.Size = new System.Drawing.Size(16, 17);
            this.lblRmsC11.TabIndex = 72;
            this.lblRmsC11.Text = "0";
            // 
            // lblTitleS0V1
            // 
            this.lblTitleS0V1.AutoSize = true;
            this.lblTitleS0V1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleS0V1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblTitleS0V1.Location = new System.Drawing.Point(173, 343);
            this.lblTitleS0V1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitleS0V1.Name = "lblTitleS0V1";
            this.lblTitleS0V1.Size = new System.Drawing.Size(27, 17);
            this.lblTitleS0V1.TabIndex = 22;
            this.lblTitleS0V1.Text = "V1";
            this.lblTitleS0V1.Click += new System.EventHandler(this.lblTitleS0V1_Click);
            // 
            // lblRmsC7
            // 
            this.lblRmsC7.AutoSize = true;
            this.lblRmsC7.Location = new System.Drawing.Point(544, 299);
            this.lblRmsC7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRmsC7.Name = "lblRmsC7";
            this.lblRmsC7.Size = new System.Drawing.Size(16, 17);
            this.lblRmsC7.TabIndex = 68;
            this.lblRmsC7.Text = "0";
            // 
            // lblPhaseV9
            // 
            this.lblPhaseV9.AutoSize = true;
            this.lblPhaseV9.Location = new System.Drawing.Point(984, 343);
            this.lblPhaseV9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPhaseV9.Name = "lblPhaseV9";
            this.lblPhaseV9.Size = new System.Drawing.Size(16, 17);
            this.lblPhaseV9.TabIndex = 21;
            this.lblPhaseV9.Text = "0";
            // 
            // lblRmsC3
            // 
            this.lblRmsC3.AutoSize = true;
            this.lblRmsC3.Location = new System.Drawing.Point(208, 299);
            this.lblRmsC3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRmsC3.Name = "lblRmsC3";
            this.lblRmsC3.Size = new System.Drawing.Size(16, 17);
            this.lblRmsC3.TabIndex = 69;
            this.lblRmsC3.Text = "0";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(944, 343);
            this.label25.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(24, 17);
            this.label25.TabIndex = 20;
            this.label25.Text = "kV";
            // 
            // lblPhaseV5
            // 
            this.lblPhaseV5.AutoSize = true;
            this.lblPhaseV5.Location = new System.Drawing.Point(641, 343);
            this.lblPhaseV5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPhaseV5.Name = "lblPhaseV5";
            this.lblPhaseV5.Size = new System.Drawing.Size(16, 17);
            this.lblPhaseV5.TabIndex = 23;
            this.lblPhaseV5.Text = "0";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(601, 343);
            this.label29.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(24, 17);
            this.label29.TabIndex = 26;
            this.label29.Text = "kV";
            // 
            // lblTitleS2C2
            // 
            this.lblTitleS2C2.AutoSize = true;
            this.lblTitleS2C2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblTitleS2C2.Location = new System.Drawing.Point(852, 283);
            this.lblTitleS2C2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitleS2C2.Name = "lblTitleS2C2";
            this.lblTitleS2C2.Size = new System.Drawing.Size(19, 17);
            this.lblTitleS2C2.TabIndex = 56;
            this.lblTitleS2C2.Text = "I2";
            this.lblTitleS2C2.Click += new System.EventHandler(this.lblTitleS2C2_Click);
            // 
            // lblPhaseV1
            // 
            this.lblPhaseV1.AutoSize = true;
            this.lblPhaseV1.Location = new System.Drawing.Point(305, 343);
            this.lblPhaseV1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPhaseV1.Name = "lblPhaseV1";
            this.lblPhaseV1.Size = new System.Drawing.Size(16, 17);
            this.lblPhaseV1.TabIndex = 24;
            this.lblPhaseV1.Text = "0";
            // 
            // lblTitleS1C2
            // 
            this.lblTitleS1C2.AutoSize = true;
            this.lblTitleS1C2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblTitleS1C2.Location = new System.Drawing.Point(509, 283);
            this.lblTitleS1C2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitleS1C2.Name = "lblTitleS1C2";
            this.lblTitleS1C2.Size = new System.Drawing.Size(19, 17);
            this.lblTitleS1C2.TabIndex = 55;
            this.lblTitleS1C2.Text = "I2";
            this.lblTitleS1C2.Click += new System.EventHandler(this.lblTitleS1C2_Click);
            // 
            // lblRmsV9
            // 
            this.lblRmsV9.AutoSize = true;
            this.lblRmsV9.Location = new System.Drawing.Point(887, 343);
            this.lblRmsV9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRmsV9.Name = "lblRmsV9";
            this.lblRmsV9.Size = new System.Drawing.Size(16, 17);
            this.lblRmsV9.TabIndex = 15;
            this.lblRmsV9.Text = "0";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(265, 343);
            this.label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(24, 17);
            this.label14.TabIndex = 14;
            this.label14.Text = "kV";
            // 
            // lblRmsV5
            // 
            this.lblRmsV5.AutoSize = true;
            this.lblRmsV5.Location = new System.Drawing.Point(544, 343);
            this.lblRmsV5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRmsV5.Name = "lblRmsV5";
            this.lblRmsV5.Size = new System.Drawing.Size(16, 17);
            this.lblRmsV5.TabIndex = 13;
            this.lblRmsV5.Text = "0";
            // 
            // lblPhaseC10
            // 
            this.lblPhaseC10.AutoSize = true;
            this.lblPhaseC10.Location = new System.Drawing.Point(984, 283);
            this.lblPhaseC10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPhaseC10.Name = "lblPhaseC10";
            this.lblPhaseC10.Size = new System.Drawing.Size(16, 17);
            this.lblPhaseC10.TabIndex = 54;
            this.lblPhaseC10.Text = "0";
            // 
            // lblTitleS0C2
            // 
            this.lblTitleS0C2.AutoSize = true;
            this.lblTitleS0C2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblTitleS0C2.Location = new System.Drawing.Point(173, 283);
            this.lblTitleS0C2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitleS0C2.Name = "lblTitleS0C2";
            this.lblTitleS0C2.Size = new System.Drawing.Size(19, 17);
            this.lblTitleS0C2.TabIndex = 59;
            this.lblTitleS0C2.Text = "I2";
            this.lblTitleS0C2.Click += new System.EventHandler(this.lblTitleS0C2_Click);
            // 
            // lblPhaseC6
            // 
            this.lblPhaseC6.AutoSize = true;
            this.lblPhaseC6.Location = new System.Drawing.Point(641, 283);
            this.lblPhaseC6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPhaseC6.Name = "lblPhaseC6";
            this.lblPhaseC6.Size = new System.Drawing.Size(16, 17);
            this.lblPhaseC6.TabIndex = 58;
            this.lblPhaseC6.Text = "0";
            // 
            // lblTitleS2C1
            // 
            this.lblTitleS2C1.AutoSize = true;
            this.lblTitleS2C1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblTitleS2C1.Location = new System.Drawing.Point(852, 267);
            this.lblTitleS2C1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitleS2C1.Name = "lblTitleS2C1";
            this.lblTitleS2C1.Size = new System.Drawing.Size(19, 17);
            this.lblTitleS2C1.TabIndex = 16;
            this.lblTitleS2C1.Text = "I1";
            this.lblTitleS2C1.Click += new System.EventHandler(this.lblTitleS2C1_Click);
            // 
            // lblRmsV1
            // 
            this.lblRmsV1.AutoSize = true;
            this.lblRmsV1.Location = new System.Drawing.Point(208, 343);
        }
    }
}
