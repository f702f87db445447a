/*
 * Handles the analyzer form's buttons for stream inspection, phasor display, recording and
 * COMTRADE export. The stream 2 and stream 3 info buttons fill a popup from the last decoded
 * packet of that stream, then copy the popup text and that stream's RMS, phase and frequency
 * labels into one comparison panel and run its tolerance check. Recording runs in a fixed order:
 * it starts only while capturing, and stopping stores the recorded data in m_StreamRec. The CFG
 * and DAT writers then read m_StreamRec, GBL_SvData.m_NumSeconds and GetNumStreamsInUse, so both
 * files agree on channel count and sample count. Changing the capture frequency rebuilds
 * GBL_SvData, which resets the buffers, the handlers and the display.
 */
using Renci.SshNet;
using Renci.SshNet.Common;
using SharpPcap;
using SVAnalyzer.mmsLib;
using System;
using System.IO;
using System.Management;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Serialization;
using static SVAnalyzer.PcapInterface;
using static SVAnalyzer.SVAnalyzer;

namespace SVAnalyzer
{
    public partial class SVAnalyzer : Form
    {
        /// <summary>
        /// Shows the popup for stream 2 and, once the dialog closes, copies its values into
        /// whichever comparison panel the user picked. Stream 2 uses the labels numbered 5 to 8;
        /// SVInfo3_Click is the same code using labels 9 to 12.
        /// </summary>
        private void SVInfo2_Click(object sender, EventArgs e)
        {
            // The popup is built even when no packet has arrived yet. In that case its fields keep
            // whatever the popup sets by default.
            SVDataPopup popup = new SVDataPopup(GBL_Num_Streams);

            if (m_Stream2Packet != null)
            {
                // BitConverter joins the bytes as dash-separated hex pairs. For example, bytes 01
                // 0C CD 04 00 01 become "01-0C-CD-04-00-01".
                popup.Controls["txtMac"].Text = BitConverter.ToString(m_Stream2Packet.mDstAddr);

                // Each numeric field appears twice: as uppercase hex with no padding, and as
                // decimal in parentheses in the paired label. For example, an AppId of 0x4000
                // shows "4000" and "(16384)".
                popup.Controls["txtVlanId"].Text = m_Stream2Packet.mVlanIdPresent ? m_Stream2Packet.mVlanId.ToString("X") : NOT_FOUND;
                popup.Controls["vlanIdDecimalLabel"].Text = m_Stream2Packet.mVlanIdPresent ? "(" + m_Stream2Packet.mVlanId.ToString() + ")" : "";
                // Whenever a VLAN tag is present, the priority text is the constant "1" and is not
                // read from the packet.
                popup.Controls["txtVlanPri"].Text = m_Stream2Packet.mVlanIdPresent ? "1" : NOT_FOUND;
                popup.Controls["txtAppId"].Text = m_Stream2Packet.mAppId.ToString("X");
                popup.Controls["appIdDecimalLabel"].Text = "(" + m_Stream2Packet.mAppId.ToString() + ")";
                popup.Controls["txtResv1"].Text = m_Stream2Packet.mResv1.ToString("X");
                popup.Controls["Resv1DecimalLabel"].Text = "(" + m_Stream2Packet.mResv1.ToString() + ")";
                popup.Controls["txtResv2"].Text = m_Stream2Packet.mResv2.ToString("X");
                popup.Controls["Resv2DecimalLabel"].Text = "(" + m_Stream2Packet.mResv2.ToString() + ")";

                //workaround for forcing qual string to be 8 characters long
                popup.Controls["txtSvQual"].Text = BuildSvQualString(m_Stream2Packet.mPdu.mQuality.ToString("X"));
                // The SvId bytes are decoded as ASCII, so any byte above 0x7F becomes '?'.
                popup.Controls["txtSvId"].Text = Encoding.ASCII.GetString(m_Stream2Packet.mPdu.mSvId);
                popup.Controls["txtCrev"].Text = m_Stream2Packet.mPdu.mConfRev.ToString();
                popup.Controls["txtSync"].Text = m_Stream2Packet.mPdu.mSvSync.ToString();
            }
            // ShowDialog blocks until the popup closes. Everything after this line reads the
            // popup's state as the user left it.
            popup.ShowDialog();

            /*
             * 
             *    Process the results to see if the user selected "Use for comparison" 
             * 
             */
            if (popup.useForComparison())
            {
                // The values are read back from the popup's controls, not from the packet, so the
                // MAC and SvId are copied exactly as the popup text stands.
                textBoxMuMac.Text = popup.Controls["txtMac"].Text;
                textBoxMuSvId.Text = popup.Controls["txtSvId"].Text;

                // Sync value 0 maps to "No Sync" and 1 maps to "Local". Any other value is copied
                // as its number.
                if (popup.Controls["txtSync"].Text.Equals("0"))
                    textBoxMuSync.Text = "No Sync";
                else if (popup.Controls["txtSync"].Text.Equals("1"))
                    textBoxMuSync.Text = "Local";
                else
                    textBoxMuSync.Text = popup.Controls["txtSync"].Text;

                // RMS and frequency values go through padDigits after copying. The phase values
                // further down are copied without it.
                textBoxMeasV1.Text = lblRmsV5.Text;
                padDigits(textBoxMeasV1);
                textBoxMeasV2.Text = lblRmsV6.Text;
                padDigits(textBoxMeasV2);
                textBoxMeasV3.Text = lblRmsV7.Text;
                padDigits(textBoxMeasV3);
                textBoxMeasV4.Text = lblRmsV8.Text;
                padDigits(textBoxMeasV4);

                textBoxMeasI1.Text = lblRmsC5.Text; padDigits(textBoxMeasI1);
                textBoxMeasI2.Text = lblRmsC6.Text; padDigits(textBoxMeasI2);
                textBoxMeasI3.Text = lblRmsC7.Text; padDigits(textBoxMeasI3);
                textBoxMeasI4.Text = lblRmsC8.Text; padDigits(textBoxMeasI4);

                textBoxPhaseMeasV1.Text = lblPhaseV5.Text;
                textBoxPhaseMeasV2.Text = lblPhaseV6.Text;
                textBoxPhaseMeasV3.Text = lblPhaseV7.Text;
                textBoxPhaseMeasV4.Text = lblPhaseV8.Text;

                textBoxPhaseMeasI1.Text = lblPhaseC5.Text;
                textBoxPhaseMeasI2.Text = lblPhaseC6.Text;
                textBoxPhaseMeasI3.Text = lblPhaseC7.Text;
                textBoxPhaseMeasI4.Text = lblPhaseC8.Text;

                textBoxFreqMeasV1.Text = lblFreqV5.Text; padDigits(textBoxFreqMeasV1);
                textBoxFreqMeasV2.Text = lblFreqV6.Text; padDigits(textBoxFreqMeasV2);
                textBoxFreqMeasV3.Text = lblFreqV7.Text; padDigits(textBoxFreqMeasV3);
                textBoxFreqMeasV4.Text = lblFreqV8.Text; padDigits(textBoxFreqMeasV4);

                textBoxFreqMeasI1.Text = lblFreqC5.Text; padDigits(textBoxFreqMeasI1);
                textBoxFreqMeasI2.Text = lblFreqC6.Text; padDigits(textBoxFreqMeasI2);
                textBoxFreqMeasI3.Text = lblFreqC7.Text; padDigits(textBoxFreqMeasI3);
                textBoxFreqMeasI4.Text = lblFreqC8.Text; padDigits(textBoxFreqMeasI4);

                // Reached only for the general comparison, because the else-if chain lets at most
                // one panel be filled per dialog.
                calculateTolerances();
            }
            else if (popup.useForI1ToI3Comparison())
            {
                // This branch fills slots I1 to I3 from this stream's first three current labels.
                // The fourth current and all voltages are not used here.
                textBoxMuMacStream1.Text = popup.Controls["txtMac"].Text;
                textBoxMuSvIdStream1.Text = popup.Controls["txtSvId"].Text;

                if (popup.Controls["txtSync"].Text.Equals("0"))
                    textBoxMuSyncStream1.Text = "No Sync";
                else if (popup.Controls["txtSync"].Text.Equals("1"))
                    textBoxMuSyncStream1.Text = "Local";
                else
                    textBoxMuSyncStream1.Text = popup.Controls["txtSync"].Text;

                textBoxI6MeasI1.Text = lblRmsC5.Text; padDigits(textBoxI6MeasI1);
                textBoxI6MeasI2.Text = lblRmsC6.Text; padDigits(textBoxI6MeasI2);
                textBoxI6MeasI3.Text = lblRmsC7.Text; padDigits(textBoxI6MeasI3);

                textBoxI6PhaseMeasI1.Text = lblPhaseC5.Text;
                textBoxI6PhaseMeasI2.Text = lblPhaseC6.Text;
                textBoxI6PhaseMeasI3.Text = lblPhaseC7.Text;

                textBoxI6FreqMeasI1.Text = lblFreqC5.Text; padDigits(textBoxI6FreqMeasI1);
                textBoxI6FreqMeasI2.Text = lblFreqC6.Text; padDigits(textBoxI6FreqMeasI2);
                textBoxI6FreqMeasI3.Text = lblFreqC7.Text; padDigits(textBoxI6FreqMeasI3);

                // Both I1-I3 and I4-I6 selections call the same I6 tolerance routine, so it runs
                // over whatever the six slots currently hold.
                calculateI6Tolerances();                
            }
            else if (popup.useForI4ToI6Comparison())
            {
                // This branch fills slots I4 to I6 from the same three current labels that the
                // I1-I3 branch uses. The two halves of the six-current panel can therefore come
                // from two different streams picked in separate dialogs.
                textBoxMuMacStream2.Text = popup.Controls["txtMac"].Text;
                textBoxMuSvIdStream2.Text = popup.Controls["txtSvId"].Text;

                if (popup.Controls["txtSync"].Text.Equals("0"))
                    textBoxMuSyncStream2.Text = "No Sync";
                else if (popup.Controls["txtSync"].Text.Equals("1"))
                    textBoxMuSyncStream2.Text = "Local";
                else
                    textBoxMuSyncStream2.Text = popup.Controls["txtSync"].Text;

                textBoxI6MeasI4.Text = lblRmsC5.Text; padDigits(textBoxI6MeasI4);
                textBoxI6MeasI5.Text = lblRmsC6.Text; padDigits(textBoxI6MeasI5);
                textBoxI6MeasI6.Text = lblRmsC7.Text; padDigits(textBoxI6MeasI6);

                textBoxI6PhaseMeasI4.Text = lblPhaseC5.Text;
                textBoxI6PhaseMeasI5.Text = lblPhaseC6.Text;
                textBoxI6PhaseMeasI6.Text = lblPhaseC7.Text;

                textBoxI6FreqMeasI4.Text = lblFreqC5.Text; padDigits(textBoxI6FreqMeasI4);
                textBoxI6FreqMeasI5.Text = lblFreqC6.Text; padDigits(textBoxI6FreqMeasI5);
                textBoxI6FreqMeasI6.Text = lblFreqC7.Text; padDigits(textBoxI6FreqMeasI6);

                calculateI6Tolerances();                
            }
            else if (popup.useFor410Comparison())
            {
                // The 410 panel takes the same full set of four voltages and four currents as the
                // general comparison, but writes into its own boxes.
                textBox410MuMac.Text = popup.Controls["txtMac"].Text;
                textBox410MuSvId.Text = popup.Controls["txtSvId"].Text;

                if (popup.Controls["txtSync"].Text.Equals("0"))
                    textBox410MuSync.Text = "No Sync";
                else if (popup.Controls["txtSync"].Text.Equals("1"))
                    textBox410MuSync.Text = "Local";
                else
                    textBox410MuSync.Text = popup.Controls["txtSync"].Text;

                textBox410MeasV1.Text = lblRmsV5.Text;
                padDigits(textBox410MeasV1);
                textBox410MeasV2.Text = lblRmsV6.Text;
                padDigits(textBox410MeasV2);
                textBox410MeasV3.Text = lblRmsV7.Text;
                padDigits(textBox410MeasV3);
                textBox410MeasV4.Text = lblRmsV8.Text;
                padDigits(textBox410MeasV4);

                textBox410MeasI1.Text = lblRmsC5.Text; padDigits(textBox410MeasI1);
                textBox410MeasI2.Text = lblRmsC6.Text; padDigits(textBox410MeasI2);
                textBox410MeasI3.Text = lblRmsC7.Text; padDigits(textBox410MeasI3);
                textBox410MeasI4.Text = lblRmsC8.Text; padDigits(textBox410MeasI4);

                textBox410PhaseMeasV1.Text = lblPhaseV5.Text;
                textBox410PhaseMeasV2.Text = lblPhaseV6.Text;
                textBox410PhaseMeasV3.Text = lblPhaseV7.Text;
                textBox410PhaseMeasV4.Text = lblPhaseV8.Text;

                textBox410PhaseMeasI1.Text = lblPhaseC5.Text;
                textBox410PhaseMeasI2.Text = lblPhaseC6.Text;
                textBox410PhaseMeasI3.Text = lblPhaseC7.Text;
                textBox410PhaseMeasI4.Text = lblPhaseC8.Text;

                textBox410FreqMeasV1.Text = lblFreqV5.Text; padDigits(textBox410FreqMeasV1);
                textBox410FreqMeasV2.Text = lblFreqV6.Text; padDigits(textBox410FreqMeasV2);
                textBox410FreqMeasV3.Text = lblFreqV7.Text; padDigits(textBox410FreqMeasV3);
                textBox410FreqMeasV4.Text = lblFreqV8.Text; padDigits(textBox410FreqMeasV4);

                textBox410FreqMeasI1.Text = lblFreqC5.Text; padDigits(textBox410FreqMeasI1);
                textBox410FreqMeasI2.Text = lblFreqC6.Text; padDigits(textBox410FreqMeasI2);
                textBox410FreqMeasI3.Text = lblFreqC7.Text; padDigits(textBox410FreqMeasI3);
                textBox410FreqMeasI4.Text = lblFreqC8.Text; padDigits(textBox410FreqMeasI4);

                calculate410Tolerances();
            }                        
        }        

