using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Represents CustomClearanceAccessType
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum CustomClearanceAccessType
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Represents door
        /// </summary>
        [EnumMember]
        Door = 1,

        /// <summary>
        /// Represents door groups
        /// </summary>
        [EnumMember]
        DoorGroup = 2,

        /// <summary>
        /// Represents elevator
        /// </summary>
        [EnumMember]
        Elevator = 3,

        /// <summary>
        /// Represents elevator groups
        /// </summary>
        [EnumMember]
        ElevatorGroup = 4,
        // names that callers use (113)
        [EnumMember]
        Allow = 5,
    }
}
