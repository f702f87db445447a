/*
 * Holds one GOOSE stream's descriptive attributes as named info members, plus a tree of dataset
 * members, and offers copying, duplicate detection, hashing and bulk test-flag operations over
 * them. The constructor puts the same member instances that back the private fields into two
 * display lists, so a change made through a list entry is a change to the field. copyIECGOOSE
 * writes values into those existing instances rather than replacing them, so the lists stay in
 * step. IsDuplicate and GetHash compare the same eight attributes and the dataset's type layout.
 * The static GOOSEFilter flags can narrow only the duplicate check, and the hash is cached until
 * m_bRecalculateHash is set.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace RENRILIO
{
    public class IECGOOSE
    {
        /// <summary>
        /// IED-level members in display order. The constructor fills this list, and assigning a new
        /// list here drops that link to the backing fields.
        /// </summary>
        public List<IECGOOSEInfoMember> M_gooseIEDMembers
        {
            get
            {
                return gooseIEDMembers;
            }

            set
            {
                gooseIEDMembers = value;
            }
        }
        /// <summary>
        /// Stream attribute members in display order, filled by the constructor with the same
        /// instances the fields hold.
        /// </summary>
        public List<IECGOOSEInfoMember> M_gooseAttributeMembers
        {
            get
            {
                return gooseAttributeMembers;
            }

            set
            {
                gooseAttributeMembers = value;
            }
        }
        /// <summary>
        /// Each info-member setter replaces the backing field only. The two member lists keep
        /// referring to the instance put there by the constructor, so the field and the list entry
        /// then diverge.
        /// </summary>
        public IECGOOSEInfoMember M_IEDNAME
        {
            get
            {
                return IEDNAME;
            }

            set
            {
                IEDNAME = value;
            }
        }
        public IECGOOSEInfoMember M_IEDNAMEAndLDNAME
        {
            get
            {
                return IEDNAMEAndLDNAME;
            }

            set
            {
                IEDNAMEAndLDNAME = value;
            }
        }
        public IECGOOSEInfoMember M_IEDMAC
        {
            get
            {
                return IEDMAC;
            }

            set
            {
                IEDMAC = value;
            }
        }
        public IECGOOSEInfoMember M_IEDIP
        {
            get
            {
                return IEDIP;
            }

            set
            {
                IEDIP = value;
            }
        }
        public IECGOOSEInfoMember M_GOOSEMAC
        {
            get
            {
                return GOOSEMAC;
            }

            set
            {
                GOOSEMAC = value;
            }
        }
        /// <summary>
        /// VLANPRIORITY is added to neither member list, so this property is the only way to reach
        /// it.
        /// </summary>
        public IECGOOSEInfoMember M_VLANID
        {
            get
            {
                return VLANID;
            }

            set
            {
                VLANID = value;
            }
        }
        public IECGOOSEInfoMember M_VLANPRIORITY
        {
            get
            {
                return VLANPRIORITY;
            }

            set
            {
                VLANPRIORITY = value;
            }
        }
        public IECGOOSEInfoMember M_APPID
        {
            get
            {
                return APPID;
            }

            set
            {
                APPID = value;
            }
        }
        public IECGOOSEInfoMember M_CBNAME
        {
            get
            {
                return CBNAME;
            }

            set
            {
                CBNAME = value;
            }
        }
        public IECGOOSEInfoMember M_CBFULLNAME
        {
            get
            {
                return CBFULLNAME;
            }

            set
            {
                CBFULLNAME = value;
            }
        }
        public IECGOOSEInfoMember M_Description
        {
            get
            {
                return Description;
            }

            set
            {
                Description = value;
            }
        }
        public IECGOOSEInfoMember M_DATASETNAME
        {
            get
            {
                return DATASETNAME;
            }

            set
            {
                DATASETNAME = value;
            }
        }
        public IECGOOSEInfoMember M_DATASETFULLNAME
        {
            get
            {
                return DATASETFULLNAME;
            }

            set
            {
                DATASETFULLNAME = value;
            }
        }
        public IECGOOSEInfoMember M_GOID
        {
            get
            {
                return GOOSEID;
            }

            set
            {
                GOOSEID = value;
            }
        }
        public IECGOOSEInfoMember M_Test
        {
            get
            {
                return Test;
            }

            set
            {
                Test = value;
            }
        }
        public IECGOOSEInfoMember M_ConfigRev
        {
            get
            {
                return ConfigRev;
            }

            set
            {
                ConfigRev = value;
            }
        }
        public IECGOOSEInfoMember M_NeedCommiss
        {
            get
            {
                return NeedCommiss;
            }

            set
            {
                NeedCommiss = value;
            }
        }
        /// <summary>
        /// Top-level dataset members. STRUCT entries and some others carry children in their own
        /// M_DataList, which the copy, compare, hash and test-state walks below descend into.
        /// </summary>
        public List<IECGOOSEDataMember> M_DataSet
        {
            get
            {
                return DataSet;
            }

            set
            {
                DataSet = value;
            }
        }
        /// <summary>
        /// Entries are the same objects as the fields below once the constructor has run.
        /// </summary>
        private List<IECGOOSEInfoMember> gooseIEDMembers = new List<IECGOOSEInfoMember>();
        private List<IECGOOSEInfoMember> gooseAttributeMembers = new List<IECGOOSEInfoMember>();
        /// <summary>
        /// Each constructor argument becomes the member's display name. copyIECGOOSE later
        /// overwrites M_Name with the source member's name.
        /// </summary>
        private IECGOOSEInfoMember IEDNAME = new IECGOOSEInfoMember("IEDName");
        private IECGOOSEInfoMember IEDNAMEAndLDNAME = new IECGOOSEInfoMember("IEDName + LDName");
        private IECGOOSEInfoMember IEDIP = new IECGOOSEInfoMember("IED IP ADDRESS");
        private IECGOOSEInfoMember IEDMAC = new IECGOOSEInfoMember("IED MAC ADDRESS");
        private IECGOOSEInfoMember GOOSEMAC = new IECGOOSEInfoMember("GOOSE MAC-Address");
        private IECGOOSEInfoMember VLANID = new IECGOOSEInfoMember("VLANID");
        private IECGOOSEInfoMember VLANPRIORITY = new IECGOOSEInfoMember("VLAN PRIORITY");
        private IECGOOSEInfoMember APPID = new IECGOOSEInfoMember("APP ID");
        private IECGOOSEInfoMember CBNAME = new IECGOOSEInfoMember("GOOSE CONTROL BLOCK NAME");
        private IECGOOSEInfoMember CBFULLNAME = new IECGOOSEInfoMember("GOOSE CONTROL BLOCK FULL NAME");
        private IECGOOSEInfoMember Description = new IECGOOSEInfoMember("DESCRIPTION");
        private IECGOOSEInfoMember DATASETNAME = new IECGOOSEInfoMember("DATASET NAME");
        private IECGOOSEInfoMember DATASETFULLNAME = new IECGOOSEInfoMember("DATASET FULL NAME");
        private IECGOOSEInfoMember GOOSEID = new IECGOOSEInfoMember("GOOSEID (GoID)");
        private IECGOOSEInfoMember Test = new IECGOOSEInfoMember("Test");
        private IECGOOSEInfoMember ConfigRev = new IECGOOSEInfoMember("Config Revision");
        private IECGOOSEInfoMember NeedCommiss = new IECGOOSEInfoMember("Needs Commissioning");
        private List<IECGOOSEDataMember> DataSet = new List<IECGOOSEDataMember>();
        /// <summary>
        /// Cached Base64 SHA-1 of GetHashString. It is valid only while m_bRecalculateHash is
        /// false.
        /// </summary>
        private string m_HashValue = "";
        /// <summary>
        /// Public so that code which edits member values can force GetHash to recompute. Without
        /// setting it, GetHash returns the stale cached value.
        /// </summary>
        public bool m_bRecalculateHash = true;

        /// <summary>
        /// copyIECGOOSE carries over none of m_Status, m_DisableReason or m_bChangedDuringCapture.
        /// It copies only m_ExtraInfo from this group.
        /// </summary>
        public GOOSE_STATUS_PERMISSION m_Status = GOOSE_STATUS_PERMISSION.OK;
        public string m_DisableReason = "";
        public string m_ExtraInfo = "";

        // Information related to whether this is publisher
        private bool? isPublisher;
        /// <summary>
        /// Null until set. The constructor sets it to null explicitly, and copyIECGOOSE copies the
        /// nullable value as is.
        /// </summary>
        public bool? M_isPublisher
        {
            get { return isPublisher; }
            set { isPublisher = value; }
        }

        private bool isMerged;

        public bool M_isMerged
        {
            get { return isMerged; }
            set { isMerged = value; }
        }

        private string dataSource;

        public string M_dataSource
        {
            get { return dataSource; }
            set { dataSource = value; }
        }

        public bool m_bChangedDuringCapture;


        /// <summary>
        /// Builds the two display lists from the field instances: four IED members, then thirteen
        /// attribute members in the order shown to users. It then resets the flags and enables
        /// test-state setting on the Test attribute only.
        /// </summary>
        public IECGOOSE()
        {
            M_gooseIEDMembers.Add(IEDNAME);
            // Goes through the property, which returns the same IEDNAMEAndLDNAME instance, so the
            // list still holds the field's object.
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
            m_bRecalculateHash = true;
            m_HashValue = "";

            // Makes the stream-level Test attribute settable like a quality test flag. The dataset
            // members decide their own CanSetTestState.
            Test.CanSetTestState = true;
        }

        /// <summary>
        /// Copies every info member's name, value, original value and verified flag into this
        /// object's existing instances, so references held by the display lists remain valid. When
        /// bDataSetToo is false, the current dataset is kept unchanged.
        /// </summary>
        public void copyIECGOOSE(IECGOOSE goose, bool bDataSetToo)
        {
            copyIECGOOSEInfoMember(IEDNAME, goose.IEDNAME);
            copyIECGOOSEInfoMember(IEDNAMEAndLDNAME, goose.IEDNAMEAndLDNAME);
            copyIECGOOSEInfoMember(IEDIP, goose.IEDIP);
            copyIECGOOSEInfoMember(IEDMAC, goose.IEDMAC);
            copyIECGOOSEInfoMember(GOOSEMAC, goose.GOOSEMAC);
            copyIECGOOSEInfoMember(VLANID, goose.VLANID);
            copyIECGOOSEInfoMember(VLANPRIORITY, goose.VLANPRIORITY);
            copyIECGOOSEInfoMember(APPID, goose.APPID);
            copyIECGOOSEInfoMember(CBNAME, goose.CBNAME);
            copyIECGOOSEInfoMember(CBFULLNAME, goose.CBFULLNAME);
            copyIECGOOSEInfoMember(Description, goose.Description);
            copyIECGOOSEInfoMember(DATASETNAME, goose.DATASETNAME);
            copyIECGOOSEInfoMember(DATASETFULLNAME, goose.DATASETFULLNAME);
            copyIECGOOSEInfoMember(GOOSEID, goose.GOOSEID);
            copyIECGOOSEInfoMember(Test, goose.Test);
            copyIECGOOSEInfoMember(ConfigRev, goose.ConfigRev);
            copyIECGOOSEInfoMember(NeedCommiss, goose.NeedCommiss);

            if (bDataSetToo)
            {
                // Clear comes first because copyDataSet only appends. Without it the source
                // members would follow the old ones.
                DataSet.Clear();
                copyDataSet(DataSet, goose.DataSet);
            }

            isMerged = goose.isMerged;
            dataSource = goose.dataSource;
            M_isPublisher = goose.M_isPublisher;
            // Any copied value may change the hash, so the cache is invalidated rather than
            // copying goose.m_HashValue.
            m_bRecalculateHash = true;

            m_ExtraInfo = goose.m_ExtraInfo;
        }

        /// <summary>
        /// Goes through ForceValues instead of assigning M_Value, so the original value and
        /// verified state travel together with the current value.
        /// </summary>
        private void copyIECGOOSEInfoMember(IECGOOSEInfoMember destMem, IECGOOSEInfoMember sourceMem)
        {
            destMem.M_Name = sourceMem.M_Name;
            destMem.ForceValues(sourceMem.M_Value, sourceMem.OriginalValue, sourceMem.M_isVerified);
        }

        /// <summary>
        /// Appends new IECGOOSEDataMember objects built from the source's type, name, SCL, capture
        /// and user-input values and verified flag. New objects are created, so later edits to the
        /// copy do not touch the source members themselves.
        /// </summary>
        private void copyDataSet(List<IECGOOSEDataMember> destList, List<IECGOOSEDataMember> sourceList)
        {
            foreach (IECGOOSEDataMember iECGOOSEDM in sourceList)
            {
                switch (iECGOOSEDM.M_EnumDataType)
                {
                    // STRUCT members are copied in depth through recursion. DBPOS members copy
                    // only their direct children, and those children are not descended into. Every
                    // other type is copied without its children.
                    case IECGOOSEDataMember.STRUCT:
                        destList.Add(new IECGOOSEDataMember(iECGOOSEDM.M_EnumDataType, iECGOOSEDM.M_Name
                                                        , iECGOOSEDM.M_SCLValue, iECGOOSEDM.M_CaptureValue
                                                       , iECGOOSEDM.M_UserInputValue, iECGOOSEDM.M_IsVerified));
                        // The member just appended is the last one in destList, so its fresh child
                        // list becomes the target of the recursive copy.
                        copyDataSet(destList[destList.Count - 1].M_DataList, iECGOOSEDM.M_DataList);
                        break;
                    case IECGOOSEDataMember.DBPOS:
                        destList.Add(new IECGOOSEDataMember(iECGOOSEDM.M_EnumDataType, iECGOOSEDM.M_Name
                                                        , iECGOOSEDM.M_SCLValue, iECGOOSEDM.M_CaptureValue
                                                       , iECGOOSEDM.M_UserInputValue, iECGOOSEDM.M_IsVerified));
                        foreach (IECGOOSEDataMember quality in iECGOOSEDM.M_DataList)
                        {
                            destList[destList.Count - 1].M_DataList.Add(new IECGOOSEDataMember(quality.M_EnumDataType, quality.M_Name
                                                        , quality.M_SCLValue, quality.M_CaptureValue
                                                       , quality.M_UserInputValue, quality.M_IsVerified));
                        }
                        break;
                    default:
                        destList.Add(new IECGOOSEDataMember(iECGOOSEDM.M_EnumDataType, iECGOOSEDM.M_Name
                                                        , iECGOOSEDM.M_SCLValue, iECGOOSEDM.M_CaptureValue
                                                       , iECGOOSEDM.M_UserInputValue, iECGOOSEDM.M_IsVerified));
                        break;
                }
            }
        }

        /// <summary>
        /// With bUseFilter, each attribute whose GOOSEFilter flag is set must be equal, and the
        /// unset ones are ignored. Example: with the default flags, two streams that differ only in
        /// VLANID or Test still match. Without the filter, all eight attributes and the dataset
        /// layout must match. Values are compared as strings with ==, so case and spacing count.
        /// </summary>
        public bool IsDuplicate(IECGOOSE goose, bool bUseFilter)
        {
            if (bUseFilter)
            {
                bool isMatch = true;

                // The flag is read before isMatch, so an attribute whose flag is off leaves
                // isMatch unchanged.
                isMatch = GOOSEFilter.GOOSEMAC ? isMatch && GOOSEMAC.M_Value == goose.GOOSEMAC.M_Value : isMatch;
                isMatch = GOOSEFilter.VLANID ? isMatch && VLANID.M_Value == goose.VLANID.M_Value : isMatch;
                isMatch = GOOSEFilter.CBFULLNAME ? isMatch && CBFULLNAME.M_Value == goose.CBFULLNAME.M_Value : isMatch;
                isMatch = GOOSEFilter.DATASETFULLNAME ? isMatch && DATASETFULLNAME.M_Value == goose.DATASETFULLNAME.M_Value : isMatch;
                isMatch = GOOSEFilter.GOOSEID ? isMatch && GOOSEID.M_Value == goose.GOOSEID.M_Value : isMatch;
                isMatch = GOOSEFilter.ConfigRev ? isMatch && ConfigRev.M_Value == goose.ConfigRev.M_Value : isMatch;
                isMatch = GOOSEFilter.APPID ? isMatch && APPID.M_Value == goose.APPID.M_Value : isMatch;
                isMatch = GOOSEFilter.Ed1TestAttr ? isMatch && Test.M_Value == goose.Test.M_Value : isMatch;
                // checkDataDuplicate runs only when the DataSet flag is on and no earlier check
                // has already failed, because && short-circuits.
                isMatch = GOOSEFilter.DataSet ? isMatch && checkDataDuplicate(DataSet, goose.DataSet) : isMatch;

                // Having no filter flag set yields false instead of treating every stream as a
                // duplicate. Example: with all nine flags off, isMatch stays true through the
                // checks above and is then ANDed with false here.
                isMatch = isMatch && ((GOOSEFilter.GOOSEMAC || GOOSEFilter.VLANID || GOOSEFilter.CBFULLNAME
                                    || GOOSEFilter.DATASETFULLNAME || GOOSEFilter.GOOSEID || GOOSEFilter.ConfigRev
                                    || GOOSEFilter.APPID || GOOSEFilter.DataSet) || GOOSEFilter.Ed1TestAttr);

                return isMatch;
            }
            else
            {
                if ((GOOSEMAC.M_Value == goose.GOOSEMAC.M_Value)
                && (VLANID.M_Value == goose.VLANID.M_Value)
                && (CBFULLNAME.M_Value == goose.CBFULLNAME.M_Value)
                && (DATASETFULLNAME.M_Value == goose.DATASETFULLNAME.M_Value)
                && (GOOSEID.M_Value == goose.GOOSEID.M_Value)
                && (ConfigRev.M_Value == goose.ConfigRev.M_Value)
                && (APPID.M_Value == goose.APPID.M_Value)
                && (Test.M_Value == goose.Test.M_Value)
                && (checkDataDuplicate(DataSet, goose.DataSet))
                )
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// A count mismatch at any level returns false at once, before any element is looked at.
        /// Lists are compared index by index, so the same members in a different order do not
        /// match.
        /// </summary>
        private bool checkDataDuplicate(List<IECGOOSEDataMember> thisList, List<IECGOOSEDataMember> gooseList)
        {
            bool isEqual = true;
            if (thisList.Count != gooseList.Count)
                return false;
            else
            {
                for (int i = 0; i < thisList.Count; i++)
                {
                    // STRUCT members are compared by recursing into their children, and a STRUCT
                    // on one side only is a mismatch. All other members are compared by data type
                    // alone. Values and names never take part, so streams with the same layout but
                    // different data count as duplicates.
                    if (thisList[i].M_EnumDataType == IECGOOSEDataMember.STRUCT)
                    {
                        if (gooseList[i].M_EnumDataType == IECGOOSEDataMember.STRUCT)
                        {
                            // A mismatch inside a nested STRUCT returns immediately, while
                            // non-STRUCT mismatches are gathered in isEqual and the loop keeps
                            // going.
                            if (!checkDataDuplicate(thisList[i].M_DataList, gooseList[i].M_DataList))
                                return false;
                        }
                        else
                            return false;
                    }
                    else
                    {
                        // Once isEqual is false, && skips checkDuplicateDataMember for the
                        // remaining members, but the loop still visits later STRUCTs, which can
                        // return false early.
                        isEqual = isEqual && checkDuplicateDataMember(thisList[i],gooseList[i]);
                    }
                }
                return isEqual;
            }
        }
        /// <summary>
        /// Equal when both members have the same M_EnumDataType, whatever their names or values.
        /// </summary>
        private bool checkDuplicateDataMember(IECGOOSEDataMember thisiECGOOSEDataMember, IECGOOSEDataMember gooseiECGOOSEDataMember)
        {
            return thisiECGOOSEDataMember.M_EnumDataType == gooseiECGOOSEDataMember.M_EnumDataType;
        }



        /// <summary>
        /// Recomputes when the flag is set or the cache is null or empty, and otherwise returns the
        /// cached string. The flag is cleared before computing. The result is the Base64 text of a
        /// 20-byte SHA-1 digest, which is 28 characters long.
        /// </summary>
        public string GetHash()
        {
            if (m_bRecalculateHash || m_HashValue == null || m_HashValue == "")
            {
                m_bRecalculateHash = false;
                string theStringHash;
                theStringHash = GetHashString();
                // Encoding.ASCII turns every character outside ASCII into '?', so such characters
                // all feed the digest as the same byte.
                m_HashValue = Convert.ToBase64String(new SHA1CryptoServiceProvider().ComputeHash(Encoding.ASCII.GetBytes(theStringHash)));
            }
            return m_HashValue;
        }

        /// <summary>
        /// Uses the same eight attributes as the unfiltered IsDuplicate, joined with no separator,
        /// and then the dataset layout string. GOOSEFilter has no effect here.
        /// </summary>
        private string GetHashString()
        {
            string thisHashString;

            thisHashString = String.Format("{0}{1}{2}{3}{4}{5}{6}{7}"
                            , GOOSEMAC.M_Value
                            , VLANID.M_Value
                            , CBFULLNAME.M_Value
                            , DATASETFULLNAME.M_Value
                            , GOOSEID.M_Value
                            , ConfigRev.M_Value
                            , APPID.M_Value
                            , Test.M_Value
                            );

            thisHashString += GetDataSetHashString(DataSet);

            return thisHashString;
        }

        /// <summary>
        /// For each member, appends its position starting at 1 multiplied by its type code, so the
        /// same types in a different order give a different string. Example: a member at index 2
        /// with a type code of 5 adds "15".
        /// </summary>
        private string GetDataSetHashString(List<IECGOOSEDataMember> thisList)
        {
            string hashString = "";
            for (int i = 0; i < thisList.Count; i++)
            {
                hashString += ((i + 1) * thisList[i].M_EnumDataType).ToString();
                if (thisList[i].M_EnumDataType == IECGOOSEDataMember.STRUCT)
                {
                    // Only STRUCT members are walked into, matching checkDataDuplicate. Children
                    // of DBPOS members do not affect the hash. Positions restart at 1 inside
                    // each nested list.
                    hashString += GetDataSetHashString(thisList[i].M_DataList);
                }
            }
            return hashString;
        }

        /// <summary>
        /// Applies one test state to every member in the dataset tree that allows it, and calls
        /// UpdateBtnFcn after each change so the grid button can reflect the new state.
        /// </summary>
        public void SetAllQualityTest(bool? bVal, TestValueChangedHandler UpdateBtnFcn)
        {
            SetAllQualityTest(bVal, DataSet, UpdateBtnFcn);
        }

        private void SetAllQualityTest(bool? bVal, List<IECGOOSEDataMember> dataMems, TestValueChangedHandler UpdateBtnFcn)
        {
            // Unlike the hash and duplicate walks, this descends into any member with a non-empty
            // child list, not just STRUCTs, so DBPOS children are reached too.
            foreach (IECGOOSEDataMember iECGOOSEDataMember in dataMems)
            {
                if (iECGOOSEDataMember.CanSetTestState)
                {
                    iECGOOSEDataMember.SetUserTestState(bVal);
                    // Every member that allows a test state must have M_DGVRow set to a row whose
                    // fourth cell, index 3, is a DataGridViewButtonCell, or this cast or access
                    // throws.
                    UpdateBtnFcn(bVal, (DataGridViewButtonCell)(iECGOOSEDataMember.M_DGVRow.Cells[3]));
                }

                if (iECGOOSEDataMember.M_DataList != null && iECGOOSEDataMember.M_DataList.Count > 0)
                {
                    SetAllQualityTest(bVal, iECGOOSEDataMember.M_DataList, UpdateBtnFcn);
                }
            }
        }

        /// <summary>
        /// Resets both counters, so callers get totals for this stream alone and not a running sum
        /// across calls.
        /// </summary>
        public void CheckAllQualityTest(ref int NumTrue, ref int NumFalse)
        {
            NumTrue = 0;
            NumFalse = 0;
            CheckAllQualityTest(DataSet, ref NumTrue, ref NumFalse);
        }

        /// <summary>
        /// Adds to the caller's counters across the whole tree. Members for which GetTestState
        /// returns false are counted in neither total.
        /// </summary>
        private void CheckAllQualityTest(List<IECGOOSEDataMember> dataSet, ref int NumTrue, ref int NumFalse)
        {
            // Shared by every iteration and read only after GetTestState has reported a value, so
            // a value left over from an earlier member is never counted.
            bool bVal = false;

            foreach (IECGOOSEDataMember iECGOOSEDataMember in dataSet)
            {
                if (iECGOOSEDataMember.CanSetTestState)
                {
                    if (iECGOOSEDataMember.GetTestState(ref bVal))
                    {
                        if (bVal)
                            NumTrue = NumTrue + 1;
                        else
                            NumFalse = NumFalse + 1;
                    }
                }

                if (iECGOOSEDataMember.M_DataList != null && iECGOOSEDataMember.M_DataList.Count > 0)
                {
                    CheckAllQualityTest(iECGOOSEDataMember.M_DataList, ref NumTrue, ref NumFalse);
                }
            }
        }

        /// <summary>
        /// Receives the state just applied and the button cell in column index 3 of the affected
        /// member's grid row.
        /// </summary>
        public delegate void TestValueChangedHandler(bool? bState, DataGridViewButtonCell btnCell);
    }

    /// <summary>
    /// Process-wide flags read by IsDuplicate only when bUseFilter is true. Changing them alters
    /// every later filtered comparison, but never GetHash. With the defaults, VLANID and the Test
    /// attribute are left out of the match.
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
}
