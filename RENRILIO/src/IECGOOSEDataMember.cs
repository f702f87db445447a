/*
 * Holds one data-set member of a GOOSE control block, with its SCL, captured and user-entered
 * values and its child members in M_DataList. For 13-character bit strings, the user-test methods
 * work on the character at index 11. TrimmedSCLVal and TrimmedCapVal pull that value out of the
 * raw strings. CanSetTestState, SetUserTestState, GetUserTestState and GetTestState then check,
 * write and read it. M_UserInputValue is preferred over the captured value, and an all-zero string
 * is the fallback.
 */
using System;
using System.Collections.Generic;

namespace RENRILIO
{
    #region IECGOOSEDataMember
    public class IECGOOSEDataMember : IUserEditableTest
    {
        // Type codes of members built from SCL, in the numbering of RENRILIO.DataTypes.
        public const int STRUCT = (int)RENRILIO.DataTypes.RT_STR_START;
        public const int BOOLEAN = (int)RENRILIO.DataTypes.RT_BOOL;
        public const int BITSTRING = (int)RENRILIO.DataTypes.RT_BIT_STRING;
        public const int INTEGER = (int)RENRILIO.DataTypes.RT_INTEGER;
        public const int UINTEGER = (int)RENRILIO.DataTypes.RT_UNSIGNED;
        public const int FLOAT = (int)RENRILIO.DataTypes.RT_FLOATING_POINT;
        public const int ENUM = (int)RENRILIO.DataTypes.RT_ENUM;
        public const int OCTET = (int)RENRILIO.DataTypes.RT_OCTET_STRING;
        public const int VISSTRING = (int)RENRILIO.DataTypes.RT_VISIBLE_STRING;
        public const int TCMD = (int)RENRILIO.DataTypes.RT_TAP_CHNG_CMD;
        public const int UNICODE = (int)RENRILIO.DataTypes.RT_UTF8_STRING;
        public const int TIMESTAMP = (int)RENRILIO.DataTypes.RT_UTC_TIME;
        public const int DBPOS = (int)RENRILIO.DataTypes.RT_DOUBLEIND;
        public const int ENTRYTIME = (int)RENRILIO.DataTypes.RT_ENTRY_TIME;

        /// <summary>
        /// The kinds of member the grid builds rows for, as M_EnumDataType values. quality is the
        /// two-child double point; bit_string is the 13-bit quality.
        /// </summary>
        public static class DataType
        {
            /// <summary>
            /// These are aliases of the constants above, so a switch on M_EnumDataType can use
            /// either name for the same value.
            /// </summary>
            public const int structure = STRUCT;
            public const int boolean = BOOLEAN;
            public const int bit_string = BITSTRING;
            public const int utc_time = TIMESTAMP;
            public const int quality = DBPOS;
        }

        public CustomDataGridViewRow M_DGVRow;
        public bool M_IsVerified;
        public string M_Name;
        public string M_UserInputValue;
        public string M_SCLValue;
        public string M_CaptureValue;
        private string m_UserComment;
        public int M_EnumDataType;

        public string M_UserComment
        {
            get
            {
                // A null comment reads back as "" and is also stored as "", so callers never get
                // null.
                if (m_UserComment == null)
                    m_UserComment = "";

                return m_UserComment;
            }
            set
            {
                if (value == null || value == "")
                    m_UserComment = "";
                else
                    m_UserComment = value;
            }
        }

        private int m_NumTimesChangedDuringCapture;
        public int M_NumTimesChangedDuringCapture
        {
            get
            {
                // A count that has reached int.MaxValue reads back as 1, and that 1 is stored.
                if (m_NumTimesChangedDuringCapture == int.MaxValue)
                {
                    m_NumTimesChangedDuringCapture = 1;
                }
                return m_NumTimesChangedDuringCapture;
            }
            set
            {
                m_NumTimesChangedDuringCapture = value;
            }
        }

        /// <summary>
        /// Child members, such as the fields of a structure, are held here; the list starts empty
        /// for every instance.
        /// </summary>
        public List<IECGOOSEDataMember> M_DataList = new List<IECGOOSEDataMember>();

        public IECGOOSEDataMember(int enumDataType, string name, string SCLvalue, string CapValue, string userValue, bool isverified)
        {
            this.M_Name = name;
            this.M_IsVerified = isverified;
            this.M_SCLValue = SCLvalue;
            this.M_CaptureValue = CapValue;
            this.M_UserInputValue = userValue;
            M_EnumDataType = enumDataType;
            m_UserComment = "";
            // The comment and change count start empty and zero whatever the caller passes; the
            // value strings are kept as given, null included.
            m_NumTimesChangedDuringCapture = 0;
        }

