using System;
using System.Windows.Forms;

namespace SVAnalyzer
{
    /// <summary>
    /// Explains the bits of the SV quality word (IEC 61850-7-3 quality, as carried with each value
    /// of a 9-2 LE ASDU), so the user can build the hex value typed in a stream's SV Quality box.
    /// </summary>
    public partial class QualInfoPopup : Form
    {
        public QualInfoPopup()
        {
            InitializeComponent();

            // Bit 0 is the least significant bit of the 32-bit word shown in hex.
            txtQualInfo.Text =
                  "SV Quality (hex): one 32-bit word, bit 0 = least significant bit." + Environment.NewLine
                + Environment.NewLine
                + "Bits 0-1   Validity: 00 = Good, 01 = Invalid, 10 = Reserved, 11 = Questionable" + Environment.NewLine
                + "Bit 2      Overflow" + Environment.NewLine
                + "Bit 3      Out of range" + Environment.NewLine
                + "Bit 4      Bad reference" + Environment.NewLine
                + "Bit 5      Oscillatory" + Environment.NewLine
                + "Bit 6      Failure" + Environment.NewLine
                + "Bit 7      Old data" + Environment.NewLine
                + "Bit 8      Inconsistent" + Environment.NewLine
                + "Bit 9      Inaccurate" + Environment.NewLine
                + "Bit 10     Source: 0 = Process, 1 = Substituted" + Environment.NewLine
                + "Bit 11     Test" + Environment.NewLine
                + "Bit 12     Operator blocked" + Environment.NewLine
                + "Bit 13     Derived (9-2 LE)" + Environment.NewLine
                + Environment.NewLine
                + "Examples: 00000000 = Good, 00000001 = Invalid, 00000800 = Test," + Environment.NewLine
                + "00002000 = Derived." + Environment.NewLine
                + "\"Advance\" sets a separate quality for each of the eight values (SPECIAL).";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
