/*
 * Checks each job of the main window in turn: opening, SCL import, copying to MyGOOSE, bit
 * mapping, the test flag, resets, delete, expand and collapse, merge and compare, and saving and
 * reopening a session. Every test builds a fresh form with Core.NewForm, acts through the form's
 * own handlers by name, and closes the form in a finally block. The private fields the jobs keep
 * in step are read with Core.Get: BINMappingArray holds one row per binary input and
 * BOUTMappingLists a list of rows per binary output. DialogAnswerer answers any message box shown
 * inside its using block and records the caption.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RENRILIO;
using Xunit;
using R = RENRILIO.RENRILIO;

namespace RenrilioCoreTests
{
    /// <summary>
    /// One test per job of the main window, driven through the form's own handlers.
    /// </summary>
    public class FormJobsTests
    {
        /// <summary>
        /// Reads the IECGOOSE that a root row carries in its Tag; a root holding anything else
        /// throws InvalidCastException.
        /// </summary>
        private static IECGOOSE Goose(CustomDataGridViewRow root)
        {
            return (IECGOOSE)root.Tag;
        }

        [Fact]
        public void MainWindow_Opens_WithMyGOOSETabTitleAndTreeImages()
        {
            Ui.Run(() =>
            {
                R form = Core.NewForm();
                try
                {
                    // Core.NewForm returns a form that is already shown, and MyGOOSE is the tab
                    // selected at start.
                    Assert.True(form.Visible);
                    Assert.Equal(R.MYGOOSETabName, Core.Tabs(form).SelectedTab.Name);
                    Assert.Equal(form.TestSet.TitleText, form.Text);
                    // Each image key the tree uses must be in the shared image list; the key is
                    // passed as the failure message, so a missing one is named.
                    foreach (string key in new[] { R.TreeViewPlusImage, R.TreeViewMinusImage, R.SCLImage, R.MergedImage, R.CaptureImage, R.WarningImage, R.NotEqualImage })
                        Assert.True(R.RENRILIOImageList.Images.ContainsKey(key), key);
                    // With only MyGOOSE open there is nothing to merge, so the merge button starts
                    // hidden.
                    Assert.False(Core.Get<ToolStripButton>(form, "MergeButton").Visible);
                }
                finally { Core.Close(form); }
            });
        }

        [Fact]
        public void ImportSCL_AddsTabWithEachGOOSEAndItsDataSet()
        {
            Ui.Run(() =>
            {
                R form = Core.NewForm();
                try
                {
                    // Core.ImportScl loads the two-GOOSE SCD file and returns the tab it adds; the
                    // tab's Tag holds the source kind and its text ends in the file name.
                    CustomTabPage tab = Core.ImportScl(form);
                    Assert.Equal(R.SCLString, tab.Tag);
                    Assert.EndsWith("TwoGoose.scd", tab.Text);
                    Assert.Equal(2, tab.M_DataGridView.M_Roots.Count);

                    // Single both finds gcb1 and checks that only one root carries that name.
                    CustomDataGridViewRow root = tab.M_DataGridView.M_Roots.Single(r => Goose(r).M_CBNAME.M_Value == "gcb1");
                    IECGOOSE g = Goose(root);
                    Assert.Equal("IED1LD0/LLN0$GO$gcb1", g.M_CBFULLNAME.M_Value);
                    Assert.Equal("01-0C-CD-01-00-01", g.M_GOOSEMAC.M_Value);
                    // APPID and VLAN ID are checked only by their start, so any text after the
                    // number does not fail the test.
                    Assert.StartsWith("4097", g.M_APPID.M_Value);
                    Assert.StartsWith("100", g.M_VLANID.M_Value);
                    // The member types come out in the data set's order, and the test depends on
                    // that order.
                    Assert.Equal(new[] { IECGOOSEDataMember.BOOLEAN, IECGOOSEDataMember.BITSTRING, IECGOOSEDataMember.TIMESTAMP, IECGOOSEDataMember.BOOLEAN, IECGOOSEDataMember.DBPOS },
                                 g.M_DataSet.Select(m => m.M_EnumDataType).ToArray());
                    // Two BOOLs and the two halves of the double point can be mapped; the timestamp has its own row.
                    Assert.Equal(4, root.M_BitRows.Count);
                    // Only the one timestamp member gets a UTC row, so M_UTCRows holds a single
                    // entry.
                    Assert.Single(root.M_UTCRows);
                }
                finally { Core.Close(form); }
            });
        }

        [Fact]
        public void CopyToMyGOOSE_CopiesEachSelectedGOOSEOnce_SkipsDuplicatesAndNoDownload()
        {
            Ui.Run(() =>
            {
                R form = Core.NewForm();
                try
                {
                    CustomTabPage scl = Core.ImportScl(form);
                    CustomDataGridViewRow[] roots = scl.M_DataGridView.M_Roots.ToArray();
                    // The MyGOOSE grid is kept in a variable, so it can be checked after each copy
                    // without switching tabs.
                    CustomDataGridView myGrid = Core.MyGOOSE(form).M_DataGridView;

                    // Two cells of the first GOOSE copy it once.
                    scl.M_DataGridView.ClearSelection();
                    roots[0].Cells[0].Selected = true;
                    roots[0].Cells[1].Selected = true;
                    // Ctrl+G on the tab control copies the GOOSE of each selected cell. Two cells
                    // on one root still give one copy, so the handler counts roots, not cells.
                    Core.Call(form, "TabControlKeyDownEvent", Core.Tabs(form), new KeyEventArgs(Keys.Control | Keys.G));
                    Assert.Single(myGrid.M_Roots);
                    // The MyGOOSE root gets its own GOOSE object, while the copy keeps its source
                    // as SCL.
                    Assert.NotSame(Goose(roots[0]), Goose(myGrid.M_Roots[0]));
                    Assert.Equal(R.SCLString, Goose(myGrid.M_Roots[0]).M_dataSource);

                    // The same GOOSE again is a duplicate from the same source: not shown twice.
                    // The second one is marked not downloadable: not copied.
                    Goose(roots[1]).m_Status = GOOSE_STATUS_PERMISSION.NO_DL;
                    Core.CopyToMyGOOSE(form, roots);
                    Assert.Single(myGrid.M_Roots);

                    // Once the permission is back to OK, the same GOOSE is copied and a second
                    // root appears.
                    Goose(roots[1]).m_Status = GOOSE_STATUS_PERMISSION.OK;
                    Core.CopyToMyGOOSE(form, roots[1]);
                    Assert.Equal(2, myGrid.M_Roots.Count);
                }
                finally { Core.Close(form); }
            });
        }

        [Fact]
        public void MapBits_BINIsExclusive_BOUTIsShared_AndAColumnLocksTheOther()
        {
            Ui.Run(() =>
            {
                R form = Core.NewForm();
                try
                {
                    CustomDataGridView grid = Core.MyGOOSEWithTwoGOOSEs(form);
                    CustomDataGridViewRow r1 = grid.M_Roots[0], r2 = grid.M_Roots[1];
                    // The array is fetched once. The asserts below read it after each pick, so
                    // they only hold while the form keeps using this same array object.
                    CustomDataGridViewRow[] bins = Core.Get<CustomDataGridViewRow[]>(form, "BINMappingArray");

                    // Subscription column: BIN 3 to GOOSE 1. The publication column and the timestamp lock.
                    Core.Pick(form, r1.M_BitRows[0], 1, "BIN 3");
                    Assert.Same(r1, bins[3]);
                    Assert.Equal("BIN 3", Core.Member(r1.M_BitRows[0]).M_UserInputValue);
                    Assert.False(Goose(r1).M_isPublisher);
                    Assert.All(r1.M_BitRows, row => Assert.True(row.Cells[2].ReadOnly));
                    Assert.Equal(R.NO_MAPPING, Core.Member(r1.M_UTCRows[0]).M_UserInputValue);
                    // The root's summary cell lists the picks in this column with a leading space,
                    // such as " BIN 3".
                    Assert.Equal(" BIN 3", r1.Cells[1].Value);

                    // BIN 3 again for GOOSE 2: the swap is asked; Cancel keeps GOOSE 1, OK swaps.
                    using (DialogAnswerer answer = new DialogAnswerer(DialogResult.Cancel))
                    {
                        // BIN 3 is already held by r1, so this pick raises the Mapping Conflict
                        // box. Cancel leaves the slot with r1 and puts NO_MAPPING back in r2's
                        // cell.
                        Core.Pick(form, r2.M_BitRows[0], 1, "BIN 3");
                        Assert.Contains(answer.Captions, c => c.Contains("Mapping Conflict"));
                    }
                    Assert.Same(r1, bins[3]);
                    Assert.Null(Core.Member(r2.M_BitRows[0]).M_UserInputValue);
                    Assert.Equal(R.NO_MAPPING, r2.M_BitRows[0].Cells[1].Value);
                    using (DialogAnswerer answer = new DialogAnswerer(DialogResult.OK))
                    {
                        // OK moves the input to r2. r1 then has no mapping at all, so its
                        // publisher state goes back to null, meaning unmapped.
                        Core.Pick(form, r2.M_BitRows[0], 1, "BIN 3");
                    }
                    Assert.Same(r2, bins[3]);
                    Assert.Null(Core.Member(r1.M_BitRows[0]).M_UserInputValue);
                    Assert.Null(Goose(r1).M_isPublisher);

                    // Publication column: BOUT 5 may be shared after a confirmation.
                    Core.Pick(form, r1.M_BitRows[1], 2, "BOUT 5");
                    Assert.True(Goose(r1).M_isPublisher);
                    Assert.All(r1.M_BitRows, row => Assert.True(row.Cells[1].ReadOnly));
                    using (DialogAnswerer answer = new DialogAnswerer(DialogResult.OK))
                    {
                        // A second bit on the same output asks first, under a caption starting
                        // with "Multiple". After OK, the output's list holds both rows.
                        Core.Pick(form, r1.M_BitRows[2], 2, "BOUT 5");
                        Assert.Contains(answer.Captions, c => c.StartsWith("Multiple"));
                    }
                    Assert.Equal(2, Core.Get<System.Collections.Generic.List<CustomDataGridViewRow>[]>(form, "BOUTMappingLists")[5].Count);
                    // The summary cell shows the output once for each bit mapped to it: two bits
                    // on BOUT 5 give " BOUT 5,5".
                    Assert.Equal(" BOUT 5,5", r1.Cells[2].Value);

                    // A publisher's timestamp maps in the publication column.
                    Core.Pick(form, r1.M_UTCRows[0], 2, "BOUT 7");
                    Assert.Equal("BOUT 7", Core.Member(r1.M_UTCRows[0]).M_UserInputValue);
                    // Opening its combo and leaving without a choice keeps that mapping
                    Core.Pick(form, r1.M_UTCRows[0], 2, null);
                    Assert.Equal("BOUT 7", Core.Member(r1.M_UTCRows[0]).M_UserInputValue);
                }
                finally { Core.Close(form); }
            });
        }

        [Fact]
        public void TestFlag_StoresTheUserValueAndCyclesTheTestState()
        {
            Ui.Run(() =>
            {
                R form = Core.NewForm();
                try
                {
                    CustomDataGridView grid = Core.MyGOOSEWithTwoGOOSEs(form);
                    CustomDataGridViewRow root = grid.M_Roots[0];
                    // Member 1 is the 13-bit quality bitstring, and its own row is the one whose
                    // test cell gets clicked.
                    IECGOOSEDataMember quality = Goose(root).M_DataSet[1];
                    CustomDataGridViewRow row = quality.M_DGVRow;

                    // The test button cycles True, False, "--" (unchanged) and the root counts them.
                    DataGridViewCellEventArgs click = new DataGridViewCellEventArgs(3, row.Index);
                    Core.Call(form, "DGV_CellClick", grid, click);
                    Assert.Equal("True", row.Cells[3].Value);
                    // Setting the flag to True stores this 13-character bit value as the member's
                    // user value.
                    Assert.Equal("0000000000010", quality.M_UserInputValue);
                    // The root cell ends with the data set's count of True and False test flags.
                    // One True shows as T:1 F:0, and after the next click it shows T:0 F:1.
                    Assert.EndsWith("DS:(T:1 F:0)", (string)root.Cells[3].Value);
                    Core.Call(form, "DGV_CellClick", grid, click);
                    Assert.Equal("False", row.Cells[3].Value);
                    Assert.EndsWith("DS:(T:0 F:1)", (string)root.Cells[3].Value);
                    // The third click goes back to "--", which means unchanged, and the stored
                    // value is cleared to null; the cycle then starts again at True.
                    Core.Call(form, "DGV_CellClick", grid, click);
                    Assert.Equal("--", row.Cells[3].Value);
                    Assert.Null(quality.M_UserInputValue);
                }
                finally { Core.Close(form); }
            });
        }

        [Fact]
        public void ResetMappings_ReleaseTheTestSetSlots()
        {
            Ui.Run(() =>
            {
                R form = Core.NewForm();
                try
                {
                    CustomDataGridView grid = Core.MyGOOSEWithTwoGOOSEs(form);
                    CustomDataGridViewRow r1 = grid.M_Roots[0], r2 = grid.M_Roots[1];
                    CustomDataGridViewRow[] bins = Core.Get<CustomDataGridViewRow[]>(form, "BINMappingArray");
                    Core.Pick(form, r1.M_BitRows[0], 1, "BIN 3");
                    // Two inputs are taken for r1, so the reset has to free both slots, 3 and 4.
                    Core.Pick(form, r1.M_BitRows[1], 1, "BIN 4");

                    grid.ClearSelection();
                    r1.Cells[0].Selected = true;
                    // With only r1's root cell selected, the binary input reset clears all of r1's
                    // bit rows, sets r1 back to unmapped (null) and frees the slots.
                    Core.Call(form, "ResetBinaryInputMappingClick", null, EventArgs.Empty);
                    Assert.All(r1.M_BitRows, row => Assert.Null(Core.Member(row).M_UserInputValue));
                    Assert.Equal(R.NO_MAPPING, r1.M_BitRows[0].Cells[1].Value);
                    Assert.Null(Goose(r1).M_isPublisher);
                    Assert.Null(bins[3]);
                    Assert.Null(bins[4]);

                    // The freed input is taken by another GOOSE without a conflict question.
                    using (DialogAnswerer answer = new DialogAnswerer())
                    {
                        Core.Pick(form, r2.M_BitRows[0], 1, "BIN 3");
                        Assert.Empty(answer.Captions);
                    }
                    Assert.Same(r2, bins[3]);

                    // Outputs, and Reset All on MyGOOSE.
                    Core.Pick(form, r1.M_BitRows[0], 2, "BOUT 2");
                    // Reset All on MyGOOSE clears every GOOSE: the output list for BOUT 2 ends
                    // empty, r2's input is freed and its member value goes to null.
                    Core.Call(form, "ResetAllMappingsClick", null, EventArgs.Empty);
                    Assert.Empty(Core.Get<System.Collections.Generic.List<CustomDataGridViewRow>[]>(form, "BOUTMappingLists")[2]);
                    Assert.Null(bins[3]);
                    Assert.Null(Core.Member(r2.M_BitRows[0]).M_UserInputValue);
                }
                finally { Core.Close(form); }
            });
        }

        [Fact]
        public void Delete_RemovesTheGOOSEAndItsMappings_AndAnEmptiedTab()
        {
            Ui.Run(() =>
            {
                R form = Core.NewForm();
                try
                {
                    CustomDataGridView grid = Core.MyGOOSEWithTwoGOOSEs(form);
                    CustomDataGridViewRow r1 = grid.M_Roots[0];
                    // The hash is read before the delete, because afterwards the GOOSE is gone and
                    // only the table entry is left to check.
                    string hash = Goose(r1).GetHash();
                    Core.Pick(form, r1.M_BitRows[0], 1, "BIN 3");

                    // The whole root row selected still deletes its GOOSE once
                    grid.ClearSelection();
                    // Every cell of the root is selected. The delete must still remove the GOOSE
                    // only once, and it frees the BIN 3 slot the GOOSE held.
                    foreach (DataGridViewCell cell in r1.Cells)
                        cell.Selected = true;
                    Core.Call(form, "DeleteThis", null, EventArgs.Empty);
                    Assert.Single(grid.M_Roots);
                    Assert.False(grid.m_HashTable.ContainsKey(hash));
                    Assert.Null(Core.Get<CustomDataGridViewRow[]>(form, "BINMappingArray")[3]);

                    // The tab menu's Delete Tab keeps MyGOOSE and its GOOSE
                    Core.Get<ToolStripMenuItem>(form, "deleteTabToolStripMenuItem").PerformClick();
                    Assert.Single(grid.M_Roots);

                    // Delete All on the SCL tab removes its GOOSEs and then the tab; MyGOOSE stays.
                    TabPage scl = Core.Tabs(form).TabPages.Cast<TabPage>().Single(t => (string)t.Tag == R.SCLString);
                    Core.Tabs(form).SelectedTab = scl;
                    // Delete All on the SCL tab empties it, and a tab left empty is removed.
                    Core.Call(form, "DeleteAll", null, EventArgs.Empty);
                    Assert.False(Core.Tabs(form).TabPages.Contains(scl));
                    Core.Tabs(form).SelectedTab = Core.MyGOOSE(form);
                    // Delete All on MyGOOSE empties the grid, but the tab itself always stays.
                    Core.Call(form, "DeleteAll", null, EventArgs.Empty);
                    Assert.Empty(grid.M_Roots);
                    Assert.Contains(Core.MyGOOSE(form), Core.Tabs(form).TabPages.Cast<TabPage>());
                }
                finally { Core.Close(form); }
            });
        }

        [Fact]
        public void ExpandAndCollapse_ShowAndHideTheTree()
        {
            Ui.Run(() =>
            {
                R form = Core.NewForm();
                try
                {
                    CustomDataGridView grid = Core.ImportScl(form).M_DataGridView;
                    CustomDataGridViewRow first = grid.M_Roots[0];
                    // Before anything is expanded, the grid shows only the two root rows.
                    Assert.Equal(2, grid.Rows.Count);

                    // A double click on the root's cell toggles it open. Only children whose
                    // M_bShowMe is set are added, and they go straight below the root.
                    Core.Call(form, "ExpandCollapseDoubleClickEvent", grid, new DataGridViewCellEventArgs(0, first.Index));
                    Assert.True(first.M_IsExpanded);
                    int shown = first.M_Children.Count(c => c.M_bShowMe);
                    Assert.Equal(2 + shown, grid.Rows.Count);
                    Assert.Same(first.M_Children.First(c => c.M_bShowMe), grid.Rows[first.Index + 1]);

                    Core.Call(form, "ExpandAllEvent", null, EventArgs.Empty);
                    // Expand All also opens the nested rows, so there are more rows than the first
                    // root and its shown children.
                    Assert.True(grid.Rows.Count > 2 + shown);
                    Core.Call(form, "CollapseAllEvent", null, EventArgs.Empty);
                    // Collapse All takes the grid back to the two roots and clears each root's
                    // expanded flag.
                    Assert.Equal(2, grid.Rows.Count);
                    Assert.False(first.M_IsExpanded);
                }
                finally { Core.Close(form); }
            });
        }

        [Fact]
        public void ExpandedTree_SettlesWhenIdle()
        {
            Ui.Run(() =>
            {
                R form = Core.NewForm();
                try
                {
                    CustomDataGridView grid = Core.ImportScl(form).M_DataGridView;
                    Core.Call(form, "ExpandAllEvent", null, EventArgs.Empty);
                    Assert.True(grid.Rows.Count > 2);
                    // About 200 ms of event pumping first lets work queued by the expansion run
                    // before the counters are attached.
                    for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }

                    // Painting an unchanged tree changes no cell.
                    int changes = 0;
                    // Value and style changes are counted from here on, so only changes made while
                    // idle are seen.
                    grid.CellValueChanged += (s, e) => changes++;
                    grid.CellStyleChanged += (s, e) => changes++;
                    System.Diagnostics.Stopwatch idle = System.Diagnostics.Stopwatch.StartNew();
                    // For one second the message loop runs with nothing changed; repainting alone
                    // must not rewrite a cell or its style.
                    while (idle.ElapsedMilliseconds < 1000) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
                    Assert.Equal(0, changes);
                }
                finally { Core.Close(form); }
            });
        }

        [Fact]
        public void MergeAndCompare_PairSCLWithCaptureAndShowTheDifferences()
        {
            Ui.Run(() =>
            {
                R form = Core.NewForm();
                try
                {
                    CustomTabPage scl = Core.ImportScl(form);
                    // The gcb1 GOOSE from SCL serves as the template for a matching capture.
                    IECGOOSE fromScl = Goose(scl.M_DataGridView.M_Roots.Single(r => Goose(r).M_CBNAME.M_Value == "gcb1"));

                    // The same GOOSE as captured: a Capture tab holding a copy with its source set.
                    Core.Call(form, "AddNewTab", R.CAPTUREString, R.CAPTUREString);
                    IECGOOSE captured = new IECGOOSE();
                    // The copy matches the SCL GOOSE, and its source is set to capture, so merge
                    // can pair the two.
                    captured.copyIECGOOSE(fromScl, true);
                    captured.M_dataSource = R.CAPTUREString;
                    Core.Call(form, "Populate", captured, Core.SelectedGrid(form));

                    // Merge builds a MERGE tab and selects it. It has two roots, and exactly one
                    // of them is flagged as a merged pair.
                    Core.Call(form, "MergeEvent", null, EventArgs.Empty);
                    TabPage merge = Core.Tabs(form).SelectedTab;
                    Assert.Equal(R.MERGEString, merge.Tag);
                    CustomDataGridView mergeGrid = Core.SelectedGrid(form);
                    Assert.Equal(2, mergeGrid.M_Roots.Count);
                    Assert.Single(mergeGrid.M_Roots, r => Goose(r).M_isMerged);

                    // Compare the two GOOSEs of the MERGE tab.
                    mergeGrid.ClearSelection();
                    mergeGrid.M_Roots[0].Cells[0].Selected = true;
                    mergeGrid.M_Roots[1].Cells[0].Selected = true;
                    // Compare on two selected roots opens a COMPARE tab with both GOOSEs plus a
                    // third root that holds the differences. That root carries the compare source
                    // and both control block names.
                    Core.Call(form, "CompareClick", null, EventArgs.Empty);
                    Assert.Equal(R.COMPAREString, Core.Tabs(form).SelectedTab.Tag);
                    CustomDataGridView compareGrid = Core.SelectedGrid(form);
                    Assert.Equal(3, compareGrid.M_Roots.Count);
                    IECGOOSE difference = Goose(compareGrid.M_Roots[2]);
                    Assert.Equal(R.COMPAREString, difference.M_dataSource);
                    Assert.Contains("gcb1", difference.M_CBNAME.M_Value);
                    Assert.Contains("gcb2", difference.M_CBNAME.M_Value);
                }
                finally { Core.Close(form); }
            });
        }

        [Fact]
        public void SaveAndOpenSession_RestoresTabsGOOSEsAndMappings()
        {
            // The GUID makes the file name unique, so runs never share a file; the finally deletes
            // it.
            string file = Path.Combine(Path.GetTempPath(), "session_" + Guid.NewGuid().ToString("N") + ".RENRILIO");
            Ui.Run(() =>
            {
                R form = Core.NewForm();
                try
                {
                    CustomDataGridView grid = Core.MyGOOSEWithTwoGOOSEs(form);
                    // One subscription and one publication are mapped, so the reopen can check
                    // that both kinds of mapping come back.
                    Core.Pick(form, grid.M_Roots[0].M_BitRows[0], 1, "BIN 3");
                    Core.Pick(form, grid.M_Roots[1].M_BitRows[0], 2, "BOUT 2");
                    Core.Call(form, "SaveRENRILIOFile", file);
                    // Saving clears the edited flag, and that is why the open just below raises no
                    // save prompt.
                    Assert.False(Core.Get<bool>(form, "EditedSinceLastSave"));

                    using (DialogAnswerer answer = new DialogAnswerer())
                    {
                        Core.Call(form, "OpenRENRILIOFile", file);
                        Assert.Empty(answer.Captions);
                    }
                    // The reopened session has MyGOOSE and the SCL tab again, and the SCL tab
                    // keeps the source file name in its text.
                    Assert.Equal(2, Core.Tabs(form).TabPages.Count);
                    Assert.Contains(Core.Tabs(form).TabPages.Cast<TabPage>(), t => (string)t.Tag == R.SCLString && t.Text.EndsWith("TwoGoose.scd"));
                    CustomDataGridView reopened = Core.MyGOOSE(form).M_DataGridView;
                    Assert.Equal(2, reopened.M_Roots.Count);
                    CustomDataGridViewRow sub = reopened.M_Roots[0], pub = reopened.M_Roots[1];
                    Assert.Equal("BIN 3", Core.Member(sub.M_BitRows[0]).M_UserInputValue);
                    Assert.False(Goose(sub).M_isPublisher);
                    Assert.True(Goose(pub).M_isPublisher);
                    // Opening rebuilds the input array and the output lists from the saved
                    // mappings, so the new rows take the slots again.
                    Assert.Same(sub, Core.Get<CustomDataGridViewRow[]>(form, "BINMappingArray")[3]);
                    Assert.Contains(pub, Core.Get<System.Collections.Generic.List<CustomDataGridViewRow>[]>(form, "BOUTMappingLists")[2]);
                    // The whole data set of five members comes back, not only the mapped ones.
                    Assert.Equal(5, Goose(sub).M_DataSet.Count);

                    // A file of another schema declined at the warning is not taken as the session's
                    // file: Save asks for a name instead of writing the emptied session over it
                    File.WriteAllText(file, File.ReadAllText(file).Replace("<RENRILIO_Xml_Schema version=\"2\"", "<RENRILIO_Xml_Schema version=\"1\""));
                    string declined = File.ReadAllText(file);
                    // The open event reads the file name from the dialog object, so it is set here
                    // and the dialog is never shown.
                    Core.Get<OpenFileDialog>(form, "openSavedFileDialog").FileName = file;
                    using (DialogAnswerer answer = new DialogAnswerer(DialogResult.No))
                    {
                        // No at the warning declines the file, and the save that follows must not
                        // take this file as the session's file.
                        Core.Call(form, "OpenRENRILIOFileEvent", null, new System.ComponentModel.CancelEventArgs());
                        Core.Call(form, "SaveRENRILIOFileEvent", null, EventArgs.Empty);
                        Assert.Equal("XML Schema Mismatch", answer.Captions[0]);
                    }
                    // The file on disk is exactly as it was before, so Save did not write the
                    // session over it.
                    Assert.Equal(declined, File.ReadAllText(file));
                }
                finally
                {
                    Core.Close(form);
                    File.Delete(file);
                }
            });
        }
    }
}
