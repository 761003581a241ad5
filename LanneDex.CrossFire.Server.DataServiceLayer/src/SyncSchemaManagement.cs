/*
 * Detects column differences between the local sync database and the master application server per
 * table, caches them, and later copies master values for those columns into local rows.
 * InitializeSchemaDifferences loads recorded differences into a static cache keyed by schema,
 * table and master SDK version, and a master reconnect refreshes that version.
 * GetSyncSchemaDifferences and HasSchemaDifferences answer from the cache or compare both column
 * lists through the nested comparer, which records each difference by stored procedure.
 * CompleteUpgrade reads flagged rows from the master through a temporary table type, updates local
 * rows and tracking flags, and on full success clears the cache and resync flags.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Text;

using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

using TORLEVO.Enterprise.Common.Services;
namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    internal static class SyncSchemaManagement
    {
        /// <summary>
        /// Cache of differences per table, keyed in GetKey's "schema|table|version" form with
        /// case-insensitive comparison; it also holds empty-array markers for one-sided scopes. An
        /// empty array means the table was checked and had no differences, or was cleared by
        /// ClearAllContainers.
        /// </summary>
        private static readonly ConcurrentDictionary<string,SyncSchemaDifference[]> _syncSchemaDifferencesDictionary = new ConcurrentDictionary<string, SyncSchemaDifference[]>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Primary key column names per "schema_table" key, in the order the stored procedure
        /// returns them; compared case-sensitively, unlike the other two caches, and emptied at the
        /// end of CompleteUpgrade.
        /// </summary>
        private static readonly ConcurrentDictionary<string,string[]> _primaryKeys = new ConcurrentDictionary<string, string[]>();
        /// <summary>
        /// Keeps the reconnect handler attached once, however often InitializeSchemaDifferences
        /// runs.
        /// </summary>
        private static bool _registeredForEvents = false;
        /// <summary>
        /// Case-insensitive cache of SqlDbType values that GetSqlType parsed from data type names.
        /// </summary>
        private static readonly ConcurrentDictionary<string, SqlDbType> _dbTypes = new ConcurrentDictionary<string, SqlDbType>(StringComparer.OrdinalIgnoreCase);

        #region class support methods

        /// <summary>
        /// SDK version text of the master, forming the third segment of every key. It is null until
        /// InitializeSchemaDifferences or a reconnect sets it, and String.Format then renders it
        /// empty, e.g. "DBO|Orders|". Changing it makes entries stored under the old version
        /// unreachable by newly built keys.
        /// </summary>
        private static string MASVersionString { get; set; }

        /// <summary>
        /// Loads differences already stored in the database into the cache. The load runs only when
        /// master info exists and its compatibility is SameVersion or NotMultiVersioned; otherwise
        /// the call only makes sure the reconnect handler is attached.
        /// </summary>
        internal static void InitializeSchemaDifferences()
        {
            // we only want to register for events once
            if (!_registeredForEvents)
            {
                _registeredForEvents = true;

                ClientServerConnection.ServerCommunicationRestored += ServerCommunicationRestored;
            }

            SyncInfo masSyncInfo = SynchronizationServices.GetMASSyncInfo(false);

            bool masIsNotMatchedByScopeLibrories = (masSyncInfo != null && (masSyncInfo.SyncCompatibility == SyncCompatibility.SameVersion
                                                                         || masSyncInfo.SyncCompatibility == SyncCompatibility.NotMultiVersioned));

            if (masIsNotMatchedByScopeLibrories)
            {
                // get 'em all and populate
                // only call this one time...don't want to reset these values as the RE is used
                MASVersionString = masSyncInfo.SDKVersion.ToString();

                var spgetschemadifferences = new SPGetSchemaDifferences();
                ServerResult serverResult = DataServiceEngine.Instance.ExecuteStoredProcedure(spgetschemadifferences);

                // When this check fails the cache stays unloaded, and lookups then compute
                // differences on demand.
                if (SynchronizationServices.CheckServerResult(serverResult, "Can't get schema differences!", false))
                {
                    string previousKey = string.Empty;

                    var differencesInTable = new List<SyncSchemaDifference>();

                    // it's possible the (first) version of MAS is before Schema Management...
                    if (spgetschemadifferences.DataReturn != null)
                    {
                        // Rows must arrive grouped by key: consecutive rows with the same
                        // SchemaDiffKey form one array, which is stored when the key changes. A
                        // key that reappears after another key replaces its earlier array.
                        foreach (CoreDSO coredso in spgetschemadifferences.DataReturn)
                        {
                            string schemaDiffKey = coredso["SchemaDiffKey"] as string;

                            // Rows without a key are traced, when error tracing is on, and
                            // otherwise skipped.
                            if (schemaDiffKey == null)
                            {
                                if (SynchronizationServices.TraceSwitch.TraceError)
                                {
                                    Trace.WriteLine("Got a null key from dbo.SchemaDiffTable!!");
                                }
                            }
                            else
                            {
                                if (schemaDiffKey != previousKey)
                                {
                                    // The empty starting key has no collected rows, so the first
                                    // key change stores nothing.
                                    if (!(string.IsNullOrWhiteSpace(previousKey)))
                                    {
                                        _syncSchemaDifferencesDictionary[previousKey] = differencesInTable.ToArray();
                                        differencesInTable.Clear();
                                    }

                                    previousKey = schemaDiffKey;
                                }

                                // For "DBO|Orders|V" the third segment V becomes DetectedVersion;
                                // any other segment count gives an empty version, which differs
                                // from a nonempty MASVersionString and so is removed as stale on
                                // lookup.
                                string[] tableSchemaAndVersion = schemaDiffKey.Split('|');

                                string detectedSVersion = tableSchemaAndVersion.Length == 3 ? tableSchemaAndVersion[2] : "";

                                // Rows loaded here have no source column object, so null is passed
                                // to the constructor and the fields are filled from the row
                                // instead.
                                var diff = new SyncSchemaDifference(null)
                                {
                                    ColumnName = coredso["ColumnName"] as string,
                                    DifferenceType = (SyncSchemaDifferenceType)coredso["DifferenceType"],
                                    DataType = coredso["DataType"] as string,
                                    DefaultValue = coredso["DefaultValue"] as string,
                                    DetectedVersion = detectedSVersion
                                };

                                differencesInTable.Add(diff);
                            }
                        }

                        // Stores the last group, which no later key change would store.
                        _syncSchemaDifferencesDictionary[previousKey] = differencesInTable.ToArray();
                    }
                }
            }
        }

        /// <summary>
        /// Acts only when the server whose URI changed, normalised through ComparableUri, equals
        /// the master's URI, and then refreshes the stored master version.
        /// </summary>
        private static void ServerCommunicationRestored(object sender, EventArgs e)
        {
            var serverStatus = e as ServerStatusEventArgs;

            if (serverStatus != null && (ComparableUri.BuildComparableUri(serverStatus.UriChanged))
                                        .Equals(ApplicationServerClient.Instance.MasterApplicationServer.ApplicationServerUri))
            {
                ReinitializeMASVersion();
            }
        }

        /// <summary>
        /// Refreshes MASVersionString from newly requested master info, which changes every key
        /// GetKey builds afterward. Unlike initialization it reloads no cached differences, and an
        /// Unsupported compatibility is only traced.
        /// </summary>
        private static void ReinitializeMASVersion()
        {
            var masSyncInfo = SynchronizationServices.GetMASSyncInfo(true);

            // With no info returned the previous version string stays in place.
            if (masSyncInfo == null)
            {
                if (SynchronizationServices.TraceSwitch.TraceError)
                {
                    Trace.WriteLine("ReinitializeMASVersion was unable to update SyncInfo");
                }

                return;
            }

            MASVersionString = masSyncInfo.SDKVersion.ToString();

            var masIsMatchedByScopeLibrories = (masSyncInfo.SyncCompatibility != SyncCompatibility.Unsupported);

            if (!masIsMatchedByScopeLibrories)
            {
                if (SynchronizationServices.TraceSwitch.TraceError)
                {
                    Trace.WriteLine("SyncSchemaManagement:  MAS re-connected at a version that is not compatible with multiversion!");
                }
            }
        }

        /// <summary>
        /// Splits at the first dot: "Sales.Orders" gives Sales and Orders, "a.b.c" gives a and
        /// "b.c", and a name without a dot gets schema DBO. A null name throws from Split.
        /// </summary>
        internal static void GetSchemaTableName(string dataTableName, out string schemaName, out string tableName)
        {
            string[] allNames = dataTableName.Split('.');

            if (allNames.Length > 1)
            {
                schemaName = allNames[0];
                tableName = String.Join(".",allNames,1,allNames.Length-1);
            }
            else
            {
                schemaName = "DBO";
                tableName = dataTableName;
            }
        }

        #endregion

        #region Primary (external usage accessors)

        /// <summary>
        /// Returns a table's differences only when the master is SameVersion, otherwise an empty
        /// array. A cached array is returned when every entry's DetectedVersion equals
        /// MASVersionString, which an empty array always satisfies; otherwise the entry and its
        /// stored rows are removed and the table is compared afresh, recording and caching the new
        /// result.
        /// </summary>
        internal static SyncSchemaDifference[] GetSyncSchemaDifferences(string dataTableName)
        {
            var currentSyncInfo = CoreApplicationServer.AppServerSyncInfo[ApplicationServerClient.Instance.MasterApplicationServer];

            if (currentSyncInfo != null && currentSyncInfo.SyncCompatibility == SyncCompatibility.SameVersion)
            {
                string key = GetKey(dataTableName);

                if (_syncSchemaDifferencesDictionary.ContainsKey(key))
                {
                    SyncSchemaDifference[] syncSchemaDifferences = _syncSchemaDifferencesDictionary[key];

                    // this code verifies that old Schema Differences can be removed (if they apply, not all will)
                    if (!(from d in syncSchemaDifferences
                          where !d.DetectedVersion.Equals(MASVersionString)
                          select d).Any())
                    {
                        return syncSchemaDifferences;
                    }
                    else
                    {
                        // The entry leaves the cache before the database rows are dropped; a
                        // failed drop is only reported through CheckServerResult and the fresh
                        // comparison still runs.
                        _syncSchemaDifferencesDictionary.TryRemove(key, out syncSchemaDifferences);

                        string schemaName;
                        string tableName;

                        GetSchemaTableName(dataTableName, out schemaName, out tableName);

                        var sprso = new SPRemoveSchemaDifferences(schemaName, tableName);
                        ServerResult srres = DataServiceEngine.Instance.ExecuteStoredProcedure(sprso);
                        SynchronizationServices.CheckServerResult(srres, "Could not remove stale Schema Difference Tables", false);
                    }
                }

                // not there, add it and cache it
                SyncSchemaDifference[] tableDifferences = SyncSchemaDifferences.GetDifferences(dataTableName);

                _syncSchemaDifferencesDictionary[key] = tableDifferences;

                return tableDifferences;
            }

            return new SyncSchemaDifference[0];
        }

        /// <summary>
        /// Uses the same SameVersion gate as GetSyncSchemaDifferences. A cached entry answers from
        /// its length without the stale-version check; otherwise the comparison runs and records
        /// any differences, but its result is not cached, so each such call repeats it.
        /// </summary>
        internal static bool HasSchemaDifferences(string dataTableName)
        {
            var currentSyncInfo = CoreApplicationServer.AppServerSyncInfo[ApplicationServerClient.Instance.MasterApplicationServer];

            // Multi-Versioning Sync Support requires the CE Sync Libraries; without that, no need to do the work
            if (currentSyncInfo != null && currentSyncInfo.SyncCompatibility == SyncCompatibility.SameVersion)
            {
                string key = GetKey(dataTableName);

                if (_syncSchemaDifferencesDictionary.ContainsKey(key))
                {
                    bool hasSchemaDifferences = _syncSchemaDifferencesDictionary[key].Length!=0;

                    return hasSchemaDifferences;
                }

                bool has = SyncSchemaManagement.SyncSchemaDifferences.GetDifferences(dataTableName).Length != 0;

                return has;
            }

            return false;
        }

        /// <summary>
        /// Marks a scope as one-sided with an empty array under "ONE_SIDED_SCOPE|NAME|version", the
        /// name uppercased. The empty value keeps the marker out of ClearAllContainers' non-empty
        /// check and CompleteUpgrade's selection. Unlike the readers, this does not check sync
        /// compatibility.
        /// </summary>
        internal static void NoteOneSidedScope(SynchronizationScope scope)
        {
            string key = GetKey("ONE_SIDED_SCOPE", scope.ScopeName.ToUpperInvariant());

            if (_syncSchemaDifferencesDictionary.ContainsKey(key))
            {
                return;
            }

            _syncSchemaDifferencesDictionary[key] = new SyncSchemaDifference[0];
        }

        /// <summary>
        /// Looks for the marker NoteOneSidedScope set under the current version, so a marker
        /// written before MASVersionString changed is not found; without SameVersion compatibility
        /// it answers false.
        /// </summary>
        internal static bool OneSidedScope(string name)
        {
            var currentSyncInfo = CoreApplicationServer.AppServerSyncInfo[ApplicationServerClient.Instance.MasterApplicationServer];

            // Multi-Versioning Sync Support requires the CE Sync Libraries; without that, no need to do the work
            if (currentSyncInfo != null && currentSyncInfo.SyncCompatibility == SyncCompatibility.SameVersion)
            {
                string key = GetKey("ONE_SIDED_SCOPE", name.ToUpperInvariant());
                return _syncSchemaDifferencesDictionary.ContainsKey(key);
            }

            return false;
        }

        /// <summary>
        /// Runs the clean stored procedure only if some cached entry holds differences. On success
        /// every key, markers included, is kept with an empty array, so later lookups hit the cache
        /// and report no differences instead of comparing again. On failure the cache is left as it
        /// was.
        /// </summary>
        internal static void ClearAllContainers()
        {
            if
            (
                (from d in _syncSchemaDifferencesDictionary.Values
                 where d.Length != 0
                 select d).Any()
            )
            {
                var spcsd = new SPCleanSchemaDifferences();

                ServerResult srres = DataServiceEngine.Instance.ExecuteStoredProcedure(spcsd);

                // if we have enough issues to leave stuff behind, well, we really should try to keep processing
                if (SynchronizationServices.CheckServerResult(srres, "Could not clean schema difference", false))
                {
                    // Keys are copied first so entries are replaced over a fixed snapshot.
                    foreach (string table in _syncSchemaDifferencesDictionary.Keys.ToArray())
                    {
                        _syncSchemaDifferencesDictionary[table] = new SyncSchemaDifference[0];
                    }
                }
            }
        }

        /// <summary>
        /// Builds a key from an explicit schema and table, e.g. ("Sales", "Orders") with version V
        /// gives "Sales|Orders|V". CompleteUpgrade splits keys at '|' and relies on this order.
        /// </summary>
        private static string GetKey(string schemaName, string tableName)
        {
            return String.Format("{0}|{1}|{2}", schemaName, tableName, MASVersionString);
        }

        /// <summary>
        /// Same format after splitting a dotted name, so "Orders" with version V gives
        /// "DBO|Orders|V".
        /// </summary>
        private static string GetKey(string dataTableName)
        {
            string tableName;
            string schemaName;

            GetSchemaTableName(dataTableName, out schemaName, out tableName);

            return String.Format("{0}|{1}|{2}", schemaName, tableName, MASVersionString);
        }

        #endregion

        #region SyncSchemaDifference Keeper (private)

        /// <summary>
        /// Compares one table's columns between the local database and the master. All work happens
        /// in the private constructor, reached only through GetDifferences, and each difference is
        /// both kept in the instance and written to the database.
        /// </summary>
        private class SyncSchemaDifferences
        {
            private readonly List<SyncSchemaDifference> _differences = new List<SyncSchemaDifference>();

            private SyncSchemaDifferences(string dataTableName)
            {
                string schemaName;
                string tableName;

                SyncSchemaManagement.GetSchemaTableName(dataTableName, out schemaName, out tableName);

                // can't do schema management with tables that that have EXTENDED properties
                if (null != DataServiceEngine.Instance.FindTypeWithUDFTableName(tableName,schemaName))
                {
                    return;
                }

                List<SyncSchemaColumn> localColumns = SyncSchemaDifferences.GetColumns(dataTableName);
                List<SyncSchemaColumn> masterColumns = SyncSchemaDifferences.GetColumns(dataTableName, true);

                // Local -> Master
                IEnumerable<SyncSchemaColumn> dataServerColumnsMissingFromMASColumns = localColumns.Where(lc => masterColumns.All(mc => String.Compare(lc.ColumnName, mc.ColumnName, StringComparison.OrdinalIgnoreCase) != 0));

                // Master -> Local
                IEnumerable<SyncSchemaColumn> masColumnsMissingFromDataServerColumns = masterColumns.Where(mc => localColumns.All(lc => String.Compare(mc.ColumnName, lc.ColumnName, StringComparison.OrdinalIgnoreCase) != 0));

                // Local-only columns become ExtraColumn. The Select is lazy and is enumerated once
                // by the loop below, which creates the difference objects.
                IEnumerable<SyncSchemaDifference> masMissingColumns = dataServerColumnsMissingFromMASColumns.Select(
                    col => new SyncSchemaDifference(col) { 
                        DifferenceType = SyncSchemaDifferenceType.ExtraColumn,
                        DetectedVersion = SyncSchemaManagement.MASVersionString
                    });

                // Column in XSAS, not in MAS

                foreach (var missingDiff in masMissingColumns)
                {
                    _differences.Add(missingDiff);

                    // Each difference is written under the same key format the cache uses.
                    AddSchemaDiff(schemaName, tableName, missingDiff);
                }

                // Column in MAS, not in XSAS

                IEnumerable<SyncSchemaDifference> masExtraColumns = masColumnsMissingFromDataServerColumns.Select(
                    col => new SyncSchemaDifference(col) { 
                        DifferenceType = SyncSchemaDifferenceType.MissingColumn,
                        DetectedVersion = SyncSchemaManagement.MASVersionString
                    });

                foreach (var extraDiff in masExtraColumns)
                {
                    _differences.Add(extraDiff);

                    AddSchemaDiff(schemaName, tableName, extraDiff);
                }
            }

            /// <summary>
            /// Builds a comparer and returns an array copy of its list; the list itself is never
            /// handed out.
            /// </summary>
            internal static SyncSchemaDifference[] GetDifferences(string dataTableName)
            {
                return new SyncSchemaDifferences(dataTableName).Differences;
            }

            private SyncSchemaDifference[] Differences
            {
                get
                {
                    return _differences.ToArray();
                }
            }

            /// <summary>
            /// Stores one difference through SPAddSchemaDifference under GetKey(schema, table); a
            /// failure is reported through CheckServerResult and the remaining differences are
            /// still written.
            /// </summary>
            private static void AddSchemaDiff(string schemaName, string tableName, SyncSchemaDifference difference)
            {
                var spasd = new SPAddSchemaDifference(difference) { SchemaDiffKey = SyncSchemaManagement.GetKey(schemaName, tableName)};

                ServerResult srres = DataServiceEngine.Instance.ExecuteStoredProcedure(spasd);

                SynchronizationServices.CheckServerResult(srres, "Could not update the Schema Difference Tables", false);
            }

            #region Helper objects/methods

            /// <summary>
            /// Runs SPGetSyncColumnNames locally or, with onMAS, sends it to the master through
            /// ServiceRequest naming IDataServiceEngine's ExecuteStoredProcedure. Both paths read
            /// the procedure object back from OperationResult; a failed result or a different type
            /// yields an empty list. Name, type and default become null when a row value is not a
            /// string.
            /// </summary>
            private static List<SyncSchemaColumn> GetColumns(string dataTableName, bool onMAS = false)
            {
                var returnVal = new List<SyncSchemaColumn>();

                var spgscn = new SPGetSyncColumnNames(dataTableName);

                ServerResult srres;

                if (onMAS)
                {
                    srres = ClientServerConnection.Instance.ServiceRequest(ApplicationServerClient.Instance.MasterApplicationServer.ApplicationServerUri, typeof(IDataServiceEngine).FullName, "ExecuteStoredProcedure", spgscn);
                }
                else
                {
                    srres = DataServiceEngine.Instance.ExecuteStoredProcedure(spgscn);
                }

                if (!SynchronizationServices.CheckServerResult(srres, "Could not get columns for sync schema management", false))
                {
                    return returnVal;
                }

                spgscn = srres.OperationResult as SPGetSyncColumnNames;

                if (spgscn != null)
                {
                    returnVal.AddRange(
                    from columnRow in spgscn.DataReturn
                        select new SyncSchemaColumn
                        {
                            ColumnName = columnRow["ColumnName"] as string,
                            DataType = columnRow["DataType"] as string,
                            DefaultValue = columnRow["DefaultValue"] as string
                        }
                    );
                }

                return returnVal;
            }

            #endregion
        }

        #endregion


        /// <summary>
        /// Copies master values for tables whose cached differences include a MissingColumn. Per
        /// table it opens a local and a master connection, reads the local rows flagged for resync,
        /// uses a temporary table type on the master to select those rows' difference and key
        /// columns, then updates each local row and clears its tracking flag. Returns early when
        /// nothing qualifies or no master connection string is built.
        /// </summary>
        internal static void CompleteUpgrade()
        {
            var withDeletedColumns = _syncSchemaDifferencesDictionary.Where(kvp => kvp.Value.Any(v => v.DifferenceType == SyncSchemaDifferenceType.MissingColumn)).ToArray();

            if (!withDeletedColumns.Any())
            {
                return;
            }

            ClassInfoHolder serverInfo = DataServiceEngine.Instance.GetClassInfo(typeof(CoreApplicationServer));
            string masConnectionString = SqlSynchronizationServices.CreateMasterConnectionString(serverInfo.ConnectionString);

            if (String.IsNullOrEmpty(masConnectionString))
            {
                return;
            }

            bool moveFailures = false;

            try
            {
                foreach (var resyncChange in withDeletedColumns)
                {
                    // Keys follow "schema|table|version", so segments 0 and 1 are the schema and
                    // table.
                    string[] resyncKeys = resyncChange.Key.Split('|');
                    string schemaName = resyncKeys[0];
                    string tableName = resyncKeys[1];

                    using (SqlConnection localConnection = new SqlConnection(serverInfo.ConnectionString))
                    {
                        using (SqlConnection masConnection = new SqlConnection(masConnectionString))
                        using (SqlCommand readMAS = masConnection.CreateCommand())
                        using (SqlCommand writeSAS = localConnection.CreateCommand())
                        {
                            masConnection.Open();
                            localConnection.Open();

                            // Order matters: keys are read locally first, the table type must
                            // exist on the master before the read command's structured parameter
                            // refers to it, and it is dropped only after the reader closes.
                            List<int[]> pkeys = GetResyncKeys(schemaName, tableName, localConnection);

                            CreateTableType(schemaName, tableName, masConnection);

                            ConfigureReadCommand(readMAS, schemaName, tableName, resyncChange.Value, pkeys);

                            ConfigureUpdateCommand(writeSAS, schemaName, tableName, resyncChange.Value);

                            using (var readRdr = readMAS.ExecuteReader())
                            {
                                while (readRdr.Read())
                                {
                                    try
                                    {
                                        // Each parameter is named "@P_" plus a column, so dropping
                                        // those three characters gives the reader column; the read
                                        // command selects both difference and key columns for
                                        // these lookups.
                                        foreach (SqlParameter p in writeSAS.Parameters)
                                        {
                                            string columnName = p.ParameterName.Substring(3);

                                            p.Value = readRdr[columnName];
                                        }

                                        writeSAS.ExecuteNonQuery();
                                    }
                                    catch (Exception e)
                                    {
                                        // A failing row is traced and skipped; the flag blocks the
                                        // final cleanup, so cached differences and resync flags
                                        // stay in place.
                                        moveFailures = true;

                                        if (SynchronizationServices.TraceSwitch.TraceError)
                                        {
                                            Trace.WriteLine(string.Format("CompleteUpgrade process couldn't update a row in {0}.{1} because {2}", schemaName, tableName, e.ToString()));
                                        }
                                    }
                                }
                            }

                            DropTableType(schemaName, tableName, masConnection);
                        }
                    }
                }
                
                // don't do this unless we are pretty sure we really got all the data from MAS...

                if (!moveFailures)
                {
                    // another 'external' sync won't do schema management, so don't waste the cache and definitely don't
                    // re-do the resync activities...
                    ClearAllContainers();

                    // Only reached when every row copied; the cache is cleared first, so later
                    // lookups return empty arrays.
                    DataServiceEngine.Instance.ExecuteStoredProcedure(new SPClearNeedsReSync());
                }

                // Primary keys are dropped whether or not rows failed, so the next lookup queries
                // them again.
                _primaryKeys.Clear();
            }
            catch (Exception e)
            {
                // Errors outside row copying, such as a connection, table type or SQL type
                // failure, end the whole run here, leaving remaining tables unprocessed and caches
                // uncleared.
                if (SynchronizationServices.TraceSwitch.TraceError)
                {
                    Trace.WriteLine(String.Format("CompleteUpgrade process had an error:  {0}", e));
                }
            }
        }

        /// <summary>
        /// Accepts a schema and table or, with tableName omitted, a dotted name split by
        /// GetSchemaTableName, e.g. "Sales.Orders" cached under "Sales_Orders". The first call per
        /// key runs SPGetPrimaryKeys and caches the names in returned order; later calls return
        /// that same array instance.
        /// </summary>
        internal static string[] GetPrimaryKeys(string schemaName, string tableName = null)
        {
            if (tableName == null)
            {
                GetSchemaTableName(schemaName, out schemaName, out tableName);   
            }

            string key = String.Format("{0}_{1}", schemaName, tableName);

            if (_primaryKeys.ContainsKey(key))
            {
                return _primaryKeys[key];
            }

            var spgscn = new SPGetPrimaryKeys(schemaName,tableName);
           
            DataServiceEngine.Instance.ExecuteStoredProcedure(spgscn);

            _primaryKeys[key] = spgscn.DataReturn.Select(columnRow => columnRow["ColumnName"] as string).ToArray();

            return _primaryKeys[key];
        }

        /// <summary>
        /// Builds a query such as "select Id from Sync.Sales_Orders_tracking where NeedsReSync = 1
        /// and sync_row_is_tombstone = 0" and returns each row's key values. Keys are read with
        /// GetInt32 in GetPrimaryKeys order, so every key column must be int, and
        /// ConfigureReadCommand relies on that same order.
        /// </summary>
        private static List<int[]> GetResyncKeys(string schemaName, string tableName, SqlConnection localConnection)
        {
            List<int[]> result = new List<int[]>();

            StringBuilder resyncKeys = new StringBuilder("select ");

            string[] pkeys = GetPrimaryKeys(schemaName, tableName);

            foreach (string key in pkeys)
            {
                resyncKeys.AppendFormat("{0}, ", key);
            }

            // Removes the trailing ", " after the last key.
            resyncKeys.Remove(resyncKeys.Length - 2, 2);

            resyncKeys.AppendFormat(" from Sync.{0}_{1}_tracking ", schemaName, tableName);

            resyncKeys.Append("where NeedsReSync = 1 and sync_row_is_tombstone = 0");

            using (SqlCommand hasChanges = localConnection.CreateCommand())
            {
                hasChanges.CommandType = CommandType.Text;
                hasChanges.CommandText = resyncKeys.ToString();

                using (SqlDataReader reader = hasChanges.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        int[] keys = new int[pkeys.Length];

                        for (int i = 0; i < pkeys.Length; i++)
                        {
                            keys[i] = reader.GetInt32(i);
                        }

                        result.Add(keys);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Replaces Sync.PKTable_schema_table on the master with a table type holding one int
        /// column per primary key, e.g. "create type sync.PKTable_Sales_Orders as TABLE (Id int);
        /// ". An existing type of that name is dropped first so a leftover one does not block
        /// creation.
        /// </summary>
        private static void CreateTableType(string schemaName, string tableName, SqlConnection MASconnection)
        {
            string tablePTableName = String.Format("PKTable_{0}_{1}", schemaName, tableName);

            StringBuilder sbCreateRowTypeOnMAS = new StringBuilder("IF EXISTS (SELECT * FROM sys.types WHERE is_table_type = 1 ");

            sbCreateRowTypeOnMAS.AppendLine(String.Format("AND name = '{0}' and schema_id=SCHEMA_ID('Sync')) ", tablePTableName));
            sbCreateRowTypeOnMAS.AppendLine(string.Format("drop type Sync.{0};", tablePTableName));

            sbCreateRowTypeOnMAS.AppendLine(String.Format("create type sync.{0} as TABLE (", tablePTableName));

            string[] pkeys = GetPrimaryKeys(schemaName, tableName);

            foreach (string key in pkeys)
            {
                sbCreateRowTypeOnMAS.AppendFormat("{0} int, ", key);
            }

            sbCreateRowTypeOnMAS.Remove(sbCreateRowTypeOnMAS.Length - 2, 2);

            sbCreateRowTypeOnMAS.AppendLine("); ");

            using (SqlCommand crt = MASconnection.CreateCommand())
            {
                crt.CommandType = CommandType.Text;
                crt.CommandText = sbCreateRowTypeOnMAS.ToString();
                crt.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Drops the same table type if it exists, leaving the master without it after the read.
        /// </summary>
        private static void DropTableType(string schemaName, string tableName, SqlConnection MASconnection)
        {
            string tablePTableName = String.Format("PKTable_{0}_{1}", schemaName, tableName);

            StringBuilder sbCreateRowTypeOnMAS = new StringBuilder("IF EXISTS (SELECT * FROM sys.types WHERE is_table_type = 1 ");

            sbCreateRowTypeOnMAS.AppendLine(String.Format("AND name = '{0}' and schema_id=SCHEMA_ID('Sync')) ", tablePTableName));
            sbCreateRowTypeOnMAS.AppendLine(string.Format("drop type Sync.{0};", tablePTableName));
          
            using (SqlCommand crt = MASconnection.CreateCommand())
            {
                crt.CommandType = CommandType.Text;
                crt.CommandText = sbCreateRowTypeOnMAS.ToString();
                crt.ExecuteNonQuery();
            }
        }

        private static void ConfigureReadCommand(SqlCommand readMAS, string schemaName, string tableName, SyncSchemaDifference[] syncSchemaDifferences, List<int[]> pkeys)
        {
            string[] primaryKeys = GetPrimaryKeys(schemaName, tableName);

            string tablePTableName = String.Format("PKTable_{0}_{1}", schemaName, tableName);

            DataTable dTable = new DataTable(tablePTableName);

            foreach (string key in primaryKeys)
            {
                dTable.Columns.Add(key, typeof(int));
            }

            foreach (int[] keySet in pkeys)
            {
                DataRow nr = dTable.NewRow();

                for (int i = 0; i < primaryKeys.Length; i++)
                {
                    nr[primaryKeys[i]] = keySet[i];
                }

                dTable.Rows.Add(nr);
            }

            SqlParameter parameter = new SqlParameter("@PKeys", SqlDbType.Structured)
            {
                Value = dTable,
                TypeName = String.Format("Sync.{0}", tablePTableName)
            };

            readMAS.Parameters.Add(parameter);

            StringBuilder selectStatement = new StringBuilder("select ");

            foreach (SyncSchemaDifference ssd in syncSchemaDifferences)
            {
                selectStatement.AppendFormat("base.{0}, ", ssd.ColumnName);
            }

            foreach (string key in primaryKeys)
            {
                selectStatement.AppendFormat("base.{0}, ", key);
            }

            selectStatement.Remove(selectStatement.Length - 2, 2);

            selectStatement.AppendFormat(" from {0}.{1} base join @Pkeys pks on ",schemaName,tableName);

            foreach (string key in GetPrimaryKeys(schemaName, tableName))
            {
                selectStatement.AppendFormat("base.{0} = pks.{0} and ", key);
            }

            // Removes the final "and " after the last join condition.
            selectStatement.Remove(selectStatement.Length - 4, 4);

            readMAS.CommandText = selectStatement.ToString();
            readMAS.CommandType = CommandType.Text;
        }

        private static void ConfigureUpdateCommand(SqlCommand writeSAS, string schemaName, string tableName, SyncSchemaDifference[] syncSchemaDifferences)
        {
            StringBuilder updateStatement = new StringBuilder("update ");
            StringBuilder sbTrackingUpdate = new StringBuilder("update sync.");

            updateStatement.AppendFormat("{0}.{1} set ",schemaName,tableName);
            sbTrackingUpdate.AppendFormat("{0}_{1}_tracking set NeedsReSync=0 where ",schemaName,tableName);

            foreach (SyncSchemaDifference ssd in syncSchemaDifferences)
            {
                string paramName = String.Format("@P_{0}",ssd.ColumnName);

                updateStatement.AppendFormat("[{0}] = {1}, ", ssd.ColumnName, paramName);

                writeSAS.Parameters.Add(paramName, GetSqlType(ssd.DataType));
            }

            updateStatement.Remove(updateStatement.Length - 2, 2);
            updateStatement.Append(" where ");

            foreach (string key in GetPrimaryKeys(schemaName, tableName))
            {
                string paramName = String.Format("@P_{0}",key);

                updateStatement.AppendFormat("[{0}] = {1} and ", key, paramName);
                sbTrackingUpdate.AppendFormat("[{0}] = {1} and ", key, paramName);

                writeSAS.Parameters.Add(paramName, SqlDbType.Variant);
            }

            // Both builders end with " and ", which is five characters.
            updateStatement.Remove(updateStatement.Length - 5, 5);
            sbTrackingUpdate.Remove(sbTrackingUpdate.Length - 5, 5);

            writeSAS.CommandType = CommandType.Text;
            writeSAS.CommandText = String.Format("{0}; {1};", updateStatement, sbTrackingUpdate);
        }

        /// <summary>
        /// Parses a type name ignoring case, e.g. "nvarchar" gives SqlDbType.NVarChar, and caches
        /// the result. A name that is not a SqlDbType member makes Enum.Parse throw
        /// ArgumentException, which CompleteUpgrade's outer handler catches.
        /// </summary>
        private static SqlDbType GetSqlType(string dataType)
        {
            if (_dbTypes.ContainsKey(dataType))
            {
                return _dbTypes[dataType];
            }

            SqlDbType value = (SqlDbType)Enum.Parse(typeof(SqlDbType), dataType, true);

            _dbTypes[dataType] = value;

            return value;
        }
    }
}
