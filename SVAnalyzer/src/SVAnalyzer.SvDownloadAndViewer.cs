/*
 * Builds the sampled-value stream configuration from the per-stream settings and downloads it to a
 * unit over TCP. It also handles the chart viewer's controls: clearing and pausing capture, zoom,
 * the stream/channel visibility tree, the SV ID list, the measurement cursors and unit scaling.
 * DownloadConfig first collects every stream's fields into one XML message. It then asks the unit
 * for its firmware version and, if the firmware is new enough, for its allowed sample rates, and
 * reconciles the streams' rates with the user before sending the message. The tree, legend and
 * chart-area methods all work on GBL_Series, a [stream, channel] array in which channels 0-3 are
 * currents and channels 4 and up are voltages.
 */
using System;
using System.Runtime.CompilerServices;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Timers;
using System.Data;
using System.Threading;
using SharpPcap;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Xml.Schema;
using System.Windows.Forms.DataVisualization.Charting;
using System.Net.Sockets;

namespace SVAnalyzer {
    public partial class SVAnalyzer : Form {
        
		/// <summary>
		/// Connects to txtIp on the given port and runs the exchange in order: "qc;" for the
		/// version, then optionally "qsvp;" for allowed rates, then "svrst,iecgo&lt;length&gt;,"
		/// and finally the XML body. Each reply is read in a single Read and searched for fixed
		/// markers. If a step fails on the test-set port, the whole download is retried once on
		/// port 8000.
		/// </summary>
		void DownloadConfig(int port)
		{
			Byte[] buffer = new Byte[3072];
			Byte[] Data;
			bool error = false;
			int qaValue;
			int numberOfStreams = 0;
			String response;
			String cmd;
			// Placeholders 0-12 are filled positionally by the string.Format calls below, so the
			// argument order there must match these indexes.
			string profileTemplate = "<SvConfig>"
				                            + "<Stream type=\"MAC\">{0:0}</Stream>"
				                            + "<Stream type=\"VLAN-ID\">{1:0}</Stream>"
				                            + "<Stream type=\"VLAN-PRIORITY\">{2:0}</Stream>"
				                            + "<Stream type=\"APPID\">{3:0}</Stream>"
				                            + "<Stream type=\"Resv1\">{4:0}</Stream>"
				                            + "<Stream type=\"Resv2\">{5:0}</Stream>"
				                            + "<Stream type=\"SV-QUALITY\">{6:0}</Stream>"
				                            + "<Stream type=\"CTR\">{7:0}</Stream>"
				                            + "<Stream type=\"PTR\">{8:0}</Stream>"
				                            + "<Sv>"
				                            +     "<Id>{9:0}</Id>"
				                            +     "<Crev>{10:0}</Crev>"
				                            +     "<Sync>{11:0}</Sync>"
				                            +     "<SvData>{12:0}</SvData>"
				                            + "</Sv>"
				                       + "</SvConfig>";
			
			// Same layout as profileTemplate plus an SVSPEC element, which takes the eight per-bit
			// quality values as placeholders 13-20. It is used when the stream's quality text is
			// exactly "SPECIAL".
			string profileTemplateSPECIAL = "<SvConfig>"
				                            + "<Stream type=\"MAC\">{0:0}</Stream>"
				                            + "<Stream type=\"VLAN-ID\">{1:0}</Stream>"
				                            + "<Stream type=\"VLAN-PRIORITY\">{2:0}</Stream>"
				                            + "<Stream type=\"APPID\">{3:0}</Stream>"
				                            + "<Stream type=\"Resv1\">{4:0}</Stream>"
				                            + "<Stream type=\"Resv2\">{5:0}</Stream>"
				                            + "<Stream type=\"SV-QUALITY\">{6:0}</Stream>"
				                            + "<Stream type=\"SVSPEC\">{13:0},{14:0},{15:0},{16:0},{17:0},{18:0},{19:0},{20:0}</Stream>"
				                            + "<Stream type=\"CTR\">{7:0}</Stream>"
				                            + "<Stream type=\"PTR\">{8:0}</Stream>"
				                            + "<Sv>"
				                            +     "<Id>{9:0}</Id>"
				                            +     "<Crev>{10:0}</Crev>"
				                            +     "<Sync>{11:0}</Sync>"
				                            +     "<SvData>{12:0}</SvData>"
				                            + "</Sv>"
				                       + "</SvConfig>";
			
			// Each stream's filled template is appended inside this root element, and the closing
			// tag is added after the loop.
			string FullConfig = "<Dalleno>";//USED TO BUILD MESSAGE FROM USER INPUTS
			
				// GBL_Num_Streams is compared as text; any value other than "4" takes the
				// three-stream branch.
				if(GBL_Num_Streams.Equals("4"))
				{
					// In four-stream mode the drop-down index is offset by 10, so even the first
					// entry (index 0) gives 10, which is nonzero and counts as a mapped stream.
					// Only an unselected drop-down (index -1) gives 0.
					for(int i=0;i<4;i++)
					{            
						//Get qaValue from drop down menu
						if(GBL_SvConfig[i].mComboSvData.SelectedIndex<0)
							qaValue = 0; //In Case no QA is selected we pass zero as QA to firmware
						else
							qaValue = GBL_SvConfig[i].mComboSvData.SelectedIndex+10;
						
						// numberOfStreams counts only streams with a nonzero QA value. It decides
						// whether anything is sent and is reported in the success message.
						if(qaValue!=0)
							numberOfStreams++;
						
						if(GBL_SvConfig[i].mTxtSvQual.Text.Equals("SPECIAL"))
						{
							FullConfig=FullConfig +
								string.Format(profileTemplateSPECIAL,
								              GBL_SvConfig[i].mTxtMac.Text, //MAC
								              ConvertHexStrToIntStr(GBL_SvConfig[i].mTxtVlanId.Text),//VLAN ID converted from hex
								              GBL_SvConfig[i].mTxtVlanPri.Text, //VLAN Priority
								              GBL_SvConfig[i].mTxtAppId.Text, //App ID
								              GBL_SvConfig[i].mTxtResv1.Text, //Reserved 1
								              GBL_SvConfig[i].mTxtResv2.Text, //Reserved 2
								              GBL_SvConfig[i].mTxtSvQual.Text, //SV QUAL
								              GBL_SvConfig[i].mTxtCtr.Text, //CTR DATA
								              GBL_SvConfig[i].mTxtPtr.Text, //PTR
								              GBL_SvConfig[i].mTxtSvId.Text, //SV ID
								              GBL_SvConfig[i].mTxtCrev.Text, //Config Rev
								              GBL_SvConfig[i].mSync, //SYNCH
								              qaValue, //QA value
								              GBL_SvConfig[i].mTxtSvQuals[0], //Q1=bit 0
								              GBL_SvConfig[i].mTxtSvQuals[1], //Q2=bit 1
								              GBL_SvConfig[i].mTxtSvQuals[2], //Q3=bit 2
								              GBL_SvConfig[i].mTxtSvQuals[3], //Q4=bit 3
								              GBL_SvConfig[i].mTxtSvQuals[4], //Q5=bit 4
								              GBL_SvConfig[i].mTxtSvQuals[5],  //Q6=bit 5
								              GBL_SvConfig[i].mTxtSvQuals[6],  //Q7=bit 6
								              GBL_SvConfig[i].mTxtSvQuals[7]);  //Q8=bit 7
						}
						else
						{							
							FullConfig=FullConfig +
								string.Format(profileTemplate,
								              GBL_SvConfig[i].mTxtMac.Text, //MAC
								              ConvertHexStrToIntStr(GBL_SvConfig[i].mTxtVlanId.Text),//VLAN ID converted from hex
								              GBL_SvConfig[i].mTxtVlanPri.Text, //VLAN Priority
								              GBL_SvConfig[i].mTxtAppId.Text, //App ID
								              GBL_SvConfig[i].mTxtResv1.Text, //Reserved 1
								              GBL_SvConfig[i].mTxtResv2.Text, //Reserved 2
								              GBL_SvConfig[i].mTxtSvQual.Text, //SV QUAL
								              GBL_SvConfig[i].mTxtCtr.Text, //CTR DATA
								              GBL_SvConfig[i].mTxtPtr.Text, //PTR
								              GBL_SvConfig[i].mTxtSvId.Text, //SV ID
								              GBL_SvConfig[i].mTxtCrev.Text, //Config Rev
								              GBL_SvConfig[i].mSync, //SYNCH
								              qaValue); //QA value
						}
					}
				}
				else
				{
					// In three-stream mode the raw index is used, so the first drop-down entry
					// (index 0) and no selection both give 0. Such a stream is still written into
					// the XML but is not counted.
					for(int i=0;i<3;i++)
					{
						//Get qaValue from drop down menu
						if(GBL_SvConfig[i].mComboSvData.SelectedIndex<0)
							qaValue = 0; //In Case no QA is selected we pass zero as QA to firmware
						else
							qaValue = GBL_SvConfig[i].mComboSvData.SelectedIndex;

						if(qaValue!=0)
							numberOfStreams++;

						if(GBL_SvConfig[i].mTxtSvQual.Text.Equals("SPECIAL"))
						{
							
							FullConfig=FullConfig +
								string.Format(profileTemplateSPECIAL,
								              GBL_SvConfig[i].mTxtMac.Text, //MAC
								              ConvertHexStrToIntStr(GBL_SvConfig[i].mTxtVlanId.Text),//VLAN ID converted from hex
								              GBL_SvConfig[i].mTxtVlanPri.Text, //VLAN Priority
								              GBL_SvConfig[i].mTxtAppId.Text, //App ID
								              GBL_SvConfig[i].mTxtResv1.Text, //Reserved 1
								              GBL_SvConfig[i].mTxtResv2.Text, //Reserved 2
								              GBL_SvConfig[i].mTxtSvQual.Text, //SV QUAL
								              GBL_SvConfig[i].mTxtCtr.Text, //CTR DATA
								              GBL_SvConfig[i].mTxtPtr.Text, //PTR
								              GBL_SvConfig[i].mTxtSvId.Text, //SV ID
								              GBL_SvConfig[i].mTxtCrev.Text, //Config Rev
								              GBL_SvConfig[i].mSync, //SYNCH
								              qaValue,//QA
								              GBL_SvConfig[i].mTxtSvQuals[0], //Q1=bit 0
								              GBL_SvConfig[i].mTxtSvQuals[1], //Q2=bit 1
								              GBL_SvConfig[i].mTxtSvQuals[2], //Q3=bit 2
								              GBL_SvConfig[i].mTxtSvQuals[3], //Q4=bit 3
								              GBL_SvConfig[i].mTxtSvQuals[4], //Q5=bit 4
								              GBL_SvConfig[i].mTxtSvQuals[5],  //Q6=bit 5
								              GBL_SvConfig[i].mTxtSvQuals[6],  //Q7=bit 6
								              GBL_SvConfig[i].mTxtSvQuals[7]);  //Q8=bit 7
						}
						else
						{
							FullConfig=FullConfig +
								string.Format(profileTemplate,
								              GBL_SvConfig[i].mTxtMac.Text, //MAC
								              ConvertHexStrToIntStr(GBL_SvConfig[i].mTxtVlanId.Text),//VLAN ID converted from hex
								              GBL_SvConfig[i].mTxtVlanPri.Text, //VLAN Priority
								              GBL_SvConfig[i].mTxtAppId.Text, //App ID
								              GBL_SvConfig[i].mTxtResv1.Text, //Reserved 1
								              GBL_SvConfig[i].mTxtResv2.Text, //Reserved 2
								              GBL_SvConfig[i].mTxtSvQual.Text, //SV QUAL
								              GBL_SvConfig[i].mTxtCtr.Text, //CTR DATA
								              GBL_SvConfig[i].mTxtPtr.Text, //PTR
								              GBL_SvConfig[i].mTxtSvId.Text, //SV ID
								              GBL_SvConfig[i].mTxtCrev.Text, //Config Rev
								              GBL_SvConfig[i].mSync, //SYNCH
								              qaValue);//QA
						}
					}
				}						
				
				FullConfig=FullConfig + "</Dalleno>";
				
				// The check runs before any connection is opened, so when nothing is mapped the
				// network is never touched.
				if(numberOfStreams==0)
				{
					MessageBox.Show("NO SV Mapping. Please Select appropriate SV Mapping");                    
					return;
				}
				
				TcpClient tClient = null;
				try
				{
					// This first client only probes reachability, waiting at most 1500 ms for the
					// connect to finish. It is disposed at the end of the using block, and a fresh
					// connection is made after the pause below.
					using (TcpClient tcpClient = new TcpClient())
					{

						var result = tcpClient.BeginConnect(txtIp.Text, port, null, null);
						var success = result.AsyncWaitHandle.WaitOne(1500);
						if (!success)
						{
							MessageBox.Show("Cannot connect to"+ txtIp.Text);                                
							return;
						}
					}
					System.Threading.Thread.Sleep(500);
					tClient = new TcpClient();
					
					tClient.Connect(txtIp.Text, port);
					Stream ns = tClient.GetStream();
					
					Data = new Byte[2048];
					
					// qaValue is reused from here on to hold byte counts: first the command length
					// to write, then the number of bytes read.
					cmd = "qc;";
					m_Log.LogMsg(Logging.LogLvl.Always, "Cmd:" + cmd);
					buffer = StrToByteArray(cmd);
					
					qaValue=cmd.Length;
					ns.Write(buffer,0,qaValue);
					
					qaValue = ns.Read(Data, 0, 2000);
					
					response = System.Text.Encoding.ASCII.GetString(Data);
					
					m_Log.LogMsg(Logging.LogLvl.Always, "Resp:" + response);
					
					// Without the version marker the version and rate steps are skipped, and the
					// error path at the end runs.
					if(response.IndexOf("<G><1><VER><") < 0)
					{
						error = true;
					}
					
					if(!error)
					{
						// Note: We want to extract the firmware version.  We will look for
						// the prefix "<G><1><VER><" and then copy all characters in between
						// the end of that prefix and a dash.  Once we copy all characters up
						// to a dash, we can stop because that little piece of string contains
						// the version we are looking.
						
						int ver_idx = (response.IndexOf("<G><1><VER><")) + 12;
						
						string temp_ver_string = response.Substring(ver_idx);
						
						int idx = temp_ver_string.IndexOf("-");
					    // If the dash is missing or lies more than 10 characters in, the version
					    // ends at the next ">" instead. In the example above, idx is 4 and the
					    // version string becomes "2.15".
					    if(idx < 0 || idx > 10)
					      idx = temp_ver_string.IndexOf(">");

					    temp_ver_string = temp_ver_string.Substring(0, idx);
						
						// Only firmware at or above FW_VER_QSVP is asked for its allowed sample
						// rates. Older firmware goes straight to the download with the rates left
						// as they are.
						if(Convert.ToDouble(temp_ver_string) >= FW_VER_QSVP)
						{
							Data = new Byte[1024];
							
							cmd = "qsvp;";
							m_Log.LogMsg(Logging.LogLvl.Always, "Cmd:" + cmd);
							buffer = StrToByteArray(cmd);
							
							qaValue=cmd.Length;
							ns.Write(buffer,0,qaValue);
							qaValue = ns.Read(Data, 0, 100);
							response = System.Text.Encoding.ASCII.GetString(Data);
							m_Log.LogMsg(Logging.LogLvl.Always, "Resp:" + response);
							
							// The reply is cut at the first ";" and then split on commas, so
							// "A,B;" gives the list ["A","B"].
							idx = response.IndexOf(";"); //Find ;
							response = response.Substring(0,idx);
						    
						    string[] ASRvalues = response.Split(',');
						    
						    //Check if the Allowed Sample Rates contain an error code.
						    if(response.Contains("="))
							{
							    //We have an error code.  We want to strip-out the '=' and the right-angle-bracket.
							    int index_of_equal = response.IndexOf("=") + 1;
							    // When the reply holds an error code, the text between "=" and ">"
							    // replaces the first list entry, so it is logged and offered as
							    // the rate below.
							    int index_of_rbracket = response.IndexOf(">");
							    
							    //Make sure there actually is a right-angle-bracket.
							    if(index_of_rbracket > index_of_equal)
							    {
							    	response = response.Substring(index_of_equal, index_of_rbracket-index_of_equal);
							    }
							    
							    //Force ASRvalues to have one and only value: <ErrorCode>, so we can print it
							    //in the debug-log and process it in the loop below:
							    ASRvalues[0] = response;
							}

						    for(int i = 0; i < ASRvalues.Length; i++)
						    {
						      m_Log.LogMsg(Logging.LogLvl.Always, "AllowedSmpRate " + i.ToString() + " = " + ASRvalues[i]);
						 	}
						    
						    // Any stream with an empty sample-rate box is given the first allowed
						    // rate before stream 1's rate is checked.
						    for(int i = 0; i < Convert.ToInt32(GBL_Num_Streams); i++)
							{
								if(GBL_SvConfig[i].mTxtSampleRate.Text == string.Empty) {
									GBL_SvConfig[i].mTxtSampleRate.Text = ASRvalues[0];
								}
							}
						    
						    int sampleRateInList = 0;						    
						    
						    // Only stream 1's rate (index 0) is checked against the allowed list.
						    // The other streams are then compared to it rather than to the list.
						    for(int i = 0; i < ASRvalues.Length; i++)
						    {
						    	if(GBL_SvConfig[0].mTxtSampleRate.Text == ASRvalues[i])
						    	{
						    		sampleRateInList = 1;
						    		break;
						    	}
						    }
						    
						     if(sampleRateInList == 1) //everything is consistent or can be made consistent.
							    {
							    
							   	// Stays 1 unless some later stream's rate text differs from stream
							   	// 1's.
							   	int rateAreSame = 1;
							   	
							    	for(int i=1; i < Convert.ToInt32(GBL_Num_Streams); ++i)
							    	{
							    		if(GBL_SvConfig[i].mTxtSampleRate.Text != GBL_SvConfig[0].mTxtSampleRate.Text)
							    		{
							    			rateAreSame = 0;
							    			break;
							    		}
							    	}
							    	
							    	if(rateAreSame == 0)
							    	{
							    		// Answering Yes copies stream 1's rate to all the others.
							    		// Answering No clears sampleRateInList, which cancels the
							    		// download below.
							    		if(System.Windows.Forms.MessageBox.Show("The streams have different sample rates. "
							    		                                        + "All sample rates will be "
							    		                                        + "changed to "
							    		                                        + GBL_SvConfig[0].mTxtSampleRate.Text
							    		                                        + " samples per second. "
							    		                                        + "Do you want to proceed?",
							    		                                        "Warning",
							    		                                        System.Windows.Forms.MessageBoxButtons.YesNo,
							    		                                        System.Windows.Forms.MessageBoxIcon.Warning)
							    		   == DialogResult.Yes)
							    		 {
							    		   for(int i=1; i < Convert.ToInt32(GBL_Num_Streams); ++i) {
							    		     GBL_SvConfig[i].mTxtSampleRate.Text = GBL_SvConfig[0].mTxtSampleRate.Text;
							    		     }
							    		 } //we choose Yes to change Stream sample rates.
							    	 else { //we choose No to change Stream sample rates.
							    	   sampleRateInList = 0;
							    	} 
							    	}
							    }
							    else //Configured sample rate of stream 1 is NOT in the list. Error Condition
							    {
							    // If the user agrees, every stream is set to the first allowed
							    // rate and the download goes ahead. Otherwise sampleRateInList
							    // stays 0 and the download is canceled.
							    if(System.Windows.Forms.MessageBox.Show("SV profile "
						                                             + GBL_SvConfig[0].mTxtSampleRate.Text
						                                             + " samples per second is not supported on this firmware. "
						                                             + "Do you want to stream all profiles with "
						                                             + ASRvalues[0] + " samples per second?",
						                                             "Warning",
						                                              System.Windows.Forms.MessageBoxButtons.YesNo,
							    		                              System.Windows.Forms.MessageBoxIcon.Warning)
							    		== DialogResult.Yes) {
							    			for(int i=0; i < Convert.ToInt32(GBL_Num_Streams); ++i) {
							    				GBL_SvConfig[i].mTxtSampleRate.Text = ASRvalues[0];
							    			}
							    			
							    			sampleRateInList =1;
							    		}
							    }
						    
						    // The rates are copied to the four rate text boxes before the cancel
						    // check, so the boxes show the reconciled values even when the
						    // download is canceled.
						    for(int i=0; i < Convert.ToInt32(GBL_Num_Streams); ++i) {
						    	if(i==0)
						    		txtSRate0.Text = GBL_SvConfig[i].mTxtSampleRate.Text;
						    	else if(i==1)
						    		txtSRate1.Text = GBL_SvConfig[i].mTxtSampleRate.Text;
						    	else if(i==2)
						    		txtSRate2.Text = GBL_SvConfig[i].mTxtSampleRate.Text;
						    	else if(i==3)
						    		txtSRate3.Text = GBL_SvConfig[i].mTxtSampleRate.Text;
						    }
						    
						    
						    if(sampleRateInList == 0)
						    {
                            	MessageBox.Show("Downloading has been canceled.");
                            	// Returning here leaves the socket open until the finally block
                            	// closes it.
                            	return;
                            }
						    
						}
					}
					    	
					if(!error)
					{
						Data = new Byte[1024];

						// The announced length is FullConfig's character count, taken before the
						// body is sent. For example, a 900-character config gives the command
						// "svrst,iecgo900,".
						qaValue = FullConfig.Length;
						cmd = "svrst,iecgo"+qaValue.ToString()+",";
						m_Log.LogMsg(Logging.LogLvl.Always, "Cmd:" + cmd);
						
						buffer = StrToByteArray(cmd);

						qaValue=cmd.Length;
						
						ns.Write(buffer,0,qaValue);
						
						qaValue = ns.Read(Data, 0, 100);
						
						response = System.Text.Encoding.ASCII.GetString(Data);
						
						m_Log.LogMsg(Logging.LogLvl.Always, "Resp:" + response);
						
						// The unit must reply with the continue marker before the XML body is
						// sent. Any other reply sets error and leads to the retry or failure path.
						if(response.Contains("CODE 6-00 CONTINUE;"))
						{
							buffer = StrToByteArray(FullConfig);
							qaValue=FullConfig.Length;
							
							ns.Write(buffer,0,qaValue);
							qaValue = ns.Read(Data, 0, 100);
							response = System.Text.Encoding.ASCII.GetString(Data);
							// Both outcomes close the connection after a 500 ms pause and then
							// report the result.
							if(response.Contains("6-00 TRANSFER COMPLETE;"))
							{
								System.Threading.Thread.Sleep(500);
								tClient.Close();
								
								MessageBox.Show(numberOfStreams.ToString() + " SV Configuration Streams Downloaded Successful!");
							}
							else
							{
								System.Threading.Thread.Sleep(500);
								tClient.Close();
								
								MessageBox.Show("Error : " + response);
							}
						}		
						else //response!= "CODE 6-00 CONTINUE;"
						{
							error = true;
						}
					}
					
					if(error){
						// Retrying with port 8000 calls this whole method again, so the XML is
						// rebuilt and the user may be asked about sample rates a second time. The
						// current client is only closed later, by the finally block.
						if(port == TestSetLink.TEST_SET_PORT) {
							DownloadConfig(8000);
						}else{
							System.Threading.Thread.Sleep(500);
							tClient.Close();
							MessageBox.Show("Error : Failed to connect to the unit");
						}
					}
					
					
					
				}
				catch (Exception ex)
				{
					MessageBox.Show("Exception "+ ex.Message);
				}
				finally
				{
					// Closes the connection on every exit from the try block, including the early
					// returns and exceptions. tClient stays null if the probe failed.
					if (tClient != null)
						tClient.Close();
				}

			}
			
