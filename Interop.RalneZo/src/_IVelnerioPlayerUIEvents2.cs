/*
 * Declares a second COM interface with three parameterless methods, DispId 1 to 3, which
 * _IVelnerioPlayerUIEvents2_Event exposes as .NET events.
 */
using System.Runtime.InteropServices;

namespace RalneZo
{
    [ComImport]
    [Guid("1F6B0470-4F82-4433-B2D6-F59DDD6BF752")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _IVelnerioPlayerUIEvents2
    {
        [DispId(1)]
        void OnVideoLoaded();
        [DispId(2)]
        void OnCutInButton();
        [DispId(3)]
        void OnCutOutButton();
    }
}
