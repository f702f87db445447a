using System;
using System.Windows.Forms;

namespace RENRILIO
{
    /// <summary>
    /// Small text entry dialog (user comments, the test set IP, a license key). The caller sets
    /// the title through Text and reads the result with GetReturnText after ShowDialog.
    /// </summary>
    public partial class TextBoxForm : Form
    {
        /// <summary>
        /// Keeps the initial text until OK copies the box into it, so closing the dialog any other
        /// way returns the text it was opened with.
        /// </summary>
        private string m_ReturnText;

        public TextBoxForm(Form parent, string initialText)
        {
            InitializeComponent();
            if (parent != null)
            {
                Icon = parent.Icon;
            }
            m_ReturnText = initialText;
            m_TextBox.Text = initialText;
        }

        public string GetReturnText()
        {
            return m_ReturnText;
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            m_ReturnText = m_TextBox.Text;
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
