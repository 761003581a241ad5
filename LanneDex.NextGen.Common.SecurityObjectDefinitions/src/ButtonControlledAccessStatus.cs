using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Represents a Button Controlled Access Status in iSTAR
    /// </summary>
    public enum ButtonControlledAccessStatus
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// ControlledAccess
        /// </summary>
        [EnumMember]
        ControlledAccess,

        /// <summary>
        /// UncontrolledAccess
        /// </summary>
        [EnumMember]
        UncontrolledAccess,
        // names that callers use (109, 113)
        [EnumMember]
        DisarmedDenied = 5,
    }
}
