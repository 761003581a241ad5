using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Represents one of the available states of a reader/keypad device
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum BatteryVoltageState : byte
    {
        /// <summary>
        /// The value indicating unknown state.
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// The value indicating Normal state.
        /// </summary>
        [EnumMember]
        Normal = 1,

        /// <summary>
        /// The value indicating low state.
        /// </summary>
        [EnumMember]
        Low = 2,

        /// <summary>
        /// The value indicating critial state.
        /// </summary>
        [EnumMember]
        Critical = 3
    }
}
