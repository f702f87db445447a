/*
 * Keeps stream descriptions in a fixed-size ring: Set advances the head index and writes there,
 * Get advances the tail and reads there, and NumAvailable counts the slots between them. Both
 * indices step before use, so slot 1 is the first written and read, and slot 0 comes after a wrap.
 */
namespace SVAnalyzer
{
    class StreamInfoCB
    {
        protected int mBufferLen;
        public StreamInfo[] mBuffer;
        private int mHead, mTail;

        public StreamInfoCB(int bufferLen)
        {
            mBufferLen = bufferLen;
            mBuffer = new StreamInfo[bufferLen];
            for(int count = 0; count < mBufferLen; count++)
            {
                mBuffer[count].mDstMac = new byte[6];
            }
        }

        public void Set(string SvId, byte[] DstMac)
        {
            // With bufferLen 4 the head goes 1, 2, 3, 0, 1.
            if(mHead + 1 >= mBufferLen)
            {
                mHead = 0;
            }
            else
            {
                mHead++;
            }

            mBuffer[mHead].mSvId = SvId;
            mBuffer[mHead].mSyncStatus = "BLAH";
            // Stores the caller's array itself, replacing the one allocated in the constructor.
            mBuffer[mHead].mDstMac = DstMac;
        }
        
        /// <summary>
        /// Advances without looking at the head, so callers compare with NumAvailable first.
        /// </summary>
        public StreamInfo Get()
        {
            if (mTail + 1 >= mBufferLen)
            {
                mTail = 0;
                return mBuffer[mTail];
            }
            else
            {
                mTail++;
                return mBuffer[mTail];
            }

        }

        public int NumAvailable()
        {
            int RetVal = 0;
            if(mHead >= mTail)
            {
                RetVal = mHead - mTail;
            }
            else
            {
                // The head has wrapped: with bufferLen 4, head 1 and tail 3, this gives (4 - 3) +
                // 1 = 2 unread slots, 0 and 1.
                RetVal = (mBufferLen - mTail) + mHead;
            }
            return RetVal;
        }

        public void Clear()
        {
            // Equal indices make NumAvailable return 0.
            mHead = 0;
            mTail = 0;
            for (int c = 0; c < mBufferLen; c++)
            {
                mBuffer[c].mDstMac[0] = 0;
                mBuffer[c].mDstMac[1] = 0;
                mBuffer[c].mDstMac[2] = 0;
                mBuffer[c].mDstMac[3] = 0;
                mBuffer[c].mDstMac[4] = 0;
                mBuffer[c].mDstMac[5] = 0;
                mBuffer[c].mSvId = "";
                mBuffer[c].mSyncStatus = "";
            }
        }
    }
}
