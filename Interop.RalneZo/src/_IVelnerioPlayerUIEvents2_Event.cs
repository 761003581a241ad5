/*
 * Exposes the three _IVelnerioPlayerUIEvents2 methods as .NET events. ComEventInterface names
 * _IVelnerioPlayerUIEvents2_EventProvider as the type the runtime creates to connect handlers.
 */
using System.Runtime.InteropServices;

namespace RalneZo
{
    [ComEventInterface(typeof(_IVelnerioPlayerUIEvents2), typeof(_IVelnerioPlayerUIEvents2_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IVelnerioPlayerUIEvents2_Event
    {
        event _IVelnerioPlayerUIEvents2_OnVideoLoadedEventHandler OnVideoLoaded;
        event _IVelnerioPlayerUIEvents2_OnCutInButtonEventHandler OnCutInButton;
        event _IVelnerioPlayerUIEvents2_OnCutOutButtonEventHandler OnCutOutButton;
    }
}
