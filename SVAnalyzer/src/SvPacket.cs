using System;
using System.Collections.Generic;

namespace SVAnalyzer
{
    /// <summary>
    /// One ASDU of an IEC 61850-9-2 (LE) Sampled Values frame, together with the Ethernet and SV
    /// header fields of the frame that carried it. A frame with several ASDUs gives one SvPacket
    /// per ASDU, all sharing the same header values.
    /// </summary>
    public class SvPacket
    {
        #region Constants
        public const int ETHERTYPE_SV = 0x88BA;
        public const int ETHERTYPE_VLAN = 0x8100;

        // savPdu and ASDU tags (BER, context specific)
        private const byte TAG_SAVPDU = 0x60;
        private const byte TAG_NOASDU = 0x80;
        private const byte TAG_SEQASDU = 0xA2;
        private const byte TAG_ASDU = 0x30;
        private const byte TAG_SVID = 0x80;
        private const byte TAG_SMPCNT = 0x82;
        private const byte TAG_CONFREV = 0x83;
        private const byte TAG_SMPSYNCH = 0x85;
        private const byte TAG_SEQDATA = 0x87;

        /// <summary>
        /// 9-2 LE scaling of the INT32 values: currents (channels 0-3) count 1 mA, voltages
        /// (channels 4-7) count 10 mV. mSv holds amperes and volts.
        /// </summary>
        private const double CURRENT_SCALE = 0.001;
        private const double VOLTAGE_SCALE = 0.01;
        #endregion

        /// <summary>
        /// The sample data of the ASDU. mSv holds I1-I4 then V1-V4 (amperes, volts); mQuality is the
        /// quality word of the first channel.
        /// </summary>
        public class SvPdu
        {
            public byte[] mSvId;
            public int mSvCnt;
            public uint mConfRev;
            public int mSvSync;
            public uint mQuality;
            public double[] mSv;
        }

        public byte[] mDstAddr;
        public bool mVlanIdPresent;
        public int mVlanId;
        public int mAppId;
        public int mResv1;
        public int mResv2;
        public SvPdu mPdu;

        /// <summary>
        /// Decodes an Ethernet frame. Returns null when it is not a Sampled Values frame (EtherType
        /// 0x88BA, behind an optional 802.1Q tag) or its APDU is malformed, else one packet per ASDU
        /// that carries an svID, a sample count and its data. ASDUs whose sample count lies outside
        /// a sample buffer of bufferLen samples are left out.
        /// </summary>
        public static List<SvPacket> Parse(byte[] frame, int bufferLen)
        {
            if (frame == null || frame.Length < 14 + 8)
            {
                return null;
            }

            int offset = 12;
            bool vlanPresent = false;
            int vlanId = 0;
            int etherType = ReadUInt16(frame, offset);
            if (etherType == ETHERTYPE_VLAN)
            {
                vlanPresent = true;
                vlanId = ReadUInt16(frame, offset + 2) & 0x0FFF;
                offset += 4;
                etherType = ReadUInt16(frame, offset);
            }
            if (etherType != ETHERTYPE_SV || frame.Length < offset + 2 + 8)
            {
                return null;
            }
            offset += 2;

            // SV header: APPID, Length (header + APDU), Reserved1, Reserved2
            int headerStart = offset;
            int appId = ReadUInt16(frame, offset);
            int length = ReadUInt16(frame, offset + 2);
            int resv1 = ReadUInt16(frame, offset + 4);
            int resv2 = ReadUInt16(frame, offset + 6);
            offset += 8;

            int end = frame.Length;
            if (length >= 8 && headerStart + length < end)
            {
                end = headerStart + length;
            }

            byte[] dst = new byte[6];
            Array.Copy(frame, 0, dst, 0, 6);

            // savPdu
            int tag, len;
            if (!ReadTlv(frame, ref offset, end, out tag, out len) || tag != TAG_SAVPDU)
            {
                return null;
            }
            int pduEnd = offset + len;

            List<SvPacket> packets = new List<SvPacket>();
            while (offset < pduEnd)
            {
                if (!ReadTlv(frame, ref offset, pduEnd, out tag, out len))
                {
                    return null;
                }
                if (tag != TAG_SEQASDU)
                {
                    // noASDU and the optional security field: the ASDUs are counted as they come
                    offset += len;
                    continue;
                }

                int seqEnd = offset + len;
                while (offset < seqEnd)
                {
                    if (!ReadTlv(frame, ref offset, seqEnd, out tag, out len))
                    {
                        return null;
                    }
                    int asduEnd = offset + len;
                    if (tag == TAG_ASDU)
                    {
                        SvPdu pdu = ParseAsdu(frame, offset, asduEnd);
                        if (pdu != null && pdu.mSvCnt < bufferLen)
                        {
                            SvPacket sv = new SvPacket();
                            sv.mDstAddr = dst;
                            sv.mVlanIdPresent = vlanPresent;
                            sv.mVlanId = vlanId;
                            sv.mAppId = appId;
                            sv.mResv1 = resv1;
                            sv.mResv2 = resv2;
                            sv.mPdu = pdu;
                            packets.Add(sv);
                        }
                    }
                    offset = asduEnd;
                }
            }

            return packets;
        }

