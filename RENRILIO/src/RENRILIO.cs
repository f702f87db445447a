using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using RENRILIO.Instruments;
using RENRILIO.Utilities;

namespace RENRILIO
{
    /// <summary>
    /// How a dataset member is written to the test set. The values are the type codes of
    /// RENRILIO.DataTypes (M_EnumDataType); the names are the MMS ones the writer was built with.
    /// MMS_BITSTRING is the two-bit double point (RT_DOUBLEIND) and MMS_OCTET_STRING the bit
    /// stream written with usedbits (RT_BIT_STRING, the 13-bit quality).
    /// </summary>
    public enum MMSType : int
    {
        MMS_STRUCTURE = (int)RENRILIO.DataTypes.RT_STR_START,
        MMS_BOOLEAN = (int)RENRILIO.DataTypes.RT_BOOL,
        MMS_OCTET_STRING = (int)RENRILIO.DataTypes.RT_BIT_STRING,
        MMS_INTEGER = (int)RENRILIO.DataTypes.RT_INTEGER,
        MMS_UNSIGNED = (int)RENRILIO.DataTypes.RT_UNSIGNED,
        MMS_FLOAT = (int)RENRILIO.DataTypes.RT_FLOATING_POINT,
        MMS_UTCTIME = (int)RENRILIO.DataTypes.RT_UTC_TIME,
        MMS_BITSTRING = (int)RENRILIO.DataTypes.RT_DOUBLEIND,
    }

    public partial class RENRILIO : Form
    {
        #region Fields
        #region Consts
        public const string CAPTUREString = "Capture";
        public const string MERGEString = "MERGE";
        public const string SCLString = "SCL";
        // Same texts as the SCL parser. They must contain "Not": the merge and capture code test
        // Contains("Not") to tell a missing value from a real one.
        public const string NOT_FOUND = MGCSCLParser.NOT_FOUND;
        public const string NOT_AVAILABLE = MGCSCLParser.NOT_AVAILABLE;
        public const string NOT_APPLICABLE = MGCSCLParser.NOT_APPLICABLE;
        // Joins the IED MACs of one GOOSE seen from several senders (treeCell looks for it).
        public const string MULTI_MAC_APPEND_STR = " & ";
        // imageList1 keys.
        public const string SCLImage = "sclIcon.bmp";
        public const string MergedImage = "mergedIcon.bmp";
        public const string CaptureImage = "captureIcon.bmp";
        public const string WarningImage = "tv_warning.bmp";
        public const string NotEqualImage = "notEqualIcon.bmp";

        public const string SISCOdllNotFoundMessage = "The GOOSE capture library (iecgoose_ld.dll) was not found.  GOOSE capture is not available.";
        public const string TESTSET_NO_CAPTURE = "The test set did not accept the GOOSE test mode.  Capture was not started.";
        public const string RENRILIO_FILE_CHANGED_ON_OPEN_MSG = "The current session has changed since it was last saved.  Do you want to save it before opening another one?";
        public const string RENRILIO_FILE_CHANGED_ON_CLOSE_MSG = "The current session has changed since it was last saved.  Do you want to save it before closing?";

        // Registry: HKEY_CURRENT_USER\<RENRILIO_REG_SECTION>, one value per preference.
        public const string RENRILIO_REG_SECTION = "Software\\Dalleno\\RENRILIO";
        public const string RENRILIO_REG_GOOSEMODE_KEY = "GOOSEInstrumentMode";
        public const string RENRILIO_REG_MPRTBYPASS_KEY = "BypassTestSetConnection";
        public const string RENRILIO_REG_FULLVIEW_KEY = "FullView";
        public const string RENRILIO_REG_GOFWD_MODE_KEY = "GOFWDMode";
        public const string RENRILIO_REG_DELETONFILTER_KEY = "DeleteOnAddToFilter";
        public const string RENRILIO_REG_FILTERALLOWUPDATE_KEY = "FilterAllowUpdate";
        public const string RENRILIO_REG_STOREGOOSECONFIG_KEY = "StoreGOOSEConfigInTestSet";
        // The test-set address as dotted text (for example "127.0.0.1"), saved by Set Test Set IP.
        public const string RENRILIO_REG_MPRTIP_KEY = "TestSetIPAddress";

        // Lowest test-set firmware revision that keeps a stored GOOSE configuration (IECRSS;).
        public const float TESTSET_STORE_GOOSE_CONFIG_VERSION = 6.0f;

        /// <summary>
        /// Columns of every grid: the tree, the Subscription column (subscribed GOOSEs), the
        /// Publication column and the Test button column.
        /// </summary>
        public enum dataColumnNames : int
        {
            NameColumn = 0,
            renrilioSource = 1,
            renrilioDestination = 2,
            renrilioSendMessage = 3,
        }

