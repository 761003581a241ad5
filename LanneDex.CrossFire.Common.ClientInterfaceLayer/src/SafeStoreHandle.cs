using System;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Security.Permissions;
using System.Security;

namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    /// <summary>
    /// A helper class to add support for safe handle that enable interop code
    /// to control the lifetime of native operating system handles by ensuring
    /// that native handles are freed only after the .NET object that owns them is enqueued for finalization.
    /// </summary>
    public sealed class SafeStoreHandle : SafeHandle
    {
        /// <summary>
        /// The interop marshaller uses this constructor when a native call returns the handle, so
        /// the handle is always owned.
        /// </summary>
        private SafeStoreHandle()
            : base(IntPtr.Zero, true)
        {
        }

        internal SafeStoreHandle(IntPtr preexistingHandle, bool ownsHandle)
            : base(IntPtr.Zero, ownsHandle)
        {
            base.SetHandle(preexistingHandle);
        }

        public override bool IsInvalid
        {
            get
            {
                // Zero is the only invalid value; an invalid handle is never passed to
                // ReleaseHandle.
                return (this.handle == IntPtr.Zero);
            }
        }

        [SuppressUnmanagedCodeSecurity]
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
        protected override bool ReleaseHandle()
        {
            // Returning false reports a failed release.
            return SafeNativeMethods.CloseHandle(base.handle);
        }
    }
}