        /// <summary>
        /// Same flow as SVInfo2_Click, but it uses m_Stream3Packet and the labels numbered 9 to 12.
        /// </summary>
        private void SVInfo3_Click(object sender, EventArgs e)
        {
            SVDataPopup popup = new SVDataPopup(GBL_Num_Streams);

            if (m_Stream3Packet != null)
            {
                popup.Controls["txtMac"].Text = BitConverter.ToString(m_Stream3Packet.mDstAddr);

                popup.Controls["txtVlanId"].Text = m_Stream3Packet.mVlanIdPresent ? m_Stream3Packet.mVlanId.ToString("X") : NOT_FOUND;
                popup.Controls["vlanIdDecimalLabel"].Text = m_Stream3Packet.mVlanIdPresent ? "(" + m_Stream3Packet.mVlanId.ToString() + ")" : "";
                popup.Controls["txtVlanPri"].Text = m_Stream3Packet.mVlanIdPresent ? "1" : NOT_FOUND;
                popup.Controls["txtAppId"].Text = m_Stream3Packet.mAppId.ToString("X");
                popup.Controls["appIdDecimalLabel"].Text = "(" + m_Stream3Packet.mAppId.ToString() + ")";
                popup.Controls["txtResv1"].Text = m_Stream3Packet.mResv1.ToString("X");
                popup.Controls["Resv1DecimalLabel"].Text = "(" + m_Stream3Packet.mResv1.ToString() + ")";
                popup.Controls["txtResv2"].Text = m_Stream3Packet.mResv2.ToString("X");
                popup.Controls["Resv2DecimalLabel"].Text = "(" + m_Stream3Packet.mResv2.ToString() + ")";

                //workaround for forcing qual string to be 8 characters long
                popup.Controls["txtSvQual"].Text = BuildSvQualString(m_Stream3Packet.mPdu.mQuality.ToString("X"));
                popup.Controls["txtSvId"].Text = Encoding.ASCII.GetString(m_Stream3Packet.mPdu.mSvId);
                popup.Controls["txtCrev"].Text = m_Stream3Packet.mPdu.mConfRev.ToString();
                popup.Controls["txtSync"].Text = m_Stream3Packet.mPdu.mSvSync.ToString();
            }
            popup.ShowDialog();

            // The branch order matches the stream 2 handler, so the same popup choice fills the
            // same panel.
            if (popup.useForComparison())
            {
                textBoxMuMac.Text = popup.Controls["txtMac"].Text;
                textBoxMuSvId.Text = popup.Controls["txtSvId"].Text;

                if (popup.Controls["txtSync"].Text.Equals("0"))
                    textBoxMuSync.Text = "No Sync";
                else if (popup.Controls["txtSync"].Text.Equals("1"))
                    textBoxMuSync.Text = "Local";
                else
                    textBoxMuSync.Text = popup.Controls["txtSync"].Text;

                textBoxMeasV1.Text = lblRmsV9.Text;
                padDigits(textBoxMeasV1);
                textBoxMeasV2.Text = lblRmsV10.Text;
                padDigits(textBoxMeasV2);
                textBoxMeasV3.Text = lblRmsV11.Text;
                padDigits(textBoxMeasV3);
                textBoxMeasV4.Text = lblRmsV12.Text;
                padDigits(textBoxMeasV4);

                textBoxMeasI1.Text = lblRmsC9.Text; padDigits(textBoxMeasI1);
                textBoxMeasI2.Text = lblRmsC10.Text; padDigits(textBoxMeasI2);
                textBoxMeasI3.Text = lblRmsC11.Text; padDigits(textBoxMeasI3);
                textBoxMeasI4.Text = lblRmsC12.Text; padDigits(textBoxMeasI4);

                textBoxPhaseMeasV1.Text = lblPhaseV9.Text;
                textBoxPhaseMeasV2.Text = lblPhaseV10.Text;
                textBoxPhaseMeasV3.Text = lblPhaseV11.Text;
                textBoxPhaseMeasV4.Text = lblPhaseV12.Text;

                textBoxPhaseMeasI1.Text = lblPhaseC9.Text;
                textBoxPhaseMeasI2.Text = lblPhaseC10.Text;
                textBoxPhaseMeasI3.Text = lblPhaseC11.Text;
                textBoxPhaseMeasI4.Text = lblPhaseC12.Text;

                textBoxFreqMeasV1.Text = lblFreqV9.Text; padDigits(textBoxFreqMeasV1);
                textBoxFreqMeasV2.Text = lblFreqV10.Text; padDigits(textBoxFreqMeasV2);
                textBoxFreqMeasV3.Text = lblFreqV11.Text; padDigits(textBoxFreqMeasV3);
                textBoxFreqMeasV4.Text = lblFreqV12.Text; padDigits(textBoxFreqMeasV4);

                textBoxFreqMeasI1.Text = lblFreqC9.Text; padDigits(textBoxFreqMeasI1);
                textBoxFreqMeasI2.Text = lblFreqC10.Text; padDigits(textBoxFreqMeasI2);
                textBoxFreqMeasI3.Text = lblFreqC11.Text; padDigits(textBoxFreqMeasI3);
                textBoxFreqMeasI4.Text = lblFreqC12.Text; padDigits(textBoxFreqMeasI4);

                calculateTolerances();
            }
            else if (popup.useForI1ToI3Comparison())
            {
                textBoxMuMacStream1.Text = popup.Controls["txtMac"].Text;
                textBoxMuSvIdStream1.Text = popup.Controls["txtSvId"].Text;

                if (popup.Controls["txtSync"].Text.Equals("0"))
                    textBoxMuSyncStream1.Text = "No Sync";
                else if (popup.Controls["txtSync"].Text.Equals("1"))
                    textBoxMuSyncStream1.Text = "Local";
                else
                    textBoxMuSyncStream1.Text = popup.Controls["txtSync"].Text;

                // Only currents 9 to 11 are copied, so current 12 from this stream never reaches
                // the six-current panel.
                textBoxI6MeasI1.Text = lblRmsC9.Text; padDigits(textBoxI6MeasI1);
                textBoxI6MeasI2.Text = lblRmsC10.Text; padDigits(textBoxI6MeasI2);
                textBoxI6MeasI3.Text = lblRmsC11.Text; padDigits(textBoxI6MeasI3);

                textBoxI6PhaseMeasI1.Text = lblPhaseC9.Text;
                textBoxI6PhaseMeasI2.Text = lblPhaseC10.Text;
                textBoxI6PhaseMeasI3.Text = lblPhaseC11.Text;

                textBoxI6FreqMeasI1.Text = lblFreqC9.Text; padDigits(textBoxI6FreqMeasI1);
                textBoxI6FreqMeasI2.Text = lblFreqC10.Text; padDigits(textBoxI6FreqMeasI2);
                textBoxI6FreqMeasI3.Text = lblFreqC11.Text; padDigits(textBoxI6FreqMeasI3);

                calculateI6Tolerances();
            }
            else if (popup.useForI4ToI6Comparison())
            {
                textBoxMuMacStream2.Text = popup.Controls["txtMac"].Text;
                textBoxMuSvIdStream2.Text = popup.Controls["txtSvId"].Text;

                if (popup.Controls["txtSync"].Text.Equals("0"))
                    textBoxMuSyncStream2.Text = "No Sync";
                else if (popup.Controls["txtSync"].Text.Equals("1"))
                    textBoxMuSyncStream2.Text = "Local";
                else
                    textBoxMuSyncStream2.Text = popup.Controls["txtSync"].Text;

                textBoxI6MeasI4.Text = lblRmsC9.Text; padDigits(textBoxI6MeasI4);
                textBoxI6MeasI5.Text = lblRmsC10.Text; padDigits(textBoxI6MeasI5);
                textBoxI6MeasI6.Text = lblRmsC11.Text; padDigits(textBoxI6MeasI6);

                textBoxI6PhaseMeasI4.Text = lblPhaseC9.Text;
                textBoxI6PhaseMeasI5.Text = lblPhaseC10.Text;
                textBoxI6PhaseMeasI6.Text = lblPhaseC11.Text;

                textBoxI6FreqMeasI4.Text = lblFreqC9.Text; padDigits(textBoxI6FreqMeasI4);
                textBoxI6FreqMeasI5.Text = lblFreqC10.Text; padDigits(textBoxI6FreqMeasI5);
                textBoxI6FreqMeasI6.Text = lblFreqC11.Text; padDigits(textBoxI6FreqMeasI6);

                calculateI6Tolerances();
            }
            else if (popup.useFor410Comparison())
            {
                textBox410MuMac.Text = popup.Controls["txtMac"].Text;
                textBox410MuSvId.Text = popup.Controls["txtSvId"].Text;

                if (popup.Controls["txtSync"].Text.Equals("0"))
                    textBox410MuSync.Text = "No Sync";
                else if (popup.Controls["txtSync"].Text.Equals("1"))
                    textBox410MuSync.Text = "Local";
                else
                    textBox410MuSync.Text = popup.Controls["txtSync"].Text;

                textBox410MeasV1.Text = lblRmsV9.Text;
                padDigits(textBox410MeasV1);
                textBox410MeasV2.Text = lblRmsV10.Text;
                padDigits(textBox410MeasV2);
                textBox410MeasV3.Text = lblRmsV11.Text;
                padDigits(textBox410MeasV3);
                textBox410MeasV4.Text = lblRmsV12.Text;
                padDigits(textBox410MeasV4);

                textBox410MeasI1.Text = lblRmsC9.Text; padDigits(textBox410MeasI1);
                textBox410MeasI2.Text = lblRmsC10.Text; padDigits(textBox410MeasI2);
                textBox410MeasI3.Text = lblRmsC11.Text; padDigits(textBox410MeasI3);
                textBox410MeasI4.Text = lblRmsC12.Text; padDigits(textBox410MeasI4);

                textBox410PhaseMeasV1.Text = lblPhaseV9.Text;
                textBox410PhaseMeasV2.Text = lblPhaseV10.Text;
                textBox410PhaseMeasV3.Text = lblPhaseV11.Text;
                textBox410PhaseMeasV4.Text = lblPhaseV12.Text;

                textBox410PhaseMeasI1.Text = lblPhaseC9.Text;
                textBox410PhaseMeasI2.Text = lblPhaseC10.Text;
                textBox410PhaseMeasI3.Text = lblPhaseC11.Text;
                textBox410PhaseMeasI4.Text = lblPhaseC12.Text;

                textBox410FreqMeasV1.Text = lblFreqV9.Text; padDigits(textBox410FreqMeasV1);
                textBox410FreqMeasV2.Text = lblFreqV10.Text; padDigits(textBox410FreqMeasV2);
                textBox410FreqMeasV3.Text = lblFreqV11.Text; padDigits(textBox410FreqMeasV3);
                textBox410FreqMeasV4.Text = lblFreqV12.Text; padDigits(textBox410FreqMeasV4);

                textBox410FreqMeasI1.Text = lblFreqC9.Text; padDigits(textBox410FreqMeasI1);
                textBox410FreqMeasI2.Text = lblFreqC10.Text; padDigits(textBox410FreqMeasI2);
                textBox410FreqMeasI3.Text = lblFreqC11.Text; padDigits(textBox410FreqMeasI3);
                textBox410FreqMeasI4.Text = lblFreqC12.Text; padDigits(textBox410FreqMeasI4);

                calculate410Tolerances();
            }
        }

