/*
 * Connects .NET delegates for three object-tracking events to a COM source's connection point. The
 * source is held only weakly. The connection point and helper list are created on the first add_,
 * and each add_ advises its own sink helper holding one delegate and a cookie. Each remove_
 * unadvises the first matching helper, and it drops the connection point once no helpers of any
 * event remain. Dispose unadvises the rest, and all changes run under lock(this).
 */
namespace CalraNia.Sdk
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    using _ObjectTrackingEvents_SinkHelper = ObjectTrackingEvents_SinkHelper;

    internal sealed partial class ObjectTrackingEvents_EventProvider : ObjectTrackingEvents_Event, IDisposable
    {
        /// <summary>
        /// A weak hold on the event source, read by Init. The source has to be alive when a handler
        /// is first added.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;

        /// <summary>
        /// Sink helpers for all three events in one list. It is null until an add_ and after the
        /// last removal.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// A null value here means Init must run before the next Advise.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint aConnectionPoint = null;
            // Identifies the event interface whose connection point is requested.
            Guid tmpGuid = new Guid(0x0eea11f3, 0xbf28, 0x4a0f, 0x88, 0x8b, 0x21, 0x84, 0x3f, 0x65, 0xee, 0xd3);

            ((IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref tmpGuid, out aConnectionPoint);
            m_ConnectionPoint = aConnectionPoint;

            m_aEventSinkHelpers = new ArrayList();
        }

        #region ObjectTrackingEvents_Event Member

        /// <summary>
        /// Creates and advises a fresh sink helper on every call, so a handler added twice is
        /// connected twice.
        /// </summary>
        public void add_ToggleObjectTracking(ObjectTrackingEvents_ToggleObjectTrackingEventHandler aHandler)
        {
            lock (this)
            {
                _ObjectTrackingEvents_SinkHelper aSinkHelper;
                int dwCookie;

                // This happens on the first subscription or after a remove_ emptied the list.
                if (m_ConnectionPoint == null)
                    Init();

                aSinkHelper = new _ObjectTrackingEvents_SinkHelper();
                dwCookie = 0;
                // The cookie returned here is the only handle Unadvise accepts for this sink.
                m_ConnectionPoint.Advise(aSinkHelper, out dwCookie);
                aSinkHelper.m_dwCookie = dwCookie;
                aSinkHelper.m_ToggleObjectTrackingDelegate = aHandler;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
        }
        /// <summary>
        /// Quietly ignores a handler that is not subscribed, and also the case where nothing is
        /// subscribed.
        /// </summary>
        public void remove_ToggleObjectTracking(ObjectTrackingEvents_ToggleObjectTrackingEventHandler aHandler)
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
                        _ObjectTrackingEvents_SinkHelper aSinkHelper = (_ObjectTrackingEvents_SinkHelper)m_aEventSinkHelpers[n];

                        // The comparison is by delegate equality, meaning the same target and
                        // method. Helpers made for the other two events have a null field here and
                        // are skipped.
                        if (aSinkHelper.m_ToggleObjectTrackingDelegate != null && aSinkHelper.m_ToggleObjectTrackingDelegate.Equals(aHandler) == true)
                        {
                            m_aEventSinkHelpers.RemoveAt(n);
                            m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                            // A count of 1 taken before RemoveAt means the list is now empty. In
                            // that case the connection point is released and both fields are reset
                            // so the next add_ calls Init.
                            if (nLen == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Stops after the first match, because the removal shifted the list
                            // under the cached nLen.
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same pattern as add_ToggleObjectTracking, but it sets the previous-camera delegate.
        /// </summary>
        public void add_ObjectTrackingPreviousCamera(ObjectTrackingEvents_ObjectTrackingPreviousCameraEventHandler aHandler)
        {
            lock (this)
            {
                _ObjectTrackingEvents_SinkHelper aSinkHelper;
                int dwCookie;

                if (m_ConnectionPoint == null)
                    Init();

                aSinkHelper = new _ObjectTrackingEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(aSinkHelper, out dwCookie);
                aSinkHelper.m_dwCookie = dwCookie;
                aSinkHelper.m_ObjectTrackingPreviousCameraDelegate = aHandler;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
        }
        /// <summary>
        /// Releases the connection when this helper was the last one of any event.
        /// </summary>
        public void remove_ObjectTrackingPreviousCamera(ObjectTrackingEvents_ObjectTrackingPreviousCameraEventHandler aHandler)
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
                        _ObjectTrackingEvents_SinkHelper aSinkHelper = (_ObjectTrackingEvents_SinkHelper)m_aEventSinkHelpers[n];

                        if (aSinkHelper.m_ObjectTrackingPreviousCameraDelegate != null && aSinkHelper.m_ObjectTrackingPreviousCameraDelegate.Equals(aHandler) == true)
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
        /// Advises a sink carrying the start-camera handler and adds it to the shared list.
        /// </summary>
        public void add_ObjectTrackingStartCamera(ObjectTrackingEvents_ObjectTrackingStartCameraEventHandler aHandler)
        {
            lock (this)
            {
                _ObjectTrackingEvents_SinkHelper aSinkHelper;
                int dwCookie;

                if (m_ConnectionPoint == null)
                    Init();

                aSinkHelper = new _ObjectTrackingEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(aSinkHelper, out dwCookie);
                aSinkHelper.m_dwCookie = dwCookie;
                aSinkHelper.m_ObjectTrackingStartCameraDelegate = aHandler;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
        }
        /// <summary>
        /// Unadvises the first helper with an equal start-camera delegate.
        /// </summary>
        public void remove_ObjectTrackingStartCamera(ObjectTrackingEvents_ObjectTrackingStartCameraEventHandler aHandler)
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
                        _ObjectTrackingEvents_SinkHelper aSinkHelper = (_ObjectTrackingEvents_SinkHelper)m_aEventSinkHelpers[n];

                        if (aSinkHelper.m_ObjectTrackingStartCameraDelegate != null && aSinkHelper.m_ObjectTrackingStartCameraDelegate.Equals(aHandler) == true)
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
        /// ObjectTrackingEvents_EventProvider class constructor
        /// </summary>
        public ObjectTrackingEvents_EventProvider(Object aObject)
        {
            // Throws InvalidCastException if aObject is not an IConnectionPointContainer.
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)aObject, false);
        }
        public void Dispose()
        {
            // Unadvises the sinks still connected and releases the connection point: the provider's finalization.
            lock (this) if (m_ConnectionPoint != null)
            {
                // Unadvises every sink still in the list, by its stored cookie.
                foreach (ObjectTrackingEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null; m_aEventSinkHelpers = null;
            }
            // Reached even when nothing was connected, so finalization is always suppressed after
            // Dispose.
            GC.SuppressFinalize(this);
        }


    }
}
