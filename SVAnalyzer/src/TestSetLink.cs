using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SVAnalyzer
{
    /// <summary>
    /// One exchange with the test set over its ASCII command port, as the SMRT-1588 and detect
    /// popups use it: a connection per command, a query ending in ';' or ',' answered by one
    /// reply, a setting ending in ';' answered by nothing.
    /// </summary>
    internal static class TestSetLink
    {
        #region Constants
        public const int TEST_SET_PORT = 8002;
        // The same bounded wait as the analog downloads' probe connection, so an unreachable
        // address fails fast.
        private const int CONNECT_TIMEOUT_MS = 1500;
        private const int REPLY_TIMEOUT_MS = 2000;
        #endregion

        private static TcpClient Connect(string ip, int port)
        {
            TcpClient client = new TcpClient();
            bool connected = false;
            try
            {
                connected = client.BeginConnect(ip, port, null, null).AsyncWaitHandle.WaitOne(CONNECT_TIMEOUT_MS, false);
                if (connected)
                    connected = client.Connected;
            }
            catch (Exception)
            {
                connected = false;
            }

            if (!connected)
            {
                client.Close();
                throw new IOException("Cannot connect to " + ip);
            }
            client.ReceiveTimeout = REPLY_TIMEOUT_MS;
            return client;
        }

        /// <summary>
        /// Sends a query and returns its reply, with the unused part of the read buffer dropped.
        /// </summary>
        public static string Query(string ip, int port, string cmd)
        {
            using (TcpClient client = Connect(ip, port))
            {
                Stream stream = client.GetStream();
                byte[] request = Encoding.ASCII.GetBytes(cmd);
                stream.Write(request, 0, request.Length);

                byte[] data = new byte[1024];
                int iBytes = stream.Read(data, 0, data.Length);
                return Encoding.ASCII.GetString(data, 0, iBytes);
            }
        }

        /// <summary>
        /// Sends a setting. The test set does not answer settings.
        /// </summary>
        public static void Send(string ip, int port, string cmd)
        {
            using (TcpClient client = Connect(ip, port))
            {
                Stream stream = client.GetStream();
                byte[] request = Encoding.ASCII.GetBytes(cmd);
                stream.Write(request, 0, request.Length);

                // The same pause the analog download makes before closing, so the setting is
                // taken before the next connection asks for it.
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Returns the value of a "&lt;TAG:value&gt;" field of a reply, or null when the reply
        /// has no such field. Example: ParseTag("&lt;CLK:GPS&gt;", "CLK") gives "GPS".
        /// </summary>
        public static string ParseTag(string reply, string tag)
        {
            string start = "<" + tag + ":";
            int startIdx = reply.IndexOf(start);
            if (startIdx < 0)
                return null;

            startIdx += start.Length;
            int endIdx = reply.IndexOf(">", startIdx);
            if (endIdx < 0)
                return null;

            return reply.Substring(startIdx, endIdx - startIdx);
        }
    }
}
