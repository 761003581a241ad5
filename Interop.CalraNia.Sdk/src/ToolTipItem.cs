using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    // A tooltip entry the video control takes in an array; the files call none of its members and give no interface ID.
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ToolTipItem
    {
    }
}
