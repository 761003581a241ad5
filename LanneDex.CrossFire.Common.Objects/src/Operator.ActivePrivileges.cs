/*
 * Partial Operator members that answer privilege questions for a logged-in operator from
 * per-operator caches and process-wide static caches. CacheActivePrivileges rebuilds the
 * per-operator caches under _lockOperatorCache, and UncacheActivePrivileges clears them and
 * unregisters the server object-event callbacks. The query members (read-only checks, manual
 * action priorities, partition lists) read those caches, taking _staticCacheTableSynchronizer
 * whenever they touch the shared static dictionaries. Holding the all-privilege, or the app-server
 * system-all flag, bypasses most per-privilege checks. CacheActivePrivileges discards the operator
 * partition collection and raises PrivilegeCacheRefresh, so that OperatorPartitions rebuilds its
 * collection on next access.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Collections.Generic;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using TORLEVO.Enterprise.Common.Services;
using System.Globalization;
using LanneDex.CrossFire.Common.Extensions;
using System.Runtime.InteropServices;
using System.Linq;

namespace LanneDex.CrossFire.Common.Objects {
    #region Operator

    public partial class Operator : CoreOperator, IOperator {
        /// <summary>
        /// Answers through CanDo with the ReadOnly action, after mapping the key's TypeFullName to
        /// an action name via the static component-type table. Both the all-privilege flag and the
        /// app-server system-all flag short-circuit to true before any lookup.
        /// </summary>
        public bool IsReadOnly(ObjectKey objectKey) {
            if (objectKey == null) {
                throw new ArgumentNullException(Objects.Properties.Resources.PRIVILEGES_CAN_DO_TYPE);
            }
            if (_bHoldsAllPrivilege || _operatorAppServerSystemAll == true) {
                return true;
            }
            string strActionName = string.Empty;
            lock (_staticCacheTableSynchronizer) {
                // An empty static table means the type mapping has not been filled, so the method
                // reports false rather than consulting CanDo.
                if (_staticHashComponentTypesFromDSOTypes.Count > 0) {
                    // The lookup is cast with 'as string', so a non-string entry leaves
                    // strActionName null and takes the undefined-action branch below.
                    strActionName = _staticHashComponentTypesFromDSOTypes[objectKey.TypeFullName] as string;
                }
                else {
                    return false;
                }
            }
            if (string.IsNullOrEmpty(strActionName)) {
                return true; // This action has not been defined so no readonly privs can be tested
            }
            return CanDo(strActionName, "LanneDex.CrossFire.Client.ClientComponentsFramework.ReadOnly", objectKey);     
        }

        /// <summary>
        /// The key overload also rejects a key with no Values, even though only its TypeFullName is
        /// used for the check.
        /// </summary>
        public bool DoesTypeHaveExceptionObjects(ObjectKey key) {
            if (key == null || key.Values.Length.Equals(0)) {
                throw new ArgumentNullException(Objects.Properties.Resources.PRIVILEGES_DOES_HAVE_EXCEPTION_OBJECTS);
            }
            return DoesTypeHaveExceptions(key.TypeFullName);
        }

        public bool DoesTypeHaveExceptionObjects(string typeName) {
            if (typeName == null || typeName.Length.Equals(0)) {
                throw new ArgumentNullException(Objects.Properties.Resources.PRIVILEGES_DOES_HAVE_EXCEPTION_OBJECTS);
            }
            return DoesTypeHaveExceptions(typeName);
        }

        /// <summary>
        /// type.ToString() yields the namespace-qualified type name, matching the TypeFullName form
        /// used by the other overloads.
        /// </summary>
        public bool DoesTypeHaveExceptionObjects(System.Type type) {
            if (type == null) {
                throw new ArgumentNullException(Objects.Properties.Resources.PRIVILEGES_DOES_HAVE_EXCEPTION_OBJECTS);
            }
            return DoesTypeHaveExceptions(type.ToString());
        }
        
        /// <summary>
        /// Removes all cached privileges together with event handler that keeps the cache updated. 
        /// </summary>
        public void UncacheActivePrivileges() {
            // Everything here runs only if the object-event callbacks were wired, so calling this
            // on an operator whose callbacks were never wired does nothing.
            if (_bCacheEventsHaveBeenWired) {
                ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectCreatedEventArgs), new EventHandler(Instance_ObjectCreated));
                ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), new EventHandler(Instance_ObjectChanged));
                ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectDeletedEventArgs), new EventHandler(Instance_ObjectDeleted));
                ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectDeletingEventArgs), new EventHandler(Instance_ObjectDeleting));

                // Clear all old data
                _activePrivilegeKeys.Clear();
                _activeScheduleKeys.Clear();
                _activePrivilegeGroupIDs.Clear();
                _operatorPrivPairKeys.Clear();
                _operatorPrivPairObjects.Clear();
                _dictListClassPermissionSpecifiers.Clear();
                _dictListExceptionPermissionSpecifiers.Clear();
                _dictListExceptionExistence.Clear();
                _dictListPermSpecExGuids.Clear();
                _dictTypeExceptionsExistence.Clear();
                // These dictionaries are null-checked, while the ones above are cleared without a
                // check.
                if(_dictAppServerCache != null) {
                    _dictAppServerCache.Clear();
                }

                if (_dictExceptionGroupsByPriv != null) {
                    _dictExceptionGroupsByPriv.Clear();
                }
                if (_dictGroupMembersByGroupID != null) {
                    _dictGroupMembersByGroupID.Clear();
                }
                if (_dictGroupMemberToGroupID != null) {
                    _dictGroupMemberToGroupID.Clear();
                }
                // Disposing and nulling the partition collection makes the next OperatorPartitions
                // read query the server again.
                if (_dscOperatorPartitionCache != null) {
                    _dscOperatorPartitionCache.Dispose();
                    _dscOperatorPartitionCache = null;
                }

                // This runs after the caches are emptied and is keyed by the current client
                // application GUID, the same key passed to AddOperatorToCache.
                RemoveOperatorFromCache(this, CurrentClientApplicationGuid);
            }


        }

        /// <summary>
        /// Looks up Operator's existing privilege(s) and caches them and applicable schedules.
        /// </summary>
        public void CacheActivePrivileges() {
            Trace.WriteLineIf(_trace.TraceInfo, string.Format(CultureInfo.CurrentCulture, "CachingActivePrivileges for Operator [{0}]", this.Name));
            // The lock object is created lazily here and in OperatorPartitions, because either
            // member can be the first to need it.
            if (null == _lockOperatorCache) {
                _lockOperatorCache = new Object();
            }
            // The static cache wiring is process-wide and guarded by a static flag, so only the
            // first operator to cache performs it.
            if (!_staticBWireStaticCacheDone) {
                WireStaticCache();
            }
            this.WireInstanceObjectChanges();
            lock (_lockOperatorCache) {
                // The privilege pairs are loaded before the collections below are cleared;
                // _operatorPrivPairObjects is not among the cleared collections, and the loop
                // below reads it.
                LoadPrivilegePairs();
                // The static cache is filled from the loaded pairs only when a client connection
                // type is set.
                if (GetClientConnectionType != ClientType.NONE) {
                    FillStaticCache(_operatorPrivPairObjects);
                }

                // This runs before the per-privilege loop, so the all-privilege state is settled
                // before CacheAuthorizationRules and SetupMustHaves run.
                DoesHoldAllPrivilege();
                // Every derived collection is emptied, so a repeated call rebuilds from scratch
                // instead of appending to stale entries.
                _activeScheduleKeys.Clear();
                _dictListClassPermissionSpecifiers.Clear();
                _dictListExceptionPermissionSpecifiers.Clear();
                _dictListPermSpecExGuids.Clear();
                _operatorPrivPairKeys.Clear();
                _activePrivilegeKeys.Clear();
                _dictListExceptionExistence.Clear();
                _dictExceptionGroupsByPriv.Clear();
                _dictGroupMemberToGroupID.Clear();
                _dictGroupMembersByGroupID.Clear();
                _listMustHaveSchedules.Clear();
                _listMustHaveAppLayouts.Clear();
                _listMustHaveObjects.Clear();
                _listSystemVariablePartitions.Clear();
                _dictTypeExceptionsExistence.Clear();
                foreach (IOperatorPrivilegePair opp in _operatorPrivPairObjects) {
                    _operatorPrivPairKeys.Add(opp.ObjectKey);
                    ITimeSpec spec = null;
                    lock (_staticCacheTableSynchronizer) {
                        // Schedules are shared across operators by ObjectID, so the server is
                        // queried only on a miss. A result is cached only when found, so a missing
                        // schedule is fetched again on the next call and spec stays null.
                        if (_staticDictScheduleObjectsByID.ContainsKey(opp.ScheduleID)) {
                            spec = _staticDictScheduleObjectsByID[opp.ScheduleID];
                        }
                        else {
                            spec = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(TimeSpec), opp.ScheduleID)) as ITimeSpec;
                            if (spec != null) {
                                _staticDictScheduleObjectsByID.Add(spec.ObjectID, spec);
                            }
                        }
                    }
                    
                    // A pair with PrivilegeID 0 or below contributes its key and schedule lookup
                    // but caches no privilege.
                    if (opp.PrivilegeID > 0) { // Checking PrivilegeID and not the MustHave
                        // Cache the privileges here
                        this.CacheActivePrivilegesForPriv(opp.PrivilegeID, spec);
                    }
                    // This sits inside the loop, so it is called once per privilege pair, and not
                    // at all when the operator has no pairs.
                    AddOperatorToCache(this, CurrentClientApplicationGuid);
                }
                // The final flag tells the authorization cache whether any privilege became
                // active; for example, it is false when every pair had PrivilegeID 0.
                CacheAuthorizationRules(this, CurrentClientApplicationGuid, _activePrivilegeKeys.Count > 0);
                SetupMustHaves();

            }
            // Dropping the partition collection after recaching makes OperatorPartitions recompute
            // it from the new privilege keys.
            if (_dscOperatorPartitionCache != null) {
                _dscOperatorPartitionCache.Dispose();
                _dscOperatorPartitionCache = null;
            }
            // Subscribers are notified after the lock is released, so a handler that queries this
            // operator does not run while the lock is held.
            if (PrivilegeCacheRefresh != null) {
                PrivilegeCacheRefresh(this, new System.EventArgs());
            }
        }

        public int ActivePartition {
            get { 
                return _activePartition; 
            }
            set { 
                // The refresh event fires only on a real change; for example, setting 5 when the
                // partition is already 5 raises nothing.
                bool bDoNotCallRefresh = false;
                if (value == _activePartition)
                    bDoNotCallRefresh = true;
                _activePartition = value;
                if (PrivilegeCacheRefresh != null && bDoNotCallRefresh==false) {
                    PrivilegeCacheRefresh(this, new System.EventArgs());
                }
            }
        }
        
        /// <summary>
        /// The enum is stored as the integer LoggedState, and each get and set casts between the
        /// two.
        /// </summary>
        [MonitorState]
        [PropertyCacheEnabled("LoggedState")]
        public OperatorLoggedState OperatorState {
            get { return (OperatorLoggedState)LoggedState; }
            set { LoggedState = (int)value; }
        }
        public Guid CurrentClientApplicationGuid {
            get { return _currentClientApplicationGuid; }
            set { _currentClientApplicationGuid = value; }
        }

        /// <summary>
        /// Grants when the operator holds all privileges, when nPriority equals OVERRIDE_PRIORITY,
        /// or when any active privilege allows it. A privilege allows it when its template-resolved
        /// ManualActionsMaximumPriority is at least nPriority; for example, a maximum of 3 allows 2
        /// but not 5.
        /// </summary>
        public bool CanDoManualActionPriority(int nPriority) {
            bool result = false;
            HasOpPrivCacheBeenLoaded();
            lock (_lockOperatorCache) {
                if (_bHoldsAllPrivilege || nPriority == OVERRIDE_PRIORITY) {
                    result = true;
                }
                else {
                    // The loop does not stop at the first match, but once result is true nothing
                    // sets it back to false.
                    foreach (ObjectKey objKey in _activePrivilegeKeys) {
                        lock (_staticCacheTableSynchronizer) {
                            // The first value of each active privilege key is used as the
                            // privilege ID; keys whose privilege is not in the static dictionary
                            // are skipped.
                            if (_staticDictPrivilegeObjectsByID.ContainsKey((int)objKey.Values[0])) {
                                IPrivilege ip = _staticDictPrivilegeObjectsByID[(int)objKey.Values[0]];
                                // GetActiveTemplatePrivilege may swap ip for another privilege or
                                // null it, hence the null check.
                                GetActiveTemplatePrivilege(ref ip);
                                if (ip != null && nPriority <= ip.ManualActionsMaximumPriority) {
                                    result = true;
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the smallest ManualActionsDefaultPriority among the active privileges; for
        /// example, defaults 4 and 2 give 2. With the all-privilege flag the result is
        /// DEFAULT_PRIORITY_LEVEL, and when no privilege is found it stays int.MaxValue.
        /// </summary>
        public int CanDoManualActionDefaultPriority {
            get {
                HasOpPrivCacheBeenLoaded();
                lock (_lockOperatorCache) {
                    int result = int.MaxValue;
                    if (_bHoldsAllPrivilege) {
                        result = DEFAULT_PRIORITY_LEVEL;
                    }
                    else {
                        foreach (ObjectKey objKey in _activePrivilegeKeys) {
                            lock (_staticCacheTableSynchronizer) {
                                if (_staticDictPrivilegeObjectsByID.ContainsKey((int)objKey.Values[0])) {
                                    IPrivilege ip = _staticDictPrivilegeObjectsByID[(int)objKey.Values[0]];
                                    GetActiveTemplatePrivilege(ref ip);
                                    if (ip != null && ip.ManualActionsDefaultPriority < result) {
                                        result = ip.ManualActionsDefaultPriority;
                                    }
                                }
                            }
                        }
                    }
                    return result;
                }
            }
        }

        #region Partition Information Processing

        /// <summary>
        /// Builds the operator's partition collection once and caches it; each read returns a new
        /// DataServiceCollection built from the cached one.
        /// </summary>
        public IDataServiceCollection OperatorPartitions {
            get {
                try {
                    if (_lockOperatorCache == null) {
                        _lockOperatorCache = new object();
                    }
                    lock (_lockOperatorCache) {
                        // A cached collection whose DataTable is null counts as absent and is
                        // rebuilt.
                        if (_dscOperatorPartitionCache != null && _dscOperatorPartitionCache.DataTable != null) {
                            return new DataServiceCollection(_dscOperatorPartitionCache);
                        }

                        if (_bHoldsAllPrivilege) {
                            _dscOperatorPartitionCache = ClientServerConnection.Instance.FindCollection(typeof(Partition), null) as DataServiceCollection;
                        }
                        else if (_operatorAppServerSystemAll) {
                            _dscOperatorPartitionCache = ClientServerConnection.Instance.FindCollection(typeof(Partition), null) as DataServiceCollection;
                            DataTable dt = _dscOperatorPartitionCache.DataTable;
                            List<DataRow> rowsToRemove = new List<DataRow>();
                            int[] globalPartitions = CoreAppServerPartitions.GlobalPartitions;
                            CoreApplicationServer coreAppServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(this.PartitionID);
                            // The global partition IDs are appended to the list returned by
                            // PartitionResponsibilities, and membership is tested against that
                            // combined list.
                            List<int> listAppServerPartitions = coreAppServer.PartitionResponsibilities;
                            listAppServerPartitions.AddRange(globalPartitions); 
                            // Matching rows are collected first and removed afterwards, because
                            // removing rows while enumerating dt.Rows would invalidate the
                            // enumeration.
                            foreach (DataRow partitionRow in dt.Rows) {
                                int nPartitionID = (int)partitionRow["ObjectID"];
                                if (!listAppServerPartitions.Contains(nPartitionID)) {
                                    rowsToRemove.Add(partitionRow);
                                }
                            }
                            foreach (DataRow dr in rowsToRemove) {
                                dt.Rows.Remove(dr);
                            }
                        }
                        else {
                            // Active privilege keys are mapped to privilege objects by their first
                            // key value; IDs missing from the static dictionary are dropped.
                            IPrivilege[] ipsApplicablePrivileges = (from key in _activePrivilegeKeys.Cast<ObjectKey>()
                                                                    select new { key = key, objectID = (int)key.Values[0] }).Where(a => _staticDictPrivilegeObjectsByID.ContainsKey(a.objectID)).Select(a => _staticDictPrivilegeObjectsByID[a.objectID]).ToArray();

                            // Get the Application-side partitions that a privilege has by looking at its containers and their appropriate sets of partitions
                            HashSet<object> applicablePartitions = new HashSet<object>();
                            foreach (Privilege privilege in ipsApplicablePrivileges) {
                                applicablePartitions.UnionWith(privilege.GetApplicablePartitionObjsFromContainer);
                            }
                            // The server is asked only for Partition rows whose PartitionID is in
                            // the collected set.
                            CollectionCriteria cc = new CollectionCriteria(typeof(Partition).FullName, null, null) {
                                InStatementInfo = new InStatementInfo(typeof(Partition).FullName, 
                                "PartitionID", applicablePartitions.ToArray())
                            };
                            _dscOperatorPartitionCache = ClientServerConnection.Instance.FindCollection(cc) as DataServiceCollection;
                        }

                        return new DataServiceCollection(_dscOperatorPartitionCache);
                    }
                }
                catch (Exception ex) {
                    Trace.WriteLineIf(_trace.TraceError, string.Format(CultureInfo.CurrentCulture, ex.Message));
                    return null;
                }
            }        
        }
        
        #endregion
    }    
    #endregion
}
