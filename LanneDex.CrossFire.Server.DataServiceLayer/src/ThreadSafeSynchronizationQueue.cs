/*
 * Wraps one database-backed sync queue so that several threads can share it. Each public operation
 * creates a lock helper, takes the read or write side of the queue's ReaderWriterLockSlim, calls
 * the matching DBQueueImplementation method and releases the lock when the using block disposes
 * the helper. Count, Peek, HasHighPriority and GetItems share the read side, while Enqueue,
 * EnqueueSharable, Remove, SkipDuplicateSyncScopes and Clear take the write side. Two status flags
 * sit apart under a plain monitor lock, and each operation that completes clears HasException.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    sealed class ThreadSafeSynchronizationQueue
    {
        /// <summary>
        /// Guards only the two status flags, not the queue itself.
        /// </summary>
        private readonly object _fastLock = new Object();

        private bool _queueReachedMaximumSize;
        private bool _appServerMetadataCanBeCleaned;

        private ReaderWriterLockSlim QueueLock { get; set; }

        private readonly DBQueueImplementation _itemQueue;

        /// <summary>
        /// Returns a new helper on each access, so each operation keeps its own record of which
        /// lock it took.
        /// </summary>
        public ThreadSafeQueueLockHelper LockHelper => new ThreadSafeQueueLockHelper(this);

        public ThreadSafeSynchronizationQueue(string name)
        {
            QueueLock = new ReaderWriterLockSlim();
            _itemQueue = new DBQueueImplementation(name);
            HasException = false;

            // A non-master server starts with its database queue emptied.
            if (!ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
            {
                _itemQueue.Clear();
            }
        }

        /// <summary>
        /// Goes through Count, so it takes a read lock and may query the database on first use.
        /// </summary>
        public bool HasItems => (Count != 0);

        public int Count
        {
            get
            {
                using (ThreadSafeQueueLockHelper lockHelper = LockHelper)
                {
                    lockHelper.LockForRead();
                    int value = _itemQueue.Count;
                    HasException = false;
                    return value;
                }
            }
        }

        public bool Enqueue(SynchronizationItemsStub stub, byte[] compressedData, bool highpriority)
        {
            // Uses the given compressed data if there is any, otherwise compresses the stub. With
            // neither, it throws before any lock is taken.
            if (compressedData == null && stub != null)
            {
                compressedData = stub.GetCompressedStub();
            }
            if (compressedData == null)
            {
                throw new Exception("No Data to Enqueue");
            }
            using (ThreadSafeQueueLockHelper lockHelper = LockHelper)
            {
                lockHelper.LockForWrite();
                bool retVal = _itemQueue.Enqueue(compressedData, highpriority);
                HasException = false;
                return retVal;
            }
        }

        /// <summary>
        /// Returns items without removing them; callers drop sent items afterwards with Remove,
        /// which takes the write lock.
        /// </summary>
        public byte[][] GetItems(int maxBlocks, out bool highPriorty)
        {
            using (ThreadSafeQueueLockHelper lockHelper = LockHelper)
            {
                lockHelper.LockForRead();
                byte[][] retVal = _itemQueue.GetItems(maxBlocks, out highPriorty);
                HasException = false;
                return retVal;
            }
        }

        public void Remove(int num, bool HPstub)
        {
            using (ThreadSafeQueueLockHelper lockHelper = LockHelper)
            {
                lockHelper.LockForWrite();
                _itemQueue.Remove(num, HPstub);
                HasException = false;
            }
        }

        public int SkipDuplicateSyncScopes(DateTime start, string scopeName, int maxSkip)
        {
            using (ThreadSafeQueueLockHelper lockHelper = LockHelper)
            {
                lockHelper.LockForWrite();
                var skipped = _itemQueue.SkipDuplicateSyncScopes(start, scopeName, maxSkip);
                HasException = false;
                return skipped;
            }
        }

        public SynchronizationItemsStub Peek()
        {
            using (ThreadSafeQueueLockHelper lockHelper = LockHelper)
            {
                lockHelper.LockForRead();
                SynchronizationItemsStub retVal = _itemQueue.Peek();
                HasException = false;
                return retVal;
            }
        }

        public bool HasHighPriority
        {
            get
            {
                using (ThreadSafeQueueLockHelper lockHelper = LockHelper)
                {
                    lockHelper.LockForRead();
                    bool hp = _itemQueue.HasHighPriorty;
                    HasException = false;
                    return hp;
                }
            }
        }

        public bool EnqueueSharable(SharedSyncItemsStub stub)
        {
            using (ThreadSafeQueueLockHelper lockHelper = LockHelper)
            {
                lockHelper.LockForWrite();
                bool retVal = _itemQueue.EnqueueSharable(stub);
                HasException = false;
                return retVal;
            }
        }

        public void Clear()
        {
            using (ThreadSafeQueueLockHelper lockHelper = LockHelper)
            {
                lockHelper.LockForWrite();
                _itemQueue.Clear();
                HasException = false;
            }
        }

        public string Name => _itemQueue.Name;

        public bool QueueReachedMaximumSize
        {
            get
            {
                lock (_fastLock)
                    return _queueReachedMaximumSize;
            }
            // Setting this to true also sets AppServerMetadataCanBeCleaned to false in the same
            // locked step, so no reader sees both flags true from this setter.
            set
            {
                lock (_fastLock)
                {
                    _queueReachedMaximumSize = value;
                    if (_queueReachedMaximumSize)
                        _appServerMetadataCanBeCleaned = false;
                }
            }
        }

        public bool AppServerMetadataCanBeCleaned
        {
            get
            {
                lock (_fastLock)
                    return _appServerMetadataCanBeCleaned;
            }
            set
            {
                lock (_fastLock)
                    _appServerMetadataCanBeCleaned = value;
            }
        }

        /// <summary>
        /// Reset to false after each operation that completes. An exception skips the reset and
        /// leaves the earlier value in place.
        /// </summary>
        internal bool HasException { get; set; }

        /// <summary>
        /// Records which lock side it took so Dispose releases exactly that side; a helper that
        /// took no lock releases nothing.
        /// </summary>
        internal class ThreadSafeQueueLockHelper : IDisposable
        {
            private LockType _lockType = LockType.Undefined;
            private readonly ThreadSafeSynchronizationQueue _lock;

            private enum LockType
            {
                Undefined,
                ReadLock,
                WriteLock
            }

            private string QueueName { get; set; }

            internal ThreadSafeQueueLockHelper(ThreadSafeSynchronizationQueue theLock)
            {
                _lock = theLock;
                QueueName = theLock.Name;
            }

            internal void LockForRead()
            {
                // The Is*Held checks apply to the calling thread. If it already holds any mode of
                // the lock, nothing is taken and _lockType stays Undefined, which leaves the
                // release to the outer holder.
                if (_lock.QueueLock.IsReadLockHeld || _lock.QueueLock.IsWriteLockHeld || _lock.QueueLock.IsUpgradeableReadLockHeld)
                {
                    return;
                }
                Stopwatch sw = Stopwatch.StartNew();
                const int timeOut = 500;
                LanneDex.CrossFire.Common.PerformanceCounterHelper.CounterHelper<SyncQueueCounters> counterHelper;
                // Tries 20 times for 500 ms each, so a reader waits about 10 seconds before the
                // TimeoutException below.
                for (int attempts = 0; attempts < 20; attempts++) // up to 20 attempts of 500 ms each
                {
                    if (_lock.QueueLock.TryEnterReadLock(timeOut))
                    {
                        _lockType = LockType.ReadLock;
                        if (SynchronizationQueueSupport.TraceSwitch.TraceVerbose)
                        {
                            Trace.WriteLine("ThreadSafeQueueLockHelper has acquired a read lock");
                        }
                        sw.Stop();
                        // The wait time goes to both this queue's counter instance and the default
                        // instance.
                        counterHelper = SynchronizationPerformanceCounters.SyncQueueCounterHelper[QueueName];
                        counterHelper.IncrementBy(SyncQueueCounters.AvgTimeWaitingReadLock, sw.ElapsedTicks);
                        counterHelper.IncrementBase(SyncQueueCounters.AvgTimeWaitingReadLock);
                        counterHelper = SynchronizationPerformanceCounters.SyncQueueCounterHelper.DefaultInstance;
                        counterHelper.IncrementBy(SyncQueueCounters.AvgTimeWaitingReadLock, sw.ElapsedTicks);
                        counterHelper.IncrementBase(SyncQueueCounters.AvgTimeWaitingReadLock);
                        return;
                    }
                }
                // On failure, the total wait is recorded in the separate fail-time counters
                // instead.
                sw.Stop();
                counterHelper = SynchronizationPerformanceCounters.SyncQueueCounterHelper[QueueName];
                counterHelper.IncrementBy(SyncQueueCounters.AvgReadLockFailTime, sw.ElapsedTicks);
                counterHelper.IncrementBase(SyncQueueCounters.AvgReadLockFailTime);
                counterHelper = SynchronizationPerformanceCounters.SyncQueueCounterHelper.DefaultInstance;
                counterHelper.IncrementBy(SyncQueueCounters.AvgReadLockFailTime, sw.ElapsedTicks);
                counterHelper.IncrementBase(SyncQueueCounters.AvgReadLockFailTime);
                // The failure is traced only when error tracing is on, but the TimeoutException is
                // thrown either way, so the caller never reads the queue without a lock.
                if (SynchronizationQueueSupport.TraceSwitch.TraceError)
                {
                    Trace.WriteLine("ThreadSafeQueueLockHelper failed to acquire a read lock!");
                }
                throw new TimeoutException("Unable to get a read lock in ThreadSafeQueueLockHelper.LockForRead");
            }

            internal void LockForWrite()
            {
                // Skips only when this thread already holds the write lock. Unlike LockForRead, it
                // waits with no time limit.
                if (_lock.QueueLock.IsWriteLockHeld)
                {
                    return;
                }
                Stopwatch sw = Stopwatch.StartNew();
                // The calling thread must not hold a read lock here, because ReaderWriterLockSlim
                // by default does not let a reader enter write mode.
                _lock.QueueLock.EnterWriteLock();
                sw.Stop();
                var counterHelper = SynchronizationPerformanceCounters.SyncQueueCounterHelper[QueueName];
                counterHelper.IncrementBy(SyncQueueCounters.AvgTimeWaitingWriteLock, sw.ElapsedTicks);
                counterHelper.IncrementBase(SyncQueueCounters.AvgTimeWaitingWriteLock);
                counterHelper = SynchronizationPerformanceCounters.SyncQueueCounterHelper.DefaultInstance;
                counterHelper.IncrementBy(SyncQueueCounters.AvgTimeWaitingWriteLock, sw.ElapsedTicks);
                counterHelper.IncrementBase(SyncQueueCounters.AvgTimeWaitingWriteLock);
                // Set only after the wait succeeds, so Dispose releases the write lock that was
                // actually taken.
                _lockType = LockType.WriteLock;
                if (SynchronizationQueueSupport.TraceSwitch.TraceVerbose)
                    Trace.WriteLine("ThreadSafeQueueLockHelper has acquired a write lock");
            }

            public void Dispose()
            {
                switch (_lockType)
                {
                    case LockType.ReadLock:
                        _lock.QueueLock.ExitReadLock();
                        if (SynchronizationQueueSupport.TraceSwitch.TraceVerbose)
                            Trace.WriteLine("ThreadSafeQueueLockHelper has released a read lock");
                        break;
                    case LockType.WriteLock:
                        _lock.QueueLock.ExitWriteLock();
                        if (SynchronizationQueueSupport.TraceSwitch.TraceVerbose)
                            Trace.WriteLine("ThreadSafeQueueLockHelper has released a write lock");
                        break;
                }
                // Reset so that a repeated Dispose does not release the lock twice.
                _lockType = LockType.Undefined;
                GC.SuppressFinalize(this);
            }
        }
    }
}
