/*
 * Exposes the second playback source interface's status callback as one .NET event, implemented by
 * the named provider.
 */
using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    [ComEventInterface(typeof(PlaybackEvents2), typeof(PlaybackEvents2_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface PlaybackEvents2_Event
    {
        event PlaybackEvents2_PlaybackStatus2EventHandler PlaybackStatus2;
    }
}
