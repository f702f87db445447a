using System;
using System.Globalization;
using System.Windows.Forms;
using SharpPcap;

namespace SVAnalyzer
{
    public partial class SVAnalyzer : Form
    {
        #region Capture
        /// <summary>
        /// Double-buffered frame queues. The capture thread appends to the live queue; each timer1
        /// tick moves its contents to the processing queue and works through that on the UI
        /// thread, because _ProcessNewPacket and what it calls touch controls.
        /// </summary>
        private PcapInterface.PacketQueue m_CaptureQueueLive = new PcapInterface.PacketQueue();
        private PcapInterface.PacketQueue m_CaptureQueueProc = new PcapInterface.PacketQueue();

        /// <summary>
        /// Opens the interface chosen in comboIntf and starts capturing SV frames. The trigger
        /// settings on screen are copied into GBL_SvData, and the controls are set the opposite
        /// way to StopCapture.
        /// </summary>
        private void StartCapture()
        {
            ClosePcap();

            try
            {
                GBL_dev = PcapInterface.OpenDevice(comboIntf.Text);
            }
            catch (Exception ex)
            {
                GBL_dev = null;
                MessageBox.Show("Unable to open capture interface " + comboIntf.Text + ": " + ex.Message, "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (GBL_dev == null)
            {
                MessageBox.Show("Capture interface not found: " + comboIntf.Text, "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            CopyTriggerSettings();
            GBL_SvData.mWaitingOnTrigger = false;
            GBL_SvData.mTriggered = false;
            GBL_SvData.mTriggerNdxCount = 0;

            m_CaptureQueueLive.Clear();
            m_CaptureQueueProc.Clear();

            // Make some option states
            mbIsCapturing = true;
            cmdPause.Text = "Stop";

            // Disable buttons
            cmdClear.Enabled = false;
            cmdStart.Enabled = false;
            cmdStop.Enabled = true;
            PhasorButton.Enabled = false;

            // Cursor X disabling.
            rbCursor1.Enabled = false;
            rbCursor2.Enabled = false;

            // Option box / dropbox disabling
            phaseAngleCB.Enabled = false;
            CaptureFreqComboBox.Enabled = false;
            SVchart.ChartAreas[0].CursorX.IsUserEnabled = false;
            SVchart.ChartAreas[1].CursorX.IsUserEnabled = false;
            SVchart.ChartAreas[0].AxisX.ScaleView.Zoomable = false;
            SVchart.ChartAreas[0].AxisX.ScrollBar.Enabled = false;
            SVchart.ChartAreas[1].AxisX.ScaleView.Zoomable = false;
            SVchart.ChartAreas[1].AxisX.ScrollBar.Enabled = false;

            GBL_dev.OnPacketArrival += OnPacketArrival;
            GBL_dev.StartCapture();

            timer1.Start();
            streamTimer.Start();
        }

        /// <summary>
        /// Copies the trigger settings on screen into GBL_SvData: stream 1-3 → 0-2; I1-I4 →
        /// channels 0-3, V1-V4 → channels 4-7; the delay in seconds counts whole blocks of samples.
        /// </summary>
        private void CopyTriggerSettings()
        {
            GBL_SvData.IsTriggerActive = useTriggerToggle.Checked;
            GBL_SvData.TriggerStream = Math.Max(0, TriggerStreamCB.SelectedIndex);
            GBL_SvData.TriggerChan = Math.Max(0, TriggerChannelNumCB.SelectedIndex);
            if (TriggerChannelTypeCB.Text == "V")
            {
                GBL_SvData.TriggerChan += 4;
            }
            double.TryParse(TriggerValue.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out GBL_SvData.mTriggerValue);
            GBL_SvData.TriggerDelay = Math.Max(0, TriggerDelay.SelectedIndex) + 1;
        }

        /// <summary>
        /// Runs on the capture thread: the frame is copied out and queued for timer1_Tick.
        /// </summary>
        private void OnPacketArrival(object sender, PacketCapture e)
        {
            m_CaptureQueueLive.Enqueue(e.GetPacket());
        }

        /// <summary>
        /// Stops the capture and closes the interface. Safe to call when nothing is open.
        /// </summary>
        public void ClosePcap()
        {
            if (GBL_dev != null)
            {
                GBL_dev.OnPacketArrival -= OnPacketArrival;
                if (GBL_dev.Started)
                {
                    GBL_dev.StopCapture();
                }
                GBL_dev.Close();
                GBL_dev = null;
            }
        }

        /// <summary>
        /// Takes the frames captured since the last tick and processes them in arrival order, then
        /// refreshes the display (which stops the capture once the trigger has fired). A frame
        /// that changes the detected frequency clears the queues, which ends the loop early.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            RawCapture packet;

            m_CaptureQueueLive.MoveTo(m_CaptureQueueProc);
            while (m_CaptureQueueProc.TryDequeue(out packet))
            {
                _ProcessNewPacket(packet);
            }

            UpdateGui((int)BIT_FIELD.FIELD_NONE);
        }

        /// <summary>
        /// GBL_SvData's streams are structs inside an array, so the events are joined through the
        /// array elements. A new svID or destination MAC on a stream renames its node in the
        /// visibility tree at the next chart refresh. A new GBL_SvData also gets the trigger
        /// settings, as a profile change during a capture replaces it.
        /// </summary>
        private void SetupStreamDataEventHandlers()
        {
            for (int i = 0; i < GBL_SvData.mStreamData.Length; i++)
            {
                GBL_SvData.mStreamData[i].OnSvIdChange += StreamIdentityChanged;
                GBL_SvData.mStreamData[i].OnDstMacChange += StreamIdentityChanged;
            }
            CopyTriggerSettings();
        }

        private void StreamIdentityChanged(object sender, EventArgs e)
        {
            mbTreeViewNeedsUpdate = true;
        }
        #endregion
    }
}
