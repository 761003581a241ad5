/*
 * Wraps SkipDuplicateSyncScopes. It sends the queue ID, a sync start time, the primary scope name
 * and an upper limit on how many entries to skip. It declares one readable result column,
 * SkippedHeaders, and uses the shared synchronization timeout.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    public sealed class SPSkipDuplicateSyncScopes : CFStoredProcedure
    {
        public SPSkipDuplicateSyncScopes(int dbQueueID, DateTime syncStartTime, string primaryScopeName, int maxToSkip )       
        {
            StoredProcParameters = new System.Data.Common.DbParameter[] {
				new SqlParameter( "@DBQueueID", dbQueueID ),
                new SqlParameter( "@SyncStartTime", syncStartTime ),
                new SqlParameter( "@PrimaryScopeName", primaryScopeName ),
                new SqlParameter( "@MaxToSkip", maxToSkip ),
			};

            // SkippedHeaders is the only declared reader property, so only that column is read
            // from the result.
            ReaderProperties = new List<string>( new string[] { "SkippedHeaders" } );
        }

        public override System.Type GrammarType
        {
            get { return typeof( SyncQueueHeader ); }
        }

        public override string StoredProcedureName
        {
            get { return "SkipDuplicateSyncScopes"; }
        }

        public override int TransactionTimeout
        {
            get { return SynchronizationServices.Timeout; }
        }
    }
}
