using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SVAnalyzer
{
    /// <summary>
    /// One SampledValueControl found in an SCL file, with its SMV address. Public fields, because
    /// the parser fills them by ref. appId and vlanId hold "dec (0xHEX)" text, or NOT_FOUND.
    /// </summary>
    public class SMV
    {
        public string name;
        public string description;
        public string configRev;
        public string svId;
        public string sampleRate;
        public string numberAsdu;
        public string dataSetName;
        public string appId;
        public string mac;
        public string vlanId;
        public string vlanPri;
        public List<SMVDataSet> dataSet = new List<SMVDataSet>();
    }

    /// <summary>
    /// One FCDA of an SMV's data set. description is set only when a Bay refers to its node.
    /// </summary>
    public class SMVDataSet
    {
        public string lnClass;
        public string doName;
        public string daName;
        public string description = "";
    }

    /// <summary>
    /// A captured stream's identity, as queued by StreamInfoCB for the unassigned-streams list.
    /// </summary>
    public struct StreamInfo
    {
        public string mSvId;
        public string mSyncStatus;
        public byte[] mDstMac;
    }

    /// <summary>
    /// A tab made at run time (one per imported SCL file). It holds a tree of the file's streams
    /// filling the page.
    /// </summary>
    public class CustomTabPage : TabPage
    {
        private TreeView m_TreeView;

        public CustomTabPage()
        {
            m_TreeView = new TreeView();
            m_TreeView.Dock = DockStyle.Fill;
            this.Controls.Add(m_TreeView);
        }

        public TreeView getTreeView()
        {
            return m_TreeView;
        }
    }

    /// <summary>
    /// Data type of a GOOSE data-set member, numbered as SVAnalyzer.DataTypes (RT_*), so the two
    /// can be compared through M_EnumDataType.
    /// </summary>
    public enum INT_OBJECT_TYPE
    {
        NODATA = (int)SVAnalyzer.DataTypes.RT_NOT_EQUAL,
        STRUCT = (int)SVAnalyzer.DataTypes.RT_STR_START,
        BOOLEAN = (int)SVAnalyzer.DataTypes.RT_BOOL,
        BITSTRING = (int)SVAnalyzer.DataTypes.RT_BIT_STRING,
        INTEGER = (int)SVAnalyzer.DataTypes.RT_INTEGER,
        UINTEGER = (int)SVAnalyzer.DataTypes.RT_UNSIGNED,
        FLOAT = (int)SVAnalyzer.DataTypes.RT_FLOATING_POINT,
        ENUM = (int)SVAnalyzer.DataTypes.RT_ENUM,
        OCTET = (int)SVAnalyzer.DataTypes.RT_OCTET_STRING,
        VIS_STRING = (int)SVAnalyzer.DataTypes.RT_VISIBLE_STRING,
        TCMD = (int)SVAnalyzer.DataTypes.RT_TAP_CHNG_CMD,
        UNICODE = (int)SVAnalyzer.DataTypes.RT_UTF8_STRING,
        UTC = (int)SVAnalyzer.DataTypes.RT_UTC_TIME,
        DBPOS = (int)SVAnalyzer.DataTypes.RT_DOUBLEIND,
        ENTRY_TIME = (int)SVAnalyzer.DataTypes.RT_ENTRY_TIME
    }
}

namespace Measure
{
    /// <summary>
    /// One measured output channel of the test set: on/off, amplitude, phase and frequency.
    /// </summary>
    public class GenVector
    {
        public bool On;
        public double Amp;
        public double Phase;
        public double Freq;
    }
}

// Namespaces that files import but take nothing from; each needs one type to exist.
namespace SVAnalyzer.AST { internal static class NamespaceMarker { } }
namespace SVAnalyzer.mmsLib { internal static class NamespaceMarker { } }
namespace SVAnalyzer.DataConvert { internal static class NamespaceMarker { } }
namespace ThreeDProto { internal static class NamespaceMarker { } }
