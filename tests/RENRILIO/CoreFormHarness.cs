using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RENRILIO;
using RENRILIO.Instruments;

namespace RenrilioCoreTests
{
    /// <summary>
    /// Runs every form test on one long-lived UI thread, builds the main window behind the
    /// licence check (constructed directly), and answers the message boxes the program shows.
    /// </summary>
    internal static class Ui
    {
        private static readonly BlockingCollection<Action> s_work = new BlockingCollection<Action>();
        private static Thread s_thread;
        private static readonly ConcurrentQueue<Exception> s_loopErrors = new ConcurrentQueue<Exception>();

        private static readonly ConcurrentQueue<string> s_unexpectedDialogs = new ConcurrentQueue<string>();
        private static readonly Dictionary<Form, DateTime> s_modalSeen = new Dictionary<Form, DateTime>();
        private static System.Windows.Forms.Timer s_watchdog;

        // A dialog no test answers is closed (Cancel) after a while and fails the test, so a
        // test never blocks.
        private static void StartWatchdog()
        {
            s_watchdog = new System.Windows.Forms.Timer();
            s_watchdog.Interval = 250;
            s_watchdog.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || !f.Visible)
                        continue;
                    DateTime seen;
                    if (!s_modalSeen.TryGetValue(f, out seen))
                        s_modalSeen[f] = DateTime.Now;
                    else if (DateTime.Now - seen > TimeSpan.FromSeconds(2))
                    {
                        s_unexpectedDialogs.Enqueue(f.GetType().Name + " '" + f.Text + "'");
                        s_modalSeen.Remove(f);
                        f.DialogResult = DialogResult.Cancel;
                    }
                }
            };
            s_watchdog.Start();
        }

        /// <summary>
        /// Under Mono every WindowsFormsSynchronizationContext post (a BackgroundWorker's progress and
        /// completion, so the capture workers' grid rows and their IsBusy ending) goes to the thread that
        /// made the process's first control. The classes that show forms on xunit's own thread (SVAnalyzer,
        /// the jobs tests) leave that thread waiting, not pumping, so this UI thread makes it before any test.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void OwnTheSynchronizationContext()
        {
            Run(() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WindowsFormsSynchronizationContext).TypeHandle));
        }

        public static void Run(Action action)
        {
            if (s_thread == null)
            {
                // An exception raised while the grid paints or handles a message would otherwise
                // open the (modal) exception dialog; it is kept and fails the test instead.
                Application.ThreadException += (s, e) => s_loopErrors.Enqueue(e.Exception);
                s_thread = new Thread(() => { foreach (Action a in s_work.GetConsumingEnumerable()) a(); });
                s_thread.IsBackground = true;
                s_thread.SetApartmentState(ApartmentState.STA);
                s_thread.Start();
                s_work.Add(StartWatchdog);
            }
            Exception failure = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                s_work.Add(() =>
                {
                    try { action(); }
                    catch (Exception e) { failure = e; }
                    finally { done.Set(); }
                });
                if (!done.Wait(TimeSpan.FromSeconds(120)))
                    throw new TimeoutException("UI work did not finish.");
            }
            string dialog;
            if (failure == null && s_unexpectedDialogs.TryDequeue(out dialog))
                failure = new InvalidOperationException("Unexpected dialog: " + dialog);
            while (s_unexpectedDialogs.TryDequeue(out dialog)) { }
            Exception loopError;
            if (failure == null && s_loopErrors.TryDequeue(out loopError))
                failure = loopError;
            while (s_loopErrors.TryDequeue(out loopError)) { }
            if (failure != null)
                throw new AggregateException(failure);
        }
    }

    /// <summary>
    /// Closes every modal dialog that opens while it is armed, answering from a queue (Cancel when
    /// the queue is empty), and records the dialogs' captions.
    /// </summary>
    internal sealed class DialogAnswerer : IDisposable
    {
        private readonly System.Windows.Forms.Timer m_timer = new System.Windows.Forms.Timer();
        private readonly Queue<DialogResult> m_answers;
        public readonly List<string> Captions = new List<string>();

        public DialogAnswerer(params DialogResult[] answers)
        {
            m_answers = new Queue<DialogResult>(answers);
            m_timer.Interval = 50;
            m_timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.Modal && f.Visible)
                    {
                        Captions.Add(f.Text);
                        f.DialogResult = m_answers.Count > 0 ? m_answers.Dequeue() : DialogResult.Cancel;
                    }
                }
            };
            m_timer.Start();
        }

        public void Dispose()
        {
            m_timer.Stop();
            m_timer.Dispose();
        }
    }

    internal static class Core
    {
        // tests/RENRILIO/data, found by walking up from the test assembly (the build tree may be elsewhere).
        public static readonly string DataFolder = FindDataFolder();

        private static string FindDataFolder([System.Runtime.CompilerServices.CallerFilePath] string sourceFile = null)
        {
            string nextToSource = Path.Combine(Path.GetDirectoryName(sourceFile ?? "."), "data");
            return Directory.Exists(nextToSource) ? nextToSource : Path.Combine(Path.GetDirectoryName(typeof(Core).Assembly.Location), "RENRILIO", "data");
        }

        public static string SclFile
        {
            get { return Path.Combine(DataFolder, "TwoGoose.scd"); }
        }

        /// <summary>
        /// The main window, shown (its Load event builds the mapping tables) and set to the MPRT
        /// instrument whatever an earlier run saved in the registry.
        /// </summary>
        public static global::RENRILIO.RENRILIO NewForm()
        {
            global::RENRILIO.RENRILIO form = new global::RENRILIO.RENRILIO();
            form.Show();
            Application.DoEvents();
            if (form.TestSetType != InstrumentFactory.GOOSEInstrumentModes.MPRT)
                Call(form, "ChangeGOOSEModes", InstrumentFactory.GOOSEInstrumentModes.MPRT);
            GOOSEFilter.filterSet = true; // the merge filter dialog is a preference, not a job here
            return form;
        }

        public static void Close(global::RENRILIO.RENRILIO form)
        {
            Set(form, "EditedSinceLastSave", false);
            form.Dispose();
        }

        public static object Call(object target, string name, params object[] args)
        {
            MethodInfo method = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(m => m.Name == name && m.GetParameters().Length == args.Length)
                .First(m => m.GetParameters().Select((p, i) => args[i] == null || p.ParameterType.IsInstanceOfType(args[i])).All(ok => ok));
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static T Get<T>(object target, string name)
        {
            FieldInfo field = target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            return (T)field.GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
        }

        public static TabControl Tabs(global::RENRILIO.RENRILIO form)
        {
            return Get<TabControl>(form, "RENRILIOTabControl");
        }

        public static CustomTabPage MyGOOSE(global::RENRILIO.RENRILIO form)
        {
            return (CustomTabPage)Tabs(form).TabPages[global::RENRILIO.RENRILIO.MYGOOSETabName];
        }

        public static CustomDataGridView SelectedGrid(global::RENRILIO.RENRILIO form)
        {
            return ((CustomTabPage)Tabs(form).SelectedTab).M_DataGridView;
        }

        /// <summary>Imports the test SCL file into a new tab, as Import SCL does after its dialog.</summary>
        public static CustomTabPage ImportScl(global::RENRILIO.RENRILIO form)
        {
            Call(form, "GetSafeFileNameAndCallParser", SclFile);
            return (CustomTabPage)Tabs(form).SelectedTab;
        }

        /// <summary>Selects the given roots of the selected tab and presses Ctrl+G on the tab strip.</summary>
        public static void CopyToMyGOOSE(global::RENRILIO.RENRILIO form, params CustomDataGridViewRow[] roots)
        {
            CustomDataGridView dgv = SelectedGrid(form);
            dgv.ClearSelection();
            foreach (CustomDataGridViewRow root in roots)
                root.Cells[0].Selected = true;
            Call(form, "TabControlKeyDownEvent", Tabs(form), new KeyEventArgs(Keys.Control | Keys.G));
        }

        /// <summary>SCL tab and MyGOOSE holding both GOOSEs of the test file; MyGOOSE selected and expanded.</summary>
        public static CustomDataGridView MyGOOSEWithTwoGOOSEs(global::RENRILIO.RENRILIO form)
        {
            CustomTabPage scl = ImportScl(form);
            CopyToMyGOOSE(form, scl.M_DataGridView.M_Roots.ToArray());
            Tabs(form).SelectedTab = MyGOOSE(form);
            Call(form, "ExpandAllEvent", null, EventArgs.Empty);
            return MyGOOSE(form).M_DataGridView;
        }

        /// <summary>Picks a value in a mapping drop-down of a bit row, as the grid does when the user chooses it.</summary>
        public static void Pick(global::RENRILIO.RENRILIO form, CustomDataGridViewRow row, int column, string value)
        {
            CustomDataGridView dgv = (CustomDataGridView)row.DataGridView;
            dgv.CurrentCell = row.Cells[column];
            Call(form, "CellBeginEdit", dgv, new DataGridViewCellCancelEventArgs(column, row.Index));
            row.Cells[column].Value = value;
            Call(form, "CellEndEdit", dgv, new DataGridViewCellEventArgs(column, row.Index));
        }

        public static IECGOOSEDataMember Member(CustomDataGridViewRow row)
        {
            return (IECGOOSEDataMember)row.Tag;
        }
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>Not in net48; the compiler needs only the name to run Ui.OwnTheSynchronizationContext first.</summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}
