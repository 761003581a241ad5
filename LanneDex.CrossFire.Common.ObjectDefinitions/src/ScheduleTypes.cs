/*
 * Lists the schedule kinds as a data contract enum, and every one of its eight members carries
 * EnumMember, so each can be serialized.
 */
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// Short-backed with explicit values 0 to 7; add new ones at the end.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.ObjectDefinitions")]
	public enum ScheduleTypes : short
	{
        /// <summary>
        /// Unknown holds zero, so a schedule type that was never set reads as Unknown.
        /// </summary>
        [EnumMember]
        Unknown			    = 0,

        [EnumMember]
        TimeSpec		    = 1,

        [EnumMember]
        Holiday			    = 2,

        [EnumMember]
        Other			    = 3,

        [EnumMember]
        ScheduleTask	    = 4,

        [EnumMember]
        Internal		    = 5,

        [EnumMember]
        RecurringSchedule   = 6,

        [EnumMember]
        VictorRecurringSchedule	= 7,
    }
}
