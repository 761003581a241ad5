/*
 * Lists the diagnostic functions by number from 0 through 14, with Unknown at 0, and serializes
 * each by name.
 */
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	[DataContractAttribute(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum ISCDiagnosticFunction
    {
		[EnumMember]
		Unknown = 0,
		[EnumMember]
		RamTest = 1,
		[EnumMember]
        ResetComm = 2,
		[EnumMember]
        ResetEventList = 3,
		[EnumMember]
        ResetAll = 4,
		[EnumMember]
        QueryConfig = 5,
		[EnumMember]
        SetAddress = 6,
		/// <summary>
		/// EnableISC and DisableISC are separate codes, not a single function with a flag.
		/// </summary>
		[EnumMember]
        EnableISC = 7,
		[EnumMember]
        DisableISC = 8,
		[EnumMember]
        NetworkStatus = 9,
		[EnumMember]
        SoftwareVersion = 10,
		[EnumMember]
        VerifyDB = 11,
		[EnumMember]
        IOBoardStatus = 12,
		[EnumMember]
        ReaderBoardStatus = 13,
		/// <summary>
		/// GetAddress is the last value; adding a new function after it should use 15 to keep the
		/// numbers contiguous.
		/// </summary>
		[EnumMember]
        GetAddress = 14
    }
}
