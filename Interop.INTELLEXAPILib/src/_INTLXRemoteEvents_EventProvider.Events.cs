/*
 * Implements each of the six remote events explicitly, so they exist only on
 * _INTLXRemoteEvents_Event references and not as public members of the sealed provider.
 */
namespace INTELLEXAPILib
{
    // The _Event interface's events, reached through the add_/remove_ methods the provider declares.
    internal sealed partial class _INTLXRemoteEvents_EventProvider
    {
        /// <summary>
        /// Each accessor must name exactly the interface event and its delegate type, and renaming
        /// either side alone stops the class from compiling.
        /// </summary>
        event _INTLXRemoteEvents_OnFileSegmentEventEventHandler _INTLXRemoteEvents_Event.OnFileSegmentEvent { add => add_OnFileSegmentEvent(value); remove => remove_OnFileSegmentEvent(value); }
        event _INTLXRemoteEvents_OnGetAlarmEventEventHandler _INTLXRemoteEvents_Event.OnGetAlarmEvent { add => add_OnGetAlarmEvent(value); remove => remove_OnGetAlarmEvent(value); }
        event _INTLXRemoteEvents_OnGetStatusEventEventHandler _INTLXRemoteEvents_Event.OnGetStatusEvent { add => add_OnGetStatusEvent(value); remove => remove_OnGetStatusEvent(value); }
        event _INTLXRemoteEvents_OnGetUnitInfoEventEventHandler _INTLXRemoteEvents_Event.OnGetUnitInfoEvent { add => add_OnGetUnitInfoEvent(value); remove => remove_OnGetUnitInfoEvent(value); }
        event _INTLXRemoteEvents_OnGetVideoEventEventHandler _INTLXRemoteEvents_Event.OnGetVideoEvent { add => add_OnGetVideoEvent(value); remove => remove_OnGetVideoEvent(value); }
        /// <summary>
        /// No logic runs here, so a null or repeated handler is passed on to add_OnTimeSyncEvent
        /// unchanged.
        /// </summary>
        event _INTLXRemoteEvents_OnTimeSyncEventEventHandler _INTLXRemoteEvents_Event.OnTimeSyncEvent { add => add_OnTimeSyncEvent(value); remove => remove_OnTimeSyncEvent(value); }
    }
}
