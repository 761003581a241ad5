namespace CalraNia.Sdk
{
    // The _Event interface's events, reached through the add_/remove_ methods the provider declares.
    internal sealed partial class VideoControlEvents2_EventProvider
    {
        event VideoControlEvents2_MouseMoveEventHandler VideoControlEvents2_Event.MouseMove { add => add_MouseMove(value); remove => remove_MouseMove(value); }
        event VideoControlEvents2_PaneAudioStateChangeEventHandler VideoControlEvents2_Event.PaneAudioStateChange { add => add_PaneAudioStateChange(value); remove => remove_PaneAudioStateChange(value); }
    }
}
