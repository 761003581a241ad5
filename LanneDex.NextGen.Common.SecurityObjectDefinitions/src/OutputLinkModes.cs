using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    ///  The data type of the database column "DoorOut_LinkMode"
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum OutputLinkModes
    {
        /// <summary>
        /// Activate the output and leave it active (until either TransitionDeactivate event or schedule resumption).
        /// </summary>
        [EnumMember]
        HoldOn = 0,

        /// <summary>
        /// Deactivate the output and leave it inactive (until either TransitionDeactivate event or schedule resumption).
        /// </summary>
        [EnumMember]
        HoldOff = 1,

        /// <summary>
        /// Pulse the output on and then off (LinkMomentaryDelay command must provide the timings).
        /// </summary>
        [EnumMember]
        Momentary = 2,

        /// <summary>
        /// Pulse the output on and then off (the slowest available rate determined by the output's onboard controller).
        /// </summary>
        [EnumMember]
        MomentarySlow = 3,

        /// <summary>
        /// Pulse the output on and then off (the fastest available rate determined by the output's onboard controller).
        /// </summary>
        [EnumMember]
        MomentaryFast = 4,

        /// <summary>
        /// Store state of driving event and transition the output on/off accordingly.
        /// </summary>
        [EnumMember]
        Track = 5,

        /// <summary>
        /// Store state of driving event and transition the output off/on accordingly.
        /// </summary>
        [EnumMember]
        RevTrack = 6,

        /// <summary>
        /// Indexes peer Input and transitions output accordingly.
        /// </summary>
        [EnumMember]
        SMPL = 7,

        /// <summary>
        /// Track the output using the fastest available rate determined by the output's onboard controller.
        /// </summary>
        [EnumMember]
        TrackFast = 8,

        /// <summary>
        /// Track the output using the slowest available rate determined by the output's onboard controller.
        /// </summary>
        [EnumMember]
        TrackSlow = 9,

        /// <summary>
        /// Continuously switch the output on using the fastest available rate determined by the output's onboard controller.
        /// </summary>
        [EnumMember]
        HoldOnFast = 10,

        /// <summary>
        /// Continuously switch the output on using the slowest available rate determined by the output's onboard controller.
        /// </summary>
        [EnumMember]
        HoldOnSlow = 11,

        /// <summary>
        /// Continuously switch the output off using the fastest available rate determined by the output's onboard controller.
        /// </summary>
        [EnumMember]
        RevTrackFast = 12,

        /// <summary>
        /// Continuously switch the output off using the slowest available rate determined by the output's onboard controller.
        /// </summary>
        [EnumMember]
        RevTrackSlow = 13,
        // names that callers use (109)
    }
}
