/*
 * Wraps an ActiveX remote camera-control object for Windows Forms, and declares the event
 * delegates and argument classes for two COM event interfaces. AxRemCamControl derives from
 * AxHost. AxHost creates the ActiveX instance from the class GUID, AttachInterfaces casts it into
 * the ocx field, and CreateSink connects an event multicaster to the object's
 * _IRemCamControlEvents connection point. Each public method checks ocx and forwards its arguments
 * unchanged, so no method works until that interface is attached. Events go the other way: they
 * are raised through the RaiseOnOn methods, which hand the argument objects to the subscribed
 * handlers.
 */
using IxnoDor;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;

namespace AxIxnoDor
{
    /// <summary>
    /// Each delegate in this group takes the sender and one object of the matching
    /// _IVelnerioVideoCtrlEvents class below, and a handler reads its data from that object's
    /// public fields.
    /// </summary>
    public delegate void _IVelnerioVideoCtrlEvents_OnZoomEventHandler(object sender, _IVelnerioVideoCtrlEvents_OnZoomEvent e);

    public delegate void _IVelnerioVideoCtrlEvents_OnFullScreenEventHandler(object sender, _IVelnerioVideoCtrlEvents_OnFullScreenEvent e);

    public delegate void _IVelnerioVideoCtrlEvents_OnPaneSelectEventHandler(object sender, _IVelnerioVideoCtrlEvents_OnPaneSelectEvent e);

    public delegate void _IVelnerioVideoCtrlEvents_OnCameraDropEventHandler(object sender, _IVelnerioVideoCtrlEvents_OnCameraDropEvent e);

    public delegate void _IVelnerioVideoCtrlEvents_OnIncidentDropEventHandler(object sender, _IVelnerioVideoCtrlEvents_OnIncidentDropEvent e);

    public delegate void _IVelnerioVideoCtrlEvents_OnRBClickEventHandler(object sender, _IVelnerioVideoCtrlEvents_OnRBClickEvent e);

    public delegate void _IVelnerioVideoCtrlEvents_OnUnexpectedDroppedConnectionEventHandler(object sender, _IVelnerioVideoCtrlEvents_OnUnexpectedDroppedConnectionEvent e);

    public delegate void _IVelnerioVideoCtrlEvents_OnCameraControlSessionEventHandler(object sender, _IVelnerioVideoCtrlEvents_OnCameraControlSessionEvent e);

    public delegate void _IVelnerioVideoCtrlEvents_OnQueryFeatureListEventHandler(object sender, _IVelnerioVideoCtrlEvents_OnQueryFeatureListEvent e);

    public delegate void _IVelnerioVideoCtrlEvents_OnQueryQuickViewListEventHandler(object sender, _IVelnerioVideoCtrlEvents_OnQueryQuickViewListEvent e);

    public delegate void _IVelnerioVideoCtrlEvents_OnQueryPatternListEventHandler(object sender, _IVelnerioVideoCtrlEvents_OnQueryPatternListEvent e);

    /// <summary>
    /// Argument object for a feature-list query on a video pane. It holds the pane and camera as
    /// shorts, plus the list object from the IxnoDor library.
    /// </summary>
    public class _IVelnerioVideoCtrlEvents_OnQueryFeatureListEvent
    {
        public short sPane;

        public short sCamera;

        public VelnerioCCFeatureList pCamCtrlFeatureList;

        /// <summary>
        /// ComAliasName only records the type-library name of the parameter. The constructor stores
        /// all three values without checking them, so a null list arrives as null.
        /// </summary>
        public _IVelnerioVideoCtrlEvents_OnQueryFeatureListEvent(short sPane, short sCamera, [ComAliasName("IxnoDor.VelnerioCCFeatureList")] VelnerioCCFeatureList pCamCtrlFeatureList)
        {
            this.sPane = sPane;
            this.sCamera = sCamera;
            this.pCamCtrlFeatureList = pCamCtrlFeatureList;
        }
    }

    /// <summary>
    /// Same shape as the feature-list event but with a quick-view list. The fields are public and
    /// writable, so one handler can change what later handlers of the same event read.
    /// </summary>
    public class _IVelnerioVideoCtrlEvents_OnQueryQuickViewListEvent
    {
        public short sPane;

        public short sCamera;

        public VelnerioCCQuickViewList pCamCtrlQuickViewList;

