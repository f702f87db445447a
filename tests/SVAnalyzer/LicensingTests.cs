/*
 * Checks that the licence check refuses when there is no dongle and the test set reached over the
 * network does not grant the option, both by calling CheckStatus directly and by running the
 * application's Main. A TestSetServer on its default port answers the check's query, and the tests
 * read its command log to confirm that "qc," was sent before the refusal. The Main test points the
 * application at that server through a per-user registry value and restores that value afterwards.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Microsoft.Win32;
using Tests.SVAnalyzerDialogs;
using TestSet;
using Xunit;
using SvLicensing = global::SVAnalyzer.Licensing;

namespace Tests.SVAnalyzerCore
{
    /// <summary>
    /// The licence check stays in force: no dongle (the mpi stand-in), and a test set whose
    /// IEC 61850 option is off (the test-set stand-in), both refuse; Main then says so and
    /// opens no window.
    /// </summary>
    public class LicensingTests
    {
        /// <summary>
        /// Per-user registry key where Main looks for the test set's "IP Addr" value; only the Main
        /// test writes to it.
        /// </summary>
        private const string TestSetKey = @"SOFTWARE\Dalleno\AVTS.V4\Test Set A";

        /// <summary>
        /// Makes up to 21 attempts, 250 ms apart (about five seconds in all), because the port may
        /// still be held by a server from an earlier test; the 21st SocketException is rethrown so
        /// the test fails instead of retrying forever.
        /// </summary>
        private static TestSetServer StartTestSet()
        {
            TestSetServer server = new TestSetServer();
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    server.Start(TestSetServer.DEFAULT_PORT);
                    return server;
                }
                catch (SocketException)
                {
                    if (attempt == 20)
                        throw;
                    Thread.Sleep(250);
                }
            }
        }

        [Fact]
        public void CheckStatus_NoDongleNoTestSet_Refuses()
        {
            Assert.Equal(SvLicensing.LicenseCheckStatus.FAILED_NO_LICENSE, SvLicensing.CheckStatus(true, null));
        }

        [Fact]
        public void CheckStatus_TestSetWithoutIec61850_RefusesAfterAsking()
        {
            using (TestSetServer server = StartTestSet())
            {
                Assert.Equal(SvLicensing.LicenseCheckStatus.FAILED_NO_LICENSE, SvLicensing.CheckStatus(true, IPAddress.Loopback));
                // The logged "qc," shows the refusal came after the server was actually queried.
                Assert.Contains("qc,", server.M_Commands);
            }
        }

        /// <summary>
        /// Main reads the test set's address from the registry (127.0.0.1 here), asks it, and
        /// shows the missing-licence message instead of the window.
        /// </summary>
        [Fact]
        public void Main_WithoutLicence_ShowsMessageAndNoWindow()
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey(TestSetKey);
            // Keeps any existing value so the finally block can put the user's registry back as it
            // was.
            object old = key.GetValue("IP Addr");
            try
            {
                key.SetValue("IP Addr", 0x7F000001, RegistryValueKind.DWord);
                using (TestSetServer server = StartTestSet())
                using (SvUi ui = new SvUi())
                {
                    // Program and its Main are non-public, so they are found by name through
                    // reflection on the assembly that holds SVAnalyzer.SVAnalyzer.
                    Type program = typeof(global::SVAnalyzer.SVAnalyzer).Assembly.GetType("SVAnalyzer.Program");
                    MethodInfo main = program.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
                    // The form count before Main runs; the same count afterwards shows that Main
                    // opened no window.
                    int forms = System.Windows.Forms.Application.OpenForms.Count;
                    // Answers the licence message box in advance so ui.Run can dismiss it instead
                    // of blocking.
                    ui.MessageAnswer = System.Windows.Forms.DialogResult.OK;
                    ui.Run(() => main.Invoke(null, null));
                    Assert.Single(ui.Messages);
                    Assert.StartsWith("Dongle/Digital License not found.", ui.Messages[0]);
                    Assert.Contains("qc,", server.M_Commands);
                    Assert.Equal(forms, System.Windows.Forms.Application.OpenForms.Count);
                }
            }
            finally
            {
                // With no earlier value, the test's value is removed (false: no error if it is
                // already gone); otherwise the old DWord is written back.
                if (old == null)
                    key.DeleteValue("IP Addr", false);
                else
                    key.SetValue("IP Addr", old, RegistryValueKind.DWord);
                key.Close();
            }
        }
    }
}
