/*
 * Names the frame provider's hidden, dispatch-only source interface by its GUID; it declares no
 * members.
 */
using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    [ComImport]
    [Guid("A57BD836-7253-4596-9C1B-6BAFA0DB7405")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _IFrameProviderEvents
    {
    }
}
