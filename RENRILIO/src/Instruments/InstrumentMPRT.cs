/*
 * Describes the standard SMRT/MPRT mode, which the factory also uses as its default. It has 32
 * inputs and 32 outputs and shares its Name, help paths and XML product name with the expanded
 * mode. It differs from that mode in its title, in hiding binary input setup, and in its drop-down
 * lists, where inputs go only to the subscriber and outputs only to the publisher.
 */
using System.Windows.Forms;
using System.Collections.Generic;

namespace RENRILIO.Instruments
{
    internal class InstrumentMPRT : InstrumentBase
    {
        public InstrumentMPRT()
        {
            this.NumInputs = 32;
            this.NumOutputs = 32;

            this.MultiMapper = InstrumentBase.BOUT_DD_STR;
            this.SingleMapper = InstrumentBase.BIN_DD_STR;

            this.BinaryInputSetupVisible = false;
            this.UsersManualExamplesVisible = true;
            this.LicenseKeyVisible = true;
            this.UsesVerificationModeOption = true;

            this.TitleText = "DALLENO   IEC 61850 GOOSE Configurator - SMRT/MPRT";
            this.Name = "SMRT/MPRT";
            this.AppIcon = global::RENRILIO.Properties.Resources.RENRILIOIcon;
            this.ShortAppName = "RENRILIO";
            this.LongAppName = "Dalleno GOOSE Configurator";
            this.UsersManualLocation = "\\RENRILIO_Help\\RENRILIO\\SMRT_RENRILIO_FullHelp.htm";
            this.UsersManualExamplesFolderLocation = "\\RENRILIO_Help\\RENRILIO";
            this.XmlProductName = "MPRT";

            this.Debounce = "0.0";
        }

        public override void AddPublishSubscribeDDItems(DataGridViewComboBoxCell PublisherCell, DataGridViewComboBoxCell SubscriberCell)
        {
            // The subscriber gets "BIN 1".."BIN 32" and the publisher gets "BOUT 1".."BOUT 32", 32
            // items each.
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
            // Inputs are single-mapped, so nulling the caller's row undoes the assignment.
            SingleMapperRow = null;
        }
        public override void ResetBinaryOutputMapping(List<CustomDataGridViewRow> MultiMapperRowList, CustomDataGridViewRow MultiMappedRowToRemove, ref CustomDataGridViewRow SingleMapperRow)
        {
            // Outputs are multi-mapped, so only the given row leaves the list.
            MultiMapperRowList.Remove(MultiMappedRowToRemove);
        }
    }
}
