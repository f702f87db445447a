using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Media;
using System.Xml;

namespace RENRILIO
{
    /// <summary>                      
    /// Class that saves the RENRILIO configuration as xml.
    /// </summary>
    class MGCXMLWriter
    {
        private const string DEFVAL_TAG = "defval";

        /// <summary>
        /// Each writer owns one document. Save builds the RENRILIO root in it, and XmlMPRTGOOSE adds its
        /// own top-level element, so the two cannot share an instance.
        /// </summary>
        XmlDocument m_xmldoc;
        RENRILIO m_renrilio;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="renrilio">The parent RENRILIO object.</param>
        public MGCXMLWriter(RENRILIO renrilio)
        {
            m_renrilio = renrilio;
            m_xmldoc = new XmlDocument();
        }

        /// <summary>
        /// Saves this XmlWriters data to an xml file.
        /// </summary>
        /// <param name="filename">The filepath and filename to save as.</param>
        /// <param name="RENRILIOTabControl">The tab control member of RENRILIO holding all tabs.</param>
        public void Save(string filename, TabControl RENRILIOTabControl)
        {
            try
            {
                XmlTextWriter xmlwriter = new XmlTextWriter(filename, System.Text.Encoding.UTF8);
                xmlwriter.Formatting = Formatting.Indented;
                xmlwriter.WriteProcessingInstruction("xml", "version='1.0' encoding='UTF-8'");
                xmlwriter.WriteStartElement("RENRILIO");
                // Close flushes the file and ends the open RENRILIO element, leaving an empty root. It
                // must run before Load, or the file is still held by the writer.
                xmlwriter.Close();              

                //make sure we can write the configuration file
                m_xmldoc.Load(filename);
                
                XmlNode rootnode = m_xmldoc.DocumentElement;
                // schema version number goes ahead of configurator mode
                //             - all older schema revisions did not save configurator mode
                //             - ensures new MATRIX will not be allow to be loaded with older version scl
                ///ELEMENT TO STATE THE SCHEMA VERSION
                XmlElement xmlschema = m_xmldoc.CreateElement("RENRILIO_Xml_Schema");
                xmlschema.SetAttribute("version", 2.ToString());
                rootnode.AppendChild(xmlschema);

                ///ELEMENT TO STATE HTE CONFIGURATOR MODE 
                XmlElement configuratorMode = m_xmldoc.CreateElement("ConfiguratorMode");
                // Stored as the enum's integer value, so renumbering TestSetType changes what
                // existing files mean.
                configuratorMode.SetAttribute("mode", ((int)m_renrilio.TestSetType).ToString());
                rootnode.AppendChild(configuratorMode);



                // Every page must be a CustomTabPage. Any other TabPage type throws an invalid
                // cast, which ends the build here.
                foreach (CustomTabPage tab in RENRILIOTabControl.TabPages)
                {
                    //create a sub element to hold the tab info
                    XmlElement tablink = XMLSaveTabInfo(tab);
                    rootnode.AppendChild(tablink);

                    //go through the different gooses/parents so they are stored in the right order
                    foreach (CustomDataGridViewRow parent in tab.M_DataGridView.M_Roots)
                    {
                        // Each root row's Tag must be an IECGOOSE.
                        tablink.AppendChild(XMLSaveGOOSE((IECGOOSE)parent.Tag));
                    }
                }

                ///ELEMENT TO STATE THE POSTS BEING USED
                rootnode.AppendChild(CreatePostsElement());
                
                ///ELEMENT TO STATE THE DEBOUNCE SETTINGS
                XmlElement Debounce = m_xmldoc.CreateElement("Debounce");
                // The text given to CreateTextNode is only a placeholder that Value replaces.
                XmlText textNode = m_xmldoc.CreateTextNode("Debounce");
                Debounce.AppendChild(textNode);
                textNode.Value = m_renrilio.TestSet.Debounce;
                rootnode.AppendChild(Debounce);

                ///ELEMENT TO STATE THE GOFWD SETTINGS
                XmlElement GOFWD = m_xmldoc.CreateElement("GOFWD");
                // textNode is reused; each element gets its own new text node.
                textNode = m_xmldoc.CreateTextNode("GOFWD");
                GOFWD.AppendChild(textNode);
                // Stored as the integer of the test mode enum, so its numbering is part of the
                // file format.
                textNode.Value = ((int)m_renrilio.m_eTestMode).ToString();
                rootnode.AppendChild(GOFWD);

                ///ELEMENT TO STATE THE VLAN SETTINGS
                XmlElement VLAN = m_xmldoc.CreateElement("IECVA");
                textNode = m_xmldoc.CreateTextNode("IECVA");
                VLAN.AppendChild(textNode);
                textNode.Value = GOOSEFilter.VLANID ? "1" : "0";
                rootnode.AppendChild(VLAN);

                // new MATRIX firmware only
                MGCXMLWriter xmlw = new MGCXMLWriter(m_renrilio);
                // TabPages is indexed by control Name. If no tab has that name the lookup gives
                // null and the call throws, which the general catch below reports.
                String strXmlDoc = xmlw.XmlMPRTGOOSE((CustomTabPage)RENRILIOTabControl.TabPages[RENRILIO.MYGOOSETabName]); // force a new instance

                if (strXmlDoc != null)
                {
                    // Setting InnerXml reparses the whole root content with the new text added, so
                    // the MATRIX block becomes the last child of RENRILIO. Nothing is added when no
                    // GOOSE on the tab has assigned bits.
                    rootnode.InnerXml += strXmlDoc;
                }
            }
            catch (IOException ex)
            {
                MessageBox.Show(ex.Message, "Error.");
                RENRILIO.ErrorOccuredInOtherClass = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error.");
                RENRILIO.ErrorOccuredInOtherClass = true;
            }

            // This runs even after an error above, so whatever part of the tree was built is still
            // written over the file.
            try
            {
                //hopefully save to file
                m_xmldoc.Save(filename);
            }
            catch (Exception ex)
            {
                // Failures here go only to the console. The user sees no message; only the error
                // flag is set.
                Console.WriteLine(ex.Message);
                RENRILIO.ErrorOccuredInOtherClass = true;
            }
        }

