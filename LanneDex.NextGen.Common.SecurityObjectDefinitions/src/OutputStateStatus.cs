using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// The current state of an output.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum OutputStateStatus
    {
        /// <summary>
        /// UI may not implement an unknown state.
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Continuous on, no flashing.
        /// </summary>
        [EnumMember]
        Active,

        /// <summary>
        /// Continuous off, no flashing.
        /// </summary>
        [EnumMember]
        Inactive,

        /// <summary>
        /// The output used to be on or off, but has been pulsed to the opposite state.
        /// </summary>
        [EnumMember]
        Pulsed,

        /// <summary>
        /// An off board output source is available.
        /// </summary>
        [EnumMember]
        Online,

        /// <summary>
        /// An off board output source is unavailable.
        /// </summary>
        [EnumMember]
        Offline,

        /// <summary>
        /// Active flashing slow.
        /// </summary>
        [EnumMember]
        SlowFlash,

        /// <summary>
        /// Momentary flashing slow.
        /// </summary>
        [EnumMember]
        MomentarySlowFlash,

        /// <summary>
        /// Active flashing fast.
        /// </summary>
        [EnumMember]
        FastFlash,

        /// <summary>
        /// Momentary flashing fast.
        /// </summary>
        [EnumMember]
        MomentaryFastFlash,
        // names that callers use (109, 113)
        [EnumMember]
        ErrorAcknowledged = 12,
        [EnumMember]
        HardwareError = 13,
        [EnumMember]
        NotDefined = 14,
        [EnumMember]
        Unlocked = 19,
        
    }
}
