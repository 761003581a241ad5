/*
 * Gives the result of a diagnostic reset, with Unknown at 0 so that an unset value is not read as
 * success.
 */
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	[DataContractAttribute(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum ISCDiagnostResetResults
    {
		[EnumMember]
		Unknown = 0,
		[EnumMember]
		Success = 1,
		[EnumMember]
		Failure = 2,
	}
}
