/*
 * Exposes four events of the _IVelnerioVideoCtrlEvents2 dispatch interface as .NET events.
 * ComEventInterface names _IVelnerioVideoCtrlEvents2_EventProvider as the type the runtime creates
 * to connect handlers.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComEventInterface(typeof(_IVelnerioVideoCtrlEvents2), typeof(_IVelnerioVideoCtrlEvents2_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IVelnerioVideoCtrlEvents2_Event
    {
        event _IVelnerioVideoCtrlEvents2_OnCameraInfoEventHandler OnCameraInfo;
        event _IVelnerioVideoCtrlEvents2_OnCameraRetryEventHandler OnCameraRetry;
        event _IVelnerioVideoCtrlEvents2_OnModeChangeEventHandler OnModeChange;
        event _IVelnerioVideoCtrlEvents2_OnCameraControlSession2EventHandler OnCameraControlSession2;
    }
}
