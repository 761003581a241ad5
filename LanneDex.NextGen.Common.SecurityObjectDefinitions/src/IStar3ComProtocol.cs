namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	using System.Runtime.Serialization;

	/// <summary>
	/// Contains values related to ICCProtocol property of the IStarBoard object.
	/// </summary>
	[DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
	public enum IStar3ComProtocol : int
	{
		/// <summary>
		/// Zero is Unknown; the trailing comments name board families for each protocol value.
		/// </summary>
		[EnumMember]
		Unknown = 0,
		[EnumMember]
		RM = 0x1,	//CC8x
		[EnumMember]
		Wyreless = 0x2,	//CCCX
		[EnumMember]
		Aperio = 0x3,	//Aperio
		/// <summary>
		/// This member has no EnumMember attribute, so the data contract serializer cannot send it
		/// even though the value exists.
		/// </summary>
		SCHLAGE_WIRELESS = 0x4,
		// names that callers use (107)
	}
}
