using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using RENRILIO;
using Xunit;
using static Tests.RENRILIOJobs.JobsTestHelper;
using Form = System.Windows.Forms.Form;

namespace Tests.RENRILIOJobs
{
    /// <summary>
    /// The session jobs of the main window, driven through the handlers its menus are wired to.
    /// </summary>
    public class SessionJobsTests : IDisposable
    {
        private readonly Dictionary<string, object> m_SavedPrefs = new Dictionary<string, object>();
        private readonly global::RENRILIO.RENRILIO m_Form;

        public SessionJobsTests()
        {
            // The preferences dialog writes the registry; keep what was there.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(global::RENRILIO.RENRILIO.RENRILIO_REG_SECTION))
            {
                foreach (string name in key.GetValueNames())
                    m_SavedPrefs[name] = key.GetValue(name);
            }
            m_Form = NewForm();
        }

        public void Dispose()
        {
            CloseForm(m_Form);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(global::RENRILIO.RENRILIO.RENRILIO_REG_SECTION))
            {
                foreach (string name in key.GetValueNames())
                    if (!m_SavedPrefs.ContainsKey(name))
                        key.DeleteValue(name);
                foreach (KeyValuePair<string, object> value in m_SavedPrefs)
                    key.SetValue(value.Key, value.Value);
            }
        }

        private CustomDataGridView AddThreeGOOSEs()
        {
            return AddSCLTab(m_Form, "station.scd",
                NewGOOSE("IEDB", "gcb1", "01-0C-CD-01-00-02", "0002"),
                NewGOOSE("IEDA", "gcb1", "01-0C-CD-01-00-01", "0001"),
                NewGOOSE("IEDC", "gcb1", "01-0C-CD-01-00-03", "0003"));
        }

        [Fact]
        public void NewSession_AfterNoToSave_LeavesOnlyAnEmptyMyGOOSE()
        {
            CustomDataGridView dgv = AddThreeGOOSEs();
            SelectRoot(dgv, 0);
            Click(m_Form, "CopyToMyGOOSEButtonClick");
            Assert.Single(MyGOOSETab(m_Form).M_DataGridView.M_Roots);

            List<string> asked = AnswerMessageBox(DialogResult.No);
            Click(m_Form, "StartNewSessionEvent");

            Assert.Single(asked);
            Assert.Single(Tabs(m_Form).TabPages.Cast<TabPage>());
            Assert.Same(MyGOOSETab(m_Form), Tabs(m_Form).SelectedTab);
            Assert.Empty(MyGOOSETab(m_Form).M_DataGridView.M_Roots);
            Assert.False(Get<bool>(m_Form, "EditedSinceLastSave"));
        }

        [Fact]
        public void NewSession_CancelledAtTheSavePrompt_KeepsTheSession()
        {
            AddThreeGOOSEs();
            AnswerMessageBox(DialogResult.Cancel);
            Click(m_Form, "StartNewSessionEvent");

            Assert.Equal(2, Tabs(m_Form).TabPages.Count);
            Assert.Equal(3, Grid(m_Form).M_Roots.Count);
        }

        [Fact]
        public void AddUserComment_OKStoresTheText_CancelKeepsIt()
        {
            CustomDataGridView src = AddThreeGOOSEs();
            SelectRoot(src, 0);
            Click(m_Form, "CopyGOOSEToMyGOOSE");
            Tabs(m_Form).SelectedTab = MyGOOSETab(m_Form);
            CustomDataGridView dgv = MyGOOSETab(m_Form).M_DataGridView;
            CustomDataGridViewRow root = dgv.M_Roots[0];
            Call(m_Form, "ExpandAll", root);
            CustomDataGridViewRow bitRow = root.M_BitRows[0];
            IECGOOSEDataMember member = (IECGOOSEDataMember)bitRow.Tag;
            dgv.CurrentCell = bitRow.Cells[0];

            WhenShown<TextBoxForm>(f =>
            {
                Get<TextBox>(f, "m_TextBox").Text = "checked on site";
                Press(f, "m_OKButton");
            });
            Click(m_Form, "AddUserCommentToDataSet");
            Assert.Equal("checked on site", member.M_UserComment);

            WhenShown<TextBoxForm>(f =>
            {
                Get<TextBox>(f, "m_TextBox").Text = "discarded";
                Press(f, "m_CancelButton");
            });
            Click(m_Form, "AddUserCommentToDataSet");
            Assert.Equal("checked on site", member.M_UserComment);
        }

