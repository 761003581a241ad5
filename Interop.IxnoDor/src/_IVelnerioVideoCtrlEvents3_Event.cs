/*
 * Exposes both _IVelnerioVideoCtrlEvents3 methods as .NET events.
 * _IVelnerioVideoCtrlEvents3_EventProvider is the type the runtime creates to connect handlers.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComEventInterface(typeof(_IVelnerioVideoCtrlEvents3), typeof(_IVelnerioVideoCtrlEvents3_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IVelnerioVideoCtrlEvents3_Event
    {
        event _IVelnerioVideoCtrlEvents3_OnStreamingErrorEventHandler OnStreamingError;
        event _IVelnerioVideoCtrlEvents3_OnExportRequestEventHandler OnExportRequest;
    }
}
