using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RENRILIO;
using Form = System.Windows.Forms.Form;

namespace Tests.RENRILIOJobs
{
    /// <summary>
    /// Drives the RENRILIO form the way its menus do: private handlers and fields by reflection,
    /// GOOSEs added through the form's own Populate, and modal dialogs answered from a timer that
    /// ticks inside their modal loop.
    /// </summary>
    internal static class JobsTestHelper
    {
        private const BindingFlags ALL = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static object Call(object target, string name, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            MethodInfo method = type.GetMethods(ALL).First(m => m.Name == name && m.GetParameters().Length == args.Length
                && m.GetParameters().Select((p, i) => args[i] == null || p.ParameterType.IsInstanceOfType(args[i])).All(ok => ok));
            try
            {
                return method.Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>Runs a wired handler: void X(object sender, EventArgs e).</summary>
        public static void Click(object target, string handler)
        {
            Call(target, handler, null, EventArgs.Empty);
        }

        public static T Get<T>(object target, string name)
        {
            Type type = target as Type ?? target.GetType();
            FieldInfo field = type.GetField(name, ALL);
            if (field != null)
                return (T)field.GetValue(target is Type ? null : target);
            return (T)type.GetProperty(name, ALL).GetValue(target is Type ? null : target);
        }

        public static void Set(object target, string name, object value)
        {
            Type type = target as Type ?? target.GetType();
            type.GetField(name, ALL).SetValue(target is Type ? null : target, value);
        }

        /// <summary>
        /// Exceptions raised inside the message loop (Mono's grid painting) would open the modal
        /// exception dialog; they are kept here instead.
        /// </summary>
        public static readonly List<Exception> LoopErrors = new List<Exception>();
        private static bool s_bLoopErrorsHooked;

        public static global::RENRILIO.RENRILIO NewForm()
        {
            if (!s_bLoopErrorsHooked)
            {
                s_bLoopErrorsHooked = true;
                Application.ThreadException += (s, e) => { lock (LoopErrors) LoopErrors.Add(e.Exception); };
            }
            global::RENRILIO.RENRILIO form = new global::RENRILIO.RENRILIO();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Closes the form without the save prompt (tests leave nothing to save).</summary>
        public static void CloseForm(global::RENRILIO.RENRILIO form)
        {
            StopAnswering();
            Set(form, "EditedSinceLastSave", false);
            if (!form.IsDisposed)
            {
                form.Close();
                form.Dispose();
            }
        }

        public static TabControl Tabs(global::RENRILIO.RENRILIO form)
        {
            return Get<TabControl>(form, "RENRILIOTabControl");
        }

        public static CustomDataGridView Grid(global::RENRILIO.RENRILIO form)
        {
            return ((CustomTabPage)Tabs(form).SelectedTab).M_DataGridView;
        }

        public static CustomTabPage MyGOOSETab(global::RENRILIO.RENRILIO form)
        {
            return (CustomTabPage)Tabs(form).TabPages[global::RENRILIO.RENRILIO.MYGOOSETabName];
        }

        public static string Status(global::RENRILIO.RENRILIO form)
        {
            return Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text;
        }

        /// <summary>A GOOSE as an SCL import gives it: attributes and one BOOL and one quality member.</summary>
        public static IECGOOSE NewGOOSE(string ied, string gcb, string mac, string appid)
        {
            IECGOOSE goose = new IECGOOSE();
            goose.M_IEDNAME.M_Value = ied;
            goose.M_IEDNAMEAndLDNAME.M_Value = ied + "LD0";
            goose.M_IEDIP.M_Value = "192.168.1.10";
            goose.M_IEDMAC.M_Value = "00-11-22-33-44-55";
            goose.M_CBNAME.M_Value = gcb;
            goose.M_CBFULLNAME.M_Value = ied + "LD0/LLN0$GO$" + gcb;
            goose.M_Description.M_Value = "";
            goose.M_GOOSEMAC.M_Value = mac;
            goose.M_VLANID.M_Value = "100";
            goose.M_VLANPRIORITY.M_Value = "4";
            goose.M_GOID.M_Value = ied + gcb;
            goose.M_APPID.M_Value = appid;
            goose.M_DATASETNAME.M_Value = "DS1";
            goose.M_DATASETFULLNAME.M_Value = ied + "LD0/LLN0$DS1";
            goose.M_Test.M_Value = "False";
            goose.M_ConfigRev.M_Value = "1";
            goose.M_NeedCommiss.M_Value = "False";
            goose.M_DataSet.Add(new IECGOOSEDataMember(IECGOOSEDataMember.BOOLEAN, "Ind1.stVal", "BOOLEAN", null, null, false));
            goose.M_DataSet.Add(new IECGOOSEDataMember(IECGOOSEDataMember.BOOLEAN, "Ind2.stVal", "BOOLEAN", null, null, false));
            goose.M_dataSource = global::RENRILIO.RENRILIO.SCLString;
            return goose;
        }

        /// <summary>Opens a new SCL-style tab and populates it, as an import does.</summary>
        public static CustomDataGridView AddSCLTab(global::RENRILIO.RENRILIO form, string name, params IECGOOSE[] gooses)
        {
            Call(form, "AddNewTab", name, global::RENRILIO.RENRILIO.SCLString);
            CustomDataGridView dgv = Grid(form);
            foreach (IECGOOSE goose in gooses)
                Call(form, "Populate", goose, dgv);
            Application.DoEvents();
            return dgv;
        }

        public static void SelectRoot(CustomDataGridView dgv, int index)
        {
            dgv.ClearSelection();
            CustomDataGridViewRow root = dgv.M_Roots[index];
            dgv.CurrentCell = root.Cells[0];
            root.Cells[0].Selected = true;
        }

        /// <summary>
        /// Answers the next modal window of type T (a dialog, or Mono's MessageBox form when T is
        /// Form and the caption matches) from a timer that ticks inside its modal loop. Returns the
        /// list the texts of the answered message boxes are added to.
        /// </summary>
        public static List<string> WhenShown<T>(Action<T> answer, string caption = null, int times = 1) where T : Form
        {
            List<string> seen = new List<string>();
            Timer timer = new Timer();
            s_Timers.Add(timer);
            timer.Interval = 50;
            int left = times;
            DateTime giveUp = DateTime.Now.AddSeconds(30);
            timer.Tick += (s, e) =>
            {
                foreach (Form f in new ArrayList(Application.OpenForms))
                {
                    if (f is T && f.Visible && f.Modal && (caption == null || f.Text.Contains(caption)))
                    {
                        seen.Add(f.Text + "|" + MessageText(f));
                        answer((T)f);
                        if (--left == 0)
                            timer.Stop();
                        return;
                    }
                }
                if (DateTime.Now > giveUp)
                    timer.Stop();
            };
            timer.Start();
            return seen;
        }

        private static readonly List<Timer> s_Timers = new List<Timer>();

        /// <summary>Stops every answer still waiting, so none is left for a later test.</summary>
        public static void StopAnswering()
        {
            foreach (Timer timer in s_Timers)
            {
                timer.Stop();
                timer.Dispose();
            }
            s_Timers.Clear();
        }

        /// <summary>Answers the next message box with the given result.</summary>
        public static List<string> AnswerMessageBox(DialogResult result, string caption = null, int times = 1)
        {
            return WhenShown<Form>(f => f.DialogResult = result, caption, times);
        }

        /// <summary>The text of Mono's message box form (empty for other forms).</summary>
        public static string MessageText(Form f)
        {
            FieldInfo text = f.GetType().GetField("msgbox_text", ALL);
            return text == null ? "" : (string)text.GetValue(f);
        }

        /// <summary>Presses a dialog's button by its field name.</summary>
        public static void Press(Form dialog, string buttonField)
        {
            Get<Button>(dialog, buttonField).PerformClick();
        }
    }
}
