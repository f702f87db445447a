using System;
using System.Linq;
using System.Text;
using SVAnalyzer;

namespace SVAnalyzer
{
    /// <summary>
    /// Per-stream state. Because this is a struct, it has to be changed through the array element;
    /// a local copy would not update the array.
    /// </summary>
    public struct StreamData
    {
        public bool mFree;
        private byte[] _mDstMac;
        private string _mSvId;
        public int m_Head;
        public int lastHead;
        public int mNumPacketsMissed;
        public int mCurrentBlock;
        public event System.EventHandler OnSvIdChange;
        public event System.EventHandler OnDstMacChange;

        [System.Xml.Serialization.XmlIgnore]
        public double[,] mBuffer; // Channels x Data Points

        [System.Xml.Serialization.XmlElement("SvID")]
        public string mSvId
        {
            get { return this._mSvId; }
            set 
            {
                // The events fire before the new value is stored, so handlers still read the old
                // value.
                if(this._mSvId != value && this.OnSvIdChange != null)
                {
                    this.OnSvIdChange.Invoke(this, EventArgs.Empty);
                }
                this._mSvId = value;
            }
        }

        public void ClearSvId()
        {
            // Writes the field directly, so OnSvIdChange does not fire.
            this._mSvId = "";           
        }

        [System.Xml.Serialization.XmlElement("DstMAC")]
        public byte[] mDstMac
        {
            get { return this._mDstMac; }
            set 
            {
                // Compares references, not contents, so assigning a new array with equal bytes
                // still raises the event.
                if(this._mDstMac != value && this.OnDstMacChange != null)
                {
                    this.OnDstMacChange.Invoke(this, EventArgs.Empty);
                }
                this._mDstMac = value;
            }
        }
    };

    public class SvData
    {
        public const int MAX_STREAM = 3;
        public const int MAX_CHANS = 8;
        private static int m_FrequencyHz = 50;

        public readonly int mBufferLen;
        public readonly int mNumBlocks;
        public StreamData[] mStreamData;
        [System.Xml.Serialization.XmlIgnore]
        public StreamData[,] m_StreamRecord;
        public bool m_bIsRecording;
        public readonly int mBlockSize;
        public int m_NumSeconds;

        public bool m_bFilledBuffer;

        public bool mWaitingOnTrigger;
        public bool mTriggered;

        public double mTriggerValue;
        public int mTriggerNdxCount;

        public int TriggerStream;
        public int TriggerChan;
        public int TriggerDelay;

        public double VoltageMin;
        public double VoltageMax;

        public double CurrentMax;
        public double CurrentMin;

        public bool IsTriggerActive;

        private int m_LastSampleCount;
        /// <summary>
        /// Default is 80 samples per cycle times 50 Hz, which is 4000 samples per one-second block.
        /// </summary>
        public SvData() : this(80 * m_FrequencyHz, 1)
        {
        }

        public SvData(int BufLen, int NumCaptureSeconds = 1)
        {
            // The buffer holds NumCaptureSeconds blocks of BufLen samples; e.g. 4000 x 2 = 8000
            // per channel.
            mBufferLen = BufLen * NumCaptureSeconds;
            mBlockSize = BufLen;
            mNumBlocks = NumCaptureSeconds;
            m_NumSeconds = 0;
            m_bFilledBuffer = false;

            mStreamData = new StreamData[MAX_STREAM];

            m_StreamRecord = new StreamData[MAX_STREAM, 60];

            m_LastSampleCount = 0;

            for (int count = 0; count < MAX_STREAM; count++)
            {
                mStreamData[count].mDstMac = new byte[6];
                mStreamData[count].mBuffer = new double[MAX_CHANS, mBufferLen];
                mStreamData[count].mFree = true;
                mStreamData[count].m_Head = 0;
            }
        }

        /// <summary>
        /// Null on either side counts as unequal, even when both are null.
        /// </summary>
        private bool ByteArrEqu(byte[] Byte1, byte[] Byte2)
        {
            if (Byte1 == null || Byte2 == null)
            {
                return false;
            }

            if (Byte1 == Byte2)
            {
                return true;
            }

            if (Byte1.Length != Byte2.Length)
            {
                return false;
            }

            for (int c = 0; c < Byte1.Length; c++)
            {
                if (Byte1[c] != Byte2[c])
                {
                    return false;
                }
            }

            return true;
        }

