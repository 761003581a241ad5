/*
 * Event interface of the video overlay; it declares no events, so nothing can be subscribed
 * through it.
 */
using System.Runtime.InteropServices;

namespace VIDEOOVERLAYCOMLib
{
    [ComEventInterface(typeof(_IVideoOverlayEvents), typeof(_IVideoOverlayEvents_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IVideoOverlayEvents_Event
    {
    }
}