        private static void MarkVerified(IECGOOSE goose)
        {
            goose.M_CBFULLNAME.M_isVerified = true;
            goose.M_GOOSEMAC.M_isVerified = true;
            goose.m_bChangedDuringCapture = true;
            foreach (IECGOOSEDataMember member in goose.M_DataSet)
            {
                member.M_IsVerified = true;
                member.M_NumTimesChangedDuringCapture = 3;
            }
        }

        [Fact]
        public void MarkUnconfirmed_OnARoot_ClearsTheWholeGOOSE_OnAMemberOnlyThatMember()
        {
            CustomDataGridView dgv = AddThreeGOOSEs();
            IECGOOSE first = (IECGOOSE)dgv.M_Roots[0].Tag;
            IECGOOSE second = (IECGOOSE)dgv.M_Roots[1].Tag;
            MarkVerified(first);
            MarkVerified(second);

            SelectRoot(dgv, 0);
            Click(m_Form, "MarkUnconfirmed");
            Assert.False(first.M_CBFULLNAME.M_isVerified || first.M_GOOSEMAC.M_isVerified || first.m_bChangedDuringCapture);
            Assert.All(first.M_DataSet, m => Assert.False(m.M_IsVerified));
            Assert.All(first.M_DataSet, m => Assert.Equal(0, m.M_NumTimesChangedDuringCapture));
            Assert.True(second.M_CBFULLNAME.M_isVerified);

            // A member row: only that member.
            Call(m_Form, "ExpandAll", dgv.M_Roots[1]);
            CustomDataGridViewRow bitRow = dgv.M_Roots[1].M_BitRows[0];
            dgv.ClearSelection();
            dgv.CurrentCell = bitRow.Cells[0];
            bitRow.Cells[0].Selected = true;
            Click(m_Form, "MarkUnconfirmed");
            Assert.False(second.M_DataSet[0].M_IsVerified);
            Assert.True(second.M_DataSet[1].M_IsVerified);
            Assert.True(second.M_CBFULLNAME.M_isVerified);

            Click(m_Form, "MarkAllUnconfirmed");
            Assert.False(second.M_CBFULLNAME.M_isVerified);
            Assert.False(second.M_DataSet[1].M_IsVerified);
        }

        private static string[] RootIEDs(CustomDataGridView dgv)
        {
            return dgv.M_Roots.Select(r => ((IECGOOSE)r.Tag).M_IEDNAME.M_Value).ToArray();
        }

        [Fact]
        public void SortByDialog_SortsTheTab_CancelLeavesIt()
        {
            CustomDataGridView dgv = AddThreeGOOSEs();

            WhenShown<SortForm>(f =>
            {
                Get<ComboBox>(f, "m_SortByCB").SelectedItem = "IEDName + LDName";
                Get<RadioButton>(f, "m_DescendingRB").Checked = true;
                Press(f, "m_OKButton");
            });
            Click(m_Form, "SortOnContextMenuClick");
            Assert.Equal(new[] { "IEDC", "IEDB", "IEDA" }, RootIEDs(dgv));
            // The grid shows the roots in the new order.
            Assert.Same(dgv.M_Roots[0], dgv.Rows[0]);

            WhenShown<SortForm>(f =>
            {
                Get<ComboBox>(f, "m_SortByCB").SelectedItem = "IEDName + LDName";
                Press(f, "m_CancelButton");
            });
            Click(m_Form, "SortOnContextMenuClick");
            Assert.Equal(new[] { "IEDC", "IEDB", "IEDA" }, RootIEDs(dgv));
        }

