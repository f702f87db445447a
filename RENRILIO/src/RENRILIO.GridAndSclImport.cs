/*
 * Drives the tree grid on each tab and imports SCL files into new tabs. Every handler works on the
 * selected tab's CustomDataGridView, where GOOSE root rows own child rows that ExpandCollapse
 * opens or closes. Multi-selection is pruned to root name cells, and the Compare button, context
 * menus and Delete key rely on that. Mapping resets read the test-set number stored in each data
 * member's user input text, clear the arrays built by InitializeLists and put NO_MAPPING back in
 * the grid. SCL import either runs a managed parser on the UI thread, or runs a native parser on a
 * worker whose results the UI thread drains from a shared circular buffer while NumParsedGOOSEs
 * stays negative.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;


namespace RENRILIO
{
    public partial class RENRILIO : System.Windows.Forms.Form
    {
        private void ExpandAllEvent(object sender, EventArgs e)
        {
            // Walks only the root rows; ExpandAll recurses into each root's descendants.
            foreach (CustomDataGridViewRow row in ((CustomTabPage)RENRILIOTabControl.SelectedTab).M_DataGridView.M_Roots)
            {
                ExpandAll(row);
            }

        }

        private void ExpandAll(CustomDataGridViewRow row)
        {
            // A null M_Children marks a leaf and ends the recursion. ExpandCollapse is called only
            // for rows not yet expanded, and each child subtree is visited after its parent has
            // been opened.
            if (row.M_Children != null)
            {
                if (!row.M_IsExpanded)
                    ExpandCollapse(row);
                foreach (CustomDataGridViewRow chRow in row.M_Children)
                {
                    ExpandAll(chRow);
                }
            }
        }

        private void CollapseThis(object sender, EventArgs e)
        {
            CustomTabPage page = (CustomTabPage)RENRILIOTabControl.SelectedTab;
            CustomDataGridView dgv = page.M_DataGridView;
            CustomDataGridViewRow row = null;
            foreach (System.Windows.Forms.DataGridViewCell cell in dgv.SelectedCells)
            {
                row = (CustomDataGridViewRow)cell.OwningRow;
                if (row.M_IsRoot)
                {
                    CollapseAll(row);
                }
                else
                {
                    // Any selected cell, root or child, maps to its GOOSE root through M_Root, so
                    // the whole tree collapses. Several selected cells in one tree collapse it
                    // more than once.
                    CollapseAll(row.M_Root);
                }
            }
        }

        private void ExpandThis(object sender, System.EventArgs e)
        {
            CustomTabPage page = (CustomTabPage)RENRILIOTabControl.SelectedTab;
            CustomDataGridView dgv = page.M_DataGridView;
            CustomDataGridViewRow row = null;
            foreach (System.Windows.Forms.DataGridViewCell cell in dgv.SelectedCells)
            {
                row = (CustomDataGridViewRow)cell.OwningRow;
                if (row.M_IsRoot)
                {
                    ExpandAll(row);
                }
                else
                {
                    // Mirrors CollapseThis: a selected child cell expands its entire root tree.
                    ExpandAll(row.M_Root);
                }
            }
        }

        private void SelectCell(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            CustomTabPage page = (CustomTabPage)RENRILIOTabControl.SelectedTab;
            CustomDataGridView dgv = page.M_DataGridView;
            System.Windows.Forms.DataGridView.HitTestInfo hittest = dgv.HitTest(e.X, e.Y);
            // Only clicks that land on a cell are handled; clicks on headers or blank areas fall
            // through.
            if (hittest.Type == System.Windows.Forms.DataGridViewHitTestType.Cell)
            {
                // ComboBoxcells
                if ((dgv[hittest.ColumnIndex, hittest.RowIndex].GetType() == typeof(System.Windows.Forms.DataGridViewComboBoxCell) && e.Button == System.Windows.Forms.MouseButtons.Left) || e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    // For a left click on a combo box cell, or a right click on any cell, the
                    // clicked cell becomes current first. That way the drop-down or context menu
                    // acts on that cell and not on the previously current one.
                    if (dgv.CurrentCell != dgv[hittest.ColumnIndex, hittest.RowIndex])
                    {
                        dgv.CurrentCell = dgv[hittest.ColumnIndex, hittest.RowIndex];
                    }
                }

                else if (dgv[hittest.ColumnIndex, hittest.RowIndex].ReadOnly)
                {
                    // With Shift or Ctrl held, the current cell is left alone so the grid can
                    // extend or toggle the multi-selection.
                    if ((ModifierKeys & System.Windows.Forms.Keys.Shift) == System.Windows.Forms.Keys.Shift || (ModifierKeys & System.Windows.Forms.Keys.Control) == System.Windows.Forms.Keys.Control)
                    {
                        return;

                    }
                    dgv.CurrentCell = dgv[hittest.ColumnIndex, hittest.RowIndex];
                    // The cast below requires every name-column cell to be a treeCell carrying the
                    // expand icon.
                    if (hittest.ColumnIndex == ((int)dataColumnNames.NameColumn))
                    {
                        // check if user selected the expansion icon
                        if (dgv.CurrentCell != null)
                        {
                            treeCell tc = (treeCell)dgv.CurrentCell;

                            // M_IconRect is compared with the mouse point in grid client
                            // coordinates, so it must be stored in those coordinates.
                            if (tc.M_IconRect.Contains(e.Location))
                            {
                                // A double click raises a second event with Clicks equal to 2,
                                // which is ignored. A double click therefore toggles the row once
                                // and does not flip it back.
                                if (e.Clicks == 1)
                                {
                                    ExpandCollapse((CustomDataGridViewRow)tc.OwningRow);
                                }
                            }
                        }
                    }
                }

            }
        }

        private void DGV_SelectionChanged(object sender, EventArgs e)
        {
            CustomTabPage page = (CustomTabPage)RENRILIOTabControl.SelectedTab;
            CustomDataGridView dgv = page.M_DataGridView;
            // With more than one cell selected, every cell except a root row's name cell is
            // deselected. Example: Ctrl-selecting a root's name and a child's value leaves only
            // the root name selected. A single selected cell is kept as is, so any cell can still
            // be edited.
            if (dgv.SelectedCells.Count > 1)
            {
                CustomDataGridViewRow row = null;
                foreach (System.Windows.Forms.DataGridViewCell cell in dgv.SelectedCells)
                {
                    row = (CustomDataGridViewRow)cell.OwningRow;
                    cell.Selected = (row.M_IsRoot && cell.ColumnIndex == ((int)dataColumnNames.NameColumn));
                }
            }

            // Runs after the pruning, so when several cells were selected the count it reads holds
            // only root name cells.
            SetCompareButtonEnable();


        }


        private void DGV_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Only clicks in the send-message column start test-cell editing; other columns get no
            // click handling here.
            if (e.ColumnIndex == ((int)dataColumnNames.renrilioSendMessage))
            {
                EditTestCell(sender, e);
            }
            
        }

        private void SetCompareButtonEnable()
        {
            CustomTabPage page = (CustomTabPage)RENRILIOTabControl.SelectedTab;
            CustomDataGridView dgv = page.M_DataGridView;
            // Compare needs exactly two selected cells on the merge tab while no capture runs.
            // After the pruning in DGV_SelectionChanged, two selected cells are two GOOSE root
            // names.
            if (dgv.SelectedCells.Count == 2 && page.Name == MERGEString && !GBLCAPTUREFLAG)
            {
                CompareButton.Enabled = true;
            }
            else
            {
                CompareButton.Enabled = false;
            }
        }

        private void SelectedTab_Click(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A right click first selects the tab under the pointer, so the menu that follows acts
            // on that tab. Left clicks leave the selection to the tab control.
            for (int i = 0; i < RENRILIOTabControl.TabCount; i++)
            {
                if (RENRILIOTabControl.GetTabRect(i).Contains(e.Location) && e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    RENRILIOTabControl.SelectedTab = RENRILIOTabControl.TabPages[i];
                }
            }
            // The MyGOOSE tab never shows a tab menu. Any other tab must have a ContextMenuStrip,
            // which CallMGCSCLParser sets for imported tabs.
            if (e.Button == System.Windows.Forms.MouseButtons.Right && RENRILIOTabControl.SelectedTab.Name != MYGOOSETabName)
            {
                RENRILIOTabControl.SelectedTab.ContextMenuStrip.Show(RENRILIOTabControl, e.Location);
            }
            
        }

        private void DGVKeyDownEvent(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            CustomTabPage page = (CustomTabPage)RENRILIOTabControl.SelectedTab;
            CustomDataGridView dgv = page.M_DataGridView;
            CustomDataGridViewRow selectedRow = (CustomDataGridViewRow)dgv.CurrentRow;
            // Enter toggles the current row. Delete passes only root rows among the selected cells
            // to DeleteThis; selected child cells are ignored.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                ExpandCollapse(selectedRow);
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                CustomDataGridViewRow tempRow;
                foreach (System.Windows.Forms.DataGridViewCell cell in dgv.SelectedCells)
                {
                    tempRow = (CustomDataGridViewRow)cell.OwningRow;
                    if (tempRow.M_IsRoot)
                    {
                        DeleteThis(dgv, tempRow);
                    }
                }
            }
        }
        private void FormKeyDownEvent(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }
        private void TabControlKeyDownEvent(object sender, System.Windows.Forms.KeyEventArgs e)
        {

            // Ctrl+M
            if (e.Control && e.KeyCode == System.Windows.Forms.Keys.M)
            {
                // Ctrl+M shows and enables the Merge button together, or hides and disables it
                // together.
                if (MergeButton.Visible == false)
                {
                    MergeButton.Enabled = true;
                    MergeButton.Visible = true;
                }
                else
                {
                    MergeButton.Enabled = false;
                    MergeButton.Visible = false;
                }
            }

            // ctrl+alt+F6
            if (e.Control && e.Alt && e.KeyCode == System.Windows.Forms.Keys.F6)
            {
                // Ctrl+Alt+F6 flips m_bBypassTestSetConnection, which CaptureFromNetwork reads to
                // skip the test-set exchange.
                if (m_bBypassTestSetConnection)
                {
                    m_bBypassTestSetConnection = false;
                }
                else
                {
                    m_bBypassTestSetConnection = true;
                }
            }

            if (e.Control && e.KeyCode == System.Windows.Forms.Keys.W)
            {
                // Ctrl+W calls DeleteAll for any tab except MyGOOSE.
                if (RENRILIOTabControl.SelectedTab != RENRILIOTabControl.TabPages[MYGOOSETabName])
                    DeleteAll(null, null);
            }

            if (e.Control && e.KeyCode == System.Windows.Forms.Keys.G)
            {
                CopyAllSelectedToMyGOOSE();
            }

            if (e.Control && e.KeyCode == System.Windows.Forms.Keys.L)
            {
                OpenLog(null, null);
            }
        }

        private void TabSelectedEvent(object sender, System.EventArgs e)
        {
            TabSelectionChanged();
        }
        private void TabSelectionChanged()
        {
            // Called on every tab change to bring menus and buttons in line with the newly
            // selected tab.
            UpdateStatusStrip(null);
            CustomTabPage page = (CustomTabPage)RENRILIOTabControl.SelectedTab;
            CustomDataGridView dgv = page.M_DataGridView;
            // The MyGOOSE tab gets every edit item and cannot be deleted. Download is offered
            // there only while no capture runs.
            if (page.Name == MYGOOSETabName)
            {
                foreach (System.Windows.Forms.ToolStripDropDownItem itm in editToolStripMenuItem2.DropDownItems)
                {
                    itm.Enabled = true;
                }
                deleteCurrentTabToolStripMenuItem.Enabled = false;
                DownloadButton.Enabled = !GBLCAPTUREFLAG;
                
            }
            else
            {
                foreach (System.Windows.Forms.ToolStripDropDownItem itm in editToolStripMenuItem2.DropDownItems)
                {
                    itm.Enabled = false;
                }
                // On other tabs, every edit item is disabled first, then mark-unconfirmed alone is
                // turned back on.
                markUnconfirmedToolStripMenuItem2.Enabled = true;
                deleteCurrentTabToolStripMenuItem.Enabled = true;
                DownloadButton.Enabled = false;
            }
            // Compare depends on the tab name, so it is rechecked on every tab change.
            SetCompareButtonEnable();
        }


        // This method is called when selecting into the rootMenu 
        private void DisableItemsOnOpen(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool enable = false;
            CustomTabPage page = (CustomTabPage)RENRILIOTabControl.SelectedTab;
            CustomDataGridView dgv = page.M_DataGridView;
            CustomDataGridViewRow selectedRow = (CustomDataGridViewRow)dgv.CurrentRow;
            
            // GetType equality matches IECGOOSEDataMember exactly, not a subclass. Root rows are
            // tagged with an IECGOOSE, so they leave the comment item disabled.
            if(selectedRow.Tag.GetType() == typeof(IECGOOSEDataMember))
            {
                enable = true;
            } 

            // Disable some of the root menu only when a row is selected
            addUserCommentToDataSetToolStripMenuItem.Enabled = enable;

        }

        // This method is called when selecting into the rootMenu 
        private void RootRowMenu_Opening (object sender, System.ComponentModel.CancelEventArgs e)
        {
            CustomTabPage page = (CustomTabPage)RENRILIOTabControl.SelectedTab;
            CustomDataGridView dgv = page.M_DataGridView;

            // Both items start disabled, and any selected row whose GOOSE lacks the matching
            // restriction bit enables them, so one permitted GOOSE in the selection is enough.
            copyGOOSEToMyGOOSETabToolStripMenuItem.Enabled = false;
            RootAddToGOOSEFilterToolStripMenuItem.Enabled = false;

            CustomDataGridViewRow row;
            IECGOOSE GOOSE;

            foreach (System.Windows.Forms.DataGridViewCell cell in dgv.SelectedCells)
            {
                row = (CustomDataGridViewRow)cell.OwningRow;
                GOOSE = GetGOOSEFromRow(row);

                // A restriction counts only when status & flag equals the flag. Example: a status
                // with only NO_FILTER set still enables the copy item but not the filter item.
                if ((GOOSE.m_Status & GOOSE_STATUS_PERMISSION.NO_DL) != GOOSE_STATUS_PERMISSION.NO_DL)
                {
                    copyGOOSEToMyGOOSETabToolStripMenuItem.Enabled = true;
                }

                if ((GOOSE.m_Status & GOOSE_STATUS_PERMISSION.NO_FILTER) != GOOSE_STATUS_PERMISSION.NO_FILTER)
                {
                    RootAddToGOOSEFilterToolStripMenuItem.Enabled = true;
                }
            }

           
        }

        // This method is called when selecting into the rootMenu 
        private void RowMenu_Opening (object sender, System.ComponentModel.CancelEventArgs e)
        {
            CustomTabPage page = (CustomTabPage)RENRILIOTabControl.SelectedTab;
            CustomDataGridView dgv = page.M_DataGridView;
           
            // Same rule as the root menu, for the filter item only: one selected row whose GOOSE
            // lacks NO_FILTER enables it.
            RowAddToGOOSEFilterToolStripMenuItem.Enabled = false;

            CustomDataGridViewRow row;
            IECGOOSE GOOSE;

            foreach (System.Windows.Forms.DataGridViewCell cell in dgv.SelectedCells)
            {
                row = (CustomDataGridViewRow)cell.OwningRow;
                GOOSE = GetGOOSEFromRow(row);

                if ((GOOSE.m_Status & GOOSE_STATUS_PERMISSION.NO_FILTER) != GOOSE_STATUS_PERMISSION.NO_FILTER)
                {
                    RowAddToGOOSEFilterToolStripMenuItem.Enabled = true;
                }
            }
        }




        private void ResetBinaryInputMappingClick(object sender, System.EventArgs e)
        {
            CustomTabPage page = (CustomTabPage)RENRILIOTabControl.SelectedTab;
            CustomDataGridView dgv = page.M_DataGridView;
            CustomDataGridViewRow row;
            foreach (System.Windows.Forms.DataGridViewCell cell in dgv.SelectedCells)
            {
                row = (CustomDataGridViewRow)cell.OwningRow;
                // Resets run only from root rows; each selected child cell shows its own message
                // box.
                if (row.M_IsRoot)
                {
                    ResetBinaryInputMapping(row);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Resetting Inputs is only available from the GOOSE parent row.", "Reset Input Error", System.Windows.Forms.MessageBoxButtons.OK);
                }
            }
        }

        private void ResetBinaryOutputMappingClick(object sender, System.EventArgs e)
        {
            CustomTabPage page = (CustomTabPage)RENRILIOTabControl.SelectedTab;
            CustomDataGridView dgv = page.M_DataGridView;
            CustomDataGridViewRow row;
            foreach (System.Windows.Forms.DataGridViewCell cell in dgv.SelectedCells)
            {
                row = (CustomDataGridViewRow)cell.OwningRow;
                if (row.M_IsRoot)
                {
                    ResetBinaryOutputMapping(row);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Resetting Outputs is only available from the GOOSE parent row.", "Reset Output Error", System.Windows.Forms.MessageBoxButtons.OK);
                }
            }
        }

        private void ResetBinaryInputMapping(CustomDataGridViewRow currentRootRow)
        {
            // Clears every input mapping under one GOOSE root. A data member counts as mapped when
            // M_UserInputValue holds text such as "BIN 3"; the number indexes both test-set
            // arrays.
            IECGOOSE GOOSE = (IECGOOSE)currentRootRow.Tag;
            IECGOOSEDataMember DM;
            int tsIndex;
            foreach (CustomDataGridViewRow dmRow in currentRootRow.M_BitRows)
            {
                DM = (IECGOOSEDataMember)dmRow.Tag;
                if (DM.M_UserInputValue != null)
                {
                    if (DM.M_UserInputValue.Contains("BIN"))
                    {
                        // "BIN 3" becomes "3" and then 3. Convert.ToInt32 throws FormatException
                        // if anything but a number remains, and the index must fit the array sizes
                        // set in InitializeLists.
                        tsIndex = Convert.ToInt32(DM.M_UserInputValue.Replace("BIN ", ""));
                        // The list at that index and the BINMappingArray slot are handed to
                        // TestSet, the slot by ref so that TestSet can replace it.
                        TestSet.ResetBinaryInputMapping(BOUTMappingLists[tsIndex], currentRootRow, ref BINMappingArray[tsIndex]);

                        // Publishers show the mapping in the destination column and subscribers in
                        // the source column; that cell goes back to NO_MAPPING.
                        if (GOOSE.M_isPublisher == true)
                        {
                            currentRootRow.M_BitRows[currentRootRow.M_BitRows.IndexOf(dmRow)].Cells[((int)dataColumnNames.renrilioDestination)].Value = NO_MAPPING;
                        }
                        else if(GOOSE.M_isPublisher == false)
                        {
                            currentRootRow.M_BitRows[currentRootRow.M_BitRows.IndexOf(dmRow)].Cells[((int)dataColumnNames.renrilioSource)].Value = NO_MAPPING;
                        }


                        // Clearing the text marks the member as unmapped, so a later reset skips
                        // it.
                        DM.M_UserInputValue = null;
                    }
                }
            }
            // update the GOOSE values based on the rows
            UpdateRootRowFromGOOSE(currentRootRow, currentRootRow.TabName);
            // The root row is refreshed and its columns re-enabled only after all of its members
            // have been cleared.
            enableColumnsIfGOOSEIsUnmapped(currentRootRow);
        }

        private void ResetBinaryOutputMapping(CustomDataGridViewRow currentRootRow)
        {
            // Output counterpart of the input reset for "BOUT n" texts. "BIN n" texts do not
            // contain "BOUT", so each reset leaves the other kind alone.
            IECGOOSE GOOSE = (IECGOOSE)currentRootRow.Tag;
            IECGOOSEDataMember DM;
            int tsIndex;
            foreach (CustomDataGridViewRow dmRow in currentRootRow.M_BitRows)
            {
                DM = (IECGOOSEDataMember)dmRow.Tag;
                if (DM.M_UserInputValue != null)
                {
                    if (DM.M_UserInputValue.Contains("BOUT"))
                    {
                        // Example: "BOUT 2" gives index 2 into BOUTMappingLists and
                        // BINMappingArray.
                        tsIndex = Convert.ToInt32(DM.M_UserInputValue.Replace("BOUT ", ""));
                        TestSet.ResetBinaryOutputMapping(BOUTMappingLists[tsIndex], currentRootRow, ref BINMappingArray[tsIndex]);

                        if (GOOSE.M_isPublisher == true)
                        {
                            currentRootRow.M_BitRows[currentRootRow.M_BitRows.IndexOf(dmRow)].Cells[((int)dataColumnNames.renrilioDestination)].Value = NO_MAPPING;
                        }
                        else if (GOOSE.M_isPublisher == false)
                        {
                            currentRootRow.M_BitRows[currentRootRow.M_BitRows.IndexOf(dmRow)].Cells[((int)dataColumnNames.renrilioSource)].Value = NO_MAPPING;
                        }


                        DM.M_UserInputValue = null;
                    }
                }
            }
            // update the GOOSE values based on the rows
            UpdateRootRowFromGOOSE(currentRootRow, currentRootRow.TabName);
            enableColumnsIfGOOSEIsUnmapped(currentRootRow);
            
        }

        private void ResetAllMappingsClick(object sender, System.EventArgs e)
        {
            // Only roots on the MyGOOSE tab are reset, inputs first and then outputs; other tabs
            // keep their mappings.
            foreach (CustomDataGridViewRow row in ((CustomTabPage)RENRILIOTabControl.TabPages[MYGOOSETabName]).M_DataGridView.M_Roots)
            {
                ResetBinaryInputMapping(row);
                ResetBinaryOutputMapping(row);
            }
        }

        private void InitializeLists(object sender, System.EventArgs e)
        {
            InitializeLists();
        }

        private void InitializeLists()
        {
            // The BINMappingArray has the row of the TestSetDataGridView that each TestSet input is mapped to.
            BINMappingArray = new CustomDataGridViewRow[TestSet.NumInputs + 1]; // +1 because test array is numbered 1...NumInputs

            // BOUTMappingLists is a 2D array of lists. Each list is a list of GOOSEDataMembers mapped to an out.
            if (BOUTMappingLists != null)
            {
                for (int i = 0; i < BOUTMappingLists.Length; i++)
                {
                    // Each old list is emptied before the array is replaced, so any reference
                    // still held to one of them sees it empty.
                    BOUTMappingLists[i].Clear();
                }
            }

            // Index 0 is never used. For example, NumOutputs = 8 gives 9 lists, indexed 1 to 8. An
            // input reset also reads the list at the input's number, so an instrument with more
            // inputs than outputs (FREJA: 10 and 6) gets a list for every input number too.
            BOUTMappingLists = new List<CustomDataGridViewRow>[Math.Max(TestSet.NumOutputs, TestSet.NumInputs) + 1]; // +1 because test set array is numbered 1...NumOutputs
            // Every slot, including the unused index 0, gets an empty list, so indexing never
            // yields null.
            for (int i = 0; i < BOUTMappingLists.Length; i++)
            {
                BOUTMappingLists[i] = new List<CustomDataGridViewRow>();
            }
        }

        private void ImportSCL(object sender, System.EventArgs e)
        {
            EndEditIfEditing();
            CheckDongleWithTime();
            System.Windows.Forms.DialogResult result;
            // The dialog is created once, kept in openSCLFileDialog and reused by later imports.
            // In both branches, a file is parsed only when the user pressed OK and a file name is
            // set.
            if (openSCLFileDialog == null)
            {
                openSCLFileDialog = new System.Windows.Forms.OpenFileDialog();
                openSCLFileDialog.FilterIndex = 0;
                openSCLFileDialog.Title = "Import SCL File";
                // Hook up events after the first dialog box is selected to fix double dialog opening.
                openSCLFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(OpenSCLFile);

                result = openSCLFileDialog.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK && !String.IsNullOrEmpty(openSCLFileDialog.FileName))
                {
                    GetSafeFileNameAndCallParser(openSCLFileDialog.FileName);
                }
            }
            else
            {
                result = openSCLFileDialog.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK && !String.IsNullOrEmpty(openSCLFileDialog.FileName))
                {
                    GetSafeFileNameAndCallParser(openSCLFileDialog.FileName);
                }
            }


        }
        private void OpenSCLFile(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }


        private void GetSafeFileNameAndCallParser(string fileToOpen)
        {
            // Keeps the text after the last backslash: C:\data\bay.scd gives bay.scd. With no
            // backslash, LastIndexOf returns -1 and the whole string is kept.
            int cutoffPoint = fileToOpen.LastIndexOf('\\');
            string safeFileName = fileToOpen.Substring(cutoffPoint + 1);
            // The wait cursor covers the whole parse, which runs on the UI thread.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            CallMGCSCLParser(fileToOpen, safeFileName);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.SetTopLevel(true);
        }
        private void CallMGCSCLParser(string SCLFileName, string SCLSafeFileName)
        {
            UpdateStatusStrip(null);
            // The lines below treat SelectedTab as the tab just added. The tab is kept even when
            // parsing fails, and its tooltip holds the full path.
            AddNewTab(SCLSafeFileName, SCLString);
            RENRILIOTabControl.SelectedTab.ToolTipText = SCLFileName;
            RENRILIOTabControl.SelectedTab.ContextMenuStrip = TabMenuStrip;

            CustomDataGridView dgv = ((CustomTabPage)RENRILIOTabControl.SelectedTab).M_DataGridView;


            // A modeless progress form is shown, starting at 1, and passed to the parser through
            // m_pProgForm.
            ProgressBarForm ProgForm = new ProgressBarForm(this);
            ProgForm.TopLevel = true;
            ProgForm.Show(this);
            ProgForm.progressBar1.Value = 1;
            ProgForm.Refresh();

            MGCSCLParser SCLParser = new MGCSCLParser();
            SCLParser.m_pLog = m_Log;
            SCLParser.m_pProgForm = ProgForm;
            List<IECGOOSE> lstGooseParser = new List<IECGOOSE>();
            // Parsing runs on the UI thread and fills lstGooseParser through ref.
            SCLParser.ParseSCLFile(SCLFileName, ref lstGooseParser);

            // Rows are added only on PARSE_OKAY. On failure no GOOSE appears, and a message is
            // shown only if the parser supplied error text.
            if (SCLParser.m_ErrorCode == MGCSCLParser.ERROR_CODE.PARSE_OKAY)
            {
                foreach (IECGOOSE GoosePtr in lstGooseParser) // go through the GOOSE Objects created in MGCSCLParser and add them to the table as rows
                {
                    // Each GOOSE is tagged with SCLString as its source before Populate adds it to
                    // the new tab's grid.
                    GoosePtr.M_dataSource = SCLString;
                    Populate(GoosePtr, dgv);
                }
            }
            else
            {
                if (!String.IsNullOrEmpty(SCLParser.m_ErrorMsg))
                {
                    System.Windows.Forms.MessageBox.Show("Error in parser:  " + SCLParser.m_ErrorMsg, "Parse Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }

            ProgForm.Close();
            ProgForm.Dispose();
        }


        private void CallParser(string SCLFileName, string SCLSafeFileName)
        {
            // Native parser path: progressBW shows a modal progress form on its own thread, and
            // SCLBW runs the parser. This UI thread drains the circular buffer until the parser
            // has finished and the buffer is empty. NumParsedGOOSEs is the shared signal: negative
            // while parsing, zero or more afterwards.
            UpdateStatusStrip(null);
            CustomDataGridView dgv;

            try
            {
                // Old workers are disposed and new ones built on each call, so each handler is
                // attached once per worker.
                if (progressBW != null)
                    progressBW.Dispose();
                progressBW = new System.ComponentModel.BackgroundWorker();
                progressBW.WorkerReportsProgress = true;
                progressBW.WorkerSupportsCancellation = true;
                progressBW.DoWork += new System.ComponentModel.DoWorkEventHandler(this.progressBW_DoWork);
                progressBW.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.progressBW_RunWorkerCompleted);
                progressBW.Disposed += new System.EventHandler(this.progressBW_Disposed);

                if (SCLBW != null)
                    SCLBW.Dispose();
                SCLBW = new System.ComponentModel.BackgroundWorker();
                SCLBW.WorkerReportsProgress = true;
                SCLBW.WorkerSupportsCancellation = true;
                SCLBW.DoWork += new System.ComponentModel.DoWorkEventHandler(this.SCLBW_DoWork);

                // Set negative before the workers start, so the poll loop cannot see a count left
                // from an earlier import and stop early.
                NumParsedGOOSEs = -1;

                // The native buffer and progress data must be set up before the parser thread
                // starts writing to them.
                GALDAVOMethods.initSCLCircularBuffer(); // Initialize the SCL circular buffer
                GALDAVOMethods.initGBL_progressINFO(); // pre-allocate the progress information struc

                progressBW.RunWorkerAsync();
                SCLBW.RunWorkerAsync(SCLFileName); // Call SCLFileParser entry point in a separate thread.

                // put a new tab and a new datagridview on the active tab
                AddNewTab(SCLSafeFileName, SCLString);
                RENRILIOTabControl.SelectedTab.ToolTipText = SCLFileName;
                RENRILIOTabControl.SelectedTab.ContextMenuStrip = TabMenuStrip;

                dgv = ((CustomTabPage)RENRILIOTabControl.SelectedTab).M_DataGridView;

                bool parsing = true;
                while(parsing)
                {
                    // The count is read before the buffer, so an empty read after the worker has
                    // finished means no message is left waiting.
                    parsing = NumParsedGOOSEs < 0;
                    // Example: the worker stores 12 while two GOOSEs are still buffered. The next
                    // pass sets parsing false, finds a pointer and sets it true again; this
                    // repeats until a pass finds nothing and the loop ends.
                    IntPtr pGOOSE = GALDAVOMethods.readSCLGOOSE(); // Gets messages as they come in.
                    if (pGOOSE != IntPtr.Zero)
                    {
                        parsing = true;
                        IECGOOSE GOOSE = DecodeParserGOOSEtoIECGOOSE(pGOOSE, false);
                        GOOSE.M_dataSource = SCLString;
                        Populate(GOOSE, dgv);
                        // An entry is removed only after it has been decoded and added to the
                        // grid.
                        GALDAVOMethods.removeSCLGOOSEFromBuffer(); // This remove an element from the circular buffer.
                    }
                    else
                    {
                        // While the buffer is empty, a 20 ms pause is followed by Update, which
                        // repaints the form during the wait.
                        System.Threading.Thread.Sleep(20);
                        this.Update();
                    }
                }
            }
            catch (DllNotFoundException dllEx)
            {
                Console.WriteLine(dllEx.Message);
                Console.WriteLine(dllEx.TargetSite);
                System.Windows.Forms.MessageBox.Show(SISCOdllNotFoundMessage, "Dll Not Found.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (BadImageFormatException badImage)
            {
                System.Windows.Forms.MessageBox.Show(badImage.Message, "Error in dll.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (EntryPointNotFoundException epndEx)
            {
                Console.WriteLine(epndEx.Message);
                Console.WriteLine(epndEx.TargetSite);
            }
            catch (System.Runtime.InteropServices.MarshalDirectiveException mshlEx)
            {
                Console.WriteLine(mshlEx.Message);
                Console.WriteLine(mshlEx.TargetSite);
            }
            catch (MissingMethodException mthdEx)
            {
                Console.WriteLine(mthdEx.Message);
                Console.WriteLine(mthdEx.TargetSite);
            }
            catch (AccessViolationException accEx)
            {
                Console.WriteLine(accEx.Message);
                Console.WriteLine(accEx.TargetSite);
            }
            catch (ArgumentNullException argNULLEx)
            {
                Console.WriteLine(argNULLEx.Message);
                Console.WriteLine(argNULLEx.TargetSite);
            }
            finally
            {
                NumParsedGOOSEs = 0; // rest the number of parsed GOOSEs. This has the side effect of releasing the main C# thread.
            }
            // free any allocations made in dll
            try
            {
                // Reached after the loop ends or after one of the caught exceptions, but not when
                // an uncaught exception has left the method.
                GALDAVOMethods.resetGBL_progressINFO();
                GALDAVOMethods.resetSCLCB();
            }
            catch (DllNotFoundException)
            {
                System.Windows.Forms.MessageBox.Show(SISCOdllNotFoundMessage, "Dll Not Found.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (BadImageFormatException badImage)
            {
                System.Windows.Forms.MessageBox.Show(badImage.Message, "Error in dll.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void progressBW_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {

        }

        private void progressBW_Disposed(object sender, System.EventArgs e)
        {
        }


        private void progressBW_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Create ProgressBar form
            ProgressBarForm ProgForm = new ProgressBarForm(this);
            ProgForm.TopLevel = true;
            // ShowDialog blocks this worker thread until the form is closed; the form is disposed
            // afterwards on the same thread.
            ProgForm.ShowDialog();
            ProgForm.Dispose();
        }

        private void SCLBW_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            NumParsedGOOSEs = -1; // Set to negative so that it waits for processing to be done.
            try
            {
                // The file name comes from the argument given to RunWorkerAsync. The entry point's
                // return value becomes the count that ends the UI thread's poll loop.
                NumParsedGOOSEs = GALDAVOMethods.SCLFileParserEntryPoint(e.Argument.ToString());
            }
            catch (DllNotFoundException)
            {
                NumParsedGOOSEs = 0;
                System.Windows.Forms.MessageBox.Show(SISCOdllNotFoundMessage, "Dll Not Found.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (BadImageFormatException badImage)
            {
                NumParsedGOOSEs = 0;
                System.Windows.Forms.MessageBox.Show(badImage.Message, "Error in dll.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                // Any negative result, including the -1 left by an uncaught exception, becomes 0,
                // so the poll loop can end.
                if (NumParsedGOOSEs < 0)
                    NumParsedGOOSEs = 0;
            }
        }
        
        // Helper Function
        private static byte[] StrToByteArray(string str)
        {
            // ASCII encoding turns each character outside 0 to 127 into '?'.
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            return encoding.GetBytes(str);
        }

    }
}
