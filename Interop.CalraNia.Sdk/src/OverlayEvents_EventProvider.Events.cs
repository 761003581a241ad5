namespace CalraNia.Sdk
{
    // The _Event interface's events, reached through the add_/remove_ methods the provider declares.
    internal sealed partial class OverlayEvents_EventProvider
    {
        event OverlayEvents_OnControlRightMouseClickEventHandler OverlayEvents_Event.OnControlRightMouseClick { add => add_OnControlRightMouseClick(value); remove => remove_OnControlRightMouseClick(value); }
    }
}