        public int Set(SvPacket Pkt)
        {
            double[] Data = Pkt.mPdu.mSv;
            int count;

            if (Data == null || Data.Length < SvData.MAX_CHANS)
            {
                return -1;
            }

            // Check to see if the incoming packet is from a buffer we have already allocated.
            for (count = 0; count < SvData.MAX_STREAM; count++)
            {
                // Takes the first free slot or the slot whose SvID and destination MAC both match.
                // Free slots are not skipped, so a free slot ahead of a matching one is taken
                // first.
                if (mStreamData[count].mFree == true || 
                    (mStreamData[count].mSvId.Equals(Encoding.ASCII.GetString(Pkt.mPdu.mSvId), StringComparison.InvariantCulture)
                    && ByteArrEqu(mStreamData[count].mDstMac, Pkt.mDstAddr)))
                {
                    break;
                }
            }

            if (count >= SvData.MAX_STREAM)
            {
                return -1;
            }

            // The sample count must fall within one block, 0 to mBlockSize-1, because it is used
            // directly as the in-block index.
            if (Pkt.mPdu.mSvCnt < 0 || Pkt.mPdu.mSvCnt >= mBlockSize)
            {
                return -1;
            }

            if (mStreamData[count].mFree == false)
            {
                // Expected count is the previous head + 1 modulo the block size; e.g. head 3999
                // expects 0.
                if(Pkt.mPdu.mSvCnt != (mStreamData[count].m_Head + 1) % mBlockSize)
                {
                    // After a wrap or a repeated count this difference is zero or negative. The
                    // fill loop then runs zero times, but a negative value is still added to the
                    // missed total.
                    int numMissed = Pkt.mPdu.mSvCnt - ((mStreamData[count].m_Head + 1) % mBlockSize);
                    if (numMissed > 0)
                    {
                        System.Diagnostics.Trace.WriteLine(String.Format("Missed {0} packets based on sample count {1}", numMissed, Pkt.mPdu.mSvCnt));
                    }

                    mStreamData[count].mNumPacketsMissed += numMissed;

                    // Fill in the entire data set with the last sample.
                    for(int c = 0; c < SvData.MAX_CHANS; c++)
                    {
                        // The buffer index is the in-block head plus the block offset, wrapped to
                        // the whole buffer length.
                        double LastValue = mStreamData[count].mBuffer[c, (mStreamData[count].m_Head + (mStreamData[count].mCurrentBlock * mBlockSize)) % mBufferLen];

                        for (int i = 0; i < numMissed; i++)
                        {
                            mStreamData[count].mBuffer[c, (mStreamData[count].m_Head + 1 + (mStreamData[count].mCurrentBlock * mBlockSize) + i) % mBufferLen] = LastValue;
                        }
                    }           
                }
            }
            // Round Robin the buffer when the sample count wraps, even if the last count was lost.
            if (mStreamData[count].mFree == false && Pkt.mPdu.mSvCnt < mStreamData[count].m_Head)
            {
                if ((mStreamData[count].mCurrentBlock + 1) < mNumBlocks)
                {
                    mStreamData[count].mCurrentBlock++;
                }
                else
                {
                    mStreamData[count].mCurrentBlock = 0;
                }
            }
            // We did not find it so we save it in the new buffer.
            // Mark the buffer as not free.
            if (mStreamData[count].mFree == true)
            {
                mStreamData[count].mSvId = Encoding.ASCII.GetString(Pkt.mPdu.mSvId);
                mStreamData[count].mDstMac = Pkt.mDstAddr;
                mStreamData[count].mFree = false;
            }

            // Add the new data to the array.
            mStreamData[count].m_Head = Pkt.mPdu.mSvCnt;

            for (int cnt = 0; cnt < SvData.MAX_CHANS; cnt++)
            {
                if (IsTriggerActive && (count == TriggerStream) && TriggerChan >= 0 && TriggerChan < Data.Length)
                {
                    // The threshold is compared as a peak value, the setting times √2. Both sides
                    // are rounded to 2 decimals. The check repeats once per channel even though it
                    // reads only TriggerChan.
                    if(Math.Round(Math.Abs(Data[TriggerChan]), 2) >= Math.Round(mTriggerValue * Math.Sqrt(2), 2))
                    {
                        mWaitingOnTrigger = true;
                    }
                }

                mStreamData[count].mBuffer[cnt, ((mStreamData[count].m_Head + (mStreamData[count].mCurrentBlock * mBlockSize)) % mBufferLen)] = Data[cnt];
            }

            if (m_bIsRecording == true)
            {
                // When the sample count goes backwards, the sender has wrapped, which is taken as
                // one second passing.
                if (m_LastSampleCount > Pkt.mPdu.mSvCnt)
                {
                    // The finished second keeps its own copy of the samples.
                    for (int c = 0; c < SvData.MAX_STREAM; c++)
                    {
                        if (m_StreamRecord[c, m_NumSeconds].mBuffer != null)
                        {
                            m_StreamRecord[c, m_NumSeconds].mBuffer = (double[,])m_StreamRecord[c, m_NumSeconds].mBuffer.Clone();
                        }
                    }
                    m_NumSeconds++;
                }
                    
                // After 60 seconds the index returns to 0, so the record keeps the last minute and
                // overwrites older seconds.
                if (m_NumSeconds >= 60)
                {
                    m_NumSeconds = 0;
                    m_bFilledBuffer = true;
                }

                for (int c = 0; c < SvData.MAX_STREAM; c++)
                {
                    // Copies the structs; mBuffer in the current second's copy points to the live
                    // array until the second ends and the copy gets its own samples.
                    m_StreamRecord[c, m_NumSeconds] = mStreamData[c];
                }
            }

            if (mWaitingOnTrigger == true)
            {
                // Counts only new sample counts, so a second stream carrying the same count does
                // not advance the delay.
                if (m_LastSampleCount != Pkt.mPdu.mSvCnt)
                {
                    mTriggerNdxCount++;

                    // TriggerDelay is in whole blocks; with a block of 4000, a delay of 2 needs
                    // 8000 counted samples.
                    if (mTriggerNdxCount / mBlockSize >= TriggerDelay)
                    {
                        mTriggered = true;
                    }
                }
            }

            // Shared across all streams, so packets from different streams interleave in this
            // comparison.
            m_LastSampleCount = Pkt.mPdu.mSvCnt;

            return count;
        }

