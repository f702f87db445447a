using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Microsoft.Win32;
using RENRILIO;
using RENRILIO.Instruments;
using TestSet;
using Xunit;
using static Tests.RENRILIOJobs.JobsTestHelper;

namespace Tests.RENRILIOJobs
{
    /// <summary>
    /// RENRILIO's test-set jobs against the test-set stand-in on 127.0.0.1:8002, which the program
    /// reaches through its own Set Test Set IP setting. Each job is checked by reading back what
    /// the stand-in stored.
    /// </summary>
    public class TestSetJobsTests : IDisposable
    {
        /// <summary>
        /// Registry value as read before the test. It is null when no value existed, and in that
        /// case Dispose deletes the value instead of writing it back.
        /// </summary>
        private readonly object m_SavedIP;
        /// <summary>
        /// The field initializer reads the static address before the constructor body changes it.
        /// The static outlives this test instance, so Dispose has to put it back.
        /// </summary>
        private readonly IPAddress m_SavedAddress = global::RENRILIO.RENRILIO.MPRTIPAddress;
        /// <summary>
        /// Stays null until StartTestSet runs, which is why Dispose checks it before calling Stop.
        /// </summary>
        private TestSetServer m_Server;
        private readonly global::RENRILIO.RENRILIO m_Form;

        public TestSetJobsTests()
        {
            // CreateSubKey opens the section or creates it, so the read also works on a machine
            // where the program never ran.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(global::RENRILIO.RENRILIO.RENRILIO_REG_SECTION))
                m_SavedIP = key.GetValue(global::RENRILIO.RENRILIO.RENRILIO_REG_MPRTIP_KEY);
            m_Form = NewForm();
            // The preferences another run left in the registry must not decide the test set type.
            Call(m_Form, "ChangeGOOSEModes", InstrumentFactory.GOOSEInstrumentModes.MPRT);
            // With the bypass off, each job really connects to the server, and the server's
            // recorded state can then be asserted.
            Set(m_Form, "m_bBypassTestSetConnection", false);
            // Storing is off by default. Only the stored-config tests turn it on, just before
            // their download.
            Set(m_Form, "m_bStoreGOOSEConfigInTestSet", false);
            // Runs last because it clicks the form's menu handler, which needs the form and the
            // MPRT mode already in place.
            SetTestSetIP("127.0.0.1");
        }

        public void Dispose()
        {
            CloseForm(m_Form);
            if (m_Server != null)
                m_Server.Stop();
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(global::RENRILIO.RENRILIO.RENRILIO_REG_SECTION))
            {
                // DeleteValue with false as its second argument does not throw when the value is
                // already missing.
                if (m_SavedIP == null)
                    key.DeleteValue(global::RENRILIO.RENRILIO.RENRILIO_REG_MPRTIP_KEY, false);
                else
                    key.SetValue(global::RENRILIO.RENRILIO.RENRILIO_REG_MPRTIP_KEY, m_SavedIP);
            }
            global::RENRILIO.RENRILIO.MPRTIPAddress = m_SavedAddress;
        }

        /// <summary>
        /// Tests pass older revisions, such as "4.000" and "5.500", to see the jobs those server
        /// revisions refuse or lack.
        /// </summary>
        private void StartTestSet(string revision = TestSetServer.DEFAULT_REVISION)
        {
            m_Server = new TestSetServer(revision);
            m_Server.Start(global::RENRILIO.RENRILIO.MPRTPort);
        }

        /// <summary>Tools > Set Test Set IP, typing the address into its dialog.</summary>
        private void SetTestSetIP(string address)
        {
            // The answer is registered before the click, because the click shows the dialog
            // modally.
            WhenShown<TextBoxForm>(f =>
            {
                Get<TextBox>(f, "m_TextBox").Text = address;
                Press(f, "m_OKButton");
            });
            Click(m_Form, "SETMPRTIP");
        }

