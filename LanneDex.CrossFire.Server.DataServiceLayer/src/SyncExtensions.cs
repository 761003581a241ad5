/*
 * Extension helpers that derive names: a database name from a class's connection string, and
 * schema-qualified table names from a foreign key.
 */
using System.Data.SqlClient;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
	internal static class SyncExtensions
	{
		public static string GetDBName( this ClassInfoHolder cih )
		{
			string connectionString = cih.ConnectionString;
			// Example: a connection string containing Initial Catalog=Sales returns Sales.
			SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder( connectionString );
			return csb.InitialCatalog;
		}

		public static string GetLocalSchemaTableName( this ForeignKey fk )
		{
			// Example: a LocalSchema of dbo and a LocalTable of Orders give dbo.Orders.
			return string.Format( "{0}.{1}", fk.LocalSchema, fk.LocalTable );
		}

		public static string GetForeignSchemaTableName( this ForeignKey fk )
		{
			return string.Format( "{0}.{1}", fk.ForeignSchema, fk.ForeignTable );
		}
	}
}
