namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Threading;
    using TORLEVO.Enterprise.Common.Services;
    using Microsoft.Synchronization;
    using Microsoft.Synchronization.Data;
    using Microsoft.Synchronization.Data.SqlServer;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Extensions;

    #endregion Using Directives

    /// <summary>
    /// SqlSynchronizationServices is the SQL Server implemenation of the abstraction
    /// ISynchronizationAbstraction.
    /// </summary>
    internal partial class SqlSynchronizationServices : ISynchronizationAbstraction, IDisposable
    {
        private const string DSOUDFMARKER = "DSOISUDF";
        /// <summary>
        /// Used in tracking performance data related to sync conflicts.
        /// </summary>
        private const string AutoResolveFailed                  ="Conflict could not be resolved automatically";
        /// <summary>
        /// Each of these strings is an instance name given to SyncConflictCounterHelper's indexer
        /// in ApplyChangeFailed, one per conflict type handled there, so changing a string changes
        /// which counter instance is incremented.
        /// </summary>
        private const string LocalCleanedupDeleteRemoteUpdate   ="Remote partner updated an item that was deleted locally";
        private const string LocalDeleteRemoteDelete            ="Item deleted on both partners";
        private const string LocalInsertRemoteInsert            ="Item inserted on both partners";
        private const string LocalUpdateRemoteUpdate            ="Item updated on both partners";
        private const string LocalDeleteRemoteUpdate            ="Item updated by remote, deleted locally";
        private const string LocalUpdateRemoteDelete            ="Item updated locally, deleted by remote";
        private const string ErrorsOccurred                     ="Sync encountered an error";

        private RestoredDBSource _restoreMode;
        private SynchronizationScope _udfScope;
        private const string SPGetBackupDateScript = "LanneDex.CrossFire.Server.DataServiceLayer.Synchronization.usp_GetDBBackupDate.sql";
        private const int DBFixupTimeout = 3600;

        private int[] _masPartitionsToFix;
        private int[] _sasPartitionsToFix;
        private const int MinutesPerDay = 1440;

        /// <summary>
        /// ApplyChangeFailed and NotifyAndLogConflict read CurrentDirection from here. If it is
        /// null when a conflict arrives, the resulting exception is only traced by
        /// ApplyChangeFailed's general catch.
        /// </summary>
        private static SynchronizationTasks _currentTasks;

        private static Thread _synchronizationThread;
        /// <summary>
        /// Rows of the most recent conflict that a branch of ApplyChangeFailed forced through,
        /// taken from the local change when present and otherwise from the remote change. The field
        /// is static, so every instance and session shares the same value.
        /// </summary>
        private static DataRowCollection _rowsLastInConflict;
        private static bool _customSyncApplyingChangesInitialized = false;
        /// <summary>
        /// SynchronizationProcessThread loops only while this is non-null, so clearing it ends the
        /// thread after its current item.
        /// </summary>
        private static SqlSynchronizationServices _instance;
        /// <summary>
        /// Starts at the "None" marker. _scopenameNone is a const, so its value is already
        /// available when this static initializer runs.
        /// </summary>
        private static string _scopeCurrentlySyncing = _scopenameNone;
        private const string _scopenameNone = "None";

        /// <summary>
        /// A dictionary which is used to map a DataTable name to a type here.
        /// </summary>
        private static Dictionary<string, Type> _linkTableDictionary;
        /// <summary>
        /// DeleteScriptFile removes this fixed path when a file exists there.
        /// </summary>
        private const string SqlScriptFilename = @"c:\sync.sql";
        private const string Partition = ".PARTITION";
        /// <summary>
        /// Two spellings of the partition column name are kept. DetermineServerResponsibleFor
        /// compares keys case-insensitively, so PartitionID alone matches either spelling there.
        /// </summary>
        internal const string PartitionID = "PartitionID";
        internal const string PartitionId = "PartitionId";
        /// <summary>
        /// Per instance, unlike most state here. ProvisionDatabases resets it to Provisioned at the
        /// start of each call and returns it at the end.
        /// </summary>
        private AppServerProvisioningStatus _status;
        private static Dictionary<string, ISyncCustomProvisioningDefiner> _customProvisioningDefinerDictionary;
        /// <summary>
        /// Holds tables added by CreateTypeRepresentation until ProvisionDatabases sorts them.
        /// InitializeSynchronizationEngine replaces it with an empty scope, so that call must come
        /// before any CreateTypeRepresentation.
        /// </summary>
        private static SynchronizationScope _unsortedScope;
        /// <summary>
        /// Read from the SyncBatchDirectory application setting in InitializeSynchronizationEngine.
        /// </summary>
        private static string _syncBatchDirectory;
        private static ErrorLogger _errorLogger;

        /// <summary>Writes synchronization errors to the event log; made on first use.</summary>
        private static ErrorLogger ErrorLogger
        {
            // The null-coalescing assignment creates the logger on the first read and returns that
            // same instance on every later read.
            get { return _errorLogger ?? (_errorLogger = new ErrorLogger()); }
        }

        /// <summary>Description of the scope being provisioned, and the provisioning built from it.</summary>
        private DbSyncScopeDescription ScopeDescription { get; set; }

        private SqlSyncScopeProvisioning ScopeProvisioning { get; set; }

        /// <summary>
        /// Handler for the provider's apply-change-failed event. It always counts the conflict
        /// first, then returns early when both changes are null or when
        /// DetectAndFixConflictResolutionLoop reports true. Otherwise the switch counts the
        /// specific type and tries that type's resolutions: a branch that resolves sets e.Action
        /// and returns, and an unresolved case breaks out to NotifyAndLogConflict. Exceptions other
        /// than OperationCanceledException are traced and swallowed, leaving e.Action at whatever
        /// value it held when the exception was thrown.
        /// </summary>
        private static void ApplyChangeFailed(object sender, DbApplyChangeFailedEventArgs e)
        {
            // Counted outside the try block, so calls that later fail or return early are still
            // included in the total.
            SynchronizationPerformanceCounters.SyncConflictCounterHelper.DefaultInstance.Increment(SyncConflictPerformanceCounters.NumberOfConflcits);
            try
            {
                // The local change is preferred over the remote one for the reported row count and
                // table name. Both stay "unknown" only when both changes are null, a case the next
                // check rejects.
                if (SynchronizationServices.TraceSwitch.TraceInfo)
                {
                    string rows = "unknown";
                    string table = "unknown";
                    string conflictType = Enum.GetName(typeof(DbConflictType), e.Conflict.Type);
                    if (e.Conflict.LocalChange != null)
                    {
                        rows = e.Conflict.LocalChange.Rows.Count.ToString();
                        table = e.Conflict.LocalChange.TableName;
                    }
                    else if (e.Conflict.RemoteChange != null)
                    {
                        rows = e.Conflict.RemoteChange.Rows.Count.ToString();
                        table = e.Conflict.RemoteChange.TableName;
                    }
                    Trace.WriteLine(string.Format("ApplyChangeFailed, conflict type {0}, {1} rows in conflict, {2} table", conflictType, rows, table));
                }

                // With neither change there is nothing to resolve or report, so the handler
                // returns and e.Action is not changed.
                if (e.Conflict.LocalChange == null && e.Conflict.RemoteChange == null)
                {
                    if (SynchronizationServices.TraceSwitch.TraceError)
                    {
                        Trace.WriteLine("ApplyChangeFailed called with both local and remote changes null.");
                    }

                    return;
                }

                // When the loop check returns true, the conflict is counted under
                // AutoResolveFailed and the handler returns. e.Action is not set anywhere in this
                // branch.
                if (DetectAndFixConflictResolutionLoop(e))
                {
                    string rows = "unknown";
                    string table = "unknown";
                    string conflictType = Enum.GetName(typeof(DbConflictType), e.Conflict.Type);
                    if (e.Conflict.LocalChange != null)
                    {
                        rows = e.Conflict.LocalChange.Rows.Count.ToString();
                        table = e.Conflict.LocalChange.TableName;
                    }
                    else if (e.Conflict.RemoteChange != null)
                    {
                        rows = e.Conflict.RemoteChange.Rows.Count.ToString();
                        table = e.Conflict.RemoteChange.TableName;
                    }
                    if (SynchronizationServices.TraceSwitch.TraceWarning)
                    {
                        Trace.WriteLine(string.Format("ApplyChangeFailed tried to automatically repair a conflict in type {0}, table {1} ({2} rows) but sync can't do that on this attempt. This is typically not a concern and will self-repair on the next sync.", conflictType, table, rows));
                    }

                    SynchronizationPerformanceCounters.SyncConflictCounterHelper[AutoResolveFailed].Increment(SyncConflictPerformanceCounters.NumberOfConflcits);
                    return;
                }

                // Detect whether the conflict is in the ApplicationServer table
                bool synchIsApplicationServer = e.Conflict.LocalChange != null && e.Conflict.LocalChange.TableName.EndsWith("ApplicationServer", StringComparison.OrdinalIgnoreCase);

                switch (e.Conflict.Type)
                {
                    case DbConflictType.ErrorsOccurred:
                        // increment the counter and break to our log section.
                        SynchronizationPerformanceCounters.SyncConflictCounterHelper[ErrorsOccurred].Increment(SyncConflictPerformanceCounters.NumberOfConflcits);

                        // check to see if we are conencted to our master server first
                        if (ApplicationServerClient.Instance.MasterApplicationServer.Status != ApplicationServerStatus.Online)
                        {
                            if (SyncOperationTraceSwitch.TraceError)
                            {
                                Trace.WriteLine("Connection to Master lost!");
                            }

                            // This throw stops the sync on purpose when the master is gone. The
                            // catch below rethrows OperationCanceledException, so it propagates
                            // instead of being traced.
                            throw new OperationCanceledException("Connection to Master lost", e.Error);
                        }

                        // With the master online, an error conflict falls through to
                        // NotifyAndLogConflict and e.Action is left unchanged.
                        break;

                    // For ApplicationServer rows in the DownloadAndUpload direction, the action
                    // becomes Continue and the handler returns without recording rows. In any
                    // other direction, and for every other table, the row is force-written and
                    // recorded. Both paths return, so this type never reaches
                    // NotifyAndLogConflict.
                    case DbConflictType.LocalCleanedupDeleteRemoteUpdate:
                        SynchronizationPerformanceCounters.SyncConflictCounterHelper[LocalCleanedupDeleteRemoteUpdate].Increment(SyncConflictPerformanceCounters.NumberOfConflcits);
                        if (synchIsApplicationServer)
                        {
                            // We are syncing the ApplicationServer Table; it is only forced in when not downloading first.
                            e.Action = _currentTasks.CurrentDirection == SyncDirectionOrder.DownloadAndUpload ? ApplyAction.Continue : ApplyAction.RetryWithForceWrite;
                            if (e.Action != ApplyAction.RetryWithForceWrite)
                            {
                                return;
                            }
                        }

                        _rowsLastInConflict = GetRowsLastInConflict(e.Conflict);
                        e.Action = ApplyAction.RetryWithForceWrite;
                        if (SyncOperationTraceSwitch.TraceInfo)
                        {
                            Trace.WriteLine("Updating row(s) on SAS that was down when row was created.");
                        }

                        return;

                    // Both partners deleted the row, so forcing the write leaves the same outcome.
                    // This case also always returns before NotifyAndLogConflict.
                    case DbConflictType.LocalDeleteRemoteDelete:
                        SynchronizationPerformanceCounters.SyncConflictCounterHelper[LocalDeleteRemoteDelete].Increment(SyncConflictPerformanceCounters.NumberOfConflcits);

                        _rowsLastInConflict = GetRowsLastInConflict(e.Conflict);
                        e.Action = ApplyAction.RetryWithForceWrite;
                        if (SyncOperationTraceSwitch.TraceInfo)
                        {
                            Trace.WriteLine("Row(s) deleted by both sides.  Change issue ignored.");
                        }

                        return;

                    case DbConflictType.LocalInsertRemoteInsert:
                    case DbConflictType.LocalUpdateRemoteUpdate:
                        // Picks the counter instance. For example, a LocalUpdateRemoteUpdate
                        // conflict increments the "Item updated on both partners" instance.
                        string conflictName = e.Conflict.Type == DbConflictType.LocalInsertRemoteInsert ? LocalInsertRemoteInsert : LocalUpdateRemoteUpdate;
                        SynchronizationPerformanceCounters.SyncConflictCounterHelper[conflictName].Increment(SyncConflictPerformanceCounters.NumberOfConflcits);
                        // Short-circuit evaluation runs FixApplicationServerConflict only for
                        // ApplicationServer tables. That method sets RetryWithForceWrite itself
                        // when it returns true, so only the rows are recorded here.
                        if (synchIsApplicationServer && FixApplicationServerConflict(e))
                        {
                            _rowsLastInConflict = GetRowsLastInConflict(e.Conflict);
                            return;
                        }

                        if (e.Conflict.LocalChange != null && e.Conflict.RemoteChange != null && RowsAreIdentical(e.Conflict.LocalChange.Rows, e.Conflict.RemoteChange.Rows, e.Transaction))
                        {
                            // The two conflicting rows are identical, sort of a strange case.  Simply overwrite and we're done.
                            e.Action = ApplyAction.RetryWithForceWrite;
                            if (SyncOperationTraceSwitch.TraceInfo)
                            {
                                Trace.WriteLine("Row(s) changed identically on both sides.  Change issue ignored.");
                            }

                            _rowsLastInConflict = GetRowsLastInConflict(e.Conflict);
                            return;
                        }

                        // Last automatic attempt for these types. Every row pair must be resolved
                        // by responsibility; on false the case breaks to NotifyAndLogConflict.
                        if (ResolveConflictForResponsibleServer(e.Conflict, e.Transaction))
                        {
                            e.Action = ApplyAction.RetryWithForceWrite;
                            _rowsLastInConflict = GetRowsLastInConflict(e.Conflict);
                            return;
                        }

                        break;

                    // ApplicationServer rows use the same direction rule as the cleaned-up-delete
                    // case and always return. They never reach responsibility resolution or client
                    // notification.
                    case DbConflictType.LocalDeleteRemoteUpdate:
                        SynchronizationPerformanceCounters.SyncConflictCounterHelper[LocalDeleteRemoteUpdate].Increment(SyncConflictPerformanceCounters.NumberOfConflcits);
                        if (synchIsApplicationServer)
                        {
                            // We are syncing the ApplicationServer Table.
                            e.Action = _currentTasks.CurrentDirection == SyncDirectionOrder.DownloadAndUpload ? ApplyAction.Continue : ApplyAction.RetryWithForceWrite;
                            if (e.Action == ApplyAction.RetryWithForceWrite)
                            {
                                if (SyncOperationTraceSwitch.TraceInfo)
                                {
                                    Trace.WriteLine("Row(s) deleted locally and updated remotely.  Conflict resolved in favor of delete.");
                                }

                                _rowsLastInConflict = GetRowsLastInConflict(e.Conflict);
                            }

                            return;
                        }
                        
                        if (ResolveConflictForResponsibleServer(e.Conflict, e.Transaction))
                        {
                            e.Action = ApplyAction.RetryWithForceWrite;
                            _rowsLastInConflict = GetRowsLastInConflict(e.Conflict);
                            return;
                        }

                        break;

                    // The direction tested here is UploadAndDownload, not DownloadAndUpload. In
                    // that direction the action becomes Continue; otherwise the write is forced
                    // and the rows are recorded.
                    case DbConflictType.LocalUpdateRemoteDelete:
                        SynchronizationPerformanceCounters.SyncConflictCounterHelper[LocalUpdateRemoteDelete].Increment(SyncConflictPerformanceCounters.NumberOfConflcits);
                        if (synchIsApplicationServer)
                        {
                            // We are syncing the ApplicationServer Table.
                            e.Action = _currentTasks.CurrentDirection == SyncDirectionOrder.UploadAndDownload ? ApplyAction.Continue : ApplyAction.RetryWithForceWrite;
                            if (e.Action == ApplyAction.RetryWithForceWrite)
                            {
                                if (SyncOperationTraceSwitch.TraceInfo)
                                {
                                    Trace.WriteLine("Row(s) updated locally and deleted remotely.  Conflict resolved in favor of delete.");
                                }

                                _rowsLastInConflict = GetRowsLastInConflict(e.Conflict);
                            }

                            return;
                        }

                        if (ResolveConflictForResponsibleServer(e.Conflict, e.Transaction))
                        {
                            e.Action = ApplyAction.RetryWithForceWrite;
                            _rowsLastInConflict = GetRowsLastInConflict(e.Conflict);
                            return;
                        }

                        break;
                }

                // Reached only through break. That covers ErrorsOccurred with the master online,
                // conflict types the switch does not list, and insert, update or delete conflicts
                // that no automatic resolution handled.
                NotifyAndLogConflict(e);
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception ex)
            {
                // Any other failure is traced and swallowed, so the sync framework carries on with
                // the action already on e.
                Trace.WriteLineIf(SynchronizationServices.TraceSwitch.TraceError, string.Format("ApplyChangeFailed had an unhandled exception:  {0}", ex));
            }
        }

        /// <summary>
        /// Notifies the clients about a conflict that could not be resolved automatically and logs it if it stays unresolved.
        /// </summary>
        private static void NotifyAndLogConflict(DbApplyChangeFailedEventArgs e)
        {
            // Location is Master only when the current direction is DownloadAndUpload; every other
            // direction value gives Satellite.
            ApplyChangeFailedLocation location = SyncDirectionOrder.DownloadAndUpload == _currentTasks.CurrentDirection ? ApplyChangeFailedLocation.Master : ApplyChangeFailedLocation.Satellite;
            DataServiceObject localObject = null;
            DataServiceObject remoteObject = null;
            // Only the first row of each change becomes a DataServiceObject, so a multi-row
            // conflict is reported through its first row.
            if (e.Conflict.LocalChange != null && e.Conflict.LocalChange.Rows.Count != 0)
            {
                localObject = GetDSOFromDataRow(e.Conflict.LocalChange.Rows[0], e.Transaction);
            }

            if (e.Conflict.RemoteChange != null && e.Conflict.RemoteChange.Rows.Count != 0)
            {
                remoteObject = GetDSOFromDataRow(e.Conflict.RemoteChange.Rows[0], e.Transaction);
            }

            ApplyChangeFailedEnhancedEventArgs enhancedArgs = null;
            // Clients are notified only when at least one object could be built. The local object
            // is preferred as the subject of the notification.
            if (localObject != null || remoteObject != null)
            {
                enhancedArgs = new ApplyChangeFailedEnhancedEventArgs(location, localObject, remoteObject, e, BuildNameSetFromDataSet(e.Context.DataSet));
                ClientServerConnection.Instance.Notify(localObject ?? remoteObject, enhancedArgs, false, NotificationType.Conflict);
                // e.Action is read after Notify returns. RetryNextSync or Continue is taken as
                // still unresolved, and a non-empty custom error from the enhanced args then
                // replaces the conflict's error message.
                if (e.Action == ApplyAction.RetryNextSync || e.Action == ApplyAction.Continue)
                {
                    if (SyncOperationTraceSwitch.TraceVerbose)
                    {
                        Trace.WriteLine("Application Conflict Resolution could not resolve the conflict.  Conflicts will be logged.");
                    }

                    if (!string.IsNullOrEmpty(enhancedArgs.CustomSyncError))
                    {
                        e.Conflict.ErrorMessage = enhancedArgs.CustomSyncError;
                    }
                }
                else if (SyncOperationTraceSwitch.TraceVerbose)
                {
                    Trace.WriteLine("Application Conflict Resolution resolved the conflict.");
                }
            }

            // The conflict row is written whenever the action is still RetryNextSync or Continue.
            // That includes cases where no object could be built, and then enhancedArgs is passed
            // as null.
            if (e.Action == ApplyAction.RetryNextSync || e.Action == ApplyAction.Continue)
            {
                CreateConflictRow(e.Conflict, e.Connection, localObject ?? remoteObject, enhancedArgs);
            }
        }

        /// <summary>
        /// Prefers the local change's rows. The result is null only when both changes are null,
        /// which ApplyChangeFailed rules out before any call.
        /// </summary>
        private static DataRowCollection GetRowsLastInConflict(DbSyncConflict conflict)
        {
            if (conflict.LocalChange != null)
            {
                return conflict.LocalChange.Rows;
            }

            if (conflict.RemoteChange != null)
            {
                return conflict.RemoteChange.Rows;
            }

            return null;
        }

        /// <summary>
        /// Resolves a conflict row by row by determining which server (local or remote) is responsible for each row
        /// and copying the responsible server's row over the other one.
        /// </summary>
        /// <param name="conflict">the conflict to resolve</param>
        /// <param name="transaction">the transaction of the sync</param>
        /// <returns>true if all rows were resolved</returns>
        private static bool ResolveConflictForResponsibleServer(DbSyncConflict conflict, IDbTransaction transaction)
        {
            // Rows are paired by index, so both changes must exist and have equal row counts. For
            // example, 2 local rows and 3 remote rows return false before any lookup.
            if (conflict.LocalChange == null || conflict.RemoteChange == null)
            {
                return false;
            }

            DataRowCollection localRows = conflict.LocalChange.Rows;
            DataRowCollection remoteRows = conflict.RemoteChange.Rows;
            if (localRows == null || remoteRows == null || localRows.Count != remoteRows.Count)
            {
                return false;
            }

            // Starts true so that a conflict with zero rows on both sides, where the loop never
            // runs, is reported as resolved.
            bool retval = true;
            try
            {
                for (int i = 0; i < localRows.Count; i++)
                {
                    DataRow localRow = localRows[i];
                    DataRow remoteRow = remoteRows[i];

                    bool needsLocalLookup = true;
                    bool needsRemoteLookup = true;

                    // The switch sits inside the loop but depends only on conflict.Type, so the
                    // three unsupported types return false on the first row.
                    switch (conflict.Type)
                    {
                        case DbConflictType.LocalCleanedupDeleteRemoteUpdate:
                        case DbConflictType.LocalDeleteRemoteDelete:
                        case DbConflictType.ErrorsOccurred:
                            // These conflict types are not resolved here.
                            return false;

                        case DbConflictType.LocalDeleteRemoteUpdate:
                            // since this is the "deletedLocal" case we don't need to know what the local owner is
                            needsLocalLookup = false;
                            break;
                        case DbConflictType.LocalUpdateRemoteDelete:
                            // since this is the "deletedRemote" case we don't need to know what the remote owner is
                            needsRemoteLookup = false;
                            break;
                        default:
                            break;
                    }

                    // Unknown means no lookup was made or the lookup gave no answer. One known
                    // side is enough to decide the row.
                    ResponsibleServer localResponsibleServer = ResponsibleServer.Unknown;
                    ResponsibleServer remoteResponsibleServer = ResponsibleServer.Unknown;

                    if (needsLocalLookup && localRow != null)
                    {
                        localResponsibleServer = DetermineServerResponsibleFor(localRow, transaction, conflict.Type);
                    }
                    if (needsRemoteLookup && remoteRow != null)
                    {
                        remoteResponsibleServer = DetermineServerResponsibleFor(remoteRow, transaction, conflict.Type);
                    }
                    
                    // Two known but different owners cannot be reconciled, so the whole conflict
                    // is left unresolved.
                    if (localResponsibleServer != ResponsibleServer.Unknown && remoteResponsibleServer != ResponsibleServer.Unknown && localResponsibleServer != remoteResponsibleServer)
                    {
                        // offending rows had different owners.
                        retval = false;
                        break;
                    }

                    // Local ownership is tested first. The local row's values are copied over the
                    // remote row; for example, a local lookup of Local with a remote lookup of
                    // Unknown copies local to remote.
                    if (localResponsibleServer == ResponsibleServer.Local || remoteResponsibleServer == ResponsibleServer.Local)
                    {
                        try
                        {
                            CopyRow(localRow, remoteRow);
                            continue;
                        }
                        catch
                        {
                            // A failed copy makes the overall result false, but the remaining row
                            // pairs are still processed.
                            retval = false;
                            continue;
                        }
                    }
                    else if (localResponsibleServer == ResponsibleServer.Remote || remoteResponsibleServer == ResponsibleServer.Remote)
                    {
                        try
                        {
                            CopyRow(remoteRow, localRow);
                            continue;
                        }
                        catch
                        {
                            retval = false;
                            continue;
                        }
                    }
                    
                    // Reached when neither lookup gave Local or Remote. With no owner known, the
                    // conflict stays unresolved and the loop stops.
                    retval = false;
                    break;
                }

                if (retval)
                {
                    if (SynchronizationServices.TraceSwitch.TraceInfo)
                    {
                        Trace.WriteLine(string.Format("Automatically resolved conflict(s) in the {0} table.", conflict.LocalChange.TableName));
                    }
                }
                else
                {
                    if (SynchronizationServices.TraceSwitch.TraceWarning)
                    {
                        Trace.WriteLine(string.Format("Unable to automatically resolve conflict(s) in the {0} table.", conflict.LocalChange.TableName));
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception, including one thrown by DetermineServerResponsibleFor's callers
                // or the trace formatting, makes the whole resolution fail.
                Trace.WriteLineIf(SyncOperationTraceSwitch.TraceError, string.Format("ResolveConflictForResponsibleServer encountered an exception:  {0}", e));
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// Copies by column name, using the source table's columns. Every source column must exist
        /// in the destination table or the DataRow indexer throws. Unlike
        /// FixApplicationServerConflict, this also copies sync_ columns.
        /// </summary>
        private static void CopyRow(DataRow sourceRow, DataRow destinationRow)
        {
            foreach (DataColumn column in sourceRow.Table.Columns)
            {
                destinationRow[column.ColumnName] = sourceRow[column];
            }
        }

        /// <summary>
        /// Determines whether the local or the remote server is responsible for the row: by its partition ID column,
        /// by the Partition, ApplicationServer or AppServerPartitions tables, by a foreign key leading to a partition,
        /// and finally by the synchronization owner of the object itself.
        /// </summary>
        /// <param name="row">a row out of the local or remote change</param>
        /// <returns>the responsible server, or Unknown</returns>
        private static ResponsibleServer DetermineServerResponsibleFor(DataRow row, IDbTransaction transaction, DbConflictType conflictType)
        {
            try
            {
                // The checks below run in a fixed order and the first one that decides returns. An
                // exception at any point is traced and gives Unknown.
                ClassInfoHolder holder = GetClassInfoHolderFromDataRow(row, transaction);
                if (holder == null)
                {
                    return ResponsibleServer.Unknown;
                }

                // look for the table's own 'PartitionID' column
                string localPartitionIDColumnName = holder.ProperyMap.FirstOrDefault(c => { return c.Key.Equals(PartitionID, StringComparison.OrdinalIgnoreCase) && (c.Value.TypeOwner == null); }).Key;
                if (localPartitionIDColumnName != null && !row.IsNull(localPartitionIDColumnName))
                {
                    // The cast expects an int column. For example, partition 7 gives Local if this
                    // server holds responsibility for 7, and Remote otherwise.
                    int partitionID = (int)row[localPartitionIDColumnName];
                    if (ApplicationServerClient.Instance.ApplicationServer.HasPartitionResponsibility(partitionID))
                    {
                        return ResponsibleServer.Local;
                    }

                    return ResponsibleServer.Remote;
                }

                // In the Partition table itself, the row's ObjectID is the partition number.
                if (holder.SyncTable.Equals("Partition", StringComparison.OrdinalIgnoreCase))
                {
                    if (!row.IsNull("ObjectID"))
                    {
                        int partitionID = (int)row["ObjectID"];
                        if (ApplicationServerClient.Instance.ApplicationServer.HasPartitionResponsibility(partitionID))
                        {
                            return ResponsibleServer.Local;
                        }

                        return ResponsibleServer.Remote;
                    }
                }

                // An ApplicationServer row belongs to this server when its ObjectID equals the
                // local server's ObjectID.
                if (holder.SyncTable.Equals("ApplicationServer", StringComparison.OrdinalIgnoreCase))
                {
                    if (!row.IsNull("ObjectID"))
                    {
                        int serverID = (int)row["ObjectID"];
                        if (ApplicationServerClient.Instance.ApplicationServer.ObjectID == serverID)
                        {
                            return ResponsibleServer.Local;
                        }

                        return ResponsibleServer.Remote;
                    }
                }

                // A link row between servers and partitions belongs to the server named in
                // AppServerID.
                if (holder.SyncTable.Equals("AppServerPartitions", StringComparison.OrdinalIgnoreCase))
                {
                    if (!row.IsNull("AppServerID"))
                    {
                        int serverID = (int)row["AppServerID"];
                        if (ApplicationServerClient.Instance.ApplicationServer.ObjectID == serverID)
                        {
                            return ResponsibleServer.Local;
                        }

                        return ResponsibleServer.Remote;
                    }
                }

                // An alternative is to see if this row has a foreign key that leads to the table 'PARTITION';
                // if so we fetch the partition of the referenced row and use that to determine partition responsibility.
                System.Nullable<int> bestPartitionIDGuess = null;
                // When GetGlobalLinkKeys returns null or an empty array, every foreign key is
                // examined. Otherwise only keys whose LocalProperty is one of the global link keys
                // are examined.
                string[] masterLinkKeys = GetGlobalLinkKeys(holder);
                foreach (ForeignKey fk in holder.ProviderGrammar.ForeignKeys)
                {
                    // only do relevant keys
                    if (masterLinkKeys == null || 0 == masterLinkKeys.Length || masterLinkKeys.Contains(fk.LocalProperty))
                    {
                        if (!row.IsNull(fk.LocalColumn))
                        {
                            // first we want to see if there are foreign keys that bind this class to a partition in the database
                            ForeignKey fkToPartition = GetPartitionForeignKey(fk, fk.ForeignColumn);
                            if (fkToPartition != null)
                            {
                                // second we find out what the partition value is by querying with the value in the source row
                                int? partitionID = FetchPartitionID(fk, row[fk.LocalColumn]);
                                if (partitionID != null)
                                {
                                    // all foreign keys leading to a partition must agree on the partition
                                    if (bestPartitionIDGuess != null)
                                    {
                                        if (bestPartitionIDGuess != partitionID)
                                        {
                                            bestPartitionIDGuess = null;
                                            break;
                                        }
                                    }

                                    if (bestPartitionIDGuess == null)
                                    {
                                        bestPartitionIDGuess = partitionID;
                                    }
                                }
                                else
                                {

                                    // A key that leads to Partition but yields no value is only
                                    // traced. The loop continues with the other keys.
                                    if (SynchronizationServices.TraceSwitch.TraceError)
                                    {
                                        string msg = string.Format("DetermineServerResponsibleFor found a foreign key referencing Partition but failed to get the partition value.  Table.Column: {0}.{1}, Foreign Table.Column: {2}.{3}",
                                            holder.SyncTable, fk.LocalColumn, fkToPartition.ForeignTable, fkToPartition.ForeignColumn);
                                        System.Diagnostics.Trace.WriteLine(msg);
                                    }
                                }
                            }
                        }
                    }
                }

                if (bestPartitionIDGuess != null)
                {
                    if (ApplicationServerClient.Instance.ApplicationServer.HasPartitionResponsibility(bestPartitionIDGuess.Value))
                    {
                        return ResponsibleServer.Local;
                    }
                    else
                    {
                        return ResponsibleServer.Remote;
                    }
                }


                // finally ask the object itself for its synchronization owner
                DataServiceObject dse = GetDSOFromDataRow(row, transaction);
                if (dse != null)
                {
                    switch (dse.SynchronizationOwner(conflictType))
                    {
                        case SyncOwner.OwnedByMAS:
                            return ResponsibleServer.Remote;
                        case SyncOwner.OwnedBySAS:
                            return ResponsibleServer.Local;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLineIf(SyncOperationTraceSwitch.TraceError, string.Format("'DetermineServerResponsibleFor' encountered an exception:  {0}", ex));
            }
            return ResponsibleServer.Unknown;
        }

        /// <summary>
        /// Opens its own connection with the linked class's connection string, outside the sync
        /// transaction, and reads with readuncommitted, so it can see uncommitted rows. Only the
        /// first row is read and only an Int32 is returned. A missing class, no row, a null or
        /// non-int value, or any exception all give null.
        /// </summary>
        private static int? FetchPartitionID(ForeignKey fk, object linkValue)
        {
            ClassInfoHolder link = DataServiceEngine.Instance.GetClassInfo(fk.ForeignType);
            if (link == null)
            {
                return null;
            }

            try
            {
                /* the SQL statement looks like so:
                 * select PartitionID from Schema.ForeignTable where ForeignColumn = @linkValue
                 */
                string sqlStatementArgs = string.Format("select PartitionID from [{2}].[{0}] with (readuncommitted) where [{1}]=@linkValue", new Object[] { fk.ForeignTable, fk.ForeignColumn, fk.ForeignSchema });

                using (SqlConnection connection = new SqlConnection(link.ConnectionString))
                {
                    // open and perform SQL as a command object
                    connection.Open();
                    using (SqlCommand command = new SqlCommand())
                    {
                        command.Connection = connection;
                        command.CommandText = sqlStatementArgs;
                        command.CommandType = CommandType.Text;
                        command.Parameters.AddWithValue("@linkValue", linkValue);
                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                object objectID = reader.GetValue(0);
                                if (DBNull.Value != objectID && objectID is Int32)
                                {
                                    return (int)objectID;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (SynchronizationServices.TraceSwitch.TraceError)
                {
                    System.Diagnostics.Trace.WriteLine(string.Format("FetchPartitionID exception: {0}", ex));
                }
            }

            return null;
        }

        /// <summary>
        /// Works from the first local row's ObjectID and applies that single server test to every
        /// row pair, pairing rows by index. A null or shorter remote change makes the indexer
        /// throw, and the catch turns that into false.
        /// </summary>
        private static bool FixApplicationServerConflict(DbApplyChangeFailedEventArgs e)
        {
            // make sure we have a local row and we can determine the application server id
            if (e.Conflict.LocalChange == null || e.Conflict.LocalChange.Rows.Count == 0 || e.Conflict.LocalChange.Rows[0].IsNull("ObjectID"))
            {
                return false;
            }

            // fetch the objectID of the row being synced.  The remote and local rows should have the same PK
            int serverID = (int)e.Conflict.LocalChange.Rows[0]["ObjectID"];

            // make sure that the row identified by serverID belongs to the server we're being synced to
            bool isLocalServer = serverID == ApplicationServerClient.Instance.ApplicationServer.ObjectID;

            try
            {
                // loop through all the rows and merge them
                for (int i = 0; i < e.Conflict.LocalChange.Rows.Count; i++)
                {
                    // get the local and remote row to merge
                    DataRow localRow = e.Conflict.LocalChange.Rows[i];
                    DataRow remoteRow = e.Conflict.RemoteChange.Rows[i];

                    if (e.Conflict.Type == DbConflictType.LocalUpdateRemoteDelete && !isLocalServer)
                    {
                        // The row was updated locally and deleted remotely and the server is not the current server so we delete the local version
                        localRow.Delete();
                        continue;
                    }

                    if (e.Conflict.Type == DbConflictType.LocalDeleteRemoteUpdate & isLocalServer)
                    {
                        // The row was deleted locally and updated remotely and the server is the current server so we delete the remote version
                        remoteRow.Delete();
                        continue;
                    }

                    // Columns starting with sync_ are skipped. Every other column is copied from
                    // the row of the server that owns the ApplicationServer record to the other
                    // row.
                    foreach (DataColumn column in localRow.Table.Columns)
                    {
                        if (false == column.ColumnName.StartsWith("sync_"))
                        {
                            if (isLocalServer)
                            {
                                // this is the server the row belongs to so copy the local values to the remote
                                remoteRow[column.ColumnName] = localRow[column];
                            }
                            else
                            {
                                // the row belongs to another server so copy the remote values to local data
                                localRow[column] = remoteRow[column.ColumnName];
                            }
                        }
                    }
                }

                if (SynchronizationServices.TraceSwitch.TraceInfo)
                {
                    Trace.WriteLine(string.Format("Resolved conflict(s) for {0}", e.Conflict.LocalChange.TableName));
                }

                // force a retry to address the merge
                e.Action = ApplyAction.RetryWithForceWrite;

                // True tells ApplyChangeFailed that the merge is done and the forced retry is
                // already requested.
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLineIf(SyncOperationTraceSwitch.TraceError, string.Format("'FixApplicationServerConflict' encountered an exception:  {0}", ex));
            }

            // something was wrong so just let the framework handle it.
            return false;
        }

        /// <summary>
        /// Splits on dots and treats only the first part as the schema. For example,
        /// "Sales.Order.Items" gives schema "Sales" and table "Order.Items", while a name with no
        /// dot gets schema "DBO".
        /// </summary>
        private static void GetSchemaTableName(DataTable table, out string schemaName, out string tableName)
        {
            tableName = table.TableName;

            string[] parts = tableName.Split('.');
            if (parts.Length > 1)
            {
                schemaName = parts[0];  //Schema is known
                //Remove the schema prefix from the table name
                tableName = String.Join(".", parts, 1, parts.Length - 1);
            }
            else
            {
                schemaName = "DBO";  //Schema isn't known, assume DBO
            }
        }

        private static Type[] GetTypesFromTable(DataTable table)
        {
            string tableName, schemaName;
            GetSchemaTableName(table, out schemaName, out tableName);
            return GetTypesFromSchemaTable(schemaName, tableName);
        }

        /// <summary>
        /// Matches class infos by sync table and schema name, case-insensitively, adds the type
        /// whose UDF table name matches, and removes duplicates. An empty array means the table
        /// maps to no known type.
        /// </summary>
        internal static Type[] GetTypesFromSchemaTable(string schemaName, string tableName)
        {
            var types = DataServiceEngine
                .Instance.ClassInfoMap.Where(c => c.SyncTable.Equals(tableName, StringComparison.OrdinalIgnoreCase) && c.SchemaName.Equals(schemaName, StringComparison.OrdinalIgnoreCase))
                .Select(t => t.ObjectType).ToList();
            Type type = DataServiceEngine.Instance.FindTypeWithUDFTableName(tableName, schemaName);
            if (type != null)
            {
                types.Add(type);
            }

            return types.Distinct().ToArray();
        }
            #region Sync session helpers

        // Link tables met in change sets, by their upper-case schema table name.
        private static readonly Dictionary<string, ClassInfoHolder> _linkTables = new Dictionary<string, ClassInfoHolder>(StringComparer.OrdinalIgnoreCase);

        // Tables (upper-case schema table name) whose links may be applied at the master on upload.
        private static readonly HashSet<string> _doubleHopTables = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The class info of the link table stored under that schema table name, or null when it is none.
        /// </summary>
        private static ClassInfoHolder LinkTableClassInfo(string schemaTableName)
        {
            // Only hits are cached, so a name that is not a link table is searched in ClassInfoMap
            // again on every call. The lock guards the shared static dictionary across callers.
            lock (_linkTables)
            {
                ClassInfoHolder cih;
                if (!_linkTables.TryGetValue(schemaTableName, out cih))
                {
                    cih = DataServiceEngine.Instance.ClassInfoMap.FirstOrDefault(c => c.IsLinkTable && c.SchemaTableName.Equals(schemaTableName, StringComparison.OrdinalIgnoreCase));
                    if (cih != null)
                    {
                        _linkTables[schemaTableName] = cih;
                    }
                }
                return cih;
            }
        }

        /// <summary>
        /// The DataTable's name is used directly as the schema-qualified table name to look up.
        /// </summary>
        private static bool TableIsLinkTable(DataTable table)
        {
            return LinkTableClassInfo(table.TableName) != null;
        }

        /// <summary>
        /// Forgets the link tables stored under the sync table name, so that they are looked up again.
        /// </summary>
        private static void LinkTableRemove(string syncTable)
        {
            // Removes every cached key ending in "." plus the sync table, so both "dbo.Link" and
            // "audit.Link" go for "Link". ToList takes a copy so the dictionary is not changed
            // while it is enumerated.
            lock (_linkTables)
            {
                foreach (string key in _linkTables.Keys.Where(k => k.EndsWith("." + syncTable, StringComparison.OrdinalIgnoreCase)).ToList())
                {
                    _linkTables.Remove(key);
                }
            }
        }

        /// <summary>
        /// Only classes whose info allows double hop are added. The key is the scope table's schema
        /// table name, which TableOkayDoubleHop later compares against a DataTable's name.
        /// </summary>
        private static void EnableDoubleHop(SynchronizationTable table)
        {
            ClassInfoHolder cih = SqlScopeUtilities.GetClassInfoForNamedType(table.TypeRepresented);
            if (cih != null && cih.CanDoubleHop)
            {
                lock (_doubleHopTables)
                {
                    _doubleHopTables.Add(table.SchemaTableName);
                }
            }
        }

        /// <summary>
        /// Removes the table without checking its class, so it also clears a name that was never
        /// added.
        /// </summary>
        private static void DisableDoubleHop(SynchronizationTable table)
        {
            lock (_doubleHopTables)
            {
                _doubleHopTables.Remove(table.SchemaTableName);
            }
        }

        private static bool TableOkayDoubleHop(DataTable table)
        {
            lock (_doubleHopTables)
            {
                return _doubleHopTables.Contains(table.TableName);
            }
        }

        /// <summary>
        /// True when a downloaded link row must be kept: one of the objects it links is null, or is not
        /// among the partition objects that come down with it.
        /// </summary>
        private static bool RowLinksToUnknownPartition(DataRow row, ClassInfoHolder cih, LinkObjectPartitionCache partitionCache)
        {
            // Deleted rows only expose their Original version, and reading Current from them would
            // throw.
            DataRowVersion version = row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
            foreach (ForeignKey fk in cih.ProviderGrammar.ForeignKeys)
            {
                // Foreign keys whose column is absent from the change set are skipped rather than
                // treated as unknown.
                if (!row.Table.Columns.Contains(fk.LocalColumn))
                {
                    continue;
                }
                object value = row[fk.LocalColumn, version];
                if (value == null || value == DBNull.Value)
                {
                    return true;
                }
                ClassInfoHolder foreign = DataServiceEngine.Instance.GetClassInfo(fk.ForeignType);
                // A null from the partition cache means the referenced object is not among the
                // partition objects coming down, so the row must be kept.
                if (foreign != null && partitionCache[foreign.SchemaTableName, value] == null)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True when an uploaded new link row is already held by the master, found by its global link keys
        /// within the applying transaction.
        /// </summary>
        private static bool LinkChangeAppliedAtMaster(DataRow row, ClassInfoHolder cih, IDbTransaction transaction, LinkObjectPartitionCache partitionCache, string[] globalLinkKeys)
        {
            // Only added rows are checked, and only when every global link key is a column of the
            // change set; otherwise the method answers false without querying.
            if (row.RowState != DataRowState.Added || globalLinkKeys == null || globalLinkKeys.Length == 0
                || globalLinkKeys.Any(k => !row.Table.Columns.Contains(k)))
            {
                return false;
            }
            // The command joins the applying transaction, so it sees the rows this session has
            // already written.
            using (IDbCommand command = transaction.Connection.CreateCommand())
            {
                command.Transaction = transaction;
                var where = new List<string>();
                for (int i = 0; i < globalLinkKeys.Length; i++)
                {
                    IDbDataParameter parameter = command.CreateParameter();
                    parameter.ParameterName = "@K" + i;
                    // Key values become parameters @K0, @K1 and so on. For example, keys A and B
                    // give "WHERE [A] = @K0 AND [B] = @K1"; column and table names are inserted
                    // into the text as they are.
                    parameter.Value = row[globalLinkKeys[i]];
                    command.Parameters.Add(parameter);
                    where.Add(string.Format("[{0}] = @K{1}", globalLinkKeys[i], i));
                }
                command.CommandText = string.Format("SELECT COUNT(*) FROM {0} WHERE {1}", cih.SchemaTableName, string.Join(" AND ", where));
                // Any matching row, counted inside the transaction, means the link is already
                // held.
                return Convert.ToInt32(command.ExecuteScalar()) > 0;
            }
        }

        /// <summary>
        /// Deletions of objects that are targets of cascade deletes reload the cascade cache of their type.
        /// </summary>
        private static void CheckCascadeDeleteItems(DataTable table, IDbConnection connection)
        {
            // Does nothing unless the table holds at least one deleted row. Then each mapped type
            // that has a cascade delete attribute reloads its cache once, however many rows were
            // deleted.
            if (!table.Rows.Cast<DataRow>().Any(r => r.RowState == DataRowState.Deleted))
            {
                return;
            }
            foreach (Type type in GetTypesFromTable(table))
            {
                ClassInfoHolder cih = DataServiceEngine.Instance.GetClassInfo(type);
                if (cih != null && cih.CascadeDeleteAttribute != null)
                {
                    CascadeDeletionCache.LoadCascadeDeleteType(cih);
                }
            }
        }

        /// <summary>
        /// Columns of an incoming change set that the receiving side's class info does not hold (a peer on
        /// another schema version) are dropped before the changes are applied.
        /// </summary>
        private static void HandleVersionDifferences(DbApplyingChangesEventArgs e, bool downloading)
        {
            // Tables that map to no known type are left whole.
            foreach (DataTable table in e.Context.DataSet.Tables)
            {
                Type[] types = GetTypesFromTable(table);
                if (types.Length == 0)
                {
                    continue;
                }
                var known = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                foreach (Type type in types)
                {
                    ClassInfoHolder cih = DataServiceEngine.Instance.GetClassInfo(type);
                    if (cih != null)
                    {
                        // The known set is the union of source columns over every type mapped to
                        // the table, so a column known to any of them is kept.
                        known.UnionWith(cih.ProperyMap.Values.Select(p => p.SourceColumn));
                    }
                }
                // ToList copies the columns so the collection can be changed inside the loop.
                foreach (DataColumn column in table.Columns.Cast<DataColumn>().ToList())
                {
                    // A column is dropped only when it is unknown, is not a sync_ column, is not
                    // part of the primary key, and CanRemove allows it; CanRemove is false when,
                    // for example, an expression column or constraint depends on it.
                    if (!known.Contains(column.ColumnName) && !column.ColumnName.StartsWith("sync_", StringComparison.OrdinalIgnoreCase)
                        && !table.PrimaryKey.Contains(column) && table.Columns.CanRemove(column))
                    {
                        if (SyncOperationTraceSwitch.TraceInfo)
                        {
                            Trace.WriteLine(string.Format("Column {0}.{1} is unknown here ({2}); dropped from the change set.", table.TableName, column.ColumnName, downloading ? "download" : "upload"));
                        }
                        table.Columns.Remove(column);
                    }
                }
            }
        }

        /// <summary>
        /// After changes are applied, the engine's cached copies of the changed objects are dropped.
        /// </summary>
        private static void ChangesApplied(object sender, DbChangesAppliedEventArgs e)
        {
            // For each mapped type whose primary keys all appear as columns, each row's key
            // values, in PrimaryKeys order, form the ObjectKey whose cache entry is set to null.
            // Types whose key columns are missing are skipped.
            foreach (DataTable table in e.Context.DataSet.Tables)
            {
                foreach (Type type in GetTypesFromTable(table))
                {
                    ClassInfoHolder cih = DataServiceEngine.Instance.GetClassInfo(type);
                    if (cih == null || cih.PrimaryKeys == null || cih.PrimaryKeys.Length == 0
                        || cih.PrimaryKeys.Any(k => !table.Columns.Contains(k)))
                    {
                        continue;
                    }
                    foreach (DataRow row in table.Rows)
                    {
                        // Deleted rows only expose Original values, so those are used to build the
                        // key.
                        DataRowVersion version = row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
                        DataServiceEngine.ObjectCache[new ObjectKey(type, cih.PrimaryKeys.Select(k => row[k, version]).ToArray())] = null;
                    }
                }
            }
        }

        /// <summary>
        /// The current scope's sync returned: clients following its progress are told.
        /// </summary>
        private static void SyncDone()
        {
            // Sent with a null sender and empty event args.
            NotifyOnScope(null, EventArgs.Empty);
        }

        /// <summary>
        /// The synchronization thread: runs the master queue's items in order until the services are disposed.
        /// </summary>
        private static void SynchronizationProcessThread()
        {
            // The item is peeked rather than dequeued. It stays at the head, marked as being
            // processed, while the worker runs, and is removed only after the worker returns. If
            // the worker throws, the removal is skipped, and after the 5-second pause the same
            // head item is peeked again.
            while (_instance != null)
            {
                try
                {
                    SynchronizationItemsStub stub = SynchronizationQueueSupport.PeekAtMaster();
                    if (stub == null || stub.SyncItems == null)
                    {
                        // An empty queue, or a stub without items, is polled again once a second.
                        Thread.Sleep(1000);
                        continue;
                    }
                    stub.IsBeingProcessed = true;
                    // Priority comes from the stub's runtime type and is passed to both the worker
                    // and the removal, so the matching queue is popped.
                    bool highPriority = stub is SynchronizationItemsStubHP;
                    SynchronizationWorker(stub.SyncItems, stub.ArrivalTime, highPriority);
                    SynchronizationQueueSupport.RemoveTopFromMasterQueue(highPriority);
                }
                catch (Exception ex)
                {
                    if (SynchronizationServices.TraceSwitch.TraceError)
                    {
                        Trace.WriteLine(string.Format("Synchronization thread: {0}", ex));
                    }
                    Thread.Sleep(5000);
                }
            }
        }

        /// <summary>
        /// A key value written into SQL text: numbers as they are, anything else quoted.
        /// </summary>
        private static string formatForSql(object value)
        {
            // Null and DBNull become the SQL literal NULL without quotes.
            if (value == null || value == DBNull.Value)
            {
                return "NULL";
            }
            // Integral types and decimal are written unquoted in invariant culture. Double and
            // float fall through to the quoted branch.
            if (value is int || value is long || value is short || value is byte || value is decimal)
            {
                return Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            }
            if (value is DateTime)
            {
                // Dates are written as an ISO 8601 string with milliseconds, in invariant culture,
                // inside quotes.
                return "'" + ((DateTime)value).ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "'";
            }
            // Every other value is quoted with embedded single quotes doubled; for example, it's
            // becomes 'it''s'.
            return "'" + Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture).Replace("'", "''") + "'";
        }

        /// <summary>
        /// The synchronized columns of a class, or their properties.
        /// </summary>
        internal static List<string> GetSyncColumnsOrProperties(ClassInfoHolder cih, bool properties)
        {
            // A null class gives an empty list rather than null.
            if (cih == null)
            {
                return new List<string>();
            }
            if (properties)
            {
                return SynchronizationServices.GetSyncProperties(cih);
            }
            bool tableShouldSync;
            // Whether the table should sync is worked out here but not returned; only the column
            // names are.
            return GetSyncColumns(cih, out tableShouldSync).ToList();
        }

        /// <summary>
        /// The scope table that represents a class.
        /// </summary>
        private static SynchronizationTable CreateSynchronizationTable(ClassInfoHolder classInfo)
        {
            // TypeRepresented holds the type's full name, which EnableDoubleHop later resolves
            // back to class info.
            return new SynchronizationTable
            {
                SchemaName = classInfo.SchemaName,
                TableName = classInfo.SyncTable,
                TypeRepresented = classInfo.ObjectType.FullName
            };
        }

        #endregion

        #region Engine set-up and type representation

        // Property names of each class's synchronized columns, filled on first use.
        private static readonly Dictionary<Type, List<string>> _syncPropertiesByType = new Dictionary<Type, List<string>>();

        /// <summary>
        /// Reads the batching directory setting and loads the scopes already provisioned in the database.
        /// </summary>
        public void InitializeSynchronizationEngine()
        {
            // Replacing the unsorted scope discards tables added by earlier
            // CreateTypeRepresentation calls that were not yet provisioned. ScopeContents is then
            // cleared and loaded again.
            _unsortedScope = new SynchronizationScope();
            _syncBatchDirectory = CoreEnvironment.GetApplicationSetting("SyncBatchDirectory");
            ScopeContents.Clear();
            ScopeContents.Initialize();
        }

        public bool TypeRepresentedInScope(ClassInfoHolder classInfoItem)
        {
            return ScopeContents.TypeRepresentedInScope(classInfoItem);
        }

        /// <summary>
        /// Adds the class's table to the unsorted tables; ProvisionDatabases sorts it into a scope.
        /// </summary>
        public void CreateTypeRepresentation(ClassInfoHolder classInfo)
        {
            // A class already represented in a scope is not added again.
            if (TypeRepresentedInScope(classInfo))
            {
                return;
            }
            SynchronizationTable table = CreateSynchronizationTable(classInfo);
            // New tables are flagged both as unsorted and as needing provisioning, so the next
            // ProvisionDatabases call picks them up.
            table.CurrentlyUnsorted = true;
            table.TableNeedsProvisioning = true;
            _unsortedScope.ScopeTables.Add(table);
        }

        /// <summary>
        /// Sorts the tables added since the last call into scopes, provisions the scopes that need it and
        /// records them; the status comes back lowered when a table or scope failed.
        /// </summary>
        public AppServerProvisioningStatus ProvisionDatabases(AppServerProvisioningStatus currentStatus)
        {
            // Status is reset so that each call starts from Provisioned. The order matters: tables
            // are sorted before scopes are provisioned, and scopes are provisioned before
            // ScopeContents records them in the database.
            _status = AppServerProvisioningStatus.Provisioned;
            SortUnsortedTypes();
            ProvisionDatabaseScopes();
            ScopeContents.UpdateDatabase();
            return _status;
        }

        public void DeleteScriptFile()
        {
            if (System.IO.File.Exists(SqlScriptFilename))
            {
                System.IO.File.Delete(SqlScriptFilename);
            }
        }

        /// <summary>
        /// The properties mapped to the class's synchronized columns.
        /// </summary>
        public List<string> GetSyncProperties(ClassInfoHolder cih, DbConnection connection)
        {
            if (cih == null)
            {
                return new List<string>();
            }
            // Results are cached per type under a lock. The cached list instance itself is
            // returned, so a caller that changes it changes what later calls receive.
            lock (_syncPropertiesByType)
            {
                List<string> properties;
                if (!_syncPropertiesByType.TryGetValue(cih.ObjectType, out properties))
                {
                    bool tableShouldSync;
                    var columns = GetSyncColumns(cih, out tableShouldSync);
                    // A property is included when its source column is among the sync columns,
                    // compared case-insensitively.
                    properties = cih.ProperyMap.Values
                        .Where(p => columns.Contains(p.SourceColumn, StringComparer.OrdinalIgnoreCase))
                        .Select(p => p.PropertyName).ToList();
                    _syncPropertiesByType[cih.ObjectType] = properties;
                }
                return properties;
            }
        }

        /// <summary>
        /// Forgets the class's synchronized properties, so that they are worked out again on next use.
        /// </summary>
        public void ClearSyncProperties(ClassInfoHolder cih)
        {
            // A null class is ignored. Otherwise the type's entry is removed so the next
            // GetSyncProperties call rebuilds it.
            if (cih == null)
            {
                return;
            }
            lock (_syncPropertiesByType)
            {
                _syncPropertiesByType.Remove(cih.ObjectType);
            }
        }

        #endregion
    }
}
