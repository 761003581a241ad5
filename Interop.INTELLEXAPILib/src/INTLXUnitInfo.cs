using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace INTELLEXAPILib
{
    // Base interface of INTLXUnitInfo2, with the members 024's camera import calls (the unit's
    // number of video streams and each stream's name); the files give no interface ID and no
    // dispatch IDs, so none are given here.
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface INTLXUnitInfo
    {
        short NumVideoStreams { get; }

        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_VideoName([In()] short nVideo);
    }
}
