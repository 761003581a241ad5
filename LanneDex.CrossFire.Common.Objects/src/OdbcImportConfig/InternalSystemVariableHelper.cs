using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.CrossFire.Common.Objects.OdbcImportConfig
{
    public static class InternalSystemVariableHelper
    {
        // Constants

        private const string SYSVAR_APPLICATION = "System Variables";
        private const string SYSVAR_TYPE = "InternalSystemVariable";
        private const string SYSVAR_CATEGORY = "Import";
        /// <summary>
        /// The placeholder is filled with the parent object GUID, so each import keeps its own
        /// timestamp.
        /// </summary>
        private const string SYSVAR_LAST_SEEN_TIMESTAMP = "LastSeenTimeStamp_{0}";
        private const string SYSVAR_REQUEST_FULL_SCAN = "RequestFullScan_{0}";
        /// <summary>
        /// One above long.MinValue; any value greater than this counts as a real timestamp.
        /// </summary>
        public const long TIMESTAMP_NULL = (-9223372036854775807L);
        /// <summary>
        /// Equals long.MinValue and is returned when no value has been stored.
        /// </summary>
        private const long TIMESTAMP_UNDEFINED = (-9223372036854775808L);

        /// <summary>
        /// Checks if time stamp is not null
        /// </summary>
        /// <param name="lsdt">last seen date time value</param>
        /// <returns></returns>
        public static bool IsTimestampNotNull(long lsdt)
        {
            // The undefined value is also below this threshold, so it reports as null too.
            return lsdt > TIMESTAMP_NULL;
        }
        /// <summary>
        /// Checks if timestamp is undefined.
        /// </summary>
        /// <param name="lsdt">not null timestamp</param>
        /// <returns></returns>
        public static bool IsTimestampUndefined(long lsdt)
        {
            return lsdt == TIMESTAMP_UNDEFINED;
        }

        /// <summary>
        /// Store timestamp information
        /// </summary>
        /// <param name="lsdt"></param>
        /// <param name="parentObjectGuid"></param>
        public static void PersistLastSeenDateTime(long lsdt, string parentObjectGuid)
        {
            string name = string.Format(SYSVAR_LAST_SEEN_TIMESTAMP, parentObjectGuid);
            // Undefined is never written back; it is shifted by one to the null value, so a later
            // read can tell "stored but null" from "never stored".
            if (lsdt == TIMESTAMP_UNDEFINED)
                lsdt += 1;
            InternalCCureSystemVariables.SetInternalSystemVariable(SYSVAR_CATEGORY, name, SYSVAR_APPLICATION, lsdt, SYSVAR_TYPE);
        }

        /// <summary>
        /// Gets the stored last seen timestamp.
        /// </summary>
        /// <returns>LastSeenDateTime, or undefined if it is not set</returns>
        public static long GetLastSeenSysVar(string parentObjectGuid)
        {
            string name = string.Format(SYSVAR_LAST_SEEN_TIMESTAMP, parentObjectGuid);
            // Falls back to the undefined value when the variable does not exist.
            return InternalCCureSystemVariables.GetInternalSystemVariableLong(SYSVAR_CATEGORY, name, SYSVAR_APPLICATION, TIMESTAMP_UNDEFINED, SYSVAR_TYPE);
        }

        public static void PersistRequestFullScanDateTime(long lsdt, string parentObjectGuid)
        {
            string name = string.Format(SYSVAR_REQUEST_FULL_SCAN, parentObjectGuid);
            InternalCCureSystemVariables.SetInternalSystemVariable(SYSVAR_CATEGORY, name, SYSVAR_APPLICATION, lsdt, SYSVAR_TYPE);
        }

        public static long GetRequestFullScanSysVar(string parentObjectGuid)
        {
            string name = string.Format(SYSVAR_REQUEST_FULL_SCAN, parentObjectGuid);
            return InternalCCureSystemVariables.GetInternalSystemVariableLong(SYSVAR_CATEGORY, name, SYSVAR_APPLICATION, TIMESTAMP_UNDEFINED, SYSVAR_TYPE);
        }
    } // End-class InternalSystemVariableHelper
}