        /// <summary>
        /// Left-pads the hex quality text with '0' up to eight characters. For example, "2A"
        /// becomes "0000002A". Input already eight or more characters long is returned unchanged,
        /// because the loop count 8 - size is then zero or negative. A null value throws when
        /// Length is read.
        /// </summary>
        private string BuildSvQualString(string value)
        {
            string rString = value;
            int size = value.Length;

            //loop until we reach the correct size string, adding zero values to the front each loop
            for (int i = 0; i < (8 - size); i++)
            {
                rString = rString.Insert(0, "0");
            }

            return rString;
        }

        /// <summary>
        /// Opens the phasor dialog, or brings back the one already open, and refills its stream
        /// selectors each time it is clicked.
        /// </summary>
        private void Phasor_Click(object sender, EventArgs e)
        {
            
            // The dialog is built only when none exists. Its buffer position is therefore fixed
            // when it is created and is not updated on later clicks.
            if (m_PhasorDlg == null)
            {
                // With no cursor selection, SelectionStart is NaN and the last buffer index is
                // used. For example, an mBufferLen of 4000 gives 3999. Otherwise the selection
                // start is truncated to an int.
                int currentBufferPos = (Double.IsNaN(SVchart.ChartAreas[0].CursorX.SelectionStart)) ?
                    GBL_SvData.mBufferLen - 1 :
                    (int)SVchart.ChartAreas[0].CursorX.SelectionStart;

                m_PhasorDlg = new PhasorDlg(currentBufferPos, GBL_SvData, GBL_LabelRef);
                // OnPhasorClosing clears m_PhasorDlg, so the next click builds a new dialog at the
                // current cursor position.
                m_PhasorDlg.FormClosing += new FormClosingEventHandler(OnPhasorClosing); 
            }
            

            ComboBox cbo = (ComboBox)m_PhasorDlg.Controls["cb_Stream"];
            DataGridView dataGridView = (DataGridView)m_PhasorDlg.Controls["StreamDataView"];

            ComboBox cbo2 = (ComboBox)m_PhasorDlg.Controls["cb_Stream2"];
            DataGridView dataGridView2 = (DataGridView)m_PhasorDlg.Controls["Stream2DataView"];

            // Both grids are set to eight rows, one per channel in a stream's buffer.
            dataGridView.RowCount = 8;
            dataGridView2.RowCount = 8;
            // The combo lists are cleared on every click. While capturing, or if the first stream
            // has no SvId, they are left empty.
            cbo.Items.Clear();
            cbo2.Items.Clear();

            int numStreams = GBL_SvData.mStreamData.GetLength(0);

            // Only the first stream's SvId is tested here. The loop below then skips any later
            // stream whose SvId is null.
            if (!mbIsCapturing && GBL_SvData.mStreamData[0].mSvId != null)
            {                
                cbo.SelectedIndex = -1;
                cbo2.SelectedIndex = -1;
                for (int i = 0; i < numStreams; i++)
                {
                    if (GBL_SvData.mStreamData[i].mSvId != null)
                    {
                        cbo.Items.Add(GBL_SvData.mStreamData[i].mSvId);
                        cbo2.Items.Add(GBL_SvData.mStreamData[i].mSvId);

                        // The first stream with an SvId is selected in cbo and the second in cbo2.
                        // Later streams are only added. For example, ids A, null, C select A in
                        // cbo and C, at list index 1, in cbo2.
                        if (cbo.SelectedIndex < 0)
                            cbo.SelectedIndex = cbo.Items.Count - 1;
                        else if (cbo2.SelectedIndex < 0)
                            cbo2.SelectedIndex = cbo2.Items.Count - 1;
                    }
                }                
            }

            m_PhasorDlg.Show();
            m_PhasorDlg.Activate();
        }

