/*
 * Exposes the third PTZ source interface's extended camera control session callback as one .NET
 * event, through its provider.
 */
using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    [ComEventInterface(typeof(VideoPtzEvents3), typeof(VideoPtzEvents3_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface VideoPtzEvents3_Event
    {
        event VideoPtzEvents3_CameraControlSessionExEventHandler CameraControlSessionEx;
    }
}
