using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using RENRILIO.Instruments;
using RENRILIO.Utilities;

namespace RENRILIO
{
    public partial class RENRILIO : Form
    {
        #region Fields
        #region Consts
        // Minutes between two licence re-checks made by CheckDongleWithTime. The start-up check in
        // Program.Main counts as the first one.
        private const int DONGLE_RECHECK_INTERVAL_MINUTES = 10;
        // Test-set connection: the connect gives up after this many milliseconds, and a query waits
        // this long for its reply.
        private const int TESTSET_CONNECT_TIMEOUT = 3000;
        private const int TESTSET_RECEIVE_TIMEOUT = 5000;
        // Settings (commands ending in ';') get no reply, so the socket is kept open this long
        // before it is closed, to give the command time to be sent.
        private const int TESTSET_SETTING_DELAY = 1000;
        // Reply of the test set to a download: first it asks for the document, then confirms it.
        private const string TESTSET_DL_CONTINUE = "CONTINUE";
        private const string TESTSET_DL_COMPLETE = "TRANSFER COMPLETE";
        #endregion

        // Time of the last licence check (Program.Main checked just before the form was built).
        private DateTime m_LastDongleCheckTime = DateTime.Now;

        // Criteria of the most recent search, the tabs it covered and the hit shown now.
        private IECGOOSE m_SearchGOOSE = new IECGOOSE();
        private bool m_bSearchAllTabs = false;
        private int m_SearchResultIndex = -1;
        #endregion

        #region Session Events
        /// <summary>
        /// New session: asks to save an edited session, then removes every tab but MyGOOSE, empties
        /// MyGOOSE and forgets the session file.
        /// </summary>
        private void StartNewSessionEvent(object sender, EventArgs e)
        {
            EndEditIfEditing();
            DialogResult dlgRslt = AskToSave(RENRILIO_FILE_CHANGED_ON_OPEN_MSG);
            if (dlgRslt == DialogResult.Cancel)
            {
                return;
            }
            RemoveTabsForNewSession();
            m_SearchResults.Clear();
            m_SearchResultIndex = -1;
            CurrentRENRILIOSaveFile = null;
            EditedSinceLastSave = false;
            SetRENRILIOTitleText();
            UpdateStatusStrip("New session started.");
        }

        /// <summary>
        /// File > Exit goes through the form's closing, which stops a capture and asks to save.
        /// </summary>
        private void CloseRENRILIOEvent(object sender, EventArgs e)
        {
            EndEditIfEditing();
            this.Close();
        }

