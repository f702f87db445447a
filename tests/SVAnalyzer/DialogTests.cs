using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace Tests.SVAnalyzerDialogs
{
    /// <summary>
    /// Drives the SV Analyzer form as its controls do: handlers raised through the controls'
    /// own OnClick/OnLeave/OnKeyPress, private fields read by reflection, and every modal dialog
    /// or MessageBox answered from a timer that ticks inside its modal loop (bounded).
    /// </summary>
    internal sealed class SvUi : IDisposable
    {
        private const BindingFlags ALL = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public readonly global::SVAnalyzer.SVAnalyzer Form;
        /// <summary>Text of every MessageBox shown during the last Run.</summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>Type names of the dialogs (not MessageBoxes) shown during the last Run.</summary>
        public readonly List<string> Dialogs = new List<string>();
        /// <summary>How MessageBoxes are answered (a Yes/No prompt, or a plain OK box).</summary>
        public DialogResult MessageAnswer = DialogResult.Yes;

        public SvUi()
        {
            Form = new global::SVAnalyzer.SVAnalyzer();
            Form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            if (!Form.IsDisposed)
            {
                Form.Close();
                Form.Dispose();
            }
        }

        public T Ctl<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true).Single();
        }

        public static T Ctl<T>(Form dialog, string name) where T : Control
        {
            return (T)dialog.Controls.Find(name, true).Single();
        }

        public T Get<T>(string name)
        {
            return (T)Form.GetType().GetField(name, ALL).GetValue(Form);
        }

        public void Set(string name, object value)
        {
            Form.GetType().GetField(name, ALL).SetValue(Form, value);
        }

        public object Call(string name, params object[] args)
        {
            try
            {
                return Form.GetType().GetMethod(name, ALL).Invoke(Form, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>A field of GBL_SvConfig[stream] (the sv_config struct holding the text box bindings).</summary>
        public object SvConfig(int stream, string field)
        {
            Array configs = Get<Array>("GBL_SvConfig");
            object config = configs.GetValue(stream);
            return config.GetType().GetField(field, ALL).GetValue(config);
        }

        /// <summary>Raises a control's Click as a user click does (also for a tab page not shown).</summary>
        public static void Click(object control)
        {
            Type type = control is ToolStripItem ? typeof(ToolStripItem) : typeof(Control);
            type.GetMethod("OnClick", ALL).Invoke(control, new object[] { EventArgs.Empty });
        }

        public static void Leave(Control control)
        {
            typeof(Control).GetMethod("OnLeave", ALL).Invoke(control, new object[] { EventArgs.Empty });
        }

        public static bool KeyPress(Control control, char key)
        {
            KeyPressEventArgs args = new KeyPressEventArgs(key);
            typeof(Control).GetMethod("OnKeyPress", ALL).Invoke(control, new object[] { args });
            return args.Handled;
        }

        /// <summary>
        /// Runs the trigger (which opens modal dialogs) while a timer answers them: a MessageBox
        /// is noted and answered with MessageAnswer; any other dialog is given to the handler,
        /// ticked again until the handler returns true. After the time limit every dialog left is
        /// cancelled and the run fails.
        /// </summary>
        public void Run(Action trigger, Func<Form, bool> handler = null, int timeoutMs = 20000)
        {
            Messages.Clear();
            Dialogs.Clear();
            HashSet<Form> baseline = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            HashSet<Form> done = new HashSet<Form>();
            HashSet<Form> seen = new HashSet<Form>();
            DateTime deadline = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            bool timedOut = false;
            // Two timers: a timer does not tick again while its own Tick runs, so MessageBoxes
            // raised by a dialog handler (and the time limit) are served by the other one.
            Timer messageTimer = new Timer { Interval = 100 };
            messageTimer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (baseline.Contains(f) || done.Contains(f) || !f.Visible)
                        continue;
                    FieldInfo text = f.GetType().GetField("msgbox_text", ALL);
                    if (text != null)
                    {
                        done.Add(f);
                        Messages.Add((string)text.GetValue(f));
                        f.DialogResult = MessageAnswer;
                    }
                    else if (DateTime.UtcNow > deadline)
                    {
                        timedOut = true;
                        done.Add(f);
                        f.DialogResult = DialogResult.Cancel;
                    }
                }
            };
            Timer dialogTimer = new Timer { Interval = 100 };
            dialogTimer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (baseline.Contains(f) || done.Contains(f) || !f.Visible || f.GetType().GetField("msgbox_text", ALL) != null)
                        continue;
                    if (seen.Add(f))
                        Dialogs.Add(f.GetType().Name);
                    bool handled = handler == null || handler(f);
                    if (handled)
                    {
                        done.Add(f);
                        if (!f.IsDisposed && f.Visible && f.DialogResult == DialogResult.None)
                            f.Close();
                    }
                }
            };
            messageTimer.Start();
            dialogTimer.Start();
            try
            {
                trigger();
            }
            finally
            {
                messageTimer.Stop();
                messageTimer.Dispose();
                dialogTimer.Stop();
                dialogTimer.Dispose();
            }
            Assert.False(timedOut, "a dialog was still open at the time limit");
        }

        /// <summary>Answers the main window's export dialog (a SaveFileDialog) with a file name.</summary>
        public static bool SaveAs(Form dialog, string path)
        {
            List<Control> all = new List<Control>();
            Stack<Control> todo = new Stack<Control>(dialog.Controls.Cast<Control>());
            while (todo.Count > 0)
            {
                Control c = todo.Pop();
                all.Add(c);
                foreach (Control child in c.Controls)
                    todo.Push(child);
            }
            all.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            all.OfType<Button>().First(b => b.Text == "Save").PerformClick();
            return dialog.DialogResult == DialogResult.OK;
        }
    }

    public class DialogTests
    {
        /// <summary>
        /// D11: the stream information popup opened from SVInfo1 hands its stream to each of the
        /// four report tabs, and each tab recalculates from the live readouts.
        /// </summary>
        [Fact]
        public void StreamInfoPopup_FillsEachReportTab()
        {
            using (SvUi ui = new SvUi())
            {
                // Live readouts of stream 1 (kV and A), matching the tabs' default inputs.
                string[] v = { "V1", "V2", "V3", "V4" }, c = { "C1", "C2", "C3", "C4" };
                string[] phase = { "0.00", "120.00", "240.00", "0.00" };
                for (int i = 0; i < 4; i++)
                {
                    ui.Ctl<Label>("lblRms" + v[i]).Text = "138.0000";
                    ui.Ctl<Label>("lblRms" + c[i]).Text = "200.0000";
                    ui.Ctl<Label>("lblPhase" + v[i]).Text = phase[i];
                    ui.Ctl<Label>("lblPhase" + c[i]).Text = phase[i];
                    ui.Ctl<Label>("lblFreq" + v[i]).Text = "60.000";
                    ui.Ctl<Label>("lblFreq" + c[i]).Text = "60.000";
                }
                // One current off by 5 %, so FAIL shows where it should.
                ui.Ctl<Label>("lblRmsC2").Text = "190.0000";

                string[] buttons = { "btnUseForComparison", "btnUseForI1ToI3", "btnUseForI4ToI6", "btnUseFor410" };
                for (int b = 0; b < buttons.Length; b++)
                {
                    string button = buttons[b];
                    ui.Run(() => SvUi.Click(ui.Ctl<PictureBox>("SVInfo1")), popup =>
                    {
                        // The values the popup shows for the stream (its boxes are direct children).
                        popup.Controls["txtMac"].Text = "01-0C-CD-04-00-0" + b;
                        popup.Controls["txtSvId"].Text = "MU_SVID" + b;
                        popup.Controls["txtSync"].Text = "1";
                        SvUi.Click(popup.Controls[button]);
                        return true;
                    });
                    Assert.Contains("SVDataPopup", ui.Dialogs);
                }

                Assert.Equal("01-0C-CD-04-00-00", ui.Ctl<TextBox>("textBoxMuMac").Text);
                Assert.Equal("Local", ui.Ctl<TextBox>("textBoxMuSync").Text);
                Assert.Equal("PASS", ui.Ctl<TextBox>("textBoxResultI1").Text);
                Assert.Equal("FAIL", ui.Ctl<TextBox>("textBoxResultI2").Text);

                Assert.Equal("MU_SVID1", ui.Ctl<TextBox>("textBoxMuSvIdStream1").Text);
                Assert.Equal(200.0, double.Parse(ui.Ctl<TextBox>("textBoxI6MeasI1").Text), 3);
                Assert.Equal("PASS", ui.Ctl<TextBox>("textBoxI6ResultI1").Text);
                Assert.Equal("FAIL", ui.Ctl<TextBox>("textBoxI6ResultI2").Text);

                Assert.Equal("MU_SVID2", ui.Ctl<TextBox>("textBoxMuSvIdStream2").Text);
                Assert.Equal("PASS", ui.Ctl<TextBox>("textBoxI6ResultI4").Text);
                Assert.Equal("FAIL", ui.Ctl<TextBox>("textBoxI6ResultI5").Text);

                Assert.Equal("MU_SVID3", ui.Ctl<TextBox>("textBox410MuSvId").Text);
                Assert.Equal(138.0, double.Parse(ui.Ctl<TextBox>("textBox410MeasV1").Text), 3);
                Assert.Equal("PASS", ui.Ctl<TextBox>("textBox410ResultV1").Text);
                Assert.Equal("FAIL", ui.Ctl<TextBox>("textBox410ResultI2").Text);

                // Closing without a choice changes no tab.
                ui.Run(() => SvUi.Click(ui.Ctl<PictureBox>("SVInfo1")), popup =>
                {
                    popup.Controls["txtSvId"].Text = "IGNORED";
                    SvUi.Click(popup.Controls["btnClose"]);
                    return true;
                });
                Assert.Equal("MU_SVID0", ui.Ctl<TextBox>("textBoxMuSvId").Text);
            }
        }

        /// <summary>
        /// C4: Advance stores eight per-value qualities as SPECIAL (a bad value is refused and
        /// the dialog stays open), shows them again next time, and can go back to one quality.
        /// </summary>
        [Fact]
        public void AdvancedQuality_StoresSpecialAndBack()
        {
            using (SvUi ui = new SvUi())
            {
                ui.Run(() => SvUi.Click(ui.Ctl<Button>("AdvQual1")), popup =>
                {
                    SvUi.Ctl<CheckBox>(popup, "chkIndvQuality").Checked = true;
                    for (int i = 1; i <= 8; i++)
                        SvUi.Ctl<TextBox>(popup, "txtQual" + i).Text = (i * 100).ToString("X");
                    SvUi.Ctl<TextBox>(popup, "txtQual3").Text = "ZZ";
                    SvUi.Click(SvUi.Ctl<Button>(popup, "btnOK"));
                    Assert.False(popup.IsDisposed || popup.DialogResult == DialogResult.OK);
                    SvUi.Ctl<TextBox>(popup, "txtQual3").Text = "800";
                    SvUi.Click(SvUi.Ctl<Button>(popup, "btnOK"));
                    return true;
                });
                Assert.Single(ui.Messages);
                Assert.Equal("SPECIAL", ui.Ctl<TextBox>("txtSvQual0").Text);
                string[] stored = (string[])ui.SvConfig(0, "mTxtSvQuals");
                Assert.Equal(new[] { "00000064", "000000C8", "00000800", "00000190", "000001F4", "00000258", "000002BC", "00000320" }, stored);

                ui.Run(() => SvUi.Click(ui.Ctl<Button>("AdvQual1")), popup =>
                {
                    Assert.True(SvUi.Ctl<CheckBox>(popup, "chkIndvQuality").Checked);
                    Assert.Equal("000000C8", SvUi.Ctl<TextBox>(popup, "txtQual2").Text);
                    SvUi.Ctl<CheckBox>(popup, "chkIndvQuality").Checked = false;
                    SvUi.Ctl<TextBox>(popup, "txtQualAll").Text = "1";
                    SvUi.Click(SvUi.Ctl<Button>(popup, "btnOK"));
                    return true;
                });
                Assert.Equal("00000001", ui.Ctl<TextBox>("txtSvQual0").Text);
            }
        }

        /// <summary>
        /// D13: the SV Quality captions of streams 1 and 4 open the quality explanation.
        /// </summary>
        [Fact]
        public void QualityCaptions_OpenQualityInfo()
        {
            using (SvUi ui = new SvUi())
            {
                foreach (string caption in new[] { "label26", "label126" })
                {
                    ui.Run(() => SvUi.Click(ui.Ctl<Label>(caption)));
                    Assert.Equal(new[] { "QualInfoPopup" }, ui.Dialogs);
                }
            }
        }

        /// <summary>
        /// C3: a channel group already mapped by another stream is refused with the mapping
        /// error; a free group is taken without it.
        /// </summary>
        [Fact]
        public void DuplicateChannelMapping_IsRefused()
        {
            using (SvUi ui = new SvUi())
            {
                ComboBox map0 = ui.Ctl<ComboBox>("comboSvData0"), map1 = ui.Ctl<ComboBox>("comboSvData1");
                ui.Run(() => { map0.SelectedIndex = 1; map1.SelectedIndex = 1; });
                Assert.Equal(new[] { "ChannelMappingError" }, ui.Dialogs);
                Assert.Equal(0, map1.SelectedIndex);

                ui.Run(() => map1.SelectedIndex = 2);
                Assert.Empty(ui.Dialogs);
                Assert.Equal(new[] { 1, 2, 0 }, ui.Get<int[]>("Mapping").Take(3));
            }
        }

        /// <summary>
        /// E8: Edit Colors gives the chosen series the chosen colour.
        /// </summary>
        [Fact]
        public void EditColors_ChangesSeriesColour()
        {
            using (SvUi ui = new SvUi())
            {
                Series[,] series = ui.Get<Series[,]>("GBL_Series");
                Series target = series[1, 5];
                ui.Run(() => SvUi.Click(ui.Ctl<Button>("btn_editColors")), popup =>
                {
                    ListBox list = SvUi.Ctl<ListBox>(popup, "listSeries");
                    Assert.Equal(series.Cast<Series>().Count(s => s != null), list.Items.Count);
                    list.SelectedItem = target.Name;
                    SvUi.Ctl<ComboBox>(popup, "comboColor").SelectedItem = "Orchid";
                    SvUi.Click(SvUi.Ctl<Button>(popup, "btnApply"));
                    return true;
                });
                Assert.Equal(Color.Orchid.ToArgb(), target.Color.ToArgb());
                Assert.NotEqual(Color.Orchid.ToArgb(), series[0, 5].Color.ToArgb());
            }
        }

        /// <summary>
        /// A12: Stream Configuration switches between four and three streams, rebuilding the
        /// mapping boxes; Cancel keeps the count.
        /// </summary>
        [Fact]
        public void StreamConfiguration_SwitchesStreamCount()
        {
            using (SvUi ui = new SvUi())
            {
                ToolStripMenuItem item = ui.Get<ToolStripMenuItem>("streamConfigurationToolStripMenuItem");
                Func<string, Func<Form, bool>> choose = (radio) => popup =>
                {
                    SvUi.Ctl<RadioButton>(popup, radio).Checked = true;
                    SvUi.Click(SvUi.Ctl<Button>(popup, "btnOK"));
                    return true;
                };

                ui.Run(() => SvUi.Click(item), choose("rbFourStreams"));
                Assert.Equal("4", ui.Get<string>("GBL_Num_Streams"));
                Assert.Equal(5, ui.Ctl<ComboBox>("comboSvData3").Items.Count);
                Assert.True(ui.Ctl<GroupBox>("groupBox6").Visible);

                ui.Run(() => SvUi.Click(item), popup =>
                {
                    Assert.True(SvUi.Ctl<RadioButton>(popup, "rbFourStreams").Checked);
                    SvUi.Ctl<RadioButton>(popup, "rbThreeStreams").Checked = true;
                    SvUi.Click(SvUi.Ctl<Button>(popup, "btnCancel"));
                    return true;
                });
                Assert.Equal("4", ui.Get<string>("GBL_Num_Streams"));

                ui.Run(() => SvUi.Click(item), choose("rbThreeStreams"));
                Assert.Equal("3", ui.Get<string>("GBL_Num_Streams"));
                Assert.Equal(4, ui.Ctl<ComboBox>("comboSvData0").Items.Count);
                Assert.False(ui.Ctl<GroupBox>("groupBox6").Visible);
            }
        }
    }
}
