using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;

using LanneDex.CrossFire.Common.Objects.Properties;

using TORLEVO.Enterprise.Common.Journal;
using TORLEVO.Enterprise.Common.Services;

using JournalLogMessageTypes = LanneDex.CrossFire.Common.Shared.JournalLogMessageTypes;
using JournalLogSystemErrorCode = LanneDex.CrossFire.Common.Shared.JournalLogSystemErrorCode;
using JournalXmlTagSystemActivity = LanneDex.CrossFire.Common.Shared.JournalXmlTagSystemActivity;
using JournalXmlTagObjectChangedState = LanneDex.CrossFire.Common.Shared.JournalXmlTagObjectChangedState;
using JournalXmlTagSystemError = LanneDex.CrossFire.Common.Shared.JournalXmlTagSystemError;

namespace LanneDex.CrossFire.Common.Objects
{
   #region Operator Class

    /// <summary>
    /// This class defines an operator.
    /// Derived from CoreOperator
    /// </summary>
    public partial class Operator : CoreOperator, IOperator
    {
        #region private functions

        /// <summary>
        /// Rule 3 is : There is a partition and valid User Partition has 'All' privilege.
        /// Process Rule 4
        /// </summary>
        /// <param name="objectKey"></param>
        /// <param name="verb"></param>
        /// <returns></returns>
        private bool CanDoAppServerSystemAll(ObjectKey objectKey, String verb)
        {
            bool returnValue = false;

            ////
            //This needs to be repeatable - so that if the object is the transaction 
            //we can verify that all of the other objects are readable in the transaction.

            if (_trace.TraceInfo == true)
            {
                // Trace failures are caught so logging can never change the access decision.
                try
                {
                    if (objectKey.Values != null)
                    {
                        Trace.WriteLine(String.Format(CultureInfo.CurrentCulture, "Operator [{0}] CanDoAppServerSystemAll : {0}, {1}, {2}",
                                                      this.Name, objectKey.ClassType.FullName, objectKey.Values[0].ToString()));
                    }
                    else
                    {
                        Trace.WriteLine(String.Format(CultureInfo.CurrentCulture, "Operator [{0}] CanDoAppServerSystemAll : {0}, {1}",
                                                      this.Name, objectKey.ClassType.FullName));
                    }
                }
                catch (System.Exception err)
                {
                    Trace.WriteLine("CanDoAppServerSystemAll : Exception : {0}", err.Message);
                }
            }

            ///
            /// To allow users to access any workstation registered with any clientserver intances
            /// Also to allow any associated partition information
            /// 
            if (objectKey != null)
            {
                // Workstations and partition assignments are open to every operator whatever
                // partition they belong to.
                if (objectKey.ClassType == typeof(Workstation) ||
                    objectKey.ClassType == typeof(CoreAppServerPartitions))
                    return true;
            }

            ///
            /// Find out the partition id of the object to be accessed.
            /// 
            int targetPartitionID = 0;
            // The target partition stays 0 unless the class is partitioned and the tag dictionary
            // carries PartitionID, and 0 routes the key to the non partitioned rules below.
            if (((objectKey != null) && (objectKey.ClassType != null) &&
                (objectKey.Tag != null) && (DataUtilities.IsPartitioned(objectKey.ClassType))) &&
                 (objectKey.Tag.ContainsKey("PartitionID")))
                //PartitionID tag will not be found if object is not bound by partition
                targetPartitionID = (int)(objectKey.Tag["PartitionID"]);

            ///
            ///Partitioned objects will be treated only based on the partition they belong to.
            ///This covers the following conditions.
            ///
            ///RULE_3: The operator can access all the objects of all partitions. I.E. holds PartitionAll privilege 
            ///RULE_4: The operator MUST be running on an application server that has ownership of the partition
            ///        in order that the operator can access the object.
            /// 
            if (targetPartitionID > 0)
            {
                // A global partition target with the NoAccess verb is granted at once, before any
                // ownership check; a global target with any other verb skips the ownership loop
                // and stays false unless the dynamic view rule below applies.
                if (CoreAppServerPartitions.GlobalPartitions.Contains(targetPartitionID) &&
                    verb.Equals("LanneDex.CrossFire.Client.ClientComponentsFramework.NoAccess"))
                {
                    // Allow to read only if its global partition
                    returnValue = true;
                }
                else
                {
                    // Either its a global partition or partition should belong to current partition
                    if (!CoreAppServerPartitions.GlobalPartitions.Contains(targetPartitionID))
                    {
                        /// Rule 4 : Operator must be in the list of operators configured for current partition and target partition to have access.
                        bool hasCurrentPartition = false;
                        bool hasTargetPartition = false;

                        // The flags are overwritten on each pass, so only a single server that
                        // owns both the current and the target partition yields true; partitions
                        // split over two servers deny access.
                        foreach (ApplicationServer appServer in _dictAppServerCache.Values)
                        {
                            hasCurrentPartition = appServer.HasPartitionResponsibility(PartitionID);
                            hasTargetPartition = appServer.HasPartitionResponsibility(targetPartitionID);
                            if (hasCurrentPartition && hasTargetPartition)
                                break;
                        }

                        // Can only do it if both partitions are owned by the same application server
                        returnValue = (hasCurrentPartition && hasTargetPartition);
                    }
                    // Dynamic views of a non global partition are allowed on the master application server
                    if (!returnValue && objectKey.ClassType == typeof(DynamicView))
                    {
                        // Dynamic views of a non global partition fall back to being allowed on
                        // the master application server when the ownership check failed.
                        if (ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer
                            && !CoreAppServerPartitions.GlobalPartitions.Contains(targetPartitionID))
                        {
                            returnValue = true;
                        }
                    }
                    //// End of Rule 4
                }
                // objectKey is dereferenced here without a null check; a positive target partition
                // can only be found from a non null key.
                try
                {
                    Trace.WriteLineIf(_trace.TraceInfo, String.Format(CultureInfo.CurrentCulture,
                                                                         "Rule 3 & 4 Partitioned Object returning : {0} with {1}, {2}, {3} where PartitionID : {4}",
                                                                         returnValue.ToString(), objectKey.ClassType.FullName,
                                                                         objectKey.Values[0].ToString(),
                                                                         verb,
                                                                         targetPartitionID.ToString()));
                }
                catch (System.Exception err)
                {
                    Trace.WriteLine("CanDoAppServerSystemAll : Exception : {0}", err.Message);
                }
            }
            else
            {
                ////Rule 4 : This is called for both read to the UI / Aspc partition UI and Write then from the admin service.
                ////         The privilege checks are done in the admin service and that decides read/write on the server.
                ////         if the client type is ASPC or Web then it is Read only and operators privilege does not matter.
                if ((GetClientConnectionType == ClientType.Aspc || GetClientConnectionType == ClientType.Web)
                    && verb.Equals("LanneDex.CrossFire.Client.ClientComponentsFramework.ReadOnly"))
                {
                    returnValue = true;
                }
                else if ((objectKey != null) && ((objectKey.ClassType == typeof(AppServerPartitions)) ||
                    (objectKey.ClassType == typeof(Partition)))
                    && objectKey.Values != null && objectKey.Values.Count() > 0)
                {
                    // The first key value is cast straight to int, so a partition key with a non
                    // int first value throws here.
                    var id = (int)objectKey.Values[0];
                    // This is a strange check - it is for finding a dependancy check for an object that is yet to be deleted.
                    // Writer/Other service verb is only valid for default partition operators
                    if ((id == DUMMY_OBJECT_KEY || id == int.MinValue) && IsDefaultPartitionID(this.ActivePartition))
                    {
                        returnValue = true;
                    }
                    else
                    {
                        ///
                        /// AppPartition or Partition belongs to custom partition.
                        var isRequestForGlobalPartition = CoreAppServerPartitions.GlobalPartitions.Contains(id);

                        bool isRequestForPartitionOwned = false;
                        ///
                        /// Check the app servers for the partition ownership
                        foreach (ApplicationServer appServer in _dictAppServerCache.Values)
                        {
                            isRequestForPartitionOwned = (appServer.HasPartitionResponsibility(id) && appServer.HasPartitionResponsibility(PartitionID));
                            if (isRequestForPartitionOwned)
                                break;
                        }

                        // Return true if requested Partition is owned by same Application Server as current partition
                        returnValue = isRequestForPartitionOwned || isRequestForGlobalPartition;
                        // A global partition other than the operator's own is reachable for a
                        // Partition object only through the NoAccess verb, even when ownership or
                        // global status would otherwise allow it.
                        if (id != PartitionID && isRequestForGlobalPartition)
                        {
                            ////Another global partition may only be accessed with the NoAccess verb.
                            if (objectKey.ClassType == typeof(Partition) && !verb.Equals("LanneDex.CrossFire.Client.ClientComponentsFramework.NoAccess"))
                                returnValue = false;
                        }
                    }
                    Trace.WriteLineIf(_trace.TraceInfo,
                                                                     String.Format(CultureInfo.CurrentCulture,
                                                                     "Rule 4 Partition Type :{0}: Object returning : {1} ",
                                                                     (objectKey.ClassType).ToString(), returnValue.ToString()));
                }
                else if (objectKey != null  && objectKey.ClassType == typeof(ApplicationServer)
                                          && objectKey.Values != null && objectKey.Values.Count() > 0)
                {
                    var appServerID = (int)(objectKey.Values[0]);
                    // An application server that is missing from the cache leaves the result
                    // false.
                    if (_dictAppServerCache.ContainsKey(appServerID))
                    {
                        var hasFullPrivilegeForAppServer = false;
                        foreach (ApplicationServer appServer in _dictAppServerCache.Values)
                        {
                            // Return true only if AS Partition belongs to same app server (or in this case the master)
                            hasFullPrivilegeForAppServer = (appServer.ObjectID == appServerID && appServer.HasPartitionResponsibility(PartitionID))
                                || appServer.IsMasterApplicationServer;
                            if (hasFullPrivilegeForAppServer)
                                break;
                        }
                        // Even with full privilege on the server, only the NoAccess verb is
                        // granted here; every other verb on an application server object is
                        // denied.
                        returnValue = hasFullPrivilegeForAppServer && verb.Equals("LanneDex.CrossFire.Client.ClientComponentsFramework.NoAccess");
                    }
                    Trace.WriteLineIf(_trace.TraceInfo,String.Format(CultureInfo.CurrentCulture,
                                                                        "Rule 4 ApplicationServer Type Object returning : {0} ",
                                                                        returnValue.ToString()));
                }
                else
                {
                    /// Allowed if the operator is not working with a global partition, or the object is a dynamic view or manual action.
                    returnValue = (!CoreAppServerPartitions.GlobalPartitions.Contains(this.ActivePartition)
                                    || (objectKey != null && (objectKey.ClassType == typeof(DynamicView)
                                                              || objectKey.ClassType == typeof(ManualAction))));
                    Trace.WriteLineIf(_trace.TraceInfo,String.Format(CultureInfo.CurrentCulture,
                                                                        "Rule 4 All other Type Object returning : {0} ",
                                                                        returnValue.ToString()));
                }
            }
            try
            {
                // Only denials are traced here, to keep the trace short when access is granted.
                if (_trace.TraceInfo == true && (returnValue == false))
                {
                    Trace.WriteLine(String.Format(CultureInfo.CurrentCulture,
                                                  "[FALSE] CanDoAppServerSystemAll : {0}, {1}, {2}, {3} from Partition : {4}",
                                                  this.Name, objectKey.ClassType.FullName, objectKey.Values[0].ToString(),
                                                  verb,
                                                  targetPartitionID.ToString()));
                }
            }
            catch (System.Exception err)
            {
                Trace.WriteLine("CanDoAppServerSystemAll : Exception : {0}", err.Message);
            }
            return returnValue;
        }

