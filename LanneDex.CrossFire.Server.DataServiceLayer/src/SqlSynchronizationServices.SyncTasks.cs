using Microsoft.Synchronization;
using Microsoft.Synchronization.Data.SqlServer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Server.DataServiceLayer.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Microsoft.Synchronization.Data;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    internal partial class SqlSynchronizationServices : ISynchronizationAbstraction, IDisposable
    {
        /// <summary>
        ///     Performs the actual work of synchronizing a single queue item
        ///     with the Master node
        /// </summary>
        /// <param name="nextTask">The item with all the arguments for the synchronization</param>
        /// <returns></returns>
        private static SyncStatus PerformSyncTask(SynchronizationArgumentTask nextTask, SynchronizationItem item)
        {
            //start the performance timer
            var timer = new Stopwatch();
            // Wall-clock duration of the whole task; only ticks from successful runs reach the
            // average-sync performance counter below.
            timer.Start();

            // Kept outside the try so the outer catch can name the scope even when the failure
            // happens before the scope name is read.
            string tableName = string.Empty;

            try
            {
                tableName = nextTask.ScopeName;

                // Unknown means "run the sync"; any other value set by the checks below ends the
                // task early without touching either database.
                var skipSync = SyncStatus.Unknown;

                // Example Scenario:
                // Queue:  Up (UpType), A.Table1 -> Down (DownType), A.Table1
                // Current Time: 11:50am
                // Expiration or Old Time for table lookup:  10.30am
                // Last time A.Table1 was updated was 11:35am
                // When the Up A.Table1 gets pulled from the queue we attempt to peek ahead and grab any
                // opposing directional task that exists within the queue with the same name (Down A.Table1).
                // We know that in doing so, the upload would have performed all the necessary updates to successfully
                // synchronize the items as most recent.  Since now that we know that we update both the up and down times
                // and if the Down queue item does not discover its own opposing direction, the down task will lookup
                // via the down list and know that it just ran the items.  A new synchronization wouldn't be necessary
                // since the item completed sometime between 10.35 and 11.50.  We know that the arrival time is on the
                // queue is expected to be before we pull == we can safely asume up/down combination is appropriate.
                if (CanSkipOpposingDirection(_currentTasks.CurrentDirection == SyncDirectionOrder.Download, tableName))
                {
                    // The opposing-direction check runs first, so a skip caused by a paired
                    // up/down task is reported with its own status rather than as a duplicate.
                    skipSync = _currentTasks.CurrentDirection == SyncDirectionOrder.Download
                                   ? SyncStatus.DownloadDownTypeSkippedOpposingDirection
                                   : SyncStatus.UploadUpTypeSkippedOpposingDirection;
                }
                // Example 1:
                // Arrival Time: 11:10am for A
                // While A is processing: If a duplicate Down A is in the list, it will have
                // an arrivaltime of 11:09am thus skipping as it has already been processed
                // once before. If a duplicate Down A is in the list with 11:12am we will not
                // drop it but rather performance another sync (merge changes)
                else if (_currentTasks.CurrentDirection == SyncDirectionOrder.Download &&
                    SynchronizationDownTimesByScope.ContainsKey(tableName) &&
                    SynchronizationDownTimesByScope[tableName] > item.ArrivalTime)
                {
                    // A recorded down time later than this item's arrival means a download of this
                    // scope started after the item was queued, so its changes are already covered.
                    // Example: arrival 11:09, last down start 11:10, skipped; arrival 11:12 runs.
                    skipSync = SyncStatus.DownloadDupScopeSkipped;
                }
                // Example 2:
                // Arrival Time: 11:15am for Down with a Start Time of 11:20am
                // Processing of Down A.Table1 completes at 11:21am
                // Prior to the processing the current UpTime would have been 11:10am.
                // During the Processing we (start time) adjust this try to new Start Time 11:20am
                // This prevents future Up operations from being dropped for the scopes where its
                // up -> down is executed.  If the start time wasn't after the arrival time then
                // future up's would be dropped for 11:10am - 11:20am. This allows all up's scheduled
                // after the down operation ran to perform.
                else if (_currentTasks.CurrentDirection == SyncDirectionOrder.Upload &&
                    SynchronizationUpTimesByScope.ContainsKey(tableName) &&
                    SynchronizationUpTimesByScope[tableName] > item.ArrivalTime)
                {
                    // Same rule for uploads: only an upload whose recorded start time is later
                    // than the item's arrival makes the item redundant.
                    skipSync = SyncStatus.UploadDupScopeSkipped;
                }
                // Because the time can change if an Up or Down is marked during processing we need to 
                // keep our temporary list in check for a single direction run to ensure duplicate
                // scopes aren't executed
                else if (_currentTasks.CurrentDirection == SyncDirectionOrder.Download && ScopeNamesProcessedForDownload.Contains(tableName))
                {
                    // The per-run name lists catch repeats that the time tables miss, because
                    // those times are rewritten while a scope is processing.
                    skipSync = SyncStatus.DownloadDupScopeSkipped;
                }
                else if (_currentTasks.CurrentDirection == SyncDirectionOrder.Upload && ScopeNamesProcessedForUpload.Contains(tableName))
                {
                    skipSync = SyncStatus.UploadDupScopeSkipped;
                }

                // Skipped items still call SyncDone so whatever waits on the current sync is
                // released exactly as after a real run.
                if (skipSync != SyncStatus.Unknown)
                {
                    SyncDone();
                    return skipSync;
                }

                // The master connection string is derived from the local one; when it cannot be
                // built, no sync is attempted.
                var masterConnectionString = CreateMasterConnectionString(nextTask.LocalConnectionString);
                if (string.IsNullOrEmpty(masterConnectionString))
                {
                    var error = new InvalidOperationException("Can't synchronize when master connection string unavailable.");
                    // The SkipRetry flag marks this failure as one that retrying cannot fix, since
                    // the missing string will not appear by itself.
                    error.Data.Add("SkipRetry", true);
                    throw error;
                }

                // open sql connection via the connection string given from the 
                // up/down method args
                using (var localConnection = new SqlConnection(nextTask.LocalConnectionString))
                {
                    using (var masterConnection = new SqlConnection(masterConnectionString))
                    {
                        // create Orchestrator and set direction
                        SyncOrchestrator syncOrchestrator = new SyncOrchestrator();
                        // Orchestrator state changes are forwarded as progress notifications; the
                        // handler is detached in the finally block below.
                        syncOrchestrator.StateChanged += NotifyOnScope;
                        syncOrchestrator.Direction = _currentTasks.CurrentDirection;

                        if (SynchronizationServices.TraceSwitch.TraceInfo)
                            Trace.WriteLine(string.Format("Performing Sync {0}", Enum.GetName(typeof(SyncDirectionOrder), syncOrchestrator.Direction)));
                        
                        // create sql coordination providers: one for local database 
                        // and one for master database
                        var localProvider = new SqlSyncProvider(tableName, localConnection, string.Empty, "Sync");
                        // Both providers use the same scope name and the "Sync" object prefix; the
                        // empty string is passed for the object schema.
                        var masterProvider = new SqlSyncProvider(tableName, masterConnection, string.Empty, "Sync");

                        // Only the receiving side gets the apply and conflict handlers: the local
                        // provider on download and the master provider on upload.
                        if (_currentTasks.CurrentDirection == SyncDirectionOrder.Download)
                        {
                            localProvider.ChangesApplied += ChangesApplied;
                            localProvider.ApplyChangeFailed += ApplyChangeFailed;
                            localProvider.ApplyingChanges += ApplyingChangesFromMaster;
                            localProvider.SyncPeerOutdated += NotifyOnScope;
                        }
                        // On download the local provider is the destination of the changes, so the
                        // partition filtering in ApplyingChangesFromMaster runs against local
                        // data.
                        syncOrchestrator.LocalProvider = localProvider;

                        if (_currentTasks.CurrentDirection == SyncDirectionOrder.Upload)
                        {
                            masterProvider.ChangesApplied += ChangesApplied;
                            masterProvider.ApplyChangeFailed += ApplyChangeFailed;
                            masterProvider.ApplyingChanges += ApplyingChangesToMaster;
                            masterProvider.SyncPeerOutdated += NotifyOnScope;
                        }
                        syncOrchestrator.RemoteProvider = masterProvider;

                        // The outdated-peer handlers are attached in every direction, because
                        // either side may report that its knowledge is stale.
                        masterProvider.SyncPeerOutdated += masterProvider_SyncPeerOutdated;
                        localProvider.SyncPeerOutdated += localProvider_SyncPeerOutdated;
                        SyncOperationStatistics syncStats = null;

                        try
                        {
                            // Timeout is multiplied by 60, so it is read as minutes and becomes
                            // the command timeout in seconds; 5 gives 300 seconds.
                            localProvider.CommandTimeout = 60 * SynchronizationServices.Timeout;
                            masterProvider.CommandTimeout = 60 * SynchronizationServices.Timeout;
                            // Both providers share one batch size and one batching directory so
                            // spooled batch files land where CleanBatchDirectories looks for them.
                            localProvider.MemoryDataCacheSize = _syncBatchSize;
                            masterProvider.MemoryDataCacheSize = _syncBatchSize;
                            if (!string.IsNullOrEmpty(_syncBatchDirectory))
                            {
                                localProvider.BatchingDirectory = _syncBatchDirectory;
                                masterProvider.BatchingDirectory = _syncBatchDirectory;
                            }

                            // Published for the duration of the sync and cleared in the finally
                            // block, so it is non-null only while a scope is actually running.
                            ScopeCurrentlySynching = tableName;
                            // we only start associating the scope as part of the finished process.
                            // we remove it here from the temporary list as it will no longer be able to be dropped from
                            // the queue for subsequent up/down scope routines
                            RemoveScopeFromList(_currentTasks.CurrentDirection == SyncDirectionOrder.Download);

                            // perform synchronization of update tables
                            syncStats = syncOrchestrator.Synchronize();
                            // SyncDone is signalled right after Synchronize returns and before the
                            // statistics and times are recorded.
                            SyncDone();
                            // update synchronization time per scope for both upload and download
                            switch (_currentTasks.CurrentDirection)
                            {
                                // Download only moves the down time. Upload only moves the up
                                // time, so a later opposite-direction item is not dropped as a
                                // duplicate.
                                case SyncDirectionOrder.Download:
                                    item.ChangesApplied += syncStats.DownloadChangesApplied;
                                    // The recorded time is the start of this run, not its end.
                                    // Items that arrive during the run are therefore newer than it
                                    // and still run. Example: arrival 11:15, start 11:20, end
                                    // 11:21; an item arriving at 11:18 is still processed.
                                    SynchronizationDownTimesByScope[tableName] = ScopeCurrentlySynchingStartTime;
                                    break;
                                // Both combined orders advance both times and count changes
                                // applied in both directions.
                                case SyncDirectionOrder.DownloadAndUpload:
                                case SyncDirectionOrder.UploadAndDownload:
                                    SynchronizationDownTimesByScope[tableName] = ScopeCurrentlySynchingStartTime;
                                    SynchronizationUpTimesByScope[tableName] = ScopeCurrentlySynchingStartTime;
                                    item.ChangesApplied += syncStats.UploadChangesApplied;
                                    item.ChangesApplied += syncStats.DownloadChangesApplied;
                                    break;
                                case SyncDirectionOrder.Upload:
                                    SynchronizationUpTimesByScope[tableName] = ScopeCurrentlySynchingStartTime;
                                    item.ChangesApplied += syncStats.UploadChangesApplied;
                                    break;
                            }
                        }
                        catch (OperationCanceledException operationCancelled)
                        {
                            // Every failure path puts the scope back on the temporary list so it
                            // can again be matched and dropped by later queue items.
                            AddScopeToList(_currentTasks.CurrentDirection == SyncDirectionOrder.Download);

                            //move on to the next message as this error type will never be able to work.
                            //This happens when user enables sync but then turns it off prior to the system connecting
                            if (SyncOperationTraceSwitch.TraceError)
                                Trace.WriteLine(string.Format("Synchronization of {0} failed due to lost of connectivity with the Master.  " +
                                    "Error:  {1}", tableName, operationCancelled));

                            // The cancellation is rethrown unchanged; the outer catch records no
                            // conflict for it.
                            throw;
                        }
                        catch (DbSyncException dbo)
                        {
                            // Only connection-type SQL errors inside the sync exception are
                            // retried. Other errors count attempts and become a conflict after the
                            // limit.
                            AddScopeToList(_currentTasks.CurrentDirection == SyncDirectionOrder.Download);

                            //Thrown if the exception has inner SqlException
                            if (dbo.InnerException != null && ShouldRetryOnException(dbo.InnerException as SqlException))
                            {
                                try
                                {
                                    // RetryCount is set to 1 before rethrowing so the retryable
                                    // error starts a fresh retry series.
                                    if (item != null)
                                        item.RetryCount = 1;
                                    throw;
                                }
                                finally
                                {
                                    // The finally block traces the error before the exception
                                    // leaves this method.
                                    if (SyncOperationTraceSwitch.TraceError)
                                    {
                                        Trace.WriteLine(string.Format("Synchronization of {0} completed (with errors).\nError:  {1}\nRetry Sync:  {2}", tableName, dbo, true));
                                    }
                                }
                            }

                            // we retry 2 times for failures
                            if (item == null || item.RetryCount++ >= 2 || 
                                (dbo.InnerException != null && 
                                 ShouldRetryOnException(dbo.InnerException as SqlException)))
                            {
                                if (SyncOperationTraceSwitch.TraceError)
                                    Trace.WriteLine(string.Format(Resource.SYNC_DB_ERR, tableName, dbo));

                                CreateErrorSyncConflict(tableName, dbo.ToString());

                                //make sure we don't raise events for this item
                                item.SkipNotification = true;

                                // After a terminal failure, spooled batch folders left by the
                                // aborted sync are removed so later runs do not pick up partial
                                // batches.
                                CleanBatchDirectories();

                                // The failure is returned as a status instead of thrown, so the
                                // item is not retried.
                                return _currentTasks.CurrentDirection == SyncDirectionOrder.Download ? SyncStatus.DownloadError : SyncStatus.UploadError;
                            }

                            // otherwise a retry is ok to be performed.
                            if (SyncOperationTraceSwitch.TraceWarning)
                                Trace.WriteLine(string.Format("DbSyncException Occurred: Retrying Sync Item.\n# Sync Attempts: {0}\nScopeName: {1}\nError:  {2}", item.RetryCount, tableName, dbo));

                            //re-raise our exception to trigger retries
                            throw;
                        }
                        catch (SqlException sqlEx)
                        {
                            // A bare SqlException is either rethrown for retry (connection-type
                            // number) or recorded as a conflict and returned as an error status.
                            AddScopeToList(_currentTasks.CurrentDirection == SyncDirectionOrder.Download);

                            var shouldRetry = false;
                            try
                            {
                                if (ShouldRetryOnException(sqlEx))
                                {
                                    shouldRetry = true;

                                    if (item != null)
                                        item.RetryCount = 1;
                                    // shouldRetry is set before the throw so the trace in the
                                    // finally block reports the retry decision.
                                    throw;
                                }
                                else
                                    // capture the conflict 
                                    CreateErrorSyncConflict(tableName, sqlEx.ToString());

                                return _currentTasks.CurrentDirection == SyncDirectionOrder.Download ? SyncStatus.DownloadError : SyncStatus.UploadError;
                            }
                            finally
                            {
                                if (SyncOperationTraceSwitch.TraceError)
                                {
                                    Trace.WriteLine(string.Format("Synchronization of {0} completed (with errors).\nError:  {1}\nRetry Sync:  {2}", tableName, sqlEx, shouldRetry));
                                }
                            }  
                        }
                        catch (Exception ex)
                        {
                            // Any other failure is terminal: a conflict is recorded and an error
                            // status is returned, with no retry.
                            AddScopeToList(_currentTasks.CurrentDirection == SyncDirectionOrder.Download);

                            //base exception class encountered for sync
                            CreateErrorSyncConflict(tableName, ex.ToString());

                            if (SyncOperationTraceSwitch.TraceError)
                                Trace.WriteLine(string.Format("Synchronization of {0} completed (with errors).  Error:  {1}", tableName, ex));

                            return _currentTasks.CurrentDirection == SyncDirectionOrder.Download ? SyncStatus.DownloadError : SyncStatus.UploadError;
                        }
                        finally
                        {
                            // This cleanup runs on every path, including rethrows. Without it the
                            // handlers stay attached to providers and repeated notifications
                            // follow.
                            ScopeCurrentlySynching = null;
                            // Wait time is measured from queue arrival, not from sync start, so it
                            // includes the time the item spent queued.
                            ScopeCurrentWait = (DateTime.UtcNow - item.ArrivalTime).TotalSeconds;

                            // Detaching mirrors attaching: download uses the local provider and
                            // every other direction uses the master provider.
                            if (_currentTasks.CurrentDirection == SyncDirectionOrder.Download)
                            {
                                localProvider.ChangesApplied -= ChangesApplied;
                                localProvider.ApplyChangeFailed -= ApplyChangeFailed;
                                localProvider.ApplyingChanges -= ApplyingChangesFromMaster;
                                localProvider.SyncPeerOutdated -= NotifyOnScope;
                            }
                            else
                            {
                                masterProvider.ChangesApplied -= ChangesApplied;
                                masterProvider.ApplyChangeFailed -= ApplyChangeFailed;
                                masterProvider.ApplyingChanges -= ApplyingChangesToMaster;
                                masterProvider.SyncPeerOutdated -= NotifyOnScope;
                            }

                            masterProvider.SyncPeerOutdated -= masterProvider_SyncPeerOutdated;
                            localProvider.SyncPeerOutdated -= localProvider_SyncPeerOutdated;
                            syncOrchestrator.StateChanged -= NotifyOnScope;
                        }

                        // syncStats is null whenever Synchronize did not complete, so the summary
                        // is traced only after a successful run.
                        if (SyncOperationTraceSwitch.TraceInfo && syncStats != null)
                        {
                            switch (_currentTasks.CurrentDirection)
                            {
                                case SyncDirectionOrder.Download:
                                    {
                                        Trace.WriteLine(string.Format("Synchronization of {0}, direction {1}.  {2} " +
                                            "total items downloaded.  {3} failures", tableName, Enum.GetName(typeof(SyncDirectionOrder),
                                            _currentTasks.CurrentDirection), syncStats.DownloadChangesTotal, syncStats.DownloadChangesFailed));
                                        break;
                                    }
                                case SyncDirectionOrder.DownloadAndUpload:
                                case SyncDirectionOrder.UploadAndDownload:
                                    {
                                        // The failures figure here is the sum of upload and
                                        // download failures.
                                        Trace.WriteLine(string.Format("Synchronization of {0}, direction {1}.  {2} " +
                                            "total items downloaded.  {3} total items uploaded.  " +
                                            "{4} failures", tableName, Enum.GetName(typeof(SyncDirectionOrder), _currentTasks.CurrentDirection), syncStats.DownloadChangesTotal,
                                             syncStats.UploadChangesTotal, syncStats.UploadChangesFailed + syncStats.DownloadChangesFailed));
                                        break;
                                    }
                                case SyncDirectionOrder.Upload:
                                    {
                                        Trace.WriteLine(string.Format("Synchronization of {0}, direction {1}.  {2} " +
                                            "total items uploaded.  {3} failures", tableName, Enum.GetName(typeof(SyncDirectionOrder), _currentTasks.CurrentDirection), syncStats.UploadChangesTotal,
                                             syncStats.UploadChangesFailed));
                                        break;
                                    }
                            }
                        }

                        // since we successfully synchronized this table and it's got a foriegn key connection,
                        // at this point if a "needsresync" flag was set, we can remove it as long as the 
                        // last synch time is newer than the one used to mark the table
                        SetNeedsReSync(localConnection, false);
                    }
                }

                // The scope is added to the per-run list only after success, so a failed scope can
                // still be picked up again in this run.
                if (_currentTasks.CurrentDirection == SyncDirectionOrder.Download)
                    ScopeNamesProcessedForDownload.Add(tableName);
                else // Upload
                    ScopeNamesProcessedForUpload.Add(tableName);

                timer.Stop();

                // The counter is keyed by scope name. The base is increased by changes applied, so
                // the average reads as time per applied change; a run with zero changes adds time
                // with no base.
                var totalTime = SynchronizationPerformanceCounters.SyncPerformanceCounterHelper[nextTask.ScopeName];
                totalTime.IncrementBy(SyncPerformanceCounters.AverageSyncPerformance, timer.ElapsedTicks);
                totalTime.IncrementBaseBy(SyncPerformanceCounters.AverageSyncPerformance, item.ChangesApplied);
            }
            catch (Exception ex)
            {
                // Sql, cancellation and sync exceptions were already handled or recorded inside;
                // only other failures (connection string, setup, counters) create a conflict here.
                if (!(ex is SqlException) && !(ex is OperationCanceledException) && !(ex is DbSyncException))
                {
                    //at the bottom of our stack, determine what we can handle and what ends up as conflicts
                    CreateErrorSyncConflict(tableName, ex.ToString());

                    if (SyncOperationTraceSwitch.TraceError)
                        Trace.WriteLine(string.Format("Synchronization Failed.  Scope: {0}, Reason {1}", tableName, ex));
                }
                // Everything is rethrown so the caller decides on retry; the SkipRetry flag
                // travels with the exception.
                throw;
            }

            return _currentTasks.CurrentDirection == SyncDirectionOrder.Download ? SyncStatus.DownloadDone : SyncStatus.UploadDone;
        }

        /// <summary>
        /// This function will help to set flag based on the Parameter name in ALT_RowTrack table. This flag is used
        /// when we need to sync data but don't have directly Foreign relationship coding in database. The database
        /// table will send data to our function using hardcoded script but can't sync the changes to other place
        /// which will result in foriegn key violation. So in our sync engine we have to resync those changes one
        /// more time without introducing the relationship in the database.
        /// </summary>
        /// <param name="connection">database connection</param>
        /// <param name="onOrOff">on or off</param>
        /// <param name="transaction">The transaction.</param>
        private static void SetNeedsReSync(IDbConnection connection, bool onOrOff, IDbTransaction transaction = null)
        {
            // The method opens and closes the connection only if it was not already open. An open
            // connection is left open for the caller.
            var openedConnection = connection.State != ConnectionState.Open;

            using (IDbCommand command = connection.CreateCommand())
            {
                command.CommandText = "SetNeedsReSyncFlag";
                command.CommandType = CommandType.StoredProcedure;

                IDbDataParameter paramOnOff = command.CreateParameter();
                paramOnOff.DbType = DbType.Boolean;
                paramOnOff.Direction = ParameterDirection.Input;
                paramOnOff.ParameterName = "@OnOrOff";
                paramOnOff.Value = onOrOff;
                command.Parameters.Add(paramOnOff);

                command.Connection = connection;

                // The transaction is attached only when the connection was already open; a
                // connection opened here has no transaction to join.
                if (openedConnection)
                    connection.Open();
                else if (transaction != null)
                    command.Transaction = transaction;
                try
                {
                    // Failure of the flag procedure is only traced; the sync that called it is not
                    // treated as failed.
                    command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    //This is not a blocking error, data is still synced properly
                    if (SynchronizationServices.TraceSwitch.TraceError)
                        Trace.WriteLine(string.Format("Unable to set the NeedsReSync flag: {0}", ex));
                }
                finally
                {
                    if (openedConnection)
                        connection.Close();
                }
            }
        }

        /// <summary>
        /// Call ResolveWithTimestamp but with ResolutionPolicy CurrentWins (master server wins)
        /// </summary>
        /// <param name="scopeName">name of the scope</param>
        /// <param name="errorString">string to include as the conflict error</param>
        private static void CreateErrorSyncConflict(string scopeName, string errorString)
        {
            // Conflicts for whole-scope failures have no object, so the ID is 0, the object name
            // is "N/A", and the scope name goes in the type field.
            var conflict = (SynchronizationConflict)DataServiceEngine.Instance.Create(typeof(SynchronizationConflict).FullName);

            // The time is stored in UTC.
            conflict.ConflictDateTime = DateTime.Now.ToUniversalTime();
            conflict.ConflictObjectID = 0;
            conflict.ConflictObjectName = "N/A";
            conflict.ConflictObjectType = scopeName;
            conflict.ConflictType = SynchronizationConflictType.ErrorsOccurred;
            conflict.CurrentDirection = Enum.GetName(typeof(SyncDirectionOrder), _currentTasks.CurrentDirection);
            conflict.ErrorText = string.Format(Resource.SYNC_DB_ERR, scopeName, errorString);

            // Repeated failures of the same scope go through the uniqueness check so they do not
            // pile up identical conflicts.
            InsertConflictIfUnique(conflict);
        }

        /// <summary>
        ///     Preforms a cleanup task for a batch directory used to delete
        ///     any non-responsive syncing
        /// </summary>
        private static void CleanBatchDirectories()
        {
            try
            {
                // Falls back to the system temp path when no batching directory is configured,
                // matching where providers spool batches without one.
                string batchDirectory = string.IsNullOrEmpty(_syncBatchDirectory) ? Path.GetTempPath() : _syncBatchDirectory;

                // Only sync_* subfolders are deleted, with their contents; other entries in the
                // directory are left alone. Errors are traced and swallowed.
                foreach (string childEntries in Directory.EnumerateDirectories(batchDirectory, "sync_*"))
                {
                    Directory.Delete(childEntries, true);
                }
            }
            catch (Exception ex)
            {
                if (SynchronizationServices.TraceSwitch.TraceError)
                    Trace.WriteLine(string.Format("CleanUp Batch Directories error: {0}", ex));
            }
        }

        /// <summary>
        /// Raised when we are behind a synchronization point and a re-sync needs to be performed
        /// </summary>
        static void localProvider_SyncPeerOutdated(object sender, DbOutdatedEventArgs e)
        {   
            HandleSyncPeerOutdated(e, "Local");
        }

        /// <summary>
        /// Raised when we are behind a synchronization point and a re-sync needs to be performed
        /// </summary>
        static void masterProvider_SyncPeerOutdated(object sender, DbOutdatedEventArgs e)
        {
            HandleSyncPeerOutdated(e, "Master");
        }

        private static void HandleSyncPeerOutdated(DbOutdatedEventArgs e, string provider)
        {
            try
            {
                // PartialSync is chosen so the sync continues with what can still be exchanged
                // instead of failing the scope.
                e.Action = DbOutdatedSyncAction.PartialSync;

                // The scope is logged at error level the first time it is outdated; repeats are
                // logged only at verbose level.
                var alreadyAdded = PeerOutdatedScopes.Contains(_currentTasks.Current.ScopeName);
                if (alreadyAdded == false) //make sure we don't log the same issue over and over, just do it once
                {
                    if (SynchronizationServices.TraceSwitch.TraceError)
                        Trace.WriteLine(string.Format("Handling SyncPeerOutdated for scope {0}. Attempting Partial Sync", _currentTasks.Current.ScopeName));

                    PeerOutdatedScopes.Add(_currentTasks.Current.ScopeName);
                }
                else
                {
                    if (SynchronizationServices.TraceSwitch.TraceVerbose)
                        Trace.WriteLine(string.Format("Handling SyncPeerOutdated for scope {0}. Attempting Partial Sync", _currentTasks.Current.ScopeName));
                }
            }
            catch (Exception ex)
            {
                if (SynchronizationServices.TraceSwitch.TraceError)
                    Trace.WriteLine(string.Format("HandleSyncPeerOutdated experienced an exception:  {0}", ex));
            }
        }

        /// <summary>
        /// A null argument (including a non-Sql inner exception cast with "as") means no retry.
        /// </summary>
        private static bool ShouldRetryOnException(SqlException sqlException)
        {
            if (sqlException == null)
                return false;

            // Connection and other sql exception errors
            // SQL Server Timeout error ** -2 **
            // A transport-level error has occurred when receiving results from the server. (provider: TCP Provider, error: 0 - The specified network name is no longer available.) ** 64 **
            // A transport-level error has occurred when receiving results from the server. (provider: TCP Provider, error: 0 - An existing connection was forcibly closed by the remote host.) ** 10054 **
            // {"A network-related or instance-specific error occurred while establishing a connection to SQL Server. The server was not found or was not accessible. Verify that the instance name is correct and that SQL Server is configured to allow remote connections. (provider: TCP Provider, error: 0 - No connection could be made because the target machine actively refused it.)"}
            // 0:  {A transport-level error has occurred when sending the request to the server. (provider: TCP Provider, error: 0 - A connection attempt failed because the connected party did not properly respond after a period of time, or established connection failed because connected host has failed to respond.)}
            // 1:  {A transport-level error has occurred when sending the request to the server. (provider: TCP Provider, error: 0 - An existing connection was forcibly closed by the remote host.)}
            // 2:  {An error has occurred while establishing a connection to the server. When connecting to SQL Server 2005, this failure may be caused by the fact that under the default settings SQL Server does not allow remote connections. (provider: SQL Network Interfaces, error: 26 - Error Locating Server/Instance Specified)}
            // 3:  {An error has occurred while establishing a connection to the server. When connecting to SQL Server 2005, this failure may be caused by the fact that under the default settings SQL Server does not allow remote connections. (provider: Named Pipes Provider, error: 40 - Could not open a connection to SQL Server)}

            for (var index = 0; index < sqlException.Errors.Count; index++)
                switch (sqlException.Errors[index].Number)
                {
                    // Timeout, network and connection-refused errors are retried because they are
                    // transient. 1205 is a SQL Server deadlock victim, which can also succeed on
                    // rerun.
                    case -2:
                    case 53:
                    case 64:
                    case 10054:
                    case 10061:
                    case 1205:
                        return true;
                }

            return false;
        }

        /// <summary>
        /// Event signaled after the current scope progress event occurs.  This allows us to gather additional
        /// progress information on what scope we are currently syncing.  The LanneDex.CrossFire.Server.DataServiceLayer.Resource.ScopeContextKey 
        /// stores information about the current scope, but may be changed in the future for more flexibility
        /// of applying necessary context information
        /// </summary>
        /// <param name="sender">The SqlSynchronizationProvider</param>
        /// <param name="e">SyncProgessEventArgs argument</param>
        static void NotifyOnScope(object sender, EventArgs e)
        {
            // Progress is reported against the scope of the current queue item, whatever provider
            // or orchestrator raised the event.
            SynchronizationScope scope = _currentTasks.Current.Scope;
            
            if (SynchronizationServices.TraceSwitch.TraceVerbose)
                Trace.WriteLine(string.Format("NotifyOnScope called for scope '{0}'", scope.ScopeName));

            // Notification failures are traced and swallowed, so a client problem never aborts the
            // sync.
            try
            {
                ServerResult result = ClientServerConnection.Instance.Notify(scope, e, true, NotificationType.SyncProgress);
                SynchronizationServices.CheckServerResult(result, "NotifyOnScope failed during the notification process", false);
            }
            catch (Exception ex)
            {
                if (SynchronizationServices.TraceSwitch.TraceError)
                    Trace.WriteLine(string.Format("NotifyOnScope experienced an exception during the notification process:  {0}", ex));
            }
        }

        /// <summary>
        /// Event fired when the changes from master have been applied to the local server
        /// </summary>
        /// <param name="sender">The SqlSyncProvider that fired the event</param>
        /// <param name="e">DbProgressApplyingChangesEventArgs with current scope</param>
        static void ApplyingChangesFromMaster(object sender, DbApplyingChangesEventArgs e)
        {
            ApplyingChanges(sender, e, true);
        }

        /// <summary>
        /// Event fired when the changes from local to master have been applied to the master server.  This method
        /// will remove the partition links if the master server already has the link between two objects
        /// </summary>
        /// <param name="sender">The SqlSyncProvider that fired the event</param>
        /// <param name="e">DbProgressApplyingChangesEventArgs with current scope</param>
        static void ApplyingChangesToMaster(object sender, DbApplyingChangesEventArgs e)
        {            
            ApplyingChanges(sender, e, false);
        }

        /// <summary>
        ///     Get the global link keys for the specified class type
        /// </summary>
        /// <param name="cih">Info about the class that will be evaluated</param>
        /// <returns>LinkKeys as a string array for a specific class type</returns>
        private static string[] GetGlobalLinkKeys(ClassInfoHolder cih)
        {
            // Performace Improvement:  Skip calling methods that do nothing to avoid recycling the application.
            // Those methods should just return a null but they are occupying ~ 2 Gigs of memory.
            if (cih.isUDF)
                return null;

            // Global link keys are cached per type name, including null results. A type that fails
            // to create is never retried in this cache.
            string typeName = cih.ObjectType.FullName;
            if (!ClassTypeToGlobalLinkKeys.ContainsKey(typeName))
            {
                DataServiceObject obj = null;
                try
                {
                    // Creation failures are traced and cached as null rather than rethrown.
                    obj = DataServiceEngine.Instance.Create(typeName);
                }
                catch (Exception ex)
                {
                    if (SyncOperationTraceSwitch.TraceError)
                    {
                        Trace.WriteLine(ex);
                    }
                }

                ClassTypeToGlobalLinkKeys[typeName] = obj != null ? obj.GlobalLinkKeys : null;
            }
            return ClassTypeToGlobalLinkKeys[typeName];
        }

        private static void ApplyingChanges(object sender, DbApplyingChangesEventArgs e, bool downloading)
        {
            // we can get additional progress information from this event.  The event holds context info
            // to the current job inside its DataSet.
            NotifyOnScope(sender, e);

            // Custom handlers are loaded lazily on the first apply event.
            if (!_customSyncApplyingChangesInitialized)
                InitializeCustomApplyingChanges();

            //see if we need to call a custom sync class to do additional work
            if (CustomApplyingChanges.Count > 0)
            {
                // Only handlers registered for table names present in this batch run. Each
                // handler's exception is caught so one handler cannot stop the rest or the apply.
                var customerHandlers = from t in (from DataTable t in e.Context.DataSet.Tables where CustomApplyingChanges.ContainsKey(t.TableName) select t)
                                       from customHandler in CustomApplyingChanges[t.TableName]
                                       select customHandler;

                foreach (var customHandler in customerHandlers)
                {
                    try
                    {
                        customHandler.ApplyingChanges(e, downloading);
                    }
                    catch (Exception ex)
                    {
                        if (SyncOperationTraceSwitch.TraceError)
                            Trace.WriteLine(string.Format("Failed calling custom ApplyingChanges handler:  {0}", ex));
                    }
                }
            }

            // The partition cache is built from the incoming batch before any rows are removed, so
            // filtering decisions see the full set of links.
            if (downloading)
            {
                // we need to take the additional bit of time to pull all of the possible partition links
                // for link tables, when used, must be put into the database in the right order (objects first,
                // followed by links)
                var partitionCache = new LinkObjectPartitionCache(e.Context.DataSet, e.Connection, false);

                foreach (DataTable table in e.Context.DataSet.Tables)
                {
                    // when you add and update rows inside the SyncProvider certain table columns and the initial hardcoded table names
                    // Table{#} are changed to all capital letters.  This means all columns defined must be all uppercase as well as the 
                    // table name or else checks against the rows will fail.
                    table.TableName = table.TableName.ToUpperInvariant();

                    // certain objects, should they have a partition column and no partition link and the partition column
                    // isn't null, we need to ensure that we can continue to support null partition links without corrupting data.
                    // accounting for this is required for both link tables and non-link tables
                    if (TableIsLinkTable(table))
                    {
                        var cih = LinkTableClassInfo(table.TableName);
                        // Rows are walked from the end so removing the current row does not shift
                        // the rows still to be visited.
                        for (var rowCounter = table.Rows.Count - 1; rowCounter >= 0; rowCounter--)
                        {
                            DataRow row = table.Rows[rowCounter];

                            //table is either in the master partition, or the table is a link and the main object IS null
                            if (!RowLinksToUnknownPartition(row, cih, partitionCache))
                                table.Rows.Remove(row);
                        }
                    }

                    // for every cascade relationship that can be deleted, we must send it back up
                    // prior to sending down the child table's themselves
                    CheckCascadeDeleteItems(table, e.Connection);
                }

            }
            else
            {
                // we need to take the additional bit of time to pull all of the possible partition links
                // for link tables, when used, must be put into the database in the right order (objects first,
                // followed by links)
                var partitionCache = new LinkObjectPartitionCache(e.Context.DataSet, e.Connection, true);

                foreach (DataTable table in e.Context.DataSet.Tables)
                {
                    // when you add and update rows inside the SyncProvider certain table columns and the initial hardcoded table names
                    // Table{#} are changed to all capital letters.  This means all columns defined must be all uppercase as well as the 
                    // table name or else checks against the rows will fail.
                    table.TableName = table.TableName.ToUpperInvariant();

                    //EC_EventGuardAssign cannot be partitioned/synced directly so must be double hopped
                    if (TableIsLinkTable(table) && TableOkayDoubleHop(table))
                    {
                        var cih = LinkTableClassInfo(table.TableName);

                        for (var rowCounter = table.Rows.Count - 1; rowCounter >= 0; rowCounter--)
                        {
                            DataRow row = table.Rows[rowCounter];

                            // A link row the master already holds is removed so the same link is
                            // not applied twice at the master.
                            if (LinkChangeAppliedAtMaster(row, cih, e.Transaction, partitionCache, GetGlobalLinkKeys(cih)))
                                table.Rows.Remove(row);
                        }
                    }
                }
            }
            // Runs last, after custom handlers and partition filtering, in both directions.
            HandleVersionDifferences(e, downloading);
        }
    }
}