        /// <summary>
        /// This only gives a result for bit strings and is "" for every other type. For example, an
        /// SCL value ending in "(length: 13)" has everything up to and including "length: "
        /// removed, leaving "13)", and then the cut at ")" leaves "13".
        /// </summary>
        public string TrimmedSCLVal
        {
            get
            {
                string toRet = "";

                if (!string.IsNullOrEmpty(this.M_SCLValue))
                {
                    switch (M_EnumDataType)
                    {
                        case (int)RENRILIO.DataTypes.RT_BIT_STRING:
                            toRet = this.M_SCLValue.Remove(0, this.M_SCLValue.IndexOf("length: ") + 8).ToString();
                            toRet = toRet.Remove(toRet.IndexOf(")"));
                            break;
                    }
                }

                return toRet;
            }
        }

        /// <summary>
        /// Takes the text between the first "(" and the ")" after it. For example,
        /// "x(0000000000010)" gives "0000000000010". Types other than bit strings also have line
        /// breaks stripped from that text.
        /// </summary>
        public string TrimmedCapVal
        {
            get
            {
                string toRet = "";

                if (!string.IsNullOrEmpty(this.M_CaptureValue))
                {
                    switch (M_EnumDataType)
                    {
                        case (int)RENRILIO.DataTypes.RT_BIT_STRING:
                            toRet = this.M_CaptureValue.ToString().Remove(0, this.M_CaptureValue.IndexOf("(") + 1);
                            toRet = toRet.Remove(toRet.IndexOf(")"));
                            break;
                        default:
                            toRet = this.M_CaptureValue.ToString().Remove(0, this.M_CaptureValue.IndexOf("(") + 1);
                            toRet = toRet.Remove(toRet.IndexOf(")"));
                            toRet = toRet.Replace("\n", "");
                            break;
                    }
                }

                return toRet;
            }
        }

        /// <summary>
        /// This is true only for bit strings whose captured value has 13 characters, or whose SCL
        /// length is "13" when nothing usable was captured.
        /// </summary>
        public bool CanSetTestState
        {
            get
            {
                bool toRet = false;

                switch(this.M_EnumDataType)
                {
                    case (int)RENRILIO.DataTypes.RT_BIT_STRING:
                        if (TrimmedCapVal.Length == 13)
                        {
                            toRet = true;
                        }
                        else if (this.TrimmedSCLVal == "13")
                        {
                            toRet = true;
                        }
                        break;
                }

                return toRet;
            }
        }

        /// <summary>
        /// For bit strings, null clears the user value. Otherwise only index 11 of the 13-character
        /// captured value is replaced, and the other characters are kept. For example,
        /// "0000000000000" with true becomes "0000000000010". Without a 13-character capture, a
        /// string of zeros is built with only index 11 set. Other types are left unchanged.
        /// </summary>
        public void SetUserTestState(bool? bState)
        {
            switch(this.M_EnumDataType)
            {
                case (int)RENRILIO.DataTypes.RT_BIT_STRING:
                    if (bState == null)
                    {
                        this.M_UserInputValue = null;
                    }
                    else
                    {
                        string curVal = TrimmedCapVal;
                        if (curVal.Length == 13)
                        {
                            this.M_UserInputValue = string.Format("{0}{1}{2}", curVal.Substring(0, 11), bState == true ? "1" : "0", curVal.Substring(12));
                        }
                        else
                        {
                            this.M_UserInputValue = string.Format("00000000000{0}0", bState == true ? "1" : "0");
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// This reads only the user value, whatever the data type. It is null unless that value is
        /// exactly 13 characters long.
        /// </summary>
        public bool? GetUserTestState()
        {
            bool? bIsTestOn = null;

            if (!string.IsNullOrEmpty(this.M_UserInputValue))
            {
                if(this.M_UserInputValue.Length == 13)
                {
                    bIsTestOn = this.M_UserInputValue[11] == '1' ? true : false;
                }
            }

            return bIsTestOn;
        }


        /// <summary>
        /// The return value says whether the type is supported, and bState is written only for bit
        /// strings. The user value takes priority, then the captured value, then false, so an unset
        /// member still yields a definite state.
        /// </summary>
        public bool GetTestState(ref bool bState)
        {
            bool bsupported = false;

            switch (this.M_EnumDataType)
            {
                case (int)RENRILIO.DataTypes.RT_BIT_STRING:
                    bsupported = true;
                    if(!string.IsNullOrEmpty(this.M_UserInputValue) && this.M_UserInputValue.Length == 13)
                    {
                        bState = this.M_UserInputValue[11] == '1' ? true : false;
                    }
                    else
                    {
                        //doing this for deterministic ness
                        string curVal = TrimmedCapVal;
                        if (curVal.Length == 13)
                        {
                            bState = curVal[11] == '1' ? true : false;
                        }
                        else
                        {
                            bState = false;
                        }
                    }
                    break;
            }

            return bsupported;
        }
    }
    #endregion
}
