/*
 * Wraps a batch of sync items so it can be compressed into bytes and rebuilt from them when it
 * moves between application servers. Compression and decompression both use one cached known-type
 * list so the serializer can resolve every type in the batch. Both paths retry up to 20 times on
 * OutOfMemoryException and wait for the server's memory state before trying again.
 * SharedSyncItemsStub pairs a stub with a nullable DBQueueDataID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Transactions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using TORLEVO.Enterprise.Common.Services;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    internal class SharedSyncItemsStub
    {
        public int? DBQueueDataID { get; set; }
        public SynchronizationItemsStub SyncItemStub { get; set; }

        public SharedSyncItemsStub(SynchronizationItemsStub stub)
        {
            // Holds the caller's stub by reference, so changes made through either holder are
            // visible to both.
            SyncItemStub = stub;
        }
    }

    /// <summary>
    /// A container for sending sync items between application servers. 
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "LanneDex.CrossFire.Server.DataServiceLayer")]
    public class SynchronizationItemsStub
    {
        [DataMember]
        public SynchronizationItems SyncItems { get; set; }
        public bool IsBeingProcessed { get; set; }
        public DateTime ArrivalTime { get; set; }

        #region constructor
        // methods
        public SynchronizationItemsStub(SynchronizationItems items)
        {
            SyncItems = items;
            IsBeingProcessed = false;
        }
        #endregion

        #region Copy Constructor
        internal SynchronizationItemsStub(SynchronizationItemsStub stub)
        {
            // The SyncItems reference is shared with the source stub, and ArrivalTime is not
            // carried over, so it keeps its default value.
            SyncItems = stub.SyncItems;
            IsBeingProcessed = stub.IsBeingProcessed;
        }
        #endregion

        #region Known types for serialization
        private static Type[] _syncKnownTypes;

        internal static Type[] SyncKnownTypes
        {
            get
            {
                // The list is built on the first call and the cached array is returned after that.
                if (_syncKnownTypes != null)
                    return _syncKnownTypes;

                List<Type> knownTypes = new List<Type>();
                knownTypes.AddRange(ServiceKnownTypesProvider.GetKnownTypes());
                knownTypes.Add(typeof(SynchronizationItemsStub));
                knownTypes.Add(typeof(SynchronizationItems));
                knownTypes.Add(typeof(NotificationDirections));
                knownTypes.Add(typeof(RoutingInfo));
                // Distinct drops any of the four added types that the provider's list already
                // contains.
                _syncKnownTypes = knownTypes.Distinct().ToArray();

                return _syncKnownTypes;
            }
        }
        #endregion

        #region Serialization functions

        internal byte[] GetCompressedStub()
        {
            byte[] compressedStub = null;
            bool compactMessage = false;
            // The first attempt waits for the Normal memory state. After the first
            // OutOfMemoryException every later wait uses Compact. For example, if attempts 0 and 1
            // fail and attempt 2 succeeds, the last two waits are Compact waits.
            for (int retry = 0; retry < 20; retry++)
            {
                try
                {
                    // The memory should be O.K. but we want to try to be compact as well to avoid all out of memory scenarios
                    SynchronizationQueueSupport.WaitForMemoryState(compactMessage ? ServerMemoryDemand.Compact : ServerMemoryDemand.Normal);
                    compressedStub = CoreCompressionUtility.Compress(this, SyncKnownTypes);
                }
                catch (OutOfMemoryException)
                {
                    // try again with compact operations in mind
                    if (retry + 1 < 20)
                    {
                        compactMessage = true;
                        continue;
                    }
                    throw;
                }
                // Reached only after a successful compression, so the loop ends on the first
                // success.
                break;
            }


            return compressedStub;
        }

        internal static SynchronizationItemsStub GetUncompressedStub(Byte[] data)
        {
            SynchronizationItemsStub uncompressedStub = null;
            for (int retry = 0; retry < 20; retry++)
            {
                try
                {
                    // The as-cast gives null when the data deserializes to some other type, and
                    // that null is returned.
                    uncompressedStub = CoreCompressionUtility.DeCompress(data, typeof (SynchronizationItemsStub), SyncKnownTypes) as SynchronizationItemsStub;
                }
                catch (OutOfMemoryException)
                {
                    if (retry + 1 < 20)
                    {
                        // Waiting for Compact happens only after a failure. The first attempt does
                        // not wait at all.
                        SynchronizationQueueSupport.WaitForMemoryState(ServerMemoryDemand.Compact);
                        continue;
                    }
                    throw;
                }
                break;
            }

            return uncompressedStub;
        }
        #endregion
    }
}
