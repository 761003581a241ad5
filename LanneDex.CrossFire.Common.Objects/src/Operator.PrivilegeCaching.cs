using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Extensions;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.CrossFire.Common.Objects
{
	/// <summary>
	/// A person allowed to perform the functions specified by their privilege set.
	/// </summary>
	public partial class Operator : CoreOperator, IOperator
	{
        #region Supporting Methods
        /// <summary>
        /// Sets up the list partitions need system variables.
        /// </summary>
        /// <param name="privPartitionID">The priv partition id.</param>
        private void SetupListPartitionsNeedingSysvars(int privPartitionID) 
        {
            // if this operator holds all routers then it doesn't need to be concerned
            if (_bHoldsAllPrivilege)
                return;
            
            // This is the fallback partition. Only the master-server branch for a non-global
            // operator replaces it, using the operator's responsible server.
            var defaultPartitionID = RouterUtilities.OwnerApplicationServer.DefaultPartitionId;
            // if this is a milticompany environment
            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            {
                var isGlobalPartition = false;
                var privBelongsToThisServer = false;                
                // In a multi-server setup every global partition is added to the list, whatever
                // the branch below. The same loop also finds out whether the operator's partition,
                // or the privilege's partition, is one of the global ones.
                foreach (var partitionId in CoreAppServerPartitions.GlobalPartitions)
                {
                    // add the default partition id if not there
                    if (!_listSystemVariablePartitions.Contains(partitionId))
                        _listSystemVariablePartitions.Add(partitionId);
                    // see if its a global partition
                    if (partitionId == this.PartitionID)
                        isGlobalPartition = true;
                    // OR see that the privilege belong to a partition owned by this server
                    if (partitionId == privPartitionID)
                        privBelongsToThisServer = true;
                }
                // if we are master server
                if (ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
                {
                    // now, if this is a global partition
                    if (isGlobalPartition)
                    {// need to determine ownership
                        // A master server with a global-partition operator adds the default
                        // partition of the server responsible for the privilege, but only when
                        // that privilege's partition is not itself global.
                        if (!privBelongsToThisServer)
                        {//find the responsible one
                            var resAppServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(privPartitionID);
                            // we are handling variables for other partition
                            if (!_listSystemVariablePartitions.Contains(resAppServer.DefaultPartitionId))
                                _listSystemVariablePartitions.Add(resAppServer.DefaultPartitionId);
                        }
                    }
                    else
                    {// a regular partition

                        // find the operator's app server
                        var opAppServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(PartitionID);
                        // The value is saved into defaultPartitionID before it is added, so the
                        // list holds the partition of the operator's server rather than this
                        // server's.
                        defaultPartitionID = opAppServer.DefaultPartitionId;
                        // we do not own this operator
                        // we are handling variables for other partition
                        if (!_listSystemVariablePartitions.Contains(defaultPartitionID))
                            _listSystemVariablePartitions.Add(defaultPartitionID);
                        
                    }
                }
                // it's a slave server
                else
                {
                    // we are handling variables for this partition
                    if (!_listSystemVariablePartitions.Contains(defaultPartitionID))
                        _listSystemVariablePartitions.Add(defaultPartitionID);
                }
            }
            else 
            {   // single server environment
                // we are handling variables for this partition
                if (!_listSystemVariablePartitions.Contains(defaultPartitionID))
                    _listSystemVariablePartitions.Add(defaultPartitionID);
            }

        }


        /// <summary>
        /// Adds the privilege to the list for which we need to get
        /// permission dictionaries and such
        /// </summary>
        /// <param name="privilegeID">Privilege to add.</param>
        /// <param name="timepSpec">Timespec of privilege added.</param>
        private void CacheActivePrivilegesForPriv(int privilegeID, ITimeSpec timepSpec)
        {
            // Schedules that are missing or inactive add nothing. Only active schedules are
            // recorded, and only they go on to resolve the privilege.
            if (timepSpec != null && timepSpec.Active)
            {
                _activeScheduleKeys.Add(timepSpec.ObjectKey);
                IPrivilege priv;
                // The static privilege cache and the component-type table are shared across
                // instances, so the read-or-fetch step and both inserts happen under one lock. The
                // first class name seen for a persistent type is kept.
                lock (_staticCacheTableSynchronizer)
                {
                    // see if it's in the static cache table
                    if (_staticDictPrivilegeObjectsByID.ContainsKey(privilegeID))
                        priv = _staticDictPrivilegeObjectsByID[privilegeID];
                    else
                    {
                        // get the privilege from server
                        // the main Operator code makes certain there is only one privilege partition
                        // per operator so this is done once for the main Operator and not for every child operator
                        var objKey = new ObjectKey(typeof(Privilege), privilegeID);
                        priv = ClientServerConnection.Instance.FindObject(objKey) as IPrivilege;

                        if (priv != null)
                        {
                            // save it in the static cache table 
                            _staticDictPrivilegeObjectsByID.Add(priv.ObjectID, priv);
                            
                            // now cache hashtable for persistent object types to component object types
                            foreach (PermissionSpecifier perm in priv.Container)
                            {
                                if (!_staticHashComponentTypesFromDSOTypes.ContainsKey(perm.PersistentObjectType))
                                    _staticHashComponentTypesFromDSOTypes[perm.PersistentObjectType] = perm.FullyQualifiedClassName;
                            }
                        }
                        else
                            Trace.WriteLineIf(_trace.TraceError, string.Format("Unable to retrieve privilege with ID {0} from the server", privilegeID.ToString()));
                    }
                }
                bool bAddPriv = true;

                if (priv != null)
                {
                    // first, we have to get the template , ignore diffs
                    // check if the template is setup
                    ApplicationClients templateClients = null;
                    // tempPriv may be swapped for its template by reference. If that lookup clears
                    // it, the privilege's own client list is used instead.
                    var tempPriv = priv;
                    if (tempPriv.ActiveTemplateID > int.MinValue)
                    {
                        GetActiveTemplatePrivilege(ref tempPriv);
                        if (tempPriv != null)
                            templateClients = (ApplicationClients)tempPriv.ApplicationClientsXML;
                        else
                            templateClients = (ApplicationClients)priv.ApplicationClientsXML;
                    }
                    else
                       templateClients = (ApplicationClients)priv.ApplicationClientsXML;

                        ApplicationClient appClient = null;
                        if (templateClients != null && templateClients.Count > 0)
                            appClient = templateClients.ApplicationClient.FirstOrDefault(item => item.ClientGUID == CurrentClientApplicationGuid);

                        // we have a priv, but no valid appClient
                        // so, check to see if the option checkbox is checked
                        // if checkbox is checked, client is supported
                        // if checkbox is unchecked, no support for the client type
                        if (appClient == null)
                        {
                            // first do the applications default
                            var currentClient = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(LanneDex.CrossFire.Common.DataServiceLayer.LicenseOption), CurrentClientApplicationGuid)) as LanneDex.CrossFire.Common.DataServiceLayer.LicenseOption;
                            if (currentClient != null)
                            {
                                var isClient = currentClient.IsClient;
                                var availableByDefault = currentClient.ClientAvailableByDefault;
                                // if it's not on by default, better say no
                                if (isClient &&
                                    availableByDefault == false)
                                {
                                    bAddPriv = false;
                                }
                                
                            }
                        }
                        else
                            // if there is an appClient, and it's exclude
                            // don't add the privilege
                            if (appClient != null && appClient.IsExcluded)
                            {
                                bAddPriv = false;
                            }
                    
                    if (priv.Enabled && bAddPriv)
                    {
                        // now process the privilege
                        SetupListPartitionsNeedingSysvars(priv.PartitionID);
                        Trace.WriteLineIf(_trace.TraceInfo, string.Format(CultureInfo.CurrentCulture, "Adding Privilege for Operator [{0}] | Privilege [{1}] | Schedule [{2}] : Active | CurrentClientApplicationGuid [{3}]", Name, priv.Name, timepSpec, this.CurrentClientApplicationGuid.ToString()));
                        if (!_activePrivilegeKeys.Contains(priv.ObjectKey))
                            _activePrivilegeKeys.Add(priv.ObjectKey);
                        // An operator holding every privilege needs no per-privilege permission
                        // caches, so it stops after the key is recorded.
                        if (this.DoesHoldAllPrivilege() == false)
                        {
                            if (priv.ActiveTemplateID > int.MinValue)
                            {

                                //get template privilege
                                var templatePriv = ClientServerConnection.Instance.FindObject(typeof(Privilege), priv.ActiveTemplateID, true) as IDataServiceObject;


                                if (templatePriv != null)
                                {
                                    // The active privilege takes the template's priority limits
                                    // and excluded client types. The template's permissions are
                                    // then cached with the active privilege's exception specifiers
                                    // added to them, all under the active privilege's key.
                                    priv.ManualActionsDefaultPriority = ((Privilege)templatePriv).ManualActionsDefaultPriority;
                                    priv.ManualActionsMaximumPriority = ((Privilege)templatePriv).ManualActionsMaximumPriority;
                                    priv.ExcludedClientTypes = ((Privilege)templatePriv).ExcludedClientTypes;
                                    //merge permission specifiers from inactive privilege with exceptions from active
                                    foreach (DataServiceObject DSOPermSpec in priv.Container)
                                    {
                                        if (DSOPermSpec is PermissionSpecifier)
                                        {
                                            var permSpec = DSOPermSpec as PermissionSpecifier;
                                            if (permSpec != null && permSpec.IsExceptionObject)
                                            {
                                                templatePriv.Container.Add(permSpec);
                                            }
                                        }
                                    }

                                    CacheUpPrivilegeItems(templatePriv as IPrivilege, priv.ObjectKey);
                                    // The template was fetched only to build the cache; its tables
                                    // have already been copied, so it is disposed here.
                                    templatePriv.Dispose();
                                }
                            }
                            else
                            {
                                CacheUpPrivilegeItems(priv);
                            }
                        }
                    }
                }
            }
        }
        #endregion -= Supporting Methods =-

        /// <summary>
        /// Caches up all the items from the priv
        /// </summary>
        /// <param name="privilege">The privilege.</param>
        /// <param name="referingKey">This parameter is used in those cases when we utilize inactive privilege
        /// and in those cased we want to save class permissions from inactive privilege with key of active</param>
        private void CacheUpPrivilegeItems(IPrivilege privilege, ObjectKey referingKey = null)
        {
            // When the privilege is a template standing in for an active privilege, everything is
            // cached under the active privilege's key. Lookups by active privilege key then find
            // the template's permissions.
            var privKey = (referingKey == null) ? privilege.ObjectKey : referingKey;
            

            var classPermissionSpecifiers = privilege.ClassPermissionSpecifiers;
            if (classPermissionSpecifiers != null)
            {
                // The tables are copied into new Hashtables, and the first entry stored for a key
                // is kept. A later privilege cached under the same key does not replace it.
                var listClone = new Hashtable(classPermissionSpecifiers);
                if (!_dictListClassPermissionSpecifiers.ContainsKey(privKey))
                    _dictListClassPermissionSpecifiers.Add(privKey, listClone);
            }
            // Now for the exception permission specifiers
            var exceptionPermissionSpecifiers = privilege.ExceptionPermissionSpecifiers;
            if (exceptionPermissionSpecifiers != null)
            {
                var listClone = new Hashtable(exceptionPermissionSpecifiers);
                if (!_dictListExceptionPermissionSpecifiers.ContainsKey(privKey))
                    _dictListExceptionPermissionSpecifiers.Add(privKey, listClone);
            }
            // Now for the exception permission congregations
            var exceptionPermSpecGuids = privilege.ExceptionPermissionSpecifiersGUIDs;
            if (exceptionPermSpecGuids != null)
            {
                var ht = new Hashtable(exceptionPermSpecGuids);
                if (!_dictListPermSpecExGuids.ContainsKey(privKey))
                    _dictListPermSpecExGuids.Add(privKey, ht);
            }            // Now for the exception permission specifier existence
            var exceptionSpecExistence = privilege.ExceptionPermissionSpecifiersExistence;
            if (exceptionSpecExistence != null)
            {
                var ht = new Hashtable(exceptionSpecExistence);
                if (!_dictListExceptionExistence.ContainsKey(privKey))
                    _dictListExceptionExistence.Add(privKey, ht);
            }
            // Now for the exception groups
            var exceptionGroups = privilege.ExceptionGroupLists;
            if (exceptionGroups != null)
                if (!_dictExceptionGroupsByPriv.ContainsKey(privKey))
                    _dictExceptionGroupsByPriv.Add(privKey, exceptionGroups);

            // Load up the Group Members for the Exception groups
            var exceptionGroupIDs = privilege.ExceptionGroupListIDs;
            if (exceptionGroupIDs != null && exceptionGroupIDs.Count > 0)
            {
                var exceptionGroupIDArray = new object[exceptionGroupIDs.Count];
                exceptionGroupIDs.CopyTo(exceptionGroupIDArray, 0);

                var cc = new CollectionCriteria(typeof(GroupMember), null, null);
                if (cc != null)
                {
                    // One IN query fetches the members of every exception group at once, rather
                    // than one query per group.
                    cc.InStatementInfo = new InStatementInfo(typeof(GroupMember).FullName, "GroupID", exceptionGroupIDArray);
                    cc.Sort = "GroupID";
                    var oPermGroups = ClientServerConnection.Instance.FindCollection(cc) as IDataServiceCollection;

                    var nLastGroupID = 0;
                    List<CachedGroupMember> listGroupMembers = new List<CachedGroupMember>();

                    foreach (var oDso in oPermGroups)
                    {
                        // cast to an actual group member object
                        var groupMember = oDso as GroupMember;

                        if (groupMember != null)
                        {
                            // Now we have a group member, we want to get the constituent parts and have something
                            // store able in the dictionary so we can use them later
                            var cs = new CanDoString(_staticHashComponentTypesFromDSOTypes[groupMember.GroupType.ToString()].ToString());
                            // The lookup key joins the component class string with the target
                            // object ID, so the same object ID under two different group types
                            // gives two separate keys.
                            var hashToSearchForGroup = cs + groupMember.TargetObjectID.ToString(CultureInfo.CurrentCulture);

                            // we have a new group, so we need to add the current list to the member groups
                            // and create a new list
                            if (nLastGroupID != groupMember.GroupID)
                            {
                                // we should only do this if the group isn't there
                                if (!_dictGroupMembersByGroupID.ContainsKey(nLastGroupID))
                                {
                                    if (listGroupMembers != null && listGroupMembers.Count > 0)
                                    {
                                        if (_trace.TraceInfo)
                                        {
                                            var traceMsg = string.Format("Adding Group ID : {0} | Members :", nLastGroupID.ToString());
                                            foreach (var member in listGroupMembers)
                                                traceMsg += " " + member.ObjectID;
                                            Trace.WriteLine(traceMsg);
                                        }
                                        _dictGroupMembersByGroupID.Add(nLastGroupID, listGroupMembers);
                                    }
                                }
                                // don't overwrite any values
                                nLastGroupID = groupMember.GroupID;

                                // create new list
                                listGroupMembers = new List<CachedGroupMember>();

                                // add it to the dictionary
                                if (listGroupMembers != null) listGroupMembers.Add(new CachedGroupMember( groupMember.TargetObjectID, groupMember.TargetObjectGUID));

                                if (!_dictGroupMemberToGroupID.ContainsKey(hashToSearchForGroup))
                                    _dictGroupMemberToGroupID.Add(hashToSearchForGroup, groupMember.GroupID);
                            }
                            else
                            {
                                if (listGroupMembers != null) listGroupMembers.Add(new CachedGroupMember( groupMember.TargetObjectID, groupMember.TargetObjectGUID));

                                if (!_dictGroupMemberToGroupID.ContainsKey(hashToSearchForGroup))
                                    _dictGroupMemberToGroupID.Add(hashToSearchForGroup, groupMember.GroupID);
                            }
                        }
                    }
                    // don't lose the remaining list
                    if (!_dictGroupMembersByGroupID.ContainsKey(nLastGroupID))
                    {
                        if (listGroupMembers != null && listGroupMembers.Count > 0)
                        {
                            if (_trace.TraceInfo)
                            {
                                var traceMsg = string.Format("Adding Group ID : {0} | Members :", nLastGroupID.ToString());
                                foreach (var member in listGroupMembers)
                                    traceMsg += " " + member.ObjectID;
                                Trace.WriteLine(traceMsg);
                            }
                            _dictGroupMembersByGroupID.Add(nLastGroupID, listGroupMembers);
                        }
                    }
                    oPermGroups.Dispose();
                }
            }
        }

        /// <summary>
        /// Loads the op priv pairs.
        /// </summary>
        private void LoadOpPrivPairs()
        {
            var oPrivPairCollection = ClientServerConnection.Instance.FindCollection(typeof(OperatorPrivilegePair), "OperatorID=?",
                                                                                     new object[] { this.ObjectID }) as IDataServiceCollection;

            if(oPrivPairCollection != null)
            {
                foreach (OperatorPrivilegePair pair in oPrivPairCollection)
                {
                    // A pair whose signature fails is still added to the container but marked for
                    // deletion. It is not silently dropped.
                    if (!pair.IsSignatureValid())
                    {
                        pair.MarkForDeletion = true;
                    }

                    Container.Add(pair);
                }

                oPrivPairCollection.Dispose();
            }
        }

        /// <summary>
        /// Validate changing of partitionID for the operator. We have to add the default partition privileges
        /// (if one does not yet exist).
        /// </summary>
        private void ValidatePartitionChange()
        {
            if(ChangedPropertyDictionary.ContainsKey("PartitionID"))
            {
                // Both values are cast straight to int, so the changed-property entry must hold
                // boxed ints.
                var oldPartitionID = (int) ChangedPropertyDictionary["PartitionID"].OldValue;
                var newPartitionID = (int) ChangedPropertyDictionary["PartitionID"].NewValue;

                // no re-calulating if there is no partition change
                if(oldPartitionID==newPartitionID)
                {
                    return;
                }

                // gather up all assigned privilege ids in order to check for duplicates
                var listArPrivsAssigned = new List<int>();

                // The IDs are gathered before any defaults are added, so a default pair is skipped
                // only when the operator already held that privilege.
                foreach (var dso in Container)
                {
                    if(dso is OperatorPrivilegePair)
                    {
                        var pair = dso as IOperatorPrivilegePair;
                        listArPrivsAssigned.Add(pair.PrivilegeID);
                    }
                }

                var whereStmt = "PartitionID = ? and  PartitionAll = 1";
                var args = new object[] {PartitionID};

                // Validate for all partitions "ChangeOpsGroups" privilege is provided for all partitions
                var opPrivPair = AddPartitionPrivileges(whereStmt, args, ObjectID);

                // AddPartitionPrivileges returns null when no privilege or schedule matched,
                // so only a filled pair that is not a duplicate reaches the container.
                if(opPrivPair!=null && !listArPrivsAssigned.Contains(opPrivPair.PrivilegeID))
                {
                    Container.Add(opPrivPair);
                }


                // An operator outside the global partition also gets the common-objects privilege
                // for this server's default partition. In a multi-server setup it gets the common
                // global-objects privilege as well.
                if (PartitionID!=DataServiceObjectExtensions.GlobalPartitionID)
                {
                    // If it's not, it should have access to the common objects in its partition
                    whereStmt = "IntrObjectID = ? AND PartitionID = ?";
                    args = new object[] {ACCESS_TO_COMMON_OBJECTS_ID, RouterUtilities.OwnerApplicationServer.DefaultPartitionId};
                    opPrivPair = AddPartitionPrivileges(whereStmt, args, ObjectID);

                    if (opPrivPair != null && !listArPrivsAssigned.Contains(opPrivPair.PrivilegeID))
                    {
                        Container.Add(opPrivPair);
                    }

                    // if this is a multi environment
                    if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
                    {
                        whereStmt = "IntrObjectID = ? ";
                        args = new object[] { ACCESS_TO_COMMON_GLOBAL_OBJECTS_ID };
                        opPrivPair = AddPartitionPrivileges(whereStmt, args, ObjectID);

                        if (opPrivPair != null && !listArPrivsAssigned.Contains(opPrivPair.PrivilegeID))
                        {
                            Container.Add(opPrivPair);
                        }
                    }


                }
                else
                {
                    // If it is the global partition, it should have no roles over other partitions
                    foreach (var dso in Container)
                    {
                        if(dso is CoreOperatorRolePair)
                        {
                            dso.MarkForDeletion = true;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Builds the specified default operator/privilege pair
        /// </summary>
        /// <param name="whereClause">privilege table where clause</param>
        /// <param name="qryArgs">args to match where clauses</param>
        /// <param name="operatorID">Operator id (usually self.)</param>
        /// <returns>An operator/privilege pair.</returns>
        private OperatorPrivilegePair AddPartitionPrivileges(string whereClause, object[] qryArgs, int operatorID)
        {
            var retPair = ClientServerConnection.Instance.CreateObject(typeof(OperatorPrivilegePair)) as OperatorPrivilegePair;
            IPrivilege priv = null;
            IScheduleItem sched = null;
            try
            {
                priv = ClientServerConnection.Instance.FindObject(typeof (Privilege), whereClause, qryArgs) as IPrivilege;

                // The query arguments are replaced, so the schedule is looked up by this fixed
                // object ID regardless of what the caller passed.
                qryArgs = new object[] {2};
                sched = ClientServerConnection.Instance.FindObject(typeof (ScheduleItem), "ObjectID=?", qryArgs) as IScheduleItem;
            }
            catch (System.Exception ex)
            {
// ReSharper disable PossibleIntendedRethrow
                throw ex;
// ReSharper restore PossibleIntendedRethrow
            }

            // The pair's schedule, privilege and operator are filled in only when both lookups
            // succeed. Otherwise null is returned.
            if (retPair != null && priv != null && sched != null)
            {
                retPair.ScheduleID = sched.ObjectID;
                retPair.PrivilegeID = priv.ObjectID;
                retPair.OperatorID = operatorID;
            }
            else
                return null;
            return retPair;
        }
	}
}
