using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Represents AccessRequestSiteRequestorMode
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum AccessRequestSiteRequestorMode
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// AnyRequestor
        /// </summary>
        [EnumMember]
        AnyRequestor = 1,

        /// <summary>
        /// AnyRequestorFromSitePartition
        /// </summary>
        [EnumMember]
        AnyRequestorFromSitePartition = 2,

        /// <summary>
        /// Custom Requestor List
        /// </summary>
        [EnumMember]
        CustomRequestorList = 3,
        // names that callers use (113)
        [EnumMember]
        UserOnlyMode = 6,
    }
}
