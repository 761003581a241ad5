using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// DoorActionDoorDirectionValue
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum DoorActionDoorDirectionValue
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = -1,

        /// <summary>
        /// In.
        /// </summary>
        [EnumMember]
        In = 0,

        /// <summary>
        /// Out.
        /// </summary>
        [EnumMember]
        Out = 1,

        /// <summary>
        /// In Out.
        /// </summary>
        [EnumMember]
        InOut = 2,
        // names that callers use (107)
    }
}
