/*
 * Declares the state of a Windows Forms window that reads packets from a SharpPcap live capture
 * device and shows per-stream readings in label grids and chart series. The same state covers a
 * recording buffer, a four-entry stream configuration array and the controls of several report
 * tabs. Only constants and fields appear, so the declarations set the data shape that event
 * handlers act on. The live view comes in three sets: lblRmsV1 to V12 and lblRmsC1 to C12 split as
 * S0 to S2 with four channels each. The configurator has four sets of text boxes suffixed 0 to 3.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using System.Drawing.Imaging;
using System.Management;
using System.ComponentModel;
using SharpPcap;
using SVAnalyzer.DataConvert;
using Logging;
using Renci.SshNet;
using System.Net.Http;
using System.Net.NetworkInformation;

namespace SVAnalyzer
{
    public partial class SVAnalyzer : Form
    {
        /// <summary>
        /// Public constants are compiled into the IL of every assembly that reads them. Changing
        /// one of these texts reaches another assembly only after that assembly is rebuilt, though
        /// within this class the change applies at once.
        /// </summary>
        public const string NOT_FOUND = "Not Found";
        public const string NOT_APPLICABLE = "Not Applicable";
        public const string NOT_AVAILABLE = "Not Available";

        // Serialized File Property Name
        private const string MAC = "MAC";
        /// <summary>
        /// Each property name carries its value format inside the string, such as "(hex)" here and
        /// "(int)" on CT_RATIO. The whole string, suffix included, is the name, so editing the
        /// suffix yields a different name rather than just a different label.
        /// </summary>
        private const string VLAN_ID = "VLAN ID (hex)";
        private const string VLAN_PRI = "VLAN Priority (hex)";
        private const string APP_ID = "APP ID (hex)";
        private const string SV_QUAL = "SV Quality (hex)";
        /// <summary>
        /// The text "10" is ten in decimal and sixteen in hexadecimal, so the format a name states
        /// has to match how its value is parsed.
        /// </summary>
        private const string CT_RATIO = "CT Ratio (int)";
        private const string PT_RATIO = "PT Ratio (int)";
        private const string SV_ID = "SV ID";
        private const string CONFIG_REV = "Config Rev (int)";
        private const string SIG_SYNC = "Signal Sync";

        /// <summary>
        /// Starts null, so no device exists until one is assigned. A SharpPcap LibPcapLiveDevice
        /// stands for a local network interface; it has to be opened before capture and closed to
        /// release the interface.
        /// </summary>
        private   SharpPcap.LibPcap.LibPcapLiveDevice GBL_dev = null;
        /// <summary>
        /// These grids hold references to the form's own labels, not copies, so writing Text
        /// through an element changes what the matching on-screen label shows. Each grid stays null
        /// until it is allocated and filled.
        /// </summary>
        private System.Windows.Forms.Label[,] GBL_LabelRms = null;
        private System.Windows.Forms.Label[,] GBL_LabelPhase = null;
        private System.Windows.Forms.Label[,] GBL_LabelFreq = null;
        /// <summary>
        /// This one is one-dimensional, unlike the value grids beside it, so it is indexed by one
        /// position rather than two.
        /// </summary>
        private System.Windows.Forms.Label[] GBL_LabelName = null;
        private System.Windows.Forms.Label[] GBL_SyncStatus = null;
        private System.Windows.Forms.Label[,] GBL_LabelRef = null;
        /// <summary>
        /// Chart Series objects are held by reference as well, so points added through this grid
        /// appear in whichever Chart has the series in its Series collection. The grid is null
        /// until built.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Series[,] GBL_Series = null;
        /// <summary>
        /// It has no initializer, so it reads null until an array is assigned, and indexing it
        /// before then throws NullReferenceException.
        /// </summary>
        private int[] Mapping;
        /// <summary>
        /// Static, so the process keeps one counter rather than one per window, and every
        /// SVAnalyzer instance reads and writes the same value.
        /// </summary>
        public static int GBL_PktCount = 0;
        /// <summary>
        /// There is one packet holder per live-view stream. The three here match the three name
        /// labels lblSvName1 to lblSvName3 and the three missed-packet labels.
        /// </summary>
        private SvPacket m_Stream1Packet;
        private SvPacket m_Stream2Packet;
        private SvPacket m_Stream3Packet;
        /// <summary>
        /// currentTime is 64-bit while lastTime is 32-bit. Moving a value from the first into the
        /// second needs an explicit cast, which in the default unchecked context keeps only the low
        /// 32 bits once the value passes int.MaxValue (2147483647).
        /// </summary>
        public  long currentTime = 0;
        public  int lastTime = 0;
        /// <summary>
        /// Recording is off at construction. The field is public, so code outside this class can
        /// read or change it too.
        /// </summary>
        public  bool m_bRecording = false;
        /// <summary>
        /// A two-dimensional StreamData buffer that is null until sized. An index outside either
        /// bound throws IndexOutOfRangeException.
        /// </summary>
        public StreamData[,] m_StreamRec = null;
        /// <summary>
        /// Font implements IDisposable and holds a GDI handle, so whoever creates these two fonts
        /// owns them. Each must outlive every control that still draws with it.
        /// </summary>
        private Font m_DataFont;
        private Font m_RefFont;

        /// <summary>
        /// Four channels of each type per stream. With three live-view streams that gives 3 × 4 =
        /// 12, the count of lblRmsV1 to lblRmsV12 and of lblRmsC1 to lblRmsC12. The title labels
        /// follow the same split, S0 to S2 each with V1 to V4 and C1 to C4.
        /// </summary>
        private const int NUM_CHANNELS_PER_TYPE = 4;
        /// <summary>
        /// A span in seconds held as a compile-time int. Turning it into a sample count takes a
        /// multiply by a rate, for example 5 × 4000 = 20000 at 4000 samples a second.
        /// </summary>
        private const int BUFFER_SECONDS = 5;

        /// <summary>
        /// Public, so other classes can read or set the reference stream number, which starts at 0.
        /// </summary>
        public  int mStreamRef = 0;
        /// <summary>
        /// Initialised to 1 rather than the int default of 0, so any arithmetic that divides by it
        /// has a non-zero divisor until it is reassigned.
        /// </summary>
        public int mViewMaxOld = 1;
        public int mStreamCnt = 0;
        /// <summary>
        /// Private, unlike m_bRecording, so only this class can change the capture state, which
        /// starts false.
        /// </summary>
        private bool mbIsCapturing = false;

        /// <summary>
        /// Null until a Log is assigned; any call through it before then throws
        /// NullReferenceException.
        /// </summary>
        private Log m_Log = null;

        /// <summary>
        /// All three flags start false and carry no synchronization of their own.
        /// </summary>
        private bool mbListViewNeedsSort = false;
        private bool mbTreeViewNeedsUpdate = false;
        private bool mbSuspendTreeViewCheckboxUpdates = false;

        /// <summary>
        /// Point is a struct, so storing a control's Location here takes a snapshot. Later moves of
        /// that control leave this value unchanged, which keeps the first position on hand.
        /// </summary>
        private Point mVoltageUnitsDDInitialLocation;

        private StreamInfoCB mCapturedStreams;

        /// <summary>
        /// Fixes the length of GBL_SvConfig at four, one entry per configurator stream. Stream
        /// indices used with that array must stay within 0..3.
        /// </summary>
        private const int MAX_STREAM = 4;
        public SvData GBL_SvData;

        /// <summary>
        /// Typed as this same form class, so it can refer to a window of this type. It is null
        /// until assigned.
        /// </summary>
        public SVAnalyzer GBL_Sv;

        /// <summary>
        /// There is one sync value per stream, numbered 1..4, matching the MAX_STREAM entries of
        /// the configuration array (indices 0..3).
        /// </summary>
        private int mStream1Sync = 0;
        private int mStream2Sync = 0;
        private int mStream3Sync = 0;
        private int mStream4Sync = 0;

        /// <summary>
        /// Null until a file name is known, so any path built from it must handle the null case.
        /// </summary>
        private String mFileName = null;

        /// <summary>
        /// A double constant. 5.772 has no exact binary form, so == matches it reliably only
        /// against a value parsed from the same decimal digits, not always against one reached by
        /// arithmetic.
        /// </summary>
        private const double FW_VER_QSVP = 5.772;

        /// <summary>
        /// Every element starts zeroed, because a struct array is default-initialised. Until the
        /// form's Load binds a stream's text boxes, its control references read as null.
        /// </summary>
        private sv_config[] GBL_SvConfig = new sv_config[MAX_STREAM];

        /// <summary>
        /// Keyed by an int stream number. The indexer throws KeyNotFoundException on a key never
        /// stored and overwrites on set, while Add throws ArgumentException on a duplicate key.
        /// TryGetValue reads a stream that may be absent without throwing.
        /// </summary>
        private IDictionary<int, bool> GBL_StreamActiveDictionary = new Dictionary<int, bool>();
        /// <summary>
        /// Three received-packet flags, one per live-view stream, all false until set.
        /// </summary>
        private bool pktRcvStream1;
        private bool pktRcvStream2;
        private bool pktRcvStream3;

        /// <summary>
        /// These start at -1, a value no zero-based index or non-negative count can take. That lets
        /// a stream that has seen nothing be told apart from one whose last value was 0.
        /// </summary>
        private int iStream1LstPkt = -1;
        private int iStream2LstPkt = -1;
        private int iStream3LstPkt = -1;

        private bool bFreqDetected = false;
        /// <summary>
        /// Static like GBL_PktCount, so all windows of this class share one current stream number,
        /// starting at 0.
        /// </summary>
        public static int CurrentStream = 0;

        /// <summary>
        /// Both default to 0 until first assigned.
        /// </summary>
        private int m_PacketBacklog;
        private int oldCount;

        /// <summary>
        /// PointF is a struct whose default is (0, 0), so both cursor ends start at the origin
        /// until assigned. Assigning one copies its coordinates rather than sharing them.
        /// </summary>
        private PointF mCursorTop;
        private PointF mCursorBottom;

        /// <summary>
        /// Public and false at construction, so outside code can switch it.
        /// </summary>
        public bool bMultiPhaseRef = false;

        /// <summary>
        /// System.ComponentModel container; components added to a Container are disposed when it is
        /// disposed.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread through the message loop. Its
        /// handler can update controls directly, but a long handler stalls the window, and two
        /// ticks do not run at the same time.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Three assign items follow, one per live-view stream, the same count as the three
        /// SvPacket holders.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStripStreamSelection;
        private System.Windows.Forms.ToolStripMenuItem assignToStream1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem assignToStream2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem assignToStream3ToolStripMenuItem;
        /// <summary>
        /// Each dialog is its own instance, so each keeps its own Filter and last FileName between
        /// uses.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private PhasorDlg m_PhasorDlg;
        private System.Windows.Forms.SaveFileDialog saveFileDialog2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStrip_new;
        private System.Windows.Forms.ToolStripButton toolStrip_open;
        private System.Windows.Forms.ToolStripButton toolStrip_save;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// A separate dialog for import, apart from openFileDialog1, so its filter and chosen name
        /// stay apart.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openSCLFileDialog;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button btn_editColors;
        private System.Windows.Forms.GroupBox groupBoxRecord;
        private System.Windows.Forms.Button btn_StopRec;
        private System.Windows.Forms.Button btn_StartRec;
        private System.Windows.Forms.TreeView treeViewStreamVisibility;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label m_lblRecording;
        private System.Windows.Forms.Label labelViewerPktCount;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox voltageunits;
        private System.Windows.Forms.ComboBox currentunits;
        /// <summary>
        /// A Chart draws only the series in its own Series collection; the Series grid above shows
        /// here only for series added to it.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart SVchart;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button PhasorButton;
        private System.Windows.Forms.Label labelDeltaDegrees;
        private System.Windows.Forms.Label labelDeltaDegreesLbl;
        private System.Windows.Forms.Label labelDeltaSmpCnt;
        private System.Windows.Forms.Label labelDeltaSmpCntLbl;
        private System.Windows.Forms.Label labelDeltaTime;
        private System.Windows.Forms.Label labelDeltaTimelbl;
        /// <summary>
        /// WinForms makes radio buttons exclusive only among siblings of one parent. rbCursor1 and
        /// rbCursor2 therefore select one cursor at a time only while they share a container.
        /// </summary>
        private System.Windows.Forms.RadioButton rbCursor2;
        private System.Windows.Forms.RadioButton rbCursor1;
        private System.Windows.Forms.Button cmdZoomIn;
        private System.Windows.Forms.Button cmdZoomOut;
        private System.Windows.Forms.Button cmdPause;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.ComboBox TriggerDelay;
        /// <summary>
        /// The threshold arrives as text. Empty or non-numeric input makes double.Parse throw
        /// FormatException, while double.TryParse returns false instead.
        /// </summary>
        private System.Windows.Forms.TextBox TriggerValue;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// The trigger source is chosen by three combos: stream, channel type and channel number. A
        /// ComboBox reports SelectedIndex -1 while nothing is chosen, and that value is not a valid
        /// list position.
        /// </summary>
        private System.Windows.Forms.ComboBox TriggerChannelNumCB;
        private System.Windows.Forms.ComboBox TriggerChannelTypeCB;
        private System.Windows.Forms.ComboBox TriggerStreamCB;
        private System.Windows.Forms.CheckBox useTriggerToggle;
        /// <summary>
        /// Three info picture boxes, one per live-view stream.
        /// </summary>
        private System.Windows.Forms.PictureBox SVInfo3;
        private System.Windows.Forms.PictureBox SVInfo2;
        private System.Windows.Forms.PictureBox SVInfo1;
        /// <summary>
        /// Three missed-packet labels, the same per-stream count as the SvPacket holders and the
        /// pktRcvStream flags.
        /// </summary>
        private System.Windows.Forms.Label labelStream3MissedPackets;
        private System.Windows.Forms.Label labelStream2MissedPackets;
        private System.Windows.Forms.Label labelStream1MissedPackets;
        private System.Windows.Forms.ListView listViewSvIds;
        private System.Windows.Forms.Button cmdClear;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblStat;
        private System.Windows.Forms.Label lblSvName3;
        private System.Windows.Forms.Label lblSvName2;
        private System.Windows.Forms.Label lblSvName1;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblTitleS2V4;
        private System.Windows.Forms.Label lblTitleS1V4;
        private System.Windows.Forms.Label lblTitleS0V4;
        private System.Windows.Forms.Label lblPhaseV12;
        private System.Windows.Forms.Label lblPhaseV8;
        private System.Windows.Forms.Label lblPhaseV4;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lblRmsV12;
        private System.Windows.Forms.Label lblRmsV8;
        private System.Windows.Forms.Label lblRmsV4;
        private System.Windows.Forms.Label lblTitleS2C4;
        private System.Windows.Forms.Label lblTitleS1C4;
        private System.Windows.Forms.Label lblTitleS0C4;
        private System.Windows.Forms.Label lblPhaseC12;
        private System.Windows.Forms.Label lblPhaseC8;
        private System.Windows.Forms.Label lblPhaseC4;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label lblRmsC12;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lblRmsC8;
        private System.Windows.Forms.Label lblTitleS2V3;
        private System.Windows.Forms.Label lblRmsC4;
        private System.Windows.Forms.Label lblTitleS1V3;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label lblTitleS0V3;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label lblPhaseV11;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lblPhaseV7;
        private System.Windows.Forms.Label lblRmsV11;
        private System.Windows.Forms.Label lblPhaseV3;
        private System.Windows.Forms.Label lblRmsV7;
        private System.Windows.Forms.Label lblPhaseV10;
        private System.Windows.Forms.Label lblRmsV3;
        private System.Windows.Forms.Label lblPhaseV6;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label lblPhaseV2;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label lblTitleS2V2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblTitleS1V2;
        private System.Windows.Forms.Label lblRmsV10;
        private System.Windows.Forms.Label lblTitleS0V2;
        private System.Windows.Forms.Label lblRmsV6;
        private System.Windows.Forms.Label lblTitleS2C3;
        private System.Windows.Forms.Label lblRmsV2;
        private System.Windows.Forms.Label lblTitleS1C3;
        private System.Windows.Forms.Label lblPhaseC11;
        private System.Windows.Forms.Label lblTitleS0C3;
        private System.Windows.Forms.Label lblPhaseC7;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label lblPhaseC3;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label lblTitleS2V1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lblTitleS1V1;
        private System.Windows.Forms.Label lblRmsC11;
        private System.Windows.Forms.Label lblTitleS0V1;
        private System.Windows.Forms.Label lblRmsC7;
        private System.Windows.Forms.Label lblPhaseV9;
        private System.Windows.Forms.Label lblRmsC3;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label lblPhaseV5;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label lblTitleS2C2;
        private System.Windows.Forms.Label lblPhaseV1;
        private System.Windows.Forms.Label lblTitleS1C2;
        private System.Windows.Forms.Label lblRmsV9;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblRmsV5;
        private System.Windows.Forms.Label lblPhaseC10;
        private System.Windows.Forms.Label lblTitleS0C2;
        private System.Windows.Forms.Label lblPhaseC6;
        private System.Windows.Forms.Label lblTitleS2C1;
        private System.Windows.Forms.Label lblRmsV1;
        private System.Windows.Forms.Label lblTitleS1C1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblPhaseC2;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label lblPhaseC9;
        private System.Windows.Forms.Label lblTitleS0C1;
        private System.Windows.Forms.Label lblPhaseC5;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label lblRmsC10;
        private System.Windows.Forms.Label lblPhaseC1;
        private System.Windows.Forms.Label lblRmsC6;
        private System.Windows.Forms.Label lblRmsC9;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblRmsC5;
        private System.Windows.Forms.Label lblRmsC2;
        private System.Windows.Forms.Label lblRmsC1;
        private System.Windows.Forms.Button cmdStop;
        private System.Windows.Forms.Button cmdStart;
        private System.Windows.Forms.ComboBox comboIntf;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label77;
        /// <summary>
        /// An address typed as free text. IPAddress.TryParse returns false on malformed input
        /// rather than throwing.
        /// </summary>
        private System.Windows.Forms.TextBox txtIp;
        private System.Windows.Forms.Button buttonDownload;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// Radio buttons exclude each other only within one parent. For the four streams' sync
        /// choices to stay independent, each RB0/RB1 pair must share a container that holds no
        /// other stream's pair.
        /// </summary>
        private System.Windows.Forms.Panel radioPanel3;
        private System.Windows.Forms.RadioButton stream3SyncRB0;
        private System.Windows.Forms.RadioButton stream3SyncRB1;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label69;
        /// <summary>
        /// Stream 3's boxes carry suffix 2. Text boxes run 0 to 3 while the sync radios and panels
        /// run 1 to 4, so txtMac2 is declared with stream3SyncRB0 and lines up with GBL_SvConfig
        /// index 2.
        /// </summary>
        private System.Windows.Forms.ComboBox comboSvData2;
        private System.Windows.Forms.TextBox txtCrev2;
        private System.Windows.Forms.TextBox txtSvId2;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.TextBox txtPtr2;
        private System.Windows.Forms.TextBox txtCtr2;
        private System.Windows.Forms.TextBox txtSvQual2;
        private System.Windows.Forms.TextBox txtAppId2;
        /// <summary>
        /// The VLAN_ID and VLAN_PRI names mark these as hex. An 802.1Q VLAN ID fits 12 bits (0 to
        /// FFF) and a priority 3 bits (0 to 7), so priority "8" is out of range.
        /// </summary>
        private System.Windows.Forms.TextBox txtVlanPri2;
        /// <summary>
        /// int.Parse with NumberStyles.HexNumber reads "1F" as 31 but rejects a "0x" prefix, so
        /// that prefix has to be removed before parsing.
        /// </summary>
        private System.Windows.Forms.TextBox txtVlanId2;
        /// <summary>
        /// A MAC address is six bytes, written as twelve hex digits, usually in pairs with
        /// separators.
        /// </summary>
        private System.Windows.Forms.TextBox txtMac2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel radioPanel2;
        private System.Windows.Forms.RadioButton stream2SyncRB0;
        private System.Windows.Forms.RadioButton stream2SyncRB1;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.ComboBox comboSvData1;
        private System.Windows.Forms.TextBox txtCrev1;
        private System.Windows.Forms.TextBox txtSvId1;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.TextBox txtPtr1;
        private System.Windows.Forms.TextBox txtCtr1;
        private System.Windows.Forms.TextBox txtSvQual1;
        private System.Windows.Forms.TextBox txtAppId1;
        private System.Windows.Forms.TextBox txtVlanPri1;
        private System.Windows.Forms.TextBox txtVlanId1;
        private System.Windows.Forms.TextBox txtMac1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel radioPanel1;
        private System.Windows.Forms.RadioButton stream1SyncRB0;
        private System.Windows.Forms.RadioButton stream1SyncRB1;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.ComboBox comboSvData0;
        private System.Windows.Forms.TextBox txtCrev0;
        private System.Windows.Forms.TextBox txtSvId0;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtPtr0;
        private System.Windows.Forms.TextBox txtCtr0;
        private System.Windows.Forms.TextBox txtSvQual0;
        private System.Windows.Forms.TextBox txtAppId0;
        /// <summary>
        /// One ToolTip can serve many controls through SetToolTip. Separate instances let each keep
        /// its own delay and display settings.
        /// </summary>
        private System.Windows.Forms.ToolTip appId0ToolTip;
        private System.Windows.Forms.ToolTip appId1ToolTip;
        private System.Windows.Forms.ToolTip appId2ToolTip;
        private System.Windows.Forms.ToolTip vlan0ToolTip;
        private System.Windows.Forms.ToolTip vlan1ToolTip;
        private System.Windows.Forms.ToolTip vlan2ToolTip;
        private System.Windows.Forms.TextBox txtVlanPri0;
        private System.Windows.Forms.TextBox txtVlanId0;
        private System.Windows.Forms.TextBox txtMac0;
        private System.Windows.Forms.TabControl tabCtrl;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteSelectedTabToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem deleteTabToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem importSCLFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton scl_import;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.Label lblSyncStatus3;
        private System.Windows.Forms.Label lblSyncStatus2;
        private System.Windows.Forms.Label lblSyncStatus1;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.ComboBox phaseAngleCB;
        private System.Windows.Forms.ComboBox CaptureFreqComboBox;
        private System.Windows.Forms.Label label35;
        /// <summary>
        /// A second UI-thread timer. Its ticks and timer1's are queued on the same message loop, so
        /// their handlers never run at the same time.
        /// </summary>
        private System.Windows.Forms.Timer streamTimer;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label captureFreqLbl;
        /// <summary>
        /// Hex display labels for priority and ID, two per stream, running strm1 to strm4 for the
        /// four configured streams.
        /// </summary>
        private System.Windows.Forms.Label strm1PriHexLbl;
        private System.Windows.Forms.Label strm1IdHexLbl;
        private System.Windows.Forms.Label strm2PriHexLbl;
        private System.Windows.Forms.Label strm2IdHexLbl;
        private System.Windows.Forms.Label strm3PriHexLbl;
        private System.Windows.Forms.Label strm3IdHexLbl;
        private System.Windows.Forms.ToolStripMenuItem sMRT1588ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clockSourceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem interfaceConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem frequencyConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateConfigurationToolStripMenuItem;
        private System.Windows.Forms.Label label82;
        /// <summary>
        /// The txtResv boxes come in pairs for each configured stream. The first digit matches the
        /// stream suffix 0 to 3 and the second is 1 or 2, so txtResv21 and txtResv22 belong with
        /// suffix 2.
        /// </summary>
        private System.Windows.Forms.TextBox txtResv22;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.TextBox txtResv21;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.TextBox txtResv02;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.TextBox txtResv01;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.TextBox txtResv12;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.TextBox txtResv11;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.Label lblFreqV12;
        private System.Windows.Forms.Label lblFreqC12;
        private System.Windows.Forms.Label lblFreqV11;
        private System.Windows.Forms.Label lblFreqV10;
        private System.Windows.Forms.Label lblFreqC11;
        private System.Windows.Forms.Label lblFreqV9;
        private System.Windows.Forms.Label lblFreqC10;
        private System.Windows.Forms.Label lblFreqC9;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.Label lblFreqV8;
        private System.Windows.Forms.Label lblFreqC8;
        private System.Windows.Forms.Label lblFreqV7;
        private System.Windows.Forms.Label lblFreqV6;
        private System.Windows.Forms.Label lblFreqC7;
        private System.Windows.Forms.Label lblFreqV5;
        private System.Windows.Forms.Label lblFreqC6;
        private System.Windows.Forms.Label lblFreqC5;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Label lblFreqV4;
        private System.Windows.Forms.Label lblFreqC4;
        private System.Windows.Forms.Label lblFreqV3;
        private System.Windows.Forms.Label lblFreqV2;
        private System.Windows.Forms.Label lblFreqC3;
        private System.Windows.Forms.Label lblFreqV1;
        private System.Windows.Forms.Label lblFreqC2;
        private System.Windows.Forms.Label lblFreqC1;
        private System.Windows.Forms.ToolStripMenuItem streamConfigurationToolStripMenuItem;
        /// <summary>
        /// Declared with the fourth stream's controls (suffix 3, stream4SyncRB0/RB1, strm4 labels).
        /// That is the set matching index 3, the last slot of GBL_SvConfig.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.TextBox txtResv32;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.TextBox txtResv31;
        private System.Windows.Forms.Label strm4PriHexLbl;
        private System.Windows.Forms.Label strm4IdHexLbl;
        private System.Windows.Forms.TextBox txtVlanId3;
        private System.Windows.Forms.Panel radioPanel4;
        private System.Windows.Forms.RadioButton stream4SyncRB0;
        private System.Windows.Forms.RadioButton stream4SyncRB1;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.ComboBox comboSvData3;
        private System.Windows.Forms.TextBox txtCrev3;
        private System.Windows.Forms.TextBox txtSvId3;
        private System.Windows.Forms.Label label124;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.Label label126;
        private System.Windows.Forms.Label label127;
        private System.Windows.Forms.Label label128;
        private System.Windows.Forms.Label label129;
        private System.Windows.Forms.Label label130;
        private System.Windows.Forms.TextBox txtPtr3;
        private System.Windows.Forms.TextBox txtCtr3;
        private System.Windows.Forms.TextBox txtSvQual3;
        private System.Windows.Forms.TextBox txtAppId3;
        private System.Windows.Forms.TextBox txtVlanPri3;
        private System.Windows.Forms.TextBox txtMac3;
        private System.Windows.Forms.ToolStripMenuItem copyToStream4ToolStripMenuItem;
        private System.Windows.Forms.ToolTip vlan3ToolTip;
        /// <summary>
        /// This report tab lays out eight channels, V1 to V4 and I1 to I4. Each channel has boxes
        /// for primary, ratio, frequency, magnitude and phase, with measured, tolerance, error and
        /// result boxes beside them.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label140;
        private System.Windows.Forms.Label label139;
        /// <summary>
        /// All of these entries are text, so every numeric value comes from parsing. Empty boxes
        /// and a ratio of 0 are inputs that any arithmetic on them has to allow for.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxPriI4;
        private System.Windows.Forms.TextBox textBoxPriV1;
        private System.Windows.Forms.Label label138;
        private System.Windows.Forms.TextBox textBoxPriV2;
        private System.Windows.Forms.TextBox textBoxRatioI4;
        private System.Windows.Forms.TextBox textBoxPriV3;
        private System.Windows.Forms.TextBox textBoxRatioV1;
        private System.Windows.Forms.TextBox textBoxPriV4;
        private System.Windows.Forms.TextBox textBoxFreqI4;
        private System.Windows.Forms.TextBox textBoxPriI1;
        private System.Windows.Forms.TextBox textBoxRatioV2;
        private System.Windows.Forms.TextBox textBoxPriI2;
        private System.Windows.Forms.TextBox textBoxFreqV1;
        private System.Windows.Forms.TextBox textBoxPriI3;
        private System.Windows.Forms.TextBox textBoxRatioV3;
        private System.Windows.Forms.TextBox textBoxFreqV2;
        private System.Windows.Forms.TextBox textBoxRatioV4;
        private System.Windows.Forms.TextBox textBoxFreqV3;
        private System.Windows.Forms.TextBox textBoxRatioI1;
        private System.Windows.Forms.TextBox textBoxFreqV4;
        private System.Windows.Forms.TextBox textBoxRatioI2;
        private System.Windows.Forms.TextBox textBoxFreqI1;
        private System.Windows.Forms.TextBox textBoxRatioI3;
        private System.Windows.Forms.TextBox textBoxFreqI2;
        private System.Windows.Forms.TextBox textBoxFreqI3;
        private System.Windows.Forms.Label label137;
        private System.Windows.Forms.TextBox textBoxMagI4;
        private System.Windows.Forms.Label label136;
        private System.Windows.Forms.TextBox textBoxMagV1;
        private System.Windows.Forms.Label label135;
        private System.Windows.Forms.TextBox textBoxMagV2;
        private System.Windows.Forms.Label label134;
        private System.Windows.Forms.TextBox textBoxMagV3;
        private System.Windows.Forms.Label label133;
        private System.Windows.Forms.TextBox textBoxMagV4;
        private System.Windows.Forms.Label label132;
        private System.Windows.Forms.TextBox textBoxMagI1;
        private System.Windows.Forms.Label label131;
        private System.Windows.Forms.TextBox textBoxMagI2;
        private System.Windows.Forms.Label label119;
        private System.Windows.Forms.TextBox textBoxMagI3;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label label153;
        private System.Windows.Forms.TextBox textBoxResultI4;
        private System.Windows.Forms.TextBox textBoxResultV1;
        private System.Windows.Forms.TextBox textBoxResultV2;
        private System.Windows.Forms.TextBox textBoxResultV3;
        private System.Windows.Forms.TextBox textBoxResultV4;
        private System.Windows.Forms.TextBox textBoxResultI1;
        private System.Windows.Forms.TextBox textBoxResultI2;
        private System.Windows.Forms.TextBox textBoxResultI3;
        private System.Windows.Forms.Label label141;
        private System.Windows.Forms.Label label142;
        private System.Windows.Forms.TextBox textBoxFreqTolI4;
        private System.Windows.Forms.TextBox textBoxFreqTolV1;
        private System.Windows.Forms.Label label143;
        private System.Windows.Forms.TextBox textBoxFreqTolV2;
        private System.Windows.Forms.TextBox textBoxMagTolI4;
        private System.Windows.Forms.TextBox textBoxFreqTolV3;
        private System.Windows.Forms.TextBox textBoxMagTolV1;
        private System.Windows.Forms.TextBox textBoxFreqTolV4;
        private System.Windows.Forms.TextBox textBoxFreqMeasI4;
        private System.Windows.Forms.TextBox textBoxFreqTolI1;
        private System.Windows.Forms.TextBox textBoxMagTolV2;
        private System.Windows.Forms.TextBox textBoxFreqTolI2;
        private System.Windows.Forms.TextBox textBoxFreqMeasV1;
        private System.Windows.Forms.TextBox textBoxFreqTolI3;
        private System.Windows.Forms.TextBox textBoxMagTolV3;
        private System.Windows.Forms.TextBox textBoxFreqMeasV2;
        private System.Windows.Forms.TextBox textBoxMagTolV4;
        private System.Windows.Forms.TextBox textBoxFreqMeasV3;
        private System.Windows.Forms.TextBox textBoxMagTolI1;
        private System.Windows.Forms.TextBox textBoxFreqMeasV4;
        private System.Windows.Forms.TextBox textBoxMagTolI2;
        private System.Windows.Forms.TextBox textBoxFreqMeasI1;
        private System.Windows.Forms.TextBox textBoxMagTolI3;
        private System.Windows.Forms.TextBox textBoxFreqMeasI2;
        private System.Windows.Forms.TextBox textBoxFreqMeasI3;
        private System.Windows.Forms.Label label144;
        private System.Windows.Forms.TextBox textBoxMeasI4;
        private System.Windows.Forms.Label label145;
        private System.Windows.Forms.TextBox textBoxMeasV1;
        private System.Windows.Forms.Label label146;
        private System.Windows.Forms.TextBox textBoxMeasV2;
        private System.Windows.Forms.Label label147;
        private System.Windows.Forms.TextBox textBoxMeasV3;
        private System.Windows.Forms.Label label148;
        private System.Windows.Forms.TextBox textBoxMeasV4;
        private System.Windows.Forms.Label label149;
        private System.Windows.Forms.TextBox textBoxMeasI1;
        private System.Windows.Forms.Label label150;
        private System.Windows.Forms.TextBox textBoxMeasI2;
        private System.Windows.Forms.Label label151;
        private System.Windows.Forms.TextBox textBoxMeasI3;
        private System.Windows.Forms.Label label152;
        private System.Windows.Forms.Label label159;
        /// <summary>
        /// Free-text identity boxes for this report: name, serial number, location, MAC, SV ID,
        /// sync and IP.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxMuSync;
        private System.Windows.Forms.Label label158;
        private System.Windows.Forms.TextBox textBoxMuSvId;
        private System.Windows.Forms.Label label157;
        private System.Windows.Forms.TextBox textBoxMuMac;
        private System.Windows.Forms.Label label156;
        private System.Windows.Forms.TextBox textBoxMuLocation;
        private System.Windows.Forms.Label label155;
        private System.Windows.Forms.TextBox textBoxMuSlNo;
        private System.Windows.Forms.Label label154;
        private System.Windows.Forms.TextBox textBoxMuName;
        private System.Windows.Forms.Button buttonExport;
        private System.Windows.Forms.Button buttonDetectMuIp;
        private System.Windows.Forms.Label label160;
        private System.Windows.Forms.TextBox textBoxMuIp;
        private System.Windows.Forms.Button buttonTest;
        /// <summary>
        /// A save dialog of its own for report export, so its filter and last FileName stay apart
        /// from saveFileDialog1 and saveFileDialog2.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog exportReportDialog;
        private System.Windows.Forms.Button buttonReset;
        /// <summary>
        /// The I6 tab holds six current channels, I1 to I6, with no V rows. It has two identity
        /// blocks, Stream1 and Stream2, each with MAC, SV ID and sync. The per-channel columns
        /// match the first report tab.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label label172;
        private System.Windows.Forms.TextBox textBoxMuSyncStream2;
        private System.Windows.Forms.Label label173;
        private System.Windows.Forms.TextBox textBoxMuSvIdStream2;
        private System.Windows.Forms.Label label174;
        private System.Windows.Forms.TextBox textBoxMuMacStream2;
        private System.Windows.Forms.Label label175;
        private System.Windows.Forms.TextBox textBoxI6ResultI4;
        private System.Windows.Forms.TextBox textBoxI6ResultI5;
        private System.Windows.Forms.TextBox textBoxI6ResultI6;
        private System.Windows.Forms.Label label176;
        private System.Windows.Forms.Label label185;
        private System.Windows.Forms.TextBox textBoxI6FreqTolI4;
        private System.Windows.Forms.Label label186;
        private System.Windows.Forms.TextBox textBoxI6FreqTolI5;
        private System.Windows.Forms.TextBox textBoxI6FreqTolI6;
        private System.Windows.Forms.TextBox textBoxI6MagTolI4;
        private System.Windows.Forms.TextBox textBoxI6MagTolI5;
        private System.Windows.Forms.TextBox textBoxI6FreqMeasI4;
        private System.Windows.Forms.TextBox textBoxI6MagTolI6;
        private System.Windows.Forms.TextBox textBoxI6FreqMeasI5;
        private System.Windows.Forms.TextBox textBoxI6FreqMeasI6;
        private System.Windows.Forms.Label label193;
        private System.Windows.Forms.TextBox textBoxI6MeasI4;
        private System.Windows.Forms.TextBox textBoxI6MeasI5;
        private System.Windows.Forms.TextBox textBoxI6MeasI6;
        private System.Windows.Forms.Label label194;
        private System.Windows.Forms.Label label195;
        private System.Windows.Forms.Label label196;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.Button buttonI6Export;
        private System.Windows.Forms.Label label161;
        private System.Windows.Forms.TextBox textBoxMuSyncStream1;
        private System.Windows.Forms.Label label162;
        private System.Windows.Forms.TextBox textBoxMuSvIdStream1;
        private System.Windows.Forms.Label label163;
        private System.Windows.Forms.TextBox textBoxMuMacStream1;
        private System.Windows.Forms.Label label164;
        private System.Windows.Forms.TextBox textBoxI6MuLocation;
        private System.Windows.Forms.Label label165;
        private System.Windows.Forms.TextBox textBoxI6MuSlNo;
        private System.Windows.Forms.Label label166;
        private System.Windows.Forms.TextBox textBoxI6MuName;
        private System.Windows.Forms.Label label167;
        /// <summary>
        /// The three result boxes I1 to I3 here and the three I4 to I6 above make up the six
        /// channels; each channel also has its own Meas, FreqMeas, PhaseMeas, Tol, Err and Mag
        /// boxes.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxI6ResultI1;
        private System.Windows.Forms.TextBox textBoxI6ResultI2;
        private System.Windows.Forms.TextBox textBoxI6ResultI3;
        private System.Windows.Forms.Label label168;
        private System.Windows.Forms.Label label169;
        private System.Windows.Forms.TextBox textBoxI6FreqTolI1;
        private System.Windows.Forms.Label label170;
        private System.Windows.Forms.TextBox textBoxI6FreqTolI2;
        private System.Windows.Forms.TextBox textBoxI6FreqTolI3;
        private System.Windows.Forms.TextBox textBoxI6MagTolI1;
        private System.Windows.Forms.TextBox textBoxI6MagTolI2;
        private System.Windows.Forms.TextBox textBoxI6FreqMeasI1;
        private System.Windows.Forms.TextBox textBoxI6MagTolI3;
        private System.Windows.Forms.TextBox textBoxI6FreqMeasI2;
        private System.Windows.Forms.TextBox textBoxI6FreqMeasI3;
        private System.Windows.Forms.Label label171;
        private System.Windows.Forms.TextBox textBoxI6MeasI1;
        private System.Windows.Forms.TextBox textBoxI6MeasI2;
        private System.Windows.Forms.TextBox textBoxI6MeasI3;
        private System.Windows.Forms.Label label177;
        private System.Windows.Forms.Label label178;
        private System.Windows.Forms.Label label179;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Button buttonI6Reset;
        private System.Windows.Forms.Button buttonDetectMuI6Ip;
        private System.Windows.Forms.Label label180;
        private System.Windows.Forms.TextBox textBoxMuI6Ip;
        private System.Windows.Forms.Button buttonI6Test;
        private System.Windows.Forms.Label label181;
        private System.Windows.Forms.Label label182;
        private System.Windows.Forms.TextBox textBoxI6PrimaryI1;
        private System.Windows.Forms.Label label183;
        private System.Windows.Forms.TextBox textBoxI6PrimaryI2;
        private System.Windows.Forms.TextBox textBoxI6PrimaryI3;
        private System.Windows.Forms.TextBox textBoxI6RatioI1;
        private System.Windows.Forms.TextBox textBoxI6PrimaryI4;
        private System.Windows.Forms.TextBox textBoxI6PrimaryI5;
        private System.Windows.Forms.TextBox textBoxI6RatioI2;
        private System.Windows.Forms.TextBox textBoxI6PrimaryI6;
        private System.Windows.Forms.TextBox textBoxI6FreqI1;
        private System.Windows.Forms.TextBox textBoxI6RatioI3;
        private System.Windows.Forms.TextBox textBoxI6FreqI2;
        private System.Windows.Forms.TextBox textBoxI6RatioI4;
        private System.Windows.Forms.TextBox textBoxI6FreqI3;
        private System.Windows.Forms.TextBox textBoxI6RatioI5;
        private System.Windows.Forms.TextBox textBoxI6FreqI4;
        private System.Windows.Forms.TextBox textBoxI6RatioI6;
        private System.Windows.Forms.TextBox textBoxI6FreqI5;
        private System.Windows.Forms.TextBox textBoxI6FreqI6;
        private System.Windows.Forms.Label label184;
        private System.Windows.Forms.TextBox textBoxI6MagI1;
        private System.Windows.Forms.TextBox textBoxI6MagI2;
        private System.Windows.Forms.Label label187;
        private System.Windows.Forms.TextBox textBoxI6MagI3;
        private System.Windows.Forms.Label label188;
        private System.Windows.Forms.TextBox textBoxI6MagI4;
        private System.Windows.Forms.Label label189;
        private System.Windows.Forms.TextBox textBoxI6MagI5;
        private System.Windows.Forms.Label label190;
        private System.Windows.Forms.TextBox textBoxI6MagI6;
        private System.Windows.Forms.Label label191;
        private System.Windows.Forms.Label label192;
        private System.Windows.Forms.Label label198;
        private System.Windows.Forms.TextBox textBoxFreqErrI4;
        private System.Windows.Forms.TextBox textBoxFreqErrV1;
        private System.Windows.Forms.TextBox textBoxFreqErrV2;
        private System.Windows.Forms.TextBox textBoxFreqErrV3;
        private System.Windows.Forms.TextBox textBoxFreqErrV4;
        private System.Windows.Forms.TextBox textBoxFreqErrI1;
        private System.Windows.Forms.TextBox textBoxFreqErrI2;
        private System.Windows.Forms.TextBox textBoxFreqErrI3;
        private System.Windows.Forms.Label label197;
        private System.Windows.Forms.TextBox textBoxMagErrI4;
        private System.Windows.Forms.TextBox textBoxMagErrV1;
        private System.Windows.Forms.TextBox textBoxMagErrV2;
        private System.Windows.Forms.TextBox textBoxMagErrV3;
        private System.Windows.Forms.TextBox textBoxMagErrV4;
        private System.Windows.Forms.TextBox textBoxMagErrI1;
        private System.Windows.Forms.TextBox textBoxMagErrI2;
        private System.Windows.Forms.TextBox textBoxMagErrI3;
        private System.Windows.Forms.Label label202;
        private System.Windows.Forms.TextBox textBoxI6FreqErrI4;
        private System.Windows.Forms.TextBox textBoxI6FreqErrI5;
        private System.Windows.Forms.TextBox textBoxI6FreqErrI6;
        private System.Windows.Forms.Label label200;
        private System.Windows.Forms.TextBox textBoxI6MagErrI4;
        private System.Windows.Forms.TextBox textBoxI6MagErrI6;
        private System.Windows.Forms.TextBox textBoxI6MagErrI5;
        private System.Windows.Forms.TextBox textBoxI6FreqErrI3;
        private System.Windows.Forms.TextBox textBoxI6FreqErrI2;
        private System.Windows.Forms.TextBox textBoxI6FreqErrI1;
        private System.Windows.Forms.Label label201;
        private System.Windows.Forms.Label label199;
        private System.Windows.Forms.TextBox textBoxI6MagErrI1;
        private System.Windows.Forms.TextBox textBoxI6MagErrI3;
        private System.Windows.Forms.TextBox textBoxI6MagErrI2;
        private System.Windows.Forms.Label label203;
        private System.Windows.Forms.TextBox textBoxPhaseI4;
        private System.Windows.Forms.TextBox textBoxPhaseV1;
        private System.Windows.Forms.TextBox textBoxPhaseV2;
        private System.Windows.Forms.TextBox textBoxPhaseV3;
        private System.Windows.Forms.TextBox textBoxPhaseV4;
        private System.Windows.Forms.TextBox textBoxPhaseI1;
        private System.Windows.Forms.TextBox textBoxPhaseI2;
        private System.Windows.Forms.TextBox textBoxPhaseI3;
        private System.Windows.Forms.Label label206;
        private System.Windows.Forms.TextBox textBoxPhaseTolI4;
        private System.Windows.Forms.TextBox textBoxPhaseTolV1;
        private System.Windows.Forms.TextBox textBoxPhaseTolV2;
        private System.Windows.Forms.TextBox textBoxPhaseTolV3;
        private System.Windows.Forms.TextBox textBoxPhaseTolV4;
        private System.Windows.Forms.TextBox textBoxPhaseTolI1;
        private System.Windows.Forms.TextBox textBoxPhaseTolI2;
        private System.Windows.Forms.TextBox textBoxPhaseTolI3;
        private System.Windows.Forms.Label label204;
        private System.Windows.Forms.TextBox textBoxPhaseMeasI4;
        private System.Windows.Forms.TextBox textBoxPhaseMeasV1;
        private System.Windows.Forms.TextBox textBoxPhaseMeasV2;
        private System.Windows.Forms.TextBox textBoxPhaseMeasV3;
        private System.Windows.Forms.TextBox textBoxPhaseMeasV4;
        private System.Windows.Forms.TextBox textBoxPhaseMeasI1;
        private System.Windows.Forms.TextBox textBoxPhaseMeasI2;
        private System.Windows.Forms.TextBox textBoxPhaseMeasI3;
        private System.Windows.Forms.Label label205;
        private System.Windows.Forms.TextBox textBoxPhaseErrI4;
        private System.Windows.Forms.TextBox textBoxPhaseErrV1;
        private System.Windows.Forms.TextBox textBoxPhaseErrV2;
        private System.Windows.Forms.TextBox textBoxPhaseErrV3;
        private System.Windows.Forms.TextBox textBoxPhaseErrV4;
        private System.Windows.Forms.TextBox textBoxPhaseErrI1;
        private System.Windows.Forms.TextBox textBoxPhaseErrI2;
        private System.Windows.Forms.TextBox textBoxPhaseErrI3;
        private System.Windows.Forms.Label label207;
        private System.Windows.Forms.TextBox textBoxI6PhaseI1;
        private System.Windows.Forms.TextBox textBoxI6PhaseI2;
        private System.Windows.Forms.TextBox textBoxI6PhaseI3;
        private System.Windows.Forms.TextBox textBoxI6PhaseI4;
        private System.Windows.Forms.TextBox textBoxI6PhaseI5;
        private System.Windows.Forms.TextBox textBoxI6PhaseI6;
        private System.Windows.Forms.Label label213;
        private System.Windows.Forms.TextBox textBoxI6PhaseTolI4;
        private System.Windows.Forms.TextBox textBoxI6PhaseTolI5;
        private System.Windows.Forms.TextBox textBoxI6PhaseTolI6;
        private System.Windows.Forms.Label label211;
        private System.Windows.Forms.TextBox textBoxI6PhaseErrI4;
        private System.Windows.Forms.TextBox textBoxI6PhaseErrI5;
        private System.Windows.Forms.TextBox textBoxI6PhaseErrI6;
        private System.Windows.Forms.Label label212;
        private System.Windows.Forms.TextBox textBoxI6PhaseMeasI6;
        private System.Windows.Forms.TextBox textBoxI6PhaseMeasI5;
        private System.Windows.Forms.TextBox textBoxI6PhaseMeasI4;
        private System.Windows.Forms.TextBox textBoxI6PhaseTolI3;
        private System.Windows.Forms.TextBox textBoxI6PhaseTolI2;
        private System.Windows.Forms.TextBox textBoxI6PhaseTolI1;
        private System.Windows.Forms.Label label210;
        private System.Windows.Forms.TextBox textBoxI6PhaseErrI3;
        private System.Windows.Forms.TextBox textBoxI6PhaseErrI2;
        private System.Windows.Forms.TextBox textBoxI6PhaseErrI1;
        private System.Windows.Forms.Label label208;
        private System.Windows.Forms.TextBox textBoxI6PhaseMeasI3;
        private System.Windows.Forms.TextBox textBoxI6PhaseMeasI2;
        private System.Windows.Forms.TextBox textBoxI6PhaseMeasI1;
        private System.Windows.Forms.Label label209;
        /// <summary>
        /// The 410 tab repeats the eight-channel V1 to V4, I1 to I4 layout. It adds a MeasInput box
        /// and a TimeErr box for each channel.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.Label label214;
        private System.Windows.Forms.TextBox textBox410PhaseTolI4;
        private System.Windows.Forms.TextBox textBox410PhaseTolV1;
        private System.Windows.Forms.TextBox textBox410PhaseTolV2;
        private System.Windows.Forms.TextBox textBox410PhaseTolV3;
        private System.Windows.Forms.TextBox textBox410PhaseTolV4;
        private System.Windows.Forms.TextBox textBox410PhaseTolI1;
        private System.Windows.Forms.TextBox textBox410PhaseTolI2;
        private System.Windows.Forms.TextBox textBox410PhaseTolI3;
        private System.Windows.Forms.Label label215;
        private System.Windows.Forms.TextBox textBox410PhaseMeasI4;
        private System.Windows.Forms.TextBox textBox410PhaseMeasV1;
        private System.Windows.Forms.TextBox textBox410PhaseMeasV2;
        private System.Windows.Forms.TextBox textBox410PhaseMeasV3;
        private System.Windows.Forms.TextBox textBox410PhaseMeasV4;
        private System.Windows.Forms.TextBox textBox410PhaseMeasI1;
        private System.Windows.Forms.TextBox textBox410PhaseMeasI2;
        private System.Windows.Forms.TextBox textBox410PhaseMeasI3;
        private System.Windows.Forms.Label label216;
        private System.Windows.Forms.TextBox textBox410PhaseErrI4;
        private System.Windows.Forms.TextBox textBox410PhaseErrV1;
        private System.Windows.Forms.TextBox textBox410PhaseErrV2;
        private System.Windows.Forms.TextBox textBox410PhaseErrV3;
        private System.Windows.Forms.TextBox textBox410PhaseErrV4;
        private System.Windows.Forms.TextBox textBox410PhaseErrI1;
        private System.Windows.Forms.TextBox textBox410PhaseErrI2;
        private System.Windows.Forms.TextBox textBox410PhaseErrI3;
        private System.Windows.Forms.Label label217;
        private System.Windows.Forms.TextBox textBox410FreqErrI4;
        private System.Windows.Forms.TextBox textBox410FreqErrV1;
        private System.Windows.Forms.TextBox textBox410FreqErrV2;
        private System.Windows.Forms.TextBox textBox410FreqErrV3;
        private System.Windows.Forms.TextBox textBox410FreqErrV4;
        private System.Windows.Forms.TextBox textBox410FreqErrI1;
        private System.Windows.Forms.TextBox textBox410FreqErrI2;
        private System.Windows.Forms.TextBox textBox410FreqErrI3;
        private System.Windows.Forms.Label label218;
        private System.Windows.Forms.TextBox textBox410MagErrI4;
        private System.Windows.Forms.TextBox textBox410MagErrV1;
        private System.Windows.Forms.TextBox textBox410MagErrV2;
        private System.Windows.Forms.TextBox textBox410MagErrV3;
        private System.Windows.Forms.TextBox textBox410MagErrV4;
        private System.Windows.Forms.TextBox textBox410MagErrI1;
        private System.Windows.Forms.TextBox textBox410MagErrI2;
        private System.Windows.Forms.TextBox textBox410MagErrI3;
        private System.Windows.Forms.Button button410Export;
        private System.Windows.Forms.Label label219;
        private System.Windows.Forms.TextBox textBox410MuSync;
        private System.Windows.Forms.Label label220;
        private System.Windows.Forms.TextBox textBox410MuSvId;
        private System.Windows.Forms.Label label221;
        private System.Windows.Forms.TextBox textBox410MuMac;
        private System.Windows.Forms.Label label222;
        private System.Windows.Forms.TextBox textBox410MuLocation;
        private System.Windows.Forms.Label label223;
        private System.Windows.Forms.TextBox textBox410MuSlNo;
        private System.Windows.Forms.Label label224;
        private System.Windows.Forms.TextBox textBox410MuName;
        private System.Windows.Forms.Label label225;
        private System.Windows.Forms.TextBox textBox410ResultI4;
        private System.Windows.Forms.TextBox textBox410ResultV1;
        private System.Windows.Forms.TextBox textBox410ResultV2;
        private System.Windows.Forms.TextBox textBox410ResultV3;
        private System.Windows.Forms.TextBox textBox410ResultV4;
        private System.Windows.Forms.TextBox textBox410ResultI1;
        private System.Windows.Forms.TextBox textBox410ResultI2;
        private System.Windows.Forms.TextBox textBox410ResultI3;
        private System.Windows.Forms.Label label226;
        private System.Windows.Forms.Label label227;
        private System.Windows.Forms.TextBox textBox410FreqTolI4;
        private System.Windows.Forms.TextBox textBox410FreqTolV1;
        private System.Windows.Forms.Label label228;
        private System.Windows.Forms.TextBox textBox410FreqTolV2;
        private System.Windows.Forms.TextBox textBox410MagTolI4;
        private System.Windows.Forms.TextBox textBox410FreqTolV3;
        private System.Windows.Forms.TextBox textBox410MagTolV1;
        private System.Windows.Forms.TextBox textBox410FreqTolV4;
        private System.Windows.Forms.TextBox textBox410FreqMeasI4;
        private System.Windows.Forms.TextBox textBox410FreqTolI1;
        private System.Windows.Forms.TextBox textBox410MagTolV2;
        private System.Windows.Forms.TextBox textBox410FreqTolI2;
        private System.Windows.Forms.TextBox textBox410FreqMeasV1;
        private System.Windows.Forms.TextBox textBox410FreqTolI3;
        private System.Windows.Forms.TextBox textBox410MagTolV3;
        private System.Windows.Forms.TextBox textBox410FreqMeasV2;
        private System.Windows.Forms.TextBox textBox410MagTolV4;
        private System.Windows.Forms.TextBox textBox410FreqMeasV3;
        private System.Windows.Forms.TextBox textBox410MagTolI1;
        private System.Windows.Forms.TextBox textBox410FreqMeasV4;
        private System.Windows.Forms.TextBox textBox410MagTolI2;
        private System.Windows.Forms.TextBox textBox410FreqMeasI1;
        private System.Windows.Forms.TextBox textBox410MagTolI3;
        private System.Windows.Forms.TextBox textBox410FreqMeasI2;
        private System.Windows.Forms.TextBox textBox410FreqMeasI3;
        private System.Windows.Forms.Label label229;
        private System.Windows.Forms.TextBox textBox410MeasI4;
        private System.Windows.Forms.Label label230;
        private System.Windows.Forms.TextBox textBox410MeasV1;
        private System.Windows.Forms.Label label231;
        private System.Windows.Forms.TextBox textBox410MeasV2;
        private System.Windows.Forms.Label label232;
        private System.Windows.Forms.TextBox textBox410MeasV3;
        private System.Windows.Forms.Label label233;
        private System.Windows.Forms.TextBox textBox410MeasV4;
        private System.Windows.Forms.Label label234;
        private System.Windows.Forms.TextBox textBox410MeasI1;
        private System.Windows.Forms.Label label235;
        private System.Windows.Forms.TextBox textBox410MeasI2;
        private System.Windows.Forms.Label label236;
        private System.Windows.Forms.TextBox textBox410MeasI3;
        private System.Windows.Forms.Label label237;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.Label label238;
        private System.Windows.Forms.TextBox textBox410PhaseI4;
        private System.Windows.Forms.TextBox textBox410PhaseV1;
        private System.Windows.Forms.TextBox textBox410PhaseV2;
        private System.Windows.Forms.TextBox textBox410PhaseV3;
        private System.Windows.Forms.TextBox textBox410PhaseV4;
        private System.Windows.Forms.TextBox textBox410PhaseI1;
        private System.Windows.Forms.TextBox textBox410PhaseI2;
        private System.Windows.Forms.TextBox textBox410PhaseI3;
        private System.Windows.Forms.Button button410EndTest;
        private System.Windows.Forms.Button button410DetectMuIp;
        private System.Windows.Forms.Label label239;
        private System.Windows.Forms.TextBox textBox410MuIp;
        private System.Windows.Forms.Button button410Test;
        private System.Windows.Forms.Label label240;
        private System.Windows.Forms.Label label241;
        private System.Windows.Forms.TextBox textBox410PriI4;
        private System.Windows.Forms.TextBox textBox410PriV1;
        private System.Windows.Forms.Label label242;
        private System.Windows.Forms.TextBox textBox410PriV2;
        private System.Windows.Forms.TextBox textBox410RatioI4;
        private System.Windows.Forms.TextBox textBox410PriV3;
        private System.Windows.Forms.TextBox textBox410RatioV1;
        private System.Windows.Forms.TextBox textBox410PriV4;
        private System.Windows.Forms.TextBox textBox410FreqI4;
        private System.Windows.Forms.TextBox textBox410PriI1;
        private System.Windows.Forms.TextBox textBox410RatioV2;
        private System.Windows.Forms.TextBox textBox410PriI2;
        private System.Windows.Forms.TextBox textBox410FreqV1;
        private System.Windows.Forms.TextBox textBox410PriI3;
        private System.Windows.Forms.TextBox textBox410RatioV3;
        private System.Windows.Forms.TextBox textBox410FreqV2;
        private System.Windows.Forms.TextBox textBox410RatioV4;
        private System.Windows.Forms.TextBox textBox410FreqV3;
        private System.Windows.Forms.TextBox textBox410RatioI1;
        private System.Windows.Forms.TextBox textBox410FreqV4;
        private System.Windows.Forms.TextBox textBox410RatioI2;
        private System.Windows.Forms.TextBox textBox410FreqI1;
        private System.Windows.Forms.TextBox textBox410RatioI3;
        private System.Windows.Forms.TextBox textBox410FreqI2;
        private System.Windows.Forms.TextBox textBox410FreqI3;
        private System.Windows.Forms.Label label243;
        private System.Windows.Forms.TextBox textBox410MagI4;
        private System.Windows.Forms.Label label244;
        private System.Windows.Forms.TextBox textBox410MagV1;
        private System.Windows.Forms.Label label245;
        private System.Windows.Forms.TextBox textBox410MagV2;
        private System.Windows.Forms.Label label246;
        private System.Windows.Forms.TextBox textBox410MagV3;
        private System.Windows.Forms.Label label247;
        private System.Windows.Forms.TextBox textBox410MagV4;
        private System.Windows.Forms.Label label248;
        private System.Windows.Forms.TextBox textBox410MagI1;
        private System.Windows.Forms.Label label249;
        private System.Windows.Forms.TextBox textBox410MagI2;
        private System.Windows.Forms.Label label250;
        private System.Windows.Forms.TextBox textBox410MagI3;
        private System.Windows.Forms.Label label251;
        private System.Windows.Forms.Label label252;
        /// <summary>
        /// One MeasInput box per channel, eight in all, following the same V1 to V4, I1 to I4 order
        /// as the rest of the tab.
        /// </summary>
        private System.Windows.Forms.TextBox textBox410MeasInputI4;
        private System.Windows.Forms.TextBox textBox410MeasInputV1;
        private System.Windows.Forms.TextBox textBox410MeasInputV2;
        private System.Windows.Forms.TextBox textBox410MeasInputV3;
        private System.Windows.Forms.TextBox textBox410MeasInputV4;
        private System.Windows.Forms.TextBox textBox410MeasInputI1;
        private System.Windows.Forms.TextBox textBox410MeasInputI2;
        private System.Windows.Forms.TextBox textBox410MeasInputI3;
        private System.Windows.Forms.Label label253;
        private System.Windows.Forms.TextBox textBox410TimeErrI4;
        private System.Windows.Forms.TextBox textBox410TimeErrV1;
        private System.Windows.Forms.TextBox textBox410TimeErrV2;
        private System.Windows.Forms.TextBox textBox410TimeErrV3;
        private System.Windows.Forms.TextBox textBox410TimeErrV4;
        private System.Windows.Forms.TextBox textBox410TimeErrI1;
        private System.Windows.Forms.TextBox textBox410TimeErrI2;
        private System.Windows.Forms.TextBox textBox410TimeErrI3;
        private System.Windows.Forms.Button buttonQueryMeas;
        private System.Windows.Forms.Label label254;
        /// <summary>
        /// Four rate boxes, txtSRate0 to txtSRate3, one per configured stream, using the same 0 to
        /// 3 suffix as the other configurator boxes.
        /// </summary>
        private System.Windows.Forms.TextBox txtSRate3;
        private System.Windows.Forms.Label label257;
        private System.Windows.Forms.TextBox txtSRate2;
        private System.Windows.Forms.Label label256;
        private System.Windows.Forms.TextBox txtSRate0;
        private System.Windows.Forms.TextBox txtSRate1;
        private System.Windows.Forms.Label label255;
        private System.Windows.Forms.Label label261;
        private System.Windows.Forms.Label label260;
        private System.Windows.Forms.Label label258;
        private System.Windows.Forms.Label label259;
        /// <summary>
        /// Four buttons numbered 1 to 4, like the sync radios, alongside text boxes suffixed 0 to
        /// 3.
        /// </summary>
        private System.Windows.Forms.Button AdvQual1;
        private System.Windows.Forms.Button AdvQual4;
        private System.Windows.Forms.Button AdvQual3;
        private System.Windows.Forms.Button AdvQual2;
        private System.Windows.Forms.Button btn_ExportComtrade;
    }
}
