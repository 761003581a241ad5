/*
 * Wraps the network camera ActiveX control for Windows Forms. AxHost creates the control from the
 * class ID, then AttachInterfaces keeps its camera interface in ocx. CreateSink hooks a sink
 * object to the control's event interface so its notifications can reach the .NET events below,
 * and DetachSink undoes that hookup. URL is the one member that passes through to the control.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AxATLCAMIMAGELib
{
    // Hosts the network camera ActiveX control of the class ID below; each member passes through to ocx
    // and throws InvalidActiveXStateException until the control's interfaces are attached.
    [DefaultEvent("OnClick")]
    [DesignTimeVisible(true)]
    [AxHost.ClsidAttribute("{c79d3167-6133-4e7c-821c-5c114611022d}")]
    public class AxCamImage : AxHost
    {
        /// <summary>
        /// Null until AttachInterfaces succeeds; URL checks it before every access.
        /// </summary>
        private ATLCAMIMAGELib.IAxisCameraControl ocx;

        private AxCamImageEventMulticaster eventMulticaster;

        /// <summary>
        /// Holds the sink's connection to the control's connection point; DetachSink disconnects
        /// through it.
        /// </summary>
        private ConnectionPointCookie cookie;

        /// <summary>
        /// AxHost creates the control from this class ID, the same one given in the ClsidAttribute.
        /// </summary>
        public AxCamImage()
            : base("c79d3167-6133-4e7c-821c-5c114611022d")
        {
        }

        public event _DCamImageEvents_OnClickEventHandler OnClick;

        public event System.EventHandler OnNewImage;

        public event System.EventHandler OnConnectionBroken;

        public event System.EventHandler OnConnectionFailed;

        public event _DCamImageEvents_OnAudioReceiveEventHandler OnAudioReceive;

        public event _DCamImageEvents_OnAudioTransmitEventHandler OnAudioTransmit;

        /// <summary>
        /// Hidden from designer serialization, so the designer does not read it into generated
        /// code, where it would throw before the control is attached.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string URL
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("URL", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.URL;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("URL", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.URL = value;
            }
        }

        protected override void CreateSink()
        {
            try
            {
                eventMulticaster = new AxCamImageEventMulticaster(this);
                // Needs ocx from AttachInterfaces; if this throws, the failure is swallowed and
                // the control's notifications are then not delivered.
                cookie = new ConnectionPointCookie(ocx, eventMulticaster, typeof(ATLCAMIMAGELib._DCamImageEvents));
            }
            catch (Exception)
            {
            }
        }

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

        protected override void AttachInterfaces()
        {
            try
            {
                // A failed fetch or cast is swallowed and leaves ocx null, so URL then throws
                // InvalidActiveXStateException.
                ocx = (ATLCAMIMAGELib.IAxisCameraControl)GetOcx();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Each Raise method invokes its event only when a handler is subscribed; with none, the
        /// notification is dropped.
        /// </summary>
        internal void RaiseOnOnClick(object sender, _DCamImageEvents_OnClickEvent e)
        {
            if (OnClick != null)
            {
                OnClick(sender, e);
            }
        }

        internal void RaiseOnOnNewImage(object sender, System.EventArgs e)
        {
            if (OnNewImage != null)
            {
                OnNewImage(sender, e);
            }
        }

        internal void RaiseOnOnConnectionBroken(object sender, System.EventArgs e)
        {
            if (OnConnectionBroken != null)
            {
                OnConnectionBroken(sender, e);
            }
        }

        internal void RaiseOnOnConnectionFailed(object sender, System.EventArgs e)
        {
            if (OnConnectionFailed != null)
            {
                OnConnectionFailed(sender, e);
            }
        }

        internal void RaiseOnOnAudioReceive(object sender, _DCamImageEvents_OnAudioReceiveEvent e)
        {
            if (OnAudioReceive != null)
            {
                OnAudioReceive(sender, e);
            }
        }

        internal void RaiseOnOnAudioTransmit(object sender, _DCamImageEvents_OnAudioTransmitEvent e)
        {
            if (OnAudioTransmit != null)
            {
                OnAudioTransmit(sender, e);
            }
        }
    }
}
