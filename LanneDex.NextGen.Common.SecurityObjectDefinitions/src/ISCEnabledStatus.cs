/*
 * Gives enabled status with Unknown at -1, so the default value 0 is Enabled. Convert to
 * ISCDiagnostEnabledStatus by name, not by number.
 */
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	[DataContractAttribute(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum ISCEnabledStatus
    {
		[EnumMember]
		Unknown = -1,
		[EnumMember]
		Enabled = 0,
		[EnumMember]
		Disabled = 1
    }
}