        /// <summary>
        /// Type codes of the native DATA.typeCode. They use the numbering of DataTypes, so a
        /// captured member has the same code as the member built from SCL and the two merge.
        /// SCL_INT8 is the one-byte integer an enumeration is sent as.
        /// </summary>
        public enum SCL_DATA_ENUM : int
        {
            SCL_NOT_FOUND = (int)DataTypes.RT_NOT_EQUAL,
            SCL_STRUCT = (int)DataTypes.RT_STR_START,
            SCL_BOOL = (int)DataTypes.RT_BOOL,
            SCL_BIT_STRING = (int)DataTypes.RT_BIT_STRING,
            SCL_INT32 = (int)DataTypes.RT_INTEGER,
            SCL_INT8 = (int)DataTypes.RT_ENUM,
            SCL_TIMESTAMP = (int)DataTypes.RT_UTC_TIME,
            SCL_DOUBLE_INDICATION = (int)DataTypes.RT_DOUBLEIND,
        }
        #endregion

        #region Static
        // The test set. Licensing asks it for the licence before the form exists, so the address
        // is read from the registry by the static initializer; Set Test Set IP saves and sets it.
        // With no address saved it stays null and the test set is not asked.
        public static IPAddress MPRTIPAddress = ReadMPRTIPAddressFromRegistry();
        public static int MPRTPort = 8002;

        public static List<string> SortByList = new List<string>();
        public static bool NeedsSortingFlag;
        public static bool UseAscendingSortOrder = true;
        public static bool ErrorOccuredInOtherClass;
        public static bool bFoundVLAN = true;
        public static bool bNotifiedUserOnceVLANMissing;
        public static Size imageSizeInList;
        public static ImageList RENRILIOImageList;
        #endregion

        private bool m_bBypassTestSetConnection;
        private bool m_bFilterAllowUpdate;
        private bool m_bDeleteWhenAddToFilter;
        private bool m_bStoreGOOSEConfigInTestSet;
        private bool m_bOpeningSaved;
        internal GOFWD_MODE m_eTestMode = GOFWD_MODE.GOFWD0;
        internal List<string> m_PostSetupMode = new List<string>(10);
        // The capture device, \Device\NPF_{GUID}; set by DeviceForm.
        public string PcapNetworkDev;

        private BackgroundWorker progressBW;
        private BackgroundWorker SCLBW;
        private BackgroundWorker captureBWorker;
        private BackgroundWorker capServBW;
        private BackgroundWorker capUDPVlanBW;
        private volatile int NumParsedGOOSEs;

        private string CurrentRENRILIOSaveFile;
        internal Logging.Log m_Log;

        // Direction of the next sort by column header: "A" or "D".
        private string GOOSEColSortOrderTag = "A";
        private string SubColSortOrderTag = "A";
        private string PubColSortOrderTag = "A";

        // Test-set connection (ConnectToMPRT / DisconnectMPRT) and its firmware revision.
        private Socket MPRTSocket;
        private float m_fInstRev;

        // Guards the grids' root lists. A Monitor, so the thread that holds it may take it again.
        private readonly object m_ListLock = new object();

        public InstrumentFactory.GOOSEInstrumentModes TestSetType
        {
            get { return m_testSetType; }
        }
        #endregion

        #region Constructor
        public RENRILIO()
        {
            InitializeComponent();
            RENRILIOImageList = imageList1;
            imageSizeInList = imageList1.ImageSize;
            m_SearchResults = new List<CustomDataGridViewRow>();

            m_Log = new Logging.Log();
            m_Log.SetLogFile(AppFolders.LogFile);
            m_Log.SetLogLevel(Logging.LogLvl.Information);

            RegistryPreferences(false); // Read from registry.
            TestSet = InstrumentFactory.GetInstrument(m_testSetType);
            LoadInstrumentSettings();
            addMyGOOSETab();

            // Merge stays hidden until Ctrl+M shows it.
            MergeButton.Visible = false;
            ChangeViewModes();
        }
        #endregion

