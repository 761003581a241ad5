namespace LanneDex.CrossFire.Common.DataServiceLayer
{ 
    using System;
    using System.Collections.Generic;
    using Microsoft.Synchronization.Data;

    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using System.Data.SqlClient;


    /// <summary>
    /// This is a new syncing concept that acts as a representative of the original event.
    /// it is being used by dependency calculation in Sync
    /// </summary>
    [Serializable]
    public class ProxyConflictObject
    {
        public ProxyConflictObject(DataServiceObject dso)
        {
            if ( dso.Property.Contains("ObjectID") )
            {
                // A missing value becomes 0. If there is no ObjectID property, ObjectID stays
                // null.
                ObjectID = (int?)(dso["ObjectID"] ?? 0);                
            }

            TypeName = dso.ClassType.FullName;
        }

        public ProxyConflictObject(Int32 objectId, string typeName)
        {
            ObjectID = objectId;
            TypeName = typeName;
        }

        public int? ObjectID { get; set; }

        public string TypeName { get; set; }
    }
    /// <summary>
    /// Enhanced EventArgs for when ApplyChangeFailed is raised
    /// This will give extra information about the local and remote item.
    /// It will attempt to get the object if it is currently in the container
    /// </summary>
    [Serializable]
    public class ApplyChangeFailedEnhancedEventArgs : EventArgs
    {
        private readonly object[] _nameSets;

        public ApplyChangeFailedLocation Location { get; private set; }

        public DataServiceObject LocalConflictItem { get; private set; }

        public DataServiceObject RemoteConflictItem { get; private set; }

        public DbApplyChangeFailedEventArgs SyncEvent { get; private set; }

        public string CustomSyncError { get; set; }

        public ProxyConflictObject ProxyObject { get; set; }

        /// <summary>
        /// This will be used for proxy objects, to determine the proxy object's name
        /// </summary>
        public string ProxyConflictName { get; set; }

        public string GetName(Type type, Int32 id)
        {
            Dictionary<Type, Dictionary<int, string>> IntPreCache = null;

            // Slot 0 of _nameSets is expected to hold the int-keyed name cache, and slot 1 the
            // Guid-keyed one.
            if (_nameSets != null && _nameSets.Length > 0)
            {
                IntPreCache = _nameSets[0] as Dictionary<Type, Dictionary<int, string>>;
            }

            if (IntPreCache != null && IntPreCache.ContainsKey(type) && IntPreCache[type].ContainsKey(id))
            {
                return IntPreCache[type][id];
            }

            // A cache miss makes a server round trip. If the result is not a string, null is
            // returned.
            ServerResult RemoteResult = ClientServerConnection.Instance.ServiceRequest("LanneDex.CrossFire.Server.DataServiceLayer.IInternalSynchronizationServices",
                                                                                       "FetchObjectName",
                                                                                       new object[] { type.FullName, id });

            return RemoteResult.OperationResult as string;
        }

        public string GetName(Type type, Guid GUID)
        {
            Dictionary<Type, Dictionary<Guid, string>> GuidPreCache = null;

            if (_nameSets != null && _nameSets.Length > 1)
            {
                GuidPreCache = _nameSets[1] as Dictionary<Type, Dictionary<Guid, string>>;
            }

            if (GuidPreCache != null && GuidPreCache.ContainsKey(type) && GuidPreCache[type].ContainsKey(GUID))
            {
                return GuidPreCache[type][GUID];
            }

            // On a cache miss for a Guid, the same remote lookup is used, passing the Guid as the
            // key.
            ServerResult RemoteResult = ClientServerConnection.Instance.ServiceRequest("LanneDex.CrossFire.Server.DataServiceLayer.IInternalSynchronizationServices",
                                                                                       "FetchObjectName",
                                                                                       new object[] { type.FullName, GUID });

            return RemoteResult.OperationResult as string;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="location">Integer that represents the type of item that had the conflict</param>
        /// <param name="localConflictItem">This is the Local, or source, item that had the conflict</param>
        /// <param name="remoteConflictItem">This is the Remote, or destination, item that had the conflict</param>
        /// <param name="syncEvent">Event details, so that the user can resolve this conflict, or resolve it in code</param>
        internal ApplyChangeFailedEnhancedEventArgs(ApplyChangeFailedLocation location, DataServiceObject localConflictItem, DataServiceObject remoteConflictItem, DbApplyChangeFailedEventArgs syncEvent, object[] nameSets)
		{
            Location = location;
            LocalConflictItem = localConflictItem;
            RemoteConflictItem = remoteConflictItem;
            SyncEvent = syncEvent;
            _nameSets = nameSets;
		}
	}    
}
