namespace CalraNia.Sdk
{
    // The _Event interface's events, reached through the add_/remove_ methods the provider declares.
    internal sealed partial class PlaybackEvents_EventProvider
    {
        event PlaybackEvents_PlaybackStatusEventHandler PlaybackEvents_Event.PlaybackStatus { add => add_PlaybackStatus(value); remove => remove_PlaybackStatus(value); }
        event PlaybackEvents_PlaybackOffsetChangeEventHandler PlaybackEvents_Event.PlaybackOffsetChange { add => add_PlaybackOffsetChange(value); remove => remove_PlaybackOffsetChange(value); }
    }
}
