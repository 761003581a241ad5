/*
 * Bridges .NET event subscriptions to a COM connection point on a wrapped container. Each add_
 * method finds the connection point for one fixed outgoing interface if it is not yet known,
 * advises a new _IVelnerioVideoCtrlEvents_SinkHelper that carries only the handler it was given,
 * and records that helper with its cookie. Each remove_ method scans the recorded helpers for the
 * first one whose field for its event equals the handler, unadvises it and drops it. Removing the
 * last helper of any kind releases the connection point and returns the provider to its
 * uninitialised state. All of these methods and Dispose serialize on the provider's own monitor,
 * and the constructor must have stored the container before the first add runs.
 */
namespace IxnoDor
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;
    using System.Threading;

    internal sealed partial class _IVelnerioVideoCtrlEvents_EventProvider : _IVelnerioVideoCtrlEvents_Event, IDisposable
    {
        /// <summary>
        /// Set only by the constructor and never cleared. Init queries it again each time the
        /// connection point has been released and has to be found anew.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per successful Advise, in subscription order, with helpers for
        /// every event kind mixed in one list. It is null before the first add, after the last
        /// helper is removed and after Dispose, and the remove methods treat null as nothing to
        /// remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means uninitialised. Every add method tests it to decide whether to call Init, and
        /// the code sets and clears it together with the helper list.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called only from an add method, under the monitor, when m_ConnectionPoint is null. It
        /// asks the container for the connection point whose interface ID is built below, then
        /// starts an empty helper list so the calling add can append to it straight away.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connectionPoint;
            // The Guid(byte[]) constructor requires exactly 16 bytes and reads the first three
            // groups little-endian, so this byte order is not the GUID's textual order; the value
            // must name an outgoing interface the container exposes.
            Guid eventGuid = new Guid(new byte[] { 
                0xc0, 0x16, 0xc2, 0xb6, 0x63, 0x76, 0xd4, 0x11, 0xbf, 0x39, 0, 1, 2, 0x73, 0xb8, 0x1d
             });
            // The ComTypes declaration returns void, so a failed lookup surfaces as an exception.
            // m_ConnectionPoint then stays null, no list is created, and the caller's finally
            // block still releases the monitor.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref eventGuid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            // Replaces any list reference held before. Created only after the lookup has returned,
            // so an exception from FindConnectionPoint leaves the list untouched.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Subscribes one handler. The monitor is held across the lazy Init, the Advise and the
        /// list append, so concurrent adds and removes see these steps as one. Each call makes its
        /// own helper and its own advise, so adding the same handler twice gives two helpers with
        /// two cookies.
        /// </summary>
        public void add_OnPaneSelect(_IVelnerioVideoCtrlEvents_OnPaneSelectEventHandler value)
        {
            // Locks on the provider instance itself, the same monitor Dispose takes with
            // lock(this), so subscription changes and disposal never interleave.
            Monitor.Enter(this);
            try
            {
                // True on first use and again after the last handler of any event was removed, so
                // subscribing can start over after a full teardown.
                if (null == this.m_ConnectionPoint)
                {
                    this.Init();
                }
                // Only m_OnPaneSelectDelegate is assigned on this helper here. The remove methods
                // skip any helper whose field for their own event is null.
                _IVelnerioVideoCtrlEvents_SinkHelper sinkHelper = new _IVelnerioVideoCtrlEvents_SinkHelper();
                int index = 0;
                // Advise hands the helper to the event source and returns the cookie for this
                // subscription. If it throws, the helper is never appended, so the list holds
                // nothing that would need unadvising.
                this.m_ConnectionPoint.Advise(sinkHelper, out index);
                // The cookie is the only thing Unadvise accepts. It is kept on the helper because
                // removal finds helpers by delegate, not by cookie.
                sinkHelper.m_dwCookie = index;
                sinkHelper.m_OnPaneSelectDelegate = value;
                // Appended only after Advise has returned, so every listed helper carries a cookie
                // from a completed Advise call.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                // Runs even when Init or Advise throws, so the monitor is released on every path.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one subscription: the first helper, in list order, whose OnPaneSelect delegate
        /// equals value. Delegate.Equals compares target and method, so a separately created
        /// delegate over the same method and target still matches. If nothing matches, or nothing
        /// was ever added, the call changes nothing.
        /// </summary>
        public void remove_OnPaneSelect(_IVelnerioVideoCtrlEvents_OnPaneSelectEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                // Null before any add, after the last helper was removed and after Dispose;
                // removal is then a no-op.
                if (null != this.m_aEventSinkHelpers)
                {
                    // Captured once before the loop. The loop always breaks right after a
                    // RemoveAt, so neither the index nor this bound is used against the shrunken
                    // list.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    // A do/while runs its body before testing, so this guard keeps an empty list
                    // from being read at position 0.
                    if (0 < count)
                    {
                        do
                        {
                            // Only the add methods append to this list, and each appends a sink
                            // helper, so the cast holds for every entry.
                            _IVelnerioVideoCtrlEvents_SinkHelper sinkHelper = (_IVelnerioVideoCtrlEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            // A null value never matches, because the first test requires a
                            // non-null field and Equals on a delegate returns false for null.
                            if ((null != sinkHelper.m_OnPaneSelectDelegate) && (true == sinkHelper.m_OnPaneSelectDelegate.Equals(value)))
                            {
                                // The helper reference is already held, so its cookie can still be
                                // read for Unadvise after the entry leaves the list.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // Ends this helper's COM subscription with the cookie that Advise
                                // returned for it.
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // count is the size before removal and includes helpers of every
                                // event. With count 2, one helper remains, so the connection point
                                // stays for it; with count 1 the list is now empty and the code
                                // below tears down.
                                if (1 < count)
                                {
                                    break;
                                }
                                // Reached only when the removed helper was the only entry of any
                                // kind. It releases this wrapper's reference to the connection
                                // point.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                // Nulling both fields makes the next add call Init again and makes
                                // later removes return at once.
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            // Reached only when the current helper did not match.
                            ++index;
                        } while (index < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_OnPaneSelect, but the handler goes into m_OnCameraDropDelegate. The
        /// helper shares the single connection point and list with handlers of every other event.
        /// </summary>
        public void add_OnCameraDrop(_IVelnerioVideoCtrlEvents_OnCameraDropEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                // Init runs here only if no handler of any event is currently subscribed.
                if (null == this.m_ConnectionPoint)
                {
                    this.Init();
                }
                _IVelnerioVideoCtrlEvents_SinkHelper sinkHelper = new _IVelnerioVideoCtrlEvents_SinkHelper();
                int index = 0;
                // The cookie comes back through the out parameter; the initial 0 is overwritten
                // when Advise returns normally.
                this.m_ConnectionPoint.Advise(sinkHelper, out index);
                sinkHelper.m_dwCookie = index;
                sinkHelper.m_OnCameraDropDelegate = value;
                // List position has no meaning beyond search order: the remove methods return the
                // first equal handler they find.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Example: with CameraDrop handlers h1 and h2 subscribed, remove_OnCameraDrop(h2) sees
        /// count 2, index 0 holds h1 and does not match, and index 1 matches. h2 is unadvised and,
        /// because 1 &lt; 2, the loop breaks with the connection point kept for h1.
        /// </summary>
        public void remove_OnCameraDrop(_IVelnerioVideoCtrlEvents_OnCameraDropEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (null != this.m_aEventSinkHelpers)
                {
                    // Counts helpers of all events, not only CameraDrop ones, so removing the last
                    // CameraDrop handler keeps the connection point while any other handler
                    // remains.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            _IVelnerioVideoCtrlEvents_SinkHelper sinkHelper = (_IVelnerioVideoCtrlEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((null != sinkHelper.m_OnCameraDropDelegate) && (true == sinkHelper.m_OnCameraDropDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With count 1 the list held only this CameraDrop helper, so no
                                // other subscription needs the connection point.
                                if (1 < count)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            ++index;
                        } while (index < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as the other add methods, for m_OnRBClickDelegate. Any number of helpers per
        /// event may coexist, each with its own Advise.
        /// </summary>
        public void add_OnRBClick(_IVelnerioVideoCtrlEvents_OnRBClickEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (null == this.m_ConnectionPoint)
                {
                    this.Init();
                }
                _IVelnerioVideoCtrlEvents_SinkHelper sinkHelper = new _IVelnerioVideoCtrlEvents_SinkHelper();
                int index = 0;
                // Each subscription costs one Advise round trip to the event source, made while
                // the monitor is held.
                this.m_ConnectionPoint.Advise(sinkHelper, out index);
                sinkHelper.m_dwCookie = index;
                sinkHelper.m_OnRBClickDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes at most one helper per call. If the same handler was added twice, two calls are
        /// needed: the first removes the earlier helper and the second removes the later one.
        /// </summary>
        public void remove_OnRBClick(_IVelnerioVideoCtrlEvents_OnRBClickEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            // Indexing runs from 0 upward, so the earliest subscription of an
                            // equal handler is the one removed.
                            _IVelnerioVideoCtrlEvents_SinkHelper sinkHelper = (_IVelnerioVideoCtrlEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((null != sinkHelper.m_OnRBClickDelegate) && (true == sinkHelper.m_OnRBClickDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // When the removed helper was not the only entry, the method ends
                                // here with the connection point and remaining helpers untouched.
                                if (1 < count)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            ++index;
                        } while (index < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as the other add methods, for m_OnCreatedDelegate. If Init throws, no helper
        /// is created and the provider stays uninitialised.
        /// </summary>
        public void add_OnCreated(_IVelnerioVideoCtrlEvents_OnCreatedEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (null == this.m_ConnectionPoint)
                {
                    this.Init();
                }
                _IVelnerioVideoCtrlEvents_SinkHelper sinkHelper = new _IVelnerioVideoCtrlEvents_SinkHelper();
                int index = 0;
                // The helper object itself is passed to Advise, so it is what receives the calls
                // from the connection point.
                this.m_ConnectionPoint.Advise(sinkHelper, out index);
                sinkHelper.m_dwCookie = index;
                sinkHelper.m_OnCreatedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Example of teardown: with a single OnCreated handler subscribed and nothing else, count
        /// is 1, index 0 matches, the helper is unadvised, 1 &lt; 1 is false, and the connection
        /// point is released and both fields nulled.
        /// </summary>
        public void remove_OnCreated(_IVelnerioVideoCtrlEvents_OnCreatedEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            _IVelnerioVideoCtrlEvents_SinkHelper sinkHelper = (_IVelnerioVideoCtrlEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Delegate equality here also matches a multicast delegate built from
                            // the same invocation list, not only the same instance.
                            if ((null != sinkHelper.m_OnCreatedDelegate) && (true == sinkHelper.m_OnCreatedDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (1 < count)
                                {
                                    break;
                                }
                                // After this release, a later add_OnCreated calls Init and asks
                                // the container for the connection point again.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            ++index;
                        } while (index < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as the other add methods, for m_OnDestroyedDelegate. Passing null is not
        /// rejected: the helper is still advised and appended with a null delegate.
        /// </summary>
        public void add_OnDestroyed(_IVelnerioVideoCtrlEvents_OnDestroyedEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (null == this.m_ConnectionPoint)
                {
                    this.Init();
                }
                _IVelnerioVideoCtrlEvents_SinkHelper sinkHelper = new _IVelnerioVideoCtrlEvents_SinkHelper();
                int index = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out index);
                sinkHelper.m_dwCookie = index;
                // A helper added with a null delegate is never matched by remove_OnDestroyed,
                // since the match requires a non-null field; it is unadvised only by Dispose.
                sinkHelper.m_OnDestroyedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search as the other remove methods, keyed on m_OnDestroyedDelegate.
        /// </summary>
        public void remove_OnDestroyed(_IVelnerioVideoCtrlEvents_OnDestroyedEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (null != this.m_aEventSinkHelpers)
                {
                    // Read under the monitor, so no add can change the list between this read and
                    // the loop.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            _IVelnerioVideoCtrlEvents_SinkHelper sinkHelper = (_IVelnerioVideoCtrlEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((null != sinkHelper.m_OnDestroyedDelegate) && (true == sinkHelper.m_OnDestroyedDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // Unadvise runs after RemoveAt but before any release of the
                                // connection point, which it still needs.
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (1 < count)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            ++index;
                        } while (index < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as the other add methods, for m_OnUnexpectedDroppedConnectionDelegate.
        /// </summary>
        public void add_OnUnexpectedDroppedConnection(_IVelnerioVideoCtrlEvents_OnUnexpectedDroppedConnectionEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (null == this.m_ConnectionPoint)
                {
                    this.Init();
                }
                _IVelnerioVideoCtrlEvents_SinkHelper sinkHelper = new _IVelnerioVideoCtrlEvents_SinkHelper();
                int index = 0;
                // If Init has just run and Advise throws, the provider keeps the connection point
                // with an empty list, and the next add skips Init.
                this.m_ConnectionPoint.Advise(sinkHelper, out index);
                sinkHelper.m_dwCookie = index;
                sinkHelper.m_OnUnexpectedDroppedConnectionDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search, keyed on m_OnUnexpectedDroppedConnectionDelegate; helpers for other events
        /// are passed over.
        /// </summary>
        public void remove_OnUnexpectedDroppedConnection(_IVelnerioVideoCtrlEvents_OnUnexpectedDroppedConnectionEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            _IVelnerioVideoCtrlEvents_SinkHelper sinkHelper = (_IVelnerioVideoCtrlEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            // The null test comes first so Equals is never called on a null field.
                            if ((null != sinkHelper.m_OnUnexpectedDroppedConnectionDelegate) && (true == sinkHelper.m_OnUnexpectedDroppedConnectionDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (1 < count)
                                {
                                    break;
                                }
                                // Release happens only after Unadvise for the last helper, so the
                                // connection point is used before its reference is dropped.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            ++index;
                        } while (index < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as the other add methods, for m_OnCameraControlSessionDelegate.
        /// </summary>
        public void add_OnCameraControlSession(_IVelnerioVideoCtrlEvents_OnCameraControlSessionEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (null == this.m_ConnectionPoint)
                {
                    this.Init();
                }
                _IVelnerioVideoCtrlEvents_SinkHelper sinkHelper = new _IVelnerioVideoCtrlEvents_SinkHelper();
                int index = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out index);
                sinkHelper.m_dwCookie = index;
                // The handler is stored after Advise returns, under the same monitor that remove
                // methods take before reading this field.
                sinkHelper.m_OnCameraControlSessionDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search, keyed on m_OnCameraControlSessionDelegate. A handler never added here is
        /// simply not found and nothing changes.
        /// </summary>
        public void remove_OnCameraControlSession(_IVelnerioVideoCtrlEvents_OnCameraControlSessionEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            _IVelnerioVideoCtrlEvents_SinkHelper sinkHelper = (_IVelnerioVideoCtrlEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((null != sinkHelper.m_OnCameraControlSessionDelegate) && (true == sinkHelper.m_OnCameraControlSessionDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // The cookie identifies exactly this advise, so other helpers
                                // holding an equal delegate for other events stay connected.
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (1 < count)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            ++index;
                        } while (index < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as the other add methods, for m_OnQueryFeatureListDelegate.
        /// </summary>
        public void add_OnQueryFeatureList(_IVelnerioVideoCtrlEvents_OnQueryFeatureListEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (null == this.m_ConnectionPoint)
                {
                    this.Init();
                }
                _IVelnerioVideoCtrlEvents_SinkHelper sinkHelper = new _IVelnerioVideoCtrlEvents_SinkHelper();
                int index = 0;
                // Each helper keeps the cookie from its own Advise; cookies are not shared between
                // helpers.
                this.m_ConnectionPoint.Advise(sinkHelper, out index);
                sinkHelper.m_dwCookie = index;
                sinkHelper.m_OnQueryFeatureListDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search, keyed on m_OnQueryFeatureListDelegate.
        /// </summary>
        public void remove_OnQueryFeatureList(_IVelnerioVideoCtrlEvents_OnQueryFeatureListEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (null != this.m_aEventSinkHelpers)
                {
                    // A list emptied by a failed Advise right after Init has count 0, and the
                    // guard below skips the loop.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            _IVelnerioVideoCtrlEvents_SinkHelper sinkHelper = (_IVelnerioVideoCtrlEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((null != sinkHelper.m_OnQueryFeatureListDelegate) && (true == sinkHelper.m_OnQueryFeatureListDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (1 < count)
                                {
                                    // Leaving here keeps the connection point for the helpers that
                                    // remain, whatever events they belong to.
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            ++index;
                        } while (index < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as the other add methods, for m_OnQueryQuickViewListDelegate.
        /// </summary>
        public void add_OnQueryQuickViewList(_IVelnerioVideoCtrlEvents_OnQueryQuickViewListEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (null == this.m_ConnectionPoint)
                {
                    this.Init();
                }
                _IVelnerioVideoCtrlEvents_SinkHelper sinkHelper = new _IVelnerioVideoCtrlEvents_SinkHelper();
                int index = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out index);
                sinkHelper.m_dwCookie = index;
                // Only this field is set by this method, which is what lets
                // remove_OnQueryQuickViewList tell its helpers from the rest.
                sinkHelper.m_OnQueryQuickViewListDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search, keyed on m_OnQueryQuickViewListDelegate.
        /// </summary>
        public void remove_OnQueryQuickViewList(_IVelnerioVideoCtrlEvents_OnQueryQuickViewListEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            _IVelnerioVideoCtrlEvents_SinkHelper sinkHelper = (_IVelnerioVideoCtrlEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((null != sinkHelper.m_OnQueryQuickViewListDelegate) && (true == sinkHelper.m_OnQueryQuickViewListDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (1 < count)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                // Once cleared, the connection point can be found again only
                                // through Init from an add method.
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            ++index;
                        } while (index < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as the other add methods, for m_OnQueryPatternListDelegate.
        /// </summary>
        public void add_OnQueryPatternList(_IVelnerioVideoCtrlEvents_OnQueryPatternListEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (null == this.m_ConnectionPoint)
                {
                    this.Init();
                }
                _IVelnerioVideoCtrlEvents_SinkHelper sinkHelper = new _IVelnerioVideoCtrlEvents_SinkHelper();
                int index = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out index);
                sinkHelper.m_dwCookie = index;
                sinkHelper.m_OnQueryPatternListDelegate = value;
                // After this append, Dispose will unadvise this helper if it is still listed.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search, keyed on m_OnQueryPatternListDelegate.
        /// </summary>
        public void remove_OnQueryPatternList(_IVelnerioVideoCtrlEvents_OnQueryPatternListEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            _IVelnerioVideoCtrlEvents_SinkHelper sinkHelper = (_IVelnerioVideoCtrlEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((null != sinkHelper.m_OnQueryPatternListDelegate) && (true == sinkHelper.m_OnQueryPatternListDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (1 < count)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                // The list is discarded rather than cleared; Init creates a fresh
                                // one on the next add.
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            ++index;
                        } while (index < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as the other add methods, for m_OnFullScreenDelegate.
        /// </summary>
        public void add_OnFullScreen(_IVelnerioVideoCtrlEvents_OnFullScreenEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (null == this.m_ConnectionPoint)
                {
                    this.Init();
                }
                _IVelnerioVideoCtrlEvents_SinkHelper sinkHelper = new _IVelnerioVideoCtrlEvents_SinkHelper();
                int index = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out index);
                sinkHelper.m_dwCookie = index;
                sinkHelper.m_OnFullScreenDelegate = value;
                // The list grows by one per call with no upper limit or duplicate check.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search, keyed on m_OnFullScreenDelegate.
        /// </summary>
        public void remove_OnFullScreen(_IVelnerioVideoCtrlEvents_OnFullScreenEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            _IVelnerioVideoCtrlEvents_SinkHelper sinkHelper = (_IVelnerioVideoCtrlEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((null != sinkHelper.m_OnFullScreenDelegate) && (true == sinkHelper.m_OnFullScreenDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (1 < count)
                                {
                                    // The break also skips the ++index step, so the scan never
                                    // goes past the removed slot.
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            ++index;
                        } while (index < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as the other add methods, for m_OnIncidentDropDelegate.
        /// </summary>
        public void add_OnIncidentDrop(_IVelnerioVideoCtrlEvents_OnIncidentDropEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (null == this.m_ConnectionPoint)
                {
                    this.Init();
                }
                _IVelnerioVideoCtrlEvents_SinkHelper sinkHelper = new _IVelnerioVideoCtrlEvents_SinkHelper();
                int index = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out index);
                sinkHelper.m_dwCookie = index;
                // Keeping one delegate per helper lets a single handler be removed without
                // touching other subscriptions.
                sinkHelper.m_OnIncidentDropDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search, keyed on m_OnIncidentDropDelegate.
        /// </summary>
        public void remove_OnIncidentDrop(_IVelnerioVideoCtrlEvents_OnIncidentDropEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            _IVelnerioVideoCtrlEvents_SinkHelper sinkHelper = (_IVelnerioVideoCtrlEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((null != sinkHelper.m_OnIncidentDropDelegate) && (true == sinkHelper.m_OnIncidentDropDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (1 < count)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                // Both fields are null from here until the next add, which is the
                                // state the constructor starts in.
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            ++index;
                        } while (index < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as the other add methods, for m_OnZoomDelegate.
        /// </summary>
        public void add_OnZoom(_IVelnerioVideoCtrlEvents_OnZoomEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (null == this.m_ConnectionPoint)
                {
                    this.Init();
                }
                _IVelnerioVideoCtrlEvents_SinkHelper sinkHelper = new _IVelnerioVideoCtrlEvents_SinkHelper();
                int index = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out index);
                sinkHelper.m_dwCookie = index;
                sinkHelper.m_OnZoomDelegate = value;
                // From here the helper stays listed until a matching remove_OnZoom or Dispose.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search, keyed on m_OnZoomDelegate.
        /// </summary>
        public void remove_OnZoom(_IVelnerioVideoCtrlEvents_OnZoomEventHandler value)
        {
            Monitor.Enter(this);
            try
            {
                if (null != this.m_aEventSinkHelpers)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            _IVelnerioVideoCtrlEvents_SinkHelper sinkHelper = (_IVelnerioVideoCtrlEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((null != sinkHelper.m_OnZoomDelegate) && (true == sinkHelper.m_OnZoomDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (1 < count)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                // Leaves the loop after teardown so the null list is never indexed
                                // again.
                                break;
                            }
                            ++index;
                        } while (index < count);
                    }
                }
            }
            finally
            {
                // Releases the monitor on every path, including when the cast or Unadvise throws.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Stores the container only; nothing is looked up until the first add. The cast throws
        /// InvalidCastException when the object does not support IConnectionPointContainer, while a
        /// null container passes the cast and fails with a NullReferenceException only when Init
        /// first calls FindConnectionPoint.
        /// </summary>
        public _IVelnerioVideoCtrlEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        /// <summary>
        /// Releases the connections, then tells the GC not to finalize this object.
        /// </summary>
        public void Dispose()
        {
            // Unadvises the sinks still connected and releases the connection point: the provider's finalization.
            lock (this) if (m_ConnectionPoint != null)
            {
                // Each helper is unadvised by its own cookie while the connection point is still
                // held, because Unadvise is called on it.
                foreach (_IVelnerioVideoCtrlEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                // Called only after every listed sink has been disconnected.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                // Clearing both fields makes a second Dispose skip the block, and a later add
                // would call Init again.
                m_ConnectionPoint = null; m_aEventSinkHelpers = null;
            }
            // Runs whether or not there was anything to release.
            GC.SuppressFinalize(this);
        }
    }
}