        [Fact]
        public void SortByHeader_PublishersFirst_ThenReversedOnTheNextClick()
        {
            CustomDataGridView dgv = AddThreeGOOSEs();
            ((IECGOOSE)dgv.M_Roots[0].Tag).M_isPublisher = false; // IEDB subscriber
            ((IECGOOSE)dgv.M_Roots[1].Tag).M_isPublisher = null;  // IEDA unmapped
            ((IECGOOSE)dgv.M_Roots[2].Tag).M_isPublisher = true;  // IEDC publisher
            DataGridViewCellMouseEventArgs header = new DataGridViewCellMouseEventArgs(2, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

            Call(m_Form, "SortOnHeaderClick", dgv, header);
            Assert.Equal(new[] { "IEDC", "IEDB", "IEDA" }, RootIEDs(dgv));

            Call(m_Form, "SortOnHeaderClick", dgv, header);
            Assert.Equal(new[] { "IEDA", "IEDB", "IEDC" }, RootIEDs(dgv));
        }

        [Fact]
        public void AddToGOOSEFilter_MovesTheGOOSEIntoFILTER_AndTheFilterDecidesWhatCaptureKeeps()
        {
            CustomDataGridView dgv = AddThreeGOOSEs();
            Set(m_Form, "m_bDeleteWhenAddToFilter", true);
            SelectRoot(dgv, 1);
            IECGOOSE filtered = (IECGOOSE)dgv.M_Roots[1].Tag;
            Click(m_Form, "AddToCaptureGOOSEFilter");

            CustomTabPage filterTab = (CustomTabPage)Tabs(m_Form).TabPages[global::RENRILIO.RENRILIO.FILTER_TAB_NAME];
            Assert.NotNull(filterTab);
            Assert.Single(filterTab.M_DataGridView.M_Roots);
            Assert.Equal(2, dgv.M_Roots.Count);

            IECGOOSE other = (IECGOOSE)dgv.M_Roots[0].Tag;
            Set(m_Form, "m_bFilterAllowUpdate", true);
            Assert.True((bool)Call(m_Form, "CheckFilterToAddGOOSE", filtered));
            Assert.False((bool)Call(m_Form, "CheckFilterToAddGOOSE", other));
            Set(m_Form, "m_bFilterAllowUpdate", false);
            Assert.False((bool)Call(m_Form, "CheckFilterToAddGOOSE", filtered));
            Assert.True((bool)Call(m_Form, "CheckFilterToAddGOOSE", other));

            // Several cells of one GOOSE add it once, with no duplicate reported
            Set(m_Form, "m_bDeleteWhenAddToFilter", false);
            SelectRoot(dgv, 0);
            dgv.M_Roots[0].Cells[1].Selected = true;
            Click(m_Form, "AddToCaptureGOOSEFilter");
            Assert.Equal(2, filterTab.M_DataGridView.M_Roots.Count);
            Assert.DoesNotContain("Duplicate", Get<ToolStripStatusLabel>(m_Form, "toolStripStatusLabel1").Text);
        }

        private void Search(string goID, bool allTabs)
        {
            WhenShown<SearchForm>(f =>
            {
                Get<TextBox>(f, "tbGOID").Text = goID;
                Get<CheckBox>(f, "CheckAllTabs").Checked = allTabs;
                Press(f, "SearchButton");
            });
            Click(m_Form, "SearchOnClick");
        }

        [Fact]
        public void Search_FindsPartialCaseInsensitiveMatches_AndStepsThroughThem()
        {
            CustomDataGridView first = AddThreeGOOSEs();
            CustomDataGridView second = AddSCLTab(m_Form, "other.scd", NewGOOSE("IEDD", "gcb9", "01-0C-CD-01-00-09", "0009"));

            Search("ied", true);
            List<CustomDataGridViewRow> hits = Get<List<CustomDataGridViewRow>>(m_Form, "m_SearchResults");
            Assert.Equal(4, hits.Count);
            Assert.Same(first.m_ParentTab, Tabs(m_Form).SelectedTab);
            Assert.Same(first.M_Roots[0], first.CurrentRow);

            Click(m_Form, "GetNextFromSearch");
            Assert.Same(first.M_Roots[1], first.CurrentRow);
            Click(m_Form, "GetPreviousFromSearch");
            Click(m_Form, "GetPreviousFromSearch");
            // Wraps round to the last hit, in the other tab.
            Assert.Same(second.m_ParentTab, Tabs(m_Form).SelectedTab);
            Assert.Same(second.M_Roots[0], second.CurrentRow);

            // This tab only, and only the GOOSE whose GoID contains "GCB9".
            Search("GCB9", false);
            Assert.Single(hits);
            Assert.Same(second.M_Roots[0], hits[0]);
        }

        [Fact]
        public void Preferences_OKAppliesAndSavesThem_CancelChangesNothing()
        {
            WhenShown<PreferencesForm>(f =>
            {
                Get<CheckBox>(f, "m_BypassTestSetCheckBox").Checked = true;
                Get<CheckBox>(f, "m_FilterAllowUpdateCheckBox").Checked = true;
                Get<CheckBox>(f, "m_StoreGOOSEConfigCheckBox").Checked = true;
                Get<ComboBox>(f, "m_InstModeCB").SelectedItem = "PC-GOOSER";
                Press(f, "m_OKButton");
            });
            Click(m_Form, "SetPreferences");

            Assert.True(Get<bool>(m_Form, "m_bBypassTestSetConnection"));
            Assert.True(Get<bool>(m_Form, "m_bFilterAllowUpdate"));
            Assert.True(Get<bool>(m_Form, "m_bStoreGOOSEConfigInTestSet"));
            Assert.Equal("GOOSER", m_Form.TestSet.Name);
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(global::RENRILIO.RENRILIO.RENRILIO_REG_SECTION))
            {
                Assert.Equal("True", key.GetValue(global::RENRILIO.RENRILIO.RENRILIO_REG_STOREGOOSECONFIG_KEY).ToString());
                Assert.Equal(1, (int)key.GetValue(global::RENRILIO.RENRILIO.RENRILIO_REG_GOOSEMODE_KEY));
            }

            WhenShown<PreferencesForm>(f =>
            {
                Get<CheckBox>(f, "m_FilterAllowUpdateCheckBox").Checked = false;
                Get<ComboBox>(f, "m_InstModeCB").SelectedItem = "FREJA";
                Press(f, "m_CancelButton");
            });
            Click(m_Form, "SetPreferences");
            Assert.True(Get<bool>(m_Form, "m_bFilterAllowUpdate"));
            Assert.Equal("GOOSER", m_Form.TestSet.Name);
        }

