/*
 * Exposes the PTZ source interface's session callback as one .NET event, implemented by the named
 * provider.
 */
using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    [ComEventInterface(typeof(PtzEvents), typeof(PtzEvents_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface PtzEvents_Event
    {
        event PtzEvents_PtzSessionEventEventHandler PtzSessionEvent;
    }
}
