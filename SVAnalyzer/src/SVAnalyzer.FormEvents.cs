using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Logging;

namespace SVAnalyzer
{
    public partial class SVAnalyzer : Form
    {
        #region Stream and display state
        /// <summary>
        /// Number of configurator streams as text, "3" or "4". Static, so the Open handler and the
        /// popups see the same value; every form's Load puts it back to "3".
        /// </summary>
        public static string GBL_Num_Streams = "3";

        /// <summary>
        /// UpdateGui only forwards its argument; FIELD_NONE asks for a plain refresh.
        /// </summary>
        public enum BIT_FIELD
        {
            FIELD_NONE = 0
        }

        /// <summary>
        /// Phase reference channel 0..7 (C1-C4, then V1-V4) of mStreamRef, and the per-stream
        /// references used when bMultiPhaseRef is set.
        /// </summary>
        private int mChanRef = 0;
        private int[] mMultiChanRef = new int[3];

        /// <summary>
        /// Nominal frequency of the capture profile. It starts at 60, the first capture-frequency
        /// item, so the first CaptureFreqComboBoxHandler sizes the buffer at 80 samples per cycle.
        /// </summary>
        private int mFrequencyHz = 60;

        /// <summary>
        /// Chart scaling: the factor in use, the current and voltage factors chosen by the unit
        /// drop-downs (1 = A and V), and the factors the plotted points were drawn with.
        /// </summary>
        private double mScaleFactor = 1;
        private double mCScaleFactor = 1;
        private double mCLastScaleFactor = 1;
        private double mVScaleFactor = 1;
        private double mVLastScaleFactor = 1;

        /// <summary>
        /// Common ring-buffer head per stream for this refresh, and the head of the last refresh.
        /// </summary>
        private int[] mheads = new int[3];
        private int[] mOldHeads = new int[3];

        /// <summary>
        /// X position of the reference cursor; NaN until cursor 1 is placed.
        /// </summary>
        private double mCursorX = double.NaN;
        private Pen mCursorPen = new Pen(Color.Red);

        /// <summary>
        /// Slots in the ring of captured SV IDs waiting for the unassigned-streams list.
        /// </summary>
        private const int CAPTURED_STREAMS_LEN = 64;
        #endregion

        #region Helpers
        /// <summary>
        /// Same as RENRILIO's: hex text to decimal text ("64" gives "100"), NOT_FOUND on failure.
        /// </summary>
        public static string ConvertHexStrToIntStr(string HexValueStr) => global::RENRILIO.RENRILIO.ConvertHexStrToIntStr(HexValueStr);

        /// <summary>
        /// Same as RENRILIO's: decimal text to "dec (0xHEX)", NOT_FOUND on failure.
        /// </summary>
        public static string ConvertAttributeStringToHex(string IntValueStr, string HexFormat) => global::RENRILIO.RENRILIO.ConvertAttributeStringToHex(IntValueStr, HexFormat);

        /// <summary>
        /// Rewrites a numeric text box with four decimals ("1.5" gives "1.5000"). Text that is not a
        /// number is left as it is.
        /// </summary>
        private void padDigits(TextBox tb)
        {
            double value;
            if (Double.TryParse(tb.Text, out value))
            {
                tb.Text = value.ToString("F4");
            }
        }

        /// <summary>
        /// Size of a phase error once wrapped into -180..180 degrees, so 359 against 1 reads as 2.
        /// </summary>
        private double NormalizePhaseError(double err)
        {
            return Math.Abs(WrapPhaseError(err));
        }

        /// <summary>
        /// A phase error wrapped into -180..180 degrees, keeping its sign.
        /// </summary>
        private double WrapPhaseError(double err)
        {
            double wrapped = err % 360.0;
            if (wrapped > 180.0)
            {
                wrapped -= 360.0;
            }
            else if (wrapped < -180.0)
            {
                wrapped += 360.0;
            }
            return wrapped;
        }
        #endregion

