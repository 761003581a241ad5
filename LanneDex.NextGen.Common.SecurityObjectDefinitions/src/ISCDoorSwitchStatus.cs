/*
 * Gives door switch status from 0 through 4, adding Cut and Short to normal and abnormal.
 */
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	public enum ISCDoorSwitchStatus
	{
		[EnumMember]
		Unknown = 0,
		[EnumMember]
		Normal = 1,
		[EnumMember]
		Abnormal = 2,
        [EnumMember]
        Cut = 3, 
        [EnumMember]
        Short = 4
	}
}