        public _IVelnerioVideoCtrlEvents_OnQueryQuickViewListEvent(short sPane, short sCamera, [ComAliasName("IxnoDor.VelnerioCCQuickViewList")] VelnerioCCQuickViewList pCamCtrlQuickViewList)
        {
            this.sPane = sPane;
            this.sCamera = sCamera;
            this.pCamCtrlQuickViewList = pCamCtrlQuickViewList;
        }
    }

    /// <summary>
    /// Same pane, camera and list shape again, this time carrying a pattern list.
    /// </summary>
    public class _IVelnerioVideoCtrlEvents_OnQueryPatternListEvent
    {
        public short sPane;

        public short sCamera;

        public VelnerioCCPatternList pCamCtrlPatternList;

        public _IVelnerioVideoCtrlEvents_OnQueryPatternListEvent(short sPane, short sCamera, [ComAliasName("IxnoDor.VelnerioCCPatternList")] VelnerioCCPatternList pCamCtrlPatternList)
        {
            this.sPane = sPane;
            this.sCamera = sCamera;
            this.pCamCtrlPatternList = pCamCtrlPatternList;
        }
    }

    /// <summary>
    /// Carries a single short. Nothing here limits its range, so it holds whatever value from
    /// -32768 to 32767 it was built with.
    /// </summary>
    public class _IVelnerioVideoCtrlEvents_OnZoomEvent
    {
        public short nValue;

        public _IVelnerioVideoCtrlEvents_OnZoomEvent(short nValue)
        {
            this.nValue = nValue;
        }
    }

    /// <summary>
    /// Has the same single-short shape as the zoom event but is a distinct type, so a zoom handler
    /// cannot be attached to a full-screen delegate.
    /// </summary>
    public class _IVelnerioVideoCtrlEvents_OnFullScreenEvent
    {
        public short nValue;

        public _IVelnerioVideoCtrlEvents_OnFullScreenEvent(short nValue)
        {
            this.nValue = nValue;
        }
    }

    /// <summary>
    /// Identifies the selected pane and the camera shown in it, both as shorts.
    /// </summary>
    public class _IVelnerioVideoCtrlEvents_OnPaneSelectEvent
    {
        public short sPane;

        public short sCamera;

        public _IVelnerioVideoCtrlEvents_OnPaneSelectEvent(short sPane, short sCamera)
        {
            this.sPane = sPane;
            this.sCamera = sCamera;
        }
    }

    /// <summary>
    /// Has the same two fields as the pane-select event but is a separate type, so the two
    /// delegates stay distinct.
    /// </summary>
    public class _IVelnerioVideoCtrlEvents_OnCameraDropEvent
    {
        public short sPane;

        public short sCamera;

        public _IVelnerioVideoCtrlEvents_OnCameraDropEvent(short sPane, short sCamera)
        {
            this.sPane = sPane;
            this.sCamera = sCamera;
        }
    }

    /// <summary>
    /// Unlike the other pane events, the dropped item comes first as a string, ahead of the pane
    /// and camera, and the constructor takes them in that order.
    /// </summary>
    public class _IVelnerioVideoCtrlEvents_OnIncidentDropEvent
    {
        public string bstrDrop;

        public short sPane;

        public short sCamera;

        public _IVelnerioVideoCtrlEvents_OnIncidentDropEvent([ComAliasName("IxnoDor.bstrDrop")] string bstrDrop, short sPane, short sCamera)
        {
            this.bstrDrop = bstrDrop;
            this.sPane = sPane;
            this.sCamera = sCamera;
        }
    }

    /// <summary>
    /// The click position is held in two shorts, so coordinates outside -32768..32767 cannot be
    /// represented here.
    /// </summary>
    public class _IVelnerioVideoCtrlEvents_OnRBClickEvent
    {
        public short sPane;

        public short sPointX;

        public short sPointY;

        public _IVelnerioVideoCtrlEvents_OnRBClickEvent(short sPane, short sPointX, short sPointY)
        {
            this.sPane = sPane;
            this.sPointX = sPointX;
            this.sPointY = sPointY;
        }
    }

    /// <summary>
    /// Carries only the URL string of the connection it reports.
    /// </summary>
    public class _IVelnerioVideoCtrlEvents_OnUnexpectedDroppedConnectionEvent
    {
        public string bstrURL;

