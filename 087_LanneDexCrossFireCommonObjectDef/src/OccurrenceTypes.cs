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

        Minutely// this is temporary value, not exists in the datbase

	}
}