        /// <summary>
        /// Creates a xml element that has the attributes pertaining to the state of the membe variable RENRILIO.renrilio.m_PostSetupMode which
        /// is ON or OFF of each post.  identifies the mode based upon the string
        /// </summary>
        /// <returns>The posts xml element</returns>
        private XmlElement CreatePostsElement()
        {
            // Adds one PostMode child per entry of m_PostSetupMode, in list order, with its
            // position in "index". The value text is written unchanged.
            XmlElement Posts = m_xmldoc.CreateElement("Posts");
            String sPostMode;
            Int32 i = 0;
            for (; i < m_renrilio.m_PostSetupMode.Count; ++i)
            {
                sPostMode = m_renrilio.m_PostSetupMode[i];
                XmlElement PostMode = m_xmldoc.CreateElement("PostMode");
                XmlText PostModeText = m_xmldoc.CreateTextNode("PostMode");
                PostMode.AppendChild(PostModeText);
                PostMode.SetAttribute("index", i.ToString());
                PostModeText.Value = sPostMode;
                Posts.AppendChild(PostMode);
            }
            // With no posts an empty text node is added, so Posts has a child and is written with
            // a closing tag rather than self-closed.
            if (i == 0)
            {
                XmlText PostModeText = m_xmldoc.CreateTextNode("");
                Posts.AppendChild(PostModeText);
            }
            return Posts;
        }

        /// <summary>
        /// Creates a xml element based upon member data.
        /// </summary>
        /// <param name="member">The IECGOOSEInfoMember to make an xml element out of.</param>
        /// <returns>An xml element describing the member.</returns>
        public XmlElement CreateIECGOOSEInfoMemberElement(IECGOOSEInfoMember member)
        {
            // Same PM shape as CreateGOOSEInfoElement and CreatePMElem, plus verification and
            // original-value attributes. The value goes in the text, not in an attribute.
            XmlElement pm = m_xmldoc.CreateElement("PM");
            XmlText pmText = m_xmldoc.CreateTextNode("GOOSEInfo");
            pm.AppendChild(pmText);
            pm.SetAttribute("type", member.M_Name);
            pm.SetAttribute("isVerified", member.M_isVerified.ToString());
            pm.SetAttribute("OriginalValue", member.OriginalValue);
            pmText.Value = member.M_Value;

            return pm;
        }

        /// <summary>
        /// Creates a sub xml element with data related to a specified tab.
        /// </summary>
        /// <param name="tab">The tab that holds the data</param>
        /// <returns>The created xml element</returns>
        public XmlElement XMLSaveTabInfo( CustomTabPage tab)
        {
            XmlElement xmltab = m_xmldoc.CreateElement("Tab");
            xmltab.SetAttribute("text", tab.Text);
            // The tab's Tag must be set; a null Tag throws here.
            xmltab.SetAttribute("tag", tab.Tag.ToString());
            xmltab.SetAttribute("tooltiptext", tab.ToolTipText);
            return xmltab;
        }

