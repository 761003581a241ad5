/*
 * Declares a dual COM interface, found by its Guid, that extends IBandwidthManager with getters
 * and setters for a bandwidth limit, a VPN mode flag and a TCP mode flag. Callers can reach it
 * early-bound through the vtable or late-bound through IDispatch.
 */
using System;
using System.Runtime.CompilerServices;         
using System.Runtime.InteropServices;          

namespace CalraNia.Sdk
{
    [ComImport]
    [Guid("28C55A0E-4F01-44C1-98A8-39E0F2517D03")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IBandwidthManager2 : IBandwidthManager
    {
        #region IBandwidthManager
        /// <summary>
        /// Each inherited member is restated with new so the interop layer places these six slots
        /// first, in this order, in the vtable. Reordering or dropping one would shift every later
        /// slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.I4)]
        new int SetBandwidth([In] [MarshalAs(UnmanagedType.I4)] int BandwidthLimit);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.I4)]
        new int GetBandwidth();
        /// <summary>
        /// VariantBool marshals the flag as a 16-bit COM boolean, where -1 means true and 0 means
        /// false.
        /// </summary>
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
    }
}
