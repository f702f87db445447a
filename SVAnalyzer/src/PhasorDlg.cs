/*
 * Draws a polar phasor diagram and fills two grids for the eight channels of one or two selected
 * streams, at a sample position set by a cursor offset. Loading, a combo box change, a grid
 * selection and SetCursorLoc all lead to UpdateChart, which rebuilds the chart and grids from
 * scratch. UpdateChart calls CalculateRmsAngleAndFreq for each channel. That method first
 * estimates the signal frequency from rising zero crossings via CalculateFreqFromSamples, then
 * correlates one period of samples against a shared reference channel to get RMS and phase. Every
 * second-stream angle is measured against the first stream's reference channel.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;

namespace SVAnalyzer
{
    public partial class PhasorDlg : Form
    {
        /// <summary>
        /// Samples per nominal cycle: with the 50 passed by UpdateChart the assumed sample rate is
        /// 80 * 50 = 4000 Hz. The cursor must also be at least this far in before anything is
        /// computed.
        /// </summary>
        const int WINDOW_SAMPLES = 80;
        /// <summary>
        /// Weight of the new RMS in the running average applied when the measured period is not a
        /// whole number of samples: 0.1 new plus 0.9 previous.
        /// </summary>
        const double AVG_ALPHA_COEFF = 0.1;

        /// <summary>
        /// Offset in samples added to stream 0's head position to pick the end of the analysis
        /// window.
        /// </summary>
        private int m_CursorLoc;
        /// <summary>
        /// Row index in StreamDataView of the phase-reference channel, and also its channel index
        /// in the first stream's buffer; it starts at 4.
        /// </summary>
        int m_RefChan;
        /// <summary>
        /// Channel names, indexed [stream, channel], shown in the grids and as chart labels.
        /// </summary>
        Label[,] LabelRef;
        /// <summary>
        /// Cleared while UpdateChart sets CurrentCell itself, so the SelectionChanged handlers do
        /// not re-enter UpdateChart.
        /// </summary>
        private bool m_bEnableSelectionEvents = true;
        SvData Data;

        /// <summary>
        /// Only stores state; the first drawing happens in OnLoad, once the form's controls exist.
        /// </summary>
        public PhasorDlg(int Loc, SvData data, Label[,] refLab)
        {
            InitializeComponent();
            m_CursorLoc = Loc;
            Data = data;
            m_RefChan = 4;

            LabelRef = refLab;
        }

        /// <summary>
        /// Moves the analysis window and redraws immediately.
        /// </summary>
        public void SetCursorLoc(int loc)
        {
            m_CursorLoc = loc;
            UpdateChart();
        }

        private void cb_Stream_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateChart();
        }

        private void cb_Stream2_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateChart();
        }

        /// <summary>
        /// Clicking a row in the first grid makes that channel the phase reference for both
        /// streams.
        /// </summary>
        private void StreamDataView_SelectionChanged(object sender, EventArgs e)
        {
            if (m_bEnableSelectionEvents && StreamDataView.CurrentRow != null)
            {
                m_RefChan = StreamDataView.CurrentRow.Index;
                UpdateChart();
            }
        }

        /// <summary>
        /// Selecting in the second grid changes no state; it only redraws, and UpdateChart then
        /// clears that grid's current cell again.
        /// </summary>
        private void Stream2DataView_SelectionChanged(object sender, EventArgs e)
        {
            if (m_bEnableSelectionEvents && Stream2DataView.CurrentRow != null)
            {
                UpdateChart();
            }
        }

        private void UpdateChart()
        {
            textBox1.Text = m_CursorLoc.ToString();
            phasorChart.Series.Clear();

            // Assigning CurrentCell raises SelectionChanged, so events are suppressed around these
            // two assignments. Both grids must already hold at least eight rows.
            m_bEnableSelectionEvents = false;
            StreamDataView.CurrentCell = StreamDataView.Rows[m_RefChan].Cells[0];
            Stream2DataView.CurrentCell = null;
            m_bEnableSelectionEvents = true;

            // Blanks every row first, so nothing stale remains when a stream is unselected or the
            // cursor is inside the first window.
            for (int i = 0; i < 8; i++)
            {
                StreamDataView.Rows[i].Cells[0].Value = "";
                StreamDataView.Rows[i].Cells[1].Value = "";
                StreamDataView.Rows[i].Cells[2].Value = "";

                Stream2DataView.Rows[i].Cells[0].Value = "";
                Stream2DataView.Rows[i].Cells[1].Value = "";
                Stream2DataView.Rows[i].Cells[2].Value = "";
            }

            int streamRef = -1;
            // Absolute ring-buffer index from stream 0's block and head. Example: block 2, block
            // size 100, head 5 gives 206; cursor 50 gives 256; with buffer length 250 it wraps
            // once to 6.
            int head = Data.mStreamData[0].mCurrentBlock * Data.mBlockSize + Data.mStreamData[0].m_Head + 1;

            head = head + m_CursorLoc;
            if (head >= Data.mBufferLen)
                head -= Data.mBufferLen;

            if (m_CursorLoc >= WINDOW_SAMPLES && cb_Stream.SelectedIndex >= 0)
            {
                streamRef = cb_Stream.SelectedIndex;
                phasorChart.Series.Add(cb_Stream.SelectedItem + "-Current");

                var seriesI = phasorChart.Series[phasorChart.Series.Count - 1];
                seriesI.ChartType = SeriesChartType.Polar;
                seriesI.Color = Color.Yellow;
                seriesI.BorderWidth = 3;
                seriesI.MarkerSize = 10;
                seriesI.MarkerStyle = MarkerStyle.Triangle;

                phasorChart.Series.Add(cb_Stream.SelectedItem + "-Voltage");

                var seriesV = phasorChart.Series[phasorChart.Series.Count - 1];
                seriesV.ChartType = SeriesChartType.Polar;
                seriesV.Color = Color.Red;
                seriesV.BorderWidth = 3;
                seriesV.MarkerStyle = MarkerStyle.Triangle;
                seriesV.MarkerSize = 10;

                // Channels 0 to 3 go to the current series and 4 to 7 to the voltage series, with
                // voltage RMS divided by 1000. PrevRMS is passed as 0, so the averaging branch
                // never runs from here.
                for (int iii = 0; iii < 8; iii++)
                {
                    double rms, angle, freq;
                    CalculateRmsAngleAndFreq(Data, cb_Stream.SelectedIndex, iii, streamRef, m_RefChan, head, 50, 0, out rms, out angle, out freq);
                    if (iii >= 4)
                        rms /= 1000;

                    StreamDataView.Rows[iii].Cells[0].Value = LabelRef[cb_Stream.SelectedIndex, iii].Text;
                    StreamDataView.Rows[iii].Cells[1].Value = rms.ToString("F2");
                    StreamDataView.Rows[iii].Cells[2].Value = angle.ToString("F2");

                    Series targetSeries = (iii >= 4 ? seriesV : seriesI);
                    // Each phasor is a tip point followed by an origin point, so the polar line
                    // runs from the centre to the tip. The origin point has no marker and carries
                    // the channel label.
                    targetSeries.Points.Add(new DataPoint(angle, rms));
                    targetSeries.Points.Add(new DataPoint(0, 0));
                    targetSeries.Points[targetSeries.Points.Count - 1].MarkerStyle = MarkerStyle.None;
                    targetSeries.Points[targetSeries.Points.Count - 1].Label = LabelRef[cb_Stream.SelectedIndex, iii].Text;
                }
            }

            // The second stream is drawn only when the first was, because it reuses the first
            // stream's reference stream and channel.
            if (m_CursorLoc >= WINDOW_SAMPLES && cb_Stream2.SelectedIndex >= 0 && streamRef >= 0)
            {
                phasorChart.Series.Add(cb_Stream2.SelectedItem + "-Current2");

                var seriesI = phasorChart.Series[phasorChart.Series.Count - 1];
                seriesI.ChartType = SeriesChartType.Polar;
                seriesI.Color = Color.Yellow;
                seriesI.BorderWidth = 3;
                seriesI.MarkerSize = 10;
                seriesI.MarkerStyle = MarkerStyle.Triangle;

                phasorChart.Series.Add(cb_Stream2.SelectedItem + "-Voltage2");

                var seriesV = phasorChart.Series[phasorChart.Series.Count - 1];
                seriesV.ChartType = SeriesChartType.Polar;
                seriesV.Color = Color.Red;
                seriesV.BorderWidth = 3;
                seriesV.MarkerStyle = MarkerStyle.Triangle;
                seriesV.MarkerSize = 10;

                for (int iii = 0; iii < 8; iii++)
                {
                    double rms2, angle2, freq2;
                    CalculateRmsAngleAndFreq(Data, cb_Stream2.SelectedIndex, iii, streamRef, m_RefChan, head, 50, 0, out rms2, out angle2, out freq2);
                    if (iii >= 4)
                        rms2 /= 1000;

                    Stream2DataView.Rows[iii].Cells[0].Value = LabelRef[cb_Stream2.SelectedIndex, iii].Text;
                    Stream2DataView.Rows[iii].Cells[1].Value = rms2.ToString("F2");
                    Stream2DataView.Rows[iii].Cells[2].Value = angle2.ToString("F2");

                    Series targetSeries = iii >= 4 ? seriesV : seriesI;
                    targetSeries.Points.Add(new DataPoint(angle2, rms2));
                    targetSeries.Points.Add(new DataPoint(0, 0));
                    targetSeries.Points[targetSeries.Points.Count - 1].MarkerStyle = MarkerStyle.None;
                }
            }
        }

        /// <summary>
        /// Returns RMS, phase in degrees within [0, 360) relative to the reference channel, and
        /// estimated frequency, for one channel over the period ending at Head. The reference
        /// channel itself gets phase 0.
        /// </summary>
        public static void CalculateRmsAngleAndFreq(SvData data, int Stream, int ChnNdx, int StreamRef, int ChanRef, int Head, int ProfileFreq, double PrevRMS, out double dRMS, out double dPhase, out double dFreq)
        {
            double sum_beta = 0.0;
            double sum_gamma = 0.0;

            int buf_loc = 0;
            int buf_loc_old = 0;
            int Samples = WINDOW_SAMPLES;
            int sample_rate = WINDOW_SAMPLES * ProfileFreq;

            bool bFreqSetGood = true;

            dRMS = 0.0;
            dPhase = 0.0;
            dFreq = 0.0;

            // The frequency window is 20 * 80 = 1600 samples, covering Head-1680 up to Head-81,
            // which ends one window before Head.
            int freq_buf_size = 20;
            double[] freq_buf = new double[freq_buf_size * WINDOW_SAMPLES];
            int buf_start = Head - WINDOW_SAMPLES * (freq_buf_size + 1);
            if (buf_start < 0)
                buf_start += data.mBufferLen;

            for (int iii = 0; iii < WINDOW_SAMPLES * freq_buf_size; iii++)
            {
                buf_loc = (buf_start + iii) % data.mBufferLen;
                // With no buffer the samples stay zero, no crossings are found, dFreq stays 0 and
                // the period falls back to 80 samples.
                if (data.mStreamData[Stream].mBuffer != null)
                {
                    freq_buf[iii] = data.mStreamData[Stream].mBuffer[ChnNdx, buf_loc];
                }
            }

            if (freq_buf.GetLength(0) > 0)
                CalculateFreqFromSamples(freq_buf, sample_rate, out dFreq);

            //  only use freq value if it is fixed.
            if (dFreq > 0.0)
            {
                // Rounds to whole samples per period. Example: 4000 / 49.8 = 80.32 rounds to 80,
                // and the 0.32 remainder exceeds 0.01, so bFreqSetGood becomes false.
                Samples = (int)((sample_rate / dFreq) + 0.5);
                if (Math.Abs((double)sample_rate / dFreq - Samples) > 0.01)
                    bFreqSetGood = false;
            }

            buf_start = Head - Samples;
            if (buf_start < 0)
                buf_start += data.mBufferLen;

            // A second index a quarter period earlier, 20 samples for an 80-sample period, giving
            // a copy of the signal shifted by 90 degrees.
            int buf_offset = buf_start - (int)(Samples / 4.0 + 0.5);
            if (buf_offset < 0)
                buf_offset += data.mBufferLen;

            for (int iii = 0; iii < Samples; iii++)
            {
                buf_loc = (buf_start + iii) % data.mBufferLen;
                buf_loc_old = (buf_offset + iii) % data.mBufferLen;
                if (data.mStreamData[Stream].mBuffer != null)
                {
                    double val1 = data.mStreamData[Stream].mBuffer[ChnNdx, buf_loc];
                    double val_old = data.mStreamData[Stream].mBuffer[ChnNdx, buf_loc_old];
                    double valR = data.mStreamData[StreamRef].mBuffer[ChanRef, buf_loc];

                    // sum_beta correlates the reference with the signal, and sum_gamma correlates
                    // it with the quarter-period-shifted signal. Their ratio gives the phase
                    // angle.
                    dRMS = dRMS + (val1 * val1);
                    sum_beta += valR * val1;
                    sum_gamma += valR * val_old;
                }
            }

            dRMS = Math.Sqrt(dRMS / Samples);
            if (PrevRMS > 0 && !bFreqSetGood)
                dRMS = dRMS * AVG_ALPHA_COEFF + (PrevRMS * (1 - AVG_ALPHA_COEFF));

            // When the in-phase correlation is exactly zero, the phase is left at 0.
            if (sum_beta != 0)
            {
                if (!(Stream == StreamRef && ChnNdx == ChanRef))
                {
                    // Example: sum_gamma -0.5 and sum_beta 0.866 give atan2 of -30 degrees, which
                    // negates to 30. Negative results gain 360 to land in [0, 360).
                    dPhase = -Math.Atan2(sum_gamma, sum_beta);
                    dPhase = dPhase * (180 / Math.PI);
                    if (dPhase < 0)
                    {
                        dPhase += 360;
                    }
                    else
                    {
                        if (dPhase >= 360)
                            dPhase -= 360;
                    }
                }
            }

        }

        /// <summary>
        /// Estimates frequency by timing rising zero crossings and averaging the reciprocal of each
        /// gap between consecutive crossings. Example: crossings at 0.0101 s and 0.0301 s give 50
        /// Hz. Freq stays 0 when fewer than two crossings are found.
        /// </summary>
        private static void CalculateFreqFromSamples(double[] SampleBuf, int SampleRate, out double Freq)
        {
            double prev_val;
            double cur_val;
            double timestamp;

            int TS_count = -1;
            int count = 0;

            int iii;
            int Len = SampleBuf.GetLength(0);
            double[] TS_buf = new double[Len];
            double time_interval = 1.0 / SampleRate;

            Freq = 0;

            for (iii = 0; iii < (Len - 1); iii++)
            {
                prev_val = SampleBuf[iii];
                cur_val = SampleBuf[iii + 1];
                timestamp = time_interval * iii;

                if (prev_val < 0 && cur_val > 0)
                {
                    TS_count = TS_count + 1;
                    // Linear interpolation inside the sample interval. Example: prev -1 and cur 3
                    // at 4000 Hz place the crossing a quarter interval, 0.0000625 s, after the
                    // earlier sample.
                    TS_buf[TS_count] = timestamp + (time_interval * (0 - prev_val) / (cur_val - prev_val));
                }
                else
                {
                    if (cur_val == 0)
                    {
                        if (iii < (Len - 2))
                        {
                            cur_val = SampleBuf[iii + 2];
                            if (prev_val < 0 && cur_val > 0)
                            {
                                TS_count = TS_count + 1;
                                // When the sample between a negative and a positive sample is
                                // exactly zero, the crossing is taken at that zero sample. The
                                // loop then skips ahead past it.
                                TS_buf[TS_count] = timestamp + time_interval;

                                iii = iii + 1;  //skip next value
                            }
                        }
                    }
                }
            }

            // TS_count is the index of the last crossing, so greater than 0 means at least two
            // crossings and one interval.
            if (TS_count > 0)
            {
                double t1;
                double t0;
                count = 0;
                for (iii = 0; iii < TS_count; iii++)
                {
                    t1 = TS_buf[iii + 1];
                    t0 = TS_buf[iii];
                    // Equal timestamps are skipped so the reciprocal never divides by zero.
                    if (t1 != t0)
                    {
                        Freq = Freq + 1.0 / (TS_buf[iii + 1] - TS_buf[iii]);
                        count++;
                    }
                }

                Freq = Freq / count;
            }
        }

        /// <summary>
        /// First drawing, once the grids and chart are created.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            UpdateChart();
        }
    }
}
