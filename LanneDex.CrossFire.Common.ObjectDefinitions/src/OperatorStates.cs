/*
 * Operator states for data contracts, with explicit values: LoggedOut 0, LoggedIn 1,
 * LoginAttemptRejected 2.
 */
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	[DataContract(Namespace="LanneDex.CrossFire.Common.ObjectDefinitions")]
	public enum OperatorStates
	{
        [EnumMember]
        LoggedOut = 0,
        [EnumMember]
        LoggedIn = 1,
        [EnumMember]
        LoginAttemptRejected = 2
	}
}
