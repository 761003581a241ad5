namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	using System.Runtime.Serialization;

	/// <summary>
	/// Contains values related to MonitorState property of the ISCInput object.
	/// </summary>
	[DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
	public enum ISCInputMonitorState : int
	{
		/// <summary>
		/// Zero is Unknown, so an unset monitor state never reads as Active.
		/// </summary>
		[EnumMember]
		Unknown = 0,
		[EnumMember]
		Active = 1,
		[EnumMember]
		ArmedEnabled = 2,
		[EnumMember]
		DisarmedEnabled = 3,
		[EnumMember]
		HardwareFault = 4,
		[EnumMember]
		Disabled = 5,
		// names that callers use (107, 113)
		[EnumMember]
		Offline = 7,
		[EnumMember]
		Pending = 8,
		[EnumMember]
		Shunted = 9,
		[EnumMember]
		ShuntedFaulted = 10,
		[EnumMember]
		SupervisionError = 11,
	}
}
