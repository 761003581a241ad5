/*
 * Reconciles a database restored from backup with its sync partner, table by table. Rows are
 * identified by DBFixupKey values built from each table's primary key columns and grouped by
 * partition in a DBFixupKeyPartitionMap. GetTableKeys chooses how those keys are read, while
 * GetCIHFor and FindDependentTables cache table metadata under an upper-cased schema_table key.
 * RestoreLinkTable deletes partner rows that are absent from the restored copy and inserts
 * restored rows that are absent on the partner; CopyRestoredChangesToPartner overwrites differing
 * column values on the partner. Both work in batches and record the keys they touch through
 * AddFixedItem, so the keys GetFixedItems returns are excluded from later comparisons.
 * fetchAndRestoreGlobalPartitions applies the same approach to global partitions and then sends
 * save notifications for partitions that have newly become global.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Text;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using Microsoft.Synchronization.Data.SqlServer;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    internal partial class SqlSynchronizationServices : ISynchronizationAbstraction, IDisposable
    {
        /// <summary>
        /// Fetches the global partitions from the sync partner and tries to put them back into our new database to match it
        /// </summary>
        private void fetchAndRestoreGlobalPartitions()
        {
            // Both connections are declared outside the try so the finally block can close
            // whichever ones were created, even when opening or copying fails part way.
            SqlConnection masterConn = null;
            SqlConnection restoredDBConn = null;
            try
            {
                // Three tables are handled in a fixed order: dbo.partition, access.partition, then
                // dbo.appserverpartitions. For each one, the restored database's full key set and
                // the other connection's global-partition keys are passed, together with both
                // connections, to CopyMissingItemsFromRestoredDBToPartner.
                var cih = GetCIHFor("dbo", "partition");
                restoredDBConn = new SqlConnection(cih.ConnectionString);
                // The second connection reuses the partition table's connection string as
                // rewritten by CreateMasterConnectionString; both connections must be open before
                // any of the key reads below.
                masterConn = new SqlConnection(CreateMasterConnectionString(cih.ConnectionString));
                masterConn.Open();
                restoredDBConn.Open();

                var restoredDBPartitionKeys = GetTableKeys(restoredDBConn, cih, null);
                // Only rows matching the extra filter are read from this side, so the comparison
                // is limited to global partitions; a null backupDate is passed straight through to
                // the key readers.
                var partnerDBPartitionKeys = GetTableKeysForSpecialTable(masterConn, cih, null, "asp.IsGlobalPartition = 1");
                this.CopyMissingItemsFromRestoredDBToPartner(partnerDBPartitionKeys, restoredDBPartitionKeys, masterConn, restoredDBConn, cih, true);

                cih = GetCIHFor("access", "partition");
                restoredDBPartitionKeys = GetTableKeys(restoredDBConn, cih, null);
                partnerDBPartitionKeys = GetTableKeysForSpecialTable(masterConn, cih, null, "asp.IsGlobalPartition = 1");
                this.CopyMissingItemsFromRestoredDBToPartner(partnerDBPartitionKeys, restoredDBPartitionKeys, masterConn, restoredDBConn, cih, true);

                cih = GetCIHFor("dbo", "appserverpartitions");
                restoredDBPartitionKeys = GetTableKeys(restoredDBConn, cih, null);
                // The appserverpartitions filter names IsGlobalPartition directly, while the two
                // partition tables qualify the column with the asp alias.
                partnerDBPartitionKeys = GetTableKeysForSpecialTable(masterConn, cih, null, "IsGlobalPartition = 1");
                this.CopyMissingItemsFromRestoredDBToPartner(partnerDBPartitionKeys, restoredDBPartitionKeys, masterConn, restoredDBConn, cih, true);

                // Notify for any new global partitions
                cih = GetCIHFor("dbo", "partition");
                // After the copies, global partition keys are read again, this time from the
                // restored database, so that partitions just brought across are included.
                partnerDBPartitionKeys = GetTableKeysForSpecialTable(restoredDBConn, cih, null, "asp.IsGlobalPartition = 1");
                var knownGlobal = TORLEVO.Enterprise.Common.Services.CoreAppServerPartitions.GlobalPartitions;
                // Keeps only the partition IDs that CoreAppServerPartitions.GlobalPartitions does
                // not already list. For example, if the restored global partitions are 1, 5 and 9
                // and only 1 is known, notifications go out for 5 and 9.
                var globalPartitions = partnerDBPartitionKeys.KeysByPartitions.Where(t => !knownGlobal.Contains(t.Key)).Select(t => t.Key).ToArray();
                foreach (int p in globalPartitions)
                {
                    // A partition whose CorePartition object can't be found is skipped entirely,
                    // including its app server partition record.
                    var af = DataServiceEngine.Instance.FindByPrimaryKey(new ObjectKey(typeof(CorePartition), p), false);
                    if(null != af)
                    {
                        var arg = new ObjectCreatedEventArgs(af.GetType(), Guid.Empty, null);
                        // The partition object is announced as a save, using creation arguments
                        // built with its runtime type and an empty Guid.
                        var result = ClientServerConnection.Instance.Notify(af, arg, false, NotificationType.Save);
                        SynchronizationServices.CheckServerResult(result, "Attempt to notify new global partition failed", false);

                        // The app server partition record is looked up by PartitionOwnedID and is
                        // only announced when that record exists.
                        af = DataServiceEngine.Instance.Find(typeof(CoreAppServerPartitions).FullName, "PartitionOwnedID = ?", new object[] { p }, false);
                        if(null != af)
                        {
                            arg = new ObjectCreatedEventArgs(af.GetType(), Guid.Empty, null);
                            result = ClientServerConnection.Instance.Notify(af, arg, false, NotificationType.Save);
                            SynchronizationServices.CheckServerResult(result, "Attempt to notify new global appserverpartition failed", false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception is caught here and only written to the trace when error tracing
                // is on, so callers get no signal that the fixup failed.
                if(DBFixupTrace.TraceError)
                {
                    Trace.WriteLine(string.Format("Error occurred while trying to fix up restore global partitions {0}", ex));
                }
            }
            finally
            {
                // Closing happens in finally, so both connections are released on the success path
                // and the failure path alike.
                if (null != masterConn)
                {
                    masterConn.Close();
                }
                if(null != restoredDBConn)
                {
                    restoredDBConn.Close();
                }
            }
        }

        /// <summary>
        /// Builds the cache key used by the metadata maps. For example, ("dbo", "Partition") gives
        /// "DBO_PARTITION", so lookups ignore case.
        /// </summary>
        private static string CreateMapKey(string schemaName, string tableName)
        {
            return string.Format("{0}_{1}", schemaName, tableName).ToUpperInvariant();
        }

        /// <summary>
        /// Resolves the ClassInfoHolder for a schema and table. It checks the
        /// _tableClassInfoHolders cache first, then searches ClassInfoMap by sync table and schema
        /// name, and finally tries the class info of the type mapped to that UDF table name.
        /// </summary>
        private ClassInfoHolder GetCIHFor(string schemaName, string tableName)
        {
            // Find out if we've encountered this sooner
            var key = CreateMapKey(schemaName, tableName);
            ClassInfoHolder retVal;
            if (_tableClassInfoHolders.TryGetValue(key, out retVal))
            {
                return retVal;
            }

            // Both names are compared case-insensitively, and the first matching holder wins.
            retVal = DataServiceEngine.Instance.ClassInfoMap.FirstOrDefault(c => c.SyncTable.Equals(tableName, StringComparison.OrdinalIgnoreCase) && c.SchemaName.Equals(schemaName, StringComparison.OrdinalIgnoreCase));
            
            // If we didnt find it, try to find its object class
            if (null == retVal)
            {
                var t = DataServiceEngine.Instance.FindTypeWithUDFTableName(tableName, schemaName);
                if (t == null)
                {
                    if (DBFixupTrace.TraceError)
                    {
                        Trace.WriteLine(string.Format("Could not find the type for {0}.{1}", schemaName, tableName));
                    }
                }
                else
                {
                    retVal = DataServiceEngine.Instance.GetClassInfo(t);
                    if (null == retVal && DBFixupTrace.TraceError)
                    {
                        Trace.WriteLine(string.Format("Could not get the Class Info for {0}.{1}", schemaName, tableName));
                    }
                }
            }

            // The result is cached even when it is null. A table that can't be resolved is
            // therefore traced once, and later calls return null straight from the cache without
            // searching again.
            _tableClassInfoHolders.Add(key, retVal);
            return retVal;
        }

        /// <summary>
        /// Returns string name pairs (schema name, table name) of the dependent tables on the given CIH, none of which should include itself or 
        /// be considered a dependent table
        /// </summary>
        /// <param name="schemaName"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        private string[] FindDependentTables(string schemaName, string tableName)
        {
            // A cached list is returned without touching the database, so each table's
            // dependencies are queried at most once.
            string[] retVal = null;
            var listKey = CreateMapKey(schemaName, tableName);
            if(_dependentTableMap.ContainsKey(listKey))
            {
                retVal = _dependentTableMap[listKey];
            }
            
            if(null != retVal)
            {
                return retVal;
            }          
            
            // Upper-casing the table name lets the self-reference test below use a plain ordinal
            // comparison, because the names read back are also upper-cased.
            tableName = tableName.ToUpperInvariant();
            List<string> cihDependentTables = new List<string>();
            // Without a ClassInfoHolder there is no connection string, so an empty array is cached
            // and returned.
            var cih = GetCIHFor(schemaName, tableName);
            if (null != cih)
            {
                try
                {
                    using (var conn = new SqlConnection(cih.ConnectionString))
                    {
                        conn.Open();
                        using (var cmd = new SqlCommand())
                        {
                            cmd.Connection = conn;
                            var sb = new StringBuilder();
                            // For every foreign key on the given table, the query returns the
                            // schema and name of the table it references. There is no DISTINCT, so
                            // two foreign keys to the same table produce two entries.
                            sb.Append("select s.name, rt.name from sys.foreign_keys fk join sys.tables pT on fk.parent_object_id = pT.object_id ");
                            sb.Append("join sys.tables rT on fk.referenced_object_id = rT.object_id join sys.schemas s on s.schema_id = rt.schema_id ");
                            sb.Append("where pT.name=@tableName and pT.schema_id=(select schema_id from sys.schemas where name=@schemaName)");
                            cmd.CommandText = sb.ToString();
                            cmd.CommandType = CommandType.Text;
                            cmd.Parameters.AddWithValue("@tableName", (object)tableName ?? DBNull.Value);
                            cmd.Parameters.AddWithValue("@schemaName", (object)schemaName ?? DBNull.Value);
                            using (var rdr = cmd.ExecuteReader())
                            {
                                while (rdr.Read())
                                {
                                    var readSchemaName = rdr.GetString(0).ToUpperInvariant();
                                    var readTableName = rdr.GetString(1).ToUpperInvariant();
                                    // Self-references are dropped. For example, a table whose
                                    // foreign keys point to dbo.partition and to itself yields
                                    // only "DBO.PARTITION".
                                    if (!(string.Equals(readSchemaName, schemaName, StringComparison.OrdinalIgnoreCase) && readTableName == tableName))
                                    {
                                        cihDependentTables.Add(string.Format("{0}.{1}", readSchemaName, readTableName));
                                    }
                                }
                            }
                        }
                    }
                }
                catch (SqlException sqlEx)
                {
                    // A SqlException is traced rather than thrown. Whatever rows were read before
                    // the failure, possibly none, are still cached below as the final answer for
                    // this table.
                    if (DBFixupTrace.TraceError)
                    {
                        Trace.WriteLine(string.Format("GetFKRequiredTables: Error looking for required tables in {0}.{1}:  {2}", schemaName, tableName, sqlEx));
                    }
                }
            }

            // ToArray is called twice, so the cached array and the returned array are separate
            // copies, and a caller changing its array does not alter the cache.
            _dependentTableMap.Add(listKey, cihDependentTables.ToArray());
            retVal = cihDependentTables.ToArray();
            return retVal;
        }

        /// <summary>
        /// Uses the same upper-cased schema_table format as CreateMapKey, but takes the names from
        /// the holder's SchemaName and SyncTable.
        /// </summary>
        private string GetFixedRecordKey(ClassInfoHolder cih)
        {
            return string.Format("{0}_{1}", cih.SchemaName, cih.SyncTable).ToUpperInvariant();
        }

        /// <summary>
        /// Records a key that was deleted, inserted or changed on the partner, grouped per table in
        /// _fixedRecords. The list is not checked for duplicates, so the same key can be added more
        /// than once.
        /// </summary>
        private void AddFixedItem(ClassInfoHolder cih, DBFixupKey rowKey)
        {
            // We don't do it for everything, just UDFs
            if (RestoredDBSource.Proactive != _restoreMode)
            {
                // Nothing is recorded unless the restore mode is Proactive.
                return;
            }
            var key = GetFixedRecordKey(cih);
            if (!_fixedRecords.ContainsKey(key))
            {
                _fixedRecords.Add(key, new List<DBFixupKey>());
            }
            _fixedRecords[key].Add(rowKey);
        }

        private DBFixupKey[] GetFixedItems(ClassInfoHolder cih)
        {
            // We don't do it for everything, just UDFs
            if (RestoredDBSource.FullSync != _restoreMode)
            {
                // Outside FullSync mode no keys are excluded, so callers receive an empty array
                // and compare every row.
                return new DBFixupKey[0];
            }
            var key = GetFixedRecordKey(cih);
            if (!_fixedRecords.ContainsKey(key))
            {
                return new DBFixupKey[0];
            }
            return _fixedRecords[key].ToArray();
        }

        /// <summary>
        /// Chooses how keys are read. Tables with a partition id column use the other GetTableKeys
        /// overload, whose parameter order differs. Tables listed in _specialTableNames use
        /// GetTableKeysForSpecialTable with no extra filter. All remaining tables derive ownership
        /// through GetForeignTableKeys.
        /// </summary>
        private DBFixupKeyPartitionMap GetTableKeys(SqlConnection connection, ClassInfoHolder cih, DateTime? backupDate)
        {
            DBFixupKeyPartitionMap retVal;
            if (HasPartitionId(cih))
            {
                retVal = GetTableKeys(cih, connection, backupDate);
            }
            else if (TableIsSpeciallyHandled(cih))
            {
                retVal = GetTableKeysForSpecialTable(connection, cih, backupDate, string.Empty);
            }
            else
            {
                // For items that don't have partition id directly on them (just a link to an owning object which does), go find that parent owner and use its object key
                retVal = GetForeignTableKeys(connection, cih, backupDate);
                if (SynchronizationServices.TraceSwitch.TraceInfo)
                {
                    Trace.WriteLine(string.Format("{0} appears to be a linking table without a stated primary object from which we decide ownership.", cih.SchemaTableName));
                }
            }
            return retVal;
        }

        /// <summary>
        /// Matches the holder's SyncTable against _specialTableNames, ignoring case.
        /// </summary>
        private bool TableIsSpeciallyHandled(ClassInfoHolder cih)
        {
            return _specialTableNames.Any(t => t.Equals(cih.SyncTable, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Restores a Link Table 
        /// </summary>
        /// <param name="restoredDBKeys"></param>
        /// <param name="partnerDBKeys"></param>
        /// <param name="restoredDBConn"></param>
        /// <param name="syncPartnerConn"></param>
        /// <param name="cih"></param>
        /// <returns>true if something changed on the sync partner, false otherwise</returns>
        private bool RestoreLinkTable(DBFixupKeyPartitionMap restoredDBKeys, DBFixupKeyPartitionMap partnerDBKeys, SqlConnection restoredDBConn, SqlConnection syncPartnerConn, ClassInfoHolder cih)
        {
            // The result starts false and becomes true only when a WriteRows call for an inserted
            // batch returns false.
            var retVal = false;
            if (DBFixupTrace.TraceVerbose)
            {
                Trace.WriteLine(string.Format("RestoreLinkTable for {0}", cih.SyncTable));
            }
            var isUDFRelated = UDFRelatedClass(cih);
            // UDF-related tables are processed only in Proactive mode; in any other mode nothing
            // is touched and false is returned.
            if (isUDFRelated && _restoreMode != RestoredDBSource.Proactive)
            {
                return false;
            }
            var partitionsToFix = GetPartitionsToFix();

            foreach (var partition in partitionsToFix)
            {
                // Only Bother with the partition we're looking at since we're going to loop through each partition one at a time anyway
                var restoredKeys = isUDFRelated
                    ? restoredDBKeys.KeysByPartitions.SelectMany(t => t.Value)
                    : restoredDBKeys.KeysByPartitions.Where(t => t.Key == partition).SelectMany(t => t.Value).ToArray();
                // For tables that are not UDF-related, each pass compares only the current
                // partition's keys, materialized to arrays. UDF-related tables compare the keys of
                // all partitions together, and the loop stops after its first pass.
                var partnerKeys = isUDFRelated
                    ? partnerDBKeys.KeysByPartitions.SelectMany(t => t.Value)
                    : partnerDBKeys.KeysByPartitions.Where(t => t.Key == partition).SelectMany(t => t.Value).ToArray();
                // Keys already touched earlier, as returned by GetFixedItems, are kept out of both
                // the deletion set and the insertion set below.
                var fixedKeys = GetFixedItems(cih);

                // Now Take Missing Restored Keys and Remove them from the partner since it means that they were inserted since the last backup
                var partnerKeyToDeleteAsTheyreOrphans = partnerKeys.Where(t => !restoredKeys.Contains(t)).ToArray();
                if (partnerKeyToDeleteAsTheyreOrphans.Length != 0 && fixedKeys.Length != 0)
                {
                    partnerKeyToDeleteAsTheyreOrphans = partnerKeyToDeleteAsTheyreOrphans.Where(t => !fixedKeys.Contains(t)).ToArray();
                }
                if(partnerKeyToDeleteAsTheyreOrphans.Length != 0)
                {
                    // Orphans are deleted from the partner and then removed from partnerDBKeys, so
                    // the map keeps matching the partner. Each one is also recorded as fixed.
                    DeleteItems(partnerKeyToDeleteAsTheyreOrphans, syncPartnerConn, cih);
                    foreach (var key in partnerKeyToDeleteAsTheyreOrphans)
                    {
                        partnerDBKeys.Remove(key);
                        AddFixedItem(cih, key);
                        if (DBFixupTrace.TraceVerbose)
                        {
                            Trace.WriteLine(string.Format("Removing item ({0}) from {1} , restore mode={2}", GetRowDataForTrace(key, cih), GetDBName(syncPartnerConn), Enum.GetName(typeof(RestoredDBSource), _restoreMode)));
                        }
                    }
                }              

                // Now Take Missing Partner Keys and put them in the restored DB since it means that they must have gone away inside our backup time frame
                // These values are different and can exist on more than one database if they are linked from another item on a partition, so we need to make sure that we're
                // not going to bring more of something in then we have in our restore, so we use the distinct list
                var restoredKeysToAdd = restoredKeys.Where(t => !partnerKeys.Contains(t)).Distinct().ToArray();
                // Duplicates were removed just above because the same key can appear under several
                // partitions when the comparison spans all partitions.
                if (fixedKeys.Length != 0)
                {
                    restoredKeysToAdd = restoredKeysToAdd.Where(t => !fixedKeys.Contains(t)).ToArray();
                }
                if (restoredKeysToAdd.Length != 0)
                {
                    var currIx = 0;
                    while (currIx < restoredKeysToAdd.Length)
                    {
                        // Rows are fetched in slices of at most _maxRowsToProcessAtOnce. For
                        // example, with 250 keys and a limit of 100, the slices start at 0, 100
                        // and 200, taking 100, 100 and 50 keys.
                        var countToTake = Math.Min(_maxRowsToProcessAtOnce, restoredKeysToAdd.Length - currIx);
                        var rowsToAddToPartner = GetTableRows(restoredDBConn, cih, restoredKeysToAdd, currIx, countToTake);

                        // Already fetched this on the if statement checking keys missing
                        foreach (DataRow row in rowsToAddToPartner.Rows)
                        {
                            // SetAdded only applies to rows in the Unchanged state, hence the
                            // check; the rows then reach WriteRows marked as inserts.
                            if (row.RowState == DataRowState.Unchanged)
                            {
                                row.SetAdded();
                            }
                            // Rebuilds the row's key in PrimaryKeys order with getDtVal's null
                            // placeholders, exactly as GetObjectKey does.
                            var key = new DBFixupKey();
                            foreach (var primaryKey in cih.PrimaryKeys)
                            {
                                key.Add(getDtVal(row, primaryKey, cih.ProperyMap[primaryKey].DataType));
                            }
                            AddFixedItem(cih, key);

                            // Reads the partition list partnerDBKeys holds for this key and adds
                            // the key back with that list.
                            var partnerPartitions = new List<int>(partnerDBKeys[key]);
                            partnerDBKeys.Add(key, partnerPartitions.ToArray());

                            if (DBFixupTrace.TraceVerbose)
                            {
                                Trace.WriteLine(string.Format("Copying missing item ({0}) from {1} to {2}, restore mode={3}", GetRowDataForTrace(key, cih), GetDBName(restoredDBConn), GetDBName(syncPartnerConn), Enum.GetName(typeof(RestoredDBSource), _restoreMode)));
                            }
                        }

                        // Each batch is written once all of its rows have been marked.
                        retVal |= !WriteRows(syncPartnerConn, rowsToAddToPartner, cih);
                        // Stepping by the full batch size is enough because the last, shorter
                        // slice ends the loop.
                        currIx += _maxRowsToProcessAtOnce;
                    }
                }

                // The all-partition comparison already covered every key, so further passes would
                // repeat the same work.
                if(isUDFRelated)
                {
                    // Should cover this bugger in 1 shot
                    break;
                }
            }
            return retVal;
        }


        /// <summary>
        /// Builds a row's key from its primary key columns in PrimaryKeys order, replacing nulls
        /// with the placeholders from getDtVal.
        /// </summary>
        private static DBFixupKey GetObjectKey(DataRow row, ClassInfoHolder cih)
        {
            var retVal = new DBFixupKey();
            foreach (var primaryKey in cih.PrimaryKeys)
            {
                retVal.Add(getDtVal(row, primaryKey, cih.ProperyMap[primaryKey].DataType));
            }
            return retVal;
        }

        /// <summary>
        /// Takes rows that exist in both databases where the values on the restored DB stand out as different from the
        /// those that are returned from the sync partner, and inserts restored DB values into the co-respective rows
        /// on the sync partner so they match and its considered that a change occurred.
        /// </summary>
        /// <param name="backupDate">The Backup date</param>
        /// <param name="restoredDBConn">The connection from the restored database</param>
        /// <param name="syncPartnerConn">The original sync partner database connection</param>
        /// <param name="cih">The CIH representing the table that we're going to look at</param>
        /// <returns>true if something changed on the sync partner, false otherwise</returns>
        private bool CopyRestoredChangesToPartner(DateTime? backupDate, SqlConnection restoredDBConn, SqlConnection syncPartnerConn, ClassInfoHolder cih)
        {
            var retVal = false;
            if (DBFixupTrace.TraceVerbose)
            {
                Trace.WriteLine(string.Format("CopyRestoredChangesToPartner for {0}.{1}", cih.SchemaName, cih.SyncTable));
            }
            // UDF-related tables are only compared in Proactive mode.
            if (UDFRelatedClass(cih) && _restoreMode != RestoredDBSource.Proactive)
            {
                return false;
            }

            // The columns compared are the ones the sync scope description lists for this table.
            // When no description can be found, the table is skipped and false is returned.
            var columnsToTest = GetColumnsToTest(cih, restoredDBConn);

            if (null == columnsToTest)
            {
                if (DBFixupTrace.TraceError)
                {
                    Trace.WriteLine(string.Format("Unabled to determine list of columns that should sync for {0}.{1}", cih.SchemaName, cih.SyncTable));
                }
                return false;
            }

            // Time to setup up the comparison
            var partnerChangedKeys = GetTableKeys(syncPartnerConn, cih, backupDate);
            // If the partner returns no keys for this table, there is nothing to compare and no
            // rows are read.
            if (partnerChangedKeys.Count == 0)
            {
                return false;
            }
            // Only partner keys that the restored database's sync tracking also reports are
            // compared, because a row has to exist on both sides to have differing values.
            var knownKeys = GetKeysFromSync(restoredDBConn, cih);

            var fixedKeys = GetFixedItems(cih);

            // Order them by partition this time although its probably coming out that way already anyway.
            foreach (var eligibleKeys in GetPartitionsToFix()
                .Where(restoredPartition => partnerChangedKeys.KeysByPartitions.ContainsKey(restoredPartition))
                .Select(restoredPartition => partnerChangedKeys.KeysByPartitions[restoredPartition].Where(k => knownKeys.Contains(k)).Distinct().Where(t => !fixedKeys.Contains(t)).ToArray())
                .Where(eligibleKeys => eligibleKeys.Length != 0))
            {
                // Each batch comes from one partition that GetPartitionsToFix returns and the
                // partner holds keys for. The eligible keys are those also known to the restored
                // database, with duplicates and fixed keys removed; partitions left with none are
                // skipped.
                var currentIndex = 0;

                while (currentIndex < eligibleKeys.Length)
                {
                    var countToTake = Math.Min(_maxRowsToProcessAtOnce, eligibleKeys.Length - currentIndex);
                    var restoredRows = GetTableRows(restoredDBConn, cih, eligibleKeys, currentIndex, countToTake);
                    // Both databases are read for the same slice of keys, so corresponding rows
                    // can be compared.
                    var partnerTestRows = GetTableRows(syncPartnerConn, cih, eligibleKeys, currentIndex, countToTake);

                    // Rows are paired by position. This relies on GetTableRows returning the two
                    // tables in the same key order, with a partner row for every restored row.
                    for (var rowIndex = 0; rowIndex < restoredRows.Rows.Count; rowIndex++)
                    {
                        var restoredRow = restoredRows.Rows[rowIndex];
                        var testRow = partnerTestRows.Rows[rowIndex];

                        // Only columns that appear in the scope description and also exist in the
                        // partner's DataTable are compared.
                        foreach (var columnToTest in columnsToTest.Where(columnToTest => testRow.Table.Columns.Contains(columnToTest)))
                        {
                            bool valuesAreEqual;
                            var restoredIsNull = restoredRow.IsNull(columnToTest);
                            var testIsNull = testRow.IsNull(columnToTest);
                            // A null on one side and a value on the other always counts as a
                            // difference.
                            if (restoredIsNull != testIsNull)
                            {
                                valuesAreEqual = false;
                            }
                            else if (restoredRow[columnToTest] is IComparable)
                            {
                                // Values implementing IComparable, such as numbers, strings and
                                // dates, are equal when CompareTo returns 0.
                                valuesAreEqual = ((IComparable)restoredRow[columnToTest]).CompareTo(testRow[columnToTest]) == 0;
                            }
                            else
                            {
                                // Byte arrays are equal only if they have the same length and
                                // every byte matches. For example, {1,2,3} and {1,2,4} pass the
                                // length test but differ at index 2.
                                if (restoredRow[columnToTest].GetType() == typeof(byte[]))
                                {
                                    var rdBytes = (byte[])restoredRow[columnToTest];
                                    var testBytes = (byte[])testRow[columnToTest];
                                    valuesAreEqual = rdBytes.Length == testBytes.Length;
                                    if (valuesAreEqual)
                                    {
                                        for (var x = 0; x < rdBytes.Length; x++)
                                        {
                                            valuesAreEqual = ((IComparable)rdBytes[x]).CompareTo(testBytes[x]) == 0;
                                            if (!valuesAreEqual)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Any other value falls through to a reference comparison. Two
                                    // nulls match here because both cells hold the single
                                    // DBNull.Value instance.
                                    valuesAreEqual = testRow[columnToTest] == restoredRow[columnToTest];
                                }
                            }

                            if (valuesAreEqual)
                            {
                                continue;
                            }

                            // The restored value overwrites the partner's value. The row is marked
                            // Modified only if it was Unchanged, so an already Modified row keeps
                            // its state.
                            testRow[columnToTest] = restoredRow[columnToTest];
                            if (testRow.RowState == DataRowState.Unchanged)
                            {
                                testRow.SetModified();
                            }

                            // The key is taken from the partner row after the copy, and the row is
                            // recorded as fixed once per differing column.
                            var key = GetObjectKey(testRow, cih);
                            AddFixedItem(cih, key);
                            if (DBFixupTrace.TraceVerbose)
                            {
                                Trace.WriteLine(string.Format("Copying changed column ({0}) in {1} from {2} to {3}, restore mode={4}", columnToTest, GetRowDataForTrace(key, cih), GetDBName(restoredDBConn), GetDBName(syncPartnerConn), Enum.GetName(typeof(RestoredDBSource), _restoreMode)));
                            }
                        }
                    }

                    // The whole partner batch goes to WriteRows, including rows that stayed
                    // Unchanged. Any false return makes the method's result true.
                    retVal |= !WriteRows(syncPartnerConn, partnerTestRows, cih);
                    currentIndex += _maxRowsToProcessAtOnce;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Get the column list for the given cih by iterating the sync tables on the appserver
        /// until we find the CIH we're going to talk about and then pull the description
        /// </summary>
        /// <param name="cih"></param>
        /// <param name="dbConn"></param>
        /// <returns></returns>
        private static string[] GetColumnsToTest(ClassInfoHolder cih, SqlConnection dbConn)
        {
            // Uses the first scope whose tables include this schema-qualified table name; if no
            // scope has it, null is returned.
            var userScope = ScopeContents.Scopes.FirstOrDefault(s => s.ScopeTables.Any(t => t.SchemaTableName.Equals(cih.SchemaTableName, StringComparison.OrdinalIgnoreCase)));
            if (null == userScope)
            {
                return null;
            }
            // The description is read from the given connection; CopyRestoredChangesToPartner
            // passes the restored database here.
            var scopeDesc = SqlSyncDescriptionBuilder.GetDescriptionForScope(userScope.ScopeName, string.Empty, "Sync", dbConn);
            if (null == scopeDesc)
            {
                if (DBFixupTrace.TraceWarning)
                {
                    Trace.WriteLine(string.Format("Couldn't get the scope description for scope {0} (table {1}.{2}) ... unable to process restore changes on this table", userScope.ScopeName, cih.SchemaName, cih.SyncTable));
                }
                return null;
            }
            // The scope's table is matched by its unquoted local name against the holder's
            // SchemaTableName, ignoring case.
            var tableDesc = scopeDesc.Tables.FirstOrDefault(t => t.UnquotedLocalName.Equals(cih.SchemaTableName, StringComparison.OrdinalIgnoreCase));
            if (null == tableDesc)
            {
                if (DBFixupTrace.TraceWarning)
                {
                    Trace.WriteLine(string.Format("Couldn't get the table description for scope {0} (table {1}.{2}) ... unable to process restore changes on this table", userScope.ScopeName, cih.SchemaName, cih.SyncTable));
                }
                return null;
            }

            // Unquoted column names are returned, so callers can match them directly against
            // DataTable column names.
            return tableDesc.Columns.Select(t => t.UnquotedName).ToArray(); 
        }


        /// <summary>
        /// Retrieves the key values from the sync_*_tracking table for the given table ... this represents all the live values for that table
        /// </summary>
        /// <param name="connection">the database to talk to</param>
        /// <param name="cih">the cih that designates the table we want</param>
        /// <returns>a list of key values by partitions that the sync table indicates as live (not deleted)</returns>
        private static List<DBFixupKey> GetKeysFromSync(SqlConnection connection, ClassInfoHolder cih)
        {
            var retVal = new List<DBFixupKey>();

            // Calls the per-table selectChanges procedure. For example, dbo with partition gives
            // "dbo.partition_selectChanges". The connection must already be open, and the command
            // uses DBFixupTimeout.
            var cmd = new SqlCommand
            {
                Connection = connection,
                CommandType = CommandType.StoredProcedure,
                CommandTimeout = DBFixupTimeout,
                CommandText = string.Format("{0}.{1}_selectChanges", cih.SchemaName, cih.SyncTable)
            };
            // All four sync parameters are passed as 0.
            cmd.Parameters.AddWithValue("@sync_min_timestamp", 0);
            cmd.Parameters.AddWithValue("@sync_scope_local_id", 0);
            cmd.Parameters.AddWithValue("@sync_scope_restore_count", 0);
            cmd.Parameters.AddWithValue("@sync_update_peer_key", 0);
            using (var restoredDbSyncTableRdr = cmd.ExecuteReader())
            {
                int[] primaryKeyIndexes = null;
                Type[] primaryKeyTypes = null;
                while (restoredDbSyncTableRdr.Read())
                {
                    // Column ordinals and key types are resolved once, on the first row, and
                    // reused for the rest. Each primary key name must be a result column, or
                    // GetOrdinal throws IndexOutOfRangeException. If no rows come back, an empty
                    // list is returned.
                    if (primaryKeyIndexes == null)
                    {
                        primaryKeyIndexes = new int[cih.PrimaryKeys.Length];
                        primaryKeyTypes = new Type[cih.PrimaryKeys.Length];
                        for (var i = 0; i < primaryKeyIndexes.Length; i++)
                        {
                            primaryKeyIndexes[i] = restoredDbSyncTableRdr.GetOrdinal(cih.PrimaryKeys[i]);
                            primaryKeyTypes[i] = cih.ProperyMap[cih.PrimaryKeys[i]].DataType;
                        }
                    }
                    var key = new DBFixupKey();
                    for (var i = 0; i < primaryKeyIndexes.Length; i++)
                    {
                        // Each key part is read at its ordinal through getRdrVal, using the
                        // property's declared data type.
                        key.Add(getRdrVal(restoredDbSyncTableRdr, primaryKeyIndexes[i], primaryKeyTypes[i]));
                    }

                    retVal.Add(key);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Reads a column value for use in a key, replacing NULL with a placeholder so null keys
        /// still compare. A NULL Int32 column becomes int.MinValue (-2147483648), and a NULL
        /// DateTime column becomes DateTime.MinValue.
        /// </summary>
        private static object getDtVal(DataRow row, string colname, Type t)
        {
            object retVal;
            if (row.IsNull(colname))
            {
                switch (Type.GetTypeCode(t))
                {
                    case TypeCode.Int32:
                        retVal = int.MinValue;
                        break;
                    case TypeCode.DateTime:
                        retVal = DateTime.MinValue;
                        break;
                    case TypeCode.Object:
                        // Guid's TypeCode is Object, so a NULL Guid becomes Guid.Empty. Nullable
                        // types and any other object type give null.
                        retVal = t != typeof(Guid) ? null : Guid.Empty;
                        break;
                    default:
                        retVal = null;
                        break;
                }
            }
            else
            {
                retVal = row[colname];
            }
            return retVal;
        }
    }
}
