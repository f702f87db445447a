using System;
using System.Windows.Forms;

namespace SVAnalyzer
{
    /// <summary>
    /// SMRT-1588 sample rate: shows the SV sample rate the test set publishes at (qsvr;) and the
    /// rates its firmware allows (qsvp;), and changes it with svr&lt;rate&gt;;.
    /// </summary>
    public partial class FrequencyPopup : Form
    {
        #region Members
        private string m_IpAddress;
        #endregion

        public FrequencyPopup(string ip)
        {
            InitializeComponent();

            m_IpAddress = ip;
            lblIp.Text = m_IpAddress;
        }

        private void FrequencyPopup_Load(object sender, EventArgs e)
        {
            ReadStatus();
        }

        /// <summary>
        /// Fills the list with the allowed rates, then shows and selects the current rate.
        /// </summary>
        private void ReadStatus()
        {
            try
            {
                // The allowed rates come first, as in the SV configuration download: the text before
                // the first ';', comma separated (for example "4000,4800;").
                string reply = TestSetLink.Query(m_IpAddress, TestSetLink.TEST_SET_PORT, "qsvp;");
                int idx = reply.IndexOf(";");
                if (idx < 0 || reply.Contains("="))
                {
                    lblCurrent.Text = "";
                    lblStatus.Text = "Unexpected reply : " + reply;
                    return;
                }

                comboSetting.Items.Clear();
                foreach (string rate in reply.Substring(0, idx).Split(','))
                {
                    if (rate.Trim().Length > 0)
                        comboSetting.Items.Add(rate.Trim());
                }

                reply = TestSetLink.Query(m_IpAddress, TestSetLink.TEST_SET_PORT, "qsvr;");
                string current = TestSetLink.ParseTag(reply, "SVR");
                if (current == null)
                {
                    lblCurrent.Text = "";
                    lblStatus.Text = "Unexpected reply : " + reply;
                    return;
                }

                lblCurrent.Text = current + " samples per second";
                comboSetting.SelectedIndex = comboSetting.Items.IndexOf(current);
                lblStatus.Text = "Sample rate read from test set.";
            }
            catch (Exception raised)
            {
                lblCurrent.Text = "";
                lblStatus.Text = "Error : " + raised.Message;
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            if (comboSetting.SelectedItem == null)
            {
                lblStatus.Text = "Select the sample rate to use.";
                return;
            }

            string setting = (string)comboSetting.SelectedItem;
            try
            {
                TestSetLink.Send(m_IpAddress, TestSetLink.TEST_SET_PORT, "svr" + setting + ";");
            }
            catch (Exception raised)
            {
                lblStatus.Text = "Error : " + raised.Message;
                return;
            }

            // Read back what the test set now uses, so the dialog shows the setting it took.
            ReadStatus();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            ReadStatus();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
