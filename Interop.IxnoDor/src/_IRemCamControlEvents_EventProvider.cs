/*
 * Connects .NET event handlers to a COM connection point for one outgoing event interface. Each
 * add_ method finds the connection point through the container given to the constructor, if it has
 * not already done so. It then advises a new sink helper that carries the caller's delegate and
 * keeps that helper, with its cookie, in a shared list. Each remove_ method unadvises the first
 * helper whose delegate for that event equals the given one, and releases the connection point
 * when that helper was the last one. The connection point and list are created together in Init
 * and cleared together, and every add, remove and Dispose call locks on the provider instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace IxnoDor
{
    internal sealed partial class _IRemCamControlEvents_EventProvider : IxnoDor._IRemCamControlEvents_Event, IDisposable
    {
        /// <summary>
        /// Kept from the constructor so that Init can look up the connection point again after an
        /// earlier one has been released.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per add call, in the order they were added. It is null before the
        /// first add and again after the last remove or Dispose.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means the connection point has not been looked up yet or has been released. The add
        /// methods test this before calling Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs only from the add methods, under the lock, when the connection point is null. It
        /// starts a fresh empty list, so helpers from an earlier connection are never carried over.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tmp = null;
            // Interface id of the outgoing event interface, given as its 16 raw bytes in
            // System.Guid byte order.
            Guid tmpGuid = new System.Guid(new byte[] { 93,25,110,255,18,228,20,70,133,31,26,192,170,100,165,140 });
            // If the lookup throws, neither field is assigned, so the next add attempts Init
            // again.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out tmp);
            m_ConnectionPoint = tmp;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Every call advises a new helper, even for a delegate that is already subscribed. Adding
        /// the same delegate twice therefore opens two connections, and each needs its own remove.
        /// </summary>
        public void add_OnCameraControlSession(IxnoDor._IRemCamControlEvents_OnCameraControlSessionEventHandler NewSink)
        {
            // All add, remove and Dispose calls lock this same instance, so the lazy Init and the
            // list updates cannot interleave.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint) { Init(); }
                // The helper is the COM sink object. Only this event's delegate field is assigned
                // on it here.
                _IRemCamControlEvents_SinkHelper sinkHelper = new _IRemCamControlEvents_SinkHelper();
                int cookie = 0;
                // Advise returns the cookie that identifies this connection. It runs before the
                // helper joins the list, so if it throws, the list is left unchanged.
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                // The cookie is stored on the helper because remove and Dispose pass it to
                // Unadvise.
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnCameraControlSessionDelegate = NewSink;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally { System.Threading.Monitor.Exit(this); }
        }

        /// <summary>
        /// Scans the helpers in add order and removes only the first match, then stops. If nothing
        /// matches, or no list exists yet, the call does nothing.
        /// </summary>
        public void remove_OnCameraControlSession(IxnoDor._IRemCamControlEvents_OnCameraControlSessionEventHandler NewSink)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // This is the count before removal. The loop breaks right after RemoveAt, so
                    // it never reads the shifted indexes.
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int helperIndex = 0; helperIndex < helperCount; helperIndex++)
                    {
                        _IRemCamControlEvents_SinkHelper sinkHelper = (_IRemCamControlEvents_SinkHelper)m_aEventSinkHelpers[helperIndex];
                        // The null test skips helpers that serve other events. Delegate Equals
                        // compares target and method, so a separately created delegate for the
                        // same method and target also matches.
                        if ((null != sinkHelper.m_OnCameraControlSessionDelegate) && sinkHelper.m_OnCameraControlSessionDelegate.Equals(NewSink))
                        {
                            m_aEventSinkHelpers.RemoveAt(helperIndex);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            // helperCount was read before RemoveAt, so 1 means the list is now
                            // empty. With one add, its remove sees 1 and releases the point. With
                            // two adds, the first remove sees 2 and keeps the point, and the
                            // second sees 1 and releases it.
                            if (helperCount == 1)
                            {
                                // Drops the runtime's reference to the connection point. The next
                                // add then starts over through Init.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally { System.Threading.Monitor.Exit(this); }
        }

        /// <summary>
        /// Follows the same steps as add_OnCameraControlSession but stores the delegate in the
        /// helper's feature-list field.
        /// </summary>
        public void add_OnQueryFeatureList(IxnoDor._IRemCamControlEvents_OnQueryFeatureListEventHandler NewSink)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint) { Init(); }
                _IRemCamControlEvents_SinkHelper sinkHelper = new _IRemCamControlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnQueryFeatureListDelegate = NewSink;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally { System.Threading.Monitor.Exit(this); }
        }

        /// <summary>
        /// Matches only helpers whose feature-list delegate is set, so removing here never touches
        /// another event's subscriptions.
        /// </summary>
        public void remove_OnQueryFeatureList(IxnoDor._IRemCamControlEvents_OnQueryFeatureListEventHandler NewSink)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int helperIndex = 0; helperIndex < helperCount; helperIndex++)
                    {
                        _IRemCamControlEvents_SinkHelper sinkHelper = (_IRemCamControlEvents_SinkHelper)m_aEventSinkHelpers[helperIndex];
                        if ((null != sinkHelper.m_OnQueryFeatureListDelegate) && sinkHelper.m_OnQueryFeatureListDelegate.Equals(NewSink))
                        {
                            m_aEventSinkHelpers.RemoveAt(helperIndex);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            if (helperCount == 1)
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
            finally { System.Threading.Monitor.Exit(this); }
        }

        /// <summary>
        /// Follows the same steps as the other add methods and shares their connection point and
        /// list, storing the delegate in the quick-view-list field.
        /// </summary>
        public void add_OnQueryQuickViewList(IxnoDor._IRemCamControlEvents_OnQueryQuickViewListEventHandler NewSink)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint) { Init(); }
                _IRemCamControlEvents_SinkHelper sinkHelper = new _IRemCamControlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnQueryQuickViewListDelegate = NewSink;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally { System.Threading.Monitor.Exit(this); }
        }

        /// <summary>
        /// Uses the same first-match, stop-after-one removal, and releases the connection point
        /// when the matched helper was the last one.
        /// </summary>
        public void remove_OnQueryQuickViewList(IxnoDor._IRemCamControlEvents_OnQueryQuickViewListEventHandler NewSink)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int helperIndex = 0; helperIndex < helperCount; helperIndex++)
                    {
                        _IRemCamControlEvents_SinkHelper sinkHelper = (_IRemCamControlEvents_SinkHelper)m_aEventSinkHelpers[helperIndex];
                        if ((null != sinkHelper.m_OnQueryQuickViewListDelegate) && sinkHelper.m_OnQueryQuickViewListDelegate.Equals(NewSink))
                        {
                            m_aEventSinkHelpers.RemoveAt(helperIndex);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            if (helperCount == 1)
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
            finally { System.Threading.Monitor.Exit(this); }
        }

        /// <summary>
        /// Follows the same steps as the other add methods, with the delegate kept in the
        /// pattern-list field.
        /// </summary>
        public void add_OnQueryPatternList(IxnoDor._IRemCamControlEvents_OnQueryPatternListEventHandler NewSink)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint) { Init(); }
                _IRemCamControlEvents_SinkHelper sinkHelper = new _IRemCamControlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnQueryPatternListDelegate = NewSink;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally { System.Threading.Monitor.Exit(this); }
        }

        /// <summary>
        /// Removes at most one helper per call. A delegate added twice needs two calls to this
        /// method.
        /// </summary>
        public void remove_OnQueryPatternList(IxnoDor._IRemCamControlEvents_OnQueryPatternListEventHandler NewSink)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int helperIndex = 0; helperIndex < helperCount; helperIndex++)
                    {
                        _IRemCamControlEvents_SinkHelper sinkHelper = (_IRemCamControlEvents_SinkHelper)m_aEventSinkHelpers[helperIndex];
                        if ((null != sinkHelper.m_OnQueryPatternListDelegate) && sinkHelper.m_OnQueryPatternListDelegate.Equals(NewSink))
                        {
                            m_aEventSinkHelpers.RemoveAt(helperIndex);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            if (helperCount == 1)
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
            finally { System.Threading.Monitor.Exit(this); }
        }

        /// <summary>
        /// The cast throws InvalidCastException if the object does not implement
        /// IConnectionPointContainer. No connection is made until the first add.
        /// </summary>
        public _IRemCamControlEvents_EventProvider(Object ConnectionPointContainer)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)ConnectionPointContainer;
        }

        /// <summary>
        /// On a second call, or before any add, the connection point is null, so only the
        /// finalization suppression runs.
        /// </summary>
        public void Dispose()
        {
            // Unadvises the sinks still connected and releases the connection point: the provider's finalization.
            lock (this) if (m_ConnectionPoint != null)
            {
                // Unadvises every helper still in the list, whichever event it serves, using the
                // cookie stored on it.
                foreach (_IRemCamControlEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                // Clearing both fields puts the provider back in its initial state, so a later add
                // would reconnect through Init.
                m_ConnectionPoint = null; m_aEventSinkHelpers = null;
            }
            // Coming after the cleanup, this keeps the garbage collector from finalizing the
            // object.
            GC.SuppressFinalize(this);
        }
    }
}
