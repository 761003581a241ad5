using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// Monthly has no explicit value and follows Daily as 5; Minutely follows as 6.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.ObjectDefinitions")]
	public enum ScheduleRecurrenceTypes : short
	{
        [EnumMember]
        Unknown = 0,

        [EnumMember]
        MonthlyYearly = 1,

        [EnumMember]
        Weekly = 2,

        [EnumMember]
        Hourly = 3,

        [EnumMember]
        Daily = 4,

        [EnumMember]
        Monthly,

        [EnumMember]
        Minutely,		// this is temporary value, not exists in the datbase
        // names 088's recurring schedules give the types; a single occurrence is a type of its own
        Once = 7,
    }
}
