using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Tests.SVAnalyzerDialogs;
using Xunit;

namespace Tests.SVAnalyzerCore
{
    /// <summary>
    /// The SV Analyzer's own window jobs: the form and its menus, .sva sessions, SCL import into a
    /// tree tab and the copy into the configurator, the configurator's edits, Force Signal Sync,
    /// the channel map, the Debug toggle, About, and the capture-frequency rule.
    /// </summary>
    public class CoreJobsTests
    {
        private static string DataFile(string name, [CallerFilePath] string source = "")
        {
            return Path.Combine(Path.GetDirectoryName(source), "data", name);
        }

        /// <summary>Answers a Mono file dialog (open or save) with a path.</summary>
        private static bool AnswerFile(Form dialog, string path)
        {
            List<Control> all = new List<Control>();
            Stack<Control> todo = new Stack<Control>(dialog.Controls.Cast<Control>());
            while (todo.Count > 0)
            {
                Control c = todo.Pop();
                all.Add(c);
                foreach (Control child in c.Controls)
                    todo.Push(child);
            }
            all.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            all.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            return true;
        }

        /// <summary>
        /// Mono's file dialogs start in the last folder used (or ~/Desktop) and complain when it is
        /// gone; start them in the temp folder.
        /// </summary>
        private static void StartDialogsInTemp(SvUi ui)
        {
            foreach (string name in new[] { "openSCLFileDialog", "openFileDialog1", "saveFileDialog1" })
                ui.Get<FileDialog>(name).InitialDirectory = Path.GetTempPath();
        }

        private static CustomTabPageProbe ImportScl(SvUi ui)
        {
            StartDialogsInTemp(ui);
            ui.Run(() => SvUi.Click(ui.Get<ToolStripMenuItem>("importSCLFileToolStripMenuItem")),
                   dialog => AnswerFile(dialog, DataFile("sv_mu.scd")));
            Assert.Empty(ui.Messages);
            return new CustomTabPageProbe(ui.Ctl<TabControl>("tabCtrl").SelectedTab);
        }

        private sealed class CustomTabPageProbe
        {
            public readonly TabPage Page;
            public readonly TreeView Tree;
            public CustomTabPageProbe(TabPage page)
            {
                Assert.IsType<global::SVAnalyzer.CustomTabPage>(page);
                Page = page;
                Tree = ((global::SVAnalyzer.CustomTabPage)page).getTreeView();
            }
        }

