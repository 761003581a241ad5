/*
 * Connects .NET delegates for one event to a COM source's connection point. The first add_ looks
 * up the connection point through a weakly held container, and each add_ advises a new sink helper
 * with its own cookie. remove_ unadvises the first equal handler and releases the connection point
 * when none remain. Dispose unadvises the rest.
 */
namespace CalraNia.Sdk
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    using _VideoPtzEvents3_SinkHelper = VideoPtzEvents3_SinkHelper;

    internal sealed partial class VideoPtzEvents3_EventProvider : VideoPtzEvents3_Event, IDisposable
    {
        /// <summary>
        /// Weak, so the provider does not keep the source alive. Init needs it alive.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;

        /// <summary>
        /// Has at most one kind of helper, since this interface has a single event. It is null when
        /// nothing is subscribed.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint aConnectionPoint = null;
            Guid tmpGuid = new Guid(0xfad075c9, 0x7186, 0x44aa, 0x94, 0x6e, 0x81, 0x35, 0x16, 0x8f, 0x34, 0x45);

            ((IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref tmpGuid, out aConnectionPoint);
            m_ConnectionPoint = aConnectionPoint;

            m_aEventSinkHelpers = new ArrayList();
        }

        #region VideoPtzEvents3_Event Member

        /// <summary>
        /// Each call makes a new COM connection, so duplicate handlers are connected separately.
        /// </summary>
        public void add_CameraControlSessionEx(VideoPtzEvents3_CameraControlSessionExEventHandler aHandler)
        {
            lock (this)
            {
                _VideoPtzEvents3_SinkHelper aSinkHelper;
                int dwCookie;

                if (m_ConnectionPoint == null)
                    Init();

                aSinkHelper = new _VideoPtzEvents3_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(aSinkHelper, out dwCookie);
                aSinkHelper.m_dwCookie = dwCookie;
                // The helper is added to the list after Advise succeeds, which means a failed
                // Advise leaves nothing to unadvise later.
                aSinkHelper.m_CameraControlSessionExDelegate = aHandler;
                m_aEventSinkHelpers.Add(aSinkHelper);
            }
        }
        /// <summary>
        /// No effect when the handler is not found or no handler is subscribed.
        /// </summary>
        public void remove_CameraControlSessionEx(VideoPtzEvents3_CameraControlSessionExEventHandler aHandler)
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
                        _VideoPtzEvents3_SinkHelper aSinkHelper = (_VideoPtzEvents3_SinkHelper)m_aEventSinkHelpers[n];

                        if (aSinkHelper.m_CameraControlSessionExDelegate != null && aSinkHelper.m_CameraControlSessionExDelegate.Equals(aHandler) == true)
                        {
                            m_aEventSinkHelpers.RemoveAt(n);
                            m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
                            if (nLen == 1)
                            {
                                // This runs when nLen was 1, so the list just became empty.
                                // Resetting both fields makes the next add_ call Init again.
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
        /// VideoPtzEvents3_EventProvider class constructor
        /// </summary>
        public VideoPtzEvents3_EventProvider(Object aObject)
        {
            // Casting here makes a non-container argument fail at construction rather than at the
            // first add_.
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)aObject, false);
        }
        public void Dispose()
        {
            // Unadvises the sinks still connected and releases the connection point: the provider's finalization.
            lock (this) if (m_ConnectionPoint != null)
            {
                // Each cookie left in the list is unadvised before the connection point is
                // released.
                foreach (VideoPtzEvents3_SinkHelper sinkHelper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null; m_aEventSinkHelpers = null;
            }
            // Dispose can be called again safely, because the null check skips the block once the
            // fields are cleared.
            GC.SuppressFinalize(this);
        }
    }
}
