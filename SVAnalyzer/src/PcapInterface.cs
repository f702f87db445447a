using System;
using System.Collections.Generic;
using System.Diagnostics;
using SharpPcap;
using SharpPcap.LibPcap;

namespace SVAnalyzer
{
    /// <summary>
    /// The capture side of the analyzer, over SharpPcap: the list of capture interfaces, opening
    /// one for Sampled Values, and the queue that carries captured frames from the capture thread
    /// to the UI thread.
    /// </summary>
    public class PcapInterface
    {
        /// <summary>
        /// Capture filter: SV frames (EtherType 0x88BA), untagged or behind an 802.1Q tag.
        /// </summary>
        public const string SV_FILTER = "ether proto 0x88ba or (vlan and ether proto 0x88ba)";

        /// <summary>
        /// Read timeout of the opened device (ms); it bounds how long stopping the capture waits.
        /// </summary>
        private const int READ_TIMEOUT_MS = 100;

        /// <summary>
        /// Names of the capture interfaces libpcap offers, for the interface drop-down. The list is
        /// empty when the capture library cannot be loaded.
        /// </summary>
        public static List<string> GetDeviceNames()
        {
            List<string> names = new List<string>();
            try
            {
                foreach (LibPcapLiveDevice dev in LibPcapLiveDeviceList.Instance)
                {
                    names.Add(dev.Name);
                }
            }
            catch (DllNotFoundException ex)
            {
                Trace.WriteLine("Capture library not found: " + ex.Message);
            }
            catch (PcapException ex)
            {
                Trace.WriteLine("Capture interfaces could not be listed: " + ex.Message);
            }
            return names;
        }

        /// <summary>
        /// Opens the named interface in promiscuous mode with the SV filter set. Returns null when
        /// no interface has that name.
        /// </summary>
        public static LibPcapLiveDevice OpenDevice(string name)
        {
            foreach (LibPcapLiveDevice dev in LibPcapLiveDeviceList.Instance)
            {
                if (dev.Name == name)
                {
                    dev.Open(DeviceModes.Promiscuous, READ_TIMEOUT_MS);
                    dev.Filter = SV_FILTER;
                    return dev;
                }
            }
            return null;
        }

        /// <summary>
        /// A first-in first-out queue of captured frames that the capture thread and the UI thread
        /// may use at the same time.
        /// </summary>
        public class PacketQueue
        {
            private readonly Queue<RawCapture> m_Queue = new Queue<RawCapture>();

            public void Enqueue(RawCapture packet)
            {
                lock (m_Queue)
                {
                    m_Queue.Enqueue(packet);
                }
            }

            public bool TryDequeue(out RawCapture packet)
            {
                lock (m_Queue)
                {
                    if (m_Queue.Count > 0)
                    {
                        packet = m_Queue.Dequeue();
                        return true;
                    }
                }
                packet = null;
                return false;
            }

            public void Clear()
            {
                lock (m_Queue)
                {
                    m_Queue.Clear();
                }
            }

            /// <summary>
            /// Moves every queued frame, in order, to the end of another queue.
            /// </summary>
            public void MoveTo(PacketQueue target)
            {
                lock (m_Queue)
                {
                    while (m_Queue.Count > 0)
                    {
                        target.Enqueue(m_Queue.Dequeue());
                    }
                }
            }
        }
    }
}
