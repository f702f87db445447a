using System;
using System.Windows.Forms;

namespace SVAnalyzer
{
    /// <summary>
    /// Chooses how the test set publishes its twelve currents and voltages: three streams of
    /// four currents and four voltages, or four streams of three. The count is kept as text
    /// ("3" or "4"), as the main window stores it.
    /// </summary>
    public partial class StreamPopup : Form
    {
        private string m_NumStreams;

        public StreamPopup(string numStreams)
        {
            InitializeComponent();

            m_NumStreams = numStreams;
            if (m_NumStreams.Equals("4"))
            {
                rbFourStreams.Checked = true;
            }
            else
            {
                rbThreeStreams.Checked = true;
            }
        }

        /// <summary>
        /// The count chosen with OK, or the count the dialog was opened with when it was
        /// cancelled.
        /// </summary>
        public string getNumStreams()
        {
            return m_NumStreams;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            m_NumStreams = rbFourStreams.Checked ? "4" : "3";
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
