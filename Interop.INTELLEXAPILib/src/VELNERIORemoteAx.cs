using System.Runtime.InteropServices;

namespace INTELLEXAPILib
{
    // Its interface ID (that of the default interface) is in none of the files.
    [CoClass(typeof(VELNERIORemoteAxClass))]
    public interface VELNERIORemoteAx : INTLXRemoteAx3, _INTLXRemoteEvents_Event
    {
    }
}
