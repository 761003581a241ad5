namespace CalraNia.Sdk
{
    // The _Event interface's events, reached through the add_/remove_ methods the provider declares.
    internal sealed partial class VideoControlEvents3_EventProvider
    {
        event VideoControlEvents3_DragActionEventHandler VideoControlEvents3_Event.DragAction { add => add_DragAction(value); remove => remove_DragAction(value); }
    }
}
