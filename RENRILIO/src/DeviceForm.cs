using System;
using System.Windows.Forms;

namespace RENRILIO
{
    /// <summary>
    /// Lets the user pick the capture adapter. It lists FindNetworkDevice.NetworkDevices and, on
    /// OK, sets the parent's PcapNetworkDev to the NetworkDevicesForWinPcap entry at the same
    /// index. Cancel keeps the parent's device, unless it is no longer in the list, in which case
    /// it is cleared so the caller sees that no device was chosen.
    /// </summary>
    public partial class DeviceForm : Form
    {
        private RENRILIO m_Parent;

        public DeviceForm(RENRILIO parent)
        {
            InitializeComponent();
            m_Parent = parent;
            Icon = parent.Icon;
            foreach (string device in FindNetworkDevice.NetworkDevices)
            {
                m_DeviceListBox.Items.Add(device);
            }
            // The current device is selected when it is still present; otherwise the first one.
            int currentIndex = -1;
            if (parent.PcapNetworkDev != null)
            {
                currentIndex = FindNetworkDevice.NetworkDevicesForWinPcap.IndexOf(parent.PcapNetworkDev);
            }
            if (currentIndex < 0 && m_DeviceListBox.Items.Count > 0)
            {
                currentIndex = 0;
            }
            if (currentIndex >= 0 && currentIndex < m_DeviceListBox.Items.Count)
            {
                m_DeviceListBox.SelectedIndex = currentIndex;
            }
            m_OKButton.Enabled = (m_DeviceListBox.Items.Count > 0);
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            int index = m_DeviceListBox.SelectedIndex;
            if (index >= 0 && index < FindNetworkDevice.NetworkDevicesForWinPcap.Count)
            {
                m_Parent.PcapNetworkDev = FindNetworkDevice.NetworkDevicesForWinPcap[index];
                DialogResult = DialogResult.OK;
            }
            Close();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void DeviceFormClosed(object sender, FormClosedEventArgs e)
        {
            if (DialogResult != DialogResult.OK
                && m_Parent.PcapNetworkDev != null
                && !FindNetworkDevice.NetworkDevicesForWinPcap.Contains(m_Parent.PcapNetworkDev))
            {
                m_Parent.PcapNetworkDev = null;
            }
        }

        private void DeviceListBox_DoubleClick(object sender, EventArgs e)
        {
            if (m_DeviceListBox.SelectedIndex >= 0)
            {
                OKButton_Click(sender, e);
            }
        }
    }
}
