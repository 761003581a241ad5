namespace TorsaTro
{
    using System;
    using System.Collections;
    using System.Resources;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// __VectorEvents_Event. Helper class for event providing.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed partial class _MineViaEvents_EventProvider : _MineViaEvents_Event, IDisposable
    {
        #region Fields

        /// <summary>
        /// Kept for the life of the provider. Connection points are looked up from it only when the
        /// first handler is added, so a provider that never gets a handler never touches the event
        /// interface.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One sink per registered handler, across all events, in the order they were added. Init
        /// sets this list and m_ConnectionPoint together, and removing the last sink clears both
        /// together, so they are either both null or both set. The add_ methods test the connection
        /// point and the remove_ methods test this list, and both rely on that pairing.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first handler is added, and null again once the last sink of any event
        /// has been removed.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        #endregion

        #region Constructor

        /// <summary>
        /// Creates the provider for the given connection point container.
        /// </summary>
        public _MineViaEvents_EventProvider(object pointContainer)
        {
            // Throws InvalidCastException if the object does not implement
            // IConnectionPointContainer. Nothing is advised here; the first add_ call does that
            // through Init.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pointContainer;
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Called only under the instance lock and only while m_ConnectionPoint is null. It
        /// replaces the sink list with a new empty one, so calling it while sinks are registered
        /// would lose their cookies and leave them advised with no way to unadvise them.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pCP = null;
            // The connection point is looked up by this interface ID. The sinks passed to Advise
            // must implement the same interface, or Advise fails.
            Guid g_IID_IVNotifyVectorEvents = new Guid(new byte[] { 3, 6, 20, 0, 186, 177, 206, 17, 171, 198, 245, 178, 231, 157, 158, 63 });
            // An error from the container surfaces here as an exception. In that case
            // m_ConnectionPoint and the list stay null, and the next add_ call tries the lookup
            // again.
            m_ConnectionPointContainer.FindConnectionPoint(ref g_IID_IVNotifyVectorEvents, out pCP);
            m_ConnectionPoint = pCP;
            // The list is created only after the lookup succeeded, which keeps it null whenever
            // the connection point is null.
            m_aEventSinkHelpers = new ArrayList();
        }

        #endregion

        #region IDisposable
        /// <summary>
        /// Unadvises the remaining sinks and releases the connection point; GC.SuppressFinalize
        /// then stops the runtime from finalizing the object.
        /// </summary>
        public void Dispose()
        {
            // Unadvises the sinks still connected and releases the connection point: the provider's finalization.
            lock (this) if (m_ConnectionPoint != null)
            {
                foreach (_MineViaEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null; m_aEventSinkHelpers = null;
            }
            GC.SuppressFinalize(this);
        }
        #endregion

        #region _VectorEvents_EventProvider Members
        /// <summary>
        /// VectorVertices event.
        /// </summary>
        public void add_VectorVertices(_MineViaEvents_VectorVerticesEventHandler handler)
        {
            // Every add_ and remove_ method locks on this instance, so the lazy Init, the Advise
            // calls and the changes to the sink list never interleave across threads. Other code
            // that locks the provider object will block these methods.
            lock (this)
            {
                // The connection point has been asked for the first time.
                // Initialize the __VectorEvents connection point.
                if (m_ConnectionPoint==null)
                {
                    // After this the connection point is held and the sink list is empty.
                    Init();
                }

                // Create a new sink
                _MineViaEvents_SinkHelper EventSink = new _MineViaEvents_SinkHelper();

                // Each call creates its own sink and gets its own cookie, even for a handler that
                // is already registered. Adding the same handler twice advises twice and the
                // handler runs twice per event until it has been removed twice.
                int dwCookie=0;
                // Advise the connection point
                m_ConnectionPoint.Advise(EventSink, out dwCookie);
                // Unadvise accepts only this cookie, so the cookie is stored on the same sink that
                // remove_ later finds by its delegate. If Advise throws, the sink is never added
                // to the list. If Init ran in this same call, the connection point stays held with
                // an empty list, and the next add_ reuses it.
                EventSink.m_dwCookie = dwCookie;
                // Only this delegate slot is filled. The sink's slots for the other events stay
                // null, which is why every remove_ method tests for null before calling Equals.
                EventSink.m_VectorVerticesDelegate = handler;
                // Keep track of the sink
                m_aEventSinkHelpers.Add(EventSink);
            }
        }
        /// <summary>
        /// VectorVertices event.
        /// </summary>
        public void remove_VectorVertices(_MineViaEvents_VectorVerticesEventHandler handler)
        {
            // Searches all tracked sinks. Sinks registered for other events have a null
            // VectorVertices slot and are skipped.
            lock (this)
            {
                // Nothing to remove before the connection point has been requested.
                if (m_aEventSinkHelpers==null) // Container exists but there are no attached sinks
                {
                    // Removing a handler before any was added, or after the last one was removed,
                    // does nothing.
                    return;
                }
                // count is read before RemoveAt. The loop exits right after a removal, so the
                // shortened list is never indexed with the old count. count == 1 therefore means
                // the list is empty after the removal.
                int count = m_aEventSinkHelpers.Count;
                // Loop the sinks and find the sink which holds the client's callback.
                for (int index=0; index<count; index++)
                {
                    _MineViaEvents_SinkHelper EventSink = (_MineViaEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Delegate.Equals compares target and method, so a different delegate instance
                    // wrapping the same method on the same object also matches. Only the first
                    // matching sink is removed. A handler that was never added falls through the
                    // loop with no effect. Once matched, the sink leaves the list before Unadvise
                    // runs, so if Unadvise throws, the sink is already untracked and the release
                    // below is skipped.
                    if(EventSink.m_VectorVerticesDelegate!=null&&EventSink.m_VectorVerticesDelegate.Equals(handler))
                    {
                        // Remove the sink from our collection.
                        m_aEventSinkHelpers.RemoveAt(index);
                        // Unadvise from the source.
                        
                        m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);

                        // If this was the last sink, detatch from the ConnectionPoint.
                        if (count==1)
                        {
                            
                            // Reached only when the list held nothing but this sink. The count
                            // covers sinks of every event, so the shared connection point is
                            // released only after handlers for all events are gone.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            // Both fields are cleared together, which returns the provider to its
                            // initial state. A later add_ of any event calls Init and looks the
                            // connection point up again.
                            m_aEventSinkHelpers = null;
                        }
                        // Stops after the first match. Continuing would index a list that is one
                        // shorter than count.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Resize event.
        /// </summary>
        public void add_Resize(_MineViaEvents_ResizeEventHandler handler)
        {
            // Same steps as add_VectorVertices. The new sink carries only the Resize delegate.
            lock (this)
            {
                // The connection point has been asked for the first time.
                // Initialize the __VectorEvents connection point.
                if (m_ConnectionPoint==null)
                {
                    Init();
                }

                // Create a new sink
                _MineViaEvents_SinkHelper EventSink = new _MineViaEvents_SinkHelper();

                int dwCookie=0;
                // Advise the connection point
                m_ConnectionPoint.Advise(EventSink, out dwCookie);
                EventSink.m_dwCookie = dwCookie;
                EventSink.m_ResizeDelegate = handler;
                // Keep track of the sink
                m_aEventSinkHelpers.Add(EventSink);
            }
        }
        /// <summary>
        /// Resize event.
        /// </summary>
        public void remove_Resize(_MineViaEvents_ResizeEventHandler handler)
        {
            lock (this)
            {
                // Nothing to remove before the connection point has been requested.
                if (m_aEventSinkHelpers==null) // Container exists but there are no attached sinks
                {
                    return;
                }
                // Same search as remove_VectorVertices, matching on the Resize slot only.
                int count = m_aEventSinkHelpers.Count;
                // Loop the sinks and find the sink which holds the client's callback.
                for (int index=0; index<count; index++)
                {
                    _MineViaEvents_SinkHelper EventSink = (_MineViaEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if(EventSink.m_ResizeDelegate!=null&&EventSink.m_ResizeDelegate.Equals(handler))
                    {
                        // Remove the sink from our collection.
                        m_aEventSinkHelpers.RemoveAt(index);
                        // Unadvise from the source.
                        
                        m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);

                        // If this was the last sink, detatch from the ConnectionPoint.
                        if (count==1)
                        {
                            
                            // Released only when no sink for any event remains.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Click event.
        /// </summary>
        public void add_Click(_MineViaEvents_ClickEventHandler handler)
        {
            // Same steps as add_VectorVertices. The new sink carries only the Click delegate.
            lock (this)
            {
                // The connection point has been asked for the first time.
                // Initialize the __VectorEvents connection point.
                if (m_ConnectionPoint==null)
                {
                    Init();
                }

                // Create a new sink
                _MineViaEvents_SinkHelper EventSink = new _MineViaEvents_SinkHelper();

                int dwCookie=0;
                // Advise the connection point
                m_ConnectionPoint.Advise(EventSink, out dwCookie);
                EventSink.m_dwCookie = dwCookie;
                EventSink.m_ClickDelegate = handler;
                // Keep track of the sink
                m_aEventSinkHelpers.Add(EventSink);
            }
        }
        /// <summary>
        /// Click event.
        /// </summary>
        public void remove_Click(_MineViaEvents_ClickEventHandler handler)
        {
            lock (this)
            {
                // Nothing to remove before the connection point has been requested.
                if (m_aEventSinkHelpers==null) // Container exists but there are no attached sinks
                {
                    return;
                }
                // Same search as remove_VectorVertices, matching on the Click slot only. An
                // unknown handler is ignored.
                int count = m_aEventSinkHelpers.Count;
                // Loop the sinks and find the sink which holds the client's callback.
                for (int index=0; index<count; index++)
                {
                    _MineViaEvents_SinkHelper EventSink = (_MineViaEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if(EventSink.m_ClickDelegate!=null&&EventSink.m_ClickDelegate.Equals(handler))
                    {
                        // Remove the sink from our collection.
                        m_aEventSinkHelpers.RemoveAt(index);
                        // Unadvise from the source.
                        
                        m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);

                        // If this was the last sink, detatch from the ConnectionPoint.
                        if (count==1)
                        {
                            
                            // Released only when no sink for any event remains. The next add_
                            // re-runs Init.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// DblClick event.
        /// </summary>
        public void add_DblClick(_MineViaEvents_DblClickEventHandler handler)
        {
            // Same steps as add_VectorVertices. The new sink carries only the DblClick delegate.
            lock (this)
            {
                // The connection point has been asked for the first time.
                // Initialize the __VectorEvents connection point.
                if (m_ConnectionPoint==null)
                {
                    Init();
                }

                // Create a new sink
                _MineViaEvents_SinkHelper EventSink = new _MineViaEvents_SinkHelper();

                int dwCookie=0;
                // Advise the connection point
                m_ConnectionPoint.Advise(EventSink, out dwCookie);
                EventSink.m_dwCookie = dwCookie;
                EventSink.m_DblClickDelegate = handler;
                // Keep track of the sink
                m_aEventSinkHelpers.Add(EventSink);
            }
        }
        /// <summary>
        /// DblClick event.
        /// </summary>
        public void remove_DblClick(_MineViaEvents_DblClickEventHandler handler)
        {
            lock (this)
            {
                // Nothing to remove before the connection point has been requested.
                if (m_aEventSinkHelpers==null) // Container exists but there are no attached sinks
                {
                    return;
                }
                // Same search as remove_VectorVertices, matching on the DblClick slot only.
                int count = m_aEventSinkHelpers.Count;
                // Loop the sinks and find the sink which holds the client's callback.
                for (int index=0; index<count; index++)
                {
                    _MineViaEvents_SinkHelper EventSink = (_MineViaEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if(EventSink.m_DblClickDelegate!=null&&EventSink.m_DblClickDelegate.Equals(handler))
                    {
                        // Remove the sink from our collection.
                        m_aEventSinkHelpers.RemoveAt(index);
                        // Unadvise from the source.
                        
                        m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);

                        // If this was the last sink, detatch from the ConnectionPoint.
                        if (count==1)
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

        /// <summary>
        /// KeyDown event.
        /// </summary>
        public void add_KeyDown(_MineViaEvents_KeyDownEventHandler handler)
        {
            // Same steps as add_VectorVertices. The new sink carries only the KeyDown delegate.
            lock (this)
            {
                // The connection point has been asked for the first time.
                // Initialize the __VectorEvents connection point.
                if (m_ConnectionPoint==null)
                {
                    Init();
                }

                // Create a new sink
                _MineViaEvents_SinkHelper EventSink = new _MineViaEvents_SinkHelper();

                int dwCookie=0;
                // Advise the connection point
                m_ConnectionPoint.Advise(EventSink, out dwCookie);
                EventSink.m_dwCookie = dwCookie;
                EventSink.m_KeyDownDelegate = handler;
                // Keep track of the sink
                m_aEventSinkHelpers.Add(EventSink);
            }
        }
        /// <summary>
        /// KeyDown event.
        /// </summary>
        public void remove_KeyDown(_MineViaEvents_KeyDownEventHandler handler)
        {
            lock (this)
            {
                // Nothing to remove before the connection point has been requested.
                if (m_aEventSinkHelpers==null) // Container exists but there are no attached sinks
                {
                    return;
                }
                // Same search as remove_VectorVertices, matching on the KeyDown slot only. A
                // handler added twice must be removed twice.
                int count = m_aEventSinkHelpers.Count;
                // Loop the sinks and find the sink which holds the client's callback.
                for (int index=0; index<count; index++)
                {
                    _MineViaEvents_SinkHelper EventSink = (_MineViaEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if(EventSink.m_KeyDownDelegate!=null&&EventSink.m_KeyDownDelegate.Equals(handler))
                    {
                        // Remove the sink from our collection.
                        m_aEventSinkHelpers.RemoveAt(index);
                        // Unadvise from the source.
                        
                        m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);

                        // If this was the last sink, detatch from the ConnectionPoint.
                        if (count==1)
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

        /// <summary>
        /// KeyPress event.
        /// </summary>
        public void add_KeyPress(_MineViaEvents_KeyPressEventHandler handler)
        {
            // Same steps as add_VectorVertices. The new sink carries only the KeyPress delegate.
            lock (this)
            {
                // The connection point has been asked for the first time.
                // Initialize the __VectorEvents connection point.
                if (m_ConnectionPoint==null)
                {
                    Init();
                }

                // Create a new sink
                _MineViaEvents_SinkHelper EventSink = new _MineViaEvents_SinkHelper();

                int dwCookie=0;
                // Advise the connection point
                m_ConnectionPoint.Advise(EventSink, out dwCookie);
                EventSink.m_dwCookie = dwCookie;
                EventSink.m_KeyPressDelegate = handler;
                // Keep track of the sink
                m_aEventSinkHelpers.Add(EventSink);
            }
        }
        /// <summary>
        /// KeyPress event.
        /// </summary>
        public void remove_KeyPress(_MineViaEvents_KeyPressEventHandler handler)
        {
            lock (this)
            {
                // Nothing to remove before the connection point has been requested.
                if (m_aEventSinkHelpers==null) // Container exists but there are no attached sinks
                {
                    return;
                }
                // Same search as remove_VectorVertices, matching on the KeyPress slot only.
                int count = m_aEventSinkHelpers.Count;
                // Loop the sinks and find the sink which holds the client's callback.
                for (int index=0; index<count; index++)
                {
                    _MineViaEvents_SinkHelper EventSink = (_MineViaEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if(EventSink.m_KeyPressDelegate!=null&&EventSink.m_KeyPressDelegate.Equals(handler))
                    {
                        // Remove the sink from our collection.
                        m_aEventSinkHelpers.RemoveAt(index);
                        // Unadvise from the source.
                        
                        m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);

                        // If this was the last sink, detatch from the ConnectionPoint.
                        if (count==1)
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

        /// <summary>
        /// KeyUp event.
        /// </summary>
        public void add_KeyUp(_MineViaEvents_KeyUpEventHandler handler)
        {
            // Same steps as add_VectorVertices. The new sink carries only the KeyUp delegate.
            lock (this)
            {
                // The connection point has been asked for the first time.
                // Initialize the __VectorEvents connection point.
                if (m_ConnectionPoint==null)
                {
                    Init();
                }

                // Create a new sink
                _MineViaEvents_SinkHelper EventSink = new _MineViaEvents_SinkHelper();

                int dwCookie=0;
                // Advise the connection point
                m_ConnectionPoint.Advise(EventSink, out dwCookie);
                EventSink.m_dwCookie = dwCookie;
                EventSink.m_KeyUpDelegate = handler;
                // Keep track of the sink
                m_aEventSinkHelpers.Add(EventSink);
            }
        }
        /// <summary>
        /// KeyUp event.
        /// </summary>
        public void remove_KeyUp(_MineViaEvents_KeyUpEventHandler handler)
        {
            lock (this)
            {
                // Nothing to remove before the connection point has been requested.
                if (m_aEventSinkHelpers==null) // Container exists but there are no attached sinks
                {
                    return;
                }
                // Same search as remove_VectorVertices, matching on the KeyUp slot only.
                int count = m_aEventSinkHelpers.Count;
                // Loop the sinks and find the sink which holds the client's callback.
                for (int index=0; index<count; index++)
                {
                    _MineViaEvents_SinkHelper EventSink = (_MineViaEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if(EventSink.m_KeyUpDelegate!=null&&EventSink.m_KeyUpDelegate.Equals(handler))
                    {
                        // Remove the sink from our collection.
                        m_aEventSinkHelpers.RemoveAt(index);
                        // Unadvise from the source.
                        
                        m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);

                        // If this was the last sink, detatch from the ConnectionPoint.
                        if (count==1)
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

        /// <summary>
        /// MouseMove event.
        /// </summary>
        public void add_MouseMove(_MineViaEvents_MouseMoveEventHandler handler)
        {
            // Same steps as add_VectorVertices. The new sink carries only the MouseMove delegate.
            // Each registration is a separate advise, so two MouseMove handlers mean two callbacks
            // per event from the control.
            lock (this)
            {
                // The connection point has been asked for the first time.
                // Initialize the __VectorEvents connection point.
                if (m_ConnectionPoint==null)
                {
                    Init();
                }

                // Create a new sink
                _MineViaEvents_SinkHelper EventSink = new _MineViaEvents_SinkHelper();

                int dwCookie=0;
                // Advise the connection point
                m_ConnectionPoint.Advise(EventSink, out dwCookie);
                EventSink.m_dwCookie = dwCookie;
                EventSink.m_MouseMoveDelegate = handler;
                // Keep track of the sink
                m_aEventSinkHelpers.Add(EventSink);
            }
        }
        /// <summary>
        /// MouseMove event.
        /// </summary>
        public void remove_MouseMove(_MineViaEvents_MouseMoveEventHandler handler)
        {
            lock (this)
            {
                // Nothing to remove before the connection point has been requested.
                if (m_aEventSinkHelpers==null) // Container exists but there are no attached sinks
                {
                    return;
                }
                // Same search as remove_VectorVertices, matching on the MouseMove slot only.
                int count = m_aEventSinkHelpers.Count;
                // Loop the sinks and find the sink which holds the client's callback.
                for (int index=0; index<count; index++)
                {
                    _MineViaEvents_SinkHelper EventSink = (_MineViaEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if(EventSink.m_MouseMoveDelegate!=null&&EventSink.m_MouseMoveDelegate.Equals(handler))
                    {
                        // Remove the sink from our collection.
                        m_aEventSinkHelpers.RemoveAt(index);
                        // Unadvise from the source.
                        
                        m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);

                        // If this was the last sink, detatch from the ConnectionPoint.
                        if (count==1)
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

        /// <summary>
        /// MouseDown event.
        /// </summary>
        public void add_MouseDown(_MineViaEvents_MouseDownEventHandler handler)
        {
            // Same steps as add_VectorVertices. The new sink carries only the MouseDown delegate.
            lock (this)
            {
                // The connection point has been asked for the first time.
                // Initialize the __VectorEvents connection point.
                if (m_ConnectionPoint==null)
                {
                    Init();
                }

                // Create a new sink
                _MineViaEvents_SinkHelper EventSink = new _MineViaEvents_SinkHelper();

                int dwCookie=0;
                // Advise the connection point
                m_ConnectionPoint.Advise(EventSink, out dwCookie);
                EventSink.m_dwCookie = dwCookie;
                EventSink.m_MouseDownDelegate = handler;
                // Keep track of the sink
                m_aEventSinkHelpers.Add(EventSink);
            }
        }
        /// <summary>
        /// MouseDown event.
        /// </summary>
        public void remove_MouseDown(_MineViaEvents_MouseDownEventHandler handler)
        {
            lock (this)
            {
                // Nothing to remove before the connection point has been requested.
                if (m_aEventSinkHelpers==null) // Container exists but there are no attached sinks
                {
                    return;
                }
                // Same search as remove_VectorVertices, matching on the MouseDown slot only.
                int count = m_aEventSinkHelpers.Count;
                // Loop the sinks and find the sink which holds the client's callback.
                for (int index=0; index<count; index++)
                {
                    _MineViaEvents_SinkHelper EventSink = (_MineViaEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if(EventSink.m_MouseDownDelegate!=null&&EventSink.m_MouseDownDelegate.Equals(handler))
                    {
                        // Remove the sink from our collection.
                        m_aEventSinkHelpers.RemoveAt(index);
                        // Unadvise from the source.
                        
                        m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);

                        // If this was the last sink, detatch from the ConnectionPoint.
                        if (count==1)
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

        /// <summary>
        /// MouseUp event.
        /// </summary>
        public void add_MouseUp(_MineViaEvents_MouseUpEventHandler handler)
        {
            // Same steps as add_VectorVertices. The new sink carries only the MouseUp delegate.
            lock (this)
            {
                // The connection point has been asked for the first time.
                // Initialize the __VectorEvents connection point.
                if (m_ConnectionPoint==null)
                {
                    Init();
                }

                // Create a new sink
                _MineViaEvents_SinkHelper EventSink = new _MineViaEvents_SinkHelper();

                int dwCookie=0;
                // Advise the connection point
                m_ConnectionPoint.Advise(EventSink, out dwCookie);
                EventSink.m_dwCookie = dwCookie;
                EventSink.m_MouseUpDelegate = handler;
                // Keep track of the sink
                m_aEventSinkHelpers.Add(EventSink);
            }
        }
        /// <summary>
        /// MouseUp event.
        /// </summary>
        public void remove_MouseUp(_MineViaEvents_MouseUpEventHandler handler)
        {
            lock (this)
            {
                // Nothing to remove before the connection point has been requested.
                if (m_aEventSinkHelpers==null) // Container exists but there are no attached sinks
                {
                    return;
                }
                // Same search as remove_VectorVertices, matching on the MouseUp slot only.
                int count = m_aEventSinkHelpers.Count;
                // Loop the sinks and find the sink which holds the client's callback.
                for (int index=0; index<count; index++)
                {
                    _MineViaEvents_SinkHelper EventSink = (_MineViaEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if(EventSink.m_MouseUpDelegate!=null&&EventSink.m_MouseUpDelegate.Equals(handler))
                    {
                        // Remove the sink from our collection.
                        m_aEventSinkHelpers.RemoveAt(index);
                        // Unadvise from the source.
                        
                        m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);

                        // If this was the last sink, detatch from the ConnectionPoint.
                        if (count==1)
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

        /// <summary>
        /// VectorObjects event.
        /// </summary>
        public void add_VectorObjects(_MineViaEvents_VectorObjectsEventHandler handler)
        {
            // Same steps as add_VectorVertices. The new sink carries only the VectorObjects
            // delegate.
            lock (this)
            {
                // The connection point has been asked for the first time.
                // Initialize the __VectorEvents connection point.
                if (m_ConnectionPoint==null)
                {
                    Init();
                }

                // Create a new sink
                _MineViaEvents_SinkHelper EventSink = new _MineViaEvents_SinkHelper();

                int dwCookie=0;
                // Advise the connection point
                m_ConnectionPoint.Advise(EventSink, out dwCookie);
                EventSink.m_dwCookie = dwCookie;
                EventSink.m_VectorObjectsDelegate = handler;
                // Keep track of the sink
                m_aEventSinkHelpers.Add(EventSink);
            }
        }
        /// <summary>
        /// VectorObjects event.
        /// </summary>
        public void remove_VectorObjects(_MineViaEvents_VectorObjectsEventHandler handler)
        {
            lock (this)
            {
                // Nothing to remove before the connection point has been requested.
                if (m_aEventSinkHelpers==null) // Container exists but there are no attached sinks
                {
                    return;
                }
                // Same search as remove_VectorVertices, matching on the VectorObjects slot only.
                int count = m_aEventSinkHelpers.Count;
                // Loop the sinks and find the sink which holds the client's callback.
                for (int index=0; index<count; index++)
                {
                    _MineViaEvents_SinkHelper EventSink = (_MineViaEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if(EventSink.m_VectorObjectsDelegate!=null&&EventSink.m_VectorObjectsDelegate.Equals(handler))
                    {
                        // Remove the sink from our collection.
                        m_aEventSinkHelpers.RemoveAt(index);
                        // Unadvise from the source.
                        
                        m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);

                        // If this was the last sink, detatch from the ConnectionPoint.
                        if (count==1)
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

        /// <summary>
        /// ReadyStateChange event.
        /// </summary>
        public void add_ReadyStateChange(_MineViaEvents_ReadyStateChangeEventHandler handler)
        {
            // Same steps as add_VectorVertices. The new sink carries only the ReadyStateChange
            // delegate.
            lock (this)
            {
                // The connection point has been asked for the first time.
                // Initialize the __VectorEvents connection point.
                if (m_ConnectionPoint==null)
                {
                    Init();
                }

                // Create a new sink
                _MineViaEvents_SinkHelper EventSink = new _MineViaEvents_SinkHelper();

                int dwCookie=0;
                // Advise the connection point
                m_ConnectionPoint.Advise(EventSink, out dwCookie);
                EventSink.m_dwCookie = dwCookie;
                EventSink.m_ReadyStateChangeDelegate = handler;
                // Keep track of the sink
                m_aEventSinkHelpers.Add(EventSink);
            }
        }
        /// <summary>
        /// ReadyStateChange event.
        /// </summary>
        public void remove_ReadyStateChange(_MineViaEvents_ReadyStateChangeEventHandler handler)
        {
            lock (this)
            {
                // Nothing to remove before the connection point has been requested.
                if (m_aEventSinkHelpers==null) // Container exists but there are no attached sinks
                {
                    return;
                }
                // Same search as remove_VectorVertices, matching on the ReadyStateChange slot
                // only.
                int count = m_aEventSinkHelpers.Count;
                // Loop the sinks and find the sink which holds the client's callback.
                for (int index=0; index<count; index++)
                {
                    _MineViaEvents_SinkHelper EventSink = (_MineViaEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if(EventSink.m_ReadyStateChangeDelegate!=null&&EventSink.m_ReadyStateChangeDelegate.Equals(handler))
                    {
                        // Remove the sink from our collection.
                        m_aEventSinkHelpers.RemoveAt(index);
                        // Unadvise from the source.
                        
                        m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);

                        // If this was the last sink, detatch from the ConnectionPoint.
                        if (count==1)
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

        /// <summary>
        /// VectorLayers event.
        /// </summary>
        public void add_VectorLayers(_MineViaEvents_VectorLayersEventHandler handler)
        {
            // Same steps as add_VectorVertices. The new sink carries only the VectorLayers
            // delegate.
            lock (this)
            {
                // The connection point has been asked for the first time.
                // Initialize the __VectorEvents connection point.
                if (m_ConnectionPoint==null)
                {
                    Init();
                }

                // Create a new sink
                _MineViaEvents_SinkHelper EventSink = new _MineViaEvents_SinkHelper();

                int dwCookie=0;
                // Advise the connection point
                m_ConnectionPoint.Advise(EventSink, out dwCookie);
                EventSink.m_dwCookie = dwCookie;
                EventSink.m_VectorLayersDelegate = handler;
                // Keep track of the sink
                m_aEventSinkHelpers.Add(EventSink);
            }
        }
        /// <summary>
        /// VectorLayers event.
        /// </summary>
        public void remove_VectorLayers(_MineViaEvents_VectorLayersEventHandler handler)
        {
            lock (this)
            {
                // Nothing to remove before the connection point has been requested.
                if (m_aEventSinkHelpers==null) // Container exists but there are no attached sinks
                {
                    return;
                }
                // Same search as remove_VectorVertices, matching on the VectorLayers slot only.
                int count = m_aEventSinkHelpers.Count;
                // Loop the sinks and find the sink which holds the client's callback.
                for (int index=0; index<count; index++)
                {
                    _MineViaEvents_SinkHelper EventSink = (_MineViaEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if(EventSink.m_VectorLayersDelegate!=null&&EventSink.m_VectorLayersDelegate.Equals(handler))
                    {
                        // Remove the sink from our collection.
                        m_aEventSinkHelpers.RemoveAt(index);
                        // Unadvise from the source.
                        
                        m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);

                        // If this was the last sink, detatch from the ConnectionPoint.
                        if (count==1)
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

        /// <summary>
        /// VectorContainer event.
        /// </summary>
        public void add_VectorContainer(_MineViaEvents_VectorContainerEventHandler handler)
        {
            // Same steps as add_VectorVertices. The new sink carries only the VectorContainer
            // delegate.
            lock (this)
            {
                // The connection point has been asked for the first time.
                // Initialize the __VectorEvents connection point.
                if (m_ConnectionPoint==null)
                {
                    Init();
                }

                // Create a new sink
                _MineViaEvents_SinkHelper EventSink = new _MineViaEvents_SinkHelper();

                int dwCookie=0;
                // Advise the connection point
                m_ConnectionPoint.Advise(EventSink, out dwCookie);
                EventSink.m_dwCookie = dwCookie;
                EventSink.m_VectorContainerDelegate = handler;
                // Keep track of the sink
                m_aEventSinkHelpers.Add(EventSink);
            }
        }
        /// <summary>
        /// VectorContainer event.
        /// </summary>
        public void remove_VectorContainer(_MineViaEvents_VectorContainerEventHandler handler)
        {
            lock (this)
            {
                // Nothing to remove before the connection point has been requested.
                if (m_aEventSinkHelpers==null) // Container exists but there are no attached sinks
                {
                    return;
                }
                // Same search as remove_VectorVertices, matching on the VectorContainer slot only.
                int count = m_aEventSinkHelpers.Count;
                // Loop the sinks and find the sink which holds the client's callback.
                for (int index=0; index<count; index++)
                {
                    _MineViaEvents_SinkHelper EventSink = (_MineViaEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if(EventSink.m_VectorContainerDelegate!=null&&EventSink.m_VectorContainerDelegate.Equals(handler))
                    {
                        // Remove the sink from our collection.
                        m_aEventSinkHelpers.RemoveAt(index);
                        // Unadvise from the source.
                        
                        m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);

                        // If this was the last sink, detatch from the ConnectionPoint.
                        if (count==1)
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

        /// <summary>
        /// VectorEvent event.
        /// </summary>
        public void add_VectorEvent(_MineViaEvents_VectorEventEventHandler handler)
        {
            // Same steps as add_VectorVertices. The new sink carries only the VectorEvent
            // delegate.
            lock (this)
            {
                // The connection point has been asked for the first time.
                // Initialize the __VectorEvents connection point.
                if (m_ConnectionPoint==null)
                {
                    Init();
                }

                // Create a new sink
                _MineViaEvents_SinkHelper EventSink = new _MineViaEvents_SinkHelper();

                int dwCookie=0;
                // Advise the connection point
                m_ConnectionPoint.Advise(EventSink, out dwCookie);
                EventSink.m_dwCookie = dwCookie;
                EventSink.m_VectorEventDelegate = handler;
                // Keep track of the sink
                m_aEventSinkHelpers.Add(EventSink);
            }
        }
        /// <summary>
        /// VectorEvent event.
        /// </summary>
        public void remove_VectorEvent(_MineViaEvents_VectorEventEventHandler handler)
        {
            lock (this)
            {
                // Nothing to remove before the connection point has been requested.
                if (m_aEventSinkHelpers==null) // Container exists but there are no attached sinks
                {
                    return;
                }
                // Same search as remove_VectorVertices, matching on the VectorEvent slot only.
                int count = m_aEventSinkHelpers.Count;
                // Loop the sinks and find the sink which holds the client's callback.
                for (int index=0; index<count; index++)
                {
                    _MineViaEvents_SinkHelper EventSink = (_MineViaEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if(EventSink.m_VectorEventDelegate!=null&&EventSink.m_VectorEventDelegate.Equals(handler))
                    {
                        // Remove the sink from our collection.
                        m_aEventSinkHelpers.RemoveAt(index);
                        // Unadvise from the source.
                        
                        m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);

                        // If this was the last sink, detatch from the ConnectionPoint.
                        if (count==1)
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
		
		/// <summary>
        /// VectorGroups event.
        /// </summary>
        public void add_VectorGroups(_MineViaEvents_VectorGroupsEventHandler handler)
        {
            // Same steps as add_VectorVertices. The new sink carries only the VectorGroups
            // delegate.
            lock (this)
            {
                // The connection point has been asked for the first time.
                // Initialize the __VectorEvents connection point.
                if (m_ConnectionPoint==null)
                {
                    Init();
                }

                // Create a new sink
                _MineViaEvents_SinkHelper EventSink = new _MineViaEvents_SinkHelper();

                int dwCookie=0;
                // Advise the connection point
                m_ConnectionPoint.Advise(EventSink, out dwCookie);
                EventSink.m_dwCookie = dwCookie;
                EventSink.m_VectorGroupsDelegate = handler;
                // Keep track of the sink
                m_aEventSinkHelpers.Add(EventSink);
            }
        }
        /// <summary>
        /// VectorGroups event.
        /// </summary>
        public void remove_VectorGroups(_MineViaEvents_VectorGroupsEventHandler handler)
        {
            lock (this)
            {
                // Nothing to remove before the connection point has been requested.
                if (m_aEventSinkHelpers==null) // Container exists but there are no attached sinks
                {
                    return;
                }
                // Same search as remove_VectorVertices, matching on the VectorGroups slot only.
                int count = m_aEventSinkHelpers.Count;
                // Loop the sinks and find the sink which holds the client's callback.
                for (int index=0; index<count; index++)
                {
                    _MineViaEvents_SinkHelper EventSink = (_MineViaEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if(EventSink.m_VectorGroupsDelegate!=null&&EventSink.m_VectorGroupsDelegate.Equals(handler))
                    {
                        // Remove the sink from our collection.
                        m_aEventSinkHelpers.RemoveAt(index);
                        // Unadvise from the source.
                        
                        m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);

                        // If this was the last sink, detatch from the ConnectionPoint.
                        if (count==1)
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

        /// <summary>
        /// Help event.
        /// </summary>
        public void add_Help(_MineViaEvents_HelpEventHandler handler)
        {
            // Same steps as add_VectorVertices. The new sink carries only the Help delegate.
            lock (this)
            {
                // The connection point has been asked for the first time.
                // Initialize the __VectorEvents connection point.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                // Create a new sink
                _MineViaEvents_SinkHelper EventSink = new _MineViaEvents_SinkHelper();

                int dwCookie = 0;
                // Advise the connection point
                m_ConnectionPoint.Advise(EventSink, out dwCookie);
                EventSink.m_dwCookie = dwCookie;
                EventSink.m_HelpDelegate = handler;
                // Keep track of the sink
                m_aEventSinkHelpers.Add(EventSink);
            }
        }
        /// <summary>
        /// Help Event
        /// </summary>
        public void remove_Help(_MineViaEvents_HelpEventHandler handler)
        {
            lock (this)
            {
                // Nothing to remove before the connection point has been requested.
                if (m_aEventSinkHelpers == null) // Container exists but there are no attached sinks
                {
                    return;
                }
                // Same search as remove_VectorVertices, matching on the Help slot only.
                int count = m_aEventSinkHelpers.Count;
                // Loop the sinks and find the sink which holds the client's callback.
                for (int index = 0; index < count; index++)
                {
                    _MineViaEvents_SinkHelper EventSink = (_MineViaEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (EventSink.m_HelpDelegate != null && EventSink.m_HelpDelegate.Equals(handler))
                    {
                        // Remove the sink from our collection.
                        m_aEventSinkHelpers.RemoveAt(index);
                        // Unadvise from the source.

                        m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);

                        // If this was the last sink, detatch from the ConnectionPoint.
                        if (count == 1)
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

        /// <summary>
        /// FontMapper event. It shares the single connection point and sink list with every other
        /// event.
        /// </summary>
        public void add_FontMapper(_MineViaEvents_FontMapperEventHandler handler)
        {
            // Same steps as add_VectorVertices. The new sink carries only the FontMapper delegate.
            lock (this)
            {
                // The connection point has been asked for the first time.
                // Initialize the __VectorEvents connection point.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                // Create a new sink
                _MineViaEvents_SinkHelper EventSink = new _MineViaEvents_SinkHelper();

                int dwCookie = 0;
                // Advise the connection point
                m_ConnectionPoint.Advise(EventSink, out dwCookie);
                EventSink.m_dwCookie = dwCookie;
                EventSink.m_FontMapperDelegate = handler;
                // Keep track of the sink
                m_aEventSinkHelpers.Add(EventSink);
            }
        }
        /// <summary>
        /// FontMapper event.
        /// </summary>
        public void remove_FontMapper(_MineViaEvents_FontMapperEventHandler handler)
        {
            lock (this)
            {
                // Nothing to remove before the connection point has been requested.
                if (m_aEventSinkHelpers == null) // Container exists but there are no attached sinks
                {
                    return;
                }
                // Same search as remove_VectorVertices, matching on the FontMapper slot only. When
                // this is the last tracked sink, the connection point is released and the list is
                // cleared.
                int count = m_aEventSinkHelpers.Count;
                // Loop the sinks and find the sink which holds the client's callback.
                for (int index = 0; index < count; index++)
                {
                    _MineViaEvents_SinkHelper EventSink = (_MineViaEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (EventSink.m_FontMapperDelegate != null && EventSink.m_FontMapperDelegate.Equals(handler))
                    {
                        // Remove the sink from our collection.
                        m_aEventSinkHelpers.RemoveAt(index);
                        // Unadvise from the source.

                        m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);

                        // If this was the last sink, detatch from the ConnectionPoint.
                        if (count == 1)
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

        #endregion

    }
}
