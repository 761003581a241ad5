/*
 * Exposes the playback source interface as two .NET events, a status change and an offset change,
 * implemented by the named provider class.
 */
using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    [ComEventInterface(typeof(PlaybackEvents), typeof(PlaybackEvents_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface PlaybackEvents_Event
    {
        event PlaybackEvents_PlaybackStatusEventHandler PlaybackStatus;
        event PlaybackEvents_PlaybackOffsetChangeEventHandler PlaybackOffsetChange;
    }
}
