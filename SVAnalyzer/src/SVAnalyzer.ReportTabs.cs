using System;
using System.IO;
using System.Windows.Forms;

namespace SVAnalyzer
{
    /// <summary>
    /// The report tabs' own jobs: the 6I tab (tabPage5) and the SMRT410 tab (tabPage6), and the
    /// buttons of the 4V x 4I tab (tabPage4) that drive the test set's analog outputs.
    /// </summary>
    public partial class SVAnalyzer : Form
    {
        #region MU_Analog
        /// <summary>
        /// Sets the test set's analog outputs from a report tab through DownloadAnalogCommand, as
        /// Download410AnalogConfig does: one "su;" command carries every channel. With b6Currents
        /// false the 4V x 4I tab's V1-V4 and I1-I4 are sent; with b6Currents true the 6I tab's six
        /// currents are sent as C1-C6.
        /// </summary>
        private void DownloadAnalogConfig(int port, string ip, bool b6Currents)
        {
            // Each channel is sent as "<id>,P<phase>,A<magnitude>,f<freq>,on,". The last
            // channel ends with ';' instead of ','.
            string msg = "";
            if (!b6Currents)
            {
                //P is Phase (degree)
                //A is Magnitude (voltage and current)
                //f is Frequency
                //on means on

                msg += "V1,P" + textBoxPhaseV1.Text + ",A" + textBoxMagV1.Text + ",f" + textBoxFreqV1.Text + ",on,";
                msg += "V2,P" + textBoxPhaseV2.Text + ",A" + textBoxMagV2.Text + ",f" + textBoxFreqV2.Text + ",on,";
                msg += "V3,P" + textBoxPhaseV3.Text + ",A" + textBoxMagV3.Text + ",f" + textBoxFreqV3.Text + ",on,";
                msg += "V4,P" + textBoxPhaseV4.Text + ",A" + textBoxMagV4.Text + ",f" + textBoxFreqV4.Text + ",on,";

                msg += "C1,P" + textBoxPhaseI1.Text + ",A" + textBoxMagI1.Text + ",f" + textBoxFreqI1.Text + ",on,";
                msg += "C2,P" + textBoxPhaseI2.Text + ",A" + textBoxMagI2.Text + ",f" + textBoxFreqI2.Text + ",on,";
                msg += "C3,P" + textBoxPhaseI3.Text + ",A" + textBoxMagI3.Text + ",f" + textBoxFreqI3.Text + ",on,";
                msg += "C4,P" + textBoxPhaseI4.Text + ",A" + textBoxMagI4.Text + ",f" + textBoxFreqI4.Text + ",on;";
            }
            else
            {
                // The 6I tab drives currents only: I1-I6 go out on C1-C6.
                msg += "C1,P" + textBoxI6PhaseI1.Text + ",A" + textBoxI6MagI1.Text + ",f" + textBoxI6FreqI1.Text + ",on,";
                msg += "C2,P" + textBoxI6PhaseI2.Text + ",A" + textBoxI6MagI2.Text + ",f" + textBoxI6FreqI2.Text + ",on,";
                msg += "C3,P" + textBoxI6PhaseI3.Text + ",A" + textBoxI6MagI3.Text + ",f" + textBoxI6FreqI3.Text + ",on,";
                msg += "C4,P" + textBoxI6PhaseI4.Text + ",A" + textBoxI6MagI4.Text + ",f" + textBoxI6FreqI4.Text + ",on,";
                msg += "C5,P" + textBoxI6PhaseI5.Text + ",A" + textBoxI6MagI5.Text + ",f" + textBoxI6FreqI5.Text + ",on,";
                msg += "C6,P" + textBoxI6PhaseI6.Text + ",A" + textBoxI6MagI6.Text + ",f" + textBoxI6FreqI6.Text + ",on;";
            }

            DownloadAnalogCommand(port, ip, msg);
        }

        /// <summary>
        /// End Test on the 4V x 4I tab: a bare "su;" turns every output off (the 410 download's
        /// no-channel form).
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            Download410AnalogConfig(TestSetLink.TEST_SET_PORT, textBoxMuIp.Text, true);
        }
        #endregion

        #region MU_6I
        private void buttonDetectMuI6Ip_Click(object sender, EventArgs e)
        {
            DetectIpPopup detectMu = new DetectIpPopup();
            detectMu.ShowDialog();
            if (detectMu.getIPAddress() != "")
            {
                textBoxMuI6Ip.Text = detectMu.getIPAddress();
            }
        }

