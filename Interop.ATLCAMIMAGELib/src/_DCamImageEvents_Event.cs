/*
 * Lets .NET code subscribe to the camera control's events with += and -=. The ComEventInterface
 * attribute routes those subscriptions to _DCamImageEvents_EventProvider, which connects them to
 * the matching callbacks of _DCamImageEvents.
 */
using System.Runtime.InteropServices;

namespace ATLCAMIMAGELib
{
    [ComEventInterface(typeof(_DCamImageEvents), typeof(_DCamImageEvents_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DCamImageEvents_Event
    {
        event _DCamImageEvents_OnClickEventHandler OnClick;
        event _DCamImageEvents_OnNewImageEventHandler OnNewImage;
        event _DCamImageEvents_OnConnectionBrokenEventHandler OnConnectionBroken;
        event _DCamImageEvents_OnConnectionFailedEventHandler OnConnectionFailed;
        event _DCamImageEvents_OnAudioReceiveEventHandler OnAudioReceive;
        event _DCamImageEvents_OnAudioTransmitEventHandler OnAudioTransmit;
    }
}
