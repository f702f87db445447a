using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RENRILIO
{
    public partial class RENRILIO : Form
    {
        #region Errors
        /// <summary>
        /// Pairs a driver error number with its message text; instances are built only by the table
        /// below.
        /// </summary>
        public class errorCode
        {
            public string M_CodeString;
            public int M_CodeNumber;

            public errorCode(string codeString, int codeNum)
            {
                M_CodeString = codeString;
                M_CodeNumber = codeNum;
            }
        }

        /// <summary>
        /// Lazily built lookup from driver error numbers to messages; the table is filled on the
        /// first lookup, not at type load.
        /// </summary>
        public static class ErrorCodeTable
        {
            //The list of errors
            private static List<RENRILIO.errorCode> M_ErrorCodeList = new List<errorCode>();

            //Fill the table with all the error codes
            private static void FillErrorCodeTable()
            {
                // Clearing first keeps the table free of duplicates if the fill ever runs again.
                M_ErrorCodeList.Clear();

                M_ErrorCodeList.Add(new RENRILIO.errorCode("Initializing the Subnet Interface failed.", 0x3501));
                M_ErrorCodeList.Add(new RENRILIO.errorCode("Subnet write function failed.", 0x3502));
                M_ErrorCodeList.Add(new RENRILIO.errorCode("Subnet read function failed.", 0x3503));
                M_ErrorCodeList.Add(new RENRILIO.errorCode("Invalid MAC address.", 0x3504));
                M_ErrorCodeList.Add(new RENRILIO.errorCode("Received Ethernet Frame too large.", 0x3505));
                M_ErrorCodeList.Add(new RENRILIO.errorCode("User data too large to send.", 0x3506));
                M_ErrorCodeList.Add(new RENRILIO.errorCode("Unable to open network driver.", 0x3520));
                M_ErrorCodeList.Add(new RENRILIO.errorCode("Unable to obtain local MAC Address from driver.", 0x3521));
                M_ErrorCodeList.Add(new RENRILIO.errorCode("Unable to add all ES addresses.", 0x3522));
                M_ErrorCodeList.Add(new RENRILIO.errorCode("Bind to LSAP failed.", 0x3523));
                M_ErrorCodeList.Add(new RENRILIO.errorCode("Post buffers to driver failed.", 0x3524));
            }

            /// <summary>
            /// Returns null when the number is not in the table, so callers must handle an unknown
            /// code. The fill check is not locked, so two threads doing their first lookup together
            /// could both fill the list.
            /// </summary>
            public static RENRILIO.errorCode FindErrorCode(int errorCodeNum)
            {
                if (M_ErrorCodeList.Count == 0)
                { FillErrorCodeTable(); }

                try
                {
                    // List.Find returns the default, null, when nothing matches; the catch only
                    // covers a null predicate, which the lambda here never is.
                    return M_ErrorCodeList.Find(ec => ec.M_CodeNumber == errorCodeNum);
                }
                catch (System.ArgumentNullException)
                {
                    return null;
                }
            }
        }
        #endregion

        #region GooseGALDAVOMethods
        /// <summary>
        /// P/Invoke entry points into the native GOOSE library. Strings use the default ANSI
        /// marshalling, and every struct passed across must match the native layout field for
        /// field.
        /// </summary>
        public sealed class GALDAVOMethods
        {
            [System.Runtime.InteropServices.DllImport("iecgoose_ld.dll")]
            public static extern int InitLogging(ulong LogOptionsMask);

            [System.Runtime.InteropServices.DllImport("iecgoose_ld.dll")]
            public static extern int SCLFileParserEntryPoint(string sclName);

            /******************************************************************************
             * Function: getProgress
             * 
             * Description: This function takes an array of PROGESS_INFO_OUT structures
             * and fills each with:
             * struct PROGRESS_INFO_OUT
             * {
             *      int stageTag;   //an enum that corresponds to a stage of setSCL or CaptureEntryPoint (D_PROGRESS in GooseMethods.h)
             *      int percent;    //the percent complete for that stage
             * };
             * 
             *******************************************************************************/
            [System.Runtime.InteropServices.DllImport("iecgoose_ld.dll")]
            public static extern void getProgress([System.Runtime.InteropServices.Out] PROGRESS_INFO_OUT[] progress);

            /******************************************************************************
             * Function: resetGBL_progressINFO
             * 
             * Description: This function sets all percentages for all stages
             * to zero.  Call at the beginning of beginning of setSCL
             * or CaptureEntryPoint
             *******************************************************************************/
            [System.Runtime.InteropServices.DllImport("iecgoose_ld.dll")]
            public static extern void resetGBL_progressINFO();

            /******************************************************************************
             * Function: initGBL_progressINFO
             * 
             * Description: This function sets all percentages for all stages
             * to zero and the stage tag to its default value.
             * Call at the beginning of beginning of setSCL
             * or CaptureEntryPoint
             *******************************************************************************/
            [System.Runtime.InteropServices.DllImport("iecgoose_ld.dll")]
            public static extern void initGBL_progressINFO();

            /******************************************************************************
             * Function: CaptureEntryPoint
             * 
             * Description: This function takes in a string that specifies a device that
             * GOOSE messages should be recieved over.  These messages are parsed, and all
             * "unmatched" messages are added to a circular buffer.
             *******************************************************************************/
            [System.Runtime.InteropServices.DllImport("iecgoose_ld.dll")]
            public static extern int CaptureEntryPoint(string networkDevice);

            /******************************************************************************
             * Function: setGBL_ENABLECAPTURE
             * 
             * Description: This function takes in an int.  If the int is '0', capture of
             * GOOSE messages is disabled.  If the int is '1', capture of GOOSE messages
             * is enabled.
             *******************************************************************************/
            [System.Runtime.InteropServices.DllImport("iecgoose_ld.dll")]
            public static extern void setGBL_ENABLECAPTURE(int zero_or_one);

            /******************************************************************************
             * Function: initCaptureCircularBuffer
             * 
             * Description: This function "resets" the captured GOOSE message buffer
             *******************************************************************************/
            [System.Runtime.InteropServices.DllImport("iecgoose_ld.dll")]
            public static extern void initCaptureCircularBuffer();

            /******************************************************************************
            * Function: readCapturedGOOSE
            * 
            * Description: This function outputs an integer that corresponds to the number
            * of GOOSE CBs present in the captured GOOSE messages.  The GOOSE messages
            * themselves are outputed in an array of a string that contains the information
            * for each GOOSE.  Form this string, the process can fill a c# object and display
            * the info in the dataGridView.  
            *******************************************************************************/
            [System.Runtime.InteropServices.DllImport("iecgoose_ld.dll")]
            public static extern IntPtr readCapturedGOOSE([System.Runtime.InteropServices.Out] int[] CbNdx);

            /// <summary>
            /// Removes the captured control block at the given index, as reported by
            /// readCapturedGOOSE, from the capture buffer.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("iecgoose_ld.dll")]
            public static extern void removeGOOSEFromBuffer(int CbNdx);

            /******************************************************************************
             * Function: initSCLCircularBuffer
             * 
             * Description: This function "resets" the captured SCL GOOSE message buffer
             *******************************************************************************/
            [System.Runtime.InteropServices.DllImport("iecgoose_ld.dll")]
            public static extern void initSCLCircularBuffer();

            /// <summary>
            /// Returns a native pointer that the caller has to marshal itself; nothing here frees
            /// it.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("iecgoose_ld.dll")]
            public static extern IntPtr readSCLGOOSE();

            [System.Runtime.InteropServices.DllImport("iecgoose_ld.dll")]
            public static extern void removeSCLGOOSEFromBuffer();

            [System.Runtime.InteropServices.DllImport("iecgoose_ld.dll")]
            public static extern void resetSCLCB();
        }
        #endregion

        #region Sockets
        #region UDP
        /// <summary>
        /// Holds the endpoint and client together so both can travel as one state object through an
        /// asynchronous UDP callback.
        /// </summary>
        internal class UdpState
        {
            public System.Net.IPEndPoint m_Ipep;
            public System.Net.Sockets.UdpClient m_UdpClient;
        }
        #endregion
        #endregion

        #region Threads
        /// <summary>
        /// Bundles the grid and message that a capture thread works on into a single object, since
        /// a thread start takes only one argument.
        /// </summary>
        internal class CapServInfo
        {
            public CustomDataGridView M_DGV;
            public IECGOOSE M_GOOSE;
        }
        #endregion

        #region DataGridView Related Classes
        /// <summary>
        /// Orders grid rows by the IECGOOSE in each row's Tag. Every row passed in must carry an
        /// IECGOOSE Tag, or the casts throw InvalidCastException.
        /// </summary>
        private class GOOSEComparer : IComparer<CustomDataGridViewRow>
        {
            /// <summary>
            /// The comparison type starts with an 'A' or 'D' order prefix followed by the column
            /// name, for example "AMAC Address". The default value has no such prefix, so until it
            /// is set, Compare reports every pair as equal.
            /// </summary>
            private string GOOSECompType = "MAC Address";
            public string M_GOOSECompType
            {
                set
                {
                    GOOSECompType = value;
                }
                get
                {
                    return GOOSECompType;
                }
            }

            int IComparer<CustomDataGridViewRow>.Compare(CustomDataGridViewRow firstRow, CustomDataGridViewRow secondRow)
            {
                string innerType = null;
                string firstString = null;
                string secondString = null;

                // As a side effect, each comparison sets the shared RENRILIO.UseAscendingSortOrder,
                // which CompareStrings then reads. Sorting from two threads at once would
                // therefore mix up the order.
                if (GOOSECompType.StartsWith("A"))
                {
                    // TrimStart strips every leading 'A', not just one, so a column name that
                    // itself began with 'A' would lose its first letter and fall to the default
                    // case.
                    innerType = GOOSECompType.TrimStart('A');
                    // Whether the prefix means ascending depends on whether this string equals the
                    // first entry in RENRILIO.SortByList, so reordering that list flips the direction.
                    if (GOOSECompType == RENRILIO.SortByList[0])
                    { RENRILIO.UseAscendingSortOrder = true; }
                    else
                    { RENRILIO.UseAscendingSortOrder = false; }
                }
                else if (GOOSECompType.StartsWith("D"))
                {
                    innerType = GOOSECompType.TrimStart('D');
                    if (GOOSECompType == RENRILIO.SortByList[0])
                    { RENRILIO.UseAscendingSortOrder = false; }
                    else
                    { RENRILIO.UseAscendingSortOrder = true; }
                }
                else { Console.WriteLine("Illegal sort.  Does not contain order character."); return 0; }

                // An unrecognised column name returns 0, which leaves the rows in an unspecified
                // order rather than raising an error.
                switch (innerType)
                {
                    case "MAC Address":
                        firstString = (((IECGOOSE)firstRow.Tag)).M_GOOSEMAC.M_Value;
                        secondString = (((IECGOOSE)secondRow.Tag)).M_GOOSEMAC.M_Value;
                        break;
                    case "IEDName + LDName":
                        firstString = (((IECGOOSE)firstRow.Tag)).M_IEDNAMEAndLDNAME.M_Value;
                        secondString = (((IECGOOSE)secondRow.Tag)).M_IEDNAMEAndLDNAME.M_Value;
                        break;
                    case "GOOSE ID":
                        firstString = (((IECGOOSE)firstRow.Tag)).M_GOID.M_Value;
                        secondString = (((IECGOOSE)secondRow.Tag)).M_GOID.M_Value;
                        break;
                    case "Subscribers":
                        // Maps the nullable flag to letters so subscribers (false) sort as "A",
                        // publishers as "B" and unknown (null) as "C".
                        firstString = (((IECGOOSE)firstRow.Tag)).M_isPublisher == null ? "C" : ((((IECGOOSE)firstRow.Tag)).M_isPublisher == false ? "A" : "B");
                        secondString = (((IECGOOSE)secondRow.Tag)).M_isPublisher == null ? "C" : ((((IECGOOSE)secondRow.Tag)).M_isPublisher == false ? "A" : "B");
                        break;
                    case "Publishers":
                        // Same mapping with the publisher letters swapped: true sorts "A", false
                        // "B", and null still sorts last as "C".
                        firstString = (((IECGOOSE)firstRow.Tag)).M_isPublisher == null ? "C" : ((((IECGOOSE)firstRow.Tag)).M_isPublisher == true ? "A" : "B");
                        secondString = (((IECGOOSE)secondRow.Tag)).M_isPublisher == null ? "C" : ((((IECGOOSE)secondRow.Tag)).M_isPublisher == true ? "A" : "B");
                        break;
                    case "Merged Status":
                        firstString = ((IECGOOSE)firstRow.Tag).M_isMerged.ToString();
                        secondString = ((IECGOOSE)secondRow.Tag).M_isMerged.ToString();
                        // The arguments are swapped so that "True" comes before "False" in the
                        // chosen order, which puts merged rows first when ascending.
                        return CompareStrings(secondString, firstString);
                    case CAPTUREString:
                        // A row counts as captured when its source is either the capture or the
                        // merge string. Like the merged case, the swapped arguments make true rows
                        // lead.
                        firstString = ((((IECGOOSE)firstRow.Tag).M_dataSource == CAPTUREString) || (((IECGOOSE)firstRow.Tag).M_dataSource == MERGEString)) ? true.ToString() : false.ToString();
                        secondString = ((((IECGOOSE)secondRow.Tag).M_dataSource == CAPTUREString) || (((IECGOOSE)secondRow.Tag).M_dataSource == MERGEString)) ? true.ToString() : false.ToString();
                        return CompareStrings(secondString, firstString);
                    default:
                        return 0;
                }
                return CompareStrings(firstString, secondString);
            }

            /// <summary>
            /// Builds a new case-insensitive comparer for each call; it uses the current thread
            /// culture.
            /// </summary>
            private int CompareStrings(string firstString, string secondString)
            {
                if (RENRILIO.UseAscendingSortOrder == true)
                {
                    return new System.Collections.CaseInsensitiveComparer().Compare(firstString, secondString);
                }
                else
                {
                    return new System.Collections.CaseInsensitiveComparer().Compare(secondString, firstString);
                }
            }
        }
        #endregion

        /// <summary>
        /// Reads a whole file into one string.
        /// </summary>
        public class FileClass
        {
            public static string ReadFromFile(string filename)
            {
                System.IO.StreamReader file;
                string line = "";
                string text = "";

                file = System.IO.File.OpenText(filename);

                // ReadLine strips the line terminators, so the lines are joined again with
                // Environment.NewLine; a terminator after the last line is not kept.
                line = file.ReadLine();
                // Repeated += is quadratic in the line count. The reader is not closed if reading
                // throws.
                while (line != null)
                {
                    text += line;
                    line = file.ReadLine();
                    if (line != null)
                    { text += Environment.NewLine; }
                }

                file.Close();

                return text;
            }
        }

        #region Enums and Structs

        //Enum of data types
        //This type must be the same as the list in ParserInterface.cpp
        public enum DataTypes : int
        {
            /// <summary>
            /// Ordinal values must match the native parser's list, because native typeCode integers
            /// are compared against these members; inserting or reordering a member shifts every
            /// value after it.
            /// </summary>
            RT_NOT_EQUAL,
            // Array tags.

            RT_ARR_START,

            // Structure tags.

            RT_STR_START,
            // Primitive Data Types.

            RT_BOOL,
            /// <summary>
            /// Bit strings are the only type for which the test state can be read or set in
            /// IECGOOSEDataMember.
            /// </summary>
            RT_BIT_STRING,
            RT_INTEGER,
            RT_UNSIGNED,
            RT_FLOATING_POINT,
            RT_ENUM,
            RT_OCTET_STRING,
            RT_VISIBLE_STRING,
            RT_GENERAL_TIME,
            RT_BINARY_TIME,
            RT_BCD,
            RT_BOOLEANARRAY,
            RT_TAP_CHNG_CMD,
            RT_UTF8_STRING,
            RT_UTC_TIME,
            RT_DOUBLEIND,

            RT_MAX_PRIM_TAG,
            RT_STR_END,
            RT_ARR_END,
            RT_ENTRY_TIME
        };

        /// <summary>
        /// Mirrors a native struct. bool marshals as a 4-byte Win32 BOOL by default, which must
        /// match the native field size.
        /// </summary>
        public struct RT_BOOL
        {
            public bool Value;
            /// <summary>
            /// Only Value is read here; the pointer is part of the struct just to keep the layout
            /// aligned with the native side.
            /// </summary>
            public IntPtr stringValue; //this is useless, use Value instead
        }

        /// <summary>
        /// Double-point indication, carried as two booleans.
        /// </summary>
        public struct DOUBLEIND
        {
            public RT_BOOL value1;
            public RT_BOOL value2;
        }

        /// <summary>
        /// Points to a native array of NumInDataSet DATA entries that make up the structure.
        /// </summary>
        public struct STRUCT
        {
            public IntPtr dataSet;
            public int NumInDataSet;
        }

        /// <summary>
        /// typeCode is a DataTypes ordinal, and it decides which struct data points at.
        /// </summary>
        public struct DATA
        {
            public IntPtr data;
            public int typeCode;
        }

        public struct INFO
        {
            public IntPtr name;
            public IntPtr val;
        }

        /// <summary>
        /// Matches the struct that getProgress fills; the array passed in must have room for every
        /// stage the native side writes.
        /// </summary>
        public struct PROGRESS_INFO_OUT
        {
            public int stageTag;
            public int percent;
        }

        /// <summary>
        /// Field order and widths must match the native parser struct exactly, since a mismatch
        /// corrupts every field after it. The IntPtr members are native strings, and the byte flags
        /// are one byte each.
        /// </summary>
        public struct ParserGOOSE
        {
            public IntPtr GOOSEMAC;
            public IntPtr gcRef;
            public IntPtr datasetRef;
            public IntPtr datasetName;
            public uint APPID;
            public uint VLANPRI;
            public uint VLANID;
            public uint confRev;
            public IntPtr appID;
            public IntPtr cbName;
            public IntPtr iedName;
            public IntPtr iedNameAndLdName;
            public IntPtr iedip;
            public IntPtr iedmac;
            public byte test;
            public byte needsComm;
            public IntPtr description;
            public IntPtr DataSet;
            public int NumInDataSet;
        }

        /// <summary>
        /// errorCode can be looked up in ErrorCodeTable after casting to int.
        /// </summary>
        public struct ParserInfo
        {
            public uint errorCode;
            public int Count;
        }
        #endregion
    }
}
