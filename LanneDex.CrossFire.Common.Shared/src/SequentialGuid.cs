using System;
using System.Threading;
using System.Runtime.InteropServices;
using System.Security;
using TORLEVO.Enterprise.Common.Services;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Creates sequential GUID values.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.SpacingRules", "SA1009:*Closing parenthesis should be spaced correctly according to parentheses*", Justification = "Reviewed. Suppression is OK here.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.OrderingRules", "SA1636:*Copyright text must match specified text*", Justification = "Reviewed. Suppression is OK here.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1635:*Header must contain copyright text*", Justification = "Reviewed. Suppression is OK here.")]
    public struct SequentialGuid
    {
        /// <summary>
        /// The Global prefix makes the mutex visible across all sessions on the machine, so
        /// generation is serialized machine-wide rather than per process.
        /// </summary>
        private static Mutex _guidMutex = new Mutex(false, "Global\\NewSequentialGuidMutex");

        /// <summary>
        /// Return codes of UuidCreateSequential; any value not listed here is treated as a failure.
        /// </summary>
        private enum RpcUuidCodes
        {
            /// <summary>
            /// RPC_S_OK
            /// </summary>
            RPC_S_OK = 0,
            /// <summary>
            /// RPC_S_UUID_LOCAL_ONLY
            /// </summary>
            RPC_S_UUID_LOCAL_ONLY = 1824,
            /// <summary>
            /// RPC_S_UUID_NO_ADDRESS
            /// </summary>
            RPC_S_UUID_NO_ADDRESS = 1739
        }

        [SuppressUnmanagedCodeSecurity]
        [DllImport("rpcrt4.dll", SetLastError = true)]
        private static extern int UuidCreateSequential(out Guid value);

        /// <summary>
        /// This function will try to get a sequential GUID value while holding a
        ///  machine-wide lock. A local only result is accepted for standalone
        ///  installations when requested; any other error throws.
        /// </summary>
        /// <param name="ignoreLocalOnlyStandaloneError">
        /// Ignores local only error for standalone installations
        /// </param>
        /// <returns>The sequential GUID</returns>
        private static Guid NewGuid(bool ignoreLocalOnlyStandaloneError)
        {
            Guid result;
            int returnCode;

            // requires acquire lock
            _guidMutex.WaitOne();
            try
            {
                // The call runs under the mutex, and the lock is released in finally so a failing
                // call never leaves the mutex held.
                returnCode = UuidCreateSequential(out result);
            }
            finally
            {
                _guidMutex.ReleaseMutex();
            }

            switch (returnCode)
            {
                case (int)RpcUuidCodes.RPC_S_OK:
                    break;
                // A local-only value is unique only on this computer, so it is accepted only when
                // requested and the installation is not authorized for multiple servers.
                case (int)RpcUuidCodes.RPC_S_UUID_LOCAL_ONLY:
                    if (ignoreLocalOnlyStandaloneError == true)
                    {
                        try
                        {
                            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized == false)
                            {
                                break;
                            }
                        }
                        catch (Exception e)
                        {
                            // If the server check throws, the exception is only traced and
                            // execution falls through to the throw below, so an unknown
                            // environment is treated as an error.
                            System.Diagnostics.Trace.WriteLine("NewGuid got exception as " + e.Message);
                        }
                    }

                    throw new Exception("SequentialGuid:NewGuid failed - UuidCreateSequential returned UUID_LOCAL_ONLY");
                case (int)RpcUuidCodes.RPC_S_UUID_NO_ADDRESS:
                    throw new Exception("SequentialGuid:NewGuid failed - UuidCreateSequential returned UUID_NO_ADDRESS");

                default:
                    throw new Exception(String.Format("SequentialGuid:NewGuid failed - UuidCreateSequential returned {0}", returnCode));
            }

            return result;
        }

        /// <summary>
        /// This function will create a new sequential GUID value.
        /// </summary>
        /// <param name="ignoreLocalOnlyStandaloneError">
        /// Ignores local only error for standalone installations.
        /// </param>
        /// <returns>A Newly sequential GUID.</returns>
        public static Guid NewSqlCompatibleGuid(bool ignoreLocalOnlyStandaloneError)
        {
            // NewGuid will use UuidCreateSequential method to generate a new GUID value, in which
            //  MAC address is included.
            Guid guid = NewGuid(ignoreLocalOnlyStandaloneError);

            // Reverse the byte order of the first three GUID fields.
            byte[] guidBytes = guid.ToByteArray();
            // ToByteArray stores the first three fields little-endian; reversing them puts the
            // time-ordered bytes in the order SQL Server compares. For example, bytes 0 to 3 in
            // the order 04 03 02 01 become 01 02 03 04.
            Array.Reverse(guidBytes, 0, 4);
            Array.Reverse(guidBytes, 4, 2);
            Array.Reverse(guidBytes, 6, 2);

            return new Guid(guidBytes);
        }
    }
}
