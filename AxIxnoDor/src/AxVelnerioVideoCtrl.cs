/*
 * Wraps a live video ActiveX control in a Windows Forms AxHost. AxHost creates the control from
 * the class ID passed to the base constructor. AttachInterfaces then stores it in ocx as
 * IVelnerioVideoCtrl5. CreateSink uses ocx to register an event multicaster on the control's
 * _IVelnerioVideoCtrlEvents connection point and keeps the returned cookie for DetachSink. Methods
 * and properties hand their arguments on unchanged and keep no state apart from ocx, the
 * multicaster and the cookie. The internal RaiseOn methods fire the public events, calling
 * subscribers only when some are attached.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AxIxnoDor
{
    // Hosts the live video ActiveX control of the class ID below; each member passes through to ocx and
    // throws InvalidActiveXStateException until the control's interfaces are attached.
    [DefaultEvent("OnPaneSelect")]
    [DesignTimeVisible(true)]
    [AxHost.ClsidAttribute("{1b33918e-b218-11d3-bf35-00a0cc3dbdf9}")]
    public class AxVelnerioVideoCtrl : AxHost
    {
        /// <summary>
        /// Null until AttachInterfaces succeeds, and it stays null if the cast there fails; it is
        /// the only reference the members use to reach the control.
        /// </summary>
        private IxnoDor.IVelnerioVideoCtrl5 ocx;

        /// <summary>
        /// Created by CreateSink with this wrapper as its parent, then registered as the sink
        /// object for the control's events.
        /// </summary>
        private AxVelnerioVideoCtrlEventMulticaster eventMulticaster;

        /// <summary>
        /// The result of registering the sink; DetachSink disconnects through it, and it is left
        /// unset when CreateSink fails.
        /// </summary>
        private ConnectionPointCookie cookie;

        /// <summary>
        /// The class ID goes to AxHost without braces and must name the same control as the
        /// ClsidAttribute on the class.
        /// </summary>
        public AxVelnerioVideoCtrl()
            : base("1b33918e-b218-11d3-bf35-00a0cc3dbdf9")
        {
        }

        /// <summary>
        /// Each public event fires only through its internal RaiseOn method further down, and its
        /// delegate type carries the control's own event data.
        /// </summary>
        public event _IVelnerioVideoCtrlEvents_OnPaneSelectEventHandler OnPaneSelect;

        public event _IVelnerioVideoCtrlEvents_OnCameraDropEventHandler OnCameraDrop;

        public event _IVelnerioVideoCtrlEvents_OnRBClickEventHandler OnRBClick;

        /// <summary>
        /// OnCreated and OnDestroyed use plain EventHandler, so their handlers receive no data from
        /// the control.
        /// </summary>
        public event System.EventHandler OnCreated;

        public event System.EventHandler OnDestroyed;

        public event _IVelnerioVideoCtrlEvents_OnUnexpectedDroppedConnectionEventHandler OnUnexpectedDroppedConnection;

        public event _IVelnerioVideoCtrlEvents_OnCameraControlSessionEventHandler OnCameraControlSession;

        public event _IVelnerioVideoCtrlEvents_OnQueryFeatureListEventHandler OnQueryFeatureList;

        public event _IVelnerioVideoCtrlEvents_OnQueryQuickViewListEventHandler OnQueryQuickViewList;

        public event _IVelnerioVideoCtrlEvents_OnQueryPatternListEventHandler OnQueryPatternList;

        public event _IVelnerioVideoCtrlEvents_OnFullScreenEventHandler OnFullScreen;

        public event _IVelnerioVideoCtrlEvents_OnIncidentDropEventHandler OnIncidentDrop;

        public event _IVelnerioVideoCtrlEvents_OnZoomEventHandler OnZoom;

        /// <summary>
        /// The address goes to the control as a BSTR and the port as a 32 bit int; camera, pane,
        /// size, quality and both thresholds are 16 bit shorts, passed in this order without any
        /// check.
        /// </summary>
        public virtual void AddCamera([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int lPort, [In] short sCamera, [In] short sPane, [In] short sWidth, [In] short sHeight, [In] short sQuality, [In] short sYThreshold, [In] short sUVThreshold)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("AddCamera", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AddCamera(bstrURL, lPort, sCamera, sPane, sWidth, sHeight, sQuality, sYThreshold, sUVThreshold);
        }

        /// <summary>
        /// Takes the same address, port, camera and pane as AddCamera, but no size, quality or
        /// threshold values.
        /// </summary>
        public virtual void AddDefaultCamera([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int lPort, [In] short sCamera, [In] short sPane)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("AddDefaultCamera", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AddDefaultCamera(bstrURL, lPort, sCamera, sPane);
        }

        /// <summary>
        /// Any pane number is passed on; the wrapper does not check it against the panes in use.
        /// </summary>
        public virtual void BeginCameraControlSession([In] short sPane)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("BeginCameraControlSession", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.BeginCameraControlSession(sPane);
        }

        /// <summary>
        /// Hidden from designer serialization, so generated form code never reads or writes it,
        /// which would throw while ocx is still null; the same holds for the other hidden
        /// properties.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool BorderVisible
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("BorderVisible", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.BorderVisible;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("BorderVisible", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.BorderVisible = value;
            }
        }

        /// <summary>
        /// Has a getter only and returns the control's object typed as object, so callers cast it
        /// to the interface they need.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object DirectCameraControl
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("DirectCameraControl", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.DirectCameraControl;
            }
        }

        /// <summary>
        /// A short value passed both ways unchanged; the wrapper applies no range check.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short DirectDraw
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("DirectDraw", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.DirectDraw;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("DirectDraw", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.DirectDraw = value;
            }
        }

        /// <summary>
        /// A short rather than a bool; the value goes to the control as given and comes back as the
        /// control reports it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short EnableRtClickMenu
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("EnableRtClickMenu", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.EnableRtClickMenu;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("EnableRtClickMenu", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.EnableRtClickMenu = value;
            }
        }

        /// <summary>
        /// Getter only; the separate SetMode method takes a mode value of the same short type.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short Mode
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("Mode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Mode;
            }
        }

        // the control's own Resize method ('new': Control's Resize event has the name), which the
        // video clients call when their window changes size
        public new virtual void Resize()
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("Resize", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Resize();
        }

        public virtual void RemoveAllCameras()
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("RemoveAllCameras", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.RemoveAllCameras();
        }

        /// <summary>
        /// Names the camera by the same address, port and camera number that AddCamera took, with
        /// no pane.
        /// </summary>
        public virtual void RemoveCamera([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int lPort, [In] short sCamera)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("RemoveCamera", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.RemoveCamera(bstrURL, lPort, sCamera);
        }

        /// <summary>
        /// sMode is forwarded as is, and reading the Mode property afterwards asks the control,
        /// since the wrapper keeps no copy.
        /// </summary>
        public virtual void SetMode([In] short sMode)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("SetMode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetMode(sMode);
        }

        /// <summary>
        /// Both offsets are 16 bit shorts forwarded unchanged.
        /// </summary>
        public virtual void SetOffsetPosition([In] short xPos, [In] short yPos)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("SetOffsetPosition", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetOffsetPosition(xPos, yPos);
        }

        /// <summary>
        /// The user name, password and domain go to the control as BSTRs; the wrapper stores none
        /// of them.
        /// </summary>
        public virtual void SetUser([In] short sType, [In, MarshalAs(UnmanagedType.BStr)] string bstrUser, [In, MarshalAs(UnmanagedType.BStr)] string bstrPassword, [In, MarshalAs(UnmanagedType.BStr)] string bstrDomain)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("SetUser", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetUser(sType, bstrUser, bstrPassword, bstrDomain);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short ShowOverlay
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowOverlay", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ShowOverlay;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowOverlay", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ShowOverlay = value;
            }
        }

        /// <summary>
        /// pVideoOverlay is marshalled as an IUnknown pointer, so it must be a COM object or a
        /// managed object that interop can expose through IUnknown.
        /// </summary>
        public virtual void VideoOverlay([In, MarshalAs(UnmanagedType.IUnknown)] object pVideoOverlay, [In] short State)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("VideoOverlay", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.VideoOverlay(pVideoOverlay, State);
        }

        /// <summary>
        /// Passes ocx as the event source, so it depends on AttachInterfaces having set it first.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                eventMulticaster = new AxVelnerioVideoCtrlEventMulticaster(this);
                // ConnectionPointCookie looks up the control's connection point for
                // _IVelnerioVideoCtrlEvents and advises the multicaster on it. If that throws, for
                // example when ocx is null, the exception is discarded, cookie stays unset and the
                // public events never fire from the control.
                cookie = new ConnectionPointCookie(ocx, eventMulticaster, typeof(IxnoDor._IVelnerioVideoCtrlEvents));
            }
            catch (Exception)
            {
            }
        }

        protected override void DetachSink()
        {
            try
            {
                // When cookie was never set, this throws NullReferenceException, which is caught
                // and dropped like any other failure to unadvise.
                cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        protected override void AttachInterfaces()
        {
            try
            {
                // A failing cast to IVelnerioVideoCtrl5 is swallowed here, so the only sign of it
                // is that ocx stays null.
                ocx = (IxnoDor.IVelnerioVideoCtrl5)GetOcx();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can fire the event. The sender and arguments
        /// pass through untouched, and nothing happens when no handler is attached.
        /// </summary>
        internal void RaiseOnOnPaneSelect(object sender, _IVelnerioVideoCtrlEvents_OnPaneSelectEvent e)
        {
            if (OnPaneSelect != null)
            {
                OnPaneSelect(sender, e);
            }
        }

        internal void RaiseOnOnCameraDrop(object sender, _IVelnerioVideoCtrlEvents_OnCameraDropEvent e)
        {
            if (OnCameraDrop != null)
            {
                OnCameraDrop(sender, e);
            }
        }

        internal void RaiseOnOnRBClick(object sender, _IVelnerioVideoCtrlEvents_OnRBClickEvent e)
        {
            if (OnRBClick != null)
            {
                OnRBClick(sender, e);
            }
        }

        internal void RaiseOnOnCreated(object sender, System.EventArgs e)
        {
            if (OnCreated != null)
            {
                OnCreated(sender, e);
            }
        }

        internal void RaiseOnOnDestroyed(object sender, System.EventArgs e)
        {
            if (OnDestroyed != null)
            {
                OnDestroyed(sender, e);
            }
        }

        internal void RaiseOnOnUnexpectedDroppedConnection(object sender, _IVelnerioVideoCtrlEvents_OnUnexpectedDroppedConnectionEvent e)
        {
            if (OnUnexpectedDroppedConnection != null)
            {
                OnUnexpectedDroppedConnection(sender, e);
            }
        }

        internal void RaiseOnOnCameraControlSession(object sender, _IVelnerioVideoCtrlEvents_OnCameraControlSessionEvent e)
        {
            if (OnCameraControlSession != null)
            {
                OnCameraControlSession(sender, e);
            }
        }

        internal void RaiseOnOnQueryFeatureList(object sender, _IVelnerioVideoCtrlEvents_OnQueryFeatureListEvent e)
        {
            if (OnQueryFeatureList != null)
            {
                OnQueryFeatureList(sender, e);
            }
        }

        internal void RaiseOnOnQueryQuickViewList(object sender, _IVelnerioVideoCtrlEvents_OnQueryQuickViewListEvent e)
        {
            if (OnQueryQuickViewList != null)
            {
                OnQueryQuickViewList(sender, e);
            }
        }

        internal void RaiseOnOnQueryPatternList(object sender, _IVelnerioVideoCtrlEvents_OnQueryPatternListEvent e)
        {
            if (OnQueryPatternList != null)
            {
                OnQueryPatternList(sender, e);
            }
        }

        internal void RaiseOnOnFullScreen(object sender, _IVelnerioVideoCtrlEvents_OnFullScreenEvent e)
        {
            if (OnFullScreen != null)
            {
                OnFullScreen(sender, e);
            }
        }

        internal void RaiseOnOnIncidentDrop(object sender, _IVelnerioVideoCtrlEvents_OnIncidentDropEvent e)
        {
            if (OnIncidentDrop != null)
            {
                OnIncidentDrop(sender, e);
            }
        }

        /// <summary>
        /// Handlers run synchronously on the thread that calls this method; the wrapper does no
        /// marshalling to the UI thread.
        /// </summary>
        internal void RaiseOnOnZoom(object sender, _IVelnerioVideoCtrlEvents_OnZoomEvent e)
        {
            if (OnZoom != null)
            {
                OnZoom(sender, e);
            }
        }
    }
}