        /// <summary>
        /// Disposes the dialog and clears the reference, so Phasor_Click treats it as absent and
        /// builds a new one.
        /// </summary>
        void OnPhasorClosing(object sender, FormClosingEventArgs e)
        {
            if (m_PhasorDlg != null)
            {
                m_PhasorDlg.Dispose();
                m_PhasorDlg = null;
            }
        }
                
        /// <summary>
        /// Recording can start only during a capture. A click while idle does nothing.
        /// </summary>
        private void btn_StartRec_Click(object sender, EventArgs e)
        {
            if (mbIsCapturing)
            {
                m_bRecording = true;
                GBL_SvData.SetIsRecording(m_bRecording);
                m_lblRecording.Visible = true;
                // The seconds counter is reset here, and the COMTRADE writers use it as the length
                // of the recording.
                GBL_SvData.m_NumSeconds = 0;
            }
        }

        /// <summary>
        /// A click does nothing unless recording is in progress, so m_StreamRec is set only after a
        /// matching start.
        /// </summary>
        private void btn_StopRec_Click(object sender, EventArgs e)
        {
            if (m_bRecording)
            {
                m_bRecording = false;
                m_lblRecording.Visible = false;
                GBL_SvData.SetIsRecording(m_bRecording);
                // In this file, this is the only place m_StreamRec is assigned. The CFG writer
                // reads stream names from it, so it must have run before an export.
                m_StreamRec = GBL_SvData.GetRecordedStreamData();
            }
        }

