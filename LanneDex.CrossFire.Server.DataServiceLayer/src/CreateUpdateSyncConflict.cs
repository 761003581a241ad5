/*
 * Gathers the arguments for recording a synchronization conflict and hands them to the
 * CreateSyncConflict stored procedure through the CFStoredProcedure base. The constructor does all
 * the work and fills StoredProcParameters. The two overrides name the procedure and tie the result
 * to SynchronizationConflict.
 */
using System;
using System.Data;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Data.SqlClient;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
	public sealed class CreateUpdateSyncConflict : CFStoredProcedure
	{
		public CreateUpdateSyncConflict( int conflictObjectID, string conflictObjectType, string direction, string errorText, int conflictType, string conflictObjectName, string conflictScopeName )
		{
			// The conflict time comes from DateTime.UtcNow when this object is constructed, not
			// when the procedure runs. @ClassType carries the SynchronizationConflict full type
			// name. @Status is an Int output parameter whose value the database fills in after
			// execution.
			StoredProcParameters = new System.Data.Common.DbParameter[] {
				new SqlParameter( "@ClassType", typeof ( SynchronizationConflict ).FullName ),
				new SqlParameter( "@ConflictObjectID", conflictObjectID ),
				new SqlParameter( "@ConflictObjectType", conflictObjectType ),
				new SqlParameter( "@ConflictDateTime", DateTime.UtcNow ),
				new SqlParameter( "@CurrentDirection", direction ),
				new SqlParameter( "@ErrorText", errorText ),
				new SqlParameter( "@ConflictType", conflictType ),
                new SqlParameter( "@ConflictObjectName", conflictObjectName ),
                new SqlParameter( "@ConflictScopeName", conflictScopeName ),
				new SqlParameter
					{
						ParameterName = "@Status",
						Direction = ParameterDirection.Output,
						SqlDbType = SqlDbType.Int,
						Value = null
					}
				};
		}

		public override string StoredProcedureName
		{
			get { return "CreateSyncConflict"; }
		}

		public override Type GrammarType
		{
			get { return typeof ( SynchronizationConflict ); }
		}
	}
}
