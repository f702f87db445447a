using System;
using System.Collections.Generic;
using System.Configuration;
using System.Threading;
using System.Windows.Forms;

namespace SVAnalyzer
{
    /// <summary>
    /// Finds the test sets that answer on the network. Each address named in the program's
    /// setting "TestSetProbeAddresses" (appSettings of SVAnalyzer.exe.config, separated by ',' or
    /// ';') is asked for its configuration with "qc;" on port 8002; every address whose reply
    /// carries a firmware version is listed. The chosen address is returned by getIPAddress(),
    /// or "" when none was chosen.
    /// </summary>
    public partial class DetectIpPopup : Form
    {
        #region Constants
        public const string PROBE_ADDRESSES_KEY = "TestSetProbeAddresses";
        private const string VERSION_PREFIX = "<G><1><VER><";
        #endregion

        #region Members
        private string m_IpAddress = "";
        private List<string> m_FoundAddresses = new List<string>();
        private Thread m_DetectThread;
        #endregion

        public DetectIpPopup()
        {
            InitializeComponent();
        }

        public string getIPAddress()
        {
            return m_IpAddress;
        }

        /// <summary>
        /// The addresses to probe, from the program's own configuration file. The file is opened
        /// by the assembly's path, so the setting is the program's even when another process
        /// hosts the form.
        /// </summary>
        private string[] GetProbeAddresses()
        {
            string addresses = null;
            try
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(typeof(DetectIpPopup).Assembly.Location);
                KeyValueConfigurationElement element = config.AppSettings.Settings[PROBE_ADDRESSES_KEY];
                if (element != null)
                    addresses = element.Value;
            }
            catch (ConfigurationErrorsException)
            {
                addresses = null;
            }

            if (string.IsNullOrEmpty(addresses))
                return new string[0];

            return addresses.Split(new char[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries);
        }

        private void DetectIpPopup_Load(object sender, EventArgs e)
        {
            StartDetect();
        }

        private void btnDetect_Click(object sender, EventArgs e)
        {
            StartDetect();
        }

        /// <summary>
        /// Probes in the background, so the dialog stays responsive while unreachable addresses
        /// time out. Each test set found is added to the list as it answers.
        /// </summary>
        private void StartDetect()
        {
            if (m_DetectThread != null && m_DetectThread.IsAlive)
                return;

            string[] addresses = GetProbeAddresses();
            listTestSets.Items.Clear();
            m_FoundAddresses.Clear();

            if (addresses.Length == 0)
            {
                lblStatus.Text = "No addresses to probe: set " + PROBE_ADDRESSES_KEY + " in the program's configuration.";
                return;
            }

            lblStatus.Text = "Detecting test sets...";
            btnDetect.Enabled = false;
            m_DetectThread = new Thread(() => DetectTestSets(addresses));
            m_DetectThread.IsBackground = true;
            m_DetectThread.Start();
        }

        private void DetectTestSets(string[] addresses)
        {
            foreach (string address in addresses)
            {
                string version = ProbeTestSet(address);
                if (version != null)
                {
                    PostToForm(() => AddTestSet(address, version));
                }
            }

            PostToForm(DetectDone);
        }

        /// <summary>
        /// Runs the action on the dialog's thread. A dialog closed during the probe has no handle
        /// any more, and then the result is dropped.
        /// </summary>
        private void PostToForm(Action action)
        {
            try
            {
                if (!this.IsDisposed && this.IsHandleCreated)
                    this.BeginInvoke(action);
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// Returns the firmware version the address reports, or null when nothing answers there
        /// as a test set does.
        /// </summary>
        private string ProbeTestSet(string address)
        {
            try
            {
                string reply = TestSetLink.Query(address, TestSetLink.TEST_SET_PORT, "qc;");
                int idx = reply.IndexOf(VERSION_PREFIX);
                if (idx < 0)
                    return null;

                string version = reply.Substring(idx + VERSION_PREFIX.Length);
                int end = version.IndexOf(">");
                return (end < 0) ? version : version.Substring(0, end);
            }
            catch (Exception)
            {
                return null;
            }
        }

        private void AddTestSet(string address, string version)
        {
            m_FoundAddresses.Add(address);
            listTestSets.Items.Add(address + "    (firmware " + version + ")");
            if (listTestSets.SelectedIndex < 0)
                listTestSets.SelectedIndex = 0;
        }

        private void DetectDone()
        {
            btnDetect.Enabled = true;
            lblStatus.Text = m_FoundAddresses.Count.ToString() + " test set(s) found.";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (listTestSets.SelectedIndex < 0)
            {
                lblStatus.Text = "Select a test set.";
                return;
            }

            m_IpAddress = m_FoundAddresses[listTestSets.SelectedIndex];
            this.DialogResult = DialogResult.OK;
        }

        private void listTestSets_DoubleClick(object sender, EventArgs e)
        {
            btnOK_Click(sender, e);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancelling returns "", which the callers take as "keep the current address".
            m_IpAddress = "";
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
