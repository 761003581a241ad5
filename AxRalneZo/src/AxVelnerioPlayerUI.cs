/*
 * Wraps the recorded-video player ActiveX control in a Windows Forms AxHost. AttachInterfaces
 * stores the created control in ocx as IVelnerioPlayerUI3. CreateSink then builds an
 * AxVelnerioPlayerUIEventMulticaster with this wrapper as parent and registers it on the control's
 * _IVelnerioPlayerUIEvents connection point; DetachSink disconnects it through the saved cookie.
 * Control events come back through the multicaster, which builds an event-args object and calls
 * the matching internal RaiseOn method here. That method fires the public event with this wrapper
 * as sender.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AxRalneZo
{
    // Hosts the recorded-video player ActiveX control; each member passes through to ocx and throws
    // InvalidActiveXStateException until the control's interfaces are attached.
    [DesignTimeVisible(true)]
    [AxHost.ClsidAttribute("{00000000-0000-0000-0000-000000000000}")]
    public class AxVelnerioPlayerUI : AxHost
    {
        /// <summary>
        /// Null until AttachInterfaces succeeds, and also whenever the cast there fails; all
        /// properties and methods reach the control only through it.
        /// </summary>
        private RalneZo.IVelnerioPlayerUI3 ocx;

        /// <summary>
        /// Holds the sink that CreateSink registers; it calls back into this wrapper's RaiseOn
        /// methods.
        /// </summary>
        private AxVelnerioPlayerUIEventMulticaster eventMulticaster;

        /// <summary>
        /// Returned when the sink is registered; DetachSink disconnects through it, and it is left
        /// unset if CreateSink fails.
        /// </summary>
        private ConnectionPointCookie cookie;

        // The player control's class ID is in none of the files, so the empty ID stands in its place.
        public AxVelnerioPlayerUI()
            : base("00000000-0000-0000-0000-000000000000")
        {
        }

        /// <summary>
        /// Each event fires only from its RaiseOn method below, which the multicaster calls when
        /// the control raises the matching event.
        /// </summary>
        public event _IVelnerioPlayerUIEvents_OnHelpContextEventHandler OnHelpContext;

        public event _IVelnerioPlayerUIEvents_OnPlayPositionEventHandler OnPlayPosition;

        /// <summary>
        /// Spelled as the _IVelnerioPlayerUIEvents member the multicaster implements;
        /// OnVDBPlayPosition2 further down is a separate event whose data adds an int.
        /// </summary>
        public event _IVelnerioPlayerUIEvents_OnVDBPlayPostionEventHandler OnVDBPlayPostion;

        /// <summary>
        /// OnRButtonUp and OnPlayerInitialized use plain EventHandler; the multicaster passes a
        /// new, empty EventArgs for each call.
        /// </summary>
        public event System.EventHandler OnRButtonUp;

        public event System.EventHandler OnPlayerInitialized;

        public event _IVelnerioPlayerUIEvents_OnTextButtonEventHandler OnTextButton;

        public event _IVelnerioPlayerUIEvents_OnFullScreenEventHandler OnFullScreen;

        public event _IVelnerioPlayerUIEvents_OnRButtonClickEventHandler OnRButtonClick;

        public event _IVelnerioPlayerUIEvents_OnPaneSelectEventHandler OnPaneSelect;

        public event _IVelnerioPlayerUIEvents_OnDropCameraEventHandler OnDropCamera;

        public event _IVelnerioPlayerUIEvents_OnAudioButtonEventHandler OnAudioButton;

        public event _IVelnerioPlayerUIEvents_OnTextIconEventHandler OnTextIcon;

        public event _IVelnerioPlayerUIEvents_OnVDBPlayPosition2EventHandler OnVDBPlayPosition2;

        public event _IVelnerioPlayerUIEvents_OnZoomEventHandler OnZoom;

        public event _IVelnerioPlayerUIEvents_OnDropLiveCameraEventHandler OnDropLiveCamera;

        /// <summary>
        /// DispId(3) tags the property with a dispatch ID. Hidden keeps the designer from writing
        /// it into form code, where reading it with no control attached would throw. The other
        /// properties follow the same pattern with their own IDs.
        /// </summary>
        [DispId(3)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short EnableControls
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("EnableControls", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.EnableControls;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("EnableControls", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.EnableControls = value;
            }
        }

        /// <summary>
        /// A short value forwarded both ways without change or range check.
        /// </summary>
        [DispId(4)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short EnableFullScreenControl
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("EnableFullScreenControl", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.EnableFullScreenControl;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("EnableFullScreenControl", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.EnableFullScreenControl = value;
            }
        }

        /// <summary>
        /// OverlayPosition and ShowOverlay are separate shorts; the wrapper checks neither value
        /// and does not tie one to the other.
        /// </summary>
        [DispId(15)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short OverlayPosition
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("OverlayPosition", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.OverlayPosition;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("OverlayPosition", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.OverlayPosition = value;
            }
        }

        /// <summary>
        /// Play, Stop and ShowImageTools take no arguments and return nothing, so the wrapper
        /// reports no result to the caller.
        /// </summary>
        public virtual void Play()
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("Play", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Play();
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

        public virtual void Stop()
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("Stop", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Stop();
        }

        public virtual void ShowImageTools()
        {
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("ShowImageTools", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ShowImageTools();
        }

        [DispId(14)]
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
        /// Uses ocx as the event source, so it depends on AttachInterfaces having run first.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                eventMulticaster = new AxVelnerioPlayerUIEventMulticaster(this);
                // ConnectionPointCookie finds the control's connection point for
                // _IVelnerioPlayerUIEvents and advises the multicaster on it. If anything throws,
                // for example when ocx is null, the exception is dropped, cookie stays unset and
                // no control event reaches the public events.
                cookie = new ConnectionPointCookie(ocx, eventMulticaster, typeof(RalneZo._IVelnerioPlayerUIEvents));
            }
            catch (Exception)
            {
            }
        }

        protected override void DetachSink()
        {
            try
            {
                // If CreateSink never set cookie, this throws NullReferenceException, which is
                // caught and discarded like any other failure to disconnect.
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
                // A failed cast to IVelnerioPlayerUI3 is swallowed, so ocx staying null is the
                // only trace of it.
                ocx = (RalneZo.IVelnerioPlayerUI3)GetOcx();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Called by the multicaster with the wrapper itself as sender; e passes through unchanged,
        /// and nothing happens when no handler is attached.
        /// </summary>
        internal void RaiseOnOnHelpContext(object sender, _IVelnerioPlayerUIEvents_OnHelpContextEvent e)
        {
            if (OnHelpContext != null)
            {
                OnHelpContext(sender, e);
            }
        }

        internal void RaiseOnOnPlayPosition(object sender, _IVelnerioPlayerUIEvents_OnPlayPositionEvent e)
        {
            if (OnPlayPosition != null)
            {
                OnPlayPosition(sender, e);
            }
        }

        internal void RaiseOnOnVDBPlayPostion(object sender, _IVelnerioPlayerUIEvents_OnVDBPlayPostionEvent e)
        {
            if (OnVDBPlayPostion != null)
            {
                OnVDBPlayPostion(sender, e);
            }
        }

        internal void RaiseOnOnRButtonUp(object sender, System.EventArgs e)
        {
            if (OnRButtonUp != null)
            {
                OnRButtonUp(sender, e);
            }
        }

        /// <summary>
        /// This event, like every event here, runs its handlers synchronously on the thread that
        /// delivered the control's call.
        /// </summary>
        internal void RaiseOnOnPlayerInitialized(object sender, System.EventArgs e)
        {
            if (OnPlayerInitialized != null)
            {
                OnPlayerInitialized(sender, e);
            }
        }

        internal void RaiseOnOnTextButton(object sender, _IVelnerioPlayerUIEvents_OnTextButtonEvent e)
        {
            if (OnTextButton != null)
            {
                OnTextButton(sender, e);
            }
        }

        /// <summary>
        /// Carries the short the control sent, wrapped by the multicaster.
        /// </summary>
        internal void RaiseOnOnFullScreen(object sender, _IVelnerioPlayerUIEvents_OnFullScreenEvent e)
        {
            if (OnFullScreen != null)
            {
                OnFullScreen(sender, e);
            }
        }

        internal void RaiseOnOnRButtonClick(object sender, _IVelnerioPlayerUIEvents_OnRButtonClickEvent e)
        {
            if (OnRButtonClick != null)
            {
                OnRButtonClick(sender, e);
            }
        }

        internal void RaiseOnOnPaneSelect(object sender, _IVelnerioPlayerUIEvents_OnPaneSelectEvent e)
        {
            if (OnPaneSelect != null)
            {
                OnPaneSelect(sender, e);
            }
        }

        /// <summary>
        /// OnDropCamera and OnDropLiveCamera are distinct events with their own argument types.
        /// </summary>
        internal void RaiseOnOnDropCamera(object sender, _IVelnerioPlayerUIEvents_OnDropCameraEvent e)
        {
            if (OnDropCamera != null)
            {
                OnDropCamera(sender, e);
            }
        }

        internal void RaiseOnOnAudioButton(object sender, _IVelnerioPlayerUIEvents_OnAudioButtonEvent e)
        {
            if (OnAudioButton != null)
            {
                OnAudioButton(sender, e);
            }
        }

        internal void RaiseOnOnTextIcon(object sender, _IVelnerioPlayerUIEvents_OnTextIconEvent e)
        {
            if (OnTextIcon != null)
            {
                OnTextIcon(sender, e);
            }
        }

        internal void RaiseOnOnVDBPlayPosition2(object sender, _IVelnerioPlayerUIEvents_OnVDBPlayPosition2Event e)
        {
            if (OnVDBPlayPosition2 != null)
            {
                OnVDBPlayPosition2(sender, e);
            }
        }

        internal void RaiseOnOnZoom(object sender, _IVelnerioPlayerUIEvents_OnZoomEvent e)
        {
            if (OnZoom != null)
            {
                OnZoom(sender, e);
            }
        }

        /// <summary>
        /// Being internal, this and the other RaiseOn methods can be called only from code in this
        /// assembly, such as the multicaster.
        /// </summary>
        internal void RaiseOnOnDropLiveCamera(object sender, _IVelnerioPlayerUIEvents_OnDropLiveCameraEvent e)
        {
            if (OnDropLiveCamera != null)
            {
                OnDropLiveCamera(sender, e);
            }
        }
    }
}
