/*
 * Runs one background thread, shared through a lazily created singleton, that repeatedly walks the
 * active events of every registered EventViewerData. Registering the first viewer starts the
 * thread and removing the last one stops it, both under the viewer-list lock. On each pass,
 * deleted events untouched for three minutes are dropped from their viewer's cache, and events
 * whose cause-list count is not accurate get a count from the server. Between passes the thread
 * sleeps five seconds and then blocks until WakeUp is called.
 */
namespace LanneDex.CrossFire.Client.ClientComponents.EventViewer
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Threading;
    using LanneDex.CrossFire.Common.EventServer;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Shared;

    /// <summary>
    /// Cause list worker.
    /// Handles updates of cause list count for active events.
    /// </summary>
    internal class EventViewerWorker
    {
        private static EventViewerWorker _instance = null;       
        private Thread _workerThread = null;
        /// <summary>
        /// Stop waits this many milliseconds for the thread to end before aborting it.
        /// </summary>
        private static int DEF_SHUTDOWN_TIME = 3 * 1000; // 3 sec
        private static int DEF_IDLE_TIME = 5 * 1000;	// 5 sec
        /// <summary>
        /// Expressed in ticks: 3 × 600,000,000 = 1,800,000,000, so this is three minutes.
        /// </summary>
        private static long DEF_CACHE_TIME = TimeSpan.TicksPerMinute * 3; // 3 min

        /// <summary>
        /// List of registered viewers.
        /// </summary>
        private IList _registeredViewers = new List<EventViewerData>();

        /// <summary>
        /// Buffer of viewers.
        /// </summary>
        private ArrayList _viewers = new ArrayList(30);

        /// <summary>
        /// Event triggered when new events arrive.
        /// </summary>
        private ManualResetEvent _wakeupEvent = new ManualResetEvent(false);

        /// <summary>
        /// Gets the singleton instance of the Cause List Worker
        /// </summary>
        public static EventViewerWorker Instance
        {
            get
            {
                // Double-checked locking on the type object means only one instance is created,
                // even when several threads call this at the same time.
                if (_instance == null)
                {
                    lock (typeof(EventViewerWorker))
                    {
                        if (_instance == null)
                            _instance = new EventViewerWorker();
                    }
                }
                return _instance;
            }
        }

        public void WakeUp()
        {
            // The event is manual-reset, so it stays signalled until the worker resets it at the
            // start of its next pass. A wakeup that arrives during a pass is therefore not lost.
            _wakeupEvent.Set();
        }

        public void RegisterViewer(EventViewerData viewerData)
        {
            lock (_registeredViewers)
            {
                // Registering the same viewer twice has no effect.
                if (!_registeredViewers.Contains(viewerData))
                {
                    _registeredViewers.Add(viewerData);
                }

                // The thread is started on the first registration, or again after a Stop has
                // cleared it.
                if (_workerThread == null)
                {
                    Start();
                }
            }
        }

        public void UnregisterViewer(EventViewerData viewerData)
        {
            lock (_registeredViewers)
            {
                _registeredViewers.Remove(viewerData);

                // Removing the last viewer stops the thread. Removing an unknown viewer changes
                // nothing, but still stops the thread if the list is empty.
                if (_registeredViewers.Count <= 0)
                {
                    if (_workerThread != null)
                    {
                        Stop();
                    }
                }
            }
        }


        private IEnumerable GetRegisteredViewers()
        {
            lock (_registeredViewers)
            {
                // The viewers are copied into a reused buffer so the pass iterates without holding
                // the lock, and viewers can register or unregister meanwhile.
                _viewers.Clear();
                _viewers.AddRange(_registeredViewers);
            }

            return _viewers;
        }

        /// <summary>
        /// Starts worker thread.
        /// </summary>
        private void Start()
        {
            _workerThread = new Thread(WorkerThread);
            _workerThread.Name = GetType().Name;
            _workerThread.Start();            
        }

        private void Stop()
        {
            // Interrupt raises ThreadInterruptedException in the worker once it blocks, for
            // example in Sleep or WaitOne, and the worker then returns.
            _workerThread.Interrupt();

            // wait for the thread to shutdown and reset.
            if (!_workerThread.Join(DEF_SHUTDOWN_TIME))
            {
                _workerThread.Abort();
            }

            // Clearing the field lets the next RegisterViewer start a fresh thread.
            _workerThread = null;
        }

        private void WorkerThread()
        {
            // Holds, by ObjectID, the event instances whose count was queried during this pass, so
            // the same event held by other viewers can reuse that result.
            Dictionary<int, XFEventInfo> alreadyChecked = new Dictionary<int, XFEventInfo>();

            ArrayList eventInfoBuffer = new ArrayList(100);

            using (new ContextActivator<IRouterSwitchContext>(new DefaultRouterSwitchContext()))
            {
                try
                {
                    while (!IsInterrupted)
                    {
                        // The reset happens before the pass rather than after it, so wakeups that
                        // arrive while events are processed keep the event set.
                        _wakeupEvent.Reset();

                        try
                        {
                        foreach (EventViewerData viewerData in GetRegisteredViewers())
                        {
                            foreach (XFEventInfo eventInfo in viewerData.GetActiveEvents(eventInfoBuffer))
                            {
                                if (eventInfo.Deleted.Value ||
                                    !eventInfo.IsCauseListCountAccurate)
                                {
                                    bool removeFromCache = false;
                                    bool queryCauseListCount = false;

                                    long lastModifiedTick = 0;
                                    lock (eventInfo)
                                    {
                                        // This tick is captured before the server query so that a
                                        // modification made during the query can be detected
                                        // afterwards.
                                        lastModifiedTick = eventInfo.LastModifiedTick;

                                        // For example, an event last modified at tick T is removed
                                        // only once Now.Ticks exceeds T + 1,800,000,000.
                                        removeFromCache = eventInfo.Deleted.Value &&
                                                (eventInfo.LastModifiedTick + DEF_CACHE_TIME < DateTime.Now.Ticks);
                                        queryCauseListCount = !eventInfo.IsCauseListCountAccurate;

                                        if (queryCauseListCount)
                                        {
                                            XFEventInfo alreadyCheckedEventInfo = null;
                                            if (alreadyChecked.TryGetValue(eventInfo.ObjectID, out alreadyCheckedEventInfo))
                                            {
                                                // If this instance is older than the one already
                                                // queried in this pass, that count is copied and
                                                // marked accurate, and no server call is made.
                                                if (eventInfo.LastModifiedTick < alreadyCheckedEventInfo.LastModifiedTick)
                                                {
                                                    eventInfo.SetCauseListCount(alreadyCheckedEventInfo.ActiveCauses.Value, true);
                                                    queryCauseListCount = false;
                                                }
                                            }
                                        }
                                    }

                                    // Event is deleted / inactive for long time. Remove it from cache.
                                    if (removeFromCache)
                                    {
                                        // RemoveFromCache checks again, under both locks, that the
                                        // event is deleted and unmodified, so it may leave the
                                        // event in place.
                                        viewerData.RemoveFromCache(eventInfo);
                                    }
                                    else if (queryCauseListCount)
                                    {
                                        // Retrieve cause list count from server.
                                        CauseListCountItem causeListCount = viewerData.GetCauseListCount(eventInfo);
                                        // The server call runs outside the event lock. Its result
                                        // is applied only if LastModifiedTick has not changed
                                        // since it was captured; otherwise it is discarded.
                                        lock (eventInfo)
                                        {
                                            if (lastModifiedTick == eventInfo.LastModifiedTick)
                                            {
                                                eventInfo.SetCauseListCount(causeListCount);
                                            }
                                        }                                        
                                        // The event is recorded even when its result was
                                        // discarded, so other viewers' older copies can still take
                                        // its count.
                                        alreadyChecked[eventInfo.ObjectID] = eventInfo;
                                    }
                                }

                                if (IsInterrupted)
                                    break;
                            }

                            if (IsInterrupted)
                                break;
                        }
                        }
                        catch (ThreadInterruptedException)
                        {
                            // An interruption is rethrown so that the outer handler ends the
                            // thread. Other exceptions are traced, and the loop continues.
                            throw;
                        }
                        catch (Exception e)
                        {
                            if (Trace9000.Switch.TraceError)
                            {
                                Trace.WriteLine("Event Viewer exception: " + e.Message);
                            }
                        }

                        // The reuse map is valid only within a single pass.
                        alreadyChecked.Clear();

                        // Each pass is therefore separated by at least five seconds, and a new
                        // pass also needs a WakeUp.
                        if (!IsInterrupted)
                        {
                            // Thread sleep function.
                            Thread.Sleep(DEF_IDLE_TIME);

                            // thread will idle here until WakeUp called on App server dispatching - cleared onEnter
                            _wakeupEvent.WaitOne();
                        }
                    }
                }
                // returns if the thread gets interruped in the sleep
                catch (ThreadInterruptedException)
                {
                    // An interruption ends the thread quietly.
                    return;
                }
                catch (Exception e)
                {
                    // Any other exception that escapes the loop is traced, and the thread then
                    // ends.
                    if (Trace9000.Switch.TraceError)
                    {
                        Trace.WriteLine("Event Viewer exception: " + e.Message);
                    }
                }
            }
        }

        private bool IsInterrupted
        {
            get
            {
                // True only when the current thread's state equals exactly StopRequested.
                return (Thread.CurrentThread.ThreadState == System.Threading.ThreadState.StopRequested);
            }
        }
    }
}