		void  cmdClear_Click(object sender, EventArgs e) 
		{
			ClearAll();
		}
		
		/// <summary>
		/// Resets the viewer to an empty state: chart points, the text colors of streams 0-2, the
		/// stored SV data, the packet count, the SV ID list, both capture queues, the visibility
		/// tree and the frequency-detection state. It ends with a full GUI refresh.
		/// </summary>
		void ClearAll()
		{
			foreach (var item in SVchart.Series) {
				ClearPointsQuick(item.Points);
			}
			
			resetTextColor(0);
			resetTextColor(1);
			resetTextColor(2);
			
			GBL_SvData.ResetAllSvData();
			GBL_PktCount = 0;
			
			listViewSvIds.Items.Clear();
			
			mCapturedStreams.Clear();
			
			m_CaptureQueueLive.Clear();
			m_CaptureQueueProc.Clear();
			
			// Rebuilding the tree also re-checks every stream node, which re-enables all series.
			InitializeTreeViewStreamVisibility();
			
			captureFreqLbl.ForeColor = Color.Black;
		    // "XXX" marks that no frequency has been detected yet; bFreqDetected and the
		    // per-stream last-packet counters are reset along with it.
		    captureFreqLbl.Text = "XXX";
		    bFreqDetected = false;
		    iStream1LstPkt = 0;
		    iStream2LstPkt = 0;
		    iStream3LstPkt = 0;
			
			UpdateAllGui(true);
		}
		
