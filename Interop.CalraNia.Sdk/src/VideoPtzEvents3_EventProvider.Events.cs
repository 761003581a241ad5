namespace CalraNia.Sdk
{
    // The _Event interface's events, reached through the add_/remove_ methods the provider declares.
    internal sealed partial class VideoPtzEvents3_EventProvider
    {
        event VideoPtzEvents3_CameraControlSessionExEventHandler VideoPtzEvents3_Event.CameraControlSessionEx { add => add_CameraControlSessionEx(value); remove => remove_CameraControlSessionEx(value); }
    }
}
