/*
 * Dispatch source interface of the video overlay that declares no methods, so it carries no
 * callbacks.
 */
using System.Runtime.InteropServices;

namespace VIDEOOVERLAYCOMLib
{
    [ComImport]
    [Guid("B4B94D1C-6CC4-4823-9132-B3645E34A7E1")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _IVideoOverlayEvents
    {
    }
}
