namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Represents the CHUID field type.
    /// </summary>
    public enum CHUIDFieldType
    {
        /// <summary>
        /// Unknown CFFieldType
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Drug Enforcement Administration (DEA) agency code.
        /// </summary>
        AGENCYCODE = 2798,

        /// <summary>
        /// DEA System Code
        /// </summary>
        SYSTEMCODE = 2799,

        /// <summary>
        /// DEA Credential Number
        /// </summary>
        CREDENTIAL = 2507,

        /// <summary>
        /// DEA Credential Series
        /// </summary>
        CREDSERIES = 2800,

        /// <summary>
        /// DEA Credential Issue
        /// </summary>
        CREDISSUE = 2801,

        /// <summary>
        /// iSTAR Access Facility Code
        /// </summary>
        ACCESSFACILITY = 2503,

        /// <summary>
        /// Card Integer 1
        /// </summary>
        CARDINT1 = 2803,

        /// <summary>
        /// Card Integer 2
        /// </summary>
        CARDINT2 = 2804,

        /// <summary>
        /// Card Integer 3
        /// </summary>
        CARDINT3 = 2805,

        /// <summary>
        /// Card Integer 4
        /// </summary>
        CARDINT4 = 2806,

        /// <summary>
        /// iSTAR Issue Code
        /// </summary>
        ISSUECODE = 2511,

        /// <summary>
        /// HMAC
        /// </summary>
        HMAC = 2814,
    }
}
