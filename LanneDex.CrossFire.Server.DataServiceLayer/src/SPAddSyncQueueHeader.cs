/*
 * Wraps the AddSyncQueueHeader stored procedure. The constructor fills StoredProcParameters with
 * the queue entry ID, skip flag, arrival time, primary scope name and the SyncQueueHeader full
 * type name. The overrides name the procedure and the grammar type.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
	public sealed class SPAddSyncQueueHeader : CFStoredProcedure
	{
		public SPAddSyncQueueHeader( int dbQueueEntryID, bool skipSynchronization, DateTime arrivalTime, string primaryScopeName )
			: base()
		{
			StoredProcParameters = new DbParameter[] {
				new SqlParameter( "@DBQueueEntryID", dbQueueEntryID ),
				new SqlParameter( "@SkipSynchronization", skipSynchronization ),
				new SqlParameter( "@ArrivalTime", arrivalTime ),
				new SqlParameter( "@PrimaryScopeName", primaryScopeName ),
				new SqlParameter( "@ClassType", typeof( SyncQueueHeader ).FullName ),
			};
		}

		public override Type GrammarType
		{
			get { return typeof ( SyncQueueHeader ); }
		}

		public override string StoredProcedureName
		{
			get { return "AddSyncQueueHeader"; }
		}

		/// <summary>
		/// Takes the shared SynchronizationServices.Timeout, like the other queue procedures in
		/// this layer.
		/// </summary>
		public override int TransactionTimeout
		{
			get { return SynchronizationServices.Timeout; }
		}
	}
}