		void cmdZoomOut_Click(object sender, EventArgs e) 
		{				
			// Each zoom step widens or narrows the X-axis view by 200 samples.
			SVchart.ChartAreas[0].AxisX.ScaleView.Size = SVchart.ChartAreas[0].AxisX.ScaleView.Size + 200;
			UpdateAllGui(false);
		}
		
		void cmdZoomIn_Click(object sender, EventArgs e) 
		{					
			var scaleview = SVchart.ChartAreas[0].AxisX.ScaleView;
			// Shrinks only while the view is wider than 200, so the size never drops to 0 or
			// below. A size of 250 becomes 50, and a size of 200 stays 200.
			if (scaleview.Size > 200) {
				scaleview.Size = scaleview.Size - 200;
			} 
			
			UpdateAllGui(false);
		}
		
		/// <summary>
		/// Toggles capture. Stopping also ends any active recording and hides its label. Starting
		/// always clears the previously captured data first.
		/// </summary>
		void  cmdPause_Click(System.Object eventSender, System.EventArgs eventArgs)
		{		
			if(mbIsCapturing) {
				StopCapture();
				
				if (m_bRecording) {
					m_bRecording = false;
					m_lblRecording.Visible = false;
				}
			}
			else {
				ClearAll();
				StartCapture();
			}
		}
		
