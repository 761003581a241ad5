using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// Codes defining event states.
    /// The order should always be the same as shown on the Event Builder 'State' page.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.ObjectDefinitions")]
    public enum EventStateCode
    {
        /// <summary>
        /// Always first
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// None
        /// </summary>
        [EnumMember]
        None = 1,

        /// <summary>
        /// Active
        /// </summary>
        [EnumMember]
        Active = 2,

        /// <summary>
        /// Inactive
        /// </summary>
        [EnumMember]
        Inactive = 3,

        /// <summary>
        /// Mom Active
        /// </summary>
        [EnumMember]
        MomActive = 4,

        /// <summary>
        /// Online
        /// </summary>
        [EnumMember]
        OnLine = 5,

        /// <summary>
        /// Offline
        /// </summary>
        [EnumMember]
        OffLine = 6,

        /// <summary>
        /// Armed
        /// </summary>
        [EnumMember]
        Armed = 7,

        /// <summary>
        /// Disarmed
        /// </summary>
        [EnumMember]
        Disarmed = 8,

        /// <summary>
        /// Neutral
        /// </summary>
        [EnumMember]
        Neutral = 9,

        /// <summary>
        /// Active in Timespec
        /// </summary>
        [EnumMember]
        ActiveinTimeSpec = 10,

        /// <summary>
        /// Active Outside Timespec
        /// </summary>
        [EnumMember]
        ActiveOutsideTimeSpec = 11,

        /// <summary>
        /// Event Ack Overdue
        /// </summary>
        [EnumMember]
        EventAckOverdue = 12,

        /// <summary>
        /// Page Failed
        /// </summary>
        [EnumMember]
        PageFailed = 13,

        /// <summary>
        /// Email Failed
        /// </summary>
        [EnumMember]
        EmailFailed = 14,

        /// <summary>
        /// Set Event
        /// </summary>
        [EnumMember]
        SetEvent = 15,

        /// <summary>
        /// Reset Event
        /// </summary>
        [EnumMember]
        ResetEvent = 16,

        /// <summary>
        /// Latched
        /// </summary>
        [EnumMember]
        Latched = 17,

        /// <summary>
        /// Unlatched
        /// </summary>
        [EnumMember]
        Unlatched = 18,

        /// <summary>
        /// Activate Until override
        /// </summary>
        [EnumMember]
        ActivateEventUntilOverride = 19,

        /// <summary>
        /// Toggle.
        /// </summary>
        [EnumMember]
        Toggle = 20,
        // active states 088's XFEvent tells apart from Active: raised by a power, battery or fire-alarm condition
        ActiveFromNoMainsPower = 21,
        ActiveFromLowBattery = 22,
        ActiveFromFaMode = 23,
        // active states 066's event viewer counts as active: silencing sent, silenced, or kept silent
        [EnumMember]
        ActiveSendSilence = 25,
        [EnumMember]
        ActiveAndSilenced = 26,
        [EnumMember]
        ActiveAndRemainSilent = 27,
    }
}