        private void btn_editColors_Click(object sender, EventArgs e)
        {
            ChartColorEdit colorEdit = new ChartColorEdit();
            colorEdit.SetSeries(GBL_Series);
            colorEdit.ShowDialog();
        }

        /// <summary>
        /// The constant 3 sets how many streams every COMTRADE loop writes, with 8 channels each.
        /// </summary>
        private int GetNumStreamsInUse()
        {
            return 3;
        }
        
        /// <summary>
        /// Writes a COMTRADE configuration file line by line: a header, the channel count line, 24
        /// analog channel lines, line frequency, one sampling-rate entry, two timestamps, the file
        /// type and the time multiplier.
        /// </summary>
        private void BuildComtradeCFGFile(string FileName)
        {
            int chanNum = 1;
            int queueSampleRecNum = 1;
            int recSecs = GBL_SvData.m_NumSeconds;
            // The false argument overwrites any existing file instead of appending to it.
            StreamWriter sw = new StreamWriter(FileName, false);

            // Header line with fixed station and device fields.
            sw.WriteLine("PowerDB, SMRT, 2002");
            // With 3 streams this writes "24, 24A, 0D", meaning 24 channels in total, all analog
            // and none digital.
            sw.WriteLine((GetNumStreamsInUse() * 8) + ", " + (GetNumStreamsInUse() * 8) + "A, 0D");

            int sampleMultiplier;

            // The first pass writes channels 1 to 12, labeled as currents in amps. They are
            // grouped four per stream in stream order, matching the first twelve data columns the
            // DAT writer emits.
            for (int i = 0; i < GetNumStreamsInUse(); i++)
            {
                for (int k = 0; k < 4; k++)
                {
                    sw.Write(queueSampleRecNum.ToString() + ",");
                    // The channel name is the stream's SvId from its first recorded second, plus a
                    // running number. For example, the second stream with k=2 gives "-I7" at
                    // channel index 7.
                    sw.Write(m_StreamRec[i, 0].mSvId + "-I" + chanNum.ToString() + ",");
                    // Phase and circuit fields are left empty and the multiplier is fixed. Min and
                    // max come from the first chart area's Y axis as it is currently displayed.
                    sw.Write(" , , A, 0.01054" + ", , , " + SVchart.ChartAreas[0].AxisY.Minimum.ToString() + ", " + SVchart.ChartAreas[0].AxisY.Maximum.ToString() + ", 1.0, 1.0, P"); 
                    sw.WriteLine();
                    chanNum++;
                    queueSampleRecNum++;
                }                    
            }

            // Only the name counter restarts, so voltages are named V1 to V12. queueSampleRecNum
            // keeps running, so their channel indices are 13 to 24.
            chanNum = 1;
            for (int i = 0; i < GetNumStreamsInUse(); i++)
            {
                for (int k = 0; k < 4; k++)
                {
                    sw.Write(queueSampleRecNum.ToString() + ",");
                    sw.Write(m_StreamRec[i, 0].mSvId + "-V" + chanNum.ToString() + ",");
                    // Voltage channels take their min and max from the second chart area's Y axis.
                    sw.Write(" , , V, 0.03535" + ", , , " + SVchart.ChartAreas[1].AxisY.Minimum.ToString() + ", " + SVchart.ChartAreas[1].AxisY.Maximum.ToString() + ", 1.0, 1.0, P");
                    sw.WriteLine();
                    chanNum++;
                    queueSampleRecNum++;
                }                    
            }            

            // Line frequency, followed by a count of one sampling rate.
            sw.WriteLine(mFrequencyHz);
            sw.WriteLine(1);

            // A filled buffer is treated as 60 seconds of recording. The DAT writer applies the
            // same rule, so the sample counts in the two files agree.
            if (GBL_SvData.m_bFilledBuffer)
                recSecs = 60;

            sampleMultiplier = 1;
            if (mFrequencyHz == 60 || mFrequencyHz == 50)
                sampleMultiplier = 80;

            // Sampling rate and last sample number. For example, 60 Hz with multiplier 80 gives
            // 4800. If mBufferLen is 4800 and recSecs is 10, the line is "4800, 48000".
            sw.WriteLine((mFrequencyHz * sampleMultiplier) + ", " + (GBL_SvData.mBufferLen * recSecs));
            // Both timestamp lines are fixed text and are not taken from the capture.
            sw.WriteLine("04/02/2002, 09:44:40.927083");
            sw.WriteLine("04/02/2002, 09:46:40.927083");
            // ASCII file type, matching the text the DAT writer produces.
            sw.WriteLine("ASCII");
            sw.WriteLine(1);
            sw.Close();
        }

