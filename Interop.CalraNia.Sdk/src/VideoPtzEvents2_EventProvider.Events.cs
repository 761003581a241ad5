namespace CalraNia.Sdk
{
    // The _Event interface's events, reached through the add_/remove_ methods the provider declares.
    internal sealed partial class VideoPtzEvents2_EventProvider
    {
        event VideoPtzEvents2_DomePresetRunEventHandler VideoPtzEvents2_Event.DomePresetRun { add => add_DomePresetRun(value); remove => remove_DomePresetRun(value); }
    }
}
