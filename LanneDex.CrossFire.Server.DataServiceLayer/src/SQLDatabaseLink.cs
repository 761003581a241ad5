/*
 * Records, per process, which SQL Server databases share a link GUID with the core database, using
 * a DatabaseLink table in each database. ValidateDatabaseLink creates the table when it is
 * missing, or reads its stored GUID. The core database's GUID becomes the reference, and other
 * databases must match it to pass. Names that pass are cached so later checks skip the server.
 * UpdateDatabaseLink overwrites a database's table with a GUID generated once per process. Because
 * the reference is set only when the core database is validated, the order of calls affects the
 * results.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Data.Common;
using System.Diagnostics;
using System.Globalization;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    /// <summary>
    /// Provides mechanism to help with the DatabaseLink
    /// </summary>
    static internal class SQLDatabaseLink
    {
        /// <summary>
        /// Reference GUID that the other databases are compared against; only validation of the
        /// core database assigns it.
        /// </summary>
        private static Guid ExistingLinkGuid = Guid.Empty;
        /// <summary>
        /// Generated once per process and written by UpdateDatabaseLink.
        /// </summary>
        private static Guid NewLinkGuid = Guid.NewGuid();

        /// <summary>
        /// Upper-cased catalog names that passed validation; a hit returns true without contacting
        /// the server.
        /// </summary>
        private static List<string> _databaseLinks = new List<string>();

        internal static bool ValidateDatabaseLink(string connectionString)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(connectionString);
            // Invariant upper-casing makes cache hits case-insensitive, e.g. "sales" and "SALES"
            // share one entry.
            string databaseName = builder.InitialCatalog.ToUpper(CultureInfo.InvariantCulture);

            if (_databaseLinks.Contains(databaseName))
            {
                return true;
            }

            DbProviderFactory factory = DbProviderFactories.GetFactory("System.Data.SqlClient");
            DbConnection classConnection = null;
            try
            {
                classConnection = factory.CreateConnection();
                classConnection.ConnectionString = builder.ConnectionString;
                classConnection.Open();

                DbDataAdapter dataAdapter = factory.CreateDataAdapter();
                dataAdapter.SelectCommand = factory.CreateCommand();
                // object_id yields NULL when the table is absent, which selects the create branch.
                dataAdapter.SelectCommand.CommandText = string.Format("select object_id('[{0}]..DatabaseLink')", QuoteName(databaseName).Replace("'", "''"));
                dataAdapter.SelectCommand.Connection = classConnection;

                object tableExists = dataAdapter.SelectCommand.ExecuteScalar();
                if (tableExists.Equals(DBNull.Value))
                {
                    // The name is unqualified, so the table is created in the connection's own
                    // catalog; a newly created table counts as valid.
                    dataAdapter.SelectCommand.CommandText = string.Format("create table \"DatabaseLink\"( \"LinkGuid\" uniqueidentifier not null)", databaseName);
                    dataAdapter.SelectCommand.ExecuteNonQuery();
                    _databaseLinks.Add(databaseName);
                }
                else
                {
                    dataAdapter.SelectCommand.CommandText = string.Format("select LinkGuid from [{0}]..DatabaseLink", QuoteName(databaseName));
                    Object data = dataAdapter.SelectCommand.ExecuteScalar();
                    Guid linkGuid = Guid.Empty;

                    // An empty table or a NULL value leaves the default GUID.
                    if (data != null && data != DBNull.Value)
                    {
                        linkGuid = (Guid)data;
                    }

                    // For the core database the stored GUID is recorded rather than checked.
                    if (string.Compare(databaseName, "TORLEVOCore", true) == 0)
                    {
                        ExistingLinkGuid = linkGuid;
                    }
                    else if (!linkGuid.Equals(ExistingLinkGuid))
                    {
                        // A mismatch is not cached, so a later call checks the server again.
                        return false;
                    }

                    _databaseLinks.Add(databaseName);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(string.Format("Error connecting to the database to validate DatabaseLink values: \nError: {0}", e.Message));
                throw e;
            }
            finally
            {
                if (classConnection != null)
                {
                    classConnection.Close();
                    classConnection.Dispose();
                }
            }

            return true;
        }

        internal static bool UpdateDatabaseLink(string connectionString, DbConnection connectionToUse)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(connectionString);
            string databaseName = builder.InitialCatalog.ToUpper(CultureInfo.InvariantCulture);

            DbProviderFactory factory = DbProviderFactories.GetFactory("System.Data.SqlClient");

            try
            {
                DbDataAdapter dataAdapter = factory.CreateDataAdapter();
                dataAdapter.InsertCommand = factory.CreateCommand();
                // Delete followed by insert leaves exactly one row holding this process's GUID;
                // the caller's connection is used and is neither opened nor closed here.
                dataAdapter.InsertCommand.CommandText = string.Format("Delete [{0}]..DatabaseLink; Insert into [{0}]..DatabaseLink values ('{1}')", QuoteName(databaseName), NewLinkGuid);
                dataAdapter.InsertCommand.Connection = connectionToUse;

                dataAdapter.InsertCommand.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                Trace.WriteLine(string.Format("Error writing updated DatabaseLink values: \nError: {0}", e.Message));
                // Failures are traced and reported as false rather than thrown.
                return false;
            }

            return true;
        }

        private static string QuoteName(string name)
        {
            // Doubling "]" lets the name sit inside brackets, e.g. "A]B" becomes "A]]B".
            return name.Replace("]", "]]");
        }

    }
}