        /// <summary>
        /// True when any cached application server uses the given partition as its default
        /// partition; an empty cache gives false.
        /// </summary>
        private bool IsDefaultPartitionID(int partitionID)
        {
            foreach (ApplicationServer appServer in _dictAppServerCache.Values)
            {
                if (appServer.DefaultPartitionId == partitionID)
                    return true;
            }
            return false;
        }

        private bool HoldsPartitionAllPrivilege
        {
            get
            {
                // The cache is made sure to be loaded before the lock is taken, so the loading
                // does not run while holding the operator cache lock.
                HasOpPrivCacheBeenLoaded();

                lock (_lockOperatorCache)
                {
                    bool allPrivilegeFound = false;
                    // The loop does not stop at the first match; the result is true if any active
                    // privilege in the active partition has PartitionAll.
                    for (int i = 0; i < _activePrivilegeKeys.Count; i++)
                    {
                        // The indexer throws if an active privilege ID is missing from the static
                        // privilege dictionary.
                        IPrivilege thisPriv = _staticDictPrivilegeObjectsByID[(int)(_activePrivilegeKeys[i].Values[0])];
                        if (thisPriv != null && thisPriv.PartitionID == ActivePartition && thisPriv.PartitionAll)
                            allPrivilegeFound = true;
                    }
                    return allPrivilegeFound;
                }
            }
        }

