/*
 * Synchronization audit states, numbered implicitly: Unknown 0, then Started 1, Aborted 2,
 * Completed 3.
 */
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	[DataContract(Namespace="LanneDex.CrossFire.Common.ObjectDefinitions")]
	public enum SyncAuditStatusEnum
	{
		[EnumMember]
		Unknown = 0,

		[EnumMember]
		SynchronizationStarted,

		[EnumMember]
		SynchronizationAborted,

		[EnumMember]
		SynchronizationCompleted,
}
}