		/// <summary>
		/// Rebuilds the tree as Stream N &gt; Currents/Voltages &gt; channel nodes. Channel nodes
		/// carry their Series in Tag, and group nodes leave Tag null, which
		/// CheckAllTreeNodeChildren uses to tell the two apart.
		/// </summary>
		void InitializeTreeViewStreamVisibility() {									
			int lengthX = GBL_Series.GetLength(0);
			int lengthY = GBL_Series.GetLength(1);
			int computedIndex = 0;
			
			TreeNode streamNode = null;
			TreeNode currentNode = null;
			TreeNode voltageGroupNode = null;
			TreeNode parentNode = null;
			
			treeViewStreamVisibility.Nodes.Clear();
			
			for(int i = 0; i < lengthX; ++i) {
				streamNode = treeViewStreamVisibility.Nodes.Add(string.Format("Stream-{0}", i), string.Format("Stream{0}", i + 1));
				streamNode.ToolTipText = "Click the checkbox to enable/disable this stream in the chart.";
				
				currentNode = streamNode.Nodes.Add(string.Format("I-{0}", i), "Currents");
				currentNode.ToolTipText = "Click the checkbox to enable/disable currents for this stream in the chart.";
				voltageGroupNode = streamNode.Nodes.Add(string.Format("V-{0}", i), "Voltages");
				voltageGroupNode.ToolTipText = "Click the checkbox to enable/disable voltages for this stream in the chart.";
				
				for(int j = 0; j < lengthY; ++j) {
					string channelGenericString;
					
					// Channels 0-3 go under Currents and are numbered I-1..I-4. The rest go under
					// Voltages and are renumbered from 1, so channel 5 becomes V-2.
					if (j < 4) {
						parentNode = currentNode;
						channelGenericString = "I";
						
						computedIndex = j;
					}
					else {
						parentNode = voltageGroupNode;
						channelGenericString = "V";
						
						computedIndex = j - 4;
					}
					
					var channelNode = parentNode.Nodes.Add(string.Format("Stream-{0}:Channel-{1}", i, j), string.Format("{0}-{1}", channelGenericString, computedIndex + 1));
					channelNode.Tag = GBL_Series[i, j];
					channelNode.ToolTipText = "Click the checkbox to enable/disable this channel for this stream in the chart.";
					channelNode.ForeColor = GBL_Series[i, j].Color;
				}
				
				// Setting Checked raises the tree's AfterCheck event, which pushes the check down
				// to the channel nodes and enables their series.
				streamNode.Checked = true;
			}
		}
		
