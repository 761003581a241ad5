/*
 * Exposes the second PTZ source interface's dome preset run callback as one .NET event, through
 * its provider.
 */
using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    [ComEventInterface(typeof(VideoPtzEvents2), typeof(VideoPtzEvents2_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface VideoPtzEvents2_Event
    {
        event VideoPtzEvents2_DomePresetRunEventHandler DomePresetRun;
    }
}
