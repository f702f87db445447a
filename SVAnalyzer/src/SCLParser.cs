/*
 * Reads an IEC 61850 SCL XML file and turns each SampledValueControl it finds into an SMV record,
 * which is appended to a caller-supplied list. ParseSCLFile calls ParseWithXPath, which loads the
 * file into the shared navigator m_XmlNav and registers the SCL element's namespace under the
 * prefix MGCNS in m_NsMgr. Every later XPath query depends on both of these, so they must be set
 * first. FindAllValidSV then walks each LLN0 up to its IED and finds the matching ConnectedAP. It
 * fills each SMV's dataset from FCDA elements, bay and phase from the Substation section, and
 * network addresses from the SMV/Address P elements. A second chain starts at CreateDataSetMember
 * and resolves one FCDA through LDevice, LN, LNodeType, DOType and DAType into a tree of
 * IECGOOSEDataMember objects, with recursion depth capped by m_MaxStackDepth. Failures are
 * recorded in m_ErrorCode and m_ErrorMsg or logged through m_pLog rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.XPath;

namespace SVAnalyzer
{
	class SCLParser
	{
		/// <summary>
		/// Codes left in m_ErrorCode by the parsing steps; ParseSCLFile resets it to PARSE_OKAY,
		/// and each failure overwrites it, so a later failure replaces an earlier one.
		/// </summary>
		public enum ERROR_CODE {
			PARSE_OKAY,
			PARSE_FAIL,
			PARSE_FILE_NOT_FOUND,
			PARSE_NAMESPACE_CREATE,
			PARSE_SELECT,
			PARSE_SCL_TAG_NOT_FOUND,
			PARSE_SV_NOT_FOUND
		};

		/// <summary>
		/// Chooses how GetAttribute reports an absent or empty attribute. In every mode a missing
		/// attribute leaves Value null, and a missing OPTIONAL attribute is still logged as a
		/// warning while GetAttribute returns true.
		/// </summary>
		public enum AttrType
		{
			OPTIONAL,					//If attribute not found, return "".
			NON_EMPTY,					//If attribute is not found or is empty, log error and return error.
			REQUIRED					//If attribute is not found, log error and return error.  Empty is okay.
		};

		/// <summary>
		/// Placeholder used as the starting value of ConnAPInfo and GSEInfo fields, and written by
		/// FillEmptyValues into members that have no value.
		/// </summary>
		public const string NOT_FOUND = "Not Found";
		public const string NOT_AVAILABLE = "Not Available";
		public const string NOT_APPLICABLE = "Not Applicable";

		/// <summary>
		/// CheckStackDepth fails once an Info's m_StackLvl goes above this value, so levels 0
		/// through 10 are allowed; this bounds the recursion through nested DOType, SDO and DAType
		/// definitions.
		/// </summary>
		public int m_MaxStackDepth = 10;

		/// <summary>
		/// Public so callers can read the outcome after ParseSCLFile returns; the parse paths catch
		/// exceptions and report through this pair instead of throwing.
		/// </summary>
		public string m_ErrorMsg;

		public ERROR_CODE m_ErrorCode;

		/// <summary>
		/// Optional sink; while it is null, ParseLog silently drops every message.
		/// </summary>
		public Logging.Log m_pLog;

		/// <summary>
		/// Maps the MGCNS prefix to the namespace URI of the SCL element so the qualified names in
		/// every XPath query resolve; ParseWithXPath replaces it for each file.
		/// </summary>
		protected XmlNamespaceManager m_NsMgr;

		/// <summary>
		/// Root navigator of the loaded document; absolute queries such as the LLN0, ConnectedAP,
		/// Bay and template lookups start from it, so it must be set by ParseWithXPath before they
		/// run.
		/// </summary>
		protected System.Xml.XPath.XPathNavigator m_XmlNav;

		/// <summary>
		/// Inserted as {0} into every XPath string, e.g. "//MGCNS:SCL/MGCNS:IED".
		/// </summary>
		protected const string MGCNS = "MGCNS";
		/// <summary>
		/// Error messages for FCDA resolution are built as prefix + detail + suffix, e.g. "Could
		/// not find DOType with id='X'.  Ending processing of this FCDA."
		/// </summary>
		protected const string FCDA_ERROR_PREFIX = "Could not find ";
		protected const string FCDA_ERROR_SUFFIX = "  Ending processing of this FCDA.";

		//ctor
		public SCLParser()
		{
			// A new parser starts with no error recorded.
			m_ErrorMsg = "";
			m_ErrorCode = ERROR_CODE.PARSE_OKAY;
		}

		//************************** Private Methods *************************
		protected Boolean CheckFileName(string FileName)
		{

			// Returns false for a null name (PARSE_FAIL, empty message) or a file that does not
			// exist (PARSE_FILE_NOT_FOUND with the name in the message). The retVal guard keeps a
			// null name from also being reported as not found.
			Boolean retVal = true;

			if (null == FileName)
			{
				m_ErrorCode = ERROR_CODE.PARSE_FAIL;
				m_ErrorMsg = "";
                retVal = false;
            }

			if (retVal && !File.Exists(FileName))
			{
				m_ErrorMsg = string.Format("The file named: \"{0}\" not found.", FileName);
				m_ErrorCode = ERROR_CODE.PARSE_FILE_NOT_FOUND;
                retVal = false;
            }

			return retVal;
		}

		protected void ParseLog(Logging.LogLvl LogLvl, string logMsg)
		{
			// A null message or a missing log makes the call a no-op, so callers can pass results
			// of lookups without checking them.
			if (null != logMsg)
			{
				if (null != m_pLog) {
					m_pLog.LogMsg(LogLvl, logMsg);
				}
			}
		}

		/// <summary>
		/// Replaces null or empty values of the IED and attribute members with NOT_FOUND and logs
		/// every one at Debug level. Dataset members are only logged, not changed, and are skipped
		/// when their name or SCL value is null.
		/// </summary>
		protected void FillEmptyValues(IECGOOSE Goose)
		{
			ParseLog(Logging.LogLvl.Debug, "BEGIN GOOSE!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
			foreach (IECGOOSEInfoMember member in Goose.M_gooseIEDMembers)
			{
				if (string.IsNullOrEmpty(member.M_Value))
				{
					member.M_Value = NOT_FOUND;
				}
				this.ParseLog(Logging.LogLvl.Debug,  string.Format("{0}:  {1}", member.M_Name, member.M_Value));
			}
			foreach (IECGOOSEInfoMember member in Goose.M_gooseAttributeMembers)
			{
				if (string.IsNullOrEmpty(member.M_Value))
				{
					member.M_Value = NOT_FOUND;
				}
				this.ParseLog(Logging.LogLvl.Debug, string.Format("{0}:  {1}", member.M_Name, member.M_Value));
			}
			foreach (IECGOOSEDataMember member in Goose.M_DataSet)
			{
				if (member.M_Name != null && member.M_SCLValue != null)
				{
					this.ParseLog(Logging.LogLvl.Debug, string.Format("{0}:  {1}", member.M_Name, member.M_SCLValue));
				}
			}
			ParseLog(Logging.LogLvl.Debug, "END GOOSE!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
		}

		protected void FillGOOSEAttributes(ref IECGOOSE Goose, string IEDName, string LDInst, ConnAPInfo APInfo)
		{
			// The combined field is a plain concatenation without a separator, e.g. IEDName "IED1"
			// and LDInst "LD0" give "IED1LD0".
			Goose.M_IEDNAME.M_Value = IEDName;
			Goose.M_IEDNAMEAndLDNAME.M_Value = IEDName + LDInst;
			Goose.M_IEDIP.M_Value = APInfo.m_IP;
		}

		protected void FillNamespaceMgr()
		{
			// Registers every namespace declared in the document, which needs m_XmlNav to be
			// loaded already. An exception is caught and recorded as PARSE_NAMESPACE_CREATE, so a
			// partial set of prefixes may remain.
			try
			{
				if (m_NsMgr == null)
				{
					m_NsMgr = new XmlNamespaceManager(new NameTable());
				}
				// For a namespace node, ".." is its element and "../.." that element's parent, so
				// this keeps namespace nodes whose URI is not already in scope on the parent, i.e.
				// newly declared ones.
				System.Xml.XPath.XPathNodeIterator iter = m_XmlNav.Select("//namespace::*[not(. = ../../namespace::*)]");
				
				//For each node of Xpath query result
				while (iter.MoveNext())
				{
					string Name = iter.Current.LocalName;
					string Value = iter.Current.Value;
					// Adds only when the prefix is unmapped or mapped to a different URI, so
					// repeats of the same declaration are skipped.
					if (m_NsMgr.LookupNamespace(Name) != Value)
					{
						m_NsMgr.AddNamespace(Name, Value);
						Console.WriteLine("Found namespace node with prefix \"{0}\" and value \"{1}\".", Name, Value);
					}
				}
			}
			catch (Exception e)
			{
				m_ErrorCode = ERROR_CODE.PARSE_NAMESPACE_CREATE;
				m_ErrorMsg = e.Message;
			}
			return;
		}

		/// <summary>
		/// Runs an XPath query with the shared namespace manager. On an exception it returns null
		/// and sets PARSE_SELECT, so every caller must check for null before iterating.
		/// </summary>
		protected System.Xml.XPath.XPathNodeIterator Select(string SelectStr, System.Xml.XPath.XPathNavigator PathNav)
		{
			System.Xml.XPath.XPathNodeIterator NodeIter = null;

			try
			{
				NodeIter = PathNav.Select(SelectStr, m_NsMgr);
			}
			catch (Exception e)
			{
				m_ErrorCode = ERROR_CODE.PARSE_SELECT;
				m_ErrorMsg = e.Message;
			}
			return NodeIter;
		}
		
		/// <summary>
		/// Returns null both when nothing matches and when the query throws; only m_ErrorCode
		/// (PARSE_SELECT) tells the two apart.
		/// </summary>
		protected System.Xml.XPath.XPathNavigator SelectSingleNode(string SelectStr, System.Xml.XPath.XPathNavigator PathNav)
		{
			System.Xml.XPath.XPathNavigator Node = null;

			try
			{
				Node = PathNav.SelectSingleNode(SelectStr, m_NsMgr);
			}
			catch (Exception e)
			{
				m_ErrorCode = ERROR_CODE.PARSE_SELECT;
				m_ErrorMsg = e.Message;
			}
			return Node;
		}

		/// <summary>
		/// Get an attribute in the current node.
		/// 
		/// True is returned if the attribute is found.  Else false.
		/// </summary>
		/// <param name="CurrentNode">An XPathNavigator pointer to the current node to inspect.</param>
		/// <param name="Attr">The name of the attribute to find.</param>
		public Boolean GetAttribute(System.Xml.XPath.XPathNavigator CurrentNode, String Attr, 
									String NsURI, ref String Value, AttrType AType)
		{
			// Starts as success and is only cleared by the NON_EMPTY or REQUIRED checks below.
			// Value is reset to null so a missing attribute never leaves a caller's earlier value
			// in place.
			Boolean ret = true;
			Value = null;

			// Works on a clone so the caller's navigator stays on the element instead of being
			// moved onto an attribute.
			System.Xml.XPath.XPathNavigator Nav = CurrentNode.Clone();
			/* Search in the current node for an attribute called
			* Attr.
			*/
			if (Nav.HasAttributes)
			{
				/* Move the navigator to the first attribute
				* node of the current node.
				*/
				if (Nav.MoveToFirstAttribute())
				{
					Boolean AttFound = false;
					// Stops at the first attribute whose local name matches; any namespace prefix
					// on the attribute is ignored.
					do
					{
						if (Nav.LocalName == Attr)
						{
							Value = Nav.Value;
							AttFound = true;
						}
					}
					while (!AttFound && Nav.MoveToNextAttribute());
				}
			}

			// NON_EMPTY is tested first, so an attribute present as "" fails under NON_EMPTY,
			// passes under REQUIRED, and passes silently under OPTIONAL; a missing OPTIONAL
			// attribute only logs a warning.
			if (AType == AttrType.NON_EMPTY && string.IsNullOrEmpty(Value))
			{
				ParseLog(Logging.LogLvl.Error, string.Format("Attribute '{0}' is missing or empty (\"\") for {1}.", Attr, CurrentNode.LocalName));
				ret = false;
			}
			else if (null == Value && AType == AttrType.REQUIRED)
			{
				ParseLog(Logging.LogLvl.Error, string.Format("{0} is missing required attribute:  '{1}'.", CurrentNode.LocalName, Attr));
				ret = false;
			}
			else if (null == Value)
			{
				ParseLog(Logging.LogLvl.Warning, string.Format("Attribute '{0}' is missing for {1}.", Attr, CurrentNode.LocalName));
			}

			return ret;
		}

		/// <summary>
		/// Attributes of one FCDA element, plus m_lnType, which CreateDataSetMember fills later
		/// from the matching logical node.
		/// </summary>
		internal class FCDAInfo
		{
			/// <summary>
			/// May be empty here and then filled by GetLDeviceForFCDA from the enclosing LDevice's
			/// inst attribute.
			/// </summary>
			public string m_ldInst;
			public string m_fc;
			public string m_doName;
			public string m_daName;
			public string m_prefix;
			public string m_lnClass;
			public string m_lnInst;
			public string m_lnType;

			public Boolean FillFCDAInfo(SCLParser parser, System.Xml.XPath.XPathNavigator FCDANode)
			{
				Boolean ret = true;
				// Uses the non-short-circuit & so every attribute is read and every missing one is
				// logged even after a failure; only a missing or empty fc or lnClass makes the
				// result false.
				return (ret &
					parser.GetAttribute(FCDANode, "ldInst", "", ref m_ldInst, AttrType.OPTIONAL) &
					parser.GetAttribute(FCDANode, "fc", "", ref m_fc, AttrType.NON_EMPTY) &
					parser.GetAttribute(FCDANode, "doName", "", ref m_doName, AttrType.OPTIONAL) &
					parser.GetAttribute(FCDANode, "daName", "", ref m_daName, AttrType.OPTIONAL) &
					parser.GetAttribute(FCDANode, "prefix", "", ref m_prefix, AttrType.OPTIONAL) &
					parser.GetAttribute(FCDANode, "lnClass", "", ref m_lnClass, AttrType.NON_EMPTY) &
					parser.GetAttribute(FCDANode, "lnInst", "", ref m_lnInst, AttrType.OPTIONAL));
			}

			public string GetPrintString()
			{
				// Used in the error messages of GetLogicalNodeForFCDA to show which FCDA could not
				// be resolved.
				return string.Format("ldInst='{0}', prefix='{1}', lnClass='{2}', lnInst='{3}', doName='{4}', daName='{5}', fc='{6}'",
					m_ldInst, m_prefix, m_lnClass, m_lnInst, m_doName, m_daName, m_fc);
			}
		};

		/// <summary>
		/// State passed down the DO/SDO/DA recursion: the dotted path built so far, the FCDA's
		/// functional constraint used to filter DAs, and the current depth checked by
		/// CheckStackDepth.
		/// </summary>
		internal class DAOrBDAInfo
		{
			/// <summary>
			/// Grows by ".name" at each level and ends up in the member's M_SCLValue label.
			/// </summary>
			public string m_MemberValSoFar;
			public string m_FCDAFc;
			/// <summary>
			/// Raised by one in ProcessDOType and in the struct branch of ProcessDAOrBDA; it starts
			/// at 0.
			/// </summary>
			public int m_StackLvl;

			//Fill most of the Info struct with details about FCDA and the current position in the recursion.
			//Later, we'll finish the Info struct with details from recursive layers.
			public void FillFCDAInfo(FCDAInfo FCDA)
			{
				m_FCDAFc = FCDA.m_fc;
				// Example: ldInst "LD0", prefix "", lnClass "MMXU", lnInst "1", fc "MX" give
				// "LD0.MMXU1.MX"; null fields format as empty text.
				m_MemberValSoFar = string.Format("{0}.{1}{2}{3}.{4}", FCDA.m_ldInst, FCDA.m_prefix, FCDA.m_lnClass, FCDA.m_lnInst, FCDA.m_fc);
			}
			/// <summary>
			/// Each recursion level copies its parent's Info before changing it, so siblings
			/// processed later still start from the parent's path and depth.
			/// </summary>
			public void Copy(SCLParser.DAOrBDAInfo Src)
			{
				m_FCDAFc = Src.m_FCDAFc;
				m_MemberValSoFar = Src.m_MemberValSoFar;
				m_StackLvl = Src.m_StackLvl;
			}
		};

		public void ParseSCLFile(string FileName, ref System.Collections.Generic.List<SMV> svList)
		{
			// Resets the code so the result reflects only this file. New SMVs are appended to
			// svList, which is not cleared, and completion is logged at Always level whether or
			// not parsing succeeded.
			m_ErrorCode = ERROR_CODE.PARSE_OKAY;
			ParseWithXPath(FileName, ref svList);
			ParseLog(Logging.LogLvl.Always, string.Format("SCL import for {0} is complete.\r\n", FileName));
		}

		//See page 171 of "SCL for the Engineer".
		internal class ConnAPInfo
		{
			public string m_IP;
			public ConnAPInfo()
			{
				// Every ConnAPInfo starts with the NOT_FOUND placeholder as its IP.
				m_IP = NOT_FOUND;
			}
		};

		internal class GSEInfo
		{
			/// <summary>
			/// Fields start as NOT_FOUND, but GetPNodeInfo and an OPTIONAL desc read overwrite them
			/// with null when the corresponding P element or attribute is missing.
			/// </summary>
			public string m_VLanID;
			public string m_VlanPri;
			public string m_MAC;
			public string m_AppID;
			public string m_Desc;
			public GSEInfo()
			{
				m_VLanID = NOT_FOUND;
				m_VlanPri = NOT_FOUND;
				m_MAC = NOT_FOUND;
				m_AppID = NOT_FOUND;
				m_Desc = NOT_FOUND;
			}
		};

		protected void ParseWithXPath(string FileName, ref System.Collections.Generic.List<SMV> svList)
		{
			//Check for validity of file name and the type.
			if (!CheckFileName(FileName)) {
				return;
			}

			//Parse the file name to create an XPath object.
			//Create another reader to pull out the namespaces.
			try
			{
				XmlReaderSettings readerSettings = new XmlReaderSettings();
				// Parse lets files with a DOCTYPE load instead of throwing, and a null XmlResolver
				// means external resources it names are not fetched.
				readerSettings.DtdProcessing = DtdProcessing.Parse;
				readerSettings.XmlResolver = null;
				// The XPathDocument reads the whole file during construction, so the navigator
				// stays usable after the reader is disposed.
				using (XmlReader xmlReader = XmlReader.Create(FileName, readerSettings))
				{
					XPathDocument xmlDoc = new XPathDocument(xmlReader);
					m_XmlNav = xmlDoc.CreateNavigator();
				}
			}
			catch (Exception e)
			{
				m_ErrorCode = ERROR_CODE.PARSE_FAIL;
				m_ErrorMsg = string.Format("Error in File: <{0}>. Message:  {1}", FileName, e.Message);
				return;
			}

			//Get the custom Manager
			m_NsMgr = new XmlNamespaceManager(new NameTable());
			try
			{
				// A second full load, as an XmlDocument, only to read the namespace URI of the
				// element named SCL. GetElementsByTagName matches the qualified name exactly as
				// written.
				XmlTextReader reader = new XmlTextReader(FileName);
				reader.XmlResolver = null;
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.Load(reader);
				reader.Close();
				XmlNodeList nodeList = xmlDoc.GetElementsByTagName("SCL");

				if (nodeList.Count == 0)
				{
					m_ErrorCode = ERROR_CODE.PARSE_SCL_TAG_NOT_FOUND;
					m_ErrorMsg = string.Format("Could not find SCL tag in file: <{0}>.", FileName);
					ParseLog(Logging.LogLvl.Error, m_ErrorMsg);
					return;
				}

				// Only the first SCL element supplies the namespace.
				XmlNode node = nodeList.Item(0);

				//Add the name space to the manager.
				m_NsMgr.AddNamespace(MGCNS, node.NamespaceURI);
			}
			catch (Exception e)
			{
				m_ErrorCode = ERROR_CODE.PARSE_FAIL;
				m_ErrorMsg = string.Format("Error in File: <{0}>. Message:  {1}", FileName, e.Message);
				return;
			}

			//Find the SV streams
			try
			{
				// False means no SampledValueControl produced an SMV anywhere in the file, which
				// is reported as PARSE_SV_NOT_FOUND.
				if (!FindAllValidSV(ref svList))
				{
					m_ErrorCode = ERROR_CODE.PARSE_SV_NOT_FOUND;
					m_ErrorMsg = string.Format("Could not find SV stream in file: <{0}>.", FileName);
					ParseLog(Logging.LogLvl.Error, m_ErrorMsg);
					return;
				}
			}
			catch (Exception e)
			{
				m_ErrorCode = ERROR_CODE.PARSE_FAIL;
				m_ErrorMsg = string.Format("Error in File: <{0}>. Message:  {1}", FileName, e.Message);
				ParseLog(Logging.LogLvl.Error, m_ErrorMsg);
				return;
			}

			return;
		}

		//************************** Find a Valid SV Stream *************************
		protected Boolean FindAllValidSV(ref System.Collections.Generic.List<SMV> svList)
		{
			// Becomes true as soon as one SMV is appended; it is never reset, so one valid stream
			// anywhere in the file is enough.
			Boolean bFound = false;

			// Every LLN0 under IED/AccessPoint/Server/LDevice is a possible owner of
			// SampledValueControl elements.
			System.Xml.XPath.XPathNodeIterator lln0Nodes = Select(
				string.Format("//{0}:SCL/{0}:IED/{0}:AccessPoint/{0}:Server/{0}:LDevice/{0}:LN0[@lnClass='LLN0']", MGCNS), m_XmlNav);

			if (lln0Nodes != null)
			{
				while (lln0Nodes.MoveNext())
				{
					string LDInst = null;
					string IEDName = null;
					string APName = null;
					System.Xml.XPath.XPathNavigator IEDNode = null;

					// Clone so climbing the tree does not move the iterator's current node.
					System.Xml.XPath.XPathNavigator TempNode = lln0Nodes.Current.Clone();

					//Get the Logical Device name from Node above.
					bool Continue = TempNode.MoveToParent();
					if (Continue && TempNode != null)
					{
						Continue &= GetAttribute(TempNode, "inst", "", ref LDInst, AttrType.NON_EMPTY);
					}

					//Get the AP name from node above that
					Continue &= TempNode.MoveToParent();
					Continue &= TempNode.MoveToParent();
					if (Continue && TempNode != null)
					{
						Continue &= GetAttribute(TempNode, "name", "", ref APName, AttrType.NON_EMPTY);
					}

					//Get the IED name from node above that
					Continue &= TempNode.MoveToParent();
					if (Continue && TempNode != null)
					{
						Continue &= GetAttribute(TempNode, "name", "", ref IEDName, AttrType.NON_EMPTY);
					}

					ConnAPInfo APInfo;
					//Get the connected appropriate info
					if (Continue)
					{
						// The ConnectedAP lookup needs both IED and access point names. IEDNode
						// receives the ConnectedAP node, not the IED element, and APInfo is not
						// filled by it.
						APInfo = new ConnAPInfo();
						Continue = GetConnectedAPInfo(IEDName, APName, ref IEDNode, ref APInfo);

						//Iterate all child Sample Value Controls
						System.Xml.XPath.XPathNodeIterator SvCbIter = Select(
								string.Format("./{0}:SampledValueControl", MGCNS), lln0Nodes.Current);
						// Without a matching ConnectedAP, none of this LLN0's controls become
						// SMVs.
						if (SvCbIter != null && SvCbIter.Count > 0 && Continue)
						{
							/* Make an SMV out of the found SampledValueControl
							 * and SMV Element */
							while (SvCbIter.MoveNext())
							{
								SMV NewSMV = new SMV();
								// Attribute failures here are only logged; the SMV is still built
								// and added with null fields.
								GetAttribute(SvCbIter.Current, "name", "", ref NewSMV.name, AttrType.NON_EMPTY);
								GetAttribute(SvCbIter.Current, "confRev", "", ref NewSMV.configRev, AttrType.OPTIONAL);
								GetAttribute(SvCbIter.Current, "smvID", "", ref NewSMV.svId, AttrType.NON_EMPTY);
								GetAttribute(SvCbIter.Current, "smpRate", "", ref NewSMV.sampleRate, AttrType.NON_EMPTY);
								GetAttribute(SvCbIter.Current, "nofASDU", "", ref NewSMV.numberAsdu, AttrType.NON_EMPTY);
								GetAttribute(SvCbIter.Current, "datSet", "", ref NewSMV.dataSetName, AttrType.NON_EMPTY);

								// The data set is looked up by datSet name among the siblings of
								// the control, i.e. in the same LN0.
								FindIEDActiveDataSet(SvCbIter.Current, ref NewSMV, IEDName);


								//Get values from connected AP
								GSEInfo GseInfo = new GSEInfo();
								// Reads the address data from the ConnectedAP's SMV element whose
								// ldInst and cbName match this LDevice and control name.
								GetSMVInfo(IEDNode, LDInst, NewSMV.name, ref GseInfo);

								NewSMV.description = GseInfo.m_Desc;
								// GetSMVInfo already turned the hex AppID and VLAN ID into decimal
								// strings; they are passed back with "X4" and "X3", the standard
								// format strings for four- and three-digit uppercase hex.
								NewSMV.appId = SVAnalyzer.ConvertAttributeStringToHex(GseInfo.m_AppID, "X4");
								NewSMV.mac = GseInfo.m_MAC;
								NewSMV.vlanId = SVAnalyzer.ConvertAttributeStringToHex(GseInfo.m_VLanID, "X3");
								NewSMV.vlanPri = GseInfo.m_VlanPri;
								svList.Add(NewSMV);
								bFound = true;
							}
						}
					}
				}
			}
			return bFound;
		}

		protected Boolean FindIEDActiveDataSet(System.Xml.XPath.XPathNavigator SVControlNode, ref SMV smv, string IEDName)
		{
			// True only when the DataSet exists and has at least one FCDA; Continue is never
			// cleared, so the FCDA contents do not affect the result.
			Boolean bFound = false;

			// Relative to the SampledValueControl, ".." is its LN0, so only data sets in the same
			// logical node are matched.
			XPathNavigator ActiveDataSetNode = SelectSingleNode((string.Format(
				"../{0}:DataSet[@name='{1}']", MGCNS, smv.dataSetName)), SVControlNode);
			if (ActiveDataSetNode != null)
			{
				System.Xml.XPath.XPathNodeIterator FCDANodeIter = Select(
					string.Format("./{0}:FCDA", MGCNS), ActiveDataSetNode);
				if (FCDANodeIter != null && FCDANodeIter.Count > 0)
				{
					Boolean Continue = true;
					while (FCDANodeIter.MoveNext())
					{
						string Bay = null;
						string Phase = null;
						string LnInst = null;
						string LDInst = null;

						SMVDataSet dataSet = new SMVDataSet();

						// All attributes are optional here; missing ones leave null fields in the
						// SMVDataSet.
						GetAttribute(FCDANodeIter.Current, "lnClass", "", ref dataSet.lnClass, AttrType.OPTIONAL);
						GetAttribute(FCDANodeIter.Current, "doName", "", ref dataSet.doName, AttrType.OPTIONAL);
						GetAttribute(FCDANodeIter.Current, "daName", "", ref dataSet.daName, AttrType.OPTIONAL);
						GetAttribute(FCDANodeIter.Current, "lnInst", "", ref LnInst, AttrType.OPTIONAL);
						GetAttribute(FCDANodeIter.Current, "ldInst", "", ref LDInst, AttrType.OPTIONAL);

						if (GetBayAndPhaseForDataset(LnInst, dataSet.lnClass, LDInst, IEDName, ref Bay, ref Phase))
						{
							// Example: bay "B1", phase "A", IED "IED1", ldInst "MU01", lnClass
							// "TCTR", lnInst "1" give "B1.A.IED1.MU01.TCTR.1". Without a bay match
							// the description stays unset.
							dataSet.description = string.Format("{0}.{1}.{2}.{3}.{4}.{5}", Bay, Phase, IEDName, LDInst, dataSet.lnClass,  LnInst);
						}
						// Each FCDA is added whether or not its bay and phase were found.
						smv.dataSet.Add(dataSet);
					}
					bFound = Continue;
				}
				else
				{
					this.ParseLog(Logging.LogLvl.Warning, string.Format("No FCDA tags found for DataSet name='{0}'.", smv.dataSetName));
				}
			}
			else
			{
				this.ParseLog(Logging.LogLvl.Error, string.Format("Could not find DataSet name='{0}' for SVControl name='{1}'.", smv.dataSetName, smv.name));
			}

			return bFound;
		}

		protected Boolean GetBayAndPhaseForDataset(string lnInst, string lnClass, string ldInst, string IEDName, ref string BayName, ref string Phase)
		{
			// Scans every Substation/VoltageLevel/Bay/ConductingEquipment/SubEquipment and
			// compares the first child of each SubEquipment with the four given values. The first
			// full match wins; BayName and Phase are written on every visit, so on a match they
			// hold the matching bay's name and sub-equipment's phase.
			Boolean found = false;
			Boolean more = false;

			System.Xml.XPath.XPathNodeIterator bayNodeIter = Select(string.Format("//{0}:SCL/{0}:Substation/{0}:VoltageLevel/{0}:Bay", MGCNS), m_XmlNav);
			if (bayNodeIter != null)
			{
				while (bayNodeIter.MoveNext())
				{
					// A bay without a name has its sub-equipment skipped.
					more = GetAttribute(bayNodeIter.Current, "name", "", ref BayName, AttrType.NON_EMPTY);
					System.Xml.XPath.XPathNodeIterator subEquipNodeIter = Select(string.Format("./{0}:ConductingEquipment/{0}:SubEquipment", MGCNS), bayNodeIter.Current);
					if (subEquipNodeIter != null && subEquipNodeIter.Count > 0 && more)
					{
						while (subEquipNodeIter.MoveNext())
						{
							string ln = null;
							string lnc = null;
							string ld = null;
							string iedNm = null;
							more = GetAttribute(subEquipNodeIter.Current, "phase", "", ref Phase, AttrType.NON_EMPTY);
							System.Xml.XPath.XPathNavigator LNode = subEquipNodeIter.Current.Clone();
							// The first child node of the SubEquipment is the one whose lnInst,
							// lnClass, ldInst and iedName are compared.
							more &= LNode.MoveToFirstChild();
							if (more && LNode != null)
							{
								GetAttribute(LNode, "lnInst", "", ref ln, AttrType.NON_EMPTY);
								GetAttribute(LNode, "lnClass", "", ref lnc, AttrType.NON_EMPTY);
								GetAttribute(LNode, "ldInst", "", ref ld, AttrType.NON_EMPTY);
								GetAttribute(LNode, "iedName", "", ref iedNm, AttrType.NON_EMPTY);
								// string.Equals is ordinal and treats two nulls as equal, so an
								// FCDA with no lnInst matches a node also missing lnInst.
								if (string.Equals(ln, lnInst) && string.Equals(lnc, lnClass) && string.Equals(ld, ldInst) && string.Equals(iedNm, IEDName))
								{
									found = true;
									// This break leaves only the SubEquipment loop; the check on
									// found below ends the bay loop.
									break;
								}
							}
						}
					}
					if (found)
					{
						break;
					}
				}
			}

			return found;
		}

		protected Boolean GetSMVInfo(System.Xml.XPath.XPathNavigator ConnAPNode, string LDInst, 
				string CBName, ref GSEInfo GseInfo)
		{
			// True only when all four P values are found. The SMV element is picked by ldInst and
			// cbName under the ConnectedAP passed in, which is null when none was found.
			Boolean found = false; 
			System.Xml.XPath.XPathNavigator SMVNode;
			System.Xml.XPath.XPathNavigator AddressNode;

			if (ConnAPNode != null)
			{
				SMVNode = SelectSingleNode(
					string.Format("./{0}:SMV[(@ldInst='{1}')and(@cbName='{2}')]", MGCNS, LDInst, CBName), ConnAPNode);
				if (SMVNode != null)
				{
					// An absent desc sets m_Desc to null, replacing the NOT_FOUND default.
					GetAttribute(SMVNode, "desc", "", ref GseInfo.m_Desc, AttrType.OPTIONAL);
					AddressNode = SelectSingleNode(string.Format("./{0}:Address", MGCNS), SMVNode);
					if (AddressNode != null)
					{
						found = GetPNodeInfo(AddressNode, "VLAN-ID", ref GseInfo.m_VLanID);
						// &= still runs every lookup, so each missing P is logged and leaves a
						// null field.
						found &= GetPNodeInfo(AddressNode, "VLAN-PRIORITY", ref GseInfo.m_VlanPri);
						found &= GetPNodeInfo(AddressNode, "MAC-Address", ref GseInfo.m_MAC);
						found &= GetPNodeInfo(AddressNode, "APPID", ref GseInfo.m_AppID);
						// VLAN-ID and APPID are stored in hex in the P elements and converted to
						// decimal strings here; FindAllValidSV formats them back to hex.
						GseInfo.m_VLanID = SVAnalyzer.ConvertHexStrToIntStr(GseInfo.m_VLanID);
						GseInfo.m_AppID = SVAnalyzer.ConvertHexStrToIntStr(GseInfo.m_AppID);
					}
				}
			}
			return found;
		}

		/* Read through the datset description and create the corresponding
		 * GOOSE data set block.  The GOOSE dataset block mixes in the Type
		 * from the lNodeType table.
		 * ************************/
		protected Boolean CreateDataSetMember(System.Xml.XPath.XPathNavigator FCDANode, 
			System.Collections.Generic.List<IECGOOSEDataMember> IECGOOSEDataSet) 
		{
			// Stays false unless the whole chain, FCDA to LDevice to LN to lnType to LNodeType to
			// DO tree, resolves. Members are added to the list passed in, so the caller sees them
			// through its own reference.
			Boolean Continue = false;
			string LogMsgSuffix = null;

			//Get the FCDA info
			FCDAInfo FCDA = new FCDAInfo();
			// Fails only when fc or lnClass is missing or empty; the other attributes may be
			// absent.
			if (!FCDA.FillFCDAInfo(this, FCDANode))
			{
				ParseLog(Logging.LogLvl.Error, "FCDA is missing required attributes.  Ending processing of this FCDA.");
				return Continue;
			}

			//Get the LDevice
			System.Xml.XPath.XPathNavigator LDeviceNode = GetLDeviceForFCDA(FCDANode, ref FCDA);
			if (null != LDeviceNode)
			{
				//Get the Logical Node
				System.Xml.XPath.XPathNavigator LogicalNode = GetLogicalNodeForFCDA(LDeviceNode, ref FCDA);
				if (null != LogicalNode)
				{
					//Get LNodeType string
					if (!GetAttribute(LogicalNode, "lnType", "", ref FCDA.m_lnType, AttrType.NON_EMPTY))
					{
						LogMsgSuffix = string.Format("Logical Node with inst='{0}', prefix='{1}', and lnClass='{2}'.", FCDA.m_lnInst, FCDA.m_prefix, FCDA.m_lnClass);
						ParseLog(Logging.LogLvl.Error, string.Format("{0}'lnType' attribute for {1}{2}", FCDA_ERROR_PREFIX, LogMsgSuffix, FCDA_ERROR_SUFFIX));
					}
					else
					{
						//Get the LNodeType node
						System.Xml.XPath.XPathNavigator LNodeTypeNode = GetLNodeType(ref FCDA);
						if (null != LNodeTypeNode)
						{
							Continue = GetDataSetMembersFromLNodeType(LNodeTypeNode, ref FCDA, ref IECGOOSEDataSet);
						}
					}
				}
			}
			return Continue;
		}
		
		protected Boolean GetPNodeInfo(System.Xml.XPath.XPathNavigator AddressNode, string Type, ref string NodeVal)
		{
			Boolean found = false;
			// NodeVal is reset so a missing P yields null rather than a caller's earlier value.
			NodeVal = null;

			// Matches a P child by its type attribute, e.g. type='APPID', and takes the element's
			// text as the value.
			System.Xml.XPath.XPathNavigator PNode = SelectSingleNode(string.Format("./{0}:P[@type='{1}']", MGCNS, Type), AddressNode);
			if (PNode != null)
			{
				NodeVal = PNode.Value;
				found = true;
			}
			else
			{
				ParseLog(Logging.LogLvl.Warning, string.Format("<P> with attribute type='{0}' not found in <Address>.", Type));
			}

			return found;
		}


		/*******************************************************************
					   Helper Routines
		********************************************************************/
		protected Boolean GetConnectedAPInfo(string IEDName, string APName, ref System.Xml.XPath.XPathNavigator ConnAPNode, ref ConnAPInfo APInfo)
		{
			Boolean found = false;

			// Absolute search in the Communication section for the ConnectedAP naming both this
			// IED and access point; APInfo is left unchanged.
			ConnAPNode = SelectSingleNode(string.Format("/{0}:SCL/{0}:Communication/{0}:SubNetwork/{0}:ConnectedAP[(@iedName='{1}')and(@apName='{2}')]",
				MGCNS, IEDName, APName), m_XmlNav);

			if (null != ConnAPNode)
			{
				found = true;
			}
			return found;
		}


		protected Boolean GetGSEInfo(System.Xml.XPath.XPathNavigator ConnAPNode, string LDInst, string CBName, ref GSEInfo GseInfo)
		{
			// Same steps as GetSMVInfo, applied to a GSE element instead of an SMV element under
			// the ConnectedAP.
			Boolean found = false; 
			System.Xml.XPath.XPathNavigator GSENode;
			System.Xml.XPath.XPathNavigator AddressNode;

			if (ConnAPNode != null)
			{
				GSENode = SelectSingleNode(
					string.Format("./{0}:GSE[(@ldInst='{1}')and(@cbName='{2}')]", MGCNS, LDInst, CBName), ConnAPNode);
				if (GSENode != null)
				{
					GetAttribute(GSENode, "desc", "", ref GseInfo.m_Desc, AttrType.OPTIONAL);
					AddressNode = SelectSingleNode(string.Format("./{0}:Address", MGCNS), GSENode);
					if (AddressNode != null)
					{
						found = GetPNodeInfo(AddressNode, "VLAN-ID", ref GseInfo.m_VLanID);
						found &= GetPNodeInfo(AddressNode, "VLAN-PRIORITY", ref GseInfo.m_VlanPri);
						found &= GetPNodeInfo(AddressNode, "MAC-Address", ref GseInfo.m_MAC);
						found &= GetPNodeInfo(AddressNode, "APPID", ref GseInfo.m_AppID);
						GseInfo.m_VLanID = SVAnalyzer.ConvertHexStrToIntStr(GseInfo.m_VLanID);
						GseInfo.m_AppID = SVAnalyzer.ConvertHexStrToIntStr(GseInfo.m_AppID);
					}
				}
			}
			return found;
		}



		//If Value is '', then match attribute value of 'AttrName' equal to '' or not 'AttrName'.
		//Else match on attribute value of 'AttrName' equal to 'Value'
		protected string FormatAttrFilterStr(string Value, string AttrName)
		{
			// Examples: Value "" with AttrName "prefix" gives "((@prefix='')or(not(@prefix)))";
			// Value "MMXU" with "lnClass" gives "(@lnClass='MMXU')".
			string ret = null;
			if (string.IsNullOrEmpty(Value))
			{
				ret = string.Format("((@{0}='{1}')or(not(@{0})))", AttrName, "");
			}
			else
			{
				ret = string.Format("(@{0}='{1}')", AttrName, Value);
			}

			return ret;
		}

		//Given a DataAttributeName (DA) or StructuredDataAttributeName (SDA) separated by '.', return
		//the first term in 'DotSeparatedPath' and the rest in 'Remainder'.  Return true if '.' found.
		protected Boolean GetStructPath(ref string DotSeparatedPath, out string Remainder)
		{
			// Splits at the first dot only: "q.validity.good" leaves "q" in DotSeparatedPath and
			// "validity.good" in Remainder. "stVal" stays unchanged with a null Remainder, and the
			// result is false.
			Boolean success = false;
			Remainder = null;
			if (!string.IsNullOrEmpty(DotSeparatedPath))
			{
				int pos = DotSeparatedPath.IndexOf(".");
				if (pos >= 0)
				{
					string out_string  = DotSeparatedPath.Substring(0, pos);
					Remainder = DotSeparatedPath.Substring(pos + 1);
					DotSeparatedPath = out_string;
					success = true;
				}
			}
			return success;
		}

		protected Boolean CheckStackDepth(ref DAOrBDAInfo Info)
		{
			Boolean success = true;

			// Example: with the default maximum of 10, level 10 passes and level 11 fails with an
			// error log.
			if (Info.m_StackLvl > m_MaxStackDepth)
			{
				ParseLog(Logging.LogLvl.Error, string.Format("Maximum dataset depth of <{0}> exceeded.{1}", m_MaxStackDepth, FCDA_ERROR_SUFFIX));
				success = false;
			}
			return success;
		}

		protected System.Xml.XPath.XPathNavigator GetLDeviceForFCDA(System.Xml.XPath.XPathNavigator FCDANode, ref FCDAInfo FCDA)
		{
			// Null means the LDevice could not be resolved; both failure paths log the reason.
			System.Xml.XPath.XPathNavigator LDeviceNode = null;

			//If ldInst is not present in the FCDA, then (according to the standard) get the ldInst value
			//from the parent LDevice node.
			if (string.IsNullOrEmpty(FCDA.m_ldInst))
			{
				System.Xml.XPath.XPathNavigator TempNode = FCDANode.Clone();
				// Three levels up from an FCDA is DataSet, then its LN0 or LN, then LDevice. The
				// inst attribute found there is written back into the FCDA, which the caller then
				// uses.
				if (TempNode.MoveToParent() && TempNode.MoveToParent() && TempNode.MoveToParent() && (TempNode.LocalName == "LDevice"))
				{
					LDeviceNode = TempNode;
					GetAttribute(TempNode, "inst", "", ref FCDA.m_ldInst, AttrType.NON_EMPTY);
				}
				else
				{
					ParseLog(Logging.LogLvl.Error, "Could not find 'LDevice' for FCDA with missing or empty (\"\") ldInst.  Ending processing of this FCDA.");
				}
			}
			//Else, use the ldInst in the FCDA to get the parent LDevice node.
			else
			{
				// Four levels up reaches the Server, so any LDevice on the same server with a
				// matching inst is accepted, not only the enclosing one.
				string LDInstFilterStr = string.Format("../../../../{0}:LDevice[@inst='{1}']", MGCNS, FCDA.m_ldInst);
				LDeviceNode = SelectSingleNode(LDInstFilterStr, FCDANode);

				if (LDeviceNode == null)
				{
					ParseLog(Logging.LogLvl.Error, string.Format("{0}'LDevice' with inst='{1}' to match FCDA with ldInst='{1}'.{2}",
						FCDA_ERROR_PREFIX, FCDA.m_ldInst, FCDA_ERROR_SUFFIX));
				}
			}
			return LDeviceNode;
		}

		protected System.Xml.XPath.XPathNavigator GetLogicalNodeForFCDA(System.Xml.XPath.XPathNavigator LDeviceNode, ref FCDAInfo FCDA)
		{
			System.Xml.XPath.XPathNavigator LogicalNode = null;

			// LLN0 is matched as the LDevice's LN0 element and must not carry an lnInst; any other
			// class is looked up among the LN elements.
			if (FCDA.m_lnClass == "LLN0")
			{
				if (!string.IsNullOrEmpty(FCDA.m_lnInst))
				{
					ParseLog(Logging.LogLvl.Error, string.Format("FCDA attribute lnClass='LLN0', so lnInst must be null or empty (\"\").  Instead, it is '{0}'.{1}",
						FCDA.m_lnInst, FCDA_ERROR_SUFFIX));
				}
				else
				{
					LogicalNode = SelectSingleNode(string.Format("./{0}:LN0", MGCNS), LDeviceNode);
					if (null == LogicalNode)
					{
						ParseLog(Logging.LogLvl.Error, string.Format("{0}LN0 for FCDA with attributes ({2}).{1}",
							FCDA_ERROR_PREFIX, FCDA_ERROR_SUFFIX, FCDA.GetPrintString()));
					}
				}
			}
			else
			{
				string attrFilter, attrFilter2, attrFilter3, LnFilterStr;
				attrFilter = attrFilter2 = attrFilter3 = null;
				attrFilter = FormatAttrFilterStr(FCDA.m_prefix, "prefix");
				attrFilter2 = FormatAttrFilterStr(FCDA.m_lnClass, "lnClass");
				attrFilter3 = FormatAttrFilterStr(FCDA.m_lnInst, "inst");
				// Example: prefix "", lnClass "MMXU", lnInst "1" give
				// "[((@prefix='')or(not(@prefix)))and(@lnClass='MMXU')and(@inst='1')]"; the FCDA's
				// lnInst is compared to the LN's inst attribute.
				LnFilterStr = string.Format("[{0}and{1}and{2}]", attrFilter, attrFilter2, attrFilter3);
				LogicalNode = SelectSingleNode(string.Format("./{0}:LN{1}", MGCNS, LnFilterStr), LDeviceNode);
				if (null == LogicalNode)
				{
					ParseLog(Logging.LogLvl.Error, string.Format("{0}LN for FCDA with attributes ({2}).{1}",
						FCDA_ERROR_PREFIX, FCDA_ERROR_SUFFIX, FCDA.GetPrintString()));
				}
			}
			return LogicalNode;
		}

		protected System.Xml.XPath.XPathNavigator GetLNodeType(ref FCDAInfo FCDA)
		{
			// The LNodeType must match both the lnType id and the FCDA's lnClass.
			System.Xml.XPath.XPathNavigator Node = null;

			//Use the above found 'type' attribute and '@inst' to get the LNodeType node.
			Node = SelectSingleNode(string.Format("/{0}:SCL/{0}:DataTypeTemplates/{0}:LNodeType[(@id='{1}')and(@lnClass='{2}')]", MGCNS, FCDA.m_lnType, FCDA.m_lnClass), m_XmlNav); if (null == Node)
			{
				string LogSuffix = string.Format("LNodeType with id='{0}' and lnClass='{1}'.", FCDA.m_lnType, FCDA.m_lnClass);
				ParseLog(Logging.LogLvl.Error, string.Format("{0}{1}{2}", FCDA_ERROR_PREFIX, LogSuffix, FCDA_ERROR_SUFFIX));
			}
			return Node;
		}

		//LNodeTypeSection
		//Given an LNodeType node, process either every DO in it (doName empty) or the DO named by
		//the FCDA's doName.  If doName is empty, a new STRUCT member is created to hold all DOs.

		//IEC Goose Dataset Builder
		protected Boolean GetDataSetMembersFromLNodeType(System.Xml.XPath.XPathNavigator LNodeType, 
			ref FCDAInfo FCDA, ref System.Collections.Generic.List<IECGOOSEDataMember> IECGOOSEDataSet)
		{
			// False when the LNodeType has no DOs, the named DO is missing, or any DO in the tree
			// fails to resolve.
			Boolean ret = false;
			string type = null;

			string LNodeTypeDescFoundInName = string.Format("LNodeType with id='{0}' and lnClass='{1}'.", FCDA.m_lnType, FCDA.m_lnClass);

			//If FCDA.doName == "" and FCDA.daName == "", then the goose data set
			//const is all DO's (well, actually DA's with fc's).  But, first create a new 
			//goose data set member to represent this data set.
			if (string.IsNullOrEmpty(FCDA.m_doName))
			{
				
				System.Xml.XPath.XPathNodeIterator DONodeIter = Select(string.Format("./{0}:DO", MGCNS), LNodeType);
				if (DONodeIter != null && DONodeIter.Count > 0)
				{
					//Go through each DO
					Boolean success = true;
					string name = null;
					DAOrBDAInfo Info = new DAOrBDAInfo();
					Info.FillFCDAInfo(FCDA);
					// The container is labelled with the FCDA path, e.g. "  (LD0.MMXU1.MX)", and
					// each DO's members are added beneath it.
					IECGOOSEDataMember member1 = new IECGOOSEDataMember((int)INT_OBJECT_TYPE.STRUCT, "STRUCT", string.Format("  ({0})", Info.m_MemberValSoFar), null, null, false);
					IECGOOSEDataSet.Add(member1);
					while (DONodeIter.MoveNext())
					{
						//We should have a DO node.  Now, get the DO's constituent elements. 
						if (GetAttribute(DONodeIter.Current, "type", "", ref type, AttrType.NON_EMPTY) &&
						    GetAttribute(DONodeIter.Current, "name", "", ref name, AttrType.NON_EMPTY))
						{
							// A failing DO clears success but does not stop the remaining DOs from
							// being processed and added.
							success &= ProcessDOType(type, name, null, FCDA.m_daName, ref Info, ref member1.M_DataList);
						}
						else
						{
							success = false;
						}
					}
					ret = success;
				}
				else
				{
					string DOsNotFoundInLnodeSuffix = string.Format("{0} does not have any DO members.", LNodeTypeDescFoundInName);
					ParseLog(Logging.LogLvl.Error, string.Format("{0}{1}", DOsNotFoundInLnodeSuffix, FCDA_ERROR_SUFFIX));
				}
			}
			//Else, the dataset const is specified either with doName or doName and daName/doName.
			//Doesn't create a new name since we're looking for either a DA or DO childs for one of
			//the existing DO's.
			else
			{
				string childDOName = null;
				string doName = FCDA.m_doName;
				string DONameSuffix = null;

				// A dotted doName names a DO and a sub-DO path, e.g. "A.phsA" looks up DO "A" and
				// passes "phsA" on as the child name.
				this.GetStructPath(ref doName, out childDOName);
				System.Xml.XPath.XPathNavigator CDONode = SelectSingleNode(
					string.Format("./{0}:DO[@name='{1}']", MGCNS, doName), LNodeType);
				if (CDONode == null)
				{
					DONameSuffix = string.Format("DO with name='{0}' in {1}", FCDA.m_doName, LNodeTypeDescFoundInName);
					ParseLog(Logging.LogLvl.Error, string.Format("{0}{1}{2}", FCDA_ERROR_PREFIX, DONameSuffix, FCDA_ERROR_SUFFIX));
				}
				else if (GetAttribute(CDONode, "type", "", ref type, AttrType.NON_EMPTY))
				{
					DAOrBDAInfo Info = new DAOrBDAInfo();
					Info.FillFCDAInfo(FCDA);
					ret = ProcessDOType(type, doName, childDOName, FCDA.m_daName, ref Info, ref IECGOOSEDataSet);
				}

			}
			return ret;
		}

		protected Boolean ProcessDOType(string ID, string CurrDOName, string ChildDOName, string DAName, 
													ref DAOrBDAInfo DsInfo, ref System.Collections.Generic.List<IECGOOSEDataMember> IECGOOSEDataSet)
		{
			// Resolves the DOType by id and adds its members to IECGOOSEDataSet in one of three
			// ways: error when the type is missing, every matching DA and SDO when no child or DA
			// name is given, or one named DA or SDO otherwise.
			Boolean success = false;
			string LogMsgSuffix = null;

			// The check uses the caller's level; ChildInfo below is one level deeper and is what
			// the nested calls receive.
			if (!CheckStackDepth(ref DsInfo))
			{
				return false;
			}

			DAOrBDAInfo ChildInfo = new DAOrBDAInfo();
			ChildInfo.Copy(DsInfo);
			ChildInfo.m_MemberValSoFar = string.Format("{0}.{1}", ChildInfo.m_MemberValSoFar, CurrDOName);
			ChildInfo.m_StackLvl++;

            //Get the DO type
            System.Xml.XPath.XPathNavigator DOTypeNode = SelectSingleNode(
					string.Format("/{0}:SCL/{0}:DataTypeTemplates/{0}:DOType[@id='{1}']", MGCNS, ID), m_XmlNav);
			LogMsgSuffix = string.Format("DOType with id='{0}'.", ID);
			if (null == DOTypeNode)
			{
				ParseLog(Logging.LogLvl.Error, string.Format("{0}{1}{2}", FCDA_ERROR_PREFIX, LogMsgSuffix, FCDA_ERROR_SUFFIX));
			}
			//If ChildDOName and DAName are empty, then we're looking for all the possible fc's
			//If doName (the CurrDOName) and ChildDOName have no value, then we're looking for all DA's for the CDC.
			//Create a new DataSet so that the GUI will display them separately.
			else if (string.IsNullOrEmpty(ChildDOName) && string.IsNullOrEmpty(DAName))
			{
				IECGOOSEDataMember DataSet = new IECGOOSEDataMember((int)INT_OBJECT_TYPE.STRUCT, "STRUCT", string.Format("  ({0})", ChildInfo.m_MemberValSoFar), null, null, false);
				IECGOOSEDataSet.Add(DataSet);

				// A union of DAs carrying the FCDA's fc and all SDOs, returned in document order,
				// so the output follows the DOType's declaration order.
				System.Xml.XPath.XPathNodeIterator DANodeIter = Select(string.Format("./{0}:DA[@fc='{1}'] | ./{0}:SDO",
					MGCNS, ChildInfo.m_FCDAFc), DOTypeNode);
				if (DANodeIter != null && DANodeIter.Count > 0)
				{
					Boolean Continue = true;
					while (DANodeIter.MoveNext())
					{
						if (DANodeIter.Current.LocalName == "DA")
						{
							Continue &= ProcessDAOrBDA(DANodeIter.Current, "", ref DataSet.M_DataList, ref ChildInfo);
						}
						else if (DANodeIter.Current.LocalName == "SDO")
						{
							string type = null;
							string name = null;
							if (GetAttribute(DANodeIter.Current, "type", "", ref type, AttrType.NON_EMPTY) &&
								GetAttribute(DANodeIter.Current, "name", "", ref name, AttrType.NON_EMPTY))
							{
								// Empty child and DA names make the SDO's own DOType contribute
								// all of its members as a nested STRUCT.
								Continue &= ProcessDOType(type, name, "", "", ref ChildInfo, ref DataSet.M_DataList);
							}
							else
							{
								Continue = false;
							}
						}
					}
					success = Continue;
				}
				else
				{
					string AnyDAorSDONotFoundInName = string.Format("any SDOs or any DAs (with fc='{0}') in {1}", ChildInfo.m_FCDAFc, LogMsgSuffix);
					ParseLog(Logging.LogLvl.Error, string.Format("{0}{1}{2}", FCDA_ERROR_PREFIX, AnyDAorSDONotFoundInName, FCDA_ERROR_SUFFIX));
				}
			}
			//Now we're looking for a DA, (with daName) or a SDO, (ChildDOName and maybe
			//daname).  If the latter, pass the member down on the stack.  Else try for BDA.
			else
			{
				string elementName, remainderDAName, childDOName;
				// Example: ChildDOName empty and DAName "cVal.mag.f" give element "cVal" and
				// remainder "mag.f"; ChildDOName "phsA" and DAName "cVal.mag.f" give element
				// "phsA", with "cVal.mag.f" kept for the next level.
				if (string.IsNullOrEmpty(ChildDOName))
				{
					GetStructPath(ref DAName, out remainderDAName);
					childDOName = ChildDOName;
					elementName = DAName;
				}
				else
				{
					GetStructPath(ref ChildDOName, out childDOName);
					remainderDAName = DAName;
					elementName = ChildDOName;
				}

				// A DA with the FCDA's fc is tried first; failing that, an SDO of the same name is
				// looked up and treated as a DO one level down.
				System.Xml.XPath.XPathNavigator DANode = SelectSingleNode(string.Format(
					"./{0}:DA[(@fc='{1}')and(@name='{2}')]", MGCNS, ChildInfo.m_FCDAFc, elementName), DOTypeNode);
				string DANameFoundInName;
				if (null == DANode)
				{
					DANameFoundInName = string.Format("DA with fc='{0}' and name='{1}' in {2}", ChildInfo.m_FCDAFc, elementName, LogMsgSuffix);
					ParseLog(Logging.LogLvl.Warning, string.Format("{0}{1}  Checking for SDO.", FCDA_ERROR_PREFIX, DANameFoundInName));
					DANode = SelectSingleNode(string.Format(
						"./{0}:SDO[@name='{1}']", MGCNS, elementName), DOTypeNode);
					if (null == DANode)
					{
						DANameFoundInName = string.Format("SDO with name='{0}' in {1}", elementName, LogMsgSuffix);
						ParseLog(Logging.LogLvl.Warning, string.Format("{0}{1}", FCDA_ERROR_PREFIX, DANameFoundInName));
						DANameFoundInName = string.Format("DA or SDO with name='{0}' in {1}", elementName, LogMsgSuffix);
						ParseLog(Logging.LogLvl.Error, string.Format("{0}{1}{2}", FCDA_ERROR_PREFIX, DANameFoundInName, FCDA_ERROR_SUFFIX));
					}
					else
					{
						string type = null;
						string name = null;
						if (GetAttribute(DANode, "type", "", ref type, AttrType.NON_EMPTY) &&
							GetAttribute(DANode, "name", "", ref name, AttrType.NON_EMPTY))
						{
							success = ProcessDOType(type, name, childDOName, remainderDAName, ref ChildInfo, ref IECGOOSEDataSet);
						}
					}
				}
				else
				{
					// A found DA ends the DO recursion; any remaining dotted DA name is resolved
					// through its DAType by ProcessDAOrBDA.
					success = ProcessDAOrBDA(DANode, remainderDAName, ref IECGOOSEDataSet, ref ChildInfo);
				}
				//Resolve in a DA or an SDO in the DOType.
				//If it's an SDO, go back up to top of ProcessDOType and treat it like a DO.
				//Else, it's a DA, go down the DAType and no farther!
			}

			return success;
		}

		//Given a DA or BDA (passed in DAOrBDANode), make a goose member out of it based on its bType.
		//If the bType is a struct, look up its DAType and process its BDA's.
		//Only call this as the last call in the type hierarchy stack, because unless the DAName is "",
		//then it renders the already populated Info struct invalid.
		private Boolean ProcessDAOrBDA(System.Xml.XPath.XPathNavigator DAOrBDANode, string DAName, 
				ref System.Collections.Generic.List<IECGOOSEDataMember> IECGOOSEDataSet, ref DAOrBDAInfo Info)
		{
			// Cleared only by a failing struct lookup; an unrecognised bType still adds a member
			// and counts as success.
			Boolean AllSuccessful = true;
			Boolean AddAsNewMember = true;
			string type = null;
			string name = null;
			string bType = null;

			if (!CheckStackDepth(ref Info))
			{
				return false;
			}

			//Get the member name
			GetAttribute(DAOrBDANode, "name", "", ref name, AttrType.NON_EMPTY);

			//Get the bType
			if (!GetAttribute(DAOrBDANode, "bType", "", ref bType, AttrType.NON_EMPTY))
			{
				ParseLog(Logging.LogLvl.Error, string.Format("{0}'btype' attribute for {1} with name='{2}'.{3}",
					FCDA_ERROR_PREFIX, DAOrBDANode.LocalName, name, FCDA_ERROR_SUFFIX));
				return false;
			}

			//The full name, to be adding to the member.
			string memberPath = string.Format("{0}.{1}", Info.m_MemberValSoFar, name);

			// Starts as NODATA; the type, display name and label are set after the bType switch.
			IECGOOSEDataMember gooseNewMember = new IECGOOSEDataMember((int)INT_OBJECT_TYPE.NODATA, null, null, null, null, false);
			string TypeDisplayStr = bType;
			string AppendStr = "";
			byte EnumDataType = 0;

			/* Map the bType to the display string and data type of the new member.
			 ******************************************************************/
			switch (bType.ToLower())
			{
				case "boolean":
					TypeDisplayStr = "BOOLEAN";
					EnumDataType = (byte)INT_OBJECT_TYPE.BOOLEAN;
					break;
				case "int8":
				case "int16":
				case "int24":
				case "int32":
				case "int128":
					TypeDisplayStr = "INTEGER";
					EnumDataType = (byte)INT_OBJECT_TYPE.INTEGER;
					break;
				case "int8u":
				case "int16u":
				case "int24u":
				case "int32u":
					TypeDisplayStr = "UINTEGER";
					EnumDataType = (byte)INT_OBJECT_TYPE.UINTEGER;
					break;
				case "float32":
				case "float64":
					TypeDisplayStr = "FLOAT";
					EnumDataType = (byte)INT_OBJECT_TYPE.FLOAT;
					break;
				case "enum":
					TypeDisplayStr = "ENUM";
					EnumDataType = (byte)INT_OBJECT_TYPE.ENUM;
					break;
				case "dbpos":
					TypeDisplayStr = "DOUBLE INDICATION";
					EnumDataType = (byte)INT_OBJECT_TYPE.DBPOS;
					//Put two new datamembers to be added below that represent the 2 binary bits
					//in a dbpos.
					string logInfoDBPOS = string.Format("  ({0})", memberPath);
					// A double-point value gets two BOOLEAN children for its two bits, each
					// labelled with the same path.
					gooseNewMember.M_DataList.Add(new IECGOOSEDataMember((int)INT_OBJECT_TYPE.BOOLEAN, "BOOLEAN X1", logInfoDBPOS, null, null, false));
					gooseNewMember.M_DataList.Add(new IECGOOSEDataMember((int)INT_OBJECT_TYPE.BOOLEAN, "BOOLEAN 1X", logInfoDBPOS, null, null, false));
					break;
				case "tcmd":
					TypeDisplayStr = "TAP CHANGER CMD";
					EnumDataType = (byte)INT_OBJECT_TYPE.TCMD;
					break;
				case "quality":
					// Appended to the label, e.g. "  (LD0.MMXU1.MX.A.phsA.q length: 13)".
					AppendStr = string.Format(" length: {0}", 13);
					TypeDisplayStr = "BITSTRING";
					EnumDataType = (byte)INT_OBJECT_TYPE.BITSTRING;
					break;
				case "timestamp":
					TypeDisplayStr = "UTC";
					EnumDataType = (byte)INT_OBJECT_TYPE.UTC;
					break;
				case "visstring32":
				case "visstring64":
				case "visstring255":
					TypeDisplayStr = "VISIBLE STRING";
					EnumDataType = (byte)INT_OBJECT_TYPE.VIS_STRING;
					//Go find the Val element and append its value to the member description.
					System.Xml.XPath.XPathNavigator StringValNavigator = SelectSingleNode(string.Format("./{0}:Val", MGCNS), DAOrBDANode);
					if (StringValNavigator == null || string.IsNullOrEmpty(StringValNavigator.Value))
					{
						break;
					}
					AppendStr = string.Format(" {0}", StringValNavigator.Value);
					break;
				case "octet64":
					TypeDisplayStr = "OCTET";
					EnumDataType = (byte)INT_OBJECT_TYPE.OCTET;
					break;
				case "struct":
					//Drill down into the DAType.
					TypeDisplayStr = "STRUCT";
					EnumDataType = (byte)INT_OBJECT_TYPE.STRUCT;

					System.Collections.Generic.List<IECGOOSEDataMember> newMemberDataSet;
					DAOrBDAInfo StructInfo = new DAOrBDAInfo();
					StructInfo.Copy(Info);
					StructInfo.m_StackLvl++;
					StructInfo.m_MemberValSoFar = memberPath;
					// With no remaining DA name, every BDA becomes a child of this struct member.
					// With a name, only that path is followed, its members go straight into the
					// caller's list, and this struct member itself is not added.
					if (string.IsNullOrEmpty(DAName))
					{
						newMemberDataSet = gooseNewMember.M_DataList;
					}
					else
					{
						newMemberDataSet = IECGOOSEDataSet;
						AddAsNewMember = false;
					}

					string MyType = null;
					// A struct without a type attribute fails, but when AddAsNewMember is still
					// true the member is added anyway, with no children.
					AllSuccessful = GetAttribute(DAOrBDANode, "type", "", ref MyType, AttrType.NON_EMPTY);
					if (!AllSuccessful)
					{
						break;
					}
					AllSuccessful = ProcessDAType(MyType, DAName, ref StructInfo, ref newMemberDataSet);
					break;
				case "entrytime":
					TypeDisplayStr = "ENTRY TIME";
					EnumDataType = (byte)INT_OBJECT_TYPE.ENTRY_TIME;
					break;
				case "unicode255":
					TypeDisplayStr = "UNICODE";
					EnumDataType = (byte)INT_OBJECT_TYPE.UNICODE;
					break;
			}

			// Label example: path "LD0.MMXU1.MX.A.phsA.cVal" with nothing appended gives "
			// (LD0.MMXU1.MX.A.phsA.cVal)".
			string logInfo = string.Format("  ({0}{1})", memberPath, AppendStr);
			gooseNewMember.M_EnumDataType = EnumDataType;
			gooseNewMember.M_Name = TypeDisplayStr;
			gooseNewMember.M_SCLValue = logInfo;

			if (AddAsNewMember)
			{
				IECGOOSEDataSet.Add(gooseNewMember);
				ParseLog(Logging.LogLvl.Debug, string.Format("Successfully added dataset member: <{0}> with type = <{1}>.", logInfo, TypeDisplayStr));
			}
			return AllSuccessful;
		}

		protected Boolean ProcessDAType(string ID, string DAName, ref DAOrBDAInfo DsInfo, 
														ref System.Collections.Generic.List<IECGOOSEDataMember> IECGOOSEDataSet)
		{
			// Resolves the DAType by id. An empty DAName processes every BDA with the same Info;
			// otherwise the first dotted part picks one BDA and the rest is passed down, e.g.
			// "mag.f" selects BDA "mag", then "f" inside its own DAType.
			Boolean success = false;
			if (!CheckStackDepth(ref DsInfo))
			{
				return false;
			}

            //Get the DA type
            System.Xml.XPath.XPathNavigator DATypeNode = SelectSingleNode(
					string.Format("/{0}:SCL/{0}:DataTypeTemplates/{0}:DAType[@id='{1}']", MGCNS, ID), m_XmlNav);
			string LogMsgSuffix = string.Format("DAType with id='{0}'.", ID);
			if (null == DATypeNode)
			{
				ParseLog(Logging.LogLvl.Error, string.Format("{0}{1}{2}", FCDA_ERROR_PREFIX, LogMsgSuffix, FCDA_ERROR_SUFFIX));
			}
			else if (string.IsNullOrEmpty(DAName))
			{
				System.Xml.XPath.XPathNodeIterator BDANodeIter = Select(string.Format("./{0}:BDA", MGCNS), DATypeNode);
				if (BDANodeIter != null && BDANodeIter.Count > 0)
				{
					Boolean Continue = true;
					while (BDANodeIter.MoveNext())
					{
						// One failing BDA clears the result but the remaining BDAs are still
						// processed and added.
						Continue &= ProcessDAOrBDA(BDANodeIter.Current, "", ref IECGOOSEDataSet, ref DsInfo);
					}
					success = Continue;
				}
				else
				{
					ParseLog(Logging.LogLvl.Error, string.Format("{0}BDA's in {1}{2}", FCDA_ERROR_PREFIX,  LogMsgSuffix, FCDA_ERROR_SUFFIX));
				}
			}
			else
			{
				string childDAName;
				string extDAName = DAName;
				GetStructPath(ref extDAName, out childDAName);
				// Only the first segment is matched here; a missing BDA logs an error and the
				// result stays false.
				System.Xml.XPath.XPathNavigator BDANode = SelectSingleNode(string.Format("./{0}:BDA[@name='{1}']", MGCNS, extDAName), DATypeNode);
				string LogMsgSpecific;
				if (null == BDANode)
				{
					LogMsgSpecific = string.Format("BDA with name='{0}' in {1}", extDAName, LogMsgSuffix);
					ParseLog(Logging.LogLvl.Error, string.Format("{0}{1}{2}", FCDA_ERROR_PREFIX, LogMsgSpecific, FCDA_ERROR_SUFFIX));
				}
				else
				{
					success = ProcessDAOrBDA(BDANode, childDAName, ref IECGOOSEDataSet, ref DsInfo);
				}
			}

			return success;
		}
	};
}
