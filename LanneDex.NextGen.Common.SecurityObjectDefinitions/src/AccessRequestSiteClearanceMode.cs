using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Represents AccessRequestSiteClearanceMode
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum AccessRequestSiteClearanceMode
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// AnyClearance
        /// </summary>
        [EnumMember]
        AnyClearance = 1,

        /// <summary>
        /// AnyClearanceFromSitePartition
        /// </summary>
        [EnumMember]
        AnyClearanceFromSitePartition = 2,

        /// <summary>
        /// Custom Clearance List
        /// </summary>
        [EnumMember]
        CustomClearanceList = 3,
        // names that callers use (113)
        [EnumMember]
        ManualSelectionMode = 4,
    }
}