        /// <summary>
        /// Writes the COMTRADE data file with one text row per sample. Each [stream, second] entry
        /// of the array is treated as holding mBufferLen samples per buffer row.
        /// </summary>
        private void BuildComtradeDATFile(string FileName, StreamData[,] stream)
        {
            int recSecs = GBL_SvData.m_NumSeconds;
            StreamWriter sw = new StreamWriter(FileName, false);

            if (GBL_SvData.m_bFilledBuffer)
                recSecs = 60;

            for (int i = 0; i < recSecs; i++)
            {
                for (int j = 0; j < GBL_SvData.mBufferLen; j++)
                {
                    // The sample number is written twice, once as the index and once as the
                    // timestamp field. For example, with an mBufferLen of 4000, second 1 sample 0
                    // is numbered 4001.
                    sw.Write((i * GBL_SvData.mBufferLen) + j + 1);
                    sw.Write(", ");
                    sw.Write((i * GBL_SvData.mBufferLen) + j + 1);
                    sw.Write(", ");
                    // Buffer rows 0 to 3 of every stream are written first, for k=0, then rows 4
                    // to 7, for k=1. This gives the same column order as the CFG channel list.
                    for (int k = 0; k < 2; k++)
                    {
                        for (int l = 0; l < GetNumStreamsInUse(); l++)
                        {
                            for (int n = 0; n < 4; n++)
                            {
                                // A second with no buffer still gets its separator, so its values
                                // become empty fields and the column count stays at 24.
                                if (stream[l, i].mBuffer != null)
                                {
                                    if (k == 1)
                                        sw.Write(stream[l, i].mBuffer[n + 4, j]);
                                    else
                                        sw.Write(stream[l, i].mBuffer[n, j]);
                                }
                                // A separator follows every value except the last one in the row,
                                // so each row ends without a trailing comma.
                                if (!(n == 3 && l == (GetNumStreamsInUse() - 1) && k == 1))
                                    sw.Write(", ");
                            }
                        }
                    }
                    // Rows end with a bare "\n" whatever the platform's newline is.
                    sw.Write("\n");

                }
            }
            sw.Close();
        }