		/// <summary>
		/// Changing Checked inside this handler raises AfterCheck again. The suspend flag makes
		/// those nested events do nothing, so the tree is walked only once per user click. The
		/// legend and chart areas are updated after the flag is cleared.
		/// </summary>
		void treeViewStreamVisibility_AfterCheck(System.Object sender, System.Windows.Forms.TreeViewEventArgs e) {
			if (!mbSuspendTreeViewCheckboxUpdates) {
				mbSuspendTreeViewCheckboxUpdates = true;
				
				CheckAllTreeNodeChildren(e.Node);
				UpdateParentNodeCheckbox(e.Node);
				
				mbSuspendTreeViewCheckboxUpdates = false;
				
				UpdateLegendEnables();
				UpdateChartVisibility();
			}
		}
		
		/// <summary>
		/// Recurses through nodes with a null Tag, copying the checked state down. At a leaf that
		/// holds a Series, it enables or disables that series.
		/// </summary>
		void CheckAllTreeNodeChildren(TreeNode currentNode) {
			if (currentNode.Tag == null) {
				foreach (TreeNode childNode in currentNode.Nodes) {
					childNode.Checked = currentNode.Checked;
					CheckAllTreeNodeChildren(childNode);
				}
			}
			else {
				if (currentNode.Tag is Series) {
					(currentNode.Tag as Series).Enabled = currentNode.Checked;
				}
			}
		}
		
