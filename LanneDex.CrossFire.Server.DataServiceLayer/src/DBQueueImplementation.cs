/*
 * Keeps a named sync queue whose normal entries live in database tables reached through stored
 * procedures, plus an in-memory queue for high-priority entries that Peek and GetItems always read
 * before the database. Enqueue and EnqueueSharable choose where an entry goes. GetItems and Peek
 * read the front without removing it, and Remove then drops what was sent, so callers read first
 * and remove afterwards. Every database call goes through ExecuteStoredProcedure, which runs
 * RunStoredProcedure under a process-wide lock and then CheckServerResult to turn the outcome into
 * a bool. The queue's database ID and its item count are fetched lazily and cached in fields that
 * all these methods share.
 */
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    public class DBQueueImplementation
    {
        private static readonly TraceSwitch TraceSwitch
            = new TraceSwitch("DBQueueImplementation", "Database Queueing (for Sync) Trace switch");

        /// <summary>
        /// Shared by every instance: stored procedures normally run side by side under the read
        /// side, and one that deadlocked or timed out is re-run under the write side, so no other
        /// procedure from this class runs at the same time.
        /// </summary>
        private static readonly ReaderWriterLockSlim SPExecuteLock = new ReaderWriterLockSlim();

        /// <summary>
        /// Held in memory only, so its entries are not in the database; Peek and GetItems check it
        /// before the database.
        /// </summary>
        private readonly Queue<byte[]> _highPriorityQueue = new Queue<byte[]>();
        /// <summary>
        /// Full type names of objects routed to the in-memory queue. InitHighPriority fills it
        /// once, all instances share it, and it also serves as its own lock object.
        /// </summary>
        private static readonly List<string> HighPriorityTypes = new List<string>();

        /// <summary>
        /// GetItems caps a batch at maxBlocks times this many bytes of compressed messages.
        /// </summary>
        private const int BytesPerBlock = 1000;

        /// <summary>
        /// 0 means the database ID has not been fetched yet; see QueueID.
        /// </summary>
        private int _queueID;
        private readonly string _queueName;
        /// <summary>
        /// -1 means the count is unknown. Increments are skipped while it is unknown, so the first
        /// read of Count loads the real total from the database.
        /// </summary>
        private int _count = -1;
        /// <summary>
        /// CheckServerResult sets this on every call; EnqueueSharable reads it right after an
        /// insert to decide whether to retry with the full data.
        /// </summary>
        private bool _mostRecentlyCheckedResultWasInsertConflict;

        public DBQueueImplementation(string appServerName)
        {
            _queueName = appServerName;
        }

        public string Name => _queueName;

        /// <summary>
        /// Fetches the database ID through SPInitQueue on first use. If that call fails, the field
        /// stays 0 and the next access tries again.
        /// </summary>
        private int QueueID
        {
            get
            {
                if (_queueID != 0)
                {
                    return _queueID;
                }
                var storedProc = new SPInitQueue(_queueName);
                if (ExecuteStoredProcedure(storedProc))
                {
                    _queueID = (int)storedProc.DataReturn[0]["ObjectID"];
                }
                return _queueID;
            }
        }

        /// <summary>
        /// Loads the database count on the first read. The result is the larger of the in-memory
        /// queue size and the cached count, so 2 in-memory entries with a cached count of 5 report
        /// 5.
        /// </summary>
        public int Count
        {
            get
            {
                if (_count < 0)
                {
                    _count = CountFromDB;
                }

                return Math.Max(_highPriorityQueue.Count, _count);
            }
        }

        /// <summary>
        /// Returns -1 when the stored procedure fails, which leaves _count unknown so that Count
        /// asks again next time.
        /// </summary>
        private int CountFromDB
        {
            get
            {
                // _count is -1 if we have not previously queried the db for this count of queued sync items
                var storedProc = new SPGetDBQueueCount(QueueID)
                {
                    DBCountTimeout = SynchronizationServices.Timeout
                };
                if (ExecuteStoredProcedure(storedProc))
                {
                    return (int)storedProc.DataReturn[0]["Count"];
                }
                return -1;
            }
	    }

        /// <summary>
        /// Only the database entries are cleared here; the in-memory queue is left as is. The
        /// cached count and the queued-items counter are set to zero whether or not the stored
        /// procedure succeeded.
        /// </summary>
        public void Clear()
        {
            ExecuteStoredProcedure(new SPClearDBQueue(QueueID));
            _count = 0;
            SynchronizationPerformanceCounters.SyncQueueCounterHelper[_queueName].RawValue(SyncQueueCounters.NumberItemsQueued, 0);
        }

        // Adds data to a database queue.  If highpriority is true, then
        // it will go into a special, in-memory high priority queue instead
        // of to the relational db.
        public bool Enqueue(byte[] compressedData, bool highpriority)
        {
            // High-priority data stays in memory, always reports success and leaves the
            // queued-items counter alone, unlike a database insert.
            if (highpriority)
            {
                _highPriorityQueue.Enqueue(compressedData);
                if (_count >= 0)
                {
                    _count++;
                }
                return true;
            }
            var spInsertSyncItem = new SPEnqueueItem(QueueID, compressedData, true);
            // Insert conflicts are not suppressed here, so a failure is traced when error tracing
            // is on.
            if (ExecuteStoredProcedure(spInsertSyncItem, false))
            {
                SynchronizationPerformanceCounters.SyncQueueCounterHelper[_queueName].Increment(SyncQueueCounters.NumberItemsQueued);
                if (_count >= 0)
                {
                    _count++;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds the high-priority type list once per process; once built, the list is non-empty,
        /// and that is what makes later calls return early.
        /// </summary>
        private static void InitHighPriority()
        {
            lock (HighPriorityTypes)
            {
                if (HighPriorityTypes.Count != 0)
                {
                    return;
                }
                // Objects that are synced that are in these tables get a place in th high priority queue
                // Everything else goes to the standard queue
                string configuredSettings = SynchronizationServices.GetConfigValue("OrderSyncTables").ToUpperInvariant();
                var orderDbTable = new List<string> { "dbo.UdfFieldDef".ToUpperInvariant(), "Access.UdfFieldDef".ToUpperInvariant() };
                if (!string.IsNullOrEmpty(configuredSettings))
                {
                    orderDbTable.AddRange(configuredSettings.Split(','));
                }
                // Maps each registered class whose schema table is in the list to the full name of
                // its object type.
                var tmpArray =
                    (DataServiceEngine.Instance.ClassInfoMap
                    .Select(cih => new { cih = cih, tableName = cih.SchemaTableName.ToUpperInvariant() })
                    .Where(a => orderDbTable.Contains(a.tableName))
                    .Select(a => a.cih.ObjectType.FullName))
                    .ToArray();
                HighPriorityTypes.AddRange(tmpArray);
                // Adds an empty entry so the list is non-empty even when no table matched, which
                // keeps the early return above working.
                HighPriorityTypes.Add(string.Empty);
            }
        }

        /// <summary>
        /// Determines whether the specifed sync stub has high priority.
        /// </summary>
        /// <param name="stub">The syncstub.</param>
        /// <returns>
        /// True if any item in the stub is of a high priority type, false otherwise.
        /// </returns>
        internal bool IsHighPriority(SharedSyncItemsStub stub)
        {
            InitHighPriority();
            foreach (SynchronizationItem synchItem in stub.SyncItemStub.SyncItems)
            {
                // Each lookup takes the lock because the list is shared with InitHighPriority,
                // which may run on other threads.
                lock (HighPriorityTypes)
                {
                    if (HighPriorityTypes.Contains(synchItem.DSO.ObjectIdentifier.TypeFullName))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Inserts a stub that may be enqueued more than once. The first database insert records
        /// the returned DBQueueDataID on the stub, and later calls with that stub insert by ID
        /// instead of sending the compressed data again.
        /// </summary>
        internal bool EnqueueSharable(SharedSyncItemsStub sharedItem)
        {
            if (IsHighPriority(sharedItem))
            {
                _highPriorityQueue.Enqueue(sharedItem.SyncItemStub.GetCompressedStub());
                if (_count >= 0)
                {
                    _count++;
                }
                return true;
            }
            // The first attempt runs with conflict errors suppressed, so its failure is not
            // traced.
            var spInsertSyncItem = sharedItem.DBQueueDataID.HasValue ? new SPEnqueueItem(QueueID, sharedItem.DBQueueDataID.Value, true) : new SPEnqueueItem(QueueID, sharedItem.SyncItemStub.GetCompressedStub(), true);
            bool result = ExecuteStoredProcedure(spInsertSyncItem, true);
            // A foreign key conflict on that attempt triggers one retry that carries the full
            // compressed data; any other failure returns false.
            if (_mostRecentlyCheckedResultWasInsertConflict && !result)
            {
                spInsertSyncItem = new SPEnqueueItem(QueueID, sharedItem.SyncItemStub.GetCompressedStub(), true);
                result = ExecuteStoredProcedure(spInsertSyncItem, false);
            }
            if (!result)
            {
                return false;
            }
            // Stores the row ID from the insert's result so later EnqueueSharable calls with the
            // same stub can reuse it.
            sharedItem.DBQueueDataID = (int)spInsertSyncItem.DataReturn[0]["DBQueueDataID"];
            if (_count >= 0)
            {
                _count++;
            }
            SynchronizationPerformanceCounters.SyncQueueCounterHelper[_queueName].Increment(SyncQueueCounters.NumberItemsQueued);
            return true;
        }

        // HasHighPriorty - internal property returns True if there are
        // entries in the high priority queue waiting to be processed
        public bool HasHighPriorty => (_highPriorityQueue.Count > 0);

        // Peek - internal method.  Provides the top entry in the queue
        // without removing it from the queue.

        /// <summary>
        /// Peek - internal method.  Provides the top entry in the queue without removing it from the queue.
        /// </summary>
        /// <returns>An item to send to an application server to process.</returns>
        public SynchronizationItemsStub Peek()
        {
            SynchronizationItemsStub stub;

            // If there are elements in the high priority queue, return those first
            // to avoid making sync slow due to the database
            if (_highPriorityQueue.Count > 0)
            {
                // The in-memory entry is decoded but not removed, and its arrival time is set to
                // now because no stored time exists for it.
                stub = new SynchronizationItemsStubHP(SynchronizationItemsStub.GetUncompressedStub(_highPriorityQueue.Peek()))
                {
                    ArrivalTime = DateTime.UtcNow
                };
            }
            else
            {
                // Asks the database for a single row; null comes back if the call fails or returns
                // no data.
                var storedProc = new SPGetTopQueueItems(QueueID, 1);
                if (!ExecuteStoredProcedure(storedProc))
                {
                    return null;
                }
                if (storedProc.DataReturn == null)
                {
                    return null;
                }
                CoreDSO dso = storedProc.DataReturn[0];

                var message = (byte[])dso["Message"];
                stub = SynchronizationItemsStub.GetUncompressedStub(message);
                stub.ArrivalTime = (DateTime)dso["ArrivalTime"];
            }
            return stub;
        }

        /// <summary>
        /// Remove - internal method.  One or more rows are removed from
        /// the database queue.
        /// </summary>
        /// <param name="numRows">The number of rows to remove</param>
        public void Remove(int numRows, bool HPstub)
        {
            // Only a single-item removal flagged as high priority dequeues from memory. Every
            // other call deletes numRows database rows; for example, Remove(3, false) drops three
            // database rows even while memory entries wait.
            if ((numRows == 1) && (_highPriorityQueue.Count > 0) && (HPstub))
            {
                _highPriorityQueue.Dequeue();
            }
            else
            {
                ExecuteStoredProcedure(new SPRemoveQueueItems(QueueID, numRows));
            }
            // Decrements by numRows whichever queue was used, matching the increments made for
            // both queues on enqueue.
            _count -= numRows;
            SynchronizationPerformanceCounters.SyncQueueCounterHelper[_queueName].DecrementBy(SyncQueueCounters.NumberItemsQueued, numRows);
        }

        // GetItems - internal method.  Returns the top rows from the queue,
        // up to maxBlocks blocks of data.  If a high priority item is waiting,
        // only that item is returned, taken from the in-memory queue.
        public byte[][] GetItems(int maxBlocks, out bool isHighPriority)
        {
            var startTime = DateTime.Now;
            TimeSpan ts = default;
            var rowItems = new List<byte[]>();
            int totalBytes = 0;
            isHighPriority = false;
            try
            {
                // Only the master server may read items; any other server gets an exception.
                if (ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
                {
                    startTime = DateTime.Now;
                    if (_highPriorityQueue.Count > 0)
                    {
                        // A waiting in-memory item is returned alone and is not dequeued, so
                        // Remove(1, true) must follow to drop it.
                        rowItems.Add(_highPriorityQueue.Peek());
                        isHighPriority = true;
                    }
                    else
                    {
                        // Requests up to maxBlocks rows, which the loop below then trims by size.
                        var storedProcedure = new SPGetTopQueueItems(QueueID, maxBlocks);
                        if (!ExecuteStoredProcedure(storedProcedure))
                        {
                            return null;
                        }
                        ts = DateTime.Now - startTime;
                        startTime = DateTime.Now;
                        //Parse the return data and return it in proper format
                        if (storedProcedure.DataReturn == null)
                        {
                            return null;
                        }
                        int i = 0;
                        do
                        {
                            CoreDSO dso = storedProcedure.DataReturn[i];
                            var message = (byte[])dso["Message"];
                            // The first message is always taken, even if it alone passes the
                            // limit. After that, the batch stops once the total would exceed
                            // maxBlocks * 1000 bytes: with maxBlocks 3 and messages of 1200, 1500
                            // and 800 bytes, the first two (2700 bytes) are returned and the third
                            // is left queued.
                            if (totalBytes == 0 || message.Length + totalBytes <= maxBlocks * BytesPerBlock)
                            {
                                rowItems.Add(message);
                                totalBytes += message.Length;
                            }
                            else
                            {
                                return rowItems.ToArray();
                            }

                        }
                        while (++i < storedProcedure.DataReturn.Count);
                    }
                }
                else
                {
                    throw new Exception("SAS should not be calling GetItems!");
                }
            }
            finally
            {
                // Timing is traced on every exit, including the early null returns and the
                // exception; the fetch time stays 0 on the in-memory path.
                if (TraceSwitch.TraceInfo)
                    Trace.WriteLine(
                        $"GetItem: {rowItems.Count} top items, {totalBytes} bytes.  Get {ts.TotalMilliseconds}  process {(DateTime.Now - startTime).TotalMilliseconds}");
            }
            return rowItems.ToArray();
        }

        /// <summary>
        /// Returns the number of skipped headers reported by the stored procedure, or 0 if the call
        /// fails.
        /// </summary>
        internal int SkipDuplicateSyncScopes(DateTime syncStartTime, string primaryScopeName, int maxToSkip)
        {
            var spSkipDupes = new SPSkipDuplicateSyncScopes(QueueID, syncStartTime, primaryScopeName, maxToSkip);
            return !ExecuteStoredProcedure(spSkipDupes) ? 0 : (int)spSkipDupes.DataReturn[0]["SkippedHeaders"];
        }

        // Cleans up any queue items that may not have gotten deleted
        internal static void RemoveUnNeededData()
        {
            // Static and without a queue ID, so it calls RunStoredProcedure directly and ignores
            // the result.
            RunStoredProcedure(new SPDeleteDBQueueData());
        }

        /// <summary>
        /// Determines whether SPs with INSERT actions from the failsafe and SAS should be forcibly serialized.
        /// Even when the app server executes them serially, the SP could still attempt to run on the SQL Server instance
        /// in parallel, thanks to the failsafe.  We will serialize SP executions that need this functionality.
        /// </summary>
        /// <param name="sr">The server result returned by the SP.</param>
        /// <returns>True if the SP should be re-run exclusively, false otherwise.</returns>
        private static bool RetryStoredProcedure(ServerResult sr)
        {
            // With no result or no exception there is nothing to retry.
            if (sr?.Exception == null)
            {
                return false;
            }
            // Matches without regard to case by upper-casing the text of both the exception and
            // its inner exception.
            var errorText = sr.Exception.ToString().ToUpperInvariant() +
                            (sr.Exception.InnerException != null
                                ? sr.Exception.InnerException.ToString().ToUpperInvariant()
                                : "");
            return errorText.Contains("DEADLOCK") || errorText.Contains("TIMEOUT");
        }

        private static ServerResult RunStoredProcedure(CFStoredProcedure storedProcedure)
        {
            // Times the whole call, including any exclusive re-run.
            var stopWatch = new Stopwatch();
            stopWatch.Start();
            SPExecuteLock.EnterReadLock();
            ServerResult result;
            try
            {
                result = DataServiceEngine.Instance.ExecuteStoredProcedure(storedProcedure);
            }
            finally
            {
                SPExecuteLock.ExitReadLock();
            }

            // If the stored procedure deadlocked or timed out against another executing stored procedure,
            // re-run it exclusively.
            if (RetryStoredProcedure(result))
            {
                // The write lock waits for running stored procedures from this class to finish and
                // blocks new ones until the re-run ends. The second result replaces the first,
                // whatever it is.
                SPExecuteLock.EnterWriteLock();
                try
                {
                    if (TraceSwitch.TraceWarning)
                        Trace.WriteLine(
                            $"Sync re-running stored procedure {storedProcedure.StoredProcedureName} exclusively");
                    result = DataServiceEngine.Instance.ExecuteStoredProcedure(storedProcedure);
                }
                finally
                {
                    SPExecuteLock.ExitWriteLock();
                }
            }
            stopWatch.Stop();
            // Adds the elapsed ticks to the average counter for this procedure's name and to the
            // default instance that covers all procedures.
            var thisSpCounter = SynchronizationPerformanceCounters.SyncStoredProcedureCounterHelper[
                storedProcedure.StoredProcedureName];
#pragma warning disable HAA0601 // Value type to reference type conversion causing boxing allocation
            thisSpCounter.IncrementBy(SyncStoredProcedureCounters.AverageStoredProcedure, stopWatch.ElapsedTicks);
#pragma warning restore HAA0601 // Value type to reference type conversion causing boxing allocation
            thisSpCounter.IncrementBase(SyncStoredProcedureCounters.AverageStoredProcedure);
            thisSpCounter = SynchronizationPerformanceCounters.SyncStoredProcedureCounterHelper.DefaultInstance;
#pragma warning disable HAA0601 // Value type to reference type conversion causing boxing allocation
            thisSpCounter.IncrementBy(SyncStoredProcedureCounters.AverageStoredProcedure, stopWatch.ElapsedTicks);
#pragma warning restore HAA0601 // Value type to reference type conversion causing boxing allocation
            thisSpCounter.IncrementBase(SyncStoredProcedureCounters.AverageStoredProcedure);
            return result;
        }

        /// <summary>
        /// The suppress flag is also copied to the procedure's HandleExceptions, and when true it
        /// stops CheckServerResult from tracing the failure.
        /// </summary>
        private bool ExecuteStoredProcedure(CFStoredProcedure storedProcedure, bool suppressInsertConflictErrors = false)
        {
            storedProcedure.HandleExceptions = suppressInsertConflictErrors;
            ServerResult serverResult = RunStoredProcedure(storedProcedure);
            return CheckServerResult(storedProcedure, serverResult, suppressInsertConflictErrors);
        }

        /// <summary>
        /// Treats a null result, an exception or a fault as failure. Only an exception feeds the
        /// insert-conflict check, because the check runs only when the failure is an Exception.
        /// </summary>
        private bool CheckServerResult(CFStoredProcedure storedProcedure, ServerResult sr,
            bool suppressInsertConflictErrors)
        {
            bool success = true;
            object failMessage = null;
            // Cleared first so the flag always describes this call alone.
            _mostRecentlyCheckedResultWasInsertConflict = false;
            if (sr == null)
            {
                success = false;
            }
            else if (sr.Exception != null)
            {
                failMessage = sr.Exception;
                success = false;
            }
            else if (sr.Fault != null)
            {
                failMessage = sr.Fault;
                success = false;
            }
            if (success)
            {
                return true;
            }
            string exceptionMessage = "";
            if (failMessage is Exception exception)
            {
                exceptionMessage = "" + exception + (exception.InnerException != null ? exception.InnerException.ToString() : "");
            }
            // Detected by matching the SQL Server error text in the exception or its inner
            // exception.
            _mostRecentlyCheckedResultWasInsertConflict = exceptionMessage.Contains("The INSERT statement conflicted with the FOREIGN KEY constraint");
            // Details are traced only when error tracing is on and suppression is off; the result
            // is false either way.
            if (!TraceSwitch.TraceError || suppressInsertConflictErrors)
            {
                return false;
            }
            var sb = new StringBuilder("\n\nDBQueueImplementation.ExecuteStoredProcedure Error:");
            sb.AppendFormat("\nName: {0}\n", storedProcedure.StoredProcedureName);
            if (storedProcedure.StoredProcParameters != null)
            {
                foreach (DbParameter parameter in storedProcedure.StoredProcParameters)
                {
                    // Null and DBNull parameter values print as NULL.
                    sb.AppendFormat("Param: {0} - Value: {1}\n", parameter.ParameterName, (parameter.Value == null || parameter.Value.Equals(DBNull.Value)) ? "NULL" : parameter.Value.ToString());
                }
            }
            if (failMessage != null)
            {
                sb.AppendFormat("\nException: {0}", failMessage);
            }
            Trace.WriteLine(sb.ToString());
            return false;
        }
    }
}
