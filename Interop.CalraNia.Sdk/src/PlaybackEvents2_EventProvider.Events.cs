namespace CalraNia.Sdk
{
    // The _Event interface's events, reached through the add_/remove_ methods the provider declares.
    internal sealed partial class PlaybackEvents2_EventProvider
    {
        event PlaybackEvents2_PlaybackStatus2EventHandler PlaybackEvents2_Event.PlaybackStatus2 { add => add_PlaybackStatus2(value); remove => remove_PlaybackStatus2(value); }
    }
}
