/*
 * Answers questions about an ODBC data source: which DSNs the local machine registers and their
 * authentication settings, which tables, views, columns, indexes and Oracle synonyms a source has,
 * and sample or preview rows. Each interface method that queries the source opens a connection
 * through OpenConnection inside a using block and hands it to a private overload, so the
 * connection is closed when the call returns. Errors pass through OnException, which always
 * rethrows them as DataServiceException, except in synonym listing, which only traces them. Result
 * tables are built by CreateDataTableFromReader and filled by ReadDataTable; the static helpers
 * map type names to OdbcType and wrap table and column names in a prefix and suffix.
 */
#region Using Directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Diagnostics;
using System.Xml.XPath;
using Microsoft.Win32;
using LanneDex.CrossFire.Common.DataServiceLayer;

#endregion // Using Directives

namespace LanneDex.CrossFire.Common.Objects.OdbcImportConfig
{
    /// <summary>
    /// This class has methods to read the information about the DSN and its tables
    /// </summary>
    public class ODBCParseSchema : IODBCInformationService
    {
        
        // Trace switch for this class.
        static TraceSwitch _trace = new TraceSwitch("Import ODBC Service",
                                                    "ODBC Schema Parsing Functionality.");
        /// <summary>
        /// Constructor for ODBCParseSchema.cs class object. 
        /// </summary>
        public ODBCParseSchema()
        {
        }

        //check connection : Checking if the connection is established to the datasource or not by passing the connection configuration object.
        // if it returns true, it means connection has been established,otherwise not.
        bool IODBCInformationService.CheckConnection(ConnectionConfiguration connectConf, int timeout)
        {
            // OpenConnection either returns an opened connection or throws a DataServiceException,
            // so a failed check surfaces as that exception rather than as false; the using block
            // closes the connection again.
            using (OdbcConnection conn = OpenConnection(connectConf))
            {
                return conn.State == ConnectionState.Open;
            }
        }

        //gets the external table :  This method will return the list of table which user has defined.
        DataTable IODBCInformationService.GetExternalTables(ConnectionConfiguration connectConf)
        {
            // The returned DataTable is a detached in-memory copy, so it stays usable after the
            // using block disposes the connection.
            using (OdbcConnection conn = OpenConnection(connectConf))
            {
                return GetExternalTables(conn);
            }
        }

        //GetExternalTables : Gives all the available tables from the data sorce for a valid Odbc connection.
        private DataTable GetExternalTables(OdbcConnection odbcConn)
        {
            DataTable dtSchema = new DataTable();

            try
            {
                // Because OnException always throws, the empty table created above is never the
                // result; callers get either the provider's Tables schema or a
                // DataServiceException.
                dtSchema = odbcConn.GetSchema("Tables");
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
                OnException(e);
            }
            return dtSchema;
        }

        // get the views in the associated datasource
        DataTable IODBCInformationService.GetExternalViews(ConnectionConfiguration connectConf)
        {
            using (OdbcConnection conn = OpenConnection(connectConf))
            {
                return GetExternalViews(conn);
            }
        }

        private DataTable GetExternalViews(OdbcConnection odbcConn)
        {
            DataTable dtSchema = new DataTable();

            try
            {
                // Same pattern as the tables query, using the Views schema collection.
                dtSchema = odbcConn.GetSchema("Views");
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
                OnException(e);
            }
            return dtSchema;
        }

        // get the synonyms in the associated data source...
        IList<string> IODBCInformationService.GetExternalSynonyms(ConnectionConfiguration connectConf)
        {
            using (OdbcConnection conn = OpenConnection(connectConf))
            {
                return GetExternalSynonyms(conn);
            }
        }

