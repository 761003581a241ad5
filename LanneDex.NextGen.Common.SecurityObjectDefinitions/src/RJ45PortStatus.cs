using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Intrucion panel RJ45 port status.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum RJ45PortStatus
    {
        /// <summary>
        /// RJ45 port status unknown.
        /// </summary>
        [EnumMember]
        Unknown = -1,

        /// <summary>
        /// RJ45 port status enabled.
        /// </summary>
        [EnumMember]
        Enabled = 0,

        /// <summary>
        /// RJ45 port status disable.
        /// </summary>
        [EnumMember]
        Disabled = 1
    }
}
