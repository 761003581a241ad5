/*
 * Reads every sync scope's name and XML configuration from the database, then reshapes each into a
 * list of table names. fetchScopeData opens a connection, fills a DataTable, closes the
 * connection, and only then parses each config string into an XDocument. FetchScopeInfo turns that
 * into a case-insensitive dictionary: an upper-cased scope name mapped to the upper-cased,
 * bracket-free Name of each Adapter element in its config.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Linq;

namespace LanneDex.SqlTools.SqlSyncProvisionHelper
{
    public class SqlScopeDiscovery
    {
        /// <summary>
        /// Example: scope "sales" with an Adapter named "[dbo].[Orders]" yields key "SALES" mapped
        /// to "DBO.ORDERS". If two scope names differ only in case, Add throws ArgumentException.
        /// </summary>
        public static Dictionary<string, string[]> FetchScopeInfo(string connectionString) {
            var scopeInfos = fetchScopeData(connectionString);
            var retVal = new Dictionary<string, string[]>(StringComparer.InvariantCultureIgnoreCase);

            foreach (var scopeInfo in scopeInfos)
            {
                var key = scopeInfo.Key.ToUpperInvariant();
                var list = new List<string>();
                foreach (var adapter in scopeInfo.Value.Descendants("Adapter"))
                {
                    // An Adapter element without a Name attribute makes this line throw
                    // NullReferenceException.
                    var tableName = adapter.Attribute("Name").Value.ToUpperInvariant().Replace("[", string.Empty).Replace("]", string.Empty);
                    list.Add(tableName);
                }
                retVal.Add(key, list.ToArray());
            }

            return retVal;
        }
        private static Dictionary<string, XDocument> fetchScopeData(string connectionString) {
            var retScopes = new Dictionary<string, XDocument>();

            var scopes = new DataTable();
            SqlConnection cn = null;
            try
            {
                cn = new SqlConnection(connectionString);
                cn.Open();

                var da = DbProviderFactories.GetFactory(cn).CreateDataAdapter();
                var sql = "SELECT [sync_scope_name], config_data FROM [BrareVik].[Sync].[scope_info] si join BrareVik.Sync.scope_config sc on sc.config_id = si.scope_config_id";
                da.SelectCommand = cn.CreateCommand();
                da.SelectCommand.CommandText = sql;
                da.SelectCommand.Connection = cn;
                // The finally block closes the connection whether or not Fill throws, so the
                // parsing below works only on the filled table.
                da.Fill(scopes);
            }
            finally
            {
                if (cn != null)
                {
                    cn.Close();
                    cn.Dispose();
                }
            }


            if (scopes != null)
            {
                foreach (DataRow scope in scopes.Rows)
                {
                    // Column 0 is the scope name and column 1 the config XML. A NULL config
                    // becomes a null string, and XDocument.Parse throws on it. A repeated scope
                    // name makes Add throw.
                    retScopes.Add(scope[0] as string, XDocument.Parse(scope[1] as string));
                }
            }

            return retScopes;
        }
    }
}
