/*
 * Queries WMI for IP-enabled network adapter configurations and fills two static lists in step: a
 * "Description: SettingID" display string, and the same SettingID as a \Device\NPF_ device path.
 * Both lists are rebuilt on every call, so entries at the same index describe the same adapter.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Windows.Forms;

namespace RENRILIO
{
    /// <summary>
    /// when the RENRILIO app is started, we query windows services for a list of connected networking devices. Normally 1 but multiple possible
    /// </summary>
    class FindNetworkDevice
    {
		//network device list.
        public static List<string> NetworkDevices = new List<string>();

        /// <summary>
        /// Index-aligned with NetworkDevices, so a choice made in the display list selects the
        /// matching device path here.
        /// </summary>
        public static List<string> NetworkDevicesForWinPcap = new List<string>();

        public FindNetworkDevice()
        {
        }

        public static void findNetworkDevices()
        {
            // Clearing first makes repeated calls replace the lists rather than append duplicates.
            NetworkDevices.Clear();  
            NetworkDevicesForWinPcap.Clear();

            ManagementObjectSearcher searcher;
			
			try
			{
			   searcher = new ManagementObjectSearcher("SELECT Description, SettingID FROM Win32_NetworkAdapterConfiguration WHERE IPEnabled = 'TRUE'");
			}
			catch (Exception)
			{
			   // If the searcher cannot be built, both lists stay empty and no message is shown.
			   return;
			}

            if (searcher != null)
            {
                try
                {
                    // Get() runs the query here; an exception partway through keeps entries
                    // already added before the message box appears.
                    foreach (ManagementObject queryObj in searcher.Get())
                    {
                        string devname = queryObj.GetPropertyValue("SettingID").ToString();
                        string descriptionString = queryObj.GetPropertyValue("Description").ToString();
                        NetworkDevices.Add(descriptionString + ": " + devname);
                        // A SettingID of "{X}" becomes "\Device\NPF_{X}".
                        NetworkDevicesForWinPcap.Add(@"\Device\NPF_" + devname);
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.ToString());
                    MessageBox.Show("No Network Interfaces were found on this local machine", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
        }
    }
}
