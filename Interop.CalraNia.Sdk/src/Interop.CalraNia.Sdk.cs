/*
 * Connects .NET delegates to COM connection-point events for three event interfaces, one provider
 * class each, all built the same way. A provider holds its source object only through a weak
 * reference. When the first handler is added, it asks that source for one connection point and
 * starts an empty list of sink helpers. Each added handler gets a new sink helper, which is
 * advised on that connection point, keeps the returned cookie and the delegate, and joins the
 * list; removing a handler unadvises the first helper whose delegate is equal. When the last
 * helper leaves, or on Dispose, the connection point is released and both fields are cleared, so a
 * later add starts again through Init; add, remove and Dispose all lock the provider instance
 * itself.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace CalraNia.Sdk
{
    internal sealed partial class MediaSearchEvents_EventProvider : MediaSearchEvents_Event, IDisposable
    {
        /// <summary>
        /// Holds the source object without keeping it alive. It is read only in Init, so the source
        /// must still exist when the first handler is added, or when one is added after the
        /// connection point was released.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Sink helpers currently advised, for all four events of this provider together. It is
        /// null until Init runs, and null again after the last helper is removed or Dispose runs.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point found by Init. Null means no subscription is active, and that is what
        /// makes each add method call Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up, on the container, the connection point for the identifier built below and
        /// starts an empty helper list. If the container has been collected, Target is null and the
        /// call throws before either field changes.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tmpConnectionPoint = null;
            Guid tmpIID = new Guid(0xd9980bdf, 0x9848, 0x480d, 0xa9, 0x25, 0x9c, 0x39, 0xcf, 0xcb, 0xe6, 0x5d);
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            // Both fields are set only after FindConnectionPoint returns, so a failed lookup
            // leaves the provider uninitialised and the next add tries again.
            m_ConnectionPoint = tmpConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each call creates its own helper, so adding the same delegate twice advises twice and
        /// needs two removes to undo.
        /// </summary>
        public void add_MediaSearchClipFoundEvent(MediaSearchEvents_MediaSearchClipFoundEventEventHandler eventDelegate)
        {
            // This is the same monitor that Dispose takes with lock(this), so Init, Advise and the
            // list update cannot interleave with a removal or a disposal.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                MediaSearchEvents_SinkHelper tmpSinkHelper = new MediaSearchEvents_SinkHelper();
                int tmpCookie = 0;
                // Advise runs before anything is recorded, so if it throws the list is unchanged.
                // The cookie it returns is the only key that Unadvise accepts later.
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Only this event's delegate field is filled and the other three stay null; the
                // remove methods rely on this to tell helpers of different events apart.
                tmpSinkHelper.m_MediaSearchClipFoundEventDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Delegate equality compares target and method, so a newly created delegate for the same
        /// instance method matches the stored one. A null or never-added delegate matches nothing,
        /// and then nothing changes.
        /// </summary>
        public void remove_MediaSearchClipFoundEvent(MediaSearchEvents_MediaSearchClipFoundEventEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // This is null when nothing is subscribed or after Dispose, so a removal at that
                // point does nothing.
                if (m_aEventSinkHelpers != null)
                {
                    // The count is taken before any removal. The loop breaks right after RemoveAt,
                    // so the stale count is never used to index the shortened list.
                    int tmpCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < tmpCount; ++i)
                    {
                        MediaSearchEvents_SinkHelper tmpSinkHelper = (MediaSearchEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Helpers of other events have null here and are skipped. For example,
                        // with [clip-found helper, completion helper], removing a completion
                        // handler passes index 0 and matches index 1.
                        if ((tmpSinkHelper.m_MediaSearchClipFoundEventDelegate != null) && (tmpSinkHelper.m_MediaSearchClipFoundEventDelegate.Equals(eventDelegate)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // tmpCount is the size before RemoveAt, so 1 means the list is now
                            // empty across all events. For example, one clip-found and one
                            // completion helper give 2, and the connection point stays until the
                            // second goes.
                            if (tmpCount == 1)
                            {
                                // Releasing the runtime wrapper and clearing both fields makes the
                                // next add call Init and look the connection point up again.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Works like add_MediaSearchClipFoundEvent but fills only the completion delegate, sharing
        /// the same connection point and list.
        /// </summary>
        public void add_MediaSearchCompleteEvent(MediaSearchEvents_MediaSearchCompleteEventEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                MediaSearchEvents_SinkHelper tmpSinkHelper = new MediaSearchEvents_SinkHelper();
                int tmpCookie = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_MediaSearchCompleteEventDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Mirrors remove_MediaSearchClipFoundEvent for completion handlers. The last-helper check
        /// still counts helpers of the other three events.
        /// </summary>
        public void remove_MediaSearchCompleteEvent(MediaSearchEvents_MediaSearchCompleteEventEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int tmpCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < tmpCount; ++i)
                    {
                        MediaSearchEvents_SinkHelper tmpSinkHelper = (MediaSearchEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if ((tmpSinkHelper.m_MediaSearchCompleteEventDelegate != null) && (tmpSinkHelper.m_MediaSearchCompleteEventDelegate.Equals(eventDelegate)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if (tmpCount == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same advise-and-record steps for error handlers, with only the error delegate set on the
        /// new helper.
        /// </summary>
        public void add_MediaSearchErrorEvent(MediaSearchEvents_MediaSearchErrorEventEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                MediaSearchEvents_SinkHelper tmpSinkHelper = new MediaSearchEvents_SinkHelper();
                int tmpCookie = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_MediaSearchErrorEventDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches only helpers whose error delegate is set and equal; the connection point is
        /// released only if this was the last helper of any event.
        /// </summary>
        public void remove_MediaSearchErrorEvent(MediaSearchEvents_MediaSearchErrorEventEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int tmpCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < tmpCount; ++i)
                    {
                        MediaSearchEvents_SinkHelper tmpSinkHelper = (MediaSearchEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if ((tmpSinkHelper.m_MediaSearchErrorEventDelegate != null) && (tmpSinkHelper.m_MediaSearchErrorEventDelegate.Equals(eventDelegate)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if (tmpCount == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same advise-and-record steps for progress handlers, with only the progress delegate set
        /// on the new helper.
        /// </summary>
        public void add_MediaSearchProgressEvent(MediaSearchEvents_MediaSearchProgressEventEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                MediaSearchEvents_SinkHelper tmpSinkHelper = new MediaSearchEvents_SinkHelper();
                int tmpCookie = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_MediaSearchProgressEventDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches only helpers whose progress delegate is set and equal, removing at most one per
        /// call.
        /// </summary>
        public void remove_MediaSearchProgressEvent(MediaSearchEvents_MediaSearchProgressEventEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int tmpCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < tmpCount; ++i)
                    {
                        MediaSearchEvents_SinkHelper tmpSinkHelper = (MediaSearchEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if ((tmpSinkHelper.m_MediaSearchProgressEventDelegate != null) && (tmpSinkHelper.m_MediaSearchProgressEventDelegate.Equals(eventDelegate)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if (tmpCount == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The argument is cast to IConnectionPointContainer at once, so an object that is not one
        /// throws InvalidCastException here. No connection point is looked up until a handler is
        /// added.
        /// </summary>
        public MediaSearchEvents_EventProvider(Object container)
        {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container, false);
        }

        /// <summary>
        /// With no active connection point (never subscribed, emptied by removals, or already
        /// disposed), only SuppressFinalize runs, so a second call does nothing more.
        /// </summary>
        public void Dispose()
        {
            // Unadvises the sinks still connected and releases the connection point: the provider's finalization.
            lock (this) if (m_ConnectionPoint != null)
            {
                // Each remaining cookie is unadvised while the connection point is still held,
                // because Unadvise is called on that connection point.
                foreach (MediaSearchEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null; m_aEventSinkHelpers = null;
            }
            GC.SuppressFinalize(this);
        }
    }


    internal sealed partial class MediaSearchEvents2_EventProvider : MediaSearchEvents2_Event, IDisposable
    {
        /// <summary>
        /// Same role as in MediaSearchEvents_EventProvider, for the second event interface. This
        /// provider has one event, so every helper in the list carries a clip-found delegate.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Same lookup as the first provider's Init but with this interface's identifier. It throws
        /// if the container has been collected.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tmpConnectionPoint = null;
            Guid tmpIID = new Guid(0x9c9d82f8, 0x3cc0, 0x416a, 0xb8, 0xda, 0x14, 0x1b, 0x62, 0x73, 0xb3, 0xc6);
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            m_ConnectionPoint = tmpConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each call advises a new helper and records its cookie and delegate under the provider's
        /// lock. Adding one delegate twice gives two helpers.
        /// </summary>
        public void add_MediaSearchClipFoundEvent2(MediaSearchEvents2_MediaSearchClipFoundEvent2EventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                MediaSearchEvents2_SinkHelper tmpSinkHelper = new MediaSearchEvents2_SinkHelper();
                int tmpCookie = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_MediaSearchClipFoundEvent2Delegate = eventDelegate;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first helper whose delegate equals the argument. A helper added with a null
        /// delegate is never matched here and stays advised until Dispose.
        /// </summary>
        public void remove_MediaSearchClipFoundEvent2(MediaSearchEvents2_MediaSearchClipFoundEvent2EventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int tmpCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < tmpCount; ++i)
                    {
                        MediaSearchEvents2_SinkHelper tmpSinkHelper = (MediaSearchEvents2_SinkHelper)m_aEventSinkHelpers[i];
                        if ((tmpSinkHelper.m_MediaSearchClipFoundEvent2Delegate != null) && (tmpSinkHelper.m_MediaSearchClipFoundEvent2Delegate.Equals(eventDelegate)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // With a single event kind, two subscribed handlers keep the
                            // connection point until both are removed. The second removal sees a
                            // count of 1 and releases it.
                            if (tmpCount == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Keeps only a weak reference to the container, after the same cast check as the other
        /// providers.
        /// </summary>
        public MediaSearchEvents2_EventProvider(Object container)
        {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container, false);
        }

        /// <summary>
        /// Unadvises every recorded cookie and then releases the connection point; a provider that
        /// never subscribed skips straight to SuppressFinalize.
        /// </summary>
        public void Dispose()
        {
            // Unadvises the sinks still connected and releases the connection point: the provider's finalization.
            lock (this) if (m_ConnectionPoint != null)
            {
                foreach (MediaSearchEvents2_SinkHelper sinkHelper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null; m_aEventSinkHelpers = null;
            }
            GC.SuppressFinalize(this);
        }
    }

    internal sealed partial class PtzEvents_EventProvider : PtzEvents_Event, IDisposable
    {
        /// <summary>
        /// Weak reference to the event source, used only when Init runs on a first or renewed
        /// subscription.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the connection point for this interface's identifier and starts a new helper list,
        /// with the same failure behaviour as the other Init methods.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tmpConnectionPoint = null;
            Guid tmpIID = new Guid(0x516de684, 0x650a, 0x4d58, 0x8c, 0x57, 0x6a, 0xd8, 0x64, 0x07, 0xf0, 0x93);
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            m_ConnectionPoint = tmpConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Advises a new helper for the session-event handler and keeps its cookie so that removal
        /// can unadvise that exact connection.
        /// </summary>
        public void add_PtzSessionEvent(PtzEvents_PtzSessionEventEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                PtzEvents_SinkHelper tmpSinkHelper = new PtzEvents_SinkHelper();
                int tmpCookie = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_PtzSessionEventDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one matching helper per call. Removing a handler that was added twice leaves the
        /// second registration advised.
        /// </summary>
        public void remove_PtzSessionEvent(PtzEvents_PtzSessionEventEventHandler eventDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int tmpCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < tmpCount; ++i)
                    {
                        PtzEvents_SinkHelper tmpSinkHelper = (PtzEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if ((tmpSinkHelper.m_PtzSessionEventDelegate != null) && (tmpSinkHelper.m_PtzSessionEventDelegate.Equals(eventDelegate)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // The count includes the helper just removed, so 1 means none remain
                            // and the connection point is released.
                            if (tmpCount == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Stores the container weakly after the cast. Handlers can then be added, which triggers
        /// Init.
        /// </summary>
        public PtzEvents_EventProvider(Object container)
        {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container, false);
        }

        /// <summary>
        /// Serialises with add and remove through the same monitor, so the helper list cannot
        /// change while its cookies are being unadvised.
        /// </summary>
        public void Dispose()
        {
            // Unadvises the sinks still connected and releases the connection point: the provider's finalization.
            lock (this) if (m_ConnectionPoint != null)
            {
                foreach (PtzEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null; m_aEventSinkHelpers = null;
            }
            GC.SuppressFinalize(this);
        }
    }
}
