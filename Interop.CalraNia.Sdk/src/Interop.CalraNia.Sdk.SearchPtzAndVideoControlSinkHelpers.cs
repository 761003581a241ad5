/*
 * Receives calls on three event interfaces and forwards each one to a delegate held in a public
 * field of a sealed helper class, one class per interface. Other code assigns or combines handlers
 * into those fields, and each interface method checks its field and silently drops the call when
 * the field is null. Each helper also carries a public integer, m_dwCookie, which starts at 0 and
 * is not read anywhere in these classes. The three helpers share no state.
 */
namespace CalraNia.Sdk
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Handler for Media Search Clip Found events.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class MediaSearchEvents2_SinkHelper : MediaSearchEvents2
    {
        /// <summary>
        /// Target of MediaSearchClipFoundEvent2; being a delegate field, it can hold several
        /// combined handlers, all run in order on each call.
        /// </summary>
        public MediaSearchEvents2_MediaSearchClipFoundEvent2EventHandler m_MediaSearchClipFoundEvent2Delegate;
        /// <summary>
        /// Starts at 0; nothing in this class reads or changes it, so any other value comes from
        /// code outside the class.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Internal, so only this assembly can create a helper, which begins with no handler
        /// attached.
        /// </summary>
        internal MediaSearchEvents2_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_MediaSearchClipFoundEvent2Delegate = null;
        }

        /// <summary>
        /// Passes recorder and args through unchanged; an exception thrown by a handler is not
        /// caught here and reaches whoever raised the event.
        /// </summary>
        public void MediaSearchClipFoundEvent2(Recorders.Recorder recorder, IMediaSearchClipFoundEvent2Args args)
        {
            if (this.m_MediaSearchClipFoundEvent2Delegate != null)
            {
                this.m_MediaSearchClipFoundEvent2Delegate(recorder, args);
            }
        }
    }

    /// <summary>
    /// Handler for PtzSession events.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class PtzEvents_SinkHelper : PtzEvents
    {
        /// <summary>
        /// Single forwarding target for PtzSessionEvent; null means PTZ session events are ignored.
        /// </summary>
        public PtzEvents_PtzSessionEventEventHandler m_PtzSessionEventDelegate;
        public int m_dwCookie;

        /// <summary>
        /// Same starting state as the other helpers: cookie 0 and no handler.
        /// </summary>
        internal PtzEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_PtzSessionEventDelegate = null;
        }

        /// <summary>
        /// Forwards the recorder and session arguments as they arrive; with no handler set, the
        /// call returns without doing anything.
        /// </summary>
        public void PtzSessionEvent(Recorders.Recorder recorder, IPtzSessionEventArgs args)
        {
            if (this.m_PtzSessionEventDelegate != null)
            {
                this.m_PtzSessionEventDelegate(recorder, args);
            }
        }
    }

    /// <summary>
    /// Handler for VideoControl events.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class VideoControlEvents_SinkHelper : VideoControlEvents
    {
        /// <summary>
        /// One delegate field per event method below, so each event can be handled, or left null
        /// and ignored, on its own.
        /// </summary>
        public VideoControlEvents_LeftMouseClickEventHandler m_LeftMouseClickDelegate;
        public VideoControlEvents_RightMouseClickEventHandler m_RightMouseClickDelegate;
        public VideoControlEvents_DoubleMouseClickEventHandler m_DoubleMouseClickDelegate;
        public VideoControlEvents_OnCreatedEventHandler m_OnCreatedDelegate;
        public VideoControlEvents_AudioNotificationEventEventHandler m_AudioNotificationEventDelegate;
        public VideoControlEvents_MediaStateChangeEventHandler m_MediaStateChangeDelegate;
        public VideoControlEvents_MediaPipelineErrorEventHandler m_MediaPipelineErrorDelegate;
        public VideoControlEvents_MediaConnectErrorEventHandler m_MediaConnectErrorDelegate;
        public VideoControlEvents_MediaConnectSuccessEventHandler m_MediaConnectSuccessDelegate;
        public VideoControlEvents_MediaConnectionLostEventHandler m_MediaConnectionLostDelegate;
        public VideoControlEvents_MediaPaneFeatureInfoEventHandler m_MediaPaneFeatureInfoDelegate;
        public VideoControlEvents_MouseWheelMoveEventHandler m_MouseWheelMoveDelegate;
        public VideoControlEvents_SetFocusEventHandler m_SetFocusDelegate;
        /// <summary>
        /// Starts at 0 like the cookie in the other helpers and is not used by the methods of this
        /// class.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// All thirteen handler fields begin null, so until handlers are assigned every event from
        /// the control is dropped.
        /// </summary>
        internal VideoControlEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_LeftMouseClickDelegate = null;
            this.m_RightMouseClickDelegate = null;
            this.m_DoubleMouseClickDelegate = null;
            this.m_OnCreatedDelegate = null;
            this.m_AudioNotificationEventDelegate = null;
            this.m_MediaStateChangeDelegate = null;
            this.m_MediaPipelineErrorDelegate = null;
            this.m_MediaConnectErrorDelegate = null;
            this.m_MediaConnectSuccessDelegate = null;
            this.m_MediaConnectionLostDelegate = null;
            this.m_MediaPaneFeatureInfoDelegate = null;
            this.m_MouseWheelMoveDelegate = null;
            this.m_SetFocusDelegate = null;
        }

        /// <summary>
        /// The pane index and x, y coordinates are passed to the handler exactly as received, with
        /// no checks on their range.
        /// </summary>
        public void LeftMouseClick(int pane, int x, int y)
        {
            if (this.m_LeftMouseClickDelegate != null)
            {
                this.m_LeftMouseClickDelegate(pane, x, y);
            }
        }

        public void RightMouseClick(int pane, int x, int y)
        {
            if (this.m_RightMouseClickDelegate != null)
            {
                this.m_RightMouseClickDelegate(pane, x, y);
            }
        }

        public void DoubleMouseClick(int pane, int x, int y)
        {
            if (this.m_DoubleMouseClickDelegate != null)
            {
                this.m_DoubleMouseClickDelegate(pane, x, y);
            }
        }

        /// <summary>
        /// Passes along the result code it receives without inspecting it.
        /// </summary>
        public void OnCreated(ResultCode result)
        {
            if (this.m_OnCreatedDelegate != null)
            {
                this.m_OnCreatedDelegate(result);
            }
        }

        public void AudioNotificationEvent(AudioDeviceStatus status)
        {
            if (this.m_AudioNotificationEventDelegate != null)
            {
                this.m_AudioNotificationEventDelegate(status);
            }
        }

        /// <summary>
        /// Passes the pane, result and new state together, so the handler gets the state change and
        /// its result code in one call.
        /// </summary>
        public void MediaStateChange(int pane, ResultCode result, MediaPaneState state)
        {
            if (this.m_MediaStateChangeDelegate != null)
            {
                this.m_MediaStateChangeDelegate(pane, result, state);
            }
        }

        public void MediaPipelineError(int pane, ResultCode result)
        {
            if (this.m_MediaPipelineErrorDelegate != null)
            {
                this.m_MediaPipelineErrorDelegate(pane, result);
            }
        }

        public void MediaConnectError(int pane, ResultCode result)
        {
            if (this.m_MediaConnectErrorDelegate != null)
            {
                this.m_MediaConnectErrorDelegate(pane, result);
            }
        }

        public void MediaConnectSuccess(int pane, ResultCode result)
        {
            if (this.m_MediaConnectSuccessDelegate != null)
            {
                this.m_MediaConnectSuccessDelegate(pane, result);
            }
        }

        public void MediaConnectionLost(int pane, ResultCode result)
        {
            if (this.m_MediaConnectionLostDelegate != null)
            {
                this.m_MediaConnectionLostDelegate(pane, result);
            }
        }

        /// <summary>
        /// Passes the feature object as received, without checking it for null.
        /// </summary>
        public void MediaPaneFeatureInfo(IVideoPaneFeature feature, ResultCode result)
        {
            if (this.m_MediaPaneFeatureInfoDelegate != null)
            {
                this.m_MediaPaneFeatureInfoDelegate(feature, result);
            }
        }

        /// <summary>
        /// Delta comes first, ahead of the pane and position, in the same order as the handler's
        /// parameters.
        /// </summary>
        public void MouseWheelMove(short delta, int pane, int x, int y)
        {
            if (this.m_MouseWheelMoveDelegate != null)
            {
                this.m_MouseWheelMoveDelegate(delta, pane, x, y);
            }
        }

        /// <summary>
        /// Takes no arguments, so the handler is told only that the event happened.
        /// </summary>
        public void SetFocus()
        {
            if (this.m_SetFocusDelegate != null)
            {
                this.m_SetFocusDelegate();
            }
        }
    }
}
