/*
 * Describes one instrument model that the configurator adapts to: its input and output counts,
 * which drop-down prefix is multi-mapped and which single-mapped, which optional UI items show,
 * and its branding, such as the title, icon, help paths and XML product name. Subclasses set every
 * value in their constructor through protected setters, so callers can only read them. Debounce is
 * the exception and has a public setter. The three abstract methods fill the publisher and
 * subscriber combo boxes and undo a binary input or output assignment, and each subclass decides
 * whether that removes a row from the multi-mapper list or nulls the single-mapped row.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;

namespace RENRILIO.Instruments
{
    public abstract class InstrumentBase
    {
        /// <summary>
        /// Drop-down items are this prefix followed by a 1-based port number, for example "BIN 3";
        /// the trailing space is part of every item text.
        /// </summary>
        public const string BIN_DD_STR = "BIN ";
        /// <summary>
        /// Output items use the same pattern, for example "BOUT 12".
        /// </summary>
        public const string BOUT_DD_STR = "BOUT ";

        // Member type codes the mapping columns act on (RENRILIO.DataTypes numbering).
        public enum smvEDataType : int
        {
            BOOLEAN = (int)global::RENRILIO.RENRILIO.DataTypes.RT_BOOL,
            TIME_STAMP = (int)global::RENRILIO.RENRILIO.DataTypes.RT_UTC_TIME,
        }

        private int m_numInputs;
        private int m_numOutputs;

        /// <summary>
        /// Every subclass stores BIN_DD_STR or BOUT_DD_STR here and stores the other prefix in
        /// m_singleMapper.
        /// </summary>
        private string m_multimapper;
        private string m_singleMapper;

        private bool m_binaryInputSetupVisible;
        private bool m_usersManualExamplesVisible;
        private bool m_licenseKeyVisible;
        private bool m_usesVerificationModeOption;

        string m_titleText;
        string m_name;
        Icon m_appIcon;
        string m_shortAppName;
        string m_longAppName;
        string m_usersManualLocation;
        string m_usersManualExamplesFolderLocation;
        string m_xmlProductName;
        string m_debounce;

        public int NumInputs { get { return m_numInputs; }  protected set { m_numInputs = value; } }
        public int NumOutputs { get { return m_numOutputs; } protected set { m_numOutputs = value; } }

        public string MultiMapper { get { return m_multimapper; } protected set { m_multimapper = value; } }
        public string SingleMapper { get { return m_singleMapper; } protected set { m_singleMapper = value; } }

        public bool BinaryInputSetupVisible { get { return m_binaryInputSetupVisible; } protected set { m_binaryInputSetupVisible = value; } }
        public bool UsersManualExamplesVisible { get { return m_usersManualExamplesVisible; } protected set { m_usersManualExamplesVisible = value; } }
        public bool LicenseKeyVisible { get { return m_licenseKeyVisible; } protected set { m_licenseKeyVisible = value; } }
        public bool UsesVerificationModeOption { get { return m_usesVerificationModeOption; } protected set { m_usesVerificationModeOption = value; } }

        public string TitleText { get { return m_titleText; } protected set { m_titleText = value; } }
        public string Name { get { return m_name; } protected set { m_name = value; } }
        public System.Drawing.Icon AppIcon { get { return m_appIcon; } protected set { m_appIcon = value; } }
        public string ShortAppName { get { return m_shortAppName; } protected set { m_shortAppName = value; } }
        public string LongAppName { get { return m_longAppName; } protected set { m_longAppName = value; } }
        public string UsersManualLocation { get { return m_usersManualLocation; } protected set { m_usersManualLocation = value; } }
        public string UsersManualExamplesFolderLocation { get { return m_usersManualExamplesFolderLocation; } protected set { m_usersManualExamplesFolderLocation = value; } }
        public string XmlProductName { get { return m_xmlProductName; } protected set { m_xmlProductName = value; } }
        /// <summary>
        /// Every subclass starts this at "0.0". It is held as text, and callers may overwrite it
        /// after construction.
        /// </summary>
        public string Debounce { get { return m_debounce; } set { m_debounce = value; } }

        /// <summary>
        /// Implementations only append items and never clear the cells, so calling this twice on
        /// the same cells lists every entry twice.
        /// </summary>
        public abstract void AddPublishSubscribeDDItems(DataGridViewComboBoxCell PublisherCell, DataGridViewComboBoxCell SubscriberCell);
        /// <summary>
        /// SingleMapperRow is passed by ref so that an override can clear the caller's own
        /// reference rather than a copy of it.
        /// </summary>
        public abstract void ResetBinaryInputMapping(List<CustomDataGridViewRow> MultiMapperRowList, CustomDataGridViewRow MultiMappedRowToRemove, ref CustomDataGridViewRow SingleMapperRow);
        public abstract void ResetBinaryOutputMapping(List<CustomDataGridViewRow> MultiMapperRowList, CustomDataGridViewRow MultiMappedRowToRemove, ref CustomDataGridViewRow SingleMapperRow);

    }
}
