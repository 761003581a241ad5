/*
 * Defines the board types passed through data contracts; every member carries EnumMember, so each
 * is serialized by its name, and renaming a member changes the serialized form.
 */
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
		ISC8In8Out = 5,
		// names that callers use (107, 113)
		[EnumMember]
		CPMODSW = 6,
		[EnumMember]
		DoorControlBoard2In2Out = 7,
		[EnumMember]
		DoorControlBoard4In4Out = 8,
		[EnumMember]
		DummyNotSupported = 9,
		[EnumMember]
		ISC4R8IQR = 10,
		[EnumMember]
		ISC5RQE = 11,
		[EnumMember]
		ISC8Reader = 12,
		[EnumMember]
		InputControlBoard4In4Out = 13,
		[EnumMember]
		InputControlOutputBoard4In4Out = 14,
		/// <summary>
		/// A new board type needs its own EnumMember attribute and the next free value; a value
		/// left without the attribute cannot be serialized by the data contract serializer.
		/// </summary>
		[EnumMember]
		ReaderBoard2In2Out = 15,
    }
}
