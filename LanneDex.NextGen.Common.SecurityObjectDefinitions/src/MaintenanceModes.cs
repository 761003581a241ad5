using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// IO Module maintenance mode status
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum MaintenanceModes
    {
        /// <remarks/>
        [EnumMember]
        Unknown = 0,

        /// <remarks/>
        [EnumMember]
        On,

        /// <remarks/>
        [EnumMember]
        Off
    }
}
