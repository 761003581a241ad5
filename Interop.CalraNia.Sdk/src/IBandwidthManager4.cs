/*
 * Declares the newest dual COM interface in the chain, adding a set and get pair for four timeouts
 * (RTSP and RTP, each for LAN and WAN) under dispatch IDs 13 and 14. Interop interfaces do not
 * inherit base vtable slots, so all twelve IBandwidthManager3 members are restated with new,
 * ordered exactly as there, ahead of the two new methods. A caller holding this interface can
 * therefore call every earlier member early-bound without casting back to a base interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    [ComImport]
    [Guid("90EFF1E0-1D63-489E-B8DA-43DC99E7AEA3")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IBandwidthManager4 : IBandwidthManager3
    {
        #region IBandwidthManager

        /// <summary>
        /// The first six slots mirror IBandwidthManager and still return raw int status rather than
        /// ResultCode.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.I4)]
        new int SetBandwidth([In] [MarshalAs(UnmanagedType.I4)] int BandwidthLimit);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.I4)]
        new int GetBandwidth();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.I4)]
        new int SetVPNMode([In] [MarshalAs(UnmanagedType.VariantBool)] bool vpnMode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        new bool GetVPNMode();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.I4)]
        new int SetTCPMode([In] [MarshalAs(UnmanagedType.VariantBool)] bool tcpMode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        new bool GetTCPMode();

        #endregion

        /// <summary>
        /// Slots seven to twelve mirror IBandwidthManager3 member for member, with the same DispIds
        /// and marshaling. A mismatch in order or signature would send early-bound calls to the
        /// wrong native method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.I4)]
        new ResultCode SetUdpPortRanges(
            [In] [MarshalAs(UnmanagedType.I4)] int WorkstationStartUdpPort, 
            [In] [MarshalAs(UnmanagedType.I4)] int WorkstationEndUdpPort,
            [In] [MarshalAs(UnmanagedType.I4)] int RecorderStartUdpPort, 
            [In] [MarshalAs(UnmanagedType.I4)] int RecorderEndUdpPort);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.I4)]
        new ResultCode GetUdpPortRanges(
            [Out] [MarshalAs(UnmanagedType.I4)] out int WorkstationStartUdpPort, 
            [Out] [MarshalAs(UnmanagedType.I4)] out int WorkstationEndUdpPort, 
            [Out] [MarshalAs(UnmanagedType.I4)] out int RecorderStartUdpPort,
            [Out] [MarshalAs(UnmanagedType.I4)] out int RecorderEndUdpPort);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.I4)]
        new ResultCode SetThrottlingStreamingPreference(
            [In] [MarshalAs(UnmanagedType.I4)] ThrottlingStreamingPreference PreferredThrottling);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.I4)]
        new ResultCode GetThrottlingStreamingPreference(
            [Out] [MarshalAs(UnmanagedType.I4)] out ThrottlingStreamingPreference PreferredThrottling);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.I4)]
        new ResultCode SetStreamSelectorPreference(
            [In] [MarshalAs(UnmanagedType.I4)] StreamSelectorPreference StreamSelector);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.I4)]
        new ResultCode GetStreamSelectorPreference(
            [Out] [MarshalAs(UnmanagedType.I4)] out StreamSelectorPreference StreamSelector);
                
        /// <summary>
        /// Putting the return attribute before DispId changes nothing. The vtable position comes
        /// from this declaration's place after GetStreamSelectorPreference. The four timeouts cross
        /// as 32-bit ints in the order RTSP LAN, RTSP WAN, RTP LAN, RTP WAN, and the signature does
        /// not state their unit.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.I4)]
        [DispId(13)]
        ResultCode SetRtspRtpTimeouts(
            [In][MarshalAs(UnmanagedType.I4)] int RtspLanTimeout,
            [In][MarshalAs(UnmanagedType.I4)] int RtspWanTimeout,
            [In][MarshalAs(UnmanagedType.I4)] int RtpLanTimeout,
            [In][MarshalAs(UnmanagedType.I4)] int RtpWanTimeout);
        /// <summary>
        /// Returns the four timeouts through out parameters in the same order SetRtspRtpTimeouts
        /// takes them, with status in the ResultCode return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.I4)]
        [DispId(14)]
        ResultCode GetRtspRtpTimeouts(
            [Out][MarshalAs(UnmanagedType.I4)] out int RtspLanTimeout,
            [Out][MarshalAs(UnmanagedType.I4)] out int RtspWanTimeout,
            [Out][MarshalAs(UnmanagedType.I4)] out int RtpLanTimeout,
            [Out][MarshalAs(UnmanagedType.I4)] out int RtpWanTimeout);
    }
}