        #region Methods
        private static IPAddress ReadMPRTIPAddressFromRegistry()
        {
            IPAddress address = null;
            try
            {
                using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RENRILIO_REG_SECTION))
                {
                    if (key != null)
                    {
                        string text = key.GetValue(RENRILIO_REG_MPRTIP_KEY) as string;
                        if (text == null || !IPAddress.TryParse(text, out address))
                            address = null;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return address;
        }

        private void UpdateStatusStrip(string msg)
        {
            toolStripStatusLabel1.Text = (msg == null) ? "" : msg;
        }

        /// <summary>
        /// Takes the list lock, waiting up to timeoutMs (-1 waits for ever). Returns false when
        /// the wait ran out.
        /// </summary>
        private bool Lock(int timeoutMs)
        {
            return Monitor.TryEnter(m_ListLock, timeoutMs);
        }

        private void UnLock()
        {
            Monitor.Exit(m_ListLock);
        }

        /// <summary>
        /// The GOOSE a row belongs to. A root's M_Root is the root itself.
        /// </summary>
        private IECGOOSE GetGOOSEFromRow(CustomDataGridViewRow row)
        {
            return (IECGOOSE)row.M_Root.Tag;
        }

        /// <summary>
        /// Asks to save an edited session (Yes / No / Cancel) and saves on Yes. A save that did
        /// not happen (the dialog was cancelled or the write failed) answers Cancel, so nothing
        /// unsaved is thrown away.
        /// </summary>
        private DialogResult AskToSave(string msg)
        {
            DialogResult result = DialogResult.No;
            if (EditedSinceLastSave)
            {
                result = MessageBox.Show(msg, "Save Session?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    SaveRENRILIOFileEvent(null, null);
                    if (EditedSinceLastSave)
                        result = DialogResult.Cancel;
                }
            }
            return result;
        }

        private void SetRENRILIOTitleText()
        {
            this.Text = TestSet.TitleText;
        }

        /// <summary>
        /// Empties the session: every tab but MyGOOSE is removed, MyGOOSE is cleared with its
        /// mappings, and MyGOOSE is left selected (an opened file fills the selected tab).
        /// </summary>
        private void RemoveTabsForNewSession()
        {
            EndEditIfEditing();
            CustomTabPage myGOOSETab = (CustomTabPage)RENRILIOTabControl.TabPages[MYGOOSETabName];
            for (int i = RENRILIOTabControl.TabPages.Count - 1; i >= 0; i--)
            {
                CustomTabPage tab = (CustomTabPage)RENRILIOTabControl.TabPages[i];
                if (tab != myGOOSETab)
                    DeleteTab(tab);
            }
            CustomDataGridView dgv = myGOOSETab.M_DataGridView;
            for (int i = dgv.M_Roots.Count - 1; i >= 0; i--)
            {
                DeleteThis(dgv, dgv.M_Roots[i]);
            }
            m_SearchResults.Clear();
            InitializeLists();
            RENRILIOTabControl.SelectedTab = myGOOSETab;
        }

        /// <summary>
        /// Takes the mappers, icon, title and the instrument's menu items from TestSet.
        /// </summary>
        private void LoadInstrumentSettings()
        {
            currMultiMapper = TestSet.MultiMapper;
            currSingleMapper = TestSet.SingleMapper;
            this.Icon = TestSet.AppIcon;
            SetRENRILIOTitleText();
            GOOSERBinaryInputsToolStripMenuItem.Visible = TestSet.BinaryInputSetupVisible;
            viewUsersManualExamplesToolStripMenuItem.Visible = TestSet.UsersManualExamplesVisible;
            m_SetTestSetLicenseKeyToolStripMenuItem.Visible = TestSet.LicenseKeyVisible;
            _tsmiVerMode.Visible = TestSet.UsesVerificationModeOption;
        }

        /// <summary>
        /// Copies the GOOSE of every selected row to MyGOOSE (each GOOSE once). A GOOSE marked
        /// NO_DL is not copied; the reason goes to the log. Populate asks about duplicates.
        /// </summary>
        private void CopyAllSelectedToMyGOOSE()
        {
            EndEditIfEditing();
            CustomTabPage srcTab = (CustomTabPage)RENRILIOTabControl.SelectedTab;
            CustomTabPage myGOOSETab = (CustomTabPage)RENRILIOTabControl.TabPages[MYGOOSETabName];
            if (srcTab == myGOOSETab)
                return;
            List<IECGOOSE> copied = new List<IECGOOSE>();
            foreach (DataGridViewCell cell in srcTab.M_DataGridView.SelectedCells)
            {
                IECGOOSE goose = GetGOOSEFromRow((CustomDataGridViewRow)cell.OwningRow);
                if (copied.Contains(goose))
                    continue;
                copied.Add(goose);
                if ((goose.m_Status & GOOSE_STATUS_PERMISSION.NO_DL) == GOOSE_STATUS_PERMISSION.NO_DL)
                {
                    m_Log.LogMsg(Logging.LogLvl.Information, string.Format("GOOSE (with CBFullName = <{0}>) could not be copied to the '{1}' tab because:  {2}.", goose.M_CBFULLNAME.M_Value, MYGOOSE, goose.m_DisableReason));
                    UpdateStatusStrip(string.Format("Some GOOSEs could not be copied to the {0} tab.  See the log for more details.", MYGOOSE));
                    continue;
                }
                IECGOOSE newGoose = new IECGOOSE();
                newGoose.copyIECGOOSE(goose, true);
                Populate(newGoose, myGOOSETab.M_DataGridView);
            }
        }
        #endregion
    }
}
