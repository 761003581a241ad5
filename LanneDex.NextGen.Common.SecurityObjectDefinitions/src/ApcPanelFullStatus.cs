using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Represents an ApcPanelFullStatus
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    [ObjectFiltersAttribute("ApcController:Full")]
    public enum ApcPanelFullStatus
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown,

        /// <summary>
        /// Full
        /// </summary>
        [EnumMember]
        Full,

        /// <summary>
        /// Not full
        /// </summary>
        [EnumMember]
        NotFull,
        // names that callers use (113)
    }
}
