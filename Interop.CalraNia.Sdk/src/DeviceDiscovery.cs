/*
 * Lets new DeviceDiscovery() create a DeviceDiscoveryClass that exposes both discovery and its
 * discovered-device event.
 */
using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    [ComImport]
    [Guid("D5BA1544-6964-4668-AF7D-8782B0BD7CFE")]
    [CoClass(typeof(DeviceDiscoveryClass))]
    public interface DeviceDiscovery : IDeviceDiscovery, DeviceDiscoveryEvents_Event
    {
    }
}
