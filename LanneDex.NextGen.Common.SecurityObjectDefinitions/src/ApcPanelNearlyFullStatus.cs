using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Represents an ApcPanelNearlyFullStatus
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    [ObjectFiltersAttribute("ApcController:NearlyFull")]
    public enum ApcPanelNearlyFullStatus
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown,

        /// <summary>
        /// Nearly full
        /// </summary>
        [EnumMember]
        NearlyFull,

        /// <summary>
        /// Not nearly full
        /// </summary>
        [EnumMember]
        NotNearlyFull,
        // names that callers use (113)
    }
}
