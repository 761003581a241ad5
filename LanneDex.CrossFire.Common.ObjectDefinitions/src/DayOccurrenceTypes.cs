using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	/// <summary>
	/// Types of day occurrences.
	/// </summary>
	[DataContract(Namespace = "LanneDex.CrossFire.Common.ObjectDefinitions")]
	public enum DayOccurrenceTypes : short
	{
		/// <summary>
		/// Unknown day occurrence.
		/// </summary>
		[EnumMember]
		Unknown = 0,
	
		/// <summary>
		/// Day occurrence on every '1st' one.
		/// </summary>
		[EnumMember]
		first = 1,
	
		/// <summary>
		/// Day occurrence on every '2nd' one.
		/// </summary>
		[EnumMember]
		second = 2,
	
		/// <summary>
		/// Day occurrence on every '3rd' one.
		/// </summary>
		[EnumMember]
		third = 3,
	
		/// <summary>
		/// Day occurrence on every '4th' one.
		/// </summary>
		[EnumMember]
		fourth = 4,
	
		/// <summary>
		/// Day occurrence on the last one.
		/// </summary>
		[EnumMember]
		last = 5,
}
}
