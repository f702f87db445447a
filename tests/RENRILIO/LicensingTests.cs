using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using TestSet;
using Xunit;

namespace Tests.RENRILIO
{
    /// <summary>
    /// The start of RENRILIO.exe: Program.Main runs the licence check before any window. Each test
    /// runs the built program under mono, as the README does, and reads the message box Main shows
    /// from mono's call trace of MessageBox.Show; the box is then left by killing the program.
    /// </summary>
    public class LicensingTests
    {
        private static readonly string BinDir = AppDomain.CurrentDomain.BaseDirectory;

        [Fact]
        public void Main_WithoutDongleDriver_ShowsMissingDllMessage()
        {
            // A copy of the program's folder without the dongle driver stand-in.
            string dir = Path.Combine(Path.GetTempPath(), "renrilio-nompi-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                foreach (string file in Directory.GetFiles(BinDir).Where(f => Path.GetFileName(f) != "libmpi.so"))
                    File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));

                var box = RunMain(dir);

                Assert.Equal("Missing DLL.", box.Caption);
                Assert.StartsWith("Missing necessary dll.  Exiting...", box.Text);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void Main_WithDongleStandInAndNoTestSet_ShowsDongleNotFound()
        {
            // The saved address points at 127.0.0.1, where no test set listens.
            using (new SavedTestSetAddress("127.0.0.1"))
            {
                var box = RunMain(BinDir);

                Assert.Equal("Missing Dongle.", box.Caption);
                Assert.Equal("Dongle not found.  Exiting...", box.Text);
            }
        }

        [Fact]
        public void Main_WithTestSetStandIn_AsksItAndStillRefuses()
        {
            using (var testSet = new TestSetServer())
            using (new SavedTestSetAddress("127.0.0.1"))
            {
                // 8002, the program's MPRTPort (not read here: that would run RENRILIO's static
                // initializer in this process with the address set above).
                testSet.Start();

                var box = RunMain(BinDir);

                Assert.Contains("qc,", testSet.M_Commands);
                Assert.Equal("Missing Dongle.", box.Caption);
                Assert.Equal("Dongle not found.  Exiting...", box.Text);
            }
        }

        /// <summary>
        /// Runs RENRILIO.exe from dir and returns the text and caption of the first message box it
        /// shows, then ends the program (the box would wait for a click).
        /// </summary>
        private static (string Text, string Caption) RunMain(string dir)
        {
            var output = new StringBuilder();
            var psi = new ProcessStartInfo("mono", "--trace=M:System.Windows.Forms.MessageBox:Show RENRILIO.exe")
            {
                WorkingDirectory = dir,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            var shown = new Regex(@"MessageBox:Show \([^)]*\)\(\[STRING:0x[0-9a-f]+:(?<text>.*?)\], \[STRING:0x[0-9a-f]+:(?<caption>.*?)\]", RegexOptions.Singleline);
            using (var program = Process.Start(psi))
            {
                program.OutputDataReceived += (s, e) => { lock (output) output.Append(e.Data).Append('\n'); };
                program.ErrorDataReceived += (s, e) => { lock (output) output.Append(e.Data).Append('\n'); };
                program.BeginOutputReadLine();
                program.BeginErrorReadLine();
                try
                {
                    Stopwatch clock = Stopwatch.StartNew();
                    while (clock.Elapsed < TimeSpan.FromSeconds(60))
                    {
                        Match m;
                        lock (output)
                            m = shown.Match(output.ToString());
                        if (m.Success)
                            return (m.Groups["text"].Value, m.Groups["caption"].Value);
                        if (program.HasExited && clock.Elapsed > TimeSpan.FromSeconds(1))
                            break;
                        System.Threading.Thread.Sleep(100);
                    }
                    lock (output)
                        throw new Xunit.Sdk.XunitException("RENRILIO showed no message box. Output:\n" + output);
                }
                finally
                {
                    if (!program.HasExited)
                        program.Kill();
                    program.WaitForExit(5000);
                }
            }
        }

        /// <summary>
        /// Sets the test-set address that Tools > Set Test Set IP saves, and puts back the previous
        /// value afterwards.
        /// </summary>
        private sealed class SavedTestSetAddress : IDisposable
        {
            private readonly object m_Previous;

            public SavedTestSetAddress(string address)
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(global::RENRILIO.RENRILIO.RENRILIO_REG_SECTION))
                {
                    m_Previous = key.GetValue(global::RENRILIO.RENRILIO.RENRILIO_REG_MPRTIP_KEY);
                    key.SetValue(global::RENRILIO.RENRILIO.RENRILIO_REG_MPRTIP_KEY, address, RegistryValueKind.String);
                }
            }

            public void Dispose()
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(global::RENRILIO.RENRILIO.RENRILIO_REG_SECTION))
                {
                    if (m_Previous == null)
                        key.DeleteValue(global::RENRILIO.RENRILIO.RENRILIO_REG_MPRTIP_KEY, false);
                    else
                        key.SetValue(global::RENRILIO.RENRILIO.RENRILIO_REG_MPRTIP_KEY, m_Previous);
                }
            }
        }
    }
}