        public void ResetAllSvData()
        {
            for (int count = 0; count < SvData.MAX_STREAM; count++)
            {
                mStreamData[count].mFree = true;
                mStreamData[count].mDstMac[0] = 0;
                mStreamData[count].mDstMac[1] = 0;
                mStreamData[count].mDstMac[2] = 0;
                mStreamData[count].mDstMac[3] = 0;
                mStreamData[count].mDstMac[4] = 0;
                mStreamData[count].mDstMac[5] = 0;

                mStreamData[count].ClearSvId();
                mStreamData[count].m_Head = 0;
                mStreamData[count].mCurrentBlock = 0;

                ResetStreamDataBuffer(ref mStreamData[count]);
            }
        }

        public void ResetStreamDataBuffer(ref StreamData sd)
        {
            sd.mNumPacketsMissed = 0;
            for (int i = 0; i < SvData.MAX_CHANS; i++)
            {
                for (int c = 0; c < mBufferLen; c++)
                {
                    sd.mBuffer[i,c] = 0;
                }
            }
        }

        public StreamData[,] GetRecordedStreamData()
        {
            return m_StreamRecord;
        }

        public void SetIsRecording(bool rec)
        {
            m_bIsRecording = rec;
        }

        /// <summary>
        /// Static field, so this changes the value for every SvData. Only instances built
        /// afterwards with the default constructor use it.
        /// </summary>
        public void setFrequencyHz(int FrequencyHz)
        {
            m_FrequencyHz = FrequencyHz;
        }
    }
}
