using System;
using System.Globalization;
using System.Windows.Forms;

namespace SVAnalyzer
{
    /// <summary>
    /// Edits the SV quality of one configured stream: either one quality word for the whole
    /// stream or eight words, one per value of the ASDU (Q1 to Q8). The caller sets the
    /// properties, calls Load() to show them, and reads them back after OK.
    /// </summary>
    public partial class SampleQualPopup : Form
    {
        #region Members
        private bool m_bHasIndvQuality = false;
        private string[] m_Qualities = new string[8] { "00000000", "00000000", "00000000", "00000000",
                                                       "00000000", "00000000", "00000000", "00000000" };
        private string m_QualAll = "00000000";
        private TextBox[] m_TxtQualities;
        #endregion

        public SampleQualPopup()
        {
            InitializeComponent();
            m_TxtQualities = new TextBox[] { txtQual1, txtQual2, txtQual3, txtQual4,
                                             txtQual5, txtQual6, txtQual7, txtQual8 };
        }

        #region Properties
        public bool HasIndvQuality
        {
            get { return m_bHasIndvQuality; }
            set { m_bHasIndvQuality = value; }
        }

        public string[] Qualities
        {
            get { return m_Qualities; }
        }

        public string QualAll
        {
            get { return m_QualAll; }
            set { m_QualAll = value; }
        }
        #endregion

        /// <summary>
        /// Puts the property values into the boxes. It is a plain method that hides Form.Load:
        /// the caller runs it once, before ShowDialog.
        /// </summary>
        public new void Load()
        {
            chkIndvQuality.Checked = m_bHasIndvQuality;
            txtQualAll.Text = m_QualAll;
            for (int i = 0; i < 8; i++)
            {
                m_TxtQualities[i].Text = m_Qualities[i];
            }
            EnableQualityBoxes();
        }

        private void EnableQualityBoxes()
        {
            txtQualAll.Enabled = !chkIndvQuality.Checked;
            for (int i = 0; i < 8; i++)
            {
                m_TxtQualities[i].Enabled = chkIndvQuality.Checked;
            }
        }

        private void chkIndvQuality_CheckedChanged(object sender, EventArgs e)
        {
            EnableQualityBoxes();
        }

        /// <summary>
        /// Quality words are hex, up to eight digits, like the stream's SV Quality box.
        /// </summary>
        private void Quality_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !Uri.IsHexDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Zero-pads a hex word to eight digits, for example "2000" becomes "00002000". Returns
        /// null for text that is not hex.
        /// </summary>
        private string PadQuality(string value)
        {
            uint parsed;
            string trimmed = value.Trim();
            if (trimmed.Length == 0 || trimmed.Length > 8 ||
                !uint.TryParse(trimmed, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out parsed))
            {
                return null;
            }
            return trimmed.ToUpper().PadLeft(8, '0');
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only the boxes in use are checked; the others keep what they had.
            if (chkIndvQuality.Checked)
            {
                string[] qualities = new string[8];
                for (int i = 0; i < 8; i++)
                {
                    qualities[i] = PadQuality(m_TxtQualities[i].Text);
                    if (qualities[i] == null)
                    {
                        MessageBox.Show("Q" + (i + 1).ToString() + " must be a hex value of up to 8 digits.");
                        return;
                    }
                }
                for (int i = 0; i < 8; i++)
                {
                    m_Qualities[i] = qualities[i];
                }
            }
            else
            {
                string quality = PadQuality(txtQualAll.Text);
                if (quality == null)
                {
                    MessageBox.Show("The SV quality must be a hex value of up to 8 digits.");
                    return;
                }
                m_QualAll = quality;
            }

            m_bHasIndvQuality = chkIndvQuality.Checked;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
