/*
 * Declares a COM interface that reads and writes a position made of stream type, stream number,
 * date, hundredths and frame. The position can also be exchanged whole as an untyped COM object.
 */
namespace INTELLEXAPILib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("E50A9FA1-B346-49DD-8815-70BCCD0421A4"), TypeLibType(0x1040), ComImport]
    public interface INTLXVDBPosition
    {
        /// <summary>
        /// The DateTime output marshals as an OLE Automation date by default, with hundredths
        /// returned separately in psHundredths.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void GetPosition(out eVDBStreamType peStreamType, out int plStream, out DateTime pdtDateTime, out short psHundredths, out int plFrame);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        void SetPosition([In] eVDBStreamType eStreamType, [In] int lStream, [In] DateTime dtDateTime, [In] short sHundredths, [In] int lFrame);
        /// <summary>
        /// The object crosses as a raw IUnknown pointer and is untyped here. Callers must cast the
        /// object from GetVDBPosition to a concrete interface themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        void SetVDBPosition([In, MarshalAs(UnmanagedType.IUnknown)] object pIVDBPosition);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        void GetVDBPosition([MarshalAs(UnmanagedType.IUnknown)] out object ppIVDBPosition);
    }
}
