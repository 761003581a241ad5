/*
 * COM interop declaration that extends the per-stream video queries with an alarm tag lookup;
 * every member here is a COM call implemented by the runtime, with no managed body. Callers
 * address a stream by stream type plus index, and can either take all its fields at once from
 * GetStreamInfo or fetch them one by one with the SpecialName getters.
 */
namespace INTELLEXAPILib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Repeats the inherited stream getters with unchanged DispIds so the vtable order carries
    /// through, then appends the alarm tag getter.
    /// </summary>
    [Guid("BF67C309-2D3A-49C5-83D5-ADAC9FC8B785"), TypeLibType(0x1040), ComImport]
    public interface INTLXVideoInfo3 : INTLXVideoInfo2
    {
        /// <summary>
        /// Out values come back in declaration order: name as a BSTR, stream number, start date and
        /// hundredths, end date and hundredths, then frame count.
        /// </summary>
        [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetStreamInfo([In] eVDBStreamType eStreamType, [In] int lStreamIndex, [MarshalAs(UnmanagedType.BStr)] out string bstrStreamName, out int plStreamNum, out DateTime pdtStartDateTime, out short psStartHundredths, out DateTime pdtEndDateTime, out short psEndHundredths, out int plNumFrames);
        /// <summary>
        /// DispId 0x19 is not declared here; numbering jumps from 0x18 to 0x1a.
        /// </summary>
        [DispId(0x1a), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_StreamNumber([In] eVDBStreamType eStreamType, [In] int lStreamIndex);
        /// <summary>
        /// The start time is split across two calls; join the date with the hundredths from the
        /// next getter, so 12:00:05 with 37 gives 12:00:05.37.
        /// </summary>
        [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        DateTime get_StreamStartDate([In] eVDBStreamType eStreamType, [In] int lStreamIndex);
        [SpecialName, DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short get_StreamStartHundredths([In] eVDBStreamType eStreamType, [In] int lStreamIndex);
        /// <summary>
        /// Pair this with get_StreamEndHundredths the same way as the start date and its
        /// hundredths.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1d)]
        DateTime get_StreamEndDate([In] eVDBStreamType eStreamType, [In] int lStreamIndex);
        [SpecialName, DispId(0x1e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short get_StreamEndHundredths([In] eVDBStreamType eStreamType, [In] int lStreamIndex);
        /// <summary>
        /// Gives the same value that GetStreamInfo puts in plNumFrames for this type and index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1f), SpecialName]
        int get_StreamNumFrames([In] eVDBStreamType eStreamType, [In] int lStreamIndex);
        /// <summary>
        /// Tag number is a byte, so only values 0 to 255 can be asked for; DispId 0x20 is skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x21), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_AlarmTag([In] byte bTagNum);
    }
}
