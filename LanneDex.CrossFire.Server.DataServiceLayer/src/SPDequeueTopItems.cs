/*
 * Holds two stored procedure wrappers for sync queues, each built from one ID.
 * SPMarkQueueEntryComplete passes a single queue entry ID to MarkQueueEntryComplete.
 * SPClearSyncQueue passes a whole queue's ID to ClearSyncQueue. Both use the shared
 * synchronization timeout.
 */
using System;
using System.Data.SqlClient;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
	internal sealed class SPMarkQueueEntryComplete : CFStoredProcedure
	{
		public SPMarkQueueEntryComplete( int dbQueueEntryID )
			: base()
		{
			StoredProcParameters = new System.Data.Common.DbParameter[] {
				new SqlParameter( "@DBQueueEntryID", dbQueueEntryID ),
			};
		}

		public override Type GrammarType
		{
			get { return typeof ( DBQueueEntry ); }
		}

		public override string StoredProcedureName
		{
			get { return "MarkQueueEntryComplete"; }
		}

		public override int TransactionTimeout
		{
			get { return SynchronizationServices.Timeout; }
		}
	}

	/// <summary>
	/// Takes a queue ID rather than an entry ID, and uses DBQueueData as its grammar type instead
	/// of DBQueueEntry.
	/// </summary>
	internal sealed class SPClearSyncQueue : CFStoredProcedure
	{
		public SPClearSyncQueue( int dbQueueID )
		{
			StoredProcParameters = new System.Data.Common.DbParameter[] {
				new SqlParameter( "@DBQueueID", dbQueueID ),
			};
		}

		public override Type GrammarType
		{
			get { return typeof ( DBQueueData ); }
		}

		public override string StoredProcedureName
		{
			get { return "ClearSyncQueue"; }
		}

		public override int TransactionTimeout
		{
			get { return SynchronizationServices.Timeout; }
		}
	}
}
