// Stand-in for TcpWebProxy_Client.ConnectionHandler of the TCP web proxy client library: connects to the proxy endpoint ("host:port") and pumps packets both ways through the local read and write delegates.
using System;
using System.Net.Sockets;
using System.Threading.Tasks;

using TcpWebProxy_Interface;

namespace TcpWebProxy_Client
{
    public class ConnectionHandler : IDisposable
    {
        protected string m_ProxyEndpoint;
        protected string m_ServerName;
        protected Guid m_SocketID;

        // Installed by the derived class: a null packet from the read means the local side has ended.
        protected Func<Task<Packet>> m_LocalReadAsync;
        protected Func<Packet, Task> m_LocalWriteAsync;

        private TcpClient m_Client;
        private readonly object m_Lock = new object();
        private bool m_bDisposed;

        /// <summary>
        /// serverName names the server behind the proxy; this stand-in goes straight to the endpoint.
        /// </summary>
        public ConnectionHandler(string proxyEndpoint, string serverName)
        {
            m_ProxyEndpoint = proxyEndpoint;
            m_ServerName = serverName;
        }

        /// <summary>
        /// Connects to the endpoint and relays until either side ends; the task ends with the relay
        /// (faulted if the endpoint can't be reached).
        /// </summary>
        public async Task StartAsync()
        {
            int colon = m_ProxyEndpoint.LastIndexOf(':');
            TcpClient client = new TcpClient();
            lock (m_Lock)
            {
                if (m_bDisposed)
                    throw new ObjectDisposedException(GetType().Name);
                m_Client = client;
            }
            await client.ConnectAsync(m_ProxyEndpoint.Substring(0, colon), int.Parse(m_ProxyEndpoint.Substring(colon + 1)));
            NetworkStream stream = client.GetStream();

            Task toEndpoint = Task.Run(async () =>
            {
                Packet packet;
                while ((packet = await m_LocalReadAsync()) != null)
                    await stream.WriteAsync(packet.Data, 0, packet.Data.Length);
            });
            Task toLocal = Task.Run(async () =>
            {
                byte[] buffer = new byte[65536];
                int count;
                while ((count = await stream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                    await m_LocalWriteAsync(new Packet(buffer, count));
            });

            // Whichever side ends first (or fails) ends the relay; closing the endpoint ends the other pump.
            try
            {
                await Task.WhenAny(toEndpoint, toLocal);
            }
            finally
            {
                CloseEndpoint();
            }
        }

        private void CloseEndpoint()
        {
            lock (m_Lock)
            {
                if (m_Client != null)
                    m_Client.Close();
            }
        }

        protected virtual void Dispose(bool calledDirectly)
        {
            lock (m_Lock)
                m_bDisposed = true;
            CloseEndpoint();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
