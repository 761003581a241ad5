using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	/// <summary>
	/// Days of the week types.
	/// </summary>
	[DataContract(Namespace="LanneDex.CrossFire.Common.ObjectDefinitions")]
	public enum DaysOfWeekTypes : byte
	{
		/// <summary>
		/// Unknown value.
		/// </summary>
		[EnumMember]
		Unknown_ = 255,
	
		/// <summary>
		/// Monday.
		/// </summary>
		[EnumMember]
		Monday = 1,
	
		/// <summary>
		/// Tuesday.
		/// </summary>
		[EnumMember]
		Tuesday = 2,
	
		/// <summary>
		/// Wednesday.
		/// </summary>
		[EnumMember]
		Wednesday = 3,
	
		/// <summary>
		/// Thursday.
		/// </summary>
		[EnumMember]
		Thursday = 4,
	
		/// <summary>
		/// Friday.
		/// </summary>
		[EnumMember]
		Friday = 5,
	
		/// <summary>
		/// Saturday.
		/// </summary>
		[EnumMember]
		Saturday=6,
		
		/// <summary>
		/// Sunday.
		/// </summary>
		[EnumMember]
		Sunday =0,
}
}
