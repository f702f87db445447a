/*
 * Lays out the six-current test tab and wires its editable tolerance and input boxes to EnterKeyI6
 * and OnDefocusI6.
 */
using System;
using System.Windows.Forms;

namespace SVAnalyzer
{
    public partial class SVAnalyzer : Form
    {
        #region Initialization

        private void InitializeComponentPart7()
        {
            // 
            // textBoxI6FreqErrI6
            // 
            this.textBoxI6FreqErrI6.ReadOnly = true;
            this.textBoxI6FreqErrI6.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6FreqErrI6.TabIndex = 85;
            this.textBoxI6FreqErrI6.Text = "0.0000";
            // 
            // textBoxMuMacStream2
            // 
            this.textBoxMuMacStream2.Location = new System.Drawing.Point(937, 41);
            this.textBoxMuMacStream2.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxMuMacStream2.Name = "textBoxMuMacStream2";
            this.textBoxMuMacStream2.ReadOnly = true;
            this.textBoxMuMacStream2.Size = new System.Drawing.Size(265, 22);
            this.textBoxMuMacStream2.TabIndex = 72;
            // 
            // label200
            // 
            this.label200.AutoSize = true;
            this.label200.Location = new System.Drawing.Point(132, 26);
            this.label200.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label200.Name = "label200";
            this.label200.Size = new System.Drawing.Size(74, 17);
            this.label200.TabIndex = 82;
            this.label200.Text = "Mag Err %";
            // 
            // textBoxI6MagErrI4
            // 
            this.textBoxI6MagErrI4.Location = new System.Drawing.Point(133, 46);
            this.textBoxI6MagErrI4.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6MagErrI4.Name = "textBoxI6MagErrI4";
            this.textBoxI6MagErrI4.ReadOnly = true;
            this.textBoxI6MagErrI4.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6MagErrI4.TabIndex = 79;
            this.textBoxI6MagErrI4.Text = "0.0000";
            // 
            // label175
            // 
            this.label175.AutoSize = true;
            this.label175.Location = new System.Drawing.Point(751, 26);
            this.label175.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label175.Name = "label175";
            this.label175.Size = new System.Drawing.Size(29, 17);
            this.label175.TabIndex = 71;
            this.label175.Text = "P/F";
            // 
            // textBoxI6ResultI4
            // 
            this.textBoxI6ResultI4.Location = new System.Drawing.Point(737, 46);
            this.textBoxI6ResultI4.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6ResultI4.Name = "textBoxI6ResultI4";
            this.textBoxI6ResultI4.ReadOnly = true;
            this.textBoxI6ResultI4.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6ResultI4.TabIndex = 68;
            this.textBoxI6ResultI4.Text = "FAIL";
            // 
            // textBoxI6MagErrI6
            // 
            this.textBoxI6MagErrI6.Location = new System.Drawing.Point(133, 110);
            this.textBoxI6MagErrI6.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6MagErrI6.Name = "textBoxI6MagErrI6";
            this.textBoxI6MagErrI6.ReadOnly = true;
            this.textBoxI6MagErrI6.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6MagErrI6.TabIndex = 81;
            this.textBoxI6MagErrI6.Text = "0.0000";
            // 
            // textBoxI6ResultI5
            // 
            this.textBoxI6ResultI5.Location = new System.Drawing.Point(737, 78);
            this.textBoxI6ResultI5.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6ResultI5.Name = "textBoxI6ResultI5";
            this.textBoxI6ResultI5.ReadOnly = true;
            this.textBoxI6ResultI5.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6ResultI5.TabIndex = 69;
            this.textBoxI6ResultI5.Text = "FAIL";
            // 
            // textBoxI6MagErrI5
            // 
            this.textBoxI6MagErrI5.Location = new System.Drawing.Point(133, 78);
            this.textBoxI6MagErrI5.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6MagErrI5.Name = "textBoxI6MagErrI5";
            this.textBoxI6MagErrI5.ReadOnly = true;
            this.textBoxI6MagErrI5.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6MagErrI5.TabIndex = 80;
            this.textBoxI6MagErrI5.Text = "0.0000";
            // 
            // textBoxI6ResultI6
            // 
            this.textBoxI6ResultI6.Location = new System.Drawing.Point(737, 110);
            this.textBoxI6ResultI6.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6ResultI6.Name = "textBoxI6ResultI6";
            this.textBoxI6ResultI6.ReadOnly = true;
            this.textBoxI6ResultI6.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6ResultI6.TabIndex = 70;
            this.textBoxI6ResultI6.Text = "FAIL";
            // 
            // label186
            // 
            this.label186.AutoSize = true;
            this.label186.Location = new System.Drawing.Point(361, 26);
            this.label186.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label186.Name = "label186";
            this.label186.Size = new System.Drawing.Size(68, 17);
            this.label186.TabIndex = 67;
            this.label186.Text = "Freq (Hz)";
            // 
            // textBoxI6FreqMeasI6
            // 
            this.textBoxI6FreqMeasI6.Location = new System.Drawing.Point(360, 110);
            this.textBoxI6FreqMeasI6.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6FreqMeasI6.Name = "textBoxI6FreqMeasI6";
            this.textBoxI6FreqMeasI6.ReadOnly = true;
            this.textBoxI6FreqMeasI6.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6FreqMeasI6.TabIndex = 64;
            this.textBoxI6FreqMeasI6.Text = "0.0000";
            // 
            // textBoxI6FreqMeasI5
            // 
            this.textBoxI6FreqMeasI5.Location = new System.Drawing.Point(360, 78);
            this.textBoxI6FreqMeasI5.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6FreqMeasI5.Name = "textBoxI6FreqMeasI5";
            this.textBoxI6FreqMeasI5.ReadOnly = true;
            this.textBoxI6FreqMeasI5.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6FreqMeasI5.TabIndex = 59;
            this.textBoxI6FreqMeasI5.Text = "0.0000";
            // 
            // textBoxI6FreqMeasI4
            // 
            this.textBoxI6FreqMeasI4.Location = new System.Drawing.Point(360, 46);
            this.textBoxI6FreqMeasI4.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6FreqMeasI4.Name = "textBoxI6FreqMeasI4";
            this.textBoxI6FreqMeasI4.ReadOnly = true;
            this.textBoxI6FreqMeasI4.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6FreqMeasI4.TabIndex = 56;
            this.textBoxI6FreqMeasI4.Text = "0.0000";
            // 
            // textBoxI6FreqTolI6
            // 
            this.textBoxI6FreqTolI6.Location = new System.Drawing.Point(663, 110);
            this.textBoxI6FreqTolI6.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6FreqTolI6.Name = "textBoxI6FreqTolI6";
            this.textBoxI6FreqTolI6.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6FreqTolI6.TabIndex = 62;
            this.textBoxI6FreqTolI6.Text = "0.5";
            this.textBoxI6FreqTolI6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyI6);
            this.textBoxI6FreqTolI6.Leave += new System.EventHandler(this.OnDefocusI6);
            // 
            // textBoxI6FreqTolI5
            // 
            this.textBoxI6FreqTolI5.Location = new System.Drawing.Point(663, 78);
            this.textBoxI6FreqTolI5.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6FreqTolI5.Name = "textBoxI6FreqTolI5";
            this.textBoxI6FreqTolI5.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6FreqTolI5.TabIndex = 61;
            this.textBoxI6FreqTolI5.Text = "0.5";
            this.textBoxI6FreqTolI5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyI6);
            this.textBoxI6FreqTolI5.Leave += new System.EventHandler(this.OnDefocusI6);
            // 
            // label185
            // 
            this.label185.AutoSize = true;
            this.label185.Location = new System.Drawing.Point(508, 26);
            this.label185.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label185.Name = "label185";
            this.label185.Size = new System.Drawing.Size(75, 17);
            this.label185.TabIndex = 66;
            this.label185.Text = "Mag Tol %";
            // 
            // label176
            // 
            this.label176.AutoSize = true;
            this.label176.Location = new System.Drawing.Point(660, 26);
            this.label176.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label176.Name = "label176";
            this.label176.Size = new System.Drawing.Size(77, 17);
            this.label176.TabIndex = 65;
            this.label176.Text = "Freq Tol %";
            // 
            // textBoxI6MagTolI4
            // 
            this.textBoxI6MagTolI4.Location = new System.Drawing.Point(512, 46);
            this.textBoxI6MagTolI4.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6MagTolI4.Name = "textBoxI6MagTolI4";
            this.textBoxI6MagTolI4.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6MagTolI4.TabIndex = 57;
            this.textBoxI6MagTolI4.Text = "0.5";
            this.textBoxI6MagTolI4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyI6);
            this.textBoxI6MagTolI4.Leave += new System.EventHandler(this.OnDefocusI6);
            // 
            // textBoxI6FreqTolI4
            // 
            this.textBoxI6FreqTolI4.Location = new System.Drawing.Point(663, 46);
            this.textBoxI6FreqTolI4.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6FreqTolI4.Name = "textBoxI6FreqTolI4";
            this.textBoxI6FreqTolI4.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6FreqTolI4.TabIndex = 58;
            this.textBoxI6FreqTolI4.Text = "0.5";
            this.textBoxI6FreqTolI4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyI6);
            this.textBoxI6FreqTolI4.Leave += new System.EventHandler(this.OnDefocusI6);
            // 
            // textBoxI6MagTolI5
            // 
            this.textBoxI6MagTolI5.Location = new System.Drawing.Point(512, 78);
            this.textBoxI6MagTolI5.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6MagTolI5.Name = "textBoxI6MagTolI5";
            this.textBoxI6MagTolI5.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6MagTolI5.TabIndex = 60;
            this.textBoxI6MagTolI5.Text = "0.5";
            this.textBoxI6MagTolI5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyI6);
            this.textBoxI6MagTolI5.Leave += new System.EventHandler(this.OnDefocusI6);
            // 
            // textBoxI6MagTolI6
            // 
            this.textBoxI6MagTolI6.Location = new System.Drawing.Point(512, 110);
            this.textBoxI6MagTolI6.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6MagTolI6.Name = "textBoxI6MagTolI6";
            this.textBoxI6MagTolI6.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6MagTolI6.TabIndex = 63;
            this.textBoxI6MagTolI6.Text = "0.5";
            this.textBoxI6MagTolI6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyI6);
            this.textBoxI6MagTolI6.Leave += new System.EventHandler(this.OnDefocusI6);
            // 
            // buttonI6Export
            // 
            this.buttonI6Export.Location = new System.Drawing.Point(648, 421);
            this.buttonI6Export.Margin = new System.Windows.Forms.Padding(4);
            this.buttonI6Export.Name = "buttonI6Export";
            this.buttonI6Export.Size = new System.Drawing.Size(201, 47);
            this.buttonI6Export.TabIndex = 31;
            this.buttonI6Export.Text = "Export Report";
            this.buttonI6Export.UseVisualStyleBackColor = true;
            this.buttonI6Export.Click += new System.EventHandler(this.buttonI6Export_Click);
            // 
            // label161
            // 
            this.label161.AutoSize = true;
            this.label161.Location = new System.Drawing.Point(841, 138);
            this.label161.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label161.Name = "label161";
            this.label161.Size = new System.Drawing.Size(83, 17);
            this.label161.TabIndex = 47;
            this.label161.Text = "Sync Status";
            // 
            // textBoxMuSyncStream1
            // 
            this.textBoxMuSyncStream1.Location = new System.Drawing.Point(945, 134);
            this.textBoxMuSyncStream1.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxMuSyncStream1.Name = "textBoxMuSyncStream1";
            this.textBoxMuSyncStream1.ReadOnly = true;
            this.textBoxMuSyncStream1.Size = new System.Drawing.Size(265, 22);
            this.textBoxMuSyncStream1.TabIndex = 46;
            // 
            // label162
            // 
            this.label162.AutoSize = true;
            this.label162.Location = new System.Drawing.Point(841, 106);
            this.label162.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label162.Name = "label162";
            this.label162.Size = new System.Drawing.Size(43, 17);
            this.label162.TabIndex = 45;
            this.label162.Text = SV_ID;
            // 
            // textBoxMuSvIdStream1
            // 
            this.textBoxMuSvIdStream1.Location = new System.Drawing.Point(945, 102);
            this.textBoxMuSvIdStream1.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxMuSvIdStream1.Name = "textBoxMuSvIdStream1";
            this.textBoxMuSvIdStream1.ReadOnly = true;
            this.textBoxMuSvIdStream1.Size = new System.Drawing.Size(265, 22);
            this.textBoxMuSvIdStream1.TabIndex = 44;
            // 
            // label163
            // 
            this.label163.AutoSize = true;
            this.label163.Location = new System.Drawing.Point(841, 74);
            this.label163.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label163.Name = "label163";
            this.label163.Size = new System.Drawing.Size(37, 17);
            this.label163.TabIndex = 43;
            this.label163.Text = MAC;
            // 
            // textBoxMuMacStream1
            // 
            this.textBoxMuMacStream1.Location = new System.Drawing.Point(945, 70);
            this.textBoxMuMacStream1.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxMuMacStream1.Name = "textBoxMuMacStream1";
            this.textBoxMuMacStream1.ReadOnly = true;
            this.textBoxMuMacStream1.Size = new System.Drawing.Size(265, 22);
            this.textBoxMuMacStream1.TabIndex = 42;
            // 
            // label164
            // 
            this.label164.AutoSize = true;
            this.label164.Location = new System.Drawing.Point(83, 469);
            this.label164.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label164.Name = "label164";
            this.label164.Size = new System.Drawing.Size(62, 17);
            this.label164.TabIndex = 41;
            this.label164.Text = "Location";
            // 
            // textBoxI6MuLocation
            // 
            this.textBoxI6MuLocation.Location = new System.Drawing.Point(204, 465);
            this.textBoxI6MuLocation.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6MuLocation.Name = "textBoxI6MuLocation";
            this.textBoxI6MuLocation.Size = new System.Drawing.Size(265, 22);
            this.textBoxI6MuLocation.TabIndex = 40;
            // 
            // label165
            // 
            this.label165.AutoSize = true;
            this.label165.Location = new System.Drawing.Point(83, 437);
            this.label165.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label165.Name = "label165";
            this.label165.Size = new System.Drawing.Size(47, 17);
            this.label165.TabIndex = 39;
            this.label165.Text = "SL No";
            // 
            // textBoxI6MuSlNo
            // 
            this.textBoxI6MuSlNo.Location = new System.Drawing.Point(204, 433);
            this.textBoxI6MuSlNo.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6MuSlNo.Name = "textBoxI6MuSlNo";
            this.textBoxI6MuSlNo.Size = new System.Drawing.Size(265, 22);
            this.textBoxI6MuSlNo.TabIndex = 38;
            // 
            // label166
            // 
            this.label166.AutoSize = true;
            this.label166.Location = new System.Drawing.Point(83, 405);
            this.label166.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label166.Name = "label166";
            this.label166.Size = new System.Drawing.Size(70, 17);
            this.label166.TabIndex = 37;
            this.label166.Text = "MU Name";
            // 
            // textBoxI6MuName
            // 
            this.textBoxI6MuName.Location = new System.Drawing.Point(204, 401);
            this.textBoxI6MuName.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6MuName.Name = "textBoxI6MuName";
            this.textBoxI6MuName.Size = new System.Drawing.Size(265, 22);
            this.textBoxI6MuName.TabIndex = 36;
            // 
            // label171
            // 
            this.label171.AutoSize = true;
            this.label171.Location = new System.Drawing.Point(69, 50);
            this.label171.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label171.Name = "label171";
            this.label171.Size = new System.Drawing.Size(65, 17);
            this.label171.TabIndex = 17;
            this.label171.Text = "Meas (A)";
            // 
            // textBoxI6MeasI1
            // 
            this.textBoxI6MeasI1.Location = new System.Drawing.Point(68, 70);
            this.textBoxI6MeasI1.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6MeasI1.Name = "textBoxI6MeasI1";
            this.textBoxI6MeasI1.ReadOnly = true;
            this.textBoxI6MeasI1.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6MeasI1.TabIndex = 0;
            this.textBoxI6MeasI1.Text = "0.0000";
            // 
            // textBoxI6MeasI2
            // 
            this.textBoxI6MeasI2.Location = new System.Drawing.Point(68, 102);
            this.textBoxI6MeasI2.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6MeasI2.Name = "textBoxI6MeasI2";
            this.textBoxI6MeasI2.ReadOnly = true;
            this.textBoxI6MeasI2.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6MeasI2.TabIndex = 1;
            this.textBoxI6MeasI2.Text = "0.0000";
            // 
            // textBoxI6MeasI3
            // 
            this.textBoxI6MeasI3.Location = new System.Drawing.Point(68, 134);
            this.textBoxI6MeasI3.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6MeasI3.Name = "textBoxI6MeasI3";
            this.textBoxI6MeasI3.ReadOnly = true;
            this.textBoxI6MeasI3.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6MeasI3.TabIndex = 2;
            this.textBoxI6MeasI3.Text = "0.0000";
            // 
            // label177
            // 
            this.label177.AutoSize = true;
            this.label177.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label177.Location = new System.Drawing.Point(31, 138);
            this.label177.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label177.Name = "label177";
            this.label177.Size = new System.Drawing.Size(19, 17);
            this.label177.TabIndex = 10;
            this.label177.Text = "I3";
            // 
            // label178
            // 
            this.label178.AutoSize = true;
            this.label178.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label178.Location = new System.Drawing.Point(31, 106);
            this.label178.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label178.Name = "label178";
            this.label178.Size = new System.Drawing.Size(19, 17);
            this.label178.TabIndex = 9;
            this.label178.Text = "I2";
            // 
            // label179
            // 
            this.label179.AutoSize = true;
            this.label179.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label179.Location = new System.Drawing.Point(31, 74);
            this.label179.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label179.Name = "label179";
            this.label179.Size = new System.Drawing.Size(19, 17);
            this.label179.TabIndex = 8;
            this.label179.Text = "I1";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.textBoxI6PhaseTolI3);
            this.groupBox11.Controls.Add(this.textBoxI6PhaseTolI2);
            this.groupBox11.Controls.Add(this.textBoxI6PhaseTolI1);
            this.groupBox11.Controls.Add(this.label210);
            this.groupBox11.Controls.Add(this.textBoxI6PhaseErrI3);
            this.groupBox11.Controls.Add(this.textBoxI6PhaseErrI2);
            this.groupBox11.Controls.Add(this.textBoxI6PhaseErrI1);
            this.groupBox11.Controls.Add(this.label208);
            this.groupBox11.Controls.Add(this.textBoxI6PhaseMeasI3);
            this.groupBox11.Controls.Add(this.textBoxI6PhaseMeasI2);
            this.groupBox11.Controls.Add(this.textBoxI6PhaseMeasI1);
            this.groupBox11.Controls.Add(this.label209);
            this.groupBox11.Controls.Add(this.textBoxI6FreqErrI3);
            this.groupBox11.Controls.Add(this.textBoxI6FreqErrI2);
            this.groupBox11.Controls.Add(this.textBoxI6FreqErrI1);
            this.groupBox11.Controls.Add(this.label201);
            this.groupBox11.Controls.Add(this.label199);
            this.groupBox11.Controls.Add(this.textBoxI6MagErrI1);
            this.groupBox11.Controls.Add(this.textBoxI6MagErrI3);
            this.groupBox11.Controls.Add(this.textBoxI6MagErrI2);
            this.groupBox11.Controls.Add(this.textBoxI6FreqMeasI3);
            this.groupBox11.Controls.Add(this.textBoxI6FreqMeasI2);
            this.groupBox11.Controls.Add(this.textBoxI6FreqMeasI1);
            this.groupBox11.Controls.Add(this.label170);
            this.groupBox11.Controls.Add(this.textBoxI6FreqTolI3);
            this.groupBox11.Controls.Add(this.textBoxI6FreqTolI2);
            this.groupBox11.Controls.Add(this.textBoxI6FreqTolI1);
            this.groupBox11.Controls.Add(this.label168);
            this.groupBox11.Controls.Add(this.textBoxI6MagTolI3);
            this.groupBox11.Controls.Add(this.textBoxI6MagTolI2);
            this.groupBox11.Controls.Add(this.textBoxI6MagTolI1);
            this.groupBox11.Controls.Add(this.label169);
            this.groupBox11.Controls.Add(this.textBoxI6ResultI3);
            this.groupBox11.Controls.Add(this.textBoxI6ResultI2);
            this.groupBox11.Controls.Add(this.textBoxI6ResultI1);
            this.groupBox11.Controls.Add(this.label167);
            this.groupBox11.Location = new System.Drawing.Point(9, 25);
            this.groupBox11.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox11.Size = new System.Drawing.Size(1216, 161);
            this.groupBox11.TabIndex = 48;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Stream 1";
            // 
            // textBoxI6PhaseTolI3
            // 
            this.textBoxI6PhaseTolI3.Location = new System.Drawing.Point(583, 110);
            this.textBoxI6PhaseTolI3.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6PhaseTolI3.Name = "textBoxI6PhaseTolI3";
            this.textBoxI6PhaseTolI3.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6PhaseTolI3.TabIndex = 97;
            this.textBoxI6PhaseTolI3.Text = "1.00";
            this.textBoxI6PhaseTolI3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyI6);
            this.textBoxI6PhaseTolI3.Leave += new System.EventHandler(this.OnDefocusI6);
            // 
            // textBoxI6PhaseTolI2
            // 
            this.textBoxI6PhaseTolI2.Location = new System.Drawing.Point(583, 78);
            this.textBoxI6PhaseTolI2.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6PhaseTolI2.Name = "textBoxI6PhaseTolI2";
            this.textBoxI6PhaseTolI2.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6PhaseTolI2.TabIndex = 96;
            this.textBoxI6PhaseTolI2.Text = "1.00";
            this.textBoxI6PhaseTolI2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyI6);
            this.textBoxI6PhaseTolI2.Leave += new System.EventHandler(this.OnDefocusI6);
            // 
            // textBoxI6PhaseTolI1
            // 
            this.textBoxI6PhaseTolI1.Location = new System.Drawing.Point(583, 46);
            this.textBoxI6PhaseTolI1.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6PhaseTolI1.Name = "textBoxI6PhaseTolI1";
            this.textBoxI6PhaseTolI1.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6PhaseTolI1.TabIndex = 95;
            this.textBoxI6PhaseTolI1.Text = "1.00";
            this.textBoxI6PhaseTolI1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyI6);
            this.textBoxI6PhaseTolI1.Leave += new System.EventHandler(this.OnDefocusI6);
            // 
            // label210
            // 
            this.label210.AutoSize = true;
            this.label210.Location = new System.Drawing.Point(579, 26);
            this.label210.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label210.Name = "label210";
            this.label210.Size = new System.Drawing.Size(72, 17);
            this.label210.TabIndex = 98;
            this.label210.Text = "Phase Tol";
            // 
            // textBoxI6PhaseErrI3
            // 
            this.textBoxI6PhaseErrI3.Location = new System.Drawing.Point(283, 110);
            this.textBoxI6PhaseErrI3.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6PhaseErrI3.Name = "textBoxI6PhaseErrI3";
            this.textBoxI6PhaseErrI3.ReadOnly = true;
            this.textBoxI6PhaseErrI3.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6PhaseErrI3.TabIndex = 93;
            this.textBoxI6PhaseErrI3.Text = "0.00";
            // 
            // textBoxI6PhaseErrI2
            // 
            this.textBoxI6PhaseErrI2.Location = new System.Drawing.Point(283, 78);
            this.textBoxI6PhaseErrI2.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6PhaseErrI2.Name = "textBoxI6PhaseErrI2";
            this.textBoxI6PhaseErrI2.ReadOnly = true;
            this.textBoxI6PhaseErrI2.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6PhaseErrI2.TabIndex = 92;
            this.textBoxI6PhaseErrI2.Text = "0.00";
            // 
            // textBoxI6PhaseErrI1
            // 
            this.textBoxI6PhaseErrI1.Location = new System.Drawing.Point(283, 46);
            this.textBoxI6PhaseErrI1.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6PhaseErrI1.Name = "textBoxI6PhaseErrI1";
            this.textBoxI6PhaseErrI1.ReadOnly = true;
            this.textBoxI6PhaseErrI1.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6PhaseErrI1.TabIndex = 91;
            this.textBoxI6PhaseErrI1.Text = "0.00";
            // 
            // label208
            // 
            this.label208.AutoSize = true;
            this.label208.Location = new System.Drawing.Point(279, 26);
            this.label208.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label208.Name = "label208";
            this.label208.Size = new System.Drawing.Size(71, 17);
            this.label208.TabIndex = 94;
            this.label208.Text = "Phase Err";
            // 
            // textBoxI6PhaseMeasI3
            // 
            this.textBoxI6PhaseMeasI3.Location = new System.Drawing.Point(208, 110);
            this.textBoxI6PhaseMeasI3.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6PhaseMeasI3.Name = "textBoxI6PhaseMeasI3";
            this.textBoxI6PhaseMeasI3.ReadOnly = true;
            this.textBoxI6PhaseMeasI3.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6PhaseMeasI3.TabIndex = 89;
            this.textBoxI6PhaseMeasI3.Text = "0.00";
            // 
            // textBoxI6PhaseMeasI2
            // 
            this.textBoxI6PhaseMeasI2.Location = new System.Drawing.Point(208, 78);
            this.textBoxI6PhaseMeasI2.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6PhaseMeasI2.Name = "textBoxI6PhaseMeasI2";
            this.textBoxI6PhaseMeasI2.ReadOnly = true;
            this.textBoxI6PhaseMeasI2.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6PhaseMeasI2.TabIndex = 88;
            this.textBoxI6PhaseMeasI2.Text = "0.00";
            // 
            // textBoxI6PhaseMeasI1
            // 
            this.textBoxI6PhaseMeasI1.Location = new System.Drawing.Point(208, 46);
            this.textBoxI6PhaseMeasI1.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6PhaseMeasI1.Name = "textBoxI6PhaseMeasI1";
            this.textBoxI6PhaseMeasI1.ReadOnly = true;
            this.textBoxI6PhaseMeasI1.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6PhaseMeasI1.TabIndex = 87;
            this.textBoxI6PhaseMeasI1.Text = "0.00";
            // 
            // label209
            // 
            this.label209.AutoSize = true;
            this.label209.Location = new System.Drawing.Point(213, 26);
            this.label209.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label209.Name = "label209";
            this.label209.Size = new System.Drawing.Size(48, 17);
            this.label209.TabIndex = 90;
            this.label209.Text = "Phase";
            // 
            // textBoxI6FreqErrI3
            // 
            this.textBoxI6FreqErrI3.Location = new System.Drawing.Point(433, 110);
            this.textBoxI6FreqErrI3.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6FreqErrI3.Name = "textBoxI6FreqErrI3";
            this.textBoxI6FreqErrI3.ReadOnly = true;
            this.textBoxI6FreqErrI3.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6FreqErrI3.TabIndex = 85;
            this.textBoxI6FreqErrI3.Text = "0.0000";
            // 
            // textBoxI6FreqErrI2
            // 
            this.textBoxI6FreqErrI2.Location = new System.Drawing.Point(433, 78);
            this.textBoxI6FreqErrI2.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6FreqErrI2.Name = "textBoxI6FreqErrI2";
            this.textBoxI6FreqErrI2.ReadOnly = true;
            this.textBoxI6FreqErrI2.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6FreqErrI2.TabIndex = 84;
            this.textBoxI6FreqErrI2.Text = "0.0000";
            // 
            // textBoxI6FreqErrI1
            // 
            this.textBoxI6FreqErrI1.Location = new System.Drawing.Point(433, 46);
            this.textBoxI6FreqErrI1.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6FreqErrI1.Name = "textBoxI6FreqErrI1";
            this.textBoxI6FreqErrI1.ReadOnly = true;
            this.textBoxI6FreqErrI1.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6FreqErrI1.TabIndex = 83;
            this.textBoxI6FreqErrI1.Text = "0.0000";
            // 
            // label201
            // 
            this.label201.AutoSize = true;
            this.label201.Location = new System.Drawing.Point(429, 26);
            this.label201.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label201.Name = "label201";
            this.label201.Size = new System.Drawing.Size(76, 17);
            this.label201.TabIndex = 86;
            this.label201.Text = "Freq Err %";
            // 
            // label199
            // 
            this.label199.AutoSize = true;
            this.label199.Location = new System.Drawing.Point(131, 26);
            this.label199.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label199.Name = "label199";
            this.label199.Size = new System.Drawing.Size(74, 17);
            this.label199.TabIndex = 82;
            this.label199.Text = "Mag Err %";
            // 
            // textBoxI6MagErrI1
            // 
            this.textBoxI6MagErrI1.Location = new System.Drawing.Point(133, 46);
            this.textBoxI6MagErrI1.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6MagErrI1.Name = "textBoxI6MagErrI1";
            this.textBoxI6MagErrI1.ReadOnly = true;
            this.textBoxI6MagErrI1.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6MagErrI1.TabIndex = 79;
            this.textBoxI6MagErrI1.Text = "0.0000";
            // 
            // textBoxI6MagErrI3
            // 
            this.textBoxI6MagErrI3.Location = new System.Drawing.Point(133, 110);
            this.textBoxI6MagErrI3.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6MagErrI3.Name = "textBoxI6MagErrI3";
            this.textBoxI6MagErrI3.ReadOnly = true;
            this.textBoxI6MagErrI3.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6MagErrI3.TabIndex = 81;
            this.textBoxI6MagErrI3.Text = "0.0000";
            // 
            // textBoxI6MagErrI2
            // 
            this.textBoxI6MagErrI2.Location = new System.Drawing.Point(133, 78);
            this.textBoxI6MagErrI2.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6MagErrI2.Name = "textBoxI6MagErrI2";
            this.textBoxI6MagErrI2.ReadOnly = true;
            this.textBoxI6MagErrI2.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6MagErrI2.TabIndex = 80;
            this.textBoxI6MagErrI2.Text = "0.0000";
            // 
            // textBoxI6FreqMeasI3
            // 
            this.textBoxI6FreqMeasI3.Location = new System.Drawing.Point(359, 110);
            this.textBoxI6FreqMeasI3.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6FreqMeasI3.Name = "textBoxI6FreqMeasI3";
            this.textBoxI6FreqMeasI3.ReadOnly = true;
            this.textBoxI6FreqMeasI3.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6FreqMeasI3.TabIndex = 20;
            this.textBoxI6FreqMeasI3.Text = "0.0000";
            // 
            // textBoxI6FreqMeasI2
            // 
            this.textBoxI6FreqMeasI2.Location = new System.Drawing.Point(359, 78);
            this.textBoxI6FreqMeasI2.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6FreqMeasI2.Name = "textBoxI6FreqMeasI2";
            this.textBoxI6FreqMeasI2.ReadOnly = true;
            this.textBoxI6FreqMeasI2.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6FreqMeasI2.TabIndex = 19;
            this.textBoxI6FreqMeasI2.Text = "0.0000";
            // 
            // textBoxI6FreqMeasI1
            // 
            this.textBoxI6FreqMeasI1.Location = new System.Drawing.Point(359, 46);
            this.textBoxI6FreqMeasI1.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6FreqMeasI1.Name = "textBoxI6FreqMeasI1";
            this.textBoxI6FreqMeasI1.ReadOnly = true;
            this.textBoxI6FreqMeasI1.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6FreqMeasI1.TabIndex = 18;
            this.textBoxI6FreqMeasI1.Text = "0.0000";
            // 
            // label170
            // 
            this.label170.AutoSize = true;
            this.label170.Location = new System.Drawing.Point(360, 26);
            this.label170.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label170.Name = "label170";
            this.label170.Size = new System.Drawing.Size(68, 17);
            this.label170.TabIndex = 26;
            this.label170.Text = "Freq (Hz)";
            // 
            // textBoxI6FreqTolI3
            // 
            this.textBoxI6FreqTolI3.Location = new System.Drawing.Point(661, 110);
            this.textBoxI6FreqTolI3.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6FreqTolI3.Name = "textBoxI6FreqTolI3";
            this.textBoxI6FreqTolI3.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6FreqTolI3.TabIndex = 20;
            this.textBoxI6FreqTolI3.Text = "0.5";
            this.textBoxI6FreqTolI3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyI6);
            this.textBoxI6FreqTolI3.Leave += new System.EventHandler(this.OnDefocusI6);
            // 
            // textBoxI6FreqTolI2
            // 
            this.textBoxI6FreqTolI2.Location = new System.Drawing.Point(661, 78);
            this.textBoxI6FreqTolI2.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6FreqTolI2.Name = "textBoxI6FreqTolI2";
            this.textBoxI6FreqTolI2.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6FreqTolI2.TabIndex = 19;
            this.textBoxI6FreqTolI2.Text = "0.5";
            this.textBoxI6FreqTolI2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyI6);
            this.textBoxI6FreqTolI2.Leave += new System.EventHandler(this.OnDefocusI6);
            // 
            // textBoxI6FreqTolI1
            // 
            this.textBoxI6FreqTolI1.Location = new System.Drawing.Point(661, 46);
            this.textBoxI6FreqTolI1.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6FreqTolI1.Name = "textBoxI6FreqTolI1";
            this.textBoxI6FreqTolI1.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6FreqTolI1.TabIndex = 18;
            this.textBoxI6FreqTolI1.Text = "0.5";
            this.textBoxI6FreqTolI1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyI6);
            this.textBoxI6FreqTolI1.Leave += new System.EventHandler(this.OnDefocusI6);
            // 
            // label168
            // 
            this.label168.AutoSize = true;
            this.label168.Location = new System.Drawing.Point(659, 26);
            this.label168.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label168.Name = "label168";
            this.label168.Size = new System.Drawing.Size(77, 17);
            this.label168.TabIndex = 26;
            this.label168.Text = "Freq Tol %";
            // 
            // textBoxI6MagTolI3
            // 
            this.textBoxI6MagTolI3.Location = new System.Drawing.Point(508, 110);
            this.textBoxI6MagTolI3.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6MagTolI3.Name = "textBoxI6MagTolI3";
            this.textBoxI6MagTolI3.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6MagTolI3.TabIndex = 20;
            this.textBoxI6MagTolI3.Text = "0.5";
            this.textBoxI6MagTolI3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyI6);
            this.textBoxI6MagTolI3.Leave += new System.EventHandler(this.OnDefocusI6);
            // 
            // textBoxI6MagTolI2
            // 
            this.textBoxI6MagTolI2.Location = new System.Drawing.Point(508, 78);
            this.textBoxI6MagTolI2.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6MagTolI2.Name = "textBoxI6MagTolI2";
            this.textBoxI6MagTolI2.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6MagTolI2.TabIndex = 19;
            this.textBoxI6MagTolI2.Text = "0.5";
            this.textBoxI6MagTolI2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyI6);
            this.textBoxI6MagTolI2.Leave += new System.EventHandler(this.OnDefocusI6);
            // 
            // textBoxI6MagTolI1
            // 
            this.textBoxI6MagTolI1.Location = new System.Drawing.Point(508, 46);
            this.textBoxI6MagTolI1.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6MagTolI1.Name = "textBoxI6MagTolI1";
            this.textBoxI6MagTolI1.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6MagTolI1.TabIndex = 18;
            this.textBoxI6MagTolI1.Text = "0.5";
            this.textBoxI6MagTolI1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyI6);
            this.textBoxI6MagTolI1.Leave += new System.EventHandler(this.OnDefocusI6);
            // 
            // label169
            // 
            this.label169.AutoSize = true;
            this.label169.Location = new System.Drawing.Point(504, 26);
            this.label169.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label169.Name = "label169";
            this.label169.Size = new System.Drawing.Size(75, 17);
            this.label169.TabIndex = 26;
            this.label169.Text = "Mag Tol %";
            // 
            // textBoxI6ResultI3
            // 
            this.textBoxI6ResultI3.Location = new System.Drawing.Point(736, 110);
            this.textBoxI6ResultI3.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6ResultI3.Name = "textBoxI6ResultI3";
            this.textBoxI6ResultI3.ReadOnly = true;
            this.textBoxI6ResultI3.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6ResultI3.TabIndex = 29;
            this.textBoxI6ResultI3.Text = "FAIL";
            // 
            // textBoxI6ResultI2
            // 
            this.textBoxI6ResultI2.Location = new System.Drawing.Point(736, 78);
            this.textBoxI6ResultI2.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6ResultI2.Name = "textBoxI6ResultI2";
            this.textBoxI6ResultI2.ReadOnly = true;
            this.textBoxI6ResultI2.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6ResultI2.TabIndex = 28;
            this.textBoxI6ResultI2.Text = "FAIL";
            // 
            // textBoxI6ResultI1
            // 
            this.textBoxI6ResultI1.Location = new System.Drawing.Point(736, 46);
            this.textBoxI6ResultI1.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6ResultI1.Name = "textBoxI6ResultI1";
            this.textBoxI6ResultI1.ReadOnly = true;
            this.textBoxI6ResultI1.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6ResultI1.TabIndex = 27;
            this.textBoxI6ResultI1.Text = "FAIL";
            // 
            // label167
            // 
            this.label167.AutoSize = true;
            this.label167.Location = new System.Drawing.Point(749, 26);
            this.label167.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label167.Name = "label167";
            this.label167.Size = new System.Drawing.Size(29, 17);
            this.label167.TabIndex = 35;
            this.label167.Text = "P/F";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.label207);
            this.groupBox10.Controls.Add(this.textBoxI6PhaseI1);
            this.groupBox10.Controls.Add(this.textBoxI6PhaseI2);
            this.groupBox10.Controls.Add(this.textBoxI6PhaseI3);
            this.groupBox10.Controls.Add(this.textBoxI6PhaseI4);
            this.groupBox10.Controls.Add(this.textBoxI6PhaseI5);
            this.groupBox10.Controls.Add(this.textBoxI6PhaseI6);
            this.groupBox10.Controls.Add(this.buttonI6Reset);
            this.groupBox10.Controls.Add(this.buttonDetectMuI6Ip);
            this.groupBox10.Controls.Add(this.label180);
            this.groupBox10.Controls.Add(this.textBoxMuI6Ip);
            this.groupBox10.Controls.Add(this.buttonI6Test);
            this.groupBox10.Controls.Add(this.label181);
            this.groupBox10.Controls.Add(this.label182);
            this.groupBox10.Controls.Add(this.textBoxI6PrimaryI1);
            this.groupBox10.Controls.Add(this.label183);
            this.groupBox10.Controls.Add(this.textBoxI6PrimaryI2);
            this.groupBox10.Controls.Add(this.textBoxI6PrimaryI3);
            this.groupBox10.Controls.Add(this.textBoxI6RatioI1);
            this.groupBox10.Controls.Add(this.textBoxI6PrimaryI4);
            this.groupBox10.Controls.Add(this.textBoxI6PrimaryI5);
            this.groupBox10.Controls.Add(this.textBoxI6RatioI2);
            this.groupBox10.Controls.Add(this.textBoxI6PrimaryI6);
            this.groupBox10.Controls.Add(this.textBoxI6FreqI1);
            this.groupBox10.Controls.Add(this.textBoxI6RatioI3);
            this.groupBox10.Controls.Add(this.textBoxI6FreqI2);
            this.groupBox10.Controls.Add(this.textBoxI6RatioI4);
            this.groupBox10.Controls.Add(this.textBoxI6FreqI3);
            this.groupBox10.Controls.Add(this.textBoxI6RatioI5);
            this.groupBox10.Controls.Add(this.textBoxI6FreqI4);
            this.groupBox10.Controls.Add(this.textBoxI6RatioI6);
            this.groupBox10.Controls.Add(this.textBoxI6FreqI5);
            this.groupBox10.Controls.Add(this.textBoxI6FreqI6);
            this.groupBox10.Controls.Add(this.label184);
            this.groupBox10.Controls.Add(this.textBoxI6MagI1);
            this.groupBox10.Controls.Add(this.textBoxI6MagI2);
            this.groupBox10.Controls.Add(this.label187);
            this.groupBox10.Controls.Add(this.textBoxI6MagI3);
            this.groupBox10.Controls.Add(this.label188);
            this.groupBox10.Controls.Add(this.textBoxI6MagI4);
            this.groupBox10.Controls.Add(this.label189);
            this.groupBox10.Controls.Add(this.textBoxI6MagI5);
            this.groupBox10.Controls.Add(this.label190);
            this.groupBox10.Controls.Add(this.textBoxI6MagI6);
            this.groupBox10.Controls.Add(this.label191);
            this.groupBox10.Controls.Add(this.label192);
            this.groupBox10.Location = new System.Drawing.Point(11, 7);
            this.groupBox10.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox10.Size = new System.Drawing.Size(453, 518);
            this.groupBox10.TabIndex = 28;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Analog Input into MU";
            // 
            // label207
            // 
            this.label207.AutoSize = true;
            this.label207.Location = new System.Drawing.Point(131, 32);
            this.label207.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label207.Name = "label207";
            this.label207.Size = new System.Drawing.Size(48, 17);
            this.label207.TabIndex = 38;
            this.label207.Text = "Phase";
            // 
            // textBoxI6PhaseI1
            // 
            this.textBoxI6PhaseI1.Location = new System.Drawing.Point(124, 52);
            this.textBoxI6PhaseI1.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6PhaseI1.Name = "textBoxI6PhaseI1";
            this.textBoxI6PhaseI1.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6PhaseI1.TabIndex = 32;
            this.textBoxI6PhaseI1.Text = "0.00";
            this.textBoxI6PhaseI1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyI6);
            this.textBoxI6PhaseI1.Leave += new System.EventHandler(this.OnDefocusI6);
            // 
            // textBoxI6PhaseI2
            // 
            this.textBoxI6PhaseI2.Location = new System.Drawing.Point(124, 84);
            this.textBoxI6PhaseI2.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6PhaseI2.Name = "textBoxI6PhaseI2";
            this.textBoxI6PhaseI2.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6PhaseI2.TabIndex = 33;
            this.textBoxI6PhaseI2.Text = "120.00";
            this.textBoxI6PhaseI2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyI6);
            this.textBoxI6PhaseI2.Leave += new System.EventHandler(this.OnDefocusI6);
            // 
            // textBoxI6PhaseI3
            // 
            this.textBoxI6PhaseI3.Location = new System.Drawing.Point(124, 116);
            this.textBoxI6PhaseI3.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6PhaseI3.Name = "textBoxI6PhaseI3";
            this.textBoxI6PhaseI3.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6PhaseI3.TabIndex = 34;
            this.textBoxI6PhaseI3.Text = "240.00";
            this.textBoxI6PhaseI3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyI6);
            this.textBoxI6PhaseI3.Leave += new System.EventHandler(this.OnDefocusI6);
            // 
            // textBoxI6PhaseI4
            // 
            this.textBoxI6PhaseI4.Location = new System.Drawing.Point(124, 148);
            this.textBoxI6PhaseI4.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6PhaseI4.Name = "textBoxI6PhaseI4";
            this.textBoxI6PhaseI4.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6PhaseI4.TabIndex = 35;
            this.textBoxI6PhaseI4.Text = "0.00";
            this.textBoxI6PhaseI4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyI6);
            this.textBoxI6PhaseI4.Leave += new System.EventHandler(this.OnDefocusI6);
            // 
            // textBoxI6PhaseI5
            // 
            this.textBoxI6PhaseI5.Location = new System.Drawing.Point(124, 180);
            this.textBoxI6PhaseI5.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6PhaseI5.Name = "textBoxI6PhaseI5";
            this.textBoxI6PhaseI5.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6PhaseI5.TabIndex = 36;
            this.textBoxI6PhaseI5.Text = "120.00";
            this.textBoxI6PhaseI5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyI6);
            this.textBoxI6PhaseI5.Leave += new System.EventHandler(this.OnDefocusI6);
            // 
            // textBoxI6PhaseI6
            // 
            this.textBoxI6PhaseI6.Location = new System.Drawing.Point(124, 212);
            this.textBoxI6PhaseI6.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6PhaseI6.Name = "textBoxI6PhaseI6";
            this.textBoxI6PhaseI6.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6PhaseI6.TabIndex = 37;
            this.textBoxI6PhaseI6.Text = "240.00";
            this.textBoxI6PhaseI6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyI6);
            this.textBoxI6PhaseI6.Leave += new System.EventHandler(this.OnDefocusI6);
            // 
            // buttonI6Reset
            // 
            this.buttonI6Reset.Location = new System.Drawing.Point(236, 389);
            this.buttonI6Reset.Margin = new System.Windows.Forms.Padding(4);
            this.buttonI6Reset.Name = "buttonI6Reset";
            this.buttonI6Reset.Size = new System.Drawing.Size(133, 47);
            this.buttonI6Reset.TabIndex = 31;
            this.buttonI6Reset.Text = "End Test";
            this.buttonI6Reset.UseVisualStyleBackColor = true;
            this.buttonI6Reset.Click += new System.EventHandler(this.buttonI6Reset_Click);
            // 
            // buttonDetectMuI6Ip
            // 
            this.buttonDetectMuI6Ip.Location = new System.Drawing.Point(148, 318);
            this.buttonDetectMuI6Ip.Margin = new System.Windows.Forms.Padding(4);
            this.buttonDetectMuI6Ip.Name = "buttonDetectMuI6Ip";
            this.buttonDetectMuI6Ip.Size = new System.Drawing.Size(147, 47);
            this.buttonDetectMuI6Ip.TabIndex = 30;
            this.buttonDetectMuI6Ip.Text = "Detect Test Set IP";
            this.buttonDetectMuI6Ip.UseVisualStyleBackColor = true;
            this.buttonDetectMuI6Ip.Click += new System.EventHandler(this.buttonDetectMuI6Ip_Click);
            // 
            // label180
            // 
            this.label180.AutoSize = true;
            this.label180.Location = new System.Drawing.Point(72, 279);
            this.label180.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label180.Name = "label180";
            this.label180.Size = new System.Drawing.Size(133, 17);
            this.label180.TabIndex = 29;
            this.label180.Text = "Test Set IP Address";
            // 
            // textBoxMuI6Ip
            // 
            this.textBoxMuI6Ip.Location = new System.Drawing.Point(215, 276);
            this.textBoxMuI6Ip.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxMuI6Ip.Name = "textBoxMuI6Ip";
            this.textBoxMuI6Ip.Size = new System.Drawing.Size(132, 22);
            this.textBoxMuI6Ip.TabIndex = 28;
            this.textBoxMuI6Ip.Text = "169.254.8.0";
            // 
            // buttonI6Test
            // 
            this.buttonI6Test.Location = new System.Drawing.Point(80, 389);
            this.buttonI6Test.Margin = new System.Windows.Forms.Padding(4);
            this.buttonI6Test.Name = "buttonI6Test";
            this.buttonI6Test.Size = new System.Drawing.Size(133, 47);
            this.buttonI6Test.TabIndex = 27;
            this.buttonI6Test.Text = "Test";
            this.buttonI6Test.UseVisualStyleBackColor = true;
            this.buttonI6Test.Click += new System.EventHandler(this.buttonI6Test_Click);
            // 
            // label181
            // 
            this.label181.AutoSize = true;
            this.label181.Location = new System.Drawing.Point(345, 32);
            this.label181.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label181.Name = "label181";
            this.label181.Size = new System.Drawing.Size(79, 17);
            this.label181.TabIndex = 26;
            this.label181.Text = "Primary (A)";
            // 
            // label182
            // 
            this.label182.AutoSize = true;
            this.label182.Location = new System.Drawing.Point(285, 32);
            this.label182.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label182.Name = "label182";
            this.label182.Size = new System.Drawing.Size(41, 17);
            this.label182.TabIndex = 26;
            this.label182.Text = "Ratio";
            // 
            // textBoxI6PrimaryI1
            // 
            this.textBoxI6PrimaryI1.Location = new System.Drawing.Point(348, 52);
            this.textBoxI6PrimaryI1.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6PrimaryI1.Name = "textBoxI6PrimaryI1";
            this.textBoxI6PrimaryI1.ReadOnly = true;
            this.textBoxI6PrimaryI1.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6PrimaryI1.TabIndex = 18;
            this.textBoxI6PrimaryI1.Text = "200.00";
            // 
            // label183
            // 
            this.label183.AutoSize = true;
            this.label183.Location = new System.Drawing.Point(200, 32);
            this.label183.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label183.Name = "label183";
            this.label183.Size = new System.Drawing.Size(68, 17);
            this.label183.TabIndex = 26;
            this.label183.Text = "Freq (Hz)";
            // 
            // textBoxI6PrimaryI2
            // 
            this.textBoxI6PrimaryI2.Location = new System.Drawing.Point(348, 84);
            this.textBoxI6PrimaryI2.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6PrimaryI2.Name = "textBoxI6PrimaryI2";
            this.textBoxI6PrimaryI2.ReadOnly = true;
            this.textBoxI6PrimaryI2.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6PrimaryI2.TabIndex = 19;
            this.textBoxI6PrimaryI2.Text = "200.00";
            // 
            // textBoxI6PrimaryI3
            // 
            this.textBoxI6PrimaryI3.Location = new System.Drawing.Point(348, 116);
            this.textBoxI6PrimaryI3.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6PrimaryI3.Name = "textBoxI6PrimaryI3";
            this.textBoxI6PrimaryI3.ReadOnly = true;
            this.textBoxI6PrimaryI3.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6PrimaryI3.TabIndex = 20;
            this.textBoxI6PrimaryI3.Text = "200.00";
            // 
            // textBoxI6RatioI1
            // 
            this.textBoxI6RatioI1.Location = new System.Drawing.Point(273, 52);
            this.textBoxI6RatioI1.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6RatioI1.Name = "textBoxI6RatioI1";
            this.textBoxI6RatioI1.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6RatioI1.TabIndex = 18;
            this.textBoxI6RatioI1.Text = "200";
            this.textBoxI6RatioI1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyI6);
            this.textBoxI6RatioI1.Leave += new System.EventHandler(this.OnDefocusI6);
            // 
            // textBoxI6PrimaryI4
            // 
            this.textBoxI6PrimaryI4.Location = new System.Drawing.Point(348, 148);
            this.textBoxI6PrimaryI4.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6PrimaryI4.Name = "textBoxI6PrimaryI4";
            this.textBoxI6PrimaryI4.ReadOnly = true;
            this.textBoxI6PrimaryI4.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6PrimaryI4.TabIndex = 21;
            this.textBoxI6PrimaryI4.Text = "200.00";
            // 
            // textBoxI6PrimaryI5
            // 
            this.textBoxI6PrimaryI5.Location = new System.Drawing.Point(348, 180);
            this.textBoxI6PrimaryI5.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6PrimaryI5.Name = "textBoxI6PrimaryI5";
            this.textBoxI6PrimaryI5.ReadOnly = true;
            this.textBoxI6PrimaryI5.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6PrimaryI5.TabIndex = 22;
            this.textBoxI6PrimaryI5.Text = "200.00";
            // 
            // textBoxI6RatioI2
            // 
            this.textBoxI6RatioI2.Location = new System.Drawing.Point(273, 84);
            this.textBoxI6RatioI2.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6RatioI2.Name = "textBoxI6RatioI2";
            this.textBoxI6RatioI2.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6RatioI2.TabIndex = 19;
            this.textBoxI6RatioI2.Text = "200";
            this.textBoxI6RatioI2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyI6);
            this.textBoxI6RatioI2.Leave += new System.EventHandler(this.OnDefocusI6);
            // 
            // textBoxI6PrimaryI6
            // 
            this.textBoxI6PrimaryI6.Location = new System.Drawing.Point(348, 212);
            this.textBoxI6PrimaryI6.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6PrimaryI6.Name = "textBoxI6PrimaryI6";
            this.textBoxI6PrimaryI6.ReadOnly = true;
            this.textBoxI6PrimaryI6.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6PrimaryI6.TabIndex = 23;
            this.textBoxI6PrimaryI6.Text = "200.00";
            // 
            // textBoxI6FreqI1
            // 
            this.textBoxI6FreqI1.Location = new System.Drawing.Point(199, 52);
            this.textBoxI6FreqI1.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6FreqI1.Name = "textBoxI6FreqI1";
            this.textBoxI6FreqI1.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6FreqI1.TabIndex = 18;
            this.textBoxI6FreqI1.Text = "60.000";
            this.textBoxI6FreqI1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyI6);
            this.textBoxI6FreqI1.Leave += new System.EventHandler(this.OnDefocusI6);
            // 
            // textBoxI6RatioI3
            // 
            this.textBoxI6RatioI3.Location = new System.Drawing.Point(273, 116);
            this.textBoxI6RatioI3.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6RatioI3.Name = "textBoxI6RatioI3";
            this.textBoxI6RatioI3.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6RatioI3.TabIndex = 20;
            this.textBoxI6RatioI3.Text = "200";
            this.textBoxI6RatioI3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyI6);
            this.textBoxI6RatioI3.Leave += new System.EventHandler(this.OnDefocusI6);
            // 
            // textBoxI6FreqI2
            // 
            this.textBoxI6FreqI2.Location = new System.Drawing.Point(199, 84);
            this.textBoxI6FreqI2.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6FreqI2.Name = "textBoxI6FreqI2";
            this.textBoxI6FreqI2.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6FreqI2.TabIndex = 19;
            this.textBoxI6FreqI2.Text = "60.000";
            this.textBoxI6FreqI2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyI6);
            this.textBoxI6FreqI2.Leave += new System.EventHandler(this.OnDefocusI6);
            // 
            // textBoxI6RatioI4
            // 
            this.textBoxI6RatioI4.Location = new System.Drawing.Point(273, 148);
            this.textBoxI6RatioI4.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6RatioI4.Name = "textBoxI6RatioI4";
            this.textBoxI6RatioI4.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6RatioI4.TabIndex = 21;
            this.textBoxI6RatioI4.Text = "200";
            this.textBoxI6RatioI4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyI6);
            this.textBoxI6RatioI4.Leave += new System.EventHandler(this.OnDefocusI6);
            // 
            // textBoxI6FreqI3
            // 
            this.textBoxI6FreqI3.Location = new System.Drawing.Point(199, 116);
            this.textBoxI6FreqI3.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6FreqI3.Name = "textBoxI6FreqI3";
            this.textBoxI6FreqI3.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6FreqI3.TabIndex = 20;
            this.textBoxI6FreqI3.Text = "60.000";
            this.textBoxI6FreqI3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyI6);
            this.textBoxI6FreqI3.Leave += new System.EventHandler(this.OnDefocusI6);
            // 
            // textBoxI6RatioI5
            // 
            this.textBoxI6RatioI5.Location = new System.Drawing.Point(273, 180);
            this.textBoxI6RatioI5.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6RatioI5.Name = "textBoxI6RatioI5";
            this.textBoxI6RatioI5.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6RatioI5.TabIndex = 22;
            this.textBoxI6RatioI5.Text = "200";
            this.textBoxI6RatioI5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyI6);
            this.textBoxI6RatioI5.Leave += new System.EventHandler(this.OnDefocusI6);
            // 
            // textBoxI6FreqI4
            // 
            this.textBoxI6FreqI4.Location = new System.Drawing.Point(199, 148);
            this.textBoxI6FreqI4.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6FreqI4.Name = "textBoxI6FreqI4";
            this.textBoxI6FreqI4.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6FreqI4.TabIndex = 21;
            this.textBoxI6FreqI4.Text = "60.000";
            this.textBoxI6FreqI4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyI6);
            this.textBoxI6FreqI4.Leave += new System.EventHandler(this.OnDefocusI6);
            // 
            // textBoxI6RatioI6
            // 
            this.textBoxI6RatioI6.Location = new System.Drawing.Point(273, 212);
            this.textBoxI6RatioI6.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6RatioI6.Name = "textBoxI6RatioI6";
            this.textBoxI6RatioI6.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6RatioI6.TabIndex = 23;
            this.textBoxI6RatioI6.Text = "200";
            this.textBoxI6RatioI6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyI6);
            this.textBoxI6RatioI6.Leave += new System.EventHandler(this.OnDefocusI6);
            // 
            // textBoxI6FreqI5
            // 
            this.textBoxI6FreqI5.Location = new System.Drawing.Point(199, 180);
            this.textBoxI6FreqI5.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6FreqI5.Name = "textBoxI6FreqI5";
            this.textBoxI6FreqI5.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6FreqI5.TabIndex = 22;
            this.textBoxI6FreqI5.Text = "60.000";
            this.textBoxI6FreqI5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyI6);
            this.textBoxI6FreqI5.Leave += new System.EventHandler(this.OnDefocusI6);
            // 
            // textBoxI6FreqI6
            // 
            this.textBoxI6FreqI6.Location = new System.Drawing.Point(199, 212);
            this.textBoxI6FreqI6.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6FreqI6.Name = "textBoxI6FreqI6";
            this.textBoxI6FreqI6.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6FreqI6.TabIndex = 23;
            this.textBoxI6FreqI6.Text = "60.000";
            this.textBoxI6FreqI6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyI6);
            this.textBoxI6FreqI6.Leave += new System.EventHandler(this.OnDefocusI6);
            // 
            // label184
            // 
            this.label184.AutoSize = true;
            this.label184.Location = new System.Drawing.Point(53, 32);
            this.label184.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label184.Name = "label184";
            this.label184.Size = new System.Drawing.Size(58, 17);
            this.label184.TabIndex = 17;
            this.label184.Text = "Mag (A)";
            // 
            // textBoxI6MagI1
            // 
            this.textBoxI6MagI1.Location = new System.Drawing.Point(49, 52);
            this.textBoxI6MagI1.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6MagI1.Name = "textBoxI6MagI1";
            this.textBoxI6MagI1.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6MagI1.TabIndex = 0;
            this.textBoxI6MagI1.Text = "1.0000";
            this.textBoxI6MagI1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyI6);
            this.textBoxI6MagI1.Leave += new System.EventHandler(this.OnDefocusI6);
            // 
            // textBoxI6MagI2
            // 
            this.textBoxI6MagI2.Location = new System.Drawing.Point(49, 84);
            this.textBoxI6MagI2.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6MagI2.Name = "textBoxI6MagI2";
            this.textBoxI6MagI2.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6MagI2.TabIndex = 1;
            this.textBoxI6MagI2.Text = "1.0000";
            this.textBoxI6MagI2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyI6);
            this.textBoxI6MagI2.Leave += new System.EventHandler(this.OnDefocusI6);
            // 
            // label187
            // 
            this.label187.AutoSize = true;
            this.label187.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label187.Location = new System.Drawing.Point(12, 215);
            this.label187.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label187.Name = "label187";
            this.label187.Size = new System.Drawing.Size(19, 17);
            this.label187.TabIndex = 13;
            this.label187.Text = "I6";
            // 
            // textBoxI6MagI3
            // 
            this.textBoxI6MagI3.Location = new System.Drawing.Point(49, 116);
            this.textBoxI6MagI3.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6MagI3.Name = "textBoxI6MagI3";
            this.textBoxI6MagI3.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6MagI3.TabIndex = 2;
            this.textBoxI6MagI3.Text = "1.0000";
            this.textBoxI6MagI3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyI6);
            this.textBoxI6MagI3.Leave += new System.EventHandler(this.OnDefocusI6);
            // 
            // label188
            // 
            this.label188.AutoSize = true;
            this.label188.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label188.Location = new System.Drawing.Point(12, 183);
            this.label188.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label188.Name = "label188";
            this.label188.Size = new System.Drawing.Size(19, 17);
            this.label188.TabIndex = 12;
            this.label188.Text = "I5";
            // 
            // textBoxI6MagI4
            // 
            this.textBoxI6MagI4.Location = new System.Drawing.Point(49, 148);
            this.textBoxI6MagI4.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6MagI4.Name = "textBoxI6MagI4";
            this.textBoxI6MagI4.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6MagI4.TabIndex = 3;
            this.textBoxI6MagI4.Text = "1.0000";
            this.textBoxI6MagI4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyI6);
            this.textBoxI6MagI4.Leave += new System.EventHandler(this.OnDefocusI6);
            // 
            // label189
            // 
            this.label189.AutoSize = true;
            this.label189.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label189.Location = new System.Drawing.Point(12, 151);
            this.label189.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label189.Name = "label189";
            this.label189.Size = new System.Drawing.Size(19, 17);
            this.label189.TabIndex = 11;
            this.label189.Text = "I4";
            // 
            // textBoxI6MagI5
            // 
            this.textBoxI6MagI5.Location = new System.Drawing.Point(49, 180);
            this.textBoxI6MagI5.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6MagI5.Name = "textBoxI6MagI5";
            this.textBoxI6MagI5.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6MagI5.TabIndex = 4;
            this.textBoxI6MagI5.Text = "1.0000";
            this.textBoxI6MagI5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyI6);
            this.textBoxI6MagI5.Leave += new System.EventHandler(this.OnDefocusI6);
            // 
            // label190
            // 
            this.label190.AutoSize = true;
            this.label190.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label190.Location = new System.Drawing.Point(12, 119);
            this.label190.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label190.Name = "label190";
            this.label190.Size = new System.Drawing.Size(19, 17);
            this.label190.TabIndex = 10;
            this.label190.Text = "I3";
            // 
            // textBoxI6MagI6
            // 
            this.textBoxI6MagI6.Location = new System.Drawing.Point(49, 212);
            this.textBoxI6MagI6.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxI6MagI6.Name = "textBoxI6MagI6";
            this.textBoxI6MagI6.Size = new System.Drawing.Size(65, 22);
            this.textBoxI6MagI6.TabIndex = 5;
            this.textBoxI6MagI6.Text = "1.0000";
            this.textBoxI6MagI6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKeyI6);
            this.textBoxI6MagI6.Leave += new System.EventHandler(this.OnDefocusI6);
            // 
            // label191
            // 
            this.label191.AutoSize = true;
            this.label191.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label191.Location = new System.Drawing.Point(12, 87);
            this.label191.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label191.Name = "label191";
            this.label191.Size = new System.Drawing.Size(19, 17);
            this.label191.TabIndex = 9;
            this.label191.Text = "I2";
            // 
            // label192
            // 
            this.label192.AutoSize = true;
            this.label192.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label192.Location = new System.Drawing.Point(12, 55);
            this.label192.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label192.Name = "label192";
            this.label192.Size = new System.Drawing.Size(19, 17);
            this.label192.TabIndex = 8;
            this.label192.Text = "I1";
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.groupBox13);
            this.tabPage6.Controls.Add(this.groupBox14);
            this.tabPage6.Location = new System.Drawing.Point(4, 25);
            this.tabPage6.Margin = new System.Windows.Forms.Padding(4);
        }
        #endregion
    }
}