        [Fact]
        public void OpenLog_HandsTheLogFileToTheSystem()
        {
            Logging.Log log = Get<Logging.Log>(m_Form, "m_Log");
            log.LogMsg(Logging.LogLvl.Always, "OpenLog test");
            Assert.True(File.Exists(log.GetFileName()));

            // Mono does not open a document through Process.Start; its failure names the file handed over.
            List<string> shown = AnswerMessageBox(DialogResult.OK);
            Call(m_Form, "OpenLog", null, null);
            Assert.Contains(shown, s => s.Contains("|Unable to open:\n" + log.GetFileName() + "\n"));
        }

        [Fact]
        public void Help_AboutNamesTheProgram_ManualAndExamplesAreFound()
        {
            List<string> about = AnswerMessageBox(DialogResult.OK);
            Click(m_Form, "helpAboutClick");
            Assert.Single(about);
            Assert.Contains(m_Form.TestSet.LongAppName, about[0]);

            // The help files ship beside the exe; Mono's failure to open them names the path handed over.
            Func<string, string> beside = location => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, location.Replace('\\', '/').TrimStart('/'));
            List<string> shown = AnswerMessageBox(DialogResult.OK, null, 2);
            Click(m_Form, "OpenUsersManual");
            Click(m_Form, "ViewGuideExamples");
            Assert.Equal(2, shown.Count);
            Assert.StartsWith("User's Manual|Unable to open:\n" + beside(m_Form.TestSet.UsersManualLocation) + "\n", shown[0]);
            Assert.StartsWith("User's Manual Examples|Unable to open:\n" + beside(m_Form.TestSet.UsersManualExamplesFolderLocation) + "\n", shown[1]);
        }

        [Fact]
        public void Exit_AfterNoToSave_ClosesTheWindow()
        {
            AddThreeGOOSEs();
            List<string> asked = AnswerMessageBox(DialogResult.No);
            Click(m_Form, "CloseRENRILIOEvent");
            Application.DoEvents();
            Assert.Single(asked);
            Assert.True(m_Form.IsDisposed || !m_Form.Visible);
        }
    }
}

