using System;
using System.Windows.Forms;

namespace SVAnalyzer
{
    /// <summary>
    /// Shows the header and ASDU values of one captured stream (the caller fills the named boxes
    /// before ShowDialog) and lets the user hand the stream's measurements to one of the report
    /// tabs. Each "Use for" button closes the dialog; the caller then asks which one was chosen.
    /// </summary>
    public partial class SVDataPopup : Form
    {
        #region Members
        /// <summary>
        /// The report tab the stream is handed to. None when the dialog was just closed.
        /// </summary>
        private enum ComparisonTarget
        {
            None,
            MU4V4I,
            I1ToI3,
            I4ToI6,
            MU410
        }

        private ComparisonTarget m_eComparison = ComparisonTarget.None;
        private string m_NumStreams;
        #endregion

        public SVDataPopup(string numStreams)
        {
            InitializeComponent();

            // The stream count only tells the user how the test set publishes its twelve
            // channels: three streams of four currents or four streams of three.
            m_NumStreams = numStreams;
            lblStreamConfig.Text = "Stream configuration: " + m_NumStreams + " streams";
        }

        #region Comparison choice
        public bool useForComparison()
        {
            return m_eComparison == ComparisonTarget.MU4V4I;
        }

        public bool useForI1ToI3Comparison()
        {
            return m_eComparison == ComparisonTarget.I1ToI3;
        }

        public bool useForI4ToI6Comparison()
        {
            return m_eComparison == ComparisonTarget.I4ToI6;
        }

        public bool useFor410Comparison()
        {
            return m_eComparison == ComparisonTarget.MU410;
        }

        private void btnUseForComparison_Click(object sender, EventArgs e)
        {
            m_eComparison = ComparisonTarget.MU4V4I;
            this.DialogResult = DialogResult.OK;
        }

        private void btnUseForI1ToI3_Click(object sender, EventArgs e)
        {
            m_eComparison = ComparisonTarget.I1ToI3;
            this.DialogResult = DialogResult.OK;
        }

        private void btnUseForI4ToI6_Click(object sender, EventArgs e)
        {
            m_eComparison = ComparisonTarget.I4ToI6;
            this.DialogResult = DialogResult.OK;
        }

        private void btnUseFor410_Click(object sender, EventArgs e)
        {
            m_eComparison = ComparisonTarget.MU410;
            this.DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing without a choice leaves every report tab as it is.
            m_eComparison = ComparisonTarget.None;
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion
    }
}
