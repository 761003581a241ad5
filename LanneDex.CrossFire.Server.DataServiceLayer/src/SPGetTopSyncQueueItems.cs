/*
 * Wraps GetTopSyncQueueItems, a procedure read as more than one result set.
 * ReaderPropertiesMultipleResults lists the expected columns for each result set in order: first
 * ObjectID and Message, then entry ID, header sequence number and skip flag.
 */
using System;
using System.Data.SqlClient;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
	public sealed class SPGetTopSyncQueueItems : CFStoredProcedureMultipleResults
	{
		public SPGetTopSyncQueueItems( int dbQueueID )
			: base()
		{
			StoredProcParameters = new System.Data.Common.DbParameter[] {
				new SqlParameter( "@DBQueueID", dbQueueID ),
			};

			// The column lists must stay in the same order as the result sets the procedure
			// returns.
			ReaderPropertiesMultipleResults = new string[][] {
				new string[] { "ObjectID", "Message" }, 
				new string[] { "DBQueueEntryID", "HeaderSequenceNumber", "SkipSynchronization" },
			};
		}

        public SPGetTopSyncQueueItems(int dbQueueID, int numItemsToRetrieve )
			: base()
		{
			StoredProcParameters = new System.Data.Common.DbParameter[] {
				new SqlParameter( "@DBQueueID", dbQueueID ),
                new SqlParameter( "@NumResults", numItemsToRetrieve ),
			};

			ReaderPropertiesMultipleResults = new string[][] {
				new string[] { "ObjectID", "Message" }, 
				new string[] { "DBQueueEntryID", "HeaderSequenceNumber", "SkipSynchronization" },
			};
		}

		public override Type GrammarType
		{
			get { return typeof ( SyncQueueHeader ); }
		}

		public override string StoredProcedureName
		{
			get { return "GetTopSyncQueueItems"; }
		}

		public override int TransactionTimeout
		{
			get { return SynchronizationServices.Timeout; }
		}
	}
}
