using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Output monitor states with explicit values 0 to 4. Unknown is zero, so it is also the value
    /// of an unset field.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum OutputMonitorState
    {
        /// <remarks/>
        [EnumMember]
        Unknown = 0,

        /// <remarks/>
        [EnumMember]
        Active = 1,

        /// <remarks/>
        [EnumMember]
        Flashing = 2,

        /// <remarks/>
        [EnumMember]
        Inactive = 3,

        /// <remarks/>
        [EnumMember]
        Disabled = 4,
        // names that callers use (113)
        [EnumMember]
        Deenergized = 5,
        [EnumMember]
        Energized = 6,
        [EnumMember]
        HardwareError = 7,

        // the output's controller is offline (107's output icons)
        [EnumMember]
        Offline = 8,
    }
}
