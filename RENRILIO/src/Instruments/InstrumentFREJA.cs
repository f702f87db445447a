/*
 * Describes the FREJA instrument. It has 10 binary inputs and 6 outputs, hides every optional UI
 * item and uses its own help folder, yet it writes the same XML product name "MPRT" as the
 * SMRT/MPRT modes. Inputs are offered only as subscriber choices and outputs only as publisher
 * choices.
 */
using System.Windows.Forms;
using System.Collections.Generic;

namespace RENRILIO.Instruments
{
    internal class InstrumentFREJA : InstrumentBase
    {
        public InstrumentFREJA()
        {
            // The two counts differ, and AddPublishSubscribeDDItems uses each one directly as a
            // loop bound.
            this.NumInputs = 10;
            this.NumOutputs = 6;

            this.MultiMapper = InstrumentBase.BOUT_DD_STR;
            this.SingleMapper = InstrumentBase.BIN_DD_STR;

            this.BinaryInputSetupVisible = false;
            this.UsersManualExamplesVisible = false;
            this.LicenseKeyVisible = false;
            this.UsesVerificationModeOption = false;

            this.TitleText = "DALLENO   IEC 61850 GOOSE Configurator";
            this.Name = "FREJA";
            this.AppIcon = global::RENRILIO.Properties.Resources.RENRILIOIcon;
            this.ShortAppName = "RENRILIO";
            this.LongAppName = "Dalleno GOOSE Configurator";
            this.UsersManualLocation = "\\RENRILIO_Help\\FREJA\\SMRT_RENRILIO_FullHelp.htm";
            this.UsersManualExamplesFolderLocation = "\\RENRILIO_Help\\FREJA";
            this.XmlProductName = "MPRT";

            this.Debounce = "0.0";
        }

        public override void AddPublishSubscribeDDItems(DataGridViewComboBoxCell PublisherCell, DataGridViewComboBoxCell SubscriberCell)
        {
            // The subscriber gets "BIN 1".."BIN 10" and the publisher gets "BOUT 1".."BOUT 6";
            // neither list gets the other kind of item.
            for (int i = 0; i < this.NumInputs; i++)
            {
                SubscriberCell.Items.Add(BIN_DD_STR + (i + 1));
            }

            for (int i = 0; i < this.NumOutputs; i++)
            {
                PublisherCell.Items.Add(InstrumentBase.BOUT_DD_STR + (i + 1));
            }
        }

        public override void ResetBinaryInputMapping(List<CustomDataGridViewRow> MultiMapperRowList, CustomDataGridViewRow MultiMappedRowToRemove, ref CustomDataGridViewRow SingleMapperRow)
        {
            // Inputs are single-mapped here, so clearing the caller's reference undoes the
            // assignment.
            SingleMapperRow = null;
        }
        public override void ResetBinaryOutputMapping(List<CustomDataGridViewRow> MultiMapperRowList, CustomDataGridViewRow MultiMappedRowToRemove, ref CustomDataGridViewRow SingleMapperRow)
        {
            // Outputs are multi-mapped, so only the given row leaves the list and the other rows
            // keep their mapping.
            MultiMapperRowList.Remove(MultiMappedRowToRemove);
        }

    }
}
