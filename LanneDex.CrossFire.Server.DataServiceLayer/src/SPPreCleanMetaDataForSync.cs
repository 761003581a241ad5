/*
 * Wraps the Sync.PreCleanMetadata procedure. It passes the table area, the table name and an age
 * in minutes, and uses the shared synchronization timeout.
 */
using System;
using System.Data.SqlClient;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
	internal sealed class SPPreCleanMetaDataForSync : CFStoredProcedure
	{
		internal SPPreCleanMetaDataForSync( string tableArea, string tableName, int minutesOld )
		{
			// minutesOld is sent as @metadataAgingInMinutes, so the value is measured in minutes,
			// not seconds.
			StoredProcParameters = new System.Data.Common.DbParameter[] {
				new SqlParameter( "@tableArea", tableArea ),
				new SqlParameter( "@tableName", tableName ),
				new SqlParameter( "@metadataAgingInMinutes", minutesOld ),
			};
		}

		public override Type GrammarType
		{
			get { return typeof ( SyncQueueHeader ); }
		}

		public override string StoredProcedureName
		{
			get { return "Sync.PreCleanMetadata"; }
		}

		public override int TransactionTimeout
		{
			get { return SynchronizationServices.Timeout; }
		}
	}
}
