using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RENRILIO
{
    /// <summary>
    /// Sort dialog. It has no link to the main form, so it only fills the statics
    /// RENRILIO.SortByList ("A" or "D" followed by a column name, as GOOSEComparer reads them) and
    /// RENRILIO.NeedsSortingFlag. The main form sorts when this dialog is disposed, which the
    /// dialog does itself on closing.
    /// </summary>
    public partial class SortForm : Form
    {
        /// <summary>
        /// Shown text and the column name GOOSEComparer expects for it.
        /// </summary>
        private Dictionary<string, string> m_SortComboBoxOptions = new Dictionary<string, string>();

        public SortForm()
        {
            InitializeComponent();
            m_SortComboBoxOptions.Add("MAC Address", "MAC Address");
            m_SortComboBoxOptions.Add("IEDName + LDName", "IEDName + LDName");
            m_SortComboBoxOptions.Add("GOOSE ID", "GOOSE ID");
            m_SortComboBoxOptions.Add("Subscribers", "Subscribers");
            m_SortComboBoxOptions.Add("Publishers", "Publishers");
            m_SortComboBoxOptions.Add("Merged Status", "Merged Status");
            m_SortComboBoxOptions.Add("Captured Status", RENRILIO.CAPTUREString);
            foreach (KeyValuePair<string, string> entry in m_SortComboBoxOptions)
            {
                m_SortByCB.Items.Add(entry.Key);
            }
            m_SortByCB.SelectedItem = m_SortByCB.Items[0];
            m_AscendingRB.Checked = true;
            // Nothing is sorted unless OK is pressed.
            RENRILIO.NeedsSortingFlag = false;
            FormClosed += new FormClosedEventHandler(SortFormClosed);
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            string columnName;
            if (m_SortComboBoxOptions.TryGetValue(m_SortByCB.SelectedItem.ToString(), out columnName))
            {
                RENRILIO.SortByList.Clear();
                RENRILIO.SortByList.Add((m_AscendingRB.Checked ? "A" : "D") + columnName);
                RENRILIO.NeedsSortingFlag = true;
            }
            Close();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            RENRILIO.NeedsSortingFlag = false;
            Close();
        }

        /// <summary>
        /// A dialog shown with ShowDialog is only hidden by Close, so it disposes itself here; the
        /// main form sorts on Disposed.
        /// </summary>
        private void SortFormClosed(object sender, FormClosedEventArgs e)
        {
            Dispose();
        }
    }
}
