namespace CalraNia.Sdk
{
    // The _Event interface's events, reached through the add_/remove_ methods the provider declares.
    internal sealed partial class VideoPtzEvents_EventProvider
    {
        event VideoPtzEvents_CameraControlSessionEventHandler VideoPtzEvents_Event.CameraControlSession { add => add_CameraControlSession(value); remove => remove_CameraControlSession(value); }
    }
}
