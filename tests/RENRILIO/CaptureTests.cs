/*
 * Runs end-to-end capture tests by writing hand-built GOOSE frames onto the loopback interface
 * with libpcap and checking what the form's Capture tab shows. The frame builders compose BER
 * tag-length-value bytes into a GOOSE PDU, then wrap it in an Ethernet header that is optionally
 * VLAN-tagged. Pump is the single loop that both resends frames and services the UI message queue,
 * so captured frames reach the grid while a condition is polled. Every test goes through Run,
 * which takes a machine-wide file lock, creates the form, and in its finally always stops capture
 * before closing the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using RENRILIO;
using RenrilioCoreTests;
using Xunit;
using R = RENRILIO.RENRILIO;

namespace RenrilioCaptureTests
{
    /// <summary>
    /// Capture from the network, the capture filter, and a merge with a capture: GOOSE frames are written on the loopback interface
    /// with libpcap and captured by the form through iecgoose_ld on "lo" (needs root). The test set is bypassed.
    /// </summary>
    public class CaptureTests
    {
        #region frames
        /// <summary>
        /// Encodes one BER TLV whose content is all parts joined in order, using the short length
        /// form below 128 and the one- or two-byte long form otherwise; e.g. 200 bytes gives 81 C8
        /// and 300 bytes gives 82 01 2C, so contents up to 65535 bytes are covered.
        /// </summary>
        private static byte[] Tlv(int tag, params byte[][] parts)
        {
            byte[] v = parts.SelectMany(p => p).ToArray();
            byte[] len = v.Length < 128 ? new[] { (byte)v.Length } : v.Length < 256 ? new byte[] { 0x81, (byte)v.Length } : new byte[] { 0x82, (byte)(v.Length >> 8), (byte)v.Length };
            return new[] { (byte)tag }.Concat(len).Concat(v).ToArray();
        }

        private static byte[] Str(int tag, string s) { return Tlv(tag, Encoding.ASCII.GetBytes(s)); }
        private static byte[] Bool(bool b) { return Tlv(0x83, new[] { (byte)(b ? 1 : 0) }); }
        private static readonly byte[] Quality = Tlv(0x84, new byte[] { 0x03, 0x00, 0x00 });           // 13 bits, all clear
        private static readonly byte[] DbposOn = Tlv(0x84, new byte[] { 0x06, 0x80 });                 // 2 bits: 10
        private static readonly byte[] Utc = Tlv(0x91, new byte[] { 0x5F, 0, 0, 0, 0x80, 0, 0, 0x0A });
        /// <summary>
        /// Writes the two bytes big-endian, so Int(300) yields 85 02 01 2C, which the capture test
        /// expects to show as (300).
        /// </summary>
        private static byte[] Int(short v) { return Tlv(0x85, new[] { (byte)(v >> 8), (byte)v }); }

        /// <summary>An Ethernet GOOSE frame (802.1Q-tagged when vlanId is given) from 00-11-22-33-44-55.</summary>
        private static byte[] Goose(int macLast, int? vlanId, int appId, string cb, string ds, string goId, int stNum, params byte[][] data)
        {
            // Fields follow the IEC 61850 GOOSE PDU order under tags 0x80 to 0xAB; confRev is 1
            // and test is 0, matching the ConfigRev "1" and Test "False" asserted later, and the
            // entry count is the number of data items. Only one byte carries stNum, so values must
            // stay below 256.
            byte[] pdu = Tlv(0x61, Str(0x80, "IED1LD0/LLN0$GO$" + cb), Tlv(0x81, new byte[] { 0x07, 0xD0 }), Str(0x82, "IED1LD0/LLN0$" + ds),
                Str(0x83, goId), Utc, Tlv(0x85, new[] { (byte)stNum }), Tlv(0x86, new byte[] { 0 }), Tlv(0x87, new byte[] { 0 }),
                Tlv(0x88, new byte[] { 1 }), Tlv(0x89, new byte[] { 0 }), Tlv(0x8A, new[] { (byte)data.Length }), Tlv(0xAB, data));
            // Destination MAC 01-0C-CD-01-00-macLast, then source 00-11-22-33-44-55; the source's
            // last byte sits at offset 11, which the repeat test overwrites to fake a second
            // sender.
            var f = new List<byte> { 0x01, 0x0C, 0xCD, 0x01, 0x00, (byte)macLast, 0x00, 0x11, 0x22, 0x33, 0x44, 0x55 };
            if (vlanId != null)
                f.AddRange(new byte[] { 0x81, 0x00, (byte)(0x80 | (vlanId >> 8)), (byte)vlanId });  // priority 4
            // The GOOSE length also counts the 8 header bytes of APPID, length and the two zeroed
            // reserved fields; e.g. a 100-byte PDU gives 108.
            int len = pdu.Length + 8;
            // 0x88B8 is the GOOSE EtherType; APPID 0x1001 is asserted back as "4097 (0x1001)".
            f.AddRange(new byte[] { 0x88, 0xB8, (byte)(appId >> 8), (byte)appId, (byte)(len >> 8), (byte)len, 0, 0, 0, 0 });
            f.AddRange(pdu);
            return f.ToArray();
        }

        // gcb1 as TwoGoose.scd configures it; gcb2 untagged, with a nested structure.
        private static byte[] Gcb1(bool ind1, int stNum = 1) { return Goose(1, 100, 0x1001, "gcb1", "ds1", "IED1_GOOSE1", stNum, Bool(ind1), Quality, Utc, Bool(false), DbposOn); }
        /// <summary>
        /// gcb2 never changes state in these tests, so one frame is built once and reused.
        /// </summary>
        private static readonly byte[] Gcb2 = Goose(2, null, 0x1002, "gcb2", "ds2", "IED1_GOOSE2", 1, Bool(false), Tlv(0xA2, Bool(true), Int(300)));

        /// <summary>
        /// Opened with a 65535-byte snapshot length, non-promiscuous and a 10 ms timeout; opening
        /// may fail without enough privilege, which Send's assertion turns into a test failure.
        /// </summary>
        [DllImport("libpcap.so.0.8")] private static extern IntPtr pcap_open_live(string device, int snaplen, int promisc, int to_ms, StringBuilder errbuf);
        [DllImport("libpcap.so.0.8")] private static extern int pcap_sendpacket(IntPtr p, byte[] buf, int size);
        [DllImport("libpcap.so.0.8")] private static extern void pcap_close(IntPtr p);

        /// <summary>Writes the frames on "lo" (a publisher repeats its frames, so they are sent again on each call).</summary>
        private static void Send(params byte[][] frames)
        {
            // Opens and closes a handle on each call, so repeated sends inside Pump keep no pcap
            // state between rounds.
            IntPtr p = pcap_open_live("lo", 65535, 0, 10, new StringBuilder(256));
            Assert.NotEqual(IntPtr.Zero, p);
            foreach (byte[] f in frames)
                Assert.Equal(0, pcap_sendpacket(p, f, f.Length));
            pcap_close(p);
        }
        #endregion

        #region capture
        /// <summary>Pumps the UI thread, sending the frames every 100 ms, until cond holds (at most 10 s).</summary>
        private static bool SendUntil(Func<bool> cond, params byte[][] frames)
        {
            // Ten seconds covers many send rounds, since each Pump round takes roughly 100 ms.
            return Pump(cond, 10000, frames);
        }

        /// <summary>Keeps sending and pumping for ms milliseconds (to see that nothing more arrives).</summary>
        private static void SendFor(int ms, params byte[][] frames)
        {
            // The condition is always false, so this always runs for the full ms and returns
            // nothing.
            Pump(() => false, ms, frames);
        }

        private static bool Pump(Func<bool> cond, int ms, byte[][] frames)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < ms)
            {
                // With no frames, the loop only pumps messages; StopCapture uses that to wait for
                // the workers.
                if (frames.Length > 0)
                    Send(frames);
                // Ten DoEvents calls with 10 ms sleeps let the form handle events raised by its
                // capture workers between sends.
                for (int i = 0; i < 10; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                // The condition is checked only after a full send-and-pump round, so even a
                // condition that already holds costs one round; on timeout the result is false,
                // which callers assert on.
                if (cond())
                    return true;
            }
            return false;
        }

        /// <summary>Capture (toolbar C) with the test set bypassed and lo chosen; returns the new Capture tab's grid.</summary>
        private static CustomDataGridView StartCapture(R form)
        {
            // Sets the form's private bypass field directly, so capture starts without a test-set
            // connection.
            Core.Set(form, "m_bBypassTestSetConnection", true);
            form.PcapNetworkDev = @"\Device\NPF_lo";
            Core.Call(form, "CaptureFromNetwork", null, EventArgs.Empty);
            // Capture must be on and a tab tagged as Capture selected; the grid of that newly
            // selected tab is what the test then watches.
            Assert.True(form.GBLCAPTUREFLAG);
            CustomTabPage tab = (CustomTabPage)Core.Tabs(form).SelectedTab;
            Assert.Equal(R.CAPTUREString, tab.Tag);
            return tab.M_DataGridView;
        }

        /// <summary>Capture again (the toggle) and wait for both capture workers to end.</summary>
        private static void StopCapture(R form)
        {
            // Calling CaptureFromNetwork toggles capture, so it is only called while the flag is
            // set; that lets Run's finally call this again after a test has already stopped.
            if (form.GBLCAPTUREFLAG)
                Core.Call(form, "CaptureFromNetwork", null, EventArgs.Empty);
            // A worker that is null counts as ended, through the "!= true" comparison; this waits
            // up to 10 s with no frames sent.
            Assert.True(SendUntil(() => Core.Get<BackgroundWorker>(form, "captureBWorker")?.IsBusy != true && Core.Get<BackgroundWorker>(form, "capServBW")?.IsBusy != true));
        }

        private static IECGOOSE Find(CustomDataGridView dgv, string cb)
        {
            // Matches on the full control block reference built by Goose and returns null when no
            // root has it; every root's Tag is cast to IECGOOSE.
            return dgv.M_Roots.Select(r => (IECGOOSE)r.Tag).FirstOrDefault(g => g.M_CBFULLNAME.M_Value == "IED1LD0/LLN0$GO$" + cb);
        }

        [DllImport("libc", SetLastError = true)] private static extern int open(string path, int flags, int mode);
        [DllImport("libc")] private static extern int flock(int fd, int operation);
        [DllImport("libc")] private static extern int close(int fd);

        /// <summary>
        /// "lo" is one wire for the whole machine: a test run in another process (same frames) waits for this one
        /// (flock on a file; at most 2 minutes).
        /// </summary>
        private static int LockLo()
        {
            int fd = open("/tmp/renrilio-capture-lo.lock", 0x42 /* O_RDWR | O_CREAT */, 438 /* 0666 */);
            Stopwatch sw = Stopwatch.StartNew();
            // Polls a non-blocking exclusive lock every 100 ms; after 2 minutes it returns the
            // descriptor and the test proceeds even without the lock.
            while (flock(fd, 2 | 4 /* LOCK_EX | LOCK_NB */) != 0 && sw.ElapsedMilliseconds < 120000)
                Thread.Sleep(100);
            return fd;
        }

        private static void Run(Action<R> body, bool closeDialogs = true)
        {
            int loLock = LockLo();
            // The lock is held for the whole UI run, including the capture stop and form close,
            // and closing the descriptor releases it.
            try { RunLocked(body, closeDialogs); }
            finally { close(loLock); }
        }

        private static void RunLocked(Action<R> body, bool closeDialogs)
        {
            Ui.Run(() =>
            {
                R form = Core.NewForm();
                // The device-selection test passes false because its own timer has to answer the
                // device dialog.
                DialogAnswerer dialogs = closeDialogs ? new DialogAnswerer() : null; // no message box is expected; any is closed and named
                try
                {
                    body(form);
                    // Runs only when body succeeds; any caption collected means a message box
                    // appeared and the test fails.
                    Assert.Empty(dialogs?.Captions ?? new List<string>());
                }
                finally
                {
                    // Capture is stopped and its workers awaited before the dialogs helper is
                    // disposed and the form is closed.
                    StopCapture(form);
                    dialogs?.Dispose();
                    Core.Close(form);
                }
            });
        }
        #endregion

        [Fact]
        public void SelectNetworkDevice_ListsThisMachinesInterfaces_ChoosingLoSetsItsDevice()
        {
            Run(form =>
            {
                form.PcapNetworkDev = null;
                List<string> listed = null;
                // A WinForms timer ticks on the UI thread while SetNetworkDevClick blocks on the
                // dialog; it polls every 50 ms until a DeviceForm is visible.
                System.Windows.Forms.Timer chooser = new System.Windows.Forms.Timer { Interval = 50 };
                chooser.Tick += (s, e) =>
                {
                    DeviceForm df = Application.OpenForms.OfType<DeviceForm>().FirstOrDefault(f => f.Visible);
                    if (df == null)
                        return;
                    // Stopped first so a later tick cannot act on the dialog again while it is
                    // closing.
                    chooser.Stop();
                    ListBox list = Core.Get<ListBox>(df, "m_DeviceListBox");
                    listed = list.Items.Cast<string>().ToList();
                    // If the entry is missing, IndexOf gives -1 and no item is selected; the
                    // Contains assertion below reports that case.
                    list.SelectedIndex = listed.IndexOf("lo: lo");
                    Core.Get<Button>(df, "m_OKButton").PerformClick();
                };
                chooser.Start();
                Core.Call(form, "SetNetworkDevClick", null, EventArgs.Empty); // Tools > Select Network Device
                // Reaching this line means the call returned after the dialog closed, so listed
                // has been filled by then.
                chooser.Dispose();

                Assert.Contains("lo: lo", listed);
                Assert.Equal(@"\Device\NPF_lo", form.PcapNetworkDev);
                Assert.Equal("Network Device Set.", Core.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text);
            }, false);
        }

        [Fact]
        public void Capture_ShowsEachControlBlockWithItsAttributesAndDataSetValues()
        {
            Run(form =>
            {
                CustomDataGridView dgv = StartCapture(form);
                // The count of 2 only means one root exists for each control block; which root is
                // which is checked through Find below.
                Assert.True(SendUntil(() => dgv.M_Roots.Count == 2, Gcb1(true), Gcb2));

                IECGOOSE g1 = Find(dgv, "gcb1"), g2 = Find(dgv, "gcb2");
                Assert.NotNull(g1);
                Assert.NotNull(g2);
                Assert.Equal(R.CAPTUREString, g1.M_dataSource);
                Assert.Equal("01-0C-CD-01-00-01", g1.M_GOOSEMAC.M_Value);
                Assert.Equal("00-11-22-33-44-55", g1.M_IEDMAC.M_Value);
                Assert.Equal("4097 (0x1001)", g1.M_APPID.M_Value);
                // The VLAN ID is shown in decimal and three-digit hex, taken from the 802.1Q tag
                // built in Goose.
                Assert.Equal("100 (0x064)", g1.M_VLANID.M_Value);
                Assert.Equal("4", g1.M_VLANPRIORITY.M_Value);
                Assert.Equal("IED1LD0/LLN0$ds1", g1.M_DATASETFULLNAME.M_Value);
                Assert.Equal("IED1_GOOSE1", g1.M_GOID.M_Value);
                Assert.Equal("IED1LD0", g1.M_IEDNAMEAndLDNAME.M_Value);
                Assert.Equal("1", g1.M_ConfigRev.M_Value);
                Assert.Equal("False", g1.M_Test.M_Value);
                Assert.Equal(new[] { IECGOOSEDataMember.BOOLEAN, IECGOOSEDataMember.BITSTRING, IECGOOSEDataMember.TIMESTAMP, IECGOOSEDataMember.BOOLEAN, IECGOOSEDataMember.DBPOS },
                             g1.M_DataSet.Select(m => m.M_EnumDataType).ToArray());
                Assert.Equal("  (True)", g1.M_DataSet[0].M_CaptureValue);
                Assert.Equal("0000000000000", g1.M_DataSet[1].TrimmedCapVal);
                Assert.StartsWith("2020-07-04 04:05:20.5", g1.M_DataSet[2].TrimmedCapVal);
                Assert.Equal(new[] { "  (False)", "  (True)" }, g1.M_DataSet[4].M_DataList.Select(m => m.M_CaptureValue).ToArray()); // X1, 1X of "10"

                // gcb2 is built with vlanId null, so its frame has no 802.1Q tag.
                Assert.Equal(R.NOT_FOUND, g2.M_VLANID.M_Value); // untagged
                // The second data item is the 0xA2 TLV holding a boolean and an integer, which
                // appears as a STRUCT with two members.
                Assert.Equal(IECGOOSEDataMember.STRUCT, g2.M_DataSet[1].M_EnumDataType);
                Assert.Equal(new[] { "  (True)", "  (300)" }, g2.M_DataSet[1].M_DataList.Select(m => m.M_CaptureValue).ToArray());
                Assert.Contains("4097 (0x1001)", g1.M_APPID.M_DGVRow.Cells[0].Value.ToString()); // shown in the grid
            });
        }

        [Fact]
        public void Capture_RepeatWithChangedValue_UpdatesTheRowInPlace_MarkedAndCounted()
        {
            Run(form =>
            {
                CustomDataGridView dgv = StartCapture(form);
                Assert.True(SendUntil(() => dgv.M_Roots.Count == 2, Gcb1(true), Gcb2));
                // The root is kept so the assertions below can prove later frames update this same
                // row instead of adding one.
                CustomDataGridViewRow root = dgv.M_Roots.Single(r => r.Tag == Find(dgv, "gcb1"));
                IECGOOSE g1 = (IECGOOSE)root.Tag;
                Assert.False(g1.m_bChangedDuringCapture);

                // stNum 2 with ind1 false is a new state; gcb2 is sent too, to check that its
                // unchanged frames do not mark it.
                Assert.True(SendUntil(() => g1.M_DataSet[0].M_CaptureValue == "  (False)", Gcb1(false, 2), Gcb2));
                SendFor(500, Gcb1(false, 2)); // further repeats of the same state change nothing
                Assert.Equal(2, dgv.M_Roots.Count);
                Assert.Same(root, dgv.M_Roots.Single(r => r.Tag == Find(dgv, "gcb1")));
                Assert.True(g1.m_bChangedDuringCapture);
                // The count is 1 although stNum 2 frames were sent many times, so a repeated state
                // is not counted again.
                Assert.Equal(1, g1.M_DataSet[0].M_NumTimesChangedDuringCapture);
                Assert.True(g1.M_DataSet[0].M_IsVerified);
                Assert.Equal(0, g1.M_DataSet[3].M_NumTimesChangedDuringCapture);
                Assert.False(Find(dgv, "gcb2").m_bChangedDuringCapture);

                // The same state from a second sender adds its MAC to the GOOSE's
                byte[] otherSender = Gcb1(false, 2);
                // Offset 11 is the source MAC's last byte, so only the sender differs from the
                // frame already seen.
                otherSender[11] = 0x66;
                Assert.True(SendUntil(() => g1.M_IEDMAC.M_Value == "00-11-22-33-44-55 & 00-11-22-33-44-66", otherSender));
            });
        }

        [Fact]
        public void Capture_GOOSEInFilterTab_IsDroppedOrKeptAsFilterAllowsUpdateSays()
        {
            Run(form =>
            {
                CustomDataGridView first = StartCapture(form);
                Assert.True(SendUntil(() => first.M_Roots.Count == 2, Gcb1(true), Gcb2));
                StopCapture(form);
                // Set false before gcb1's row is selected and added to the filter below.
                Core.Set(form, "m_bDeleteWhenAddToFilter", false);
                first.ClearSelection();
                first.M_Roots.Single(r => r.Tag == Find(first, "gcb1")).Cells[0].Selected = true;
                Core.Call(form, "AddToCaptureGOOSEFilter", null, EventArgs.Empty);

                Core.Set(form, "m_bFilterAllowUpdate", false); // GOOSEs in FILTER are ignored
                CustomDataGridView ignoring = StartCapture(form);
                // Waiting for gcb2 shows frames are arriving; the further 500 ms of sending then
                // gives a dropped gcb1 time to show up if it were captured.
                Assert.True(SendUntil(() => Find(ignoring, "gcb2") != null, Gcb1(true), Gcb2));
                SendFor(500, Gcb1(true), Gcb2);
                Assert.Null(Find(ignoring, "gcb1"));
                // Each StartCapture opens a new Capture tab, so the allowing run below starts from
                // an empty grid.
                StopCapture(form);

                Core.Set(form, "m_bFilterAllowUpdate", true); // only GOOSEs in FILTER are captured
                CustomDataGridView allowing = StartCapture(form);
                Assert.True(SendUntil(() => Find(allowing, "gcb1") != null, Gcb1(true), Gcb2));
                SendFor(500, Gcb1(true), Gcb2);
                Assert.Null(Find(allowing, "gcb2"));
            });
        }

        [Fact]
        public void StopCapture_EndsTheWorkersAndRestoresTheUI_LaterFramesIgnored()
        {
            Run(form =>
            {
                CustomDataGridView dgv = StartCapture(form);
                // The menu strip is disabled while capture runs and is expected back on after the
                // stop.
                Assert.False(Core.Get<MenuStrip>(form, "MenuStrip").Enabled);
                Assert.True(SendUntil(() => dgv.M_Roots.Count == 1, Gcb1(true)));

                StopCapture(form);
                Assert.False(form.GBLCAPTUREFLAG);
                Assert.True(Core.Get<MenuStrip>(form, "MenuStrip").Enabled);
                Assert.True(Core.Get<ToolStripButton>(form, "SCLButton").Enabled);
                // gcb1 with a changed value and a new gcb2 are both sent after the stop; neither
                // may reach the old grid.
                SendFor(500, Gcb1(false, 2), Gcb2);
                Assert.Single(dgv.M_Roots);
                Assert.Equal("  (True)", Find(dgv, "gcb1").M_DataSet[0].M_CaptureValue);
            });
        }

        [Fact]
        public void Merge_CaptureTabWithSCLTabOfTheSameGOOSE_GivesOneMergedGOOSE()
        {
            Run(form =>
            {
                // The SCL import provides both gcb1 and gcb2, while the capture below only sees
                // gcb1.
                Core.ImportScl(form);
                CustomDataGridView dgv = StartCapture(form);
                Assert.True(SendUntil(() => dgv.M_Roots.Count == 1, Gcb1(true)));
                StopCapture(form);

                // MergeEvent selects a new tab tagged as Merge, which is read through SelectedTab.
                Core.Call(form, "MergeEvent", null, EventArgs.Empty);
                CustomTabPage merge = (CustomTabPage)Core.Tabs(form).SelectedTab;
                Assert.Equal(R.MERGEString, merge.Tag);
                IECGOOSE merged = Find(merge.M_DataGridView, "gcb1");
                Assert.True(merged.M_isMerged);
                Assert.Equal("gcb1", merged.M_CBNAME.M_Value);                  // from SCL
                Assert.Equal("100 (0x064)", merged.M_VLANID.M_Value);           // from the capture
                Assert.Equal("  (True)", merged.M_DataSet[0].M_CaptureValue);
                Assert.False(Find(merge.M_DataGridView, "gcb2").M_isMerged);   // SCL only
                // gcb1 appears once as a merged root and gcb2 once as an SCL-only root, which
                // gives 2 roots.
                Assert.Equal(2, merge.M_DataGridView.M_Roots.Count);
            });
        }
    }
}