        /// <summary>
        /// Sends the six currents of the 6I tab to the test set.
        /// </summary>
        private void buttonI6Test_Click(object sender, EventArgs e)
        {
            DownloadAnalogConfig(TestSetLink.TEST_SET_PORT, textBoxMuI6Ip.Text, true);
        }

        private void buttonI6Reset_Click(object sender, EventArgs e)
        {
            Download410AnalogConfig(TestSetLink.TEST_SET_PORT, textBoxMuI6Ip.Text, true);
        }

        /// <summary>
        /// Leaving a field recalculates in order: primaries first, then errors.
        /// </summary>
        private void OnDefocusI6(object sender, EventArgs e)
        {
            calculateI6Primary();
            calculateI6Tolerances();
        }

        /// <summary>
        /// The 6I copy of EnterKey: digits, control keys and one '.'; Enter recalculates.
        /// </summary>
        private void EnterKeyI6(object sender, KeyPressEventArgs e)
        {
            ReportKeyPress(sender, e, OnDefocusI6);
        }

        /// <summary>
        /// Primary current = magnitude x ratio: 1 A with ratio 200 gives 200.00 A.
        /// </summary>
        private void calculateI6Primary()
        {
            calculateReportPrimary("textBoxI6", "Primary", I6_CHANNELS);
        }

        /// <summary>
        /// The 6I copy of calculateTolerances, over I1-I6: magnitude error against the primary
        /// column, signed phase error (normalized for the check), frequency error against the
        /// applied frequency, and PASS or FAIL against the tolerances.
        /// </summary>
        private void calculateI6Tolerances()
        {
            calculateReportTolerances("textBoxI6", "Primary", I6_CHANNELS, false);
        }

        /// <summary>
        /// The channels of the 6I and SMRT410 tabs, as their box names end.
        /// </summary>
        private static readonly string[] I6_CHANNELS = { "I1", "I2", "I3", "I4", "I5", "I6" };
        private static readonly string[] CHANNELS_410 = { "V1", "V2", "V3", "V4", "I1", "I2", "I3", "I4" };

