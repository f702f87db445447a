// Stand-in for the native TCP/IP proxy module (ITcpipProxy): an unmanaged block, made by Create and freed by Destroy, that accepts local TCP clients on 127.0.0.1 and lets its user poll them.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;

public unsafe struct ITcpipProxy
{
    public enum CONNECTION_STATUS
    {
        CONNECTION_SUCCESS,
        CONNECTION_FAILURE
    }

    // The module's sockets live on the managed side; the block holds a handle to them.
    private IntPtr m_hModule;

    private sealed class Module
    {
        public TcpListener m_Listener;
        public string m_ServerDescription;
        public readonly Dictionary<Guid, Socket> m_Connections = new Dictionary<Guid, Socket>();
    }

    private Module M_Module
    {
        get { return (Module)GCHandle.FromIntPtr(m_hModule).Target; }
    }

    public static ITcpipProxy* Create()
    {
        ITcpipProxy* pProxy = (ITcpipProxy*)Marshal.AllocHGlobal(sizeof(ITcpipProxy));
        pProxy->m_hModule = GCHandle.ToIntPtr(GCHandle.Alloc(new Module()));
        return pProxy;
    }

    /// <summary>
    /// Stops listening, closes every local connection and frees the block.
    /// </summary>
    public static void Destroy(ITcpipProxy* pProxy)
    {
        Module module = pProxy->M_Module;
        lock (module)
        {
            if (module.m_Listener != null)
                module.m_Listener.Stop();
            foreach (Socket socket in module.m_Connections.Values)
                socket.Close();
            module.m_Connections.Clear();
        }
        GCHandle.FromIntPtr(pProxy->m_hModule).Free();
        Marshal.FreeHGlobal((IntPtr)pProxy);
    }

    /// <summary>
    /// Offers the server described to local clients on 127.0.0.1:connectPort.
    /// </summary>
    public CONNECTION_STATUS Listen(string serverDescription, int connectPort)
    {
        Module module = M_Module;
        lock (module)
        {
            if (module.m_Listener == null)
            {
                TcpListener listener = new TcpListener(IPAddress.Loopback, connectPort);
                try
                {
                    listener.Start();
                }
                catch (SocketException)
                {
                    return CONNECTION_STATUS.CONNECTION_FAILURE;
                }
                module.m_Listener = listener;
                module.m_ServerDescription = serverDescription;
            }
            return CONNECTION_STATUS.CONNECTION_SUCCESS;
        }
    }

    /// <summary>
    /// Takes a waiting local client, if any, without blocking.
    /// </summary>
    public bool GetNewConnection(out Guid socketID)
    {
        Module module = M_Module;
        lock (module)
        {
            socketID = Guid.Empty;
            if (module.m_Listener == null || !module.m_Listener.Pending())
                return false;
            socketID = Guid.NewGuid();
            module.m_Connections.Add(socketID, module.m_Listener.AcceptSocket());
            return true;
        }
    }

    /// <summary>
    /// Reads what has arrived, without blocking: the count read, 0 if nothing yet, -1 once the
    /// client has gone (or the connection is unknown).
    /// </summary>
    public int Read(Guid socketID, byte[] buffer)
    {
        Module module = M_Module;
        Socket socket;
        lock (module)
        {
            if (!module.m_Connections.TryGetValue(socketID, out socket))
                return -1;
        }
        try
        {
            if (!socket.Poll(0, SelectMode.SelectRead))
                return 0;
            int count = socket.Receive(buffer);
            return count > 0 ? count : -1;
        }
        catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
        {
            return -1;
        }
    }

    public bool Write(Guid socketID, byte[] data, int count)
    {
        Module module = M_Module;
        Socket socket;
        lock (module)
        {
            if (!module.m_Connections.TryGetValue(socketID, out socket))
                return false;
        }
        try
        {
            socket.Send(data, count, SocketFlags.None);
            return true;
        }
        catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
        {
            return false;
        }
    }

    public void CloseConnection(Guid socketID)
    {
        Module module = M_Module;
        lock (module)
        {
            Socket socket;
            if (module.m_Connections.TryGetValue(socketID, out socket))
            {
                module.m_Connections.Remove(socketID);
                socket.Close();
            }
        }
    }
}
