/*
 * Gives AC power status, with Unknown at -1 and Normal at 0, so an unset value reads as Normal.
 */
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	[DataContractAttribute(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum ISCACPowerStatus
    {
		[EnumMember]
		Unknown = -1,
		[EnumMember]
		Normal = 0,
		[EnumMember]
		Fail = 1,
    }
}
