/*
 * Implements the SDK's VideoControlEvents interface so the COM control can call into .NET. Each
 * callback packs its arguments, unchanged and in order, into the matching event object. It then
 * passes that object to the parent wrapper's RaiseOn method, with the wrapper as sender.
 * AxVideoControl.CreateSink makes one multicaster per wrapper and connects it through a cookie.
 * The class holds no state besides the parent.
 */
using CalraNia.Sdk;

namespace AxCalraNia.Sdk
{
    // Receives the video control's events and raises them on its AxVideoControl wrapper.
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxVideoControlEventMulticaster : CalraNia.Sdk.VideoControlEvents
    {
        /// <summary>
        /// The wrapper whose events are raised; set once by the constructor and never changed.
        /// </summary>
        private AxVideoControl parent;

        public AxVideoControlEventMulticaster(AxVideoControl parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// The names lPaneId, lx and ly carry through unchanged into the event object's fields.
        /// </summary>
        public virtual void LeftMouseClick(int lPaneId, int lx, int ly)
        {
            VideoControlEvents_LeftMouseClickEvent e = new VideoControlEvents_LeftMouseClickEvent(lPaneId, lx, ly);
            parent.RaiseOnLeftMouseClick(parent, e);
        }

        public virtual void RightMouseClick(int paneId, int x, int y)
        {
            VideoControlEvents_RightMouseClickEvent e = new VideoControlEvents_RightMouseClickEvent(paneId, x, y);
            parent.RaiseOnRightMouseClick(parent, e);
        }

        public virtual void DoubleMouseClick(int paneId, int x, int y)
        {
            VideoControlEvents_DoubleMouseClickEvent e = new VideoControlEvents_DoubleMouseClickEvent(paneId, x, y);
            parent.RaiseOnDoubleMouseClick(parent, e);
        }

        /// <summary>
        /// This callback reports only a ResultCode, with no pane id, so the event carries that one
        /// field.
        /// </summary>
        public virtual void OnCreated(ResultCode result)
        {
            VideoControlEvents_OnCreatedEvent e = new VideoControlEvents_OnCreatedEvent(result);
            parent.RaiseOnOnCreated(parent, e);
        }

        public virtual void AudioNotificationEvent(AudioDeviceStatus audioStatus)
        {
            VideoControlEvents_AudioNotificationEventEvent e = new VideoControlEvents_AudioNotificationEventEvent(audioStatus);
            parent.RaiseOnAudioNotificationEvent(parent, e);
        }

        /// <summary>
        /// Pane id, result and pane state are passed in this order, matching the event constructor.
        /// </summary>
        public virtual void MediaStateChange(int paneId, ResultCode result, MediaPaneState paneState)
        {
            VideoControlEvents_MediaStateChangeEvent e = new VideoControlEvents_MediaStateChangeEvent(paneId, result, paneState);
            parent.RaiseOnMediaStateChange(parent, e);
        }

        public virtual void MediaPipelineError(int paneId, ResultCode result)
        {
            VideoControlEvents_MediaPipelineErrorEvent e = new VideoControlEvents_MediaPipelineErrorEvent(paneId, result);
            parent.RaiseOnMediaPipelineError(parent, e);
        }

        public virtual void MediaConnectError(int paneId, ResultCode result)
        {
            VideoControlEvents_MediaConnectErrorEvent e = new VideoControlEvents_MediaConnectErrorEvent(paneId, result);
            parent.RaiseOnMediaConnectError(parent, e);
        }

        public virtual void MediaConnectSuccess(int paneId, ResultCode result)
        {
            VideoControlEvents_MediaConnectSuccessEvent e = new VideoControlEvents_MediaConnectSuccessEvent(paneId, result);
            parent.RaiseOnMediaConnectSuccess(parent, e);
        }

        public virtual void MediaConnectionLost(int paneId, ResultCode result)
        {
            VideoControlEvents_MediaConnectionLostEvent e = new VideoControlEvents_MediaConnectionLostEvent(paneId, result);
            parent.RaiseOnMediaConnectionLost(parent, e);
        }

        /// <summary>
        /// The feature object arrives from the control as an interface and is stored in the event's
        /// args field with the result.
        /// </summary>
        public virtual void MediaPaneFeatureInfo(IVideoPaneFeature args, ResultCode result)
        {
            VideoControlEvents_MediaPaneFeatureInfoEvent e = new VideoControlEvents_MediaPaneFeatureInfoEvent(args, result);
            parent.RaiseOnMediaPaneFeatureInfo(parent, e);
        }

        /// <summary>
        /// All four values, with fwKeys still a 16-bit integer, are copied into the event in the
        /// callback's order.
        /// </summary>
        public virtual void MouseWheelMove(System.Int16 fwKeys, int zDelta, int x, int y)
        {
            VideoControlEvents_MouseWheelMoveEvent e = new VideoControlEvents_MouseWheelMoveEvent(fwKeys, zDelta, x, y);
            parent.RaiseOnMouseWheelMove(parent, e);
        }

        /// <summary>
        /// The control sends no data with this callback, so a new empty EventArgs stands in for the
        /// event object.
        /// </summary>
        public virtual void SetFocus()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnSetFocus(parent, e);
        }
    }
}
