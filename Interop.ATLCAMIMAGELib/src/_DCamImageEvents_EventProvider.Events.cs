/*
 * Implements the _Event interface explicitly, so its six events are reachable only through that
 * interface. Each accessor passes the handler unchanged to the add_ or remove_ method named after
 * the same event. Each pair must name the same event, or -= would not undo +=. An event added to
 * the interface needs a line here, or the class no longer compiles.
 */
namespace ATLCAMIMAGELib
{
    // The _Event interface's events, reached through the add_/remove_ methods the provider declares.
    internal sealed partial class _DCamImageEvents_EventProvider
    {
        /// <summary>
        /// What a null or duplicate handler does is left to the provider's add_ and remove_
        /// methods.
        /// </summary>
        event _DCamImageEvents_OnClickEventHandler _DCamImageEvents_Event.OnClick { add => add_OnClick(value); remove => remove_OnClick(value); }
        event _DCamImageEvents_OnNewImageEventHandler _DCamImageEvents_Event.OnNewImage { add => add_OnNewImage(value); remove => remove_OnNewImage(value); }
        event _DCamImageEvents_OnConnectionBrokenEventHandler _DCamImageEvents_Event.OnConnectionBroken { add => add_OnConnectionBroken(value); remove => remove_OnConnectionBroken(value); }
        event _DCamImageEvents_OnConnectionFailedEventHandler _DCamImageEvents_Event.OnConnectionFailed { add => add_OnConnectionFailed(value); remove => remove_OnConnectionFailed(value); }
        event _DCamImageEvents_OnAudioReceiveEventHandler _DCamImageEvents_Event.OnAudioReceive { add => add_OnAudioReceive(value); remove => remove_OnAudioReceive(value); }
        event _DCamImageEvents_OnAudioTransmitEventHandler _DCamImageEvents_Event.OnAudioTransmit { add => add_OnAudioTransmit(value); remove => remove_OnAudioTransmit(value); }
    }
}
