/*
 * Drives the SV Analyzer's real form against a TestSetServer, started on its default port for each
 * test and stopped in Dispose. Each test fills text boxes and clicks buttons or menu items inside
 * ui.Run. A popup that appears is handled by a callback that returns true once it has finished
 * with the popup, and message boxes are recorded in ui.Messages and answered with
 * ui.MessageAnswer. Results are checked in two places: on the form, and in what the server
 * recorded, namely M_Commands, the SV XML, the analog outputs and the SMRT-1588 settings.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Tests.SVAnalyzerDialogs;
using TestSet;
using Xunit;

namespace Tests.SVAnalyzerTestSet
{
    /// <summary>
    /// The SV Analyzer's jobs against the test-set stand-in on 127.0.0.1:8002: detecting it,
    /// downloading the SV configuration, driving and reading the analog outputs, the report
    /// tabs' calculations and exports, and the SMRT-1588 settings.
    /// </summary>
    public class TestSetJobsTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance of the class for each test, so each test gets its own
        /// server with empty recorded state.
        /// </summary>
        private readonly TestSetServer m_Server = new TestSetServer();

        /// <summary>
        /// Makes up to 21 attempts, 250 ms apart; the last SocketException is rethrown so the test
        /// fails with the socket error.
        /// </summary>
        public TestSetJobsTests()
        {
            // A port just released by another test may still be held for a moment.
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    m_Server.Start(TestSetServer.DEFAULT_PORT);
                    break;
                }
                catch (SocketException)
                {
                    if (attempt == 20)
                        throw;
                    Thread.Sleep(250);
                }
            }
        }

        public void Dispose()
        {
            // Frees the port so the next test's constructor can bind it.
            m_Server.Stop();
        }

        /// <summary>
        /// Parses with the invariant culture so a '.' decimal point in the box is read the same on
        /// any machine locale; empty or non-numeric text throws FormatException and fails the test.
        /// </summary>
        private static double Num(TextBox box)
        {
            return double.Parse(box.Text, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// C5 and the report tabs' Detect buttons: the address the setting names answers "qc;",
        /// is listed, and the one chosen lands in the caller's IP box.
        /// </summary>
        [Fact]
        public void DetectTestSet_FillsEachIpBox()
        {
            using (SvUi ui = new SvUi())
            {
                // Each row pairs a Detect button with the IP box it should fill.
                string[,] pairs = { { "button1", "txtIp" }, { "buttonDetectMuIp", "textBoxMuIp" },
                                    { "buttonDetectMuI6Ip", "textBoxMuI6Ip" }, { "button410DetectMuIp", "textBox410MuIp" } };
                for (int i = 0; i < pairs.GetLength(0); i++)
                {
                    // Both lambdas read i while ui.Run is still executing, before the loop
                    // advances, so the shared loop variable still holds this row. The popup
                    // callback returns false while listTestSets is still empty, and returns true
                    // only after it has clicked OK on the listed server.
                    ui.Run(() => SvUi.Click(ui.Ctl<Button>(pairs[i, 0])), popup =>
                    {
                        ListBox list = SvUi.Ctl<ListBox>(popup, "listTestSets");
                        if (list.Items.Count == 0)
                            return false;
                        Assert.Contains("6.100-B1", (string)list.Items[0]);
                        SvUi.Click(SvUi.Ctl<Button>(popup, "btnOK"));
                        return true;
                    });
                    Assert.Equal("127.0.0.1", ui.Ctl<TextBox>(pairs[i, 1]).Text);
                }
                // Each of the four Detect clicks must have sent at least one "qc;"; extra queries
                // are allowed.
                Assert.True(m_Server.M_Commands.Count(c => c == "qc;") >= 4);

                // Cancel keeps the address already there.
                ui.Ctl<TextBox>("txtIp").Text = "127.0.0.9";
                ui.Run(() => SvUi.Click(ui.Ctl<Button>("button1")), popup =>
                {
                    SvUi.Click(SvUi.Ctl<Button>(popup, "btnCancel"));
                    return true;
                });
                Assert.Equal("127.0.0.9", ui.Ctl<TextBox>("txtIp").Text);
            }
        }

        /// <summary>
        /// C6: three and four mapped streams are downloaded and accepted; a sample rate the
        /// firmware refuses is asked about: No cancels the download, Yes moves every stream to
        /// the first allowed rate.
        /// </summary>
        [Fact]
        public void DownloadSvConfiguration_ThreeFourStreamsAndRefusedRate()
        {
            using (SvUi ui = new SvUi())
            {
                // The download goes to the address in txtIp.
                ui.Ctl<TextBox>("txtIp").Text = "127.0.0.1";
                Button download = ui.Ctl<Button>("buttonDownload");
                ui.Run(() =>
                {
                    // Three data selections map three streams; the chosen indices decide the
                    // <SvData> values that the server receives.
                    ui.Ctl<ComboBox>("comboSvData0").SelectedIndex = 1;
                    ui.Ctl<ComboBox>("comboSvData1").SelectedIndex = 2;
                    ui.Ctl<ComboBox>("comboSvData2").SelectedIndex = 3;
                    SvUi.Click(download);
                });
                // The message must be exactly this single line for three streams.
                Assert.Equal(new[] { "3 SV Configuration Streams Downloaded Successful!" }, ui.Messages);
                // One <SvConfig> element per stream in the XML the server received.
                Assert.Equal(3, CountOf(m_Server.M_SvXml, "<SvConfig>"));
                Assert.Contains("<SvData>3</SvData>", m_Server.M_SvXml);
                // The third stream's sample rate box shows 4000 after the download.
                Assert.Equal("4000", ui.Ctl<TextBox>("txtSRate2").Text);

                // Switching to four streams in the stream configuration dialog lets the fourth
                // comboSvData and rate box take part in the next download.
                ui.Run(() => SvUi.Click(ui.Get<ToolStripMenuItem>("streamConfigurationToolStripMenuItem")), popup =>
                {
                    SvUi.Ctl<RadioButton>(popup, "rbFourStreams").Checked = true;
                    SvUi.Click(SvUi.Ctl<Button>(popup, "btnOK"));
                    return true;
                });
                // Stream 0 is given 1000, a rate the firmware refuses, so the next download asks
                // before sending.
                ui.Ctl<TextBox>("txtSRate0").Text = "1000";
                // Answering No to the rate question cancels the download.
                ui.MessageAnswer = DialogResult.No;
                ui.Run(() =>
                {
                    for (int i = 0; i < 4; i++)
                        ui.Ctl<ComboBox>("comboSvData" + i).SelectedIndex = i + 1;
                    SvUi.Click(download);
                });
                // The first message in this run is the rate question and the last is the
                // cancellation.
                Assert.Contains("1000 samples per second is not supported", ui.Messages[0]);
                Assert.Equal("Downloading has been canceled.", ui.Messages.Last());
                // The server still holds the three-stream XML, which shows that nothing was sent.
                Assert.Equal(3, CountOf(m_Server.M_SvXml, "<SvConfig>"));

                // Yes on the same question sends all four streams after their rates are moved.
                ui.MessageAnswer = DialogResult.Yes;
                ui.Run(() => SvUi.Click(download));
                Assert.Equal("4 SV Configuration Streams Downloaded Successful!", ui.Messages.Last());
                Assert.Equal(4, CountOf(m_Server.M_SvXml, "<SvConfig>"));
                Assert.Contains("<SvData>14</SvData>", m_Server.M_SvXml);
                // Stream 0, which was set to 1000, and the new fourth stream both end at 4000.
                Assert.Equal("4000", ui.Ctl<TextBox>("txtSRate0").Text);
                Assert.Equal("4000", ui.Ctl<TextBox>("txtSRate3").Text);
            }
        }

        /// <summary>
        /// Counts non-overlapping occurrences from the length that Replace removes. For example,
        /// "&lt;a&gt;&lt;a&gt;" with part "&lt;a&gt;" gives (6 - 0) / 3 = 2. The part must not be
        /// empty, because Replace throws on an empty oldValue.
        /// </summary>
        private static int CountOf(string text, string part)
        {
            return (text.Length - text.Replace(part, "").Length) / part.Length;
        }

        /// <summary>
        /// F1-F3: each tab's Test sets the test set's outputs (4V x 4I: V1-V4 and C1-C4; 6I: C1-C6;
        /// SMRT410 read back by Query Measurements), and End Test turns them all off.
        /// </summary>
        [Fact]
        public void TestAndEndTest_SetAndClearOutputs()
        {
            using (SvUi ui = new SvUi())
            {
                // The 4V x 4I tab sends to the address in textBoxMuIp.
                ui.Ctl<TextBox>("textBoxMuIp").Text = "127.0.0.1";
                ui.Ctl<TextBox>("textBoxMagV2").Text = "63.5";
                ui.Run(() => SvUi.Click(ui.Ctl<Button>("buttonTest")));
                Assert.Equal(new[] { "Configuration downloaded to test set" }, ui.Messages);
                // M_AnalogOutputs is keyed by output name; all eight outputs must be set even
                // though only V2 was typed.
                var outputs = m_Server.M_AnalogOutputs;
                Assert.Equal(new[] { "C1", "C2", "C3", "C4", "V1", "V2", "V3", "V4" }, outputs.Keys.OrderBy(k => k));
                Assert.Equal(63.5, outputs["V2"].M_Amplitude);
                // C2's 120-degree phase was never typed, so it comes from the tab's own values.
                Assert.Equal(120.0, outputs["C2"].M_Phase);
                ui.Run(() => SvUi.Click(ui.Ctl<Button>("buttonReset")));
                // Reset leaves the server with no outputs at all.
                Assert.Empty(m_Server.M_AnalogOutputs);

                ui.Ctl<TextBox>("textBoxMuI6Ip").Text = "127.0.0.1";
                ui.Ctl<TextBox>("textBoxI6MagI6").Text = "2.5";
                // The 6I tab sets current outputs only, C1 to C6, with no voltage outputs.
                ui.Run(() => SvUi.Click(ui.Ctl<Button>("buttonI6Test")));
                outputs = m_Server.M_AnalogOutputs;
                Assert.Equal(new[] { "C1", "C2", "C3", "C4", "C5", "C6" }, outputs.Keys.OrderBy(k => k));
                Assert.Equal(2.5, outputs["C6"].M_Amplitude);
                Assert.Equal(240.0, outputs["C6"].M_Phase);
                ui.Run(() => SvUi.Click(ui.Ctl<Button>("buttonI6Reset")));
                Assert.Empty(m_Server.M_AnalogOutputs);

                ui.Ctl<TextBox>("textBox410MuIp").Text = "127.0.0.1";
                ui.Ctl<TextBox>("textBox410MagV1").Text = "57.7";
                ui.Ctl<TextBox>("textBox410MagI3").Text = "5";
                ui.Run(() => SvUi.Click(ui.Ctl<Button>("button410Test")));
                // Query Measurements reads the server's outputs back into the measured-input
                // boxes. V2 reads 69.0 although only V1 and I3 were typed.
                ui.Run(() => SvUi.Click(ui.Ctl<Button>("buttonQueryMeas")));
                Assert.Equal("Measurement retrieved from test set.", ui.Messages.Last());
                Assert.Equal(57.7, Num(ui.Ctl<TextBox>("textBox410MeasInputV1")), 3);
                Assert.Equal(69.0, Num(ui.Ctl<TextBox>("textBox410MeasInputV2")), 3);
                Assert.Equal(5.0, Num(ui.Ctl<TextBox>("textBox410MeasInputI3")), 3);

                ui.Run(() => SvUi.Click(ui.Ctl<Button>("button410EndTest")));
                Assert.Empty(m_Server.M_AnalogOutputs);
                // End Test must also have sent "su;" to the server.
                Assert.Contains("su;", m_Server.M_Commands);
                ui.Run(() => SvUi.Click(ui.Ctl<Button>("buttonQueryMeas")));
                // After End Test the readback shows V1 at 0.
                Assert.Equal(0.0, Num(ui.Ctl<TextBox>("textBox410MeasInputV1")), 3);
            }
        }

        /// <summary>
        /// F2/F3: editing an input recalculates the primary, the errors and PASS/FAIL; the
        /// phase check wraps at 360 degrees, the 410 tab gives the phase error as time, and the
        /// key filter refuses letters.
        /// </summary>
        [Fact]
        public void ReportInputs_RecalculateResults()
        {
            using (SvUi ui = new SvUi())
            {
                // 6I: 2 A x 200 = 400 A primary; measured 400 A at 359.5 deg against 0 deg.
                ui.Ctl<TextBox>("textBoxI6MeasI1").Text = "400";
                ui.Ctl<TextBox>("textBoxI6PhaseMeasI1").Text = "359.5";
                ui.Ctl<TextBox>("textBoxI6FreqMeasI1").Text = "60";
                ui.Ctl<TextBox>("textBoxI6MeasI2").Text = "200";
                ui.Ctl<TextBox>("textBoxI6PhaseMeasI2").Text = "122";
                ui.Ctl<TextBox>("textBoxI6FreqMeasI2").Text = "60";
                ui.Ctl<TextBox>("textBoxI6MagI1").Text = "2";
                // Leaving the box triggers the recalculation; an empty message list means every
                // input parsed.
                ui.Run(() => SvUi.Leave(ui.Ctl<TextBox>("textBoxI6MagI1")));
                Assert.Empty(ui.Messages);
                Assert.Equal(400.0, Num(ui.Ctl<TextBox>("textBoxI6PrimaryI1")), 3);
                // The measured 400 A equals the 400 A primary, so the magnitude error is 0.
                Assert.Equal(0.0, Num(ui.Ctl<TextBox>("textBoxI6MagErrI1")), 3);
                // I1 passes on phase because 359.5 deg against 0 deg wraps to a 0.5-degree
                // difference, not 359.5.
                Assert.Equal("PASS", ui.Ctl<TextBox>("textBoxI6ResultI1").Text);
                // I2 fails while its set phase differs from the measured 122 deg.
                Assert.Equal("FAIL", ui.Ctl<TextBox>("textBoxI6ResultI2").Text);
                // The phase boxes take the same keys and recalculate on leaving: I2 set to 122 deg.
                TextBox phase = ui.Ctl<TextBox>("textBoxI6PhaseI2");
                // True means the letter was refused by the key filter.
                Assert.True(SvUi.KeyPress(phase, 'x'));
                phase.Text = "122";
                ui.Run(() => SvUi.Leave(phase));
                Assert.Equal("PASS", ui.Ctl<TextBox>("textBoxI6ResultI2").Text);

                // 410: 1 % low on V1; I1 set to 240 deg and measured at -120.7 deg, 0.7 degree early
                // at 60 Hz = -32.41 us.
                ui.Ctl<TextBox>("textBox410MeasV1").Text = "136.62";
                ui.Ctl<TextBox>("textBox410PhaseMeasV1").Text = "0";
                ui.Ctl<TextBox>("textBox410FreqMeasV1").Text = "60";
                ui.Ctl<TextBox>("textBox410MeasI1").Text = "200";
                ui.Ctl<TextBox>("textBox410PhaseI1").Text = "240";
                ui.Ctl<TextBox>("textBox410PhaseMeasI1").Text = "-120.7";
                ui.Ctl<TextBox>("textBox410FreqMeasI1").Text = "60";
                TextBox mag = ui.Ctl<TextBox>("textBox410MagV1");
                Assert.True(SvUi.KeyPress(mag, 'x'));
                // Enter is not swallowed by the filter, and pressing it inside ui.Run brings the
                // tab's results up to date for the checks below.
                ui.Run(() => Assert.False(SvUi.KeyPress(mag, '\r')));
                Assert.Equal(138.0, Num(ui.Ctl<TextBox>("textBox410PriV1")), 3);
                // 136.62 measured against the 138 primary: (138 - 136.62) / 138 = 0.01, shown as
                // 1.0 %.
                Assert.Equal(1.0, Num(ui.Ctl<TextBox>("textBox410MagErrV1")), 3);
                Assert.Equal("FAIL", ui.Ctl<TextBox>("textBox410ResultV1").Text);
                // -120.7 deg wraps to 239.3 deg, which is 0.7 deg behind the set 240. One degree
                // at 60 Hz is 1 / (60 x 360) s = 46.296 us, so -0.7 x 46.296 = -32.41 us.
                Assert.Equal(-32.41, Num(ui.Ctl<TextBox>("textBox410TimeErrI1")), 2);
                Assert.Equal("PASS", ui.Ctl<TextBox>("textBox410ResultI1").Text);

                // A tolerance that is not a number is reported, not taken.
                ui.Ctl<TextBox>("textBox410MagTolV1").Text = "";
                ui.Run(() => SvUi.Leave(ui.Ctl<TextBox>("textBox410MagTolV1")));
                // An empty tolerance gives the same message as a bad frequency, and no result is
                // calculated from it.
                Assert.Equal(new[] { "Invalid Frequency or Tolerance!" }, ui.Messages);
            }
        }

        /// <summary>
        /// F1-F3 Export: each tab writes its HTML report to the file chosen.
        /// </summary>
        [Fact]
        public void ExportReports_WriteEachTab()
        {
            // A uniquely named folder keeps runs from colliding; it is deleted with its contents
            // in the finally block.
            string dir = Path.Combine(Path.GetTempPath(), "sv_reports_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                using (SvUi ui = new SvUi())
                {
                    ui.Ctl<TextBox>("textBoxI6MuName").Text = "MU-6I";
                    ui.Ctl<TextBox>("textBoxMuSvIdStream2").Text = "SV_STREAM_2";
                    ui.Ctl<TextBox>("textBox410MuName").Text = "MU-410";
                    // A value typed straight into a result box appears unchanged as a table cell
                    // in the 410 report.
                    ui.Ctl<TextBox>("textBox410TimeErrI4").Text = "12.34";
                    // The file dialog opens in a folder that exists here.
                    ui.Get<SaveFileDialog>("exportReportDialog").InitialDirectory = dir;
                    string[] buttons = { "buttonExport", "buttonI6Export", "button410Export" };
                    foreach (string button in buttons)
                    {
                        string file = Path.Combine(dir, button + ".html");
                        // The popup is the save dialog; SaveAs gives it the file path, so each
                        // button writes its own file named after the button.
                        ui.Run(() => SvUi.Click(ui.Ctl<Button>(button)), popup => SvUi.SaveAs(popup, file));
                    }

                    Assert.Contains("<h1>MU 4V x 4I Test Report</h1>", File.ReadAllText(Path.Combine(dir, "buttonExport.html")));
                    string i6 = File.ReadAllText(Path.Combine(dir, "buttonI6Export.html"));
                    Assert.Contains("<h1>MU 6I Test Report</h1>", i6);
                    Assert.Contains("MU-6I", i6);
                    // The 6I report has an I6 column and carries the stream's SV ID.
                    Assert.Contains("<th>I6</th>", i6);
                    Assert.Contains("SV_STREAM_2", i6);
                    string r410 = File.ReadAllText(Path.Combine(dir, "button410Export.html"));
                    Assert.Contains("<h1>SMRT410 MU 4V x 4I Test Report</h1>", r410);
                    Assert.Contains("MU-410", r410);
                    Assert.Contains("<td>12.34</td>", r410);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// A8-A11: each SMRT-1588 dialog shows its setting as the test set reports it, sends the
        /// change and shows the setting taken.
        /// </summary>
        [Fact]
        public void Smrt1588Dialogs_ReadAndChangeSettings()
        {
            using (SvUi ui = new SvUi())
            {
                ui.Ctl<TextBox>("txtIp").Text = "127.0.0.1";
                // Builds a popup handler for the SMRT-1588 dialogs. It checks that lblCurrent
                // starts with the expected current setting, selects the new one, applies it, and
                // then expects lblCurrent to show exactly the given text.
                Func<string, string, string, Func<Form, bool>> change = (before, after, shown) => popup =>
                {
                    Assert.StartsWith(before, SvUi.Ctl<Label>(popup, "lblCurrent").Text);
                    SvUi.Ctl<ComboBox>(popup, "comboSetting").SelectedItem = after;
                    SvUi.Click(SvUi.Ctl<Button>(popup, "btnApply"));
                    Assert.Equal(shown, SvUi.Ctl<Label>(popup, "lblCurrent").Text);
                    return true;
                };

                ui.Run(() => SvUi.Click(ui.Get<ToolStripMenuItem>("clockSourceToolStripMenuItem")), change("INTERNAL", "GPS", "GPS"));
                // The server must have taken the new clock source, not only the dialog showing it.
                Assert.Equal("GPS", m_Server.M_ClockSource);

                ui.Run(() => SvUi.Click(ui.Get<ToolStripMenuItem>("interfaceConfigurationToolStripMenuItem")), change("COPPER", "FIBER", "FIBER"));
                Assert.Equal("FIBER", m_Server.M_Interface);

                ui.Run(() => SvUi.Click(ui.Get<ToolStripMenuItem>("frequencyConfigurationToolStripMenuItem")), popup =>
                {
                    // Only 4000 and 4800 are offered as sample rates; after Apply the label adds
                    // "samples per second".
                    Assert.Equal(new[] { "4000", "4800" }, SvUi.Ctl<ComboBox>(popup, "comboSetting").Items.Cast<string>());
                    return change("4000", "4800", "4800 samples per second")(popup);
                });
                Assert.Equal(4800, m_Server.M_SampleRate);

                ui.Run(() => SvUi.Click(ui.Get<ToolStripMenuItem>("updateConfigurationToolStripMenuItem")), popup =>
                {
                    // The update dialog shows the server's firmware version and its auto-update
                    // state before any change.
                    Assert.Equal("6.100-B1", SvUi.Ctl<Label>(popup, "lblCurrent").Text);
                    Assert.Equal("Disabled", SvUi.Ctl<Label>(popup, "lblAuto").Text);
                    SvUi.Ctl<CheckBox>(popup, "chkAutoUpdate").Checked = true;
                    SvUi.Click(SvUi.Ctl<Button>(popup, "btnApply"));
                    Assert.Equal("Enabled", SvUi.Ctl<Label>(popup, "lblAuto").Text);
                    return true;
                });
                // Checking the box and applying turns auto-update on in the server's recorded
                // state.
                Assert.True(m_Server.M_AutoUpdate);
            }
        }
    }
}
