using System.Runtime.InteropServices;

namespace INTELLEXAPILib
{
    // Base interface of INTLXVideoInfo2; the files call none of its own members and give no interface ID.
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface INTLXVideoInfo
    {
    }
}
