/*
 * Numbers a reader board's inputs in one line from -3 through 4, and serializes them by member
 * name.
 */
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	[DataContractAttribute(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum ISC2ReaderInputs
    {
		[EnumMember]
        DoorSwitch1 = -3,
		[EnumMember]
        DoorSwitch2 = -2,
		[EnumMember]
        RTE1        = -1,
		/// <summary>
		/// RTE2 takes 0, so Input1 through Input4 match their numbers, for example (int)Input3 is
		/// 3.
		/// </summary>
		[EnumMember]
		RTE2        = 0,
		[EnumMember]
		Input1      = 1,
		[EnumMember]
		Input2      = 2,
		[EnumMember]
		Input3      = 3,
		[EnumMember]
		Input4      = 4,
	}
}