        public _IVelnerioVideoCtrlEvents_OnUnexpectedDroppedConnectionEvent([ComAliasName("IxnoDor.bstrURL")] string bstrURL)
        {
            this.bstrURL = bstrURL;
        }
    }

    /// <summary>
    /// Carries a numeric reason and a text reason, together with a site string and both a number
    /// and a name for the camera.
    /// </summary>
    public class _IVelnerioVideoCtrlEvents_OnCameraControlSessionEvent
    {
        public short sReason;

        public string bstrSite;

        public short sCamera;

        public string bstrCamera;

        public string bstrReason;

        /// <summary>
        /// MarshalAs BStr names the COM string type for interop; when this constructor is called
        /// from managed code it just stores the five values in the order given.
        /// </summary>
        public _IVelnerioVideoCtrlEvents_OnCameraControlSessionEvent(short sReason, [MarshalAs(UnmanagedType.BStr)][ComAliasName("IxnoDor.bstrSite")] string bstrSite, short sCamera, [MarshalAs(UnmanagedType.BStr)][ComAliasName("IxnoDor.bstrCamera")] string bstrCamera, [ComAliasName("IxnoDor.bstrReason")][MarshalAs(UnmanagedType.BStr)] string bstrReason)
        {
            this.sReason = sReason;
            this.bstrSite = bstrSite;
            this.sCamera = sCamera;
            this.bstrCamera = bstrCamera;
            this.bstrReason = bstrReason;
        }
    }

    /// <summary>
    /// Delegates for _IRemCamControlEvents. Unlike the video-control events, these identify their
    /// target by an int session and a string camera ID rather than by pane numbers.
    /// </summary>
    public delegate void _IRemCamControlEvents_OnCameraControlSessionEventHandler(object sender, _IRemCamControlEvents_OnCameraControlSessionEvent e);

    public delegate void _IRemCamControlEvents_OnQueryFeatureListEventHandler(object sender, _IRemCamControlEvents_OnQueryFeatureListEvent e);

    public delegate void _IRemCamControlEvents_OnQueryQuickViewListEventHandler(object sender, _IRemCamControlEvents_OnQueryQuickViewListEvent e);

    public delegate void _IRemCamControlEvents_OnQueryPatternListEventHandler(object sender, _IRemCamControlEvents_OnQueryPatternListEvent e);

    /// <summary>
    /// Identifies the remote end by server name and int port as well as by camera and session, so a
    /// handler can match it against the arguments given to RequestSession.
    /// </summary>
    public class _IRemCamControlEvents_OnCameraControlSessionEvent
    {
        public short sReason;

        public string server;

        public int port;

        public string cameraID;

        public int sessionID;

        public string bstrReason;

        public _IRemCamControlEvents_OnCameraControlSessionEvent(short sReason, [ComAliasName("IxnoDor.server")] string server, int port, [ComAliasName("IxnoDor.cameraID")] string cameraID, int sessionID, [ComAliasName("IxnoDor.bstrReason")] [MarshalAs(UnmanagedType.BStr)] string bstrReason)
        {
            this.sReason = sReason;
            this.server = server;
            this.port = port;
            this.cameraID = cameraID;
            this.sessionID = sessionID;
            this.bstrReason = bstrReason;
        }
    }

    /// <summary>
    /// Delivered to OnQueryFeatureList. Its sessionID and cameraID let a handler tell which of
    /// several open sessions the list belongs to.
    /// </summary>
    public class _IRemCamControlEvents_OnQueryFeatureListEvent
    {
        public int sessionID;

        public string cameraID;

        public VelnerioCCFeatureList pCamCtrlFeatureList;

        public _IRemCamControlEvents_OnQueryFeatureListEvent(int sessionID, [ComAliasName("IxnoDor.cameraID")][MarshalAs(UnmanagedType.BStr)] string cameraID, [ComAliasName("IxnoDor.pCamCtrlFeatureList")] VelnerioCCFeatureList pCamCtrlFeatureList)
        {
            this.sessionID = sessionID;
            this.cameraID = cameraID;
            this.pCamCtrlFeatureList = pCamCtrlFeatureList;
        }
    }

    /// <summary>
    /// Same session, camera and list shape, carrying a quick-view list for OnQueryQuickViewList.
    /// </summary>
    public class _IRemCamControlEvents_OnQueryQuickViewListEvent
    {
        public int sessionID;