        /// <summary>
        /// Opens the application log with the program the system uses for its type.
        /// </summary>
        private void OpenLog(object sender, EventArgs e)
        {
            string logFile = (m_Log != null) ? m_Log.GetFileName() : null;
            if (String.IsNullOrEmpty(logFile) || !System.IO.File.Exists(logFile))
            {
                MessageBox.Show("The log file has not been created yet.", "Open Log", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            OpenWithShell(logFile, "Open Log");
        }
        #endregion

        #region Copy and Mark Events
        private void CopyGOOSEToMyGOOSE(object sender, EventArgs e)
        {
            CopyAllSelectedToMyGOOSE();
        }

        private void CopyToMyGOOSEButtonClick(object sender, EventArgs e)
        {
            if (RENRILIOTabControl.SelectedTab.Name == MYGOOSETabName)
            {
                UpdateStatusStrip(string.Format("Select the GOOSEs to copy in another tab; they are already in the {0} tab.", MYGOOSE));
                return;
            }
            CopyAllSelectedToMyGOOSE();
        }

        /// <summary>
        /// Clears the verified (green) and changed-during-capture marks of the selected rows. On a
        /// root row the whole GOOSE is cleared; on any other row only that member and its children.
        /// </summary>
        private void MarkUnconfirmed(object sender, EventArgs e)
        {
            EndEditIfEditing();
            CustomDataGridView dgv = ((CustomTabPage)RENRILIOTabControl.SelectedTab).M_DataGridView;
            List<CustomDataGridViewRow> rows = new List<CustomDataGridViewRow>();
            foreach (DataGridViewCell cell in dgv.SelectedCells)
            {
                CustomDataGridViewRow row = (CustomDataGridViewRow)cell.OwningRow;
                if (!rows.Contains(row))
                {
                    rows.Add(row);
                }
            }
            foreach (CustomDataGridViewRow row in rows)
            {
                if (row.M_IsRoot)
                {
                    MarkGOOSEUnconfirmed((IECGOOSE)row.Tag);
                }
                else if (row.Tag is IECGOOSEInfoMember)
                {
                    ((IECGOOSEInfoMember)row.Tag).M_isVerified = false;
                }
                else if (row.Tag is IECGOOSEDataMember)
                {
                    MarkDataMemberUnconfirmed((IECGOOSEDataMember)row.Tag);
                }
            }
            if (rows.Count > 0)
            {
                EditedSinceLastSave = true;
            }
            dgv.Invalidate();
        }

        /// <summary>
        /// Clears the marks of every GOOSE in the current tab.
        /// </summary>
        private void MarkAllUnconfirmed(object sender, EventArgs e)
        {
            EndEditIfEditing();
            CustomDataGridView dgv = ((CustomTabPage)RENRILIOTabControl.SelectedTab).M_DataGridView;
            foreach (CustomDataGridViewRow root in dgv.M_Roots)
            {
                MarkGOOSEUnconfirmed((IECGOOSE)root.Tag);
            }
            if (dgv.M_Roots.Count > 0)
            {
                EditedSinceLastSave = true;
            }
            dgv.Invalidate();
        }

        private void MarkGOOSEUnconfirmed(IECGOOSE goose)
        {
            foreach (IECGOOSEInfoMember member in goose.M_gooseIEDMembers)
            {
                member.M_isVerified = false;
            }
            foreach (IECGOOSEInfoMember member in goose.M_gooseAttributeMembers)
            {
                member.M_isVerified = false;
            }
            foreach (IECGOOSEDataMember member in goose.M_DataSet)
            {
                MarkDataMemberUnconfirmed(member);
            }
            goose.m_bChangedDuringCapture = false;
        }

        private void MarkDataMemberUnconfirmed(IECGOOSEDataMember member)
        {
            member.M_IsVerified = false;
            member.M_NumTimesChangedDuringCapture = 0;
            foreach (IECGOOSEDataMember child in member.M_DataList)
            {
                MarkDataMemberUnconfirmed(child);
            }
        }
        #endregion

        #region Search Events
        /// <summary>
        /// Asks for the search criteria (starting from the previous ones), collects every root
        /// that matches them in this tab or in all tabs, and shows the first hit.
        /// </summary>
        private void SearchOnClick(object sender, EventArgs e)
        {
            EndEditIfEditing();
            SearchForm sf = new SearchForm(this, m_SearchGOOSE, m_bSearchAllTabs);
            sf.ShowDialog();
            bool bOKToSearch = sf.m_bOKToSearch;
            if (bOKToSearch)
            {
                m_SearchGOOSE.copyIECGOOSE(sf.m_GOOSE, true);
                m_bSearchAllTabs = sf.m_bSearchAllTabs;
            }
            sf.Dispose();
            if (!bOKToSearch)
            {
                return;
            }

            m_SearchResults.Clear();
            m_SearchResultIndex = -1;
            foreach (CustomTabPage tab in RENRILIOTabControl.TabPages)
            {
                if (!m_bSearchAllTabs && tab != RENRILIOTabControl.SelectedTab)
                {
                    continue;
                }
                foreach (CustomDataGridViewRow root in tab.M_DataGridView.M_Roots)
                {
                    if (MatchesSearch((IECGOOSE)root.Tag, m_SearchGOOSE))
                    {
                        m_SearchResults.Add(root);
                    }
                }
            }

            if (m_SearchResults.Count == 0)
            {
                UpdateStatusStrip("No GOOSE matches the search.");
            }
            else
            {
                m_SearchResultIndex = 0;
                ShowSearchResult();
            }
        }

        private void GetPreviousFromSearch(object sender, EventArgs e)
        {
            StepSearchResult(-1);
        }

        private void GetNextFromSearch(object sender, EventArgs e)
        {
            StepSearchResult(1);
        }

        /// <summary>
        /// Moves through the hits of the last search, wrapping at either end. Hits whose tab has
        /// been deleted since are dropped.
        /// </summary>
        private void StepSearchResult(int step)
        {
            EndEditIfEditing();
            m_SearchResults.RemoveAll(delegate (CustomDataGridViewRow row) { return row.DataGridView == null; });
            if (m_SearchResults.Count == 0)
            {
                m_SearchResultIndex = -1;
                UpdateStatusStrip("No search results.  Use New Search first.");
                return;
            }
            m_SearchResultIndex = (m_SearchResultIndex + step) % m_SearchResults.Count;
            if (m_SearchResultIndex < 0)
            {
                m_SearchResultIndex += m_SearchResults.Count;
            }
            ShowSearchResult();
        }

        /// <summary>
        /// Selects the tab of the current hit and makes its root row the current, selected row.
        /// </summary>
        private void ShowSearchResult()
        {
            CustomDataGridViewRow row = m_SearchResults[m_SearchResultIndex];
            CustomDataGridView dgv = (CustomDataGridView)row.DataGridView;
            if (dgv == null)
            {
                return;
            }
            RENRILIOTabControl.SelectedTab = dgv.m_ParentTab;
            dgv.ClearSelection();
            dgv.CurrentCell = row.Cells[(int)dataColumnNames.NameColumn];
            row.Cells[(int)dataColumnNames.NameColumn].Selected = true;
            UpdateStatusStrip(string.Format("Search result {0} of {1}.", m_SearchResultIndex + 1, m_SearchResults.Count));
        }

        /// <summary>
        /// A GOOSE matches when every filled-in criterion is found within the same attribute,
        /// ignoring case. Blank criteria match anything.
        /// </summary>
        private static bool MatchesSearch(IECGOOSE goose, IECGOOSE criteria)
        {
            return MatchesSearch(goose.M_IEDNAMEAndLDNAME, criteria.M_IEDNAMEAndLDNAME)
                && MatchesSearch(goose.M_IEDIP, criteria.M_IEDIP)
                && MatchesSearch(goose.M_IEDMAC, criteria.M_IEDMAC)
                && MatchesSearch(goose.M_GOOSEMAC, criteria.M_GOOSEMAC)
                && MatchesSearch(goose.M_VLANID, criteria.M_VLANID)
                && MatchesSearch(goose.M_VLANPRIORITY, criteria.M_VLANPRIORITY)
                && MatchesSearch(goose.M_APPID, criteria.M_APPID)
                && MatchesSearch(goose.M_GOID, criteria.M_GOID)
                && MatchesSearch(goose.M_CBFULLNAME, criteria.M_CBFULLNAME)
                && MatchesSearch(goose.M_DATASETFULLNAME, criteria.M_DATASETFULLNAME)
                && MatchesSearch(goose.M_Test, criteria.M_Test)
                && MatchesSearch(goose.M_ConfigRev, criteria.M_ConfigRev)
                && MatchesSearch(goose.M_NeedCommiss, criteria.M_NeedCommiss);
        }

        private static bool MatchesSearch(IECGOOSEInfoMember member, IECGOOSEInfoMember criterion)
        {
            if (String.IsNullOrEmpty(criterion.M_Value))
            {
                return true;
            }
            return (member.M_Value != null)
                && (member.M_Value.IndexOf(criterion.M_Value, StringComparison.OrdinalIgnoreCase) >= 0);
        }
        #endregion

        #region Test Set Events
        /// <summary>
        /// Sends the MyGOOSE mappings (MGCXMLWriter.XmlMPRTGOOSE) to the test set: "iecgo&lt;N&gt;,"
        /// (or "iecgs&lt;N&gt;," to have the test set store it, when that preference is on and the
        /// firmware supports it), then, once the test set asks to continue, the N bytes of the
        /// document. A GOOSE marked NO_DL stops the download.
        /// </summary>
        private void DownloadToMPRT(object sender, EventArgs e)
        {
            EndEditIfEditing();
            UpdateStatusStrip(null);
            CustomTabPage myGOOSETab = (CustomTabPage)RENRILIOTabControl.TabPages[MYGOOSETabName];
            foreach (CustomDataGridViewRow root in myGOOSETab.M_DataGridView.M_Roots)
            {
                IECGOOSE goose = (IECGOOSE)root.Tag;
                if ((goose.m_Status & GOOSE_STATUS_PERMISSION.NO_DL) == GOOSE_STATUS_PERMISSION.NO_DL)
                {
                    MessageBox.Show(string.Format("The GOOSE <{0}> cannot be downloaded because:  {1}.\nRemove it from the {2} tab and download again.", goose.M_CBFULLNAME.M_Value, goose.m_DisableReason, MYGOOSE), "Download Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            MGCXMLWriter xmlw = new MGCXMLWriter(this);
            string strXmlDoc = xmlw.XmlMPRTGOOSE(myGOOSETab);
            if (strXmlDoc == null)
            {
                MessageBox.Show(string.Format("No GOOSE in the {0} tab has a mapped input or output.  Nothing was downloaded.", MYGOOSE), "Nothing to Download", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            string reply = null;
            ConnectToMPRT();
            bool bConnected = MPRTSocket.Connected;
            if (bConnected)
            {
                bool bStore = m_bStoreGOOSEConfigInTestSet && (m_fInstRev >= TESTSET_STORE_GOOSE_CONFIG_VERSION);
                string command = (bStore ? "iecgs" : "iecgo") + Encoding.ASCII.GetByteCount(strXmlDoc) + ",";
                reply = WriteToTestSet(command, true);
                if (reply != null && reply.Contains(TESTSET_DL_CONTINUE))
                {
                    reply = WriteToTestSet(strXmlDoc, true);
                }
            }
            DisconnectMPRT();
            this.Cursor = Cursors.Default;

            if (!bConnected)
            {
                MessageBox.Show(TestSetNotReachedMessage(), "Download Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (reply != null && reply.Contains(TESTSET_DL_COMPLETE))
            {
                UpdateStatusStrip("Download to Test Set complete at " + DateTime.Now + ".");
            }
            else
            {
                MessageBox.Show("The Test Set did not accept the configuration.\n\n" + reply, "Download Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clears the active GOOSE configuration of the test set ("IECRST;").
        /// </summary>
        private void ResetMPRTGOOSE(object sender, EventArgs e)
        {
            if (SendSettingToTestSet("IECRST;"))
            {
                UpdateStatusStrip("GOOSE configuration of the Test Set reset.");
            }
        }

        /// <summary>
        /// Asks for the test-set address, saves it in the registry and uses it from now on. An
        /// entry that is not an IPv4 address changes nothing.
        /// </summary>
        private void SETMPRTIP(object sender, EventArgs e)
        {
            string currentIP = (MPRTIPAddress != null) ? MPRTIPAddress.ToString() : "";
            TextBoxForm ipForm = new TextBoxForm(this, currentIP);
            ipForm.Text = "Enter the Test Set IP Address:";
            ipForm.ShowDialog();
            string newIP = ipForm.GetReturnText();
            ipForm.Dispose();
            newIP = (newIP == null) ? "" : newIP.Trim();
            if (newIP == currentIP)
            {
                return;
            }
            IPAddress address;
            if (!IPAddress.TryParse(newIP, out address) || address.AddressFamily != AddressFamily.InterNetwork)
            {
                MessageBox.Show("\"" + newIP + "\" is not a valid IP address.  The Test Set IP was not changed.", "Set Test Set IP", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (AccessRegistry(Microsoft.Win32.Registry.CurrentUser, RENRILIO_REG_SECTION, RENRILIO_REG_MPRTIP_KEY, Microsoft.Win32.RegistryValueKind.String, address.ToString(), true) != null)
            {
                MPRTIPAddress = address;
                UpdateStatusStrip("Test Set IP set to " + address + ".");
            }
        }

        /// <summary>
        /// Sends a license key to the test set ("LICKEY&lt;key&gt;;"). Only the MPRT test sets take
        /// one.
        /// </summary>
        private void SendLicenseKeyToMPRT(object sender, EventArgs e)
        {
            if (!TestSet.LicenseKeyVisible)
            {
                return;
            }
            TextBoxForm keyForm = new TextBoxForm(this, "");
            keyForm.Text = "Enter the License Key:";
            keyForm.ShowDialog();
            string key = keyForm.GetReturnText();
            keyForm.Dispose();
            key = (key == null) ? "" : key.Trim();
            if (key.Length == 0)
            {
                return;
            }
            if (SendSettingToTestSet("LICKEY" + key + ";"))
            {
                UpdateStatusStrip("License key sent to the Test Set.");
            }
        }

        /// <summary>
        /// Binary-input setup (GOOSER, Expanded MPRT): sends the post modes and debounce the dialog
        /// builds and keeps them for the session and the download.
        /// </summary>
        private void OnGOOSERBINMenuItem(object sender, EventArgs e)
        {
            EndEditIfEditing();
            BinaryPostSetupForm binForm = new BinaryPostSetupForm(this, m_PostSetupMode, TestSet.Debounce);
            binForm.ShowDialog();
            string configString = binForm.m_ConfigString;
            if (configString != null)
            {
                m_PostSetupMode = binForm.m_PostSetupMode;
                TestSet.Debounce = binForm.m_Debounce;
                EditedSinceLastSave = true;
            }
            binForm.Dispose();
            if (configString != null && SendSettingToTestSet(configString))
            {
                UpdateStatusStrip("Binary input setup sent to the Test Set.");
            }
        }

        /// <summary>
        /// Shows which test mode is chosen: Verification mode is GOFWD1, IEC 61850 Ed. 1 test is
        /// GOFWD2, and neither is GOFWD0.
        /// </summary>
        private void _tsmiTest_DropDownOpening(object sender, EventArgs e)
        {
            _tsmiVerMode.Checked = (m_eTestMode == GOFWD_MODE.GOFWD1);
            _tsmiEd1Test.Checked = (m_eTestMode == GOFWD_MODE.GOFWD2);
        }

        private void _tsmiVerMode_Click(object sender, EventArgs e)
        {
            SetTestMode((m_eTestMode == GOFWD_MODE.GOFWD1) ? GOFWD_MODE.GOFWD0 : GOFWD_MODE.GOFWD1);
        }

        private void _tsmiEd1Test_Click(object sender, EventArgs e)
        {
            SetTestMode((m_eTestMode == GOFWD_MODE.GOFWD2) ? GOFWD_MODE.GOFWD0 : GOFWD_MODE.GOFWD2);
        }

        /// <summary>
        /// The mode goes to the test set when a capture starts; it is kept in the registry and in
        /// the session.
        /// </summary>
        private void SetTestMode(GOFWD_MODE mode)
        {
            m_eTestMode = mode;
            _tsmiTest_DropDownOpening(null, null);
            EditedSinceLastSave = true;
            RegistryPreferences(true);
        }
        #endregion

        #region Help Events
        private void helpAboutClick(object sender, EventArgs e)
        {
            MessageBox.Show(string.Format("{0}\n{1}\n\nVersion {2}", TestSet.LongAppName, TestSet.TitleText, Application.ProductVersion), "About " + TestSet.ShortAppName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void OpenUsersManual(object sender, EventArgs e)
        {
            OpenWithShell(AppFolders.InApplicationFolder(TestSet.UsersManualLocation), "User's Manual");
        }

        private void ViewGuideExamples(object sender, EventArgs e)
        {
            OpenWithShell(AppFolders.InApplicationFolder(TestSet.UsersManualExamplesFolderLocation), "User's Manual Examples");
        }

        /// <summary>
        /// Opens a file or folder with the program the system uses for it. A missing path or a
        /// failure to start is reported.
        /// </summary>
        private void OpenWithShell(string path, string caption)
        {
            if (!System.IO.File.Exists(path) && !System.IO.Directory.Exists(path))
            {
                MessageBox.Show("Unable to find:\n" + path, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                System.Diagnostics.Process.Start(path);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to open:\n" + path + "\n\n" + ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Test Set Connection
        /// <summary>
        /// Opens MPRTSocket to MPRTIPAddress:MPRTPort and reads the firmware revision into
        /// m_fInstRev from the reply to "qc," (the number after "&lt;VER&gt;&lt;" up to '-' or '&gt;').
        /// MPRTSocket is always set, so callers can test MPRTSocket.Connected.
        /// </summary>
        private void ConnectToMPRT()
        {
            DisconnectMPRT();
            MPRTSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            MPRTSocket.ReceiveTimeout = TESTSET_RECEIVE_TIMEOUT;
            if (MPRTIPAddress == null)
            {
                UpdateStatusStrip("No Test Set IP set.  Use Tools > Set Test Set IP.");
                return;
            }
            try
            {
                IAsyncResult ar = MPRTSocket.BeginConnect(new IPEndPoint(MPRTIPAddress, MPRTPort), null, null);
                if (ar.AsyncWaitHandle.WaitOne(TESTSET_CONNECT_TIMEOUT))
                {
                    MPRTSocket.EndConnect(ar);
                }
                else
                {
                    MPRTSocket.Close();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (MPRTSocket.Connected)
            {
                m_fInstRev = ParseInstRev(WriteToTestSet("qc,", true));
            }
            else
            {
                UpdateStatusStrip(TestSetNotReachedMessage());
            }
        }

        private void DisconnectMPRT()
        {
            if (MPRTSocket != null)
            {
                try
                {
                    if (MPRTSocket.Connected)
                    {
                        MPRTSocket.Shutdown(SocketShutdown.Both);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
                MPRTSocket.Close();
            }
        }

        /// <summary>
        /// Sends one command on the open connection. With waitReply the test set's reply (or an
        /// error text) is returned; without it, null when the command was sent, or an error text.
        /// Returns null when there is no connection.
        /// </summary>
        private string WriteToTestSet(string cmd, bool waitReply)
        {
            if (MPRTSocket == null || !MPRTSocket.Connected)
            {
                return null;
            }
            if (waitReply)
            {
                return RENRILIOTcp.SendRecMessageToMPRT(MPRTSocket, cmd);
            }
            return RENRILIOTcp.SendMessageToMPRT(MPRTSocket, cmd);
        }

        /// <summary>
        /// VLAN-aware mode of the merge filter: "IECVA1;" or "IECVA0;".
        /// </summary>
        private void SendVLANAwareToTestSet()
        {
            WriteToTestSet(GOOSEFilter.VLANID ? "IECVA1;" : "IECVA0;", false);
        }

        /// <summary>
        /// Test mode ("GOFWD&lt;n&gt;,"). True only when the test set answers with "&lt;GOFWD:";
        /// no connection or any other answer is a refusal.
        /// </summary>
        private bool SendTestModeToTestSet()
        {
            string reply = WriteToTestSet("GOFWD" + (int)m_eTestMode + ",", true);
            return (reply != null) && reply.Contains("<GOFWD:");
        }

        /// <summary>
        /// Connects, sends one setting (no reply), waits for it to go out and disconnects. Reports
        /// and returns false when the test set cannot be reached.
        /// </summary>
        private bool SendSettingToTestSet(string cmd)
        {
            this.Cursor = Cursors.WaitCursor;
            ConnectToMPRT();
            bool bSent = MPRTSocket.Connected && (WriteToTestSet(cmd, false) == null);
            if (bSent)
            {
                System.Threading.Thread.Sleep(TESTSET_SETTING_DELAY);
            }
            DisconnectMPRT();
            this.Cursor = Cursors.Default;
            if (!bSent)
            {
                MessageBox.Show(TestSetNotReachedMessage(), "Test Set", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bSent;
        }

        private static string TestSetNotReachedMessage()
        {
            if (MPRTIPAddress == null)
            {
                return "No Test Set IP is set.  Use Tools > Set Test Set IP.";
            }
            return "Unable to connect to the Test Set @ " + MPRTIPAddress + ".";
        }

        /// <summary>
        /// The firmware revision in a "qc," reply such as "&lt;G&gt;&lt;1&gt;&lt;VER&gt;&lt;6.100-B1&gt;...",
        /// or 0 when the reply has none.
        /// </summary>
        private static float ParseInstRev(string reply)
        {
            const string VER_TAG = "<VER><";
            float rev = 0;
            if (reply != null)
            {
                int start = reply.IndexOf(VER_TAG);
                if (start >= 0)
                {
                    start += VER_TAG.Length;
                    int end = reply.IndexOfAny(new char[] { '-', '>' }, start);
                    if (end < 0)
                    {
                        end = reply.Length;
                    }
                    if (!float.TryParse(reply.Substring(start, end - start), NumberStyles.Float, CultureInfo.InvariantCulture, out rev))
                    {
                        rev = 0;
                    }
                }
            }
            return rev;
        }
        #endregion

        #region Licence
        /// <summary>
        /// Re-checks the licence when the last check is older than DONGLE_RECHECK_INTERVAL_MINUTES.
        /// </summary>
        private void CheckDongleWithTime()
        {
            if ((DateTime.Now - m_LastDongleCheckTime).TotalMinutes >= DONGLE_RECHECK_INTERVAL_MINUTES)
            {
                CheckDongleSafe();
            }
        }

        /// <summary>
        /// Re-checks the licence now (dongle, then the test set). Any failure, including a missing
        /// driver, ends the program: it cannot be cancelled, so nothing runs unlicensed.
        /// </summary>
        private void CheckDongleSafe()
        {
            m_LastDongleCheckTime = DateTime.Now;
            Licensing.LicenseCheckStatus status;
            try
            {
                status = Licensing.CheckStatus(true);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                status = Licensing.LicenseCheckStatus.FAILED_NO_DONGLE;
            }
            if (status != Licensing.LicenseCheckStatus.SUCCESS)
            {
                if (status == Licensing.LicenseCheckStatus.FAILED_NOT_ENABLED)
                {
                    MessageBox.Show("This software has not been enabled with the attached dongle.  Exiting...", "Access Denied.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("Dongle not found.  Exiting...", "Missing Dongle.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                Environment.Exit(1);
            }
        }
        #endregion
    }
}
