namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	using System.Runtime.Serialization;

	/// <summary>
	/// Contains values related to EventQueueStatus property of the ISC object.
	/// </summary>
	[DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
	public enum ISCEventQueueStatus : int
	{
		/// <summary>
		/// Unknown is -1 so that 0 stays free for Empty; values travel as data contract members, so
		/// renumbering breaks serialized peers.
		/// </summary>
		[EnumMember]
		Unknown = -1,
		[EnumMember]
		Empty = 0,
		[EnumMember]
		NotEmpty = 1,
		[EnumMember]
		NearFull = 2,
		[EnumMember]
		Overflow = 3,
		[EnumMember]
		Failure = 4
	}
}