        public string cameraID;

        public VelnerioCCQuickViewList pCamCtrlQuickViewList;

        public _IRemCamControlEvents_OnQueryQuickViewListEvent(int sessionID, [ComAliasName("IxnoDor.cameraID")][MarshalAs(UnmanagedType.BStr)] string cameraID, [ComAliasName("IxnoDor.pCamCtrlQuickViewList")] VelnerioCCQuickViewList pCamCtrlQuickViewList)
        {
            this.sessionID = sessionID;
            this.cameraID = cameraID;
            this.pCamCtrlQuickViewList = pCamCtrlQuickViewList;
        }
    }

    /// <summary>
    /// Same shape, carrying a pattern list for OnQueryPatternList.
    /// </summary>
    public class _IRemCamControlEvents_OnQueryPatternListEvent
    {
        public int sessionID;

        public string cameraID;

        public VelnerioCCPatternList pCamCtrlPatternList;

        public _IRemCamControlEvents_OnQueryPatternListEvent(int sessionID, [ComAliasName("IxnoDor.cameraID")][MarshalAs(UnmanagedType.BStr)] string cameraID, [ComAliasName("IxnoDor.pCamCtrlPatternList")] VelnerioCCPatternList pCamCtrlPatternList)
        {
            this.sessionID = sessionID;
            this.cameraID = cameraID;
            this.pCamCtrlPatternList = pCamCtrlPatternList;
        }
    }

    /// <summary>
    /// DefaultEvent makes the designer wire OnCameraControlSession when the control is
    /// double-clicked, and DesignTimeVisible lets the control appear in the toolbox. The GUID in
    /// ClsidAttribute must stay identical to the string passed to the base constructor, because
    /// both name the ActiveX class to create.
    /// </summary>
    [DefaultEvent("OnCameraControlSession")]
    [DesignTimeVisible(true)]
    [AxHost.ClsidAttribute("{234d945e-bfa8-4509-8970-cd521e0e3092}")]
    public class AxRemCamControl : AxHost
    {
        /// <summary>
        /// Typed COM interface of the hosted object. It is set only in AttachInterfaces, and it
        /// stays null until then or if the cast there fails; every public method tests it before
        /// forwarding.
        /// </summary>
        private IRemCamControl ocx;

        /// <summary>
        /// Built in CreateSink with this control as its argument, then handed to the
        /// connection-point cookie as the object that receives COM events.
        /// </summary>
        private AxRemCamControlEventMulticaster eventMulticaster;

        /// <summary>
        /// Link to the control's event source, closed by Disconnect in DetachSink. It stays null if
        /// CreateSink failed before assigning it.
        /// </summary>
        private ConnectionPointCookie cookie;

        /// <summary>
        /// AxHost uses this GUID string to create the ActiveX object; no typed interface is
        /// available until AttachInterfaces runs later.
        /// </summary>
        public AxRemCamControl()
            : base("234d945e-bfa8-4509-8970-cd521e0e3092")
        {
        }

        /// <summary>
        /// Raised only through RaiseOnOnCameraControlSession; if nobody has subscribed, that call
        /// does nothing.
        /// </summary>
        public event _IRemCamControlEvents_OnCameraControlSessionEventHandler OnCameraControlSession;

        public event _IRemCamControlEvents_OnQueryFeatureListEventHandler OnQueryFeatureList;

        public event _IRemCamControlEvents_OnQueryQuickViewListEventHandler OnQueryQuickViewList;

        public event _IRemCamControlEvents_OnQueryPatternListEventHandler OnQueryPatternList;

