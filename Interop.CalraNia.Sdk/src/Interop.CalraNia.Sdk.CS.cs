/*
 * Connects .NET event handlers to COM connection points for five event interfaces: streaming,
 * playback, a second playback set, camera PTZ control and a second PTZ set. Each provider holds a
 * weak reference to the COM object that raises the events. When the first handler is added, the
 * provider looks up the matching connection point by interface GUID. Every add creates a sink
 * helper carrying one delegate, registers it with Advise and keeps the returned cookie. Every
 * remove finds the helper by delegate equality, calls Unadvise with that cookie and, once the last
 * helper is gone, releases the connection point so the next add starts over. All access to the
 * helper list and connection point is serialized on the provider instance's monitor, which Dispose
 * also takes before unadvising whatever remains.
 */
namespace CalraNia.Sdk
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Threading;

    internal sealed partial class StreamingEvents_EventProvider : StreamingEvents_Event, IDisposable
    {
        /// <summary>
        /// Weak, so the provider does not keep the COM event source alive; Init reads Target, so
        /// the source must still be reachable when the first handler is added.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per successful add, across all events of this interface; null
        /// until Init runs, and null again after the last handler is removed or Dispose runs.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not connected: add methods call Init when it is null, and it is cleared
        /// together with the helper list, so the two fields are either both set or both null.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Lazy connection set-up, called only from the add methods while the instance monitor is
        /// held.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            // The interface ID handed to FindConnectionPoint; the container returns the connection
            // point registered under it.
            Guid riid = new Guid(new byte[] { 0xee, 0xea, 0x6c, 0x41, 0x12, 0x12, 0x2c, 0x43, 0x99, 0x7b, 0x44, 0x8d, 0x6b, 0x0f, 0x5d, 0xa5 });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out connectionPoint);
            // If FindConnectionPoint throws, neither field is assigned, so the provider stays
            // unconnected and the next add retries Init.
            this.m_ConnectionPoint = connectionPoint;
            // A fresh empty list on each connect, so helpers from an earlier connection never
            // carry over.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Registers one handler for the StreamingStarted event by giving it its own sink helper
        /// and its own Advise registration.
        /// </summary>
        public void add_StreamingStarted(StreamingEvents_StreamingStartedEventHandler streamingStartedDelegate)
        {
            // Monitor.Enter sets this to true only once the lock is held, so the finally block
            // never exits a monitor it did not enter.
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                // The first handler for any event of this interface, or the first after everything
                // was removed, triggers the connection-point lookup.
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                // The helper carries only this one delegate and its other delegate fields stay
                // null; the remove methods rely on this to tell helpers of different events apart.
                StreamingEvents_SinkHelper item = new StreamingEvents_SinkHelper();
                int pdwCookie = 0;
                // Advise hands the helper to the COM source as an event sink and returns a cookie;
                // if it throws, the helper is never listed and the finally block still releases
                // the lock.
                this.m_ConnectionPoint.Advise(item, out pdwCookie);
                // Unadvise later needs this cookie to drop exactly this registration and no other.
                item.m_dwCookie = pdwCookie;
                item.m_StreamingStartedDelegate = streamingStartedDelegate;
                // Adding the same delegate twice produces two helpers and two registrations, so
                // the handler runs twice per event and must be removed twice.
                this.m_aEventSinkHelpers.Add(item);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Undoes one earlier add of this delegate; does nothing if the delegate was never added or
        /// no connection exists.
        /// </summary>
        public void remove_StreamingStarted(StreamingEvents_StreamingStartedEventHandler streamingStartedDelegate)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                // A null list means Init has not run or everything was already torn down, so there
                // is nothing to remove.
                if (this.m_aEventSinkHelpers != null)
                {
                    // Count is read once before any removal; the loop returns immediately after
                    // RemoveAt, so the shrinking list is never indexed past its end.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        StreamingEvents_SinkHelper helper = (StreamingEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        // Helpers for other events hold null in this slot and are skipped; Equals
                        // compares delegates by target and method, so a separately created but
                        // equal delegate still matches.
                        if ((helper.m_StreamingStartedDelegate != null) && helper.m_StreamingStartedDelegate.Equals(streamingStartedDelegate))
                        {
                            // Only the first match is removed, so a delegate added twice stays
                            // registered once after one remove.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // count is the size before RemoveAt, so a count of 1 means the list is
                            // now empty. Example: with three helpers and a match at index 1, count
                            // is 3, that helper is unadvised and the connection stays; with one
                            // helper, count is 1 and the connection point is released.
                            if (count <= 1)
                            {
                                // Drops this provider's reference on the connection point wrapper;
                                // clearing both fields below returns the provider to the
                                // unconnected state, so a later add calls Init again.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same sequence as add_StreamingStarted, but the delegate goes into the StreamingStopped
        /// slot of a new helper.
        /// </summary>
        public void add_StreamingStopped(StreamingEvents_StreamingStoppedEventHandler streamingStoppedDelegate)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                // Shares the connection point with the other streaming events, so it is looked up
                // only if no handler of any streaming event is connected.
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                StreamingEvents_SinkHelper item = new StreamingEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(item, out pdwCookie);
                item.m_dwCookie = pdwCookie;
                // Only this slot is set, so remove_StreamingStopped is the only remove method that
                // can match this helper.
                item.m_StreamingStoppedDelegate = streamingStoppedDelegate;
                this.m_aEventSinkHelpers.Add(item);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Mirrors remove_StreamingStarted but matches on the StreamingStopped slot; handlers of
        /// other events in the same list are left alone.
        /// </summary>
        public void remove_StreamingStopped(StreamingEvents_StreamingStoppedEventHandler streamingStoppedDelegate)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        StreamingEvents_SinkHelper helper = (StreamingEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_StreamingStoppedDelegate != null) && helper.m_StreamingStoppedDelegate.Equals(streamingStoppedDelegate))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // The helper is taken out of the list before Unadvise; if Unadvise
                            // throws, it is no longer tracked, and the connection teardown below
                            // is skipped.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                // Reached only when this was the last registered handler of any
                                // streaming event, not just the last StreamingStopped handler.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Registers a StreamingStatus handler by the same lazy-connect, Advise and record sequence
        /// as the other streaming add methods.
        /// </summary>
        public void add_StreamingStatus(StreamingEvents_StreamingStatusEventHandler streamingStatusDelegate)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                StreamingEvents_SinkHelper item = new StreamingEvents_SinkHelper();
                int pdwCookie = 0;
                // Each handler gets its own cookie, so several StreamingStatus handlers are
                // several separate sinks on the same connection point.
                this.m_ConnectionPoint.Advise(item, out pdwCookie);
                item.m_dwCookie = pdwCookie;
                item.m_StreamingStatusDelegate = streamingStatusDelegate;
                this.m_aEventSinkHelpers.Add(item);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes the first helper whose StreamingStatus delegate equals the argument and
        /// unadvises its cookie.
        /// </summary>
        public void remove_StreamingStatus(StreamingEvents_StreamingStatusEventHandler streamingStatusDelegate)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        StreamingEvents_SinkHelper helper = (StreamingEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_StreamingStatusDelegate != null) && helper.m_StreamingStatusDelegate.Equals(streamingStatusDelegate))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Example: one StreamingStatus and one StreamingStarted handler
                            // connected; removing the status handler sees count 2, so the
                            // connection point is kept for the remaining handler.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Registers a StreamingSelectionChange handler; the lock covers the Init check as well, so
        /// two threads adding at once cannot both run Init.
        /// </summary>
        public void add_StreamingSelectionChange(StreamingEvents_StreamingSelectionChangeEventHandler streamingSelectionChangeDelegate)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                StreamingEvents_SinkHelper item = new StreamingEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(item, out pdwCookie);
                item.m_dwCookie = pdwCookie;
                // Stored after Advise succeeded and the cookie was recorded, so every listed
                // helper has a valid cookie.
                item.m_StreamingSelectionChangeDelegate = streamingSelectionChangeDelegate;
                this.m_aEventSinkHelpers.Add(item);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes one StreamingSelectionChange registration; an unmatched delegate leaves the list
        /// and connection untouched.
        /// </summary>
        public void remove_StreamingSelectionChange(StreamingEvents_StreamingSelectionChangeEventHandler streamingSelectionChangeDelegate)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        StreamingEvents_SinkHelper helper = (StreamingEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_StreamingSelectionChangeDelegate != null) && helper.m_StreamingSelectionChangeDelegate.Equals(streamingSelectionChangeDelegate))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // The teardown here also covers handlers of the other streaming
                            // events, because they all share this one list and connection point.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }


        // Constructor
        public StreamingEvents_EventProvider(object container)
        {
            // The cast throws InvalidCastException if container does not implement
            // IConnectionPointContainer, so an unsuitable source fails here rather than at the
            // first add; false means the reference does not track resurrection.
            this.m_wkConnectionPointContainer = new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container, false);
        }
        #region IDisposable members
        /// <summary>
        /// Takes the same monitor as the add and remove methods, so it cannot interleave with them;
        /// a second call finds the connection point null and only reaches SuppressFinalize.
        /// </summary>
        public void Dispose() {
		        // Unadvises the sinks still connected and releases the connection point: the provider's finalization.
		        lock (this) if (m_ConnectionPoint != null)
		        {
		            // Unadvises every remaining helper by its cookie, whatever event it belongs
		            // to; the list itself is dropped afterwards rather than emptied item by item.
		            foreach (StreamingEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
		            // Released only after all sinks were unadvised, because Unadvise is called
		            // through this same reference.
		            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
		            m_ConnectionPoint = null; m_aEventSinkHelpers = null;
		        }
		        // Runs whether or not a connection existed.
		        System.GC.SuppressFinalize(this);
	    }
        #endregion
    }

    internal sealed partial class PlaybackEvents_EventProvider : PlaybackEvents_Event, IDisposable
    {
        /// <summary>
        /// Weak reference to the playback event source; it must still be alive when the first
        /// handler is added, because Init casts its Target.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Sink helpers for both playback events share this list; null while unconnected.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Set only by Init and cleared on last removal or Dispose; null means the next add
        /// reconnects.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            // Interface ID passed to FindConnectionPoint to select the playback event connection
            // point on the container.
            Guid riid = new Guid(new byte[] { 5, 0xbd, 0x59, 0xe9, 0x79, 0x8a, 0xf3, 0x47, 0xbc, 0xe1, 0x4d, 0x26, 0x34, 0xf4, 0x25, 0x57 });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            // Created alongside the connection point, so the list exists whenever the connection
            // does.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Registers one PlaybackStatus handler through a new sink helper advised on the playback
        /// connection point.
        /// </summary>
        public void add_PlaybackStatus(PlaybackEvents_PlaybackStatusEventHandler playbackStatusDelegate)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                // The lookup happens once per connection, not once per handler.
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                PlaybackEvents_SinkHelper item = new PlaybackEvents_SinkHelper();
                int pdwCookie = 0;
                // If Advise fails, the exception propagates after the lock is released, and no
                // helper is recorded.
                this.m_ConnectionPoint.Advise(item, out pdwCookie);
                item.m_dwCookie = pdwCookie;
                item.m_PlaybackStatusDelegate = playbackStatusDelegate;
                this.m_aEventSinkHelpers.Add(item);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes the first PlaybackStatus registration equal to the argument, unadvising its
        /// cookie.
        /// </summary>
        public void remove_PlaybackStatus(PlaybackEvents_PlaybackStatusEventHandler playbackStatusDelegate)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        PlaybackEvents_SinkHelper helper = (PlaybackEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        // The null check skips helpers created by add_PlaybackOffsetChange, whose
                        // PlaybackStatus slot is empty.
                        if ((helper.m_PlaybackStatusDelegate != null) && helper.m_PlaybackStatusDelegate.Equals(playbackStatusDelegate))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Example: two handlers registered, one per playback event; removing
                            // either sees count 2 and keeps the connection; removing the other
                            // next sees count 1 and releases it.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Registers a PlaybackOffsetChange handler; same sequence as add_PlaybackStatus, but the
        /// delegate is stored in a different slot.
        /// </summary>
        public void add_PlaybackOffsetChange(PlaybackEvents_PlaybackOffsetChangeEventHandler playbackOffsetChangeDelegate)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                PlaybackEvents_SinkHelper item = new PlaybackEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(item, out pdwCookie);
                item.m_dwCookie = pdwCookie;
                // Only this slot is filled, so this helper dispatches to this one delegate.
                item.m_PlaybackOffsetChangeDelegate = playbackOffsetChangeDelegate;
                this.m_aEventSinkHelpers.Add(item);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Undoes one add_PlaybackOffsetChange call with an equal delegate; a second identical
        /// registration survives.
        /// </summary>
        public void remove_PlaybackOffsetChange(PlaybackEvents_PlaybackOffsetChangeEventHandler playbackOffsetChangeDelegate)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        PlaybackEvents_SinkHelper helper = (PlaybackEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        // Delegate equality, not reference identity, decides the match here.
                        if ((helper.m_PlaybackOffsetChangeDelegate != null) && helper.m_PlaybackOffsetChangeDelegate.Equals(playbackOffsetChangeDelegate))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                // After this the provider holds no COM reference for this
                                // interface until another handler is added.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }


        // Constructor
        public PlaybackEvents_EventProvider(object container)
        {
            // Keeps only a weak reference to the source, so the provider alone does not keep it
            // from being collected.
            this.m_wkConnectionPointContainer = new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container, false);
        }
        #region IDisposable members
        /// <summary>
        /// Unadvises all remaining playback sinks and releases the connection point under the
        /// instance monitor.
        /// </summary>
        public void Dispose() {
		        // Unadvises the sinks still connected and releases the connection point: the provider's finalization.
		        lock (this) if (m_ConnectionPoint != null)
		        {
		            // Each cookie is one Advise call from an add method, so every registration
		            // made since the last connect is undone.
		            foreach (PlaybackEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
		            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
		            m_ConnectionPoint = null; m_aEventSinkHelpers = null;
		        }
		        System.GC.SuppressFinalize(this);
	    }
        #endregion
    }

    internal sealed partial class PlaybackEvents2_EventProvider : PlaybackEvents2_Event, IDisposable
    {
        private WeakReference m_wkConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            // Interface ID for the second playback event interface, used only by
            // FindConnectionPoint.
            Guid riid = new Guid(new byte[] { 0xf7, 4, 0x92, 0x5d, 0x11, 0xa5, 2, 0x4f, 0xbf, 0xbf, 0x4a, 140, 10, 1, 0x9c, 0xb8 });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            // Empty list for the new connection; it and the connection point are cleared together
            // later.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Registers one PlaybackStatus2 handler; this interface has a single event, so every
        /// helper in the list belongs to it.
        /// </summary>
        public void add_PlaybackStatus2(PlaybackEvents2_PlaybackStatus2EventHandler playbackStatus2Delegate)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                // Runs Init when no handler is connected, including after the last one was
                // removed.
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                PlaybackEvents2_SinkHelper item = new PlaybackEvents2_SinkHelper();
                int pdwCookie = 0;
                // The cookie returned here is the only way to unregister this particular sink
                // later.
                this.m_ConnectionPoint.Advise(item, out pdwCookie);
                item.m_dwCookie = pdwCookie;
                item.m_PlaybackStatus2Delegate = playbackStatus2Delegate;
                this.m_aEventSinkHelpers.Add(item);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes the first helper whose PlaybackStatus2 delegate equals the argument.
        /// </summary>
        public void remove_PlaybackStatus2(PlaybackEvents2_PlaybackStatus2EventHandler playbackStatus2Delegate)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        PlaybackEvents2_SinkHelper helper = (PlaybackEvents2_SinkHelper) this.m_aEventSinkHelpers[i];
                        // With only one event on this interface the null check matters only if a
                        // null delegate was added.
                        if ((helper.m_PlaybackStatus2Delegate != null) && helper.m_PlaybackStatus2Delegate.Equals(playbackStatus2Delegate))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // count of 1 before removal means the list just became empty, so the
                            // connection is torn down.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }


        // Constructor
        public PlaybackEvents2_EventProvider(object container)
        {
            // Casting here makes an object that does not implement IConnectionPointContainer throw
            // at construction.
            this.m_wkConnectionPointContainer = new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container, false);
        }
        #region IDisposable members
        /// <summary>
        /// Takes the same monitor as the add and remove methods; does nothing beyond
        /// SuppressFinalize if nothing is connected.
        /// </summary>
        public void Dispose() {
		        // Unadvises the sinks still connected and releases the connection point: the provider's finalization.
		        lock (this) if (m_ConnectionPoint != null)
		        {
		            // Unadvises every remaining PlaybackStatus2 sink using its stored cookie.
		            foreach (PlaybackEvents2_SinkHelper sinkHelper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
		            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
		            m_ConnectionPoint = null; m_aEventSinkHelpers = null;
		        }
		        System.GC.SuppressFinalize(this);
	    }
        #endregion
    }

    internal sealed partial class VideoPtzEvents_EventProvider : VideoPtzEvents_Event, IDisposable
    {
        private WeakReference m_wkConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            // Interface ID of the PTZ event interface passed to FindConnectionPoint.
            Guid riid = new Guid(new byte[] { 0xae, 0x11, 0xa3, 0x69, 0x85, 0xb7, 0x4b, 0x4a, 0xb7, 0xc9, 0xcb, 0x26, 0xda, 0x47, 0x40, 5 });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            // Starts the helper list for this connection; cleared again with the connection point.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Registers one CameraControlSession handler as its own advised sink on the PTZ connection
        /// point.
        /// </summary>
        public void add_CameraControlSession(VideoPtzEvents_CameraControlSessionEventHandler cameraControlSessionDelegate)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                VideoPtzEvents_SinkHelper item = new VideoPtzEvents_SinkHelper();
                int pdwCookie = 0;
                // A failure in Advise leaves the list unchanged; the finally block still exits the
                // monitor.
                this.m_ConnectionPoint.Advise(item, out pdwCookie);
                item.m_dwCookie = pdwCookie;
                item.m_CameraControlSessionDelegate = cameraControlSessionDelegate;
                this.m_aEventSinkHelpers.Add(item);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes one CameraControlSession registration matching by delegate equality; unmatched
        /// input changes nothing.
        /// </summary>
        public void remove_CameraControlSession(VideoPtzEvents_CameraControlSessionEventHandler cameraControlSessionDelegate)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        VideoPtzEvents_SinkHelper helper = (VideoPtzEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_CameraControlSessionDelegate != null) && helper.m_CameraControlSessionDelegate.Equals(cameraControlSessionDelegate))
                        {
                            // The list shrinks by one here; the count captured earlier is used
                            // only for the last-handler test below.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                // Releases the connection point once no CameraControlSession
                                // handler remains.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }


        // Constructor
        public VideoPtzEvents_EventProvider(object container)
        {
            // Stores the event source weakly after confirming by cast that it is a connection
            // point container.
            this.m_wkConnectionPointContainer = new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container, false);
        }
        #region IDisposable members
        /// <summary>
        /// Undoes all remaining PTZ registrations and releases the connection point; a repeat call
        /// only suppresses finalization.
        /// </summary>
        public void Dispose() {
		        // Unadvises the sinks still connected and releases the connection point: the provider's finalization.
		        lock (this) if (m_ConnectionPoint != null)
		        {
		            // Cookies are unadvised in list order, which is the order the handlers were
		            // added.
		            foreach (VideoPtzEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
		            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
		            m_ConnectionPoint = null; m_aEventSinkHelpers = null;
		        }
		        System.GC.SuppressFinalize(this);
	    }
        #endregion
    }

    internal sealed partial class VideoPtzEvents2_EventProvider : VideoPtzEvents2_Event, IDisposable
    {
        private WeakReference m_wkConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            // Interface ID of the second PTZ event interface, matched by FindConnectionPoint.
            Guid riid = new Guid(new byte[] { 0x41, 0x37, 0xf8, 0x26, 0xd8, 14, 0xd5, 0x49, 0xb1, 0x47, 0x10, 0xd6, 0x8b, 0x5d, 0x2a, 0xa3 });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            // New list per connection, so a reconnect after full removal starts empty.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Registers one DomePresetRun handler; if no connection exists yet, Init runs first.
        /// </summary>
        public void add_DomePresetRun(VideoPtzEvents2_DomePresetRunEventHandler domePresetRunDelegate)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    // Init reads the weak reference's Target, so the PTZ source must still be
                    // alive here.
                    this.Init();
                }
                VideoPtzEvents2_SinkHelper item = new VideoPtzEvents2_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(item, out pdwCookie);
                item.m_dwCookie = pdwCookie;
                // The delegate is set after Advise, still inside the lock, so no other add or
                // remove can see the helper before it is complete.
                item.m_DomePresetRunDelegate = domePresetRunDelegate;
                this.m_aEventSinkHelpers.Add(item);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes the first matching DomePresetRun registration; duplicates need one remove each.
        /// </summary>
        public void remove_DomePresetRun(VideoPtzEvents2_DomePresetRunEventHandler domePresetRunDelegate)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        VideoPtzEvents2_SinkHelper helper = (VideoPtzEvents2_SinkHelper) this.m_aEventSinkHelpers[i];
                        // Delegate equality means a new delegate for the same method and target
                        // removes an earlier registration.
                        if ((helper.m_DomePresetRunDelegate != null) && helper.m_DomePresetRunDelegate.Equals(domePresetRunDelegate))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Example: two identical DomePresetRun handlers; the first remove sees
                            // count 2 and keeps the connection, and the second sees count 1 and
                            // releases it.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }


        // Constructor
        public VideoPtzEvents2_EventProvider(object container)
        {
            // The weak reference lets the source be collected even while this provider still
            // exists.
            this.m_wkConnectionPointContainer = new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container, false);
        }
        #region IDisposable members
        /// <summary>
        /// Same teardown as the other providers: unadvise all remaining sinks, release the
        /// connection point, clear both fields.
        /// </summary>
        public void Dispose() {
		        // Unadvises the sinks still connected and releases the connection point: the provider's finalization.
		        lock (this) if (m_ConnectionPoint != null)
		        {
		            // Each remaining DomePresetRun sink is unadvised by the cookie stored when it
		            // was added.
		            foreach (VideoPtzEvents2_SinkHelper sinkHelper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
		            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
		            m_ConnectionPoint = null; m_aEventSinkHelpers = null;
		        }
		        // Called even if nothing was connected, so a repeated Dispose does no further
		        // work.
		        System.GC.SuppressFinalize(this);
	    }
        #endregion
    }

}