        /// <summary>
        /// The key filter of EnterKey for the 6I and 410 tabs: control keys, digits and a single
        /// '.'; Enter runs the tab's recalculation.
        /// </summary>
        private void ReportKeyPress(object sender, KeyPressEventArgs e, EventHandler recalculate)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }

            if (e.KeyChar == (char)Keys.Enter)
            {
                recalculate(sender, e);
            }
        }

        /// <summary>
        /// The rule of calculateMuPrimary for the channels of a report tab whose boxes are named
        /// prefix + column + channel: primary = magnitude x ratio, voltages (V channels) divided
        /// by 1000 into kV. The first unparsable magnitude or ratio stops the rest.
        /// </summary>
        private void calculateReportPrimary(string prefix, string priColumn, string[] channels)
        {
            Func<string, string, TextBox> box = (column, channel) => (TextBox)Controls.Find(prefix + column + channel, true)[0];
            try
            {
                foreach (string channel in channels)
                {
                    double primary = Convert.ToDouble(box("Mag", channel).Text) * Convert.ToDouble(box("Ratio", channel).Text);
                    box(priColumn, channel).Text = (channel.StartsWith("V") ? primary / 1000 : primary).ToString("F");
                    padDigits(box(priColumn, channel));
                }
            }
            catch (Exception raised)
            {
                MessageBox.Show("Invalid Magnitude or Ratio!");
            }
        }

        /// <summary>
        /// The rows of a report table, one per channel, as buttonExport_Click writes them: the
        /// channel's name, then the text of its box in each column (prefix + column + channel), as
        /// it is, without HTML encoding.
        /// </summary>
        private string ReportRows(string prefix, string[] channels, params string[] columns)
        {
            string rows = "";
            foreach (string channel in channels)
            {
                rows += "<tr>";
                rows += "<th>" + channel + "</th>";
                foreach (string column in columns)
                {
                    rows += "<td>" + Controls.Find(prefix + column + channel, true)[0].Text + "</td>";
                }
                rows += "</tr>";
            }
            return rows;
        }

        /// <summary>
        /// The rules of calculateTolerances for the channels of a report tab whose boxes are named
        /// prefix + column + channel (textBoxI6MagErrI1, textBox410PriV1, ...): magnitude error
        /// against the primary column, signed phase error (normalized for the check), frequency
        /// error against the applied frequency, and PASS or FAIL against the tolerances. Every
        /// error is computed before any box is written, as in calculateTolerances. With
        /// bTimeError the phase error, wrapped into -180..180, is also given as a time error in
        /// microseconds.
        /// </summary>
        private void calculateReportTolerances(string prefix, string priColumn, string[] channels, bool bTimeError)
        {
            Func<string, int, TextBox> box = (column, i) => (TextBox)Controls.Find(prefix + column + channels[i], true)[0];
            int count = channels.Length;
            double[] magError = new double[count];
            double[] phaseError = new double[count];
            double[] freqError = new double[count];
            double[] timeError = new double[count];
            try
            {
                for (int i = 0; i < count; i++)
                    magError[i] = Math.Abs(Convert.ToDouble(box(priColumn, i).Text) - Convert.ToDouble(box("Meas", i).Text)) / Convert.ToDouble(box(priColumn, i).Text) * 100.0;
                for (int i = 0; i < count; i++)
                    phaseError[i] = Convert.ToDouble(box("PhaseMeas", i).Text) - Convert.ToDouble(box("Phase", i).Text);
                for (int i = 0; i < count; i++)
                    freqError[i] = Math.Abs(Convert.ToDouble(box("Freq", i).Text) - Convert.ToDouble(box("FreqMeas", i).Text)) / Convert.ToDouble(box("Freq", i).Text) * 100.0;
                if (bTimeError)
                {
                    for (int i = 0; i < count; i++)
                        timeError[i] = WrapPhaseError(phaseError[i]) / 360.0 / Convert.ToDouble(box("Freq", i).Text) * 1000000.0;
                }

                for (int i = 0; i < count; i++)
                {
                    box("MagErr", i).Text = Double.IsNaN(magError[i]) ? "0.0000" : (Double.IsInfinity(magError[i]) ? "0.0000" : magError[i].ToString("F"));
                    padDigits(box("MagErr", i));
                    box("FreqErr", i).Text = Double.IsNaN(freqError[i]) ? "0.0000" : (Double.IsInfinity(freqError[i]) ? "0.0000" : freqError[i].ToString("F"));
                    padDigits(box("FreqErr", i));
                    box("PhaseErr", i).Text = phaseError[i].ToString("F");
                    if (bTimeError)
                    {
                        box("TimeErr", i).Text = Double.IsNaN(timeError[i]) ? "0.00" : (Double.IsInfinity(timeError[i]) ? "0.00" : timeError[i].ToString("F"));
                    }

                    if (magError[i] > Convert.ToDouble(box("MagTol", i).Text) || freqError[i] > Convert.ToDouble(box("FreqTol", i).Text) ||
                        NormalizePhaseError(phaseError[i]) > Convert.ToDouble(box("PhaseTol", i).Text))
                    {
                        box("Result", i).Text = "FAIL";
                    }
                    else
                    {
                        box("Result", i).Text = "PASS";
                    }
                }
            }
            catch (Exception raised)
            {
                MessageBox.Show("Invalid Frequency or Tolerance!");
            }
        }

        /// <summary>
        /// Writes the 6I report from the box contents as they are, like buttonExport_Click.
        /// </summary>
        private void buttonI6Export_Click(object sender, EventArgs e)
        {
            if (exportReportDialog.ShowDialog() == DialogResult.OK)
            {
                // Box text is added as it is, without HTML encoding.
                string htmlString = "<!DOCTYPE html><html><head><style> table,tr,td,th{border: 1px solid black}</style></head><body><h1>MU 6I Test Report</h1>";

                htmlString += "<table>";
                htmlString += "<tr><td>MU Name:</td><td>" + textBoxI6MuName.Text + "</td></tr>";
                htmlString += "<tr><td>SL No:</td><td>" + textBoxI6MuSlNo.Text + "</td></tr>";
                htmlString += "<tr><td>Location:</td><td>" + textBoxI6MuLocation.Text + "</td></tr>";
                htmlString += "</table>";
                htmlString += "</br></br>";

                htmlString += "<table>";
                htmlString += "<tr><th align='center' colspan='6'>Analog Input into MU</th></tr>";
                htmlString += "<tr><th></th><th>Mag (A)</th><th>Phase</th><th>Freq (Hz)</th><th>Ratio</th><th>Primary (A)</th></tr>";
                htmlString += ReportRows("textBoxI6", I6_CHANNELS, "Mag", "Phase", "Freq", "Ratio", "Primary");
                htmlString += "</table>";
                htmlString += "</br></br>";

                // Stream 1 carries I1-I3 and stream 2 carries I4-I6, so each half of the capture
                // table sits beside the stream it came from.
                htmlString += "<div>";
                htmlString += "<table style='display:inline-block; margin-right:25px'>";
                htmlString += "<tr><th align='center' colspan='11'>MU Sampled Values Capture (Stream 1)</th></tr>";
                htmlString += "<tr><th></th><th>Meas (A)</th><th>Mag Err %</th><th>Phase</th><th>Phase Err</th><th>Freq (Hz)</th><th>Freq Err %</th><th>Mag Tol %</th><th>Phase Tol</th><th>Freq Tol %</th><th>P/F</th></tr>";
                htmlString += ReportRows("textBoxI6", new string[] { "I1", "I2", "I3" }, "Meas", "MagErr", "PhaseMeas", "PhaseErr", "FreqMeas", "FreqErr", "MagTol", "PhaseTol", "FreqTol", "Result");
                htmlString += "</table>";

                htmlString += "<table style='display:inline-block'>";
                htmlString += "<tr><th align='center' colspan='2'>Stream 1 Info</th></tr>";
                htmlString += "<tr><td>MAC:</td><td>" + textBoxMuMacStream1.Text + "</td></tr>";
                htmlString += "<tr><td>SV ID:</td><td>" + textBoxMuSvIdStream1.Text + "</td></tr>";
                htmlString += "<tr><td>Sync Status:</td><td>" + textBoxMuSyncStream1.Text + "</td></tr>";
                htmlString += "</table>";
                htmlString += "</div>";
                htmlString += "</br>";
                htmlString += "<div>";
                htmlString += "<table style='display:inline-block; margin-right:25px'>";
                htmlString += "<tr><th align='center' colspan='11'>MU Sampled Values Capture (Stream 2)</th></tr>";
                htmlString += "<tr><th></th><th>Meas (A)</th><th>Mag Err %</th><th>Phase</th><th>Phase Err</th><th>Freq (Hz)</th><th>Freq Err %</th><th>Mag Tol %</th><th>Phase Tol</th><th>Freq Tol %</th><th>P/F</th></tr>";
                htmlString += ReportRows("textBoxI6", new string[] { "I4", "I5", "I6" }, "Meas", "MagErr", "PhaseMeas", "PhaseErr", "FreqMeas", "FreqErr", "MagTol", "PhaseTol", "FreqTol", "Result");
                htmlString += "</table>";

                htmlString += "<table style='display:inline-block'>";
                htmlString += "<tr><th align='center' colspan='2'>Stream 2 Info</th></tr>";
                htmlString += "<tr><td>MAC:</td><td>" + textBoxMuMacStream2.Text + "</td></tr>";
                htmlString += "<tr><td>SV ID:</td><td>" + textBoxMuSvIdStream2.Text + "</td></tr>";
                htmlString += "<tr><td>Sync Status:</td><td>" + textBoxMuSyncStream2.Text + "</td></tr>";
                htmlString += "</table>";
                htmlString += "</div>";
                htmlString += "</br>";
                htmlString += "</body></html>";

                // WriteAllText replaces any existing file at the chosen path.
                File.WriteAllText(exportReportDialog.FileName, htmlString);
            }
        }
        #endregion

        #region MU410_Report
        private void button410DetectMuIp_Click(object sender, EventArgs e)
        {
            DetectIpPopup detectMu = new DetectIpPopup();
            detectMu.ShowDialog();
            if (detectMu.getIPAddress() != "")
            {
                textBox410MuIp.Text = detectMu.getIPAddress();
            }
        }

        private void button410Test_Click(object sender, EventArgs e)
        {
            Download410AnalogConfig(TestSetLink.TEST_SET_PORT, textBox410MuIp.Text, false);
        }

        /// <summary>
        /// End Test: the no-channel form of the download, a bare "su;".
        /// </summary>
        private void button410EndTest_Click(object sender, EventArgs e)
        {
            Download410AnalogConfig(TestSetLink.TEST_SET_PORT, textBox410MuIp.Text, true);
        }

        private void OnDefocus410(object sender, EventArgs e)
        {
            calculate410Primary();
            calculate410Tolerances();
        }

        /// <summary>
        /// The 410 copy of EnterKey: digits, control keys and one '.'; Enter recalculates.
        /// </summary>
        private void EnterKey410(object sender, KeyPressEventArgs e)
        {
            ReportKeyPress(sender, e, OnDefocus410);
        }

        /// <summary>
        /// As calculateMuPrimary: voltages in kV (magnitude x ratio / 1000), currents in A.
        /// </summary>
        private void calculate410Primary()
        {
            calculateReportPrimary("textBox410", "Pri", CHANNELS_410);
        }

        /// <summary>
        /// The 410 copy of calculateTolerances. It also gives each channel's phase error as a
        /// time error in microseconds at the applied frequency: one degree at 60 Hz is
        /// 1 / 360 / 60 s = 46.30 us.
        /// </summary>
        private void calculate410Tolerances()
        {
            calculateReportTolerances("textBox410", "Pri", CHANNELS_410, true);
        }

        /// <summary>
        /// Writes the SMRT410 report from the box contents as they are, like buttonExport_Click,
        /// with the test set's measured outputs and the time errors added.
        /// </summary>
        private void button410Export_Click(object sender, EventArgs e)
        {
            if (exportReportDialog.ShowDialog() == DialogResult.OK)
            {
                // Box text is added as it is, without HTML encoding.
                string htmlString = "<!DOCTYPE html><html><head><style> table,tr,td,th{border: 1px solid black}</style></head><body><h1>SMRT410 MU 4V x 4I Test Report</h1>";

                htmlString += "<table>";
                htmlString += "<tr><td>MU Name:</td><td>" + textBox410MuName.Text + "</td></tr>";
                htmlString += "<tr><td>SL No:</td><td>" + textBox410MuSlNo.Text + "</td></tr>";
                htmlString += "<tr><td>Location:</td><td>" + textBox410MuLocation.Text + "</td></tr>";
                htmlString += "</table>";
                htmlString += "</br></br>";

                htmlString += "<table>";
                htmlString += "<tr><th align='center' colspan='7'>Analog Input into MU</th></tr>";
                htmlString += "<tr><th></th><th>Mag (V/A)</th><th>Phase</th><th>Freq (Hz)</th><th>Ratio</th><th>Pri (kV/A)</th><th>Test Set Meas (V/A)</th></tr>";
                htmlString += ReportRows("textBox410", CHANNELS_410, "Mag", "Phase", "Freq", "Ratio", "Pri", "MeasInput");
                htmlString += "</table>";
                htmlString += "</br></br>";

                htmlString += "<div>";
                htmlString += "<table style='display:inline-block; margin-right:25px'>";
                htmlString += "<tr><th align='center' colspan='12'>MU Sampled Values Capture</th></tr>";
                htmlString += "<tr><th></th><th>Meas (kV/A)</th><th>Mag Err %</th><th>Phase</th><th>Phase Err</th><th>Time Err (us)</th><th>Freq (Hz)</th><th>Freq Err %</th><th>Mag Tol %</th><th>Phase Tol</th><th>Freq Tol %</th><th>P/F</th></tr>";
                htmlString += ReportRows("textBox410", CHANNELS_410, "Meas", "MagErr", "PhaseMeas", "PhaseErr", "TimeErr", "FreqMeas", "FreqErr", "MagTol", "PhaseTol", "FreqTol", "Result");
                htmlString += "</table>";

                htmlString += "<table style='display:inline-block'>";
                htmlString += "<tr><th align='center' colspan='2'>Stream Info</th></tr>";
                htmlString += "<tr><td>MAC:</td><td>" + textBox410MuMac.Text + "</td></tr>";
                htmlString += "<tr><td>SV ID:</td><td>" + textBox410MuSvId.Text + "</td></tr>";
                htmlString += "<tr><td>Sync Status:</td><td>" + textBox410MuSync.Text + "</td></tr>";
                htmlString += "</table>";
                htmlString += "</div>";
                htmlString += "</body></html>";

                // WriteAllText replaces any existing file at the chosen path.
                File.WriteAllText(exportReportDialog.FileName, htmlString);
            }
        }
        #endregion
    }
}
