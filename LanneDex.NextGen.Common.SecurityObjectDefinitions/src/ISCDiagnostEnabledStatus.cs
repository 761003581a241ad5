/*
 * Gives diagnostic enabled status with Unknown at 0; the same names take other numbers in
 * ISCEnabledStatus.
 */
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	[DataContractAttribute(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum ISCDiagnostEnabledStatus
    {
		[EnumMember]
		Unknown = 0,
		[EnumMember]
		Enabled = 1,
		[EnumMember]
		Disabled = 2,
	}
}