        /// <summary>
        /// The main saving function used to create the/a xml element.  Will also call the mprt xml functions to save the GOOSE.
        /// </summary>
        /// <param name="goose">The goose to save</param>
        /// <returns>The created xml element</returns>
        public XmlElement XMLSaveGOOSE(IECGOOSE goose)
        {
            // Child order is IED members, then attribute members, then the PMBLOCK, then the fixed
            // info entries.
            XmlElement g = m_xmldoc.CreateElement("GOOSE");
            string sIED = null;

            //if goose is a publisher
            if (goose.M_isPublisher != null)
            {
                // Publisher state becomes "True" or "False". It stays null when unknown, and
                // BIOxml then takes the publisher branch because it only tests for "False".
                sIED = goose.M_isPublisher.Value.ToString(); ;
            }

            //checks original value and viewing options when writing original state goose to file
            foreach (IECGOOSEInfoMember member in goose.M_gooseIEDMembers)
            {
                {
                    g.AppendChild(CreateIECGOOSEInfoMemberElement(member));
                }
            }

            foreach (IECGOOSEInfoMember member in goose.M_gooseAttributeMembers)
            {
                {
                    g.AppendChild(CreateIECGOOSEInfoMemberElement(member));
                }
            }

            // Only CAPTUREString and MERGEString count as captured, matched exactly and case-sensitively.
            // Any other source, including none, is handled as loaded from file.
            bool isCapture = false;
           
            if(goose.M_dataSource != null )
            {
                if((goose.M_dataSource == RENRILIO.CAPTUREString) || (goose.M_dataSource == RENRILIO.MERGEString))
                {
                    isCapture = true;
                }
            }
		
            // Plain save: full member data, with no MATRIX-specific encoding.
            g.AppendChild(FillPMBlock(goose.M_DataSet, "PMBLOCK", sIED, false, isCapture, 0));
            g.AppendChild(CreateGOOSEInfoElement("isPublisher", sIED));
            g.AppendChild(CreateGOOSEInfoElement("isMerged", goose.M_isMerged.ToString()));
            g.AppendChild(CreateGOOSEInfoElement("dataSource", goose.M_dataSource));
            g.AppendChild(CreateGOOSEInfoElement("changedDuringCapture", goose.m_bChangedDuringCapture.ToString()));
            g.AppendChild(CreateGOOSEInfoElement("ExtraInfo", goose.m_ExtraInfo));
            return g;
        }

        /// <summary>
        /// Makes goose info element with a type and a value in it.
        /// </summary>
        /// <param name="name">The type to be written in the goose info block</param>
        /// <param name="value">The value</param>
        /// <returns>The created xml element</returns>
        public XmlElement CreateGOOSEInfoElement(string name, string value)
        {
            XmlElement pm = m_xmldoc.CreateElement("PM");
            XmlText pmText = m_xmldoc.CreateTextNode("GOOSEInfo");
            pm.AppendChild(pmText);
            pm.SetAttribute("type", name);
            pmText.Value = value;
            return pm;
        }

