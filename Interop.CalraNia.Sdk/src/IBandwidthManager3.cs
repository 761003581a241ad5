/*
 * Declares the next dual COM interface in the chain. It adds set and get pairs, under dispatch IDs
 * 7 to 12, for workstation and recorder UDP port ranges, a throttling streaming preference and a
 * stream selector preference. The six IBandwidthManager members are restated first, so their
 * vtable slots come before the new ones. The new getters hand back values through out parameters
 * and report status in a ResultCode return.
 */
using System;
using System.Runtime.CompilerServices;         
using System.Runtime.InteropServices;          

namespace CalraNia.Sdk
{
    [ComImport]
    [Guid("AAEDD2CC-DE03-4271-91D2-6870ADDA9502")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IBandwidthManager3 : IBandwidthManager2
    {
        #region IBandwidthManager

        /// <summary>
        /// DispIds 1 to 6 repeat those in IBandwidthManager2, so late-bound calls reach the same
        /// members whichever interface the caller started from.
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
        /// The older members return raw int status, but each new method returns a ResultCode
        /// marshaled as a 4-byte integer. The four port bounds travel as separate 32-bit ints,
        /// workstation pair first and then recorder pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.I4)]
        ResultCode SetUdpPortRanges(
            [In] [MarshalAs(UnmanagedType.I4)] int WorkstationStartUdpPort, 
            [In] [MarshalAs(UnmanagedType.I4)] int WorkstationEndUdpPort, 
            [In] [MarshalAs(UnmanagedType.I4)] int RecorderStartUdpPort, 
            [In] [MarshalAs(UnmanagedType.I4)] int RecorderEndUdpPort);
        /// <summary>
        /// The COM object fills the out parameters in the same order SetUdpPortRanges takes them.
        /// Callers should check the ResultCode before relying on the values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.I4)]
        ResultCode GetUdpPortRanges(
            [Out] [MarshalAs(UnmanagedType.I4)] out int WorkstationStartUdpPort, 
            [Out] [MarshalAs(UnmanagedType.I4)] out int WorkstationEndUdpPort, 
            [Out] [MarshalAs(UnmanagedType.I4)] out int RecorderStartUdpPort, 
            [Out] [MarshalAs(UnmanagedType.I4)] out int RecorderEndUdpPort);
        /// <summary>
        /// The preference crosses as a 4-byte integer, so its numeric values must match what the
        /// COM side expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.I4)]
        ResultCode SetThrottlingStreamingPreference(
            [In] [MarshalAs(UnmanagedType.I4)] ThrottlingStreamingPreference PreferredThrottling);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.I4)]
        ResultCode GetThrottlingStreamingPreference(
            [Out] [MarshalAs(UnmanagedType.I4)] out ThrottlingStreamingPreference PreferredThrottling);

        /// <summary>
        /// Marshaled as I4 like the throttling preference, so the same numeric-match rule holds for
        /// StreamSelectorPreference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.I4)]
        ResultCode SetStreamSelectorPreference(
            [In] [MarshalAs(UnmanagedType.I4)] StreamSelectorPreference StreamSelector);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.I4)]
        ResultCode GetStreamSelectorPreference(
            [Out] [MarshalAs(UnmanagedType.I4)] out StreamSelectorPreference StreamSelector);
    }
}
