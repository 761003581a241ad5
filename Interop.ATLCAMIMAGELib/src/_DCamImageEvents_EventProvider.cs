/*
 * Bridges a COM object's outgoing event interface to .NET delegates through the COM
 * connection-point mechanism. The constructor stores the object's connection point container. The
 * first add_* call runs Init, which looks up the connection point and creates the helper list.
 * Each add_* call then advises a new sink helper that carries only that one delegate plus its
 * cookie. Each remove_* call unadvises the matching helper, and removing the last helper releases
 * the connection point. Dispose unadvises whatever is left. All of these methods lock on the
 * instance, so subscription changes and disposal run one at a time.
 */
namespace ATLCAMIMAGELib
{
    using System.Collections;

    internal sealed partial class _DCamImageEvents_EventProvider : _DCamImageEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Set once by the constructor and never cleared, so Init can ask it for the connection
        /// point again after the last sink has been removed or after Dispose.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        // This is the Connection Point Container for the Source Interface
        private ArrayList m_aEventSinkHelpers;
        // The array of Event Sink Helper objects
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Called only from the add_* methods while they hold the lock, and only when
        /// m_ConnectionPoint is null. It rebuilds both the connection point and an empty helper
        /// list, so each add after a full teardown starts from a clean state.
        /// </summary>
        private void Init()
        {
            // Verify that we can get an Event Interface Connection Point for the Source Interface
            System.Runtime.InteropServices.ComTypes.IConnectionPoint point = null;
            System.Guid tmpguid;
            // The interface ID of the source interface, passed by reference as the
            // FindConnectionPoint signature requires.
            tmpguid = new System.Guid("1a4a58e0-ae41-4ac0-b5bd-b674effea36a");
            // If this call throws, m_ConnectionPoint stays null and the list is not created, so
            // the next add_* call tries Init again.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpguid, out point);
            m_ConnectionPoint = point;
            // The list is created only after the point is assigned, which keeps the two fields
            // null or non-null together from the add methods' point of view.
            m_aEventSinkHelpers = new ArrayList();
        }
        /// <summary>
        /// Each call makes a separate Advise, so adding the same handler twice creates two helpers
        /// with two cookies. The COM source then calls the sink twice, and it takes two
        /// remove_OnClick calls to detach both.
        /// </summary>
        public void add_OnClick(_DCamImageEvents_OnClickEventHandler eventSink)
        {
            lock (this)
            {
                // A null connection point means the provider has never been used or has been fully
                // torn down. It does not mean Init failed permanently.
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                // Each helper implements the source interface for this one subscription. Its other
                // event delegates stay unset, so the helper only forwards the event whose delegate
                // was filled in.
                _DCamImageEvents_SinkHelper helper = new _DCamImageEvents_SinkHelper();
                int cookie = 0;
                // Advise runs before the helper is stored. If it throws, nothing is added to the
                // list and no cookie has to be undone.
                m_ConnectionPoint.Advise(helper, out cookie);
                // The cookie is the only handle Unadvise accepts, so it must be kept with the
                // helper for remove_OnClick and Dispose.
                helper.m_dwCookie = cookie;
                helper.m_OnClickDelegate = eventSink;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// Removes at most one subscription: the first helper in list order whose OnClick delegate
        /// equals the argument. Delegate equality compares target and method. A handler that was
        /// never added, or any call made while the list is null, does nothing.
        /// </summary>
        public void remove_OnClick(_DCamImageEvents_OnClickEventHandler eventSink)
        {
            lock (this)
            {
                // A null list means nothing is subscribed, either because no add has happened yet
                // or because teardown already ran.
                if ((m_aEventSinkHelpers != null))
                {
                    int index;
                    int count;
                    // count holds the size before removal. This is safe because the loop exits
                    // with break right after the only RemoveAt, so the shrunken list is never
                    // indexed.
                    count = m_aEventSinkHelpers.Count;
                    for (index = 0; (index < count); index = (index + 1))
                    {
                        _DCamImageEvents_SinkHelper sinkHelper;
                        sinkHelper = ((_DCamImageEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        // Helpers created for other events have a null OnClick delegate, so the
                        // null test skips them before Equals is called.
                        if (((((sinkHelper.m_OnClickDelegate != null) 
                                    && sinkHelper.m_OnClickDelegate.Equals(eventSink)) 
                                    == true) 
                                    && (true == true)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            // Unadvise runs after RemoveAt, so the helper is already out of the
                            // list by the time the COM source is told to stop calling it.
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // count is the size before removal, so a value of 1 means the list is
                            // now empty. For example, with one OnClick helper, count is 1,
                            // RemoveAt leaves 0 items, and the connection point is released. With
                            // two helpers, count is 2 and the point stays open.
                            if ((count == 1))
                            {
                                // Releases the runtime wrapper's reference to the connection point
                                // obtained in Init. The null assignments that follow make the next
                                // add_* call run Init again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Stops after the first match, so each call removes a single
                            // subscription even when duplicates exist.
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same flow as add_OnClick, but the new helper carries only the OnNewImage delegate.
        /// </summary>
        public void add_OnNewImage(_DCamImageEvents_OnNewImageEventHandler eventSink)
        {
            lock (this)
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _DCamImageEvents_SinkHelper helper = new _DCamImageEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnNewImageDelegate = eventSink;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// Same matching and teardown as remove_OnClick, tested against each helper's OnNewImage
        /// delegate.
        /// </summary>
        public void remove_OnNewImage(_DCamImageEvents_OnNewImageEventHandler eventSink)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int index;
                    int count;
                    count = m_aEventSinkHelpers.Count;
                    for (index = 0; (index < count); index = (index + 1))
                    {
                        _DCamImageEvents_SinkHelper sinkHelper;
                        sinkHelper = ((_DCamImageEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((((sinkHelper.m_OnNewImageDelegate != null) 
                                    && sinkHelper.m_OnNewImageDelegate.Equals(eventSink)) 
                                    == true) 
                                    && (true == true)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // With three helpers of mixed events, count is 3, so removing one
                            // leaves the connection point open for the other two.
                            if ((count == 1))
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
        /// Same flow as add_OnClick for the OnConnectionBroken delegate. Helpers for every event
        /// share the one connection point and list.
        /// </summary>
        public void add_OnConnectionBroken(_DCamImageEvents_OnConnectionBrokenEventHandler eventSink)
        {
            lock (this)
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _DCamImageEvents_SinkHelper helper = new _DCamImageEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnConnectionBrokenDelegate = eventSink;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// Same as remove_OnClick for OnConnectionBroken. Removing the final helper of any event
        /// type releases the shared connection point.
        /// </summary>
        public void remove_OnConnectionBroken(_DCamImageEvents_OnConnectionBrokenEventHandler eventSink)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int index;
                    int count;
                    count = m_aEventSinkHelpers.Count;
                    for (index = 0; (index < count); index = (index + 1))
                    {
                        _DCamImageEvents_SinkHelper sinkHelper;
                        sinkHelper = ((_DCamImageEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((((sinkHelper.m_OnConnectionBrokenDelegate != null) 
                                    && sinkHelper.m_OnConnectionBrokenDelegate.Equals(eventSink)) 
                                    == true) 
                                    && (true == true)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count == 1))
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
        /// Same flow as add_OnClick, filling only the OnConnectionFailed delegate on a new helper.
        /// </summary>
        public void add_OnConnectionFailed(_DCamImageEvents_OnConnectionFailedEventHandler eventSink)
        {
            lock (this)
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _DCamImageEvents_SinkHelper helper = new _DCamImageEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnConnectionFailedDelegate = eventSink;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// Same as remove_OnClick, matching on the OnConnectionFailed delegate.
        /// </summary>
        public void remove_OnConnectionFailed(_DCamImageEvents_OnConnectionFailedEventHandler eventSink)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int index;
                    int count;
                    count = m_aEventSinkHelpers.Count;
                    for (index = 0; (index < count); index = (index + 1))
                    {
                        _DCamImageEvents_SinkHelper sinkHelper;
                        sinkHelper = ((_DCamImageEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((((sinkHelper.m_OnConnectionFailedDelegate != null) 
                                    && sinkHelper.m_OnConnectionFailedDelegate.Equals(eventSink)) 
                                    == true) 
                                    && (true == true)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count == 1))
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
        /// Same flow as add_OnClick, filling only the OnAudioReceive delegate on a new helper.
        /// </summary>
        public void add_OnAudioReceive(_DCamImageEvents_OnAudioReceiveEventHandler eventSink)
        {
            lock (this)
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _DCamImageEvents_SinkHelper helper = new _DCamImageEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnAudioReceiveDelegate = eventSink;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// Same as remove_OnClick, matching on the OnAudioReceive delegate.
        /// </summary>
        public void remove_OnAudioReceive(_DCamImageEvents_OnAudioReceiveEventHandler eventSink)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int index;
                    int count;
                    count = m_aEventSinkHelpers.Count;
                    for (index = 0; (index < count); index = (index + 1))
                    {
                        _DCamImageEvents_SinkHelper sinkHelper;
                        sinkHelper = ((_DCamImageEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((((sinkHelper.m_OnAudioReceiveDelegate != null) 
                                    && sinkHelper.m_OnAudioReceiveDelegate.Equals(eventSink)) 
                                    == true) 
                                    && (true == true)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count == 1))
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
        /// Same flow as add_OnClick, filling only the OnAudioTransmit delegate on a new helper.
        /// </summary>
        public void add_OnAudioTransmit(_DCamImageEvents_OnAudioTransmitEventHandler eventSink)
        {
            lock (this)
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _DCamImageEvents_SinkHelper helper = new _DCamImageEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnAudioTransmitDelegate = eventSink;
                m_aEventSinkHelpers.Add(helper);
            }
        }
        /// <summary>
        /// Same as remove_OnClick, matching on the OnAudioTransmit delegate.
        /// </summary>
        public void remove_OnAudioTransmit(_DCamImageEvents_OnAudioTransmitEventHandler eventSink)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int index;
                    int count;
                    count = m_aEventSinkHelpers.Count;
                    for (index = 0; (index < count); index = (index + 1))
                    {
                        _DCamImageEvents_SinkHelper sinkHelper;
                        sinkHelper = ((_DCamImageEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((((sinkHelper.m_OnAudioTransmitDelegate != null) 
                                    && sinkHelper.m_OnAudioTransmitDelegate.Equals(eventSink)) 
                                    == true) 
                                    && (true == true)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count == 1))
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
        /// Does no COM lookup, so the connection point is looked up only once a handler is first
        /// added.
        /// </summary>
        public _DCamImageEvents_EventProvider(object container)
        {
            // For a COM object, this cast queries for IConnectionPointContainer and throws
            // InvalidCastException if the object does not implement it.
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        /// <summary>
        /// Calling this a second time, or on a provider with no subscriptions, skips the cleanup
        /// block because m_ConnectionPoint is null. A later add_* call would run Init again and
        /// start a new subscription set.
        /// </summary>
        public void Dispose()
        {
            // Unadvises the sinks still connected and releases the connection point: the provider's finalization.
            lock (this) if (m_ConnectionPoint != null)
            {
                // Every remaining helper's cookie is unadvised, whatever event it was created for.
                // The helpers are not removed one by one because the whole list is dropped
                // afterward.
                foreach (_DCamImageEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                // Resetting both fields together keeps the null state that add_* and remove_* rely
                // on.
                m_ConnectionPoint = null; m_aEventSinkHelpers = null;
            }
            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue
            // and prevent finalization code for this object
            // from executing a second time.
            System.GC.SuppressFinalize(this);
        }
    }
}
