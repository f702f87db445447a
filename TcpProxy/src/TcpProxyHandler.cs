using System.Threading.Tasks;
using System;

using TcpWebProxy_Interface;
using TcpWebProxy_Client;

// This class is the local endpoint of a proxy path from the app to a server on a slave machine.
// It handles messages both ways between the proxy server and the local supervisor.
partial class TcpProxyHandler : ConnectionHandler
{
    protected SlaveConnector    m_SlaveConnector;

    protected bool              m_bQuit;
    protected byte[]            m_Buffer;

    public TcpProxyHandler(string proxyEndpoint, Guid socketID, SlaveConnector localTcpProxy)
        : base(proxyEndpoint, "")
    {
        m_SocketID = socketID;
        m_SlaveConnector = localTcpProxy;
        m_bQuit = false;
        m_Buffer = new byte[65536];
    }

    private void CacheShutdown()
    {
        m_bQuit = true;
    }

    /// <summary>
    /// Because this hides the base method with new, the local read and write delegates are
    /// installed only when it is called through a TcpProxyHandler reference.
    /// </summary>
    public new Task StartAsync()
    {
        // Assigned before base.StartAsync so both delegates are already set when it runs.
        m_LocalReadAsync = LocalReadAsync;
        m_LocalWriteAsync = LocalWriteAsync;

        return base.StartAsync();
    }

    protected Task<Packet> LocalReadAsync()
    {
        // LocalRead runs on the thread pool, so the caller gets a task instead of waiting on the
        // read.
        return Task.Run(LocalRead);
    }

    /// <summary>
    /// Shut down in an orderly fashion, at least to the extent possible when the train car isn't replying as expected.
    /// </summary>
    protected override void Dispose(bool calledDirectly)
    {
        if (calledDirectly)
        {
            try
            {
                CacheShutdown();
            }
            finally
            {
                base.Dispose(true);
            }
        }
        else
        {
            base.Dispose(false);
        }
    }
}