        /// <summary>
        /// Shows or hides all five trigger labels and all five trigger inputs together, following
        /// the checkbox.
        /// </summary>
        private void useTriggerToggle_CheckedChanged(object sender, EventArgs e)
        {
            if (useTriggerToggle.Checked)
            {
                label1.Visible = true;
                label2.Visible = true;
                label23.Visible = true;
                label28.Visible = true;
                label32.Visible = true;

                TriggerChannelNumCB.Visible = true;
                TriggerChannelTypeCB.Visible = true;
                TriggerStreamCB.Visible = true;
                TriggerValue.Visible = true;
                TriggerDelay.Visible = true;
            }
            else
            {
                label1.Visible = false;
                label2.Visible = false;
                label23.Visible = false;
                label28.Visible = false;
                label32.Visible = false;

                TriggerChannelNumCB.Visible = false;
                TriggerChannelTypeCB.Visible = false;
                TriggerStreamCB.Visible = false;
                TriggerValue.Visible = false;
                TriggerDelay.Visible = false;
            }
        }

        /// <summary>
        /// Enables or disables the trigger inputs together with the toggle itself. The argument
        /// defaults to enabling.
        /// </summary>
        private void EnableTriggerUI(bool bEnable = true)
        {
            TriggerChannelNumCB.Enabled = bEnable;
            TriggerChannelTypeCB.Enabled = bEnable;
            TriggerStreamCB.Enabled = bEnable;
            TriggerValue.Enabled = bEnable;
            TriggerDelay.Enabled = bEnable;
            useTriggerToggle.Enabled = bEnable;
        }

