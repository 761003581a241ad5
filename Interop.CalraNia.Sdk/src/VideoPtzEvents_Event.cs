/*
 * Exposes the PTZ source interface's camera control session callback as one .NET event, through
 * its provider.
 */
using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    [ComEventInterface(typeof(VideoPtzEvents), typeof(VideoPtzEvents_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface VideoPtzEvents_Event
    {
        event VideoPtzEvents_CameraControlSessionEventHandler CameraControlSession;
    }
}
