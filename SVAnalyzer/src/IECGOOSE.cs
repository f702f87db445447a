/*
 * Describes one GOOSE control block as a set of labelled info members (IED identity and addresses,
 * control block, dataset, IDs, revision and test flags) plus a tree of dataset members. The static
 * GOOSEFilter switches decide which attributes IsDuplicate compares when filtering is requested.
 * copyIECGOOSE copies another instance's values into this one's existing member objects and marks
 * the cached hash stale. GetHash then rebuilds a key string from the identifying attributes and
 * the dataset's type layout and caches its Base64 SHA-1 digest. The quality-test helpers walk the
 * dataset tree recursively to set or count test states on members that allow it.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace SVAnalyzer
{
    /// <summary>
    /// Static switches shared by every IECGOOSE; they only take effect when IsDuplicate is called
    /// with bUseFilter true. By default VLANID and Ed1TestAttr are excluded from the comparison.
    /// </summary>
    static class GOOSEFilter
    {
        public static bool filterSet = false;
        public static bool GOOSEMAC = true;
        public static bool VLANID = false;
        public static bool CBFULLNAME = true;
        public static bool DATASETFULLNAME = true;
        public static bool GOOSEID = true;
        public static bool ConfigRev = true;
        public static bool APPID = true;
        public static bool DataSet = true;
        public static bool Ed1TestAttr = false;
    }
    public class IECGOOSE
    {
        /// <summary>
        /// The constructor fills these two lists with the same objects the individual fields below
        /// refer to, so edits through a field are seen through the list. Assigning a new object
        /// through an M_ setter does not replace the entry already in the list.
        /// </summary>
        private List<IECGOOSEInfoMember> gooseIEDMembers = new List<IECGOOSEInfoMember>();
        private List<IECGOOSEInfoMember> gooseAttributeMembers = new List<IECGOOSEInfoMember>();

        /// <summary>
        /// Each info member gets its label and one of the static display holders declared at the
        /// end of the class. Static initializers run before any instance exists, so these holders
        /// are already created here.
        /// </summary>
        private IECGOOSEInfoMember IEDNAME = new IECGOOSEInfoMember("IEDName", DispIEDNAME);
        private IECGOOSEInfoMember IEDNAMEAndLDNAME = new IECGOOSEInfoMember("IEDName + LDName", DispIEDNAMEAndLDNAME);
        private IECGOOSEInfoMember IEDIP = new IECGOOSEInfoMember("IED IP ADDRESS", DispIEDIP);
        private IECGOOSEInfoMember IEDMAC = new IECGOOSEInfoMember("IED MAC ADDRESS", DispIEDMAC);
        private IECGOOSEInfoMember GOOSEMAC = new IECGOOSEInfoMember("GOOSE MAC-Address", DispGOOSEMAC);
        private IECGOOSEInfoMember VLANID = new IECGOOSEInfoMember("VLANID", DispVLANID);
        private IECGOOSEInfoMember VLANPRIORITY = new IECGOOSEInfoMember("VLAN PRIORITY", DispVLANPRIORITY);
        private IECGOOSEInfoMember APPID = new IECGOOSEInfoMember("APP ID", DispAPPID);
        private IECGOOSEInfoMember CBNAME = new IECGOOSEInfoMember("GOOSE CONTROL BLOCK NAME", DispCBNAME);
        private IECGOOSEInfoMember CBFULLNAME = new IECGOOSEInfoMember("GOOSE CONTROL BLOCK FULL NAME", DispCBFULLNAME);
        private IECGOOSEInfoMember Description = new IECGOOSEInfoMember("DESCRIPTION", DispDescription);
        private IECGOOSEInfoMember DATASETNAME = new IECGOOSEInfoMember("DATASET NAME", DispDATASETNAME);
        private IECGOOSEInfoMember DATASETFULLNAME = new IECGOOSEInfoMember("DATASET FULL NAME", DispDATASETFULLNAME);
        private IECGOOSEInfoMember GOOSEID = new IECGOOSEInfoMember("GOOSEID (GoID)", DispGOOSEID);
        private IECGOOSEInfoMember Test = new IECGOOSEInfoMember("Test", DispTest);
        private IECGOOSEInfoMember ConfigRev = new IECGOOSEInfoMember("Config Revision", DispConfigRev);
        private IECGOOSEInfoMember NeedCommiss = new IECGOOSEInfoMember("Needs Commissioning", DispNeedCommiss);
        /// <summary>
        /// Tree of dataset entries: Structure and TimeStamp entries keep their children in
        /// M_DataList.
        /// </summary>
        private List<IECGOOSEDataMember> DataSet = new List<IECGOOSEDataMember>();

        /// <summary>
        /// Cache for GetHash: m_HashStr is the key string and m_HashValue its Base64 digest. Both
        /// stay valid until m_bRecalculateHash is set or the value is emptied.
        /// </summary>
        private string m_HashValue = "";
        private string m_HashStr = "";
        public bool m_bRecalculateHash = true;
        /// <summary>
        /// Stays null until something assigns it; copyIECGOOSE carries the null across unchanged.
        /// </summary>
        private bool? isPublisher = null;
        private bool isMerged = false;
        private string dataSource = "none";

        /// <summary>
        /// Apart from m_ExtraInfo, none of these public fields is copied by copyIECGOOSE.
        /// </summary>
        public bool m_bChangedDuringCapture = false;
        public bool m_bCommentInCaptureHasBeenChecked = false;
        public string m_DisableReason = "";
        public string m_ExtraInfo = "";
        /// <summary>
        /// The three UTC time parts are copied together by CopyUTCTimeInfo and copyIECGOOSE and are
        /// not part of the hash.
        /// </summary>
        public UInt32 m_UtcTimeSecs;
        public UInt32 m_UtcTimeFraction;
        public UInt32 m_UtcTimeQFlags;

        public SVAnalyzer.GOOSE_STATUS_PERMISSION m_Status;
        public String GetHashStr()
        {
            return m_HashStr;
        }
        public List<IECGOOSEInfoMember> M_gooseIEDMembers { get { return gooseIEDMembers; } set => gooseIEDMembers = value; }
        public List<IECGOOSEInfoMember> M_gooseAttributeMembers { get { return gooseAttributeMembers; } set => gooseAttributeMembers = value; }
        public IECGOOSEInfoMember M_IEDNAME { get { return IEDNAME; } set => IEDNAME = value; }
        public IECGOOSEInfoMember M_IEDNAMEAndLDNAME { get { return IEDNAMEAndLDNAME; } set => IEDNAMEAndLDNAME = value; }
        public IECGOOSEInfoMember M_IEDMAC { get { return IEDMAC; } set => IEDMAC = value; }
        public IECGOOSEInfoMember M_IEDIP { get { return IEDIP; } set => IEDIP = value; }
        public IECGOOSEInfoMember M_GOOSEMAC { get { return GOOSEMAC; } set => GOOSEMAC = value; }
        public IECGOOSEInfoMember M_VLANID { get { return VLANID; } set => VLANID = value; }
        public IECGOOSEInfoMember M_VLANPRIORITY { get { return VLANPRIORITY; } set => VLANPRIORITY = value; }
        public IECGOOSEInfoMember M_APPID { get { return APPID; } set => APPID = value; }
        public IECGOOSEInfoMember M_CBNAME { get { return CBNAME; } set => CBNAME = value; }
        public IECGOOSEInfoMember M_CBFULLNAME { get { return CBFULLNAME; } set => CBFULLNAME = value; }
        public IECGOOSEInfoMember M_Description { get { return Description; } set => Description = value; }
        public IECGOOSEInfoMember M_DATASETNAME { get { return DATASETNAME; } set => DATASETNAME = value; }
        public IECGOOSEInfoMember M_DATASETFULLNAME { get { return DATASETFULLNAME; } set => DATASETFULLNAME = value; }
        public IECGOOSEInfoMember M_GOID { get { return GOOSEID; } set => GOOSEID = value; }
        public IECGOOSEInfoMember M_Test { get { return Test; } set => Test = value; }
        public IECGOOSEInfoMember M_ConfigRev { get { return ConfigRev; } set => ConfigRev = value; }
        public IECGOOSEInfoMember M_NeedCommiss { get { return NeedCommiss; } set => NeedCommiss = value; }
        public List<IECGOOSEDataMember> M_DataSet { get { return DataSet; } set => DataSet = value; }
        public bool? M_isPublisher { get { return isPublisher; } set => isPublisher = value; }
        public bool M_isMerged { get { return isMerged; } set => isMerged = value; }
        public string M_dataSource { get { return dataSource; } set => dataSource = value; }

        /// <summary>
        /// Registers the IED identity members and the control block attribute members into their
        /// lists in a fixed order. It then resets the cache and state flags to the same values
        /// their initializers give.
        /// </summary>
        public IECGOOSE()
        {
            M_gooseIEDMembers.Add(IEDNAME);
            M_gooseIEDMembers.Add(M_IEDNAMEAndLDNAME);
            M_gooseIEDMembers.Add(IEDIP);
            M_gooseIEDMembers.Add(IEDMAC);
            M_gooseAttributeMembers.Add(CBNAME);
            M_gooseAttributeMembers.Add(CBFULLNAME);
            M_gooseAttributeMembers.Add(Description);
            M_gooseAttributeMembers.Add(GOOSEMAC);
            M_gooseAttributeMembers.Add(VLANID);
            M_gooseAttributeMembers.Add(VLANPRIORITY);
            M_gooseAttributeMembers.Add(GOOSEID);
            M_gooseAttributeMembers.Add(APPID);
            M_gooseAttributeMembers.Add(DATASETNAME);
            M_gooseAttributeMembers.Add(DATASETFULLNAME);
            M_gooseAttributeMembers.Add(Test);
            M_gooseAttributeMembers.Add(ConfigRev);
            M_gooseAttributeMembers.Add(NeedCommiss);
            isMerged = false;
            dataSource = "none";
            M_isPublisher = null;
            m_bChangedDuringCapture = false;
            m_bCommentInCaptureHasBeenChecked = false;
            m_bRecalculateHash = true;
            m_HashValue = "";
            m_HashStr = "";
            // Only the Test info member is marked as allowing a test state to be set.
            Test.CanSetTestState = true;
        }
        /// <summary>
        /// Copies only the three time fields; the member values and the dataset are left as they
        /// are.
        /// </summary>
        public void CopyUTCTimeInfo(IECGOOSE Src)
        {
            m_UtcTimeSecs = Src.m_UtcTimeSecs;
            m_UtcTimeFraction = Src.m_UtcTimeFraction;
            m_UtcTimeQFlags = Src.m_UtcTimeQFlags;
        }
        /// <summary>
        /// Copies values into this instance's own member objects instead of taking the source's
        /// references, so both lists keep pointing at valid fields and the two objects stay
        /// independent. The dataset is copied only when bDataSetToo is true; otherwise the current
        /// tree is kept. In either case the hash is marked for recalculation.
        /// </summary>
        public void copyIECGOOSE(IECGOOSE goose, Boolean bDataSetToo)
        {
            copyIECGOOSEInfoMember(this.IEDNAME, goose.IEDNAME);
            copyIECGOOSEInfoMember(this.IEDNAMEAndLDNAME, goose.IEDNAMEAndLDNAME);
            copyIECGOOSEInfoMember(this.IEDIP, goose.IEDIP);
            copyIECGOOSEInfoMember(this.IEDMAC, goose.IEDMAC);

            copyIECGOOSEInfoMember(this.GOOSEMAC, goose.GOOSEMAC);
            copyIECGOOSEInfoMember(this.VLANID, goose.VLANID);
            copyIECGOOSEInfoMember(this.VLANPRIORITY, goose.VLANPRIORITY);
            copyIECGOOSEInfoMember(this.APPID, goose.APPID);
            copyIECGOOSEInfoMember(this.CBNAME, goose.CBNAME);
            copyIECGOOSEInfoMember(this.CBFULLNAME, goose.CBFULLNAME);
            copyIECGOOSEInfoMember(this.Description, goose.Description);
            copyIECGOOSEInfoMember(this.DATASETNAME, goose.DATASETNAME);
            copyIECGOOSEInfoMember(this.DATASETFULLNAME, goose.DATASETFULLNAME);
            copyIECGOOSEInfoMember(this.GOOSEID, goose.GOOSEID);
            copyIECGOOSEInfoMember(this.Test, goose.Test);
            copyIECGOOSEInfoMember(this.ConfigRev, goose.ConfigRev);
            copyIECGOOSEInfoMember(this.NeedCommiss, goose.NeedCommiss);
            m_UtcTimeSecs = goose.m_UtcTimeSecs;
            m_UtcTimeFraction = goose.m_UtcTimeFraction;
            m_UtcTimeQFlags = goose.m_UtcTimeQFlags;
            if (bDataSetToo == true)
            {
                // Cleared first because copyDataSet only appends; without this the source entries
                // would be added after the old ones.
                this.DataSet.Clear();
                copyDataSet(this.DataSet, goose.DataSet);
            }
            isMerged = goose.isMerged;
            dataSource = goose.dataSource;
            M_isPublisher = goose.M_isPublisher;
            m_bRecalculateHash = true;
            this.m_ExtraInfo = goose.m_ExtraInfo;
        }
        /// <summary>
        /// Passes the current value, the original value and the verified flag through ForceValues.
        /// The display holder given at construction is left untouched.
        /// </summary>
        private void copyIECGOOSEInfoMember(IECGOOSEInfoMember destMem, IECGOOSEInfoMember sourceMem)
        {
            destMem.M_Name = sourceMem.M_Name;
            destMem.ForceValues(sourceMem.M_Value, sourceMem.OriginalValue, sourceMem.M_isVerified);
        }

        /// <summary>
        /// Appends new member objects built from each source entry's type, name, SCL, capture and
        /// user input values and verified flag. User comments are not passed along;
        /// CopyDataSetComments copies them separately.
        /// </summary>
        private void copyDataSet(List<IECGOOSEDataMember> destList, List<IECGOOSEDataMember> sourceList)
        {
            foreach (IECGOOSEDataMember mem in sourceList)
            {
                switch (mem.M_EnumDataType)
                {
                    // Structures are copied recursively to any depth, into the new entry's child
                    // list.
                    case (int)IECGOOSEDataMember.DataType.Structure:
                        destList.Add(new IECGOOSEDataMember(mem.M_EnumDataType, mem.M_Name, mem.M_SCLValue, mem.M_CaptureValue, mem.M_UserInputValue, mem.M_IsVerified));
                        copyDataSet(destList[destList.Count - 1].M_DataList, mem.M_DataList);
                        break;
                    // For a TimeStamp only its direct children are copied; any grandchildren are
                    // not.
                    case (int)IECGOOSEDataMember.DataType.TimeStamp:
                        {
                            destList.Add(new IECGOOSEDataMember(mem.M_EnumDataType, mem.M_Name, mem.M_SCLValue, mem.M_CaptureValue, mem.M_UserInputValue, mem.M_IsVerified));
                            foreach (IECGOOSEDataMember tsmem in mem.M_DataList)
                            {
                                destList[destList.Count - 1].M_DataList.Add(new IECGOOSEDataMember(tsmem.M_EnumDataType, tsmem.M_Name, tsmem.M_SCLValue, tsmem.M_CaptureValue, tsmem.M_UserInputValue, tsmem.M_IsVerified));
                            }
                        }
                        break;
                    // Other types are copied without their child lists.
                    default:
                        destList.Add(new IECGOOSEDataMember(mem.M_EnumDataType, mem.M_Name, mem.M_SCLValue, mem.M_CaptureValue, mem.M_UserInputValue, mem.M_IsVerified));
                        break;
                }
            }
        }
        /// <summary>
        /// Pairs entries by index and copies a comment only where the two types match. A mismatched
        /// entry and its whole subtree are skipped. destList must be at least as long as
        /// sourceList, or indexing throws. Example: for a Structure at index 0 in both lists and
        /// different types at index 1, comments are copied for entry 0 and its children only.
        /// </summary>
        public static void CopyDataSetComments(List<IECGOOSEDataMember> destList, List<IECGOOSEDataMember> sourceList)
        {
            IECGOOSEDataMember sourceMem = null;
            IECGOOSEDataMember destMem = null;

            for (int i= 0; i < sourceList.Count; i++)
            {
                sourceMem = sourceList[i];
                destMem = destList[i];
                if (sourceMem.M_EnumDataType == destMem.M_EnumDataType)
                {
                    destMem.M_UserComment = sourceMem.M_UserComment;
                    switch (sourceMem.M_EnumDataType)
                    {
                        case (int)IECGOOSEDataMember.DataType.Structure:
                            CopyDataSetComments(destMem.M_DataList, sourceMem.M_DataList);
                            break;
                        case (int)IECGOOSEDataMember.DataType.TimeStamp:
                            CopyDataSetComments(destMem.M_DataList, sourceMem.M_DataList);
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// With bUseFilter the result starts true and is ANDed with one comparison for each enabled
        /// GOOSEFilter switch. The final OR makes the result false when every switch is off,
        /// instead of a match on nothing. Without the filter all attributes are compared, Test
        /// included. In both cases the dataset check compares shape and types, not data values.
        /// </summary>
        public bool IsDuplicate(IECGOOSE goose, Boolean bUseFilter)
        {
            if (bUseFilter)
            {
                Boolean bConditionFlag = true;

                // Under the default switches this path compares MAC, control block full name,
                // dataset full name, GoID, ConfigRev, APPID and the dataset layout, but not VLANID
                // or Test.
                bConditionFlag = GOOSEFilter.GOOSEMAC ? bConditionFlag && GOOSEMAC.M_Value == goose.GOOSEMAC.M_Value : bConditionFlag;
                bConditionFlag = GOOSEFilter.VLANID ? bConditionFlag && VLANID.M_Value == goose.VLANID.M_Value : bConditionFlag;
                bConditionFlag = GOOSEFilter.CBFULLNAME ? bConditionFlag && CBFULLNAME.M_Value == goose.CBFULLNAME.M_Value : bConditionFlag;
                bConditionFlag = GOOSEFilter.DATASETFULLNAME ? bConditionFlag && DATASETFULLNAME.M_Value == goose.DATASETFULLNAME.M_Value : bConditionFlag;
                bConditionFlag = GOOSEFilter.GOOSEID ? bConditionFlag && GOOSEID.M_Value == goose.GOOSEID.M_Value : bConditionFlag;
                bConditionFlag = GOOSEFilter.ConfigRev ? bConditionFlag && ConfigRev.M_Value == goose.ConfigRev.M_Value : bConditionFlag;
                bConditionFlag = GOOSEFilter.APPID ? bConditionFlag && APPID.M_Value == goose.APPID.M_Value : bConditionFlag;
                bConditionFlag = GOOSEFilter.Ed1TestAttr ? bConditionFlag && (Test.M_Value == goose.Test.M_Value) : bConditionFlag;
                bConditionFlag = GOOSEFilter.DataSet ? bConditionFlag && checkDataDuplicate(this.DataSet, goose.DataSet) : bConditionFlag;

                return bConditionFlag && ((GOOSEFilter.GOOSEMAC || GOOSEFilter.VLANID || GOOSEFilter.CBFULLNAME || GOOSEFilter.DATASETFULLNAME || GOOSEFilter.GOOSEID || 
                    GOOSEFilter.ConfigRev || GOOSEFilter.APPID || GOOSEFilter.DataSet || GOOSEFilter.Ed1TestAttr));
            }
            else
                return (GOOSEMAC.M_Value == goose.GOOSEMAC.M_Value && VLANID.M_Value == goose.VLANID.M_Value &&
                        CBFULLNAME.M_Value == goose.CBFULLNAME.M_Value && DATASETFULLNAME.M_Value == goose.DATASETFULLNAME.M_Value && GOOSEID.M_Value == goose.GOOSEID.M_Value &&
                        ConfigRev.M_Value == goose.ConfigRev.M_Value && APPID.M_Value == goose.APPID.M_Value &&
                        Test.M_Value == goose.Test.M_Value && checkDataDuplicate(this.DataSet, goose.DataSet));
        }
        /// <summary>
        /// Lists of different lengths never match, and two empty lists match. Where this list holds
        /// a Structure, the other must also hold one and their children are compared recursively.
        /// Children of TimeStamp entries are not compared.
        /// </summary>
        private Boolean checkDataDuplicate(List<IECGOOSEDataMember> thisList, List<IECGOOSEDataMember> gooseList)
        {
            bool bCmp = true;
            if (thisList.Count != gooseList.Count)
                return (bCmp = false);

            for (int dm = 0; dm < thisList.Count; dm++)
            {
                if (thisList[dm].M_EnumDataType == (int)IECGOOSEDataMember.DataType.Structure)
                {
                    if (gooseList[dm].M_EnumDataType == (int)IECGOOSEDataMember.DataType.Structure)
                    {
                        if (!checkDataDuplicate(thisList[dm].M_DataList, gooseList[dm].M_DataList))
                            return (bCmp = false);
                        continue;
                    }
                    else
                        return (bCmp = false);
                }
                else
                {
                    // This also covers a Structure in gooseList facing a non-Structure here,
                    // because the types then differ.
                    bCmp = checkDuplicateDataMember(thisList[dm], gooseList[dm]);
                    if (!bCmp)
                        return bCmp;
                }
            }
            return bCmp;
        }
        /// <summary>
        /// Only the data type codes are compared; names and values play no part.
        /// </summary>
        private Boolean checkDuplicateDataMember(IECGOOSEDataMember thisiECGOOSEDataMember, IECGOOSEDataMember gooseiECGOOSEDataMember)
        {
            if (thisiECGOOSEDataMember.M_EnumDataType == gooseiECGOOSEDataMember.M_EnumDataType)
                return true;
            else
                return false;
        }
        /// <summary>
        /// The cache is rebuilt when the flag is set or the stored digest is empty or null. The
        /// flag is cleared before recomputing. Within this class only the constructor and
        /// copyIECGOOSE set the flag, so callers that change member values directly must set
        /// m_bRecalculateHash themselves.
        /// </summary>
        public String GetHash()
        {
            if ( m_bRecalculateHash==true || (m_HashValue == null || m_HashValue == "") )
            {
                m_bRecalculateHash = false;
                m_HashStr = GetHashString();
                // Encoding.ASCII turns each non-ASCII character into '?', so strings differing
                // only in such characters give the same digest.
                m_HashValue = Convert.ToBase64String(new SHA1CryptoServiceProvider().ComputeHash(Encoding.ASCII.GetBytes(m_HashStr)));
            }
            return m_HashValue;
        }
        /// <summary>
        /// Uses the same attributes as the unfiltered IsDuplicate, joined with no separators.
        /// Values such as "AB"+"C" and "A"+"BC" therefore produce the same key.
        /// </summary>
        private String GetHashString()
        {
            return this.GOOSEMAC.M_Value + this.VLANID.M_Value + this.CBFULLNAME.M_Value + this.DATASETFULLNAME.M_Value
                              + this.GOOSEID.M_Value + this.ConfigRev.M_Value + this.APPID.M_Value + this.Test.M_Value + GetDataSetHashString(this.DataSet);
        }
        /// <summary>
        /// Each entry adds its type code times its 1-based position within its own list. For
        /// example, type codes 3 then 5 give "3" + "10" = "310". Only Structure entries recurse,
        /// and positions restart at 1 inside each child list.
        /// </summary>
        private String GetDataSetHashString(List<IECGOOSEDataMember> thisList)
        {
            string dataSetHashString = "";
            for (int dm = 0; dm < thisList.Count; dm++)
            {
                dataSetHashString += ((dm + 1) * thisList[dm].M_EnumDataType).ToString();
                if (thisList[dm].M_EnumDataType == (int)IECGOOSEDataMember.DataType.Structure)
                {
                    dataSetHashString += GetDataSetHashString(thisList[dm].M_DataList);
                }
            }
            return dataSetHashString;
        }

        /// <summary>
        /// Signature for a callback that receives a test state and the grid button cell it belongs
        /// to.
        /// </summary>
        public delegate void TestValueChangedHandler(bool? bState, DataGridViewButtonCell btnCell);

        /// <summary>
        /// Starts the recursive walk from the top of the dataset tree.
        /// </summary>
        public void SetAllQualityTest(bool? bVal, TestValueChangedHandler UpdateBtnFcn)
        {
            SetAllQualityTest(bVal, DataSet, UpdateBtnFcn);
        }
        /// <summary>
        /// Sets the state on every entry that allows it. It then descends into any entry that has
        /// children, whatever its type. A null bVal is passed to SetUserTestState unchanged.
        /// </summary>
        private void SetAllQualityTest(bool? bVal, List<IECGOOSEDataMember> dataMems, TestValueChangedHandler UpdateBtnFcn)
        {
            foreach (IECGOOSEDataMember dataMember in dataMems)
            {
                if (dataMember.CanSetTestState)
                {
                    dataMember.SetUserTestState(bVal);
                }

                if (dataMember.M_DataList!=null && dataMember.M_DataList.Count > 0)
                {
                    SetAllQualityTest(bVal, dataMember.M_DataList, UpdateBtnFcn);
                }
            }
        }

        /// <summary>
        /// Both counters are zeroed before counting, so values passed in are discarded. Example:
        /// three settable entries reporting true, false and no state give NumTrue 1 and NumFalse 1.
        /// </summary>
        public void CheckAllQualityTest(ref Int32 NumTrue, ref Int32 NumFalse)
        {
            NumTrue = 0;
            NumFalse = 0;
            CheckAllQualityTest(DataSet, ref NumTrue, ref NumFalse);
        }
        private void CheckAllQualityTest(List<IECGOOSEDataMember> dataSet, ref Int32 NumTrue, ref Int32 NumFalse)
        {
            // Shared across the loop; it changes only through GetTestState and is read only when
            // that call returns true.
            bool bTestValue = false;
            foreach (IECGOOSEDataMember dataMember in dataSet)
            {
                if (dataMember.CanSetTestState && dataMember.GetTestState(ref bTestValue))
                {
                    if (bTestValue)
                        NumTrue += 1;
                    else
                        NumFalse += 1;
                }

                // Recursion follows any non-empty child list, so nested entries of every type are
                // counted.
                if (dataMember.M_DataList != null && dataMember.M_DataList.Count > 0)
                {
                    CheckAllQualityTest(dataMember.M_DataList, ref NumTrue, ref NumFalse);
                }
            }
        }

        // iedName
        public static StringRefHolder DispIEDNAME = new StringRefHolder("IEDName");
        /// <summary>
        /// Display holders shared by all instances: each instance's info members receive these same
        /// objects, so one holder is seen by every IECGOOSE.
        /// </summary>
        public static StringRefHolder DispIEDNAMEAndLDNAME = new StringRefHolder("IEDName + LDName");
        public static StringRefHolder DispIEDIP = new StringRefHolder("IED IP ADDRESS");
        public static StringRefHolder DispIEDMAC = new StringRefHolder("IED MAC ADDRESS");
        public static StringRefHolder DispGOOSEMAC = new StringRefHolder("GOOSE MAC-Address");
        public static StringRefHolder DispVLANID = new StringRefHolder("VLANID");
        public static StringRefHolder DispVLANPRIORITY = new StringRefHolder("VLAN PRIORITY");
        public static StringRefHolder DispAPPID = new StringRefHolder("APP ID");
        public static StringRefHolder DispCBNAME = new StringRefHolder("GOOSE CONTROL BLOCK NAME");
        public static StringRefHolder DispCBFULLNAME = new StringRefHolder("GOOSE CONTROL BLOCK FULL NAME");
        public static StringRefHolder DispDescription = new StringRefHolder("DESCRIPTION");
        public static StringRefHolder DispDATASETNAME = new StringRefHolder("DATASET NAME");
        public static StringRefHolder DispDATASETFULLNAME = new StringRefHolder("DATASET FULL NAME");
        public static StringRefHolder DispGOOSEID = new StringRefHolder("GOOSEID (GoID)");
        public static StringRefHolder DispTest = new StringRefHolder("Test");
        public static StringRefHolder DispConfigRev = new StringRefHolder("Config Revision");
        public static StringRefHolder DispNeedCommiss = new StringRefHolder("Needs Commissioning");
    }
}
