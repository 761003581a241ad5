/*
 * Wraps the AssignNewMapsPrivileges stored procedure. The constructor names the three columns to
 * read from each row. Results turns every returned row into an immutable
 * AssignNewMapsPrivilegesResult and collects them in a list type.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;

using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Core;

using LanneDex.CrossFire.Common.Objects;

namespace CrossfireClient
{
	public sealed class AssignNewMapsPrivilegesSP : CFStoredProcedure
	{
		#region Constructor

		public AssignNewMapsPrivilegesSP()
		{
			// Results indexes each row by these same three names, so a renamed column must change
			// in both places.
			ReaderProperties = new List<string>( new string[] {
				"ResultType",
				"PrivilegeName",
				"Grant_"
			});
		}

		#endregion

		#region Properties

		public override string StoredProcedureName
		{
			get { return "AssignNewMapsPrivileges"; }
		}

		public override Type GrammarType
		{
			get { return typeof( Maps ); }
		}

		public AssignNewMapsPrivilegesResultSet Results
		{
			get
			{
				// A new set is built on every read of Results, so each access converts all rows
				// again.
				AssignNewMapsPrivilegesResultSet results = new AssignNewMapsPrivilegesResultSet();
				foreach( CoreDSO row in DataReturn )
				{
					// A row whose column holds a value of the wrong type, such as a DBNull in a
					// string column, throws InvalidCastException and is dropped without notice, so
					// the set can hold fewer entries than DataReturn.
					try
					{
						results.Add( new AssignNewMapsPrivilegesResult(
							(AssignNewMapsPrivilegesResultType)row["ResultType"],
							(string)row["PrivilegeName"],
							(string)row["Grant_"] ) );
					}
					catch( InvalidCastException ) { }
				}

				return results;
			}
		}
		#endregion
	}

	#region Result Classes

	public class AssignNewMapsPrivilegesResult
	{
		#region Properties

		public AssignNewMapsPrivilegesResultType ResultType { get; }

		public string PrivilegeName { get; }

		public string Grant { get; }

		#endregion

		#region Constructors

		public AssignNewMapsPrivilegesResult(
			AssignNewMapsPrivilegesResultType resultType,
			string privilegeName,
			string grant )
		{
			ResultType = resultType;
			PrivilegeName = privilegeName;
			Grant = grant;
		}

		#endregion
	}

	public class AssignNewMapsPrivilegesResultSet : List< AssignNewMapsPrivilegesResult >
	{
		public AssignNewMapsPrivilegesResultSet() { }
	}

	#endregion
}