        /// <summary>
        /// Wrapper for the lookup. The result could be in the group or the operator table or nowhere, also many groups might be active.
        /// This function tries all combinations.
        /// </summary>
        /// <param name="componentFullName"></param>
        /// <param name="componentVerbName"></param>
        /// <param name="classSpecs"></param>
        /// <param name="exceptionSpecs"></param>
        /// <param name="exceptionKeyGuids"></param>
        /// <param name="objectID"></param>
        /// <param name="objectKey"></param>
        /// <returns></returns>
        private bool LookUp(CanDoString componentFullName, CanDoString componentVerbName, ref Hashtable classSpecs, ref Hashtable exceptionSpecs, ref Hashtable exceptionKeyGuids, int objectID, ObjectKey objectKey)
        {
            bool isPermitted = false;

            // if don't have the object - try searching by guid.

            if (objectID == 0)
            {
                if (exceptionKeyGuids.ContainsKey(objectKey.Guid))
                {
                    objectID = (int)exceptionKeyGuids[objectKey.Guid];
                }
                else
                {
                    objectID = int.MinValue;
                }
            }

            Hashtable classHash = (Hashtable)classSpecs[componentFullName];
            // Exception entries are keyed by component name followed by object ID, e.g. a
            // component name "Door" with ID 42 looks up "Door42".
            string exceptionIdentifier = componentFullName + objectID.ToString(CultureInfo.CurrentCulture.NumberFormat);
            Hashtable exceptionHash = (Hashtable)exceptionSpecs[exceptionIdentifier];

            Trace.WriteLineIf(_trace.TraceInfo, String.Format(CultureInfo.CurrentCulture, "Operator [{0}] Group List : {1}", Name, componentFullName));

            //if_1 discover whether, for this verb, we have a group exception - as specific as a component hash but for a specific group
            string memberIdentifier = componentFullName + objectID.ToString();
            // Precedence runs group exception, then object exception, then class setting, then
            // built in defaults; the first entry that holds the verb decides.
            if (_dictGroupMemberToGroupID.ContainsKey(memberIdentifier))
            {
                int groupID = _dictGroupMemberToGroupID[memberIdentifier];
                exceptionIdentifier = componentFullName + Resources.Group + groupID.ToString(CultureInfo.CurrentCulture.NumberFormat);
                exceptionHash = (Hashtable)exceptionSpecs[exceptionIdentifier];
                if (exceptionHash != null && exceptionHash.Contains(componentVerbName))
                {
                    isPermitted = (bool)exceptionHash[componentVerbName];
                    // A NoAccess entry stores true when access is denied, so its value is inverted
                    // to report permission.
                    if (componentVerbName.Equals(new CanDoString("LanneDex.CrossFire.Client.ClientComponentsFramework.NoAccess")))
                    {
                        isPermitted = !(isPermitted);
                    }
                    return isPermitted;
                }
            }
            //end of if_1

            //if_2 exception hash!

            if (exceptionHash != null && exceptionHash.Contains(componentVerbName))
            {
                isPermitted = (bool)exceptionHash[componentVerbName];
                if (componentVerbName.Equals(new CanDoString("LanneDex.CrossFire.Client.ClientComponentsFramework.NoAccess")))
                {
                    isPermitted = !(isPermitted);
                }
                return isPermitted;
            }

            //end of if_2

            //if_3 class Hash Variables

            if (classHash != null && classHash.Contains(componentVerbName))
            {
                isPermitted = (bool)classHash[componentVerbName];
                if (componentVerbName.Equals(new CanDoString("LanneDex.CrossFire.Client.ClientComponentsFramework.NoAccess")))
                {
                    isPermitted = !(isPermitted);
                }
                return isPermitted;
            }

            //end of if_3
            //if_4

            if (_staticBadActorNames.Contains(componentFullName.StringValue))
                isPermitted = true;

            if (componentFullName.StringValue.Equals("ManualActionClientComponent") && componentVerbName.Equals(new CanDoString("LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor")))
                isPermitted = true;

            if (componentFullName.StringValue.Equals("AdminMonitorClientComponent") && componentVerbName.Equals(new CanDoString("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor")))
                isPermitted = true;

            if (componentFullName.StringValue.Equals("AdminMonitorClientComponent") && componentVerbName.Equals(new CanDoString("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor")))  
                isPermitted = true;

            // A missing entry is traced only for administration clients.
            if (!isPermitted && GetClientConnectionType == ClientType.Administration)
            {
                Trace.WriteLineIf(_trace.TraceInfo, String.Format(CultureInfo.CurrentCulture, "Operator [{0}] CanDo NOT FOUND : {1},{2}", Name, componentFullName, componentVerbName));
            }

            return isPermitted;
            //end of if_4

        }