namespace Tests.RENRILIOJobs
{
    /// <summary>
    /// The licence re-check before an SCL import. It ends the program when it fails, so it runs in
    /// a small host process of its own that builds the form and starts the import.
    /// </summary>
    public class LicenceRecheckTests
    {
        private const string HOST_SOURCE = @"
using System; using System.Reflection; using System.Windows.Forms;
static class RecheckHost {
  [STAThread] static void Main(string[] args) {
    Timer t = new Timer(); t.Interval = 100;
    t.Tick += (s, e) => { foreach (Form f in new System.Collections.ArrayList(Application.OpenForms)) if (f.Modal && f.Visible) { Console.WriteLine(""BOX:"" + f.Text); f.DialogResult = DialogResult.Cancel; } };
    t.Start();
    RENRILIO.RENRILIO form = new RENRILIO.RENRILIO();
    typeof(RENRILIO.RENRILIO).GetField(""m_LastDongleCheckTime"", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, DateTime.Now.AddMinutes(-int.Parse(args[0])));
    typeof(RENRILIO.RENRILIO).GetMethod(""ImportSCL"", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
    Console.WriteLine(""IMPORT WENT ON"");
  }
}";

        private static string RunHost(int minutesSinceLastCheck, out int exitCode)
        {
            string dir = Path.GetDirectoryName(typeof(global::RENRILIO.RENRILIO).Assembly.Location);
            string host = Path.Combine(dir, "RecheckHost.exe");
            System.CodeDom.Compiler.CompilerParameters options = new System.CodeDom.Compiler.CompilerParameters(
                new[] { "System.dll", "System.Windows.Forms.dll", Path.Combine(dir, "RENRILIO.exe") }, host);
            options.GenerateExecutable = true;
            System.CodeDom.Compiler.CompilerResults built = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(options, HOST_SOURCE);
            Assert.False(built.Errors.HasErrors);
            // The program's own binding redirects.
            File.Copy(Path.Combine(dir, "RENRILIO.exe.config"), host + ".config", true);
            System.Diagnostics.ProcessStartInfo start = new System.Diagnostics.ProcessStartInfo("mono", "\"" + host + "\" " + minutesSinceLastCheck);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.WorkingDirectory = dir;
            using (System.Diagnostics.Process process = System.Diagnostics.Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd();
                Assert.True(process.WaitForExit(60000));
                exitCode = process.ExitCode;
                return output;
            }
        }

        [Fact]
        public void ImportSCL_AfterTheRecheckInterval_FailedLicenceEndsTheProgram()
        {
            int exitCode;
            string output = RunHost(60, out exitCode);
            Assert.Contains("BOX:Missing Dongle.", output);
            Assert.DoesNotContain("IMPORT WENT ON", output);
            Assert.Equal(1, exitCode);
        }

        [Fact]
        public void ImportSCL_WithinTheRecheckInterval_DoesNotCheckAgain()
        {
            int exitCode;
            string output = RunHost(1, out exitCode);
            // The file dialog opens (and is cancelled) without a licence message.
            Assert.DoesNotContain("Dongle", output);
            Assert.Contains("IMPORT WENT ON", output);
        }
    }
}
