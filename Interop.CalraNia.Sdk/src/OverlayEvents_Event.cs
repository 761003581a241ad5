/*
 * Exposes the overlay source interface's right-click on an overlay control as a single .NET event.
 */
using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    [ComEventInterface(typeof(OverlayEvents), typeof(OverlayEvents_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface OverlayEvents_Event
    {
        event OverlayEvents_OnControlRightMouseClickEventHandler OnControlRightMouseClick;
    }
}