        private bool IsScheduleActive(ObjectKey scheduleKey)
        {
            HasOpPrivCacheBeenLoaded();

            lock (_lockOperatorCache)
            {
                //rf_W14376 - bearing in mind that this object could be being constructed right now
                //the schedule holder variables may not be set. So we need to rely on a cache holder that also
                //include all of the private schedules that we need
                return _activeScheduleKeys.Contains(scheduleKey);
            }
        }

        private bool DoesTypeHaveExceptions(string typeName)
        {
            HasOpPrivCacheBeenLoaded();

            // An operator holding all privilege needs no exception checks, so no type is reported
            // as having exceptions.
            if (_bHoldsAllPrivilege == true)
                return false;


            // For ASPC clients with full rights on the application server this forces the
            // partition check, which also covers dependents of a deleted object whose partition is
            // unknown.
            if (_operatorAppServerSystemAll == true && GetClientConnectionType == ClientType.Aspc)
            {
                // this forces the can do app server system : would be better to let this through as 
                // we are querying the object in question, but there is one special case where the object doesn't exist
                // which is when we are finding the dependents of a deleted object - so we don't know the partition ID.
                return true;
            }

            lock (_lockOperatorCache)
            {
                // The per type answer is read from the memo table first; the scan below does not
                // store its result there.
                if (_dictTypeExceptionsExistence.ContainsKey(typeName) == true)
                {
                    return _dictTypeExceptionsExistence[typeName];
                }

                CanDoString className = new CanDoString(typeName);

                foreach (ObjectKey key in _activePrivilegeKeys)
                {
                    Hashtable exceptionExistence = _dictListExceptionExistence[key];
                    if (exceptionExistence != null)
                    {
                        List<int> ct = (List<int>)exceptionExistence[className];
                        if (ct != null)
                        {
                            // One active privilege with at least one exception for the class is
                            // enough to report true.
                            if (ct.Count > 0)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Determines whether the key refers to the local system operator while this operator is not the local system operator.
        /// </summary>
        /// <param name="operatorKey"></param>
        /// <returns></returns>
        private bool IsSystemOperatorObject(ObjectKey operatorKey)
        {
            if ((operatorKey != null) && (operatorKey.ClassType == typeof(Operator)))
            {
                // The local system operator is never blocked from itself; any other operator gets
                // true for a key naming the local system operator.
                if (ObjectID.Equals(CoreOperator.LocalSystemOperatorID))
                {
                    return false;
                }

                // The key counts only if it holds an int first value equal to the local system
                // operator ID and is of this exact runtime type.
                return ((operatorKey.Values != null)
                        && (operatorKey.Values.Length != 0)
                        && (operatorKey.Values[0].GetType().Equals(typeof(int)))
                        && (CoreOperator.LocalSystemOperatorID == (int)(operatorKey.Values[0]))
                        && (this.GetType().Equals(operatorKey.ClassType)));
            }

            return false;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        private bool DoesHoldAllPrivilege()
        {
            // Both flags are reset first so a recomputation can take away a privilege that is no
            // longer held.
            _bHoldsAllPrivilege = false;
            _operatorAppServerSystemAll = false;

            //The local system operator holds 'ALL' privilege on all AppServer and Client partitions.
            //CAUTION: This skips all the checks for the operator profile, time profile e.t.c,
            if (this.ObjectID == CoreOperator.LocalSystemOperatorID)
            {
                _bHoldsAllPrivilege = true;
                return _bHoldsAllPrivilege;
            }

            HasOpPrivCacheBeenLoaded();

            ///
            /// _operatorPrivPairObjects will usually be populated when we fetch the operator
            /// Populate ScheduleObjects Cache
            foreach (IOperatorPrivilegePair pair in _operatorPrivPairObjects)
            {
                ITimeSpec schedule = null;

                lock (_staticCacheTableSynchronizer)
                {
                    if (_staticDictScheduleObjectsByID.ContainsKey(pair.ScheduleID))
                    {
                        schedule = _staticDictScheduleObjectsByID[pair.ScheduleID];
                    }
                    // Privilege ID 1 paired with an active schedule, or with schedule ID 2 which
                    // is treated as always active, grants all privilege.
                    if ((schedule != null) && (pair.PrivilegeID == 1))
                    {
                        if (schedule.ObjectID == 2 || schedule.Active) // Always Active schedule.
                        {
                            _bHoldsAllPrivilege = true;
                        }
                    }
                }
            }

            // Rule
            // 1) If Operator holds all in any partition and is not part of a multiserver license then return _bHoldsAllPrivilege true.
            if (_bHoldsAllPrivilege && !ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            {
                return _bHoldsAllPrivilege;
            }

            // 2) Rule IF all privileges and operators holds global partition as current, return _bHoldsAllPrivilege = true;           
            if ((_bHoldsAllPrivilege == true) && (CoreAppServerPartitions.GlobalPartitions.Contains(PartitionID)))
            {
                return _bHoldsAllPrivilege;
            }

            // 3) If all privileges in a non global partition, the operator holds all for the app server only.
            if (_bHoldsAllPrivilege)
            {
                // In a non global partition with a multi-server licence, all privilege is narrowed
                // to the application servers that own the partition, tracked by the second flag.
                _bHoldsAllPrivilege = false; //// Set to false and just use the _operatorAppServerSystemAll variable
                _operatorAppServerSystemAll = true; //// to say that we have all for the app server.

                // Cache the application servers for the partition ownership checks.
                if (_dictAppServerCache == null)
                {
                    _dictAppServerCache = new Dictionary<int, ApplicationServer>();
                }
                else
                {
                    // The cache is cleared and refilled so servers removed since the last call are
                    // dropped.
                    _dictAppServerCache.Clear();
                }

                IDataServiceCollection appServers = ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(typeof(ApplicationServer), null, null) 
                    as DataServiceCollection;
                // Add throws if two application servers share an ObjectID.
                foreach (ApplicationServer appServer in appServers)
                {
                    _dictAppServerCache.Add(appServer.ObjectID, appServer);
                }
            }

            return _bHoldsAllPrivilege;
        }

        /// <summary>
        /// Registers for the object notifications that affect the operator caches and creates the caches.
        /// </summary>
        private void WireInstanceObjectChanges()
        {
            // Callbacks are registered only once per instance; a second call would register the
            // handlers again.
            if (_bCacheEventsHaveBeenWired == false)
            {
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs),
                new string[] { typeof(OperatorPrivilegePair).FullName, typeof(GroupMember).FullName, typeof(ApplicationServer).FullName, typeof(Partition).FullName, typeof(CoreOperatorRolePair).FullName }, Instance_ObjectCreated, NotificationReturn.NotifyClientAndCallbacks);
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs),
                new string[] { typeof(OperatorPrivilegePair).FullName, typeof(TimeSpec).FullName, typeof(Partition).FullName }, Instance_ObjectChanged);
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs),
                new string[] { typeof(OperatorPrivilegePair).FullName, typeof(GroupMember).FullName, typeof(ApplicationServer).FullName, typeof(Partition).FullName }, Instance_ObjectDeleted);
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletingEventArgs),
                new string[] { typeof(TimeSpec).FullName, typeof(Operator).FullName,
            typeof(Privilege).FullName, typeof(Group).FullName, typeof(Partition).FullName }, Instance_ObjectDeleting);

                // Caches are created only when null, so contents already loaded are kept.
                if (_activePrivilegeKeys == null) _activePrivilegeKeys = new List<ObjectKey>();
                if (_activeScheduleKeys == null) _activeScheduleKeys = new List<ObjectKey>();
                if (_activePrivilegeGroupIDs == null) _activePrivilegeGroupIDs = new List<int>();
                if (_operatorPrivPairKeys == null) _operatorPrivPairKeys = new List<ObjectKey>();
                if (_operatorPrivPairObjects == null) _operatorPrivPairObjects = new List<IOperatorPrivilegePair>();
                if (_dictListClassPermissionSpecifiers == null) _dictListClassPermissionSpecifiers = new Dictionary<ObjectKey, Hashtable>();
                if (_dictListExceptionPermissionSpecifiers == null) _dictListExceptionPermissionSpecifiers = new Dictionary<ObjectKey, Hashtable>();
                if (_dictListExceptionExistence == null) _dictListExceptionExistence = new Dictionary<ObjectKey, Hashtable>();
                if (_dictListPermSpecExGuids == null) _dictListPermSpecExGuids = new Dictionary<ObjectKey, Hashtable>();
                if (_dictExceptionGroupsByPriv == null) _dictExceptionGroupsByPriv = new Dictionary<ObjectKey, IDictionary>();
                if (_dictGroupMembersByGroupID == null) _dictGroupMembersByGroupID = new Dictionary<int, List<CachedGroupMember>>();
                if (_dictGroupMemberToGroupID == null) _dictGroupMemberToGroupID = new Dictionary<string, int>();
                if (_dictTypeExceptionsExistence == null) _dictTypeExceptionsExistence = new Dictionary<string, bool>();
                if (_listMustHaveSchedules == null) _listMustHaveSchedules = new List<int>();
                if (_listMustHaveAppLayouts == null) _listMustHaveAppLayouts = new List<int>();
                if (_listMustHaveObjects == null) _listMustHaveObjects = new List<ObjectKey>();
                if (_listSystemVariablePartitions == null) _listSystemVariablePartitions = new List<int>();
                _bCacheEventsHaveBeenWired = true;
            }
        }

