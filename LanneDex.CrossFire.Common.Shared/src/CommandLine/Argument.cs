using System;

namespace CommandLine
{
    /// <summary>
    /// AtMostOnce is 0, so a flag test for it is always true. Compare it for equality instead.
    /// </summary>
    [Flags]
    public enum ArgumentType
    {
        Required     = 1,
        Unique       = 2,
        Multiple     = 4,
        AtMostOnce   = 0,
        /// <summary>
        /// These are aliases. LastOccurenceWins equals Multiple (4), and MultipleUnique is 4 | 2 =
        /// 6.
        /// </summary>
        LastOccurenceWins   = Multiple,
        MultipleUnique      = Multiple | Unique,
        // members used by callers across the parts, added after the original ones
        DoNotParse = 0x8,
    }

    public delegate void ErrorReporter(string message);
}
