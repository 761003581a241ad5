/*
 * Exposes the streaming source interface as four .NET events: started, stopped, status and
 * selection change. Each is added or removed through the provider class the attribute names.
 */
using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    [ComEventInterface(typeof(StreamingEvents), typeof(StreamingEvents_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface StreamingEvents_Event
    {
        event StreamingEvents_StreamingStartedEventHandler StreamingStarted;
        event StreamingEvents_StreamingStoppedEventHandler StreamingStopped;
        event StreamingEvents_StreamingStatusEventHandler StreamingStatus;
        event StreamingEvents_StreamingSelectionChangeEventHandler StreamingSelectionChange;
    }
}