		/// <summary>
		/// A parent is checked when at least one of its children is checked, and the rule is
		/// applied upward to the root. Unchecking the last checked channel therefore unchecks its
		/// group and then its stream.
		/// </summary>
		void UpdateParentNodeCheckbox(TreeNode currentNode) {
			if (currentNode.Parent != null) {
				bool parentEnable = false;
				foreach (TreeNode node in currentNode.Parent.Nodes) {
					if (node.Checked) {
						parentEnable = true;
						break;
					}
				}
				
				currentNode.Parent.Checked = parentEnable;
				UpdateParentNodeCheckbox(currentNode.Parent);
			}
		}
		
		void UpdateLegendEnables() {
			int lengthX = GBL_Series.GetLength(0);
			// The channel count is fixed at 8 here, while the other methods read the second
			// dimension of GBL_Series.
			int channelsPerStream = 8;
			
			bool bEnabled = false;
			
			for(int i = 0; i < lengthX; ++i) {
				for (int j = 0; j < channelsPerStream; ++j) {
					bEnabled = GBL_Series[i, j].Enabled;
					GBL_Series[i, j].IsVisibleInLegend = (bEnabled);
					GBL_Series[i, j].IsVisibleInLegend = ((!bEnabled) && GBL_Series[i, j].Enabled);
				}
			}
		}
		
