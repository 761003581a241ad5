/*
 * Connects .NET delegates to a COM object's connection point for six events. The constructor keeps
 * only a weak reference to the source object. The first add_ call runs Init to look up the
 * connection point and create the helper list. Every add_ then advises a new sink helper that
 * carries one delegate and the cookie it was given. Each remove_ finds the first helper holding an
 * equal delegate for its event, unadvises it, and releases the connection point once the shared
 * list is empty, so a later add_ runs Init again. All of these steps run under lock(this), and
 * Dispose unadvises whatever sinks are left.
 */
namespace CalraNia.Sdk
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    using _ExternalVideoPtzEvents_SinkHelper = ExternalVideoPtzEvents_SinkHelper;

    internal sealed partial class ExternalVideoPtzEvents_EventProvider : ExternalVideoPtzEvents_Event, IDisposable
    {
        /// <summary>
        /// Holds the source object as an IConnectionPointContainer without keeping it alive. Init
        /// reads Target from it, so the source must still be reachable when the first handler is
        /// added or re-added.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;

        /// <summary>
        /// One helper per Advise call, shared by all six event kinds, so its Count mixes handlers
        /// of different events. It is null before the first add_ and again after the last remove_
        /// or Dispose.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// A null value here is the signal that Init has not run, or that the connection was
        /// released. It is set and cleared together with m_aEventSinkHelpers, which is why add_
        /// tests this field while remove_ tests the list.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs only from an add_ method, under its lock, while no connection point is held. It
        /// fetches the connection point for the event interface and starts a fresh, empty helper
        /// list.
        /// </summary>
        private void Init()
        {
            IConnectionPoint aConnectionPoint = null;
            // The fixed interface identifier of the outgoing event interface that
            // FindConnectionPoint is asked for.
            Guid tmpGuid = new Guid(0x90aa0894, 0x5d10, 0x4772, 0xa6, 0x62, 0xbc, 0x46, 0x1b, 0x91, 0x5c, 0x11);

            ((IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref tmpGuid, out aConnectionPoint);
            m_ConnectionPoint = aConnectionPoint;

            // A new list is created on every Init because remove_ and Dispose set the old one to
            // null when they release the connection point.
            m_aEventSinkHelpers = new ArrayList();
        }

        #region ExternalVideoPtzEvents_Event Member

        /// <summary>
        /// Every call registers a separate COM connection, even for a delegate that is already
        /// subscribed. Adding the same handler twice therefore gives two helpers, and it takes two
        /// remove_ calls to detach both.
        /// </summary>
        public void add_ExternalCameraPtzBeginRequest(ExternalVideoPtzEvents_ExternalCameraPtzBeginRequestEventHandler aHandler)
        {
            // The lock makes Init, Advise and the list update one step relative to other add_,
            // remove_ and Dispose calls on this provider.
            lock (this)
            {
                _ExternalVideoPtzEvents_SinkHelper aSinkHelper;
                int dwCookie;

                // This is the lazy start, taken on the first subscription and again after the last
                // handler was removed.
                if (m_ConnectionPoint == null)
                    Init();

                aSinkHelper = new _ExternalVideoPtzEvents_SinkHelper();
                dwCookie = 0;
                // Advise registers the helper as the sink and returns a cookie identifying this
                // one connection. Unadvise needs exactly that cookie later, which is why it is
                // stored on the helper.
                m_ConnectionPoint.Advise(aSinkHelper, out dwCookie);
                aSinkHelper.m_dwCookie = dwCookie;
                // Only this event's delegate field is set, so the helper answers
                // remove_ExternalCameraPtzBeginRequest and is skipped by the other remove_
                // methods.
                aSinkHelper.m_ExternalCameraPtzBeginRequestDelegate = aHandler;
                // If Advise throws, this line is not reached and the helper is not tracked. The
                // connection point and the list from Init stay in place.
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
        }
        /// <summary>
        /// Does nothing if the list is null or if no helper holds an equal delegate.
        /// </summary>
        public void remove_ExternalCameraPtzBeginRequest(ExternalVideoPtzEvents_ExternalCameraPtzBeginRequestEventHandler aHandler)
        {
            lock (this)
            {
                int nLen;
                int n;

                if (m_aEventSinkHelpers != null)
                {
                    nLen = m_aEventSinkHelpers.Count;
                    for (n = 0; n < nLen; n++)
                    {
                        _ExternalVideoPtzEvents_SinkHelper aSinkHelper = (_ExternalVideoPtzEvents_SinkHelper)m_aEventSinkHelpers[n];

                        // Delegate equality compares the target and the method, so a newly built
                        // delegate for the same method on the same object matches. The null check
                        // passes over helpers that were created for the other events.
                        if (aSinkHelper.m_ExternalCameraPtzBeginRequestDelegate != null && aSinkHelper.m_ExternalCameraPtzBeginRequestDelegate.Equals(aHandler) == true)
                        {
                            // The helper is taken out of the list before Unadvise is called, so it
                            // leaves the list even if Unadvise throws.
                            m_aEventSinkHelpers.RemoveAt(n);
                            m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                            // nLen is the count before RemoveAt. A value of 1 therefore means the
                            // list is now empty. For example, with one
                            // ExternalCameraPtzBeginRequest handler and one AddVirtualPreset
                            // handler, removing the first sees nLen 2 and keeps the connection.
                            // Removing the second sees nLen 1 and releases it.
                            if (nLen == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Only the first match is removed. The loop also has to stop here
                            // because the list just shrank, so nLen is out of date and a further
                            // index could run past the end.
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same steps as add_ExternalCameraPtzBeginRequest, but the helper carries the
        /// control-action delegate. It still joins the one shared list.
        /// </summary>
        public void add_ExternalCameraControlAction(ExternalVideoPtzEvents_ExternalCameraControlActionEventHandler aHandler)
        {
            lock (this)
            {
                _ExternalVideoPtzEvents_SinkHelper aSinkHelper;
                int dwCookie;

                if (m_ConnectionPoint == null)
                    Init();

                aSinkHelper = new _ExternalVideoPtzEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(aSinkHelper, out dwCookie);
                aSinkHelper.m_dwCookie = dwCookie;
                aSinkHelper.m_ExternalCameraControlActionDelegate = aHandler;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
        }
        /// <summary>
        /// The release on a last entry counts helpers of every event, not only control-action ones.
        /// </summary>
        public void remove_ExternalCameraControlAction(ExternalVideoPtzEvents_ExternalCameraControlActionEventHandler aHandler)
        {
            lock (this)
            {
                int nLen;
                int n;

                if (m_aEventSinkHelpers != null)
                {
                    nLen = m_aEventSinkHelpers.Count;
                    for (n = 0; n < nLen; n++)
                    {
                        _ExternalVideoPtzEvents_SinkHelper aSinkHelper = (_ExternalVideoPtzEvents_SinkHelper)m_aEventSinkHelpers[n];

                        if (aSinkHelper.m_ExternalCameraControlActionDelegate != null && aSinkHelper.m_ExternalCameraControlActionDelegate.Equals(aHandler) == true)
                        {
                            m_aEventSinkHelpers.RemoveAt(n);
                            m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                            if (nLen == 1)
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
        }
        /// <summary>
        /// Advises one more sink whose only delegate is the add-virtual-preset handler.
        /// </summary>
        public void add_AddVirtualPreset(ExternalVideoPtzEvents_AddVirtualPresetEventHandler aHandler)
        {
            lock (this)
            {
                _ExternalVideoPtzEvents_SinkHelper aSinkHelper;
                int dwCookie;

                if (m_ConnectionPoint == null)
                    Init();

                aSinkHelper = new _ExternalVideoPtzEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(aSinkHelper, out dwCookie);
                aSinkHelper.m_dwCookie = dwCookie;
                aSinkHelper.m_AddVirtualPresetDelegate = aHandler;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
        }
        /// <summary>
        /// Matches only helpers whose AddVirtualPreset delegate equals aHandler. It removes the
        /// first such helper and releases the connection when it was the last one.
        /// </summary>
        public void remove_AddVirtualPreset(ExternalVideoPtzEvents_AddVirtualPresetEventHandler aHandler)
        {
            lock (this)
            {
                int nLen;
                int n;

                if (m_aEventSinkHelpers != null)
                {
                    nLen = m_aEventSinkHelpers.Count;
                    for (n = 0; n < nLen; n++)
                    {
                        _ExternalVideoPtzEvents_SinkHelper aSinkHelper = (_ExternalVideoPtzEvents_SinkHelper)m_aEventSinkHelpers[n];

                        if (aSinkHelper.m_AddVirtualPresetDelegate != null && aSinkHelper.m_AddVirtualPresetDelegate.Equals(aHandler) == true)
                        {
                            m_aEventSinkHelpers.RemoveAt(n);
                            m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                            if (nLen == 1)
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
        }
        /// <summary>
        /// Advises one more sink carrying the remove-virtual-preset handler, under the same lock
        /// and lazy Init.
        /// </summary>
        public void add_RemoveVirtualPreset(ExternalVideoPtzEvents_RemoveVirtualPresetEventHandler aHandler)
        {
            lock (this)
            {
                _ExternalVideoPtzEvents_SinkHelper aSinkHelper;
                int dwCookie;

                if (m_ConnectionPoint == null)
                    Init();

                aSinkHelper = new _ExternalVideoPtzEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(aSinkHelper, out dwCookie);
                aSinkHelper.m_dwCookie = dwCookie;
                aSinkHelper.m_RemoveVirtualPresetDelegate = aHandler;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
        }
        /// <summary>
        /// Removes the first helper with an equal RemoveVirtualPreset delegate, if there is one.
        /// </summary>
        public void remove_RemoveVirtualPreset(ExternalVideoPtzEvents_RemoveVirtualPresetEventHandler aHandler)
        {
            lock (this)
            {
                int nLen;
                int n;

                if (m_aEventSinkHelpers != null)
                {
                    nLen = m_aEventSinkHelpers.Count;
                    for (n = 0; n < nLen; n++)
                    {
                        _ExternalVideoPtzEvents_SinkHelper aSinkHelper = (_ExternalVideoPtzEvents_SinkHelper)m_aEventSinkHelpers[n];

                        if (aSinkHelper.m_RemoveVirtualPresetDelegate != null && aSinkHelper.m_RemoveVirtualPresetDelegate.Equals(aHandler) == true)
                        {
                            m_aEventSinkHelpers.RemoveAt(n);
                            m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                            if (nLen == 1)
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
        }
        /// <summary>
        /// Advises one more sink carrying the update-virtual-preset handler.
        /// </summary>
        public void add_UpdateVirtualPreset(ExternalVideoPtzEvents_UpdateVirtualPresetEventHandler aHandler)
        {
            lock (this)
            {
                _ExternalVideoPtzEvents_SinkHelper aSinkHelper;
                int dwCookie;

                if (m_ConnectionPoint == null)
                    Init();

                aSinkHelper = new _ExternalVideoPtzEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(aSinkHelper, out dwCookie);
                aSinkHelper.m_dwCookie = dwCookie;
                aSinkHelper.m_UpdateVirtualPresetDelegate = aHandler;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
        }
        /// <summary>
        /// Removes the first helper with an equal UpdateVirtualPreset delegate and unadvises its
        /// cookie.
        /// </summary>
        public void remove_UpdateVirtualPreset(ExternalVideoPtzEvents_UpdateVirtualPresetEventHandler aHandler)
        {
            lock (this)
            {
                int nLen;
                int n;

                if (m_aEventSinkHelpers != null)
                {
                    nLen = m_aEventSinkHelpers.Count;
                    for (n = 0; n < nLen; n++)
                    {
                        _ExternalVideoPtzEvents_SinkHelper aSinkHelper = (_ExternalVideoPtzEvents_SinkHelper)m_aEventSinkHelpers[n];

                        if (aSinkHelper.m_UpdateVirtualPresetDelegate != null && aSinkHelper.m_UpdateVirtualPresetDelegate.Equals(aHandler) == true)
                        {
                            m_aEventSinkHelpers.RemoveAt(n);
                            m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                            if (nLen == 1)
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
        }
        /// <summary>
        /// Advises one more sink carrying the set-virtual-preset handler.
        /// </summary>
        public void add_SetVirtualPreset(ExternalVideoPtzEvents_SetVirtualPresetEventHandler aHandler)
        {
            lock (this)
            {
                _ExternalVideoPtzEvents_SinkHelper aSinkHelper;
                int dwCookie;

                if (m_ConnectionPoint == null)
                    Init();

                aSinkHelper = new _ExternalVideoPtzEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(aSinkHelper, out dwCookie);
                aSinkHelper.m_dwCookie = dwCookie;
                aSinkHelper.m_SetVirtualPresetDelegate = aHandler;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
        }
        /// <summary>
        /// Removes the first helper with an equal SetVirtualPreset delegate. If it was the last
        /// helper of any kind, the connection point is released.
        /// </summary>
        public void remove_SetVirtualPreset(ExternalVideoPtzEvents_SetVirtualPresetEventHandler aHandler)
        {
            lock (this)
            {
                int nLen;
                int n;

                if (m_aEventSinkHelpers != null)
                {
                    nLen = m_aEventSinkHelpers.Count;
                    for (n = 0; n < nLen; n++)
                    {
                        _ExternalVideoPtzEvents_SinkHelper aSinkHelper = (_ExternalVideoPtzEvents_SinkHelper)m_aEventSinkHelpers[n];

                        if (aSinkHelper.m_SetVirtualPresetDelegate != null && aSinkHelper.m_SetVirtualPresetDelegate.Equals(aHandler) == true)
                        {
                            m_aEventSinkHelpers.RemoveAt(n);
                            m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                            if (nLen == 1)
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
        }
        #endregion

        /// <summary>
        /// ExternalVideoPtzEvents_EventProvider class constructor
        /// </summary>
        public ExternalVideoPtzEvents_EventProvider(Object aObject)
        {
            // The cast throws InvalidCastException if aObject is not a connection point container.
            // Nothing is looked up yet; that waits for the first add_.
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)aObject, false);
        }
        public void Dispose()
        {
            // Unadvises the sinks still connected and releases the connection point: the provider's finalization.
            lock (this) if (m_ConnectionPoint != null)
            {
                // Each remaining helper, whatever its event, is unadvised by its own cookie.
                foreach (ExternalVideoPtzEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                // Drops this provider's reference on the runtime-callable wrapper of the
                // connection point.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                // Clearing both fields makes a second Dispose skip the block, and lets a later
                // add_ start over through Init.
                m_ConnectionPoint = null; m_aEventSinkHelpers = null;
            }
            // Runs whether or not a connection was held, so the garbage collector never runs a
            // finalizer for this object after Dispose.
            GC.SuppressFinalize(this);
        }
    }
}