        /// <summary>
        /// Creates xml associated with an MPRT configuration for the new MATRIX
        /// </summary>
        /// <param name="mygooseTab">The tab to look at for gooses.</param>
        /// <returns>An XML document created relating to the MATRIX configuration.</returns>
        public string XmlMPRTGOOSE(CustomTabPage mygooseTab)
        {
            // count is the number of GOOSEs that produced a Private element. Zero means no output
            // string and no file.
            int count = 0;
            string returnString = null;
            XmlElement MPRT = m_xmldoc.CreateElement("Dalleno");

            //find out the number of gooseset that have bit data set
            foreach (CustomDataGridViewRow root in mygooseTab.M_DataGridView.M_Roots)
            {
                // A GOOSE qualifies only if at least one of its bit rows has a user input value.
                // Roots without bit rows are skipped.
                if ((root.M_BitRows != null) && ((root.M_BitRows).Count != 0))
                {
                    bool verifiedBits = false;
                    //reset verifiedBits check
                        foreach (CustomDataGridViewRow bit in root.M_BitRows)
                        {
                            // Each bit row's Tag must be an IECGOOSEDataMember.
                            if (((IECGOOSEDataMember)bit.Tag).M_UserInputValue != null)
                            {
                                verifiedBits = true;
                            }
                        }
                        if (verifiedBits)
                        {
                            count++;

                            IECGOOSE goose = (IECGOOSE)root.Tag;

                            //store VLAN info
                            XmlElement Private = MPRTPrivate();
                            // Values containing "Not" fall back to the default. Otherwise VLAN-ID
                            // keeps only the text before the first space, so "100 abc" becomes
                            // "100".
                            string TempValue = ConvertToMPRTOkStr(goose.M_VLANID.M_Value, "000", MPRTDelGetLeftOfSpace);
                            Private.AppendChild(CreatePMElem("VLAN-ID", TempValue));
                            TempValue = ConvertToMPRTOkStr(goose.M_VLANPRIORITY.M_Value, "4", null);
                            Private.AppendChild(CreatePMElem("VLAN-PRIORITY", TempValue));
                            TempValue = ConvertToMPRTOkStr(goose.M_GOOSEMAC.M_Value, "00-00-00-00-00-00", null);
                            Private.AppendChild(CreatePMElem("MAC-Address", TempValue));
                            // APPID keeps the text before the first space as an integer, so "0012
                            // abc" becomes "12". Unparsable text becomes "0".
                            TempValue = ConvertToMPRTOkStr(goose.M_APPID.M_Value, "0", MPRTDelGetLeftOfSpaceAsIntStr);
                            Private.AppendChild(CreatePMElem("APPID", TempValue));
                            Private.AppendChild(CreatePMElem("RSV1", "0"));
                            Private.AppendChild(CreatePMElem("RSV2", "0"));

                            //store IECGOOSE info
                            XmlElement IECGOOSE = m_xmldoc.CreateElement("IECGOOSE");
                            IECGOOSE.AppendChild(CreatePMElem("CBR", goose.M_CBFULLNAME.M_Value));
                            IECGOOSE.AppendChild(CreatePMElem("DSR", goose.M_DATASETFULLNAME.M_Value));
                            IECGOOSE.AppendChild(CreatePMElem("GID", goose.M_GOID.M_Value));
                            // Contains is case-sensitive, so only text containing "True" gives 1,
                            // and "true" gives 0.
                            if (goose.M_Test.M_Value.Contains(true.ToString()))
                            {
                                IECGOOSE.AppendChild(CreatePMElem("TEST", "1"));
                            }
                            else
                            {
                                IECGOOSE.AppendChild(CreatePMElem("TEST", "0"));
                            }
                            IECGOOSE.AppendChild(CreatePMElem("CREV", goose.M_ConfigRev.M_Value));
                            // Same case-sensitive test as TEST above.
                            if (goose.M_NeedCommiss.M_Value.Contains(true.ToString()))
                            {
                                IECGOOSE.AppendChild(CreatePMElem("NEEDC", "1"));
                            }
                            else
                            {
                                IECGOOSE.AppendChild(CreatePMElem("NEEDC", "0"));
                            }
                            // Counts only top-level data set entries; members nested in structures
                            // are not included.
                            IECGOOSE.AppendChild(CreatePMElem("NUMDS", (goose.M_DataSet).Count.ToString()));

                            bool isCapture = false;
                            if (goose.M_dataSource != null)
                            {
                                if ((goose.M_dataSource == RENRILIO.CAPTUREString) || (goose.M_dataSource == RENRILIO.MERGEString))
                                {
                                    isCapture = true;
                                }
                            }
                            string temp = null;
                            if (goose.M_isPublisher != null)
                            {
                                temp = goose.M_isPublisher.Value.ToString();
                            }
                            // Publisher state is passed as "True", "False" or null, and it decides
                            // the iotype in each BIO.
                            IECGOOSE.AppendChild(FillPMBlock(goose.M_DataSet, "PMBLOCK", temp, true, isCapture, 0));

                            Private.AppendChild(IECGOOSE);

                            MPRT.AppendChild(Private);
                        }
                }
            }

            //store posts being used
            MPRT.AppendChild(CreatePostsElement());

            //store debounce settings
            XmlElement Debounce = m_xmldoc.CreateElement("Debounce");
            XmlText textNode = m_xmldoc.CreateTextNode("Debounce");
            Debounce.AppendChild(textNode);
            textNode.Value = m_renrilio.TestSet.Debounce;
            MPRT.AppendChild(Debounce);

            //store GOFWD settings
            XmlElement GOFWD = m_xmldoc.CreateElement("GOFWD");
            textNode = m_xmldoc.CreateTextNode("GOFWD");
            GOFWD.AppendChild(textNode);
            textNode.Value = ((int)m_renrilio.m_eTestMode).ToString();
            MPRT.AppendChild(GOFWD);

            //store VLAN Setting
            XmlElement VLAN = m_xmldoc.CreateElement("IECVA");
            textNode = m_xmldoc.CreateTextNode("IECVA");
            VLAN.AppendChild(textNode);
            textNode.Value = "0";//always 0 for new MATRIX
            MPRT.AppendChild(VLAN);

            // Appended at document level, so this document must not have a root element yet;
            // otherwise the append throws. A writer instance can therefore build this output only
            // once, and never after Save has built its root.
            m_xmldoc.AppendChild(MPRT);
            
            // Nothing is written to the documents folder in this case.
            if (count == 0)
            {
                returnString = null;
            }
            else
            {
                try
                {
                    // CreateSubdirectory succeeds when the folder already exists. The file below
                    // is overwritten on each call.
                    System.IO.DirectoryInfo MGCdir = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                    MGCdir.CreateSubdirectory("RENRILIO");
                    String RENRILIOConfigurationFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "RENRILIO", "RENRILIOConfiguration.xml");

                    XmlTextWriter RENRILIOConfigXML = new XmlTextWriter(RENRILIOConfigurationFile, System.Text.Encoding.UTF8);
                    RENRILIOConfigXML.Formatting = Formatting.Indented;
                    // WriteRaw copies the text as is, so the indented formatting does not apply
                    // and no XML declaration is written.
                    RENRILIOConfigXML.WriteRaw(m_xmldoc.InnerXml);
                    
                    RENRILIOConfigXML.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error in saving RENRILIOConfiguration xml to file.\n" + ex.Message, "Error Saving XML.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // The string is returned even when writing the copy failed, so Save still embeds
                // it.
                returnString = m_xmldoc.InnerXml;
            }
            return returnString;
        }

        /// <summary>
        /// This is used to create an xml private element.
        /// </summary>
        /// <returns>The created xml element</returns>
        private XmlElement MPRTPrivate()
        {
            XmlElement MPRTPrivate = m_xmldoc.CreateElement("Private");
            MPRTPrivate.SetAttribute("mfg", "Dalleno");
            MPRTPrivate.SetAttribute("prod", m_renrilio.TestSet.XmlProductName);
            MPRTPrivate.SetAttribute("type", "EMGO");

            return MPRTPrivate;
        }

