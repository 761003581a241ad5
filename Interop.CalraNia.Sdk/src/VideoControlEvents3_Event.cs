/*
 * Exposes the third video control source interface's drag action as one .NET event, through its
 * provider.
 */
using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    [ComEventInterface(typeof(VideoControlEvents3), typeof(VideoControlEvents3_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface VideoControlEvents3_Event
    {
        event VideoControlEvents3_DragActionEventHandler DragAction;
    }
}
