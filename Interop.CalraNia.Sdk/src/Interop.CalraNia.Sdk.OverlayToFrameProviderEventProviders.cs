/*
 * Connects COM connection-point events to .NET delegates for several event interfaces, with one
 * provider class per interface. Each provider keeps only a weak reference to the source object.
 * The first handler added asks that source, through Init, for the connection point of its
 * interface. Every added handler gets its own sink helper, which is advised on the connection
 * point and kept in a list with its cookie; removing a handler unadvises the first sink that holds
 * an equal delegate. When the last sink goes, or when Dispose runs, the connection point is
 * released and both fields return to null, so the next add starts over with Init. All add, remove
 * and Dispose bodies lock on the provider instance.
 */
namespace CalraNia.Sdk
{
    internal sealed partial class OverlayEvents_EventProvider : OverlayEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Registers one handler by advising a new sink. Each call makes its own sink and cookie,
        /// so adding the same handler twice yields two sinks, and two remove calls are needed to
        /// detach both.
        /// </summary>
        public void add_OnControlRightMouseClick(OverlayEvents_OnControlRightMouseClickEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                // With the ref-flag overload, the finally block releases the monitor only if it
                // was really acquired, even when an exception interrupts Enter itself.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // A null connection point means nothing is connected, either on first use or after
                // the last sink was removed or Dispose ran. Init then finds the connection point
                // and starts a fresh sink list.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                OverlayEvents_SinkHelper SinkHelper = new OverlayEvents_SinkHelper();
                int cookie = 0;
                // Advise hands the sink to the COM source and returns the cookie for this
                // connection. If Advise throws, the sink never reaches the list, and the finally
                // block still releases the lock.
                m_ConnectionPoint.Advise(SinkHelper, out cookie);
                // The cookie is the only key Unadvise accepts later, so it is stored with the sink
                // that owns it.
                SinkHelper.m_dwCookie = cookie;
                SinkHelper.m_OnControlRightMouseClickDelegate = handler;
                // The sink is listed only after Advise has succeeded, so every listed sink is
                // matched to a cookie.
                m_aEventSinkHelpers.Add(SinkHelper);
            }
            finally
            {
                if (lockTaken) System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Detaches one registration of the handler. The list is scanned from the front and only
        /// the first sink whose delegate equals the handler is removed. A handler that is not
        /// found, or a call made while nothing is connected, does nothing.
        /// </summary>
        public void remove_OnControlRightMouseClick(OverlayEvents_OnControlRightMouseClickEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // The list is null before the first add and after teardown, so a remove at those
                // times simply returns.
                if (m_aEventSinkHelpers != null)
                {
                    // The count is captured before removal. The loop breaks right after RemoveAt,
                    // so the stale count never indexes the shrunk list, and a value of 1 here
                    // means the list is now empty.
                    int sinkCount = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < sinkCount; index++)
                    {
                        OverlayEvents_SinkHelper SinkHelper = (OverlayEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // Delegate equality compares target and method, so a new delegate built
                        // from the same method and object matches the stored one. Because Equals
                        // on a stored delegate returns false for null, passing null never removes
                        // anything.
                        if (SinkHelper.m_OnControlRightMouseClickDelegate != null &&
                            SinkHelper.m_OnControlRightMouseClickDelegate.Equals(handler) == true)
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            // Unadvise with the stored cookie stops the source from calling this
                            // sink.
                            m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                            // Example: with two sinks, sinkCount is 2 and the connection stays
                            // open after one removal. Removing the other sink then sees 1 and
                            // tears everything down.
                            if (sinkCount == 1)
                            {
                                // Releasing the runtime callable wrapper drops this provider's
                                // reference to the connection point without waiting for garbage
                                // collection. Both fields are nulled together, so the next add
                                // goes through Init again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
                if (lockTaken) System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Runs under the lock from an add method when m_ConnectionPoint is null. The source is
        /// read through the weak reference; if it has been collected, Target is null and the call
        /// throws NullReferenceException. Handlers can therefore be added only while the source
        /// object is alive.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
            // These sixteen bytes form the identifier passed to FindConnectionPoint, which picks
            // the connection point for this provider's event interface. Each provider class uses
            // its own value.
            System.Guid InterfaceGuid = new System.Guid(new byte[] { 0xA1, 0xCC, 0x8B, 0xC8, 0xC1, 0x04, 0x50, 0x44, 0x8F, 0x6C, 0xDB, 0x8A, 0xEF, 0x6C, 0x10, 0xA1 });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref InterfaceGuid, out tmp);
            // FindConnectionPoint returns its result through an out parameter, so a local receives
            // it before it is stored.
            m_ConnectionPoint = tmp;
            // The list is created together with the connection point, so the two fields are always
            // both null or both set.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// The cast throws InvalidCastException if the source object does not expose
        /// IConnectionPointContainer, so an unsuitable source fails here rather than at the first
        /// add.
        /// </summary>
        public OverlayEvents_EventProvider(object ConnectionPointContainer)
        {
            // A short weak reference (trackResurrection false) does not keep the source alive; the
            // connection point itself is looked up later, in Init.
            m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)ConnectionPointContainer, false);
        }
        public void Dispose()
        {
            // Unadvises the sinks still connected and releases the connection point: the provider's finalization.
            lock (this) if (m_ConnectionPoint != null)
            {
                // Unadvises every cookie still in the list, covering handlers that were added but
                // never removed. The list is non-null here because it is always set together with
                // m_ConnectionPoint.
                foreach (OverlayEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null; m_aEventSinkHelpers = null;
            }
            // Runs outside the lock whether or not anything was connected. A second Dispose finds
            // m_ConnectionPoint null, skips the teardown and only repeats this call.
            System.GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Weak handle to the event source, read only in Init.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Sink helpers that are currently advised, each holding its cookie and one delegate. It is
        /// null whenever m_ConnectionPoint is null.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// The add methods test this field for null to decide whether Init must run first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
    }

    internal sealed partial class VideoControlEvents2_EventProvider : VideoControlEvents2_Event, System.IDisposable
    {
        /// <summary>
        /// MouseMove and PaneAudioStateChange share one connection point and one sink list. The
        /// connection therefore stays open until the last sink of either kind has been removed.
        /// </summary>
        public void add_MouseMove(VideoControlEvents2_MouseMoveEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                VideoControlEvents2_SinkHelper SinkHelper = new VideoControlEvents2_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(SinkHelper, out cookie);
                SinkHelper.m_dwCookie = cookie;
                // Only the MouseMove delegate field is set on this sink; the cookie ties it to
                // this one registration.
                SinkHelper.m_MouseMoveDelegate = handler;
                m_aEventSinkHelpers.Add(SinkHelper);
            }
            finally
            {
                if (lockTaken) System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The same scan-and-unadvise pattern as the other remove methods. Matching looks only at
        /// the MouseMove delegate field.
        /// </summary>
        public void remove_MouseMove(VideoControlEvents2_MouseMoveEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null)
                {
                    int sinkCount = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < sinkCount; index++)
                    {
                        VideoControlEvents2_SinkHelper SinkHelper = (VideoControlEvents2_SinkHelper)m_aEventSinkHelpers[index];
                        if (SinkHelper.m_MouseMoveDelegate != null &&
                            SinkHelper.m_MouseMoveDelegate.Equals(handler) == true)
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                            // sinkCount counts sinks of both events. Example: one MouseMove sink
                            // and one PaneAudioStateChange sink give 2, so removing the MouseMove
                            // handler leaves the connection open for the other.
                            if (sinkCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
                if (lockTaken) System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Shares the lazy Init and the sink list with add_MouseMove, so whichever event is
        /// subscribed first opens the connection.
        /// </summary>
        public void add_PaneAudioStateChange(VideoControlEvents2_PaneAudioStateChangeEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                VideoControlEvents2_SinkHelper SinkHelper = new VideoControlEvents2_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(SinkHelper, out cookie);
                SinkHelper.m_dwCookie = cookie;
                SinkHelper.m_PaneAudioStateChangeDelegate = handler;
                m_aEventSinkHelpers.Add(SinkHelper);
            }
            finally
            {
                if (lockTaken) System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_PaneAudioStateChange(VideoControlEvents2_PaneAudioStateChangeEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null)
                {
                    int sinkCount = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < sinkCount; index++)
                    {
                        VideoControlEvents2_SinkHelper SinkHelper = (VideoControlEvents2_SinkHelper)m_aEventSinkHelpers[index];
                        // Matching looks only at the PaneAudioStateChange delegate field, so
                        // equal-looking MouseMove registrations are not compared here.
                        if (SinkHelper.m_PaneAudioStateChangeDelegate != null &&
                            SinkHelper.m_PaneAudioStateChangeDelegate.Equals(handler) == true)
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                            // The connection closes only when this removal empties the shared
                            // list, whichever event the remaining sinks serve.
                            if (sinkCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
                if (lockTaken) System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Same contract as the other Init methods: it needs the source still reachable through the
        /// weak reference and runs only while m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
            // Identifier of the event interface whose connection point this provider uses.
            System.Guid InterfaceGuid = new System.Guid(new byte[] { 0x57, 0xC2, 0x26, 0x6D, 0xB1, 0xBD, 0x39, 0x4E, 0xA9, 0x80, 0x4B, 0x7A, 0x51, 0x49, 0x30, 0x0B });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref InterfaceGuid, out tmp);
            m_ConnectionPoint = tmp;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public VideoControlEvents2_EventProvider(object ConnectionPointContainer)
        {
            // Casting here fails early with InvalidCastException when the object lacks
            // IConnectionPointContainer.
            m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)ConnectionPointContainer, false);
        }
        public void Dispose()
        {
            // Unadvises the sinks still connected and releases the connection point: the provider's finalization.
            lock (this) if (m_ConnectionPoint != null)
            {
                // Unadvises sinks of both events in one pass, since they share the list.
                foreach (VideoControlEvents2_SinkHelper sinkHelper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null; m_aEventSinkHelpers = null;
            }
            // Reached even when nothing was connected, so calling Dispose twice leaves the state
            // unchanged.
            System.GC.SuppressFinalize(this);
        }
        private System.WeakReference m_wkConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null together with m_aEventSinkHelpers before the first add and after teardown.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
    }

    internal sealed partial class VideoControlEvents3_EventProvider : VideoControlEvents3_Event, System.IDisposable
    {
        /// <summary>
        /// Advises a separate sink for each call, so duplicates need matching remove calls.
        /// </summary>
        public void add_DragAction(VideoControlEvents3_DragActionEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                VideoControlEvents3_SinkHelper SinkHelper = new VideoControlEvents3_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(SinkHelper, out cookie);
                SinkHelper.m_dwCookie = cookie;
                SinkHelper.m_DragActionDelegate = handler;
                m_aEventSinkHelpers.Add(SinkHelper);
            }
            finally
            {
                if (lockTaken) System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes at most one registration per call: the first sink whose DragAction delegate
        /// equals the handler.
        /// </summary>
        public void remove_DragAction(VideoControlEvents3_DragActionEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null)
                {
                    int sinkCount = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < sinkCount; index++)
                    {
                        VideoControlEvents3_SinkHelper SinkHelper = (VideoControlEvents3_SinkHelper)m_aEventSinkHelpers[index];
                        if (SinkHelper.m_DragActionDelegate != null &&
                            SinkHelper.m_DragActionDelegate.Equals(handler) == true)
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                            // A count of 1 before RemoveAt means the list is now empty, so the
                            // connection point is released and both fields reset.
                            if (sinkCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
                if (lockTaken) System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Needs the source object still alive through the weak reference, or the cast on a null
        /// Target makes the call throw.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
            // Identifier passed to FindConnectionPoint to select this provider's event interface.
            System.Guid InterfaceGuid = new System.Guid(new byte[] { 0x39, 0xAF, 0x96, 0x9C, 0x7A, 0xD5, 0x02, 0x4D, 0xB7, 0x58, 0x67, 0x49, 0xF0, 0x70, 0x1E, 0x82 });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref InterfaceGuid, out tmp);
            m_ConnectionPoint = tmp;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Only a weak reference to the source is kept, so the provider does not extend its
        /// lifetime.
        /// </summary>
        public VideoControlEvents3_EventProvider(object ConnectionPointContainer)
        {
            m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)ConnectionPointContainer, false);
        }
        public void Dispose()
        {
            // Unadvises the sinks still connected and releases the connection point: the provider's finalization.
            lock (this) if (m_ConnectionPoint != null)
            {
                // Each remaining cookie is unadvised before the connection point is released.
                foreach (VideoControlEvents3_SinkHelper sinkHelper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null; m_aEventSinkHelpers = null;
            }
            System.GC.SuppressFinalize(this);
        }
        private System.WeakReference m_wkConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Both the add and remove paths depend on this being null exactly when the list is null.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
    }

    internal sealed partial class IMediaDecompressProgressEvents_EventProvider : IMediaDecompressProgressEvents_Event, System.IDisposable
    {
        /// <summary>
        /// A lazy Init on first use, then one new sink with its own cookie for this handler.
        /// </summary>
        public void add_MediaDecompressProgress(IMediaDecompressProgressEvents_MediaDecompressProgressEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IMediaDecompressProgressEvents_SinkHelper SinkHelper = new IMediaDecompressProgressEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(SinkHelper, out cookie);
                SinkHelper.m_dwCookie = cookie;
                SinkHelper.m_MediaDecompressProgressDelegate = handler;
                m_aEventSinkHelpers.Add(SinkHelper);
            }
            finally
            {
                if (lockTaken) System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Scans for the first equal MediaDecompressProgress delegate. A handler that is absent, or
        /// null, leaves everything unchanged.
        /// </summary>
        public void remove_MediaDecompressProgress(IMediaDecompressProgressEvents_MediaDecompressProgressEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null)
                {
                    int sinkCount = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < sinkCount; index++)
                    {
                        IMediaDecompressProgressEvents_SinkHelper SinkHelper = (IMediaDecompressProgressEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (SinkHelper.m_MediaDecompressProgressDelegate != null &&
                            SinkHelper.m_MediaDecompressProgressDelegate.Equals(handler) == true)
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                            // Example: three registrations give counts of 3, 2 and finally 1 on
                            // successive removals, and only the last removal releases the
                            // connection point.
                            if (sinkCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
                if (lockTaken) System.Threading.Monitor.Exit(this);
            }
        }
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
            // Selects this provider's connection point; the value is used only as the
            // FindConnectionPoint argument.
            System.Guid InterfaceGuid = new System.Guid(new byte[] { 0x77, 0x01, 0x1D, 0x5C, 0xE4, 0xBD, 0xD9, 0x4A, 0xA8, 0xA4, 0x57, 0xD0, 0xBA, 0xA3, 0x39, 0x90 });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref InterfaceGuid, out tmp);
            m_ConnectionPoint = tmp;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// An object without IConnectionPointContainer makes this cast throw InvalidCastException.
        /// </summary>
        public IMediaDecompressProgressEvents_EventProvider(object ConnectionPointContainer)
        {
            m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)ConnectionPointContainer, false);
        }
        public void Dispose()
        {
            // Unadvises the sinks still connected and releases the connection point: the provider's finalization.
            lock (this) if (m_ConnectionPoint != null)
            {
                // Unadvises every registration still held before the connection point is released.
                foreach (IMediaDecompressProgressEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null; m_aEventSinkHelpers = null;
            }
            System.GC.SuppressFinalize(this);
        }
        private System.WeakReference m_wkConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
    }

    internal sealed partial class DeviceDiscoveryEvents_EventProvider : DeviceDiscoveryEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Follows the same add pattern: lock, Init if disconnected, Advise, store the cookie and
        /// delegate, then list the sink.
        /// </summary>
        public void add_OnDeviceDiscovered(DeviceDiscoveryEvents_OnDeviceDiscoveredEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                DeviceDiscoveryEvents_SinkHelper SinkHelper = new DeviceDiscoveryEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(SinkHelper, out cookie);
                SinkHelper.m_dwCookie = cookie;
                SinkHelper.m_OnDeviceDiscoveredDelegate = handler;
                m_aEventSinkHelpers.Add(SinkHelper);
            }
            finally
            {
                if (lockTaken) System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes only the first matching sink; equality follows delegate target and method.
        /// </summary>
        public void remove_OnDeviceDiscovered(DeviceDiscoveryEvents_OnDeviceDiscoveredEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null)
                {
                    int sinkCount = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < sinkCount; index++)
                    {
                        DeviceDiscoveryEvents_SinkHelper SinkHelper = (DeviceDiscoveryEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (SinkHelper.m_OnDeviceDiscoveredDelegate != null &&
                            SinkHelper.m_OnDeviceDiscoveredDelegate.Equals(handler) == true)
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                            // Tears down only when this removal leaves no sinks, so a later add
                            // reconnects through Init.
                            if (sinkCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
                if (lockTaken) System.Threading.Monitor.Exit(this);
            }
        }
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
            // Identifier of this provider's event interface, handed to FindConnectionPoint.
            System.Guid InterfaceGuid = new System.Guid(new byte[] { 0x46, 0xF5, 0x55, 0xD0, 0xBA, 0x53, 0x68, 0x40, 0x92, 0x22, 0xB3, 0x3E, 0xF6, 0xC4, 0xF3, 0x05 });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref InterfaceGuid, out tmp);
            m_ConnectionPoint = tmp;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Keeps a weak reference only; Init later needs the source still reachable to find the
        /// connection point.
        /// </summary>
        public DeviceDiscoveryEvents_EventProvider(object ConnectionPointContainer)
        {
            m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)ConnectionPointContainer, false);
        }
        public void Dispose()
        {
            // Unadvises the sinks still connected and releases the connection point: the provider's finalization.
            lock (this) if (m_ConnectionPoint != null)
            {
                // Unadvises each registration still held, then drops the connection point.
                foreach (DeviceDiscoveryEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null; m_aEventSinkHelpers = null;
            }
            System.GC.SuppressFinalize(this);
        }
        private System.WeakReference m_wkConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
    }

    internal sealed partial class _IFrameProviderEvents_EventProvider : _IFrameProviderEvents_Event, System.IDisposable
    {

        /// <summary>
        /// Requires that the weak reference still resolves to the source; otherwise the cast of a
        /// null Target makes the call throw. It fills both fields together.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
            // Identifier of the event interface whose connection point this provider looks up.
            System.Guid InterfaceGuid = new System.Guid(new byte[] { 0x36, 0xD8, 0x7B, 0xA5, 0x53, 0x72, 0x96, 0x45, 0x9C, 0x1B, 0x6B, 0xAF, 0xA0, 0xDB, 0x74, 0x05 });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref InterfaceGuid, out tmp);
            m_ConnectionPoint = tmp;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// The cast throws InvalidCastException at construction if the object does not expose
        /// IConnectionPointContainer.
        /// </summary>
        public _IFrameProviderEvents_EventProvider(object ConnectionPointContainer)
        {
            m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)ConnectionPointContainer, false);
        }
        public void Dispose()
        {
            // Unadvises the sinks still connected and releases the connection point: the provider's finalization.
            lock (this) if (m_ConnectionPoint != null)
            {
                // With no connection point the block is skipped, so a provider that was never
                // connected does nothing here.
                foreach (_IFrameProviderEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null; m_aEventSinkHelpers = null;
            }
            // Called whether or not a connection existed, and again on a repeated Dispose.
            System.GC.SuppressFinalize(this);
        }
        private System.WeakReference m_wkConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until Init runs, and null again after Dispose.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
    }
}
