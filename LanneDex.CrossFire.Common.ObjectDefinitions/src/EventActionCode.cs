using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// Codes defining event actions.
    /// The order should always be the same as shown on the Event Builder 'Actions' page.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.ObjectDefinitions")]
    public enum EventActionCode
    {
        /// <summary>
        /// Always first.
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// None.
        /// </summary>
        [EnumMember]
        None = 1,

        /// <summary>
        /// Activate an event
        /// </summary>
        [EnumMember]
        ActivateEvent = 2,

        /// <summary>
        /// Deactivate an event
        /// </summary>
        [EnumMember]
        DeactivateEvent = 3,

        /// <summary>
        /// Arm an event
        /// </summary>
        [EnumMember]
        ArmEvent = 4,

        /// <summary>
        /// Disarm an event
        /// </summary>
        [EnumMember]
        DisarmEvent = 5,

        /// <summary>
        /// Acknowledge an event
        /// </summary>
        [EnumMember]
        Acknowledge = 6,

        /// <summary>
        /// Reset automated actions on an event
        /// </summary>
        [EnumMember]
        ResetActions = 7,

        /// <summary>
        /// Pulse event.
        /// </summary>
        [EnumMember]
        PulseEvent = 8,

        /// <summary>
        /// Send page.
        /// </summary>
        [EnumMember]
        SendPage = 9,

        /// <summary>
        /// Send email
        /// </summary>
        [EnumMember]
        SendEmail = 10,

        /// <summary>
        /// Set event
        /// </summary>
        [EnumMember]
        SetEvent = 11,

        /// <summary>
        /// Reset event
        /// </summary>
        [EnumMember]
        ResetEvent = 12,

        /// <summary>
        /// Activate event until override
        /// </summary>
        [EnumMember]
        ActivateEventUntilOverride = 13,

        /// <summary>
        /// Deactivate event until override
        /// </summary>
        [EnumMember]
        DeactivateEventUntilOverride = 14,

        /// <summary>
        /// Play a sound
        /// </summary>
        [EnumMember]
        PlaySound = 15,

        /// <summary>
        /// Display a map of an event
        /// </summary>
        [EnumMember]
        DisplayMap = 16,

        /// <summary>
        /// Display a message
        /// </summary>
        [EnumMember]
        DisplayMessage = 17
    }
}
