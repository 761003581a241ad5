using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// Status used for monitored events with automation functionality
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.ObjectDefinitions")]
    public enum AcknowledgedStatus
    {
        /// <summary>
        /// Always first.
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Event has been acknowledged.
        /// </summary>
        [EnumMember]
        Acknowledged = 1,

        /// <summary>
        /// Event is overdue for acknowledgement and is being acknowledged.
        /// </summary>
        [EnumMember]
        OverDue = 2,

        /// <summary>
        /// Event is active and requires acknowledgement.
        /// </summary>
        [EnumMember]
        RequiresAck = 3,

        /// <summary>
        /// Event is active but been acknowledged.  Events right after activation with no min time.  Return status.
        /// </summary>
        [EnumMember]
        MinActiveTime = 4,

        /// <summary>
        /// Event is inactive but still waiting delayed activation time.
        /// ...event will remain as active until this time.
        /// </summary>
        [EnumMember]
        DelayedActivation = 5,

        /// <summary>
        /// Event is inactive but still requires clear.
        /// ...so it will remain active until clear time.
        /// </summary>
        [EnumMember]
        RequiresClear = 6,

        /// <summary>
        /// Event is overdue for clearing.
        /// </summary>
        [EnumMember]
        ClearOverdue = 7,

        /// <summary>
        /// Event has been cleared.
        /// </summary>
        [EnumMember]
        Cleared = 8,
        // names that 076's event actions (and other callers) use for the states above; a cleared
        // event whose acknowledgement is still owed is a state of its own
        [EnumMember]
        ClearedUnacknowledged = 9,
        // names 088's XFEvent gives them: the host timed the acknowledgement out (overdue), or it was acknowledged by the system or by another operator
        AutoAcked = 10,
        AckedByAnotherOperator = 11,
        // an alarm whose acknowledgement was reset, or whose notice was sent on (068's alarm beep stops for both)
        [EnumMember]
        Reset = 12,
        [EnumMember]
        Sent = 13,
        // an acknowledgement that an operator started and the server has not yet confirmed (the map's state icon offers no second one)
        [EnumMember]
        OperatorInitiatedAcknowledged = 14,
        // 066's event checks: an event loaded (and viewed) by an operator counts as acknowledged for clearing;
        // one whose handling is in progress may still be acknowledged and cleared together
        [EnumMember]
        LOADED = 15,
        [EnumMember]
        LOADEDANDVIEWED = 16,
        [EnumMember]
        EVENTINPROGRESS = 17,
    }
}
