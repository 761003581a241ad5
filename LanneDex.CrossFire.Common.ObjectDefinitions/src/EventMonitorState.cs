/*
 * Serializable states of a monitored event, covering activity, acknowledgement, arming and
 * clearing, with fixed numbers 0 to 8.
 */
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// Monitor state used for monitored events
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.ObjectDefinitions")]
    public enum EventMonitorState
    {
        /// <summary>
        /// Zero, so an unset or default value reads as Unknown.
        /// </summary>
        [EnumMember]
        Unknown = 0,

        [EnumMember]
        ActiveOverdue = 1,

        [EnumMember]
        ActiveAcknowledged = 2,

        [EnumMember]
        ActiveAckUnknown = 3,

        [EnumMember]
        Armed = 4,

        [EnumMember]
        Disarmed = 5,

        [EnumMember]
        RequiresClear = 6,

        [EnumMember]
        ClearOverdue = 7,

        [EnumMember]
        ActiveCleared = 8,
    }
}
