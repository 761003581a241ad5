/*
 * Connects .NET event subscriptions to a COM connection point. Each add_ method finds the
 * connection point on the container given to the constructor if it is not yet found, registers a
 * new sink helper with Advise, and stores that helper with its cookie in a shared list. Each
 * remove_ method looks for the first helper holding an equal delegate, unadvises its cookie, and
 * releases the connection point when it removes the last helper, so the next add starts again
 * through Init. All three event pairs share one connection point and one list, and every access
 * locks the instance.
 */
namespace RalneZo {
    internal sealed partial class _IVelnerioPlayerUIEvents2_EventProvider : _IVelnerioPlayerUIEvents2_Event, System.IDisposable
    {
        /// <summary>
        /// Set once by the constructor. Init queries it again each time m_ConnectionPoint is null.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per live subscription. Init creates it together with
        /// m_ConnectionPoint, and both are set to null together, so the list is non-null whenever
        /// the connection point is.
        /// </summary>
        System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not connected. Each add_ method tests this field to decide whether to call
        /// Init first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Called only from the add_ methods, under the lock, when m_ConnectionPoint is null. Its
        /// new empty list replaces any list left null by removal.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            System.Guid IID_IVelnerioPlayerUIEvents2 = new System.Guid(new byte[] {
                    112,
                    4,
                    107,
                    31,
                    130,
                    79,
                    51,
                    68,
                    178,
                    214,
                    245,
                    157,
                    221,
                    107,
                    247,
                    82});
            // A failing HRESULT surfaces as an exception before either field is assigned, so
            // m_ConnectionPoint stays null and the next add tries again.
            m_ConnectionPointContainer.FindConnectionPoint(ref IID_IVelnerioPlayerUIEvents2, out tempConnectionPoint);
            m_ConnectionPoint = tempConnectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void add_OnVideoLoaded(_IVelnerioPlayerUIEvents2_OnVideoLoadedEventHandler eventSink)
        {
            // Locking the instance serialises all adds, removes and Dispose over the two shared
            // fields.
            lock (this)
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                // Each subscription gets its own helper with only this one delegate field set. The
                // other delegate fields stay null.
                _IVelnerioPlayerUIEvents2_SinkHelper sinkHelper = new _IVelnerioPlayerUIEvents2_SinkHelper();
                int cookie = 0;
                // Advise returns a cookie for this registration, and Unadvise needs that cookie
                // later.
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnVideoLoadedDelegate = eventSink;
                // Adding the same delegate twice creates two helpers and two registrations, so it
                // takes two removes to drop both.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        public void remove_OnVideoLoaded(_IVelnerioPlayerUIEvents2_OnVideoLoadedEventHandler eventSink)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int cookie = 0;
                    _IVelnerioPlayerUIEvents2_SinkHelper sinkHelper = null;
                    // Count is taken before RemoveAt, so count <= 1 below means the list has just
                    // become empty.
                    int count = m_aEventSinkHelpers.Count;
                    for (cookie = 0; (cookie < count); cookie = (cookie + 1))
                    {
                        sinkHelper = ((_IVelnerioPlayerUIEvents2_SinkHelper)(m_aEventSinkHelpers[cookie]));
                        // The null check skips helpers registered for other events. Equals
                        // compares a delegate's target and method, so an equal but separate
                        // delegate instance still matches.
                        if (((sinkHelper.m_OnVideoLoadedDelegate != null)
                                    && (sinkHelper.m_OnVideoLoadedDelegate.Equals(eventSink) == true)))
                        {
                            m_aEventSinkHelpers.RemoveAt(cookie);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // For example, with two helpers the count is 2, so the connection
                            // stays. With one helper the count is 1, so the connection point is
                            // released and both fields are nulled, and the next add goes through
                            // Init.
                            if ((count <= 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Only the first match is removed, and after RemoveAt the loop index
                            // no longer lines up with the list.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as add_OnVideoLoaded, but sets the OnCutInButton delegate.
        /// </summary>
        public void add_OnCutInButton(_IVelnerioPlayerUIEvents2_OnCutInButtonEventHandler eventSink)
        {
            lock (this)
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _IVelnerioPlayerUIEvents2_SinkHelper sinkHelper = new _IVelnerioPlayerUIEvents2_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnCutInButtonDelegate = eventSink;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        /// <summary>
        /// Matches only helpers whose OnCutInButton delegate is set. Otherwise it works like
        /// remove_OnVideoLoaded.
        /// </summary>
        public void remove_OnCutInButton(_IVelnerioPlayerUIEvents2_OnCutInButtonEventHandler eventSink)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int cookie = 0;
                    _IVelnerioPlayerUIEvents2_SinkHelper sinkHelper = null;
                    int count = m_aEventSinkHelpers.Count;
                    for (cookie = 0; (cookie < count); cookie = (cookie + 1))
                    {
                        sinkHelper = ((_IVelnerioPlayerUIEvents2_SinkHelper)(m_aEventSinkHelpers[cookie]));
                        if (((sinkHelper.m_OnCutInButtonDelegate != null)
                                    && (sinkHelper.m_OnCutInButtonDelegate.Equals(eventSink) == true)))
                        {
                            m_aEventSinkHelpers.RemoveAt(cookie);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count <= 1))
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
        }

        /// <summary>
        /// Follows the same pattern as add_OnVideoLoaded, but sets the OnCutOutButton delegate.
        /// </summary>
        public void add_OnCutOutButton(_IVelnerioPlayerUIEvents2_OnCutOutButtonEventHandler eventSink)
        {
            lock (this)
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _IVelnerioPlayerUIEvents2_SinkHelper sinkHelper = new _IVelnerioPlayerUIEvents2_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnCutOutButtonDelegate = eventSink;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        /// <summary>
        /// Matches only helpers whose OnCutOutButton delegate is set. Otherwise it works like
        /// remove_OnVideoLoaded.
        /// </summary>
        public void remove_OnCutOutButton(_IVelnerioPlayerUIEvents2_OnCutOutButtonEventHandler eventSink)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int cookie = 0;
                    _IVelnerioPlayerUIEvents2_SinkHelper sinkHelper = null;
                    int count = m_aEventSinkHelpers.Count;
                    for (cookie = 0; (cookie < count); cookie = (cookie + 1))
                    {
                        sinkHelper = ((_IVelnerioPlayerUIEvents2_SinkHelper)(m_aEventSinkHelpers[cookie]));
                        if (((sinkHelper.m_OnCutOutButtonDelegate != null)
                                    && (sinkHelper.m_OnCutOutButtonDelegate.Equals(eventSink) == true)))
                        {
                            m_aEventSinkHelpers.RemoveAt(cookie);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count <= 1))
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
        }
        /// <summary>
        /// The cast throws InvalidCastException if the container does not implement
        /// IConnectionPointContainer. No connection is made until the first add.
        /// </summary>
        public _IVelnerioPlayerUIEvents2_EventProvider(object container)
        {
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }

        public void Dispose()
        {
            // Unadvises the sinks still connected and releases the connection point: the provider's finalization.
            lock (this) if (m_ConnectionPoint != null)
            {
                // Every remaining cookie is unadvised, whichever event its helper was registered
                // for.
                foreach (_IVelnerioPlayerUIEvents2_SinkHelper sinkHelper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null; m_aEventSinkHelpers = null;
            }
            // Runs even when nothing was connected. A second Dispose skips the block above because
            // the connection point is already null.
            System.GC.SuppressFinalize(this);
        }
    }
}
#pragma warning restore 1591
