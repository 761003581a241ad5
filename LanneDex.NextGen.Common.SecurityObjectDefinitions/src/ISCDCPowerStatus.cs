/*
 * Gives DC power status with Unknown at -1, so the default value 0 is Normal.
 */
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	[DataContractAttribute(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum ISCDCPowerStatus
    {
		[EnumMember]
		Unknown = -1,
		[EnumMember]
		Normal = 0,
		[EnumMember]
		Trouble = 1,
    }
}
