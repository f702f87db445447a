/*
 * Checks that a SlaveConnector driving an ITcpipProxy module relays clients on a local connect
 * port to an echo server reached as the proxy endpoint. Each test instance starts its own echo
 * server on a system-chosen loopback port, creates one module and chooses a connect port. Dispose
 * stops the server and destroys the module. Helpers wait for the connector to report
 * CONNECTION_SUCCESS before a client connects, then send a message and read back the same number
 * of bytes. m_ServerSawClose is set whenever the echo server finishes with any peer, and the close
 * tests wait on it.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace Tests.TcpProxy
{
    // TcpProxy as its caller joins it: a TCP/IP proxy module handed to a SlaveConnector, local
    // clients relayed by TcpProxyHandlers to the proxy endpoint (here the echo server itself).
    public class SlaveConnectorTests : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick a port; M_ProxyEndpoint reads the real one after Start.
        /// </summary>
        private readonly TcpListener m_EchoServer = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// Never reset, so a single Set by any finished echo connection satisfies every later Wait
        /// in the same test.
        /// </summary>
        private readonly ManualResetEventSlim m_ServerSawClose = new ManualResetEventSlim();
        private readonly unsafe ITcpipProxy* m_pProxy = ITcpipProxy.Create();
        /// <summary>
        /// Found free at construction; the probe listener is stopped so the module can bind it.
        /// </summary>
        private readonly int m_ConnectPort = FreePort();

        public SlaveConnectorTests()
        {
            // The server behind the proxy: echoes each connection until it ends.
            m_EchoServer.Start();
            Task.Run(async () =>
            {
                while (true)
                {
                    TcpClient peer = await m_EchoServer.AcceptTcpClientAsync();
                    // Each accepted peer runs in its own task, so several relayed connections echo
                    // at once.
                    Task.Run(async () =>
                    {
                        try
                        {
                            NetworkStream stream = peer.GetStream();
                            byte[] buffer = new byte[4096];
                            int count;
                            // ReadAsync returns 0 once the other side shuts down, ending the loop;
                            // each chunk is written back exactly as read.
                            while ((count = await stream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                                await stream.WriteAsync(buffer, 0, count);
                        }
                        catch (IOException) { }
                        // Reached after a normal end or after an IOException such as a reset, so a
                        // close is signalled either way.
                        peer.Close();
                        m_ServerSawClose.Set();
                    });
                }
            });
        }

        public unsafe void Dispose()
        {
            m_EchoServer.Stop();
            ITcpipProxy.Destroy(m_pProxy);
        }

        private string M_ProxyEndpoint
        {
            get { return "127.0.0.1:" + ((IPEndPoint)m_EchoServer.LocalEndpoint).Port; }
        }

        private static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// Checks the condition before the deadline, so an already true condition returns at once;
        /// otherwise polls every 10 ms and returns false after timeoutMs.
        /// </summary>
        private static bool WaitFor(Func<bool> condition, int timeoutMs = 3000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                if (DateTime.Now > end)
                    return false;
                Thread.Sleep(10);
            }
            return true;
        }

        // A local client of the module, once the connector reports the connect port open.
        private TcpClient ConnectLocal(SlaveConnector connector)
        {
            // The module opens the connect port asynchronously, and connecting before success
            // would be refused.
            Assert.True(WaitFor(() => connector.GetConnectionStatus() == ITcpipProxy.CONNECTION_STATUS.CONNECTION_SUCCESS));
            TcpClient client = new TcpClient("127.0.0.1", m_ConnectPort);
            // A missing reply then throws instead of blocking the test.
            client.ReceiveTimeout = 3000;
            return client;
        }

        private static string Echo(TcpClient client, string message)
        {
            byte[] sent = Encoding.ASCII.GetBytes(message);
            client.GetStream().Write(sent, 0, sent.Length);
            byte[] received = new byte[sent.Length];
            // TCP may deliver the echo in pieces. A 0 read means the stream closed, which leaves
            // the remaining bytes zero, so a short echo compares unequal.
            for (int got = 0; got < received.Length; )
            {
                int count = client.GetStream().Read(received, got, received.Length - got);
                if (count == 0)
                    break;
                got += count;
            }
            return Encoding.ASCII.GetString(received);
        }

        [Fact]
        public unsafe void EchoRoundTripThroughTheProxy()
        {
            using (SlaveConnector connector = new SlaveConnector(M_ProxyEndpoint, "echo server", m_ConnectPort, m_pProxy))
            using (TcpClient client = ConnectLocal(connector))
            {
                Assert.Equal("hello through the proxy", Echo(client, "hello through the proxy"));
            }
        }

        [Fact]
        public unsafe void ConnectionStatusTellsWorkingFromFailed()
        {
            using (SlaveConnector connector = new SlaveConnector(M_ProxyEndpoint, "echo server", m_ConnectPort, m_pProxy))
                Assert.True(WaitFor(() => connector.GetConnectionStatus() == ITcpipProxy.CONNECTION_STATUS.CONNECTION_SUCCESS));

            // A second module can't offer a port that is already taken.
            ITcpipProxy* pOther = ITcpipProxy.Create();
            // The finally destroys the second module even when an assertion fails.
            try
            {
                using (SlaveConnector connector = new SlaveConnector(M_ProxyEndpoint, "echo server", m_ConnectPort, pOther))
                {
                    // Success is expected never to come, so a short 300 ms wait keeps the test
                    // quick.
                    Assert.False(WaitFor(() => connector.GetConnectionStatus() == ITcpipProxy.CONNECTION_STATUS.CONNECTION_SUCCESS, 300));
                }
            }
            finally
            {
                ITcpipProxy.Destroy(pOther);
            }
        }

        [Fact]
        public unsafe void DisposeEndsPollingAndTheHandlers()
        {
            // Not in a using block, because it is disposed mid-test while the client is still
            // open.
            SlaveConnector connector = new SlaveConnector(M_ProxyEndpoint, "echo server", m_ConnectPort, m_pProxy);
            using (TcpClient client = ConnectLocal(connector))
            {
                Assert.Equal("before", Echo(client, "before"));
                connector.Dispose();

                // The handler has ended: its connection to the endpoint is closed.
                Assert.True(m_ServerSawClose.Wait(3000));
            }

            // The module still listens, but nobody polls it: a new client is never relayed.
            using (TcpClient late = new TcpClient("127.0.0.1", m_ConnectPort))
            {
                // With no relay, Read times out after 500 ms and throws the IOException asserted
                // below.
                late.ReceiveTimeout = 500;
                Assert.Throws<IOException>(() => Echo(late, "after"));
            }
        }

        [Fact]
        public unsafe void UnreachableEndpointClosesTheLocalClient()
        {
            // A freshly probed port with no listener, so connecting to this endpoint is refused.
            using (SlaveConnector connector = new SlaveConnector("127.0.0.1:" + FreePort(), "nobody", m_ConnectPort, m_pProxy))
            using (TcpClient client = ConnectLocal(connector))
            {
                // A 0 read means the module closed the local connection rather than sending data.
                Assert.Equal(0, client.GetStream().Read(new byte[16], 0, 16));
            }
        }

        [Fact]
        public unsafe void LocalClientLeavingClosesTheEndpoint()
        {
            using (SlaveConnector connector = new SlaveConnector(M_ProxyEndpoint, "echo server", m_ConnectPort, m_pProxy))
            {
                using (TcpClient client = ConnectLocal(connector))
                    Assert.Equal("bye", Echo(client, "bye"));

                // The client has just been disposed, and its relayed connection to the echo server
                // must close as well.
                Assert.True(m_ServerSawClose.Wait(3000));
            }
        }
    }
}
