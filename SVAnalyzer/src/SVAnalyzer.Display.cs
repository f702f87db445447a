/*
 * Takes captured frames, turns them into sample-value packets and keeps the form's readouts and
 * chart in step with the shared GBL_SvData buffers. _ProcessNewPacket parses each frame and stores
 * every packet through GBL_SvData.Set. For the first three stream slots it also keeps the latest
 * packet and its sample counter, and DetectFrequency uses that counter to pick a capture profile
 * once. UpdateGui moves to the UI thread and then either stops a triggered capture or calls
 * UpdateAllGui. UpdateAllGui recomputes the RMS, phase, frequency and sync labels on one tab and
 * redraws the chart series on the other, tracking each stream's last drawn head in mOldHeads. The
 * label click handlers choose the phase reference, and cmdStart_Click asks for confirmation before
 * starting when the active streams report different sync values.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
        using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace SVAnalyzer
{
    public partial class SVAnalyzer : Form
    {
        /// <summary>
        /// One frame can yield several SvPacket entries. Each entry is counted in GBL_PktCount and
        /// listed in mCapturedStreams, but only slots 0 to 2 returned by GBL_SvData.Set get
        /// per-stream handling; any other index falls to the default case and is dropped there.
        /// </summary>
        private void _ProcessNewPacket(SharpPcap.RawCapture packet)
        {
            int iStreamIndex = 0;
            List<SvPacket> psv;

            // A null or empty parse result means nothing from this frame is counted or stored; the
            // frame is only traced and skipped.
            psv = SvPacket.Parse(packet.Data, GBL_SvData.mBufferLen);
            if (psv == null || psv.Count == 0)
            {
                Trace.WriteLine("Failed to parse an incoming packet!");
                return;
            }

            foreach (SvPacket sv in psv)
            {
                GBL_PktCount++;

                iStreamIndex = GBL_SvData.Set(sv);
                streamTimer.Start();

                // The SvId bytes are decoded as ASCII, so any byte above 127 turns into '?' in the
                // displayed name. It is listed before a detected profile change clears the list
                // together with the buffers.
                string SvId = System.Text.Encoding.ASCII.GetString(sv.mPdu.mSvId);
                mCapturedStreams.Set(SvId, sv.mDstAddr);

                // The three cases have the same shape. DetectFrequency must get the stored counter
                // before it is overwritten on the following line; swapping the two lines would
                // hand it the same value twice, so it could never see a rollover.
                switch (iStreamIndex)
                {
                    case 0:
                        m_Stream1Packet = sv;
                        pktRcvStream1 = true;
                        resetTextColor(iStreamIndex);                        
                        DetectFrequency(iStream1LstPkt, m_Stream1Packet.mPdu.mSvCnt);
                        iStream1LstPkt = m_Stream1Packet.mPdu.mSvCnt;
                        break;
                    case 1:
                        m_Stream2Packet = sv;
                        pktRcvStream2 = true;
                        resetTextColor(iStreamIndex);                        
                        DetectFrequency(iStream2LstPkt, m_Stream2Packet.mPdu.mSvCnt);
                        iStream2LstPkt = m_Stream2Packet.mPdu.mSvCnt;
                        break;
                    case 2:
                        m_Stream3Packet = sv;
                        pktRcvStream3 = true;
                        resetTextColor(iStreamIndex);                        
                        DetectFrequency(iStream3LstPkt, m_Stream3Packet.mPdu.mSvCnt);
                        iStream3LstPkt = m_Stream3Packet.mPdu.mSvCnt;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Runs only until bFreqDetected is set, and infers the profile from the step between two
        /// consecutive sample counters. With a previous counter of 3999, a current value of 0 means
        /// the counter wrapped at 4000 and gives 50; a current value of 4000 gives 60; anything
        /// above 4800 is stored as the rate itself. A previous counter above 4800 also stores the
        /// current counter directly. If the counter never passes 3999 or 4800, no profile is
        /// detected and the combo box keeps whatever was chosen before.
        /// </summary>
        private void DetectFrequency(int iLstPkt, int iCurPkt)
        {
            if (bFreqDetected == false)
            {
                if (iLstPkt == 3999)
                {
                    if (iCurPkt > 4800)
                    {
                        mFrequencyHz = iCurPkt;
                    }
                    else if (iCurPkt > 3999)
                    {
                        mFrequencyHz = 60;
                    }
                    else
                    {
                        mFrequencyHz = 50;
                    }
                    bFreqDetected = true;
                    setCaptureFrequency(mFrequencyHz);                    
                }
                else if (iLstPkt > 4800)
                {
                    mFrequencyHz = iCurPkt;
                    bFreqDetected = true;
                    setCaptureFrequency(mFrequencyHz);
                }

                
            }
        }

        /// <summary>
        /// Shows the detected profile in both the combo box and its label, with the label in black.
        /// Only 60 and 50 map to the first two combo items; any other value goes to the third item.
        /// </summary>
        private void setCaptureFrequency(int frequency)
        {
            
            if(frequency == 60)
            {
                CaptureFreqComboBox.SelectedIndex = 0;
                captureFreqLbl.ForeColor = System.Drawing.Color.Black;
                captureFreqLbl.Text = frequency.ToString() + "Hz Profile (4800 Samples Per Second)"; 
            }
            else if(frequency == 50)
            {
                CaptureFreqComboBox.SelectedIndex = 1;
                captureFreqLbl.ForeColor = System.Drawing.Color.Black;
                captureFreqLbl.Text = frequency.ToString() + "Hz Profile (4000 Samples Per Second)";                
            }
            else
            {
                // The combo only lists 60 and 50; the third item carries this rate for
                // CaptureFreqComboBoxHandler to read.
                if (CaptureFreqComboBox.Items.Count < 3)
                    CaptureFreqComboBox.Items.Add(frequency.ToString());
                else
                    CaptureFreqComboBox.Items[2] = frequency.ToString();
                // The index is selected after the third item has been added or updated, so the
                // index is always in range and the selected text is the new rate.
                CaptureFreqComboBox.SelectedIndex = 2;
                captureFreqLbl.ForeColor = System.Drawing.Color.Black;
                captureFreqLbl.Text = frequency.ToString() + "Hz Profile (8 Samples Per packet)";
            }
                        
        }

        /// <summary>
        /// The order of steps matters. Packet timers and capture are stopped first so that the
        /// buffers stop changing. Controls are then re-enabled and a forced UpdateAllGui(true)
        /// redraws both tabs from the final buffers. The trigger flags are cleared last; if both
        /// stayed true, every later UpdateGui call would route straight back into StopCapture
        /// instead of refreshing.
        /// </summary>
        private void StopCapture()
        {
            streamTimer.Stop();
            ClosePcap();

            // In case charts haven't finished drawing, update is forced after timer is stopped
            timer1.Stop();

            

            // Make some option states
            mbIsCapturing = false;
            cmdPause.Text = "Start";

            // Enable buttons
            cmdClear.Enabled = true;
            cmdStart.Enabled = true;
            cmdStop.Enabled = false;
            PhasorButton.Enabled = true;

            // Cursor X enabling.
            rbCursor1.Enabled = true;
            rbCursor2.Enabled = true;

            // Option box / dropbox enabling
            phaseAngleCB.Enabled = true;
            CaptureFreqComboBox.Enabled = true;
            // Cursor, zoom and scroll are turned on only once capture stops. While capturing,
            // UpdateAllGui reads the ScaleView position and size to decide between redrawing a
            // slice and appending new samples.
            SVchart.ChartAreas[0].CursorX.IsUserEnabled = true;
            SVchart.ChartAreas[1].CursorX.IsUserEnabled = true;
            SVchart.ChartAreas[0].AxisX.ScaleView.Zoomable = true;
            SVchart.ChartAreas[0].AxisX.ScrollBar.Enabled = true;
            SVchart.ChartAreas[1].AxisX.ScaleView.Zoomable = true;
            SVchart.ChartAreas[1].AxisX.ScrollBar.Enabled = true;
            UpdateAllGui(true);

            // clear waiting on trigger in case user stops
            GBL_SvData.mWaitingOnTrigger = false;
            GBL_SvData.mTriggered = false;
            GBL_SvData.mTriggerNdxCount = 0;
        }

        //================================================================
        //================================================================
        private void UpdateAllGui(bool bForceUpdateAllTabs)
        {
            // The trigger setting is copied from the checkbox on every refresh, so toggling it
            // takes effect at the next GUI update.
            if (useTriggerToggle.Checked)
            {
                GBL_SvData.IsTriggerActive = true;
            }
            else
            {
                GBL_SvData.IsTriggerActive = false;
            }

            // A stream counts as active once its SvId is non-empty; otherwise its title reverts to
            // "Stream1".."Stream3". GBL_StreamActiveDictionary then decides below whether a
            // stream's readouts show numbers or "XXX".
            for (int i = 0; i < 3; i++)
            {
                if (!String.IsNullOrEmpty(GBL_SvData.mStreamData[i].mSvId))
                {
                    GBL_LabelName[i].Text = GBL_SvData.mStreamData[i].mSvId;
                    GBL_StreamActiveDictionary[i] = true;
                }
                else
                {
                    GBL_LabelName[i].Text = string.Format("Stream{0}", i + 1);
                    GBL_StreamActiveDictionary[i] = false;
                }
            }

            // Update labels only if on the correct message
            if (tabCtrl.SelectedTab == tabPage2 || bForceUpdateAllTabs == true)
            {

                labelStream1MissedPackets.Text = GBL_SvData.mStreamData[0].mNumPacketsMissed.ToString();
                labelStream2MissedPackets.Text = GBL_SvData.mStreamData[1].mNumPacketsMissed.ToString();
                labelStream3MissedPackets.Text = GBL_SvData.mStreamData[2].mNumPacketsMissed.ToString();

                // Update the list of streams identified
                int numNewStreams = mCapturedStreams.NumAvailable();
                // The count is read once before the loop, so streams queued after NumAvailable
                // returned wait for the next refresh rather than extending this loop.
                for (int i = 0; i < numNewStreams; i++)
                {
                    TryAddStreamDataToSvIdList(mCapturedStreams.Get());
                }                

                // Update Stats
                lblStat.Text = GBL_PktCount.ToString();

                // Update the fields
                int chead = GBL_SvData.mStreamData[0].mCurrentBlock * GBL_SvData.mBlockSize + GBL_SvData.mStreamData[0].m_Head;
                // This is stream 0's write position as an absolute sample index (block number
                // times block size plus in-block head), and it is used for all three streams'
                // calculations. For example, block 2 with block size 80 and head 5 gives 165.
                for (int iStreamIndex = 0; iStreamIndex < 3; ++iStreamIndex)
                {
                    for (int iChanIndex = 0; iChanIndex < 8; ++iChanIndex)
                    {
                        double rms, phase, vFreq;

                        // The value currently displayed is read back and passed on as sLblValue.
                        // "XXX" becomes 0, and voltage channels (index 4 to 7) are multiplied by
                        // 1000 to undo the division applied when they are shown. For example,
                        // "12.35" on V1 becomes 12350. The text was written with ToString in the
                        // same culture, so it parses back.
                        string sLbl = GBL_LabelRms[iStreamIndex, iChanIndex].Text;
                        double sLblValue = 0;
                        if (sLbl != "XXX")
                        {
                            sLblValue = Convert.ToDouble(sLbl);
                            if (iChanIndex >= 4)
                            {
                                sLblValue *= 1000.0;
                            }
                        }
                        // In multi-phase mode each stream is referenced to its own chosen channel,
                        // mMultiChanRef[stream]. Otherwise every stream is referenced to the
                        // single channel mStreamRef/mChanRef.
                        if (bMultiPhaseRef)
                        {
                            PhasorDlg.CalculateRmsAngleAndFreq(GBL_SvData, iStreamIndex, iChanIndex, iStreamIndex,
                                mMultiChanRef[iStreamIndex], chead, mFrequencyHz, sLblValue, out rms, out phase, out vFreq);
                        }
                        else
                        {
                            PhasorDlg.CalculateRmsAngleAndFreq(GBL_SvData, iStreamIndex, iChanIndex, mStreamRef, mChanRef, chead, mFrequencyHz, sLblValue, out rms, out phase, out vFreq);
                        }

                        // Channels 0 to 3 are shown as computed; 4 to 7 are divided by 1000 first.
                        // An inactive stream shows "XXX". An active stream with no packet received
                        // yet keeps its previous text, because the assignment is skipped.
                        if (iChanIndex < 4)
                        {
                            if (GBL_StreamActiveDictionary[iStreamIndex] == true)
                            {
                                if (iStreamIndex == 0 && pktRcvStream1 || iStreamIndex == 1 && pktRcvStream2 || 
                                    iStreamIndex == 2 && pktRcvStream3)
                                GBL_LabelRms[iStreamIndex, iChanIndex].Text = rms.ToString("F2");
                            }
                            else
                            {
                                GBL_LabelRms[iStreamIndex, iChanIndex].Text = "XXX";
                            }
                        }
                        else
                        {

                            rms /= 1000.0;
                            if (GBL_StreamActiveDictionary[iStreamIndex] == true)
                            {
                                if (iStreamIndex == 0 && pktRcvStream1 || iStreamIndex == 1 && pktRcvStream2 || 
                                    iStreamIndex == 2 && pktRcvStream3)
                                    GBL_LabelRms[iStreamIndex, iChanIndex].Text = rms.ToString("F2");
                            }
                            else
                            {
                                GBL_LabelRms[iStreamIndex, iChanIndex].Text = "XXX";
                            }
                        }

                        if (GBL_StreamActiveDictionary[iStreamIndex] == true)
                        {
                            if (iStreamIndex == 0 && pktRcvStream1 || iStreamIndex == 1 && pktRcvStream2 || 
                                iStreamIndex == 2 && pktRcvStream3)
                            {
                                // In Lead mode the lag angle is shown as 360 minus the angle. The
                                // "0.00" test keeps near-zero angles from appearing as 360: 30
                                // shows as 330.00, while 0.004 stays 0.00 instead of rounding
                                // 359.996 to 360.00.
                                if (phaseAngleCB.Text == "Lead")
                                {
                                    // flip the lag to a lead
                                    double leadPhase;

                                    if(phase.ToString("F2") == "0.00")
                                    {
                                        leadPhase = phase;
                                    }
                                    else
                                    {
                                        leadPhase = (360.0 - phase);
                                    }
                                    GBL_LabelPhase[iStreamIndex, iChanIndex].Text = leadPhase.ToString("F2");
                                }
                                else
                                {
                                    GBL_LabelPhase[iStreamIndex, iChanIndex].Text = phase.ToString("F2");
                                }
                            }
                        }
                        else
                        {
                            GBL_LabelPhase[iStreamIndex, iChanIndex].Text = "XXX";
                        }

                        // Frequency uses three decimals where RMS and phase use two, and it
                        // follows the same active and received gating.
                        if (GBL_StreamActiveDictionary[iStreamIndex] == true)
                        {
                            if (iStreamIndex == 0 && pktRcvStream1 || iStreamIndex == 1 && pktRcvStream2 || 
                                iStreamIndex == 2 && pktRcvStream3)
                                GBL_LabelFreq[iStreamIndex, iChanIndex].Text = vFreq.ToString("F3");
                        }
                        else
                        {
                            GBL_LabelFreq[iStreamIndex, iChanIndex].Text = "XXX";
                        }

                        // Clear any remaining ref mark
                        GBL_LabelRef[iStreamIndex, iChanIndex].Font = m_DataFont;

                        // Update sync status
                        if (iStreamIndex == 0 && m_Stream1Packet != null)
                            GBL_SyncStatus[iStreamIndex].Text = "Sync Status: " + getSyncLabel(m_Stream1Packet.mPdu.mSvSync);
                        else if (iStreamIndex == 1 && m_Stream2Packet != null)
                            GBL_SyncStatus[iStreamIndex].Text = "Sync Status: " + getSyncLabel(m_Stream2Packet.mPdu.mSvSync);
                        else if (iStreamIndex == 2 && m_Stream3Packet != null)
                            GBL_SyncStatus[iStreamIndex].Text = "Sync Status: " + getSyncLabel(m_Stream3Packet.mPdu.mSvSync);
                    }

                    // Mark the reference
                    if (bMultiPhaseRef)
                    {
                        // Each stream's labels had their font reset inside the channel loop, so
                        // the mark is applied again after every stream. In single-reference mode,
                        // a reference on stream 1 is unmarked by that stream's reset and then
                        // restored here.
                        GBL_LabelRef[iStreamIndex, mMultiChanRef[iStreamIndex]].Font = m_RefFont;
                    }
                    else
                    {
                        GBL_LabelRef[mStreamRef, mChanRef].Font = m_RefFont;
                    }
                }

                // Update GUI list view controls
                UpdateListView();
            }

            // Update Graph only if on the correct tab
            if ((tabCtrl.SelectedTab == tabPage3 || bForceUpdateAllTabs == true))
            {
                // The viewer tab, or a forced update, redraws all 24 series from the ring buffers.
                labelViewerPktCount.Text = GBL_PktCount.ToString();

                // get presentation matrix
                StreamData ssd;
                int head = 0;

                // determine common head from indexes 0 to 3
                int refHead = int.MaxValue;
                // The smallest absolute head across all three streams is taken, whether a stream
                // is active or not. Because every stream is drawn from that one position, the
                // plotted windows line up sample for sample.
                int trialHead;
                for (int iStreamIndex = 0; iStreamIndex < 3; ++iStreamIndex)
                {
                    trialHead = GBL_SvData.mStreamData[iStreamIndex].m_Head + GBL_SvData.mStreamData[iStreamIndex].mCurrentBlock * GBL_SvData.mBlockSize;
                    if (trialHead < refHead)
                    {
                        refHead = trialHead;
                    }
                }

                // set head to same value for all streams
                for (int iStreamIndex = 0; iStreamIndex < 3; ++iStreamIndex)
                {
                    mheads[iStreamIndex] = refHead;
                }

                // Get current slice information
                double sliceLocation = SVchart.ChartAreas[0].AxisX.ScaleView.Position;
                double sliceSize = SVchart.ChartAreas[0].AxisX.ScaleView.Size;
                int shiftLocation = (int)(SVchart.ChartAreas[0].AxisX.Maximum - sliceLocation);
                double totalSampleCount = GBL_SvData.mBufferLen;

                // Disable refresh of graph since there will be multiple calls to add values
                SVchart.Series.SuspendUpdates();

                // Set per channel when the current and voltage scale factors differ from their
                // last values. It forces a full redraw so that old points are not left at the
                // previous scale.
                bool refreshCustomData = false;

                for (int iStreamIndex = 0; iStreamIndex < 3; ++iStreamIndex)
                {
                    ssd = GBL_SvData.mStreamData[iStreamIndex];
                    head = mheads[iStreamIndex];
                    for (int iChanIndex = 0; iChanIndex < 8; ++iChanIndex)
                    {
                        refreshCustomData = false;

                        if (iChanIndex < 4)
                        {
                            // mScaleFactor is shared state read by SetChartPointFromChannelBuffer,
                            // so it must be set here before any redraw of this channel.
                            mScaleFactor = mCScaleFactor;
                            if (mCScaleFactor != mCLastScaleFactor)
                            {
                                refreshCustomData = true;
                            }
                        }
                        else
                        {
                            mScaleFactor = mVScaleFactor;
                            if (mVScaleFactor != mVLastScaleFactor)
                            {
                                refreshCustomData = true;
                            }
                        }

                        // set the chart point collection
                        DataPointCollection points = GBL_Series[iStreamIndex, iChanIndex].Points;

                        // Update the charts
                        if (mbIsCapturing)
                        {
                            // set slice point collection
                            if (!Double.IsNaN(sliceLocation) || !Double.IsNaN(sliceSize))
                            {
                                // The slice branch rebuilds only the visible window. X values
                                // start at the view position, and buffer indexes wrap by modulo,
                                // so the example above reads samples 3700 to 3999 and then 0 to
                                // 499.
                                ClearPointsQuick(points);

                                int xStart = (int)sliceLocation;
                                int i = head - shiftLocation;
                                while (i < 0)
                                {
                                    i += (int)totalSampleCount;
                                }
                                for (int j = 0; j < sliceSize; ++j)
                                {
                                    int x = (i + j) % (int)totalSampleCount;
                                    points.AddXY(xStart++, ssd.mBuffer[iChanIndex, x] * mScaleFactor);
                                }
                            }
                            else
                            {
                                // cold start: only add data that's not already in chart
                                if (points.Count < GBL_SvData.mBufferLen || refreshCustomData)
                                {
                                    // update to last head
                                    SetChartPointFromChannelBuffer(points, ssd, iChanIndex, head);
                                }
                                else
                                {
                                    // An incremental append adds only the samples written since
                                    // the last refresh. For example, an old head of 3900, a new
                                    // head of 100 and a buffer length of 4000 take the wrap branch
                                    // and add 100 + 100 = 200 points. Equal heads append the tail
                                    // from the old head to the buffer end.
                                    if (head > mOldHeads[iStreamIndex])
                                    {
                                        // do not refresh to last head; just head - oldHead entries
                                        for (int i = mOldHeads[iStreamIndex]; i < head; ++i)
                                        {
                                            GBL_Series[iStreamIndex, iChanIndex].Points.AddY(ssd.mBuffer[iChanIndex, i] * mScaleFactor);
                                        }
                                    }
                                    else if (head == mOldHeads[iStreamIndex])
                                    {
                                        // this may never happen
                                        for (int i = mOldHeads[iStreamIndex]; i < GBL_SvData.mBufferLen; ++i)
                                        {
                                            GBL_Series[iStreamIndex, iChanIndex].Points.AddY(ssd.mBuffer[iChanIndex, i] * mScaleFactor);
                                        }
                                    }
                                    else
                                    {
                                        // need to overshoot the end of the buffer
                                        for (int i = mOldHeads[iStreamIndex]; i < GBL_SvData.mBufferLen; ++i)
                                        {
                                            GBL_Series[iStreamIndex, iChanIndex].Points.AddY(ssd.mBuffer[iChanIndex, i] * mScaleFactor);
                                        }
                                        for (int i = 0; i < head; ++i)
                                        {
                                            GBL_Series[iStreamIndex, iChanIndex].Points.AddY(ssd.mBuffer[iChanIndex, i] * mScaleFactor);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // When not capturing, every channel is redrawn in full from its
                            // buffer, so scale changes and stopped-capture views always reflect
                            // the whole ring.
                            SetChartPointFromChannelBuffer(points, ssd, iChanIndex, head);
                        }

                        // Truncate Waveform if sample count > maxsamples
                        // Trim the datapoints so it doesn't exceed the buffer swing
                        // Compute the number of points that need to be deleted
                        for (int i = points.Count - (GBL_SvData.mBufferLen * GBL_SvData.mNumBlocks); i > 0; --i)
                        {
                            points.RemoveAt(0);
                        }

                        // Update the series legend
                        if (iChanIndex < 4)
                        {
                            // Legends follow the stream title, so a stream renamed by its SvId is
                            // relabelled on the next refresh. Voltage channels use index mod 4, so
                            // channel 5 reads V2.
                            GBL_Series[iStreamIndex, iChanIndex].LegendText = string.Format("{0}/C{1}",
                                GBL_LabelName[iStreamIndex].Text, iChanIndex + 1);
                        }
                        else
                        {
                            GBL_Series[iStreamIndex, iChanIndex].LegendText = string.Format("{0}/V{1}",
                                GBL_LabelName[iStreamIndex].Text, (iChanIndex % 4) + 1);
                        }
                    }

                    // Update graph head
                    mOldHeads[iStreamIndex] = head;
                }
                // This pairs with the earlier SuspendUpdates, so the chart repaints once after all
                // series have changed instead of once per added point.
                SVchart.Series.ResumeUpdates();
                
                // The flag is cleared before the names are copied, and a node is only written when
                // its text differs from the stream title, to avoid needless tree repaints.
                if (mbTreeViewNeedsUpdate)
                {
                    mbTreeViewNeedsUpdate = false;
                    for (int i = 0; i < GBL_LabelName.Length; ++i)
                    {
                        if (treeViewStreamVisibility.Nodes[i].Text != GBL_LabelName[i].Text)
                        {
                            treeViewStreamVisibility.Nodes[i].Text = GBL_LabelName[i].Text;
                        }
                    }
                }

                // Update oldCount
                oldCount = GBL_PktCount;
            }
        }

        /// <summary>
        /// Maps sync codes 0, 1 and 2 to text. Any other value yields an empty string, so the label
        /// reads just "Sync Status: ".
        /// </summary>
        private string getSyncLabel(int sync)
        {
            string zSyncLabel = "";

            switch (sync)
            {
                case 0:
                    zSyncLabel = "No Sync";
                    break;

                case 1:
                    zSyncLabel = "Local Sync";
                    break;

                case 2:
                    zSyncLabel = "Global Sync";
                    break;

                default:
                    break;
            }
            return zSyncLabel;
        }

        //================================================================
        private void SetChartPointFromChannelBuffer(DataPointCollection points, StreamData sd, int c, int head)
        {
            // Lays out the ring buffer from oldest to newest. It starts just after head, runs to
            // the end and then wraps to index 0 up to and including head. With buffer length 4000
            // and head 10 that is indexes 11 to 3999, then 0 to 10, for 4000 points. A null buffer
            // leaves the series empty.
            ClearPointsQuick(points);

            if (sd.mBuffer != null)
            {
                // Set vertical values
                for (int ctr = head + 1; ctr < GBL_SvData.mBufferLen; ctr++)
                {
                    points.AddY(sd.mBuffer[c, ctr] * mScaleFactor);
                }
                for (int ctr = 0; ctr <= head; ctr++)
                {
                    points.AddY(sd.mBuffer[c, ctr] * mScaleFactor);
                }
            }
        }


        //================================================================
        private void UpdateGui(int val)
        {
            // Off the UI thread the call is re-issued through Invoke, which blocks until the UI
            // thread has run it; val is only forwarded. A capture that was waiting on a trigger
            // and has now fired is stopped instead of refreshed. Any exception, including one from
            // UpdateAllGui, is swallowed here.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new UpdateDelegate(this.UpdateGui), new object[] { val });
                    return;
                }

                {
                    // Upon triggering, stop the capture
                    if (GBL_SvData.mWaitingOnTrigger == true && GBL_SvData.mTriggered == true)
                    {
                        StopCapture();
                    }
                    else
                    {
                        UpdateAllGui(false);
                    }
                }
            }
            catch (Exception)
            {
                // Handling if form has issues during crash/close etc.
            }
        }

        /// <summary>
        /// The 24 label handlers below share one pattern: stream s with C1 to C4 maps to channel 0
        /// to 3, and V1 to V4 maps to 4 to 7. mStreamRef is set in both modes, but the channel goes
        /// to mMultiChanRef[s] only in multi-phase mode, leaving mChanRef as it was. The refresh
        /// then moves the reference mark and recalculates the angles.
        /// </summary>
        private void lblTitleS0C1_Click(object sender, EventArgs e)
        {
            mStreamRef = 0;
            if (bMultiPhaseRef)
            {
                mMultiChanRef[0] = 0;
            }
            else
            {
                mChanRef = 0;
            }
            UpdateGui(0);
        }

        private void lblTitleS0C2_Click(object sender, EventArgs e)
        {
            mStreamRef = 0;
            if (bMultiPhaseRef)
            {
                mMultiChanRef[0] = 1;
            }
            else
            {
                mChanRef = 1;
            }
            UpdateGui(0);
        }

        private void lblTitleS0C3_Click(object sender, EventArgs e)
        {
            mStreamRef = 0;
            if (bMultiPhaseRef)
            {
                mMultiChanRef[0] = 2;
            }
            else
            {
                mChanRef = 2;
            }
            UpdateGui(0);
        }

        private void lblTitleS0C4_Click(object sender, EventArgs e)
        {
            mStreamRef = 0;
            if (bMultiPhaseRef)
            {
                mMultiChanRef[0] = 3;
            }
            else
            {
                mChanRef = 3;
            }
            UpdateGui(0);
        }

        private void lblTitleS0V1_Click(object sender, EventArgs e)
        {
            mStreamRef = 0;
            if (bMultiPhaseRef)
            {
                mMultiChanRef[0] = 4;
            }
            else
            {
                mChanRef = 4;
            }
            UpdateGui(0);
        }

        private void lblTitleS0V2_Click(object sender, EventArgs e)
        {
            mStreamRef = 0;
            if (bMultiPhaseRef)
            {
                mMultiChanRef[0] = 5;
            }
            else
            {
                mChanRef = 5;
            }
            UpdateGui(0);
        }

        private void lblTitleS0V3_Click(object sender, EventArgs e)
        {
            mStreamRef = 0;
            if (bMultiPhaseRef)
            {
                mMultiChanRef[0] = 6;
            }
            else
            {
                mChanRef = 6;
            }
            UpdateGui(0);
        }

        private void lblTitleS0V4_Click(object sender, EventArgs e)
        {
            mStreamRef = 0;
            if (bMultiPhaseRef)
            {
                mMultiChanRef[0] = 7;
            }
            else
            {
                mChanRef = 7;
            }
            UpdateGui(0);
        }

        /// <summary>
        /// Same pattern for stream 1; in multi-phase mode only stream 1's own reference entry
        /// changes.
        /// </summary>
        private void lblTitleS1C1_Click(object sender, EventArgs e)
        {
            mStreamRef = 1;
            if (bMultiPhaseRef)
            {
                mMultiChanRef[1] = 0;
            }
            else
            {
                mChanRef = 0;
            }
            UpdateGui(0);
        }

        private void lblTitleS1C2_Click(object sender, EventArgs e)
        {
            mStreamRef = 1;
            if (bMultiPhaseRef)
            {
                mMultiChanRef[1] = 1;
            }
            else
            {
                mChanRef = 1;
            }
            UpdateGui(0);
        }

        private void lblTitleS1C3_Click(object sender, EventArgs e)
        {
            mStreamRef = 1;
            if (bMultiPhaseRef)
            {
                mMultiChanRef[1] = 2;
            }
            else
            {
                mChanRef = 2;
            }
            UpdateGui(0);
        }

        private void lblTitleS1C4_Click(object sender, EventArgs e)
        {
            mStreamRef = 1;
            if (bMultiPhaseRef)
            {
                mMultiChanRef[1] = 3;
            }
            else
            {
                mChanRef = 3;
            }
            UpdateGui(0);
        }

        private void lblTitleS1V1_Click(object sender, EventArgs e)
        {
            mStreamRef = 1;
            if (bMultiPhaseRef)
            {
                mMultiChanRef[1] = 4;
            }
            else
            {
                mChanRef = 4;
            }
            UpdateGui(0);
        }

        private void lblTitleS1V2_Click(object sender, EventArgs e)
        {
            mStreamRef = 1;
            if (bMultiPhaseRef)
            {
                mMultiChanRef[1] = 5;
            }
            else
            {
                mChanRef = 5;
            }
            UpdateGui(0);
        }

        private void lblTitleS1V3_Click(object sender, EventArgs e)
        {
            mStreamRef = 1;
            if (bMultiPhaseRef)
            {
                mMultiChanRef[1] = 6;
            }
            else
            {
                mChanRef = 6;
            }
            UpdateGui(0);
        }

        private void lblTitleS1V4_Click(object sender, EventArgs e)
        {
            mStreamRef = 1;
            if (bMultiPhaseRef)
            {
                mMultiChanRef[1] = 7;
            }
            else
            {
                mChanRef = 7;
            }
            UpdateGui(0);
        }

        /// <summary>
        /// Same pattern for stream 2; in multi-phase mode only stream 2's own reference entry
        /// changes.
        /// </summary>
        private void lblTitleS2C1_Click(object sender, EventArgs e)
        {
            mStreamRef = 2;
            if (bMultiPhaseRef)
            {
                mMultiChanRef[2] = 0;
            }
            else
            {
                mChanRef = 0;
            }
            UpdateGui(0);
        }

        private void lblTitleS2C2_Click(object sender, EventArgs e)
        {
            mStreamRef = 2;
            if (bMultiPhaseRef)
            {
                mMultiChanRef[2] = 1;
            }
            else
            {
                mChanRef = 1;
            }
            UpdateGui(0);
        }

        private void lblTitleS2C3_Click(object sender, EventArgs e)
        {
            mStreamRef = 2;
            if (bMultiPhaseRef)
            {
                mMultiChanRef[2] = 2;
            }
            else
            {
                mChanRef = 2;
            }
            UpdateGui(0);
        }

        private void lblTitleS2C4_Click(object sender, EventArgs e)
        {
            mStreamRef = 2;
            if (bMultiPhaseRef)
            {
                mMultiChanRef[2] = 3;
            }
            else
            {
                mChanRef = 3;
            }
            UpdateGui(0);
        }

        private void lblTitleS2V1_Click(object sender, EventArgs e)
        {
            mStreamRef = 2;
            if (bMultiPhaseRef)
            {
                mMultiChanRef[2] = 4;
            }
            else
            {
                mChanRef = 4;
            }
            UpdateGui(0);
        }

        private void lblTitleS2V2_Click(object sender, EventArgs e)
        {
            mStreamRef = 2;
            if (bMultiPhaseRef)
            {
                mMultiChanRef[2] = 5;
            }
            else
            {
                mChanRef = 5;
            }
            UpdateGui(0);
        }

        private void lblTitleS2V3_Click(object sender, EventArgs e)
        {
            mStreamRef = 2;
            if (bMultiPhaseRef)
            {
                mMultiChanRef[2] = 6;
            }
            else
            {
                mChanRef = 6;
            }
            UpdateGui(0);
        }

        private void lblTitleS2V4_Click(object sender, EventArgs e)
        {
            mStreamRef = 2;
            if (bMultiPhaseRef)
            {
                mMultiChanRef[2] = 7;
            }
            else
            {
                mChanRef = 7;
            }
            UpdateGui(0);
        }      

        /// <summary>
        /// Starts capture directly when stream 1 is the only active stream, or when the compared
        /// sync values match. No active stream always asks for confirmation. Streams 1 and 2 alone
        /// compare two sync values. Every other combination, including stream 2 or 3 active without
        /// stream 1, compares all three. OK starts capture and Cancel leaves everything unchanged.
        /// </summary>
        private void cmdStart_Click(object sender, EventArgs e)

        {
            string sMsg = "Please be aware that there are SV streams that are not synchronized together.";
            sMsg += "The indicated phase angles cannot be related to SV streams that are not time synchronized together.";
            if(!stream1Active() && !stream2Active() && !stream3Active())
            {
                if (MessageBox.Show(sMsg, "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    StartCapture();
                }
            }
            else if (stream1Active() == true && stream2Active() == false && stream3Active() == false)
            {
                StartCapture();
            }
            else if (stream1Active() == true && stream2Active() == true && stream3Active() == false)
            {
                if(mStream1Sync == mStream2Sync)
                {
                    StartCapture();
                }
                else
                { 
                    if (MessageBox.Show(sMsg, "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        StartCapture();
                    }
                }
                
            }
            else
            {
                if (mStream1Sync == mStream2Sync && mStream1Sync == mStream3Sync)
                {
                    StartCapture();                    
                }
                else
                {
                    if (MessageBox.Show(sMsg, "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        StartCapture();
                    }
                }
                
            }
            
        }

        private void cmdStop_Click(object sender, EventArgs e)
        {
            StopCapture();
        }

        /// <summary>
        /// Returns the UTF-8 bytes of the string with no byte-order mark, because GetBytes does not
        /// emit the preamble. A null argument throws ArgumentNullException.
        /// </summary>
        public static byte[] StrToByteArray(String str)
        {
            System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
            return encoding.GetBytes(str);
        }

        private void buttonDownload_Click(object sender, EventArgs e)
        {
            // The download always goes to the fixed TestSetLink port.
            DownloadConfig(TestSetLink.TEST_SET_PORT);
        }
    }
}
