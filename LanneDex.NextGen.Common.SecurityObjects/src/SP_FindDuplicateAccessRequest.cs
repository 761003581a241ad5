using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Data.SqlClient;
using System;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	/// <summary>
	/// CommandStoredProcedure Grammar object ,pass in the required parameters in the constructor 
	/// </summary>
	public class SP_FindDuplicateAccessRequest : CFStoredProcedureSingleResult
	{
		/// <summary>
		/// This should be through as high as we possibly want
		/// </summary>
		public override int TransactionTimeout
		{
			// The timeout is in whatever unit the base class expects; the value is fixed here and
			// not taken from configuration.
			get { return 600; }
		}
		/// <summary>
		/// Grammer type
		/// </summary>
		public override System.Type GrammarType
		{
			get
			{
				return typeof( AccessRequestInfo );
			}
		}
		/// <summary>
		/// New command stored procedure 
		/// </summary>
		public SP_FindDuplicateAccessRequest( int pid, int clearId )
		{
			// Parameter names must match the procedure's declared parameters; the values go in
			// unchecked, so zero or negative ids are passed as they are.
			StoredProcParameters = new System.Data.Common.DbParameter[]
				{
					new SqlParameter("@PersonnelID", pid),
					new SqlParameter("@ClearanceID", clearId),
				};
		}

		/// <summary>
		/// Stored procedure name
		/// </summary>
		public override string StoredProcedureName
		{
			get { return @"usp_FindDuplicateAccessRequest"; }
		}
	}
}