		/// <summary>
		/// Shows chart area 0 if any current channel (0-3) of any stream is enabled, and chart area
		/// 1 if any voltage channel is enabled. The inner loops stop scanning once the matching
		/// flag is set.
		/// </summary>
		void UpdateChartVisibility() {
			int lengthX = GBL_Series.GetLength(0);
			int lengthY = GBL_Series.GetLength(1);
			
			bool bCurrentVisible = false;
			bool bVoltageVisible = false;
			
			for(int i = 0; i < lengthX; ++i) {
				for (int j = 0; (!bCurrentVisible && j < 4); ++j) {
					if (GBL_Series[i, j].Enabled) {
						bCurrentVisible = true;
					}
				}
				for (int j = 4; (!bVoltageVisible && j < lengthY); ++j) {
					if(GBL_Series[i, j].Enabled) {
						bVoltageVisible = true;
					}
				}
			}
			
			SVchart.ChartAreas[0].Visible = bCurrentVisible;
			SVchart.ChartAreas[1].Visible = bVoltageVisible;
			
			currentunits.Visible = bCurrentVisible;
			voltageunits.Visible = bVoltageVisible;
			
			// With the current area hidden, the voltage-unit drop-down takes the current one's
			// place. Otherwise it returns to its saved initial location.
			if (!bCurrentVisible) {
				voltageunits.Location = currentunits.Location;
			}
			else {
				voltageunits.Location = mVoltageUnitsDDInitialLocation;
			}
		}
		
		/// <summary>
		/// Adds an SV ID to the list only if it is non-empty, is not already assigned to streams
		/// 0-2, and is not already listed. The ID is also the item key, so the same ID is never
		/// listed twice. The sort is deferred to UpdateListView.
		/// </summary>
		void TryAddStreamDataToSvIdList(StreamInfo streamDataToAdd) {
			if (!string.IsNullOrEmpty(streamDataToAdd.mSvId)
			    && (GBL_SvData.mStreamData[0].mSvId != streamDataToAdd.mSvId)
			    && (GBL_SvData.mStreamData[1].mSvId != streamDataToAdd.mSvId)
			    && (GBL_SvData.mStreamData[2].mSvId != streamDataToAdd.mSvId)
			    && (!listViewSvIds.Items.ContainsKey(streamDataToAdd.mSvId))) {
				var newItem = listViewSvIds.Items.Add(streamDataToAdd.mSvId, streamDataToAdd.mSvId, "");
				newItem.Tag = streamDataToAdd;
				newItem.ToolTipText = "Right-click to assign this SV ID to an active stream.";
				
				mbListViewNeedsSort = true;
			}
		}
		
		/// <summary>
		/// Returns false when no item with that SV ID is listed, and changes nothing in that case.
		/// </summary>
		bool TryRemoveStreamDataFromSvIdListView(StreamInfo streamDataToRemove) {
			bool bRemovedItem = false;
			
			if (listViewSvIds.Items.ContainsKey(streamDataToRemove.mSvId)) {
				listViewSvIds.Items.RemoveByKey(streamDataToRemove.mSvId);
				bRemovedItem = true;
			}
			
			return bRemovedItem;
		}
		
		/// <summary>
		/// The assign items act on exactly one selected item, so they are disabled for zero or
		/// several selections.
		/// </summary>
		void contextMenuStripStreamSelection_Opened(System.Object sender, System.EventArgs e) {
			bool bEnabled = false;
			
			if (listViewSvIds.SelectedItems.Count == 1) {
				bEnabled = true;
			}
			
			assignToStream1ToolStripMenuItem.Enabled = bEnabled;
			assignToStream2ToolStripMenuItem.Enabled = bEnabled;
			assignToStream3ToolStripMenuItem.Enabled = bEnabled;
		}
		
		/// <summary>
		/// Copies the selected entry's SV ID and destination MAC into the chosen stream slot, then
		/// removes the entry. Because the ID is now assigned, TryAddStreamDataToSvIdList will not
		/// list it again.
		/// </summary>
		void AssignToStreamFromListView(int StreamNdx) {
			if (listViewSvIds.SelectedItems.Count == 1) {
				var assignData = (StreamInfo)listViewSvIds.SelectedItems[0].Tag;				
				GBL_SvData.mStreamData[StreamNdx].mSvId = assignData.mSvId;
				GBL_SvData.mStreamData[StreamNdx].mDstMac = assignData.mDstMac;
				TryRemoveStreamDataFromSvIdListView(assignData);
				UpdateGui(0);
			}
		}
		
		void assignToStream1ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			AssignToStreamFromListView(0);
		}
		
