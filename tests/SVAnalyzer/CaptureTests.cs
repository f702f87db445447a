using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;
using SvForm = global::SVAnalyzer.SVAnalyzer;
using Stream = Tests.SVAnalyzer.SvFrameBuilder.Stream;

namespace Tests.SVAnalyzer
{
    /// <summary>
    /// The capture jobs of SVAnalyzer (snapshot, viewer, recording, COMTRADE) as the form runs
    /// them: frames written on "lo" are captured by the form (interface "lo", run as root) and go
    /// through timer1 into the displays.
    /// </summary>
    public class CaptureTests
    {
        #region Helpers
        private static object Member(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (f != null)
                    return f.GetValue(o);
                PropertyInfo p = t.GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (p != null)
                    return p.GetValue(o);
            }
            throw new MissingMemberException(name);
        }

        private static T Get<T>(object o, string name)
        {
            return (T)Member(o, name);
        }

        private static object Call(object o, string name, params object[] args)
        {
            MethodInfo m = o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return m.Invoke(o, args);
        }

        private static void Click(SvForm f, string handler)
        {
            Call(f, handler, f, EventArgs.Empty);
        }

        private static string Text(SvForm f, string control)
        {
            return Get<Control>(f, control).Text;
        }

        /// <summary>Runs the message loop (timers included) until cond holds or ms pass.</summary>
        private static bool PumpUntil(Func<bool> cond, int ms)
        {
            var sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                if (cond())
                    return true;
                Thread.Sleep(5);
            }
            Application.DoEvents();
            return cond();
        }

        private static Stream NewStream(string svId, int mac, double freq = 50)
        {
            var s = new Stream { SvId = svId, Dst = SvFrameBuilder.Mac(mac), Freq = freq, SamplesPerSecond = (int)(freq * 80) };
            double[] ph = { 0, -120, 120 };
            for (int c = 0; c < 3; c++)
            {
                s.Rms[c] = c + 1;            // I1-I3: 1, 2, 3 A
                s.PhaseDeg[c] = ph[c];
                s.Rms[c + 4] = 60000;        // V1-V3: 60 kV
                s.PhaseDeg[c + 4] = ph[c];
            }
            return s;
        }

        private static int PktCount()
        {
            return SvForm.GBL_PktCount;
        }

        /// <summary>
        /// Shows a form on the snapshot tab and starts capturing on "lo" with stream 1 mapped (so
        /// Start asks nothing); with a level, a trigger on stream 1's I1 is armed first.
        /// </summary>
        private static SvForm StartOnLo(string triggerLevel = null)
        {
            var f = new SvForm();
            f.Show();
            Application.DoEvents();
            Get<ComboBox>(f, "comboIntf").SelectedItem = "lo";
            Get<ComboBox>(f, "comboSvData0").SelectedIndex = 1;
            // The snapshot tab is the one refreshed while capturing
            Get<TabControl>(f, "tabCtrl").SelectedTab = Get<TabPage>(f, "tabPage2");
            if (triggerLevel != null)
                ArmTrigger(f, triggerLevel);
            Click(f, "cmdStart_Click");
            Assert.True(Get<bool>(f, "mbIsCapturing"));
            return f;
        }

        /// <summary>
        /// A 50 Hz counter wrap on stream s alone, so the form detects the profile (which rebuilds
        /// its buffers) before the streams of the test take their slots.
        /// </summary>
        private static void Detect50Hz(SvForm f, SvFrameBuilder tx, Stream s)
        {
            tx.Send(3990, 12, new[] { s });
            Assert.True(PumpUntil(() => Text(f, "captureFreqLbl") == "50Hz Profile (4000 Samples Per Second)", 3000));
            Thread.Sleep(100);
            PumpUntil(() => false, 300);
        }

        /// <summary>Trigger on stream 1, I1 above the level (A rms), 1 second after it is crossed.</summary>
        private static void ArmTrigger(SvForm f, string level)
        {
            Get<CheckBox>(f, "useTriggerToggle").Checked = true;
            Get<ComboBox>(f, "TriggerStreamCB").SelectedIndex = 0;
            Get<ComboBox>(f, "TriggerChannelTypeCB").SelectedItem = "I";
            Get<ComboBox>(f, "TriggerChannelNumCB").SelectedIndex = 0;
            Get<TextBox>(f, "TriggerValue").Text = level;
            Get<ComboBox>(f, "TriggerDelay").SelectedIndex = 0;
        }

        private static void Close(SvForm f)
        {
            f.ClosePcap();
            f.Close();
            f.Dispose();
        }
        #endregion

        /// <summary>
        /// Three 50 Hz streams plus a fourth svID: RMS, phase, frequency and sync on the snapshot
        /// tab, the reference channel and Lead/Lag, the unassigned svID listed and assigned, the
        /// trigger stopping the capture, and the streams that went silent turning red.
        /// </summary>
        [Fact]
        public void Snapshot_ThreeStreams_ReferenceLeadLag_SvIdList_Trigger_Silence()
        {
            Stream s1 = NewStream("SMRT_SVID01", 1);
            Stream s2 = NewStream("SMRT_SVID02", 2);
            s2.Vlan = 5;
            s2.AppId = 0x4001;
            s2.Rms[0] = 5;
            s2.PhaseDeg[0] = -30;
            Stream s3 = NewStream("SMRT_SVID03", 3);
            Stream extra = NewStream("EXTRA_SVID04", 3);
            extra.Sync = 0;

            SvForm f = StartOnLo();
            try
            {
                using (var tx = new SvFrameBuilder())
                {
                    Detect50Hz(f, tx, s1);
                    int before = PktCount();
                    // s3's frames carry a second ASDU with another svID
                    tx.Send(1000, 600, new[] { s1 }, new[] { s2 }, new[] { s3, extra });
                    Assert.True(PumpUntil(() => PktCount() >= before + 2300 && Text(f, "lblRmsC1") != "XXX", 5000));
                    PumpUntil(() => false, 300);

                    // Stream 1: I1-I3 = 1, 2, 3 A at 0, 120, 240 lag; V1 = 60 kV; 50 Hz
                    Assert.Equal("SMRT_SVID01", Text(f, "lblSvName1"));
                    Assert.Equal("1.00", Text(f, "lblRmsC1"));
                    Assert.Equal("2.00", Text(f, "lblRmsC2"));
                    Assert.Equal("3.00", Text(f, "lblRmsC3"));
                    Assert.Equal("60.00", Text(f, "lblRmsV1"));
                    Assert.Equal("0.00", Text(f, "lblPhaseC1"));
                    Assert.Equal("120.00", Text(f, "lblPhaseC2"));
                    Assert.Equal("240.00", Text(f, "lblPhaseC3"));
                    Assert.Equal("50.000", Text(f, "lblFreqC1"));
                    Assert.Equal("50.000", Text(f, "lblFreqV2"));
                    Assert.Equal("Sync Status: Global Sync", Text(f, "lblSyncStatus1"));
                    // Stream 2 (VLAN-tagged): I1 = 5 A lagging stream 1's I1 by 30 degrees
                    Assert.Equal("SMRT_SVID02", Text(f, "lblSvName2"));
                    Assert.Equal("5.00", Text(f, "lblRmsC5"));
                    Assert.Equal("30.00", Text(f, "lblPhaseC5"));
                    var pkt2 = Member(f, "m_Stream2Packet");
                    Assert.True(Get<bool>(pkt2, "mVlanIdPresent"));
                    Assert.Equal(5, Get<int>(pkt2, "mVlanId"));
                    Assert.Equal(0x4001, Get<int>(pkt2, "mAppId"));
                    Assert.Equal("SMRT_SVID03", Text(f, "lblSvName3"));
                    Assert.Equal("3.00", Text(f, "lblRmsC11"));

                    // Reference V1 of stream 1 (stream 2's I1 lags it by 30 degrees)
                    Click(f, "lblTitleS0V1_Click");
                    Assert.Equal("120.00", Text(f, "lblPhaseC2"));
                    Assert.Equal("30.00", Text(f, "lblPhaseC5"));
                    Assert.Equal("240.00", Text(f, "lblPhaseV3"));
                    Assert.Equal(Get<Font>(f, "m_RefFont"), Get<Label>(f, "lblTitleS0V1").Font);

                    // The fourth svID waits in the list; assigning it to stream 3 takes it out
                    var list = Get<ListView>(f, "listViewSvIds");
                    Assert.Equal(new[] { "EXTRA_SVID04" }, list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
                    list.Items[0].Selected = true;
                    Call(f, "contextMenuStripStreamSelection_Opened", f, EventArgs.Empty);
                    Assert.True(Get<ToolStripMenuItem>(f, "assignToStream3ToolStripMenuItem").Enabled);
                    Click(f, "assignToStream3ToolStripMenuItem_Click");
                    Assert.Equal("EXTRA_SVID04", Text(f, "lblSvName3"));
                    Assert.DoesNotContain(list.Items.Cast<ListViewItem>(), i => i.Text == "EXTRA_SVID04");

                    // Trigger on stream 1, I1 above 3 A rms, 1 second after the level is crossed. The
                    // settings are taken at Start (the first start above rebuilt the buffers for 50 Hz).
                    Click(f, "cmdStop_Click");
                    ArmTrigger(f, "3");
                    Click(f, "cmdStart_Click");
                    Assert.True(Get<bool>(f, "mbIsCapturing"));

                    // Stream 1 alone, I1 raised to 5 A (7.07 A peak > 3 A x 1.41): the capture stops
                    // a second of samples later. Streams 2 and 3 have gone silent.
                    var streamTimer = Get<System.Windows.Forms.Timer>(f, "streamTimer");
                    streamTimer.Stop();
                    Call(f, "stream_active_timeout", f, EventArgs.Empty);
                    s1.Rms[0] = 5;
                    tx.Send(1600, 4600, new[] { s1 });
                    Assert.True(PumpUntil(() => !Get<bool>(f, "mbIsCapturing"), 8000));
                    Assert.True(Get<Button>(f, "cmdStart").Enabled);
                    Assert.False(Get<Button>(f, "cmdStop").Enabled);
                    Assert.Null(Member(f, "GBL_dev"));
                    Assert.Equal("5.00", Text(f, "lblRmsC1"));
                    // Lead shows 360 - lag
                    Get<ComboBox>(f, "phaseAngleCB").SelectedIndex = 0;
                    Assert.Equal("Phase (Lead)", Text(f, "label10"));
                    Click(f, "lblTitleS0V1_Click");
                    Assert.Equal("240.00", Text(f, "lblPhaseC2"));
                    Assert.Equal("120.00", Text(f, "lblPhaseC3"));

                    // The silent streams turn red at the stream timer's next look
                    Call(f, "stream_active_timeout", f, EventArgs.Empty);
                    Assert.Equal(Color.Black, Get<Label>(f, "lblRmsC1").ForeColor);
                    Assert.Equal(Color.Red, Get<Label>(f, "lblRmsC5").ForeColor);
                    Assert.Equal(Color.Red, Get<Label>(f, "lblSvName3").ForeColor);
                }
            }
            finally
            {
                Close(f);
            }
        }

        /// <summary>
        /// The viewer tab while capturing (slice, zoom, units, visibility tree), then recording
        /// across a counter wrap, Stop, the cursors with their time and angle, the phasor dialog,
        /// the COMTRADE export of the recording, and Clear.
        /// </summary>
        [Fact]
        public void Viewer_Recording_Comtrade_Phasor_StopClear()
        {
            Stream s1 = NewStream("SMRT_SVID01", 1);
            Stream s2 = NewStream("SMRT_SVID02", 2);
            SvForm f = StartOnLo();
            string cfg = Path.Combine(Path.GetTempPath(), "sv_rec.cfg");
            string dat = Path.Combine(Path.GetTempPath(), "sv_rec.dat");
            try
            {
                using (var tx = new SvFrameBuilder())
                {
                    Detect50Hz(f, tx, s1);
                    var tab = Get<TabControl>(f, "tabCtrl");
                    tab.SelectedTab = Get<TabPage>(f, "tabPage3");
                    var series = Get<Series[,]>(f, "GBL_Series");
                    var chart = Get<Chart>(f, "SVchart");

                    // Samples 3000-3999, recording from 3600 on, through the wrap to 0-399
                    int before = PktCount();
                    tx.Send(3000, 600, new[] { s1 }, new[] { s2 });
                    Assert.True(PumpUntil(() => PktCount() >= before + 1150, 5000));
                    Click(f, "btn_StartRec_Click");
                    Assert.True(Get<Label>(f, "m_lblRecording").Visible);
                    before = PktCount();
                    tx.Send(3600, 800, new[] { s1 }, new[] { s2 });
                    Assert.True(PumpUntil(() => PktCount() >= before + 1550, 5000));
                    PumpUntil(() => false, 300);
                    Click(f, "btn_StopRec_Click");
                    Assert.Equal(1, f.GBL_SvData.m_NumSeconds);

                    // Live view: a slice of ScaleView.Size (100) points per series, named after the svIDs
                    Assert.Equal(100, series[0, 0].Points.Count);
                    Assert.Equal("SMRT_SVID01/C1", series[0, 0].LegendText);
                    Assert.Equal("SMRT_SVID02", Get<TreeView>(f, "treeViewStreamVisibility").Nodes[1].Text);
                    Click(f, "cmdZoomOut_Click");
                    Assert.Equal(300, series[0, 4].Points.Count);
                    Click(f, "cmdZoomIn_Click");
                    Assert.Equal(100, series[0, 4].Points.Count);

                    // Stop: controls back, interface closed, the whole buffer plotted
                    Click(f, "cmdStop_Click");
                    Assert.False(Get<bool>(f, "mbIsCapturing"));
                    Assert.Null(Member(f, "GBL_dev"));
                    Assert.True(Get<Button>(f, "cmdClear").Enabled);
                    Assert.Equal("Start", Get<Button>(f, "cmdPause").Text);
                    Assert.Equal(20000, series[1, 0].Points.Count);
                    // Currents in mA: the I1 peak (1 A rms) plots near 1414; voltages stay in V
                    Get<ComboBox>(f, "currentunits").SelectedIndex = 0;
                    Click(f, "currentunits_SelectionChangeCommitted");
                    Assert.InRange(series[0, 0].Points.Max(p => p.YValues[0]), 1400, 1415);
                    Assert.InRange(series[0, 4].Points.Max(p => p.YValues[0]), 84000, 84900);

                    // Visibility tree: stream 1 off hides its series; all currents off hides the current area
                    var tree = Get<TreeView>(f, "treeViewStreamVisibility");
                    tree.Nodes[0].Checked = false;
                    Assert.False(series[0, 0].Enabled);
                    Assert.False(series[0, 7].Enabled);
                    Assert.True(chart.ChartAreas[0].Visible);
                    tree.Nodes[1].Nodes[0].Checked = false;
                    tree.Nodes[2].Nodes[0].Checked = false;
                    Assert.False(chart.ChartAreas[0].Visible);
                    Assert.False(Get<ComboBox>(f, "currentunits").Visible);
                    Assert.True(chart.ChartAreas[1].Visible);
                    tree.Nodes[0].Checked = true;
                    Assert.True(chart.ChartAreas[0].Visible);

                    // Phasor dialog on the captured data
                    Click(f, "Phasor_Click");
                    var phasor = Get<Form>(f, "m_PhasorDlg");
                    Application.DoEvents();
                    var grid = (DataGridView)phasor.Controls["StreamDataView"];
                    Assert.Equal("SMRT_SVID01", ((ComboBox)phasor.Controls["cb_Stream"]).SelectedItem);
                    Assert.Equal("2.00", grid.Rows[1].Cells[1].Value);
                    Assert.Equal("60.00", grid.Rows[4].Cells[1].Value);

                    // Cursor 1 at sample 100, cursor 2 at 120: 20 samples = 5 ms = 90 degrees at 50 Hz
                    var area = chart.ChartAreas[0];
                    Get<RadioButton>(f, "rbCursor1").Checked = true;
                    Call(f, "SVchart_CursorPositionChanged", chart, new CursorEventArgs(area, area.AxisX, 100));
                    Get<RadioButton>(f, "rbCursor2").Checked = true;
                    Call(f, "SVchart_CursorPositionChanged", chart, new CursorEventArgs(area, area.AxisX, 120));
                    Assert.Equal("20", Text(f, "labelDeltaSmpCnt"));
                    Assert.Equal("5.000ms", Text(f, "labelDeltaTime"));
                    Assert.Equal("90", Text(f, "labelDeltaDegrees"));
                    Assert.Equal("120", phasor.Controls.Find("textBox1", true)[0].Text);
                    phasor.Close();
                    Application.DoEvents();
                    Assert.Null(Member(f, "m_PhasorDlg"));

                    // COMTRADE of the recording: 24 analog channels, 4000 Hz, one second of rows
                    Call(f, "BuildComtradeCFGFile", cfg);
                    Call(f, "BuildComtradeDATFile", dat, Member(f, "m_StreamRec"));
                    string[] cfgLines = File.ReadAllLines(cfg);
                    Assert.Equal("24, 24A, 0D", cfgLines[1]);
                    Assert.StartsWith("1,SMRT_SVID01-I1,", cfgLines[2]);
                    Assert.StartsWith("17,SMRT_SVID02-V5,", cfgLines[18]);
                    Assert.Equal("50", cfgLines[26]);
                    Assert.Equal("4000, 20000", cfgLines[28]);
                    string[] rows = File.ReadAllLines(dat);
                    Assert.Equal(20000, rows.Length);
                    // Sample 3700 sits at buffer row 3701. The recorded second ended at the wrap, so
                    // sample 100 of the next second is not in its row 4101
                    string[] r = rows[3700].Split(new[] { ", " }, StringSplitOptions.None);
                    Assert.Equal("3701", r[0]);
                    Assert.Equal(s1.Decoded(3700, 0), double.Parse(r[2]), 6);
                    Assert.Equal(s2.Decoded(3700, 1), double.Parse(r[7]), 6);
                    Assert.Equal(s1.Decoded(3700, 4), double.Parse(r[14]), 6);
                    r = rows[4100].Split(new[] { ", " }, StringSplitOptions.None);
                    Assert.Equal(0, double.Parse(r[4]), 6);

                    // Clear empties the readouts, the list and the counters
                    Click(f, "cmdClear_Click");
                    Assert.Equal("0", Text(f, "lblStat"));
                    Assert.Equal("XXX", Text(f, "lblRmsC1"));
                    Assert.Equal("Stream1", Text(f, "lblSvName1"));
                    Assert.Equal("XXX", Text(f, "captureFreqLbl"));
                }
            }
            finally
            {
                Close(f);
                File.Delete(cfg);
                File.Delete(dat);
            }
        }

        /// <summary>
        /// A trigger armed in a fresh window before Start outlasts the 50 Hz profile change that
        /// rebuilds the buffers: a 1 A signal under its 5 A level keeps the capture going, and the
        /// signal raised to 6 A stops it a second later.
        /// </summary>
        [Fact]
        public void TriggerArmedBeforeStart_FiresOnlyAboveItsLevel()
        {
            Stream s1 = NewStream("SMRT_SVID01", 1);
            SvForm f = StartOnLo("5");
            try
            {
                using (var tx = new SvFrameBuilder())
                {
                    Detect50Hz(f, tx, s1);
                    int before = PktCount();
                    tx.Send(2, 4600, new[] { s1 });
                    Assert.True(PumpUntil(() => PktCount() >= before + 4600, 8000));
                    PumpUntil(() => false, 300);
                    Assert.True(Get<bool>(f, "mbIsCapturing"));

                    s1.Rms[0] = 6;
                    tx.Send(602, 4600, new[] { s1 });
                    Assert.True(PumpUntil(() => !Get<bool>(f, "mbIsCapturing"), 8000));
                }
            }
            finally
            {
                Close(f);
            }
        }

        /// <summary>
        /// A 60 Hz stream counts past 3999 to 4799: the form picks the 60 Hz profile and measures
        /// 60 Hz.
        /// </summary>
        [Fact]
        public void Detects60HzProfile()
        {
            Stream s1 = NewStream("SMRT_SVID01", 1, 60);
            SvForm f = StartOnLo();
            try
            {
                using (var tx = new SvFrameBuilder())
                {
                    tx.Send(3990, 400, new[] { s1 });
                    Assert.True(PumpUntil(() => PktCount() >= 390 && Text(f, "lblFreqC1") == "60.000", 5000));
                    Assert.Equal("60Hz Profile (4800 Samples Per Second)", Text(f, "captureFreqLbl"));
                    Assert.Equal("1.00", Text(f, "lblRmsC1"));
                    Assert.Equal("120.00", Text(f, "lblPhaseC2"));

                    // The second's last count 4799 is lost: the wrap still starts the next block
                    tx.Send(4700, 99, new[] { s1 });
                    tx.Send(0, 100, new[] { s1 });
                    Assert.True(PumpUntil(() => f.GBL_SvData.mStreamData[0].mCurrentBlock == 1, 3000));
                }
            }
            finally
            {
                Close(f);
            }
        }
    }
}
