/*
 * Checks the license first and starts the main RENRILIO window only on SUCCESS. Each of the two
 * failure statuses shows its own error box, after which Main returns. The outer handlers report
 * DLL loading failures raised during the license check, each with its own message. A status that
 * matches no case ends the program without any message.
 */
using System;
using System.Windows.Forms;

namespace RENRILIO
{
    static class Program
    {
        
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                // The returned status picks one of three cases, and any other value falls through
                // the switch with nothing shown.
                switch (Licensing.CheckStatus(true))
                {
                    case Licensing.LicenseCheckStatus.SUCCESS:

                        // Both settings must be made before the first window is created, so they
                        // come before Run.
                        Application.EnableVisualStyles();
                        Application.SetCompatibleTextRenderingDefault(false);

                        try
                        {
                            // Run blocks until the main form closes. An exception escaping the
                            // message loop is caught by the inner catch, so it never reaches the
                            // DLL handlers below.
                            Application.Run(new RENRILIO());
                        }
                        catch (Exception e)
                        {
                            // The inner exception is reported when present; otherwise the
                            // exception itself is reported.
                            MessageBox.Show((e.InnerException ?? e).Message + (e.InnerException ?? e).Source);
                        }
                        break;
                    case Licensing.LicenseCheckStatus.FAILED_NO_DONGLE:
                        MessageBox.Show("Dongle not found.  Exiting...", "Missing Dongle.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case Licensing.LicenseCheckStatus.FAILED_NOT_ENABLED:
                        MessageBox.Show("This software has not been enabled with the attached dongle.  Exiting...", "Access Denied.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            }
            // Init runs in Licensing's static constructor, so a missing mpi.dll arrives wrapped in a
            // TypeInitializationException.
            catch (Exception e) when (e is DllNotFoundException || e.InnerException is DllNotFoundException)
            {
                MessageBox.Show("Missing necessary dll.  Exiting...\n\nDetails:\n" + (e.InnerException ?? e).Message, "Missing DLL.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (BadImageFormatException)
            {
                // This exception is raised when the DLL's format or bitness does not match the
                // running process.
                MessageBox.Show("Bad Image Format.  Unable to access necessary functions through dll.  Exiting...", "DLL Exception.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (EntryPointNotFoundException)
            {
                MessageBox.Show("Entry Point Not Found.  Unable to access necessary functions through dll.  Exiting...", "DLL Exception.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception)
            {
            }
            
        }
    }
}
