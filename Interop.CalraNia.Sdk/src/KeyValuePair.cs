using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    // A key and value entry the SDK hands out in an array; the files call none of its members and give no interface ID.
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface KeyValuePair
    {
    }
}
