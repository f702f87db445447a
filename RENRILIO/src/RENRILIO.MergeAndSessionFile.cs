/*
 * Merges, compares, saves and reloads GOOSE records, and handles drag-and-drop and closing of the
 * form. Merging copies a captured GOOSE into a target, overwrites its name, address and dataset
 * fields with SCL values, and flags all three records as merged so AddUnmergedToList can later
 * copy only the leftovers. Comparison turns two selected grid rows into a third GOOSE whose fields
 * hold "GOOSE A / GOOSE B" text where they differ, and shows all three on a new tab. Loading reads
 * the session XML with one forward-only XmlTextReader that nested helpers keep advancing until
 * their own closing tag. The form fields CurrentRENRILIOSaveFile, EditedSinceLastSave and
 * m_bOpeningSaved carry the open-file state between these handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Security;
using System.Management;
using System.Security.Permissions;
using RENRILIO;
using RENRILIO.Instruments;

namespace RENRILIO
{
    public partial class RENRILIO : System.Windows.Forms.Form
    {
        /// <summary>
        /// Copies all non-GBYK data in a GOOSE tag to another.
        /// </summary>
        /// <param name="SCLGoose">Parsed GOOSE observed from capture or scl.</param>
        /// <param name="CaptureGoose">Parsed GOOSE observed from capture or scl.</param>
        /// <param name="mergeGoose">ref going to modify this.  Needs to already exist.</param>
        private void mergeGOOSE(IECGOOSE SCLGoose, IECGOOSE CaptureGoose, IECGOOSE mergeGoose)
        {

            //XML IED -> into mergeGooses
            //put all XML ied stuff into merge goose
            //Update discrepencies
            mergeGoose.copyIECGOOSE(CaptureGoose, true);
            // The target already holds the captured copy at this point. All three records are
            // flagged so that a later AddUnmergedToList call skips the SCL and capture GOOSEs that
            // were consumed here.
            mergeGoose.M_isMerged = true;
            SCLGoose.M_isMerged = true;
            CaptureGoose.M_isMerged = true;
            // VLAN ID and priority come from the capture unless the capture value marks them as
            // not present. All other fields below come straight from the SCL GOOSE.
            mergeInfoMember(mergeGoose.M_VLANID, CaptureGoose.M_VLANID, SCLGoose.M_VLANID);
            mergeInfoMember(mergeGoose.M_VLANPRIORITY, CaptureGoose.M_VLANPRIORITY, SCLGoose.M_VLANPRIORITY);
            
            mergeGoose.M_IEDNAME.M_Value = SCLGoose.M_IEDNAME.M_Value;
            mergeGoose.M_IEDIP.M_Value = SCLGoose.M_IEDIP.M_Value;
            mergeGoose.M_CBNAME.M_Value = SCLGoose.M_CBNAME.M_Value;

            mergeGoose.M_Description.M_Value = SCLGoose.M_Description.M_Value;
            mergeGoose.M_DATASETNAME.M_Value = SCLGoose.M_DATASETNAME.M_Value;
            // Copies SCL values into the merged dataset by position, so both datasets must have
            // the same layout.
            mergeDataSets(mergeGoose.M_DataSet, SCLGoose.M_DataSet);
            mergeGoose.M_dataSource = MERGEString;
        }

        /// <summary>
        /// Picks member1 unless its value contains the case-sensitive substring "Not", in which
        /// case member2 is used. The verified flag always travels with the chosen value. For
        /// example, a captured VLAN ID containing "Not" is replaced by the SCL VLAN ID and the SCL
        /// verified flag.
        /// </summary>
        private void mergeInfoMember(IECGOOSEInfoMember mergedMember, IECGOOSEInfoMember member1, IECGOOSEInfoMember member2)
        {
            if (member1.M_Value.Contains("Not"))
            {
                mergedMember.M_Value = member2.M_Value;
                mergedMember.M_isVerified = member2.M_isVerified;
            }
            else
            {
                mergedMember.M_Value = member1.M_Value;
                mergedMember.M_isVerified = member1.M_isVerified;
            }
        }

        /// <summary>
        /// Takes 2 datasets and merges the SCL + Commisioning information into the merged dataset.
        /// </summary>
        /// <param name="mergeDataset">ref going to modify this.  Needs to already exist.</param>
        /// <param name="SCLDataset">Source of SCL and Commissioning information.</param>
        private void mergeDataSets(List<IECGOOSEDataMember> mergeDataset, List<IECGOOSEDataMember> SCLDataset)
        {
            // Walks the merged list and reads SCLDataset by the same index at every nesting level.
            // SCLDataset must therefore have at least as many members as the merged list, or the
            // index throws.
            for (int i = 0; i < mergeDataset.Count; i++)
            {
                // A STRUCT is recursed into. Only leaf members get the
                // SCL value copied.
                if (mergeDataset[i].M_EnumDataType == IECGOOSEDataMember.STRUCT)
                {
                    mergeDataSets(mergeDataset[i].M_DataList, SCLDataset[i].M_DataList);
                }
                else
                {
                    mergeDataset[i].M_SCLValue = SCLDataset[i].M_SCLValue;
                }
            }
        }
        /// <summary>
        /// Adds a fresh copy of every GOOSE whose merged flag is false, so it is meant to run after
        /// mergeGOOSE has flagged the matched ones. The source objects are not added themselves, so
        /// later edits to MergeList entries do not touch fromList.
        /// </summary>
        private void AddUnmergedToList(List<IECGOOSE> MergeList, List<IECGOOSE> fromList)
        {
            foreach (IECGOOSE goose in fromList)
            {
                if (!goose.M_isMerged)
                {
                    IECGOOSE copiedGOOSE = new IECGOOSE();
                    copiedGOOSE.copyIECGOOSE(goose, true);
                    MergeList.Add(copiedGOOSE);
                }
            }
        }

        /// <summary>
        /// GOOSEs carrying the NO_MERGE permission bit are rejected with a log entry and a
        /// status-strip note. Other GOOSEs are added as a copy only if IsDuplicate matches none of
        /// the existing entries.
        /// </summary>
        private void AddGooseToListWithoutDuplicates(List<IECGOOSE> GOOSEList, IECGOOSE goose)
        {
            if ((goose.m_Status & GOOSE_STATUS_PERMISSION.NO_MERGE) == GOOSE_STATUS_PERMISSION.NO_MERGE)
            {
                m_Log.LogMsg(Logging.LogLvl.Information, string.Format("GOOSE (with CBFullName = <{0}>) could not be added to the '{1}' tab because:  {2}.", goose.M_CBFULLNAME.M_Value, MERGEString, goose.m_DisableReason));
                UpdateStatusStrip(string.Format("Some GOOSEs could not be added to the {0} tab.  See the log for more details.", MERGEString));
                return;
            }
            bool isNew = true;
            // The scan keeps going after a match, but one match is enough to block the add.
            foreach (IECGOOSE oldGoose in GOOSEList)
            {
                if (oldGoose.IsDuplicate(goose, false))
                {
                    isNew = false;
                }
            }
            if (isNew)
            {
                IECGOOSE newgoose = new IECGOOSE();
                newgoose.copyIECGOOSE(goose, true);
                GOOSEList.Add(newgoose);
            }
        }

        /// <summary>
        /// Builds a comparison of the GOOSEs behind exactly two selected cells and shows GOOSE A,
        /// GOOSE B and the difference GOOSE, in that order, on a newly added tab.
        /// </summary>
        private void CompareClick(object sender, System.EventArgs e)
        {
            EndEditIfEditing();
            CustomTabPage SelectedCustomTabPage = (CustomTabPage)RENRILIOTabControl.SelectedTab;
            CustomDataGridView SelectedDataGridView = SelectedCustomTabPage.M_DataGridView;
            CustomDataGridViewRow SelectedDataGridViewRow = null;
            // Any count of selected cells other than two only shows the hint message.
            if (SelectedDataGridView.SelectedCells.Count == 2)
            {
                //Parse the 2 GOOSEs we want to compare.
                IECGOOSE Goose1 = new IECGOOSE();
                // Both GOOSEs are copied, so setting m_ExtraInfo below does not change the GOOSEs
                // stored in the grid rows.
                IECGOOSE Goose2 = new IECGOOSE();
                IECGOOSE CompareGoose = new IECGOOSE();
                IECGOOSEInfoMember gooseInfoMember1 = null, gooseInfoMember2 = null, compareGooseMember = null;
                string str1 = null, str2 = null;
                string gooseInfoMemberComparisonString = "GOOSE A:({0})    GOOSE B:({1})";

                //Get each of the GOOSEs               
                SelectedDataGridViewRow = (CustomDataGridViewRow)SelectedDataGridView.SelectedCells[0].OwningRow;
                Goose1.copyIECGOOSE(GetGOOSEFromRow(SelectedDataGridViewRow), true);
                Goose1.m_ExtraInfo = (string.Format("GOOSE A ({0})", Goose1.M_dataSource));

                SelectedDataGridViewRow = (CustomDataGridViewRow)SelectedDataGridView.SelectedCells[1].OwningRow;
                Goose2.copyIECGOOSE(GetGOOSEFromRow(SelectedDataGridViewRow), true);
                Goose2.m_ExtraInfo = (string.Format("GOOSE B ({0})", Goose2.M_dataSource));

                // The member loops index Goose2 and CompareGoose by Goose1's count, which relies
                // on every IECGOOSE carrying the same member lists in the same order.
                CompareGoose.M_dataSource = COMPAREString;
                //Compare All the Attributes and Members
                for (int j = 0; j < Goose1.M_gooseIEDMembers.Count; j++)
                {
                    gooseInfoMember1 = Goose1.M_gooseIEDMembers[j];
                    gooseInfoMember2 = Goose2.M_gooseIEDMembers[j];
                    compareGooseMember = CompareGoose.M_gooseIEDMembers[j];
                    str1 = gooseInfoMember1.M_Value;
                    str2 = gooseInfoMember2.M_Value;
                    // A field is reported only when the values differ and neither side is
                    // NOT_APPLICABLE. For example, VLAN IDs "10" and "20" become "GOOSE A:(10)
                    // GOOSE B:(20)", while equal values or a NOT_APPLICABLE side become an empty
                    // string.
                    if (str1 != str2 && str1 != NOT_APPLICABLE && str2 != NOT_APPLICABLE)
                    {
                        compareGooseMember.M_Value = string.Format(gooseInfoMemberComparisonString, str1, str2);
                    }
                    else
                    {
                        compareGooseMember.M_Value = "";
                    }
                }
                // Attribute members follow the same rule as the IED members above.
                for (int j = 0; j < Goose1.M_gooseAttributeMembers.Count; j++)
                {
                    gooseInfoMember1 = Goose1.M_gooseAttributeMembers[j];
                    gooseInfoMember2 = Goose2.M_gooseAttributeMembers[j];
                    compareGooseMember = CompareGoose.M_gooseAttributeMembers[j];
                    str1 = gooseInfoMember1.M_Value;
                    str2 = gooseInfoMember2.M_Value;
                    if (str1 != str2 && str1 != NOT_APPLICABLE && str2 != NOT_APPLICABLE)
                    {
                        compareGooseMember.M_Value = string.Format(gooseInfoMemberComparisonString, str1, str2);
                    }
                    else
                    {
                        compareGooseMember.M_Value = "";
                    }
                }
                CompareDataSets(Goose1.M_DataSet, Goose2.M_DataSet, CompareGoose.M_DataSet);
                // SelectedTab is read right after AddNewTab, so the code relies on that call
                // leaving the new tab selected.
                AddNewTab(COMPAREString, COMPAREString);
                RENRILIOTabControl.SelectedTab.ToolTipText = "A comparison of 2 GOOSEs from the MERGE tab.  (Only the different rows are shown.)";
                RENRILIOTabControl.SelectedTab.ContextMenuStrip = TabMenuStrip;
                SelectedCustomTabPage = (CustomTabPage)RENRILIOTabControl.SelectedTab;
                SelectedDataGridView = SelectedCustomTabPage.M_DataGridView;
                // The populate order sets the row order on the new tab: A, then B, then the
                // differences.
                Populate(Goose1, SelectedDataGridView);
                Populate(Goose2, SelectedDataGridView);
                Populate(CompareGoose, SelectedDataGridView);
            }
            else
            {
                MessageBox.Show("To compare, please select 2 GOOSE root rows.");
            }
        }

        #region begin comparison code
        /// <summary>
        /// Takes 2 datasets and returns a 3rd dataset representing the differences
        /// between the 2, data by data, value by value.  (Datasets are anything that could hold GOOSE
        /// Data, including STRUCTs.)
        /// </summary>
        /// <param name="SrcDS1">The first dataset to be compared.  (Position vector A)</param>
        /// <param name="SrcDS2">The 2nd dataset to be compared.  (Position vector B)</param>
        /// <param name="CompareDS">A reference that needs to have already been created.  This
        /// will be the new dataset holding the differences between the other 2, and will be 
        /// equal to the difference between position vectors: B-A.</param>
        private void CompareDataSets(List<IECGOOSEDataMember> SrcDS1, List<IECGOOSEDataMember> SrcDS2, List<IECGOOSEDataMember> CompareDS)
        {
            // Hands the longer list to the worker as the "bigger" one. On a tie, SrcDS1 is treated
            // as bigger. The flag records whether the bigger list is A, so that labels can still
            // be printed in A/B order.
            if (SrcDS1.Count >= SrcDS2.Count)
            {
                CompareDataSets(SrcDS1, SrcDS2, CompareDS, true);
            }
            else
            {
                CompareDataSets(SrcDS2, SrcDS1, CompareDS, false);
            }
        }

        /// <summary>
        /// The private function called by CompareDataSets.  It needs to know which
        /// of the 2 DataSets was Bigger (as well as each datasets number of members) and sends messages
        /// appropriately to properly mark when 1 dataset had MORE data members.
        /// </summary>
        /// <param name="BiggerDS">Will have more members than SmallerDS</param>
        /// <param name="SmallerDS">Will have less members than BiggerDS</param>
        /// <param name="CompareDS">A reference that needs to have already been created.  This
        /// will be the new dataset holding the differences between the other 2, and will be 
        /// equal to the difference between position vectors: SmallerDS-BiggerDS.</param>
        /// <param name="bIsBiggerDSFromDS1">Needs to be set by the main CompareDataSets function,
        /// This dataset is the one I need to mark as missing data... </param>
        private void CompareDataSets(List<IECGOOSEDataMember> BiggerDS, List<IECGOOSEDataMember> SmallerDS, List<IECGOOSEDataMember> CompareDS, bool bIsBiggerDSFromDS1)
        {
            // CompareDS ends up with one entry per member of BiggerDS: first the positions both
            // lists share, then one entry for each extra member.
            IECGOOSEDataMember bigger = null, smaller = null, NewComp = null;
            int BigSZ = BiggerDS.Count, SmallSZ = SmallerDS.Count;
            string strFrmt = "GOOSE A:({0})    GOOSE B:({1})";

            for (int i = 0; i < SmallSZ; i++)
            {
                // Each entry starts as SCL_NOT_FOUND with an empty name. Only entries whose types
                // match get the real type, so entries with mismatched types or extra members keep
                // SCL_NOT_FOUND.
                NewComp = new IECGOOSEDataMember((int)SCL_DATA_ENUM.SCL_NOT_FOUND, "", null, null, null, false);
                CompareDS.Add(NewComp);
                bigger = BiggerDS[i];
                smaller = SmallerDS[i];
                // When the types match, the name is copied from the bigger side. Only STRUCTs
                // are compared further, and leaf values are not compared here.
                if (bigger.M_EnumDataType == smaller.M_EnumDataType)//data types are the same
                {
                    NewComp.M_EnumDataType = bigger.M_EnumDataType;
                    NewComp.M_Name = bigger.M_Name;
                    if (bigger.M_EnumDataType == IECGOOSEDataMember.STRUCT)
                    {
                        // The STRUCT children are passed back in A, B order through the public
                        // overload, which picks the bigger side again for that nested level.
                        if (bIsBiggerDSFromDS1)
                        {
                            CompareDataSets(bigger.M_DataList, smaller.M_DataList, NewComp.M_DataList);
                        }
                        else
                        {
                            CompareDataSets(smaller.M_DataList, bigger.M_DataList, NewComp.M_DataList);
                        }
                    }
                }
                else//the 2 data types do not match.
                {
                    // Mismatched types put both names into the entry name, with A first. For
                    // example, A "Pos" and B "Ind" give "GOOSE A:(Pos)    GOOSE B:(Ind)".
                    if (bIsBiggerDSFromDS1)
                    {
                        NewComp.M_Name = string.Format(strFrmt, bigger.M_Name, smaller.M_Name);
                    }
                    else
                    {
                        NewComp.M_Name = string.Format(strFrmt, smaller.M_Name, bigger.M_Name);
                    }
                }
            }
            // Counts i down from the surplus so that BigSZ - i visits the extra members in
            // ascending order. For example, with BigSZ 5 and SmallSZ 3, i = 2 reads index 3 and i
            // = 1 reads index 4.
            for (int i = BigSZ - SmallSZ; i > 0; i--)
            {
                NewComp = new IECGOOSEDataMember((int)SCL_DATA_ENUM.SCL_NOT_FOUND, "", null, null, null, false);
                CompareDS.Add(NewComp);
                // The side that lacks the member is shown as NOT_AVAILABLE, still in A/B order.
                bigger = BiggerDS[BigSZ - i];
                if (bIsBiggerDSFromDS1)
                {
                    NewComp.M_Name = String.Format(strFrmt, bigger.M_Name, NOT_AVAILABLE);
                }
                else
                {
                    NewComp.M_Name = String.Format(strFrmt, NOT_AVAILABLE, bigger.M_Name);
                }
            }
        }
        #endregion end comparison code     

        /// <summary>
        /// Runs when the save dialog is confirmed and saves to the path the user chose there.
        /// </summary>
        private void SaveAsRENRILIOFileEvent(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            EndEditIfEditing();
            string fileToSave = saveFileDialog1.FileName;
            SaveRENRILIOFile(fileToSave);
        }
        /// <summary>
        /// Saves silently to the file already in use for the session. With no current file it opens
        /// the save dialog, so the user picks a path first.
        /// </summary>
        private void SaveRENRILIOFileEvent(System.Object sender, System.EventArgs e)
        {
            EndEditIfEditing();
            if (CurrentRENRILIOSaveFile != null)
            {
                SaveRENRILIOFile(CurrentRENRILIOSaveFile);
                return;
            }
            saveFileDialog1.ShowDialog();
        }
        /// <summary>
        /// Writes every tab to the XML session file through MGCXMLWriter.
        /// </summary>
        private void SaveRENRILIOFile(string fileToSave)
        {
            MGCXMLWriter saveParser = new MGCXMLWriter(this);
            saveParser.Save(fileToSave, RENRILIOTabControl);
            // The path is remembered even when the writer reports an error, so a later plain save
            // targets the same file.
            CurrentRENRILIOSaveFile = fileToSave;
            // The writer reports failure through a static flag. Resetting it lets the next save
            // start clear. On failure the edited flag stays set and no "saved" message is shown.
            if (RENRILIO.ErrorOccuredInOtherClass)
            {
                RENRILIO.ErrorOccuredInOtherClass = false;
                return;
            }
            else
            {
                EditedSinceLastSave = false;
                UpdateStatusStrip("File Saved at " + DateTime.Now + ".");
            }
        }
        private void OpenSaveFileDialog(System.Object sender, System.EventArgs e)
        {
            EndEditIfEditing();
            saveFileDialog1.ShowDialog();
        }
        /// <summary>
        /// Gives the user a chance to save pending edits first. A Cancel answer leaves the current
        /// session untouched and shows no open dialog.
        /// </summary>
        private void openOpenSavedFileDialog(System.Object sender, System.EventArgs e)
        {
            DialogResult dlgRslt = AskToSave(RENRILIO_FILE_CHANGED_ON_OPEN_MSG);
            if (dlgRslt == DialogResult.Cancel) return;
            openSavedFileDialog.ShowDialog();
        }

        /// <summary>
        /// This file allows openning via drag and drop
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DragEnterFileCheck(object sender, DragEventArgs e)
        {
            // Decides the drop cursor. Only the first dropped path is checked, and only against
            // the session extension and the SCL file extensions, with case ignored.
            string fileToOpen = "";
            // When there is no file data, fileToOpen stays empty, matches no extension, and the
            // effect becomes None.
            Array data = ((Array)e.Data.GetData(DataFormats.FileDrop));
            if (data != null)
            {
                fileToOpen = data.GetValue(0).ToString();
                Console.WriteLine(fileToOpen);
            }
            // This extension list must stay in step with the one in OpenFileFromDragDrop, or a
            // file could be shown as droppable and then be ignored.
            if (e.Data.GetDataPresent(DataFormats.FileDrop)
                && (fileToOpen.EndsWith(".RENRILIO", true, null)
                || fileToOpen.EndsWith(".cid", true, null)
                || fileToOpen.EndsWith(".scd", true, null)
                || fileToOpen.EndsWith(".xml", true, null)
                || fileToOpen.EndsWith(".icd", true, null)
                || fileToOpen.EndsWith(".scl", true, null)
                || fileToOpen.EndsWith(".iid", true, null)
                || fileToOpen.EndsWith(".sed", true, null)))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Opens the first dropped file. A session file replaces the whole session after the save
        /// prompt. An SCL-type file goes to the SCL parser instead. Any other extension is silently
        /// ignored.
        /// </summary>
        private void OpenFileFromDragDrop(object sender, DragEventArgs e)
        {

            Array data = ((Array)e.Data.GetData(DataFormats.FileDrop));
            if (data == null)
            {
                return;
            }
            string fileToOpen = data.GetValue(0).ToString();
            Console.WriteLine(fileToOpen);
            if (fileToOpen.EndsWith(".RENRILIO", true, null))
            {
                DialogResult dlgRslt = AskToSave(RENRILIO_FILE_CHANGED_ON_OPEN_MSG);
                if (dlgRslt == DialogResult.Cancel)
                {
                    return;
                }
                // Only a successful load marks the session unedited and makes the dropped file the
                // save target.
                if (OpenRENRILIOFile(fileToOpen))
                {
                    EditedSinceLastSave = false;
                    CurrentRENRILIOSaveFile = fileToOpen;
                }
            }
            else if (fileToOpen.EndsWith(".cid", true, null)
                || fileToOpen.EndsWith(".scd", true, null)
                || fileToOpen.EndsWith(".xml", true, null)
                || fileToOpen.EndsWith(".icd", true, null)
                || fileToOpen.EndsWith(".scl", true, null)
                || fileToOpen.EndsWith(".iid", true, null)
                || fileToOpen.EndsWith(".sed", true, null))
            {
                // The SCL path skips the save prompt, because it loads into the current session
                // rather than replacing it.
                EndEditIfEditing();
                CheckDongleWithTime();
                GetSafeFileNameAndCallParser(fileToOpen);
            }
        }
        /// <summary>
        /// Runs when the open dialog is confirmed. It follows the same success handling as the
        /// drag-and-drop path.
        /// </summary>
        private void OpenRENRILIOFileEvent(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            string fileToOpen = openSavedFileDialog.FileName;
            if (OpenRENRILIOFile(fileToOpen))
            {
                EditedSinceLastSave = false;
                CurrentRENRILIOSaveFile = fileToOpen;
            }
        }

        /// <summary>
        /// Returns false when the user declines the schema warning: the session is then emptied and
        /// has no file.
        /// </summary>
        private bool OpenRENRILIOFile(string fileToOpen)
        {
            // This flag stays true while the file is read and is cleared on both return paths.
            m_bOpeningSaved = true;
            bool Malformed = false;
            // Existing tabs are removed before anything is read, so even a declined schema prompt
            // leaves an emptied session.
            RemoveTabsForNewSession();
            XmlTextReader reader = new XmlTextReader(fileToOpen);
            // With no resolver, external DTDs and entities named in the file are not fetched.
            reader.XmlResolver = null;
            IECGOOSE MakeThisGoose = new IECGOOSE();
            // Text nodes are sent by this state, which the last PM or wrapper element set. Its
            // starting value matches no case, so text that appears before any such element marks
            // the file malformed.
            string attribute = "NOT ASSIGNED";
            string sValue = "";
            bool bValidated = false;
            // The reader moves forward only. Nested helpers called from here consume their own
            // subtrees, so the loop resumes after their closing tags.
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (reader.Name)
                        {
                            case "ConfiguratorMode":
                                global::RENRILIO.Instruments.InstrumentFactory.GOOSEInstrumentModes newMode = global::RENRILIO.Instruments.InstrumentFactory.GOOSEInstrumentModes.MPRT;
                                // Convert.ToInt32 turns a missing attribute into 0.
                                int ModeIndex = Convert.ToInt32(reader.GetAttribute("mode"));
                                try { newMode = (global::RENRILIO.Instruments.InstrumentFactory.GOOSEInstrumentModes)ModeIndex; ChangeGOOSEModes(newMode); }
                                catch (Exception) { MessageBox.Show(string.Format("Invalid instrument mode: {0}.  Exiting.", ModeIndex)); }
                                break;
                            case "RENRILIO_Xml_Schema":
                                int version = 0;
                                // A missing version attribute converts to 0 without throwing.
                                // Non-numeric text lands in the catch and also leaves 0, so both
                                // cases trigger the mismatch prompt below.
                                try { version = Convert.ToInt32(reader.GetAttribute("version")); }
                                catch (Exception) { Console.WriteLine("This save file does not have a schema version."); }
                                // Any version other than 2 asks the user. Answering Yes carries on
                                // reading with the current parser.
                                if (version != 2)
                                {
                                    DialogResult res = MessageBox.Show("The file that you are trying to open is schema version " + version + ".  The current schema is " + 2 + ".  You may encounter problems when opening files whose schemas do not match and some preferences may be set incorrectly due to change in schema since this file was saved.  Do you want to continue?", "XML Schema Mismatch", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                    if (res == DialogResult.No)
                                    {
                                        reader.Close();
                                        m_bOpeningSaved = false;
                                        CurrentRENRILIOSaveFile = null;
                                        return false;
                                    }

                                }
                                break;
                            // Every tab except the one identified by MYGOOSE or MYGOOSETabName is
                            // recreated from its saved text, tag and tooltip, and becomes the
                            // selected tab. GOOSEs that follow are placed on it.
                            case "Tab":
                                string TabTag = reader.GetAttribute("tag");
                                // The excluded tab is not recreated here. The mapper pass at the
                                // end indexes it by name, so it must already exist.
                                if (TabTag != MYGOOSE && TabTag != MYGOOSETabName)
                                {
                                    AddNewTab(reader.GetAttribute("text"), TabTag);
                                    RENRILIOTabControl.SelectedTab.ToolTipText = reader.GetAttribute("tooltiptext");
                                    RENRILIOTabControl.SelectedTab.ContextMenuStrip = TabMenuStrip;
                                }
                                break;
                            // A new GOOSE is started at each GOOSE element and filled by the PM
                            // text nodes until its end tag.
                            case "GOOSE":
                                MakeThisGoose = new IECGOOSE();
                                break;
                            case "PM":
                                // The type attribute names the field that the next text node
                                // fills. OriginalValue becomes null when it is absent.
                                attribute = reader.GetAttribute("type");
                                // isVerified is updated only when present, so a PM without it
                                // inherits the previous PM's verified flag.
                                if (reader.GetAttribute("isVerified") != null) bValidated = Convert.ToBoolean(reader.GetAttribute("isVerified"));
                                sValue = reader.GetAttribute("OriginalValue");
                                break;
                            case "PMBLOCK":
                                // The dataset helper reads up to the matching PMBLOCK end tag and
                                // fills the current GOOSE's dataset.
                                getGOOSEDataSetFromMGCXML(reader, MakeThisGoose.M_DataSet, null);
                                break;
                            // Dalleno elements are skipped with their whole subtree.
                            case "Dalleno":
                                reader.Skip(); break;
                            // Reads the PostMode children through to the closing Posts tag.
                            case "Posts":
                                GetPostsDataFromMGCXML(reader); break;
                            // Wrapper elements set the state to their own name, so their text is
                            // handled by the matching wrapper cases below.
                            case "Debounce":
                                attribute = reader.Name; break;
                            case "GOFWD":
                                attribute = reader.Name; break;
                            case "IECVA":
                                attribute = reader.Name; break;
                            default: break;
                        }
                        break;
                    case XmlNodeType.Text:
                        // Each known type stores the text as the current value and sValue as the
                        // original value, with the current verified flag.
                        switch (attribute)
                        {
                            case "IEDName": MakeThisGoose.M_IEDNAME.ForceValues(reader.Value, sValue, bValidated);
                                break;
                            case "IEDName + LDName": MakeThisGoose.M_IEDNAMEAndLDNAME.ForceValues(reader.Value, sValue, bValidated);
                                break;
                            case "IED IP ADDRESS": MakeThisGoose.M_IEDIP.ForceValues(reader.Value, sValue, bValidated);
                                break;
                            case "IED MAC ADDRESS": MakeThisGoose.M_IEDMAC.ForceValues(reader.Value, sValue, bValidated);
                                break;
                            case "GOOSE MAC-Address": MakeThisGoose.M_GOOSEMAC.ForceValues(reader.Value, sValue, bValidated);
                                break;
                            case "VLANID": MakeThisGoose.M_VLANID.ForceValues(reader.Value, sValue, bValidated);
                                break;
                            case "VLAN PRIORITY": MakeThisGoose.M_VLANPRIORITY.ForceValues(reader.Value, sValue, bValidated);
                                break;
                            case "APP ID": MakeThisGoose.M_APPID.ForceValues(reader.Value, sValue, bValidated);
                                break;
                            case "GOOSE CONTROL BLOCK NAME": MakeThisGoose.M_CBNAME.ForceValues(reader.Value, sValue, bValidated);
                                break;
                            case "GOOSE CONTROL BLOCK FULL NAME": MakeThisGoose.M_CBFULLNAME.ForceValues(reader.Value, sValue, bValidated);
                                break;
                            case "DESCRIPTION": MakeThisGoose.M_Description.ForceValues(reader.Value, sValue, bValidated);
                                break;
                            case "DATASET NAME": MakeThisGoose.M_DATASETNAME.ForceValues(reader.Value, sValue, bValidated);
                                break;
                            case "DATASET FULL NAME": MakeThisGoose.M_DATASETFULLNAME.ForceValues(reader.Value, sValue, bValidated);
                                break;
                            case "GOOSEID (GoID)": MakeThisGoose.M_GOID.ForceValues(reader.Value, sValue, bValidated);
                                break;
                            case "Test":
                                // Both values are normalized to bool text. Only the exact text
                                // "True" counts as true, so "true" or "1" are stored as "False".
                                string cv = (false).ToString();
                                string ev = (false).ToString();
                                if (reader.Value == (true).ToString())
                                { cv = (true).ToString(); }
                                if (sValue == (true).ToString())
                                { ev = (true).ToString(); }
                                MakeThisGoose.M_Test.ForceValues(cv, ev, bValidated);
                                break;
                            case "Config Revision": MakeThisGoose.M_ConfigRev.ForceValues(reader.Value, sValue, bValidated);
                                break;
                            case "Needs Commissioning": MakeThisGoose.M_NeedCommiss.ForceValues(reader.Value, sValue, bValidated);
                                break;
                            case "isMerged":
                                MakeThisGoose.M_isMerged = Convert.ToBoolean(reader.Value); break;
                            case "dataSource":
                                MakeThisGoose.M_dataSource = reader.Value;
                                break;
                            case "changedDuringCapture":
                                MakeThisGoose.m_bChangedDuringCapture = Convert.ToBoolean(reader.Value); break;
                            case "isPublisher":
                                if (reader.Value != null) { MakeThisGoose.M_isPublisher = Convert.ToBoolean(reader.Value); }
                                else { MakeThisGoose.M_isPublisher = null; }
                                break;
                            //Now the Wrapper Cases
                            case "Debounce":
                                TestSet.Debounce = reader.Value;
                                break;
                            case "GOFWD":
                                // "0" and "1" select their modes. Any other text, including an
                                // empty string, selects GOFWD2.
                                if (reader.Value == "0") { m_eTestMode = GOFWD_MODE.GOFWD0; }
                                else if (reader.Value == "1") { m_eTestMode = GOFWD_MODE.GOFWD1; }
                                else { m_eTestMode = GOFWD_MODE.GOFWD2; }
                                break;
                            case "IECVA":
                                // Only the exact text "1" turns the VLAN ID filter on.
                                GOOSEFilter.VLANID = (reader.Value == "1");
                                break;
                            case "ExtraInfo":
                                if (reader.Value != null) { MakeThisGoose.m_ExtraInfo = reader.Value; }
                                else { MakeThisGoose.m_ExtraInfo = ""; }
                                break;
                            // An unknown type does not stop loading. It is logged, and a single
                            // message is shown after the whole file has been read.
                            default:
                                Malformed = true;
                                Console.WriteLine("Malformed RENRILIO File:  Unexpected GOOSE Attribute: \"" + attribute + "\" in File.");
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        if (reader.Name != null)
                        {
                            switch (reader.Name)
                            {
                                // The finished GOOSE goes to whichever tab is selected at this
                                // moment, so in the file each GOOSE must come after the Tab
                                // element it belongs to.
                                case "GOOSE":
                                    CustomTabPage selectedTabPage = (CustomTabPage)RENRILIOTabControl.SelectedTab;
                                    Populate(MakeThisGoose, selectedTabPage.M_DataGridView);
                                    break;
                                default:
                                    break;
                            }
                        }
                        break;
                    case XmlNodeType.Attribute:
                        break;
                }
            }
            if (Malformed)
            {
                MessageBox.Show("Malformed RENRILIO File:  Unexpected GOOSE Attributes in File.", "Error Opening RENRILIO File", MessageBoxButtons.OK);
            }

            //reinitialize mappers
            foreach (CustomDataGridViewRow root in ((CustomTabPage)RENRILIOTabControl.TabPages[MYGOOSETabName]).M_DataGridView.M_Roots)
            {
                // Rebuilds the mapping tables from the user input values saved on the first tab's
                // bit rows, and reapplies the publisher or subscriber column lock.
                IECGOOSE rootGoose = (IECGOOSE)root.Tag;
                int disableCol = 1;
                if (rootGoose.M_isPublisher != null)
                {
                    // A publisher locks column 2 and a subscriber locks column 1. When the
                    // publisher flag is unknown, nothing is locked.
                    disableCol = rootGoose.M_isPublisher == true ? 2 : 1;
                    disableOtherColumnInputs(root, disableCol, rootGoose);
                }
                foreach (CustomDataGridViewRow childRow in root.M_BitRows)
                {
                    IECGOOSEDataMember member = (IECGOOSEDataMember)childRow.Tag;
                    if (member.M_UserInputValue != null)
                    {
                        // The multi-mapper marker is checked first. After the marker is stripped,
                        // the rest must parse as an int that is a valid index. For example, the
                        // multi marker followed by 3 adds this root to BOUTMappingLists[3].
                        if (member.M_UserInputValue.Contains(currMultiMapper))
                        {
                            int value = Convert.ToInt32(member.M_UserInputValue.Replace(currMultiMapper, ""));
                            BOUTMappingLists[value].Add(root);
                        }
                        else
                        {
                            // Any other value has the single-mapper marker removed. The remaining
                            // number selects the BINMappingArray slot, which is overwritten with
                            // this root.
                            int value = Convert.ToInt32(member.M_UserInputValue.Replace(currSingleMapper, ""));
                            BINMappingArray[value] = root;
                        }
                    }
                }
            }
            // The reader is closed only after the mapper pass, and the opening flag is cleared
            // just before the success result.
            reader.Close();
            m_bOpeningSaved = false;
            return true;
        }
        /// <summary>
        /// Called by the above OpenRENRILIOFile function when it encounters a Posts tag.  This function fills the m_PostSetupMode
        /// list with the posts and whether they are OR or INDEPENDENT of eachother.
        /// </summary>
        /// <param name="reader">An XmlTextReader created from the .renrilio file currently being opened.</param>
        private void GetPostsDataFromMGCXML(XmlTextReader reader)
        {
            // Any earlier post setup is discarded. The list is refilled in file order.
            m_PostSetupMode.Clear();
            string attribute = "";
            // -1 marks "no valid index", so a text node that follows is reported instead of
            // stored.
            int postNum = -1;
            while (reader.Read())
            {
                switch (reader.NodeType)
                {

                    case XmlNodeType.Element:
                        switch (reader.Name)
                        {
                            case "PostMode":
                                attribute = "PostMode";
                                // A missing index attribute converts to 0, and non-numeric text
                                // gives -1.
                                try { postNum = Convert.ToInt32(reader.GetAttribute("index")); }
                                catch (Exception) { postNum = -1; }
                                break;
                            default:
                                // An unknown element resets both states, so its text is not stored
                                // as a post mode.
                                Console.WriteLine("Unknown name tag \"" + reader.Name + "\" in PMDATA.");
                                postNum = -1;
                                attribute = "";
                                break;
                        }
                        break;
                    case XmlNodeType.Text:
                        switch (attribute)
                        {
                            case "PostMode":
                                // The index is checked against Capacity, but List.Insert also
                                // needs it to be no greater than Count. Posts therefore have to
                                // arrive as 0, 1, 2 and so on. An index inserted again, such as 0
                                // after 0, pushes the earlier entry down.
                                if (postNum >= 0 && postNum < m_PostSetupMode.Capacity && reader.Value != null) { m_PostSetupMode.Insert(postNum, reader.Value); }
                                else { Console.WriteLine("Cannot add to post number: " + postNum.ToString()); }
                                break;
                            default:
                                Console.WriteLine("Unknown name tag \"" + reader.Name + "\" in PMDATA.");
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        switch (reader.Name)
                        {
                            case "Posts":
                                return;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Reads the children of a PMBLOCK or STRUCT element into dataSet. pStruct is null at
        /// PMBLOCK level. For a STRUCT it is the struct member, which receives the value elements
        /// that sit directly inside the STRUCT.
        /// </summary>
        private void getGOOSEDataSetFromMGCXML(XmlTextReader reader, List<IECGOOSEDataMember> dataSet, IECGOOSEDataMember pStruct)
        {
            bool Malformed = false;
            // count is read from the element the reader is on. A missing attribute gives 0.
            int expectedMembers = Convert.ToInt32(reader.GetAttribute("count"));
            int actualMembers = 0;
            string whichValue = null;
            // With a count of zero, nothing is read and the reader stays on the opening element.
            // The caller's loop then continues from there.
            if (expectedMembers > 0)
            {
                while (reader.Read())
                {
                    IECGOOSEDataMember newStructMemb;
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            switch (reader.Name)
                            {
                                // The PMDATA helper consumes its element through its own end tag
                                // before this loop continues.
                                case "PMDATA":
                                    actualMembers++;
                                    getPMDATAFromMGCXML(reader, dataSet);
                                    break;
                                case "STRUCT":
                                    actualMembers++;
                                    // Missing isVerified or NumTimesChangedDuringCapture
                                    // attributes convert to false and 0.
                                    newStructMemb = new IECGOOSEDataMember(IECGOOSEDataMember.STRUCT, "STRUCT", null, null, null, System.Convert.ToBoolean(reader.GetAttribute("isVerified")));
                                    newStructMemb.M_NumTimesChangedDuringCapture = Convert.ToInt32(reader.GetAttribute("NumTimesChangedDuringCapture"));
                                    getGOOSEDataSetFromMGCXML(reader, newStructMemb.M_DataList, newStructMemb);
                                    // The struct is added after its children are read, which still
                                    // keeps its position among its siblings because reading is
                                    // sequential.
                                    dataSet.Add(newStructMemb);
                                    break;
                                case "CaptureData":
                                    whichValue = "C"; break;
                                case "SCLData":
                                    whichValue = "S"; break;
                                case "UserData":
                                    whichValue = "UD"; break;
                                case "UserComment":
                                    whichValue = "UC"; break;
                                default:
                                    Malformed = true;
                                    Console.WriteLine("Unrecognized Element: " + reader.Name);
                                    break;
                            }
                            break;
                        case XmlNodeType.Text:
                            // At PMBLOCK level pStruct is null, so stray value text there is
                            // dropped.
                            switch (whichValue)
                            {
                                case "C":
                                    if (pStruct != null) { pStruct.M_CaptureValue = reader.Value; }
                                    break;
                                case "S":
                                    if (pStruct != null) { pStruct.M_SCLValue = reader.Value; }
                                    break;
                                case "UD":
                                    if (pStruct != null) { pStruct.M_UserInputValue = reader.Value; }
                                    break;
                                case "UC":
                                    if (pStruct != null) { pStruct.M_UserComment = reader.Value; }
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case XmlNodeType.EndElement:
                            switch (reader.Name)
                            {
                                // A nested STRUCT call returns on its own end tag, so the outer
                                // call keeps reading its own siblings. A count mismatch is only
                                // logged.
                                case "STRUCT":
                                    if (expectedMembers != actualMembers) { Console.WriteLine("Too few members in Struct."); }
                                    return;
                                case "PMBLOCK":
                                    if (expectedMembers != actualMembers) { Console.WriteLine("Too few members in DataSet."); }
                                    return;
                            }
                            break;
                        case XmlNodeType.Attribute:
                            break;
                    }
                }
            }
            if (Malformed)
            {
                MessageBox.Show("Malformed RENRILIO File:  Unexpected GOOSE Attributes in File.", "Error Opening RENRILIO File", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Adds one member built from the current PMDATA or DIBOOL element's attributes. It then
        /// reads that element's value children, each into the member just added, until the element
        /// closes.
        /// </summary>
        private void getPMDATAFromMGCXML(XmlTextReader reader, List<IECGOOSEDataMember> dataSet)
        {
            string attribute = reader.GetAttribute("type");
            string name = reader.GetAttribute("name");
            // A missing enumDataType or NumTimesChangedDuringCapture converts to 0, and a missing
            // isVerified converts to false.
            int enumDataType = Convert.ToInt32(reader.GetAttribute("enumDataType"));
            bool isVerified = Convert.ToBoolean(reader.GetAttribute("isVerified"));
            int iNumTimesChangedDuringCapture = Convert.ToInt32(reader.GetAttribute("NumTimesChangedDuringCapture"));
            string whichValue = "none";
            // The member is added before its children are read, so dataSet[dataSet.Count - 1]
            // refers to it throughout the loop.
            dataSet.Add(new IECGOOSEDataMember(enumDataType, name, null, null, null, isVerified));
            dataSet[dataSet.Count - 1].M_NumTimesChangedDuringCapture = iNumTimesChangedDuringCapture;
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (reader.Name)
                        {
                            case "CaptureData":
                                whichValue = "C"; break;
                            case "SCLData":
                                whichValue = "S"; break;
                            case "UserData":
                                whichValue = "UD"; break;
                            case "UserComment":
                                whichValue = "UC"; break;
                            // A nested DIBOOL goes into this member's M_DataList. Its call returns
                            // at the DIBOOL end tag, so the last entry here is still this member
                            // afterwards.
                            case "DIBOOL":
                                getPMDATAFromMGCXML(reader, dataSet[dataSet.Count - 1].M_DataList); break;
                            default:
                                Console.WriteLine("Unknown name tag \"" + reader.Name + "\" in PMDATA."); break;
                        }
                        break;
                    case XmlNodeType.Text:
                        switch (whichValue)
                        {
                            case "C":
                                // Which value is filled depends on the most recent value element.
                                // Text that appears before any value element is ignored.
                                dataSet[dataSet.Count - 1].M_CaptureValue = reader.Value;
                                break;
                            case "S":
                                dataSet[dataSet.Count - 1].M_SCLValue = reader.Value;
                                break;
                            case "UD":
                                dataSet[dataSet.Count - 1].M_UserInputValue = reader.Value;
                                break;
                            case "UC":
                                dataSet[dataSet.Count - 1].M_UserComment = reader.Value;
                                break;
                            default:
                                break;
                        }
                        break;
                    // The element must be written with an end tag. A self-closing PMDATA produces
                    // no EndElement node, and reading would run on into the following nodes.
                    case XmlNodeType.EndElement:
                        switch (reader.Name)
                        {
                            case "DIBOOL":
                                return;
                            case "PMDATA":
                                return;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Runs when the form is closing. A Cancel answer to the save prompt keeps the form open.
        /// </summary>
        private void AskToSaveBeforeClosing(Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // While the capture flag is set, the capture handler is invoked before the save prompt
            // appears.
            if (GBLCAPTUREFLAG)
            {
                CaptureFromNetwork(null, null);
            }
            // Returning to the form after a cancelled close also runs CheckDongleSafe.
            DialogResult dlgRslt = AskToSave(RENRILIO_FILE_CHANGED_ON_CLOSE_MSG);
            if (dlgRslt == DialogResult.Cancel)
            {
                e.Cancel = true;
                CheckDongleSafe();
            }
        }
    }
}
