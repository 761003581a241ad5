using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	/// <summary>
	/// Members from Days to Daily carry EnumMember; TrueMonthly, TrueRelative and Minutely do not,
	/// so they cannot be sent through the data contract.
	/// </summary>
	[DataContract(Namespace="LanneDex.CrossFire.Common.ObjectDefinitions")]
	public enum OccurrenceTypes : short
	{
		[EnumMember]
		Unknown = 0,

		[EnumMember]
		Days,

		[EnumMember]
		Monthly,

		[EnumMember]
		Interval,

		[EnumMember]
		Absolute,

		[EnumMember]
		Relative,

		[EnumMember]
		Hourly,

		[EnumMember]
		Daily,

		TrueMonthly,

		TrueRelative,

        Minutely,// this is temporary value, not exists in the datbase
		// names 088's schedules give the occurrences: days of the week, a day of given months, an exact date each year (absolute), the nth weekday of given months (relative), monthly by date or by weekday, an interval; the ones 088 tells apart from all of these are new
		WeekDaysPlusHolidays = 11,
		AllDaysPlusHolidays = 12,
		YearlyDay = 13,
		Once = 14,
}
}
