using System.Threading;
using System.Threading.Tasks;

using TcpWebProxy_Interface;

// The local side of the proxy path: reads from and writes to the local connection through the
// SlaveConnector, which owns the TCPIP proxy module.
partial class TcpProxyHandler
{
    /// <summary>
    /// Waits for the next message from the local side; null ends the relay (local side gone,
    /// module dropped, or shutdown cached).
    /// </summary>
    protected Packet LocalRead()
    {
        while (!m_bQuit)
        {
            Packet packet = m_SlaveConnector.ReadConnection(m_SocketID, m_Buffer);
            if (packet == null || packet.Data.Length > 0)
                return packet;
            Thread.Sleep(SlaveConnector.POLL_INTERVAL_MS);
        }
        return null;
    }

    /// <summary>
    /// Passes a message from the proxy endpoint to the local side; if that fails the shutdown is
    /// cached, which ends the local reads and so the relay.
    /// </summary>
    protected Task LocalWriteAsync(Packet packet)
    {
        return Task.Run(() =>
        {
            if (!m_SlaveConnector.WriteConnection(m_SocketID, packet))
                CacheShutdown();
        });
    }
}
