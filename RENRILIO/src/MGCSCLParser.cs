/*
 * Reads an IEC 61850 SCL configuration file and turns each GSEControl it can fully resolve into an
 * IECGOOSE, appending it to a caller-supplied list. ParseSCLFile calls ParseWithXPath, which loads
 * the file, registers the SCL root's namespace under the MGCNS prefix and then runs
 * FindAllValidGOOSEs. That method walks every LN0, gathers addressing from the Communication
 * section and builds each dataset through CreateDataSetMember. CreateDataSetMember resolves each
 * FCDA through the DataTypeTemplates by mutual recursion between ProcessDOType, ProcessDAOrBDA and
 * ProcessDAType, bounded by m_MaxStackDepth. All queries share m_XmlNav and m_NsMgr, so they only
 * work after ParseWithXPath has set both. Failures are recorded in m_ErrorCode and m_ErrorMsg and
 * logged rather than thrown.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RENRILIO
{
    class MGCSCLParser
    {
        /// <summary>
        /// Controls how GetAttribute judges an attribute. OPTIONAL never fails and only warns when
        /// the attribute is absent. NON_EMPTY fails when it is absent or "". REQUIRED fails only
        /// when it is absent, so an empty value passes.
        /// </summary>
        public enum AttrType
        {
            OPTIONAL,
            NON_EMPTY,
            REQUIRED
        }
        /// <summary>
        /// Stored in m_ErrorCode to describe the last recorded failure; ParseSCLFile resets it to
        /// PARSE_OKAY at the start of each import.
        /// </summary>
        public enum ERROR_CODE
        {
            PARSE_OKAY,
            PARSE_FAIL,
            PARSE_FILE_NOT_FOUND,
            PARSE_NAMESPACE_CREATE,
            PARSE_SELECT,
            PARSE_SCL_TAG_NOT_FOUND
        }

        /// <summary>
        /// Prefix under which ParseWithXPath registers the SCL root's namespace URI. Every query
        /// writes element steps as "{0}:Name" with this prefix, so elements match by namespace
        /// whatever prefix the file itself uses.
        /// </summary>
        protected const string MGCNS = "MGCNS";
        /// <summary>
        /// Most FCDA-related error messages are built as this prefix, a description of what was
        /// missing, and the suffix; the suffix's two leading spaces separate it from the sentence
        /// before.
        /// </summary>
        protected const string FCDA_ERROR_PREFIX = "Could not find ";
        protected const string FCDA_ERROR_SUFFIX = "  Ending processing of this FCDA.";

        /// <summary>
        /// Written by FillEmptyValues into every empty IED and attribute info value; also the
        /// starting value of the ConnAPInfo and GSEInfo fields.
        /// </summary>
        public const string NOT_FOUND = "Not Found";            //Not Found means the search was performed and not found.
        public const string NOT_AVAILABLE = "Not Available";    //Not Avaialble means the search could not be done.
        /// <summary>
        /// Each new GOOSE starts with its IED MAC and commissioning fields set to this value.
        /// </summary>
        public const string NOT_APPLICABLE = "Not Applicable";  //Not Applicable means this data does not apply (e.g., if there is no GOOSE then the APPID will be Not Applicable).

        /***************************************************************************
         *  
         *  member variables
         * 
         **************************************************************************/
        public string m_ErrorMsg;
        /// <summary>
        /// Methods overwrite the code and message as failures occur, and later successes do not
        /// clear them. After an import they therefore hold the most recent failure, and
        /// ParseSCLFile resets only the code, not the message.
        /// </summary>
        public ERROR_CODE m_ErrorCode;
        /// <summary>
        /// Rebuilt for each parse in ParseWithXPath and passed to every XPath query; a query using
        /// the MGCNS prefix before it is registered throws inside Select or SelectSingleNode and is
        /// reported as PARSE_SELECT.
        /// </summary>
        protected XmlNamespaceManager m_NsMgr;
        /// <summary>
        /// Root navigator of the loaded document; absolute queries such as those for ConnectedAP,
        /// LNodeType, DOType and DAType start from it.
        /// </summary>
        protected XPathNavigator m_XmlNav;

        /// <summary>
        /// CheckStackDepth fails once a DAOrBDAInfo level exceeds this value. Levels start at 0 and
        /// rise by one per DO, SDO or struct step, so the default allows levels 0 through 10 and
        /// rejects level 11.
        /// </summary>
        public int m_MaxStackDepth = 10;  //10 is the default.

        /// <summary>
        /// Optional; when null, ParseLog discards every message.
        /// </summary>
        public Logging.Log m_pLog = null;

        /// <summary>
        /// Optional progress window; every progress helper does nothing while it is null.
        /// </summary>
        public ProgressBarForm m_pProgForm = null;

        public MGCSCLParser() 
        {
            // m_NsMgr and m_XmlNav stay null here and are only set by ParseWithXPath.
            m_ErrorMsg = "";
            m_ErrorCode = ERROR_CODE.PARSE_OKAY;
        }

        protected bool CheckFileName(string FileName)
        {
            // Returns false and sets the error state for a null name (PARSE_FAIL with an empty
            // message) or a file that does not exist (PARSE_FILE_NOT_FOUND with the name quoted).
            bool Success = true;

            //Checks for null string and that the file exists
            if (FileName == null)
            {
                m_ErrorCode = ERROR_CODE.PARSE_FAIL;
                m_ErrorMsg = "";
                Success = false;
            }

            // The Success guard keeps a null name from also being reported as file-not-found, so
            // the two error codes stay distinct.
            if (Success == true && !File.Exists(FileName))
            {
                m_ErrorMsg = String.Format("The file named: \"{0}\" not found.", FileName);
                m_ErrorCode = ERROR_CODE.PARSE_FILE_NOT_FOUND;
                Success = false;
            }

            return Success;
        }

        protected void ParseLog(Logging.LogLvl LogLvl, string logMsg)
        {
            // A null message, or no log attached, drops the message silently.
            if (logMsg != null && m_pLog != null)
            {
                m_pLog.LogMsg(LogLvl, logMsg);
            }
        }

        /// <summary>
        /// FindAllValidGOOSEs first sets the maximum to the number of LN0 nodes, then
        /// AddToMaxProgress raises it per GSEControl, with one ReportProgress per LN0 and per
        /// GSEControl. For example, 3 LN0s with 2 GSEControls each grow the maximum from 3 to 9
        /// while nine steps are performed.
        /// </summary>
        protected void SetMaxProgress(int Max)
        {
            if (m_pProgForm != null)
            {
                m_pProgForm.progressBar1.Maximum = Max;
                // Resetting the value makes the bar start empty for each parse even if the form is
                // reused.
                m_pProgForm.progressBar1.Value = 0;
            }
        }

        protected void AddToMaxProgress(int AmountToAdd)
        {
            if (m_pProgForm != null)
            {
                m_pProgForm.progressBar1.Maximum += AmountToAdd;
            }
        }

        protected void SetProgressText(string WindowText)
        {
            if (m_pProgForm != null)
            {
                m_pProgForm.Text = WindowText;
            }
        }

        /// <summary>
        /// PerformStep advances the bar by its Step amount, and Refresh forces an immediate repaint
        /// so the change shows while parsing continues.
        /// </summary>
        protected void ReportProgress()
        {
            if (m_pProgForm != null)
            {
                m_pProgForm.progressBar1.PerformStep();
                m_pProgForm.Refresh();
            }
        }

        /// <summary>
        /// Runs on each GOOSE after parsing. Any IED or attribute info value that is null or "" is
        /// replaced with NOT_FOUND, and every info value is logged at debug level. Dataset members
        /// are only logged, and only when both their name and SCL value are non-null.
        /// </summary>
        protected void FillEmptyValues(IECGOOSE Goose)
        {
            ParseLog(Logging.LogLvl.Debug, "BEGIN GOOSE!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");

            //Fill in empty data
            IECGOOSEInfoMember InfoMember;
            foreach (IECGOOSEInfoMember IedMember in Goose.M_gooseIEDMembers)
            {
                InfoMember = IedMember;
                if (String.IsNullOrEmpty(InfoMember.M_Value) == true)
                {
                    InfoMember.M_Value = NOT_FOUND;
                }
                ParseLog(Logging.LogLvl.Debug, String.Format("{0}:  {1}", InfoMember.M_Name, InfoMember.M_Value));
            }
            foreach (IECGOOSEInfoMember AttrMember in Goose.M_gooseAttributeMembers)
            {
                InfoMember = AttrMember;
                if (String.IsNullOrEmpty(InfoMember.M_Value) == true)
                {
                    InfoMember.M_Value = NOT_FOUND;
                }
                ParseLog(Logging.LogLvl.Debug, String.Format("{0}:  {1}", InfoMember.M_Name, InfoMember.M_Value));
            }

            foreach (IECGOOSEDataMember Member in Goose.M_DataSet)
            {
                if (Member.M_Name != null && Member.M_SCLValue != null)
                {
                    ParseLog(Logging.LogLvl.Debug, String.Format("{0}:  {1}", Member.M_Name, Member.M_SCLValue));
                }
            }
            ParseLog(Logging.LogLvl.Debug, "END GOOSE!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
        }

        /// <summary>
        /// Copies the IED name, the IED name joined directly to the LDevice inst (for example
        /// "IED1" and "LD0" give "IED1LD0"), and the access point IP. The IP stays NOT_FOUND when
        /// the ConnectedAP lookup did not find one.
        /// </summary>
        protected void FillGOOSEAttributes(ref IECGOOSE Goose, string IEDName, string LDInst, ConnAPInfo APInfo)
        {
            //Fill in GOOSE Info
            Goose.M_IEDNAME.M_Value = IEDName;
            // FindIEDActiveDataSet builds the full control block and dataset names from this
            // joined value, so this method must run before it.
            Goose.M_IEDNAMEAndLDNAME.M_Value = IEDName + LDInst;
            Goose.M_IEDIP.M_Value = APInfo.m_IP;

            //Other fields need to be retrieved - start with GSEControl (inside the LN0 in the LDevice).
        }

        /// <summary>
        /// Collects the namespace declarations in m_XmlNav into m_NsMgr, creating the manager if
        /// needed; an exception sets PARSE_NAMESPACE_CREATE.
        /// </summary>
        protected void FillNamespaceMgr()
        {
            try
            {
                if (m_NsMgr == null)
                {
                    m_NsMgr = new XmlNamespaceManager(new NameTable());
                }

                // Select all of the namespace nodes.
                XPathNodeIterator nodes = m_XmlNav.Select("//namespace::*[not(. = ../../namespace::*)]");
                // The query returns namespace nodes whose value is not already in scope on the
                // owning element's parent, which limits the loop to declarations introduced at
                // each element. LookupNamespace then skips prefixes already mapped to the same
                // URI.
                while (nodes.MoveNext())
                {
                    string prefix = nodes.Current.LocalName;
                    string value = nodes.Current.Value;
                    if (m_NsMgr.LookupNamespace(prefix) != value)
                    {
                        m_NsMgr.AddNamespace(prefix, value);
                        Console.WriteLine("Found namespace node with prefix \"{0}\" and value \"{1}\".", prefix, value);
                    }
                }
            }
            catch (Exception ex)
            {
                m_ErrorCode = ERROR_CODE.PARSE_NAMESPACE_CREATE;
                m_ErrorMsg = ex.Message;
            }
        }

        /// <summary>
        /// Runs an XPath query relative to PathNav using m_NsMgr. Any exception, such as a
        /// malformed expression or an unregistered prefix, is turned into PARSE_SELECT and a null
        /// result, so callers test for null before iterating.
        /// </summary>
        protected XPathNodeIterator Select(string SelectStr, XPathNavigator PathNav)
        {
            XPathNodeIterator Result = null;
            try
            {
                Result = PathNav.Select(SelectStr, m_NsMgr);
            }
            catch (Exception e)
            {
                m_ErrorCode = ERROR_CODE.PARSE_SELECT;
                m_ErrorMsg = e.Message;
            }

            return Result;
        }

        /// <summary>
        /// Same wrapping as Select, but a null result means either no match or an error; only
        /// m_ErrorCode tells the two apart.
        /// </summary>
        protected XPathNavigator SelectSingleNode(string SelectStr, XPathNavigator PathNav)
        {
            XPathNavigator Result = null;
            try
            {
                Result = PathNav.SelectSingleNode(SelectStr, m_NsMgr);
            }
            catch (Exception e)
            {
                m_ErrorCode = ERROR_CODE.PARSE_SELECT;
                m_ErrorMsg = e.Message;
            }

            return Result;
        }

        /// <summary>
        /// Finds the first attribute whose local name equals Attr and judges it by AType, returning
        /// true unless the AttrType rule fails. For example, a NON_EMPTY attribute with value ""
        /// returns false with an error, a REQUIRED attribute with "" returns true silently, and a
        /// missing OPTIONAL attribute returns true with a warning. Value always ends up null when
        /// the attribute is absent.
        /// </summary>
        public bool GetAttribute(XPathNavigator CurrentNode, string Attr, string NsURI, ref string Value, AttrType AType)
        {
            bool Found = true;
            // Clearing Value first ensures that a value left in the caller's variable from an
            // earlier call is never taken for this attribute.
            Value = null;

            // Attribute navigation moves the navigator, so a clone keeps the caller's navigator on
            // its element.
            XPathNavigator NodeWork = CurrentNode.Clone();
            if (NodeWork.HasAttributes == true)
            {
                if (NodeWork.MoveToFirstAttribute() == true)
                {
                    //Succeeded in moving to first attribute, so do first compare
                    bool AttributeFound = false;
                    do
                    {
                        // Only the local name is compared, so a prefixed attribute with the same
                        // local name also matches; the loop stops at the first match.
                        if (NodeWork.LocalName == Attr)
                        {
                            //Found match
                            Value = NodeWork.Value;
                            AttributeFound = true;
                        }
                    } while (AttributeFound == false && NodeWork.MoveToNextAttribute());
                }
            }

            // NON_EMPTY is tested first so a missing NON_EMPTY attribute gets the "missing or
            // empty" message; the last branch only warns and leaves Found true.
            if (AType == AttrType.NON_EMPTY && String.IsNullOrEmpty(Value) == true)
            {
                ParseLog(Logging.LogLvl.Error, String.Format("Attribute '{0}' is missing or empty (\"\") for {1}.", Attr, CurrentNode.LocalName));
                Found = false;
            }
            else if (Value == null && AType == AttrType.REQUIRED)
            {
                ParseLog(Logging.LogLvl.Error, String.Format("{0} is missing required attribute:  '{1}'.", CurrentNode.LocalName, Attr));
                Found = false;
            }
            else if (Value == null)
            {
                ParseLog(Logging.LogLvl.Warning, String.Format("Attribute '{0}' is missing for {1}.", Attr, CurrentNode.LocalName));
            }

            return Found;
        }

        /// <summary>
        /// Public entry point. New GOOSEs are appended to the caller's list, and entries already in
        /// it stay and are also run through FillEmptyValues. Callers check m_ErrorCode afterwards,
        /// because failures inside ParseWithXPath only return early and the post-processing still
        /// runs.
        /// </summary>
        public void ParseSCLFile(string FileName, ref List <IECGOOSE> GooseList)
        {
            ParseLog(Logging.LogLvl.Always, String.Format("Beginning SCL import for {0}.", FileName));

            m_ErrorCode = ERROR_CODE.PARSE_OKAY;
            ParseWithXPath(FileName, ref GooseList);
            
            foreach (IECGOOSE Goose in GooseList)
            {
                FillEmptyValues(Goose);
            }

            ParseLog(Logging.LogLvl.Always, String.Format("SCL import for {0} is complete.\r\n", FileName));
        }

        /// <summary>
        /// Loads the file twice. The first load builds the XPathDocument whose navigator drives
        /// every query. The second load, as an XmlDocument, reads the namespace URI of the first
        /// SCL element. Each failure sets the error state and returns before any GOOSE is built.
        /// </summary>
        protected void ParseWithXPath(string FileName, ref List<IECGOOSE> GooseList)
        {
            if (CheckFileName(FileName) == false)
            {
                return;  //Error message and code have been set by CheckFileName().
            }

            XPathDocument Doc;
            try
            {
                XmlTextReader DocRdr = new XmlTextReader(FileName);
                // With no resolver, external resources referenced by the file, such as DTDs, are
                // not fetched while it is read.
                DocRdr.XmlResolver = null;
                // XPathDocument reads the whole content in its constructor, which is why the
                // reader can be closed straight after.
                Doc = new XPathDocument(DocRdr);
                DocRdr.Close();
                m_XmlNav = Doc.CreateNavigator();
            }
            catch (Exception e)
            {
                m_ErrorCode = ERROR_CODE.PARSE_FAIL;
                m_ErrorMsg = String.Format("Error in File: <{0}>. Message:  {1}", FileName, e.Message);
                return;
            }

            // A fresh manager per parse drops any prefix mappings left from a previous file.
            m_NsMgr = new XmlNamespaceManager(new NameTable());

            //Get base namespace and assign
            try
            {
                XmlTextReader Rdr = new XmlTextReader(FileName);
                Rdr.XmlResolver = null;
                XmlDocument XmlDoc = new XmlDocument();
                XmlDoc.Load(Rdr);
                Rdr.Close();
                // GetElementsByTagName compares the qualified name, so the root must be written as
                // "SCL" without a prefix; the first such element supplies the namespace.
                XmlNodeList SclNodeList = XmlDoc.GetElementsByTagName("SCL");
                if (SclNodeList.Count == 0)
                {
                    m_ErrorCode = ERROR_CODE.PARSE_SCL_TAG_NOT_FOUND;
                    m_ErrorMsg = String.Format("Could not find SCL tag in file: <{0}>.", FileName);
                    ParseLog(Logging.LogLvl.Error, m_ErrorMsg);
                    return;
                }

                XmlNode SclNode = SclNodeList.Item(0);
                // Registering the root's URI under MGCNS lets "{0}:SCL" and every other step match
                // elements in the SCL namespace, whatever prefix or default declaration the file
                // uses.
                m_NsMgr.AddNamespace(MGCNS, SclNode.NamespaceURI);
            }
            catch (Exception e)
            {
                m_ErrorCode = ERROR_CODE.PARSE_FAIL;
                m_ErrorMsg = String.Format("Error in File: <{0}>. Message:  {1}", FileName, e.Message);
                return;
            }

            FindAllValidGOOSEs(ref GooseList);
        }

        protected void FindAllValidGOOSEs(ref List<IECGOOSE> GooseList)
        {
            // Selects each LN0 whose lnClass is LLN0 and that lies directly under an
            // SCL/IED/AccessPoint/Server/LDevice chain; the leading "//" lets SCL itself sit
            // anywhere.
            const string IEDXPath = "//{0}:SCL/{0}:IED/{0}:AccessPoint/{0}:Server/{0}:LDevice/{0}:LN0[@lnClass='LLN0']";

            //Find all LN0 nodes - everything interesting to us happens under LN0
            XPathNodeIterator Ln0Nodes = Select(String.Format(IEDXPath, MGCNS), m_XmlNav);

            if (Ln0Nodes != null)
            {
                SetMaxProgress(Ln0Nodes.Count);
                while (Ln0Nodes.MoveNext())
                {
                    ReportProgress();

                    //Get LDevice inst attribute, IED name and AccessPoint name
                    string LDInst            = null;
                    string APName            = null;
                    string IEDName           = null;
                    // From the clone, one step up reaches LDevice (inst), two more reach
                    // AccessPoint (name) and one more reaches IED (name), mirroring the chain in
                    // IEDXPath.
                    XPathNavigator NodeWork = Ln0Nodes.Current.Clone();
                    bool success = NodeWork.MoveToParent();
                    // Once success turns false, later GetAttribute calls are skipped, so the names
                    // not read stay null and are shown as "<MISSING>" below.
                    if (success && NodeWork != null)
                    {
                        success &= GetAttribute(NodeWork, "inst", "", ref LDInst, AttrType.NON_EMPTY);
                    }
                    success &= NodeWork.MoveToParent();
                    success &= NodeWork.MoveToParent();
                    if (success && NodeWork != null)
                    {
                        success &= GetAttribute(NodeWork, "name", "", ref APName, AttrType.NON_EMPTY);
                    }
                    success &= NodeWork.MoveToParent();
                    if (success && NodeWork != null)
                    {
                        success &= GetAttribute(NodeWork, "name", "", ref IEDName, AttrType.NON_EMPTY);
                    }
                    // The whole LN0 is skipped, with all its GSEControls, when the LDevice inst,
                    // access point name or IED name is missing or empty.
                    if (success == false)
                    {
                        if (LDInst == null) LDInst = "<MISSING>";
                        if (APName == null) APName = "<MISSING>";
                        if (IEDName == null) IEDName = "<MISSING>";
                        ParseLog(Logging.LogLvl.Error, String.Format("Skipping LN0 with missing required attributes:  IED name='{0}', AccessPoint name='{1}', LDevice inst='{2}'.", IEDName, APName, LDInst));
                        continue;
                    }

                    //Get Connected AP node (and IP address within that node)
                    XPathNavigator ConnAPNav = null;
                    ConnAPInfo ConnAPInfo1 = new ConnAPInfo();
                    // When no ConnectedAP with an IP is found, ConnAPInfo1 keeps its NOT_FOUND IP.
                    // ConnAPNav is null only when the ConnectedAP itself is missing, in which case
                    // GetGSEInfo later leaves every GSEInfo field at its default.
                    success = GetConnectedAPInfo(IEDName, APName, ref ConnAPNav, ref ConnAPInfo1);

                    //Find all GSEControl names that this IED has for the this LDevice.
                    XPathNodeIterator GSENodes = Select(String.Format("./{0}:GSEControl", MGCNS), Ln0Nodes.Current);
                    // Only GSEControl elements that are direct children of this LN0 are used. An
                    // LN0 without them is logged at information level, not as an error.
                    if (GSENodes != null && GSENodes.Count > 0)
                    {
                        AddToMaxProgress(GSENodes.Count);
                        while (GSENodes.MoveNext())
                        {
                            ReportProgress();

                            //Create new GOOSE
                            IECGOOSE CurrIECGOOSE = new IECGOOSE();
                            // New GOOSEs start with fixed defaults: the MAC and commissioning
                            // fields are NOT_APPLICABLE and Test holds false.ToString(), which is
                            // "False".
                            CurrIECGOOSE.M_IEDMAC.M_Value       = NOT_APPLICABLE;
                            CurrIECGOOSE.M_Test.M_Value         = false.ToString();
                            CurrIECGOOSE.M_NeedCommiss.M_Value  = NOT_APPLICABLE;

                            FillGOOSEAttributes(ref CurrIECGOOSE, IEDName, LDInst, ConnAPInfo1);

                            //Find GSEControl's DataSet
                            ParseLog(Logging.LogLvl.Information, String.Format("Creating datasets for GOOSEs for:  IED name='{0}', AccessPoint name='{1}', LDevice inst='{2}'.", IEDName, APName, LDInst));
                            // A GOOSE is kept only when every FCDA of its dataset resolved and at
                            // least one member was produced; otherwise it is logged and dropped.
                            if (FindIEDActiveDataSet(GSENodes.Current, ref CurrIECGOOSE) && CurrIECGOOSE.M_DataSet.Count > 0)
                            {
                                //Then go find GSE information for this GOOSE in ConnectedAP.
                                if (CurrIECGOOSE.M_CBNAME.M_Value != null)
                                {
                                    // GetGSEInfo's result is not checked, so fields it could not
                                    // fill keep their defaults or become null, and those values
                                    // are copied into the GOOSE as they stand.
                                    GSEInfo GseInfo1 = new GSEInfo();
                                    GetGSEInfo(ConnAPNav, LDInst, CurrIECGOOSE.M_CBNAME.M_Value, ref GseInfo1);

                                    //Now fill in remaining details of GSE for capability to match our settings.
                                    CurrIECGOOSE.M_Description.M_Value     = GseInfo1.m_Desc;
                                    // GetGSEInfo has already passed the APPID and VLAN-ID texts
                                    // through ConvertHexStrToIntStr; "X4" and "X3" are .NET
                                    // hexadecimal format strings for four and three digits.
                                    CurrIECGOOSE.M_APPID.M_Value           = RENRILIO.ConvertAttributeStringToHex(GseInfo1.m_AppID, "X4");
                                    CurrIECGOOSE.M_GOOSEMAC.M_Value        = GseInfo1.m_MAC;
                                    CurrIECGOOSE.M_VLANID.M_Value          = RENRILIO.ConvertAttributeStringToHex(GseInfo1.m_VLanID, "X3");
                                    CurrIECGOOSE.M_VLANPRIORITY.M_Value    = GseInfo1.m_VlanPri;
                                }

                                //And add it to the list of GOOSEs
                                GooseList.Add(CurrIECGOOSE);
                            }
                            else
                            {
                                ParseLog(Logging.LogLvl.Error, String.Format("IED name='{0}', AccessPoint name='{1}', LDevice inst='{2}':  Not adding GOOSE with GSEControl name='{3}' because of an error or an empty dataset(caused by an error or inability to process dataset members).", IEDName, APName, LDInst, CurrIECGOOSE.M_CBNAME.M_Value));
                            }
                        }
                    }
                    else
                    {
                        ParseLog(Logging.LogLvl.Information, String.Format("Skipping LN0 with missing GSEControl:  IED name='{0}', AccessPoint name='{1}', LDevice inst='{2}'.", IEDName,  APName, LDInst));
                    }
                }
            }
            else
            {
                ParseLog(Logging.LogLvl.Error, String.Format("No IED's found with LN0.  Error message : <{0}>.", m_ErrorMsg));
            }
        }

        /// <summary>
        /// Reads the GSEControl attributes, fills the GOOSE's control block and dataset names, then
        /// builds one dataset entry per FCDA of the sibling DataSet. Returns true only when the
        /// attributes pass, the DataSet has at least one FCDA and every FCDA resolves. For example,
        /// "IED1LD0" with name "gcb1" and datSet "DS1" gives "IED1LD0/LLN0$GO$gcb1" and
        /// "IED1LD0/LLN0$DS1".
        /// </summary>
        protected bool FindIEDActiveDataSet(XPathNavigator GSEControlNode, ref IECGOOSE Goose)
        {
            bool Success = false;

            string CBName = null;
            string ConfRev = null;
            string GoID = null;
            string DataSetName = null;
            bool AttribSucceeded = true;
            // Each call is a separate statement, so all four attributes are read and every problem
            // is logged before the combined result is checked. appID is REQUIRED, so an empty
            // appID still passes.
            AttribSucceeded &= GetAttribute(GSEControlNode, "name", "", ref CBName, AttrType.NON_EMPTY);
            AttribSucceeded &= GetAttribute(GSEControlNode, "confRev", "", ref ConfRev, AttrType.OPTIONAL); //Ver 1 says optional and review says optional (no attribs required at all in Edition 1. - It was only Ver 2 that required confRev.
            AttribSucceeded &= GetAttribute(GSEControlNode, "appID", "", ref GoID, AttrType.REQUIRED);
            AttribSucceeded &= GetAttribute(GSEControlNode, "datSet", "", ref DataSetName, AttrType.NON_EMPTY);

            if (AttribSucceeded == true)
            {
                Goose.M_CBNAME.M_Value = CBName;
                Goose.M_CBFULLNAME.M_Value = Goose.M_IEDNAMEAndLDNAME.M_Value + "/LLN0$GO$" + CBName;
                Goose.M_GOID.M_Value = GoID;
                Goose.M_ConfigRev.M_Value = ConfRev;
                Goose.M_DATASETNAME.M_Value = DataSetName;
                Goose.M_DATASETFULLNAME.M_Value = Goose.M_IEDNAMEAndLDNAME.M_Value + "/LLN0$" + DataSetName;

                //This stuff above was pretty much all contained in GSEControl...now need to continue to descend to understand what the GSEControl maps into in terms of procedures (what was in the dataset at the time of this GSEControl).
                XPathNavigator DataSetNode = SelectSingleNode(String.Format("../{0}:DataSet[@name='{1}']", MGCNS, DataSetName), GSEControlNode);
                // The DataSet is looked up by name among the GSEControl's siblings, that is,
                // inside the same LN0.
                if (DataSetNode != null)
                {
                    XPathNodeIterator FCDANodes = Select(String.Format("./{0}:FCDA", MGCNS), DataSetNode);
                    if (FCDANodes != null && FCDANodes.Count > 0)
                    {
                        // Every FCDA is processed even after one fails, so all problems get
                        // logged; a single failure makes the whole dataset fail. Members already
                        // added stay in Goose.M_DataSet, but the GOOSE is not added to the list.
                        bool DataSetSuccess = true;
                        while (FCDANodes.MoveNext())
                        {
                            DataSetSuccess &= CreateDataSetMember(FCDANodes.Current, Goose.M_DataSet);
                        }
                        Success = DataSetSuccess;
                    }
                    else
                    {
                        ParseLog(Logging.LogLvl.Warning, String.Format("No FCDA tags found for DataSet name='{0}'.", DataSetName));
                    }
                }
                else
                {
                    ParseLog(Logging.LogLvl.Error, String.Format("Could not find DataSet name='{0}' for GSEControl name='{1}'.", DataSetName, CBName));
                }
            }
            else
            {
                if (CBName == null)
                {
                    CBName = "";
                }
                ParseLog(Logging.LogLvl.Error, String.Format("IED+LD: {0} GSEControl (name='{1}') is missing required attributes and will be skipped.", Goose.M_IEDNAMEAndLDNAME.M_Value, CBName));
            }

            return Success;
        }

        /// <summary>
        /// Resolves one FCDA step by step: its attributes, the LDevice it names, the logical node
        /// inside that LDevice, that node's lnType, the matching LNodeType, and finally the DO and
        /// DA path within it. Members are appended to IECGOOSEDataSet. Each failing step logs its
        /// own error and ends this FCDA with false.
        /// </summary>
        protected bool CreateDataSetMember(XPathNavigator FCDANode, List<IECGOOSEDataMember> IECGOOSEDataSet)
        {
            bool Success = false;

            FCDAInfo FCDA = new FCDAInfo();
            if (FCDA.FillFCDAInfo(this, FCDANode) == false)
            {
                ParseLog(Logging.LogLvl.Error, "FCDA is missing required attributes.  Ending processing of this FCDA.");
                return false;
            }

            //--------- GET LD INST -------------
            XPathNavigator LDeviceNav = GetLDeviceForFCDA(FCDANode, ref FCDA);
            if (LDeviceNav == null) return false;

            //--------- GET LN INST, LNCLASS, PREFIX -------------
            XPathNavigator LNodeNav = GetLogicalNodeForFCDA(LDeviceNav, ref FCDA);
            if (LNodeNav == null) return false;

            //--------- GET LNTYPE -------------
            if (GetAttribute(LNodeNav, "lnType", "", ref FCDA.m_lnType, AttrType.NON_EMPTY) == false)
            {
                // lnType belongs to the LN element rather than the FCDA, so it is read here into
                // FCDA.m_lnType, where GetLNodeType expects it.
                string InfoStr = String.Format("Logical Node with inst='{0}', prefix='{1}', and lnClass='{2}'.", FCDA.m_lnInst, FCDA.m_prefix, FCDA.m_lnClass);
                ParseLog(Logging.LogLvl.Error, String.Format("{0}'lnType' attribute for {1}{2}", FCDA_ERROR_PREFIX, InfoStr, FCDA_ERROR_SUFFIX));
                return false;
            }

            //--------- GET LNODETYPE -------------            
            XPathNavigator LNodeTypeNav = GetLNodeType(ref FCDA);
            // GetLNodeType needs both m_lnType and m_lnClass, which the steps above have filled.
            if (LNodeTypeNav == null) return false;

            //--------- GET DO -------------            
            Success = GetDataSetMembersFromLNodeType(LNodeTypeNav, ref FCDA, ref IECGOOSEDataSet);            

            return Success;
        }

        /// <summary>
        /// Returns the text of the first P child whose type attribute equals Type. NodeVal is set
        /// to null first, so a missing P replaces any default the caller's field held, and only a
        /// warning is logged.
        /// </summary>
        protected bool GetPNodeInfo(XPathNavigator AddressNode, string Type, ref string NodeVal)
        {
            bool Success = false;
            NodeVal = null;

            //Next, iterate through the IEDName's child nodes to find vlanid, appid, and macaddr of the GOOSE we're on now!!!!
            XPathNavigator SelectedNode = SelectSingleNode(String.Format("./{0}:P[@type='{1}']", MGCNS, Type), AddressNode);
            if (SelectedNode != null)
            {
                NodeVal = SelectedNode.Value;
                Success = true;
            }
            else
            {
                ParseLog(Logging.LogLvl.Warning, String.Format("<P> with attribute type='{0}' not found in <Address>.", Type));
            }

            return Success;
        }

        /// <summary>
        /// Finds the ConnectedAP matching both the IED name and the access point name anywhere
        /// under Communication/SubNetwork, then reads its Address IP. ConnAPNode is handed back
        /// even when Address or the IP P is missing; the result is true only when the IP was found.
        /// </summary>
        protected bool GetConnectedAPInfo(string IEDName, string APName, ref XPathNavigator ConnAPNode, ref ConnAPInfo APInfo)
        {
            bool Success = false;

            //Havin this have a cool name just makes the xpath easier to write!
            string MyXPath;
            MyXPath = String.Format("/{0}:SCL/{0}:Communication/{0}:SubNetwork/{0}:ConnectedAP[(@iedName='{1}')and(@apName='{2}')]", MGCNS, IEDName, APName);

            ConnAPNode = SelectSingleNode(MyXPath, m_XmlNav);
            if (ConnAPNode != null)
            {
                //Now find the Address node
                XPathNavigator AddrNode = SelectSingleNode(String.Format("./{0}:Address", MGCNS), ConnAPNode);
                if (AddrNode != null)
                {
                    Success = GetPNodeInfo(AddrNode, "IP", ref APInfo.m_IP);
                }
            }

            return Success;
        }

        /// <summary>
        /// Within the given ConnectedAP, finds the GSE whose ldInst and cbName match. It reads an
        /// optional desc and the VLAN-ID, VLAN-PRIORITY, MAC-Address and APPID values from its
        /// Address. Returns true only when all four P values exist; a missing desc or P sets that
        /// field to null rather than leaving NOT_FOUND.
        /// </summary>
        protected bool GetGSEInfo(XPathNavigator ConnAPNode, string LDInst, string CBName, ref GSEInfo GseInfo)
        {
            bool Success = false;

            if (ConnAPNode != null)
            {
                //Now find the GSE node (IED + LD match)
                XPathNavigator GseNode = SelectSingleNode(String.Format("./{0}:GSE[(@ldInst='{1}')and(@cbName='{2}')]", MGCNS, LDInst, CBName), ConnAPNode);
                if (GseNode != null)
                {
                    //See if this GSE node has a desc
                    GetAttribute(GseNode, "desc", "", ref GseInfo.m_Desc, AttrType.OPTIONAL);

                    XPathNavigator AddrNode = SelectSingleNode(String.Format("./{0}:Address", MGCNS), GseNode);
                    if (AddrNode != null)
                    {
                        Success = GetPNodeInfo(AddrNode, "VLAN-ID", ref GseInfo.m_VLanID);
                        Success &= GetPNodeInfo(AddrNode, "VLAN-PRIORITY", ref GseInfo.m_VlanPri);
                        Success &= GetPNodeInfo(AddrNode, "MAC-Address", ref GseInfo.m_MAC);
                        Success &= GetPNodeInfo(AddrNode, "APPID", ref GseInfo.m_AppID);

                        //These are in Hex as text, so convert to number
                        GseInfo.m_VLanID = RENRILIO.ConvertHexStrToIntStr(GseInfo.m_VLanID);
                        GseInfo.m_AppID = RENRILIO.ConvertHexStrToIntStr(GseInfo.m_AppID);
                    }
                }
            }

            return Success;
        }

        //Value is the Value corresponding to the attribute name, AttrName
        protected string FormatAttrFilterStr(string Value, string AttrName)
        {
            // Builds an XPath predicate on one attribute, treating an empty or null value as
            // "absent or empty". For example, ("", "prefix") gives
            // "((@prefix='')or(not(@prefix)))" and ("XCBR", "lnClass") gives "(@lnClass='XCBR')".
            string FilterStr = null;

            //If the value is empty, then check for it being empty as well as non-existent
            if (String.IsNullOrEmpty(Value) == true)
            {
                FilterStr = String.Format("(({0}=\'{1}\')or(not({0})))", "@" + AttrName, "");
            }
            //If it is not empty, then check for the entry to match
            else
            {
                FilterStr = String.Format("({0}=\'{1}\')", "@" + AttrName, Value);
            }

            return FilterStr;
        }

        //Modifies DotSeparatedPath and returns the first part ending at the .
        protected bool GetStructPath(ref string DotSeparatedPath, out string Remainder)
        {
            // Splits at the first dot: "a.b.c" leaves "a" in DotSeparatedPath and "b.c" in
            // Remainder and returns true. A null, empty or dot-free path is left unchanged, with
            // Remainder null and false returned.
            bool Success = false;
            Remainder = null;

            if (String.IsNullOrEmpty(DotSeparatedPath) == false)
            {
                int DotIndex = DotSeparatedPath.IndexOf(".");
                if (DotIndex >= 0)
                {
                    string RemainingPath = DotSeparatedPath.Substring(0, DotIndex);
                    Remainder = DotSeparatedPath.Substring(DotIndex + 1);
                    DotSeparatedPath = RemainingPath;
                    Success = true;
                }
            }

            return Success;
        }

        protected bool CheckStackDepth(ref DAOrBDAInfo Info)
        {
            bool Success = true;
            // The level is checked before a step adds its own level, so a call at exactly
            // m_MaxStackDepth still proceeds.
            if (Info.m_StackLvl > m_MaxStackDepth)
            {
                ParseLog(Logging.LogLvl.Error, String.Format("Maximum dataset depth of <{0}> exceeded.{1}", m_MaxStackDepth, FCDA_ERROR_SUFFIX));
                Success = false;
            }

            return Success;
        }

        /// <summary>
        /// Finds the LDevice that an FCDA refers to. Without ldInst, it climbs three parents (FCDA,
        /// DataSet, LN0 or LN, LDevice), requires the result to be an LDevice and copies its inst
        /// into the FCDA. With ldInst, it goes up four levels to the Server and selects the LDevice
        /// child with that inst, so only LDevices of the same Server can be named.
        /// </summary>
        protected XPathNavigator GetLDeviceForFCDA(XPathNavigator FCDANode, ref FCDAInfo FCDA)
        {
            XPathNavigator LDeviceNav = null;
            if (String.IsNullOrEmpty(FCDA.m_ldInst) == true)
            {
                //No LDInst value in FCDA, meaning this FCDA's LDInst is the parent LDevice Inst 
                XPathNavigator NavTmp = FCDANode.Clone();
                bool success = NavTmp.MoveToParent();
                success &= NavTmp.MoveToParent();
                success &= NavTmp.MoveToParent();
                // The LocalName check rejects FCDAs whose DataSet is not nested
                // LDevice/LN/DataSet, where three parent steps would land on another element.
                if (success == true && NavTmp.LocalName == "LDevice")
                {
                    LDeviceNav = NavTmp;
                    GetAttribute(NavTmp, "inst", "", ref FCDA.m_ldInst, AttrType.NON_EMPTY);
                }
                else
                {
                    ParseLog(Logging.LogLvl.Error, "Could not find 'LDevice' for FCDA with missing or empty (\"\") ldInst.  Ending processing of this FCDA.");
                    return null;
                }
            }
            else
            {
                //LDInst value was specified...and the search for it is as follows
                string CurrLDevice = String.Format("../../../../{0}:LDevice[@inst='{1}']", MGCNS, FCDA.m_ldInst);
                LDeviceNav = SelectSingleNode(CurrLDevice, FCDANode);
                if (LDeviceNav == null)
                {
                    ParseLog(Logging.LogLvl.Error, String.Format("{0}'LDevice' with inst='{1}' to match FCDA with ldInst='{1}'.{2}", FCDA_ERROR_PREFIX, FCDA.m_ldInst, FCDA_ERROR_SUFFIX));
                    return null;
                }
            }
            return LDeviceNav;
        }

        /// <summary>
        /// Selects the logical node inside the LDevice. lnClass "LLN0" maps to the LN0 child and
        /// forbids any lnInst. Other classes select the first LN matching prefix, lnClass and inst
        /// through FormatAttrFilterStr, so an empty FCDA prefix or lnInst also matches an LN where
        /// that attribute is absent.
        /// </summary>
        protected XPathNavigator GetLogicalNodeForFCDA(XPathNavigator LDeviceNode, ref FCDAInfo FCDA)
        {
            XPathNavigator LNodeNav = null;
            if (FCDA.m_lnClass == "LLN0")
            {
                //If this is an LLN0, then there should be no lnInst
                if (String.IsNullOrEmpty(FCDA.m_lnInst) == false)
                {
                    ParseLog(Logging.LogLvl.Error, String.Format("FCDA attribute lnClass='LLN0', so lnInst must be null or empty (\"\").  Instead, it is '{0}'.{1}", FCDA.m_lnInst, FCDA_ERROR_SUFFIX));
                    return null;
                }
                LNodeNav = SelectSingleNode(String.Format("./{0}:LN0", MGCNS), LDeviceNode);
                if (LNodeNav == null)
                {
                    ParseLog(Logging.LogLvl.Error, String.Format("{0}LN0 for FCDA with attributes ({2}).{1}", FCDA_ERROR_PREFIX, FCDA_ERROR_SUFFIX, FCDA.GetPrintString()));
                    return null;
                }
            }
            else
            {
                //If this is not an LLN0, but is a normal LN...
                string SelectStr = null;
                string Prefix = null, LnClass = null, LNInst = null;
                Prefix = FormatAttrFilterStr(FCDA.m_prefix, "prefix");
                LnClass = FormatAttrFilterStr(FCDA.m_lnClass, "lnClass");
                LNInst = FormatAttrFilterStr(FCDA.m_lnInst, "inst");
                // For example, prefix "", lnClass "XCBR" and lnInst "1" give
                // "[((@prefix='')or(not(@prefix)))and(@lnClass='XCBR')and(@inst='1')]".
                SelectStr = String.Format("[{0}and{1}and{2}]", Prefix, LnClass, LNInst);
                LNodeNav = SelectSingleNode(String.Format("./{0}:LN{1}", MGCNS, SelectStr), LDeviceNode);
                if (LNodeNav == null)
                {
                    ParseLog(Logging.LogLvl.Error, String.Format("{0}LN for FCDA with attributes ({2}).{1}", FCDA_ERROR_PREFIX, FCDA_ERROR_SUFFIX, FCDA.GetPrintString()));
                    return null;
                }
            }
            return LNodeNav;
        }

        protected XPathNavigator GetLNodeType(ref FCDAInfo FCDA)
        {
            // The LNodeType is looked up globally in DataTypeTemplates and must match both the
            // LN's lnType as id and the FCDA's lnClass.
            XPathNavigator LNodeTypeNav = SelectSingleNode(String.Format("/{0}:SCL/{0}:DataTypeTemplates/{0}:LNodeType[(@id='{1}')and(@lnClass='{2}')]", MGCNS, FCDA.m_lnType, FCDA.m_lnClass), m_XmlNav);
            if (LNodeTypeNav == null)
            {
                string InfoStr = String.Format("LNodeType with id='{0}' and lnClass='{1}'.", FCDA.m_lnType, FCDA.m_lnClass);
                ParseLog(Logging.LogLvl.Error, String.Format("{0}{1}{2}", FCDA_ERROR_PREFIX, InfoStr, FCDA_ERROR_SUFFIX));
                return null;
            }

            return LNodeTypeNav;
        }

        /// <summary>
        /// Starts resolving the FCDA's data inside its LNodeType. Without a doName, every DO of the
        /// type is expanded under one STRUCT member named after the LN. With a doName, only the DO
        /// named by the first dotted segment is followed, and the rest of the path goes on to
        /// ProcessDOType. Returns false when nothing matches or any DO fails.
        /// </summary>
        protected bool GetDataSetMembersFromLNodeType(XPathNavigator LNodeType, ref FCDAInfo FCDA, ref List<IECGOOSEDataMember> IECGOOSEDataSet)
        {
            bool Success = false;
            string DOType = null;

            string Info = String.Format("LNodeType with id='{0}' and lnClass='{1}'.", FCDA.m_lnType, FCDA.m_lnClass);
            if (String.IsNullOrEmpty(FCDA.m_doName) == true)
            {
                XPathNodeIterator DONodes = Select(String.Format("./{0}:DO", MGCNS), LNodeType);
                if (DONodes != null && DONodes.Count > 0)
                {
                    bool ChildSuccess = true;
                    string DOName = null;

                    //Set Info to what's above (LNodeType with specified id and lnClass)
                    DAOrBDAInfo DsInfo = new DAOrBDAInfo();
                    DsInfo.FillFCDAInfo(FCDA);
                    // The STRUCT label comes from DAOrBDAInfo.FillFCDAInfo; for ldInst "LD0", no
                    // prefix, lnClass "XCBR", lnInst "1" and fc "ST" it reads "  (LD0.XCBR1.ST)".
                    IECGOOSEDataMember NewMember = new IECGOOSEDataMember(IECGOOSEDataMember.STRUCT, "STRUCT", "  (" + DsInfo.m_MemberValSoFar + ")", null, null, false);
                    IECGOOSEDataSet.Add(NewMember);
                    while (DONodes.MoveNext())
                    {
                        // The && stops the name read when type fails. DOType and DOName are reused
                        // across iterations, which works because GetAttribute clears each one
                        // before reading.
                        if (GetAttribute(DONodes.Current, "type", "", ref DOType, AttrType.NON_EMPTY) == true && GetAttribute(DONodes.Current, "name", "", ref DOName, AttrType.NON_EMPTY) == true)
                        {
                            ChildSuccess &= ProcessDOType(DOType, DOName, null, FCDA.m_daName, ref DsInfo, ref NewMember.M_DataList); //Could set recursive to true to include all types of all DOs in all LNodeTypes.  FCDA structure doesn't support this, but may more adequately describe what's being sent.
                        }
                        else
                        {
                            ChildSuccess = false;
                        }
                    }
                    Success = ChildSuccess;
                }
                else
                {
                    string LNClassInfo = String.Format("{0} does not have any DO members.", Info);
                    ParseLog(Logging.LogLvl.Error, String.Format("{0}{1}", LNClassInfo, FCDA_ERROR_SUFFIX));
                }
            }
            else
            {
                string ChildDOName = null;
                string DOName = FCDA.m_doName;
                // For example, doName "Pos" leaves DOName "Pos" with ChildDOName null, while
                // "A.phsA" gives DOName "A" and ChildDOName "phsA".
                GetStructPath(ref DOName, out ChildDOName);

                XPathNavigator DONode = SelectSingleNode(String.Format("./{0}:DO[@name='{1}']", MGCNS, DOName), LNodeType);
                if (DONode == null)
                {
                    string LNClassInfo = String.Format("DO with name='{0}' in {1}", FCDA.m_doName, Info);
                    ParseLog(Logging.LogLvl.Error, String.Format("{0}{1}{2}", FCDA_ERROR_PREFIX, LNClassInfo, FCDA_ERROR_SUFFIX));
                    return false;
                }
                else if (GetAttribute(DONode, "type", "", ref DOType, AttrType.NON_EMPTY) == true)
                {
                    DAOrBDAInfo DsInfo = new DAOrBDAInfo();
                    DsInfo.FillFCDAInfo(FCDA);
                    // A DO without a usable type attribute leaves Success false; GetAttribute has
                    // already logged why.
                    Success = ProcessDOType(DOType, DOName, ChildDOName, FCDA.m_daName, ref DsInfo, ref IECGOOSEDataSet);
                }
            }

            return Success;
        }

        /// <summary>
        /// Resolves one DO or SDO through its DOType. When no further DO path or DA name remains,
        /// the whole DO is expanded into a STRUCT member. Otherwise a single DA or SDO is followed
        /// along the dotted paths. A missing DOType is logged and returns false.
        /// </summary>
        protected bool ProcessDOType(string ID, string CurrDOName, string ChildDOName, string DAName, ref DAOrBDAInfo DsInfo, ref List<IECGOOSEDataMember> IECGOOSEDataSet)
        {
            bool Success = false;
            if (CheckStackDepth(ref DsInfo) == false) return false;

            //Do not add to DsInfo (because different same-level DOs may go through this function).
            DAOrBDAInfo ChildInfo = new DAOrBDAInfo();
            // Siblings are processed with the same DsInfo, so the name and level are added to a
            // copy; adding them to DsInfo would leak one sibling's path into the next.
            ChildInfo.Copy(DsInfo);
            // For example, "LD0.XCBR1.ST" with CurrDOName "Pos" becomes "LD0.XCBR1.ST.Pos", at one
            // level deeper.
            ChildInfo.m_MemberValSoFar += "." + CurrDOName;  //Add this DOName to the Complete DOName so far (needed to know meaning of dataset values).
            ChildInfo.m_StackLvl++;

            // DOTypes are looked up by id alone in the global DataTypeTemplates.
            XPathNavigator DOTypeNav = SelectSingleNode(String.Format("/{0}:SCL/{0}:DataTypeTemplates/{0}:DOType[@id='{1}']", MGCNS, ID), m_XmlNav);
            string DOTypeStr = String.Format("DOType with id='{0}'.", ID);
            if (DOTypeNav == null)
            {
                ParseLog(Logging.LogLvl.Error, String.Format("{0}{1}{2}", FCDA_ERROR_PREFIX, DOTypeStr, FCDA_ERROR_SUFFIX));
            }
            else
            {
                // Whole-DO mode: a STRUCT member is added, then each DA whose fc equals the FCDA's
                // fc and each SDO, whatever its fc, becomes a child of that struct. DAs with any
                // other fc are left out.
                if (String.IsNullOrEmpty(ChildDOName) == true && String.IsNullOrEmpty(DAName) == true)
                {
                    IECGOOSEDataMember NewMember = new IECGOOSEDataMember(IECGOOSEDataMember.STRUCT, "STRUCT", "  (" + ChildInfo.m_MemberValSoFar + ")", null, null, false);
                    IECGOOSEDataSet.Add(NewMember);

                    //See if user wants all FC values..if so, don't add the fc='ST', etc.  If not, add the fc constraint to find the DA node.
                    XPathNodeIterator SDANodes = Select(String.Format("./{0}:DA[@fc='{1}'] | ./{0}:SDO", MGCNS, ChildInfo.m_FCDAFc), DOTypeNav);
                    if (SDANodes != null && SDANodes.Count > 0)
                    {
                        bool AllDAssSuccess = true;
                        string DOType = null;
                        while (SDANodes.MoveNext())
                        {
                            // A DA is expanded with an empty DA path, so a struct DA brings in all
                            // of its BDAs. An SDO recurses with empty child and DA names, so the
                            // whole SDO is expanded too.
                            if (SDANodes.Current.LocalName == "DA")
                            {
                                //Create an IECGOOSEDataMember for this struct's BDA.
                                //We could create the IECGOOSEDataMember before doing this call, because everything in this case is (should be) a DA, but we'll keep it the same as the else below for simplicity.
                                AllDAssSuccess &= ProcessDAOrBDA(SDANodes.Current, "", ref NewMember.M_DataList, ref ChildInfo);
                            }
                            else if (SDANodes.Current.LocalName == "SDO")
                            {
                                string SDOName = null;
                                if (GetAttribute(SDANodes.Current, "type", "", ref DOType, AttrType.NON_EMPTY) == true && GetAttribute(SDANodes.Current, "name", "", ref SDOName, AttrType.NON_EMPTY) == true)
                                {
                                    //Create an IECGOOSEDataMember for this struct's BDA.
                                    AllDAssSuccess &= ProcessDOType(DOType, SDOName, "", "", ref ChildInfo, ref NewMember.M_DataList);
                                }
                                else
                                {
                                    AllDAssSuccess = false;
                                }
                            }
                        }
                        Success = AllDAssSuccess;
                    }
                    else
                    {
                        string NoDASInfo = String.Format("any SDOs or any DAs (with fc='{0}') in {1}", ChildInfo.m_FCDAFc, DOTypeStr);
                        ParseLog(Logging.LogLvl.Error, String.Format("{0}{1}{2}", FCDA_ERROR_PREFIX, NoDASInfo, FCDA_ERROR_SUFFIX));
                    }
                }
                else
                {
                    string DaStructPath = null;
                    string DoStructPath = null;
                    string DAToLook = null;
                    string DOToLook = null;

                    // For example, doName "A.phsA" and daName "cVal.mag.f" reach this method for
                    // "A" with ChildDOName "phsA". The else branch makes DAToLook "phsA" with
                    // DaStructPath "cVal.mag.f". The DA lookup fails, the SDO "phsA" is found, and
                    // the recursion runs this branch with DAToLook "cVal" and DaStructPath
                    // "mag.f".
                    if (String.IsNullOrEmpty(ChildDOName) == true)
                    {
                        GetStructPath(ref DAName, out DaStructPath);
                        DoStructPath = ChildDOName;
                        DAToLook = DAName;
                        DOToLook = DaStructPath;
                    }
                    else
                    {
                        GetStructPath(ref ChildDOName, out DoStructPath);
                        DaStructPath = DAName;
                        DAToLook = ChildDOName;
                        DOToLook = DoStructPath;
                    }

                    // A DA must match both the FCDA's fc and the current name; only when none does
                    // is an SDO of that name, with no fc test, tried instead.
                    XPathNavigator SDANav = SelectSingleNode(String.Format("./{0}:DA[(@fc='{1}')and(@name='{2}')]", MGCNS, ChildInfo.m_FCDAFc, DAToLook), DOTypeNav);
                    if (SDANav == null)
                    {
                        string NotFoundInfo = String.Format("DA with fc='{0}' and name='{1}' in {2}", ChildInfo.m_FCDAFc, DAToLook, DOTypeStr);
                        ParseLog(Logging.LogLvl.Warning, String.Format("{0}{1}  Checking for SDO.", FCDA_ERROR_PREFIX, NotFoundInfo));
                        //then check for SDO
                        SDANav = SelectSingleNode(String.Format("./{0}:SDO[@name='{1}']", MGCNS, DAToLook), DOTypeNav);
                        if (SDANav == null)
                        {
                            NotFoundInfo = String.Format("SDO with name='{0}' in {1}", DAToLook, DOTypeStr);
                            ParseLog(Logging.LogLvl.Warning, String.Format("{0}{1}", FCDA_ERROR_PREFIX, NotFoundInfo));
                            NotFoundInfo = String.Format("DA or SDO with name='{0}' in {1}", DAToLook, DOTypeStr);
                            ParseLog(Logging.LogLvl.Error, String.Format("{0}{1}{2}", FCDA_ERROR_PREFIX, NotFoundInfo, FCDA_ERROR_SUFFIX));
                            // Neither a DA nor an SDO with that name exists, so this FCDA fails
                            // here.
                            return false;
                        }
                        else
                        {
                            string DOType = null;
                            string SDOName = null;
                            if (GetAttribute(SDANav, "type", "", ref DOType, AttrType.NON_EMPTY) == true && GetAttribute(SDANav, "name", "", ref SDOName, AttrType.NON_EMPTY) == true)
                            {
                                // The SDO carries on with the remaining DO path and the untouched
                                // DA path, one level deeper through ChildInfo.
                                Success = ProcessDOType(DOType, SDOName, DoStructPath, DaStructPath, ref ChildInfo, ref IECGOOSEDataSet);
                            }
                        }
                    }
                    else
                    {
                        // The found DA takes the remaining DA path, so a struct DA keeps
                        // descending through its DAType.
                        Success = ProcessDAOrBDA(SDANav, DaStructPath, ref IECGOOSEDataSet, ref ChildInfo);
                    }
                }
            }

            return Success;
        }

        /// <summary>
        /// Turns one DA or BDA into a dataset member. bType sets the member's type code and label,
        /// and the SCL value is built from the dotted path plus any size or value text. A struct
        /// recurses into its DAType, and a non-empty DAName means only the BDA named by that dotted
        /// path is followed instead of the whole struct.
        /// </summary>
        private bool ProcessDAOrBDA(XPathNavigator DAOrBDANode, string DAName, ref List<IECGOOSEDataMember> IECGOOSEDataSet, ref DAOrBDAInfo Info)
        {
            bool Success = true;
            bool AddMemberToList = true;
            string BType = null;
            string DAorBDAName = null;
            string CompleteDAOrBDAName = null;

            if (CheckStackDepth(ref Info) == false) return false;

            //Last check for the type (and required attributes).
            GetAttribute(DAOrBDANode, "name", "", ref DAorBDAName, AttrType.NON_EMPTY); //already got this, but need it for errors.
            // The name is read only to build the path and messages, so its result is not checked;
            // bType is what decides whether processing continues.
            if (GetAttribute(DAOrBDANode, "bType", "", ref BType, AttrType.NON_EMPTY) == false)
            {
                ParseLog(Logging.LogLvl.Error, String.Format("{0}'btype' attribute for {1} with name='{2}'.{3}", FCDA_ERROR_PREFIX, DAOrBDANode.LocalName, DAorBDAName, FCDA_ERROR_SUFFIX));
                return false;
            }

            //Create a new data member to add data to
            CompleteDAOrBDAName = Info.m_MemberValSoFar + "." + DAorBDAName;
            IECGOOSEDataMember DataMember = new IECGOOSEDataMember(0, null, null, null, null, false);

            //Parse type
            string DataTypeStr = BType;
            string SizeStr = "";
            int DataType = 0;
            // Matching is case-insensitive through ToLower. A bType not listed falls to default,
            // keeping the raw bType as label and type code 0 while still adding the member.
            switch (BType.ToLower())
            {
                case "boolean":
                    DataTypeStr = "BOOLEAN";
                    DataType = IECGOOSEDataMember.BOOLEAN;
                    break;
                case "int8":
                case "int16":
                case "int24":
                case "int32":
                case "int128":
                    DataTypeStr = "INTEGER";
                    DataType = IECGOOSEDataMember.INTEGER;
                    break;
                case "int8u":
                case "int16u":
                case "int24u":
                case "int32u":
                    DataTypeStr = "UINTEGER";
                    DataType = IECGOOSEDataMember.UINTEGER;
                    break;
                case "float32":
                case "float64":
                    DataTypeStr = "FLOAT";
                    DataType = IECGOOSEDataMember.FLOAT;
                    break;
                case "enum":
                    DataTypeStr = "ENUM";
                    DataType = IECGOOSEDataMember.ENUM;
                    break;
                // A double-point position gets two BOOLEAN children that share the parent's path.
                case "dbpos":
                    DataTypeStr = "DOUBLE INDICATION";
                    DataType = IECGOOSEDataMember.DBPOS;
                    string InfoStr = "  (" + CompleteDAOrBDAName + ")";
                    DataMember.M_DataList.Add(new IECGOOSEDataMember(IECGOOSEDataMember.BOOLEAN, "BOOLEAN X1", InfoStr, null, null, false));
                    DataMember.M_DataList.Add(new IECGOOSEDataMember(IECGOOSEDataMember.BOOLEAN, "BOOLEAN 1X", InfoStr, null, null, false));
                    break;
                case "tcmd":
                    DataTypeStr = "TAP CHANGER CMD";
                    DataType = IECGOOSEDataMember.TCMD;
                    break;
                // The fixed size text ends up in the SCL value, for example "  (LD0.XCBR1.ST.Pos.q
                // length: 13)".
                case "quality":
                    SizeStr = " length: 13";
                    DataTypeStr = "BITSTRING";
                    DataType = IECGOOSEDataMember.BITSTRING;
                    break;
                case "timestamp":
                    DataTypeStr = "UTC";
                    DataType = IECGOOSEDataMember.TIMESTAMP;
                    break;
                case "visstring32":
                case "visstring64":
                case "visstring255":
                    DataTypeStr = "VISIBLE STRING";
                    DataType = IECGOOSEDataMember.VISSTRING;

                    //Need to distinguish between "" and null...sometimes the struct DOs don't have <Val></Val>, but not really necessary so ignore null Val
                    XPathNavigator ValNav = SelectSingleNode(String.Format("./{0}:Val", MGCNS), DAOrBDANode);
                    // A missing Val and an empty Val both leave SizeStr empty; only non-empty Val
                    // text is appended after a space.
                    if (ValNav != null)
                    {
                        if (String.IsNullOrEmpty(ValNav.Value) == false)
                        {
                            SizeStr = " " + ValNav.Value;
                        }
                    }                                       
                    break;
                case "octet64":
                    DataTypeStr = "OCTET";
                    DataType = IECGOOSEDataMember.OCTET;
                    break;
                case "struct":
                    DataTypeStr = "STRUCT";
                    DataType = IECGOOSEDataMember.STRUCT;

                    //A struct is essentially like a top-level DOType in that it points to a list of BDAs, but the path to those is SDO->DAType instead of SDO/DO->DOType, so create a function which covers only DAType <BDA> processing
                    //In addition, no further recursing down DOType processing would need to be done unless this DO or SDO or DA or BDA is a struct.
                    DAOrBDAInfo ChildInfo = new DAOrBDAInfo();
                    ChildInfo.Copy(Info);
                    ChildInfo.m_StackLvl++;
                    ChildInfo.m_MemberValSoFar = CompleteDAOrBDAName;
                    List<IECGOOSEDataMember> TempList;
                    if (String.IsNullOrEmpty(DAName) == true)
                    {
                        //We added it here rather than passing it to ProcessDAOrBDA obviously because if we passed it, it would be added prior to finding out whether ProcessDAType would succeed in processing everything (types exist, etc.).
                        TempList = DataMember.M_DataList;
                    }
                    else
                    {
                        //Don't add struct - make it like a BDA do we're adding at one lower level of the tree.  We're saying it has the value of all of the DAs in the Type that DataMember/M_Name/M_EnumDataType/M_SCLValue represents
                        TempList = IECGOOSEDataSet;
                        AddMemberToList = false;
                    }
                    string BDAsDATypeStr = null;
                    // For non-struct types Success stays true. For structs it depends on the type
                    // attribute and on ProcessDAType; the struct member is still added when that
                    // fails, but the false result propagates upward.
                    Success = GetAttribute(DAOrBDANode, "type", "", ref BDAsDATypeStr, AttrType.NON_EMPTY);
                    if (Success == true)
                    {
                        Success = ProcessDAType(BDAsDATypeStr, DAName, ref ChildInfo, ref TempList);
                    }            
                    break;
                case "entrytime":
                    DataTypeStr = "ENTRY TIME";
                    DataType = IECGOOSEDataMember.ENTRYTIME;
                    break;
                case "unicode255":
                    DataTypeStr = "UNICODE";
                    DataType = IECGOOSEDataMember.UNICODE;
                    break;
                default:
                    break;
            }

            //Add the new dataset member
            string SCLValue = "  (" + CompleteDAOrBDAName + SizeStr + ")";
            DataMember.M_EnumDataType = DataType;
            DataMember.M_Name = DataTypeStr;
            DataMember.M_SCLValue = SCLValue;
            // Only a struct reached through a named path skips itself, because its selected BDA
            // has already gone directly into IECGOOSEDataSet.
            if (AddMemberToList == true)
            {
                IECGOOSEDataSet.Add(DataMember);
                ParseLog(Logging.LogLvl.Debug, String.Format("Successfully added dataset member: <{0}> with type = <{1}>.", SCLValue, DataTypeStr));
            }

            return Success;
        }

        /// <summary>
        /// Expands a DAType found by id in DataTypeTemplates. An empty DAName sends every BDA to
        /// ProcessDAOrBDA. A dotted DAName follows only the BDA named by its first segment, passing
        /// the remainder on. DsInfo is used without raising the level here, because
        /// ProcessDAOrBDA's struct case has already raised it.
        /// </summary>
        protected bool ProcessDAType(string ID, string DAName, ref DAOrBDAInfo DsInfo, ref List<IECGOOSEDataMember> IECGOOSEDataSet)
        {
            bool Success = false;
            if (CheckStackDepth(ref DsInfo) == false) return false;

            XPathNavigator DATypeNav = SelectSingleNode(String.Format("/{0}:SCL/{0}:DataTypeTemplates/{0}:DAType[@id='{1}']", MGCNS, ID), m_XmlNav);
            string DATypeStr = String.Format("DAType with id='{0}'.", ID);
            if (DATypeNav == null)
            {
                ParseLog(Logging.LogLvl.Error, String.Format("{0}{1}{2}", FCDA_ERROR_PREFIX, DATypeStr, FCDA_ERROR_SUFFIX));
            }
            else
            {
                if (String.IsNullOrEmpty(DAName) == true)
                {
                    XPathNodeIterator BDANodes = Select(String.Format("./{0}:BDA", MGCNS), DATypeNav);
                    if (BDANodes != null && BDANodes.Count > 0)
                    {
                        bool AllBDAsSuccess = true;
                        // All BDAs are processed even after a failure, so every problem is logged;
                        // one failure makes the result false.
                        while (BDANodes.MoveNext())
                        {
                            AllBDAsSuccess &= ProcessDAOrBDA(BDANodes.Current, "", ref IECGOOSEDataSet, ref DsInfo);
                        }
                        Success = AllBDAsSuccess;
                    }
                    else
                    {
                        ParseLog(Logging.LogLvl.Error, String.Format("{0}BDA's in {1}{2}", FCDA_ERROR_PREFIX, DATypeStr, FCDA_ERROR_SUFFIX));
                    }
                }
                else
                {
                    string StructPath = null;
                    string BDAToLookFor = DAName;
                    // For example, "mag.f" selects BDA "mag" and passes "f" on; "f" alone selects
                    // BDA "f" with a null remainder, which ends the descent.
                    GetStructPath(ref BDAToLookFor, out StructPath);

                    XPathNavigator SelectedBDANode = SelectSingleNode(String.Format("./{0}:BDA[@name='{1}']", MGCNS, BDAToLookFor), DATypeNav);
                    if (SelectedBDANode == null)
                    {
                        string BDAInfoStr = String.Format("BDA with name='{0}' in {1}", BDAToLookFor, DATypeStr);
                        ParseLog(Logging.LogLvl.Error, String.Format("{0}{1}{2}", FCDA_ERROR_PREFIX, BDAInfoStr, FCDA_ERROR_SUFFIX));
                        return false;
                    }
                    else
                    {
                        Success = ProcessDAOrBDA(SelectedBDANode, StructPath, ref IECGOOSEDataSet, ref DsInfo);
                    }
                }
            }

            return Success;
        }
  
        /// <summary>
        /// Holds the IP found for an IED access point. It starts as NOT_FOUND, but GetPNodeInfo
        /// sets it to null when an Address exists without an IP entry.
        /// </summary>
        internal class ConnAPInfo
        {
            public string m_IP;
            public ConnAPInfo()
            {
                m_IP = MGCSCLParser.NOT_FOUND;                
            }
        }

        /// <summary>
        /// Holds the GSE addressing read by GetGSEInfo. Every field starts as NOT_FOUND and is
        /// copied into the GOOSE whether or not the lookup succeeded.
        /// </summary>
        internal class GSEInfo
        {
            public string m_VLanID;
            public string m_VlanPri;
            public string m_MAC;
            public string m_AppID;
            public string m_Desc;
            public GSEInfo()
            {
                m_VLanID = MGCSCLParser.NOT_FOUND;
                m_VlanPri = MGCSCLParser.NOT_FOUND;
                m_MAC = MGCSCLParser.NOT_FOUND;
                m_AppID = MGCSCLParser.NOT_FOUND;
                m_Desc = MGCSCLParser.NOT_FOUND;
            }
        }

        /// <summary>
        /// Attributes of one FCDA plus the lnType of the logical node it resolves to; m_lnType is
        /// filled later by CreateDataSetMember, not by FillFCDAInfo.
        /// </summary>
        internal class FCDAInfo
        {
            public string m_ldInst = null;
            public string m_fc = null;
            public string m_doName = null;
            public string m_daName = null;
            public string m_prefix = null;
            public string m_lnClass = null;
            public string m_lnInst = null;
            public string m_lnType = null;

            /// <summary>
            /// Reads all seven FCDA attributes even after a failure, so every problem is logged.
            /// Only fc and lnClass can make it return false, because the rest are OPTIONAL.
            /// </summary>
            public bool FillFCDAInfo(MGCSCLParser parser, XPathNavigator FCDANode)
            {
                bool AllPassed = true;

                AllPassed &= parser.GetAttribute(FCDANode, "ldInst", "", ref m_ldInst, AttrType.OPTIONAL);
                AllPassed &= parser.GetAttribute(FCDANode, "fc", "", ref m_fc, AttrType.NON_EMPTY);
                AllPassed &= parser.GetAttribute(FCDANode, "doName", "", ref m_doName, AttrType.OPTIONAL);
                AllPassed &= parser.GetAttribute(FCDANode, "daName", "", ref m_daName, AttrType.OPTIONAL);
                AllPassed &= parser.GetAttribute(FCDANode, "prefix", "", ref m_prefix, AttrType.OPTIONAL);
                AllPassed &= parser.GetAttribute(FCDANode, "lnClass", "", ref m_lnClass, AttrType.NON_EMPTY);
                AllPassed &= parser.GetAttribute(FCDANode, "lnInst", "", ref m_lnInst, AttrType.OPTIONAL);
                return AllPassed;
            }

            public string GetPrintString()
            {
                // Null fields format as empty text inside the quotes.
                return String.Format("ldInst='{0}', prefix='{1}', lnClass='{2}', lnInst='{3}', doName='{4}', daName='{5}', fc='{6}'", m_ldInst, m_prefix, m_lnClass, m_lnInst, m_doName, m_daName, m_fc);
            }
        }

        /// <summary>
        /// Carries the dotted member path, the FCDA's fc and the recursion depth down through the
        /// DO, SDO, DA and BDA methods.
        /// </summary>
        internal class DAOrBDAInfo
        {
            public string m_MemberValSoFar = null;
            public string m_FCDAFc = null;
            public int m_StackLvl = 0;

            public void FillFCDAInfo(FCDAInfo FCDA)
            {
                m_FCDAFc = FCDA.m_fc;
                // For example, ldInst "LD0", prefix "Q0", lnClass "XCBR", lnInst "1" and fc "ST"
                // give "LD0.Q0XCBR1.ST"; the level is left at 0.
                m_MemberValSoFar = FCDA.m_ldInst + "." + FCDA.m_prefix + FCDA.m_lnClass + FCDA.m_lnInst + "." + FCDA.m_fc;
            }

            public void Copy(DAOrBDAInfo Src)
            {
                // Callers copy first and then change the copy, so the source stays as it was for
                // the next sibling.
                m_FCDAFc = Src.m_FCDAFc;
                m_MemberValSoFar = Src.m_MemberValSoFar;
                m_StackLvl = Src.m_StackLvl;
            }
        }
    }
}
