using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Unknown is 0, so a default value reads as Unknown.
    /// </summary>
    [DataContractAttribute(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum ISCBoardTypes
    {
		[EnumMember]
		Unknown = 0,
		[EnumMember]
		ISC2Reader = 1,
		[EnumMember]
		ISC16Input = 2,
		[EnumMember]
		ISC8Output = 3,
		[EnumMember]
		ISC8Input = 4,
		[EnumMember]
		ISC8In8Out = 5
    }
}
