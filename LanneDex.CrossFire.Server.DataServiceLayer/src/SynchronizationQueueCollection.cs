/*
 * Maps each partner server's URI to its outbound sync queue. The map is a static dictionary shared
 * by every instance and guarded by one ReaderWriterLockSlim. Each member tries its lock up to 20
 * times with a 500 ms timeout, about 10 seconds in all, then traces and throws TimeoutException.
 * The indexer creates a queue the first time a URI is asked for, and SwapUri moves an existing
 * queue to a new key. The enumerator hands out a snapshot, so callers can walk it without holding
 * the lock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using TORLEVO.Enterprise.Common.Services;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    /// <summary>
    /// This class facilitates access across threads to the collecion of queues of synchronization items that are waiting to 
    /// be sent to other application servers. 
    /// </summary>
    internal sealed class SynchronizationQueueCollection : IEnumerable
    {
        /// <summary>
        /// Static, so all instances read and change the same map under the same lock.
        /// </summary>
        private static readonly Dictionary<ComparableUri, ThreadSafeSynchronizationQueue> QueuedSynchronizationItems = new Dictionary<ComparableUri, ThreadSafeSynchronizationQueue>();
        private static readonly ReaderWriterLockSlim QueuedSynchronizationItemsLock = new ReaderWriterLockSlim();

        /// <summary>
        /// This method swaps the key for the queue stored under the old uri.
        /// </summary>
        /// <param name="oldUri"></param>
        /// <param name="newUri"></param>
        public void SwapUri(ComparableUri oldUri, ComparableUri newUri)
        {
            // Twenty tries at 500 ms each bound the wait to about 10 seconds before
            // TimeoutException.
            for (int retry = 0; retry < 20; retry++)
            {
                // An upgradeable read lets the check and the write happen without releasing the
                // lock in between. Only one thread can hold it at a time, so two swaps cannot
                // interleave.
                if (QueuedSynchronizationItemsLock.TryEnterUpgradeableReadLock(500))
                {
                    try
                    {
                        // For example, a queue under A with no entry under B moves to B. When
                        // newUri equals oldUri the queue is removed and re-added under the same
                        // key.
                        if (!QueuedSynchronizationItems.ContainsKey(oldUri) || (!newUri.Equals(oldUri) && QueuedSynchronizationItems.ContainsKey(newUri)))
                            // If the old key is not present, or the new key already has a queue of
                            // its own, then there is nothing to migrate
                            return;

                        //Get the write lock to remove the old entry and add the new
                        QueuedSynchronizationItemsLock.EnterWriteLock();
                        try
                        {
                            // The same queue object is moved, so any items already in it go with
                            // it to the new key.
                            ThreadSafeSynchronizationQueue queue = QueuedSynchronizationItems[oldUri];
                            QueuedSynchronizationItems.Remove(oldUri);
                            // newUri was checked above to not be another key, so Add does not throw here.
                            QueuedSynchronizationItems.Add(newUri, queue);
                        }
                        finally
                        {
                            QueuedSynchronizationItemsLock.ExitWriteLock();
                        }
                    }
                    finally
                    {
                        QueuedSynchronizationItemsLock.ExitUpgradeableReadLock();
                    }
                    // Leaves after one successful pass, so the timeout below is reached only when
                    // every lock attempt timed out.
                    return;
                }
            }

            if (SynchronizationQueueSupport.TraceSwitch.TraceError) Trace.WriteLine("Unable to get upgradable read lock in SynchronizationQueueCollection.SwapUri!");
            throw new TimeoutException("in SynchronizationQueueCollection.SwapUri");
        }

        public int Count
        {
            get
            {
                for (int retry = 0; retry < 20; retry++)
                {
                    if (QueuedSynchronizationItemsLock.TryEnterReadLock(500))
                    {
                        try
                        {
                            // The finally block releases the read lock before the count reaches
                            // the caller.
                            return QueuedSynchronizationItems.Count;
                        }
                        finally
                        {
                            QueuedSynchronizationItemsLock.ExitReadLock();
                        }
                    }
                }

                if (SynchronizationQueueSupport.TraceSwitch.TraceError) Trace.WriteLine("Unable to get read lock in SynchronizationQueueCollection.Count!");
                throw new TimeoutException("in SynchronizationQueueCollection.Count");
            }
        }

        public ThreadSafeSynchronizationQueue this[ComparableUri uri]
        {
            get
            {
                string appServerName;

                // A null URI throws before any lock is taken.
                if (uri == null)
                {
                    if (SynchronizationQueueSupport.TraceSwitch.TraceError) Trace.WriteLine("SynchronizationSynchronizationQueue.this called with a null uri!");
                    throw new InvalidOperationException("SynchronizationSynchronizationQueue.this called with a null uri!");
                }

                // Attempt to retrieve a queue 
                for (int retry = 0; retry < 20; retry++)
                {
                    if (QueuedSynchronizationItemsLock.TryEnterReadLock(500))
                    {
                        try
                        {
                            // Fast path: an existing queue is returned while only the read lock is
                            // held.
                            if (QueuedSynchronizationItems.ContainsKey(uri))
                                return QueuedSynchronizationItems[uri];
                        }
                        catch (Exception ex)
                        {
                            if (SynchronizationQueueSupport.TraceSwitch.TraceError) {
                                Trace.WriteLine(string.Format("SynchronizationQueueCollection.this - Exception from dictionary.ContainsKey or dictionary[uri]: {0}", ex));
                            }
                            throw;
                        }
                        finally
                        {
                            QueuedSynchronizationItemsLock.ExitReadLock();
                        }

                        try
                        {
                            // The server lookup runs with no lock held, after the read lock is
                            // released and before the write lock is taken. A null result throws.
                            CoreApplicationServer appserver = ApplicationServerClient.Instance.GetApplicationServer(uri);
                            if (appserver == null)
                            {
                                throw new ApplicationException("SynchronizationQueueCollection.this - GetApplicationServer(uri) returned null");
                            }
                            appServerName = appserver.MachineName;
                        }
                        catch (Exception ex)
                        {   //Catch all to mirror previous behavior
                            if (SynchronizationQueueSupport.TraceSwitch.TraceError) Trace.WriteLine(string.Format("SynchronizationQueueCollection.this - Exception getting appServerName or partnerConnected: {0}", ex));
                            throw;
                        }


                        //Got the queue data now lets get the write lock
                        QueuedSynchronizationItemsLock.EnterWriteLock();
                        try
                        {
                            // Rechecked because another thread may have added a queue while no
                            // lock was held. In that case its queue is returned and appServerName
                            // is not used.
                            if (!QueuedSynchronizationItems.ContainsKey(uri))
                                QueuedSynchronizationItems.Add(uri, new ThreadSafeSynchronizationQueue(appServerName));
                            return QueuedSynchronizationItems[uri];
                        }
                        finally
                        {
                            // EnterWriteLock above waits without a timeout. This finally releases
                            // it on both the return and any exception.
                            QueuedSynchronizationItemsLock.ExitWriteLock();
                        }


                    }
                }

                // Reached only when all 20 read-lock attempts timed out.
                if (SynchronizationQueueSupport.TraceSwitch.TraceError) Trace.WriteLine("Unable to get upgradable read lock in SynchronizationQueueCollection.this[Uri]!");
                throw new TimeoutException("in SynchronizationQueueCollection.this[Uri]");
            }
        }

        public bool ContainsQueue(ComparableUri uri)
        {
            for (int retry = 0; retry < 20; retry++)
            {
                if (QueuedSynchronizationItemsLock.TryEnterReadLock(500))
                {
                    try
                    {
                        // Only the key is checked. Unlike the indexer, this never creates a queue.
                        return QueuedSynchronizationItems.ContainsKey(uri);
                    }
                    finally
                    {
                        QueuedSynchronizationItemsLock.ExitReadLock();
                    }
                }
            }

            if (SynchronizationQueueSupport.TraceSwitch.TraceError) Trace.WriteLine("Could not get a read lock in SynchronizationQueueCollection.ContainsQueue!");
            throw new TimeoutException("in SynchronizationQueueCollection.ContainsQueue");
        }

        public IEnumerator GetEnumerator()
        {
            // The enumerator walks a copy taken under the read lock; entries are KeyValuePair
            // values.
            for (int retry = 0; retry < 20; retry++)
            {
                if (QueuedSynchronizationItemsLock.TryEnterReadLock(500))
                {
                    try
                    {
                        // The list holds the same queue objects as the map. Keys added, removed or
                        // swapped after this call are not seen, but items put into a listed queue
                        // are.
                        return new List<KeyValuePair<ComparableUri, ThreadSafeSynchronizationQueue>>(QueuedSynchronizationItems).GetEnumerator();
                    }
                    finally
                    {
                        QueuedSynchronizationItemsLock.ExitReadLock();
                    }
                }
            }

            if (SynchronizationQueueSupport.TraceSwitch.TraceError) Trace.WriteLine("Could not get a read lock in SynchronizationQueueCollection.GetEnumerator!");
            throw new TimeoutException("in SynchronizationQueueCollection.GetEnumerator");
        }
    }
}
