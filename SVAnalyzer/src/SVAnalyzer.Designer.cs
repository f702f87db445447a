using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace SVAnalyzer
{
    public partial class SVAnalyzer : Form
    {
        private void InitializeComponentPart9()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SVAnalyzer));
            label235.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label235.Location = new System.Drawing.Point(12, 119);
            label235.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label235.Name = "label235";
            label235.Size = new System.Drawing.Size(25, 17);
            label235.TabIndex = 10;
            label235.Text = "V3";
            // 
            // textBox410MeasI2
            // 
            this.textBox410MeasI2.Location = new System.Drawing.Point(49, 212);
            this.textBox410MeasI2.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410MeasI2.Name = "textBox410MeasI2";
            this.textBox410MeasI2.ReadOnly = true;
            this.textBox410MeasI2.Size = new System.Drawing.Size(65, 22);
            this.textBox410MeasI2.TabIndex = 5;
            this.textBox410MeasI2.Text = "0.0000";
            // 
            // label236
            // 
            label236.AutoSize = true;
            label236.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label236.Location = new System.Drawing.Point(12, 87);
            label236.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label236.Name = "label236";
            label236.Size = new System.Drawing.Size(25, 17);
            label236.TabIndex = 9;
            label236.Text = "V2";
            // 
            // textBox410MeasI3
            // 
            this.textBox410MeasI3.Location = new System.Drawing.Point(49, 244);
            this.textBox410MeasI3.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410MeasI3.Name = "textBox410MeasI3";
            this.textBox410MeasI3.ReadOnly = true;
            this.textBox410MeasI3.Size = new System.Drawing.Size(65, 22);
            this.textBox410MeasI3.TabIndex = 6;
            this.textBox410MeasI3.Text = "0.0000";
            // 
            // label237
            // 
            label237.AutoSize = true;
            label237.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label237.Location = new System.Drawing.Point(12, 55);
            label237.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label237.Name = "label237";
            label237.Size = new System.Drawing.Size(25, 17);
            label237.TabIndex = 8;
            label237.Text = "V1";
            // 
            // groupBox14
            // 
            groupBox14.Controls.Add(this.buttonQueryMeas);
            groupBox14.Controls.Add(label252);
            groupBox14.Controls.Add(this.textBox410MeasInputI4);
            groupBox14.Controls.Add(this.textBox410MeasInputV1);
            groupBox14.Controls.Add(this.textBox410MeasInputV2);
            groupBox14.Controls.Add(this.textBox410MeasInputV3);
            groupBox14.Controls.Add(this.textBox410MeasInputV4);
            groupBox14.Controls.Add(this.textBox410MeasInputI1);
            groupBox14.Controls.Add(this.textBox410MeasInputI2);
            groupBox14.Controls.Add(this.textBox410MeasInputI3);
            groupBox14.Controls.Add(label238);
            groupBox14.Controls.Add(this.textBox410PhaseI4);
            groupBox14.Controls.Add(this.textBox410PhaseV1);
            groupBox14.Controls.Add(this.textBox410PhaseV2);
            groupBox14.Controls.Add(this.textBox410PhaseV3);
            groupBox14.Controls.Add(this.textBox410PhaseV4);
            groupBox14.Controls.Add(this.textBox410PhaseI1);
            groupBox14.Controls.Add(this.textBox410PhaseI2);
            groupBox14.Controls.Add(this.textBox410PhaseI3);
            groupBox14.Controls.Add(this.button410EndTest);
            groupBox14.Controls.Add(this.button410DetectMuIp);
            groupBox14.Controls.Add(label239);
            groupBox14.Controls.Add(this.textBox410MuIp);
            groupBox14.Controls.Add(this.button410Test);
            groupBox14.Controls.Add(label240);
            groupBox14.Controls.Add(label241);
            groupBox14.Controls.Add(this.textBox410PriI4);
            groupBox14.Controls.Add(this.textBox410PriV1);
            groupBox14.Controls.Add(label242);
            groupBox14.Controls.Add(this.textBox410PriV2);
            groupBox14.Controls.Add(this.textBox410RatioI4);
            groupBox14.Controls.Add(this.textBox410PriV3);
            groupBox14.Controls.Add(this.textBox410RatioV1);
            groupBox14.Controls.Add(this.textBox410PriV4);
            groupBox14.Controls.Add(this.textBox410FreqI4);
            groupBox14.Controls.Add(this.textBox410PriI1);
            groupBox14.Controls.Add(this.textBox410RatioV2);
            groupBox14.Controls.Add(this.textBox410PriI2);
            groupBox14.Controls.Add(this.textBox410FreqV1);
            groupBox14.Controls.Add(this.textBox410PriI3);
            groupBox14.Controls.Add(this.textBox410RatioV3);
            groupBox14.Controls.Add(this.textBox410FreqV2);
            groupBox14.Controls.Add(this.textBox410RatioV4);
            groupBox14.Controls.Add(this.textBox410FreqV3);
            groupBox14.Controls.Add(this.textBox410RatioI1);
            groupBox14.Controls.Add(this.textBox410FreqV4);
            groupBox14.Controls.Add(this.textBox410RatioI2);
            groupBox14.Controls.Add(this.textBox410FreqI1);
            groupBox14.Controls.Add(this.textBox410RatioI3);
            groupBox14.Controls.Add(this.textBox410FreqI2);
            groupBox14.Controls.Add(this.textBox410FreqI3);
            groupBox14.Controls.Add(label243);
            groupBox14.Controls.Add(this.textBox410MagI4);
            groupBox14.Controls.Add(label244);
            groupBox14.Controls.Add(this.textBox410MagV1);
            groupBox14.Controls.Add(label245);
            groupBox14.Controls.Add(this.textBox410MagV2);
            groupBox14.Controls.Add(label246);
            groupBox14.Controls.Add(this.textBox410MagV3);
            groupBox14.Controls.Add(label247);
            groupBox14.Controls.Add(this.textBox410MagV4);
            groupBox14.Controls.Add(label248);
            groupBox14.Controls.Add(this.textBox410MagI1);
            groupBox14.Controls.Add(label249);
            groupBox14.Controls.Add(this.textBox410MagI2);
            groupBox14.Controls.Add(label250);
            groupBox14.Controls.Add(this.textBox410MagI3);
            groupBox14.Controls.Add(label251);
            groupBox14.Location = new System.Drawing.Point(11, 16);
            groupBox14.Margin = new System.Windows.Forms.Padding(4);
            groupBox14.Name = "groupBox14";
            groupBox14.Padding = new System.Windows.Forms.Padding(4);
            groupBox14.Size = new System.Drawing.Size(508, 518);
            groupBox14.TabIndex = 28;
            groupBox14.TabStop = false;
            groupBox14.Text = "Analog Input into MU";
            // 
            // buttonQueryMeas
            // 
            this.buttonQueryMeas.Location = new System.Drawing.Point(340, 450);
            this.buttonQueryMeas.Margin = new System.Windows.Forms.Padding(4);
            this.buttonQueryMeas.Name = "buttonQueryMeas";
            this.buttonQueryMeas.Size = new System.Drawing.Size(147, 47);
            this.buttonQueryMeas.TabIndex = 50;
            this.buttonQueryMeas.Text = "Query Measurements";
            this.buttonQueryMeas.UseVisualStyleBackColor = true;
            this.buttonQueryMeas.Click += new System.EventHandler(this.buttonQueryMeas_Click);
            // 
            // label252
            // 
            label252.AutoSize = true;
            label252.Location = new System.Drawing.Point(336, 32);
            label252.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label252.Name = "label252";
            label252.Size = new System.Drawing.Size(85, 17);
            label252.TabIndex = 49;
            label252.Text = "Meas (kV/A)";
            // 
            // textBox410MeasInputI4
            // 
            this.textBox410MeasInputI4.Location = new System.Drawing.Point(348, 276);
            this.textBox410MeasInputI4.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410MeasInputI4.Name = "textBox410MeasInputI4";
            this.textBox410MeasInputI4.ReadOnly = true;
            this.textBox410MeasInputI4.Size = new System.Drawing.Size(65, 22);
            this.textBox410MeasInputI4.TabIndex = 48;
            this.textBox410MeasInputI4.Text = "0.0000";
            // 
            // textBox410MeasInputV1
            // 
            this.textBox410MeasInputV1.Location = new System.Drawing.Point(348, 52);
            this.textBox410MeasInputV1.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410MeasInputV1.Name = "textBox410MeasInputV1";
            this.textBox410MeasInputV1.ReadOnly = true;
            this.textBox410MeasInputV1.Size = new System.Drawing.Size(65, 22);
            this.textBox410MeasInputV1.TabIndex = 41;
            this.textBox410MeasInputV1.Text = "0.0000";
            // 
            // textBox410MeasInputV2
            // 
            this.textBox410MeasInputV2.Location = new System.Drawing.Point(348, 84);
            this.textBox410MeasInputV2.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410MeasInputV2.Name = "textBox410MeasInputV2";
            this.textBox410MeasInputV2.ReadOnly = true;
            this.textBox410MeasInputV2.Size = new System.Drawing.Size(65, 22);
            this.textBox410MeasInputV2.TabIndex = 42;
            this.textBox410MeasInputV2.Text = "0.0000";
            // 
            // textBox410MeasInputV3
            // 
            this.textBox410MeasInputV3.Location = new System.Drawing.Point(348, 116);
            this.textBox410MeasInputV3.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410MeasInputV3.Name = "textBox410MeasInputV3";
            this.textBox410MeasInputV3.ReadOnly = true;
            this.textBox410MeasInputV3.Size = new System.Drawing.Size(65, 22);
            this.textBox410MeasInputV3.TabIndex = 43;
            this.textBox410MeasInputV3.Text = "0.0000";
            // 
            // textBox410MeasInputV4
            // 
            this.textBox410MeasInputV4.Location = new System.Drawing.Point(348, 148);
            this.textBox410MeasInputV4.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410MeasInputV4.Name = "textBox410MeasInputV4";
            this.textBox410MeasInputV4.ReadOnly = true;
            this.textBox410MeasInputV4.Size = new System.Drawing.Size(65, 22);
            this.textBox410MeasInputV4.TabIndex = 44;
            this.textBox410MeasInputV4.Text = "0.0000";
            // 
            // textBox410MeasInputI1
            // 
            this.textBox410MeasInputI1.Location = new System.Drawing.Point(348, 180);
            this.textBox410MeasInputI1.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410MeasInputI1.Name = "textBox410MeasInputI1";
            this.textBox410MeasInputI1.ReadOnly = true;
            this.textBox410MeasInputI1.Size = new System.Drawing.Size(65, 22);
            this.textBox410MeasInputI1.TabIndex = 45;
            this.textBox410MeasInputI1.Text = "0.0000";
            // 
            // textBox410MeasInputI2
            // 
            this.textBox410MeasInputI2.Location = new System.Drawing.Point(348, 212);
            this.textBox410MeasInputI2.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410MeasInputI2.Name = "textBox410MeasInputI2";
            this.textBox410MeasInputI2.ReadOnly = true;
            this.textBox410MeasInputI2.Size = new System.Drawing.Size(65, 22);
            this.textBox410MeasInputI2.TabIndex = 46;
            this.textBox410MeasInputI2.Text = "0.0000";
            // 
            // textBox410MeasInputI3
            // 
            this.textBox410MeasInputI3.Location = new System.Drawing.Point(348, 244);
            this.textBox410MeasInputI3.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410MeasInputI3.Name = "textBox410MeasInputI3";
            this.textBox410MeasInputI3.ReadOnly = true;
            this.textBox410MeasInputI3.Size = new System.Drawing.Size(65, 22);
            this.textBox410MeasInputI3.TabIndex = 47;
            this.textBox410MeasInputI3.Text = "0.0000";
            // 
            // label238
            // 
            label238.AutoSize = true;
            label238.Location = new System.Drawing.Point(131, 32);
            label238.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label238.Name = "label238";
            label238.Size = new System.Drawing.Size(48, 17);
            label238.TabIndex = 40;
            label238.Text = "Phase";
            // 
            // textBox410PhaseI4
            // 
            this.textBox410PhaseI4.Location = new System.Drawing.Point(124, 276);
            this.textBox410PhaseI4.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410PhaseI4.Name = "textBox410PhaseI4";
            this.textBox410PhaseI4.Size = new System.Drawing.Size(65, 22);
            this.textBox410PhaseI4.TabIndex = 39;
            this.textBox410PhaseI4.Text = "0.00";
            this.textBox410PhaseI4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKey410);
            this.textBox410PhaseI4.Leave += new System.EventHandler(this.OnDefocus410);
            // 
            // textBox410PhaseV1
            // 
            this.textBox410PhaseV1.Location = new System.Drawing.Point(124, 52);
            this.textBox410PhaseV1.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410PhaseV1.Name = "textBox410PhaseV1";
            this.textBox410PhaseV1.Size = new System.Drawing.Size(65, 22);
            this.textBox410PhaseV1.TabIndex = 32;
            this.textBox410PhaseV1.Text = "0.00";
            this.textBox410PhaseV1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKey410);
            this.textBox410PhaseV1.Leave += new System.EventHandler(this.OnDefocus410);
            // 
            // textBox410PhaseV2
            // 
            this.textBox410PhaseV2.Location = new System.Drawing.Point(124, 84);
            this.textBox410PhaseV2.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410PhaseV2.Name = "textBox410PhaseV2";
            this.textBox410PhaseV2.Size = new System.Drawing.Size(65, 22);
            this.textBox410PhaseV2.TabIndex = 33;
            this.textBox410PhaseV2.Text = "120.00";
            this.textBox410PhaseV2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKey410);
            this.textBox410PhaseV2.Leave += new System.EventHandler(this.OnDefocus410);
            // 
            // textBox410PhaseV3
            // 
            this.textBox410PhaseV3.Location = new System.Drawing.Point(124, 116);
            this.textBox410PhaseV3.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410PhaseV3.Name = "textBox410PhaseV3";
            this.textBox410PhaseV3.Size = new System.Drawing.Size(65, 22);
            this.textBox410PhaseV3.TabIndex = 34;
            this.textBox410PhaseV3.Text = "240.00";
            this.textBox410PhaseV3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKey410);
            this.textBox410PhaseV3.Leave += new System.EventHandler(this.OnDefocus410);
            // 
            // textBox410PhaseV4
            // 
            this.textBox410PhaseV4.Location = new System.Drawing.Point(124, 148);
            this.textBox410PhaseV4.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410PhaseV4.Name = "textBox410PhaseV4";
            this.textBox410PhaseV4.Size = new System.Drawing.Size(65, 22);
            this.textBox410PhaseV4.TabIndex = 35;
            this.textBox410PhaseV4.Text = "0.00";
            this.textBox410PhaseV4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKey410);
            this.textBox410PhaseV4.Leave += new System.EventHandler(this.OnDefocus410);
            // 
            // textBox410PhaseI1
            // 
            this.textBox410PhaseI1.Location = new System.Drawing.Point(124, 180);
            this.textBox410PhaseI1.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410PhaseI1.Name = "textBox410PhaseI1";
            this.textBox410PhaseI1.Size = new System.Drawing.Size(65, 22);
            this.textBox410PhaseI1.TabIndex = 36;
            this.textBox410PhaseI1.Text = "0.00";
            this.textBox410PhaseI1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKey410);
            this.textBox410PhaseI1.Leave += new System.EventHandler(this.OnDefocus410);
            // 
            // textBox410PhaseI2
            // 
            this.textBox410PhaseI2.Location = new System.Drawing.Point(124, 212);
            this.textBox410PhaseI2.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410PhaseI2.Name = "textBox410PhaseI2";
            this.textBox410PhaseI2.Size = new System.Drawing.Size(65, 22);
            this.textBox410PhaseI2.TabIndex = 37;
            this.textBox410PhaseI2.Text = "120.00";
            this.textBox410PhaseI2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKey410);
            this.textBox410PhaseI2.Leave += new System.EventHandler(this.OnDefocus410);
            // 
            // textBox410PhaseI3
            // 
            this.textBox410PhaseI3.Location = new System.Drawing.Point(124, 244);
            this.textBox410PhaseI3.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410PhaseI3.Name = "textBox410PhaseI3";
            this.textBox410PhaseI3.Size = new System.Drawing.Size(65, 22);
            this.textBox410PhaseI3.TabIndex = 38;
            this.textBox410PhaseI3.Text = "240.00";
            this.textBox410PhaseI3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKey410);
            this.textBox410PhaseI3.Leave += new System.EventHandler(this.OnDefocus410);
            // 
            // button410EndTest
            // 
            this.button410EndTest.Location = new System.Drawing.Point(180, 450);
            this.button410EndTest.Margin = new System.Windows.Forms.Padding(4);
            this.button410EndTest.Name = "button410EndTest";
            this.button410EndTest.Size = new System.Drawing.Size(133, 47);
            this.button410EndTest.TabIndex = 31;
            this.button410EndTest.Text = "End Test";
            this.button410EndTest.UseVisualStyleBackColor = true;
            this.button410EndTest.Click += new System.EventHandler(this.button410EndTest_Click);
            // 
            // button410DetectMuIp
            // 
            this.button410DetectMuIp.Location = new System.Drawing.Point(180, 379);
            this.button410DetectMuIp.Margin = new System.Windows.Forms.Padding(4);
            this.button410DetectMuIp.Name = "button410DetectMuIp";
            this.button410DetectMuIp.Size = new System.Drawing.Size(147, 47);
            this.button410DetectMuIp.TabIndex = 30;
            this.button410DetectMuIp.Text = "Detect Test Set IP";
            this.button410DetectMuIp.UseVisualStyleBackColor = true;
            this.button410DetectMuIp.Click += new System.EventHandler(this.button410DetectMuIp_Click);
            // 
            // label239
            // 
            label239.AutoSize = true;
            label239.Location = new System.Drawing.Point(105, 337);
            label239.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label239.Name = "label239";
            label239.Size = new System.Drawing.Size(133, 17);
            label239.TabIndex = 29;
            label239.Text = "Test Set IP Address";
            // 
            // textBox410MuIp
            // 
            this.textBox410MuIp.Location = new System.Drawing.Point(248, 334);
            this.textBox410MuIp.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410MuIp.Name = "textBox410MuIp";
            this.textBox410MuIp.Size = new System.Drawing.Size(132, 22);
            this.textBox410MuIp.TabIndex = 28;
            this.textBox410MuIp.Text = "169.254.8.0";
            // 
            // button410Test
            // 
            this.button410Test.Location = new System.Drawing.Point(17, 450);
            this.button410Test.Margin = new System.Windows.Forms.Padding(4);
            this.button410Test.Name = "button410Test";
            this.button410Test.Size = new System.Drawing.Size(133, 47);
            this.button410Test.TabIndex = 27;
            this.button410Test.Text = "Test";
            this.button410Test.UseVisualStyleBackColor = true;
            this.button410Test.Click += new System.EventHandler(this.button410Test_Click);
            // 
            // label240
            // 
            label240.AutoSize = true;
            label240.Location = new System.Drawing.Point(423, 32);
            label240.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label240.Name = "label240";
            label240.Size = new System.Drawing.Size(68, 17);
            label240.TabIndex = 26;
            label240.Text = "Pri (kV/A)";
            // 
            // label241
            // 
            label241.AutoSize = true;
            label241.Location = new System.Drawing.Point(285, 32);
            label241.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label241.Name = "label241";
            label241.Size = new System.Drawing.Size(41, 17);
            label241.TabIndex = 26;
            label241.Text = "Ratio";
            // 
            // textBox410PriI4
            // 
            this.textBox410PriI4.Location = new System.Drawing.Point(423, 276);
            this.textBox410PriI4.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410PriI4.Name = "textBox410PriI4";
            this.textBox410PriI4.ReadOnly = true;
            this.textBox410PriI4.Size = new System.Drawing.Size(65, 22);
            this.textBox410PriI4.TabIndex = 25;
            this.textBox410PriI4.Text = "200.00";
            // 
            // textBox410PriV1
            // 
            this.textBox410PriV1.Location = new System.Drawing.Point(423, 52);
            this.textBox410PriV1.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410PriV1.Name = "textBox410PriV1";
            this.textBox410PriV1.ReadOnly = true;
            this.textBox410PriV1.Size = new System.Drawing.Size(65, 22);
            this.textBox410PriV1.TabIndex = 18;
            this.textBox410PriV1.Text = "138.00";
            // 
            // label242
            // 
            label242.AutoSize = true;
            label242.Location = new System.Drawing.Point(200, 32);
            label242.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label242.Name = "label242";
            label242.Size = new System.Drawing.Size(68, 17);
            label242.TabIndex = 26;
            label242.Text = "Freq (Hz)";
            // 
            // textBox410PriV2
            // 
            this.textBox410PriV2.Location = new System.Drawing.Point(423, 84);
            this.textBox410PriV2.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410PriV2.Name = "textBox410PriV2";
            this.textBox410PriV2.ReadOnly = true;
            this.textBox410PriV2.Size = new System.Drawing.Size(65, 22);
            this.textBox410PriV2.TabIndex = 19;
            this.textBox410PriV2.Text = "138.00";
            // 
            // textBox410RatioI4
            // 
            this.textBox410RatioI4.Location = new System.Drawing.Point(273, 276);
            this.textBox410RatioI4.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410RatioI4.Name = "textBox410RatioI4";
            this.textBox410RatioI4.Size = new System.Drawing.Size(65, 22);
            this.textBox410RatioI4.TabIndex = 25;
            this.textBox410RatioI4.Text = "200";
            this.textBox410RatioI4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKey410);
            this.textBox410RatioI4.Leave += new System.EventHandler(this.OnDefocus410);
            // 
            // textBox410PriV3
            // 
            this.textBox410PriV3.Location = new System.Drawing.Point(423, 116);
            this.textBox410PriV3.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410PriV3.Name = "textBox410PriV3";
            this.textBox410PriV3.ReadOnly = true;
            this.textBox410PriV3.Size = new System.Drawing.Size(65, 22);
            this.textBox410PriV3.TabIndex = 20;
            this.textBox410PriV3.Text = "138.00";
            // 
            // textBox410RatioV1
            // 
            this.textBox410RatioV1.Location = new System.Drawing.Point(273, 52);
            this.textBox410RatioV1.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410RatioV1.Name = "textBox410RatioV1";
            this.textBox410RatioV1.Size = new System.Drawing.Size(65, 22);
            this.textBox410RatioV1.TabIndex = 18;
            this.textBox410RatioV1.Text = "2000";
            this.textBox410RatioV1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKey410);
            this.textBox410RatioV1.Leave += new System.EventHandler(this.OnDefocus410);
            // 
            // textBox410PriV4
            // 
            this.textBox410PriV4.Location = new System.Drawing.Point(423, 148);
            this.textBox410PriV4.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410PriV4.Name = "textBox410PriV4";
            this.textBox410PriV4.ReadOnly = true;
            this.textBox410PriV4.Size = new System.Drawing.Size(65, 22);
            this.textBox410PriV4.TabIndex = 21;
            this.textBox410PriV4.Text = "138.00";
            // 
            // textBox410FreqI4
            // 
            this.textBox410FreqI4.Location = new System.Drawing.Point(199, 276);
            this.textBox410FreqI4.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410FreqI4.Name = "textBox410FreqI4";
            this.textBox410FreqI4.Size = new System.Drawing.Size(65, 22);
            this.textBox410FreqI4.TabIndex = 25;
            this.textBox410FreqI4.Text = "60.000";
            this.textBox410FreqI4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKey410);
            this.textBox410FreqI4.Leave += new System.EventHandler(this.OnDefocus410);
            // 
            // textBox410PriI1
            // 
            this.textBox410PriI1.Location = new System.Drawing.Point(423, 180);
            this.textBox410PriI1.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410PriI1.Name = "textBox410PriI1";
            this.textBox410PriI1.ReadOnly = true;
            this.textBox410PriI1.Size = new System.Drawing.Size(65, 22);
            this.textBox410PriI1.TabIndex = 22;
            this.textBox410PriI1.Text = "200.00";
            // 
            // textBox410RatioV2
            // 
            this.textBox410RatioV2.Location = new System.Drawing.Point(273, 84);
            this.textBox410RatioV2.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410RatioV2.Name = "textBox410RatioV2";
            this.textBox410RatioV2.Size = new System.Drawing.Size(65, 22);
            this.textBox410RatioV2.TabIndex = 19;
            this.textBox410RatioV2.Text = "2000";
            this.textBox410RatioV2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKey410);
            this.textBox410RatioV2.Leave += new System.EventHandler(this.OnDefocus410);
            // 
            // textBox410PriI2
            // 
            this.textBox410PriI2.Location = new System.Drawing.Point(423, 212);
            this.textBox410PriI2.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410PriI2.Name = "textBox410PriI2";
            this.textBox410PriI2.ReadOnly = true;
            this.textBox410PriI2.Size = new System.Drawing.Size(65, 22);
            this.textBox410PriI2.TabIndex = 23;
            this.textBox410PriI2.Text = "200.00";
            // 
            // textBox410FreqV1
            // 
            this.textBox410FreqV1.Location = new System.Drawing.Point(199, 52);
            this.textBox410FreqV1.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410FreqV1.Name = "textBox410FreqV1";
            this.textBox410FreqV1.Size = new System.Drawing.Size(65, 22);
            this.textBox410FreqV1.TabIndex = 18;
            this.textBox410FreqV1.Text = "60.000";
            this.textBox410FreqV1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKey410);
            this.textBox410FreqV1.Leave += new System.EventHandler(this.OnDefocus410);
            // 
            // textBox410PriI3
            // 
            this.textBox410PriI3.Location = new System.Drawing.Point(423, 244);
            this.textBox410PriI3.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410PriI3.Name = "textBox410PriI3";
            this.textBox410PriI3.ReadOnly = true;
            this.textBox410PriI3.Size = new System.Drawing.Size(65, 22);
            this.textBox410PriI3.TabIndex = 24;
            this.textBox410PriI3.Text = "200.00";
            // 
            // textBox410RatioV3
            // 
            this.textBox410RatioV3.Location = new System.Drawing.Point(273, 116);
            this.textBox410RatioV3.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410RatioV3.Name = "textBox410RatioV3";
            this.textBox410RatioV3.Size = new System.Drawing.Size(65, 22);
            this.textBox410RatioV3.TabIndex = 20;
            this.textBox410RatioV3.Text = "2000";
            this.textBox410RatioV3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKey410);
            this.textBox410RatioV3.Leave += new System.EventHandler(this.OnDefocus410);
            // 
            // textBox410FreqV2
            // 
            this.textBox410FreqV2.Location = new System.Drawing.Point(199, 84);
            this.textBox410FreqV2.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410FreqV2.Name = "textBox410FreqV2";
            this.textBox410FreqV2.Size = new System.Drawing.Size(65, 22);
            this.textBox410FreqV2.TabIndex = 19;
            this.textBox410FreqV2.Text = "60.000";
            this.textBox410FreqV2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKey410);
            this.textBox410FreqV2.Leave += new System.EventHandler(this.OnDefocus410);
            // 
            // textBox410RatioV4
            // 
            this.textBox410RatioV4.Location = new System.Drawing.Point(273, 148);
            this.textBox410RatioV4.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410RatioV4.Name = "textBox410RatioV4";
            this.textBox410RatioV4.Size = new System.Drawing.Size(65, 22);
            this.textBox410RatioV4.TabIndex = 21;
            this.textBox410RatioV4.Text = "2000";
            this.textBox410RatioV4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKey410);
            this.textBox410RatioV4.Leave += new System.EventHandler(this.OnDefocus410);
            // 
            // textBox410FreqV3
            // 
            this.textBox410FreqV3.Location = new System.Drawing.Point(199, 116);
            this.textBox410FreqV3.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410FreqV3.Name = "textBox410FreqV3";
            this.textBox410FreqV3.Size = new System.Drawing.Size(65, 22);
            this.textBox410FreqV3.TabIndex = 20;
            this.textBox410FreqV3.Text = "60.000";
            this.textBox410FreqV3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKey410);
            this.textBox410FreqV3.Leave += new System.EventHandler(this.OnDefocus410);
            // 
            // textBox410RatioI1
            // 
            this.textBox410RatioI1.Location = new System.Drawing.Point(273, 180);
            this.textBox410RatioI1.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410RatioI1.Name = "textBox410RatioI1";
            this.textBox410RatioI1.Size = new System.Drawing.Size(65, 22);
            this.textBox410RatioI1.TabIndex = 22;
            this.textBox410RatioI1.Text = "200";
            this.textBox410RatioI1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKey410);
            this.textBox410RatioI1.Leave += new System.EventHandler(this.OnDefocus410);
            // 
            // textBox410FreqV4
            // 
            this.textBox410FreqV4.Location = new System.Drawing.Point(199, 148);
            this.textBox410FreqV4.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410FreqV4.Name = "textBox410FreqV4";
            this.textBox410FreqV4.Size = new System.Drawing.Size(65, 22);
            this.textBox410FreqV4.TabIndex = 21;
            this.textBox410FreqV4.Text = "60.000";
            this.textBox410FreqV4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKey410);
            this.textBox410FreqV4.Leave += new System.EventHandler(this.OnDefocus410);
            // 
            // textBox410RatioI2
            // 
            this.textBox410RatioI2.Location = new System.Drawing.Point(273, 212);
            this.textBox410RatioI2.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410RatioI2.Name = "textBox410RatioI2";
            this.textBox410RatioI2.Size = new System.Drawing.Size(65, 22);
            this.textBox410RatioI2.TabIndex = 23;
            this.textBox410RatioI2.Text = "200";
            this.textBox410RatioI2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKey410);
            this.textBox410RatioI2.Leave += new System.EventHandler(this.OnDefocus410);
            // 
            // textBox410FreqI1
            // 
            this.textBox410FreqI1.Location = new System.Drawing.Point(199, 180);
            this.textBox410FreqI1.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410FreqI1.Name = "textBox410FreqI1";
            this.textBox410FreqI1.Size = new System.Drawing.Size(65, 22);
            this.textBox410FreqI1.TabIndex = 22;
            this.textBox410FreqI1.Text = "60.000";
            this.textBox410FreqI1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKey410);
            this.textBox410FreqI1.Leave += new System.EventHandler(this.OnDefocus410);
            // 
            // textBox410RatioI3
            // 
            this.textBox410RatioI3.Location = new System.Drawing.Point(273, 244);
            this.textBox410RatioI3.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410RatioI3.Name = "textBox410RatioI3";
            this.textBox410RatioI3.Size = new System.Drawing.Size(65, 22);
            this.textBox410RatioI3.TabIndex = 24;
            this.textBox410RatioI3.Text = "200";
            this.textBox410RatioI3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKey410);
            this.textBox410RatioI3.Leave += new System.EventHandler(this.OnDefocus410);
            // 
            // textBox410FreqI2
            // 
            this.textBox410FreqI2.Location = new System.Drawing.Point(199, 212);
            this.textBox410FreqI2.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410FreqI2.Name = "textBox410FreqI2";
            this.textBox410FreqI2.Size = new System.Drawing.Size(65, 22);
            this.textBox410FreqI2.TabIndex = 23;
            this.textBox410FreqI2.Text = "60.000";
            this.textBox410FreqI2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKey410);
            this.textBox410FreqI2.Leave += new System.EventHandler(this.OnDefocus410);
            // 
            // textBox410FreqI3
            // 
            this.textBox410FreqI3.Location = new System.Drawing.Point(199, 244);
            this.textBox410FreqI3.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410FreqI3.Name = "textBox410FreqI3";
            this.textBox410FreqI3.Size = new System.Drawing.Size(65, 22);
            this.textBox410FreqI3.TabIndex = 24;
            this.textBox410FreqI3.Text = "60.000";
            this.textBox410FreqI3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKey410);
            this.textBox410FreqI3.Leave += new System.EventHandler(this.OnDefocus410);
            // 
            // label243
            // 
            label243.AutoSize = true;
            label243.Location = new System.Drawing.Point(47, 32);
            label243.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label243.Name = "label243";
            label243.Size = new System.Drawing.Size(71, 17);
            label243.TabIndex = 17;
            label243.Text = "Mag (V/A)";
            // 
            // textBox410MagI4
            // 
            this.textBox410MagI4.Location = new System.Drawing.Point(49, 276);
            this.textBox410MagI4.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410MagI4.Name = "textBox410MagI4";
            this.textBox410MagI4.Size = new System.Drawing.Size(65, 22);
            this.textBox410MagI4.TabIndex = 7;
            this.textBox410MagI4.Text = "1.0000";
            this.textBox410MagI4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKey410);
            this.textBox410MagI4.Leave += new System.EventHandler(this.OnDefocus410);
            // 
            // label244
            // 
            label244.AutoSize = true;
            label244.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label244.Location = new System.Drawing.Point(12, 279);
            label244.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label244.Name = "label244";
            label244.Size = new System.Drawing.Size(19, 17);
            label244.TabIndex = 15;
            label244.Text = "I4";
            // 
            // textBox410MagV1
            // 
            this.textBox410MagV1.Location = new System.Drawing.Point(49, 52);
            this.textBox410MagV1.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410MagV1.Name = "textBox410MagV1";
            this.textBox410MagV1.Size = new System.Drawing.Size(65, 22);
            this.textBox410MagV1.TabIndex = 0;
            this.textBox410MagV1.Text = "69.000";
            this.textBox410MagV1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKey410);
            this.textBox410MagV1.Leave += new System.EventHandler(this.OnDefocus410);
            // 
            // label245
            // 
            label245.AutoSize = true;
            label245.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label245.Location = new System.Drawing.Point(12, 247);
            label245.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label245.Name = "label245";
            label245.Size = new System.Drawing.Size(19, 17);
            label245.TabIndex = 14;
            label245.Text = "I3";
            // 
            // textBox410MagV2
            // 
            this.textBox410MagV2.Location = new System.Drawing.Point(49, 84);
            this.textBox410MagV2.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410MagV2.Name = "textBox410MagV2";
            this.textBox410MagV2.Size = new System.Drawing.Size(65, 22);
            this.textBox410MagV2.TabIndex = 1;
            this.textBox410MagV2.Text = "69.000";
            this.textBox410MagV2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKey410);
            this.textBox410MagV2.Leave += new System.EventHandler(this.OnDefocus410);
            // 
            // label246
            // 
            label246.AutoSize = true;
            label246.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label246.Location = new System.Drawing.Point(12, 215);
            label246.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label246.Name = "label246";
            label246.Size = new System.Drawing.Size(19, 17);
            label246.TabIndex = 13;
            label246.Text = "I2";
            // 
            // textBox410MagV3
            // 
            this.textBox410MagV3.Location = new System.Drawing.Point(49, 116);
            this.textBox410MagV3.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410MagV3.Name = "textBox410MagV3";
            this.textBox410MagV3.Size = new System.Drawing.Size(65, 22);
            this.textBox410MagV3.TabIndex = 2;
            this.textBox410MagV3.Text = "69.000";
            this.textBox410MagV3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKey410);
            this.textBox410MagV3.Leave += new System.EventHandler(this.OnDefocus410);
            // 
            // label247
            // 
            label247.AutoSize = true;
            label247.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label247.Location = new System.Drawing.Point(12, 183);
            label247.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label247.Name = "label247";
            label247.Size = new System.Drawing.Size(19, 17);
            label247.TabIndex = 12;
            label247.Text = "I1";
            // 
            // textBox410MagV4
            // 
            this.textBox410MagV4.Location = new System.Drawing.Point(49, 148);
            this.textBox410MagV4.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410MagV4.Name = "textBox410MagV4";
            this.textBox410MagV4.Size = new System.Drawing.Size(65, 22);
            this.textBox410MagV4.TabIndex = 3;
            this.textBox410MagV4.Text = "69.000";
            this.textBox410MagV4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKey410);
            this.textBox410MagV4.Leave += new System.EventHandler(this.OnDefocus410);
            // 
            // label248
            // 
            label248.AutoSize = true;
            label248.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label248.Location = new System.Drawing.Point(12, 151);
            label248.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label248.Name = "label248";
            label248.Size = new System.Drawing.Size(25, 17);
            label248.TabIndex = 11;
            label248.Text = "V4";
            // 
            // textBox410MagI1
            // 
            this.textBox410MagI1.Location = new System.Drawing.Point(49, 180);
            this.textBox410MagI1.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410MagI1.Name = "textBox410MagI1";
            this.textBox410MagI1.Size = new System.Drawing.Size(65, 22);
            this.textBox410MagI1.TabIndex = 4;
            this.textBox410MagI1.Text = "1.0000";
            this.textBox410MagI1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKey410);
            this.textBox410MagI1.Leave += new System.EventHandler(this.OnDefocus410);
            // 
            // label249
            // 
            label249.AutoSize = true;
            label249.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label249.Location = new System.Drawing.Point(12, 119);
            label249.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label249.Name = "label249";
            label249.Size = new System.Drawing.Size(25, 17);
            label249.TabIndex = 10;
            label249.Text = "V3";
            // 
            // textBox410MagI2
            // 
            this.textBox410MagI2.Location = new System.Drawing.Point(49, 212);
            this.textBox410MagI2.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410MagI2.Name = "textBox410MagI2";
            this.textBox410MagI2.Size = new System.Drawing.Size(65, 22);
            this.textBox410MagI2.TabIndex = 5;
            this.textBox410MagI2.Text = "1.0000";
            this.textBox410MagI2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKey410);
            this.textBox410MagI2.Leave += new System.EventHandler(this.OnDefocus410);
            // 
            // label250
            // 
            label250.AutoSize = true;
            label250.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label250.Location = new System.Drawing.Point(12, 87);
            label250.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label250.Name = "label250";
            label250.Size = new System.Drawing.Size(25, 17);
            label250.TabIndex = 9;
            label250.Text = "V2";
            // 
            // textBox410MagI3
            // 
            this.textBox410MagI3.Location = new System.Drawing.Point(49, 244);
            this.textBox410MagI3.Margin = new System.Windows.Forms.Padding(4);
            this.textBox410MagI3.Name = "textBox410MagI3";
            this.textBox410MagI3.Size = new System.Drawing.Size(65, 22);
            this.textBox410MagI3.TabIndex = 6;
            this.textBox410MagI3.Text = "1.0000";
            this.textBox410MagI3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EnterKey410);
            this.textBox410MagI3.Leave += new System.EventHandler(this.OnDefocus410);
            // 
            // label251
            // 
            label251.AutoSize = true;
            label251.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label251.Location = new System.Drawing.Point(12, 55);
            label251.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label251.Name = "label251";
            label251.Size = new System.Drawing.Size(25, 17);
            label251.TabIndex = 8;
            label251.Text = "V1";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteTabToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(150, 28);
            // 
            // deleteTabToolStripMenuItem
            // 
            this.deleteTabToolStripMenuItem.Name = "deleteTabToolStripMenuItem";
            this.deleteTabToolStripMenuItem.Size = new System.Drawing.Size(149, 24);
            this.deleteTabToolStripMenuItem.Text = "Delete Tab";
            this.deleteTabToolStripMenuItem.Click += new System.EventHandler(this.deleteTabToolStripMenuItem_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.copyToStream4ToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStripStreamSelection";
            this.contextMenuStrip2.Size = new System.Drawing.Size(196, 100);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(195, 24);
            this.toolStripMenuItem1.Text = "Copy To Stream 1";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(195, 24);
            this.toolStripMenuItem2.Text = "Copy To Stream 2";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(195, 24);
            this.toolStripMenuItem3.Text = "Copy To Stream 3";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // copyToStream4ToolStripMenuItem
            // 
            this.copyToStream4ToolStripMenuItem.Name = "copyToStream4ToolStripMenuItem";
            this.copyToStream4ToolStripMenuItem.Size = new System.Drawing.Size(195, 24);
            this.copyToStream4ToolStripMenuItem.Text = "Copy To Stream 4";
            this.copyToStream4ToolStripMenuItem.Click += new System.EventHandler(this.copyToStream4ToolStripMenuItem_Click);
            // 
            // streamTimer
            // 
            this.streamTimer.Interval = 2000;
            this.streamTimer.Tick += new System.EventHandler(this.stream_active_timeout);
            // 
            // exportReportDialog
            // 
            this.exportReportDialog.DefaultExt = "html";
            this.exportReportDialog.Filter = "MU Test Reports|*.html";
            // 
            // SVAnalyzer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1912, 657);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.tabCtrl);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "SVAnalyzer";
            this.Text = "Dalleno SV Analyzer";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SVAnalyzer_FormClosed);
            this.Load += new System.EventHandler(this.SVAnalyzer_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.contextMenuStripStreamSelection.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.groupBoxRecord.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SVchart)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SVInfo3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SVInfo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SVInfo1)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.radioPanel4.ResumeLayout(false);
            this.radioPanel4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.radioPanel3.ResumeLayout(false);
            this.radioPanel3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.radioPanel1.ResumeLayout(false);
            this.radioPanel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.radioPanel2.ResumeLayout(false);
            this.radioPanel2.PerformLayout();
            this.tabCtrl.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
