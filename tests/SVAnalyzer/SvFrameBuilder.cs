using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using SharpPcap;
using SharpPcap.LibPcap;

namespace Tests.SVAnalyzer
{
    /// <summary>
    /// Builds IEC 61850-9-2 LE frames and writes them on the
    /// loopback interface with libpcap, where a capture on "lo" sees them (as root).
    /// </summary>
    internal sealed class SvFrameBuilder : IDisposable
    {
        /// <summary>One publisher: identity plus rms/phase of I1-I4 (A) and V1-V4 (V).</summary>
        internal sealed class Stream
        {
            public string SvId;
            public byte[] Dst;
            public int AppId = 0x4000;
            public int? Vlan;
            public byte Sync = 2;
            public double[] Rms = new double[8];
            public double[] PhaseDeg = new double[8];
            public double Freq = 50;
            public int SamplesPerSecond = 4000;

            /// <summary>INT32 values of sample n: 1 mA per count for currents, 10 mV for voltages.</summary>
            public int[] Values(int n)
            {
                var v = new int[8];
                for (int c = 0; c < 8; c++)
                {
                    double x = Rms[c] * Math.Sqrt(2) * Math.Sin(2 * Math.PI * Freq * n / SamplesPerSecond + PhaseDeg[c] * Math.PI / 180);
                    v[c] = (int)Math.Round(c < 4 ? x * 1000 : x * 100);
                }
                return v;
            }

            /// <summary>The value the analyzer stores for sample n, channel c (A or V).</summary>
            public double Decoded(int n, int c)
            {
                return Values(n)[c] * (c < 4 ? 0.001 : 0.01);
            }
        }

        private readonly LibPcapLiveDevice m_Dev;

        public SvFrameBuilder()
        {
            // A device object of its own, so the analyzer's capture device is not touched.
            m_Dev = LibPcapLiveDeviceList.New().First(d => d.Name == "lo");
            m_Dev.Open();
        }

        public void Dispose()
        {
            m_Dev.Close();
        }

        public static byte[] Mac(int last)
        {
            return new byte[] { 0x01, 0x0C, 0xCD, 0x04, 0x00, (byte)last };
        }

        private static byte[] Tlv(byte tag, byte[] value)
        {
            var ms = new MemoryStream();
            ms.WriteByte(tag);
            int n = value.Length;
            if (n < 128)
                ms.WriteByte((byte)n);
            else if (n < 256)
            {
                ms.WriteByte(0x81);
                ms.WriteByte((byte)n);
            }
            else
            {
                ms.WriteByte(0x82);
                ms.WriteByte((byte)(n >> 8));
                ms.WriteByte((byte)n);
            }
            ms.Write(value, 0, n);
            return ms.ToArray();
        }

        private static byte[] BE(long v, int bytes)
        {
            var b = new byte[bytes];
            for (int i = bytes - 1; i >= 0; i--, v >>= 8)
                b[i] = (byte)v;
            return b;
        }

        public static byte[] Asdu(Stream s, int smpCnt)
        {
            int[] vals = s.Values(smpCnt);
            var data = vals.SelectMany(v => BE(v, 4).Concat(BE(0, 4))).ToArray();
            return Tlv(0x30, Tlv(0x80, Encoding.ASCII.GetBytes(s.SvId))
                .Concat(Tlv(0x82, BE(smpCnt, 2)))
                .Concat(Tlv(0x83, BE(1, 4)))
                .Concat(Tlv(0x85, new[] { s.Sync }))
                .Concat(Tlv(0x87, data)).ToArray());
        }

        /// <summary>A frame from the first stream's identity carrying one ASDU per stream given.</summary>
        public static byte[] Frame(int smpCnt, params Stream[] asdus)
        {
            Stream head = asdus[0];
            byte[] seq = asdus.SelectMany(a => Asdu(a, smpCnt)).ToArray();
            byte[] pdu = Tlv(0x60, Tlv(0x80, new[] { (byte)asdus.Length }).Concat(Tlv(0xA2, seq)).ToArray());
            var eth = new List<byte>(head.Dst);
            eth.AddRange(new byte[] { 0x00, 0x11, 0x22, 0x33, 0x44, 0x55 });
            if (head.Vlan.HasValue)
                eth.AddRange(BE(((long)global::SVAnalyzer.SvPacket.ETHERTYPE_VLAN << 16) | (4 << 13) | head.Vlan.Value, 4));
            eth.AddRange(BE(global::SVAnalyzer.SvPacket.ETHERTYPE_SV, 2));
            eth.AddRange(BE(head.AppId, 2));
            eth.AddRange(BE(8 + pdu.Length, 2));
            eth.AddRange(BE(0, 4));
            eth.AddRange(pdu);
            return eth.ToArray();
        }

        /// <summary>
        /// Sends samples first..last (counter wrapping at SamplesPerSecond of the first frame's
        /// stream) for each group of streams, one frame per group and sample, in small bursts.
        /// </summary>
        public void Send(int first, int count, params Stream[][] frames)
        {
            int rate = frames[0][0].SamplesPerSecond;
            for (int i = 0; i < count; i++)
            {
                int n = (first + i) % rate;
                foreach (Stream[] f in frames)
                    m_Dev.SendPacket(Frame(n, f));
                if (i % 100 == 99)
                    Thread.Sleep(3);
            }
        }
    }
}
