/*
 * Describes the PC-GOOSER mode. It has 10 inputs and 10 outputs, its own icon, title and help
 * folder, and the XML product name "GOOSER". The roles are the reverse of the other modes: inputs
 * are multi-mapped and offered to the publisher, while outputs are single-mapped and offered to
 * the subscriber, so the two reset methods also swap their behaviour.
 */
using System.Windows.Forms;
using System.Collections.Generic;

namespace RENRILIO.Instruments
{
    internal class InstrumentGOOSER : InstrumentBase
    {
        public InstrumentGOOSER()
        {
            this.NumInputs = 10;
            this.NumOutputs = 10;

            // Because of this reversal, ResetBinaryInputMapping removes a list row and
            // ResetBinaryOutputMapping nulls the single row.
            this.MultiMapper = InstrumentBase.BIN_DD_STR;
            this.SingleMapper = InstrumentBase.BOUT_DD_STR;

            this.BinaryInputSetupVisible = true;
            this.UsersManualExamplesVisible = false;
            this.LicenseKeyVisible = false;
            // Binary input setup and verification mode show, while the license key and manual
            // examples stay hidden.
            this.UsesVerificationModeOption = true;

            this.TitleText = "PC-GOOSER   IEC 61850 GOOSE Configurator - GOOSER";
            this.Name = "GOOSER";
            this.AppIcon = global::RENRILIO.Properties.Resources.Gooser_64x64_NoBackGround;
            this.ShortAppName = "PC-GOOSER";
            this.LongAppName = "PC-GOOSER";
            this.UsersManualLocation = "\\RENRILIO_Help\\PC-GOOSER\\SMRT_RENRILIO_FullHelp.htm";
            this.UsersManualExamplesFolderLocation = "\\RENRILIO_Help\\PC-GOOSER";
            this.XmlProductName = "GOOSER";

            this.Debounce = "0.0";
        }

        public override void AddPublishSubscribeDDItems(DataGridViewComboBoxCell PublisherCell, DataGridViewComboBoxCell SubscriberCell)
        {
            // The publisher gets "BIN 1".."BIN 10" and the subscriber gets "BOUT 1".."BOUT 10".
            for (int i = 0; i < this.NumInputs; i++)
            {
                PublisherCell.Items.Add(InstrumentBase.BIN_DD_STR + (i + 1));
            }
            for (int i = 0; i < this.NumOutputs; i++)
            {
                SubscriberCell.Items.Add(InstrumentBase.BOUT_DD_STR + (i + 1));
            }
        }
        public override void ResetBinaryInputMapping(List<CustomDataGridViewRow> MultiMapperRowList, CustomDataGridViewRow MultiMappedRowToRemove, ref CustomDataGridViewRow SingleMapperRow)
        {
            // Several rows can share an input here, so only the given row is removed.
            MultiMapperRowList.Remove(MultiMappedRowToRemove);
        }
        public override void ResetBinaryOutputMapping(List<CustomDataGridViewRow> MultiMapperRowList, CustomDataGridViewRow MultiMappedRowToRemove, ref CustomDataGridViewRow SingleMapperRow)
        {
            SingleMapperRow = null;
        }
    }
}
