/*
 * Receives the events of a video control through the _IVelnerioVideoCtrlEvents interface and
 * passes each one on to a matching public delegate field. Each of the thirteen event methods
 * checks its own field and, if it is set, calls it with the same arguments in the same order; an
 * event with no handler is dropped. The constructor is internal, so only code in this assembly can
 * create an instance, but the public fields can be assigned by any holder of one.
 */
namespace IxnoDor
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    /// <summary>
    /// FHidden hides the type in the type library, and ClassInterfaceType.None means no class
    /// interface is generated, so COM clients see only the implemented event interface.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class _IVelnerioVideoCtrlEvents_SinkHelper : _IVelnerioVideoCtrlEvents
    {
        /// <summary>
        /// Each field holds one delegate, which may be multicast; plain assignment replaces any
        /// handler already stored, while combining with += keeps earlier ones.
        /// </summary>
        public _IVelnerioVideoCtrlEvents_OnPaneSelectEventHandler m_OnPaneSelectDelegate;
        public _IVelnerioVideoCtrlEvents_OnCameraDropEventHandler m_OnCameraDropDelegate;
        public _IVelnerioVideoCtrlEvents_OnRBClickEventHandler m_OnRBClickDelegate;
        public _IVelnerioVideoCtrlEvents_OnCreatedEventHandler m_OnCreatedDelegate;
        public _IVelnerioVideoCtrlEvents_OnDestroyedEventHandler m_OnDestroyedDelegate;
        public _IVelnerioVideoCtrlEvents_OnUnexpectedDroppedConnectionEventHandler m_OnUnexpectedDroppedConnectionDelegate;
        public _IVelnerioVideoCtrlEvents_OnCameraControlSessionEventHandler m_OnCameraControlSessionDelegate;
        public _IVelnerioVideoCtrlEvents_OnQueryFeatureListEventHandler m_OnQueryFeatureListDelegate;
        public _IVelnerioVideoCtrlEvents_OnQueryQuickViewListEventHandler m_OnQueryQuickViewListDelegate;
        public _IVelnerioVideoCtrlEvents_OnQueryPatternListEventHandler m_OnQueryPatternListDelegate;
        public _IVelnerioVideoCtrlEvents_OnFullScreenEventHandler m_OnFullScreenDelegate;
        public _IVelnerioVideoCtrlEvents_OnIncidentDropEventHandler m_OnIncidentDropDelegate;
        public _IVelnerioVideoCtrlEvents_OnZoomEventHandler m_OnZoomDelegate;
        /// <summary>
        /// An integer cookie that starts at zero; nothing in this class reads or changes it after
        /// construction.
        /// </summary>
        public int m_dwCookie;

        public void OnPaneSelect(short a, short b)
        {
            // The null check is what lets an unsubscribed event arrive harmlessly; without it,
            // invoking a null delegate would throw NullReferenceException back into the caller.
            if (this.m_OnPaneSelectDelegate != null)
            {
                this.m_OnPaneSelectDelegate(a, b);
            }
        }

        public void OnCameraDrop(short a, short b)
        {
            if (this.m_OnCameraDropDelegate != null)
            {
                this.m_OnCameraDropDelegate(a, b);
            }
        }

        /// <summary>
        /// All three short values go to the handler unchanged, in the order received.
        /// </summary>
        public void OnRBClick(short a, short b, short c)
        {
            if (this.m_OnRBClickDelegate != null)
            {
                this.m_OnRBClickDelegate(a, b, c);
            }
        }

        public void OnCreated()
        {
            if (this.m_OnCreatedDelegate != null)
            {
                this.m_OnCreatedDelegate();
            }
        }

        public void OnDestroyed()
        {
            if (this.m_OnDestroyedDelegate != null)
            {
                this.m_OnDestroyedDelegate();
            }
        }

        /// <summary>
        /// The string argument is forwarded as received; it is not checked for null or empty here.
        /// </summary>
        public void OnUnexpectedDroppedConnection(string a)
        {
            if (this.m_OnUnexpectedDroppedConnectionDelegate != null)
            {
                this.m_OnUnexpectedDroppedConnectionDelegate(a);
            }
        }

        public void OnCameraControlSession(short a, string b, short c, string d, string e)
        {
            if (this.m_OnCameraControlSessionDelegate != null)
            {
                this.m_OnCameraControlSessionDelegate(a, b, c, d, e);
            }
        }

        /// <summary>
        /// The feature list object is handed straight to the handler; this method neither reads nor
        /// modifies it.
        /// </summary>
        public void OnQueryFeatureList(short a, short b, VelnerioCCFeatureList c)
        {
            if (this.m_OnQueryFeatureListDelegate != null)
            {
                this.m_OnQueryFeatureListDelegate(a, b, c);
            }
        }

        public void OnQueryQuickViewList(short a, short b, VelnerioCCQuickViewList c)
        {
            if (this.m_OnQueryQuickViewListDelegate != null)
            {
                this.m_OnQueryQuickViewListDelegate(a, b, c);
            }
        }

        public void OnQueryPatternList(short a, short b, VelnerioCCPatternList c)
        {
            if (this.m_OnQueryPatternListDelegate != null)
            {
                this.m_OnQueryPatternListDelegate(a, b, c);
            }
        }

        public void OnFullScreen(short a)
        {
            if (this.m_OnFullScreenDelegate != null)
            {
                this.m_OnFullScreenDelegate(a);
            }
        }

        /// <summary>
        /// Here the string comes first and the two shorts follow, unlike most other events, so the
        /// handler's parameter order must match.
        /// </summary>
        public void OnIncidentDrop(string a, short b, short c)
        {
            if (this.m_OnIncidentDropDelegate != null)
            {
                this.m_OnIncidentDropDelegate(a, b, c);
            }
        }

        public void OnZoom(short a)
        {
            if (this.m_OnZoomDelegate != null)
            {
                this.m_OnZoomDelegate(a);
            }
        }

        /// <summary>
        /// Every assignment repeats the default a new object already has, so after construction all
        /// thirteen delegates are null and every event is ignored until a handler is assigned.
        /// </summary>
        internal _IVelnerioVideoCtrlEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnPaneSelectDelegate = null;
            this.m_OnCameraDropDelegate = null;
            this.m_OnRBClickDelegate = null;
            this.m_OnCreatedDelegate = null;
            this.m_OnDestroyedDelegate = null;
            this.m_OnUnexpectedDroppedConnectionDelegate = null;
            this.m_OnCameraControlSessionDelegate = null;
            this.m_OnQueryFeatureListDelegate = null;
            this.m_OnQueryQuickViewListDelegate = null;
            this.m_OnQueryPatternListDelegate = null;
            this.m_OnFullScreenDelegate = null;
            this.m_OnIncidentDropDelegate = null;
            this.m_OnZoomDelegate = null;
        }
    }
}
