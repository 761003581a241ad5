using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    // The details of a password group; the files call none of its members and give no interface ID.
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface PasswordGroupDetails
    {
    }
}
