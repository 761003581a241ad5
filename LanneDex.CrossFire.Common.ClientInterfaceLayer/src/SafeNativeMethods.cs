/*
 * Declares the Win32 CloseHandle import that releases an open handle.
 */
using System;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;

namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    /// <summary>Windows handle calls of <see cref="SafeStoreHandle"/> and <see cref="Impersonation"/>.</summary>
    [SuppressUnmanagedCodeSecurity]
    internal static class SafeNativeMethods
    {
        /// <summary>
        /// Returns false when the handle cannot be closed, and SetLastError lets the caller read
        /// the Win32 error through Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool CloseHandle(IntPtr handle);
    }
}
