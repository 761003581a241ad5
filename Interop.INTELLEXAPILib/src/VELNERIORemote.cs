/*
 * Lets new VELNERIORemote() create a VELNERIORemoteClass, typed for both its calls and its events.
 */
using System.Runtime.InteropServices;

namespace INTELLEXAPILib
{
    [ComImport]
    [Guid("02C2C735-2C62-4899-9FEC-E3B65D894C4F")]
    [CoClass(typeof(VELNERIORemoteClass))]
    public interface VELNERIORemote : INTLXRemote3, _INTLXRemoteEvents_Event
    {
    }
}
