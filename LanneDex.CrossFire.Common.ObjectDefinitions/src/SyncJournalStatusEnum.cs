/*
 * Journal synchronization states, numbered implicitly from Unknown 0 through
 * SynchronizationCompleted 3, the same values as SyncAuditStatusEnum.
 */
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	[DataContract(Namespace="LanneDex.CrossFire.Common.ObjectDefinitions")]
	public enum SyncJournalStatusEnum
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
