using System;
using System.Windows.Forms;

namespace SVAnalyzer
{
    /// <summary>
    /// SMRT-1588 firmware: shows the test set's firmware version and whether it updates its
    /// firmware automatically (qfw;), and switches the automatic update with fwauto&lt;0|1&gt;;.
    /// </summary>
    public partial class UpdatePopup : Form
    {
        #region Members
        private string m_IpAddress;
        #endregion

        public UpdatePopup(string ip)
        {
            InitializeComponent();

            m_IpAddress = ip;
            lblIp.Text = m_IpAddress;
        }

        private void UpdatePopup_Load(object sender, EventArgs e)
        {
            ReadStatus();
        }

        /// <summary>
        /// Asks the test set for its firmware version and automatic-update setting.
        /// </summary>
        private void ReadStatus()
        {
            try
            {
                string reply = TestSetLink.Query(m_IpAddress, TestSetLink.TEST_SET_PORT, "qfw;");
                string version = TestSetLink.ParseTag(reply, "FW");
                string auto = TestSetLink.ParseTag(reply, "AUTO");
                if (version == null || auto == null)
                {
                    lblCurrent.Text = "";
                    lblStatus.Text = "Unexpected reply : " + reply;
                    return;
                }

                lblCurrent.Text = version;
                lblAuto.Text = auto.Equals("1") ? "Enabled" : "Disabled";
                chkAutoUpdate.Checked = auto.Equals("1");
                lblStatus.Text = "Firmware status read from test set.";
            }
            catch (Exception raised)
            {
                lblCurrent.Text = "";
                lblStatus.Text = "Error : " + raised.Message;
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                TestSetLink.Send(m_IpAddress, TestSetLink.TEST_SET_PORT, "fwauto" + (chkAutoUpdate.Checked ? "1" : "0") + ";");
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
