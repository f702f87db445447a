using System;
using System.Windows.Forms;

namespace SVAnalyzer
{
    /// <summary>
    /// SMRT-1588 interface: shows which Ethernet port (copper or fiber) the test set publishes on,
    /// read with qif;, and changes it with if&lt;name&gt;;.
    /// </summary>
    public partial class InterfacePopup : Form
    {
        #region Members
        private string m_IpAddress;
        #endregion

        public InterfacePopup(string ip)
        {
            InitializeComponent();

            m_IpAddress = ip;
            lblIp.Text = m_IpAddress;
        }

        private void InterfacePopup_Load(object sender, EventArgs e)
        {
            ReadStatus();
        }

        /// <summary>
        /// Asks the test set for its interface and selects it in the list.
        /// </summary>
        private void ReadStatus()
        {
            try
            {
                string reply = TestSetLink.Query(m_IpAddress, TestSetLink.TEST_SET_PORT, "qif;");
                string port = TestSetLink.ParseTag(reply, "IF");
                if (port == null)
                {
                    lblCurrent.Text = "";
                    lblStatus.Text = "Unexpected reply : " + reply;
                    return;
                }

                lblCurrent.Text = port;
                comboSetting.SelectedIndex = comboSetting.Items.IndexOf(port);
                lblStatus.Text = "Interface read from test set.";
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
                lblStatus.Text = "Select the interface to use.";
                return;
            }

            string setting = (string)comboSetting.SelectedItem;
            try
            {
                TestSetLink.Send(m_IpAddress, TestSetLink.TEST_SET_PORT, "if" + setting + ";");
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
