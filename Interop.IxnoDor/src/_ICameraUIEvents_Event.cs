/*
 * Declares the 43 camera user-interface events a subscriber can attach to. They cover pattern,
 * preset, tour and salvo commands, session and activity changes, and pan, tilt, zoom, focus and
 * iris moves, then end with Play through Eject. The runtime serves += and -= on them through
 * _ICameraUIEvents_EventProvider, which hooks the _ICameraUIEvents source interface.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    /// <summary>
    /// ComVisible(false) keeps the interface out of COM exports and FHidden marks it hidden, and
    /// neither setting affects .NET subscribers.
    /// </summary>
    [ComEventInterface(typeof(_ICameraUIEvents), typeof(_ICameraUIEvents_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ICameraUIEvents_Event
    {
        /// <summary>
        /// Every event has its own delegate type named after it, so a handler is attached to one
        /// event only.
        /// </summary>
        event _ICameraUIEvents_AuxillaryEventEventHandler AuxillaryEvent;
        event _ICameraUIEvents_RunPatternEventEventHandler RunPatternEvent;
        event _ICameraUIEvents_DomeMenuEventEventHandler DomeMenuEvent;
        event _ICameraUIEvents_DefinePresetEventEventHandler DefinePresetEvent;
        event _ICameraUIEvents_DefinePatternEventEventHandler DefinePatternEvent;
        event _ICameraUIEvents_ClearPatternEventEventHandler ClearPatternEvent;
        event _ICameraUIEvents_ArmAlarmEventEventHandler ArmAlarmEvent;
        /// <summary>
        /// BeginSessionEvent and EndSessionEvent are separate subscriptions, and a handler on one
        /// receives nothing from the other.
        /// </summary>
        event _ICameraUIEvents_BeginSessionEventEventHandler BeginSessionEvent;
        event _ICameraUIEvents_EndSessionEventEventHandler EndSessionEvent;
        event _ICameraUIEvents_SetMaxSpeedEventEventHandler SetMaxSpeedEvent;
        event _ICameraUIEvents_ResetSpeedEventEventHandler ResetSpeedEvent;
        event _ICameraUIEvents_MonitorActiveEventEventHandler MonitorActiveEvent;
        event _ICameraUIEvents_CameraActiveEventEventHandler CameraActiveEvent;
        event _ICameraUIEvents_EnterKeyEventEventHandler EnterKeyEvent;
        event _ICameraUIEvents_SiteActiveEventEventHandler SiteActiveEvent;
        /// <summary>
        /// Each direction from here through IrisAutoEvent is its own event, so following all the
        /// moves needs eleven subscriptions.
        /// </summary>
        event _ICameraUIEvents_PanLeftEventEventHandler PanLeftEvent;
        event _ICameraUIEvents_PanRightEventEventHandler PanRightEvent;
        event _ICameraUIEvents_TiltUpEventEventHandler TiltUpEvent;
        event _ICameraUIEvents_TiltDownEventEventHandler TiltDownEvent;
        event _ICameraUIEvents_ZoomInEventEventHandler ZoomInEvent;
        event _ICameraUIEvents_ZoomOutEventEventHandler ZoomOutEvent;
        event _ICameraUIEvents_FocusNearEventEventHandler FocusNearEvent;
        event _ICameraUIEvents_FocusFarEventEventHandler FocusFarEvent;
        event _ICameraUIEvents_IrisOpenEventEventHandler IrisOpenEvent;
        event _ICameraUIEvents_IrisCloseEventEventHandler IrisCloseEvent;
        event _ICameraUIEvents_IrisAutoEventEventHandler IrisAutoEvent;
        event _ICameraUIEvents_CameraLockEventEventHandler CameraLockEvent;
        event _ICameraUIEvents_FlipEventEventHandler FlipEvent;
        event _ICameraUIEvents_LogoffEventEventHandler LogoffEvent;
        /// <summary>
        /// The three tour events (run, hold and restart) sit beside single run events for presets
        /// and salvos.
        /// </summary>
        event _ICameraUIEvents_RunPresetEventEventHandler RunPresetEvent;
        event _ICameraUIEvents_RunTourEventEventHandler RunTourEvent;
        event _ICameraUIEvents_HoldTourEventEventHandler HoldTourEvent;
        event _ICameraUIEvents_RestartTourEventEventHandler RestartTourEvent;
        event _ICameraUIEvents_RunSalvoEventEventHandler RunSalvoEvent;
        event _ICameraUIEvents_NextCameraEventEventHandler NextCameraEvent;
        event _ICameraUIEvents_PriorCameraEventEventHandler PriorCameraEvent;
        event _ICameraUIEvents_PlayEventEventHandler PlayEvent;
        event _ICameraUIEvents_StopEventEventHandler StopEvent;
        event _ICameraUIEvents_RewindEventEventHandler RewindEvent;
        event _ICameraUIEvents_FastForwardEventEventHandler FastForwardEvent;
        event _ICameraUIEvents_RecordEventEventHandler RecordEvent;
        event _ICameraUIEvents_PauseEventEventHandler PauseEvent;
        /// <summary>
        /// A new event must be added both here and in _ICameraUIEvents_EventProvider, which
        /// implements each one explicitly.
        /// </summary>
        event _ICameraUIEvents_EjectEventEventHandler EjectEvent;
    }
}
