using System;

namespace RENRILIO
{
    /// <summary>
    /// Bit flags that combine with bitwise OR; OK is zero, so it means no bit is set.
    /// </summary>
    [Flags]
    public enum GOOSE_STATUS_PERMISSION
    {
        OK = 0,
        NO_MERGE        = (1 << 0),
        NO_FILTER       = (1 << 1),
        NO_DL           = (1 << 2),
        NO_MERGE_FILTER = (NO_MERGE | NO_FILTER),
        /// <summary>
        /// Combined members are unions of single bits, for example NO_MERGE_DL is 1 | 4 = 5.
        /// </summary>
        NO_MERGE_DL     = (NO_MERGE | NO_DL),
        NO_FILTER_DL    = (NO_FILTER | NO_DL),
        NO_MERGE_FILTER_DL = (NO_MERGE | NO_FILTER | NO_DL),
    }
    public enum GOFWD_MODE
    {
        GOFWD0,
        GOFWD1,
        GOFWD2,
    }
    interface IUserEditableTest
    {
        bool CanSetTestState { get; }
        void SetUserTestState(bool? bState);
        bool? GetUserTestState();
    }
}

namespace Logging
{
    public enum LogLvl
    {
        Always,
        Error,
        Warning,
        Information,
        Debug,
        /// <summary>
        /// Its value, 5, equals the number of levels declared before it.
        /// </summary>
        NumLogLvls
    }
}
