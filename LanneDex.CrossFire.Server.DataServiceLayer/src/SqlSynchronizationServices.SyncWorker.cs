/*
 * Runs a batch of queued synchronization items against SQL sync scopes: for each item it runs a
 * download pass and then an upload pass, raises local change notifications, and asks the master to
 * refresh the scopes involved. SynchronizationWorker drives the loop, and SafePerformSyncTask
 * wraps each pass. Static lists of problem scopes and of scopes skipped at startup are shared with
 * AddScopeToList, RemoveScopeFromList and CanSkipOpposingDirection, and RequestedDirection is set
 * from the batch before any item is processed. The two ItemIsAvailable overloads decide whether a
 * link-table object's foreign keys resolve before it is notified. The ScopeCurrentlySynching
 * setter records per-scope timing that GetSyncMetrics reports.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using TORLEVO.Enterprise.Common.Services;
using Microsoft.Synchronization;
using Microsoft.Synchronization.Data;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Server.ClientInterfaceLayer;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    #region SqlSynchronizationServices
    internal partial class SqlSynchronizationServices : ISynchronizationAbstraction, IDisposable
    {
        #region Code
        #region ISynchronizationAbstraction Members
        /// <summary>
        /// Returns false only when HPStub is false and a master high-priority item is seen before
        /// an item is processed. That early return skips the remaining items, PostSync and the
        /// performance counter update. Otherwise the whole batch is walked and true is returned.
        /// </summary>
        private static bool SynchronizationWorker(SynchronizationItems queueItems, DateTime arrivalTime, bool HPStub)
        {
            // Times the whole batch; its ticks and the summed applied changes feed the
            // average-performance counter at the end.
            Stopwatch stopWatch     = new Stopwatch();
            stopWatch.Start();
            int totalChanges        = 0;
            DateTime started        = DateTime.Now;
            DateTime userFeedBack   = DateTime.Now;

            // These static sets are cleared per batch so scope names recorded by an earlier call
            // do not carry over.
            ScopeNamesProcessedForDownload.Clear();
            ScopeNamesProcessedForUpload.Clear();

            //This here is pretty hacky, but it was the only way to get to this most of the time...
            RequestedDirection = queueItems.NotificationDirection;

            // PreSync runs once before any item; its PostSync counterpart runs only when the loop
            // completes without the high-priority return or an escaping exception.
            queueItems.PreSync();

            foreach (SynchronizationItem queueItem in queueItems)
            {
                // A high-priority run (HPStub true) never yields, so it cannot be interrupted by
                // the item it is servicing.
                if (!HPStub)
                {
                    //quit if there is a high priority item
                    if (SynchronizationQueueSupport.MasterHasHighPriortyItem)
                    {
                        return false;
                    }
                }

                // Every item in the batch gets the same arrival time, which later appears in the
                // skip-notification traces.
                queueItem.ArrivalTime = arrivalTime;

                if (SynchronizationServices.Initializing)
                {
                    SynchronizationServices.KeepUserInformed(ref userFeedBack, LanneDex.CrossFire.Server.DataServiceLayer.Properties.Resource.SYNC_INITSYNC_BEPATIENT);
                }

                // An item with no tasks is skipped entirely, including the master scope-refresh
                // notification at the end of the loop body.
                SynchronizationTasks syncTasks = queueItem.GetSynchronizationTasks();

                if (syncTasks == null || syncTasks.SynchronizationTaskList.Count == 0)
                {
                    continue;
                }

                // The static _currentTasks is what the trace blocks below read Current.ScopeName
                // from, so it must be set before them.
                _currentTasks = syncTasks;

                // Keep track of the scopes so we can tell satellites what needs refreshed
                List<string> refreshScopeNames = _currentTasks.SynchronizationTaskList.Select(t => t.ScopeName).Distinct().ToList();

                // Holds the first download task's scope for trace output; it stays empty when the
                // item's synchronization is skipped.
                string skippedScope = string.Empty;

                // The master wait and the semaphore are both released when these using blocks end,
                // before the master refresh notification is sent.
                using (SynchronizationServices.WaitForMaster())
                {
                    // Stays Unknown when synchronization is skipped, unless the satellite case
                    // below marks the upload as a duplicate skip.
                    SyncStatus syncStatus = SyncStatus.Unknown;
                    using (var semaphoreLock = SynchronizationSemaphore.Lock())
                    {
                        if (!queueItem.SkipSynchronization)
                        {
                            #region Download
                            //Do the download first
                            _currentTasks.CurrentDirection = SyncDirectionOrder.DownloadAndUpload;
                            // Reset and MoveNext place the enumerator on the first task for the
                            // chosen direction order; only that single Current task is run for
                            // each direction.
                            _currentTasks.Reset();
                            _currentTasks.MoveNext();
                            skippedScope = _currentTasks.Current.ScopeName;

                            // Exceptions that SafePerformSyncTask rethrows leave the loop and the
                            // method, so PostSync and the counters are not reached.
                            syncStatus = SafePerformSyncTask(_currentTasks.Current, queueItem);
                            #endregion

                            #region Upload
                            //Do the upload second
                            _currentTasks.Reset();
                            _currentTasks.CurrentDirection = SyncDirectionOrder.UploadAndDownload;
                            _currentTasks.MoveNext();

                            // The flags from both passes are OR'd together, for example
                            // DownloadFailed | SucceededUpload, so the checks below can test each
                            // direction on its own.
                            syncStatus |= SafePerformSyncTask(_currentTasks.Current, queueItem);
                            #endregion

                            #region Sync Status Evaluation
                            // A continue here jumps to the next item after disposing both locks,
                            // and skips notification and the master scope refresh for this item.
                            if ((syncStatus & SyncStatus.DownloadFailed) == SyncStatus.DownloadFailed &&
                            (syncStatus & SyncStatus.UploadFailed) == SyncStatus.UploadFailed)
                            {
                                //banjaxed
                                continue;
                            }

                            // A failed download combined with an upload skipped as a duplicate
                            // scope means nothing was applied, so the item is dropped in the same
                            // way.
                            if ((syncStatus & SyncStatus.DownloadFailed) == SyncStatus.DownloadFailed &&
                                (syncStatus & SyncStatus.UploadDupScopeSkipped) == SyncStatus.UploadDupScopeSkipped)
                            {
                                continue;
                            }

                            if ((syncStatus & SyncStatus.UploadFailed) == SyncStatus.UploadFailed &&
                                (syncStatus & SyncStatus.DownloadDupScopeSkipped) == SyncStatus.DownloadDupScopeSkipped)
                            {
                                continue;
                            }

                            #region Check for Double Hops
                            //just a little bit of prep for downloads that apply double hop records on the master
                            totalChanges += queueItem.ChangesApplied;
                            // ChangesApplied is added to totalChanges before it can be replaced,
                            // so the int.MaxValue marker set for a two-way success with zero
                            // changes never inflates the counter base.
                            if ((syncStatus & SyncStatus.SucceededDownload) == SyncStatus.SucceededDownload &&
                                (syncStatus & SyncStatus.SucceededUpload) == SyncStatus.SucceededUpload &&
                                queueItem.ChangesApplied == 0)
                            {
                                queueItem.ChangesApplied = int.MaxValue;
                            }

                            // expect to have things to deal with if we've uploaded successfully
                            if ((syncStatus & SyncStatus.SucceededUpload) == SyncStatus.SucceededUpload)
                            {
                                // re-enable double-hop tracking for the next upload
                                foreach (SynchronizationArgumentTask synctask in _currentTasks.SynchronizationTaskList)
                                {
                                    // After a successful upload, every table of every task's
                                    // scope, not just the first task's, gets double-hop tracking
                                    // enabled again.
                                    foreach (SynchronizationTable st in synctask.Scope.ScopeTables)
                                    {
                                        // Called once per table, so a scope shared by several
                                        // tasks is enabled more than once.
                                        EnableDoubleHop(st);
                                    }
                                }
                            }
                            #endregion

                            #region Manage Scopes Skipped On Startup
                            // A startup-skipped scope leaves the skipped list only when neither
                            // direction has a recorded problem. Otherwise its problem entries are
                            // cleared and it stays skipped, so it is removed on a later item for
                            // that scope if no new problem has been recorded.
                            foreach (SynchronizationArgumentTask synctask in _currentTasks.SynchronizationTaskList)
                            {
                                if (ScopesSkippedAtStartup.Contains(synctask.ScopeName))
                                {
                                    if (!DownloadScopesWithProblems.Contains(synctask.ScopeName) && !UpLoadScopesWithProblems.Contains(synctask.ScopeName))
                                    {
                                        ScopesSkippedAtStartup.Remove(synctask.ScopeName);
                                    }
                                    else
                                    {
                                        DownloadScopesWithProblems.Remove(synctask.ScopeName);
                                        UpLoadScopesWithProblems.Remove(synctask.ScopeName);
                                    }
                                }
                            }
                            #endregion
                            #endregion //Sync Status Evaluation
                        }
                        else
                        {
                            // Setting UploadDupScopeSkipped lets a skipped item in the satellite
                            // direction pass the notification condition below, which accepts
                            // SucceededUpload or UploadDupScopeSkipped.
                            if (queueItem.DSO != null && queueItems.NotificationDirection == NotificationDirections.NotifySatellite)
                            {
                                // Must act like the upload was skipped from the duplicate check above!
                                syncStatus = SyncStatus.UploadDupScopeSkipped;
                            }

                            if (SynchronizationServices.TraceSwitch.TraceInfo)
                                Trace.WriteLine(string.Format("Synchronization of queued item with primary scope name {0} was intentionally skipped", queueItem.PrimaryScopeName));
                        }

                        #region Trace
                        // Reached by retried items whether they were synchronized, skipped or only
                        // partly succeeded, as long as the evaluation above did not continue.
                        if (SyncOperationTraceSwitch.TraceInfo && queueItem.RetryCount > 0)
                        {
                            Trace.WriteLine(
                                string.Format(
                                "QueueItem that failed previously was succesfully synched on try #{0}." +
                                "\nObjectID: {1}" +
                                "\nType: {2}",
                                    queueItem.RetryCount,
                                    queueItem.DSO["ObjectID"] ?? _scopenameNone,
                                    queueItem.DSO.TypeFullName));
                        }

                        // Upload and download times default to DateTime.MinValue when the current
                        // task's scope has no recorded entry.
                        if (queueItem.SkipNotification && SyncNotificationTraceSwitch.TraceWarning)
                        {
                            DateTime scopeDownTime = DateTime.MinValue;
                            DateTime scopeUpTime = DateTime.MinValue;

                            if (SynchronizationUpTimesByScope.ContainsKey(_currentTasks.Current.ScopeName))
                            {
                                scopeUpTime = SynchronizationUpTimesByScope[_currentTasks.Current.ScopeName];
                            }
                            if (SynchronizationDownTimesByScope.ContainsKey(_currentTasks.Current.ScopeName))
                            {
                                scopeDownTime = SynchronizationDownTimesByScope[_currentTasks.Current.ScopeName];
                            }
                            Trace.WriteLine(
                                string.Format("QueueItem marked SkipNotification.\nObjectID: {0}\nType: {1}\nLast Scope Upload: {2}\nLast Scope Download: {3}\nItem Arrival Time: {4}\nScope Name: {5}",
                                 queueItem.DSO["ObjectID"] ?? _scopenameNone,
                                 queueItem.DSO.TypeFullName,
                                 scopeUpTime.ToString("hh:mm:ss.FFF", CultureInfo.InvariantCulture),
                                 scopeDownTime.ToString("hh:mm:ss.FFF", CultureInfo.InvariantCulture),
                                 arrivalTime.ToString("hh:mm:ss.FFF", CultureInfo.InvariantCulture),
                                 skippedScope));
                        }
                        #endregion

                        #region Do the Notification
                        // Example: an item without SkipNotification in a NotifySatellite batch
                        // with status DownloadFailed | SucceededUpload is notified, because one
                        // accepted upload flag is enough.
                        if (!queueItem.SkipNotification &&
                            queueItems.NotificationDirection == NotificationDirections.NotifySatellite &&
                            ((syncStatus & (SyncStatus.SucceededUpload | SyncStatus.UploadDupScopeSkipped)) != 0))
                        {
                            //Only happens when the satellite says it's okay to notify, which happens when CONNECTED state

                            #region trace
                            if (SyncNotificationTraceSwitch.TraceVerbose
                                && queueItem.SkipSynchronization
                                && queueItem.PersistenceAction == PersistenceActions.Inserted
                                && queueItem.DSO != null)
                            {
                                Trace.WriteLine(
                                    string.Format(
                                    "Notifying inserted record that was skipped sync." +
                                    "\nObjectID: {0}" +
                                    "\nType: {1}",
                                        queueItem.DSO["ObjectID"] ?? _scopenameNone,
                                        queueItem.DSO.TypeFullName));
                            }
                            #endregion

                            // Items without a DSO reach this point only through the
                            // SucceededUpload path, and they are not notified.
                            if (queueItem.DSO != null)
                            {
                                // Initialize this to true in case this is not a link...
                                bool allFksAvailable = true;

                                // Class info is taken from the converted object's type, so
                                // foreign-key checks use the same type that is sent in the
                                // notification.
                                DataServiceObject notifyDSO = queueItem.DSO.ToDataServiceObject();
                                ClassInfoHolder cIHolder = DataServiceEngine.Instance.GetClassInfo(notifyDSO.ClassType);

                                //Wasteful but can't get around the object id problem
                                if (cIHolder.IsLinkTable)
                                {
                                    // For link tables every foreign key must resolve. The first
                                    // key that does not resolve stops the loop, and the
                                    // notification is dropped with only a warning trace.
                                    foreach (ForeignKey fk in cIHolder.ProviderGrammar.ForeignKeys)
                                    {
                                        ClassInfoHolder fkCIHolder = DataServiceEngine.Instance.GetClassInfo(fk.ForeignType);

                                        // The in-batch check runs first; the store lookup is made
                                        // only when no updated item in this batch supplies the
                                        // key.
                                        allFksAvailable = ItemIsAvailable(queueItems, notifyDSO, fk, fkCIHolder)
                                            || ItemIsAvailable(notifyDSO, fk, fkCIHolder);
                                        if (!allFksAvailable)
                                        {
                                            break;
                                        }
                                    }
                                }

                                if (allFksAvailable)
                                {
                                    try
                                    {
                                        // The object is stamped with the local machine name and
                                        // written to the object cache before the notification is
                                        // sent.
                                        notifyDSO.ApplicationServer = CoreEnvironment.MachineName;
                                        DataServiceEngine.ObjectCache.UpdateObject(notifyDSO);

                                        // The per-type counts are kept only while info tracing is
                                        // on. They are cleared once when tracing is turned fully
                                        // off; at the warning and error levels they are left
                                        // unchanged.
                                        lock (NotificationCount)
                                        {
                                            if (SyncNotificationTraceSwitch.TraceInfo)
                                            {
                                                if (!NotificationCount.ContainsKey(queueItem.DSO.TypeFullName))
                                                {
                                                    NotificationCount[queueItem.DSO.TypeFullName] = 0;
                                                }
                                                NotificationCount[queueItem.DSO.TypeFullName]++;
                                                Trace.WriteLine(string.Format("SynchronizationWorker Notification:\nID: {0}\nType: {1}\nCount: {2}", (queueItem.DSO.ContainsKey("ObjectID") ? queueItem.DSO["ObjectID"] : "Unknown"), queueItem.DSO.TypeFullName, NotificationCount[queueItem.DSO.TypeFullName]));
                                            }
                                            else if (SyncNotificationTraceSwitch.Level == TraceLevel.Off && NotificationCount.Any())
                                            {
                                                Trace.WriteLine("NotificationCount was cleared.");
                                                NotificationCount.Clear();
                                            }
                                        }

                                        // Any exception thrown while notifying is traced and
                                        // swallowed below, so a failure on one item does not stop
                                        // the rest of the batch.
                                        ServerResult result = ClientServerConnection.Instance.Notify(
                                            notifyDSO,
                                            queueItem.GetSyncEventArgs(cIHolder),
                                            true,
                                            NotificationType.Local);
                                        SynchronizationServices.CheckServerResult(result, "Attempt to notify locally failed", false);

                                        // Related link objects are notified only when the item's
                                        // PartitionID change moved it off a partition this server
                                        // is responsible for.
                                        if (IsPartitionChangeToHere(queueItem.ChangedProperties))
                                        {
                                            NotifyRelatedObjectsOnPartitionChange(queueItem);
                                        }
                                    }
                                    catch (Exception exp)
                                    {
                                        if (SynchronizationServices.TraceSwitch.TraceError)
                                            Trace.WriteLine(string.Format("Exception while notifying locally.  {0}", exp));
                                    }
                                }
                                else if (SyncNotificationTraceSwitch.TraceWarning)
                                {
                                    // Uses the same scope timing lookup as the skip-notification
                                    // trace, here to explain why an unresolved link object was not
                                    // notified.
                                    DateTime scopeDownTime = DateTime.MinValue;
                                    DateTime scopeUpTime = DateTime.MinValue;

                                    if (SynchronizationUpTimesByScope.ContainsKey(_currentTasks.Current.ScopeName))
                                    {
                                        scopeUpTime = SynchronizationUpTimesByScope[_currentTasks.Current.ScopeName];
                                    }
                                    if (SynchronizationDownTimesByScope.ContainsKey(_currentTasks.Current.ScopeName))
                                    {
                                        scopeDownTime = SynchronizationDownTimesByScope[_currentTasks.Current.ScopeName];
                                    }
                                    Trace.WriteLine(
                                        string.Format("Item is not available so skip notification.\nObjectID: {0}\nType: {1}\nLast Scope Upload: {2}\nLast Scope Download: {3}\nItem Arrival Time: {4}\nScope Name: {5}",
                                         (queueItem.DSO["ObjectID"] ?? _scopenameNone),
                                         queueItem.DSO.TypeFullName,
                                         scopeUpTime.ToString("hh:mm:ss.FFF", CultureInfo.InvariantCulture),
                                         scopeDownTime.ToString("hh:mm:ss.FFF", CultureInfo.InvariantCulture),
                                         arrivalTime.ToString("hh:mm:ss.FFF", CultureInfo.InvariantCulture),
                                         skippedScope));
                                }
                            }
                        }
                        #endregion
                    }
                }

                //Registration of scopes should always be done, but only really matters when a master's upload happens...
                if (refreshScopeNames.Any())
                {
                    // Sent outside the locks for every item that was not dropped by a continue,
                    // including items whose synchronization was skipped.
                    SyncScopeActionEventArgs method = new SyncScopeActionEventArgs(refreshScopeNames);
                    ClientServerConnection.Instance.Notify(
                        ApplicationServerClient.Instance.ApplicationServer,
                        method,
                        false,
                        NotificationType.Master);
                }
            }

            // Wall-clock duration is traced separately from the Stopwatch used for the counter.
            if (SyncOperationTraceSwitch.TraceVerbose)
            {
                Trace.WriteLine(
                    string.Format(
                    "Synchronization took {0}",
                    (DateTime.Now - started).ToString()));
            }

            stopWatch.Stop();

            // Persist average synchronizations into the performance counter
            var sqlSynchronizationPerfCounterHelper = SynchronizationPerformanceCounters.SyncPerformanceCounterHelper.DefaultInstance;
            // The average counter divides the accumulated Stopwatch ticks by the summed changes;
            // Stopwatch ticks depend on Stopwatch.Frequency and are not TimeSpan ticks.
            sqlSynchronizationPerfCounterHelper.IncrementBy(SyncPerformanceCounters.AverageSyncPerformance, stopWatch.ElapsedTicks);
            sqlSynchronizationPerfCounterHelper.IncrementBaseBy(SyncPerformanceCounters.AverageSyncPerformance, totalChanges);

            queueItems.PostSync();

            return true;
        }
        /// <summary>
        /// Runs one pass. SQL, cancellation, DbSync and invalid-operation exceptions propagate so
        /// the caller stops. Any other exception is traced and gives a result of
        /// SyncStatus.Unknown.
        /// </summary>
        private static SyncStatus SafePerformSyncTask(SynchronizationArgumentTask nextTask, SynchronizationItem queueItem)
        {
            SyncStatus syncStatus = SyncStatus.Unknown;
            try
            {
                syncStatus = PerformSyncTask(nextTask, queueItem);
            }
            catch(SqlException)
            {
                // The trace warns that downloaded data may have been left unapplied before the
                // exception is rethrown unchanged.
                if (SyncOperationTraceSwitch.TraceError)
                {
                    // We may end up with data in download to be applied that doesn't get another chance.
                    Trace.WriteLine(
                        string.Format(
                        "Network connectivity lost while trying to synchronize dependant task {0}{1}{1}.  This might mean data is not in sync!",
                            nextTask,
                            Environment.NewLine));
                }
                throw;
            }
            catch(OperationCanceledException)
            {
                // Cancellation is traced with the same message as a SqlException and then
                // rethrown.
                if (SyncOperationTraceSwitch.TraceError)
                {
                    // We may end up with data in download to be applied that doesn't get another chance.
                    Trace.WriteLine(
                        string.Format(
                        "Network connectivity lost while trying to synchronize dependant task {0}{1}{1}.  This might mean data is not in sync!",
                            nextTask,
                            Environment.NewLine));
                }
                throw;
            }
            catch (DbSyncException)//sync exceptions should escape, so that we can bail early on the sync of the queue item.
            {
                throw;
            }
            catch (InvalidOperationException)//sync exceptions should escape, so that we can bail early on the sync of the queue item.
            {
                throw;
            }
            catch (Exception exp)
            {
                // Swallowed exceptions leave syncStatus at Unknown, which is what the caller then
                // evaluates.
                if (SyncOperationTraceSwitch.TraceError) Trace.WriteLine(string.Format("SafePerformSyncTask experienced an exception:  {0}", exp));
            }

            return syncStatus;
        }
        /// <summary>
        /// Looks for the foreign key's target among the batch's items. It matches only Updated
        /// items whose type is the foreign type or one of its derived types and whose foreign
        /// property equals the DSO's local property. Any exception gives false.
        /// </summary>
        private static bool ItemIsAvailable(SynchronizationItems items, DataServiceObject dso, ForeignKey fk, ClassInfoHolder fkcih)
        {
            try
            {
                // The derived type names are computed once, not for every item tested by the
                // predicate.
                string[] derivedTypeNames = fkcih.DerrivedTypes.Select(c => c.FullName).ToArray();

                return items.Any(c => 
                {
                    if (c.PersistenceAction == PersistenceActions.Updated) 
                    {
                        if (c.DSO.TypeFullName == fkcih.ObjectType.FullName || derivedTypeNames.Contains(c.DSO.TypeFullName)) 
                        {
                            if (c.DSO[fk.ForeignProperty] != null)
                            {
                                // Object.Equals compares the stored values, so both sides must
                                // hold the same runtime type to match; for example, a boxed int 5
                                // does not equal a boxed long 5.
                                return c.DSO[fk.ForeignProperty].Equals(dso[fk.LocalProperty]);
                            }
                        }
                    }

                    return false;
                });
            }
            catch
            {
                //really don't care.
            }
            return false;
        }
        /// <summary>
        /// Checks the data store for the foreign key's target. A foreign property that is not a
        /// primary key, or missing class info, leads to a filtered Find; a primary-key property
        /// leads to an existence check by key. Any exception gives false.
        /// </summary>
        private static bool ItemIsAvailable(DataServiceObject dso, ForeignKey fk, ClassInfoHolder cI)
        {
            bool itemIsAvailable = false;
            try
            {
                if (cI == null || !cI.PrimaryKeys.Contains(fk.ForeignProperty))
                {
                    // Example: a ForeignProperty of "OwnerID" builds the filter "OwnerID=?" and
                    // binds the DSO's local property value as its parameter.
                    itemIsAvailable = DataServiceEngine.Instance.Find(
                        fk.ForeignType.FullName,
                        string.Format("{0}=?",
                            fk.ForeignProperty),
                        new[] { dso[fk.LocalProperty] },
                        false) != null /*because we are looking for NOSQL records*/;
                }
                else
                {
                    itemIsAvailable = DataServiceEngine.Instance
                          .ExistsByPrimaryKey(new ObjectKey(fk.ForeignType.FullName, new object[] { dso[fk.LocalProperty] }));
                }
            }
            catch
            {
                //really don't care.
            }

            return itemIsAvailable;
        }

        /// <summary>
        /// Determines if the queue item is a partition change to the current server. 
        /// </summary>
        /// <param name="changedArgs"></param>
        /// <returns></returns>
        private static bool IsPartitionChangeToHere(PropertyChangedEventArgs[] changedArgs)
        {
            // Only the first PartitionID change counts, matched case-insensitively. It is true
            // when the old value is an int this server no longer holds responsibility for. No such
            // change, or an empty array, gives false.
            return (from changedProperty in changedArgs
                    where changedProperty.Property.Equals(PartitionID, StringComparison.OrdinalIgnoreCase)
                    select changedProperty.OldValue is int && !ApplicationServerClient.Instance.ApplicationServer.HasPartitionResponsibility((int) changedProperty.OldValue)).FirstOrDefault();
        }

        /// <summary>
        /// Notify other related objects when responsibility for a partition is removed from the local server. 
        /// </summary>
        /// <param name="queueItem"></param>
        private static void NotifyRelatedObjectsOnPartitionChange(SynchronizationItem queueItem)
        {
            // Collects every foreign key, across all known classes, that points at the changed
            // object's type and belongs to a link table or an ISynchronizationLinkTable type.
            ClassInfoHolder classInfo = DataServiceEngine.Instance.GetClassInfo(TypeManager.Instance[queueItem.DSO.TypeFullName]);
            ForeignKey[] keysToNotify = (from keys in DataServiceEngine.Instance.ClassInfoMap.SelectMany(cIs => cIs.ProviderGrammar.ForeignKeys, (cIs, fks) => new { cIs, fks })
                                        where keys.fks.ForeignType == classInfo.ObjectType
                                        && (keys.cIs.IsLinkTable || keys.cIs.ObjectType.GetInterfaces().Contains(typeof(ISynchronizationLinkTable)))
                                        select keys.fks).ToArray();
            foreach (var key in keysToNotify)
            {
                // The key value is read from the changed object's ForeignProperty; a null value
                // means no related rows are looked up for that key.
                object objectID = queueItem.DSO[key.ForeignProperty];
                if (objectID != null)
                {
                    string filter = String.Format("{0} = ?", key.LocalProperty);
                    // Related rows are those whose LocalProperty equals that value.
                    var relObjects = ClientServerConnection.Instance.FindCollection(key.LocalType, filter, new[] { objectID }) as DataServiceCollection;
                    relObjects.LoadContainerOnEnumeration = false;

                    foreach (DataServiceObject domain in relObjects)
                    {
                        if (SyncOperationTraceSwitch.TraceVerbose)
                        {
                            Trace.WriteLine(String.Format("Partition change from Local - Global:  Found related items that need notifications.\nChanged Type: {0}\nRelated Type: {1}\nFKValue: {2}", queueItem.DSO.TypeFullName, domain.ClassType.FullName, domain.Property[key.LocalProperty] ));
                        }

                        // Each related object is announced locally as created, carrying the
                        // changed item's context and transaction ids.
                        var ds = ClientServerConnection.Instance.Notify(domain, new ObjectCreatedEventArgs(DataServiceEngine.Instance.FindTypeWithUDF(domain.TypeFullName), queueItem.DSO.ContextId, queueItem.TransactionId), true, NotificationType.Local);
                        SynchronizationServices.CheckServerResult(ds, "Attempt to notify locally failed", false);
                    }                    
                }
            }
        }

        /// <summary>
        /// Removes the scope currently synchronizing from the download list when down is true,
        /// otherwise from the upload list; when no scope is active, the getter supplies
        /// _scopenameNone as the name.
        /// </summary>
        private static void RemoveScopeFromList(bool down)
        {
            List<string> problemScopes = down ? DownloadScopesWithProblems : UpLoadScopesWithProblems;
            problemScopes.Remove(ScopeCurrentlySynching);
        }
        /// <summary>
        /// Adds the current scope to the chosen problem list, skipping it when it is already
        /// present.
        /// </summary>
        private static void AddScopeToList(bool down)
        {
            List<string> problemScopes = down ? DownloadScopesWithProblems : UpLoadScopesWithProblems;
            if (!problemScopes.Contains(ScopeCurrentlySynching))
            {
                problemScopes.Add(ScopeCurrentlySynching);
            }
        }
        /// <summary>
        /// Returns true only when the batch targets one side, this call is for the opposite
        /// direction, the scope was not skipped at startup, and it has no recorded problem in that
        /// direction. Example: NotifyMaster with down true and a scope free of download problems
        /// gives true.
        /// </summary>
        private static bool CanSkipOpposingDirection(bool down, string scopeName)
        {
            //For bypass we must ALWAYS do the sync process so things like linktables and scope logic gets done.
            if (RequestedDirection == NotificationDirections.Bypass ||
                RequestedDirection == NotificationDirections.Default)
            {
                return false;
            }
            else if (RequestedDirection == NotificationDirections.NotifyMaster && !down)
            {
                return false;
            }
            else if (RequestedDirection == NotificationDirections.NotifySatellite && down)
            {
                return false;
            }

            //Must make sure this is no longer true for bypass.
            if (ScopesSkippedAtStartup.Contains(scopeName))
            {
                return false;
            }

            // The down flag selects which problem list is checked, as in AddScopeToList and
            // RemoveScopeFromList.
            List<string> problemScopes = down ? DownloadScopesWithProblems : UpLoadScopesWithProblems;
            return !problemScopes.Contains(scopeName);
        }
        #endregion

        #region Current Status - Metric Support

        /// <summary>
        /// Takes a snapshot of the current and last scope timing; elapsed times are in seconds,
        /// measured in UTC.
        /// </summary>
        internal static LanneDex.CrossFire.Common.DataServiceLayer.CoreDSO GetSyncMetrics()
        {
            var metrics = new CoreDSO();
            metrics["CurrentScope"] = ScopeCurrentlySynching;
            if (_scopeCurrentlySyncing == null)
            {
                // Reports zero elapsed time when no scope is active, rather than time measured
                // from the last reset.
                metrics["CurrentScopeTime"] = 0.0;
            }
            else
            {
                metrics["CurrentScopeTime"] = (DateTime.UtcNow - ScopeCurrentlySynchingStartTime).TotalSeconds;
            }
            metrics["CurrentScopeWait"] = ScopeCurrentWait;
            metrics["LastScope"] = ScopeLastSynced;
            metrics["LastScopeElapsed"] = ScopeLastElapsed;
            metrics["LastScopeWait"] = ScopeLastWait;

            return metrics;
        }
        static private string ScopeLastSynced { get; set; }
        /// <summary>
        /// Reading the property returns _scopenameNone instead of null. Setting it always resets
        /// the start time, and setting it to null also moves the finished scope's figures into the
        /// Last properties.
        /// </summary>
        static private string ScopeCurrentlySynching
        {
            get
            {
                if (_scopeCurrentlySyncing != null) return _scopeCurrentlySyncing;
                return _scopenameNone;
            }

            set
            {
                //successful start to finish
                if (value == null)
                {
                    // The elapsed time is computed before the start time is reset below. Example:
                    // setting null 4.5 seconds after the scope began gives ScopeLastElapsed = 4.5.
                    ScopeLastElapsed = (DateTime.UtcNow - ScopeCurrentlySynchingStartTime).TotalSeconds;
                    ScopeLastSynced = _scopeCurrentlySyncing;
                    ScopeLastWait = ScopeCurrentWait;
                }
                _scopeCurrentlySyncing = value;
                ScopeCurrentlySynchingStartTime = DateTime.UtcNow;
            }
        }
        /// <summary>
        /// Receives ScopeCurrentWait as it stood when a scope finished, that is, when
        /// ScopeCurrentlySynching was set to null.
        /// </summary>
        static private double ScopeLastWait { get; set; }
        static private double ScopeCurrentWait { get; set; }
        static private double ScopeLastElapsed { get; set; }
        /// <summary>
        /// UTC start time, reset on every assignment to ScopeCurrentlySynching, including the
        /// assignment of null.
        /// </summary>
        static private DateTime ScopeCurrentlySynchingStartTime { get; set; }
        #endregion
        #endregion
    }
    #endregion
}
