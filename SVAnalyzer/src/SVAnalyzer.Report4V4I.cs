/*
 * These are Windows Forms event handlers and helpers for the analyzer's main window, covering
 * three areas. The first is display labels for the fourth stream's VLAN fields. The second is the
 * configuration popups and the stream-count and channel-mapping combo boxes, which share the
 * GBL_Num_Streams, GBL_SvConfig and Mapping state. The third is a 4-voltage by 4-current
 * merging-unit test. For that test, the typed analog magnitudes and ratios become primary values.
 * Those are compared with the measured sampled-value readings to give per-channel errors and a
 * PASS/FAIL verdict, and the whole sheet can be exported as an HTML report. calculateMuPrimary
 * must run before calculateTolerances, because the tolerance step reads the primary boxes the
 * first one writes.
 */
using System;
using System.Windows.Forms;
using System.Management;
using System.IO;
using System.Timers;
using System.Text.RegularExpressions;
using SharpPcap;

namespace SVAnalyzer
{
	public partial class SVAnalyzer :Form
	{
        /// <summary>
        /// Shows the converted value of txtVlanId3 in parentheses beside the field, using
        /// ConvertHexStrToIntStr; for example, typing into the box refreshes strm4IdHexLbl on every
        /// keystroke.
        /// </summary>
        private void strm4Id_TextChanged(object sender, EventArgs e)
        {
            // An empty box clears the label and returns early, so the converter is never called
            // with empty text.
            if (string.IsNullOrEmpty(txtVlanId3.Text))
            {
                strm4IdHexLbl.Text = "";
                return;
            }
            strm4IdHexLbl.Text = "(" + ConvertHexStrToIntStr(txtVlanId3.Text) + ")";

        }

