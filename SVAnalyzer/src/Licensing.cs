using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace SVAnalyzer
{
    /// <summary>
    /// The SV Analyzer runs with a licence dongle that has its feature enabled, or else with a test
    /// set whose IEC 61850 option is enabled (the digital licence).
    /// </summary>
    public static class Licensing
    {
        public enum LicenseCheckStatus
        {
            SUCCESS,
            FAILED_NO_LICENSE,
            FAILED_NOT_ENABLED
        }

        /// <summary>
        /// The test set's command port.
        /// </summary>
        private const int TestSetPort = 8002;

        static Licensing()
        {
            // Assign a random number to be the token delivered by the driver
            byte[] tokenBytes = new byte[4];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(tokenBytes);
            }
            // Set the token
            DongleMethods.dongleToken = BitConverter.ToInt32(tokenBytes, 0) & int.MaxValue;

            DongleMethods.Init(DongleMethods.dongleToken);
            // Reset the dongle token now
            DongleMethods.dongleToken = DongleMethods.dongleToken - 2790;
        }

        private sealed class DongleMethods
        {
            public static int dongleToken;
            public const char SVAnalyzerEnabledChar = 'S';

            [DllImport("mpi.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int DoDongleCheck(bool bQuiet);

            [DllImport("mpi.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int IsFeatureEnabledChar(char SVAnalyzerCharEnabled);

            [DllImport("mpi.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Init(int value);
        }

        /// <summary>
        /// Checks the dongle first; without it, asks the test set at testSetIP (null: no test set
        /// configured).
        /// </summary>
        public static LicenseCheckStatus CheckStatus(bool bQuiet, IPAddress testSetIP)
        {
            LicenseCheckStatus Status = CheckDongleStatus(bQuiet, LicenseCheckStatus.FAILED_NO_LICENSE);
            if (LicenseCheckStatus.SUCCESS != Status)
            {
                // No key, or not enabled, use the test set
                Status = CheckTestSetStatus(bQuiet, testSetIP, Status);
            }

            return Status;
        }

        private static LicenseCheckStatus CheckDongleStatus(bool bQuiet, LicenseCheckStatus DefaultStatus)
        {
            LicenseCheckStatus Status = DefaultStatus;
            if (DongleMethods.DoDongleCheck(bQuiet) == DongleMethods.dongleToken + 1)
            {
                // Increment the random number token for next dongle method.
                DongleMethods.dongleToken = DongleMethods.dongleToken + 1;
                if (DongleMethods.IsFeatureEnabledChar(DongleMethods.SVAnalyzerEnabledChar) == (DongleMethods.dongleToken + 1))
                {
                    DongleMethods.dongleToken = DongleMethods.dongleToken + 1;
                    Status = LicenseCheckStatus.SUCCESS;
                }
                else
                {
                    Status = LicenseCheckStatus.FAILED_NOT_ENABLED;
                }
            }
            else
            {
                Status = LicenseCheckStatus.FAILED_NO_LICENSE;
            }
            return Status;
        }

        /// <summary>
        /// Sends "qc," and passes only when the answer names the IEC 61850 option with a value
        /// other than 0. Any failure keeps DefaultStatus.
        /// </summary>
        private static LicenseCheckStatus CheckTestSetStatus(bool bQuiet, IPAddress testSetIP, LicenseCheckStatus DefaultStatus)
        {
            LicenseCheckStatus Status = DefaultStatus;
            try
            {
                if (testSetIP != null)
                {
                    Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    s.ReceiveTimeout = 1000;
                    s.Connect(new IPEndPoint(testSetIP, TestSetPort));
                    if (s.Connected)
                    {
                        try
                        {
                            Byte[] Command = Encoding.ASCII.GetBytes("qc,");
                            s.Send(Command);
                            Command = new byte[s.ReceiveBufferSize];
                            int ByteCount = s.Receive(Command);
                            string Result = Encoding.ASCII.GetString(Command, 0, ByteCount);
                            if (false == String.IsNullOrEmpty(Result))
                            {
                                if (Result.Contains("<IEC61850:") && !Result.Contains("<IEC61850:0>"))
                                {
                                    Status = LicenseCheckStatus.SUCCESS;
                                }
                            }
                        }
                        catch (Exception) { }
                        s.Shutdown(SocketShutdown.Both);
                        s.Close();
                        s = null;
                    }
                }
            }
            catch (Exception) { }
            return Status;
        }
    }
}