        #region Form events
        /// <summary>
        /// Joins the controls to the code: log file, configurator bindings, label and series
        /// grids, fonts, interfaces and default selections. The capture frequency goes last,
        /// because its handler creates GBL_SvData and clears (and so redraws) every view.
        /// </summary>
        private void SVAnalyzer_Load(object sender, EventArgs e)
        {
            m_Log = new Log();
            m_Log.SetLogFile(Path.Combine(Path.GetTempPath(), "SVAnalyzer.log"));
            m_Log.SetLogLevel(LogLvl.Information);

            GBL_Num_Streams = "3";

            // Configurator text boxes, stream N at index N-1
            TextBox[] mac = { txtMac0, txtMac1, txtMac2, txtMac3 };
            TextBox[] vlanId = { txtVlanId0, txtVlanId1, txtVlanId2, txtVlanId3 };
            TextBox[] vlanPri = { txtVlanPri0, txtVlanPri1, txtVlanPri2, txtVlanPri3 };
            TextBox[] appId = { txtAppId0, txtAppId1, txtAppId2, txtAppId3 };
            TextBox[] resv1 = { txtResv01, txtResv11, txtResv21, txtResv31 };
            TextBox[] resv2 = { txtResv02, txtResv12, txtResv22, txtResv32 };
            TextBox[] svQual = { txtSvQual0, txtSvQual1, txtSvQual2, txtSvQual3 };
            TextBox[] ctr = { txtCtr0, txtCtr1, txtCtr2, txtCtr3 };
            TextBox[] ptr = { txtPtr0, txtPtr1, txtPtr2, txtPtr3 };
            TextBox[] svId = { txtSvId0, txtSvId1, txtSvId2, txtSvId3 };
            TextBox[] crev = { txtCrev0, txtCrev1, txtCrev2, txtCrev3 };
            ComboBox[] svData = { comboSvData0, comboSvData1, comboSvData2, comboSvData3 };
            TextBox[] sRate = { txtSRate0, txtSRate1, txtSRate2, txtSRate3 };
            for (int i = 0; i < MAX_STREAM; i++)
            {
                GBL_SvConfig[i].mTxtMac = mac[i];
                GBL_SvConfig[i].mTxtVlanId = vlanId[i];
                GBL_SvConfig[i].mTxtVlanPri = vlanPri[i];
                GBL_SvConfig[i].mTxtAppId = appId[i];
                GBL_SvConfig[i].mTxtResv1 = resv1[i];
                GBL_SvConfig[i].mTxtResv2 = resv2[i];
                GBL_SvConfig[i].mTxtSvQual = svQual[i];
                GBL_SvConfig[i].mTxtCtr = ctr[i];
                GBL_SvConfig[i].mTxtPtr = ptr[i];
                GBL_SvConfig[i].mTxtSvId = svId[i];
                GBL_SvConfig[i].mTxtCrev = crev[i];
                GBL_SvConfig[i].mSync = 0;
                GBL_SvConfig[i].mComboSvData = svData[i];
                GBL_SvConfig[i].mTxtSampleRate = sRate[i];
                GBL_SvConfig[i].mTxtSvQuals = new string[8];
            }
            Mapping = new int[4];
            mCapturedStreams = new StreamInfoCB(CAPTURED_STREAMS_LEN);

            // Snapshot grids: stream s, channel c; C1-C4 then V1-V4, four per stream
            Label[] rmsC = { lblRmsC1, lblRmsC2, lblRmsC3, lblRmsC4, lblRmsC5, lblRmsC6, lblRmsC7, lblRmsC8, lblRmsC9, lblRmsC10, lblRmsC11, lblRmsC12 };
            Label[] rmsV = { lblRmsV1, lblRmsV2, lblRmsV3, lblRmsV4, lblRmsV5, lblRmsV6, lblRmsV7, lblRmsV8, lblRmsV9, lblRmsV10, lblRmsV11, lblRmsV12 };
            Label[] phaseC = { lblPhaseC1, lblPhaseC2, lblPhaseC3, lblPhaseC4, lblPhaseC5, lblPhaseC6, lblPhaseC7, lblPhaseC8, lblPhaseC9, lblPhaseC10, lblPhaseC11, lblPhaseC12 };
            Label[] phaseV = { lblPhaseV1, lblPhaseV2, lblPhaseV3, lblPhaseV4, lblPhaseV5, lblPhaseV6, lblPhaseV7, lblPhaseV8, lblPhaseV9, lblPhaseV10, lblPhaseV11, lblPhaseV12 };
            Label[] freqC = { lblFreqC1, lblFreqC2, lblFreqC3, lblFreqC4, lblFreqC5, lblFreqC6, lblFreqC7, lblFreqC8, lblFreqC9, lblFreqC10, lblFreqC11, lblFreqC12 };
            Label[] freqV = { lblFreqV1, lblFreqV2, lblFreqV3, lblFreqV4, lblFreqV5, lblFreqV6, lblFreqV7, lblFreqV8, lblFreqV9, lblFreqV10, lblFreqV11, lblFreqV12 };
            Label[] title = { lblTitleS0C1, lblTitleS0C2, lblTitleS0C3, lblTitleS0C4, lblTitleS0V1, lblTitleS0V2, lblTitleS0V3, lblTitleS0V4,
                              lblTitleS1C1, lblTitleS1C2, lblTitleS1C3, lblTitleS1C4, lblTitleS1V1, lblTitleS1V2, lblTitleS1V3, lblTitleS1V4,
                              lblTitleS2C1, lblTitleS2C2, lblTitleS2C3, lblTitleS2C4, lblTitleS2V1, lblTitleS2V2, lblTitleS2V3, lblTitleS2V4 };
            GBL_LabelRms = new Label[3, 8];
            GBL_LabelPhase = new Label[3, 8];
            GBL_LabelFreq = new Label[3, 8];
            GBL_LabelRef = new Label[3, 8];
            GBL_Series = new System.Windows.Forms.DataVisualization.Charting.Series[3, 8];
            for (int s = 0; s < 3; s++)
            {
                for (int c = 0; c < 8; c++)
                {
                    int n = (c < 4) ? (4 * s + c) : (4 * s + c - 4);
                    GBL_LabelRms[s, c] = (c < 4) ? rmsC[n] : rmsV[n];
                    GBL_LabelPhase[s, c] = (c < 4) ? phaseC[n] : phaseV[n];
                    GBL_LabelFreq[s, c] = (c < 4) ? freqC[n] : freqV[n];
                    GBL_LabelRef[s, c] = title[8 * s + c];
                    GBL_Series[s, c] = SVchart.Series[string.Format("Stream{0}-{1}{2}", s + 1, (c < 4) ? "I" : "V", (c % 4) + 1)];
                }
            }
            GBL_LabelName = new Label[] { lblSvName1, lblSvName2, lblSvName3 };
            GBL_SyncStatus = new Label[] { lblSyncStatus1, lblSyncStatus2, lblSyncStatus3 };

            // The reference channel's title is drawn bold and underlined
            m_DataFont = new Font(lblTitleS0C1.Font, FontStyle.Regular);
            m_RefFont = new Font(lblTitleS0C1.Font, FontStyle.Bold | FontStyle.Underline);

            mVoltageUnitsDDInitialLocation = voltageunits.Location;

            // Capture interfaces
            comboIntf.Items.Clear();
            foreach (string deviceName in PcapInterface.GetDeviceNames())
            {
                comboIntf.Items.Add(deviceName);
            }
            if (comboIntf.Items.Count > 0)
            {
                comboIntf.SelectedIndex = 0;
            }

            setStreamMappingComboBoxes(GBL_Num_Streams);

            phaseAngleCB.SelectedIndex = 1;     // Lag
            currentunits.SelectedIndex = 1;     // A, scale 1
            voltageunits.SelectedIndex = 1;     // V, scale 1
            TriggerStreamCB.SelectedIndex = 0;
            TriggerChannelTypeCB.SelectedIndex = 0;
            TriggerChannelNumCB.SelectedIndex = 0;
            TriggerDelay.SelectedIndex = 0;

            // Debug is off: the missed-packet counters start hidden, in step with the Debug menu
            labelStream1MissedPackets.Visible = false;
            labelStream2MissedPackets.Visible = false;
            labelStream3MissedPackets.Visible = false;

            // Creates GBL_SvData, then ClearAll builds the visibility tree and redraws
            CaptureFreqComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Stops the timers and the capture and frees what the form made for itself.
        /// </summary>
        private void SVAnalyzer_FormClosed(object sender, FormClosedEventArgs e)
        {
            timer1.Stop();
            streamTimer.Stop();
            ClosePcap();

            if (m_PhasorDlg != null)
            {
                m_PhasorDlg.Dispose();
                m_PhasorDlg = null;
            }
            if (m_DataFont != null)
            {
                m_DataFont.Dispose();
            }
            if (m_RefFont != null)
            {
                m_RefFont.Dispose();
            }
            mCursorPen.Dispose();
        }

        /// <summary>
        /// Only the visible tab is refreshed by UpdateAllGui, so the newly shown one is brought up
        /// to date at once.
        /// </summary>
        private void tabCtrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Before Load there is no data to show.
            if (GBL_SvData == null)
            {
                return;
            }
            UpdateAllGui(false);
        }
        #endregion
    }
}
