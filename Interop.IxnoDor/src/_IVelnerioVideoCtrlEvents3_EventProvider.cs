/*
 * Maps subscriptions to two COM events onto one lazily found connection point. Each add_ method
 * advises a new sink helper carrying the delegate and keeps it with its cookie. Each remove_
 * method unadvises the first matching helper and releases the connection point once the list it
 * had becomes empty. Dispose disconnects whatever helpers remain.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace IxnoDor
{
    internal sealed partial class _IVelnerioVideoCtrlEvents3_EventProvider : IxnoDor._IVelnerioVideoCtrlEvents3_Event, IDisposable
    {
        /// <summary>
        /// Kept so Init can find the connection point again after a release.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Sink helpers in add order; null whenever no connection point is held.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs under the lock only when the connection point is null, and pairs the new point with
        /// a new empty list.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tmp = null;
            // Event interface id given as 16 raw bytes to the System.Guid constructor.
            Guid tmpGuid = new System.Guid(new byte[] { 140,78,142,62,146,39,111,70,139,43,167,74,65,194,250,138 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out tmp);
            m_ConnectionPoint = tmp;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each call advises a new helper, so a duplicate subscription gets a separate connection
        /// and cookie.
        /// </summary>
        public void add_OnStreamingError(IxnoDor._IVelnerioVideoCtrlEvents3_OnStreamingErrorEventHandler NewSink)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint) { Init(); }
                _IVelnerioVideoCtrlEvents3_SinkHelper sinkHelper = new _IVelnerioVideoCtrlEvents3_SinkHelper();
                int cookie = 0;
                // Advise comes before the list update, so a throwing Advise adds no entry.
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnStreamingErrorDelegate = NewSink;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally { System.Threading.Monitor.Exit(this); }
        }

        /// <summary>
        /// Removes only the first helper whose streaming-error delegate equals NewSink. It is a
        /// no-op with no list or no match.
        /// </summary>
        public void remove_OnStreamingError(IxnoDor._IVelnerioVideoCtrlEvents3_OnStreamingErrorEventHandler NewSink)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Read before RemoveAt. The break right after removal keeps the stale bound
                    // from being used.
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int helperIndex = 0; helperIndex < helperCount; helperIndex++)
                    {
                        _IVelnerioVideoCtrlEvents3_SinkHelper sinkHelper = (_IVelnerioVideoCtrlEvents3_SinkHelper)m_aEventSinkHelpers[helperIndex];
                        if ((null != sinkHelper.m_OnStreamingErrorDelegate) && sinkHelper.m_OnStreamingErrorDelegate.Equals(NewSink))
                        {
                            m_aEventSinkHelpers.RemoveAt(helperIndex);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            // One add followed by its remove sees 1 here and releases. With two
                            // adds, only the second remove does.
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
        /// Same steps as add_OnStreamingError, with the delegate stored in the export-request
        /// field.
        /// </summary>
        public void add_OnExportRequest(IxnoDor._IVelnerioVideoCtrlEvents3_OnExportRequestEventHandler NewSink)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint) { Init(); }
                _IVelnerioVideoCtrlEvents3_SinkHelper sinkHelper = new _IVelnerioVideoCtrlEvents3_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnExportRequestDelegate = NewSink;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally { System.Threading.Monitor.Exit(this); }
        }

        /// <summary>
        /// Touches only helpers whose export-request delegate is set, and removes at most one per
        /// call.
        /// </summary>
        public void remove_OnExportRequest(IxnoDor._IVelnerioVideoCtrlEvents3_OnExportRequestEventHandler NewSink)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int helperIndex = 0; helperIndex < helperCount; helperIndex++)
                    {
                        _IVelnerioVideoCtrlEvents3_SinkHelper sinkHelper = (_IVelnerioVideoCtrlEvents3_SinkHelper)m_aEventSinkHelpers[helperIndex];
                        if ((null != sinkHelper.m_OnExportRequestDelegate) && sinkHelper.m_OnExportRequestDelegate.Equals(NewSink))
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
        /// The cast throws InvalidCastException for an object without IConnectionPointContainer.
        /// Connecting waits for the first add.
        /// </summary>
        public _IVelnerioVideoCtrlEvents3_EventProvider(Object ConnectionPointContainer)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)ConnectionPointContainer;
        }

        /// <summary>
        /// With no connection point held, only the finalization suppression runs.
        /// </summary>
        public void Dispose()
        {
            // Unadvises the sinks still connected and releases the connection point: the provider's finalization.
            lock (this) if (m_ConnectionPoint != null)
            {
                // Every remaining helper is unadvised by its own cookie, for both events alike.
                foreach (_IVelnerioVideoCtrlEvents3_SinkHelper sinkHelper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null; m_aEventSinkHelpers = null;
            }
            // Coming after the cleanup, this keeps the garbage collector from finalizing the
            // object.
            GC.SuppressFinalize(this);
        }
    }
}
