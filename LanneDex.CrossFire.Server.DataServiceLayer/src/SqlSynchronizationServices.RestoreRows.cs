using TORLEVO.Enterprise.Common.Audit;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Extensions;
using LanneDex.CrossFire.Server.ClientInterfaceLayer;
using LanneDex.SqlTools.SqlSyncProvisionHelper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Text;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    /// <summary>
    /// Encapsulates SQL Server data synchronization;  <see cref="ISynchronizationAbstraction"/> is the base interface 
    /// that must be implemented for each server type CrossFire supports
    /// </summary>
    internal partial class SqlSynchronizationServices : ISynchronizationAbstraction, IDisposable
    {
        /// <summary>
        /// Special enum for tables that need custom handling for this exchange synch
        /// </summary>
        enum SpecialTable { None, Partition, AppServerPartition, ApplicationServer };

        /// <summary>
        /// Rows that exist in restored database that do not exist in the synch partner are copied to the partner
        /// </summary>
        /// <param name="restoredDBKeys"></param>
        /// <param name="partnerKeys"></param>
        /// <param name="restoredDBConn"></param>
        /// <param name="syncPartnerConn"></param>
        /// <param name="cih"></param>
        /// <param name="allPartitions">indicates if we should sync records from all partitions or just the ones that this server is responsible for</param>
        /// <returns>true if an error occurred while copying rows to the partner</returns>
        bool CopyMissingItemsFromRestoredDBToPartner(DBFixupKeyPartitionMap restoredDBKeys, DBFixupKeyPartitionMap partnerKeys, SqlConnection restoredDBConn, SqlConnection syncPartnerConn, ClassInfoHolder cih, bool allPartitions = false)
        {
            bool sawError = false;
            if (DBFixupTrace.TraceVerbose) Trace.WriteLine(string.Format("CopyMissingItemsFromRestoredDBToPartner for {0}.{1}", cih.SchemaName, cih.SyncTable));
            bool isSchemaTable = UDFRelatedClass(cih);
            // Schema tables are copied only when the whole database was restored in UDF-related
            // mode. In every other mode this table is skipped and no error is reported.
            if (isSchemaTable && _restoreMode != RestoredDBSource.UDFRelatedWholeDatabase)
                return false;
            var restoredServerPartitions = GetPartitionsToFix();
            // Schema tables are compared on all keys regardless of partition. Other tables are
            // limited to the partitions this server fixes, unless allPartitions is set.
            var restoredDBKeysInRespPartitions = (isSchemaTable ? restoredDBKeys.Keys :
                restoredDBKeys.KeysByPartitions.Where(t => allPartitions || restoredServerPartitions.Contains(t.Key)).SelectMany(t =>t.Value));
            var partnerKeysInRespPartitions = (isSchemaTable ? partnerKeys.Keys :
                partnerKeys.KeysByPartitions.Where(t => allPartitions || restoredServerPartitions.Contains(t.Key)).SelectMany(t => t.Value));
            // Distinct drops a key that was returned more than once, for example when it appears
            // under more than one partition, so each row is copied only once.
            DBFixupKey[] missingKeys = restoredDBKeysInRespPartitions
                .Where(t => !partnerKeysInRespPartitions.Contains(t))
                .Distinct().ToArray();
            // Nothing is missing, so this returns before the fixed-item lookup and before any
            // command is built.
            if (missingKeys.Length == 0)
                return false;
            //remove fixed items from this list of missing keys
            DBFixupKey[] fixedKeys = GetFixedItems(cih);
            // Keys already repaired by an earlier step are dropped so their rows are not inserted
            // a second time.
            if (fixedKeys.Length != 0)
            {
                missingKeys = missingKeys.Where(t => !fixedKeys.Contains(t)).ToArray();
            }
            using (SqlCommand restoredCmd = new SqlCommand())
            using (SqlCommand partnerCmd = new SqlCommand())
            {
                restoredCmd.Connection = restoredDBConn;
                partnerCmd.Connection = syncPartnerConn;
                restoredCmd.CommandType = CommandType.Text;
                partnerCmd.CommandType = CommandType.Text;
                partnerCmd.CommandText = cih.ProviderGrammar.InsertCommandText;
                partnerCmd.Parameters.AddRange(cih.ProviderGrammar.InsertParameters);
                restoredCmd.CommandText = cih.ProviderGrammar.SelectByPrimaryKeyCommandText;
                restoredCmd.Parameters.AddRange(cih.ProviderGrammar.SelectByPrimaryKeyParameters);

                //account for schema differences between restored database and sibling servers
                if (!AdjustForSchemaDifferences(cih, restoredCmd, partnerCmd))
                    return true;
                foreach (DBFixupKey missingKey in missingKeys)
                {
                    //fill resotored cmd's parameters with primary key values
                    for (int i = 0; i < missingKey.KeyPartCount; i++)
                    {
                        // The select-by-key parameters must come first and in primary key order,
                        // because key part i fills parameter i.
                        restoredCmd.Parameters[i].Value = missingKey[i];
                    }
                    try
                    {
                        //get row from restored db
                        using (var rdr = restoredCmd.ExecuteReader())
                        {
                            //get column ordinals from resaturedDB to copy to partner.
                            int[] colOrds = new int[partnerCmd.Parameters.Count];
                            for (int i = 0; i < partnerCmd.Parameters.Count; i++)
                            {
                                // This drops the first three characters of the parameter name. For
                                // example, "@C_Name" becomes "Name", which matches the "@C_" form
                                // handled in RemoveColumnFromQuery.
                                var propName = partnerCmd.Parameters[i].ParameterName.Substring(3);
                                var foundPropInfo = cih.ProperyMap.Values.FirstOrDefault(p => p.PropertyName == propName);
                                if (foundPropInfo != null)
                                {
                                    // Ordinals are looked up once per key, before the rows are
                                    // read. GetOrdinal throws if the restored select does not
                                    // return the mapped column.
                                    int colOrd = rdr.GetOrdinal(foundPropInfo.SourceColumn);
                                    colOrds[i] = colOrd;
                                }
                                else
                                {
                                    colOrds[i] = -1;
                                    if (SynchronizationServices.TraceSwitch.TraceError)
                                        Trace.WriteLine($"Could not find the column name for the property '{propName}' in {cih.SchemaTableName}");
                                }
                            }
                            // Every row the key select returns is inserted. A single key normally
                            // yields one row.
                            while (rdr.Read())
                            {
                                //for each parameter in the partner cmd..
                                for (int i = 0; i < partnerCmd.Parameters.Count; i++)
                                {
                                    partnerCmd.Parameters[i].Value = colOrds[i] >= 0 ? rdr[colOrds[i]] : DBNull.Value; //..copy in the values from the restored db
                                }

                                //write new row to partner
                                partnerCmd.ExecuteNonQuery();
                            }
                        }
                    }
                    catch (SqlException ex)
                    {
                        // A failure on one key is recorded and the loop moves on to the next key,
                        // so one bad row does not stop the rest of the copy.
                        sawError = true;
                        if (DBFixupTrace.TraceError)
                            Trace.WriteLine(string.Format("Unable to copy row to partner, table: {0}.{1}.  {2}", cih.SchemaName, cih.SyncTable, ex));
                    }
                }
            }

            return sawError;
        }

        /// <summary>
        /// For syncing down (partitions into resored database)
        /// remove properties that are extra between restored and resecond db.
        /// </summary>
        /// <param name="cih">definition of table to compare</param>
        /// <param name="local">the uncommited restored database cmd object</param>
        /// <param name="partner">the partner assigned to the restored database</param>
        /// <returns>success flag</returns>
        static bool AdjustForSchemaDifferences(ClassInfoHolder cih, SqlCommand local, SqlCommand partner)
        {
            // Only ExtraColumn differences are handled here. Every other difference type leaves
            // both commands unchanged.
            var diffs = SyncSchemaManagement.GetSyncSchemaDifferences(cih.SchemaTableName);
            String restoredCommableInsert = local.CommandText, partnerCommableInsert = partner.CommandText;
            //handle extra fields 
            foreach (var d in diffs.Where(d => d.DifferenceType == SyncSchemaDifferenceType.ExtraColumn))
            {
                // Parameters are named "@C_" plus the property name. If no property maps to the
                // column, the column name itself is used.
                string propertyName = GetPropertyName(cih, d.ColumnName);
                string parameterName = "@C_" + propertyName;
                //handle query parameters
                if (local.Parameters.Contains(parameterName))
                    local.Parameters.RemoveAt(parameterName);
                if (partner.Parameters.Contains(parameterName))
                    partner.Parameters.RemoveAt(parameterName);
                // If the column is still referenced after removal, false aborts the adjustment.
                // The command text is not assigned in that case.
                if (!RemoveColumnFromQuery(ref restoredCommableInsert, propertyName, cih.Table, d.ColumnName))
                    return false;
                if (!RemoveColumnFromQuery(ref partnerCommableInsert, propertyName, cih.Table, d.ColumnName))
                    return false;
            }

            // The command text is written back only after every extra column has been removed, so
            // a failed adjustment leaves both commands' text untouched.
            local.CommandText = restoredCommableInsert;
            partner.CommandText = partnerCommableInsert;
            return true;
        }

        private static string GetPropertyName(ClassInfoHolder cih, string colName)
        {
            var res = colName;

            // Column names are matched case-insensitively, because the schema difference may
            // report a different case than the mapping.
            var prop = cih.ProperyMap.Values.FirstOrDefault(p => string.Compare(p.SourceColumn, colName, StringComparison.OrdinalIgnoreCase) == 0);
            if (prop != null)
                res = prop.PropertyName;
            return res;

        }

        /// <summary>
        /// Remove a property name and match expression from the text of a query string
        /// </summary>
        /// <param name="query"></param>
        /// <param name="propertyName"></param>
        /// <param name="tableName"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        private static bool RemoveColumnFromQuery(ref string query, string propertyName, string tableName, string columnName)
        {
            // Both the ", X" and "X, " forms are removed so the list keeps valid commas, whether
            // the parameter sits in the middle, at the start or at the end.
            CaseInsensitiveRemoveFromString(ref query, $", @C_{propertyName}");
            CaseInsensitiveRemoveFromString(ref query, $"@C_{propertyName}, ");
            // A leftover reference means the parameter appeared in some other form, for example as
            // the only item in its list. It cannot be removed cleanly, so the caller gives up.
            if (query.IndexOf($"@C_{propertyName}", StringComparison.OrdinalIgnoreCase) >= 0)
                return false;
            // The qualified column is removed with the same two comma forms. A column that is not
            // found here does not cause a failure.
            CaseInsensitiveRemoveFromString(ref query, $", [{tableName}].[{columnName}]");
            CaseInsensitiveRemoveFromString(ref query, $"[{tableName}].[{columnName}], ");
            return true;
        }

        /// <summary>
        /// Remove the case insensitive match of partToRemove from within value.
        /// </summary>
        /// <param name="val">string to operate on</param>
        /// <param name="partToRemove">the string partem to remove from val if it exists</param>
        private static void CaseInsensitiveRemoveFromString(ref string val, string partToRemove)
        {
            int index;
            // This repeats until no match remains, so every occurrence is removed, not just the
            // first. The comparison is ordinal and ignores case.
            while ((index = val.IndexOf(partToRemove, StringComparison.OrdinalIgnoreCase)) >= 0)
                val = val.Remove(index, partToRemove.Length);
        }

        private string GetDBName(SqlConnection connection)
        {
            var name = connection.DataSource;
            // "." stands for the local server, so the machine name is used in its place for a
            // readable name.
            if (name == ".")
                name = CoreEnvironment.MachineName;
            return name;
        }

        private static string GetRowDataForTrace(DBFixupKey rowKey, ClassInfoHolder cih)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("{0}.{1}: (", cih.SchemaName, cih.SyncTable);
            for (int i = 0; i < rowKey.KeyPartCount; i++)
            {
                sb.AppendFormat("{0}:{1},", cih.PrimaryKeys[i], rowKey[i]);
            }
            // This expects at least one key part. With none, it would remove the opening
            // parenthesis instead of a comma.
            sb.Remove(sb.Length - 1, 1); //snip ending comma
            sb.Append(")");
            return sb.ToString();
        }

        /// <summary>
        /// Uses the data adapter to write rows that have been modified to the destination table.
        /// </summary>
        /// <param name="connection">the destinatin connection</param>
        /// <param name="dataTable">datatable containin the temp table that has the keys to get to get the data</param>
        /// <param name="cih">definition of table being updated</param>
        /// <returns>false if not all modified rows were written</returns>
        static bool WriteRows(SqlConnection connection, DataTable dataTable, ClassInfoHolder cih)
        {
            // Only Added, Modified and Deleted rows count. Rows loaded by GetTableRows are
            // Unchanged after AcceptChanges.
            int rowCount = dataTable.Rows.Cast<DataRow>().Count(r => r.RowState != DataRowState.Unchanged);
            if (rowCount == 0)
                return true;
            SqlDataAdapter da = null;
            try
            {
                da = new SqlDataAdapter(string.Format("select * from {0}.{1}", cih.SchemaName, cih.SyncTable), connection);
                // Failed rows are skipped rather than thrown, so any failure shows up as a count
                // below rowCount.
                da.ContinueUpdateOnError = true;
                SqlCommandBuilder commandBuilder = new SqlCommandBuilder(da);
                // Generating the delete, insert and update commands up front makes the builder
                // supply them to the adapter before Update runs.
                commandBuilder.GetDeleteCommand(); //this statement is the key to changing the commands used
                commandBuilder.GetInsertCommand(); //this statement is the key to changing the commands used
                commandBuilder.GetUpdateCommand(); //this statement is the key to changing the commands used
                int rowsUpdated = da.Update(dataTable);
                if (DBFixupTrace.TraceVerbose)
                    Trace.WriteLine(string.Format("{0} rows updated in {1}", rowsUpdated, dataTable.TableName));
                // Returns false when fewer rows were affected than were pending, for example 10
                // pending with 9 written.
                return rowsUpdated == rowCount;
            }
            catch (SqlException ex)
            {
                if (DBFixupTrace.TraceError)
                    Trace.WriteLine(string.Format("Error occurred while writing changes to {0}.{1}:  {2}", cih.SchemaName, cih.SyncTable, ex));
            }
            finally
            {
                if (da != null) da.Dispose();
            }

            return false;
        }

        static DataTable GetTableRows(SqlConnection connection, ClassInfoHolder cih, DBFixupKey[] primaryKeysToGet, int startPos, int length)
        {
            var outValue = new DataTable(cih.SyncTable);

            // Construct the command by selecting the rows using the primary key list.
            StringBuilder commandCreator = new StringBuilder();
            // A single-column key is fetched with an IN list of literals. Composite keys need the
            // temporary link table below instead.
            if (cih.PrimaryKeys.Length == 1)
            {
                commandCreator.AppendFormat("select * from {0}.{1} where {2} in (", cih.SchemaName, cih.SyncTable, cih.PrimaryKeys[0]);
                // The slice [startPos, startPos + length) must lie inside primaryKeysToGet. For
                // example, startPos 100 and length 50 reads indexes 100 through 149.
                for (int i = startPos; i < startPos + length; i++)
                {
                    commandCreator.AppendFormat("{0},", formatForSql(primaryKeysToGet[i][0]));
                }
                commandCreator.Remove(commandCreator.Length - 1, 1); //snip ending comma
                commandCreator.AppendFormat(") order by {0}", cih.PrimaryKeys[0]);
            }
            else
            {
                //need to get keys from subset that we need and join with with base table
                commandCreator.AppendFormat("create table #link{0} (", cih.SyncTable);
                //declare columns in link table
                foreach (var key in cih.PrimaryKeys)
                {
                    // Link columns take the database types of the key properties, so the join
                    // compares values of the same type.
                    commandCreator.AppendFormat("{0} {1},",
                        key, cih.ProviderGrammar.DbTypeName(cih.ProperyMap[key].DataType));
                }
                commandCreator.Remove(commandCreator.Length - 1, 1); //snip ending comma
                //insert into link table
                commandCreator.AppendFormat(");insert into #link{0} (", cih.SyncTable);
                foreach (var key in cih.PrimaryKeys)
                {
                    commandCreator.AppendFormat("{0},", key);
                }
                commandCreator.Remove(commandCreator.Length - 1, 1); //snip ending comma
                commandCreator.Append(") ");
                //specify the rows to add
                for (int i = startPos; i < startPos + length; i++)
                {
                    // Each key becomes one SELECT of literals. These are chained with UNION ALL to
                    // feed a single INSERT.
                    commandCreator.Append("select ");
                    DBFixupKey key = primaryKeysToGet[i];
                    for (int j = 0; j < key.KeyPartCount; j++)
                    {
                        commandCreator.AppendFormat("{0},", formatForSql(key[j]));
                    }
                    commandCreator.Remove(commandCreator.Length - 1, 1); //snip ending comma
                    // UNION ALL goes between selects, never after the last one in the slice.
                    if (1 + i < startPos + length)
                        commandCreator.Append(" union all ");
                }

                //join with real table, and kill temp table
                commandCreator.AppendFormat(" select a.* from {1}.{0} a join #link{0} b on ", cih.SyncTable, cih.SchemaName);
                foreach (var key in cih.PrimaryKeys)
                {
                    commandCreator.AppendFormat("a.{0}=b.{0} and ", key);
                }
                // This removes the trailing " and " (five characters) left by the last join
                // condition.
                commandCreator.Remove(commandCreator.Length - 5, 5); //snip ending 'and '
                //order results
                commandCreator.Append(" order by ");
                foreach (var key in cih.PrimaryKeys)
                {
                    commandCreator.AppendFormat("a.{0}, ", key);
                }
                commandCreator.Remove(commandCreator.Length - 2, 2); //snip ending comma
                //get rid of temp table
                commandCreator.AppendFormat(" drop table #link{0} ", cih.SyncTable);
            }
            try
            {
                using (SqlDataAdapter dataAdapter = new SqlDataAdapter(commandCreator.ToString(), connection))
                {
                    dataAdapter.Fill(outValue);
                    // AcceptChanges marks every filled row Unchanged. Only later edits count as
                    // changes in WriteRows.
                    outValue.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                if (DBFixupTrace.TraceError)
                {
                    Trace.WriteLine(string.Format("Error in GetTableRowsfor {0}.{1}: {2}", cih.SchemaName, cih.SyncTable, ex));
                    Trace.WriteLine(string.Format("--query: {0}", commandCreator));
                }
                // The error is traced together with the generated query and then rethrown, so
                // callers see the failure.
                throw;
            }

            //when copying rows between databases, the schemas must match - all properites must have a column in the database
            //so we'll delete any columns from the data table that have no corresponding column in the destination....we have to
            //do this here and not in WriteRows because inserting into columns that are the subject of an auto generate action
            //generate an exception, which we dont want to swallow.
            foreach (var extraCol in SyncSchemaManagement.GetSyncSchemaDifferences(cih.SchemaTableName).Where(d => d.DifferenceType == SyncSchemaDifferenceType.ExtraColumn))
            {
                // The lower-case name is tried first and then the upper-case name. A column in any
                // other case is left in place.
                var name = extraCol.ColumnName.ToLowerInvariant();
                if (outValue.Columns.Contains(name))
                {
                    outValue.Columns.Remove(name);
                }
                else
                {
                    name = extraCol.ColumnName.ToUpperInvariant();
                    if (outValue.Columns.Contains(name))
                    {
                        outValue.Columns.Remove(name);
                    }
                }
            }

            return outValue;
        }

        private static bool HasLastModifiedTime(ClassInfoHolder cih)
        {
            return HasProperty(cih, "LastModifiedTime");
        }
        private static bool HasPartitionId(ClassInfoHolder cih)
        {
            return HasProperty(cih, PartitionID);
        }
        private static bool HasProperty(ClassInfoHolder cih, string propertyName)
        {
            // Only properties with no TypeOwner count. The name match ignores case.
            return cih.ProperyMap.Any(t => t.Value.TypeOwner == null && t.Key.Equals(propertyName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// get the keys of the collection of objects specified
        /// </summary>
        /// <param name="connection">the connection from which to select the data</param>
        /// <param name="cih">definition of class</param>
        /// <param name="backupDate">date that the restored database was backed up</param>
        private DBFixupKeyPartitionMap GetTableKeysForSpecialTable(SqlConnection connection, ClassInfoHolder cih, DateTime? backupDate, string where = "")
        {
            //setup return value
            var dataKeys = new DBFixupKeyPartitionMap();
            //determine what kind of special case we're faced with
            SpecialTable spectab; ;
            // Any table other than Partition or ApplicationServer is treated as
            // AppServerPartition.
            if (cih.SyncTable.Equals(@"Partition", StringComparison.OrdinalIgnoreCase))
            {
                spectab = SpecialTable.Partition;
            }
            else if (cih.SyncTable.Equals("ApplicationServer", StringComparison.OrdinalIgnoreCase))
            {
                spectab = SpecialTable.ApplicationServer;
            }
            else
            {
                spectab = SpecialTable.AppServerPartition;
            }
            StringBuilder cmdBuilder = new StringBuilder();
            //append pk values
            if (spectab == SpecialTable.Partition)
                cmdBuilder.Append("select base.ObjectID,base.ObjectID ");
            else if (spectab == SpecialTable.ApplicationServer)
                cmdBuilder.Append("select base.objectid, asp.PartitionOwnedID ");
            else cmdBuilder.Append("select base.objectID, base.PartitionOwnedID ");

            cmdBuilder.AppendFormat(" from {0}.{1} base ", cih.SchemaName, cih.SyncTable);

            if (spectab == SpecialTable.ApplicationServer)
                cmdBuilder.Append(" join TORLEVOCore..AppServerPartitions asp on base.ObjectID=asp.AppServerID ");
            else if (spectab == SpecialTable.None && !string.IsNullOrWhiteSpace(where))
                cmdBuilder.Append(" join TORLEVOCore..AppServerPartitions asp on base.ObjectID=asp.PartitionOwnedID ");

            string sep = String.Empty;
            if (backupDate != null)
            {
                //join with tracking table to determine when rows were last changed
                cmdBuilder.AppendFormat(" left join Sync.{0}_{1}_Tracking side on ", cih.SchemaName, cih.SyncTable);
                foreach (var key in cih.PrimaryKeys)
                {
                    // The separator is empty before the first key and "and" for each key after it,
                    // which builds a valid multi-column join condition.
                    cmdBuilder.AppendFormat(" {0} base.{1}=side.{1} ", sep, key);
                    sep = "and";
                }
                cmdBuilder.Append(" where ");
                //handle case where there is the lastModifiedTime property on the class
                if (HasLastModifiedTime(cih))
                {
                    //since the base date is date and time, the row may have modified later on the 
                    //backup date - hence we'll just capture them all
                    cmdBuilder.AppendFormat(" COALESCE(base.LastModifiedTime,GetDate()) >= {0} and ", FormatDateTime(backupDate.Value));
                }
                // last_change_datetime is shifted by the server's offset between UTC and local
                // time, in seconds, to compare it with the backup date. A row with no tracking
                // entry uses the current time and is included.
                cmdBuilder.AppendFormat(" DATEADD(second,-datediff(second,getutcdate(),getdate()),COALESCE(side.last_change_datetime,GetUTCDate())) >= {0} ", FormatDateTime(backupDate.Value));
            }
            else if (!string.IsNullOrWhiteSpace(where))
            {
                cmdBuilder.Append(" where " + where);
            }

            SqlCommand cmd = new SqlCommand() { CommandText = cmdBuilder.ToString(), CommandType = CommandType.Text, CommandTimeout = DBFixupTimeout, Connection = connection };
            int keyLength = cih.PrimaryKeys.Length;
            SqlDataReader rdr = null;
            try
            {
                rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    var primaryKeys = new object[keyLength];
                    for (int i = 0; i < keyLength; i++)
                    {
                        primaryKeys[i] = getRdrVal(rdr, i, cih.ProperyMap[cih.PrimaryKeys[i]].DataType);
                    }
                    // The partition column comes straight after the key columns and must be an
                    // int. This relies on the special tables having a one-column key.
                    int partitionID = rdr.GetInt32(keyLength);
                    dataKeys.Add(primaryKeys, partitionID);
                }
            }
            catch (SqlException ex)
            {
                // On a query error the keys read so far are returned. This can be an empty map,
                // and no exception reaches the caller.
                if (DBFixupTrace.TraceError)
                {
                    Trace.WriteLine(string.Format("Error encountered reading primary keys for {0}.{1}: ({2})", cih.SchemaName, cih.SyncTable, ex));
                    Trace.WriteLine(string.Format("--query={0}", cmdBuilder));
                }
            }
            finally
            {
                if (rdr != null)
                    rdr.Close();
            }

            return dataKeys;
        }

        /// <summary>
        /// get the keys of the collection of objects specified
        /// </summary>
        /// <param name="connection">the connection from which to select the data</param>
        /// <param name="cih">definition of class</param>
        /// <param name="backupDate">date that the restored database was backed up</param>
        private DBFixupKeyPartitionMap GetTableKeys(ClassInfoHolder cih, SqlConnection connection, DateTime? backupDate)
        {
            //setup return value
            var dataKeys = new DBFixupKeyPartitionMap();

            //setup base select command
            StringBuilder cmdBuilder = new StringBuilder();
            cmdBuilder.Append("select ");
            string sep = string.Empty;
            //append pk values
            foreach (var key in cih.PrimaryKeys)
            {
                cmdBuilder.AppendFormat("base.{0}, ", key);
            }
            // When a GUID property exists, its column is read between the keys and PartitionID and
            // stored as FKguid.
            bool hasGUID = cih.Properties.Contains("GUID", StringComparer.OrdinalIgnoreCase);
            if (hasGUID)
                cmdBuilder.AppendFormat("base.{0}, ", cih.ProperyMap["GUID"].SourceColumn);
            cmdBuilder.AppendFormat("base.PartitionID from {0}.{1} base ", cih.SchemaName, cih.SyncTable);
            if (backupDate != null)
            {
                //join with tracking table to determine when rows were last changed
                cmdBuilder.AppendFormat(" left join Sync.{0}_{1}_Tracking side on ", cih.SchemaName, cih.SyncTable);
                sep = String.Empty;
                foreach (var key in cih.PrimaryKeys)
                {
                    cmdBuilder.AppendFormat(" {0} base.{1}=side.{1} ", sep, key);
                    sep = "and";
                }
            }

            //build clause partitioning data set
            StringBuilder cmdRestrictionBuilder = new StringBuilder();
            //special case for objectid
            if (_restoreMode != RestoredDBSource.UDFRelatedWholeDatabase && cih.PrimaryKeys.Length == 1 && cih.PrimaryKeys[0].Equals("ObjectID", StringComparison.OrdinalIgnoreCase))
            {
                // Rows with ObjectID below 5000 are left out unless the whole database was
                // restored in UDF-related mode.
                cmdRestrictionBuilder.Append(" where base.ObjectID >= 5000 ");
            }
            //append date restriction
            if (backupDate != null)
            {
                // The date test joins the ObjectID filter with "and", or starts the where clause
                // when there is no ObjectID filter.
                cmdRestrictionBuilder.Append(cmdRestrictionBuilder.Length > 0 ? " and " : " where ");
                //handle case where there is the lastModifiedTime property on the class
                if (HasLastModifiedTime(cih))
                {
                    //since the base date is date and time, the row may have modified later on the 
                    //backup date - hence we'll just capture them all
                    cmdRestrictionBuilder.AppendFormat(" COALESCE(base.LastModifiedTime,GetDate()) >= {0} and ", FormatDateTime(backupDate.Value));
                }
                cmdRestrictionBuilder.AppendFormat(" DATEADD(second,-datediff(second,getutcdate(),getdate()),COALESCE(side.last_change_datetime,GetUTCDate())) >= {0} ", FormatDateTime(backupDate.Value));
            }
            cmdBuilder.Append(cmdRestrictionBuilder);

            SqlCommand cmd = new SqlCommand() { CommandText = cmdBuilder.ToString(), CommandType = CommandType.Text, CommandTimeout = DBFixupTimeout, Connection = connection };
            int keyLength = cih.PrimaryKeys.Length;
            SqlDataReader rdr = null;
            try
            {
                rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    var primaryKeys = new object[keyLength];
                    for (int i = 0; i < keyLength; i++)
                    {
                        primaryKeys[i] = getRdrVal(rdr, i, cih.ProperyMap[cih.PrimaryKeys[i]].DataType);
                    }
                    // The GUID column moves PartitionID right by one. For example, two key columns
                    // put the GUID at ordinal 2 and PartitionID at 3.
                    int partitionID = rdr.GetInt32(keyLength + (hasGUID ? 1 : 0));
                    var res = dataKeys.Add(primaryKeys, partitionID);
                    if (hasGUID)
                        res.FKguid = rdr.GetGuid(keyLength);
                }
            }
            catch (SqlException ex)
            {
                if (DBFixupTrace.TraceError)
                {
                    Trace.WriteLine(string.Format("Error encountered reading primary keys for {0}.{1}: ({2})", cih.SchemaName, cih.SyncTable, ex));
                    Trace.WriteLine(string.Format("--query={0}", cmdBuilder));
                }
            }
            finally
            {
                if (rdr != null)
                    rdr.Close();
            }

            return dataKeys;
        }

        /// <summary>
        /// get the keys of the collection of ForeignKeys needed for partition number generation
        /// </summary>
        /// <param name="connection">the connection from which to select the data</param>
        /// <param name="cih">definition of class</param>
        /// <param name="backupDate">date that the restored database was backed up</param>
        private DBFixupKeyPartitionMap GetForeignTableKeys(SqlConnection connection, ClassInfoHolder cih, DateTime? backupDate)
        {
            //setup return value
            var dataKeys = new DBFixupKeyPartitionMap();

            //setup base select command
            StringBuilder cmdBuilder = new StringBuilder();
            StringBuilder fkJoinBuilder = new StringBuilder();
            string[] globalLinkKeys = GetGlobalLinkKeys(cih);

            cmdBuilder.Append("select ");
            //append pk values
            foreach (var key in cih.PrimaryKeys)
            {
                cmdBuilder.AppendFormat(" base.{0}, ", key);
            }

            //append foreign key values
            int fkOrd = 0; //counter for ordinal of foreign key property
            foreach (var fk in cih.ProviderGrammar.ForeignKeys)
            {
                // A null or empty link-key list means every foreign key is followed. Otherwise
                // only the listed local properties are followed.
                if (globalLinkKeys == null || globalLinkKeys.Length == 0 || globalLinkKeys.Contains(fk.LocalProperty))
                {
                    var fkClassInfo = DataServiceEngine.Instance.GetClassInfo(fk.ForeignType);
                    var fkPartID = SynchronizationServices.GetPartitionIDColumnOrPropertyName(fkClassInfo, false, false);
                    // Foreign types without a partition id add no column and no join, and fkOrd
                    // does not advance for them.
                    if (!string.IsNullOrEmpty(fkPartID)) //weird things that have a foregin key but aren't updatable don't have a partition id
                    {
                        cmdBuilder.AppendFormat("fk{0}.{1}, ", fkOrd, fkPartID);
                        // The alias fk{n} matches the column selected above, so the nth foreign
                        // partition column sits at ordinal keyLength + n.
                        fkJoinBuilder.AppendFormat("left join {0}.{1} fk{2} on base.{3}=fk{2}.{4} ", fk.ForeignSchema, fk.ForeignTable, fkOrd, fk.LocalColumn, fk.ForeignColumn);
                        fkOrd++;
                    }
                }
            }
            //remove last comma from select statement
            cmdBuilder.Remove(cmdBuilder.Length - 2, 2);
            //specify table name and join with foriegn keys
            cmdBuilder.AppendFormat(" from {0}.{1} base {2} ", cih.SchemaName, cih.SyncTable, fkJoinBuilder);
            if (backupDate != null)
            {
                //join with tracking table to determine when rows were last changed
                cmdBuilder.AppendFormat(" left join Sync.{0}_{1}_Tracking side on ", cih.SchemaName, cih.SyncTable);
                string sep = string.Empty;
                foreach (var key in cih.PrimaryKeys)
                {
                    cmdBuilder.AppendFormat(" {0} base.{1}=side.{1} ", sep, key);
                    sep = "and";
                }
            }

            //build clause partitioning data set
            StringBuilder cmdRestrictionBuilder = new StringBuilder();
            //special case for objectid
            if (_restoreMode != RestoredDBSource.UDFRelatedWholeDatabase && cih.PrimaryKeys.Length == 1 && cih.PrimaryKeys[0].Equals("ObjectID", StringComparison.OrdinalIgnoreCase))
            {
                cmdRestrictionBuilder.Append(" where base.ObjectID >= 5000");
            }
            //append date restriction
            if (backupDate != null)
            {
                cmdRestrictionBuilder.Append(cmdRestrictionBuilder.Length > 0 ? " and " : " where ");
                //handle case where there is the lastModifiedTime property on the class
                if (HasLastModifiedTime(cih))
                {
                    //since the base date is date and time, the row may have modified later on the 
                    //backup date - hence we'll just capture them all
                    cmdRestrictionBuilder.AppendFormat(" COALESCE(base.LastModifiedTime,GetDate()) >= {0} and ", FormatDateTime(backupDate.Value));
                }
                cmdRestrictionBuilder.AppendFormat(" DATEADD(second,-datediff(second,getutcdate(),getdate()),COALESCE(side.last_change_datetime,GetUTCDate())) >= {0} ", FormatDateTime(backupDate.Value));
            }
            cmdBuilder.Append(cmdRestrictionBuilder);

            SqlCommand cmd = new SqlCommand() { CommandText = cmdBuilder.ToString(), CommandType = CommandType.Text, CommandTimeout = DBFixupTimeout, Connection = connection };
            int keyLength = cih.PrimaryKeys.Length;
            //start reading data
            SqlDataReader rdr = null;
            try
            {
                rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    var primaryKeys = new object[keyLength];
                    for (int i = 0; i < keyLength; i++)
                    {
                        primaryKeys[i] = getRdrVal(rdr, i, cih.ProperyMap[cih.PrimaryKeys[i]].DataType);
                    }
                    List<int> fkPartIDs = new List<int>();
                    for (int i = 0; i < fkOrd; i++)
                    {
                        // Null foreign partitions, for example from an unmatched left join, are
                        // skipped. The array can therefore hold fewer than fkOrd entries.
                        if (!rdr.IsDBNull(i + keyLength))
                            fkPartIDs.Add(rdr.GetInt32(i + keyLength));
                    }
                    dataKeys.Add(primaryKeys, fkPartIDs.ToArray());
                }
            }
            catch (SqlException ex)
            {
                if (DBFixupTrace.TraceError)
                {
                    Trace.WriteLine(string.Format("Error encountered reading primary keys for {0}.{1}: ({2})", cih.SchemaName, cih.SyncTable, ex));
                    Trace.WriteLine(string.Format("--query={0}", cmdBuilder));
                }
            }
            finally
            {
                if (rdr != null)
                    rdr.Close();
            }

            return dataKeys;
        }

        private static string FormatDateTime(DateTime dt)
        {
            // The "s" format drops milliseconds, so they are appended as three digits, giving
            // 'yyyy-MM-ddTHH:mm:ss.fff' as a quoted SQL literal.
            return string.Format("'{0}.{1}'", dt.ToString("s"), dt.Millisecond.ToString("D3"));
        }


        /// <summary>
        /// Busines rules e.g. Priority of entity types, load priority of data etc.
        /// </summary>
        /// <param name="cih"></param>
        /// <returns></returns>
        internal static SynchronizationScope GetScopeRepresentingType(ClassInfoHolder cih)
        {
            return ScopeContents.GetScopeRepresentingType(cih);
        }
    }
}
