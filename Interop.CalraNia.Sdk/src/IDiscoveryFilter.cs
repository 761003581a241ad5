using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    // A filter for device discovery; the files call none of its members and give no interface ID.
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDiscoveryFilter
    {
    }
}