		void assignToStream2ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			AssignToStreamFromListView(1);
		}
		
		void assignToStream3ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			AssignToStreamFromListView(2);
		}
		
		/// <summary>
		/// Sorts only when an item was added since the last call, so repeated GUI updates do not
		/// re-sort an unchanged list.
		/// </summary>
		void UpdateListView() {			
			if (mbListViewNeedsSort) {
				mbListViewNeedsSort = false;
				listViewSvIds.Sort();
				listViewSvIds.Invalidate();
				
			}
		}
		
		void SVchart_PostPaint(System.Object sender, System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs e)
		{
			// In second-cursor mode, draws a dashed vertical line at the stored first-cursor
			// sample on each chart area. It is drawn only when that sample is inside the visible X
			// range, or when the view has no scroll position.
			if (rbCursor2.Checked) {
				if (!Double.IsNaN(mCursorX)) {
					if (e.ChartElement is ChartArea) {
						var chart = (ChartArea)e.ChartElement;
						var scaleView = chart.AxisX.ScaleView;
						
						if (Double.IsNaN(scaleView.Position) || ((scaleView.Position <= mCursorX) && ((scaleView.Position + scaleView.Size) >= mCursorX))) {
							double xpos = chart.AxisX.ValueToPosition(mCursorX);
							mCursorTop.X = (float)xpos;
							mCursorBottom.X = (float)xpos;
							
							// Need to get pixel location of tick mark positioned at y axis maximum.
							double ypos = chart.AxisY.Maximum;
							// The top of the line is the Y maximum when that is positive;
							// otherwise it is the top edge of the chart area.
							if (ypos > 0) {
								mCursorTop.Y = (float)(chart.AxisY.ValueToPosition(ypos));
							}
							else {
								mCursorTop.Y = chart.Position.Y;
							}
							
							mCursorBottom.Y = (float)(chart.AxisY.ValueToPosition(chart.AxisY.Minimum));
							
							// ValueToPosition gives relative chart coordinates, so both end points
							// are converted to pixels before drawing.
							mCursorTop = e.ChartGraphics.GetAbsolutePoint(mCursorTop);
							mCursorBottom = e.ChartGraphics.GetAbsolutePoint(mCursorBottom);
							
							mCursorPen.Width = (float)chart.CursorX.LineWidth;
							mCursorPen.DashStyle = DashStyle.Dash;
							e.ChartGraphics.Graphics.DrawLine(mCursorPen, mCursorTop, mCursorBottom);
							
							// The unit drop-downs follow the top of the dashed line in their own
							// chart area.
							if (e.ChartElement == SVchart.ChartAreas[0]) {
								currentunits.Location = new Point(currentunits.Location.X, (int)mCursorTop.Y);
							}
							if (e.ChartElement == SVchart.ChartAreas[1]) {
								voltageunits.Location = new Point(voltageunits.Location.X, (int)mCursorTop.Y);
							}
						}
					}
				}
			}
		}
		
		void SVchart_CursorPositionChanging(Object sender, System.Windows.Forms.DataVisualization.Charting.CursorEventArgs e){

		}
		
		/// <summary>
		/// The phasor dialog, when open, follows every cursor move. In first-cursor mode the
		/// position is stored as the reference; in second-cursor mode the distance from that
		/// reference is shown in samples, milliseconds and degrees.
		/// </summary>
		void SVchart_CursorPositionChanged(Object sender, System.Windows.Forms.DataVisualization.Charting.CursorEventArgs e)
		{
			if (m_PhasorDlg != null) {
				m_PhasorDlg.SetCursorLoc((int)e.NewPosition);
			}
			
			if (rbCursor1.Checked) {
				mCursorX = e.NewPosition;
			}
			else {
				if (!Double.IsNaN(mCursorX)) {
					double DeltaSmpCount = e.NewPosition - mCursorX;
					
					double WaveformPeriodSeconds = 1.0 / mFrequencyHz;
					double SamplesPerWaveformCycle = 1;
					// 80 samples per cycle is assumed only at 50 or 60 Hz. At any other frequency
					// one sample counts as a full cycle.
					if ((mFrequencyHz == 60) || (mFrequencyHz == 50)) {
						SamplesPerWaveformCycle = 80;
					}
					
					double SamplePeriodSeconds = WaveformPeriodSeconds / SamplesPerWaveformCycle;
					
					double DeltaSeconds = DeltaSmpCount * SamplePeriodSeconds;
					
					// At 60 Hz a 20-sample delta gives (1/60)/80 s per sample, so 20 × 0.2083 ms =
					// 4.167 ms and 4.167 ms / 16.667 ms × 360 = 90 degrees.
					double DeltaDegrees = (DeltaSeconds / (1.0 / mFrequencyHz)) * 360;
					
					labelDeltaSmpCnt.Text = string.Format("{0}", Math.Abs(DeltaSmpCount));
					labelDeltaTime.Text = string.Format("{0:0.000}ms", Math.Abs(DeltaSeconds * 1000));
					labelDeltaDegrees.Text = string.Format("{0}", Math.Abs(DeltaDegrees));

				}
			}
		}
		
		/// <summary>
		/// Index 0, 1 and 2 select factors 1000, 1 and 0.001. With no selection (index -1) the
		/// factor is left unchanged.
		/// </summary>
		void currentunits_SelectionChangeCommitted(Object sender, EventArgs e){
			if(currentunits.SelectedIndex == 2){
				mCScaleFactor = 0.001;
			}
			else if(currentunits.SelectedIndex == 1){
				mCScaleFactor = 1;
			}
			else if(currentunits.SelectedIndex == 0){
				mCScaleFactor = 1000;
			}

			UpdateAllGui(false);

		}
		
		/// <summary>
		/// Unlike the current units, any index other than 1 or 2, including no selection, gives the
		/// factor 1000.
		/// </summary>
		void voltageunits_SelectionChangeCommitted(Object sender, EventArgs e){
			if(voltageunits.SelectedIndex == 2){
				mVScaleFactor = 0.001;
			}
			else if(voltageunits.SelectedIndex == 1){
				mVScaleFactor = 1;
			}
			else {
				mVScaleFactor = 1000;
			}
			
			UpdateAllGui(false);
		}
	}
}
