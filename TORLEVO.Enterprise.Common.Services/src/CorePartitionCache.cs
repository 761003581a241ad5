using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Core;

namespace TORLEVO.Enterprise.Common.Services
{
    /// <summary>
    /// Helper class to find out partition names / ids.
    /// </summary>
    public static class CorePartitionCache
    {
        /// <summary>
        /// Null means not loaded yet. LoadPartitionCache fills it on first use, and ObjectDelta
        /// replaces it only after a load has happened.
        /// </summary>
        static IDataServiceCollection _partitionCache = null;
        static object _partitionCacheLock = new object();
        /// <summary>
        /// This is set only after a successful load. It is -1 if the table has no "Name" column,
        /// and GetPartitionName reads rows by this index.
        /// </summary>
        static int _partitionCacheNameColumn;

        public static int CurrentPartitionCount
        {
            get
            {
                lock (_partitionCacheLock)
                {
                    return PartitionCache.Count;
                }
            }
        }

        /// <summary>
        /// Return the name of the corresponding partition
        /// </summary>
        /// <param name="partitionID"></param>
        /// <returns></returns>
        public static string GetPartitionName(int partitionID)
        {
            // load caching tables
            LoadPartitionCache();

            lock (_partitionCacheLock)
            {
                // we ask for the partition names, if empty string than single partiton
                string retVal = string.Empty;
                if (_partitionCache != null)
                {
                    // find object in local cache
                    var dataRow = _partitionCache.DataTable.Rows.Find(partitionID);

                    // if object found return it.
                    if (dataRow != null)
                    {
                        retVal = (string)dataRow[_partitionCacheNameColumn];
                    }
                    else
                    {
                        ICorePartition obj = null;
                        // Null here means the ID was looked up and not resolved. string.Empty is
                        // returned only when the cache could not be loaded.
                        retVal = null;

                        // if object not in local cache the try to find it in the database.
                        try
                        {
                            // On a cache miss, the local connection is asked first. Only a
                            // non-master server in an authorized multi-server setup, with the
                            // master online, then asks the master.
                            obj = ClientServerConnection.Instance.FindObject(typeof(CorePartition), partitionID, false) as ICorePartition;

                            // if object found return Name only and return local value
                            if (obj != null)
                            {
                                retVal = obj.Name;
                            }
                            else if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized &&   // check multi server setting
                                    !ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer &&    // and if this is not master server
                                     ApplicationServerClient.Instance.MasterApplicationServer.Status == ApplicationServerStatus.Online)
                            {
                                // This calls FindByPrimaryKey on the master. A result that is not
                                // an ICorePartition leaves obj null, so the method returns null.
                                ServerResult result = ClientServerConnection.Instance.ServiceRequest(ApplicationServerClient.Instance.MasterApplicationServer.ApplicationServerUri, "LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceEngine", "FindByPrimaryKey", new object[] { new ObjectKey(typeof(CorePartition), partitionID), false, RemoteProxyOption.Default });
                                if (result.OperationResult != null)
                                {
                                    obj = result.OperationResult as ICorePartition;
                                }                                

                                // if object found return Name only and set local value
                                // not need to atomizethe read and it's value (like thread being in interested functions) because these values are 
                                // not have datetime or status values. Even partition as name changed partition id should be same.
                                if (obj != null)
                                {
                                    retVal = obj.Name;
                                }
                            }
                        }
                        catch (DataServiceException)
                        {
                            // Ignore missing object, in case the server has been logged out, at which point the objects public context
                            // has been cleared of all data.
                        }
                    }
                }

                return retVal;
            }
        }

        /// <summary>
        /// Return the id of correspondant partition
        /// </summary>
        /// <param name="partitionName"></param>
        /// <returns></returns>
        public static int GetPartitionID(string partitionName)
        {
            // load caching tables
            LoadPartitionCache();

            lock (_partitionCacheLock)
            {
                // ID 1 is the default partition, the first partition in the system.
                int retVal = 1;

                // If the cache could not be loaded, or no row matches, the default ID 1 is
                // returned.
                if (_partitionCache != null)
                {
                    // look for matching object from cache values
                    foreach (var row in _partitionCache.DataTable.Rows)
                    {
                        // The comparison ignores case and the loop never breaks, so with duplicate
                        // names the last matching row wins. A null name matches a row whose Name
                        // is null.
                        if (string.Compare(partitionName, (row as DataRow)["Name"] as string, true) == 0)
                        {
                            retVal = (int)(row as DataRow)["ObjectID"];
                        }
                    }
                }

                return retVal;
            }
        }

