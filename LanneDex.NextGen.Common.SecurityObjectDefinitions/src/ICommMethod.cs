/*
 * Defines a communication method. It holds connection type, dial, test and retry intervals, and
 * remote modem settings. It also links to a ClusterID, a ControllerID, a parent, a partition and a
 * periodic dial schedule, and it is importable.
 */
using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	[Guid("C3753A93-67A4-4450-AE48-783D0C538C72")]
	[ComVisible(true)]
	public interface ICommMethod : IObject, IDataServiceObject, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable
	{
		Boolean AutoDownloadPanel { get; set; }
		Int32 ClusterID { get; set; }
		/// <summary>
		/// Most timing values are Int64, but VerifyConnectInterval and FailedAttemptsToMethodFail
		/// are Int32; implementers must match these exact widths to satisfy the interface.
		/// </summary>
		Int64 CommFailDialInterval { get; set; }
		Int64 CommTestInterval { get; set; }
		Int64 ConnectAttemptInterval { get; set; }
		Int64 ConnectFailAttempts { get; set; }
		ConnectionTypes ConnectionType { get; set; }
		Int64 ConnHostWaitTime { get; set; }
		Int32 ControllerID { get; set; }
		String Description { get; set; }
		Int64 DownloadWait { get; set; }
		Int64 DTROffTime { get; set; }
		Int32 FailedAttemptsToMethodFail { get; set; }
		Int64 FailedCommInterval { get; set; }
		Int64 FailedConnectAttemptInterval { get; set; }
		Int64 FailedTestAttemptInterval { get; set; }
		Guid GUID { get; set; }
		Int32 LastModifiedByID { get; set; }
		DateTime LastModifiedTime { get; set; }
		String Name { get; set; }
		Int64 NonScheduleDialInterval { get; set; }
		Int32 OrderQualifier { get; set; }
		Boolean Protected { get; set; }
		Int64 RedialReconnDelay { get; set; }
		Int64 RmtModemAnswerDelay { get; set; }
		String RmtModemInitString { get; set; }
		Int64 RmtModemREspWait { get; set; }
		Int64 RmtModemStatusCheck { get; set; }
		Int64 ScheduleDialInterval { get; set; }
		Int64 SilenceEqualsCommFailInterval { get; set; }
		Int64 SilenceIsCommFailInterval { get; set; }
		Int64 TestAttemptInterval { get; set; }
		Boolean Template { get; set; }
		Int32 VerifyConnectInterval { get; set; }
		Int32 ParentID { get; set; }
		/// <summary>
		/// ParentID is settable while Parent and HwParentObjectKey are read-only, so through this
		/// interface the parent can be changed only by its ID.
		/// </summary>
		ObjectKey HwParentObjectKey { get;}
		IDataServiceObject Parent { get;}
		ObjectKey PartitionKey { get; set; }
		Int32 PartitionID { get; set; }
		/// <summary>
		/// Like the partition, the periodic dial schedule has both an Int32 ID and an ObjectKey,
		/// and each can be set on its own.
		/// </summary>
		Int32 PeriodicDialScheduleID { get; set; }
		ObjectKey PeriodicDialScheduleKey { get; set; }
	}
}
