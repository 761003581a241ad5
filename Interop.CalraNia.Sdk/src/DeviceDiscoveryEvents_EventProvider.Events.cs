namespace CalraNia.Sdk
{
    // The _Event interface's events, reached through the add_/remove_ methods the provider declares.
    internal sealed partial class DeviceDiscoveryEvents_EventProvider
    {
        event DeviceDiscoveryEvents_OnDeviceDiscoveredEventHandler DeviceDiscoveryEvents_Event.OnDeviceDiscovered { add => add_OnDeviceDiscovered(value); remove => remove_OnDeviceDiscovered(value); }
    }
}
