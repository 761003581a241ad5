/*
 * Declares COM interop bindings for a native image object that takes raw bytes with their
 * dimensions and returns them. IImage is the dual interface. ImageClass is the creatable coclass,
 * and the runtime routes its extern members to the COM component registered under its GUID.
 */
namespace CalraNia.Sdk.Utility
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("1162DE0B-6AA6-4C44-ACE7-E088FB2E63ED"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IImage
    {

        /// <summary>
        /// The bytes are marshalled as a SAFEARRAY of unsigned bytes, and height comes before width
        /// in the argument order.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        ResultCode Initialize([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] Array bytes, int height, int width);

        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)]
        Array ImageData();

        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        int height();

        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        int width();
    }

    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("FDA2B08B-A223-4F61-83F0-2A81E0347484")]
    public class ImageClass : IImage, Image
    {

        /// <summary>
        /// These DispIds mirror those on IImage, so late-bound and vtable calls reach the same
        /// member.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ResultCode Initialize([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] Array bytes, int height, int width);

        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)]
        public virtual extern Array ImageData();

        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int height();

        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int width();
    }
}