        /// <summary>
        /// Forwards server, port and camera ID unchanged and returns the control's int result as it
        /// is. Nothing is validated here, so an empty server or an out-of-range port reaches the
        /// control as given. The other methods each take an int sessionID, and the session events
        /// carry one as well.
        /// </summary>
        public virtual int RequestSession([InAttribute][ComAliasName("IxnoDor.server")][MarshalAs(UnmanagedType.BStr)] string server, [ComAliasName("IxnoDor.port")][InAttribute] int port, [MarshalAs(UnmanagedType.BStr)][InAttribute][ComAliasName("IxnoDor.cameraID")] string cameraID)
        {
            // This guard is repeated in every method. A call made before the ActiveX object is
            // attached raises InvalidActiveXStateException, naming the method and the MethodInvoke
            // kind, instead of a NullReferenceException.
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("RequestSession", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.RequestSession(server, port, cameraID);
        }

        /// <summary>
        /// Ends the single session whose ID is given; EndAllSessions below takes no ID.
        /// </summary>
        public virtual void EndSession([InAttribute][ComAliasName("IxnoDor.sessionID")] int sessionID)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("EndSession", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.EndSession(sessionID);
        }

        /// <summary>
        /// Even with no arguments, the same null guard applies, so with no control attached it
        /// throws rather than doing nothing.
        /// </summary>
        public virtual void EndAllSessions()
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("EndAllSessions", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.EndAllSessions();
        }

        /// <summary>
        /// Forwards only the session ID; no other argument exists for this call.
        /// </summary>
        public virtual void Flip([ComAliasName("IxnoDor.sessionID")][InAttribute] int sessionID)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("Flip", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Flip(sessionID);
        }

        /// <summary>
        /// Focus, iris, pan, tilt, track and zoom each come as start calls plus a Stop call. The
        /// wrapper records nothing between calls, so it neither pairs starts with stops nor stops
        /// any motion itself.
        /// </summary>
        public virtual void FocusFar([ComAliasName("IxnoDor.sessionID")][InAttribute] int sessionID)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("FocusFar", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.FocusFar(sessionID);
        }

        public virtual void FocusNear([In][ComAliasName("IxnoDor.sessionID")] int sessionID)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("FocusNear", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.FocusNear(sessionID);
        }

        public virtual void FocusStop([InAttribute][ComAliasName("IxnoDor.sessionID")] int sessionID)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("FocusStop", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.FocusStop(sessionID);
        }

        public virtual void IrisClose([In][ComAliasName("IxnoDor.sessionID")] int sessionID)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("IrisClose", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.IrisClose(sessionID);
        }

        public virtual void IrisOpen([InAttribute][ComAliasName("IxnoDor.sessionID")] int sessionID)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("IrisOpen", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.IrisOpen(sessionID);
        }

        public virtual void IrisStop([ComAliasName("IxnoDor.sessionID")][In] int sessionID)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("IrisStop", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.IrisStop(sessionID);
        }

        /// <summary>
        /// Unlike the other iris calls, this has no directional or stop counterpart, and it
        /// forwards just the session.
        /// </summary>
        public virtual void IrisAuto([In][ComAliasName("IxnoDor.sessionID")] int sessionID)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("IrisAuto", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.IrisAuto(sessionID);
        }

        /// <summary>
        /// eNudge is an eDirection value from the IxnoDor library, passed on without a range check.
        /// It takes no speed, unlike PanLeft or TiltUp.
        /// </summary>
        public virtual void Nudge([InAttribute][ComAliasName("IxnoDor.sessionID")] int sessionID, [ComAliasName("IxnoDor.eDirection")][In] eDirection eNudge)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("Nudge", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Nudge(sessionID, eNudge);
        }

        /// <summary>
        /// A combined move with separate pan and tilt speeds as shorts. Their signs and sizes are
        /// forwarded as given, with no clamping here.
        /// </summary>
        public virtual void PanTilt([ComAliasName("IxnoDor.sessionID")][InAttribute] int sessionID, [InAttribute][ComAliasName("IxnoDor.sPanSpeed")] short sPanSpeed, [ComAliasName("IxnoDor.sTiltSpeed")][InAttribute] short sTiltSpeed)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("PanTilt", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.PanTilt(sessionID, sPanSpeed, sTiltSpeed);
        }

        /// <summary>
        /// The speed is a short forwarded unchanged; PanRight below has the identical signature.
        /// </summary>
        public virtual void PanLeft([In][ComAliasName("IxnoDor.sessionID")] int sessionID, [In][ComAliasName("IxnoDor.sSpeed")] short sSpeed)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("PanLeft", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.PanLeft(sessionID, sSpeed);
        }

        public virtual void PanRight([In][ComAliasName("IxnoDor.sessionID")] int sessionID, [In][ComAliasName("IxnoDor.sSpeed")] short sSpeed)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("PanRight", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.PanRight(sessionID, sSpeed);
        }

        public virtual void PanStop([ComAliasName("IxnoDor.sessionID")][In] int sessionID)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("PanStop", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.PanStop(sessionID);
        }

        /// <summary>
        /// Takes the same session and speed pair as the pan calls; TiltStop ends the tilt with the
        /// session alone.
        /// </summary>
        public virtual void TiltUp([InAttribute][ComAliasName("IxnoDor.sessionID")] int sessionID, [InAttribute][ComAliasName("IxnoDor.sSpeed")] short sSpeed)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("TiltUp", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.TiltUp(sessionID, sSpeed);
        }

        public virtual void TiltDown([InAttribute][ComAliasName("IxnoDor.sessionID")] int sessionID, [InAttribute][ComAliasName("IxnoDor.sSpeed")] short sSpeed)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("TiltDown", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.TiltDown(sessionID, sSpeed);
        }

        public virtual void TiltStop([In][ComAliasName("IxnoDor.sessionID")] int sessionID)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("TiltStop", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.TiltStop(sessionID);
        }

        /// <summary>
        /// cmdString is marshaled as a BSTR and sent without inspection; the wrapper neither parses
        /// it nor checks that the session is open.
        /// </summary>
        public virtual void PassThrough([InAttribute][ComAliasName("IxnoDor.sessionID")] int sessionID, [MarshalAs(UnmanagedType.BStr)][InAttribute][ComAliasName("IxnoDor.cmdString")] string cmdString)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("PassThrough", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.PassThrough(sessionID, cmdString);
        }

        /// <summary>
        /// bStart is an int rather than a bool and is forwarded unchanged. A pattern is named by
        /// both a short number and a string, and both go to the control.
        /// </summary>
        public virtual void DefinePattern([In][ComAliasName("IxnoDor.sessionID")] int sessionID, [In][ComAliasName("IxnoDor.bStart")] int bStart, [ComAliasName("IxnoDor.sPattern")][InAttribute] short sPattern, [MarshalAs(UnmanagedType.BStr)][ComAliasName("IxnoDor.bstrName")][InAttribute] string bstrName)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("DefinePattern", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.DefinePattern(sessionID, bStart, sPattern, bstrName);
        }

        /// <summary>
        /// sRepeat comes before sPattern. Because both are shorts, swapping them still compiles, so
        /// argument order matters when calling.
        /// </summary>
        public virtual void RunPattern([ComAliasName("IxnoDor.sessionID")][In] int sessionID, [ComAliasName("IxnoDor.sRepeat")][In] short sRepeat, [In][ComAliasName("IxnoDor.sPattern")] short sPattern, [MarshalAs(UnmanagedType.BStr)][In][ComAliasName("IxnoDor.bstrName")] string bstrName)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("RunPattern", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.RunPattern(sessionID, sRepeat, sPattern, bstrName);
        }

        /// <summary>
        /// Has the same session and speed signature as PanLeft, and TrackStop ends it with the
        /// session alone.
        /// </summary>
        public virtual void TrackLeft([InAttribute][ComAliasName("IxnoDor.sessionID")] int sessionID, [InAttribute][ComAliasName("IxnoDor.sSpeed")] short sSpeed)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("TrackLeft", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.TrackLeft(sessionID, sSpeed);
        }

        public virtual void TrackRight([ComAliasName("IxnoDor.sessionID")][In] int sessionID, [ComAliasName("IxnoDor.sSpeed")][In] short sSpeed)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("TrackRight", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.TrackRight(sessionID, sSpeed);
        }

        public virtual void TrackStop([ComAliasName("IxnoDor.sessionID")][In] int sessionID)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("TrackStop", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.TrackStop(sessionID);
        }

        /// <summary>
        /// Zoom in and out take no speed, only the session, unlike pan, tilt and track.
        /// </summary>
        public virtual void ZoomIn([In][ComAliasName("IxnoDor.sessionID")] int sessionID)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("ZoomIn", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ZoomIn(sessionID);
        }

        public virtual void ZoomOut([ComAliasName("IxnoDor.sessionID")][In] int sessionID)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("ZoomOut", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ZoomOut(sessionID);
        }

        public virtual void ZoomStop([ComAliasName("IxnoDor.sessionID")][In] int sessionID)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("ZoomStop", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ZoomStop(sessionID);
        }

        /// <summary>
        /// Like DefinePattern, a quick view is given both as a short number and as a name;
        /// RunQuickView below takes the same three values.
        /// </summary>
        public virtual void DefineQuickView([InAttribute][ComAliasName("IxnoDor.sessionID")] int sessionID, [InAttribute][ComAliasName("IxnoDor.sQuickView")] short sQuickView, [MarshalAs(UnmanagedType.BStr)][InAttribute][ComAliasName("IxnoDor.bstrName")] string bstrName)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("DefineQuickView", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.DefineQuickView(sessionID, sQuickView, bstrName);
        }

        public virtual void RunQuickView([InAttribute][ComAliasName("IxnoDor.sessionID")] int sessionID, [InAttribute][ComAliasName("IxnoDor.sQuickView")] short sQuickView, [InAttribute][ComAliasName("IxnoDor.bstrName")][MarshalAs(UnmanagedType.BStr)] string bstrName)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("RunQuickView", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.RunQuickView(sessionID, sQuickView, bstrName);
        }

        /// <summary>
        /// Returns nothing. In this class a feature list reaches managed code only as the
        /// pCamCtrlFeatureList field of the OnQueryFeatureList event, which also carries the
        /// sessionID to match against this call.
        /// </summary>
        public virtual void QueryFeatureList([ComAliasName("IxnoDor.sessionID")][InAttribute] int sessionID)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("QueryFeatureList", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.QueryFeatureList(sessionID);
        }

        /// <summary>
        /// Like QueryFeatureList, this returns nothing; quick-view data appears only in the
        /// OnQueryQuickViewList event argument.
        /// </summary>
        public virtual void QueryQuickViewList([InAttribute][ComAliasName("IxnoDor.sessionID")] int sessionID)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("QueryQuickViewList", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.QueryQuickViewList(sessionID);
        }

        /// <summary>
        /// Pattern data likewise appears only through the OnQueryPatternList event argument.
        /// </summary>
        public virtual void QueryPatternList([InAttribute][ComAliasName("IxnoDor.sessionID")] int sessionID)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("QueryPatternList", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.QueryPatternList(sessionID);
        }

        /// <summary>
        /// AxHost calls this to hook up events. The cookie connects eventMulticaster to the
        /// _IRemCamControlEvents connection point of ocx, so ocx must already be set. Any exception
        /// is swallowed, so the control still loads, but cookie may stay null and nothing is
        /// connected to deliver the four events.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                eventMulticaster = new AxRemCamControlEventMulticaster(this);
                cookie = new ConnectionPointCookie(ocx, eventMulticaster, typeof(_IRemCamControlEvents));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// AxHost calls this when event sinks are torn down. If CreateSink failed, cookie is null
        /// and the resulting exception is caught here as well, so detaching does not throw.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// AxHost calls this once the ActiveX instance exists. If the object does not implement
        /// IRemCamControl, the cast throws and the catch leaves ocx null; every public method then
        /// throws InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                ocx = (IRemCamControl)GetOcx();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs the subscribed handlers synchronously on the calling thread, in subscription order,
        /// and an exception thrown by a handler propagates to the caller. The method is internal,
        /// so only code in this assembly can raise the event.
        /// </summary>
        internal void RaiseOnOnCameraControlSession(object sender, _IRemCamControlEvents_OnCameraControlSessionEvent e)
        {
            if (OnCameraControlSession != null)
            {
                OnCameraControlSession(sender, e);
            }
        }

        /// <summary>
        /// Same pattern for the feature-list event: a null check, then a synchronous call with the
        /// sender and argument object passed through.
        /// </summary>
        internal void RaiseOnOnQueryFeatureList(object sender, _IRemCamControlEvents_OnQueryFeatureListEvent e)
        {
            if (OnQueryFeatureList != null)
            {
                OnQueryFeatureList(sender, e);
            }
        }

        /// <summary>
        /// Same pattern for the quick-view event.
        /// </summary>
        internal void RaiseOnOnQueryQuickViewList(object sender, _IRemCamControlEvents_OnQueryQuickViewListEvent e)
        {
            if (OnQueryQuickViewList != null)
            {
                OnQueryQuickViewList(sender, e);
            }
        }

        /// <summary>
        /// Same pattern for the pattern-list event; with no handlers subscribed it returns without
        /// doing anything.
        /// </summary>
        internal void RaiseOnOnQueryPatternList(object sender, _IRemCamControlEvents_OnQueryPatternListEvent e)
        {
            if (OnQueryPatternList != null)
            {
                OnQueryPatternList(sender, e);
            }
        }
    }
}
