/*
 * Drives an analog test set over TCP and exports captured streams to COMTRADE. Both test-set
 * exchanges follow the same steps. They open a short probe connection with a 1.5 second timeout,
 * reconnect, send "qg;" and go on only when the reply contains GATE. Download410AnalogConfig
 * builds a channel string from the form's phase, magnitude and frequency boxes, and
 * DownloadAnalogCommand sends it after "su;". Query410Measurements sends "qryall;" and uses
 * ParseBetween and TryParse to fill the measured-value boxes. A reply saying a connection already
 * exists makes either exchange retry once on port 8000, while the remaining handlers check stream
 * sync before exporting and edit per-stream sample quality through a popup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Logging;
using Measure;


namespace SVAnalyzer
{
    public partial class SVAnalyzer : Form
    {
        #region MU410_Analog
        /// <summary>
        /// Joins eight channel blocks, V1 to V4 then C1 to C4. Each block holds the channel name, P
        /// and the phase, A and the magnitude, f and the frequency, then "on". For V1 with phase 0,
        /// magnitude 10 and frequency 60 the block is "V1,P0,A10,f60,on,". The box text is inserted
        /// exactly as typed, with no number check.
        /// </summary>
        private void Download410AnalogConfig(int port, string ip, bool bAllOutputsOff)
        {
            string msg = "";
            // Channel settings are added only when bAllOutputsOff is false. Otherwise the
            // command is just "su;".
            if (!bAllOutputsOff)
            {
                //V1,P0.000,A10.00,f60.00,on,V2,P0.001,A10.002,f60.0003,on.......,
                //P is Phase (degree)
                //A is Magnitude (voltage and current)
                //f is Frequency
                //on means on

                msg += "V1,P" + textBox410PhaseV1.Text + ",A" + textBox410MagV1.Text + ",f" + textBox410FreqV1.Text + ",on,";
                msg += "V2,P" + textBox410PhaseV2.Text + ",A" + textBox410MagV2.Text + ",f" + textBox410FreqV2.Text + ",on,";
                msg += "V3,P" + textBox410PhaseV3.Text + ",A" + textBox410MagV3.Text + ",f" + textBox410FreqV3.Text + ",on,";
                msg += "V4,P" + textBox410PhaseV4.Text + ",A" + textBox410MagV4.Text + ",f" + textBox410FreqV4.Text + ",on,";

                msg += "C1,P" + textBox410PhaseI1.Text + ",A" + textBox410MagI1.Text + ",f" + textBox410FreqI1.Text + ",on,";
                msg += "C2,P" + textBox410PhaseI2.Text + ",A" + textBox410MagI2.Text + ",f" + textBox410FreqI2.Text + ",on,";
                msg += "C3,P" + textBox410PhaseI3.Text + ",A" + textBox410MagI3.Text + ",f" + textBox410FreqI3.Text + ",on,";
                // The last channel ends with ';' instead of ',', which closes the command.
                msg += "C4,P" + textBox410PhaseI4.Text + ",A" + textBox410MagI4.Text + ",f" + textBox410FreqI4.Text + ",on;";
            }

            // An empty msg reaches DownloadAnalogCommand as an empty channels string.
            DownloadAnalogCommand(port, ip, msg);
        }

        /// <summary>
        /// The analog-output exchange of every report tab: a probe connection, "qg;" answered
        /// with GATE, then one "su;" command followed by the channel settings (none: every
        /// output off).
        /// </summary>
        private void DownloadAnalogCommand(int port, string ip, string channels)
        {
            // One receive buffer serves the whole exchange; only the first 100 bytes are requested
            // for the gate reply.
            Byte[] data = new Byte[1024];

            string msg;
            string sResponse;
            byte[] request;

            TcpClient client = null;
            try
            {
                bool connected;

                // This first connection only tests whether the device answers within 1500 ms. The
                // using block disposes it either way, and the working session opens on a new
                // client below.
                using (client = new TcpClient())
                    connected = client.BeginConnect(ip, port, null, null).AsyncWaitHandle.WaitOne(1500, false);
                
                if(connected == false)
                {
                    MessageBox.Show("Cannot connect to" + ip);
                    return;
                }

                client.Close();
                // Pause between the probe and the real connection to the same port.
                System.Threading.Thread.Sleep(500);


                // This blocking Connect has no timeout of its own; if it fails, the exception is
                // caught below and shown as a message.
                client = new TcpClient();
                client.Connect(ip, port);

                // Get a client stream for reading and writing.
                Stream stream = client.GetStream();

                msg = "qg;";
                m_Log.LogMsg(LogLvl.Always, "Cmd:" + msg);
                request = StrToByteArray(msg);
                Int32 bytesSent = msg.Length;
                stream.Write(request, 0, bytesSent);

                Int32 iBytes = stream.Read(data, 0, 100);
                // The whole 1024-byte buffer is decoded, not just iBytes, so the text carries
                // trailing NUL characters; only the Contains checks below read it.
                sResponse = Encoding.ASCII.GetString(data);

                m_Log.LogMsg(LogLvl.Always, "Resp:" + sResponse);

                //The data should contain GATE
                if (sResponse.Contains("GATE"))
                {

                    // A single write carries both the "su;" command and every channel setting; no
                    // reply is read before the client closes.
                    msg = "su;" + channels;
                    m_Log.LogMsg(LogLvl.Always, "Cmd:" + msg);
                    request = StrToByteArray(msg);
                    bytesSent = msg.Length;
                    stream.Write(request, 0, bytesSent);


                    System.Threading.Thread.Sleep(500); //needed on some computers. No idea why...

                    client.Close();
                    MessageBox.Show("Configuration downloaded to test set");
                }
                else if (sResponse.Contains(@"There is already a connection built."))
                {
                    // Another session holds the default port, so the whole exchange is retried
                    // once on port 8000. When the method is already on another port, the reply is
                    // shown as an error instead. A reply with neither GATE nor this text produces
                    // no message, and only the log records it.
                    if (port == TestSetLink.TEST_SET_PORT)
                        DownloadAnalogCommand(8000, ip, channels);
                    else
                    {
                        System.Threading.Thread.Sleep(500); //needed on some computers. No idea why...

                        client.Close();
                        MessageBox.Show("Error : " + sResponse);
                    }
                }
            }
            catch (Exception e)
            {
                // Connect, write and read failures all end here as a message box, and finally
                // still closes the client.
                MessageBox.Show("Exception " + e.Message);
            }
            finally
            {
                if (client != null)
                    client.Close();
            }

            return;
        }

        private void buttonQueryMeas_Click(object sender, EventArgs e)
        {
            // The query uses the default test-set port and the address typed on the form.
            Query410Measurements(TestSetLink.TEST_SET_PORT, textBox410MuIp.Text);
        }

        // Parses and determines the analog frames dynamically
        private void Query410Measurements(int port, string ip)
        {
            Byte[] data = new Byte[1024];

            string msg;
            string sResponse;
            byte[] request;

            TcpClient client = null;
            try
            {
                bool connected;

                // Same reachability probe as in DownloadAnalogCommand: 1500 ms, then a fresh
                // client for the real session.
                using (client = new TcpClient())
                    connected = client.BeginConnect(ip, port, null, null).AsyncWaitHandle.WaitOne(1500, false);

                if (connected == false)
                {
                    MessageBox.Show("Cannot connect to" + ip);
                    return;
                }

                client.Close();
                System.Threading.Thread.Sleep(500);


                client = new TcpClient();
                client.Connect(ip, port);




                // Get a client stream for reading and writing.
                Stream stream = client.GetStream();

                msg = "qg;";
                m_Log.LogMsg(LogLvl.Always, "Cmd:" + msg);
                request = StrToByteArray(msg);
                Int32 bytesSent = msg.Length;
                stream.Write(request, 0, bytesSent);

                // Up to 100 bytes are read for the gate reply, and the whole buffer is decoded as
                // in DownloadAnalogCommand.
                Int32 iBytes = stream.Read(data, 0, 100);
                sResponse = Encoding.ASCII.GetString(data);
                m_Log.LogMsg(LogLvl.Always, "Resp:" + sResponse);

                //The data should contain GATE
                if (sResponse.Contains("GATE"))
                {

                    // "qryall;" asks for every measured channel; the reply is split below at its
                    // "V,", "I," and "BI," headers.
                    msg = "qryall;";

                    //V,1,1,57.73242,0,60.00343,1,1,57.73242,120,60,1,1,57.73242,-120,60,1,I,1,1,0.000544,-148.3777,60.00343,1,1,0.000544,131.6223,60,1,1,0.000544,-8.377655,60,1,BI,0,0,0,0.000000,0.000000,0,0,0,0.000000,0.000000,0,0,0,0.000000,0.0000

                    m_Log.LogMsg(LogLvl.Always, "Cmd:" + msg);
                    request = StrToByteArray(msg);
                    bytesSent = msg.Length;
                    stream.Write(request, 0, bytesSent);

                    // This single Read of up to 1024 bytes is all the parsing below sees.
                    iBytes = stream.Read(data, 0, 1024);
                    sResponse = Encoding.ASCII.GetString(data);
                    m_Log.LogMsg(LogLvl.Always, "Resp:" + sResponse);

                    //Assume a max of 30
                    int iChnlMax = 30;
                    int iVoltsFrames = 0;
                    int iCurrFrames = 0;
                    // Thirty fresh vectors of each kind are made up front. Channels missing from
                    // the reply keep a new GenVector's values, and the fixed indexes 0 to 3 used
                    // later stay in range.
                    List<GenVector> CurrentsMeas = Enumerable.Range(0, iChnlMax).Select(x => new GenVector()).ToList();
                    List<GenVector> VoltagesMeas = Enumerable.Range(0, iChnlMax).Select(x => new GenVector()).ToList();

                    // The voltage frames are the text between the first "V," and the next "I,";
                    // the result is null when "V," is absent.
                    string RawVolts = ParseBetween(sResponse, @"V,", "I,");

                    // The current block runs from the first "I," to "BI,", or to the end of the
                    // reply when "BI," is not found.
                    string RawAmps = ParseBetween(sResponse, @"I,", "BI,");

                    if (RawVolts != null)
                    {
                        string[] VAMP = RawVolts.Split(',');
                        // Each frame has six fields: the on flag at 0, the AC amplitude at +2, the
                        // DC amplitude at +3, the phase at +4 and the frequency at +5. Integer
                        // division drops a partial frame, and a trailing comma adds one empty
                        // element. For example, 24 fields plus that empty one give 25 / 6 = 4
                        // frames.
                        iVoltsFrames = VAMP.Length / 6;

                        for (int chnl = 0; chnl < iVoltsFrames && chnl < iChnlMax; chnl++)
                        {
                            int SVChPos = chnl * 6;
                            // Only the exact text "1" counts as on.
                            VoltagesMeas[chnl].On = VAMP[SVChPos] == "1";

                            VoltagesMeas[chnl].Phase = TryParse(VAMP[SVChPos + 4], VoltagesMeas[chnl].Phase);
                            VoltagesMeas[chnl].Freq = TryParse(VAMP[SVChPos + 5], VoltagesMeas[chnl].Freq);

                            //If Frequency is 0 then it must be DC and RMS is in a different spot
                            if (VoltagesMeas[chnl].Freq == 0)
                            {
                                // For example, a frame with frequency 0 and 110 at +3 gets Amp
                                // 110; with frequency 60 the value at +2 is used instead.
                                VoltagesMeas[chnl].Amp = TryParse(VAMP[SVChPos + 3], VoltagesMeas[chnl].Amp);
                            }
                            else
                            {
                                VoltagesMeas[chnl].Amp = TryParse(VAMP[SVChPos + 2], VoltagesMeas[chnl].Amp);
                            }

                        }
                    }
                    else
                    {
                        iVoltsFrames = 0;
                    }

                    if (RawAmps != null)
                    {
                        string[] IAMP = RawAmps.Split(',');
                        // Currents use the same six-field layout and frame count as the voltages.
                        iCurrFrames = IAMP.Length / 6;
                       
                        for (int chnl = 0; chnl < iCurrFrames && chnl < iChnlMax; chnl++)
                        {
                            int SVChPos = chnl * 6;
                            CurrentsMeas[chnl].On = IAMP[SVChPos] == "1";

                            CurrentsMeas[chnl].Phase = TryParse(IAMP[SVChPos + 4], CurrentsMeas[chnl].Phase);
                            CurrentsMeas[chnl].Freq = TryParse(IAMP[SVChPos + 5], CurrentsMeas[chnl].Freq);

                            //If Frequency is 0 then it must be DC and RMS is in a different spot
                            if (CurrentsMeas[chnl].Freq == 0)
                            {
                                CurrentsMeas[chnl].Amp = TryParse(IAMP[SVChPos + 3], CurrentsMeas[chnl].Amp);
                            }
                            else
                            {
                                CurrentsMeas[chnl].Amp = TryParse(IAMP[SVChPos + 2], CurrentsMeas[chnl].Amp);
                            }

                        }
                    }
                    else
                    {
                        iCurrFrames = 0;
                    }



                    // Only the voltage count is checked. The current boxes still show CurrentsMeas
                    // 0 to 3, which keep new GenVector values when fewer than four current frames
                    // arrived.
                    if (iVoltsFrames < 4)
                    {
                        MessageBox.Show("Error: There are less than 4 Voltages!");
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(500);
                        // Format "F" writes fixed-point text with the current culture's default
                        // number of decimals before padDigits adjusts the box.
                        textBox410MeasInputV1.Text = VoltagesMeas[0].Amp.ToString("F");
                        padDigits(textBox410MeasInputV1);
                        textBox410MeasInputV2.Text = VoltagesMeas[1].Amp.ToString("F");
                        padDigits(textBox410MeasInputV2);

                        textBox410MeasInputV3.Text = VoltagesMeas[2].Amp.ToString("F");
                        padDigits(textBox410MeasInputV3);

                        textBox410MeasInputV4.Text = VoltagesMeas[3].Amp.ToString("F");
                        padDigits(textBox410MeasInputV4);
                        System.Threading.Thread.Sleep(500);


                        System.Threading.Thread.Sleep(500);
                        textBox410MeasInputI1.Text = CurrentsMeas[0].Amp.ToString("F");
                        padDigits(textBox410MeasInputI1);
                        textBox410MeasInputI2.Text = CurrentsMeas[1].Amp.ToString("F");
                        padDigits(textBox410MeasInputI2);
                        textBox410MeasInputI3.Text = CurrentsMeas[2].Amp.ToString("F");
                        padDigits(textBox410MeasInputI3);
                        textBox410MeasInputI4.Text = CurrentsMeas[3].Amp.ToString("F");
                        padDigits(textBox410MeasInputI4);
                        System.Threading.Thread.Sleep(500);

                        MessageBox.Show("Measurement retrieved from test set.");
                    }

                    System.Threading.Thread.Sleep(500); //needed on some computers. No idea why...

                    client.Close();

                }
                else if (sResponse.Contains(@"There is already a connection built."))
                {
                    // The retry uses the address from the form's box rather than the ip argument.
                    if (port == TestSetLink.TEST_SET_PORT)
                        Query410Measurements(8000, textBox410MuIp.Text);
                    else
                    {
                        System.Threading.Thread.Sleep(500); //needed on some computers. No idea why...

                        client.Close();
                        MessageBox.Show("Error : " + sResponse);
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Exception " + e.Message);
            }
            finally
            {
                if (client != null)
                    client.Close();
            }

            return;
        }

        /// <summary>
        /// Returns the text after the first Start up to the next End, or to the end of Source when
        /// End is not found. It returns null when Start is absent or nothing follows it. Example:
        /// for Source "V,1,2,I,3", Start "V," and End "I,", StartIdx is 0, StartPos is 2 and EndPos
        /// is 6, so the result is "1,2,".
        /// </summary>
        private string ParseBetween(string Source, string Start, string End)
        {
            string result = null;
            int StartIdx = Source.IndexOf(Start);
            int StartPos = StartIdx + Start.Length;

            if(StartIdx >= 0 && StartPos < Source.Length)
            {
                int EndPos = Source.IndexOf(End, StartPos);
                // EndPos is -1 when End does not occur after StartPos, and then the rest of Source
                // is taken.
                if (EndPos > 0)
                {
                    result = Source.Substring(StartPos, EndPos - StartPos);
                }
                else
                {
                    result = Source.Substring(StartPos);
                }
            }
            return result;
        }

        
        /// <summary>
        /// Parsing uses the invariant culture, so '.' is the decimal point whatever the system
        /// locale. NumberStyles.Any also accepts signs, exponents and thousands separators.
        /// </summary>
        private double TryParse(string str, double DefaultValue)
        {
            double value = DefaultValue;
            double.TryParse(str, System.Globalization.NumberStyles.Any,System.Globalization.CultureInfo.InvariantCulture, out value);
            return value;

        }

        


        #endregion

     
        /// <summary>
        /// The four AdvQual handlers map their buttons to stream indexes 0 through 3 of
        /// GBL_SvConfig.
        /// </summary>
        private void AdvQual1_Click(object sender, EventArgs e)
        {
            GetAdvancedQualities(0);
        }

        private void AdvQual2_Click(object sender, EventArgs e)
        {
            GetAdvancedQualities(1);
        }

        // Exports the streams data to COMTRADE
        private void btn_ExportComtrade_Click(object sender, EventArgs e)
        {
            // With neither stream 2 nor stream 3 captured there is nothing to compare, so the
            // export goes straight to the save dialog.
            if (m_Stream2Packet == null && m_Stream3Packet == null)
            {
                if (saveFileDialog2.ShowDialog() == DialogResult.OK)
                {
                    // The DAT path drops the last four characters of the chosen name and adds
                    // ".dat", so "rec.cfg" pairs with "rec.dat". The CFG is written under the name
                    // exactly as chosen.
                    string dat_file = saveFileDialog2.FileName.Substring(0, saveFileDialog2.FileName.Length - 4);
                    BuildComtradeCFGFile(saveFileDialog2.FileName);
                    BuildComtradeDATFile(dat_file + ".dat", m_StreamRec);
                }
            }
            else if (m_Stream2Packet == null && m_Stream3Packet != null)
            {
                // Differing mSvSync values between stream 1 and stream 3 raise the warning, and
                // choosing Cancel skips the export.
                if (m_Stream1Packet.mPdu.mSvSync != m_Stream3Packet.mPdu.mSvSync)
                {
                    DialogResult result = MessageBox.Show("Please be aware that there are SV streams that are not synchronized together."
                        + "The indicated phase angles cannot be related to SV streams that are not time synchronized together."
                        + "Do you want to still export to COMTRADE?", "Warning", 
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    if (result == DialogResult.OK)
                    {
                        if (saveFileDialog2.ShowDialog() == DialogResult.OK)
                        {
                            string dat_file = saveFileDialog2.FileName.Substring(0, saveFileDialog2.FileName.Length - 4);
                            BuildComtradeCFGFile(saveFileDialog2.FileName);
                            BuildComtradeDATFile(dat_file + ".dat", m_StreamRec);
                        }
                    }
                }
                else
                {
                    if (saveFileDialog2.ShowDialog() == DialogResult.OK)
                    {
                        string dat_file = saveFileDialog2.FileName.Substring(0, saveFileDialog2.FileName.Length - 4);
                        BuildComtradeCFGFile(saveFileDialog2.FileName);
                        BuildComtradeDATFile(dat_file + ".dat", m_StreamRec);
                    }
                }

            }
            else if (m_Stream2Packet != null && m_Stream3Packet == null)
            {
                // The same check applies when only stream 2 is present alongside stream 1.
                if (m_Stream1Packet.mPdu.mSvSync != m_Stream2Packet.mPdu.mSvSync)
                {
                    DialogResult result = MessageBox.Show("Please be aware that there are SV streams that are not synchronized together."
                        + "The indicated phase angles cannot be related to SV streams that are not time synchronized together."
                        + "Do you want to still export to COMTRADE?", "Warning",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    if (result == DialogResult.OK)
                    {
                        if (saveFileDialog2.ShowDialog() == DialogResult.OK)
                        {
                            string dat_file = saveFileDialog2.FileName.Substring(0, saveFileDialog2.FileName.Length - 4);
                            BuildComtradeCFGFile(saveFileDialog2.FileName);
                            BuildComtradeDATFile(dat_file + ".dat", m_StreamRec);
                        }
                    }
                }
                else
                {
                    if (saveFileDialog2.ShowDialog() == DialogResult.OK)
                    {
                        string dat_file = saveFileDialog2.FileName.Substring(0, saveFileDialog2.FileName.Length - 4);
                        BuildComtradeCFGFile(saveFileDialog2.FileName);
                        BuildComtradeDATFile(dat_file + ".dat", m_StreamRec);
                    }
                }

            }
            else
            {
                // Any pair of the three streams with unequal mSvSync raises the warning; when all
                // three match, the save dialog opens directly.
                if (m_Stream1Packet.mPdu.mSvSync != m_Stream2Packet.mPdu.mSvSync ||
                    m_Stream1Packet.mPdu.mSvSync != m_Stream3Packet.mPdu.mSvSync ||
                    m_Stream2Packet.mPdu.mSvSync != m_Stream3Packet.mPdu.mSvSync)
                {
                    DialogResult result = MessageBox.Show("Please be aware that there are SV streams that are not synchronized together."
                                            + "The indicated phase angles cannot be related to SV streams that are not time synchronized together."
                                            + "Do you want to still export to COMTRADE?", "Warning",
                                            MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    if (result == DialogResult.OK)
                    {
                        if (saveFileDialog2.ShowDialog() == DialogResult.OK)
                        {
                            string dat_file = saveFileDialog2.FileName.Substring(0, saveFileDialog2.FileName.Length - 4);
                            BuildComtradeCFGFile(saveFileDialog2.FileName);
                            BuildComtradeDATFile(dat_file + ".dat", m_StreamRec);
                        }
                    }
                }
                else
                {
                    if (saveFileDialog2.ShowDialog() == DialogResult.OK)
                    {
                        string dat_file = saveFileDialog2.FileName.Substring(0, saveFileDialog2.FileName.Length - 4);
                        BuildComtradeCFGFile(saveFileDialog2.FileName);
                        BuildComtradeDATFile(dat_file + ".dat", m_StreamRec);
                    }
                }
            }
        }
              
        private void AdvQual3_Click(object sender, EventArgs e)
        {
            GetAdvancedQualities(2);
        }

        private void AdvQual4_Click(object sender, EventArgs e)
        {
            GetAdvancedQualities(3);
        }

        /// <summary>
        /// Opens the sample-quality popup for one stream. The text "SPECIAL" in the stream's
        /// quality box marks per-sample qualities held in mTxtSvQuals. Those eight entries are
        /// copied into the popup and, on OK, copied back. Any other text is a single quality for
        /// all samples. Cancel leaves the configuration untouched.
        /// </summary>
        private void GetAdvancedQualities(int StreamNdx)
        {
            SampleQualPopup sqp = new SampleQualPopup();

            if (GBL_SvConfig[StreamNdx].mTxtSvQual.Text.Equals("SPECIAL"))
            {
                sqp.HasIndvQuality = true;

                for (int i = 0; i < 8; i++)
                {
                    sqp.Qualities[i] = GBL_SvConfig[StreamNdx].mTxtSvQuals[i];
                }
            }
            else
            {
                sqp.HasIndvQuality = false;
                sqp.QualAll = GBL_SvConfig[StreamNdx].mTxtSvQual.Text;
            }

            //This is only for display.
            sqp.Load();

            if (sqp.ShowDialog() == DialogResult.OK)
            {
                if (sqp.HasIndvQuality)
                {
                    for (int i = 0; i < 8; i++)
                    {
                        GBL_SvConfig[StreamNdx].mTxtSvQuals[i] = sqp.Qualities[i];
                    }

                    // Writing "SPECIAL" back keeps the marker that the next call checks before
                    // loading individual qualities.
                    GBL_SvConfig[StreamNdx].mTxtSvQual.Text = "SPECIAL";
                }
                else
                {
                    GBL_SvConfig[StreamNdx].mTxtSvQual.Text = sqp.QualAll;
                }

                // Points the form's per-stream quality field at the config's box; indexes outside
                // 0 to 3 change nothing.
                switch (StreamNdx)
                {
                    case 0:
                        txtSvQual0 = GBL_SvConfig[StreamNdx].mTxtSvQual;
                        break;
                    case 1:
                        txtSvQual1 = GBL_SvConfig[StreamNdx].mTxtSvQual;
                        break;
                    case 2:
                        txtSvQual2 = GBL_SvConfig[StreamNdx].mTxtSvQual;
                        break;
                    case 3:
                        txtSvQual3 = GBL_SvConfig[StreamNdx].mTxtSvQual;
                        break;
                    default:
                        break;

                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components, and they are released only when
            // disposing is true, before the base Form disposes itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
