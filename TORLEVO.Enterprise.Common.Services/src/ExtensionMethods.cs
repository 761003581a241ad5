/*
 * Extension methods that classify partitions, data objects and application servers for
 * synchronization across servers. The IsGlobal overloads test a partition id against
 * CoreAppServerPartitions.GlobalPartitions. The ExtractPartitionIdForSync overloads map an object,
 * object key or CoreDSO to the partition id used for sync, returning -1 in several cases where
 * none can be found. The server helpers compare a server against the local one held by
 * ApplicationServerClient, find the server whose id range covers a key, and check sync version
 * compatibility.
 */
using System;
using System.Linq;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Extensions;

namespace TORLEVO.Enterprise.Common.Services
{
    public static class ExtensionMethods
    {
        public static bool IsGlobal(this CorePartition partition)
        {
            return CoreAppServerPartitions.GlobalPartitions.Contains(partition.ObjectID);
        }

        public static bool IsGlobal(this ICorePartition partition)
        {
            return CoreAppServerPartitions.GlobalPartitions.Contains(partition.ObjectID);
        }

        public static bool IsGlobal(this DataServiceObject dataServiceObject)
        {
            return CoreAppServerPartitions.GlobalPartitions.Contains(dataServiceObject.ExtractPartitionId());
        }

        /// <summary>
        /// Objects with no PartitionID property are checked as partition -1.
        /// </summary>
        public static bool IsGlobal(this IDataServiceObject dataServiceObject)
        {
            int currentPartitionId = -1;
            if (dataServiceObject.Property.Contains("PartitionID"))
            {
                currentPartitionId = (int)(dataServiceObject.Property["PartitionID"]);
            }
            return CoreAppServerPartitions.GlobalPartitions.Contains(currentPartitionId);
        }

        /// <summary>
        /// True when the partition is the local application server's default partition.
        /// </summary>
        public static bool IsDefault(this CorePartition partition)
        {
            return partition.ObjectID.Equals(ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId);
        }

        /// <summary>
        /// An application server maps to its default partition and a partition to its own id; other
        /// objects use their extracted partition id.
        /// </summary>
        public static int ExtractPartitionIdForSync(this DataServiceObject dsoToExtractFrom)
        {
            if (dsoToExtractFrom is CoreApplicationServer)
            {
                return (dsoToExtractFrom as CoreApplicationServer).DefaultPartitionId;
            }
            if (dsoToExtractFrom is CorePartition)
            {
                return (dsoToExtractFrom as CorePartition).ObjectID;
            }
            return dsoToExtractFrom.ExtractPartitionId();
        }

        public static int ExtractPartitionIdForSync(this ObjectKey objectKey)
        {
            Type typeForkey = objectKey.ClassType;
            // Application server keys resolve through the known server list, giving that server's
            // default partition or -1 when it is not listed.
            if (typeForkey.Equals(typeof(CoreApplicationServer)) || typeForkey.IsSubclassOf(typeof(CoreApplicationServer)))
            {
                CoreApplicationServer appServer = ApplicationServerClient.Instance.ApplicationServers[objectKey] as CoreApplicationServer;
                if (appServer != null)
                {
                    return appServer.DefaultPartitionId;
                }
                return -1;
            }
            if (typeForkey.Equals(typeof(CorePartition)) || typeForkey.IsSubclassOf(typeof(CorePartition)))
            {
                // A key holding a single int is taken as the partition id itself, with no lookup.
                // Other key shapes load the partition and return -1 if it is not found.
                if (objectKey.Values.Length == 1 && objectKey.Values[0] is int)
                {
                    return (int)objectKey.Values[0];
                }
                CorePartition partition = ClientServerConnection.Instance.FindObject(objectKey) as CorePartition;
                if (partition != null)
                {
                    return partition.ObjectID;
                }
                return -1;
            }
            // User-defined field definitions sync under the first global partition.
            if (typeForkey.Equals(typeof(CoreUdfFieldDef)) || typeForkey.IsSubclassOf(typeof(CoreUdfFieldDef)))
            {
                return CoreAppServerPartitions.GlobalPartitions.First();
            }
            return objectKey.ExtractPartitionId();
        }

        public static int ExtractPartitionIdForSync(this CoreDSO coreDSO)
        {
            // A PartitionID value on the CoreDSO wins. Otherwise the CoreDSO is converted and
            // resolved through the DataServiceObject overload, or gives -1 if the conversion
            // yields null.
            if (coreDSO["PartitionID"] != null)
            {
                return (int)coreDSO["PartitionID"];
            }
            DataServiceObject dataServiceObject = coreDSO.ToDataServiceObject();
            if (dataServiceObject != null)
            {
                return dataServiceObject.ExtractPartitionIdForSync();
            }
            return -1;
        }

        [CLSCompliant(false)]
        public static bool IsOurServer(this CoreApplicationServer appServer)
        {
            if (appServer == null)
            {
                return false;
            }
            // False while the local server key is unknown, so no server counts as ours.
            ObjectKey asKey = ApplicationServerClient.Instance.ApplicationServerObjectKey;
            if (asKey == null)
            {
                return false;
            }
            return asKey.Equals(appServer.ObjectKey);
        }

        [CLSCompliant(false)]
        public static CoreApplicationServer GetAppServerRangeOwner(this ObjectKey key)
        {
            // Only keys whose first value is an int can be matched to a range; anything else gives
            // null.
            if (key == null || key.Values.Length == 0 || !(key.Values[0] is int))
            {
                return null;
            }
            int objectID = (int)key.Values[0];
            // Both range ends are inclusive: with id 150, a server with range 100 to 150 matches
            // and one with 151 to 200 does not. The first matching server in array order wins, and
            // null means no range covers the id.
            return ApplicationServerClient.Instance.ApplicationServerObjectArray.Where(c =>
            {
                if (c.RangeStart <= objectID)
                {
                    return !(c.RangeEnd < objectID);
                }
                return false;
            }).FirstOrDefault();
        }

        [CLSCompliant(false)]
        public static bool SameVersion(this CoreApplicationServer appserver)
        {
            // The local server counts as the same version.
            if (appserver.IsOurServer())
            {
                return true;
            }
            CoreApplicationServer master;
            // For the master, the sync info stored under the local server is read; for any other
            // server, its own entry is used.
            if (appserver.IsMasterApplicationServer)
            {
                master = ApplicationServerClient.Instance.ApplicationServer;
            }
            else
            {
                master = appserver;
            }
            SyncInfo syncInfo = CoreApplicationServer.AppServerSyncInfo[master];
            // On a missing entry the known sync info is refreshed once from that server's Uri and
            // read again; if it is still missing, the result is false.
            if (syncInfo == null)
            {
                ApplicationServerClient.UpdateKnownSyncInfo(new Uri(master.Uri), true);
                syncInfo = CoreApplicationServer.AppServerSyncInfo[master];
            }
            if (syncInfo == null)
            {
                return false;
            }
            return syncInfo.SyncCompatibility == SyncCompatibility.SameVersion;
        }
    }
}