        /// <summary>
        /// Same pattern as the VLAN ID handler, but for txtVlanPri3 and its label strm4PriHexLbl.
        /// </summary>
        private void strm4Pri_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtVlanPri3.Text))
            {
                strm4PriHexLbl.Text = "";
                return;
            }

            strm4PriHexLbl.Text = "(" + ConvertHexStrToIntStr(txtVlanPri3.Text) + ")";

        }
        /// <summary>
        /// Opens the clock-source popup modally, handing it whatever is currently typed in txtIp;
        /// ShowDialog blocks here until the popup closes.
        /// </summary>
        private void clockSourceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ClockSourcePopup csPopup = new ClockSourcePopup(txtIp.Text);
            csPopup.ShowDialog();
        }

        /// <summary>
        /// Opens the frequency popup modally with the current txtIp text, in the same way as the
        /// clock-source item.
        /// </summary>
        private void frequencyConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrequencyPopup frPopup = new FrequencyPopup(txtIp.Text);
            frPopup.ShowDialog();
        }

        /// <summary>
        /// Opens the interface popup modally with the current txtIp text.
        /// </summary>
        private void interfaceConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InterfacePopup ifPopup = new InterfacePopup(txtIp.Text);
            ifPopup.ShowDialog();
        }

        /// <summary>
        /// Opens the update popup modally with the current txtIp text.
        /// </summary>
        private void updateConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpdatePopup upPopup = new UpdatePopup(txtIp.Text);
            upPopup.ShowDialog();
        }

        private void Resv21_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtAppId0_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Lets the user pick the stream count in a modal popup seeded with the current
        /// GBL_Num_Streams, then rebuilds the mapping combos only if the count changed.
        /// </summary>
        private void streamConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {

            StreamPopup strmPopup = new StreamPopup(GBL_Num_Streams);
            strmPopup.ShowDialog();
            // Comparing before rebuilding keeps the user's current channel mappings when the
            // dialog is closed with the count unchanged, because setStreamMappingComboBoxes clears
            // every combo and resets Mapping.
            if (!GBL_Num_Streams.Equals(strmPopup.getNumStreams()))
            {
                GBL_Num_Streams = strmPopup.getNumStreams();
                setStreamMappingComboBoxes(GBL_Num_Streams);
            }
        }
        /// <summary>
        /// Reuses the stream-1 handler, passing the same sender and event args, so stream 4's info
        /// button behaves identically.
        /// </summary>
        private void stream4_svqual_info_Click(object sender, EventArgs e)
        {
            stream1_svqual_info_Click(sender, e);
        }


  

        /// <summary>
        /// Rebuilds the channel-mapping choices for every stream from the GBL_Num_Streams field.
        /// With "4", streams 0 to 3 each get five entries covering three channels apiece. With any
        /// other value, only streams 0 to 2 get four entries covering four channels apiece, and
        /// stream 3's combo is left empty.
        /// </summary>
        private void setStreamMappingComboBoxes(string numStreams)
        {

            // All four combos are cleared and all four Mapping slots are reset first, so a switch
            // from four streams to three leaves nothing stale in stream 3.
            for (int i = 0; i < 4; i++)
            {
                GBL_SvConfig[i].mComboSvData.Items.Clear();
                // Zero matches index 0, "No Mapping", which is the selection every combo gets
                // below.
                Mapping[i] = 0;
            }

            // The branch is decided by the field's value, and a stream count is compared as the
            // string "4".
            if (GBL_Num_Streams.Equals("4"))
            {
                for (int i = 0; i < 4; i++)
                {
                    GBL_SvConfig[i].mComboSvData.Items.Add("No Mapping         ");
                    GBL_SvConfig[i].mComboSvData.Items.Add("I1 - I3   : V1 - V3 ");
                    GBL_SvConfig[i].mComboSvData.Items.Add("I4 - I6   : V4 - V6 ");
                    GBL_SvConfig[i].mComboSvData.Items.Add("I7 - I9   : V7 - V9");
                    GBL_SvConfig[i].mComboSvData.Items.Add("I10 - I12 : V10 - V12");
                    // Setting SelectedIndex on a freshly filled combo raises its
                    // SelectedIndexChanged event, so any mapping handler attached to it runs here
                    // with index 0.
                    GBL_SvConfig[i].mComboSvData.SelectedIndex = 0;
                }
                // In four-stream mode the fourth stream's group box and its copy-to menu item
                // become visible, and the else branch hides them again.
                groupBox6.Visible = true;
                copyToStream4ToolStripMenuItem.Visible = true;


            }
            else
            {

                // Only three streams are filled here; twelve channels split into groups of four,
                // for example I5-I8 with V5-V8 at index 2.
                for (int i = 0; i < 3; i++)
                {
                    GBL_SvConfig[i].mComboSvData.Items.Add("No Mapping         ");
                    GBL_SvConfig[i].mComboSvData.Items.Add("I1 - I4  : V1 - V4 ");
                    GBL_SvConfig[i].mComboSvData.Items.Add("I5 - I8  : V5 - V8 ");
                    GBL_SvConfig[i].mComboSvData.Items.Add("I9 - I12 : V9 - V12");
                    GBL_SvConfig[i].mComboSvData.SelectedIndex = 0;
                }
                groupBox6.Visible = false;
                copyToStream4ToolStripMenuItem.Visible = false;



            }


        }

        /// <summary>
        /// Records stream 3's chosen mapping and rejects it if another stream already holds the
        /// same non-zero index.
        /// </summary>
        private void comboSvData3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The new index is stored before the check so that the comparison below works on the
            // current choices of all four streams.
            Mapping[3] = comboSvData3.SelectedIndex;

            // Index 0, "No Mapping", may be shared by any number of streams, which is why the
            // inner test exempts it. For example, if stream 0 holds 2 and stream 3 picks 2, the
            // pick is refused, while stream 0 with 0 and stream 3 with 0 is allowed.
            if (Mapping[3] == Mapping[1] || Mapping[3] == Mapping[0] || Mapping[3] == Mapping[2])
            {
                if (comboSvData3.SelectedIndex != 0)
                {
                    // Setting SelectedIndex here raises this handler again with index 0, which
                    // stores Mapping[3] = 0 and skips the inner block. The revert happens before
                    // the error dialog appears.
                    comboSvData3.SelectedIndex = 0;
                    ChannelMappingError eMapping = new ChannelMappingError();
                    eMapping.ShowDialog();
                }

            }

        }

        /// <summary>
        /// Runs the IP detection popup and copies its result into the MU IP box only when the
        /// result is non-empty, so closing the popup without a result keeps the address already
        /// typed.
        /// </summary>
        private void buttonDetectMuIp_Click(object sender, EventArgs e)
        {
            DetectIpPopup detectMu = new DetectIpPopup();
            detectMu.ShowDialog();
            if (detectMu.getIPAddress() != "")
            {
                textBoxMuIp.Text = detectMu.getIPAddress();
            }
        }

        /// <summary>
        /// Sends the analog test configuration using the test set port constant and the MU IP typed
        /// in textBoxMuIp, with false as the third argument.
        /// </summary>
        private void buttonTest_Click(object sender, EventArgs e)
        {
            DownloadAnalogConfig(TestSetLink.TEST_SET_PORT, textBoxMuIp.Text, false);

        }

        /// <summary>
        /// Builds a single HTML page from the current text of the report boxes and writes it to the
        /// file chosen in the save dialog; nothing is built or written unless the dialog returns
        /// OK.
        /// </summary>
        private void buttonExport_Click(object sender, EventArgs e)
        {
            if (exportReportDialog.ShowDialog() == DialogResult.OK)
            {
                // The inline style gives every table, row and cell a one-pixel black border, and
                // the heading names the 4V x 4I test.
                string htmlString = "<!DOCTYPE html><html><head><style> table,tr,td,th{border: 1px solid black}</style></head><body><h1>MU 4V x 4I Test Report</h1>";

                // First table: the MU name, serial number and location, one label-value row each.
                htmlString += "<table>";
                htmlString += "<tr><td>MU Name:</td><td>" + textBoxMuName.Text + "</td></tr>";
                htmlString += "<tr><td>SL No:</td><td>" + textBoxMuSlNo.Text + "</td></tr>";
                htmlString += "<tr><td>Location:</td><td>" + textBoxMuLocation.Text + "</td></tr>";
                htmlString += "</table>";
                htmlString += "</br></br>";

                // Second table: the analog inputs fed into the MU, one row per channel in the
                // order V1 to V4 then I1 to I4. Its colspan of 6 covers the row label plus the
                // five data columns.
                htmlString += "<table>";
                htmlString += "<tr><th align='center' colspan='6'>Analog Input into MU</th></tr>";
                htmlString += "<tr><th></th><th>Mag (V/A)</th><th>Phase</th><th>Freq (Hz)</th><th>Ratio</th><th>Primary (kV/A)</th></tr>";
                htmlString += "<tr>";
                htmlString += "<th>V1</th>";
                // Each row's cells must follow the header order: magnitude, phase, frequency,
                // ratio, primary.
                htmlString += "<td>" + textBoxMagV1.Text + "</td>";
                htmlString += "<td>" + textBoxPhaseV1.Text + "</td>";
                htmlString += "<td>" + textBoxFreqV1.Text + "</td>";
                htmlString += "<td>" + textBoxRatioV1.Text + "</td>";
                htmlString += "<td>" + textBoxPriV1.Text + "</td>";
                htmlString += "</tr>";
                htmlString += "<tr>";
                htmlString += "<th>V2</th>";
                htmlString += "<td>" + textBoxMagV2.Text + "</td>";
                htmlString += "<td>" + textBoxPhaseV2.Text + "</td>";
                htmlString += "<td>" + textBoxFreqV2.Text + "</td>";
                htmlString += "<td>" + textBoxRatioV2.Text + "</td>";
                htmlString += "<td>" + textBoxPriV2.Text + "</td>";
                htmlString += "</tr>";
                htmlString += "<tr>";
                htmlString += "<th>V3</th>";
                htmlString += "<td>" + textBoxMagV3.Text + "</td>";
                htmlString += "<td>" + textBoxPhaseV3.Text + "</td>";
                htmlString += "<td>" + textBoxFreqV3.Text + "</td>";
                htmlString += "<td>" + textBoxRatioV3.Text + "</td>";
                htmlString += "<td>" + textBoxPriV3.Text + "</td>";
                htmlString += "</tr>";
                htmlString += "<tr>";
                htmlString += "<th>V4</th>";
                htmlString += "<td>" + textBoxMagV4.Text + "</td>";
                htmlString += "<td>" + textBoxPhaseV4.Text + "</td>";
                htmlString += "<td>" + textBoxFreqV4.Text + "</td>";
                htmlString += "<td>" + textBoxRatioV4.Text + "</td>";
                htmlString += "<td>" + textBoxPriV4.Text + "</td>";
                htmlString += "</tr>";
                htmlString += "<tr>";
                htmlString += "<th>I1</th>";
                htmlString += "<td>" + textBoxMagI1.Text + "</td>";
                htmlString += "<td>" + textBoxPhaseI1.Text + "</td>";
                htmlString += "<td>" + textBoxFreqI1.Text + "</td>";
                htmlString += "<td>" + textBoxRatioI1.Text + "</td>";
                htmlString += "<td>" + textBoxPriI1.Text + "</td>";
                htmlString += "</tr>";
                htmlString += "<tr>";
                htmlString += "<th>I2</th>";
                htmlString += "<td>" + textBoxMagI2.Text + "</td>";
                htmlString += "<td>" + textBoxPhaseI2.Text + "</td>";
                htmlString += "<td>" + textBoxFreqI2.Text + "</td>";
                htmlString += "<td>" + textBoxRatioI2.Text + "</td>";
                htmlString += "<td>" + textBoxPriI2.Text + "</td>";
                htmlString += "</tr>";
                htmlString += "<tr>";
                htmlString += "<th>I3</th>";
                htmlString += "<td>" + textBoxMagI3.Text + "</td>";
                htmlString += "<td>" + textBoxPhaseI3.Text + "</td>";
                htmlString += "<td>" + textBoxFreqI3.Text + "</td>";
                htmlString += "<td>" + textBoxRatioI3.Text + "</td>";
                htmlString += "<td>" + textBoxPriI3.Text + "</td>";
                htmlString += "</tr>";
                htmlString += "<tr>";
                htmlString += "<th>I4</th>";
                htmlString += "<td>" + textBoxMagI4.Text + "</td>";
                htmlString += "<td>" + textBoxPhaseI4.Text + "</td>";
                htmlString += "<td>" + textBoxFreqI4.Text + "</td>";
                htmlString += "<td>" + textBoxRatioI4.Text + "</td>";
                htmlString += "<td>" + textBoxPriI4.Text + "</td>";
                htmlString += "</tr>";
                htmlString += "</table>";
                htmlString += "</br></br>";

                // The sampled-values table and the stream-info table share a div and are both
                // inline-block, so they sit side by side, with 25px between them.
                htmlString += "<div>";
                htmlString += "<table style='display:inline-block; margin-right:25px'>";
                // Its colspan of 11 covers the row label plus ten data columns, from the measured
                // value through to the P/F verdict.
                htmlString += "<tr><th align='center' colspan='11'>MU Sampled Values Capture</th></tr>";
                htmlString += "<tr><th></th><th>Meas (kV/A)</th><th>Mag Err %</th><th>Phase</th><th>Phase Err</th><th>Freq (Hz)</th><th>Freq Err %</th><th>Mag Tol %</th><th>Phase Tol</th><th>Freq Tol %</th><th>P/F</th></tr>";
                htmlString += "<tr>";
                htmlString += "<th>V1</th>";
                // Cell order must match the header: measured, magnitude error, measured phase,
                // phase error, measured frequency, frequency error, then the three tolerances and
                // the result.
                htmlString += "<td>" + textBoxMeasV1.Text + "</td>";
                htmlString += "<td>" + textBoxMagErrV1.Text + "</td>";
                htmlString += "<td>" + textBoxPhaseMeasV1.Text + "</td>";
                htmlString += "<td>" + textBoxPhaseErrV1.Text + "</td>";
                htmlString += "<td>" + textBoxFreqMeasV1.Text + "</td>";
                htmlString += "<td>" + textBoxFreqErrV1.Text + "</td>";
                htmlString += "<td>" + textBoxMagTolV1.Text + "</td>";
                htmlString += "<td>" + textBoxPhaseTolV1.Text + "</td>";
                htmlString += "<td>" + textBoxFreqTolV1.Text + "</td>";
                htmlString += "<td>" + textBoxResultV1.Text + "</td>";
                htmlString += "</tr>";
                htmlString += "<tr>";
                htmlString += "<th>V2</th>";
                htmlString += "<td>" + textBoxMeasV2.Text + "</td>";
                htmlString += "<td>" + textBoxMagErrV2.Text + "</td>";
                htmlString += "<td>" + textBoxPhaseMeasV2.Text + "</td>";
                htmlString += "<td>" + textBoxPhaseErrV2.Text + "</td>";
                htmlString += "<td>" + textBoxFreqMeasV2.Text + "</td>";
                htmlString += "<td>" + textBoxFreqErrV2.Text + "</td>";
                htmlString += "<td>" + textBoxMagTolV2.Text + "</td>";
                htmlString += "<td>" + textBoxPhaseTolV2.Text + "</td>";
                htmlString += "<td>" + textBoxFreqTolV2.Text + "</td>";
                htmlString += "<td>" + textBoxResultV2.Text + "</td>";
                htmlString += "</tr>";
                htmlString += "<tr>";
                htmlString += "<th>V3</th>";
                htmlString += "<td>" + textBoxMeasV3.Text + "</td>";
                htmlString += "<td>" + textBoxMagErrV3.Text + "</td>";
                htmlString += "<td>" + textBoxPhaseMeasV3.Text + "</td>";
                htmlString += "<td>" + textBoxPhaseErrV3.Text + "</td>";
                htmlString += "<td>" + textBoxFreqMeasV3.Text + "</td>";
                htmlString += "<td>" + textBoxFreqErrV3.Text + "</td>";
                htmlString += "<td>" + textBoxMagTolV3.Text + "</td>";
                htmlString += "<td>" + textBoxPhaseTolV3.Text + "</td>";
                htmlString += "<td>" + textBoxFreqTolV3.Text + "</td>";
                htmlString += "<td>" + textBoxResultV3.Text + "</td>";
                htmlString += "</tr>";
                htmlString += "<tr>";
                htmlString += "<th>V4</th>";
                htmlString += "<td>" + textBoxMeasV4.Text + "</td>";
                htmlString += "<td>" + textBoxMagErrV4.Text + "</td>";
                htmlString += "<td>" + textBoxPhaseMeasV4.Text + "</td>";
                htmlString += "<td>" + textBoxPhaseErrV4.Text + "</td>";
                htmlString += "<td>" + textBoxFreqMeasV4.Text + "</td>";
                htmlString += "<td>" + textBoxFreqErrV4.Text + "</td>";
                htmlString += "<td>" + textBoxMagTolV4.Text + "</td>";
                htmlString += "<td>" + textBoxPhaseTolV4.Text + "</td>";
                htmlString += "<td>" + textBoxFreqTolV4.Text + "</td>";
                htmlString += "<td>" + textBoxResultV4.Text + "</td>";
                htmlString += "</tr>";
                htmlString += "<tr>";
                htmlString += "<th>I1</th>";
                htmlString += "<td>" + textBoxMeasI1.Text + "</td>";
                htmlString += "<td>" + textBoxMagErrI1.Text + "</td>";
                htmlString += "<td>" + textBoxPhaseMeasI1.Text + "</td>";
                htmlString += "<td>" + textBoxPhaseErrI1.Text + "</td>";
                htmlString += "<td>" + textBoxFreqMeasI1.Text + "</td>";
                htmlString += "<td>" + textBoxFreqErrI1.Text + "</td>";
                htmlString += "<td>" + textBoxMagTolI1.Text + "</td>";
                htmlString += "<td>" + textBoxPhaseTolI1.Text + "</td>";
                htmlString += "<td>" + textBoxFreqTolI1.Text + "</td>";
                htmlString += "<td>" + textBoxResultI1.Text + "</td>";
                htmlString += "</tr>";
                htmlString += "<tr>";
                htmlString += "<th>I2</th>";
                htmlString += "<td>" + textBoxMeasI2.Text + "</td>";
                htmlString += "<td>" + textBoxMagErrI2.Text + "</td>";
                htmlString += "<td>" + textBoxPhaseMeasI2.Text + "</td>";
                htmlString += "<td>" + textBoxPhaseErrI2.Text + "</td>";
                htmlString += "<td>" + textBoxFreqMeasI2.Text + "</td>";
                htmlString += "<td>" + textBoxFreqErrI2.Text + "</td>";
                htmlString += "<td>" + textBoxMagTolI2.Text + "</td>";
                htmlString += "<td>" + textBoxPhaseTolI2.Text + "</td>";
                htmlString += "<td>" + textBoxFreqTolI2.Text + "</td>";
                htmlString += "<td>" + textBoxResultI2.Text + "</td>";
                htmlString += "</tr>";
                htmlString += "<tr>";
                htmlString += "<th>I3</th>";
                htmlString += "<td>" + textBoxMeasI3.Text + "</td>";
                htmlString += "<td>" + textBoxMagErrI3.Text + "</td>";
                htmlString += "<td>" + textBoxPhaseMeasI3.Text + "</td>";
                htmlString += "<td>" + textBoxPhaseErrI3.Text + "</td>";
                htmlString += "<td>" + textBoxFreqMeasI3.Text + "</td>";
                htmlString += "<td>" + textBoxFreqErrI3.Text + "</td>";
                htmlString += "<td>" + textBoxMagTolI3.Text + "</td>";
                htmlString += "<td>" + textBoxPhaseTolI3.Text + "</td>";
                htmlString += "<td>" + textBoxFreqTolI3.Text + "</td>";
                htmlString += "<td>" + textBoxResultI3.Text + "</td>";
                htmlString += "</tr>";
                htmlString += "<tr>";
                htmlString += "<th>I4</th>";
                htmlString += "<td>" + textBoxMeasI4.Text + "</td>";
                htmlString += "<td>" + textBoxMagErrI4.Text + "</td>";
                htmlString += "<td>" + textBoxPhaseMeasI4.Text + "</td>";
                htmlString += "<td>" + textBoxPhaseErrI4.Text + "</td>";
                htmlString += "<td>" + textBoxFreqMeasI4.Text + "</td>";
                htmlString += "<td>" + textBoxFreqErrI4.Text + "</td>";
                htmlString += "<td>" + textBoxMagTolI4.Text + "</td>";
                htmlString += "<td>" + textBoxPhaseTolI4.Text + "</td>";
                htmlString += "<td>" + textBoxFreqTolI4.Text + "</td>";
                htmlString += "<td>" + textBoxResultI4.Text + "</td>";
                htmlString += "</tr>";
                htmlString += "</table>";

                // Stream info shows the MAC, SV ID and sync status text exactly as the boxes hold
                // it.
                htmlString += "<table style='display:inline-block'>";
                htmlString += "<tr><th align='center' colspan='2'>Stream Info</th></tr>";
                htmlString += "<tr><td>MAC:</td><td>" + textBoxMuMac.Text + "</td></tr>";
                htmlString += "<tr><td>SV ID:</td><td>" + textBoxMuSvId.Text + "</td></tr>";
                htmlString += "<tr><td>Sync Status:</td><td>" + textBoxMuSync.Text + "</td></tr>";
                htmlString += "</table>";
                htmlString += "</div>";
                htmlString += "</body></html>";
                
                // File.WriteAllText replaces any existing file at that path with the finished page
                // in one call.
                File.WriteAllText(exportReportDialog.FileName, htmlString);
            }

        }
        /// <summary>
        /// Recomputes everything when a field loses focus. Primaries come first because
        /// calculateTolerances reads the textBoxPri boxes this step fills.
        /// </summary>
        private void OnDefocus(object sender, EventArgs e)
        {
            calculateMuPrimary();
            calculateTolerances();
        }

        /// <summary>
        /// Key filter for numeric fields: it lets through digits, control characters such as
        /// backspace, and at most one decimal point, and it also recalculates on Enter.
        /// </summary>
        private void EnterKey(object sender, KeyPressEventArgs e)
        {
            // Setting Handled drops the key, so letters and also '-' never reach the box; a
            // negative value cannot be typed through this handler.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            // A second '.' is refused once the text already contains one; for example, with "12.5"
            // typed, another '.' press is ignored.
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }

            // Enter, carriage return 13, is a control character, so the first filter let it
            // through. It runs the same recalculation as losing focus and is not itself
            // suppressed.
            if (e.KeyChar == (char)Keys.Enter)
            {
                calculateMuPrimary();
                calculateTolerances();
            }
        }

        /// <summary>
        /// Fills the eight primary boxes from magnitude times ratio. Voltages are divided by 1000
        /// to give kV and currents are left in A, matching the "Primary (kV/A)" column.
        /// </summary>
        private void calculateMuPrimary()
        {
            // If any parse fails, the boxes written before the failing channel keep their new
            // values and the later ones keep their old ones.
            try
            {
                // Example: magnitude 63.5 and ratio 1000 give 63.5 × 1000 / 1000 = 63.5, which "F"
                // renders as "63.50" under a culture with two default decimals.
                textBoxPriV1.Text = (Convert.ToDouble(textBoxMagV1.Text) * Convert.ToDouble(textBoxRatioV1.Text) / 1000).ToString("F");
                padDigits(textBoxPriV1);
                textBoxPriV2.Text = (Convert.ToDouble(textBoxMagV2.Text) * Convert.ToDouble(textBoxRatioV2.Text) / 1000).ToString("F");
                padDigits(textBoxPriV2);
                textBoxPriV3.Text = (Convert.ToDouble(textBoxMagV3.Text) * Convert.ToDouble(textBoxRatioV3.Text) / 1000).ToString("F");
                padDigits(textBoxPriV3);
                textBoxPriV4.Text = (Convert.ToDouble(textBoxMagV4.Text) * Convert.ToDouble(textBoxRatioV4.Text) / 1000).ToString("F");
                padDigits(textBoxPriV4);
                
                // No /1000 for currents; for example, 1 A at ratio 600 gives "600.00".
                textBoxPriI1.Text = (Convert.ToDouble(textBoxMagI1.Text) * Convert.ToDouble(textBoxRatioI1.Text)).ToString("F");
                padDigits(textBoxPriI1);
                textBoxPriI2.Text = (Convert.ToDouble(textBoxMagI2.Text) * Convert.ToDouble(textBoxRatioI2.Text)).ToString("F");
                padDigits(textBoxPriI2);
                textBoxPriI3.Text = (Convert.ToDouble(textBoxMagI3.Text) * Convert.ToDouble(textBoxRatioI3.Text)).ToString("F");
                padDigits(textBoxPriI3);
                textBoxPriI4.Text = (Convert.ToDouble(textBoxMagI4.Text) * Convert.ToDouble(textBoxRatioI4.Text)).ToString("F");
                padDigits(textBoxPriI4);
            }
            catch (Exception raised)
            {
                MessageBox.Show("Invalid Magnitude or Ratio!");
            }
        }

        /// <summary>
        /// Compares each of the eight channels' measured values with the expected ones and writes
        /// the magnitude, phase and frequency errors plus a PASS/FAIL verdict. It reads the primary
        /// boxes, so it depends on calculateMuPrimary having run.
        /// </summary>
        private void calculateTolerances()
        {
            // All 24 error values are parsed and computed before any box is written, so a bad
            // number in those inputs leaves the whole grid untouched. A bad tolerance, parsed
            // later per channel, leaves the earlier channels already updated.
            try
            {
                // Magnitude error is the absolute difference as a percent of the primary. For
                // example, primary 63.50 and measured 63.00 give 0.5 / 63.5 × 100 ≈ 0.787, shown
                // as "0.79". A primary of 0 makes this NaN (0/0) or Infinity rather than throwing,
                // because the division is in doubles.
                double magErrorV1 = Math.Abs(Convert.ToDouble(textBoxPriV1.Text) - Convert.ToDouble(textBoxMeasV1.Text)) / Convert.ToDouble(textBoxPriV1.Text) * 100.0;
                double magErrorV2 = Math.Abs(Convert.ToDouble(textBoxPriV2.Text) - Convert.ToDouble(textBoxMeasV2.Text)) / Convert.ToDouble(textBoxPriV2.Text) * 100.0;
                double magErrorV3 = Math.Abs(Convert.ToDouble(textBoxPriV3.Text) - Convert.ToDouble(textBoxMeasV3.Text)) / Convert.ToDouble(textBoxPriV3.Text) * 100.0;
                double magErrorV4 = Math.Abs(Convert.ToDouble(textBoxPriV4.Text) - Convert.ToDouble(textBoxMeasV4.Text)) / Convert.ToDouble(textBoxPriV4.Text) * 100.0;
                double magErrorI1 = Math.Abs(Convert.ToDouble(textBoxPriI1.Text) - Convert.ToDouble(textBoxMeasI1.Text)) / Convert.ToDouble(textBoxPriI1.Text) * 100.0;
                double magErrorI2 = Math.Abs(Convert.ToDouble(textBoxPriI2.Text) - Convert.ToDouble(textBoxMeasI2.Text)) / Convert.ToDouble(textBoxPriI2.Text) * 100.0;
                double magErrorI3 = Math.Abs(Convert.ToDouble(textBoxPriI3.Text) - Convert.ToDouble(textBoxMeasI3.Text)) / Convert.ToDouble(textBoxPriI3.Text) * 100.0;
                double magErrorI4 = Math.Abs(Convert.ToDouble(textBoxPriI4.Text) - Convert.ToDouble(textBoxMeasI4.Text)) / Convert.ToDouble(textBoxPriI4.Text) * 100.0;

                // Phase error is signed, measured minus expected, and not wrapped here; for
                // example, expected 0 and measured -0.3 give -0.30.
                double phaseErrorV1 = Convert.ToDouble(textBoxPhaseMeasV1.Text) - Convert.ToDouble(textBoxPhaseV1.Text);
                double phaseErrorV2 = Convert.ToDouble(textBoxPhaseMeasV2.Text) - Convert.ToDouble(textBoxPhaseV2.Text);
                double phaseErrorV3 = Convert.ToDouble(textBoxPhaseMeasV3.Text) - Convert.ToDouble(textBoxPhaseV3.Text);
                double phaseErrorV4 = Convert.ToDouble(textBoxPhaseMeasV4.Text) - Convert.ToDouble(textBoxPhaseV4.Text);
                double phaseErrorI1 = Convert.ToDouble(textBoxPhaseMeasI1.Text) - Convert.ToDouble(textBoxPhaseI1.Text);
                double phaseErrorI2 = Convert.ToDouble(textBoxPhaseMeasI2.Text) - Convert.ToDouble(textBoxPhaseI2.Text);
                double phaseErrorI3 = Convert.ToDouble(textBoxPhaseMeasI3.Text) - Convert.ToDouble(textBoxPhaseI3.Text);
                double phaseErrorI4 = Convert.ToDouble(textBoxPhaseMeasI4.Text) - Convert.ToDouble(textBoxPhaseI4.Text);

                // Frequency error is a percent of the expected frequency; for example, 50 expected
                // and 50.02 measured give 0.02 / 50 × 100 = 0.04 %.
                double freqErrorV1 = Math.Abs(Convert.ToDouble(textBoxFreqV1.Text) - Convert.ToDouble(textBoxFreqMeasV1.Text)) / Convert.ToDouble(textBoxFreqV1.Text) * 100.0;
                double freqErrorV2 = Math.Abs(Convert.ToDouble(textBoxFreqV2.Text) - Convert.ToDouble(textBoxFreqMeasV2.Text)) / Convert.ToDouble(textBoxFreqV2.Text) * 100.0;
                double freqErrorV3 = Math.Abs(Convert.ToDouble(textBoxFreqV3.Text) - Convert.ToDouble(textBoxFreqMeasV3.Text)) / Convert.ToDouble(textBoxFreqV3.Text) * 100.0;
                double freqErrorV4 = Math.Abs(Convert.ToDouble(textBoxFreqV4.Text) - Convert.ToDouble(textBoxFreqMeasV4.Text)) / Convert.ToDouble(textBoxFreqV4.Text) * 100.0;
                double freqErrorI1 = Math.Abs(Convert.ToDouble(textBoxFreqI1.Text) - Convert.ToDouble(textBoxFreqMeasI1.Text)) / Convert.ToDouble(textBoxFreqI1.Text) * 100.0;
                double freqErrorI2 = Math.Abs(Convert.ToDouble(textBoxFreqI2.Text) - Convert.ToDouble(textBoxFreqMeasI2.Text)) / Convert.ToDouble(textBoxFreqI2.Text) * 100.0;
                double freqErrorI3 = Math.Abs(Convert.ToDouble(textBoxFreqI3.Text) - Convert.ToDouble(textBoxFreqMeasI3.Text)) / Convert.ToDouble(textBoxFreqI3.Text) * 100.0;
                double freqErrorI4 = Math.Abs(Convert.ToDouble(textBoxFreqI4.Text) - Convert.ToDouble(textBoxFreqMeasI4.Text)) / Convert.ToDouble(textBoxFreqI4.Text) * 100.0;

                // V1
                textBoxMagErrV1.Text = Double.IsNaN(magErrorV1) ? "0.0000" : (Double.IsInfinity(magErrorV1) ? "0.0000" : magErrorV1.ToString("F"));
                // NaN and Infinity errors are shown as "0.0000" in the box above, while the
                // comparison below still uses the raw double.
                padDigits(textBoxMagErrV1);
                textBoxFreqErrV1.Text = Double.IsNaN(freqErrorV1) ? "0.0000" : (Double.IsInfinity(freqErrorV1) ? "0.0000" : freqErrorV1.ToString("F"));
                padDigits(textBoxFreqErrV1);
                // The box shows the raw signed phase error, and only the pass/fail test goes
                // through NormalizePhaseError.
                textBoxPhaseErrV1.Text = phaseErrorV1.ToString("F");

                // Any single error above its tolerance fails the channel. A NaN error compares
                // false against every tolerance and so never fails on its own, while an Infinity
                // error always exceeds a finite tolerance.
                if (magErrorV1 > Convert.ToDouble(textBoxMagTolV1.Text) || freqErrorV1 > Convert.ToDouble(textBoxFreqTolV1.Text) ||
                    NormalizePhaseError(phaseErrorV1) > Convert.ToDouble(textBoxPhaseTolV1.Text))
                {
                    textBoxResultV1.Text = "FAIL";
                }
                else
                {
                    textBoxResultV1.Text = "PASS";
                }

                // V2
                textBoxMagErrV2.Text = Double.IsNaN(magErrorV2) ? "0.0000" : (Double.IsInfinity(magErrorV2) ? "0.0000" : magErrorV2.ToString("F"));
                // V2 through I4 repeat the V1 steps exactly; only the textBox suffix changes, so
                // an edit to one channel's rule must be copied to all eight.
                padDigits(textBoxMagErrV2);
                textBoxFreqErrV2.Text = Double.IsNaN(freqErrorV2) ? "0.0000" : (Double.IsInfinity(freqErrorV2) ? "0.0000" : freqErrorV2.ToString("F"));
                padDigits(textBoxFreqErrV2);
                textBoxPhaseErrV2.Text = phaseErrorV2.ToString("F");

                if (magErrorV2 > Convert.ToDouble(textBoxMagTolV2.Text) || freqErrorV2 > Convert.ToDouble(textBoxFreqTolV2.Text) ||
                    NormalizePhaseError(phaseErrorV2) > Convert.ToDouble(textBoxPhaseTolV2.Text))
                {
                    textBoxResultV2.Text = "FAIL";
                }
                else
                {
                    textBoxResultV2.Text = "PASS";
                }

                // V3
                textBoxMagErrV3.Text = Double.IsNaN(magErrorV3) ? "0.0000" : (Double.IsInfinity(magErrorV3) ? "0.0000" : magErrorV3.ToString("F"));
                padDigits(textBoxMagErrV3);
                textBoxFreqErrV3.Text = Double.IsNaN(freqErrorV3) ? "0.0000" : (Double.IsInfinity(freqErrorV3) ? "0.0000" : freqErrorV3.ToString("F"));
                padDigits(textBoxFreqErrV3);
                textBoxPhaseErrV3.Text = phaseErrorV3.ToString("F");

                if (magErrorV3 > Convert.ToDouble(textBoxMagTolV3.Text) || freqErrorV3 > Convert.ToDouble(textBoxFreqTolV3.Text) ||
                    NormalizePhaseError(phaseErrorV3) > Convert.ToDouble(textBoxPhaseTolV3.Text))
                {
                    textBoxResultV3.Text = "FAIL";
                }
                else
                {
                    textBoxResultV3.Text = "PASS";
                }

                // V4
                textBoxMagErrV4.Text = Double.IsNaN(magErrorV4) ? "0.0000" : (Double.IsInfinity(magErrorV4) ? "0.0000" : magErrorV4.ToString("F"));
                padDigits(textBoxMagErrV4);
                textBoxFreqErrV4.Text = Double.IsNaN(freqErrorV4) ? "0.0000" : (Double.IsInfinity(freqErrorV4) ? "0.0000" : freqErrorV4.ToString("F"));
                padDigits(textBoxFreqErrV4);
                textBoxPhaseErrV4.Text = phaseErrorV4.ToString("F");

                if (magErrorV4 > Convert.ToDouble(textBoxMagTolV4.Text) || freqErrorV4 > Convert.ToDouble(textBoxFreqTolV4.Text) ||
                    NormalizePhaseError(phaseErrorV4) > Convert.ToDouble(textBoxPhaseTolV4.Text))
                {
                    textBoxResultV4.Text = "FAIL";
                }
                else
                {
                    textBoxResultV4.Text = "PASS";
                }

                // I1
                textBoxMagErrI1.Text = Double.IsNaN(magErrorI1) ? "0.0000" : (Double.IsInfinity(magErrorI1) ? "0.0000" : magErrorI1.ToString("F"));
                padDigits(textBoxMagErrI1);
                textBoxFreqErrI1.Text = Double.IsNaN(freqErrorI1) ? "0.0000" : (Double.IsInfinity(freqErrorI1) ? "0.0000" : freqErrorI1.ToString("F"));
                padDigits(textBoxFreqErrI1);
                textBoxPhaseErrI1.Text = phaseErrorI1.ToString("F");

                // Current channels use the same three tests as the voltages, with their own
                // per-channel tolerance boxes.
                if (magErrorI1 > Convert.ToDouble(textBoxMagTolI1.Text) || freqErrorI1 > Convert.ToDouble(textBoxFreqTolI1.Text) ||
                    NormalizePhaseError(phaseErrorI1) > Convert.ToDouble(textBoxPhaseTolI1.Text))
                {
                    textBoxResultI1.Text = "FAIL";
                }
                else
                {
                    textBoxResultI1.Text = "PASS";
                }

                // I2
                textBoxMagErrI2.Text = Double.IsNaN(magErrorI2) ? "0.0000" : (Double.IsInfinity(magErrorI2) ? "0.0000" : magErrorI2.ToString("F"));
                padDigits(textBoxMagErrI2);
                textBoxFreqErrI2.Text = Double.IsNaN(freqErrorI2) ? "0.0000" : (Double.IsInfinity(freqErrorI2) ? "0.0000" : freqErrorI2.ToString("F"));
                padDigits(textBoxFreqErrI2);
                textBoxPhaseErrI2.Text = phaseErrorI2.ToString("F");

                if (magErrorI2 > Convert.ToDouble(textBoxMagTolI2.Text) || freqErrorI2 > Convert.ToDouble(textBoxFreqTolI2.Text) ||
                    NormalizePhaseError(phaseErrorI2) > Convert.ToDouble(textBoxPhaseTolI2.Text))
                {
                    textBoxResultI2.Text = "FAIL";
                }
                else
                {
                    textBoxResultI2.Text = "PASS";
                }

                // I3
                textBoxMagErrI3.Text = Double.IsNaN(magErrorI3) ? "0.0000" : (Double.IsInfinity(magErrorI3) ? "0.0000" : magErrorI3.ToString("F"));
                padDigits(textBoxMagErrI3);
                textBoxFreqErrI3.Text = Double.IsNaN(freqErrorI3) ? "0.0000" : (Double.IsInfinity(freqErrorI3) ? "0.0000" : freqErrorI3.ToString("F"));
                padDigits(textBoxFreqErrI3);
                textBoxPhaseErrI3.Text = phaseErrorI3.ToString("F");

                if (magErrorI3 > Convert.ToDouble(textBoxMagTolI3.Text) || freqErrorI3 > Convert.ToDouble(textBoxFreqTolI3.Text) ||
                    NormalizePhaseError(phaseErrorI3) > Convert.ToDouble(textBoxPhaseTolI3.Text))
                {
                    textBoxResultI3.Text = "FAIL";
                }
                else
                {
                    textBoxResultI3.Text = "PASS";
                }

                // I4
                textBoxMagErrI4.Text = Double.IsNaN(magErrorI4) ? "0.0000" : (Double.IsInfinity(magErrorI4) ? "0.0000" : magErrorI4.ToString("F"));
                padDigits(textBoxMagErrI4);
                textBoxFreqErrI4.Text = Double.IsNaN(freqErrorI4) ? "0.0000" : (Double.IsInfinity(freqErrorI4) ? "0.0000" : freqErrorI4.ToString("F"));
                padDigits(textBoxFreqErrI4);
                textBoxPhaseErrI4.Text = phaseErrorI4.ToString("F");

                // I4 is the last channel, and once it passes without an exception every result box
                // reflects the current inputs.
                if (magErrorI4 > Convert.ToDouble(textBoxMagTolI4.Text) || freqErrorI4 > Convert.ToDouble(textBoxFreqTolI4.Text) ||
                    NormalizePhaseError(phaseErrorI4) > Convert.ToDouble(textBoxPhaseTolI4.Text))
                {
                    textBoxResultI4.Text = "FAIL";
                }
                else
                {
                    textBoxResultI4.Text = "PASS";
                }
            }
            catch (Exception raised)
            {
                // This catches parse failures both in the error inputs and in the tolerance boxes
                // read inside each channel's test.
                MessageBox.Show("Invalid Frequency or Tolerance!");
            }


        }


	}
}