        /// <summary>A GOOSE on MyGOOSE with its first bit mapped to BIN 1, as the grid's combo does it.</summary>
        private void MapFirstBitToBIN1()
        {
            // One GOOSE from IEDA/gcb1 goes into a new SCL tab. Its root row is selected and then
            // copied into MyGOOSE.
            CustomDataGridView src = AddSCLTab(m_Form, "station.scd", NewGOOSE("IEDA", "gcb1", "01-0C-CD-01-00-01", "1001"));
            SelectRoot(src, 0);
            Click(m_Form, "CopyToMyGOOSEButtonClick");
            Tabs(m_Form).SelectedTab = MyGOOSETab(m_Form);
            CustomDataGridView dgv = MyGOOSETab(m_Form).M_DataGridView;
            CustomDataGridViewRow root = dgv.M_Roots[0];
            Call(m_Form, "ExpandAll", root);
            CustomDataGridViewRow bitRow = root.M_BitRows[0];
            // Setting CurrentCell first makes the edit happen on the current cell, as a user's
            // edit would.
            dgv.CurrentCell = bitRow.Cells[1];
            // The combo text is BIN_DD_STR followed by "1". The assertion below expects the member
            // to store it as "BIN 1".
            bitRow.Cells[1].Value = InstrumentBase.BIN_DD_STR + "1";
            // Setting a cell's Value in code does not raise CellEndEdit, so the handler is called
            // directly with the bit row's index.
            Call(m_Form, "CellEndEdit", dgv, new DataGridViewCellEventArgs(1, bitRow.Index));
            Assert.Equal("BIN 1", ((IECGOOSEDataMember)bitRow.Tag).M_UserInputValue);
        }

        [Fact]
        public void SetTestSetIP_SavesTheAddress_AndRefusesOneThatIsNotAnAddress()
        {
            // The constructor's dialog has already stored loopback, both in the static and in the
            // registry.
            Assert.Equal(IPAddress.Loopback, global::RENRILIO.RENRILIO.MPRTIPAddress);
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(global::RENRILIO.RENRILIO.RENRILIO_REG_SECTION))
                Assert.Equal("127.0.0.1", key.GetValue(global::RENRILIO.RENRILIO.RENRILIO_REG_MPRTIP_KEY));

