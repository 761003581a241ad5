using System;
using System.Linq;

namespace TORLEVO.Enterprise.Common.Services
{
    /// <summary>
    /// Utility functions exposed by this library
    /// </summary>
    public struct MakeSequentialGuid
    {
        private static System.Threading.Mutex _guidMutex = new System.Threading.Mutex(false, @"Global\NewSequentialGuidMutex"); 

        private enum RpcUuidCodes
        {
            RPC_S_OK = 0,
            RPC_S_UUID_LOCAL_ONLY = unchecked(0x00000720),
            RPC_S_UUID_NO_ADDRESS = unchecked(0x000006C3),
        };
        /// <summary>
        /// Wraps a call to the underlying GUID creation in Windows, this is used for xmit Guids for the journal000 table.
        /// The alternativei s to leave this to SQL Server - however that means sending an empty Guid xmit value to the
        /// SQL Server DB and awaiting the result - doubling the round trip on the database operation.
        /// </summary>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("rpcrt4.dll", SetLastError = true)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        private static extern int UuidCreateSequential(out Guid value);

        private static Guid NewGuid(bool ignoreLocalOnlyStandaloneError)
        { 
            Guid guid;
            System.Threading.Mutex m = _guidMutex;
            m.WaitOne();
            int rc;
            try
            {
                rc = UuidCreateSequential(out guid);
            }
            finally
            {
                m.ReleaseMutex();
            }
            switch (rc)
            {
                case (int)RpcUuidCodes.RPC_S_UUID_NO_ADDRESS:
                    throw new Exception("SequentialGuid:NewGuid failed - UuidCreateSequential returned UUID_NO_ADDRESS");
                case (int)RpcUuidCodes.RPC_S_OK:
                    break;
                case (int)RpcUuidCodes.RPC_S_UUID_LOCAL_ONLY:
                    bool suppressError = false;

                    if (ignoreLocalOnlyStandaloneError)
                    {
                        try
                        {
                            // check if we are a standalone server (no exceptions or return values of type
                            // RpcUuidCodes might mean some MAC are changing in time)
                            if (!ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
                            {
                                System.Diagnostics.Trace.WriteLine("SequentialGuid:NewGuid soft failure, returned UUID_LOCAL_ONLY, but suppressed due to standalone server");
                                suppressError = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            System.Diagnostics.Trace.WriteLine("NewSequentialGuid got exception: " + ex);
                        }
                    }

                    if (!suppressError)
                        throw new Exception("SequentialGuid:NewGuid failed - UuidCreateSequential returned UUID_LOCAL_ONLY");
                    else
                        break;
                default:
                    throw new Exception(string.Format("SequentialGuid:NewGuid failed - UuidCreateSequential returned {0}", rc));
            }
            return guid;
        }

        public static Guid NewSqlCompatibleGuid(bool ignoreLocalOnlyStandaloneError = false)
        {
            byte[] bytes = NewGuid(ignoreLocalOnlyStandaloneError).ToByteArray();
            Array.Reverse(bytes, 0, 4);
            Array.Reverse(bytes, 4, 2);
            Array.Reverse(bytes, 6, 2);

            return new Guid(bytes);
        }

        
    }
}
