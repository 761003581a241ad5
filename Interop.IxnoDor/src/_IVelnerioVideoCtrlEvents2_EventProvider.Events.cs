/*
 * Implements the four events of _IVelnerioVideoCtrlEvents2_Event explicitly on the provider. Each
 * accessor hands the delegate, unchanged, to the provider's add_ or remove_ method of the same
 * event name, so this part holds no state.
 */
namespace IxnoDor
{
    // The _Event interface's events, reached through the add_/remove_ methods the provider declares.
    internal sealed partial class _IVelnerioVideoCtrlEvents2_EventProvider
    {
        /// <summary>
        /// Being explicit, this event is reachable only through an _IVelnerioVideoCtrlEvents2_Event
        /// reference.
        /// </summary>
        event _IVelnerioVideoCtrlEvents2_OnCameraInfoEventHandler _IVelnerioVideoCtrlEvents2_Event.OnCameraInfo { add => add_OnCameraInfo(value); remove => remove_OnCameraInfo(value); }
        event _IVelnerioVideoCtrlEvents2_OnCameraRetryEventHandler _IVelnerioVideoCtrlEvents2_Event.OnCameraRetry { add => add_OnCameraRetry(value); remove => remove_OnCameraRetry(value); }
        event _IVelnerioVideoCtrlEvents2_OnModeChangeEventHandler _IVelnerioVideoCtrlEvents2_Event.OnModeChange { add => add_OnModeChange(value); remove => remove_OnModeChange(value); }
        event _IVelnerioVideoCtrlEvents2_OnCameraControlSession2EventHandler _IVelnerioVideoCtrlEvents2_Event.OnCameraControlSession2 { add => add_OnCameraControlSession2(value); remove => remove_OnCameraControlSession2(value); }
    }
}