            List<string> refused = AnswerMessageBox(DialogResult.OK);
            // 300 is past 255, so it is not a valid IPv4 octet. The program shows one message and
            // keeps the loopback address.
            SetTestSetIP("300.1.2.3");
            Assert.Single(refused);
            Assert.Equal(IPAddress.Loopback, global::RENRILIO.RENRILIO.MPRTIPAddress);
        }

        /// <summary>Starts a capture through the Capture button and stops it again.</summary>
        private void StartAndStopCapture()
        {
            FindNetworkDevice.findNetworkDevices();
            if (FindNetworkDevice.NetworkDevicesForWinPcap.Count > 0)
            {
                // Prefers a device whose name contains "lo". When none matches, FindIndex gives -1
                // and Math.Max turns it into 0. The index found in NetworkDevices is used in
                // NetworkDevicesForWinPcap.
                int lo = FindNetworkDevice.NetworkDevices.FindIndex(d => d.Contains("lo"));
                m_Form.PcapNetworkDev = FindNetworkDevice.NetworkDevicesForWinPcap[Math.Max(lo, 0)];
            }
            // A machine without capture answers with a message box; it is not what is tested here.
            AnswerMessageBox(DialogResult.OK, null, 3);
            // Starting a capture sends the test mode to the set. The second call stops the
            // capture, and only runs when the capture really started.
            Call(m_Form, "CaptureFromNetwork", null, EventArgs.Empty);
            if (m_Form.GBLCAPTUREFLAG)
                Call(m_Form, "CaptureFromNetwork", null, EventArgs.Empty);
            // Stops the answering, so later message boxes in the same test are not answered
            // silently.
            StopAnswering();
        }

        [Fact]
        public void TestMenuModes_AreSentWithVLANAwareWhenCaptureStarts()
        {
            StartTestSet();
            // With VLANID set, the server is expected to report VLAN-aware. Once the flag is
            // cleared later, it reports the opposite.
            GOOSEFilter.VLANID = true;

            // Ver mode reaches the server as forward mode 1. Ed1 test, chosen below, reaches it as
            // 2.
            Click(m_Form, "_tsmiVerMode_Click");
            StartAndStopCapture();
            Assert.Equal(1, m_Server.M_GoFwdMode);
            Assert.True(m_Server.M_VlanAware);

            Click(m_Form, "_tsmiEd1Test_Click");
            // DropDownOpening refreshes the check marks, so the checked menu item reflects the
            // mode just chosen.
            Click(m_Form, "_tsmiTest_DropDownOpening");
            Assert.True(Get<ToolStripMenuItem>(m_Form, "_tsmiEd1Test").Checked);
            Assert.False(Get<ToolStripMenuItem>(m_Form, "_tsmiVerMode").Checked);
            GOOSEFilter.VLANID = false;
            StartAndStopCapture();
            Assert.Equal(2, m_Server.M_GoFwdMode);
            Assert.False(m_Server.M_VlanAware);

            // Clicking the chosen mode again turns test mode off.
            Click(m_Form, "_tsmiEd1Test_Click");
            StartAndStopCapture();
            Assert.Equal(0, m_Server.M_GoFwdMode);
        }

        [Fact]
        public void CaptureStart_IsRefusedWhenTheTestSetRejectsTestMode()
        {
            // This server revision rejects test mode. The capture must not start, and no capture
            // tab appears. IECVA is still sent, but no forward mode is ever recorded.
            StartTestSet("4.000");
            List<string> shown = AnswerMessageBox(DialogResult.OK);
            Call(m_Form, "CaptureFromNetwork", null, EventArgs.Empty);

            Assert.Single(shown);
            Assert.Contains(global::RENRILIO.RENRILIO.TESTSET_NO_CAPTURE, shown[0]);
            Assert.False(m_Form.GBLCAPTUREFLAG);
            Assert.Null(Tabs(m_Form).TabPages[global::RENRILIO.RENRILIO.CAPTUREString]);
            Assert.Contains(m_Server.M_Commands, c => c.StartsWith("IECVA"));
            Assert.Null(m_Server.M_GoFwdMode);
        }

        [Fact]
        public void Download_SendsTheMyGOOSEMappings_ThenResetClearsThem()
        {
            StartTestSet();
            MapFirstBitToBIN1();

            Click(m_Form, "DownloadToMPRT");
            // The download sends only the active XML. M_StoredGooseXml stays null because storing
            // is off.
            string xml = m_Server.M_ActiveGooseXml;
            Assert.NotNull(xml);
            Assert.StartsWith("<Dalleno>", xml);
            // The control block reference is built from the IED name IEDA and the control block
            // name gcb1.
            Assert.Contains("IEDALD0/LLN0$GO$gcb1", xml);
            Assert.Contains("iotype=\"1\" post=\"1\"", xml);
            Assert.Null(m_Server.M_StoredGooseXml);
            Assert.Contains(m_Server.M_Commands, c => c.StartsWith("iecgo"));

            Click(m_Form, "ResetMPRTGOOSE");
            // The reset may reach the server after the click returns, so the test waits up to 2000
            // ms for IECRST.
            Assert.True(m_Server.WaitForCommand("IECRST;", 2000));
            Assert.Null(m_Server.M_ActiveGooseXml);
        }

        [Fact]
        public void Download_WithNothingMapped_SendsNothing()
        {
            StartTestSet();
            List<string> shown = AnswerMessageBox(DialogResult.OK);
            // With nothing mapped, the program shows one message and sends no command at all.
            Click(m_Form, "DownloadToMPRT");
            Assert.Single(shown);
            Assert.Empty(m_Server.M_Commands);
        }

        [Fact]
        public void Download_IsRefusedWhileMyGOOSEHoldsAGOOSEMarkedNoDownload()
        {
            StartTestSet();
            MapFirstBitToBIN1();
            // Populate marks a GOOSE made for comparison NO_MERGE_FILTER_DL.
            IECGOOSE compared = NewGOOSE("IEDX", "gcb7", "01-0C-CD-01-00-07", "1007");
            compared.M_dataSource = global::RENRILIO.RENRILIO.COMPAREString;
            // Adds the compared GOOSE to the MyGOOSE grid, next to the mapped one.
            Call(m_Form, "Populate", compared, MyGOOSETab(m_Form).M_DataGridView);

            List<string> shown = AnswerMessageBox(DialogResult.OK);
            Click(m_Form, "DownloadToMPRT");
            Assert.Single(shown);
            // The refusal names the blocking GOOSE by its reference, and nothing is sent.
            Assert.Contains("IEDXLD0/LLN0$GO$gcb7", shown[0]);
            Assert.Empty(m_Server.M_Commands);
        }

        private void PressResetStoredConfigInPreferences()
        {
            WhenShown<PreferencesForm>(f =>
            {
                // The reset button is pressed inside the dialog, then OK confirms it. The IECRSS
                // command is expected only after that.
                f.ResetStoredConfigButton.PerformClick();
                Press(f, "m_OKButton");
            });
            Click(m_Form, "SetPreferences");
        }

        [Fact]
        public void StoredConfig_IsDownloadedWithIecgs_AndPreferencesResetClearsIt()
        {
            StartTestSet();
            MapFirstBitToBIN1();
            // Turned on just before the download, so this download sends a stored config as well.
            Set(m_Form, "m_bStoreGOOSEConfigInTestSet", true);
            Click(m_Form, "DownloadToMPRT");
            Assert.NotNull(m_Server.M_StoredGooseXml);

            PressResetStoredConfigInPreferences();
            Assert.True(m_Server.WaitForCommand("IECRSS;", 2000));
            Assert.Null(m_Server.M_StoredGooseXml);
        }

        [Fact]
        public void StoredConfig_OnFirmwareWithoutIt_IsNeitherStoredNorReset()
        {
            // This revision has no stored config: the active XML is sent, no stored XML is kept,
            // and the reset sends no IECRSS.
            StartTestSet("5.500");
            MapFirstBitToBIN1();
            Set(m_Form, "m_bStoreGOOSEConfigInTestSet", true);
            Click(m_Form, "DownloadToMPRT");
            Assert.NotNull(m_Server.M_ActiveGooseXml);
            Assert.Null(m_Server.M_StoredGooseXml);

            PressResetStoredConfigInPreferences();
            Assert.DoesNotContain(m_Server.M_Commands, c => c.StartsWith("IECRSS"));
        }

        [Fact]
        public void LicenseKey_IsSentToTheTestSet_ButDoesNotLicenseTheProgram()
        {
            StartTestSet();
            WhenShown<TextBoxForm>(f =>
            {
                Get<TextBox>(f, "m_TextBox").Text = "KEY-1234-ABCD";
                Press(f, "m_OKButton");
            });
            Click(m_Form, "SendLicenseKeyToMPRT");
            Assert.True(m_Server.WaitForCommand("LICKEY", 2000));
            Assert.Equal("KEY-1234-ABCD", m_Server.M_LicenseKey);
            // Sending the key to the set leaves the program's own license check short of SUCCESS.
            Assert.NotEqual(Licensing.LicenseCheckStatus.SUCCESS, Licensing.CheckStatus(true));
        }

        [Fact]
        public void LicenseKey_IsNotOfferedForFREJA()
        {
            StartTestSet();
            Call(m_Form, "ChangeGOOSEModes", InstrumentFactory.GOOSEInstrumentModes.FREJA);
            // The returned list collects every TextBoxForm shown. Closing covers the case where
            // one appears, and an empty list means no key was asked for.
            List<string> dialogs = WhenShown<TextBoxForm>(f => f.Close());
            Click(m_Form, "SendLicenseKeyToMPRT");
            StopAnswering();
            Assert.Empty(dialogs);
            Assert.Empty(m_Server.M_Commands);
        }

        [Fact]
        public void GOOSERBinaryInputs_SendsThePostSetup_AndKeepsIt()
        {
            StartTestSet();
            Call(m_Form, "ChangeGOOSEModes", InstrumentFactory.GOOSEInstrumentModes.GOOSER);
            WhenShown<BinaryPostSetupForm>(f =>
            {
                DataGridView posts = Get<DataGridView>(f, "m_PostDGV");
                posts.Rows[0].Cells[1].Value = "Voltage";
                // The "Med 0.5" choice reaches the server as "td0.5" and leaves TestSet.Debounce
                // at "0.5".
                Get<ComboBox>(f, "m_DebounceCB").SelectedItem = "Med 0.5";
                Press(f, "m_DLAndExitButton");
            });
            Click(m_Form, "OnGOOSERBINMenuItem");

            // Waits up to 2000 ms for the post setup command, which begins with "t01".
            Assert.True(m_Server.WaitForCommand("t01", 2000));
            Assert.Equal("t01cau,t02cau,t03cau,t04vau,t05vau,t06vau,t07cau,t08cau,t09cau,t10cau,td0.5;", m_Server.M_BinaryInputSetup);
            List<string> posts2 = Get<List<string>>(m_Form, "m_PostSetupMode");
            Assert.Equal("v", posts2[3]);
            Assert.Equal("0.5", m_Form.TestSet.Debounce);

            // Cancel sends nothing.
            int sent = m_Server.M_Commands.Count;
            WhenShown<BinaryPostSetupForm>(f => Press(f, "m_CancelButton"));
            Click(m_Form, "OnGOOSERBINMenuItem");
            // The command count stays the same after Cancel, so nothing was sent.
            Assert.Equal(sent, m_Server.M_Commands.Count);
        }
    }
}
