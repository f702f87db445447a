/*
 * Checks the form's core rules by driving it through its own handlers: a slot above the
 * instrument's output count, what the test-set XML writer puts out, the capture filter and the
 * list lock, and Cancel at the save prompt. Each test builds a fresh form with Core.NewForm and
 * closes it in a finally block, so a failed assertion does not leave a window open. Handlers are
 * reached by name through Core.Call. Fields are read or set through Core.Get and Core.Set, and
 * DialogAnswerer answers the message boxes a handler raises and records their captions.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RENRILIO;
using RENRILIO.Instruments;
using Xunit;
using R = RENRILIO.RENRILIO;

namespace RenrilioCoreTests
{
    /// <summary>
    /// The rules the jobs rest on: instrument slot ranges, what is written for the test set,
    /// the capture filter and the list lock.
    /// </summary>
    public class CoreRuleTests
    {
        /// <summary>
        /// Casts the root row's Tag to the GOOSE it shows; a root whose Tag holds anything else
        /// throws InvalidCastException here.
        /// </summary>
        private static IECGOOSE Goose(CustomDataGridViewRow root)
        {
            return (IECGOOSE)root.Tag;
        }

        [Fact]
        public void FREJA_InputsAboveItsOutputCount_MapAndReset()
        {
            Ui.Run(() =>
            {
                R form = Core.NewForm();
                try
                {
                    // The mode is switched before the grid is built, so the combo for this row
                    // offers FREJA's inputs and BIN 8 can be picked.
                    Core.Call(form, "ChangeGOOSEModes", InstrumentFactory.GOOSEInstrumentModes.FREJA);
                    CustomDataGridView grid = Core.MyGOOSEWithTwoGOOSEs(form);
                    CustomDataGridViewRow root = grid.M_Roots[0];
                    Core.Pick(form, root.M_BitRows[0], 1, "BIN 8"); // FREJA: 10 inputs, 6 outputs
                    // BINMappingArray is indexed by input number, so BIN 8 lands in element 8 and
                    // holds the root row that took it.
                    Assert.Same(root, Core.Get<CustomDataGridViewRow[]>(form, "BINMappingArray")[8]);

                    // The reset handler works on the selected cells, so the selection is cleared
                    // first and only this root's first cell is selected.
                    grid.ClearSelection();
                    root.Cells[0].Selected = true;
                    Core.Call(form, "ResetBinaryInputMappingClick", null, EventArgs.Empty);
                    Assert.Null(Core.Member(root.M_BitRows[0]).M_UserInputValue);
                    // The reset must free slot 8 as well as clear the member's value; otherwise
                    // the input would still look taken.
                    Assert.Null(Core.Get<CustomDataGridViewRow[]>(form, "BINMappingArray")[8]);
                }
                finally
                {
                    // FREJA is set back to MPRT here even when an assertion fails, so the
                    // instrument mode this test changed does not carry past it.
                    Core.Call(form, "ChangeGOOSEModes", InstrumentFactory.GOOSEInstrumentModes.MPRT);
                    Core.Close(form);
                }
            });
        }

        [Fact]
        public void TestSetXml_WritesEachMemberTypeAndOnlyRealPosts()
        {
            Ui.Run(() =>
            {
                R form = Core.NewForm();
                try
                {
                    CustomDataGridView grid = Core.MyGOOSEWithTwoGOOSEs(form);
                    // A subscriber: its timestamp row is forced to "--No Mapping--".
                    Core.Pick(form, grid.M_Roots[0].M_BitRows[0], 1, "BIN 3");

                    // The writer is given the MyGOOSE tab and returns the whole XML as one string,
                    // so each check below is a plain substring test.
                    string xml = new MGCXMLWriter(form).XmlMPRTGOOSE(Core.MyGOOSE(form));
                    // The BIN 3 pick above is written as iotype 1 with post 3, so the post is the
                    // input number picked.
                    Assert.Contains("<BIO iotype=\"1\" post=\"3\" />", xml);
                    Assert.Contains("<PMDATA type=\"BOOL\">", xml);
                    Assert.Contains("usedbits=\"13\"", xml);                       // the 13-bit quality
                    Assert.Contains("<PMDATA type=\"BITSTRING\" usedbits=\"2\"", xml); // the double point
                    // The subscriber's timestamp row holds NO_MAPPING in the form, but that text
                    // must not reach the XML.
                    Assert.DoesNotContain(R.NO_MAPPING, xml);
                }
                finally { Core.Close(form); }
            });
        }

        [Fact]
        public void CaptureFilter_DropsGOOSEsInTheFilter_UnlessFilterAllowsUpdate()
        {
            Ui.Run(() =>
            {
                R form = Core.NewForm();
                try
                {
                    CustomTabPage scl = Core.ImportScl(form);
                    CustomDataGridViewRow first = scl.M_DataGridView.M_Roots[0];
                    IECGOOSE captured = new IECGOOSE();
                    // The copy is independent of the SCL root, so deleting that root from the SCL
                    // tab below leaves this GOOSE usable.
                    captured.copyIECGOOSE(Goose(first), true);
                    // Marking the copy as captured makes the Populate calls below treat it as
                    // capture data, which is where the filter applies.
                    captured.M_dataSource = R.CAPTUREString;

                    // Add To GOOSE Filter, deleting from the source: the list lock is taken again
                    // inside (Populate, DeleteThis) and must not refuse.
                    Core.Set(form, "m_bDeleteWhenAddToFilter", true);
                    scl.M_DataGridView.ClearSelection();
                    first.Cells[0].Selected = true;
                    using (DialogAnswerer answer = new DialogAnswerer())
                    {
                        // No caption is recorded, so no message box was raised while the lock was
                        // taken a second time inside the handler.
                        Core.Call(form, "AddToCaptureGOOSEFilter", null, EventArgs.Empty);
                        Assert.Empty(answer.Captions);
                    }
                    // The filter tab gains one GOOSE, and the SCL tab keeps one of its two,
                    // because the flag set above deletes the source.
                    Assert.Single(((CustomTabPage)Core.Tabs(form).TabPages[R.FILTER_TAB_NAME]).M_DataGridView.M_Roots);
                    Assert.Single(scl.M_DataGridView.M_Roots);

                    Core.Call(form, "AddNewTab", R.CAPTUREString, R.CAPTUREString);
                    CustomDataGridView capture = Core.SelectedGrid(form);
                    // With updates not allowed, a captured GOOSE that is in the filter is dropped,
                    // so the capture grid stays empty.
                    Core.Set(form, "m_bFilterAllowUpdate", false);
                    Core.Call(form, "Populate", captured, capture);
                    Assert.Empty(capture.M_Roots);
                    // The same GOOSE is populated again with updates allowed, and this time it
                    // gets a root in the capture grid.
                    Core.Set(form, "m_bFilterAllowUpdate", true);
                    Core.Call(form, "Populate", captured, capture);
                    Assert.Single(capture.M_Roots);
                }
                finally { Core.Close(form); }
            });
        }

        [Fact]
        public void AskToSave_CancelKeepsTheEditedSession()
        {
            Ui.Run(() =>
            {
                R form = Core.NewForm();
                try
                {
                    // The import marks the session as edited, so opening a saved file must first
                    // ask whether to save.
                    Core.ImportScl(form);
                    int tabs = Core.Tabs(form).TabPages.Count;
                    using (DialogAnswerer answer = new DialogAnswerer(DialogResult.Cancel))
                    {
                        // The open handler shows the save prompt first; the answerer returns
                        // Cancel, so no file dialog follows.
                        Core.Call(form, "openOpenSavedFileDialog", null, EventArgs.Empty);
                        Assert.Single(answer.Captions);
                    }
                    // Cancel abandons the open, so the tab count and the edited flag stay as they
                    // were before the call.
                    Assert.Equal(tabs, Core.Tabs(form).TabPages.Count);
                    Assert.True(Core.Get<bool>(form, "EditedSinceLastSave"));
                }
                finally { Core.Close(form); }
            });
        }
    }
}