        [Fact]
        public void Form_OpensWithSixTabsMenusAndStartState()
        {
            using (SvUi ui = new SvUi())
            {
                TabControl tabs = ui.Ctl<TabControl>("tabCtrl");
                Assert.Equal(new[] { "tabPage1", "tabPage2", "tabPage3", "tabPage4", "tabPage5", "tabPage6" },
                             tabs.TabPages.Cast<TabPage>().Select(p => p.Name).ToArray());
                ToolStripMenuItem file = ui.Get<ToolStripMenuItem>("fileToolStripMenuItem");
                Assert.Equal(new[] { "New", "Open", "Save", "Save As", "Exit" },
                             file.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
                Assert.Equal(4, ui.Get<MenuStrip>("menuStrip1").Items.Count);

                // Load: three streams, 60 Hz profile buffer, "No Mapping" everywhere, Lag, A and V
                Assert.Equal("3", global::SVAnalyzer.SVAnalyzer.GBL_Num_Streams);
                Assert.Equal(4800 * 5, ui.Form.GBL_SvData.mBufferLen);
                Assert.Equal(4, ui.Ctl<ComboBox>("comboSvData0").Items.Count);
                Assert.False(ui.Ctl<GroupBox>("groupBox6").Visible);
                Assert.Equal("Lag", ui.Ctl<ComboBox>("phaseAngleCB").Text);
                Assert.Equal(3, ui.Ctl<TreeView>("treeViewStreamVisibility").Nodes.Count);
                Assert.Equal("Stream1", ui.Ctl<Label>("lblSvName1").Text);
                Assert.Same(ui.Ctl<TextBox>("txtMac3"), ui.SvConfig(3, "mTxtMac"));
            }
        }

        [Fact]
        public void New_AsksFirstAndCancelKeepsTheSession()
        {
            using (SvUi ui = new SvUi())
            {
                ui.Ctl<TextBox>("txtSvId0").Text = "KEEP_ME";
                ui.MessageAnswer = DialogResult.Cancel;
                ui.Run(() => SvUi.Click(ui.Get<ToolStripButton>("toolStrip_new")));
                Assert.Single(ui.Messages);
                Assert.StartsWith("All unsaved progress will be lost", ui.Messages[0]);
                Assert.False(ui.Form.IsDisposed);
                Assert.Equal("KEEP_ME", ui.Ctl<TextBox>("txtSvId0").Text);
            }
        }

        [Fact]
        public void SaveAsThenOpen_RestoresFourStreamSettings()
        {
            string path = Path.Combine(Path.GetTempPath(), "session_" + Guid.NewGuid().ToString("N") + ".sva");
            try
            {
                using (SvUi ui = new SvUi())
                {
                    StartDialogsInTemp(ui);
                    global::SVAnalyzer.SVAnalyzer.GBL_Num_Streams = "4";
                    ui.Call("setStreamMappingComboBoxes", "4");
                    ui.Ctl<TextBox>("txtMac3").Text = "01-0C-CD-04-00-44";
                    ui.Ctl<TextBox>("txtIp").Text = "127.0.0.1";
                    ui.Ctl<ComboBox>("comboSvData3").SelectedIndex = 4;
                    ui.Ctl<RadioButton>("stream4SyncRB1").Checked = true;
                    ui.Ctl<ComboBox>("phaseAngleCB").SelectedIndex = 0;
                    ui.Get<Series[,]>("GBL_Series")[1, 2].Color = Color.FromArgb(255, 1, 2, 3);
                    ui.Ctl<ComboBox>("currentunits").SelectedIndex = 2;
                    ui.Call("currentunits_SelectionChangeCommitted", null, EventArgs.Empty);
                    ui.Ctl<ComboBox>("voltageunits").SelectedIndex = 0;
                    ui.Call("voltageunits_SelectionChangeCommitted", null, EventArgs.Empty);

                    ui.Run(() => SvUi.Click(ui.Get<ToolStripMenuItem>("saveAsToolStripMenuItem")), d => AnswerFile(d, path));
                    Assert.Empty(ui.Messages);
                    Assert.Contains("<numStreams>4</numStreams>", File.ReadAllText(path));

                    // Change everything, then a plain Save to another state is not wanted: open restores
                    ui.Ctl<TextBox>("txtMac3").Text = "changed";
                    ui.Ctl<TextBox>("txtIp").Text = "10.1.1.1";
                    ui.Ctl<RadioButton>("stream4SyncRB0").Checked = true;
                    ui.Ctl<ComboBox>("phaseAngleCB").SelectedIndex = 1;
                    ui.Ctl<ComboBox>("currentunits").SelectedIndex = 1;
                    ui.Call("currentunits_SelectionChangeCommitted", null, EventArgs.Empty);
                    ui.Ctl<ComboBox>("voltageunits").SelectedIndex = 1;
                    ui.Call("voltageunits_SelectionChangeCommitted", null, EventArgs.Empty);
                    global::SVAnalyzer.SVAnalyzer.GBL_Num_Streams = "3";
                    ui.Call("setStreamMappingComboBoxes", "3");

                    ui.Run(() => SvUi.Click(ui.Get<ToolStripMenuItem>("openToolStripMenuItem")), d => AnswerFile(d, path));
                    Assert.Empty(ui.Messages);
                    Assert.Equal("4", global::SVAnalyzer.SVAnalyzer.GBL_Num_Streams);
                    Assert.Equal("01-0C-CD-04-00-44", ui.Ctl<TextBox>("txtMac3").Text);
                    Assert.Equal("127.0.0.1", ui.Ctl<TextBox>("txtIp").Text);
                    Assert.Equal(4, ui.Ctl<ComboBox>("comboSvData3").SelectedIndex);
                    Assert.True(ui.Ctl<RadioButton>("stream4SyncRB1").Checked);
                    Assert.Equal("Lead", ui.Ctl<ComboBox>("phaseAngleCB").Text);
                    // kA and mV, shown and applied
                    Assert.Equal("kA", ui.Ctl<ComboBox>("currentunits").Text);
                    Assert.Equal(0.001, ui.Get<double>("mCScaleFactor"));
                    Assert.Equal(1000.0, ui.Get<double>("mVScaleFactor"));
                    Assert.Equal(Color.FromArgb(255, 1, 2, 3).ToArgb(), ui.Get<Series[,]>("GBL_Series")[1, 2].Color.ToArgb());

                    // Save now writes to the opened file without asking
                    ui.Ctl<TextBox>("txtSvId3").Text = "SAVED_AGAIN";
                    ui.Run(() => SvUi.Click(ui.Get<ToolStripMenuItem>("saveToolStripMenuItem")));
                    Assert.Empty(ui.Dialogs);
                    Assert.Contains("SAVED_AGAIN", File.ReadAllText(path));

                    // A file with three stream configs loads, and stream 4 keeps its sync
                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                    doc.Load(path);
                    System.Xml.XmlNode configs = doc.SelectSingleNode("//SvConfig");
                    configs.RemoveChild(configs.LastChild);
                    doc.Save(path);
                    ui.Ctl<RadioButton>("stream4SyncRB0").Checked = true;
                    ui.Run(() => SvUi.Click(ui.Get<ToolStripMenuItem>("openToolStripMenuItem")), d => AnswerFile(d, path));
                    Assert.Empty(ui.Messages);
                    Assert.True(ui.Ctl<RadioButton>("stream4SyncRB0").Checked);
                }
            }
            finally
            {
                global::SVAnalyzer.SVAnalyzer.GBL_Num_Streams = "3";
                File.Delete(path);
            }
        }

        [Fact]
        public void Exit_ClosesTheWindow()
        {
            using (SvUi ui = new SvUi())
            {
                ui.Run(() => SvUi.Click(ui.Get<ToolStripMenuItem>("exitToolStripMenuItem")));
                Application.DoEvents();
                Assert.True(ui.Form.IsDisposed || !ui.Form.Visible);
                Assert.False(ui.Get<Timer>("timer1").Enabled);
            }
        }

        [Fact]
        public void SclImport_ShowsStreamTreeAndCopiesIntoStream1()
        {
            using (SvUi ui = new SvUi())
            {
                CustomTabPageProbe tab = ImportScl(ui);
                Assert.Equal(7, ui.Ctl<TabControl>("tabCtrl").TabPages.Count);
                Assert.Equal(new[] { "MSVCB01 Sampling Rate = 80 @ 50Hz - 4000", "MSVCB01 Sampling Rate = 80 @ 60Hz - 4800" },
                             tab.Tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
                TreeNode stream = tab.Tree.Nodes[1];
                Assert.Equal("MAC: 01-0C-CD-04-00-21", stream.Nodes[0].Text);
                Assert.Equal("APP ID (hex): 4001", stream.Nodes[3].Text);
                Assert.Equal("ASDU[2] - PhsMeas1", stream.Nodes[7].Text);
                Assert.Equal("TCTR - Amp - instMag.i Q01.A.MU01.MU.TCTR.1", stream.Nodes[7].Nodes[0].Text);

                // Right-click the 60 Hz stream and copy it to stream 1 (Mono leaves the menu's
                // SourceControl unset, as for a real right-click)
                ContextMenuStrip menu = ui.Get<ContextMenuStrip>("contextMenuStrip2");
                Assert.Null(menu.SourceControl);
                menu.Show(tab.Tree, new Point(stream.Bounds.Left + 2, stream.Bounds.Top + 2));
                Application.DoEvents();
                ui.Run(() => SvUi.Click(ui.Get<ToolStripMenuItem>("toolStripMenuItem1")));
                menu.Close();
                Assert.Empty(ui.Messages);
                Assert.Equal("01-0C-CD-04-00-21", ui.Ctl<TextBox>("txtMac0").Text);
                Assert.Equal("4001", ui.Ctl<TextBox>("txtAppId0").Text);
                Assert.Equal("MU01_SV01", ui.Ctl<TextBox>("txtSvId0").Text);
                Assert.Equal("3", ui.Ctl<TextBox>("txtCrev0").Text);
                Assert.Equal("4800", ui.Ctl<TextBox>("txtSRate0").Text);
                Assert.Equal("4", ui.Ctl<TextBox>("txtVlanPri0").Text);
                // The SCL's VLAN-ID is hex 064; the box takes hex
                Assert.Equal("064", ui.Ctl<TextBox>("txtVlanId0").Text);
                Assert.Equal("(100)", ui.Ctl<Label>("strm1IdHexLbl").Text);
            }
        }

        [Fact]
        public void DeleteTab_RemovesAnSclTabButNotABuiltInOne()
        {
            using (SvUi ui = new SvUi())
            {
                TabControl tabs = ui.Ctl<TabControl>("tabCtrl");
                CustomTabPageProbe tab = ImportScl(ui);
                Assert.Equal(7, tabs.TabPages.Count);
                SvUi.Click(ui.Get<ToolStripMenuItem>("deleteSelectedTabToolStripMenuItem"));
                Assert.Equal(6, tabs.TabPages.Count);
                Assert.True(tab.Page.IsDisposed);

                tabs.SelectedIndex = 0;
                SvUi.Click(ui.Get<ToolStripMenuItem>("deleteSelectedTabToolStripMenuItem"));
                Assert.Equal(6, tabs.TabPages.Count);
            }
        }

        [Fact]
        public void ConfiguratorEdits_FilterKeysAndShowDecimalVlan()
        {
            using (SvUi ui = new SvUi())
            {
                TextBox vlan = ui.Ctl<TextBox>("txtVlanId1");
                Assert.False(SvUi.KeyPress(vlan, 'a'));
                Assert.True(SvUi.KeyPress(vlan, 'G'));
                TextBox pri = ui.Ctl<TextBox>("txtVlanPri1");
                Assert.False(SvUi.KeyPress(pri, '7'));
                Assert.True(SvUi.KeyPress(pri, '8'));

                vlan.Text = "1F";
                SvUi.Leave(vlan);
                Assert.Equal("(31)", ui.Ctl<Label>("strm2IdHexLbl").Text);
            }
        }

        [Fact]
        public void ForceSignalSync_SetsEachStreamsSync()
        {
            using (SvUi ui = new SvUi())
            {
                ui.Ctl<RadioButton>("stream1SyncRB1").Checked = true;
                ui.Ctl<RadioButton>("stream4SyncRB1").Checked = true;
                Assert.Equal(1, ui.SvConfig(0, "mSync"));
                Assert.Equal(1, ui.SvConfig(3, "mSync"));
                Assert.Equal(1, ui.Get<int>("mStream4Sync"));

                ui.Ctl<RadioButton>("stream4SyncRB0").Checked = true;
                Assert.Equal(0, ui.SvConfig(3, "mSync"));
            }
        }

        [Fact]
        public void ChannelMap_StoresChoicesAndFourStreamLayout()
        {
            using (SvUi ui = new SvUi())
            {
                ui.Ctl<ComboBox>("comboSvData1").SelectedIndex = 3;
                Assert.Equal(3, ui.Get<int[]>("Mapping")[1]);
                Assert.True((bool)ui.Call("stream2Active"));
                Assert.False((bool)ui.Call("stream1Active"));

                global::SVAnalyzer.SVAnalyzer.GBL_Num_Streams = "4";
                try
                {
                    ui.Call("setStreamMappingComboBoxes", "4");
                    Assert.Equal(new[] { 0, 0, 0, 0 }, ui.Get<int[]>("Mapping"));
                    Assert.Equal(5, ui.Ctl<ComboBox>("comboSvData3").Items.Count);
                    Assert.True(ui.Ctl<GroupBox>("groupBox6").Visible);
                    ui.Ctl<ComboBox>("comboSvData3").SelectedIndex = 4;
                    Assert.Equal(4, ui.Get<int[]>("Mapping")[3]);
                }
                finally
                {
                    global::SVAnalyzer.SVAnalyzer.GBL_Num_Streams = "3";
                }
            }
        }

        [Fact]
        public void DebugToggle_ShowsAndHidesMissedPacketCounters()
        {
            using (SvUi ui = new SvUi())
            {
                ui.Ctl<TabControl>("tabCtrl").SelectedIndex = 1;
                Application.DoEvents();
                Label missed = ui.Ctl<Label>("labelStream1MissedPackets");
                Assert.False(missed.Visible);
                ToolStripMenuItem debug = ui.Get<ToolStripMenuItem>("toolStripMenuItem4");
                debug.PerformClick();
                Assert.True(debug.Checked);
                Assert.True(missed.Visible);
                debug.PerformClick();
                Assert.False(debug.Checked);
                Assert.False(missed.Visible);
            }
        }

        [Fact]
        public void About_ShowsProductAndVersion()
        {
            using (SvUi ui = new SvUi())
            {
                ui.MessageAnswer = DialogResult.OK;
                ui.Run(() => SvUi.Click(ui.Get<ToolStripMenuItem>("aboutToolStripMenuItem")));
                Assert.Single(ui.Messages);
                Assert.StartsWith("Dalleno SV Analyzer\nVersion: ", ui.Messages[0]);
                Assert.Contains("Build Date:", ui.Messages[0]);
            }
        }

        /// <summary>
        /// A sample counter past 4800 is a packet-based profile: the hidden combo gets a third
        /// item with that rate, and the data buffer is rebuilt from it.
        /// </summary>
        [Fact]
        public void CaptureFrequency_OtherRateBecomesThirdProfile()
        {
            using (SvUi ui = new SvUi())
            {
                ui.Set("mFrequencyHz", 4801);
                ui.Call("setCaptureFrequency", 4801);
                ComboBox freq = ui.Ctl<ComboBox>("CaptureFreqComboBox");
                Assert.Equal(2, freq.SelectedIndex);
                Assert.Equal("4801", freq.Items[2]);
                Assert.Equal(4801 * 5, ui.Form.GBL_SvData.mBufferLen);

                // Detection stores the new rate before asking for its profile
                ui.Set("mFrequencyHz", 50);
                ui.Call("setCaptureFrequency", 50);
                Assert.Equal(1, freq.SelectedIndex);
                Assert.Equal("50Hz Profile (4000 Samples Per Second)", ui.Ctl<Label>("captureFreqLbl").Text);
                Assert.Equal(4000 * 5, ui.Form.GBL_SvData.mBufferLen);

                // A settings file saved at 50 Hz, opened after a packet-based profile
                string path = Path.Combine(Path.GetTempPath(), "freq_" + Guid.NewGuid().ToString("N") + ".sva");
                try
                {
                    StartDialogsInTemp(ui);
                    ui.Run(() => SvUi.Click(ui.Get<ToolStripMenuItem>("saveAsToolStripMenuItem")), d => AnswerFile(d, path));
                    ui.Set("mFrequencyHz", 4801);
                    ui.Call("setCaptureFrequency", 4801);
                    ui.Run(() => SvUi.Click(ui.Get<ToolStripMenuItem>("openToolStripMenuItem")), d => AnswerFile(d, path));
                    Assert.Equal(1, freq.SelectedIndex);
                    Assert.Equal(4000 * 5, ui.Form.GBL_SvData.mBufferLen);
                }
                finally { File.Delete(path); }
            }
        }

        /// <summary>
        /// Tab 4: a phase error across 0 degrees (359 applied, 1 measured) is 2 degrees, so it
        /// passes a 3 degree tolerance while the raw difference is shown.
        /// </summary>
        [Fact]
        public void ReportTab_PhaseErrorWrapsAroundZero()
        {
            using (SvUi ui = new SvUi())
            {
                ui.Ctl<TextBox>("textBoxPriV1").Text = "138.00";
                ui.Ctl<TextBox>("textBoxMeasV1").Text = "138.00";
                ui.Ctl<TextBox>("textBoxFreqV1").Text = "60.000";
                ui.Ctl<TextBox>("textBoxFreqMeasV1").Text = "60.000";
                ui.Ctl<TextBox>("textBoxPhaseV1").Text = "359";
                ui.Ctl<TextBox>("textBoxPhaseMeasV1").Text = "1";
                ui.Ctl<TextBox>("textBoxPhaseTolV1").Text = "3";
                ui.Call("calculateTolerances");
                Assert.Equal("PASS", ui.Ctl<TextBox>("textBoxResultV1").Text);

                ui.Ctl<TextBox>("textBoxPhaseMeasV1").Text = "5";
                ui.Call("calculateTolerances");
                Assert.Equal("FAIL", ui.Ctl<TextBox>("textBoxResultV1").Text);
            }
        }
    }
}