        private IList<string> GetExternalSynonyms(OdbcConnection odbcConn)
        {
            // Right now synonyms work for oracle only ...
            if (ODBCParseSchema.IsOracleDatabase(odbcConn) == false)
            {
                // Non-Oracle sources give null rather than an empty list, and the query below is
                // not attempted.
                if (_trace.TraceInfo)
                {
                    Trace.WriteLine(String.Format("Synonyms are not a supported feature of this database: {0}",
                        odbcConn.DataSource));
                }
                return null;
            }

            IList<string> synonyms = new List<string>();

            try
            {
                // This will get all the synonyms 
                OdbcCommand cmd = odbcConn.CreateCommand();
                // Each row of Oracle's all_synonyms view becomes "TABLE_OWNER.SYNONYM_NAME", so
                // owner HR and synonym EMP give "HR.EMP".
                cmd.CommandText = "select * from all_synonyms";
                OdbcDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    synonyms.Add(String.Format("{0}.{1}", (string) reader["TABLE_OWNER"], (string) reader["SYNONYM_NAME"]));
                }
                reader.Close();
            }
            catch (OdbcException e)
            {
                // Unlike the other methods here, failures are only traced and not rethrown, so the
                // list returned holds whatever rows were read before the error, possibly none.
                if (_trace.TraceError)
                {
                    Trace.WriteLine(e.Message);
                }
            }
            catch (InvalidOperationException e)
            {
                if (_trace.TraceError)
                {
                    Trace.WriteLine(e.Message);
                }
            }
            catch (Exception e)
            {
                if (_trace.TraceError)
                {
                    Trace.WriteLine(e.Message);
                }
            }

            return synonyms;
        }

        // Gets all fields of the selected table
        DataTable IODBCInformationService.GetExternalFields(ConnectionConfiguration connectConf)
        {
            using (OdbcConnection conn = OpenConnection(connectConf))
            {
                // connectConf.TableName may carry an owner before a dot, which the private
                // overload splits off.
                return GetExternalFields(conn, connectConf.TableName);
            }
        }

        private DataTable GetExternalFields(OdbcConnection odbcConn, string tableName)
        {
            DataTable dtSchema = new DataTable();

            try
            {
                string owner = null;

                // Splits at the first dot only when it isn't the first character: "HR.Employees"
                // gives owner "HR" and table "Employees", while ".Employees" or "Employees" keep
                // the whole name and a null owner.
                int ownerEnd = tableName.IndexOf(".");
                if (ownerEnd > 0)
                {
                    owner = tableName.Substring(0, ownerEnd);
                    tableName = tableName.Substring(ownerEnd + 1);
                }


                // The restriction array follows the ODBC Columns order of catalog, owner, table
                // and column; an empty database name is sent as a null catalog so that position
                // doesn't filter.
                if (String.IsNullOrEmpty(odbcConn.Database.ToString()))
                {
                    dtSchema = odbcConn.GetSchema("Columns",
                                                  new string[] {null, owner, tableName, null}
                                                  );
                }
                else
                {

                    dtSchema = odbcConn.GetSchema("Columns",
                                                  new string[] {odbcConn.Database, owner, tableName, null}
                                                  );
                }

                if(dtSchema != null && dtSchema.Rows.Count > 0)
                {
                    // Sorting is set on DefaultView only, so Rows keep the provider's order;
                    // consumers must read through the view to see columns by name.
                    dtSchema.DefaultView.Sort = "Column_Name asc";
                }

                if (dtSchema != null && dtSchema.Columns.Count != 0)
                {
                    // Removal is by position, so the provider's Columns schema must have that
                    // column at index 11; a table with fewer columns throws here and ends in
                    // OnException.
                    dtSchema.Columns.RemoveAt(11);//to remove COLUMN_DEFAULT column Chinese chars are no supported
                }
            }
            catch (Exception e)
            {
                if (_trace.TraceError)
                {
                    Trace.WriteLine(e.Message);
                }
                OnException(e);
            }

            return dtSchema;
        }

        // Gets the index details defined for a table
        DataTable IODBCInformationService.GetIndexes(ConnectionConfiguration connectConf)
        {

            using (OdbcConnection conn = OpenConnection(connectConf))
            {
                return GetIndexes(conn, connectConf.TableName);
            }
        }

        private DataTable GetIndexes(OdbcConnection odbcConn, string tableName)
        {
            DataTable dtSchema = new DataTable();

            try
            {
                string owner = null;
                // Same owner split as GetExternalFields.
                int ownerEnd = tableName.IndexOf(".");
                if (ownerEnd > 0)
                {
                    owner = tableName.Substring(0, ownerEnd);
                    tableName = tableName.Substring(ownerEnd + 1);
                }
                
                string dbName = null;
                // A null or empty database name becomes a null catalog restriction, and the fourth
                // restriction is left null so it doesn't filter.
                if (!String.IsNullOrEmpty(odbcConn.Database))
                {
                    dbName = odbcConn.Database;
                }

                dtSchema = odbcConn.GetSchema("Indexes",
                                              new string[] {dbName, owner, tableName, null}
                                              );
            }
            catch (Exception e)
            {
                if (_trace.TraceError)
                {
                    Trace.WriteLine(e.Message);
                }
                OnException(e);
            }

            return dtSchema;
        }


