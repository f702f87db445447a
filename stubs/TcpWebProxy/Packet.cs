// Stand-in for TcpWebProxy_Interface.Packet of the TCP web proxy client library: one block of bytes relayed either way.
using System;

namespace TcpWebProxy_Interface
{
    public class Packet
    {
        protected byte[] m_Data;

        /// <summary>
        /// Copies the first count bytes of buffer, so the caller can reuse its buffer.
        /// </summary>
        public Packet(byte[] buffer, int count)
        {
            m_Data = new byte[count];
            Array.Copy(buffer, m_Data, count);
        }

        public byte[] Data
        {
            get { return m_Data; }
        }
    }
}
