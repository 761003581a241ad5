/*
 * Implements the four streaming events explicitly on the provider, and each accessor only passes
 * the handler to the provider's matching add_ or remove_ method. What subscribing does therefore
 * rests on those methods, and the events are reachable only through a StreamingEvents_Event
 * reference.
 */
namespace CalraNia.Sdk
{
    // The _Event interface's events, reached through the add_/remove_ methods the provider declares.
    internal sealed partial class StreamingEvents_EventProvider
    {
        event StreamingEvents_StreamingStartedEventHandler StreamingEvents_Event.StreamingStarted { add => add_StreamingStarted(value); remove => remove_StreamingStarted(value); }
        event StreamingEvents_StreamingStoppedEventHandler StreamingEvents_Event.StreamingStopped { add => add_StreamingStopped(value); remove => remove_StreamingStopped(value); }
        event StreamingEvents_StreamingStatusEventHandler StreamingEvents_Event.StreamingStatus { add => add_StreamingStatus(value); remove => remove_StreamingStatus(value); }
        event StreamingEvents_StreamingSelectionChangeEventHandler StreamingEvents_Event.StreamingSelectionChange { add => add_StreamingSelectionChange(value); remove => remove_StreamingSelectionChange(value); }
    }
}
