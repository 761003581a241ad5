/*
 * Exposes the discovery callback as a single .NET event; ComEventInterface routes += and -= to
 * DeviceDiscoveryEvents_EventProvider.
 */
using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    [ComEventInterface(typeof(DeviceDiscoveryEvents), typeof(DeviceDiscoveryEvents_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface DeviceDiscoveryEvents_Event
    {
        event DeviceDiscoveryEvents_OnDeviceDiscoveredEventHandler OnDeviceDiscovered;
    }
}
