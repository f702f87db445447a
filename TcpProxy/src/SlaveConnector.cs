/*
 * Stores the settings for reaching a proxy endpoint and a raw pointer to the proxy module, and
 * starts background polling from the constructor. The status starts as a failure value and is read
 * back through GetConnectionStatus. Disposing with true clears the pointer while holding a lock on
 * the instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

// Interface with TCPIP proxy module.
partial class SlaveConnector : IDisposable
{
    protected string m_ProxyEndpoint;
    protected string m_ServerDescription;
    protected int m_ConnectPort;
    protected unsafe ITcpipProxy * m_pTcpProxy;
    protected ITcpipProxy.CONNECTION_STATUS m_eConnectionStatus;

    public unsafe SlaveConnector(string proxyEndpoint, string serverDescription, int connectPort, ITcpipProxy * pTcpProxy)
	{
		m_ProxyEndpoint = proxyEndpoint;
		m_ServerDescription = serverDescription;
		m_ConnectPort = connectPort;
		m_pTcpProxy = pTcpProxy;
        // Starting at failure means any status read before the first update reports no connection.
        m_eConnectionStatus = ITcpipProxy.CONNECTION_STATUS.CONNECTION_FAILURE;

        // Start the polling process running
        Task.Run(this.PollForConnections);
	}

	private unsafe void ReleaseTcpProxy()
	{
        lock(this)
            m_pTcpProxy = null;
	}

    public ITcpipProxy.CONNECTION_STATUS GetConnectionStatus()
    {
        return this.m_eConnectionStatus;
    }

	/// <summary>
	/// Only a true disposing drops the proxy pointer; false does nothing.
	/// </summary>
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
            ReleaseTcpProxy();
		}
	}

	public void Dispose() {
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