        /// <summary>
        /// Return true if system has more than 1 partitions configured
        /// It uses an internal chache
        /// </summary>
        /// <returns></returns>
        public static bool IsPartitionedSystem()
        {
            // load caching tables
            LoadPartitionCache();
            lock (_partitionCacheLock)
            {
                bool result = false;
                // A single partition, or a cache that failed to load, counts as not partitioned.
                if (_partitionCache != null && _partitionCache.Count > 1)
                {
                    result = true;
                }

                return result;
            }
        }

        public static void ReloadCache()
        {
            // This refreshes only a cache that is already loaded. If nothing was loaded yet, it
            // does nothing.
            ObjectDelta(null, null);
        }

        /// <summary>
        /// Return the current list of partitions (all cached values)
        /// </summary>
        public static DataServiceObject[] CurrentAvailablePartitions
        {
            get
            {
                lock (_partitionCacheLock)
                {
                    // The copy is taken under the lock, so the caller gets a fixed set even if
                    // ObjectDelta swaps the cache later.
                    return PartitionCache.ToArray();
                }
            }
        }

        /// <summary>
        /// return the current cache, if the cache is not loaded, it will load it first
        /// </summary>
        static IDataServiceCollection PartitionCache
        {
            get
            {
                LoadPartitionCache();
                return _partitionCache;
            }
        }


        /// <summary>
        /// Load the cache only if the cache is not already loaded
        /// </summary>
        static void LoadPartitionCache()
        {
            lock (_partitionCacheLock)
            {
                // only load it if partition cache doesn't exist
                if (_partitionCache == null)
                {
                    // Set the NPRContext to avoid the 'inside-an-operation' exception
                    using (new NPRContext())
                    {

                        _partitionCache = ClientServerConnection.Instance.FindCollection(typeof(CorePartition), null, null) as IDataServiceCollection;
                    }

                    // if load was succesful set system for update
                    if (_partitionCache != null)
                    {
                        // register when partition object changes
                        ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs), new string[] { typeof(CorePartition).FullName }, ObjectDelta);
                        // Create, change and delete events all go to ObjectDelta, which refetches
                        // the whole collection rather than applying the single change.
                        ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), new string[] { typeof(CorePartition).FullName }, ObjectDelta);
                        ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs), new string[] { typeof(CorePartition).FullName }, ObjectDelta);

                        _partitionCacheNameColumn = _partitionCache.DataTable.Columns.IndexOf("Name");
                    }                    
                }
            }
        }

        /// <summary>
        /// Reload Partition cache;
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static void ObjectDelta(object sender, EventArgs e)
        {
            try
            {
                IDataServiceCollection partitionCache = null;

                // The fetch runs outside the lock so a slow server call does not block readers.
                // The cache is only swapped under the lock.
                if (_partitionCache != null)
                {
                    partitionCache = ClientServerConnection.Instance.FindCollection(typeof(CorePartition), null, null) as IDataServiceCollection;
                }

                // lock cache while updating it to prevent it from being cleared while being re-created
                lock (_partitionCacheLock)
                {
                    if (_partitionCache != null)
                    {
                        _partitionCache.Clear();
                        // If the fetch returned no collection, the cache becomes null. The next
                        // access then loads it again and registers the callbacks again.
                        _partitionCache = partitionCache;
                    }
                }
            }
            catch (DataServiceException ex)
            {
                // A throwing fetch skips the swap, so the previous cache stays in use.
                Trace.WriteLine(ex.Message);
                // Ignore missing object, in case the server has been logged out, at which point the objects public context
                // has been cleared of all data.
            }
        }
    }
}
