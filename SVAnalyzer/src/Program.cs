/*
 * Runs a license check that may use a test-set IP address read from the current user's registry,
 * then either shows an error and quits or opens the main analyzer form with the assembly version
 * in its title.
 */
using System;
using System.Windows.Forms;
using System.Net;
using Microsoft.Win32;

namespace SVAnalyzer
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {

            IPAddress testSetIP = GetRegistryTestSetIP();

            // testSetIP is null when the registry value is missing, zero or unreadable, and is
            // passed on as is.
            Licensing.LicenseCheckStatus status = Licensing.CheckStatus(true, testSetIP);
            switch (status)
            {
                case Licensing.LicenseCheckStatus.FAILED_NO_LICENSE:
                    MessageBox.Show("Dongle/Digital License not found.  Exiting...",
                        "Missing License.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;

                case Licensing.LicenseCheckStatus.SUCCESS:

                    System.Version version = typeof(Program).Assembly.GetName().Version;

                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    SVAnalyzer main = new SVAnalyzer();
                    main.Text += string.Format(" (version {0})", version);
                    // Application.Run blocks until the main form closes, so ClosePcap runs only
                    // after the user exits.
                    Application.Run(main);
                    main.ClosePcap();
                    break;
            }
        }


        static IPAddress GetRegistryTestSetIP()
        {
            IPAddress testSetIP = null;

            try
            {
                const string halogenTestSetKeyPath = @"SOFTWARE\Dalleno\AVTS.V4\Test Set A";
                const string ipAddrRegKey = "IP Addr";

                RegistryKey halogenKey = Registry.CurrentUser.OpenSubKey(halogenTestSetKeyPath);
                // A missing key leaves halogenKey null, and a non-integer value makes the cast
                // throw; both end in the catch and return null.
                int ipValue = (int)halogenKey.GetValue(ipAddrRegKey, 0);
                if (ipValue != 0)
                {
                    // Masking with a uint constant widens the int to long, so each field is 0–255
                    // even for negative values; 0x0A000001 gives 10, 0, 0, 1, which parses as
                    // 10.0.0.1.
                    long field1 = (ipValue & 0xff000000) >> 24;
                    long field2 = (ipValue & 0x00ff0000) >> 16;
                    long field3 = (ipValue & 0x0000ff00) >> 8;
                    long field4 = (ipValue & 0x000000ff);
                    testSetIP = IPAddress.Parse(field1.ToString() +
                        "." + field2.ToString() + "." + field3.ToString() + "." + field4.ToString());
                }
                else
                {
                    testSetIP = null;
                }
            }
            catch (Exception)
            {
                Console.WriteLine("Registry Location for Test Set IP not found");
            }


            return testSetIP;
        }
    }
}
