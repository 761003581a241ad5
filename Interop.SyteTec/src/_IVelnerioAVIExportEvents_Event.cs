/*
 * Exposes the export object's single callback as the ProcessEvent event, connected through the
 * event provider named on the interface.
 */
using System.Runtime.InteropServices;

namespace SyteTec
{
    [ComEventInterface(typeof(_IVelnerioAVIExportEvents), typeof(_IVelnerioAVIExportEvents_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IVelnerioAVIExportEvents_Event
    {
        event _IVelnerioAVIExportEvents_ProcessEventEventHandler ProcessEvent;
    }
}
