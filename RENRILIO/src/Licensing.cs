/*
 * Decides whether the configurator is licensed. It first asks a native dongle library, and if that
 * fails it asks a connected test set over TCP. The static constructor seeds a random token and
 * passes it to Init before any check runs. Each later library reply must equal the current token
 * plus one, after which the token advances by one, so DoDongleCheck must precede
 * IsFeatureEnabledChar. CheckStatus combines both paths into one LicenseCheckStatus.
 */
using System;
using System.Net.Sockets;
using System.Net;
using System.Text;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using RENRILIO.Instruments;

namespace RENRILIO
{
    public static class Licensing
    {

        public enum LicenseCheckStatus
        {
            SUCCESS,
            FAILED_NO_DONGLE,
            FAILED_NOT_ENABLED
        }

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

            // The static constructor runs once, before the first use of Licensing, so Init always
            // precedes any check. Afterwards the token is lowered by a fixed offset, so the value
            // that the checks compare against differs from the value given to Init.
            DongleMethods.Init(DongleMethods.dongleToken);
            // Reset the dongle token now
            DongleMethods.dongleToken = DongleMethods.dongleToken - 2790;
        }

        private sealed class DongleMethods
        {
            public static int dongleToken;
            public const char RENRILIOEnabledChar = 'G';

            [DllImport("mpi.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int DoDongleCheck(bool bQuiet);

            [DllImport("mpi.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int IsFeatureEnabled(uint FeatureMask);

            [DllImport("mpi.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern int IsFeatureEnabledChar(char RENRILIOCharEnabled);

            [DllImport("mpi.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Init(int value);
        }

        public static LicenseCheckStatus CheckStatus(bool bQuiet)
        {
            LicenseCheckStatus Status = CheckDongleStatus(bQuiet, LicenseCheckStatus.FAILED_NO_DONGLE);
            // When the dongle path fails, its result becomes the test set's default. If the test
            // set gives no positive answer, the caller still sees whether the dongle was missing
            // or not enabled.
            if (LicenseCheckStatus.SUCCESS != Status)
            {
                // No key, or not enabled, use the test set
                Status = CheckTestSetStatus(bQuiet, Status);
            }

            return Status;
        }

        private static LicenseCheckStatus CheckDongleStatus(bool bQuiet, LicenseCheckStatus DefaultStatus)
        {
            LicenseCheckStatus Status = DefaultStatus;
            // Worked example with token T: DoDongleCheck must return T+1, and the token becomes
            // T+1. IsFeatureEnabledChar must then return T+2, and the token becomes T+2, so the
            // next CheckStatus call expects T+3.
            if (DongleMethods.DoDongleCheck(bQuiet) == DongleMethods.dongleToken + 1)
            {
                // Increment the random number token for next dongle method.
                DongleMethods.dongleToken = DongleMethods.dongleToken + 1;
                if (DongleMethods.IsFeatureEnabledChar(DongleMethods.RENRILIOEnabledChar) == (DongleMethods.dongleToken + 1))
                {
                    DongleMethods.dongleToken = DongleMethods.dongleToken + 1;
                    Status = LicenseCheckStatus.SUCCESS;
                }
                else
                {
                    // The dongle answered but the feature did not. The token has advanced only
                    // once at this point.
                    Status = LicenseCheckStatus.FAILED_NOT_ENABLED;
                }
            }
            else
            {
                Status = LicenseCheckStatus.FAILED_NO_DONGLE;
            }
            return Status;
        }

        private static LicenseCheckStatus CheckTestSetStatus(bool bQuiet, LicenseCheckStatus DefaultStatus)
        {
            LicenseCheckStatus Status = DefaultStatus;
            try
            {
                // Without an address, no connection is tried and the default status is returned
                // unchanged.
                if (RENRILIO.MPRTIPAddress != null)
                {
                    Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    // Receive gives up after one second.
                    s.ReceiveTimeout = 1000;
                    s.Connect(new IPEndPoint(RENRILIO.MPRTIPAddress, RENRILIO.MPRTPort));
                    if (s.Connected)
                    {
                        try
                        {
                            Byte[] Command = new Byte[] { };
                            string Result;
                            {
                                // Sends the ASCII command "qc," and reads a single Receive of up
                                // to ReceiveBufferSize bytes. Only that one chunk is examined.
                                Command = Encoding.ASCII.GetBytes("qc,");
                                s.Send(Command);
                                Command = new byte[s.ReceiveBufferSize];
                                int ByteCount = s.Receive(Command);
                                Result = Encoding.ASCII.GetString(Command, 0, ByteCount);
                            }
                            if (false == String.IsNullOrEmpty(Result))
                            {
                                // "<IEC61850:1>" passes and "<IEC61850:0>" fails. A reply without
                                // the tag leaves the default status in place.
                                if (Result.Contains("<IEC61850:") && !Result.Contains("<IEC61850:0>"))
                                {
                                    Status = LicenseCheckStatus.SUCCESS;
                                }
                            }
                        }
                        catch (Exception) { }
                        // The socket is shut down and closed here even when the exchange above
                        // threw, because that exception was swallowed.
                        s.Shutdown(SocketShutdown.Both);
                        s.Close();
                        s = null;
                    }
                }
            }
            catch (Exception) { }
            // A failure to create or connect the socket is swallowed by the outer catch, so Status
            // remains the default passed in.
            return Status;
        }
    }
}
