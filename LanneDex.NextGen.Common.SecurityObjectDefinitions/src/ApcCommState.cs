using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Represents an ApcCommState
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    [ObjectFiltersAttribute("ApcController:ApcCommLoss,ApcCardDownload")]
    public enum ApcCommState
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown,

        /// <summary>
        /// ApcCommNormal
        /// </summary>
        [EnumMember]
        ApcCommNormal,

        /// <summary>
        /// ApcCommLoss
        /// </summary>
        [EnumMember]
        ApcCommLoss,

        /// <summary>
        /// ApcCardDownload
        /// </summary>
        [EnumMember]
        ApcCardDownload,

        /// <summary>
        /// ApcTamper
        /// </summary>
        [EnumMember]
        ApcCommTamper,

        /// <summary>
        /// ApcPowerFail
        /// </summary>
        [EnumMember]
        ApcCommPowerFail,
        // names that callers use (107, 113)
        [EnumMember]
        Mismatch = 7,
        [EnumMember]
        RanOffline = 9,
        [EnumMember]
        Unsigned = 10,
    }
}
