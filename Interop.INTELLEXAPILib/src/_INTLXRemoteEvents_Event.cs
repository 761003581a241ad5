/*
 * Declares the six events that VELNERIORemote and VELNERIORemoteAx expose. A += on either makes
 * the runtime create _INTLXRemoteEvents_EventProvider, which hooks the object's _INTLXRemoteEvents
 * source interface.
 */
using System.Runtime.InteropServices;

namespace INTELLEXAPILib
{
    /// <summary>
    /// ComVisible(false) keeps the interface out of COM exports.
    /// </summary>
    [ComEventInterface(typeof(_INTLXRemoteEvents), typeof(_INTLXRemoteEvents_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _INTLXRemoteEvents_Event
    {
        event _INTLXRemoteEvents_OnFileSegmentEventEventHandler OnFileSegmentEvent;
        event _INTLXRemoteEvents_OnGetAlarmEventEventHandler OnGetAlarmEvent;
        event _INTLXRemoteEvents_OnGetStatusEventEventHandler OnGetStatusEvent;
        event _INTLXRemoteEvents_OnGetUnitInfoEventEventHandler OnGetUnitInfoEvent;
        event _INTLXRemoteEvents_OnGetVideoEventEventHandler OnGetVideoEvent;
        event _INTLXRemoteEvents_OnTimeSyncEventEventHandler OnTimeSyncEvent;
    }
}
