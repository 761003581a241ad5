/*
 * Implements all 43 camera UI events of _ICameraUIEvents_Event explicitly, in the interface's own
 * order. They can be subscribed only through an interface reference and are not public members of
 * the internal sealed provider. Each accessor only hands the delegate from += or -= to the
 * matching add_ or remove_ method, with no checks, locking or state of its own, so null or
 * duplicate handlers reach those methods unchanged.
 */
namespace IxnoDor
{
    // The _Event interface's events, reached through the add_/remove_ methods the provider declares.
    internal sealed partial class _ICameraUIEvents_EventProvider
    {
        /// <summary>
        /// AuxillaryEvent keeps the interface's spelling, because an explicit member must match the
        /// interface name exactly, so correcting it here alone breaks the build.
        /// </summary>
        event _ICameraUIEvents_AuxillaryEventEventHandler _ICameraUIEvents_Event.AuxillaryEvent { add => add_AuxillaryEvent(value); remove => remove_AuxillaryEvent(value); }
        /// <summary>
        /// RunPatternEvent, DefinePatternEvent and ClearPatternEvent are three separate events,
        /// each with its own forwarding pair.
        /// </summary>
        event _ICameraUIEvents_RunPatternEventEventHandler _ICameraUIEvents_Event.RunPatternEvent { add => add_RunPatternEvent(value); remove => remove_RunPatternEvent(value); }
        event _ICameraUIEvents_DomeMenuEventEventHandler _ICameraUIEvents_Event.DomeMenuEvent { add => add_DomeMenuEvent(value); remove => remove_DomeMenuEvent(value); }
        /// <summary>
        /// The delegate type on each line must equal the one the interface declares for that event,
        /// or the explicit implementation does not compile.
        /// </summary>
        event _ICameraUIEvents_DefinePresetEventEventHandler _ICameraUIEvents_Event.DefinePresetEvent { add => add_DefinePresetEvent(value); remove => remove_DefinePresetEvent(value); }
        event _ICameraUIEvents_DefinePatternEventEventHandler _ICameraUIEvents_Event.DefinePatternEvent { add => add_DefinePatternEvent(value); remove => remove_DefinePatternEvent(value); }
        event _ICameraUIEvents_ClearPatternEventEventHandler _ICameraUIEvents_Event.ClearPatternEvent { add => add_ClearPatternEvent(value); remove => remove_ClearPatternEvent(value); }
        event _ICameraUIEvents_ArmAlarmEventEventHandler _ICameraUIEvents_Event.ArmAlarmEvent { add => add_ArmAlarmEvent(value); remove => remove_ArmAlarmEvent(value); }
        /// <summary>
        /// A handler added to BeginSessionEvent is forwarded only to add_BeginSessionEvent, so
        /// EndSessionEvent needs its own subscription.
        /// </summary>
        event _ICameraUIEvents_BeginSessionEventEventHandler _ICameraUIEvents_Event.BeginSessionEvent { add => add_BeginSessionEvent(value); remove => remove_BeginSessionEvent(value); }
        event _ICameraUIEvents_EndSessionEventEventHandler _ICameraUIEvents_Event.EndSessionEvent { add => add_EndSessionEvent(value); remove => remove_EndSessionEvent(value); }
        /// <summary>
        /// SetMaxSpeedEvent and ResetSpeedEvent are separate events, each with its own add_ and
        /// remove_ pair.
        /// </summary>
        event _ICameraUIEvents_SetMaxSpeedEventEventHandler _ICameraUIEvents_Event.SetMaxSpeedEvent { add => add_SetMaxSpeedEvent(value); remove => remove_SetMaxSpeedEvent(value); }
        event _ICameraUIEvents_ResetSpeedEventEventHandler _ICameraUIEvents_Event.ResetSpeedEvent { add => add_ResetSpeedEvent(value); remove => remove_ResetSpeedEvent(value); }
        event _ICameraUIEvents_MonitorActiveEventEventHandler _ICameraUIEvents_Event.MonitorActiveEvent { add => add_MonitorActiveEvent(value); remove => remove_MonitorActiveEvent(value); }
        /// <summary>
        /// CameraActiveEvent, MonitorActiveEvent and SiteActiveEvent are three independent events
        /// with their own forwarding pairs.
        /// </summary>
        event _ICameraUIEvents_CameraActiveEventEventHandler _ICameraUIEvents_Event.CameraActiveEvent { add => add_CameraActiveEvent(value); remove => remove_CameraActiveEvent(value); }
        event _ICameraUIEvents_EnterKeyEventEventHandler _ICameraUIEvents_Event.EnterKeyEvent { add => add_EnterKeyEvent(value); remove => remove_EnterKeyEvent(value); }
        event _ICameraUIEvents_SiteActiveEventEventHandler _ICameraUIEvents_Event.SiteActiveEvent { add => add_SiteActiveEvent(value); remove => remove_SiteActiveEvent(value); }
        /// <summary>
        /// The direction events from here to IrisAutoEvent are each forwarded separately, so a -=
        /// on PanLeftEvent leaves PanRightEvent handlers attached.
        /// </summary>
        event _ICameraUIEvents_PanLeftEventEventHandler _ICameraUIEvents_Event.PanLeftEvent { add => add_PanLeftEvent(value); remove => remove_PanLeftEvent(value); }
        event _ICameraUIEvents_PanRightEventEventHandler _ICameraUIEvents_Event.PanRightEvent { add => add_PanRightEvent(value); remove => remove_PanRightEvent(value); }
        event _ICameraUIEvents_TiltUpEventEventHandler _ICameraUIEvents_Event.TiltUpEvent { add => add_TiltUpEvent(value); remove => remove_TiltUpEvent(value); }
        event _ICameraUIEvents_TiltDownEventEventHandler _ICameraUIEvents_Event.TiltDownEvent { add => add_TiltDownEvent(value); remove => remove_TiltDownEvent(value); }
        event _ICameraUIEvents_ZoomInEventEventHandler _ICameraUIEvents_Event.ZoomInEvent { add => add_ZoomInEvent(value); remove => remove_ZoomInEvent(value); }
        event _ICameraUIEvents_ZoomOutEventEventHandler _ICameraUIEvents_Event.ZoomOutEvent { add => add_ZoomOutEvent(value); remove => remove_ZoomOutEvent(value); }
        event _ICameraUIEvents_FocusNearEventEventHandler _ICameraUIEvents_Event.FocusNearEvent { add => add_FocusNearEvent(value); remove => remove_FocusNearEvent(value); }
        event _ICameraUIEvents_FocusFarEventEventHandler _ICameraUIEvents_Event.FocusFarEvent { add => add_FocusFarEvent(value); remove => remove_FocusFarEvent(value); }
        event _ICameraUIEvents_IrisOpenEventEventHandler _ICameraUIEvents_Event.IrisOpenEvent { add => add_IrisOpenEvent(value); remove => remove_IrisOpenEvent(value); }
        event _ICameraUIEvents_IrisCloseEventEventHandler _ICameraUIEvents_Event.IrisCloseEvent { add => add_IrisCloseEvent(value); remove => remove_IrisCloseEvent(value); }
        event _ICameraUIEvents_IrisAutoEventEventHandler _ICameraUIEvents_Event.IrisAutoEvent { add => add_IrisAutoEvent(value); remove => remove_IrisAutoEvent(value); }
        event _ICameraUIEvents_CameraLockEventEventHandler _ICameraUIEvents_Event.CameraLockEvent { add => add_CameraLockEvent(value); remove => remove_CameraLockEvent(value); }
        event _ICameraUIEvents_FlipEventEventHandler _ICameraUIEvents_Event.FlipEvent { add => add_FlipEvent(value); remove => remove_FlipEvent(value); }
        event _ICameraUIEvents_LogoffEventEventHandler _ICameraUIEvents_Event.LogoffEvent { add => add_LogoffEvent(value); remove => remove_LogoffEvent(value); }
        /// <summary>
        /// RunPresetEvent and RunSalvoEvent each forward one-to-one to their own add_ and remove_
        /// methods.
        /// </summary>
        event _ICameraUIEvents_RunPresetEventEventHandler _ICameraUIEvents_Event.RunPresetEvent { add => add_RunPresetEvent(value); remove => remove_RunPresetEvent(value); }
        event _ICameraUIEvents_RunTourEventEventHandler _ICameraUIEvents_Event.RunTourEvent { add => add_RunTourEvent(value); remove => remove_RunTourEvent(value); }
        event _ICameraUIEvents_HoldTourEventEventHandler _ICameraUIEvents_Event.HoldTourEvent { add => add_HoldTourEvent(value); remove => remove_HoldTourEvent(value); }
        /// <summary>
        /// RunTourEvent, HoldTourEvent and RestartTourEvent each forward on their own, so covering
        /// all tour commands needs three subscriptions.
        /// </summary>
        event _ICameraUIEvents_RestartTourEventEventHandler _ICameraUIEvents_Event.RestartTourEvent { add => add_RestartTourEvent(value); remove => remove_RestartTourEvent(value); }
        event _ICameraUIEvents_RunSalvoEventEventHandler _ICameraUIEvents_Event.RunSalvoEvent { add => add_RunSalvoEvent(value); remove => remove_RunSalvoEvent(value); }
        /// <summary>
        /// NextCameraEvent and PriorCameraEvent forward independently, so removing a handler from
        /// one does not detach it from the other.
        /// </summary>
        event _ICameraUIEvents_NextCameraEventEventHandler _ICameraUIEvents_Event.NextCameraEvent { add => add_NextCameraEvent(value); remove => remove_NextCameraEvent(value); }
        event _ICameraUIEvents_PriorCameraEventEventHandler _ICameraUIEvents_Event.PriorCameraEvent { add => add_PriorCameraEvent(value); remove => remove_PriorCameraEvent(value); }
        event _ICameraUIEvents_PlayEventEventHandler _ICameraUIEvents_Event.PlayEvent { add => add_PlayEvent(value); remove => remove_PlayEvent(value); }
        /// <summary>
        /// StopEvent and PauseEvent are separate events, and each needs its own handler.
        /// </summary>
        event _ICameraUIEvents_StopEventEventHandler _ICameraUIEvents_Event.StopEvent { add => add_StopEvent(value); remove => remove_StopEvent(value); }
        event _ICameraUIEvents_RewindEventEventHandler _ICameraUIEvents_Event.RewindEvent { add => add_RewindEvent(value); remove => remove_RewindEvent(value); }
        event _ICameraUIEvents_FastForwardEventEventHandler _ICameraUIEvents_Event.FastForwardEvent { add => add_FastForwardEvent(value); remove => remove_FastForwardEvent(value); }
        event _ICameraUIEvents_RecordEventEventHandler _ICameraUIEvents_Event.RecordEvent { add => add_RecordEvent(value); remove => remove_RecordEvent(value); }
        event _ICameraUIEvents_PauseEventEventHandler _ICameraUIEvents_Event.PauseEvent { add => add_PauseEvent(value); remove => remove_PauseEvent(value); }
        /// <summary>
        /// EjectEvent is the last of the 43, and any event added to the interface needs a matching
        /// line here before the class compiles again.
        /// </summary>
        event _ICameraUIEvents_EjectEventEventHandler _ICameraUIEvents_Event.EjectEvent { add => add_EjectEvent(value); remove => remove_EjectEvent(value); }
    }
}
