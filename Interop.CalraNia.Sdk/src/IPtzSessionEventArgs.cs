using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    // The arguments of a PTZ session event; the files call none of its members and give no interface ID.
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPtzSessionEventArgs
    {
    }
}
