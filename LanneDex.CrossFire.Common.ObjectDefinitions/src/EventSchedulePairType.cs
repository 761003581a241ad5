using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// Identifier which is used to determine the type of the 'paired' event schedule.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.ObjectDefinitions")]
    public enum EventSchedulePairType
    {
        /// <summary>
        /// Unknown or not set
        /// </summary>
        [EnumMember]
        Unknown = 0,
                                       
        /// <summary>
        /// Event schedule item is an ack overdue event
        /// </summary>
        [EnumMember]
        AckOverdueEvent = 1,

        /// <summary>
        /// Event schedule item is a delayed action event
        /// </summary>
        [EnumMember]
        DelayedAction = 2,

        /// <summary>
        /// Event schedule item is a min active time event
        /// </summary>
        [EnumMember]
        MinActiveTime = 3,

        /// <summary>
        /// Event schedule item is a manual action event
        /// </summary>
        [EnumMember]
        ManualAction = 4,
    }
}
