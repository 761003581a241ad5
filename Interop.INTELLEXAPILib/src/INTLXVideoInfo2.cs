/*
 * Adds stream queries to INTLXVideoInfo. One call returns every field of a stream at once, and six
 * getters each return one of those fields. Every member takes the same pair of stream type and
 * stream index arguments.
 */
namespace INTELLEXAPILib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("3A794114-7582-4D4B-B81D-136BC5F04AF1"), TypeLibType(0x1040), ComImport]
    public interface INTLXVideoInfo2 : INTLXVideoInfo
    {
        /// <summary>
        /// Start and end each come as a DateTime plus a short of hundredths. bstrStreamName is a
        /// BSTR copied into a managed string. lStreamIndex is an input distinct from the stream
        /// number returned in plStreamNum.
        /// </summary>
        [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetStreamInfo([In] eVDBStreamType eStreamType, [In] int lStreamIndex, [MarshalAs(UnmanagedType.BStr)] out string bstrStreamName, out int plStreamNum, out DateTime pdtStartDateTime, out short psStartHundredths, out DateTime pdtEndDateTime, out short psEndHundredths, out int plNumFrames);
        /// <summary>
        /// DispIds jump from 0x18 (24) to 0x1a (26); the getters then run from 26 to 31 in
        /// declaration order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1a), SpecialName]
        int get_StreamNumber([In] eVDBStreamType eStreamType, [In] int lStreamIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x1b)]
        DateTime get_StreamStartDate([In] eVDBStreamType eStreamType, [In] int lStreamIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x1c)]
        short get_StreamStartHundredths([In] eVDBStreamType eStreamType, [In] int lStreamIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1d), SpecialName]
        DateTime get_StreamEndDate([In] eVDBStreamType eStreamType, [In] int lStreamIndex);
        [SpecialName, DispId(0x1e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short get_StreamEndHundredths([In] eVDBStreamType eStreamType, [In] int lStreamIndex);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1f)]
        int get_StreamNumFrames([In] eVDBStreamType eStreamType, [In] int lStreamIndex);
    }
}