        //gets the first ten rows of the table for the editor for the view purpose
        DataTable IODBCInformationService.GetSampleData(ConnectionConfiguration connectConf)
        {
            using (OdbcConnection conn = OpenConnection(connectConf))
            {
                // Passes the raw table name because GetSampleData applies prefix and suffix
                // itself, while the alias table name and column aliases only rename the result.
                return GetSampleData(conn, connectConf.TableName, connectConf.AliasTableName, connectConf.Prefix, 
                    connectConf.Suffix, connectConf.ColumnNames);
            }
        }

        private DataTable GetSampleData(OdbcConnection odbcConn, string tableName, string aliasTableName, string prefix, string suffix, Dictionary<string,AliasColumns> columnInfo)
        {
            DataTable dtSchema = null;
            try
            {
              
                OdbcCommand cmd = odbcConn.CreateCommand();

                // The adjusted name is used for the query and, when no alias is set, as the result
                // table's name too.
                tableName = AdjustTableName(tableName, prefix, suffix);

                cmd.CommandText = "Select * from " + tableName;

                using (OdbcDataReader reader = cmd.ExecuteReader())
                {
                    dtSchema = CreateDataTableFromReader(
                        String.IsNullOrEmpty(aliasTableName) ? tableName : aliasTableName, 
                        reader, columnInfo);

                    // Columns come from the reader schema before any row is read, so even an empty
                    // source table yields the full column set.
                    ReadDataTable(dtSchema, reader, 10);
                }

                if (dtSchema.Rows.Count == 0)
                {
                    // An empty result still yields one row, which the loop below fills, so Rows[0]
                    // exists from here on.
                    dtSchema.Rows.Add(); // Add a dummy blank row
                }

                // Data reader will read only if there is data ( obviously )
                // We have to create dummy data rows if there is no data in the 
                // dataset.
                byte[] buff = new byte[43];
                // Only Rows[0] is filled, and only cells whose ToString is empty, which covers
                // DBNull and empty strings; the other rows are left as read. A new Random per call
                // gives different placeholders each time.
                Random r = new Random();

                for (int i = 0; i < dtSchema.Columns.Count; i++)
                {
                    if (string.IsNullOrEmpty(dtSchema.Rows[0][i].ToString()) == true)
                    {
                        switch (dtSchema.Columns[i].DataType.FullName)
                        {
                            case "System.Int16":
                                dtSchema.Rows[0][i] = r.Next(500);
                                break;

                            case "System.Int32":
                                dtSchema.Rows[0][i] = r.Next(500);
                                break;

                            case "System.Int64":
                                dtSchema.Rows[0][i] = r.Next(500);
                                break;

                            case "System.String":
                                // String placeholders join two random numbers below 500 with the
                                // column name, for example 123_Name_45.
                                dtSchema.Rows[0][i] = r.Next(500) + "_" + dtSchema.Columns[i].ColumnName + "_" + r.Next(500);
                                break;

                            case "System.Boolean":
                                dtSchema.Rows[0][i] = true;
                                break;

                            case "System.DateTime":
                                // The date placeholder is the local current time, so it changes on
                                // each call.
                                dtSchema.Rows[0][i] = DateTime.Now;
                                break;

                            case "System.Byte[]":
                                // Every binary cell gets the same zero-filled array instance.
                                dtSchema.Rows[0][i] = buff;
                                break;

                            case "System.Double":
                                dtSchema.Rows[0][i] = r.NextDouble();
                                break;

                            case "System.Single":
                                dtSchema.Rows[0][i] = r.NextDouble();
                                break;

                            case "System.Decimal":
                                // Decimal columns get a random non-negative Int32 rather than a
                                // fractional value.
                                dtSchema.Rows[0][i] = r.Next();
                                break;

                            case "System.Byte":
                                dtSchema.Rows[0][i] = 0;
                                break;

                            case "System.Guid":
                                // The same fixed GUID string is stored for every Guid column.
                                dtSchema.Rows[0][i] = "10101010-1010-0101-1010-101010101010";
                                break;

                            // Columns of any other type stay blank.
                            default:
                                // Do nothing ...
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                if (_trace.TraceError)
                {
                    Trace.WriteLine(e.Message, "IODBCInformationService.GetSampleData() error");
                }

                // dtSchema can still be null here if the reader failed, but OnException throws, so
                // that null is never returned.
                OnException(e);
            }

            return dtSchema;
        }

        //gets the DSNs on the local machine
        SortedList IODBCInformationService.GetServerDSNs()
        {
            // SortedList keeps DSN names sorted by key, each with the value 1; a missing key at
            // any level of Software\ODBC\ODBC.INI\ODBC Data Sources under LocalMachine yields an
            // empty list, and DSNs registered under the current user are not read.
            SortedList serverDSNs = new SortedList();
            RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("Software");

            if (null != registryKey)
            {
                registryKey = registryKey.OpenSubKey("ODBC");
                if (null != registryKey)
                {
                    registryKey = registryKey.OpenSubKey("ODBC.INI");
                    if (null != registryKey)
                    {
                        registryKey = registryKey.OpenSubKey("ODBC Data Sources");

                        if (null != registryKey)
                        {
                            foreach (string valueName in registryKey.GetValueNames())
                            {
                                // Only value names are used as DSN names; the registry values
                                // themselves are ignored.
                                serverDSNs.Add(valueName, 1);
                            }
                        }
                    }
                }
            }

            return serverDSNs;
        }
        
        //gets the table data:
        //          Gets the rows in a table or view based on the specified 
        //          connection properties
        DataTable IODBCInformationService.GetPreviewData(ConnectionConfiguration connectConf)
        {
            using (OdbcConnection conn = OpenConnection(connectConf))
            {
                // Prefix and suffix are applied here, and the same adjusted name also names the
                // result table.
                return GetPreviewData(conn,
                                      AdjustTableName(connectConf.TableName, connectConf.Prefix, connectConf.Suffix),
                                      connectConf.Query, connectConf.NoOfRecordsToImport);
            }
        }

        private DataTable GetPreviewData(OdbcConnection odbcConn, string tableName, string filterExpression, long maxRecordCount)
        {
            DataTable dataTable = new DataTable();
            // Declared outside try so the finally block can roll it back.
            OdbcTransaction trans = null;

            try
            {
                // A connection that isn't open leaves the empty table as the result without any
                // query.
                if (odbcConn != null &&
                    odbcConn.State == ConnectionState.Open)
                {
                    OdbcCommand cmd = odbcConn.CreateCommand();
                

                    //  New TRNSACTION Level!!!
                    trans = odbcConn.BeginTransaction();
                    // The read runs inside a transaction that is never committed; the finally
                    // block rolls it back.
                    cmd.Transaction = trans;

                    string resultFilterExpression = "select * from " + tableName;
                    if (!String.IsNullOrEmpty(filterExpression))
                    {
                        // filterExpression is appended as SQL text after " where ", so table Users
                        // with "Active = 1" gives "select * from Users where Active = 1".
                        resultFilterExpression = resultFilterExpression + " where " + filterExpression;
                    }

                    cmd.CommandText = resultFilterExpression;
                    
                    // CloseConnection makes disposing the reader close the connection as well,
                    // before the outer using disposes it.
                    using (OdbcDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {           
                        dataTable = CreateDataTableFromReader(tableName, reader, null);

                        // maxRecordCount caps the rows read; zero or a negative count reads none.
                        ReadDataTable(dataTable, reader, maxRecordCount);
                    }
                }
                
            }
            catch (Exception except)
            {
                OnException(except);
            }
            finally
            {
                // Rollback runs only while the transaction still reports a connection.
                if (trans != null &&
                    trans.Connection != null)
                {
                    //  Rollback if there are uncommited transactions
                    trans.Rollback();
                }
            }            
            return dataTable;
        }

        string[] IODBCInformationService.GetDSNAuthentication(string DSNName)
        {
            // Returns a two-element array, [0] the Trusted_Connection value and [1] the Driver
            // value, defaulting to the DSN_IsTrustedConnection_No resource text and an empty
            // string when the DSN key is missing.
            string[] DSNAuthentication = new string[]{Common.Objects.Properties.Resources.DSN_IsTrustedConnection_No, string.Empty};
            RegistryKey objLocKey = Registry.LocalMachine.OpenSubKey("Software");
            if (objLocKey != null)
            {
                objLocKey = objLocKey.OpenSubKey("ODBC");
                if (objLocKey != null)
                {
                    objLocKey = objLocKey.OpenSubKey("ODBC.INI");
                    if (objLocKey != null)
                    {
                        objLocKey = objLocKey.OpenSubKey(DSNName);
                        if (objLocKey != null)
                        {
                            // Once the DSN key exists, a missing value becomes an empty string,
                            // replacing the defaults set above.
                            DSNAuthentication[0] = (objLocKey.GetValue("Trusted_Connection", string.Empty).ToString());
                            DSNAuthentication[1] = (objLocKey.GetValue("Driver", string.Empty).ToString());
                        }
                    }
                }
            }
            return DSNAuthentication;
        }

        /// <summary>
        /// Gets the odbctype for a type name.
        /// </summary>
        //get the odbcdatatypes
        public static OdbcType GetOdbcTypes(string dtype)
        {
            // Matching is by substring in this order, so earlier checks win; the "int",
            // "datetime", "varchar" and "binary" checks skip "smallint", "tinyint",
            // "smalldatetime", "nvarchar" and "varbinary" so those reach their own checks.
            if (dtype.ToLower().Contains("Bigint".ToLower()) || dtype.ToLower().Contains("Int64".ToLower()))
            {
                // For example "bigint" and "System.Int64" give BigInt, "nvarchar(50)" gives
                // NVarChar, and "smalldatetime" skips the datetime check to give SmallDateTime.
                return OdbcType.BigInt;
            }

            if (dtype.ToLower().Contains("bit".ToLower()))
            {
                return OdbcType.Bit;
            }

            if (dtype.ToLower().Contains("datetime".ToLower()) && !dtype.ToLower().Contains("smalldatetime"))
            {
                return OdbcType.DateTime;
            }

            if (dtype.ToLower().Contains("decimal".ToLower()))
            {
                return OdbcType.Decimal;
            }

            if (dtype.ToLower().Contains("float".ToLower()))
            {
                return OdbcType.Double;
            }

            if (dtype.ToLower().Contains("image".ToLower()))
            {
                return OdbcType.Image;
            }

            if (dtype.ToLower().Contains("int".ToLower()) && !dtype.ToLower().Contains("smallint") && !dtype.ToLower().Contains("tinyint"))
            {
                // Any name holding "int" lands here, so "Int32" and "System.Int16" both map to
                // Int; "uniqueidentifier" doesn't contain "int" and reaches its own check.
                return OdbcType.Int;
            }

            if (dtype.ToLower().Contains("ntext".ToLower()))
            {
                return OdbcType.NText;
            }

            if (dtype.ToLower().Contains("real".ToLower()))
            {
                return OdbcType.Real;
            }

            if (dtype.ToLower().Contains("smallint".ToLower()))
            {
                return OdbcType.SmallInt;
            }

            if (dtype.ToLower().Contains("tinyint".ToLower()))
            {
                return OdbcType.TinyInt;
            }

            if (dtype.ToLower().Contains("text".ToLower()))
            {
                return OdbcType.Text;
            }

            if (dtype.ToLower().Contains("timestamp".ToLower()))
            {
                return OdbcType.Timestamp;
            }

            if (dtype.ToLower().Contains("binary".ToLower()) && !dtype.ToLower().Contains("varbinary"))
            {
                return OdbcType.Binary;
            }

            if (dtype.ToLower().Contains("uniqueidentifier".ToLower()))
            {
                return OdbcType.UniqueIdentifier;
            }

            if (dtype.ToLower().Contains("varbinary".ToLower()))
            {
                return OdbcType.VarBinary;
            }

            if (dtype.ToLower().Contains("varchar".ToLower()) && !dtype.ToLower().Contains("nvarchar"))
            {
                return OdbcType.VarChar;
            }

            if (dtype.ToLower().Contains("nvarchar".ToLower()))
            {
                return OdbcType.NVarChar;
            }

            if (dtype.ToLower().Contains("smalldatetime".ToLower()))
            {
                return OdbcType.SmallDateTime;
            }

            if (dtype.ToLower().Contains("Char".ToLower()))
            {
                // With no separate nchar case, "nchar" and "char(10)" both map to Char.
                return OdbcType.Char;
            }

            if (dtype.ToLower().Contains("counter".ToLower()))
            {
                return OdbcType.Int;
            }

            if (dtype.ToLower().Contains("currency".ToLower()))
            {
                return OdbcType.Decimal;
            }

            if (dtype.ToLower().Contains("double".ToLower()))
            {
                return OdbcType.Double;
            }

            if (dtype.ToLower().Contains("numeric".ToLower()))
            {
                return OdbcType.Decimal;
            }

            // The input is lower-cased and compared against "string", so "System.String" maps to
            // NVarChar.
            if (dtype.ToLower().Contains("string"))
            {
                return OdbcType.NVarChar;
            }

            // Debug.Assert only fires in debug builds; release builds return Int for an unknown
            // name such as "System.Boolean" or "System.Guid".
            System.Diagnostics.Debug.Assert(false, "Unknown type: " + dtype + ". Using default value.`");
            return OdbcType.Int;
        }

        /// <summary>
        /// Wraps the table name, and the owner separately when there is one, only when name, prefix
        /// and suffix are all non-empty; prefix and suffix are trimmed. For example "dbo.Users"
        /// with "[" and "]" gives "[dbo].[Users]"; only the first dot splits, so "a.b.c" gives
        /// "[a].[b.c]"; with only a prefix the name is returned unchanged.
        /// </summary>
        public static string AdjustTableName(string tableName, string prefix, string suffix)
        {
            //  Adjust table name with prefix and sufix
            if (!String.IsNullOrEmpty(tableName) &&
                !String.IsNullOrEmpty(prefix) && 
                !String.IsNullOrEmpty(suffix))
            {
                string prefixAdjusted = prefix.Trim();
                string suffixAdjusted = suffix.Trim();

                int ownerEnd = tableName.IndexOf(".");
                if (ownerEnd != -1)
                {
                    String owner = tableName.Substring(0, ownerEnd);
                    String tName = tableName.Substring(ownerEnd+1, tableName.Length - (ownerEnd+1));
                    tableName = String.Format("{0}{1}{2}.{3}{4}{5}",
                        prefixAdjusted, 
                        owner,
                        suffixAdjusted,
                        prefixAdjusted,
                        tName,
                        suffixAdjusted);
                }
                else
                {
                    tableName = String.Format("{0}{1}{2}",
                        prefixAdjusted,
                        tableName,
                        suffixAdjusted);
                }
            }
            return tableName;
        }

        /// <summary>
        /// Unlike AdjustTableName, prefix and suffix apply independently and are not trimmed:
        /// "Name" with "[" and a null suffix gives "[Name"; a null or empty column name is returned
        /// as it is.
        /// </summary>
        public static string AdjustColumnName(string columnName, string prefix, string suffix)
        {
            String newColumnName = columnName;
            //  Adjust column name with prefix and sufix
            if (!String.IsNullOrEmpty(columnName))
            {
                if (!String.IsNullOrEmpty(prefix))
                {
                    newColumnName = prefix + columnName;
                }
                if (!String.IsNullOrEmpty(suffix))
                {
                    newColumnName += suffix;
                }
            }
            return newColumnName;
        }

        /// <summary>
        /// Opens an ODBC connection for the connection configuration.
        /// </summary>
        /// <param name="connectConf"></param>
        /// <returns></returns>
        private OdbcConnection OpenConnection(ConnectionConfiguration connectConf)
        {
            OdbcConnection conn = null;
            try
            {
                // Open the connection passing the appropriate DSN, user name and user password from the connection configuration

                string connString = "DSN=" + connectConf.DSNName;

                // A null or empty user name is skipped.
                if (!string.IsNullOrEmpty(connectConf.DSNUserName))
                {
                    // Builds "DSN=name;UID=user;PWD=password"; the user name is trimmed but the
                    // password is not.
                    connString = connString + ";UID=" + connectConf.DSNUserName.Trim();
                }

                // PWD is added only with a user name; a null password passes the != "" test and
                // appends an empty PWD entry.
                if (!string.IsNullOrEmpty(connectConf.DSNUserName) && connectConf.DSNUserPassword != "")
                {
                    connString = connString + ";PWD=" + connectConf.DSNUserPassword;
                }

                conn = new OdbcConnection(connString);
                // Any failure here is rethrown by OnException, so the method never returns an
                // unopened connection.
                conn.Open();
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
            return conn;
        }

        /// <summary>
        /// Event notification and exception handling on internal exceptions
        /// </summary>
        /// <param name="except"></param>
        private void OnException(Exception except)
        {
            // Always throws, so every catch block that calls it ends its method with a
            // DataServiceException carrying the inner exception when there is one, else the
            // original.
            throw new DataServiceException("ODBCConnectionException", (except.InnerException ?? except));
        }

        /// <summary>
        /// Creates the an instance of class derived from DataTable using the schema information from an instance of a class derived from 
        /// OdbcDataReader. 
        /// </summary>
        /// <param name="reader">OdbcDataReader object.</param>
        /// <returns>Instanc eof DataTable class.</returns>
        private DataTable CreateDataTableFromReader(string tableName, OdbcDataReader reader, Dictionary<string, AliasColumns> columnInfo)
        {
            DataTable dataTable = new DataTable(tableName);
            // GetSchemaTable has one row per result column in column order, so columns are added
            // in the order the reader returns values, which ReadDataTable relies on when it copies
            // by index.
            DataTable schemaTable = reader.GetSchemaTable();

            if (null != schemaTable)
            {
                for (int i = 0; i < schemaTable.Rows.Count; i++)
                {
                    DataRow schemaRow = schemaTable.Rows[i];
                    string columnName = (string)schemaRow["ColumnName"];

                    if (columnInfo != null && 
                        columnInfo.ContainsKey(columnName) && 
                        !String.IsNullOrEmpty(columnInfo[columnName].AliasColumnName))
                    {
                        // A column found in columnInfo with a non-empty alias takes the alias
                        // name; the lookup uses the source column name as the dictionary key.
                        columnName = columnInfo[columnName].AliasColumnName.ToString();
                    }

                    if (!dataTable.Columns.Contains(columnName))
                    {
                        DataColumn dataColumn = new DataColumn(columnName,
                                                    (Type)schemaRow["DataType"]);
                        
                        dataTable.Columns.Add(dataColumn);
                    }
                    else
                    {
                        if (dataTable.Columns.Contains(columnName))
                        {
                            // A repeated name gets its position appended, so a second ID column at
                            // position 3 becomes ID3 and each reader field keeps its own column.
                            DataColumn dataColumn = new DataColumn(columnName + i, (Type)schemaRow["DataType"]);

                            dataTable.Columns.Add(dataColumn);
                        }
                    }

                    
                }
            }

            return dataTable;
        }
        
        /// <summary>
        /// Reads up to maxRecordCount rows from the OdbcDataReader into the DataTable.
        /// </summary>
        /// <param name="dtSchema">DataTable to load the rows into.</param>
        /// <param name="reader">OdbcDataReader to read the rows from.</param>
        private void ReadDataTable(DataTable dtSchema, OdbcDataReader reader, long maxRecordCount)
        {
            // Verify if the data source is reachable, and the required table is available...
            // Important to fix a possible Exception:
            // "System.Data.Odbc.OdbcException occurred
            // Message="ERROR [HY010] Function sequence error"
            if ((reader != null) && (reader.HasRows))
            {
                // The cap counts rows already in the table; with maxRecordCount 10 and 25 source
                // rows, ten rows are added and the rest stay unread.
                while (dtSchema.Rows.Count < maxRecordCount)
                {
                    // Read in the next record of the odbc data source
                    // Note that OdbcDataReader.Read() returns false if it's at the last record of the Odbc result set
                    if (!reader.Read()) break;

                    DataRow dataRow = dtSchema.NewRow();

                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // Values are copied by position, which works because
                        // CreateDataTableFromReader made one column per reader field in the same
                        // order; database nulls are stored as DBNull.
                        dataRow[i] = reader.GetValue(i);
                    }

                    dtSchema.Rows.Add(dataRow);
                }
            }
        }

        //Following method will determine whether the database management system is oracle or not.
        public static bool IsOracleDatabase(OdbcConnection connection)
        {
            bool isOracleDatabase = false;

            if (connection != null)
            {
                // Any driver name containing "ora" in any case counts as Oracle; a null connection
                // returns false.
                isOracleDatabase = ((connection.Driver.ToLower().IndexOf("ora")) > -1);
            }

            return isOracleDatabase;
        }
    } // End-class ODBCParseSchema

}
