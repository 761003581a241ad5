/*
 * Playlist interface whose only member, Items, returns a SAFEARRAY of IDispatch pointers as an
 * Array. Cast each element to IMediaPlaybackPlaylistItem.
 */
namespace CalraNia.Sdk {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("F911E1F0-9BD4-4938-AC0C-C99A187A54C2")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface IMediaPlaybackPlaylist {
        /// <summary>
        /// Items has only a getter, so the list cannot be replaced through this interface.
        /// </summary>
        [DispId(1)]
        Array Items { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)] [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(CalraNia.Sdk.IMediaPlaybackPlaylistItem))] get; }
    }
}
