using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    // A network interface entry of a discovered device; the files call none of its members and give no interface ID.
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface DeviceInterfaceDetails
    {
    }
}
