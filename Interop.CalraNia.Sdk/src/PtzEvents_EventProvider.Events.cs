namespace CalraNia.Sdk
{
    // The _Event interface's events, reached through the add_/remove_ methods the provider declares.
    internal sealed partial class PtzEvents_EventProvider
    {
        event PtzEvents_PtzSessionEventEventHandler PtzEvents_Event.PtzSessionEvent { add => add_PtzSessionEvent(value); remove => remove_PtzSessionEvent(value); }
    }
}
