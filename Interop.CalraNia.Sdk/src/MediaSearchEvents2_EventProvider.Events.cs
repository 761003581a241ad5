namespace CalraNia.Sdk
{
    // The _Event interface's events, reached through the add_/remove_ methods the provider declares.
    internal sealed partial class MediaSearchEvents2_EventProvider
    {
        event MediaSearchEvents2_MediaSearchClipFoundEvent2EventHandler MediaSearchEvents2_Event.MediaSearchClipFoundEvent2 { add => add_MediaSearchClipFoundEvent2(value); remove => remove_MediaSearchClipFoundEvent2(value); }
    }
}
