/*
 * Reads SQL Server schema details for a list of table names into DbTable objects, and also runs
 * SQL text directly. One SqlConnection is opened lazily by DbConnect and shared by every query
 * method until DbDisconnect or Dispose closes it. For each table, GetDatabaseInformation loads the
 * columns first, then marks foreign keys, lists indexes and reads column defaults; the later steps
 * only update columns that already exist. Failures inside the per-table lookups are added to the
 * table's ErrorMessages rather than thrown, while failures in connecting, ExecuteSQL and
 * ExecuteNonQuery reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace UtilityLibrary
{
    public class SqlDatabaseInterogator : IDisposable
    {
        /// <summary>
        /// Raised after each table is processed with the zero-based step, the total count of names
        /// and a status text, so for three names it reports 0, 1 and 2 of 3.
        /// </summary>
        public event SqlDatabaseInterogatorProgressDelegate _progressEvent;
        /// <summary>
        /// Null until DbConnect opens it and again after DbDisconnect; all queries run on this one
        /// connection.
        /// </summary>
        SqlConnection _dbConnection;
        string _connectionString;

        public SqlDatabaseInterogator(string connectionString)
        {
            _connectionString = connectionString;
        }

        /// <summary>
        /// Returns false only for an empty or null connection string; otherwise it opens a
        /// connection once and reuses it on later calls, returning true.
        /// </summary>
        public bool DbConnect()
        {
            if (string.IsNullOrEmpty(_connectionString))
                return false;
            if (_dbConnection == null)
            {
                SqlConnection connection = new SqlConnection(_connectionString);
                try
                {
                    connection.Open();
                }
                catch
                {
                    // On a failed Open the new connection is released and the exception rethrown,
                    // leaving the field null so a later call tries again.
                    connection.Dispose();
                    throw;
                }
                // Assigned only after Open succeeds, so the field never holds an unopened
                // connection.
                _dbConnection = connection;
            }
            return _dbConnection == null ? false : true;
        }

        public void DbDisconnect()
        {
            if (_dbConnection != null)
            {
                _dbConnection.Close();
                // Clearing the field lets the next DbConnect open a fresh connection.
                _dbConnection = null;
            }
        }

        /// <summary>
        /// Column info must be read before the key and default-value steps, because those only
        /// change columns already created; an empty list returns an empty result without raising
        /// the event.
        /// </summary>
        public IList<DbTable> GetDatabaseInformation(IList<string> tableNames)
        {
            DbConnect();

            IList<DbTable> dbTables = new List<DbTable>();
            int stepCount = 0;
            foreach (string tblName in tableNames)
            {
                DbTable tbl = new DbTable(tblName);
                GetDatabaseTableFieldInfo(tbl);
                GetDatbaseTableForeignKeyInfo(tbl);
                GetDatabaseTableIndexInfo(tbl);
                GetDatabaseTableFieldsDefaultValueInfo(tbl);
                dbTables.Add(tbl);
                if (_progressEvent != null)
                       _progressEvent(stepCount, tableNames.Count(), "Discovering database table attributes...");
                stepCount++;
            }
                       
            return dbTables;
        }

        /// <summary>
        /// Joins the foreign key rows to the table and column names on both sides, but only the
        /// local column name is used; a returned name with no matching loaded column is ignored.
        /// </summary>
        public DbTable GetDatbaseTableForeignKeyInfo(DbTable dbTable)
        {

            string sql = "SELECT " +
                "o1.name as Local_Table_Name, " +
                "c1.name as Local_Column_Name, " +
                "o2.name as Referenced_Table_Name, " +
                "c2.name as Referenced_Column_Name " +
                "FROM " +
                "sysforeignkeys fk " +
                "INNER JOIN sysobjects o1 on fk.fkeyid = o1.id " +
                "INNER JOIN sysobjects o2 on fk.rkeyid = o2.id " +
                "INNER JOIN syscolumns c1 on c1.id = o1.id and c1.colid = fk.fkey " +
                "INNER JOIN syscolumns c2 on c2.id = o2.id and c2.colid = fk.rkey " +
                "inner join sysobjects s on fk.constid = s.id " +
                "WHERE " +
                "o1.name = @tableName " +
                "ORDER BY " +
                "Local_Table_Name";

            try
            {

                DbConnect();
                using (SqlCommand cmd = new SqlCommand(sql, _dbConnection))
                {
                    // A null table name is sent as an empty string, which matches no table and
                    // yields no rows.
                    cmd.Parameters.AddWithValue("@tableName", dbTable.TableName ?? string.Empty);
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string localColumnName = (string)reader["Local_Column_Name"];
                            DbTableColumnInfo colInfo = dbTable.Columns.Where(c => c.ColumnName == localColumnName).FirstOrDefault();
                            if (colInfo != null)
                                colInfo.IsForeignKey = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                dbTable.ErrorMessages.Add(ex.Message);
            }
            return dbTable;
        }

        public DbTable GetDatabaseTableFieldInfo(DbTable dbTable)
        {
            try
            {
                DbConnect();
                // QuoteIdentifier wraps the name in brackets so names with spaces or keywords
                // work; KeyInfo makes the reader report key and base-column metadata.
                using (SqlCommand cmd = new SqlCommand("Select Top 1 * from " + new SqlCommandBuilder().QuoteIdentifier(dbTable.TableName), _dbConnection))
                {
                    using (SqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.KeyInfo))
                    {
                        // The schema table has one row per result column, and its columns are
                        // attributes such as ColumnName, DataType and AllowDBNull.
                        DataTable dt = rdr.GetSchemaTable();
                        // LOOP OVER THE ROWS
                        foreach (DataRow drow in dt.Rows)
                        {
                            DbTableColumnInfo tblInfo = dbTable.CreateColumn();

                            int i = 0;
                            foreach (DataColumn c in dt.Columns)
                            {

                                // Each schema attribute is copied into the property of the same
                                // name on the column object, and attributes without such a
                                // property are skipped; i keeps ItemArray aligned with the order
                                // of dt.Columns.
                                var p = tblInfo.GetType().GetProperty(c.ColumnName);
                                if (p != null)
                                    p.SetValue(tblInfo, drow.ItemArray[i], null);
                                i++;

                            }

                        }
                    } // reader
                }// comnd
            } // try
            catch (Exception ex)
            {
                dbTable.ErrorMessages.Add(ex.Message);
            }
            return dbTable;

        }

        public DbTable GetDatabaseTableIndexInfo(DbTable dbTable)
        {
            try
            {
                DbConnect();
                // Restrictions are catalog, schema and table, where null leaves that part
                // unrestricted; an index over two columns can yield two rows with the same
                // index_name, each passed to AddIndex.
                using (DataTable dt = _dbConnection.GetSchema("Indexes", new[] {null,null, dbTable.TableName}))
                {
                    foreach (DataRow row in dt.Rows)
                    {


                        int i = 0;
                        foreach (DataColumn column in dt.Columns)
                        {
                            object cellValue = row.ItemArray[i++];
                            if (column.ColumnName == "index_name")
                                dbTable.AddIndex(cellValue.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                dbTable.ErrorMessages.Add(ex.Message);
            }
            return dbTable;
        }

        /// <summary>
        /// Issues one Columns schema query per loaded column, using the connection opened by
        /// earlier steps; an error on one column is recorded and the loop moves on to the next.
        /// </summary>
        public DbTable GetDatabaseTableFieldsDefaultValueInfo(DbTable dbTable)
        {
            foreach(DbTableColumnInfo colInfo in dbTable.Columns)
            {
                try
                {
                    // {TABLE_CATALOG, TABLE_SCHEMA, TABLE_NAME, COLUMN_NAME}
                    using (DataTable dt = _dbConnection.GetSchema("Columns", new[] { null, null, dbTable.TableName, colInfo.ColumnName }))
                    {
                        foreach (DataRow row in dt.Rows)
                        {
                           

                            int i = 0;
                            foreach (object column in dt.Columns)
                            {
                                if (((DataColumn)column).ColumnName == "COLUMN_DEFAULT")
                                {
                                    // Stored as returned, which may be DBNull when the column has
                                    // no default.
                                    colInfo.DefaultValue = row.ItemArray[i];
                                    break;
                                }
                                i++;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    dbTable.ErrorMessages.Add(ex.Message);
                }
            }
            // Set even when some columns failed or there were no columns, so it marks that the
            // lookup ran, not that every default was found.
            dbTable.ResolvedDefaultValues = true;
            return dbTable;
        }

        /// <summary>
        /// Runs the text as given and fills one DataTable per result set; errors are not caught
        /// here.
        /// </summary>
        public DataSet ExecuteSQL(string sql)
        {
            DbConnect();
            DataSet ds = new DataSet();
            // Create a Data Adapter
            using (SqlDataAdapter da = new SqlDataAdapter())
            {
                using (da.SelectCommand = new SqlCommand(sql, _dbConnection))
                {
                    da.Fill(ds);
                }
            }
            return ds;
        }

        public void ExecuteNonQuery(string sql)
        {
            DbConnect();

            // The affected row count is discarded, and exceptions reach the caller.
            SqlCommand command = new SqlCommand(sql, _dbConnection);
            command.ExecuteNonQuery();
        }

        #region IDisposable Members

        bool disposed = false;

        /// <summary>
        /// Closes the shared connection through DbDisconnect.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Take yourself off the Finalization queue
            // to prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        // Dispose(bool disposing) executes in two distinct scenarios.
        // If disposing equals true, the method has been called directly
        // or indirectly by a user's code. Managed and unmanaged resources
        // can be disposed.
        // If disposing equals false, the method has been called by the
        // runtime from inside the finalizer and you should not reference
        // other objects. Only unmanaged resources can be disposed.
        public virtual void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!disposed)
            {
                // If disposing equals true, dispose all managed
                // and unmanaged resources.
                if (disposing)
                {
                    // Dispose managed resources.
                    DbDisconnect();
                }
            }
            // Set after the check so repeated calls find it true and close nothing further.
            disposed = true;
        }
        #endregion



     
    } // class
}// namespace