        /// <summary>
        /// Removes points from the end so no remaining point has to shift. SuspendUpdates and
        /// ResumeUpdates bracket the loop so the chart refreshes once. They must stay paired, or
        /// the chart stops redrawing.
        /// </summary>
        public static void ClearPointsQuick(DataPointCollection points)
        {
            points.SuspendUpdates();
            while (points.Count > 0) points.RemoveAt(points.Count - 1);
            points.Clear();
            points.ResumeUpdates();
        }

        private void CaptureFreqComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            CaptureFreqComboBoxHandler();
        }

        //Note: called at frequency capture setting change AND at initialization
        private void CaptureFreqComboBoxHandler()
        {
            // SelectedIndex must be a valid index, because -1 throws ArgumentOutOfRangeException.
            // The item text must parse as an int, or Int32.Parse throws.
            mFrequencyHz = Int32.Parse(CaptureFreqComboBox.Items[CaptureFreqComboBox.SelectedIndex].ToString());
            // Samples per cycle of the newly chosen frequency. The 50 and 60 Hz cases use 80, and
            // any other frequency uses 1. Example: 50 gives 80 * 50 = 4000 samples.
            int samplesPerCycle = 1;
            if (mFrequencyHz == 60 || mFrequencyHz == 50)
                samplesPerCycle = 80;
            // A new SvData replaces the old one, so any captured or recorded data in it is
            // discarded. The same frequency-times-80 product appears as the CFG sampling rate.
            GBL_SvData = new SvData(samplesPerCycle * (mFrequencyHz), BUFFER_SECONDS);
            GBL_SvData.setFrequencyHz(mFrequencyHz);
            SetupStreamDataEventHandlers();//must put this call in after object re/instantiate (above)
            // The display is cleared after the new buffer exists, so nothing on screen still
            // refers to the discarded data.
            ClearAll();
        }
    }
}