        /// <summary>
        /// This is used to create a PM element with type and value set.
        /// </summary>
        /// <param name="type">The type of PM.</param>
        /// <param name="value">The value of the PM.</param>
        /// <returns>The created xml element</returns> 
        private XmlElement CreatePMElem(string type, string value)
        {
            XmlElement PM = m_xmldoc.CreateElement("PM");

            XmlText PMText = m_xmldoc.CreateTextNode("GOOSEInfo");
            PM.AppendChild(PMText);
            PM.SetAttribute("type", type);
            PMText.Value = value;
            return PM;
        }

        /// <summary>
        /// Fill in a PMBLOCK element with type(blockName) with corresponding pmdata with current active post value.
        /// </summary>
        /// <param name="dataSet">The data set if the PMBlock we want to write.</param>
        /// <param name="blockName">The name of the PMBLOCK.</param>
        /// <param name="isPub">If active physical connector is a publisher(true) or subscriber(false).</param>
        /// <param name="XMLforMPRT">If we are just saving the config or if we are creating xml for the MPRT, writes different stuff based on this.</param>
        /// <param name="isCapture">If the gooseset was taken from capture or a scl file.</param>
        /// <param name="numTimesChanged">Number of times the dataMembers value has been changed during capture.</param>
        /// <returns>The created xml element</returns>
        private XmlElement FillPMBlock(List<IECGOOSEDataMember> dataSet, string blockName, string isPub, bool XMLforMPRT, bool isCapture, int numTimesChanged)
        {
            // Recursive: structure members come back through this method as STRUCT blocks, to any
            // depth.
            XmlElement PMDATABLOCK = m_xmldoc.CreateElement(blockName);
            // This leaves out the count only for nested STRUCT blocks in MATRIX output; top-level
            // blocks always carry it.
            if ( (!XMLforMPRT) || ( (XMLforMPRT) && (blockName != "STRUCT") ) )
            {
                PMDATABLOCK.SetAttribute("count", (dataSet.Count).ToString());
                //if we aren't making configuration for the MPRT
                if (!XMLforMPRT)
                {
                    // Top-level blocks receive 0 here; nested blocks receive the structure
                    // member's own change count.
                    PMDATABLOCK.SetAttribute("NumTimesChangedDuringCapture", numTimesChanged.ToString());
                }
            }

            foreach (IECGOOSEDataMember data in dataSet)
            {
                XmlElement PMDATA;
                //boolean same with Samples
                if (data.M_EnumDataType == (int)MMSType.MMS_BOOLEAN)
                {
                    PMDATA = m_xmldoc.CreateElement("PMDATA");
                    PMDATA.SetAttribute("type", "BOOL");
                    //if data is being converted to MPRT xml
                    //since bool is the simplest type, only have to handle bit and BIO tag additions
                    if (XMLforMPRT)
                    {
                        if (isCapture)
                        {
                            // The capture text must hold the boolean in parentheses: "(True)"
                            // gives "True" and defval "01". A missing ")" or a non-boolean inside
                            // throws, and nothing in this method catches it.
                            string tempCapValue = data.M_CaptureValue.Remove(0, data.M_CaptureValue.IndexOf("(") + 1);
                            tempCapValue = tempCapValue.Remove(tempCapValue.IndexOf(")"));

                            //if true
                            PMDATA.SetAttribute(DEFVAL_TAG, (Convert.ToBoolean(tempCapValue)) ? "01" : "00");
                        }
                        //if the user choosing a value
                        if ((data.M_UserInputValue != null) && (isPub != null))
                        {
                            PMDATA.AppendChild(BIOxml(isPub, data, -1));
                        }
                    }
                    else
                    {
                        CreateRENRILIODataSetElems(PMDATA, data);
                    }
                }
                //bitstring maybe combine with octetstring
                else if (data.M_EnumDataType == (int)MMSType.MMS_BITSTRING)
                {
                    PMDATA = m_xmldoc.CreateElement("PMDATA");

                    if (XMLforMPRT)
                    {
                        PMDATA.SetAttribute("type", "BITSTRING");
                        //max possible is 2
                        PMDATA.SetAttribute("usedbits", "2");

                        StringBuilder sbTempCapVal = new StringBuilder();

                        foreach (IECGOOSEDataMember bit in data.M_DataList)
                        {                            
                            //if capture was loaded, make loaded value anyways, could be used for charting
                            if (isCapture)
                            {
                                string tempCapValue = bit.M_CaptureValue.Remove(0, bit.M_CaptureValue.IndexOf("(") + 1);
                                tempCapValue = tempCapValue.Remove(tempCapValue.IndexOf(")"));

                                // Each bit is inserted at the front, so list order ends up
                                // reversed: bits True, False give "01".
                                sbTempCapVal.Insert(0, Convert.ToBoolean(tempCapValue) ? "1" : "0");
                            }       
                          
                            if (bit.M_UserInputValue != null)
                            {
                                // The bit attribute is the member's position in M_DataList.
                                PMDATA.AppendChild(BIOxml(isPub, bit, data.M_DataList.IndexOf(bit)));
                            }
                        }

                        //Create reference defval for .SCL import for userbits
                        if (isCapture)
                        {
                            // Six zeros pad the two bits to one byte: "01" becomes "01000000",
                            // written as "40".
                            PMDATA.SetAttribute(DEFVAL_TAG, BinaryStringToByteString(sbTempCapVal.ToString() + "000000"));
                        }
                    }
                    else
                    {
                        // Plain saves keep the double indication as DIBOOL children, one per bit,
                        // after the member's own data.
                        PMDATA.SetAttribute("type", "DOUBLEIND");
                        CreateRENRILIODataSetElems(PMDATA, data);

                        foreach (IECGOOSEDataMember bit in data.M_DataList)
                        {
                            XmlElement DIBOOL = m_xmldoc.CreateElement("DIBOOL");
                            CreateRENRILIODataSetElems(DIBOOL, bit);
                            PMDATA.AppendChild(DIBOOL);
                        }
                    }
                }
                else if (data.M_EnumDataType == (int)MMSType.MMS_STRUCTURE)
                {
                    // The returned STRUCT element takes the place of a PMDATA element.
                    PMDATA = FillPMBlock(data.M_DataList, "STRUCT", isPub, XMLforMPRT, isCapture, data.M_NumTimesChangedDuringCapture);

                    if (!XMLforMPRT)
                    {
                        CreateRENRILIODataSetElems(PMDATA, data);
                    }
                }
                //if the data type is not a bool
                else
                {
                    //otherwise just fill in type and value
                    PMDATA = m_xmldoc.CreateElement("PMDATA");
                    PMDATA.SetAttribute("type", data.M_Name);

                    //if xmlwriter is writing for the MPRT
                    if (XMLforMPRT)
                    {
                        //if bitstream
                        if (data.M_EnumDataType == (int)MMSType.MMS_OCTET_STRING)
                        {
                            if (!isCapture)
                            {
                                //When value is not captured use used bits as specified in scl.
                                PMDATA.SetAttribute("usedbits", data.TrimmedSCLVal);

                                if (data.M_UserInputValue != null)
                                {
                                    PMDATA.SetAttribute(DEFVAL_TAG, BinaryStringToByteString(data.M_UserInputValue));
                                }
                            }
                            else
                            {
                                // A user value overrides the captured one. usedbits is the bit
                                // string's length, so "1010" gives usedbits 4 and defval "A0".
                                string TempDefValStr = (data.M_UserInputValue == null) ? data.TrimmedCapVal : data.M_UserInputValue;
                                PMDATA.SetAttribute("usedbits", TempDefValStr.Length.ToString());
								PMDATA.SetAttribute(DEFVAL_TAG, BinaryStringToByteString(TempDefValStr));
                            }
                        }
                        //if it is not bitstream type
                        else
                        {

                            //if data was loaded from capture
                            if (isCapture)
                            {
                                //Use trimmed capture value
                                string TempCapValue = data.TrimmedCapVal;
                                //store integer type as a 2/4 byte hex
                                try
                                {
                                    // Any parse failure in this switch is swallowed, and the
                                    // element is left without a defval.
                                    switch (data.M_EnumDataType)
                                    {
                                        //integer
                                        case (int)MMSType.MMS_INTEGER:
                                            // Values outside the Int16 range throw and leave no
                                            // defval. Bytes are stored big-endian: 300 becomes
                                            // "012C" and -2 becomes "FFFE".
                                            Int16 temp = Convert.ToInt16(TempCapValue);

                                            Byte[] intBytes = BitConverter.GetBytes(temp);
                                            if (BitConverter.IsLittleEndian)
                                            {
                                                Array.Reverse(intBytes);
                                            }
                                            PMDATA.SetAttribute(DEFVAL_TAG, BitConverter.ToString(intBytes).Replace("-", ""));
                                            break;
                                        //unsigned
                                        case (int)MMSType.MMS_UNSIGNED:
                                            //unsigned should have been changed to integer in xml writing
                                            break;
                                        //float
                                        case (int)MMSType.MMS_FLOAT:
                                            // Parsed with the invariant culture, so the decimal
                                            // separator is a dot on every machine. Stored as a
                                            // big-endian IEEE single: 1.5 becomes "3FC00000".
                                            float floatVal = float.Parse(TempCapValue, System.Globalization.CultureInfo.InvariantCulture);

                                            byte[] floatBytes = BitConverter.GetBytes(floatVal);
                                            if (BitConverter.IsLittleEndian)
                                            {
                                                Array.Reverse(floatBytes);
                                            }
                                            PMDATA.SetAttribute(DEFVAL_TAG, BitConverter.ToString(floatBytes).Replace("-", ""));
                                            break;
                                        //utctime
                                        case (int)MMSType.MMS_UTCTIME:

                                            // Day and month names are matched with the en-US
                                            // culture, in these forms only, with single- or
                                            // double-digit day and hour.
                                            string[] formats = { "ddd MMM dd HH:mm:ss yyyy", 
                                                             "ddd MMM d HH:mm:ss yyyy", 
                                                             "ddd MMM dd H:mm:ss yyyy",
                                                             "ddd MMM d H:mm:ss yyyy"};

                                            DateTime timeValue;
                                            if (DateTime.TryParseExact(TempCapValue, formats, new System.Globalization.CultureInfo("en-US"), System.Globalization.DateTimeStyles.AllowWhiteSpaces, out timeValue))
                                            {
												DateTime unixEpoch = new DateTime(1970, 1, 1, 0, 0, 0);
                                                // The parsed time has no kind, so ToUniversalTime
                                                // treats it as local time. The offset from unixEpoch is
                                                // taken in seconds and cut to a 32-bit int.
                                                TimeSpan tDiff = timeValue.ToUniversalTime() - unixEpoch;
                                                byte[] utcTimeBytes = BitConverter.GetBytes((int)tDiff.TotalSeconds);
                                                if (BitConverter.IsLittleEndian) Array.Reverse(utcTimeBytes);

                                                // Four big-endian second bytes followed by four zero
                                                // bytes, eight bytes in total.
                                                PMDATA.SetAttribute(DEFVAL_TAG, BitConverter.ToString(utcTimeBytes).Replace("-", "") + "00000000");//utc time);

                                                if ((data.M_UserInputValue != null) && (data.M_UserInputValue != RENRILIO.NO_MAPPING))
                                                    PMDATA.AppendChild(BIOxml(isPub, data, -1));
                                            }
                                            break;
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                            //if data was loaded from file
                            else
                            {

                                // For data from file, only UTC times get a BIO, and only when
                                // mapped (a user value other than NO_MAPPING). Other types get an
                                // empty text node.
                                switch (data.M_EnumDataType)
                                {
                                    case (int)MMSType.MMS_UTCTIME:
                                        if ((data.M_UserInputValue != null) && (data.M_UserInputValue != RENRILIO.NO_MAPPING))
                                        {
                                            PMDATA.AppendChild(BIOxml(isPub, data, -1));
                                        }
                                        break;
                                    default:
                                        //if data was not loaded from capture, store a blank
                                        XmlText PMDATAtext2 = m_xmldoc.CreateTextNode("");
                                        PMDATA.AppendChild(PMDATAtext2);
                                        break;
                                }
                            }

                        }
                    }
                    //if xml writer isn't writing for the MPRT
                    else
                    {
                        CreateRENRILIODataSetElems(PMDATA, data);
                    }
                }
                PMDATABLOCK.AppendChild(PMDATA);
            }
            return PMDATABLOCK;
        }

        /// <summary>
        /// Used to create a set of elements based upon the data in the data section of our member called /data/.
        /// </summary>
        /// <param name="PMDATA">The element we are creating and want to write to.</param>
        /// <param name="data">The data we are storing in the element.</param>
        private void CreateRENRILIODataSetElems(XmlElement PMDATA, IECGOOSEDataMember data)
        {
            // Writes the member's full state for a plain save. Children are appended in the order
            // CaptureData, SCLData, UserData, UserComment, whatever order they are built in.
            PMDATA.SetAttribute("name", data.M_Name);
            PMDATA.SetAttribute("isVerified", data.M_IsVerified.ToString());
            PMDATA.SetAttribute("enumDataType", data.M_EnumDataType.ToString());
            PMDATA.SetAttribute("NumTimesChangedDuringCapture", data.M_NumTimesChangedDuringCapture.ToString());

            XmlElement pmUserData = m_xmldoc.CreateElement("UserData");
            XmlText pmUserDataText = m_xmldoc.CreateTextNode("GOOSEInfo");
            pmUserDataText.Value = data.M_UserInputValue;
            pmUserData.AppendChild(pmUserDataText);

            XmlElement pmSCLData = m_xmldoc.CreateElement("SCLData");
            XmlText pmSCLDataText = m_xmldoc.CreateTextNode("GOOSEInfo");
            pmSCLDataText.Value = data.M_SCLValue;
            pmSCLData.AppendChild(pmSCLDataText);

            XmlElement pmCaptureData = m_xmldoc.CreateElement("CaptureData");
            XmlText pmCaptureDataText = m_xmldoc.CreateTextNode("GOOSEInfo");
            pmCaptureDataText.Value = data.M_CaptureValue;
            pmCaptureData.AppendChild(pmCaptureDataText);

            XmlElement pmUserComment = m_xmldoc.CreateElement("UserComment");
            XmlText pmUserCommentText = m_xmldoc.CreateTextNode("GOOSEInfo");
            pmUserCommentText.Value = data.M_UserComment;
            pmUserComment.AppendChild(pmUserCommentText);

            PMDATA.AppendChild(pmCaptureData);
            PMDATA.AppendChild(pmSCLData);
            PMDATA.AppendChild(pmUserData);
            PMDATA.AppendChild(pmUserComment);
        }

        /// <summary>
        /// Used to create an xml element holding information about the verified bits.
        /// </summary>
        /// <param name="isPub">If this goose is a publisher(true) or subscriber(false).</param>
        /// <param name="member">The data we are storing the bit value for.</param>
        /// <param name="bit">The bit of the bitstring this bool is holding.</param>
        /// <returns>The created xml element</returns>
        private XmlElement BIOxml(string isPub, IECGOOSEDataMember member, int bit)
        {
            // member.M_UserInputValue must not be null. iotype encodes role and direction: 1
            // subscriber input, 2 subscriber output, 3 publisher input, 4 publisher output.
            XmlElement BIO = m_xmldoc.CreateElement("BIO");
            //bit number
            if (bit >= 0)
            {
                BIO.SetAttribute("bit", bit.ToString());
            }

            //if subscriber
            if (isPub == false.ToString())
            {
                //if sub binary input
                if (member.M_UserInputValue.Contains("BIN"))
                {
                    BIO.SetAttribute("iotype", "1");
                    // The post is the value with its prefix removed, so "BIN 3" gives "3".
                    BIO.SetAttribute("post", member.M_UserInputValue.Replace("BIN ", "").ToString());
                }
                //if sub binary output is being used
                else
                {
                    BIO.SetAttribute("iotype", "2");
                    BIO.SetAttribute("post", member.M_UserInputValue.Replace("BOUT ", "").ToString());
                }
            }
            //if publisher
            else
            {
                //if pub binary input
                if (member.M_UserInputValue.Contains("BIN"))
                {
                    BIO.SetAttribute("iotype", "3");
                    BIO.SetAttribute("post", member.M_UserInputValue.Replace("BIN ", "").ToString());
                }
                //otherwise its an output
                else
                {
                    BIO.SetAttribute("iotype", "4");
                    BIO.SetAttribute("post", member.M_UserInputValue.Replace("BOUT ", "").ToString());
                }
            }

            return BIO;
        }

        delegate String ConvertToMPRTDel(String Value);

        /// <summary>
        /// function used to create strings that can be understood for the MATRIX
        /// </summary>
        /// <param name="Value">M_Value of one of our GOOSE INFO.</param>
        /// <param name="DefaultValue">The default value we are going to use.</param>
        /// <param name="Del">A delegate which will be called on Value when it is used.</param>
        /// <returns></returns>
        private String ConvertToMPRTOkStr(String Value, String DefaultValue, ConvertToMPRTDel Del)
        {
            string TempValue;
            // A case-sensitive check for "Not" anywhere in the text. The default is then used as
            // is, without the delegate. Value must not be null.
            if (Value.Contains("Not"))
            {
                TempValue = DefaultValue;
            }
            else
            {
                TempValue = Value;
                if (Del != null)
                {
                    TempValue = Del(TempValue);
                }
            }

            return TempValue;
        }

        /// <summary>
        /// Used to call our delegate to get some of our strings out of a state we wouldn't like.
        /// </summary>
        /// <param name="Value">The M_Value fo our GOOSE info.</param>
        /// <returns>Value set to nothing or the left side of Value split on a space.</returns>
        private String MPRTDelGetLeftOfSpace(String Value)
        {
            Int32 i = 0;
            // Without a space the value is returned unchanged.
            if ((i = Value.IndexOf(" ")) >= 0)
            {
                Value = Value.Remove(i);
            }
            return Value;
        }

        /// <summary>
        /// Calls a delegate and converts a string to an int string.
        /// </summary>
        /// <param name="Value">The m_Value</param>
        /// <returns>A new value</returns>
        private String MPRTDelGetLeftOfSpaceAsIntStr(String Value)
        {
            string retVal = MPRTDelGetLeftOfSpace(Value);
            try
            {
                retVal = Convert.ToInt32(retVal).ToString();
            }
            catch (Exception)
            {
                retVal = "0";
            }
            return retVal;
        }

        /// <summary>
        /// Converts a string of 1's and 0's into a string of their equivilent Value.
        /// </summary>
        /// <param name="BinaryString">A string with all of its characters as 1 or 0.</param>
        /// <returns>A string as long as will be required to fit all the bits into full bytes.</returns>
        public static string BinaryStringToByteString(string BinaryString)
        {
            // Bits are read left to right, most significant first, and each group of eight becomes
            // two hex digits. A short last group is padded with zeros on the right: "101" gives
            // "A0", and "10101010" gives "AA".
            StringBuilder builder = new StringBuilder();

            int len = BinaryString.Length;
            int remainder = 0;
            int totalVal = 0;

            //the 8 bit values from left to right, so if this byte was 10101010, the array
            //would be 128/0, 64/64, 32/0, 16/16, 8/0, 4/4, 2/0, 1/1
            int[] intArr = { 128, 64, 32, 16, 8, 4, 2, 1 };

            //for each character
            for (int i = 0; i < len; i++)
            {
                remainder = i % 8;

                // Any character other than '1' counts as 0.
                if (BinaryString[i] == '1')
                {
                    totalVal += intArr[remainder];
                }

                //if this is the last bit in a byte
                if (remainder == 7)
                {
                    builder.Append(totalVal.ToString("X2")); //convert from decimal to hex

                    totalVal = 0;
                }
            }

            //if we didn't account for all the bits
            if (remainder != 7)
            {
                builder.Append(totalVal.ToString("X2")); //convert from decimal to hex
            }

            return builder.ToString();
        }

    }
}
