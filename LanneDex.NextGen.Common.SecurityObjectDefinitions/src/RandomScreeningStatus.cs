using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Random screening status.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum RandomScreeningStatus
    {
        /// <summary>
        /// Random screening status unknown.
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Random screening enabled.
        /// </summary>
        [EnumMember]
        Enabled,

        /// <summary>
        /// Random screening disabled.
        /// </summary>
        [EnumMember]
        Disabled,
        // names that callers use (109)
    }
}
