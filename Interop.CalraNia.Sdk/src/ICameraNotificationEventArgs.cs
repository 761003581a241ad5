using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    // The arguments of a camera notification; the files call none of its members and give no interface ID.
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICameraNotificationEventArgs
    {
    }
}
