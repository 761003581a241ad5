/*
 * Exposes the second video control source interface as two .NET events, mouse move and pane audio
 * state change, through its named provider.
 */
using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    [ComEventInterface(typeof(VideoControlEvents2), typeof(VideoControlEvents2_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface VideoControlEvents2_Event
    {
        event VideoControlEvents2_MouseMoveEventHandler MouseMove;
        event VideoControlEvents2_PaneAudioStateChangeEventHandler PaneAudioStateChange;
    }
}
