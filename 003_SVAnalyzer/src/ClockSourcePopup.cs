using System;
using System.Windows.Forms;

namespace SVAnalyzer
{
    /// <summary>
    /// SMRT-1588 clock source: shows the time source the test set synchronises its sampled values
    /// to, read with qclk;, and changes it with clk&lt;name&gt;;.
    /// </summary>
    public partial class ClockSourcePopup : Form
    {
        #region Members
        private string m_IpAddress;
        #endregion

        public ClockSourcePopup(string ip)
        {
            InitializeComponent();

            m_IpAddress = ip;
            lblIp.Text = m_IpAddress;
        }

        private void ClockSourcePopup_Load(object sender, EventArgs e)
        {
            ReadStatus();
        }

        /// <summary>
        /// Asks the test set for its clock source and selects it in the list.
        /// </summary>
        private void ReadStatus()
        {
            try
            {
                string reply = TestSetLink.Query(m_IpAddress, TestSetLink.TEST_SET_PORT, "qclk;");
                string source = TestSetLink.ParseTag(reply, "CLK");
                if (source == null)
                {
                    lblCurrent.Text = "";
                    lblStatus.Text = "Unexpected reply : " + reply;
                    return;
                }

                lblCurrent.Text = source;
                comboSetting.SelectedIndex = comboSetting.Items.IndexOf(source);
                lblStatus.Text = "Clock source read from test set.";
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
                lblStatus.Text = "Select the clock source to use.";
                return;
            }

            string setting = (string)comboSetting.SelectedItem;
            try
            {
                TestSetLink.Send(m_IpAddress, TestSetLink.TEST_SET_PORT, "clk" + setting + ";");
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
