/*
 * Maintains the form's GOOSE grids: one tab per data set, each with a tree of root GOOSE rows
 * whose child rows are inserted into and removed from the grid as nodes expand and collapse. On
 * the MyGOOSE tab, combo cells map boolean bits to numbered single or multi mapper channels.
 * BINMappingArray gives each single-mapper index at most one owning root, and BOUTMappingLists
 * lets many roots share a multi-mapper index. CellEndEdit sends each edit through the map and
 * unmap helpers, locks the opposite column, then rebuilds the root's summary cells with
 * UpdateRootRowFromGOOSE. Deletions and tab removal run only when Lock(500) succeeds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using RENRILIO;
using RENRILIO.Instruments;
using System.Management;
using RENRILIO.Utilities;
#pragma warning disable 169

namespace RENRILIO
{
    public partial class RENRILIO : Form
    {
        # region Fields
        #region Consts
        /// <summary>
        /// Compared with both a GOOSE's data source and a tab name in UpdateRootRowFromGOOSE, and
        /// each match gives a different root title.
        /// </summary>
        public const string COMPAREString = "COMPARE";
        public const string MYGOOSE = "MYGOOSE";
        public const string MYGOOSETabName = "MyGOOSEtab";
        public const string FILTER_TAB_NAME = "FILTER";
        /// <summary>
        /// Combo value for an unmapped bit. CellEndEdit matches it with Contains, and it is written
        /// into UTC cells and their members when a GOOSE is mapped on column 1.
        /// </summary>
        public const string NO_MAPPING = "--No Mapping--";
        /// <summary>
        /// Expand and Collapse switch a tree cell's image only when it is null or one of these two
        /// names, so any other image a cell carries is left as it is.
        /// </summary>
        public const string TreeViewPlusImage = "tv_plus.bmp";
        public const string TreeViewMinusImage = "tv_minus.bmp";
        #endregion
        /// <summary>
        /// Replaced by ChangeGOOSEModes through InstrumentFactory whenever the instrument mode
        /// changes.
        /// </summary>
        public InstrumentBase TestSet;
        /// <summary>
        /// Indexed by the number parsed from a single-mapper combo value. A slot holds the root row
        /// of the GOOSE that owns that channel, or null when the channel is free, so no channel has
        /// two owners.
        /// </summary>
        private CustomDataGridViewRow[] BINMappingArray;
        /// <summary>
        /// One list of root rows per multi-mapper channel, with an empty list meaning free. mapBOUT
        /// appends once per mapped bit, so a root appears once for each of its bits on that
        /// channel.
        /// </summary>
        private List<CustomDataGridViewRow>[] BOUTMappingLists;
        /// <summary>
        /// Prefix text of multi-mapper combo values. Removing it leaves the digits that index
        /// BOUTMappingLists, so a value made of the prefix followed by 4 gives index 4.
        /// </summary>
        private string currMultiMapper;
        /// <summary>
        /// Prefix text of single-mapper combo values. Removing it leaves the index into
        /// BINMappingArray, and CellEndEdit tests it before the multi-mapper prefix.
        /// </summary>
        private string currSingleMapper;
        private ContextMenuStrip MyGOOSEGridMenuStrip;
        private CustomTabPage MyGOOSEtab;
        private ContextMenuStrip GridMenuStrip;
        private ContextMenuStrip TabMenuStrip;
        private ToolStripButton MergeButton;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private TabControl RENRILIOTabControl;
        /// <summary>
        /// Current instrument mode. ChangeGOOSEModes does nothing when asked for this same mode.
        /// </summary>
        private InstrumentFactory.GOOSEInstrumentModes m_testSetType;
        /// <summary>
        /// While true, DeleteTab removes only the FILTER tab.
        /// </summary>
        public bool GBLCAPTUREFLAG;
        /// <summary>
        /// Read by ChangeViewModes: the merge button is enabled only in full view.
        /// </summary>
        private bool m_bFullView;
        /// <summary>
        /// Set by every edit, delete and mapping path in this code, never cleared here.
        /// </summary>
        private bool EditedSinceLastSave;
        /// <summary>
        /// DeleteThis removes a deleted root from this list so search results never point at a
        /// disposed row.
        /// </summary>
        private List<CustomDataGridViewRow> m_SearchResults;
        #endregion
        #region Methods
        /// <summary>
        /// Returns true only when the mode really changes. Clearing the current cell first ends any
        /// edit before the grid's mappings are reset. Mappings are reset while the old mode and
        /// TestSet are still in place, then the new instrument is created and its settings loaded,
        /// and only then are the combo choices of every MyGOOSE bit and UTC row rebuilt, with
        /// InitializeLists called last.
        /// </summary>
        private bool ChangeGOOSEModes(InstrumentFactory.GOOSEInstrumentModes NewInstrumentMode)
        {
            bool bModeWasChanged = false;
            ((CustomTabPage)RENRILIOTabControl.SelectedTab).M_DataGridView.CurrentCell = null;
            if (NewInstrumentMode != m_testSetType)
            {
                bModeWasChanged = true;
                EditedSinceLastSave = true;
                ResetAllMappingsClick(null, null);
                m_testSetType = NewInstrumentMode;
                TestSet = InstrumentFactory.GetInstrument(m_testSetType);
                LoadInstrumentSettings();
                // Only the MyGOOSE tab's rows get new combo choices, since only that tab carries
                // mappings.
                foreach (CustomDataGridViewRow gooseRow in ((CustomTabPage)RENRILIOTabControl.TabPages[MYGOOSETabName]).M_DataGridView.M_Roots)
                {
                    foreach (CustomDataGridViewRow dataMemberRow in gooseRow.M_BitRows)
                    {
                        setPullDownComboBoxes(dataMemberRow);
                    }
                    foreach (CustomDataGridViewRow utcRow in gooseRow.M_UTCRows)
                    {
                        setUTCPullDownComboBoxes(utcRow);
                    }
                }
                InitializeLists();
            }
            return bModeWasChanged;
        }

        /// <summary>
        /// Change the view modes for each datarow to show or hide detailed columns with no mapping indication
        /// </summary>
        private void ChangeViewModes()
        {
            if (!m_bFullView)
            {
                MergeButton.Enabled = false;
            }
            else
            {
                MergeButton.Enabled = true;
            }
            foreach (CustomTabPage curTabPage in RENRILIOTabControl.TabPages)
            {
                foreach (CustomDataGridViewRow rootRow in curTabPage.M_DataGridView.M_Roots)
                {
                    if (rootRow.M_IsExpanded)
                    {
                        ExpandCollapse(rootRow);
                        rootRow.M_IsExpanded = true;
                    }
                    // An exact type check, so roots whose Tag is of any other type keep their view
                    // mode and visibility.
                    if (rootRow.Tag.GetType() == typeof(IECGOOSE))
                    {
                        SetViewMode((IECGOOSE)rootRow.Tag);
                        CheckChildVisibility(rootRow);
                    }
                    if (rootRow.M_IsExpanded)
                    {
                        if (rootRow.M_Children != null)
                        {
                            Expand(rootRow);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The tab is found by name in the following lines, so Name must be set before those
        /// lookups. Unlike AddNewTab, it keeps the mapping columns visible and gives the grid the
        /// MyGOOSE menu.
        /// </summary>
        public void addMyGOOSETab()
        {
            MyGOOSEtab = new CustomTabPage();
            RENRILIOTabControl.Controls.Add(MyGOOSEtab);
            MyGOOSEtab.Location = new Point(4, 22);
            MyGOOSEtab.Name = MYGOOSETabName;
            MyGOOSEtab.Size = new Size(486, 281);
            MyGOOSEtab.TabIndex = 0;
            MyGOOSEtab.Text = MYGOOSE;
            MyGOOSEtab.UseVisualStyleBackColor = true;
            MyGOOSEtab.ToolTipText = "Configure GOOSE mappings to download to the test set in this tab.";
            ((CustomTabPage)RENRILIOTabControl.TabPages[MYGOOSETabName]).M_AddDataGridView();
            SetDGVItems(((CustomTabPage)RENRILIOTabControl.TabPages[MYGOOSETabName]).M_DataGridView);
            ((CustomTabPage)RENRILIOTabControl.TabPages[MYGOOSETabName]).M_DataGridView.ContextMenuStrip = MyGOOSEGridMenuStrip;
            ((CustomTabPage)RENRILIOTabControl.TabPages[MYGOOSETabName]).Tag = MYGOOSETabName;
            RENRILIOTabControl.ShowToolTips = true;
        }

        /// <summary>
        /// Non-MyGOOSE tabs hide columns 1 to 3, the mapping and test-summary columns that
        /// UpdateRootRowFromGOOSE fills only on the MyGOOSE tab. The name is also used as the Tag,
        /// and the new tab becomes the selected one.
        /// </summary>
        private void AddNewTab(string tabText, string name)
        {
            CustomTabPage newTab = new CustomTabPage();
            newTab.Text = tabText;
            newTab.Name = name;
            newTab.Tag = name;
            newTab.ContextMenuStrip = TabMenuStrip;
            newTab.M_AddDataGridView();
            SetDGVItems(newTab.M_DataGridView);
            newTab.M_DataGridView.Columns[1].Visible = false;
            newTab.M_DataGridView.Columns[2].Visible = false;
            newTab.M_DataGridView.Columns[3].Visible = false;
            RENRILIOTabControl.TabPages.Add(newTab);
            RENRILIOTabControl.SelectedTab = newTab;
        }

        /// <summary>
        /// Attaches every grid handler. Calling it twice on one grid would attach each handler
        /// twice. DataError goes to DoNothing so invalid cell values raise no default error dialog.
        /// </summary>
        private void SetDGVItems(CustomDataGridView CDGV)
        {
            CDGV.ContextMenuStrip = GridMenuStrip;
            CDGV.MouseDown += SelectCell;
            CDGV.CellBeginEdit += CellBeginEdit;
            CDGV.ColumnHeaderMouseClick += SortOnHeaderClick;
            CDGV.CellEndEdit += CellEndEdit;
            CDGV.CellDoubleClick += ExpandCollapseDoubleClickEvent;
            CDGV.DataError += DoNothing;
            CDGV.KeyDown += DGVKeyDownEvent;
            CDGV.DragDrop += OpenFileFromDragDrop;
            CDGV.DragEnter += DragEnterFileCheck;
            CDGV.ShowCellToolTips = true;
            CDGV.SelectionChanged += DGV_SelectionChanged;
            CDGV.CellClick += DGV_CellClick;
        }

        /// <summary>
        /// Roots are deleted from last to first because each DeleteThis call removes its row from
        /// M_Roots. A tab with no roots is deleted itself, while a non-MyGOOSE tab that loses its
        /// last root here is already deleted inside DeleteThis.
        /// </summary>
        private void DeleteAll(object sender, EventArgs e)
        {
            EditedSinceLastSave = true;
            toolStripStatusLabel1.Text = "";
            CustomTabPage tab = (CustomTabPage)RENRILIOTabControl.SelectedTab;
            CustomDataGridView DGV = tab.M_DataGridView;
            if (DGV.M_Roots.Count > 0)
            {
                for (int i = DGV.M_Roots.Count - 1; i >= 0; i--)
                {
                    CustomDataGridViewRow row = DGV.M_Roots[i];
                    DeleteThis(DGV, row);
                }
            }
            else
            {
                DeleteTab(tab);
            }
        }

        /// <summary>
        /// Disposes all descendants depth first. It does not take them out of the grid, so callers
        /// collapse the row first.
        /// </summary>
        private void DeleteChildRows(CustomDataGridViewRow row)
        {
            foreach (CustomDataGridViewRow childRow in row.M_Children)
            {
                if (childRow.M_Children != null)
                    DeleteChildRows(childRow);
                childRow.Dispose();
            }
        }

        /// <summary>
        /// Several selected cells can belong to one root row, so the same root can reach the
        /// overload more than once. Its Contains check makes later calls do nothing. Selected child
        /// rows are ignored, and only whole roots are deleted.
        /// </summary>
        private void DeleteThis(object sender, EventArgs e)
        {
            CustomTabPage tab = (CustomTabPage)RENRILIOTabControl.SelectedTab;
            CustomDataGridView DGV = tab.M_DataGridView;
            foreach (DataGridViewCell dgvCell in DGV.SelectedCells)
            {
                CustomDataGridViewRow row = (CustomDataGridViewRow)dgvCell.OwningRow;
                if (row.M_IsRoot)
                {
                    DeleteThis(DGV, row);
                }
            }
        }

        /// <summary>
        /// Steps run in order. The hash entry is dropped and the root's single and multi mappings
        /// are freed, so no channel keeps pointing at a deleted row. The root is then removed from
        /// the search results and collapsed, so its child rows leave the grid and row.Index points
        /// at the root itself. The descendants are then disposed, and the root is removed and
        /// disposed. If the lock cannot be had within the timeout, nothing changes.
        /// </summary>
        private void DeleteThis(CustomDataGridView DGV, CustomDataGridViewRow row)
        {
            EditedSinceLastSave = true;
            toolStripStatusLabel1.Text = "";
            if (!Lock(500))
            {
                MessageBox.Show("Cannot Delete at this time.  The List is busy.", "List Locked.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (DGV.Rows.Count > 0)
            {
                // A root already deleted (another selected cell of its row) is left alone.
                if (row.M_IsRoot && DGV.M_Roots.Contains(row))
                {
                    IECGOOSE row_IECGOOSE = (IECGOOSE)row.Tag;
                    DGV.m_HashTable.Remove(row_IECGOOSE.GetHash());
                    ResetBinaryInputMapping(row);
                    ResetBinaryOutputMapping(row);
                    m_SearchResults.Remove(row);
                    CollapseAll(row);
                    DeleteChildRows(row);
                    DGV.M_Roots.Remove(row);
                    DGV.Rows.RemoveAt(row.Index);
                    row.Dispose();
                    
                    // With no roots left, the MyGOOSE tab is kept with its hash table cleared, and
                    // any other tab is deleted.
                    if (DGV.M_Roots.Count == 0)
                    {
                        if (((CustomTabPage)DGV.Parent).Name == MYGOOSETabName)
                        {
                            DGV.m_HashTable.Clear();
                        }
                        else
                        {
                            DeleteTab((CustomTabPage)DGV.Parent);
                        }
                    }
                }
            }
            UnLock();
        }

        private void DeleteTabOnClick(object sender, EventArgs e)
        {
            DeleteTab((CustomTabPage)RENRILIOTabControl.SelectedTab);
        }

        /// <summary>
        /// The MyGOOSE tab is never disposed. During capture only the FILTER tab can go. Whenever
        /// the lock is taken, it is released after the check.
        /// </summary>
        private void DeleteTab(CustomTabPage tab)
        {
            if (!Lock(500))
            {
                MessageBox.Show("Cannot Delete Tab at this time.  The List is busy.", "List Locked.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!GBLCAPTUREFLAG || tab.Name == FILTER_TAB_NAME)
            {
                EditedSinceLastSave = true;
                toolStripStatusLabel1.Text = "";

                if (tab.Name != MYGOOSETabName)
                {
                    tab.M_DataGridView.Dispose();
                    tab.Dispose();
                }
            }
            UnLock();
        }

        private void DoNothing(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Do nothing, just so the invalid entry doesn't show up in the cell.
        }

        /// <summary>
        /// On the MyGOOSE tab, the cell is emptied when editing starts. CellEndEdit later writes
        /// back the stored value when nothing valid was chosen.
        /// </summary>
        private void CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (RENRILIOTabControl.SelectedTab == (CustomTabPage)RENRILIOTabControl.TabPages[MYGOOSETabName])
            {
                DataGridViewCell cell = ((CustomTabPage)RENRILIOTabControl.SelectedTab).M_DataGridView.CurrentCell;
                cell.Value = null;
            }
        }

        /// <summary>
        /// Only data member rows are handled. A boolean combo changes channel mappings, a timestamp
        /// combo stores its selection, and any other cell stores its text. The edited cell is read
        /// from the selected tab's current cell rather than from the event's indexes.
        /// </summary>
        private void CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            EditedSinceLastSave = true;
            toolStripStatusLabel1.Text = "";
            CustomDataGridViewRow rootRow = ((CustomDataGridViewRow)((CustomTabPage)RENRILIOTabControl.SelectedTab).M_DataGridView.Rows[e.RowIndex]).M_Root;
            DataGridViewComboBoxCell comboBoxCell;
            DataGridViewTextBoxCell dataValueCell;
            IECGOOSE rootIECGOOSE = (IECGOOSE)rootRow.Tag;
            object rowObject = ((CustomTabPage)RENRILIOTabControl.SelectedTab).M_DataGridView.CurrentRow.Tag;
            if (rowObject.GetType() == typeof(IECGOOSEDataMember))
            {
                IECGOOSEDataMember gooseBIT = (IECGOOSEDataMember)rowObject;
                DataGridViewCell currentCell = ((CustomTabPage)RENRILIOTabControl.SelectedTab).M_DataGridView.CurrentCell;
                if (gooseBIT.M_EnumDataType == (int)InstrumentBase.smvEDataType.BOOLEAN && currentCell.GetType() == typeof(DataGridViewComboBoxCell))
                {
                    comboBoxCell = (DataGridViewComboBoxCell)currentCell;
                    if (comboBoxCell.Value != null)
                    {
                        string cellValue = comboBoxCell.Value.ToString();
                        if (cellValue.Contains(currSingleMapper))
                        {   //**BIN-----------------------------------------------------
                            // The channel index is what is left after removing the prefix, so the
                            // prefix followed by 3 gives BINMappingArray[3].
                            int BINNum = Convert.ToInt32(cellValue.Replace(currSingleMapper, ""));
                            // A free channel: the bit's own earlier mapping is released first so
                            // its old channel is freed. The bit is then mapped, and the opposite
                            // column is locked for the whole GOOSE.
                            if (BINMappingArray[BINNum] == null)//Not Mapped-Free to use
                            {
                                if (gooseBIT.M_UserInputValue != null)
                                {
                                    unmapGOOSEBIT(gooseBIT, rootRow, comboBoxCell);
                                }
                                mapBIN(gooseBIT, cellValue, rootRow, BINNum);
                                disableOtherColumnInputs(rootRow, comboBoxCell.OwningColumn.Index, rootIECGOOSE);
                            }
                            else//BIN Mapped-BIN is being remapped from different GOOSE
                            {
                                // Choosing the bit's current channel again does nothing. On OK,
                                // the bit's own mapping is released, the other GOOSE's bit is
                                // cleared by unmapBIN, and the channel passes to this root. On
                                // Cancel, nothing changes and the cell is reset below.
                                if (cellValue != gooseBIT.M_UserInputValue)
                                {
                                    DialogResult ask = MessageBox.Show("This " + currSingleMapper + "was already mapped to the GOOSE " + ((IECGOOSE)BINMappingArray[BINNum].Tag).M_CBFULLNAME.M_Value + ".  Do you want to swap the existing mapping with the new mapping?",
                                                                                                currSingleMapper + "Mapping Conflict", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                                    if (ask == DialogResult.OK)
                                    {
                                        if (gooseBIT.M_UserInputValue != null)
                                        {
                                            unmapGOOSEBIT(gooseBIT, rootRow, comboBoxCell);
                                        }
                                        unmapBIN(cellValue, BINNum);
                                        mapBIN(gooseBIT, cellValue, rootRow, BINNum);
                                        disableOtherColumnInputs(rootRow, comboBoxCell.OwningColumn.Index, rootIECGOOSE);
                                    }
                                }
                            }
                        }
                        else if (cellValue.Contains(currMultiMapper))
                        {   //**BOUT----------------------------------------------------
                            int BOUTNum = Convert.ToInt32(cellValue.Replace(currMultiMapper, ""));
                            // Multi-mapper channels can be shared, so a taken channel only lists
                            // its current roots and asks before appending this one.
                            if (BOUTMappingLists[BOUTNum].Count == 0)
                            {
                                if (gooseBIT.M_UserInputValue != null)
                                {
                                    unmapGOOSEBIT(gooseBIT, rootRow, comboBoxCell);
                                }
                                mapBOUT(gooseBIT, cellValue, rootRow, BOUTNum);
                                disableOtherColumnInputs(rootRow, comboBoxCell.OwningColumn.Index, rootIECGOOSE);
                            }
                            else
                            {
                                if (cellValue != gooseBIT.M_UserInputValue)
                                {
                                    string mappedGooseNames = "\n";
                                    foreach (CustomDataGridViewRow mappedRoot in BOUTMappingLists[BOUTNum])
                                    {
                                        mappedGooseNames += "\n" + ((IECGOOSE)mappedRoot.Tag).M_CBFULLNAME.M_Value;
                                    }
                                    DialogResult ask = MessageBox.Show("This " + currMultiMapper + "was already mapped to the GOOSE(s):" + mappedGooseNames + ".\n\nDo you want to map this " + currMultiMapper + "to this BIT anyway?",
                                                                        "Multiple " + currMultiMapper + "Mappings", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                                    if (ask == DialogResult.OK)
                                    {
                                        if (gooseBIT.M_UserInputValue != null)
                                        {
                                            unmapGOOSEBIT(gooseBIT, rootRow, comboBoxCell);
                                        }
                                        mapBOUT(gooseBIT, cellValue, rootRow, BOUTNum);
                                        disableOtherColumnInputs(rootRow, comboBoxCell.OwningColumn.Index, rootIECGOOSE);
                                    }
                                }
                            }
                        }
                        else if (cellValue.Contains(NO_MAPPING))
                        {
                            if (gooseBIT.M_UserInputValue != null)
                            {
                                unmapGOOSEBIT(gooseBIT, rootRow, comboBoxCell);
                            }
                            enableColumnsIfGOOSEIsUnmapped(rootRow);
                        }
                    }
                    // The cell is always rewritten from the model, so a cancelled dialog or an
                    // unmatched value shows the stored mapping or NO_MAPPING.
                    if (gooseBIT.M_UserInputValue != null)
                    {
                        comboBoxCell.Value = gooseBIT.M_UserInputValue;
                    }
                    else
                    {
                        comboBoxCell.Value = NO_MAPPING;
                    }
                    UpdateRootRowFromGOOSE(rootRow, rootRow.TabName);
                }
                else if(gooseBIT.M_EnumDataType == (int)InstrumentBase.smvEDataType.TIME_STAMP && currentCell.GetType() == typeof(DataGridViewComboBoxCell))
                {
                    // An emptied timestamp combo keeps the stored mapping, or NO_MAPPING when none
                    // is held, so the model and the cell stay alike.
                    if (currentCell.Value == null)
                    {
                        if (gooseBIT.M_UserInputValue == null)
                            gooseBIT.M_UserInputValue = NO_MAPPING;
                        currentCell.Value = gooseBIT.M_UserInputValue;
                    }
                    else
                    {
                        gooseBIT.M_UserInputValue = currentCell.Value.ToString();
                    }
                    // Any timestamp edit clears the member's verified flag.
                    gooseBIT.M_IsVerified = false;
                }
                else
                {
                    // Any cell that is not a boolean or timestamp combo is taken to be a text box
                    // cell. The member stores the text as entered and loses its verified flag.
                    dataValueCell = (DataGridViewTextBoxCell)((CustomTabPage)RENRILIOTabControl.SelectedTab).M_DataGridView.CurrentCell;
                    if (dataValueCell.Value != null)//if no value entered, don't enter exception handling
                    {
                        try
                        {
                            gooseBIT.M_UserInputValue = dataValueCell.Value.ToString();
                            gooseBIT.M_IsVerified = false;
                        }
                        catch (FormatException)
                        {
                            Console.WriteLine("Invalid format");
                        }
                        catch (OverflowException)
                        {
                            Console.WriteLine("Information too long");
                        }
                        catch (InvalidCastException)
                        {
                            Console.WriteLine("Invalid cast in edit datamem");
                        }
                    }
                    ((CustomTabPage)RENRILIOTabControl.SelectedTab).M_DataGridView.CurrentCell.Value = gooseBIT.M_Name + ": " + gooseBIT.M_UserInputValue;
                }
            }
        }

        /// <summary>
        /// Commits a pending cell edit, so CellEndEdit runs before ExpandCollapse adds or removes
        /// rows beneath it.
        /// </summary>
        private void EndEditIfEditing()
        {
            if (RENRILIOTabControl.SelectedTab != null)
            {
                CustomTabPage selectedTab = (CustomTabPage)RENRILIOTabControl.SelectedTab;
                CustomDataGridView selectedCDGV = selectedTab.M_DataGridView;
                if (selectedCDGV.CurrentCell != null)
                {
                    if (selectedCDGV.CurrentCell.IsInEditMode)
                    {
                        selectedCDGV.EndEdit();
                    }
                }
            }
        }

        /// <summary>
        /// Any bit that still holds a value leaves everything unchanged. Otherwise columns 1 and 2
        /// of every bit row and column 2 of every UTC row become editable, and M_isPublisher goes
        /// back to null, meaning neither side is chosen.
        /// </summary>
        private void enableColumnsIfGOOSEIsUnmapped(CustomDataGridViewRow rootRow)
        {
            IECGOOSE rootGoose = (IECGOOSE)rootRow.Tag;
            bool gooseUnmapped = true;
            foreach (CustomDataGridViewRow bitRow in rootRow.M_BitRows)
            {
                if (((IECGOOSEDataMember)bitRow.Tag).M_UserInputValue != null)
                {
                    gooseUnmapped = false;
                    break;
                }
            }
            if (gooseUnmapped)
            {
                foreach (CustomDataGridViewRow bitRow in rootRow.M_BitRows)
                {
                    // A row hidden by a collapse is added to the grid for the change and removed
                    // again, so the grid's rows are the same afterwards.
                    bool inGrid = bitRow.DataGridView != null;
                    if (!inGrid)
                    { rootRow.DataGridView.Rows.Add(bitRow); }
                    bitRow.Cells[2].ReadOnly = false;
                    bitRow.Cells[1].ReadOnly = false;
                    if (!inGrid)
                    { rootRow.DataGridView.Rows.Remove(bitRow); }
                }
                foreach (CustomDataGridViewRow utcRow in rootRow.M_UTCRows)
                {
                    bool inGrid = utcRow.DataGridView != null;
                    if (!inGrid)
                    { rootRow.DataGridView.Rows.Add(utcRow); }
                    utcRow.Cells[2].ReadOnly = false;
                    if (!inGrid)
                    { rootRow.DataGridView.Rows.Remove(utcRow); }
                }
                rootGoose.M_isPublisher = null;
            }
        }

        /// <summary>
        /// Column 1 sets M_isPublisher to false, locks column 2 on all bit and UTC rows, and sets
        /// every UTC member to NO_MAPPING. Column 2 sets it to true and locks column 1 on bit rows
        /// only. Any other column index changes nothing.
        /// </summary>
        private void disableOtherColumnInputs(CustomDataGridViewRow rootRow, int columnIndex, IECGOOSE rootGoose)
        {
            if (columnIndex == 1)
            {
                foreach (CustomDataGridViewRow bitRow in rootRow.M_BitRows)
                {
                    bool inGrid = bitRow.DataGridView != null;
                    if (!inGrid)
                    { rootRow.DataGridView.Rows.Add(bitRow); }
                    bitRow.Cells[2].ReadOnly = true;
                    if (!inGrid)
                    { rootRow.DataGridView.Rows.Remove(bitRow); }
                }
                foreach (CustomDataGridViewRow utcRow in rootRow.M_UTCRows)
                {
                    bool inGrid = utcRow.DataGridView != null;
                    if (!inGrid)
                    { rootRow.DataGridView.Rows.Add(utcRow); }
                    utcRow.Cells[2].ReadOnly = true;
                    utcRow.Cells[2].Value = NO_MAPPING;
                    ((IECGOOSEDataMember)utcRow.Tag).M_UserInputValue = NO_MAPPING;
                    if (!inGrid)
                    { rootRow.DataGridView.Rows.Remove(utcRow); }
                }
                rootGoose.M_isPublisher = false;
            }
            else if (columnIndex == 2)
            {
                foreach (CustomDataGridViewRow bitRow in rootRow.M_BitRows)
                {
                    bool inGrid = bitRow.DataGridView != null;
                    if (!inGrid)
                    { rootRow.DataGridView.Rows.Add(bitRow); }
                    bitRow.Cells[1].ReadOnly = true;
                    if (!inGrid)
                    { rootRow.DataGridView.Rows.Remove(bitRow); }
                }
                rootGoose.M_isPublisher = true;
            }
        }

        /// <summary>
        /// Finds the owning root's bit whose value equals cellValue, clears it, and writes
        /// NO_MAPPING into column 2 when that GOOSE is marked publisher, otherwise into column 1.
        /// The slot itself is not cleared, because the caller's mapBIN overwrites it next. If no
        /// bit matches, only the owner's summary is refreshed.
        /// </summary>
        private void unmapBIN(string cellValue, int BINNum)
        {
            int columnToBeWriteEnabled = 1;
            CustomDataGridViewRow rowToUnmap = BINMappingArray[BINNum];
            for (int gooseRow = 0; gooseRow < rowToUnmap.M_BitRows.Count; gooseRow++)
            {
                if (((IECGOOSEDataMember)rowToUnmap.M_BitRows[gooseRow].Tag).M_UserInputValue == cellValue)
                {
                    ((IECGOOSEDataMember)rowToUnmap.M_BitRows[gooseRow].Tag).M_UserInputValue = null;
                    if (((IECGOOSE)rowToUnmap.Tag).M_isPublisher == true)
                    {
                        columnToBeWriteEnabled = 2;
                    }
                    else if (((IECGOOSE)rowToUnmap.Tag).M_isPublisher == false)
                    {
                        columnToBeWriteEnabled = 1;
                    }
                    BINMappingArray[BINNum].M_BitRows[gooseRow].Cells[columnToBeWriteEnabled].Value = NO_MAPPING; ;
                    enableColumnsIfGOOSEIsUnmapped(rowToUnmap);
                    break;
                }
            }
            UpdateRootRowFromGOOSE(BINMappingArray[BINNum], BINMappingArray[BINNum].TabName);
        }

        /// <summary>
        /// List.Remove drops a single entry, matching one mapped bit.
        /// </summary>
        private void unmapBOUT(CustomDataGridViewRow rootRow, int BOUTNum)
        {
            BOUTMappingLists[BOUTNum].Remove(rootRow);
        }

        /// <summary>
        /// Appends without a duplicate check, so each mapped bit adds one entry for its root.
        /// </summary>
        private void mapBOUT(IECGOOSEDataMember gooseBIT, string cellValue, CustomDataGridViewRow rootRow, int BOUTNum)
        {
            BOUTMappingLists[BOUTNum].Add(rootRow);
            gooseBIT.M_UserInputValue = cellValue;
        }

        /// <summary>
        /// Overwrites the slot, so any earlier owner must already have been released by unmapBIN or
        /// unmapGOOSEBIT.
        /// </summary>
        private void mapBIN(IECGOOSEDataMember gooseBIT, string cellValue, CustomDataGridViewRow rootRow, int BINNum)
        {
            BINMappingArray[BINNum] = rootRow;
            gooseBIT.M_UserInputValue = cellValue;
        }

        /// <summary>
        /// Callers check that the value is not null first. The bit's channel is freed by clearing
        /// its slot or removing one list entry. A value with neither prefix, such as NO_MAPPING, is
        /// just cleared.
        /// </summary>
        private void unmapGOOSEBIT(IECGOOSEDataMember gooseBIT, CustomDataGridViewRow rootRow, DataGridViewComboBoxCell currentComboBoxCell)
        {
            if (gooseBIT.M_UserInputValue.Contains(currMultiMapper))
            {
                int BOUTNum = Convert.ToInt32(gooseBIT.M_UserInputValue.Replace(currMultiMapper, ""));
                BOUTMappingLists[BOUTNum].Remove(rootRow);
            }
            else if (gooseBIT.M_UserInputValue.Contains(currSingleMapper))
            {
                int BINNum = Convert.ToInt32(gooseBIT.M_UserInputValue.Replace(currSingleMapper, ""));
                BINMappingArray[BINNum] = null;
            }
            gooseBIT.M_UserInputValue = null;
        }

        /// <summary>
        /// Rebuilds a root row's text from its GOOSE. The title depends on the data source and the
        /// tab, and it turns green only when both the name and the MAC are verified. On the MyGOOSE
        /// tab, bit mappings go to column 2 when M_isPublisher is true and to column 1 otherwise,
        /// null included. Column 3 shows the test attribute and the verified and unverified counts.
        /// </summary>
        private void UpdateRootRowFromGOOSE(CustomDataGridViewRow rootRow, string TabName)
        {
            IECGOOSE rootIECGOOSE = (IECGOOSE)rootRow.Tag;
            treeCell rootTreeCell = (treeCell)rootRow.Cells[0];
            DataGridViewCell dataBinMappingCell = rootRow.Cells[1];
            DataGridViewCell dataBoutMappingCell = rootRow.Cells[2];
            dataBinMappingCell.Value = null;
            dataBoutMappingCell.Value = null;

            rootTreeCell.Value = null;
                            // The compare title leaves the foreground color as it already was.
                            if (rootIECGOOSE.M_dataSource == COMPAREString)
                                rootTreeCell.Value = "GOOSE COMPARE";
                            else
                            {
                                if (TabName == COMPAREString)
                                    rootTreeCell.Value = string.Format("{0}[{1}][{2}]", rootIECGOOSE.m_ExtraInfo, rootIECGOOSE.M_CBFULLNAME.M_Value, rootIECGOOSE.M_GOOSEMAC.M_Value);
                                else
                                    rootTreeCell.Value = string.Format("IEC GOOSE[{0}][{1}]", rootIECGOOSE.M_CBFULLNAME.M_Value, rootIECGOOSE.M_GOOSEMAC.M_Value);
                                
                                if(rootIECGOOSE.M_CBFULLNAME.M_isVerified && rootIECGOOSE.M_GOOSEMAC.M_isVerified)
                                    rootTreeCell.Style.ForeColor = System.Drawing.Color.Green;
                                else
                                    rootTreeCell.Style.ForeColor = System.Drawing.Color.Black;

                if (TabName == MYGOOSETabName)
                {
                    DataGridViewCell dataCell = rootRow.Cells[3];
                    string rootBinMappingString = "";
                    string rootBoutMappingString = "";
                    string rootBinMappingStringBOP = "";
                    string rootBoutMappingStringBOP = "";
                    foreach (CustomDataGridViewRow bitRow in rootRow.M_BitRows)
                    {
                        IECGOOSEDataMember gooseBit = (IECGOOSEDataMember)bitRow.Tag;
                        if (gooseBit.M_UserInputValue != null)
                        {
                            if (rootIECGOOSE.M_isPublisher == true)
                            {

                                if (gooseBit.M_UserInputValue.Contains("BIN"))
                                {
                                    rootBinMappingStringBOP += gooseBit.M_UserInputValue;
                                }
                                else if (gooseBit.M_UserInputValue.Contains("BOUT"))
                                {
                                    rootBoutMappingStringBOP += gooseBit.M_UserInputValue;
                                }
                            }
                            else
                            {
                                if (gooseBit.M_UserInputValue.Contains("BIN"))
                                {
                                    rootBinMappingString += gooseBit.M_UserInputValue;
                                }
                                else if (gooseBit.M_UserInputValue.Contains("BOUT"))
                                {
                                    rootBoutMappingString += gooseBit.M_UserInputValue;
                                }
                            }
                        }
                    }
                    // Values are joined with no separator and each prefix becomes a comma. For
                    // example, two bits valued "BIN 3" and "BIN 7" give "BIN 3BIN 7", then ",3,7",
                    // then "3,7" after trimming, and finally " BIN 3,7".
                    rootBinMappingString = rootBinMappingString.Replace("BIN ", ",");
                    rootBoutMappingString = rootBoutMappingString.Replace("BOUT ", ",");
                    rootBinMappingStringBOP = rootBinMappingStringBOP.Replace("BIN ", ",");
                    rootBoutMappingStringBOP = rootBoutMappingStringBOP.Replace("BOUT ", ",");

                    rootBinMappingString = rootBinMappingString.TrimStart(',');
                    rootBoutMappingString = rootBoutMappingString.TrimStart(',');
                    rootBinMappingStringBOP = rootBinMappingStringBOP.TrimStart(',');
                    rootBoutMappingStringBOP = rootBoutMappingStringBOP.TrimStart(',');

                    // A prefix is added back only when some value exists, so an unmapped side
                    // leaves its cell empty.
                    if (rootBinMappingString != "")
                    {
                        rootBinMappingString = rootBinMappingString.Insert(0, " BIN ");
                    }
                    if (rootBoutMappingString != "")
                    {
                        rootBoutMappingString = rootBoutMappingString.Insert(0, " BOUT ");
                    }
                    if (rootBinMappingStringBOP != "")
                    {
                        rootBinMappingStringBOP = rootBinMappingStringBOP.Insert(0, " BIN ");
                    }
                    if (rootBoutMappingStringBOP != "")
                    {
                        rootBoutMappingStringBOP = rootBoutMappingStringBOP.Insert(0, " BOUT ");
                    }

                    dataBinMappingCell.Value = rootBinMappingString + rootBoutMappingString;
                    dataBoutMappingCell.Value = rootBinMappingStringBOP + rootBoutMappingStringBOP;
                    int numVerifiedTests = 0;
                    int numTestsNotVerified = 0;
                    rootIECGOOSE.CheckAllQualityTest(ref numVerifiedTests, ref numTestsNotVerified);
                    dataCell.Value = string.Format("Attr:({0}) DS:(T:{1} F:{2})", rootIECGOOSE.M_Test.M_Value, numVerifiedTests, numTestsNotVerified);
                    }
                    }
                }

        /// <summary>
        /// Starts editing the current cell. On the MyGOOSE tab this goes through CellBeginEdit,
        /// which empties the cell.
        /// </summary>
        private void EditOnClick(object sender, EventArgs e)
        {
            ((CustomTabPage)RENRILIOTabControl.SelectedTab).M_DataGridView.BeginEdit(false);
        }

        /// <summary>
        /// Only data member rows take comments. The modal dialog opens with the existing comment,
        /// and whatever it returns replaces that comment before the row is redrawn.
        /// </summary>
        private void AddUserCommentToDataSet(object sender, EventArgs e)
        {
            CustomTabPage tab = (CustomTabPage)RENRILIOTabControl.SelectedTab;
            CustomDataGridView DGV = tab.M_DataGridView;
            CustomDataGridViewRow currentRow = (CustomDataGridViewRow)DGV.CurrentRow;
            if (currentRow.Tag.GetType() == typeof(IECGOOSEDataMember))
            {
                IECGOOSEDataMember currentIECGOOSEDataMember = (IECGOOSEDataMember)currentRow.Tag;
                TextBoxForm textBox = new TextBoxForm(this, (currentIECGOOSEDataMember).M_UserComment);
                textBox.Text = "Enter a comment:";
                textBox.ShowDialog();
                currentIECGOOSEDataMember.M_UserComment = textBox.GetReturnText();
                DGV.InvalidateRow(currentRow.Index);
                DGV.Update();
                EditedSinceLastSave = true;
            }
        }

        /// <summary>
        /// Acts only on button cells, whose row Tag must implement IUserEditableTest. The state
        /// cycles by the button's text: "False" becomes null, "True" becomes false, and any other
        /// text becomes true. The root summary is refreshed even when the test cannot be set.
        /// </summary>
        private void EditTestCell(object sender, DataGridViewCellEventArgs e)
        {
            if (sender is CustomDataGridView)
            {
                CustomDataGridView thisDGV = sender as CustomDataGridView;
                CustomDataGridViewRow thisRow = (CustomDataGridViewRow)thisDGV.Rows[e.RowIndex];
                if ((thisRow.Cells[e.ColumnIndex] is DataGridViewButtonCell))
                {
                    DataGridViewButtonCell thisButtonCell = thisRow.Cells[e.ColumnIndex] as DataGridViewButtonCell;
                    IUserEditableTest thisTest = (IUserEditableTest)thisButtonCell.OwningRow.Tag;
                    if (thisTest.CanSetTestState)
                    {
                        EditedSinceLastSave = true;
                        bool? newState = null;
                        if (thisButtonCell.Value.ToString() == false.ToString())
                            newState = null;
                        else if (thisButtonCell.Value.ToString() == true.ToString())
                            newState = false;
                        else
                            newState = true;
                        thisTest.SetUserTestState(newState);
                        SetTestButtonText(newState, thisButtonCell);
                    }
                    UpdateRootRowFromGOOSE(thisRow.M_Root, thisRow.TabName);
                    thisDGV.InvalidateRow(e.RowIndex);
                    thisDGV.Update();
                }
            }
        }

        /// <summary>
        /// The pending edit is committed first because the rows below are about to move. Rows
        /// without children are ignored.
        /// </summary>
        private void ExpandCollapse(CustomDataGridViewRow selectedRow)
        {
            EndEditIfEditing();

            if (selectedRow.M_Children != null)
            {
                if (selectedRow.M_IsExpanded) { Collapse(selectedRow); }
                else                          { Expand(selectedRow);   }
            }
        }

        /// <summary>
        /// Rows are inserted before the flag is set. A child's own M_IsExpanded flag decides
        /// whether its descendants come back as well.
        /// </summary>
        private void Expand(CustomDataGridViewRow selectedRow)
        {
            InsertRows(selectedRow);
            selectedRow.M_IsExpanded = true;
            treeCell expandCell = (treeCell)selectedRow.Cells[0];
            if (expandCell.m_ImageName == null || expandCell.m_ImageName == TreeViewMinusImage || expandCell.m_ImageName == TreeViewPlusImage)
                expandCell.m_ImageName = TreeViewMinusImage;
            selectedRow.DataGridView.InvalidateCell(expandCell);
        }

        /// <summary>
        /// Removes the counted rows one at a time from just below the row, and each removal shifts
        /// the next one up. For example, 3 shown children, one of them expanded with 2 shown, gives
        /// 5 removals. The children's flags are kept, so expanding again restores the same tree.
        /// </summary>
        private void Collapse(CustomDataGridViewRow selectedRow)
        {
            int count = CountExpandedRows(selectedRow, 0);

            for (int rowNum = 0; rowNum < count; rowNum++)
            {
                selectedRow.DataGridView.Rows.RemoveAt(selectedRow.Index + 1);
            }
            selectedRow.M_IsExpanded = false;

            treeCell expandCell = (treeCell)selectedRow.Cells[0];
            if (expandCell.m_ImageName == null || expandCell.m_ImageName == TreeViewMinusImage || expandCell.m_ImageName == TreeViewPlusImage)
                expandCell.m_ImageName = TreeViewPlusImage;
            selectedRow.DataGridView.InvalidateCell(expandCell);
        }

        /// <summary>
        /// Counts shown descendants, passing the running total through the recursion. Descendants
        /// of an expanded child are counted before the child itself.
        /// </summary>
        private int CountExpandedRows(CustomDataGridViewRow row, int count)
        {
            foreach (CustomDataGridViewRow childRow in row.M_Children)
            {
                if (childRow.M_Children != null && childRow.M_IsExpanded)
                {
                    count = CountExpandedRows(childRow, count);
                }
                if (childRow.M_bShowMe)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Children are inserted last to first at row.Index + 1, so they end up in their stored
        /// order. An expanded child's rows are inserted right after it. For example, children A and
        /// B with B expanded over B1: B goes in, then B1 below B, then A above B, giving A, B, B1.
        /// </summary>
        private void InsertRows(CustomDataGridViewRow row)
        {
            for (int childNum = row.M_Children.Count - 1; childNum >= 0 ; childNum--)
            {
                if (row.M_Children[childNum].M_bShowMe)
                {
                    row.DataGridView.Rows.Insert(row.Index + 1, row.M_Children[childNum]);
                    if (row.M_Children[childNum].M_Children != null && row.M_Children[childNum].M_IsExpanded)
                    {
                        InsertRows(row.M_Children[childNum]);
                    }
                }
            }
        }

        /// <summary>
        /// Negative indexes come from header clicks and are ignored. The row is taken from the
        /// selected tab's grid.
        /// </summary>
        private void ExpandCollapseEvent(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                CustomDataGridViewRow selectedRow = (CustomDataGridViewRow)
                    ((CustomTabPage)RENRILIOTabControl.SelectedTab).M_DataGridView[e.ColumnIndex, e.RowIndex].OwningRow;
                ExpandCollapse(selectedRow);
            }
        }

        /// <summary>
        /// Wired to every grid's CellDoubleClick by SetDGVItems, and it behaves like
        /// ExpandCollapseEvent.
        /// </summary>
        private void ExpandCollapseDoubleClickEvent(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                CustomDataGridViewRow selectedRow = (CustomDataGridViewRow)
                    ((CustomTabPage)RENRILIOTabControl.SelectedTab).M_DataGridView[e.ColumnIndex, e.RowIndex].OwningRow;
                ExpandCollapse(selectedRow);
            }
        }

        /// <summary>
        /// Acts only on the selected tab's roots.
        /// </summary>
        private void CollapseAllEvent(object sender, EventArgs e)
        {
            foreach (CustomDataGridViewRow rootRow in ((CustomTabPage)RENRILIOTabControl.SelectedTab).M_DataGridView.M_Roots)
            {
                CollapseAll(rootRow);
            }
        }

        /// <summary>
        /// Descendants are collapsed depth first, so when this row collapses, only its direct shown
        /// children are left to remove. Rows that are not expanded are skipped, along with anything
        /// beneath them.
        /// </summary>
        private void CollapseAll(CustomDataGridViewRow row)
        {
            if (row.M_Children != null && row.M_IsExpanded)
            {
                foreach (CustomDataGridViewRow childRow in row.M_Children)
                {
                    CollapseAll(childRow);
                }
                ExpandCollapse(row);
            }
        }
        #endregion
    }
}