        /// <summary>
        /// Reads the fields of one ASDU. svID, smpCnt and seqData are required; datSet, refrTm,
        /// smpRate and smpMod are skipped.
        /// </summary>
        private static SvPdu ParseAsdu(byte[] frame, int offset, int end)
        {
            SvPdu pdu = new SvPdu();
            bool haveCnt = false;
            int tag, len;

            while (offset < end)
            {
                if (!ReadTlv(frame, ref offset, end, out tag, out len))
                {
                    return null;
                }
                switch (tag)
                {
                    case TAG_SVID:
                        pdu.mSvId = new byte[len];
                        Array.Copy(frame, offset, pdu.mSvId, 0, len);
                        break;
                    case TAG_SMPCNT:
                        pdu.mSvCnt = (int)ReadUnsigned(frame, offset, len);
                        haveCnt = true;
                        break;
                    case TAG_CONFREV:
                        pdu.mConfRev = (uint)ReadUnsigned(frame, offset, len);
                        break;
                    case TAG_SMPSYNCH:
                        pdu.mSvSync = (int)ReadUnsigned(frame, offset, len);
                        break;
                    case TAG_SEQDATA:
                        int count = len / 8;
                        pdu.mSv = new double[count];
                        for (int i = 0; i < count; i++)
                        {
                            int raw = (int)ReadUInt32(frame, offset + i * 8);
                            pdu.mSv[i] = raw * ((i % 8) < 4 ? CURRENT_SCALE : VOLTAGE_SCALE);
                            if (i == 0)
                            {
                                pdu.mQuality = ReadUInt32(frame, offset + 4);
                            }
                        }
                        break;
                    default:
                        break;
                }
                offset += len;
            }

            if (pdu.mSvId == null || !haveCnt || pdu.mSv == null)
            {
                return null;
            }
            return pdu;
        }

        #region Byte helpers
        /// <summary>
        /// Reads a BER tag and its length (short form, or long form 0x81 n / 0x82 nn) and leaves
        /// offset at the value. False when the value would run past end.
        /// </summary>
        private static bool ReadTlv(byte[] buf, ref int offset, int end, out int tag, out int len)
        {
            tag = 0;
            len = 0;
            if (offset + 2 > end)
            {
                return false;
            }
            tag = buf[offset++];
            int first = buf[offset++];
            if (first < 0x80)
            {
                len = first;
            }
            else
            {
                int numBytes = first & 0x7F;
                if (numBytes < 1 || numBytes > 2 || offset + numBytes > end)
                {
                    return false;
                }
                for (int i = 0; i < numBytes; i++)
                {
                    len = (len << 8) | buf[offset++];
                }
            }
            return offset + len <= end;
        }

        private static int ReadUInt16(byte[] buf, int offset)
        {
            return (buf[offset] << 8) | buf[offset + 1];
        }

        private static uint ReadUInt32(byte[] buf, int offset)
        {
            return ((uint)buf[offset] << 24) | ((uint)buf[offset + 1] << 16) | ((uint)buf[offset + 2] << 8) | buf[offset + 3];
        }

        private static ulong ReadUnsigned(byte[] buf, int offset, int len)
        {
            ulong value = 0;
            for (int i = 0; i < len && i < 8; i++)
            {
                value = (value << 8) | buf[offset + i];
            }
            return value;
        }
        #endregion
    }
}
