using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RENRILIO.Instruments;

namespace RENRILIO
{
    /// <summary>
    /// Preferences dialog. The caller reads the public fields and InstMode after the dialog
    /// closes; they keep the constructor values unless OK copies the controls into them. The
    /// "Reset stored config" button is public so the caller can attach the test-set reset to it.
    /// </summary>
    public partial class PreferencesForm : Form
    {
        public bool m_bFullView;
        public bool m_bBypassTestSetConnection;
        public bool m_bFilterAllowUpdate;
        public bool m_bDeleteOnFilter;
        public bool m_bStoreGOOSEConfigInTestSet;
        public InstrumentFactory.GOOSEInstrumentModes InstMode;

        /// <summary>
        /// Shown text for each test set type, in the order of the combo box.
        /// </summary>
        private Dictionary<string, InstrumentFactory.GOOSEInstrumentModes> m_InstModeComboBoxOptions = new Dictionary<string, InstrumentFactory.GOOSEInstrumentModes>();

        public PreferencesForm(RENRILIO parent, bool fullView, bool bypassTestSet, bool deleteOnFilter, bool filterAllowUpdate, InstrumentFactory.GOOSEInstrumentModes testSetType, bool storeGOOSEConfigInTestSet)
        {
            InitializeComponent();
            Icon = parent.Icon;

            m_bFullView = fullView;
            m_bBypassTestSetConnection = bypassTestSet;
            m_bDeleteOnFilter = deleteOnFilter;
            m_bFilterAllowUpdate = filterAllowUpdate;
            m_bStoreGOOSEConfigInTestSet = storeGOOSEConfigInTestSet;
            InstMode = testSetType;

            m_InstModeComboBoxOptions.Add("SMRT/MPRT", InstrumentFactory.GOOSEInstrumentModes.MPRT);
            m_InstModeComboBoxOptions.Add("PC-GOOSER", InstrumentFactory.GOOSEInstrumentModes.GOOSER);
            m_InstModeComboBoxOptions.Add("Expanded SMRT/MPRT", InstrumentFactory.GOOSEInstrumentModes.ExpandedMPRT);
            m_InstModeComboBoxOptions.Add("FREJA", InstrumentFactory.GOOSEInstrumentModes.FREJA);
            foreach (KeyValuePair<string, InstrumentFactory.GOOSEInstrumentModes> entry in m_InstModeComboBoxOptions)
            {
                m_InstModeCB.Items.Add(entry.Key);
                if (entry.Value == testSetType)
                {
                    m_InstModeCB.SelectedItem = entry.Key;
                }
            }
            if (m_InstModeCB.SelectedIndex < 0)
            {
                m_InstModeCB.SelectedIndex = 0;
            }

            m_FullViewCheckBox.Checked = fullView;
            m_BypassTestSetCheckBox.Checked = bypassTestSet;
            m_DeleteOnFilterCheckBox.Checked = deleteOnFilter;
            m_FilterAllowUpdateCheckBox.Checked = filterAllowUpdate;
            m_StoreGOOSEConfigCheckBox.Checked = storeGOOSEConfigInTestSet;
        }

        /// <summary>
        /// Only OK commits the controls to the public fields.
        /// </summary>
        private void OKButton_Click(object sender, EventArgs e)
        {
            m_bFullView = m_FullViewCheckBox.Checked;
            m_bBypassTestSetConnection = m_BypassTestSetCheckBox.Checked;
            m_bDeleteOnFilter = m_DeleteOnFilterCheckBox.Checked;
            m_bFilterAllowUpdate = m_FilterAllowUpdateCheckBox.Checked;
            m_bStoreGOOSEConfigInTestSet = m_StoreGOOSEConfigCheckBox.Checked;
            InstrumentFactory.GOOSEInstrumentModes mode;
            if (m_InstModeCB.SelectedItem != null && m_InstModeComboBoxOptions.TryGetValue(m_InstModeCB.SelectedItem.ToString(), out mode))
            {
                InstMode = mode;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
