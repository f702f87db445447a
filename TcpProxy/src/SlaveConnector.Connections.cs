using System;
using System.Threading;

using TcpWebProxy_Interface;

// Interface with TCPIP proxy module: polling, and the local side of each proxied connection.
partial class SlaveConnector
{
    // How long the poll sleeps when the module has nothing new.
    internal const int POLL_INTERVAL_MS = 20;

    /// <summary>
    /// Runs until the module is dropped: asks the module to offer the server on the connect port
    /// (again each round until it succeeds), then hands each new connection to a TcpProxyHandler.
    /// </summary>
    private unsafe void PollForConnections()
    {
        while (true)
        {
            Guid socketID = Guid.Empty;
            bool bNewConnection = false;

            lock(this)
            {
                if (m_pTcpProxy == null)
                    break;

                if (m_eConnectionStatus != ITcpipProxy.CONNECTION_STATUS.CONNECTION_SUCCESS)
                    m_eConnectionStatus = m_pTcpProxy->Listen(m_ServerDescription, m_ConnectPort);
                if (m_eConnectionStatus == ITcpipProxy.CONNECTION_STATUS.CONNECTION_SUCCESS)
                    bNewConnection = m_pTcpProxy->GetNewConnection(out socketID);
            }

            if (bNewConnection)
                StartHandler(socketID);
            else
                Thread.Sleep(POLL_INTERVAL_MS);
        }
    }

    private void StartHandler(Guid socketID)
    {
        TcpProxyHandler handler = new TcpProxyHandler(m_ProxyEndpoint, socketID, this);

        // Called through the TcpProxyHandler reference, so its local delegates are installed. When
        // the relay ends, either way, the handler is shut down and the local connection closed.
        handler.StartAsync().ContinueWith(t =>
        {
            handler.Dispose();
            CloseConnection(socketID);
        });
    }

    /// <summary>
    /// What the local side has sent: a packet, an empty packet if nothing yet, or null once the
    /// local side has gone or the module has been dropped.
    /// </summary>
    internal unsafe Packet ReadConnection(Guid socketID, byte[] buffer)
    {
        int count;
        lock(this)
        {
            if (m_pTcpProxy == null)
                return null;
            count = m_pTcpProxy->Read(socketID, buffer);
        }
        return count < 0 ? null : new Packet(buffer, count);
    }

    internal unsafe bool WriteConnection(Guid socketID, Packet packet)
    {
        lock(this)
        {
            if (m_pTcpProxy == null)
                return false;
            return m_pTcpProxy->Write(socketID, packet.Data, packet.Data.Length);
        }
    }

    internal unsafe void CloseConnection(Guid socketID)
    {
        lock(this)
        {
            if (m_pTcpProxy != null)
                m_pTcpProxy->CloseConnection(socketID);
        }
    }
}
