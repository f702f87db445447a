using System;
using System.Windows.Forms;

namespace SVAnalyzer
{
    /// <summary>
    /// An SMRT-1588 setting dialog: shows one setting of the test set, read with a query whose
    /// reply carries it as &lt;TAG:value&gt;, and changes it with &lt;prefix&gt;&lt;value&gt;;. The
    /// clock source, interface and sample rate dialogs are this one with their own commands.
    /// </summary>
    public partial class TestSetSettingPopup : Form
    {
        #region Members
        private string m_IpAddress;
        private string m_Setting;
        private string m_Query;
        private string m_Tag;
        private string m_SetPrefix;
        private string m_Unit;
        #endregion

        /// <summary>
        /// setting names the setting in the captions ("Clock Source"); unit follows the current
        /// value in the dialog ("" for none).
        /// </summary>
        protected TestSetSettingPopup(string ip, string setting, string query, string tag, string setPrefix, string unit)
        {
            InitializeComponent();

            m_IpAddress = ip;
            m_Setting = setting;
            m_Query = query;
            m_Tag = tag;
            m_SetPrefix = setPrefix;
            m_Unit = unit;
            lblIp.Text = m_IpAddress;
            labelCurrent.Text = "Current " + setting;
            labelNew.Text = "New " + setting;
            this.Name = GetType().Name;
            this.Text = setting + " Status and Configuration";
        }

        private void TestSetSettingPopup_Load(object sender, EventArgs e)
        {
            ReadStatus();
        }

        /// <summary>
        /// Fills the list of values to choose from before the current value is read. The list is
        /// fixed unless a dialog asks the test set for it; false, with the reply, when that reply
        /// is not understood.
        /// </summary>
        protected virtual bool ReadChoices(string ip, out string reply)
        {
            reply = null;
            return true;
        }

        /// <summary>
        /// Asks the test set for the setting and selects it in the list.
        /// </summary>
        private void ReadStatus()
        {
            try
            {
                string reply;
                if (ReadChoices(m_IpAddress, out reply))
                {
                    reply = TestSetLink.Query(m_IpAddress, TestSetLink.TEST_SET_PORT, m_Query);
                    string current = TestSetLink.ParseTag(reply, m_Tag);
                    if (current != null)
                    {
                        lblCurrent.Text = current + m_Unit;
                        comboSetting.SelectedIndex = comboSetting.Items.IndexOf(current);
                        lblStatus.Text = m_Setting.Substring(0, 1) + m_Setting.Substring(1).ToLower() + " read from test set.";
                        return;
                    }
                }
                lblCurrent.Text = "";
                lblStatus.Text = "Unexpected reply : " + reply;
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
                lblStatus.Text = "Select the " + m_Setting.ToLower() + " to use.";
                return;
            }

            string setting = (string)comboSetting.SelectedItem;
            try
            {
                TestSetLink.Send(m_IpAddress, TestSetLink.TEST_SET_PORT, m_SetPrefix + setting + ";");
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
