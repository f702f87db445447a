/*
 * Runs live GOOSE capture and turns native GOOSE records, captured or parsed from SCL, into
 * IECGOOSE objects; it also decides which rows each tab shows and handles the filter, sort and
 * merge actions on the tabs. runCapture picks a network device, opens a capture tab, enables
 * capture in GALDAVOMethods and starts two background workers. captureBWorker runs the native
 * capture entry point, while capServBW polls the native buffer, decodes each record through
 * DecodeParserGOOSEtoIECGOOSE and getDataSetInfo, and reports it to the UI thread. capServBW loops
 * while the form's GBLCAPTUREFLAG is set, and the decode clears the form's bFoundVLAN field when a
 * captured frame carries an out-of-range VLAN value. SetViewMode, the filter tab helpers, sorting
 * and merging all work on a tab's CustomDataGridView and its root rows, whose Tag holds the
 * IECGOOSE.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Globalization;

using Logging;

namespace RENRILIO
{
    public partial class RENRILIO : Form
    {
        //worker used to run the capture method in the background
        #region CaptureWorkers & functions

        private void captureBWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Any nonzero return from CaptureEntryPoint is treated as an error. The code is looked
            // up in ErrorCodeTable, so a known code shows its number and text and an unknown one
            // shows only the number. The catches cover a native library that cannot be found, one
            // that is not a loadable image (BadImageFormatException, for example a 32/64-bit
            // mismatch), and a missing entry point.
            try
            {
                // runCapture passes PcapNetworkDev as the worker argument, so the native capture
                // receives the chosen device name as a string.
                int error = GALDAVOMethods.CaptureEntryPoint(e.Argument.ToString());
                if (error != 0) //error code received
                {
                    errorCode ec = ErrorCodeTable.FindErrorCode(error);
                    if (ec != null) //we know what this error code is
                        MessageBox.Show("Error in Capture.\n\nError Code: " + ec.M_CodeNumber + ".\nErrorMessage:  " + ec.M_CodeString,
                            "Capture Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else //we don't know what this error code is so just display the number to user
                        MessageBox.Show("Error in Capture\n\nError Code: " + error + ".",
                            "Capture Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (DllNotFoundException)
            {
                MessageBox.Show(SISCOdllNotFoundMessage, "Dll Not Found.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (BadImageFormatException bife)
            {
                MessageBox.Show(bife.Message, "Error in dll.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (EntryPointNotFoundException)
            {
                // A missing capture entry point is only written to the console, and the user sees
                // no message box.
                Console.WriteLine("Capture Entry point not found");
            }
        }
        /// <summary>
        /// BackgroundWorker raises ProgressChanged on the thread that started the worker, here the
        /// UI thread, so CaptureFromNetwork is called on the form's thread. It is only called while
        /// GBLCAPTUREFLAG is still set; once a stop has cleared the flag, progress reports are
        /// ignored.
        /// </summary>
        private void captureBWorker_ProgressChanged(object sender,
            ProgressChangedEventArgs e)
        {
            if (GBLCAPTUREFLAG)
            {//if capture stop was not initiated, run the capture method again
                CaptureFromNetwork(null, null);
            }
        }
        /// <summary>
        /// Consumer loop for the native capture buffer. It reads one record at a time, decodes it,
        /// hands it to the UI thread and then frees its slot, until GBLCAPTUREFLAG is cleared. It
        /// then turns native capture off with setGBL_ENABLECAPTURE(0), the counterpart of the
        /// setGBL_ENABLECAPTURE(1) in runCapture. The argument is the capture tab's grid; it is not
        /// used here but is forwarded in every CapServInfo for the progress handler.
        /// </summary>
        private void capServBW_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            CustomDataGridView captureDGV = (CustomDataGridView)e.Argument;

            CapServInfo capServInfo;
            // This one-element array is passed to readCapturedGOOSE, and its first element is then
            // handed to removeGOOSEFromBuffer. It therefore carries the buffer index of the record
            // just read from one call to the next.
            int[] indexToRemove = new int[1];

            try
            {
                while (GBLCAPTUREFLAG)
                {
                    // IntPtr.Zero means no record is waiting. The else branch then sleeps 20 ms
                    // before polling again, so an idle buffer is polled about 50 times a second
                    // rather than in a busy spin.
                    IntPtr pgoosePtr = GALDAVOMethods.readCapturedGOOSE(indexToRemove); //reads the "index" of the GOOSE to read

                    //if there is a new GOOSE pointer to be read
                    if (pgoosePtr != IntPtr.Zero)
                    {
                        // Decoding copies the record into managed memory: PtrToStructure copies
                        // the struct and PtrToStringAnsi builds managed strings. This is why the
                        // buffer slot can be removed after this call while the IECGOOSE keeps its
                        // values.
                        IECGOOSE newIECGooseObj = DecodeParserGOOSEtoIECGOOSE(pgoosePtr, true);
                        // A captured member counts as verified when its value text does not
                        // contain "Not". Values containing that substring stay unverified.
                        // Contains would throw on a null M_Value, but the decode has already
                        // replaced null and empty values with NOT_FOUND.
                        foreach (IECGOOSEInfoMember member in newIECGooseObj.M_gooseIEDMembers)
                            if (!member.M_Value.Contains("Not"))
                                member.M_isVerified = true;
                        foreach (IECGOOSEInfoMember member in newIECGooseObj.M_gooseAttributeMembers)
                            if (!member.M_Value.Contains("Not"))
                                member.M_isVerified = true;

                        // Setting M_dataSource to CAPTUREString is what makes SetViewMode apply
                        // the capture row rules to this GOOSE.
                        newIECGooseObj.M_dataSource = CAPTUREString;
                        newIECGooseObj.m_bRecalculateHash = true;
                        capServInfo = new CapServInfo(); //one per report: the UI thread reads it later
                        capServInfo.M_DGV = captureDGV;
                        capServInfo.M_GOOSE = newIECGooseObj;

                        // The removal below comes after this call, so a buffer slot is freed only
                        // once its decoded copy has been queued for the UI thread.
                        worker.ReportProgress(0, capServInfo); //doesn't use percentages

                        //try to remove the GOOSE from the buffer
                        try
                        {
                            // An AccessViolationException from the native removal is reported to
                            // the console and the user, and the loop keeps polling.
                            GALDAVOMethods.removeGOOSEFromBuffer(indexToRemove[0]);
                        }
                        catch (AccessViolationException)
                        {
                            Console.WriteLine("Error in Capture when removing from buffer.");
                            MessageBox.Show("Error in Capture when removing from buffer.");
                        }
                    }
                    else
                    {
                        Thread.Sleep(20);
                    }
                }
                // Reached only when the loop ends because GBLCAPTUREFLAG was cleared, at which
                // point native capture is switched off.
                GALDAVOMethods.setGBL_ENABLECAPTURE(0);
            }
            catch (DllNotFoundException)
            {
                MessageBox.Show(SISCOdllNotFoundMessage, "Dll Not Found.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (BadImageFormatException bife)
            {
                MessageBox.Show(bife.Message, "Error in dll.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Builds a managed IECGOOSE from one native ParserGOOSE record, for captured frames
        /// (isCapture true) and SCL entries (false). Fields a source cannot supply get
        /// NOT_APPLICABLE or NOT_AVAILABLE. At the end, every info member still null or empty is
        /// set to NOT_FOUND. For a captured frame, an out-of-range VLAN ID or priority also clears
        /// bFoundVLAN.
        /// </summary>
        private unsafe IECGOOSE DecodeParserGOOSEtoIECGOOSE(IntPtr pgoosePtr, bool isCapture)
        {
            // PtrToStructure copies the native record into a managed ParserGOOSE. Its pointer
            // fields still point into native memory and are read through Marshal below.
            ParserGOOSE go = (ParserGOOSE)Marshal.PtrToStructure(pgoosePtr, typeof(ParserGOOSE));
            IECGOOSE goose = new IECGOOSE();

            // these values are filled for both sources (capture and scl)
            byte[] b = new byte[6];
            
            //copy over the GOOSE MAC Address
            try
            {
                // Marshal.Copy reads exactly 6 bytes from the native MAC pointer, and
                // BitConverter.ToString formats them as hyphen-separated upper-case hex. For
                // example, bytes 01 0C CD 01 00 01 become "01-0C-CD-01-00-01".
                Marshal.Copy(go.GOOSEMAC, b, 0, b.Length);
                goose.M_GOOSEMAC.M_Value = BitConverter.ToString(b);
            }
            catch (InvalidCastException)
            {
                Console.WriteLine("invalid cast of GOOSE MAC Address.");
                goose.M_GOOSEMAC.M_Value = RENRILIO.NOT_FOUND;
            }

            //copy over the IED MAC Address
            if (isCapture)
            {
                try
                {
                    b = new byte[6];
                    Marshal.Copy(go.iedmac, b, 0, b.Length);
                    goose.M_IEDMAC.M_Value = BitConverter.ToString(b);
                }
                catch (InvalidCastException)
                {
                    Console.WriteLine("invalid cast of IED MAC Address.");
                    goose.M_IEDMAC.M_Value = RENRILIO.NOT_FOUND;
                }
                //retrieve info that only shows up on capture
                goose.M_CBNAME.M_Value = NOT_APPLICABLE;
                goose.M_IEDIP.M_Value = NOT_APPLICABLE;
                goose.M_DATASETNAME.M_Value = NOT_APPLICABLE;
                goose.M_IEDNAME.M_Value = NOT_APPLICABLE;
                // Convert.ToBoolean turns any nonzero flag into "True" and zero into "False", so
                // the test and needs-commissioning rows always hold a value for captures.
                goose.M_Test.M_Value = (Convert.ToBoolean(go.test).ToString());
                goose.M_NeedCommiss.M_Value = (Convert.ToBoolean(go.needsComm).ToString());
            }
            else //is a full view
            {
                // SCL entries have no sending MAC, test or needs-commissioning state, so these
                // become NOT_AVAILABLE. The control block, IP, data set and IED names are read as
                // native ANSI strings. PtrToStringAnsi returns null for a null pointer, and
                // wrapping that in a StringBuilder yields an empty string, which the final loops
                // map to NOT_FOUND.
                goose.M_IEDMAC.M_Value = NOT_AVAILABLE;
                goose.M_CBNAME.M_Value = new StringBuilder(Marshal.PtrToStringAnsi(go.cbName)).ToString();
                goose.M_IEDIP.M_Value = new StringBuilder(Marshal.PtrToStringAnsi(go.iedip)).ToString();
                goose.M_DATASETNAME.M_Value = new StringBuilder(Marshal.PtrToStringAnsi(go.datasetName)).ToString();
                goose.M_IEDNAME.M_Value = new StringBuilder(Marshal.PtrToStringAnsi(go.iedName)).ToString();
                goose.M_Test.M_Value = NOT_AVAILABLE;
                goose.M_NeedCommiss.M_Value = NOT_AVAILABLE;
            }

            // When the SCL file has bad Gocb APPID or GSE apID, it will cause the program to crash.
            // Testing for NULL is required because not all IEDs or SCL files state app IDs.
            goose.M_APPID.M_Value = ConvertAttributeStringToHex(go.APPID.ToString(), "X4");
            // The control block reference, description, data set reference, GOOSE ID and IED/LD
            // name are filled for both sources, each going through the same StringBuilder wrapper,
            // so a null pointer gives an empty string rather than null.
            goose.M_CBFULLNAME.M_Value = new StringBuilder(Marshal.PtrToStringAnsi(go.gcRef)).ToString();
            goose.M_Description.M_Value = new StringBuilder(Marshal.PtrToStringAnsi(go.description)).ToString();
            // An empty description is replaced right away with NOT_APPLICABLE for captures and
            // NOT_FOUND for SCL. This happens before the general NOT_FOUND pass, so captures show
            // the different placeholder.
            if (goose.M_Description.M_Value == null || goose.M_Description.M_Value == "")
            {
                if (isCapture)
                    goose.M_Description.M_Value = NOT_APPLICABLE;
                else
                {
                    goose.M_Description.M_Value = NOT_FOUND;
                }
            }
            goose.M_DATASETFULLNAME.M_Value = new StringBuilder(Marshal.PtrToStringAnsi(go.datasetRef)).ToString();
            goose.M_GOID.M_Value = new StringBuilder(Marshal.PtrToStringAnsi(go.appID)).ToString();
            goose.M_ConfigRev.M_Value = go.confRev.ToString();
            // For SCL entries these overwrite the NOT_AVAILABLE set above when the flag is exactly
            // 1. For captures they restate what Convert.ToBoolean already gave.
            if (go.test == 1)
                goose.M_Test.M_Value = true.ToString();
            if (go.needsComm == 1)
                goose.M_NeedCommiss.M_Value = true.ToString();
            goose.M_IEDNAMEAndLDNAME.M_Value = new StringBuilder(Marshal.PtrToStringAnsi(go.iedNameAndLdName)).ToString();

            // VLAN ID
            if (go.VLANID > 4095)
            {
                // A VLAN ID has 12 bits, so anything above 4095 is shown as NOT_FOUND, and for a
                // capture the shared bFoundVLAN field is also cleared. Valid IDs are shown as
                // decimal plus three hex digits, so 100 gives "100 (0x064)".
                goose.M_VLANID.M_Value = NOT_FOUND;
                if (isCapture)
                    bFoundVLAN = false;
            }
            else
                goose.M_VLANID.M_Value = ConvertAttributeStringToHex(go.VLANID.ToString(), "X3");

            // VLAN PRI can be 0-7
            if (go.VLANPRI > 7)
            {
                // Handled like the VLAN ID: an out-of-range priority becomes NOT_FOUND and, on
                // capture, clears bFoundVLAN. A priority in range is shown in plain decimal.
                goose.M_VLANPRIORITY.M_Value = NOT_FOUND;
                if (isCapture)
                    bFoundVLAN = false;
            }
            else
                goose.M_VLANPRIORITY.M_Value = go.VLANPRI.ToString();

            //dataset
            DATA* gooseDataSet = (DATA*)go.DataSet.ToPointer();
            // go.DataSet is read as a native array of NumInDataSet DATA entries. getDataSetInfo
            // appends the decoded members to goose.M_DataSet and recurses into structures.
            getDataSetInfo(gooseDataSet, go.NumInDataSet, goose.M_DataSet, isCapture);

            // These loops run after every field has been set, so any field still null or empty,
            // whichever branch left it that way, ends up as NOT_FOUND.
            foreach (IECGOOSEInfoMember iecinfo in goose.M_gooseIEDMembers)
            {
                if (iecinfo.M_Value == null)
                    iecinfo.M_Value = NOT_FOUND;
                else if (iecinfo.M_Value == "")
                    iecinfo.M_Value = NOT_FOUND;
            }
            foreach (IECGOOSEInfoMember iecinfo in goose.M_gooseAttributeMembers)
            {
                if (iecinfo.M_Value == null)
                    iecinfo.M_Value = NOT_FOUND;
                else if (iecinfo.M_Value == "")
                    iecinfo.M_Value = NOT_FOUND;
            }
            return goose;
        }
        /// <summary>
        /// Formats a decimal integer string as "value (0xHEX)", using HexFormat for the hex part.
        /// For example, "4097" with "X4" gives "4097 (0x1001)" and "100" with "X3" gives "100
        /// (0x064)". Null or empty input returns NOT_FOUND, and so does text that Convert.ToInt32
        /// rejects or that overflows Int32, through the catch.
        /// </summary>
        public static string ConvertAttributeStringToHex(string IntValueStr, string HexFormat)
        {
            string s = RENRILIO.NOT_FOUND;

            try
            {
                if (!string.IsNullOrEmpty(IntValueStr))
                {
                    Int32 Value = Convert.ToInt32(IntValueStr);
                    s = Value.ToString() + " (0x" + Value.ToString(HexFormat) + ")";
                }
            }
            catch (System.Exception)
            {
                s = RENRILIO.NOT_FOUND;
            }

            return s;
        }
        /// <summary>
        /// Parses a bare hex string into its decimal text, so "1A" gives "26". AllowHexSpecifier
        /// accepts no "0x" prefix, so "0x1A" fails and returns NOT_FOUND, as does null or empty
        /// input. Eight digits are read as a signed 32-bit value, so "FFFFFFFF" gives "-1".
        /// </summary>
        public static string ConvertHexStrToIntStr(string HexValueStr)
        {
            string s = RENRILIO.NOT_FOUND;
            try
            {
                if (!string.IsNullOrEmpty(HexValueStr))
                {
                    s = Int32.Parse(HexValueStr, System.Globalization.NumberStyles.AllowHexSpecifier).ToString();
                }
            }
            catch (System.Exception)
            {
                s = RENRILIO.NOT_FOUND;
            }
            return s;
        }

        /// <summary>
        /// Chooses the capture device and starts a capture. With no devices it reports an error.
        /// With exactly one it uses it. With several it keeps PcapNetworkDev if that device is
        /// still in the list, otherwise it shows DeviceForm and checks PcapNetworkDev again
        /// afterwards. When no device results, CaptureFromNetwork is called after the message.
        /// </summary>
        private void runCapture()
        {
            if (FindNetworkDevice.NetworkDevicesForWinPcap.Count != 0)
            {
                if (FindNetworkDevice.NetworkDevicesForWinPcap.Count > 1)
                { //more than one network device found
                    // Testing Contains as well as null means that a previously set device which no
                    // longer appears in the list forces a new choice.
                    if (PcapNetworkDev == null || !FindNetworkDevice.NetworkDevicesForWinPcap.Contains(PcapNetworkDev))
                    { //network device hasn't been set or it is set to something that doesn't exist
                        DeviceForm df = new DeviceForm(this);
                        df.ShowDialog();
                    }
                    else
                    {
                        //continue using networkDevice that was set
                    }

                }
                else
                { //only one network device found. This is the result for 99% of users.
                    PcapNetworkDev = FindNetworkDevice.NetworkDevicesForWinPcap[0];
                }

                // PcapNetworkDev is still null here if nothing set it, including after the
                // DeviceForm dialog.
                if (PcapNetworkDev != null)
                {
                    try
                    {
                        // AddNewTab is relied on to select the new tab, because the following
                        // lines and the capServBW argument all read SelectedTab.
                        AddNewTab(CAPTUREString, CAPTUREString);
                        this.RENRILIOTabControl.SelectedTab.ToolTipText = "Captured: " + System.DateTime.Now.ToString();
                        this.RENRILIOTabControl.SelectedTab.ContextMenuStrip = TabMenuStrip;

                        // Native capture is enabled and its buffer initialised before either
                        // worker starts, so the buffer exists before capServBW first polls it.
                        GALDAVOMethods.setGBL_ENABLECAPTURE(1);
                        GALDAVOMethods.initCaptureCircularBuffer();

                        // captureBWorker gets the device name and runs the native capture, while
                        // capServBW gets the new tab's grid and feeds decoded GOOSEs to it through
                        // progress reports. Both workers must be idle, because RunWorkerAsync
                        // throws InvalidOperationException on a busy worker.
                        captureBWorker.RunWorkerAsync(PcapNetworkDev);
                        capServBW.RunWorkerAsync(((CustomTabPage)RENRILIOTabControl.SelectedTab).M_DataGridView);

                        if (!bNotifiedUserOnceVLANMissing && !m_bBypassTestSetConnection)
                        { //set to run only when user has not been notified that no VLANID was found and when currently not testing VLANID
                            capUDPVlanBW.RunWorkerAsync();
                        }
                    }
                    catch (DllNotFoundException)
                    {
                        MessageBox.Show(SISCOdllNotFoundMessage, "Dll Not Found.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (BadImageFormatException bife)
                    {
                        MessageBox.Show(bife.Message, "Error in dll.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    UpdateStatusStrip("Capture Cancelled.");
                    MessageBox.Show("Capture Cancelled.", "Network Device Not Found.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    CaptureFromNetwork(null, null);
                }
            }
            else
            {
                MessageBox.Show("Unable to capture.  No network device found.", "Capture Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CaptureFromNetwork(null, null);
            }
        }
        /// <summary>
        /// Walks NumInDataSet native DATA entries and appends one IECGOOSEDataMember to dataSet for
        /// each recognised typeCode. Unrecognised codes are only logged, so dataSet can end up with
        /// fewer members than NumInDataSet, and a zero or negative count adds nothing. Capture
        /// values go to M_CaptureValue and SCL values to M_SCLValue, each wrapped as "  (value)". A
        /// NullReferenceException in one entry is logged and the loop moves on to the next.
        /// </summary>
        private unsafe void getDataSetInfo(DATA* pgooseDataSet, int NumInDataSet, List<IECGOOSEDataMember> dataSet, bool isCapture)
        {
            for (int i = 0; i < NumInDataSet; i++)
            {
                switch (pgooseDataSet[i].typeCode)
                {
                    case ((int)SCL_DATA_ENUM.SCL_BOOL):
                        {
                            try
                            {
                                // The member is added before the native read, so if the read
                                // throws, the entry stays in the list without a value. A capture
                                // appends the struct's Value, and an SCL entry appends its
                                // stringValue text.
                                dataSet.Add(new IECGOOSEDataMember((int)SCL_DATA_ENUM.SCL_BOOL, "BOOLEAN", null, null, null, isCapture));
                                RT_BOOL* rtbp = (RT_BOOL*)pgooseDataSet[i].data.ToPointer();
                                if (isCapture)
                                    dataSet[dataSet.Count - 1].M_CaptureValue += "  (" + (*rtbp).Value + ")";
                                else
                                {
                                    String _stringValue = new StringBuilder(Marshal.PtrToStringAnsi((*rtbp).stringValue)).ToString();
                                    dataSet[dataSet.Count - 1].M_SCLValue += "  (" + _stringValue + ")";
                                }
                            }
                            catch (NullReferenceException)
                            {
                                Console.WriteLine("Null Ref while getting DataSet: BOOL");
                            }
                            break;
                        }
                    case ((int)SCL_DATA_ENUM.SCL_DOUBLE_INDICATION):
                        {
                            try
                            {
                                dataSet.Add(new IECGOOSEDataMember((int)SCL_DATA_ENUM.SCL_DOUBLE_INDICATION, "DOUBLE INDICATION", null, null, null, isCapture));
                                // A double indication arrives as text of two digit characters. For
                                // a capture, the second character becomes "BOOLEAN X1" and the
                                // first becomes "BOOLEAN 1X", so "10" gives X1 False and 1X True.
                                // An SCL entry gets the whole text on both sub-rows.
                                INFO* rtinfo = (INFO*)pgooseDataSet[i].data.ToPointer();
                                String valueString = new StringBuilder(Marshal.PtrToStringAnsi((*rtinfo).val)).ToString();
                                if (isCapture)
                                {
                                    String binaryX1 = valueString[1].ToString();
                                    String binary1X = valueString[0].ToString();
                                    dataSet[dataSet.Count - 1].M_DataList.Add(
                                        new IECGOOSEDataMember((int)SCL_DATA_ENUM.SCL_BOOL, "BOOLEAN X1", null, "  (" + Convert.ToBoolean(Convert.ToInt32(binaryX1)) + ")", null, isCapture)
                                        );
                                    dataSet[dataSet.Count - 1].M_DataList.Add(
                                        new IECGOOSEDataMember((int)SCL_DATA_ENUM.SCL_BOOL, "BOOLEAN 1X", null, "  (" + Convert.ToBoolean(Convert.ToInt32(binary1X)) + ")", null, isCapture)
                                        );
                                }
                                else
                                {
                                    dataSet[dataSet.Count - 1].M_DataList.Add(
                                        new IECGOOSEDataMember((int)SCL_DATA_ENUM.SCL_BOOL, "BOOLEAN X1", "  (" + valueString + ")", null, null, isCapture)
                                        );
                                    dataSet[dataSet.Count - 1].M_DataList.Add(
                                        new IECGOOSEDataMember((int)SCL_DATA_ENUM.SCL_BOOL, "BOOLEAN 1X", "  (" + valueString + ")", null, null, isCapture)
                                        );
                                }
                            }
                            catch (NullReferenceException)
                            {
                                Console.WriteLine("Null Ref while getting DataSet: DI");
                            }
                            break;
                        }
                    case ((int)SCL_DATA_ENUM.SCL_BIT_STRING):
                        {
                            try
                            {
                                String captureValue = null;
                                dataSet.Add(new IECGOOSEDataMember((int)SCL_DATA_ENUM.SCL_BIT_STRING, "BITSTRING", null, null, null, isCapture));
                                INFO* rtinfo = (INFO*)pgooseDataSet[i].data.ToPointer();
                                // The bit string arrives already as text and is shown as-is.
                                // Unlike the BOOL case, this assigns the value rather than
                                // appending to it.
                                captureValue = new StringBuilder(Marshal.PtrToStringAnsi((*rtinfo).val)).ToString();
                                if (isCapture)
                                    dataSet[dataSet.Count - 1].M_CaptureValue = "  (" + captureValue + ")";
                                else
                                    dataSet[dataSet.Count - 1].M_SCLValue = "  (" + captureValue + ")";
                            }
                            catch (NullReferenceException)
                            {
                                Console.WriteLine("Null Ref while getting DataSet: RT_BIT_STRING");
                            }
                            break;
                        }
                    // These three types share one path that reads a name string and a value string
                    // from an INFO record. The member is constructed with the placeholder name
                    // before the native read, and M_Name is overwritten only after both strings
                    // have been read.
                    case ((int)SCL_DATA_ENUM.SCL_INT8):
                    case ((int)SCL_DATA_ENUM.SCL_INT32):
                    case ((int)SCL_DATA_ENUM.SCL_TIMESTAMP):
                        {
                            try
                            {
                                String nameString = "Error Reading Name";
                                String captureValue = "Error Reading Value";
                                dataSet.Add(new IECGOOSEDataMember(pgooseDataSet[i].typeCode, nameString, null, null, null,
                                    isCapture));
                                INFO* rtinfo = (INFO*)pgooseDataSet[i].data.ToPointer();
                                nameString = new StringBuilder(Marshal.PtrToStringAnsi((*rtinfo).name)).ToString();
                                captureValue = new StringBuilder(Marshal.PtrToStringAnsi((*rtinfo).val)).ToString();

                                dataSet[dataSet.Count - 1].M_Name = nameString;
                                if (isCapture)
                                    dataSet[dataSet.Count - 1].M_CaptureValue = "  (" + captureValue + ")";
                                else
                                    dataSet[dataSet.Count - 1].M_SCLValue = "  (" + captureValue + ")";
                            }
                            catch (NullReferenceException)
                            {
                                Console.WriteLine("Null Ref while getting DataSet: Other");
                            }
                            break;
                        }
                    // The struct member is built first, and its children are decoded recursively
                    // from the nested DATA array into its own M_DataList before it is added.
                    // Failures inside the children are caught by the nested call, but if reading
                    // the STRUCT record itself throws, the member is left out entirely.
                    case ((int)SCL_DATA_ENUM.SCL_STRUCT):
                        {
                            try
                            {
                                IECGOOSEDataMember igidm = new IECGOOSEDataMember((int)SCL_DATA_ENUM.SCL_STRUCT,
                                    "STRUCT", null, null, null, isCapture);

                                STRUCT* structure = (STRUCT*)pgooseDataSet[i].data.ToPointer();
                                DATA* gooseDataSet = (DATA*)(*structure).dataSet.ToPointer();
                                getDataSetInfo(gooseDataSet, (*structure).NumInDataSet, igidm.M_DataList, isCapture);
                                dataSet.Add(igidm);
                            }
                            catch (NullReferenceException)
                            {
                                Console.WriteLine("Null Ref while getting DataSet: Struct");
                            }
                            break;
                        }
                    default:
                        {
                            Console.WriteLine("Data Type not recognized.");
                            break;
                        }
                }
            }
        }

        #endregion CaptureWorkers

        #region ViewModeFunctions
        /// <summary>
        /// Marks every info row in both member lists as shown. SetViewMode calls this first, so
        /// each mode starts with all rows visible and only hides rows. Data set rows are not
        /// touched here.
        /// </summary>
        private void ResetViewMode(IECGOOSE goose)
        {
            foreach (IECGOOSEInfoMember iecinfo in goose.M_gooseIEDMembers)
            {
                iecinfo.M_bShowMyRow = true;
            }
            foreach (IECGOOSEInfoMember iecinfo in goose.M_gooseAttributeMembers)
            {
                iecinfo.M_bShowMyRow = true;
            }
        }
        /// <summary>
        /// Decides which info rows of a GOOSE are shown, based on M_dataSource and m_bFullView.
        /// Capture hides the IED name, IP, control block name, description and data set name rows,
        /// and in the short view also the addressing, ID, flag and revision rows. SCL hides the IED
        /// MAC and needs-commissioning rows, plus more in the short view. Compare shows only
        /// non-empty rows, marked with NotEqualImage. Any other source leaves all rows shown.
        /// </summary>
        private void SetViewMode(IECGOOSE goose)
        {
            ResetViewMode(goose);

            switch (goose.M_dataSource)
            {
                case CAPTUREString:
                    goose.M_IEDNAME.M_bShowMyRow = false;
                    goose.M_IEDIP.M_bShowMyRow = false;
                    goose.M_CBNAME.M_bShowMyRow = false;
                    goose.M_Description.M_bShowMyRow = false;
                    goose.M_DATASETNAME.M_bShowMyRow = false;
                    if (!m_bFullView)
                    {
                        goose.M_IEDMAC.M_bShowMyRow = false;
                        goose.M_VLANID.M_bShowMyRow = false;
                        goose.M_VLANPRIORITY.M_bShowMyRow = false;
                        goose.M_GOID.M_bShowMyRow = false;
                        goose.M_Test.M_bShowMyRow = false;
                        goose.M_ConfigRev.M_bShowMyRow = false;
                        goose.M_NeedCommiss.M_bShowMyRow = false;
                    }
                    break;
                case SCLString:
                    goose.M_IEDMAC.M_bShowMyRow = false;
                    goose.M_NeedCommiss.M_bShowMyRow = false;
                    if (!m_bFullView)
                    {
                        goose.M_IEDNAMEAndLDNAME.M_bShowMyRow = false;
                        goose.M_IEDIP.M_bShowMyRow = false;
                        goose.M_CBFULLNAME.M_bShowMyRow = false;
                        goose.M_Description.M_bShowMyRow = false;
                        goose.M_VLANID.M_bShowMyRow = false;
                        goose.M_VLANPRIORITY.M_bShowMyRow = false;
                        goose.M_GOID.M_bShowMyRow = false;
                        goose.M_DATASETFULLNAME.M_bShowMyRow = false;
                        goose.M_ConfigRev.M_bShowMyRow = false;

                    }
                    break;
                case COMPAREString:
                    // In a compare GOOSE, a non-empty info value counts as a difference, so its
                    // tree cell gets NotEqualImage, while rows with empty values are hidden. This
                    // requires M_DGVRow to be set and its first cell to be a treeCell, otherwise
                    // the cast throws.
                    foreach (IECGOOSEInfoMember iecinfo in goose.M_gooseIEDMembers)
                    {
                        if (iecinfo.M_Value == null || iecinfo.M_Value == "")
                        {
                            iecinfo.M_bShowMyRow = false;
                        }
                        else
                        {
                            ((treeCell)iecinfo.M_DGVRow.Cells[0]).m_ImageName = NotEqualImage;
                        }
                    }
                    foreach (IECGOOSEInfoMember iecinfo in goose.M_gooseAttributeMembers)
                    {
                        if (iecinfo.M_Value == null || iecinfo.M_Value == "")
                        {
                            iecinfo.M_bShowMyRow = false;
                        }
                        else
                        {
                            ((treeCell)iecinfo.M_DGVRow.Cells[0]).m_ImageName = NotEqualImage;
                        }
                    }
                    // Data set rows are shown only when SetCompareDataSetViewMode finds a
                    // difference somewhere in the tree. In that case, the M_Parent of the first
                    // member's row also gets NotEqualImage. An empty data set makes the helper
                    // return false, so no rows are shown. Only the top-level member rows have
                    // M_bShowMe set here.
                    bool isDSShown = true;
                    if (SetCompareDataSetViewMode(goose.M_DataSet) && goose.M_DataSet.Count > 0)
                    {
                        CustomDataGridViewRow root = goose.M_DataSet[0].M_DGVRow.M_Parent;

                        if (root != null)
                            ((treeCell)root.Cells[0]).m_ImageName = NotEqualImage;

                    }
                    else
                        isDSShown = false;
                    foreach (IECGOOSEDataMember igdm in goose.M_DataSet)
                    {

                        igdm.M_DGVRow.M_bShowMe = isDSShown;
                    }

                    break;
            }
        }
        /// <summary>
        /// Recursively marks the data set members that differ in a compare. A member is flagged
        /// when its type is SCL_NOT_FOUND or when any member in its M_DataList is flagged, and each
        /// flagged member's tree cell gets NotEqualImage. Returns true if any member at this level
        /// was flagged. For example, a STRUCT with one SCL_NOT_FOUND child flags the child, then
        /// the STRUCT, and returns true to its caller. Every member is visited, with no early exit.
        /// </summary>
        private bool SetCompareDataSetViewMode(List<IECGOOSEDataMember> DS)
        {
            bool retVal = false;
            bool foundDif = false;
            IECGOOSEDataMember igdm = null;
            for (int index = 0; index < DS.Count; index++)
            {
                foundDif = false;
                igdm = DS[index];
                if (igdm.M_DataList != null)
                {
                    if (SetCompareDataSetViewMode(igdm.M_DataList))
                    {
                        foundDif = true;
                    }
                }
                if (igdm.M_EnumDataType == (int)SCL_DATA_ENUM.SCL_NOT_FOUND)
                {
                    foundDif = true;
                }
                if (foundDif)
                {
                    ((treeCell)igdm.M_DGVRow.Cells[0]).m_ImageName = NotEqualImage;
                    retVal = true;

                }
            }
            return retVal;
        }
        #endregion ViewModeFunctions

        #region OtherEvents
        /// <summary>
        /// The device list is filled before DeviceForm is shown. The status text compares device
        /// names with string !=, which tests value equality, so picking the same device again
        /// reports "not changed".
        /// </summary>
        private void SetNetworkDevClick(object sender, EventArgs e)
        {
            String prevDev = PcapNetworkDev;
            FindNetworkDevice.findNetworkDevices();//the list is only filled the first time
            DeviceForm df = new DeviceForm(this);
            df.ShowDialog();

            if (prevDev != PcapNetworkDev)
                UpdateStatusStrip("Network Device Set.");
            else
                UpdateStatusStrip("Network Device not changed.");
        }
        /// <summary>
        /// Copies the GOOSEs behind the selected cells into the filter tab. Once Lock(500)
        /// succeeds, every exit must call UnLock, including the early return when the selected tab
        /// is the filter tab itself. copyIECGOOSE gives the filter tab its own objects, and when
        /// m_bDeleteWhenAddToFilter is set, the source GOOSE's root row is deleted afterwards.
        /// </summary>
        private void AddToCaptureGOOSEFilter(object sender, EventArgs e)
        {
            if (!Lock(500))
            {
                MessageBox.Show("Cannot Add to FILTER List at this time.  The List is busy.", "List Locked.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {

                // The source tab is saved before GetFilterTabDGV runs, because creating the filter
                // tab selects it; SelectTab below switches back to the source.
                CustomTabPage srcTab = (CustomTabPage)RENRILIOTabControl.SelectedTab;
                CustomDataGridView srcDGV = srcTab.M_DataGridView;

                CustomDataGridView destDGV = GetFilterTabDGV(true);

                if (destDGV == srcDGV)
                { // destination Tab is source tab
                    UnLock();
                    return;
                }
                RENRILIOTabControl.SelectTab(srcTab);//preventing dgv problems

                IECGOOSE newGoose = null;
                IECGOOSE goose = null;
                CustomDataGridViewRow srcRow = null;
                List<IECGOOSE> added = new List<IECGOOSE>();
                // Several selected cells can map to one GOOSE through GetGOOSEFromRow, and the
                // added list ensures each GOOSE is handled only once. GOOSEs whose m_Status
                // includes NO_FILTER are skipped, logged with their m_DisableReason, and noted in
                // the status strip.
                foreach (DataGridViewCell dgvCell in srcDGV.SelectedCells)
                {
                    srcRow = (CustomDataGridViewRow)dgvCell.OwningRow;
                    goose = GetGOOSEFromRow(srcRow);
                    if (added.Contains(goose))
                        continue;
                    added.Add(goose);

                    if ((goose.m_Status & GOOSE_STATUS_PERMISSION.NO_FILTER) == GOOSE_STATUS_PERMISSION.NO_FILTER)
                    {
                        m_Log.LogMsg(LogLvl.Information, string.Format("GOOSE (with CBFullName = <{0}>) could not be added to the '{1}' tab because:  {2}.", goose.M_CBFULLNAME.M_Value,FILTER_TAB_NAME ,goose.m_DisableReason));
                        UpdateStatusStrip(string.Format("Some GOOSEs could not be added to the {0} tab.  See the log for more details.", FILTER_TAB_NAME));
                        continue;
                    }
                    newGoose = new IECGOOSE();

                    newGoose.copyIECGOOSE(goose, true);

                    Populate(newGoose, destDGV);

                    // Deletion always goes through the root row, so the whole GOOSE is removed
                    // even when only a child cell was selected.
                    if (m_bDeleteWhenAddToFilter)
                    {
                        if (srcRow.M_IsRoot)
                            DeleteThis(srcDGV, srcRow);
                        else
                            DeleteThis(srcDGV, srcRow.M_Root);
                    }
                }
                UnLock();
            }
        }
        /// <summary>
        /// Finds the filter tab by its Name, FILTER_TAB_NAME. When none exists and CreateIfNotFound
        /// is true, it creates one through AddNewTab and reads the new grid from SelectedTab, so
        /// the selection changes. With CreateIfNotFound false, the result can be null. Every page
        /// is cast to CustomTabPage, so any other TabPage type throws InvalidCastException.
        /// </summary>
        private CustomDataGridView GetFilterTabDGV(bool CreateIfNotFound)
        {

            CustomDataGridView resultDGV = null;
            foreach (CustomTabPage tp in RENRILIOTabControl.TabPages)
            {
                if (tp.Name == FILTER_TAB_NAME)
                {
                    resultDGV = tp.M_DataGridView;
                    break;
                }
            }

            if (resultDGV == null && CreateIfNotFound == true)
            {
                AddNewTab(FILTER_TAB_NAME, FILTER_TAB_NAME);
                this.RENRILIOTabControl.SelectedTab.ToolTipText = "The GOOSE messages in this tab determine whether or not a new GOOSE is added to the Capture tabs.";
                this.RENRILIOTabControl.SelectedTab.ContextMenuStrip = TabMenuStrip;
                resultDGV = ((CustomTabPage)RENRILIOTabControl.SelectedTab).M_DataGridView;
            }

            return resultDGV;
        }
        /// <summary>
        /// Decides whether a new GOOSE may enter a capture tab by looking up goose.GetHash() in the
        /// filter tab's m_HashTable. With no filter tab, the GOOSE is always added. With
        /// m_bFilterAllowUpdate set, the filter acts as an allow list, so only GOOSEs already in it
        /// are added; otherwise it acts as a block list and keeps them out. For example, if the
        /// filter holds hash H, a GOOSE with hash H is added only when m_bFilterAllowUpdate is
        /// true.
        /// </summary>
        private bool CheckFilterToAddGOOSE(IECGOOSE goose)
        {
            bool bAddGooseToTab = true;
            bool bFilterContainsThisKey = false;
            CustomDataGridView dgv = GetFilterTabDGV(false);

            if (dgv != null)
            {
                bFilterContainsThisKey = dgv.m_HashTable.ContainsKey(goose.GetHash());
                if (m_bFilterAllowUpdate == true) //Allow Update is checked on the dialog Box
                {
                    if (!bFilterContainsThisKey)
                    {
                        bAddGooseToTab = false;
                    }
                }
                else
                { //Allow Update was not checked on the dialog form or not set via bool in Options Dialog Menu
                    if (bFilterContainsThisKey)
                    {
                        bAddGooseToTab = false;
                    }
                }
            }

            return bAddGooseToTab;
        }
        #endregion OtherEvents

        #region SortFunctions and Events
        /// <summary>
        /// Builds a one-key sort from the clicked header and re-renders through SortFormDisposed.
        /// The key is the column's current order tag followed by a column name, for example the tag
        /// plus CAPTUREString for column 0. The tag is then flipped, so the next click on that
        /// column uses the other order. A click on any other column leaves SortByList empty, so the
        /// grid is only rebuilt.
        /// </summary>
        private void SortOnHeaderClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            EndEditIfEditing();// If user was editing while clicked to sort - end the edit event.
            SortByList.Clear();
            switch (e.ColumnIndex)
            {
                case 0:
                    {
                        SortByList.Add(GOOSEColSortOrderTag + CAPTUREString);
                        swapSortOrderTag(ref GOOSEColSortOrderTag);
                        break;
                    }
                case 1:
                    {
                        SortByList.Add(SubColSortOrderTag + "Subscribers");
                        swapSortOrderTag(ref SubColSortOrderTag);
                        break;
                    }
                case 2:
                    {
                        SortByList.Add(PubColSortOrderTag + "Publishers");
                        swapSortOrderTag(ref PubColSortOrderTag);
                        break;
                    }
            }
            NeedsSortingFlag = true;
            SortFormDisposed(null, null);
        }
        /// <summary>
        /// Toggles between "D" and "A". Any value other than "D", including null, becomes "D".
        /// </summary>
        private void swapSortOrderTag(ref string ColSortOrderTag)
        {
            if (ColSortOrderTag == "D")
                ColSortOrderTag = "A";
            else
                ColSortOrderTag = "D";
        }
        /// <summary>
        /// SortFormDisposed is hooked to the dialog's Disposed event, so the sorting state the
        /// dialog leaves behind is applied whenever the form is disposed, and only if
        /// NeedsSortingFlag is set at that moment.
        /// </summary>
        private void SortOnContextMenuClick(object sender, EventArgs e)
        {
            SortForm s = new SortForm();
            s.Disposed += new EventHandler(SortFormDisposed);
            s.ShowDialog();
        }
        /// <summary>
        /// Applies SortByList to the selected tab's root rows and rebuilds the grid. Keys are
        /// applied from last to first, so the first entry in SortByList is sorted on last. The
        /// grid's rows are then cleared and the roots re-added in their new order, after which the
        /// roots marked as expanded are reopened. NeedsSortingFlag is cleared on every call, and
        /// when it was set, the tab is marked as edited.
        /// </summary>
        private void SortFormDisposed(object sender, EventArgs e)
        {
            EndEditIfEditing();
            this.SetTopLevel(true); //keeps this form from hiding behind Main Form
            if (NeedsSortingFlag)
            {
                EditedSinceLastSave = true;
                UpdateStatusStrip(null);
                GOOSEComparer gComparer = new GOOSEComparer();
                //reverse order for capture to be more user friendly
                for (int index = SortByList.Count - 1; index >= 0; index--)
                {
                    gComparer.M_GOOSECompType = SortByList[index];
                    ((CustomTabPage)RENRILIOTabControl.SelectedTab).M_DataGridView.M_Roots.Sort(gComparer);
                }
                //then go through and expand everything that was expanded
                this.SuspendLayout();
                CustomDataGridViewRow root;
                // ExpandCollapse is called on each expanded root, and M_IsExpanded is then forced
                // back to true so the Expand loop below picks these roots again.
                foreach (CustomDataGridViewRow dgvr_free in ((CustomTabPage)RENRILIOTabControl.SelectedTab).M_DataGridView.M_Roots)
                {
                    root = dgvr_free;
                    if (root.M_IsExpanded)
                    {
                        ExpandCollapse(root);
                        root.M_IsExpanded = true;
                    }
                }
                // Removing rows from the last index down keeps each index valid while the
                // collection shrinks. Only roots are re-added after this, and the expanded roots
                // are reopened by the final loop.
                int count = ((CustomTabPage)RENRILIOTabControl.SelectedTab).M_DataGridView.Rows.Count;
                for (int i = count - 1; i >= 0; i--)
                {
                    ((CustomTabPage)RENRILIOTabControl.SelectedTab).M_DataGridView.Rows.RemoveAt(i);
                }
                foreach (CustomDataGridViewRow dgvr_free in ((CustomTabPage)RENRILIOTabControl.SelectedTab).M_DataGridView.M_Roots)
                {
                    root = dgvr_free;
                    ((CustomTabPage)RENRILIOTabControl.SelectedTab).M_DataGridView.Rows.Add(root);
                }
                foreach (CustomDataGridViewRow dgvr_free in ((CustomTabPage)RENRILIOTabControl.SelectedTab).M_DataGridView.M_Roots)
                {
                    root = dgvr_free;
                    if (root.M_IsExpanded && root.M_Children != null)
                        Expand(root);
                }
                this.ResumeLayout(true);
            }
            NeedsSortingFlag = false;
        }
        #endregion SortFunctions 

        #region MergeFunctions and Events
        /// <summary>
        /// Builds a MERGE tab from every open SCL and capture tab. The first merge shows the filter
        /// options dialog and copies its options back into m_bFilterAllowUpdate and
        /// m_bDeleteWhenAddToFilter. GOOSEFilter.filterSet is read through the type, so later
        /// merges skip the dialog. Each root GOOSE is copied with copyIECGOOSE and sorted by its
        /// tab's Tag into an SCL list or a capture list without duplicates.
        /// </summary>
        private void MergeEvent(object sender, EventArgs e)
        {
            EndEditIfEditing();

            //Filter box is set on here.  Display once per instance of the GOOSECapture.exe
            //Placed here so that the box also opens when only one SCL is open
            if (!GOOSEFilter.filterSet)
            {
                GOOSEFilterForm f = new GOOSEFilterForm(this, this.m_bDeleteWhenAddToFilter, this.m_bFilterAllowUpdate);
                f.ShowDialog();

                //We don't want to display this again, so filterSet is set to true
                GOOSEFilter.filterSet = true;

                m_bFilterAllowUpdate = f.m_bFilterAllowUpdate;
                m_bDeleteWhenAddToFilter = f.m_bDeleteOnFilter;

            }

            AddNewTab(MERGEString, MERGEString);

            List<IECGOOSE> mergedGooseList = new List<IECGOOSE>();
            List<IECGOOSE> sclParsedList = new List<IECGOOSE>();
            List<IECGOOSE> captureParsedList = new List<IECGOOSE>();

            IECGOOSE tempGoose;
            // Tabs whose Tag is neither SCLString nor CAPTUREString contribute nothing, and every
            // tab must have a non-null Tag because ToString is called on it.
            foreach (TabPage tp in RENRILIOTabControl.TabPages)
            {
                foreach (CustomDataGridViewRow root in ((CustomTabPage)tp).M_DataGridView.M_Roots)
                {
                    tempGoose = new IECGOOSE();
                    tempGoose.copyIECGOOSE((IECGOOSE)root.Tag, true);
                    if (tp.Tag.ToString() == SCLString)
                        AddGooseToListWithoutDuplicates(sclParsedList, tempGoose);
                    else if (tp.Tag.ToString() == CAPTUREString)
                        AddGooseToListWithoutDuplicates(captureParsedList, tempGoose);
                }
            }

            IECGOOSE mergedGoose;
            // Every SCL and capture pair that IsDuplicate matches yields its own merged GOOSE, so
            // an SCL GOOSE matching two captures produces two merged entries. AddUnmergedToList is
            // then given each source list together with the merged list.
            foreach (IECGOOSE goose_SCL in sclParsedList)
            {
                foreach (IECGOOSE goose_CAP in captureParsedList)
                {
                    if (goose_SCL.IsDuplicate(goose_CAP, true))
                    {
                        mergedGoose = new IECGOOSE();
                        mergeGOOSE(goose_SCL, goose_CAP, mergedGoose);
                        mergedGooseList.Add(mergedGoose);
                    }
                }
            }

            AddUnmergedToList(mergedGooseList, sclParsedList);
            AddUnmergedToList(mergedGooseList, captureParsedList);

            this.RENRILIOTabControl.SelectedTab.ToolTipText = "Merged from all open SCL files and Captures on: " + System.DateTime.Now.ToString();
            this.RENRILIOTabControl.SelectedTab.ContextMenuStrip = TabMenuStrip;

            // The MERGE tab added above is still the selected tab, so every GOOSE in
            // mergedGooseList is populated into its grid.
            foreach (IECGOOSE g in mergedGooseList)
            {
                Populate(g, ((CustomTabPage)RENRILIOTabControl.SelectedTab).M_DataGridView);
            }
            sclParsedList.Clear();
            captureParsedList.Clear();
            mergedGooseList.Clear();
        }
        #endregion MergeFunctions

    }
}
