/*
 * Holds one named header field of a GOOSE control block for a grid row, together with a verified
 * flag and a restorable original value. The M_Value setter also updates OriginalValue while
 * AllowUpdateOriginal is true. ForceValues and SetUserTestState write the value without touching
 * that original. GetUserTestState treats any difference from the original as a user override.
 */
using System;

namespace RENRILIO
{
    public class IECGOOSEInfoMember : IUserEditableTest
    {
        private string name;
        private string value = "";
        private bool isVerified = false;
        public CustomDataGridViewRow M_DGVRow = null;
        public bool M_bShowMyRow = true;

        /// <summary>
        /// This is the value that SetUserTestState(null) restores, and that GetUserTestState
        /// compares against to detect a user change.
        /// </summary>
        private string _OriginalValue = "";
        private bool _bAllowUpdateOriginal = true;

        /// <summary>
        /// Setting this to false stops later M_Value writes from moving the original, so a user
        /// override stays distinguishable from it.
        /// </summary>
        public bool AllowUpdateOriginal
        {
            get
            {
                return this._bAllowUpdateOriginal;
            }
            set
            {
                this._bAllowUpdateOriginal = value;
            }
        }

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
                {
                    _OriginalValue = value;
                }  
            }
        }

        public string OriginalValue
        {
            get
            {
                return this._OriginalValue;
            }
        }

        public bool M_isVerified
        {
            set
            {
                isVerified = value;
            }
            get
            {
                return isVerified;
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
        /// The value and original both stay "" here, and CanSetTestState starts false.
        /// </summary>
        public IECGOOSEInfoMember(string name)
        {
            this.name = name;
            this.isVerified = false;
            M_bShowMyRow = true;
        }

        public IECGOOSEInfoMember(string name, string value, bool isverified)
        {
            this.name = name;
            // This goes through the property, so the original is set too, because updates are
            // allowed by default at construction.
            M_Value = value;
            this.isVerified = isverified;
            M_bShowMyRow = true;
        }

        public void ForceValues(string value, string origVal, bool isVerified)
        {
            this.value = value;
            // A null origVal makes the original equal to the new value, which GetUserTestState
            // then reads as untouched.
            this._OriginalValue = origVal != null ? origVal : value;
            this.isVerified = isVerified;
        }

        public void SetUserTestState(bool? bState)
        {
            if (bState == null)
            {
                //put the M_Value back to the original
                this.value = this._OriginalValue;
            }
            else
            {
                // bool.ToString gives "True" or "False", which Convert.ToBoolean in
                // GetUserTestState parses back.
                this.value = bState.ToString();
            }
        }

        private bool _bCanSetUserState = false;
        public bool CanSetTestState
        {
            get
            {
                return this._bCanSetUserState;
            }
            set
            {
                this._bCanSetUserState = value;
            }
        }

        public bool? GetUserTestState()
        {
            bool? bIsTestOn = null;

            // An original of "True" with a value of "True" therefore counts as untouched, even
            // after SetUserTestState(true).
            if (this.OriginalValue == this.M_Value)
            {
                //the user hasn't touched it, use the default
                bIsTestOn = null;
            }
            else
            {
                bIsTestOn = Convert.ToBoolean(this.M_Value);
            }

            return bIsTestOn;
        }
    }
}
