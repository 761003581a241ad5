/*
 * Wraps the DeleteTopSyncQueueItems procedure. It passes a queue ID and how many items to remove,
 * ties the call to DBQueueData, and uses the shared synchronization timeout like the other queue
 * procedures here.
 */
using System;
using System.Data.SqlClient;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
	internal sealed class SPRemoveSyncQueueItems : CFStoredProcedure
	{
		public SPRemoveSyncQueueItems( int dbQueueID, int numToRemove )
			: base()
		{
			StoredProcParameters = new System.Data.Common.DbParameter[] {
				new SqlParameter( "@DBQueueID", dbQueueID ),
                new SqlParameter( "@NumItemsToRemove", numToRemove ),
			};
		}

		public override Type GrammarType
		{
			get { return typeof ( DBQueueData ); }
		}

		public override string StoredProcedureName
		{
			get { return "DeleteTopSyncQueueItems"; }
		}

		public override int TransactionTimeout
		{
			get { return SynchronizationServices.Timeout; }
		}
	}
}