        private void WriteJournalMessage(string message)
        {
            //
            // Write a journal message
            //
            IJournalLog journalLog = ClientServerConnection.Instance.CreateObject(typeof(JournalLog)) as IJournalLog;

            if (journalLog != null)
            {
                // The thread name may be null when the thread was never named.
                journalLog.AppName = Thread.CurrentThread.Name;

                journalLog.MessageType = JournalLogMessageTypes.SystemError.ToString();
                journalLog.MessageTypeId = (int)JournalLogMessageTypes.SystemError;

                // Populating UTC to be able to compare
                //
                journalLog.MessageUTC = DateTime.UtcNow;
                journalLog.MessageDateTime = DateTime.Now;

                journalLog.PrimaryObjectName = Name;
                journalLog.PrimaryObjectKey = ObjectKey;

                journalLog.Culture = CultureInfo.CurrentCulture;

                journalLog.AddMessageItem(JournalXmlTagSystemActivity.MachineName.ToString(), Environment.MachineName);
                journalLog.AddMessageItem(JournalXmlTagSystemError.SystemErrorDescription.ToString(), message);

                journalLog.SetMessageCode(JournalXmlTagObjectChangedState.PropertyValue.ToString(),
                    JournalLogSystemErrorCode.OperatorInconsistent.ToString(), (int)JournalLogSystemErrorCode.OperatorInconsistent);

                ObjectCreatedEventArgs objectCreatedEventArgs = new ObjectCreatedEventArgs(typeof(JournalLog), Guid.NewGuid(), "");
                // The entry is sent through the Notify request with a new guid rather than being
                // saved directly.
                ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "Notify", new object[] { journalLog, objectCreatedEventArgs, true });
            }
        }
        #endregion
   }
  #endregion Operator Class

}
