/*
 * Holds the analyzer's saved settings and GOOSE test-member models, nested inside the SVAnalyzer
 * form or beside it. ConfigData copies values between its own string and int fields and the
 * controls referenced by an sv_config, and a flag picks the direction, so the same field list
 * serves both loading and saving. IECGOOSEInfoMember and IECGOOSEDataMember implement
 * RENRILIO.IUserEditableTest by turning a nullable bool "user test state" into string values. For
 * data members only bit strings of 13 characters qualify, and the character at index 11 carries
 * the state.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.Security.Cryptography;
using SharpPcap;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Xml;
using System.Xml.Serialization;
using System.Net.Sockets;
using System.Management;
using System.Windows.Forms.DataVisualization.Charting;
using Renci.SshNet;

namespace SVAnalyzer
{
	public partial class SVAnalyzer : System.Windows.Forms.Form
	{
		#region Saving Info
		public class SvAnalyzerSaveData
		{
			public int SaveSchema = 1;	// Update this if we change the schema of this class. Has to be backwards compatible

			public ConfigData[] SvConfig;
			public SvData SvData;
			public string IP;
			public bool[] isStreamChecked;
			public bool[] isCurrentChecked;
			public bool[] isVoltageChecked;
			public bool[] isV1GenChecked;
			public bool[] isI1GenChecked;
			public bool[] isV2GenChecked;
			public bool[] isI2GenChecked;
			public bool[] isV3GenChecked;
			public bool[] isI3GenChecked;
			public int[] channelMap;
			public string comboIntf;
			public int freqCombo;
			public int phaseCombo;
			public int[][] graphColors;
			public int current;
			public int voltage;
			public string numStreams;
		}

		public class ConfigData
		{
			public string Mac;
			public string VlanId;
			public string VlanPri;
			public string AppId;
			public string Resv1;
			public string Resv2;
			public string SvQual;
			public string CTRatio;
			public string PTRatio;
			public string SvId;
			public string ConfigRev;
			public int Sync;
			public int SvDataSelection;
			public string SampleRate;

			public string[] SmpSvQuals = new string[8];

			/// <summary>
			/// Pushes saved values into the controls. Because config is passed by ref, the writes
			/// to mSync and to the mTxtSvQuals elements reach the caller's struct and not a copy.
			/// </summary>
			public void SetConfigFromSaveData(ref sv_config config)
			{
				ExchangeAll(true, ref config);
			}

			public void SetSaveDataFromConfig(ref sv_config config)
			{
				ExchangeAll(false, ref config);
			}


			/// <summary>
			/// FromSaveData true copies these fields into config; false reads config back into
			/// them. Each field is paired with the same config member in both directions, so adding
			/// a setting means adding one Exchange line here.
			/// </summary>
			private void ExchangeAll(bool FromSaveData, ref sv_config config)
			{
				Exchange(ref Mac, config.mTxtMac, FromSaveData);
				Exchange(ref VlanId, config.mTxtVlanId, FromSaveData);
				Exchange(ref VlanPri, config.mTxtVlanPri, FromSaveData);
				Exchange(ref AppId, config.mTxtAppId, FromSaveData);
				Exchange(ref Resv1, config.mTxtResv1, FromSaveData);
				Exchange(ref Resv2, config.mTxtResv2, FromSaveData);
				Exchange(ref SvQual, config.mTxtSvQual, FromSaveData);
				Exchange(ref CTRatio, config.mTxtCtr, FromSaveData);
				Exchange(ref PTRatio, config.mTxtPtr, FromSaveData);
				Exchange(ref SvId, config.mTxtSvId, FromSaveData);
				Exchange(ref ConfigRev, config.mTxtCrev, FromSaveData);
				Exchange(ref Sync, ref config.mSync, FromSaveData);
				Exchange(ref SvDataSelection, config.mComboSvData, FromSaveData);
				Exchange(ref SampleRate, config.mTxtSampleRate, FromSaveData);

				// The count is fixed at 8, so both SmpSvQuals (built with 8 entries) and
				// config.mTxtSvQuals must hold at least 8 elements, or indexing throws.
				for (int c = 0; c < 8; c++)
				{
					Exchange(ref SmpSvQuals[c], ref config.mTxtSvQuals[c], FromSaveData);
				}

			}

			private void Exchange(ref string A, TextBox B, bool FromAToB)
			{
				if (FromAToB)
				{
					B.Text = A;
				}
				else
				{
					A = B.Text;
				}
			}
			/// <summary>
			/// When restoring, an index outside -1..Items.Count-1 is ignored and the combo keeps
			/// its current selection. For example, a saved 5 with 3 items changes nothing, while -1
			/// clears the selection.
			/// </summary>
			private void Exchange(ref int A, ComboBox B, bool FromAToB)
			{
				if (FromAToB)
				{
					if (A >= -1 && A < B.Items.Count)
						B.SelectedIndex = A;
				}
				else
				{
					A = B.SelectedIndex;
				}
			}
			private void Exchange(ref int A, ref int B, bool FromAToB)
			{
				if (FromAToB)
				{
					B = A;
				}
				else
				{
					A = B;
				}
			}
			private void Exchange(ref string A, ref string B, bool FromAToB)
			{
				if (FromAToB)
				{
					B = A;
				}
				else
				{
					A = B;
				}
			}
		}
		#endregion

		/// <summary>
		/// The TextBox and ComboBox fields are references, so copies of this struct share the same
		/// controls. mSync and the mTxtSvQuals array reference are copied by value, which is why
		/// ConfigData takes it by ref.
		/// </summary>
		public struct sv_config
		{
			public TextBox mTxtMac;
			public TextBox mTxtVlanId;
			public TextBox mTxtVlanPri;
			public TextBox mTxtAppId;
			public TextBox mTxtResv1;
			public TextBox mTxtResv2;
			public TextBox mTxtSvQual;
			public TextBox mTxtCtr;
			public TextBox mTxtPtr;
			public TextBox mTxtSvId;
			public TextBox mTxtCrev;
			public int mSync;
			public ComboBox mComboSvData;
			public TextBox mTxtSampleRate;
			public string[] mTxtSvQuals;
		}

		private delegate void AddToListViewCallBack(StreamData streamDataToAdd);

		private delegate void UpdateDelegate(int val);

		#region GOOSE
		public enum DataTypes
		{
			RT_NOT_EQUAL = 0,
			RT_ARR_START = 1,
			RT_STR_START = 2,
			RT_BOOL = 3,
			RT_BIT_STRING = 4,
			RT_INTEGER = 5,
			RT_UNSIGNED = 6,
			RT_FLOATING_POINT = 7,
			RT_ENUM = 8,
			RT_OCTET_STRING = 9,
			RT_VISIBLE_STRING = 10,
			RT_GENERAL_TIME = 11,
			RT_BINARY_TIME = 12,
			RT_BCD = 13,
			RT_BOOLEANARRAY = 14,
			RT_TAP_CHNG_CMD = 15,
			RT_UTF8_STRING = 16,
			RT_UTC_TIME = 17,
			RT_DOUBLEIND = 18,
			/*the maximum valid universal (primitive) tag*/
			RT_MAX_PRIM_TAG = 19,
			/*control tags to organize data structure*/
			RT_STR_END = 20,
			RT_ARR_END = 21,
			/*entry timestamp - not an IEC 61850 type*/
			RT_ENTRY_TIME = 22
		}

		/// <summary>
		/// Combined members are bitwise ORs of the single flags, e.g. NO_MERGE_FILTER = 0x0001 |
		/// 0x0002 = 0x0003 and NO_MERGE_FILTER_DL = 0x0007.
		/// </summary>
		[FlagsAttribute()]
		public enum GOOSE_STATUS_PERMISSION
		{
			OK = 0x0000,
			NO_MERGE = 0x0001,
			NO_FILTER = 0x0002,
			NO_DL = 0x0004,
			NO_MERGE_FILTER = 0x0003,
			NO_MERGE_DL = 0x0005,
			NO_FILTER_DL = 0x0006,
			NO_MERGE_FILTER_DL = 0x0007,
		}
		#endregion GOOSE
	}

	/// <summary>
	/// this is used for modifying publish attributes in a test case.
	/// </summary>
	public class IECGOOSEInfoMember : RENRILIO.IUserEditableTest
	{
		private string name;
		private bool isVerified;

		public bool M_bShowMyRow = true;
		public StringRefHolder DisplayName;
		public IECGOOSEInfoMember(string name, StringRefHolder DisplayNameRefHolder)
		{
			this.name = name;
			isVerified = false;
			M_bShowMyRow = true;
			this.DisplayName = DisplayNameRefHolder;
		}
		/// <summary>
		/// value is the current text and _OriginalValue the baseline it is compared against. Edits
		/// count as user changes only while the two differ.
		/// </summary>
		private string value = "";
		private string _OriginalValue = "";
		private bool _bAllowUpdateOriginal = true;
		public bool AllowUpdateOriginal
		{
			get
			{
				return _bAllowUpdateOriginal;
			}
			set
			{
				_bAllowUpdateOriginal = value;
			}
		}
		/// <summary>
		/// While AllowUpdateOriginal is true, each assignment also moves the baseline, so
		/// GetUserTestState keeps returning null. Set it to false before applying user edits so
		/// they remain detectable.
		/// </summary>
		public string M_Value
		{
			get
			{
				return value;
			}
			set
			{
				this.value = value;
				if (_bAllowUpdateOriginal)
					_OriginalValue = value;

			}
		}
		public string OriginalValue
		{
			get
			{
				return _OriginalValue;
			}
		}
		public bool M_isVerified
		{
			get
			{
				return isVerified;
			}
			set
			{
				isVerified = value;
			}
		}
		public string M_Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}
		/// <summary>
		/// Sets the fields directly and skips the AllowUpdateOriginal rule. A null origVal makes
		/// the baseline equal value, which reads as "no user change".
		/// </summary>
		public void ForceValues(string value, string origVal, bool isVerified)
		{
			this.value = value;
			this._OriginalValue = origVal == null ? value : origVal;
			this.isVerified = isVerified;
		}
		/// <summary>
		/// null reverts to the baseline. Otherwise the text becomes bool.ToString(), "True" or
		/// "False", which GetUserTestState can parse back.
		/// </summary>
		public void SetUserTestState(bool? bState)
		{
			if (bState == null)
			{
				value = _OriginalValue;
			}
			else
			{
				value = bState.ToString();
			}
		}

		bool _bCanSetUserState;
		public bool CanSetTestState
		{
			set
			{
				_bCanSetUserState = value;
			}
			get
			{
				return _bCanSetUserState;
			}
		}

		/// <summary>
		/// When M_Value differs from the baseline it goes to Convert.ToBoolean, which throws
		/// FormatException for text other than true/false. Callers should only set M_Value to
		/// boolean text while the baseline is frozen.
		/// </summary>
		public bool? GetUserTestState()
		{
			bool? ret = null;
			if (this.OriginalValue == this.M_Value)
			{
				//lets assume that the user never did anything.
				ret = null;
			}
			else
			{
				ret = Convert.ToBoolean(this.M_Value);
			}
			return ret;
		}

	}
	/// <summary>
	/// since string are passed by pointer, 
	/// we need to wrap any string that we want to reference updates to inside of a class in order,... 
	/// so that all objects reference the same instance...
	/// </summary>
	public class StringRefHolder
	{
		public string Value;
		public StringRefHolder(string StrValue)
		{
			Value = StrValue;
		}
	}
	public class IECGOOSEDataMember : RENRILIO.IUserEditableTest
	{
		/// <summary>
		/// The member types IECGOOSE compares M_EnumDataType against, on the DataTypes numbering.
		/// </summary>
		public enum DataType
		{
			Structure = (int)SVAnalyzer.DataTypes.RT_STR_START,
			TimeStamp = (int)SVAnalyzer.DataTypes.RT_UTC_TIME
		}

		public bool M_IsVerified;

		public string M_Name;
		public string M_UserInputValue;
		public string M_SCLValue;
		public string M_CaptureValue;
		/// <summary>
		/// Xml.Serialization class dropes NULL - empty strings as fields, 
		/// because I need to see EmptyString's in the ini file, I just replace null with ""
		/// </summary>
		string m_UserComment = "";
		/// <summary>
		/// The getter turns a stored null into "" and the setter stores "" for null, so readers
		/// never see null.
		/// </summary>
		public string M_UserComment
		{
			get
			{
				if (m_UserComment == null)
					m_UserComment = "";
				return m_UserComment;
			}
			set
			{
				if (value == null || value == "")
					m_UserComment = "";
				else m_UserComment = value;
			}
		}
		public int M_EnumDataType;

		int m_NumTimesChangedDuringCapture = 0;
		/// <summary>
		/// The getter itself resets a count of int.MaxValue to 1 before returning it.
		/// </summary>
		public int M_NumTimesChangedDuringCapture
		{
			get
			{
				if (m_NumTimesChangedDuringCapture == int.MaxValue)
					m_NumTimesChangedDuringCapture = 1;
				return m_NumTimesChangedDuringCapture;
			}
			set
			{
				m_NumTimesChangedDuringCapture = value;
			}
		}
		public List<IECGOOSEDataMember> M_DataList = new List<IECGOOSEDataMember>();

		public IECGOOSEDataMember(int enumDataType, string name, string SCLvalue, string CapValue, string userValue, bool isverified)
		{

			this.M_Name = name;
			this.M_IsVerified = isverified;
			this.M_SCLValue = SCLvalue;
			this.M_CaptureValue = CapValue;
			this.M_UserInputValue = userValue;
			this.M_EnumDataType = enumDataType;
			this.m_UserComment = "";
			this.m_NumTimesChangedDuringCapture = 0;
		}


		String m_HashValue = "";
		String m_HashStr = "";
		String m_UniqueIDStr = "";
		public String TrimmedSCLVal
		{
			get
			{
				String ret = "";
				// Only bit strings yield a result: the text after "length: " up to the next ")".
				// For example "...(length: 13)" gives "13". If no ")" follows, Remove(-1) throws
				// ArgumentOutOfRangeException.
				if (!string.IsNullOrEmpty(M_SCLValue) && M_EnumDataType == (int)SVAnalyzer.DataTypes.RT_BIT_STRING)
				{
					ret = M_SCLValue.Remove(0, M_SCLValue.IndexOf("length: ") + 8);
					ret = ret.Remove(ret.IndexOf(")"));
				}
				return ret;
			}
		}
		public String TrimmedCapVal
		{
			get
			{
				String ret = "";
				if (!string.IsNullOrEmpty(M_CaptureValue))
				{
					if (M_EnumDataType == (int)SVAnalyzer.DataTypes.RT_BIT_STRING)
					{
						// Keeps the text between the first "(" and the next ")", e.g.
						// "x(0000000000010)" gives "0000000000010". Non-bit-string values also
						// have newlines removed.
						ret = M_CaptureValue.Remove(0, M_CaptureValue.IndexOf("(") + 1);
						ret = ret.Remove(ret.IndexOf(")"));
					}
					else
					{
						ret = M_CaptureValue.Remove(0, M_CaptureValue.IndexOf("(") + 1);
						ret = ret.Remove(ret.IndexOf(")"));
						ret = ret.Replace("\n", "");
					}
				}
				return ret;
			}
		}

		public bool m_bRecalculateHash = true;
		/// <summary>
		/// Caches a base64 SHA-1 of the ASCII bytes of m_HashStr. It recomputes when
		/// m_bRecalculateHash is set or the cache is empty, then clears the flag, so whoever
		/// changes m_HashStr must set the flag again.
		/// </summary>
		public string GetHash()
		{
			if (m_bRecalculateHash || m_HashValue == null || m_HashValue == "")
			{
				m_bRecalculateHash = false;
				SHA1 Sha1 = new SHA1CryptoServiceProvider();
				m_HashValue = Convert.ToBase64String(Sha1.ComputeHash(System.Text.Encoding.ASCII.GetBytes(m_HashStr)));
			}
			return m_HashValue;
		}
		public string GetUniqueID()
		{
			return m_UniqueIDStr;
		}

		/// <summary>
		/// True only for bit strings whose captured bits have 13 characters, or whose SCL value
		/// states length 13. That is the shape SetUserTestState and GetTestState work with.
		/// </summary>
		public bool CanSetTestState
		{
			get
			{
				bool bCanSet = false;
				if (M_EnumDataType == (int)SVAnalyzer.DataTypes.RT_BIT_STRING)
				{
					if (this.TrimmedCapVal.Length == 13)
					{
						bCanSet = true;
					}
					else if (this.TrimmedSCLVal == "13")
					{
						bCanSet = true;
					}
				}
				return bCanSet;
			}
		}
		/// <summary>
		/// null clears the user value. Otherwise the 13 captured bits are copied with index 11
		/// replaced: "0000000000000" with true gives "0000000000010", made from 11 chars, the new
		/// bit and Substring(12). Without a 13-bit capture, a zero string with the bit at index 11
		/// is built. Types other than bit strings are left untouched.
		/// </summary>
		public void SetUserTestState(bool? bState)
		{
			if (M_EnumDataType == (int)SVAnalyzer.DataTypes.RT_BIT_STRING)
			{
				if (bState == null)
					this.M_UserInputValue = null;
				else
				{
					String str = this.TrimmedCapVal;
					if (str.Length == 13)
					{
						this.M_UserInputValue = String.Format("{0}{1}{2}", str.Substring(0, 11), (bState.Value ? "1" : "0"), str.Substring(12));
					}
					else
					{
						this.M_UserInputValue = String.Format("00000000000{0}0", (bState.Value ? "1" : "0"));
					}
				}
			}
		}

		/// <summary>
		/// Yields a state only for a 13-character user value. Any other length or an empty value
		/// gives null, meaning no user choice.
		/// </summary>
		public bool? GetUserTestState()
		{
			bool? ret = null;
			if (!string.IsNullOrEmpty(this.M_UserInputValue) && this.M_UserInputValue.Length == 13)
			{
				ret = this.M_UserInputValue[11] == '1';
			}
			return ret;
		}
		/// <summary>
		/// The return value tells whether the member supports a state, and that is true only for
		/// bit strings. bState comes from the user value first, then the captured bits, and is
		/// false if neither has 13 characters. For other types bState is left unchanged.
		/// </summary>
		public bool GetTestState(ref bool bState)
		{
			bool bCanSetState = false;
			if (M_EnumDataType == (int)SVAnalyzer.DataTypes.RT_BIT_STRING)
			{
				bCanSetState = true;
				if (!string.IsNullOrEmpty(this.M_UserInputValue) && this.M_UserInputValue.Length == 13)
				{
					bState = this.M_UserInputValue[11] == '1';
				}
				else
				{
					String str = this.TrimmedCapVal;
					if (str.Length == 13)
					{
						bState = str[11] == '1';
					}
					else
					{
						bState = false;
					}
				}
			}
			return bCanSetState;
		}
	}
}
