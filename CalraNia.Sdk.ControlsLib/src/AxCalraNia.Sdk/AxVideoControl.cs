/*
 * Wraps the SDK's video ActiveX control for Windows Forms. AxHost creates the COM object, calls
 * AttachInterfaces to cast it into ocx, then calls CreateSink to connect an
 * AxVideoControlEventMulticaster to the control's event interface. Application calls go through
 * the virtual methods to ocx and return the control's ResultCode unchanged. Events flow the other
 * way: the control calls the multicaster, which builds an event object and calls the matching
 * internal RaiseOn method here. That method raises the public event with this wrapper as sender.
 * DetachSink disconnects the cookie, which ends event delivery.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CalraNia.Sdk;

namespace AxCalraNia.Sdk
{
    // Hosts the SDK's video ActiveX control of the class ID below; each member passes through to ocx and
    // throws InvalidActiveXStateException until the control's interfaces are attached.
    [DefaultEvent("LeftMouseClick")]
    [DesignTimeVisible(true)]
    [AxHost.ClsidAttribute("{37bea57f-131b-49c1-b6fb-6d9e78f41b19}")]
    public class AxVideoControl : AxHost
    {
        /// <summary>
        /// Set by AttachInterfaces from GetOcx and null until then. It also stays null if the cast
        /// fails, so every pass-through method checks it first.
        /// </summary>
        private CalraNia.Sdk.VideoControl ocx;

        /// <summary>
        /// Sink made in CreateSink with this wrapper as its parent; it turns each control callback
        /// into a RaiseOn call below.
        /// </summary>
        private AxVideoControlEventMulticaster eventMulticaster;

        /// <summary>
        /// Handle on the connection made in CreateSink between the control's VideoControlEvents
        /// point and the multicaster; DetachSink disconnects through it.
        /// </summary>
        private ConnectionPointCookie cookie;

        /// <summary>
        /// The class ID string passed to AxHost matches the ClsidAttribute on the class, so AxHost
        /// creates that COM class.
        /// </summary>
        public AxVideoControl()
            : base("37bea57f-131b-49c1-b6fb-6d9e78f41b19")
        {
        }

        /// <summary>
        /// Each event here is raised only by its RaiseOn method, which the multicaster calls when
        /// the control fires the matching callback; sender is this wrapper.
        /// </summary>
        public event VideoControlEvents_LeftMouseClickEventHandler LeftMouseClick;

        public event VideoControlEvents_RightMouseClickEventHandler RightMouseClick;

        public event VideoControlEvents_DoubleMouseClickEventHandler DoubleMouseClick;

        public event VideoControlEvents_OnCreatedEventHandler OnCreated;

        public event VideoControlEvents_AudioNotificationEventEventHandler AudioNotificationEvent;

        public event VideoControlEvents_MediaStateChangeEventHandler MediaStateChange;

        public event VideoControlEvents_MediaPipelineErrorEventHandler MediaPipelineError;

        public event VideoControlEvents_MediaConnectErrorEventHandler MediaConnectError;

        public event VideoControlEvents_MediaConnectSuccessEventHandler MediaConnectSuccess;

        public event VideoControlEvents_MediaConnectionLostEventHandler MediaConnectionLost;

        public event VideoControlEvents_MediaPaneFeatureInfoEventHandler MediaPaneFeatureInfo;

        public event VideoControlEvents_MouseWheelMoveEventHandler MouseWheelMove;

        /// <summary>
        /// Unlike the other events, this uses the plain EventHandler, because the control's
        /// SetFocus callback carries no data.
        /// </summary>
        public event System.EventHandler SetFocus;

        public virtual ResultCode MediaStreamRender([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string mediaURI)
        {
            // The same guard opens every method below. While ocx is null, the call fails with
            // InvalidActiveXStateException naming the method, before anything reaches the control.
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("MediaStreamRender", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The pane id and URI go to the control as given; the wrapper does not check or act on
            // the returned ResultCode.
            return ocx.MediaStreamRender(paneId, mediaURI);
        }

        public virtual ResultCode StopLiveStreamCapture()
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("StopLiveStreamCapture", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.StopLiveStreamCapture();
        }

        public virtual ResultCode StartLiveStreamCapture([MarshalAs(UnmanagedType.Interface)][In] ILiveImageCaptureStreamConfig config)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("StartLiveStreamCapture", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.StartLiveStreamCapture(config);
        }

        public virtual ResultCode SetPanePermissions([In] int paneId, [In] PanePermissions PanePermissions)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("SetPanePermissions", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.SetPanePermissions(paneId, PanePermissions);
        }

        public virtual ResultCode SetPaneLayout([MarshalAs(UnmanagedType.BStr)][In] string paneLayout)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("SetPaneLayout", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.SetPaneLayout(paneLayout);
        }

        public virtual ResultCode SetPaneCustomAudio([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string mediaURI)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("SetPaneCustomAudio", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.SetPaneCustomAudio(paneId, mediaURI);
        }

        /// <summary>
        /// The count is passed on unchecked, so zero or a negative value reaches the control as is.
        /// </summary>
        public virtual ResultCode NotifyPendingConnections([In] int connectionCount)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("NotifyPendingConnections", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.NotifyPendingConnections(connectionCount);
        }

        public virtual ResultCode MediaStreamStopVideo([In] int paneId)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("MediaStreamStopVideo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.MediaStreamStopVideo(paneId);
        }

        public virtual ResultCode MediaStreamStopAudio([In] int paneId)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("MediaStreamStopAudio", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.MediaStreamStopAudio(paneId);
        }

        public virtual ResultCode MediaStreamStop([In] int paneId)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("MediaStreamStop", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.MediaStreamStop(paneId);
        }

        public virtual ResultCode MediaStreamRenderVideo([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string videoUri)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("MediaStreamRenderVideo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.MediaStreamRenderVideo(paneId, videoUri);
        }

        public virtual ResultCode MediaStreamRenderAudio([In] int paneId, [MarshalAs(UnmanagedType.BStr)][In] string audioUri)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("MediaStreamRenderAudio", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.MediaStreamRenderAudio(paneId, audioUri);
        }

        /// <summary>
        /// The control fills the three out strings as BSTRs. On the null guard the method throws
        /// before any out value is set, which the compiler allows because it never returns
        /// normally.
        /// </summary>
        public virtual ResultCode GetCurrentDateTime([In] int paneId, [MarshalAs(UnmanagedType.BStr)] out string dateTimeUTC, [MarshalAs(UnmanagedType.BStr)] out string dateTimeLocal, [MarshalAs(UnmanagedType.BStr)] out string timeZone)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("GetCurrentDateTime", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetCurrentDateTime(paneId, out dateTimeUTC, out dateTimeLocal, out timeZone);
        }

        /// <summary>
        /// Takes no pane id, unlike AudioStreamStart, and passes the volume on without any range
        /// check.
        /// </summary>
        public virtual ResultCode AudioStreamVolume([In] int Volume)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("AudioStreamVolume", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.AudioStreamVolume(Volume);
        }

        /// <summary>
        /// Like AudioStreamPlay and AudioStreamPause, this takes no pane id; only AudioStreamStart
        /// names a pane.
        /// </summary>
        public virtual ResultCode AudioStreamStop()
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("AudioStreamStop", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.AudioStreamStop();
        }

        public virtual ResultCode AudioStreamStart([In] int paneId)
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("AudioStreamStart", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.AudioStreamStart(paneId);
        }

        public virtual ResultCode AudioStreamPlay()
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("AudioStreamPlay", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.AudioStreamPlay();
        }

        public virtual ResultCode AudioStreamPause()
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("AudioStreamPause", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.AudioStreamPause();
        }

        /// <summary>
        /// AxHost calls this to hook up events. The multicaster gets this wrapper as its parent,
        /// and the cookie advises it on the control's VideoControlEvents point.
        /// </summary>
        protected override void CreateSink()
        {
            // Any failure here, including a null ocx, is caught and dropped: the control still
            // shows, but no events reach the wrapper and cookie stays null.
            try
            {
                eventMulticaster = new AxVideoControlEventMulticaster(this);
                cookie = new ConnectionPointCookie(ocx, eventMulticaster, typeof(CalraNia.Sdk.VideoControlEvents));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Disconnecting the cookie ends event delivery. Any exception is caught and dropped,
        /// including the one raised when CreateSink never set cookie.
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
        /// AxHost calls this once the COM object exists. GetOcx returns it, and the cast asks for
        /// the SDK's VideoControl interface.
        /// </summary>
        protected override void AttachInterfaces()
        {
            // If the cast throws, the exception is dropped and ocx stays null, so later method
            // calls hit the InvalidActiveXStateException guard instead.
            try
            {
                ocx = (CalraNia.Sdk.VideoControl)GetOcx();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Called by the multicaster with this wrapper as sender; with no subscribers the call does
        /// nothing.
        /// </summary>
        internal void RaiseOnLeftMouseClick(object sender, VideoControlEvents_LeftMouseClickEvent e)
        {
            if (LeftMouseClick != null)
            {
                LeftMouseClick(sender, e);
            }
        }

        internal void RaiseOnRightMouseClick(object sender, VideoControlEvents_RightMouseClickEvent e)
        {
            if (RightMouseClick != null)
            {
                RightMouseClick(sender, e);
            }
        }

        internal void RaiseOnDoubleMouseClick(object sender, VideoControlEvents_DoubleMouseClickEvent e)
        {
            if (DoubleMouseClick != null)
            {
                DoubleMouseClick(sender, e);
            }
        }

        internal void RaiseOnOnCreated(object sender, VideoControlEvents_OnCreatedEvent e)
        {
            if (OnCreated != null)
            {
                OnCreated(sender, e);
            }
        }

        internal void RaiseOnAudioNotificationEvent(object sender, VideoControlEvents_AudioNotificationEventEvent e)
        {
            if (AudioNotificationEvent != null)
            {
                AudioNotificationEvent(sender, e);
            }
        }

        internal void RaiseOnMediaStateChange(object sender, VideoControlEvents_MediaStateChangeEvent e)
        {
            if (MediaStateChange != null)
            {
                MediaStateChange(sender, e);
            }
        }

        internal void RaiseOnMediaPipelineError(object sender, VideoControlEvents_MediaPipelineErrorEvent e)
        {
            if (MediaPipelineError != null)
            {
                MediaPipelineError(sender, e);
            }
        }

        internal void RaiseOnMediaConnectError(object sender, VideoControlEvents_MediaConnectErrorEvent e)
        {
            if (MediaConnectError != null)
            {
                MediaConnectError(sender, e);
            }
        }

        internal void RaiseOnMediaConnectSuccess(object sender, VideoControlEvents_MediaConnectSuccessEvent e)
        {
            if (MediaConnectSuccess != null)
            {
                MediaConnectSuccess(sender, e);
            }
        }

        internal void RaiseOnMediaConnectionLost(object sender, VideoControlEvents_MediaConnectionLostEvent e)
        {
            if (MediaConnectionLost != null)
            {
                MediaConnectionLost(sender, e);
            }
        }

        internal void RaiseOnMediaPaneFeatureInfo(object sender, VideoControlEvents_MediaPaneFeatureInfoEvent e)
        {
            if (MediaPaneFeatureInfo != null)
            {
                MediaPaneFeatureInfo(sender, e);
            }
        }

        internal void RaiseOnMouseWheelMove(object sender, VideoControlEvents_MouseWheelMoveEvent e)
        {
            if (MouseWheelMove != null)
            {
                MouseWheelMove(sender, e);
            }
        }

        /// <summary>
        /// Receives a fresh empty EventArgs from the multicaster, since the control's SetFocus
        /// callback has no arguments.
        /// </summary>
        internal void RaiseOnSetFocus(object sender, System.EventArgs e)
        {
            if (SetFocus != null)
            {
                SetFocus(sender, e);
            }
        }
    }
}
