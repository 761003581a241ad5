using System;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Holder class for various values used, but not eliminated from the NextGen Specific Objects
    /// </summary>
    public static class NextGenValues
    {
        /// <summary>
        /// Minimum date used for comparisons and null checks.  AVOID USING!!
        /// </summary>
        public static DateTime MinDate = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
    }
}
