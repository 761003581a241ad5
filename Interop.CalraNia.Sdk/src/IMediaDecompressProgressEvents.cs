/*
 * Progress callback interface for decompression, declared IDispatch-only, so the native side
 * reaches MediaDecompressProgress through Invoke by DispId 1 rather than a vtable slot.
 */
namespace CalraNia.Sdk {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("5C1D0177-BDE4-4AD9-A8A4-57D0BAA33990")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface IMediaDecompressProgressEvents {
        /// <summary>
        /// Each call carries source and destination strings, an int percentComplete and a
        /// ResultCode.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1)]
        void MediaDecompressProgress([In, MarshalAs(UnmanagedType.BStr)] string source, [In, MarshalAs(UnmanagedType.BStr)] string destination, [In] int percentComplete, [In] ResultCode result);
    }
}
