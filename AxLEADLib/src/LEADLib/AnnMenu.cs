using System.Runtime.InteropServices;

namespace LEADLib
{
    // The annotation menu object the LEAD control hands out; the files call none of its members and give no
    // interface ID.
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface AnnMenu
    {
    }
}
