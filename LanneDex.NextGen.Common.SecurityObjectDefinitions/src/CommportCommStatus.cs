using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// CommportCommStatus
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    [ObjectFiltersAttribute("CommPortApc:CommFail")]
    public enum CommportCommStatus
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown,

        /// <summary>
        /// Normal
        /// </summary>
        [EnumMember]
        Normal,

        /// <summary>
        /// CommFail
        /// </summary>
        [EnumMember]
        CommFail,
        // names that callers use (113)
        [EnumMember]
        ConnectInProgress = 3,
        [EnumMember]
        Disconnected = 4,
        [EnumMember]
        StartingUp = 5,
    }
}
