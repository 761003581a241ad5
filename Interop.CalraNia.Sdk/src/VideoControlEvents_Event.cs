/*
 * Declares the main video control events: mouse clicks, wheel and focus, creation, audio notices,
 * and media state, connection and pipeline results. With no ComEventInterface attribute, this
 * interface names no provider. Subscribing therefore goes through whatever type implements it,
 * such as a VideoControlClass reached through VideoControl.
 */
using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    // The files hold no event provider for this source interface, so no ComEventInterface names one.
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface VideoControlEvents_Event
    {
        event VideoControlEvents_LeftMouseClickEventHandler LeftMouseClick;
        event VideoControlEvents_RightMouseClickEventHandler RightMouseClick;
        event VideoControlEvents_DoubleMouseClickEventHandler DoubleMouseClick;
        event VideoControlEvents_OnCreatedEventHandler OnCreated;
        event VideoControlEvents_AudioNotificationEventEventHandler AudioNotificationEvent;
        event VideoControlEvents_MediaStateChangeEventHandler MediaStateChange;
        /// <summary>
        /// Pipeline errors, connect errors, connect success and lost connections arrive as four
        /// separate events. A handler tracking connection state needs all four.
        /// </summary>
        event VideoControlEvents_MediaPipelineErrorEventHandler MediaPipelineError;
        event VideoControlEvents_MediaConnectErrorEventHandler MediaConnectError;
        event VideoControlEvents_MediaConnectSuccessEventHandler MediaConnectSuccess;
        event VideoControlEvents_MediaConnectionLostEventHandler MediaConnectionLost;
        event VideoControlEvents_MediaPaneFeatureInfoEventHandler MediaPaneFeatureInfo;
        event VideoControlEvents_MouseWheelMoveEventHandler MouseWheelMove;
        event VideoControlEvents_SetFocusEventHandler SetFocus;
    }
}
