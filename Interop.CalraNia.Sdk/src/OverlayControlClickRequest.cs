using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    // The request an overlay control click hands to its handler; the files call none of its members and give no interface ID.
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface OverlayControlClickRequest
    {
    }
}
