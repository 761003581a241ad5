using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Timers;
using System.Xml.Linq;
using System.Xml.Serialization;
using TORLEVO.Enterprise.Common.Services;
using TORLEVO.Enterprise.Common.EventManagement;
using System.Diagnostics.Eventing;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Extensions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Objects.Properties;
using LanneDex.CrossFire.Common.ReportServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Workflow;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Server.DataServiceLayer;
using LanneDex.Shared.LdapImport.Api;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using System.ServiceModel;
using Microsoft.Synchronization.Data;
using Microsoft.SqlServer.Types;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Operator class
    /// </summary>
    public partial class Operator : CoreOperator, IOperator
    {
        /// <summary>
        /// Method to copy to a new object
        /// </summary>
        /// <param name="newObject">Object to coy into</param>
        public override void CopyTo(IDataServiceObject newObject)
        {

            // Takes any IDataServiceObject, but only an IOperator target is accepted; anything
            // else throws before the target is touched.
            IOperator operatorObject = newObject as IOperator;

            if (operatorObject == null)
            {

                throw new ArgumentException("CopyTo of Operator Object did not get an IOperator Object passed in.");

            }

            // A New target gets a full copy of the child pairs; an existing target is reconciled
            // against this template instead. A target whose TemplateID already equals this
            // ObjectID is left unchanged.
            if (operatorObject.State == ObjectState.New)
            {
                //This is a new object
                ObjectUtils.CopyStateImages(this, operatorObject);
                operatorObject.Description = this.Description;
                operatorObject.Enabled = this.Enabled;
                operatorObject.WindowsPrincipal = this.WindowsPrincipal;
                operatorObject.LoggedState = this.LoggedState;
                // Recording the template's ObjectID is what lets a later CopyTo see that this
                // target is already in step with this template.
                operatorObject.TemplateID = this.ObjectID;

                // Each pair type is copied into a freshly created object and added to the target's
                // container, so the target never shares child objects with the template.
                foreach (DataServiceObject dso in this.Container)
                {
                    if (dso is OperatorApplicationLayoutPair)
                    {
                        OperatorApplicationLayoutPair oapair = dso as OperatorApplicationLayoutPair;

                        if (oapair != null)
                        {
                            OperatorApplicationLayoutPair nOapair = ClientServerConnection.Instance.CreateObject(typeof(OperatorApplicationLayoutPair)) as OperatorApplicationLayoutPair;
                            if (nOapair != null)
                            {
                                oapair.CopyTo(nOapair);
                                operatorObject.Container.Add(nOapair);
                            }
                        }
                    }
                    else if (dso is OperatorPrivilegePair)
                    {
                        OperatorPrivilegePair opp = dso as OperatorPrivilegePair;
                        if (opp != null)
                        {
                            OperatorPrivilegePair nopp = ClientServerConnection.Instance.CreateObject(typeof(OperatorPrivilegePair)) as OperatorPrivilegePair;
                            if (nopp != null)
                            {
                                opp.CopyTo(nopp);
                                operatorObject.Container.Add(nopp);
                            }
                        }
                    }
                    else if (dso is CoreOperatorRolePair)
                    {
                        CoreOperatorRolePair orr = dso as CoreOperatorRolePair;

                        if (orr != null)
                        {
                            CoreOperatorRolePair nOapair = ClientServerConnection.Instance.CreateObject(typeof(CoreOperatorRolePair)) as CoreOperatorRolePair;
                            if (nOapair != null)
                            {
                                // The role pair is built field by field rather than through
                                // CopyTo. OperatorGuid is set to this template's GUID, not to the
                                // target's.
                                nOapair.RoleGuid = orr.RoleGuid;
                                nOapair.OperatorGuid = this.GUID;

                                operatorObject.Container.Add(nOapair);
                            }
                        }
                    }
                    else if (dso is AppServerOperatorPair)
                    {
                        AppServerOperatorPair orr = dso as AppServerOperatorPair;

                        if (orr != null)
                        {
                            AppServerOperatorPair nOapair = ClientServerConnection.Instance.CreateObject(typeof(AppServerOperatorPair)) as AppServerOperatorPair;
                            if (nOapair != null)
                            {

                                orr.CopyTo(nOapair);
                                operatorObject.Container.Add(nOapair);
                            }
                        }
                    }
                }
            }
            else if (operatorObject.TemplateID != this.ObjectID)
            {
                // Select all the current privileges for the initial operator
                Dictionary<int, IOperatorPrivilegePair> newPrivileges = new Dictionary<int, IOperatorPrivilegePair>();
                // Privilege pairs hold either a privilege or a terminal group, so they are
                // gathered into two maps. A pair with PrivilegeID > 0 counts as a privilege;
                // otherwise GroupID > 0 makes it a group. A duplicate ID keeps the last pair seen.
                Dictionary<int, IOperatorPrivilegePair> newTerminalGroups = new Dictionary<int, IOperatorPrivilegePair>();
                foreach (IDataServiceObject dso in this.Container)
                {
                    IOperatorPrivilegePair pp = dso as IOperatorPrivilegePair;
                    if (pp != null)
                    {
                        if (pp.PrivilegeID > 0)
                            newPrivileges[pp.PrivilegeID] = pp;
                        else if (pp.GroupID > 0)
                            newTerminalGroups[pp.GroupID] = pp;
                    } // end if isinstance

                } // end foreach this

                // Delete any privileges in the imported opreator that are not in the initial operator
                foreach (IDataServiceObject dso in operatorObject.Container)
                {
                    IOperatorPrivilegePair pp = dso as IOperatorPrivilegePair;
                    if (pp != null)
                    {
                        // The test here is >= 0, unlike the > 0 used when collecting. A target
                        // pair with PrivilegeID 0 therefore always takes this branch and never
                        // reaches the group branch. Example: a group-only pair (PrivilegeID 0,
                        // GroupID 7) is looked up as privilege 0, is not found, and is marked for
                        // deletion; group 7 is then re-added from the map below.
                        if (pp.PrivilegeID >= 0)
                        {
                            // A match is removed from the map, so the map ends up holding only the
                            // entries the target lacks. A target pair with no match is marked for
                            // deletion rather than removed from the container.
                            if (newPrivileges.ContainsKey(pp.PrivilegeID))
                                newPrivileges.Remove(pp.PrivilegeID);
                            else
                                dso.MarkForDeletion = true;
                        }
                        else if (pp.GroupID >= 0)
                        {
                            if (newTerminalGroups.ContainsKey(pp.GroupID))
                                newTerminalGroups.Remove(pp.GroupID);
                            else
                                dso.MarkForDeletion = true;
                        }
                    }
                } // For operatorObject.Container

                // Add the privileges that the import did not have to the import
                foreach (IOperatorPrivilegePair newPriv in newPrivileges.Values)
                {
                    // Passing 0 as the group makes this a privilege-only pair.
                    // NewOperatorPrivilegePair also clears MarkForDeletion on any matching pair,
                    // so a pair marked above is revived rather than duplicated.
                    operatorObject.NewOperatorPrivilegePair(newPriv.PrivilegeID, 0);
                }

                // Add the privileges that the import did not have to the import
                foreach (IOperatorPrivilegePair newTermGroup in newTerminalGroups.Values)
                {
                    // Passing 0 as the privilege makes this a group-only pair.
                    operatorObject.NewOperatorPrivilegePair(0, newTermGroup.GroupID);
                }

                // Select the OAL from the initial object
                Dictionary<int, IOperatorApplicationLayoutPair> newOals = new Dictionary<int, IOperatorApplicationLayoutPair>();
                foreach (IDataServiceObject dso in this.Container)
                {
                    IOperatorApplicationLayoutPair oal = dso as IOperatorApplicationLayoutPair;
                    if (oal != null)
                    {
                        // Layouts with ID 0 or below are never carried over from the template.
                        if (oal.ApplicationLayoutID > 0)
                            newOals[oal.ApplicationLayoutID] = oal;
                    }

                } // foreach This

                // Delete any OperatorApplicationLayout objects that the imported object has and the initial does not
                foreach (IDataServiceObject dso in operatorObject.Container)
                {
                    IOperatorApplicationLayoutPair oal = dso as IOperatorApplicationLayoutPair;
                    // Target layouts with a negative ID are neither kept in step nor deleted. A
                    // layout with ID 0 is always marked for deletion, because the map never holds
                    // key 0.
                    if (oal != null && oal.ApplicationLayoutID >= 0)
                    {
                        if (newOals.ContainsKey(oal.ApplicationLayoutID))
                            newOals.Remove(oal.ApplicationLayoutID);
                        else
                            dso.MarkForDeletion = true;

                    } // end if isinstance

                } // foreach operatorObject

                // Add any OAL's that the imported does not have to the import operator
                foreach (IOperatorApplicationLayoutPair oal in newOals.Values)
                {
                    OperatorApplicationLayoutPair pair = ClientServerConnection.Instance.CreateObject(typeof(OperatorApplicationLayoutPair)) as OperatorApplicationLayoutPair;
                    if (pair != null)
                    {
                        oal.CopyTo(pair);
                        operatorObject.Container.Add(pair);
                    }
                }

                // The TemplateID is set only after reconciling, which marks the target as in step
                // with this template.
                operatorObject.TemplateID = this.ObjectID;

            } // this.State != comObjectState.comStateNew

        } // end CopyTo

        /// <summary>
        /// Add a new operator privilege pair to the Privileges collection
        /// </summary>
        /// <param name="privID">Privilege to add</param>
        /// <param name="groupID">Group to add</param>
        /// <returns>The newly created privilege pair</returns>
        public IOperatorPrivilegePair NewOperatorPrivilegePair(int privID, int groupID)
        {
            try
            {
                // The direct cast throws InvalidCastException if CreateObject returns another
                // type. Only DataServiceException is caught and rethrown.
                OperatorPrivilegePair newPrivilege = (OperatorPrivilegePair)ClientServerConnection.Instance.CreateObject(typeof(OperatorPrivilegePair));
                newPrivilege.PrivilegeID = privID;
                newPrivilege.OperatorID = this.ObjectID;
                // The new pair is built before the duplicate check and is returned even when an
                // existing pair matched. In that case the returned object is not in the container.
                bool found = false;

                newPrivilege.GroupID = groupID;

                // Check to see if we already have one for this privilege or group, (don't allow duplicate child objects)
                foreach (Object oOperatorPrivilege in this.Container)
                {
                    if (oOperatorPrivilege is OperatorPrivilegePair)
                    {
                        OperatorPrivilegePair thePair = (OperatorPrivilegePair)oOperatorPrivilege;
                        // An existing pair is matched by privilege when its PrivilegeID > 0,
                        // otherwise by group. Example: with existing (0, 5), a call with (0, 5)
                        // matches on group 5; a call with (3, 5) also matches that pair, because
                        // only the group is compared.
                        if (thePair.PrivilegeID > 0)
                        {
                            if (thePair.PrivilegeID == newPrivilege.PrivilegeID)
                            {
                                // An existing match is revived by clearing its deletion mark,
                                // which undoes the MarkForDeletion set during template
                                // reconciliation.
                                thePair.MarkForDeletion = false;
                                found = true;
                            }
                        }

                        else if (thePair.GroupID > 0)
                        {
                            if (thePair.GroupID == newPrivilege.GroupID)
                            {
                                thePair.MarkForDeletion = false;
                                found = true;
                            }
                        }
                    }
                }

                // If we didn't find this privilege, then add it
                if (!found)
                {
                    this.Container.Add(newPrivilege);
                }

                return newPrivilege;
            }
            catch (DataServiceException ex)
            {
                // "throw ex" resets the stack trace to this line.
                throw ex;
            }

        }

        /// <summary>
        /// Add a new operator role pair to the CoreOperatorRolePairs collection
        /// </summary>
        /// <param name="roleGUID">The role (GUID) to add</param>
        /// <returns></returns>
        public ICoreOperatorRolePair NewOperatorRolePair(Guid roleGUID)
        {
            try
            {
                CoreOperatorRolePair newRole = (CoreOperatorRolePair)ClientServerConnection.Instance.CreateObject(typeof(CoreOperatorRolePair));
                newRole.RoleGuid = roleGUID;
                // Role pairs are matched on RoleGuid only. Unlike NewOperatorPrivilegePair, the
                // existing pair is returned when a match is found.
                newRole.OperatorGuid = this.GUID;

                // Check to see if we already have one for this privilege or group, (don't allow duplicate child objects)
                foreach (Object oOperatorRole in this.Container)
                {
                    if (oOperatorRole is CoreOperatorRolePair)
                    {
                        CoreOperatorRolePair role = (CoreOperatorRolePair)oOperatorRole;
                        if (role.RoleGuid == newRole.RoleGuid)
                        {
                            role.MarkForDeletion = false;
                            return role;
                        }
                    }
                }

                // If we didn't find this privilege, then add it
                this.Container.Add(newRole);
                return newRole;
            }
            catch (DataServiceException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Check if the operator can perform the named verb on the given type.
        /// </summary>
        /// <param name="verbName">Name of verb to test for.</param>
        /// <param name="typeName">Name of the type the verb works on.</param>
        /// <returns></returns>
        public bool CanDoType(string verbName, string typeName)
        {
            // Checks against the operator's ActivePartition.
            return CanDoType(verbName, typeName, this.ActivePartition);
        }

        /// <summary>
        /// Check if the operator can perform the named verb on the given type.
        /// This function has been added to solve a problem in the enroller.  Because this function's
        /// overload doesn't ask ForceLoadPrivCache, and the enroller doesn't set this.ActivePartition
        /// a provisioning user can edit persons from other partitions.
        /// </summary>
        /// <param name="verbName">Name of verb to test for.</param>
        /// <param name="typeName">Name of the type the verb works on.</param>
        /// <param name="partitionObjectID">Partition to check privilege with.</param>
        /// <returns></returns>
        public bool CanDoType(string verbName, string typeName, int partitionObjectID)
        {
            // Unknown types default to allowed in classic mode unless the partition-all rule below
            // overrides that.
            return this.CanDoType(verbName, typeName, partitionObjectID, true);
        }

        private bool CanDoType(string verbName, string typeName, int partitionObjectID, bool ifNotKnown)
        {
            return this.CanDoType(verbName, typeName, partitionObjectID, ifNotKnown, null);
        }

        private bool CanDoType(string verbName, string typeName, int partitionObjectID, bool ifNotKnown, Type type)
        {
            #region parameter test

            // A null verbName or typeName throws NullReferenceException here, not
            // ArgumentNullException. Only empty strings reach the explicit throw.
            if (0 == verbName.Length || 0 == typeName.Length)
            {
                throw new ArgumentNullException(Resources.PRIVILEGES_CAN_DO_TYPE);
            }

            #endregion

            // The all-privilege flag and per-type exceptions both bypass the partition check.
            if (this._bHoldsAllPrivilege)
            {
                return true;
            } // end if

            if (DoesTypeHaveExceptions(typeName))
            {
                return true;
            }

            // Lookup uses the C# full type name. A missing key yields null from the hashtable
            // indexer and does not throw.
            string strComponentType = "";
            lock (_staticCacheTableSynchronizer)
            {
                // see if the collections have been initialized.
                if (_staticHashComponentTypesFromDSOTypes.Count > 0)
                {
                    // assume that the csharp type name and the component type names are the same
                    strComponentType = _staticHashComponentTypesFromDSOTypes[typeName] as string;

                    // The attribute override is looked at only when a Type was passed; the
                    // string-only overloads pass null.
                    if (strComponentType == null && type != null)
                    {
                        // see if there is an override
                        UseClassForComponentAttribute useClass =
                            type.GetCustomAttributes(typeof(UseClassForComponentAttribute), true).Cast<UseClassForComponentAttribute>().FirstOrDefault();
                        if (useClass != null && 
                            !string.IsNullOrWhiteSpace(useClass.AlternateClassTypeFullName))
                        {
                            strComponentType = _staticHashComponentTypesFromDSOTypes[useClass.AlternateClassTypeFullName] as string;
                        }
                    }
                } // end if HashTable has data
                else
                {
                    // If the component map is not loaded yet, access is denied, as in the other
                    // checks.
                    return false;
                }
            } // end lock

            // See if the hashtable has data, meaning that the LoadPrivilegeCache call has been made earlier and
            //  there is component type info available.
            if (String.IsNullOrEmpty(strComponentType))
            {
                // An unknown component type defaults to ifNotKnown. Classic mode narrows that only
                // for partition-all holders; enterprise mode replaces it outright.
                bool retval = ifNotKnown;

                if (!CoreEnvironment.IsHybrid)
                {
                    #region classic access control logic
                    if (HoldsPartitionAllPrivilege)
                    {
                        // A partition-all holder is allowed an unmapped type only as admin of this
                        // partition, or for Workstation, or for a listed name.
                        retval = IsPartitionAdminforPartition(partitionObjectID) || typeName.Equals("LanneDex.CrossFire.Common.DataServiceLayer.Workstation") || _staticBadActorNames.Contains(typeName);
                    }
                    #endregion
                }
                else
                {
                    #region enterprise access control logic

                    //evaluate hybrid mode
                    bool isMostPermissive = TORLEVO.Enterprise.Common.Services.EnterpriseAuthorizationService.IsMostPermissiveMode;
                    // In enterprise mode an unmapped type is denied in most-permissive mode and
                    // allowed otherwise.
                    if (isMostPermissive)
                    {
                        retval = false;
                    }
                    else
                    {
                        retval = true;
                    }
                    #endregion
                }

                Trace.WriteLineIf(_trace.TraceInfo, string.Format(CultureInfo.CurrentCulture, "Operator [{0}] CanDoType : Type:{1},Verbname:{2}, ParitionID:{3}", this.Name, typeName, verbName, partitionObjectID));

                return retval;
            } // end if strComponentType == null

            // build an objectkey of the right type
            // It carries along a location where partition is specified.
            ObjectKey ok = new ObjectKey(typeName, DUMMY_OBJECT_KEY);
            // The partition travels in the key's Tag under "PartitionID", which the key-based
            // checks read back.
            ok.Tag.Add("PartitionID", partitionObjectID);
            
            return this.CanDo(strComponentType, verbName, ok);
        } // CanDoType


        /// <summary>
        /// Check if the operator can perform the named verb on the given type.
        /// </summary>
        /// <param name="verbName">Name of verb to test for.</param>
        /// <param name="type">The type the verb works on.</param>
        /// <returns></returns>
        public bool CanDoType(string verbName, Type type)
        {
            // type.ToString() is used as the full-name key. For generic types it differs from the
            // plain full name, so such types may not be found in the map.
            return CanDoType(verbName, type.ToString());
        }

        /// <summary>
        /// Check if the operator can perform the named verb on the given type.
        /// </summary>
        /// <param name="verbName">Name of verb to test for.</param>
        /// <param name="type">The type the verb works on.</param>
        /// <param name="partitionObjectID">Partition to check privilege with.</param>
        /// <returns></returns>
        public bool CanDoType(string verbName, Type type, int partitionObjectID)
        {
            return CanDoType(verbName, type.ToString(), partitionObjectID);
        }

        /// <summary>
        /// Check if the operator can perform the named verb on the given type.  If there is no component type associated
        /// with the data service type, then ok will be passed to the CanDo function.
        /// </summary>
        /// <param name="verbName">Name of verb to test for.</param>
        /// <param name="key">A valid <see cref="ObjectKey">key</see> that can be used to verify privilege levels</param>
        /// <returns></returns>
        public bool CanDoType(string verbName, ObjectKey key)
        {
            #region parameter test

            // Unlike the string overload, null inputs are checked explicitly here.
            if (null == verbName || 0 == verbName.Length || null == key)
            {
                throw new ArgumentNullException(Resources.PRIVILEGES_CAN_DO_TYPE);
            }

            #endregion

            // Keys of the system operator object are refused before the all-privilege bypass, so
            // even all-privilege holders get false.
            if (IsSystemOperatorObject(key))
            {
                return false;
            }

            if (this._bHoldsAllPrivilege)
            {
                return true;
            } // end if this.

            string strComponentType = "";
            bool unknownTypeAllow = true;
            lock (_staticCacheTableSynchronizer)
            {
                // see if the collections have been initialized.
                if (_staticHashComponentTypesFromDSOTypes.Count > 0)
                {
                    // assume that the csharp type name and the component type names are the same
                    strComponentType = _staticHashComponentTypesFromDSOTypes[key.ClassType.ToString()] as string;

                    if (strComponentType == null)
                    {
                        // see if there is an override
                        UseClassForComponentAttribute useClass =
                            key.ClassType.GetCustomAttributes(typeof(UseClassForComponentAttribute), true).Cast<UseClassForComponentAttribute>().FirstOrDefault();
                        if (useClass != null &&
                            !string.IsNullOrWhiteSpace(useClass.AlternateClassTypeFullName))
                        {
                            strComponentType = _staticHashComponentTypesFromDSOTypes[useClass.AlternateClassTypeFullName] as string;
                        }
                    }
                } // end if HashTable has data
                else
                {   
                    // not ready... tell the caller.
                    return false;
                }
            } // end lock

            // See if the hashtable has data, meaning that the LoadPrivilegeCache call has been made earlier and
            //  there is component type info available.
            if (String.IsNullOrEmpty(strComponentType))
            {
                if (!CoreEnvironment.IsHybrid)
                {
                    #region classic access control logic
                    // Without a PartitionID tag the partition-admin narrowing is skipped and the
                    // default of true stands.
                    if (HoldsPartitionAllPrivilege && key.Tag.ContainsKey("PartitionID"))
                    {
                        // The unboxing cast throws InvalidCastException unless the tag holds a
                        // boxed int.
                        unknownTypeAllow = IsPartitionAdminforPartition((int)key.Tag["PartitionID"]) || key.ClassType == typeof(Workstation) || _staticBadActorNames.Contains(key.ClassType.ToString());
                    }
                    #endregion
                }
                else
                {
                    #region enterprise access control logic

                    //evaluate hybrid mode
                    bool isMostPermissive = TORLEVO.Enterprise.Common.Services.EnterpriseAuthorizationService.IsMostPermissiveMode;
                    if (isMostPermissive)
                    {
                        unknownTypeAllow = false;
                    }
                    else
                    {
                        unknownTypeAllow = true;
                    }
                    #endregion
                }

                Trace.WriteLineIf(_trace.TraceInfo, string.Format(CultureInfo.CurrentCulture, "Operator [{0}] CanDoType : Type:{1},Verbname:{2}", this.Name, key.ClassType.ToString(), verbName));
                return unknownTypeAllow;
            }

            return this.CanDo(strComponentType, verbName, key);
        }

        /// <summary>
        /// Checks to see if we should issue a manual action challenge to the user
        /// </summary>
        public bool DoManualActionChallenge
        {
            #region "getter"

            get
            {
                // Called first so that _activePrivilegeKeys reflects the operator's privileges
                // before they are read.
                HasOpPrivCacheBeenLoaded();

                // The operator lock is taken before the static cache lock, in that order. Code
                // taking both should keep the same order.
                lock (this._lockOperatorCache)
                {
                    // Check all of the active privileges
                    foreach (ObjectKey ok in this._activePrivilegeKeys)
                    {
                        lock (_staticCacheTableSynchronizer)
                        {
                            // Assumes each active privilege key holds its ID as an int in
                            // Values[0].
                            if (_staticDictPrivilegeObjectsByID.ContainsKey((int)ok.Values[0]))
                            {
                                IPrivilege privilege = _staticDictPrivilegeObjectsByID[(int)ok.Values[0]];

                                // The template's version of the privilege may replace the cached
                                // one, and may come back null.
                                this.GetActiveTemplatePrivilege(ref privilege);

                                
                                // if the privilege is present and is set to require a manual action, return true
                                if (privilege != null && privilege.RequiresManualActionChallenge)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }

                return false;
            }

            #endregion
        }

        /// <summary>
        /// Check if the operator can perform the named verb on an object.
        /// </summary>
        /// <param name="verbName"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CanDoObject(string verbName, IDataServiceObject obj)
        {
            #region parameter test

            if (null == verbName || 0 == verbName.Length || null == obj)
            {
                throw new ArgumentNullException(Resources.PRIVILEGES_CAN_DO_TYPE);
            } // end if null == verbName

            #endregion

            // Holders of the app-server system-all flag also pass, which the type checks above do
            // not allow.
            if (this._bHoldsAllPrivilege || this._operatorAppServerSystemAll)
            {
                return true;
            } // end if this.

            string strComponentType = "";
            lock (_staticCacheTableSynchronizer)
            {
                // see if the collections have been initialized.
                if (_staticHashComponentTypesFromDSOTypes.Count > 0)
                {
                    // No UseClassForComponentAttribute override is tried here, unlike the type
                    // checks.
                    strComponentType = _staticHashComponentTypesFromDSOTypes[obj.GetType().ToString()] as string;
                } // end if HashTable has data
                else
                {   // not ready... tell the caller.
                    return false;
                }
            } // end lock

            // See if the hashtable has data, meaning that the LoadPrivilegeCache call has been made earlier and
            //  there is component type info available.
            if (String.IsNullOrEmpty(strComponentType))
            {
                bool retval = true;
                if (!CoreEnvironment.IsHybrid)
                {
                    #region classic access control logic

                    if (this.HoldsPartitionAllPrivilege && obj.ObjectKey.Tag.ContainsKey("PartitionID"))
                    {
                        // Here the Workstation and listed-name exemptions do not apply.
                        retval = this.IsPartitionAdminforPartition((int)obj.ObjectKey.Tag["PartitionID"]);
                    }

                    #endregion
                }
                else
                {
                    #region enterprise access control logic

                    //evaluate hybrid mode
                    bool isMostPermissive = TORLEVO.Enterprise.Common.Services.EnterpriseAuthorizationService.IsMostPermissiveMode;
                    if (isMostPermissive)
                    {
                        retval = false;
                    }
                    else
                    {
                        retval = true;
                    }
                    #endregion
                }

                return retval;
            }

            ObjectKey ok = null;
            // If the object has a proper integer objectkey in the values array, the let the ok contain that object so that we
            // give access to specify when you can RESTORE or RECALL a delete object
            if (obj.ObjectKey.Values != null && obj.ObjectKey.Values.Length > 0 && obj.ObjectKey.Values[0].GetType().Equals(typeof(int)))
            {
                ok = new ObjectKey(obj.GetType(), (int)obj.ObjectKey.Values[0]);
            }
            else
            {
                ok = new ObjectKey(obj.GetType(), Int32.MinValue);
            }

            // add the partition id to the tag if it's there.
            if (obj.Property.Contains("PartitionID"))
            {
                // The partition is read from the object's property, not from its own key Tag.
                ok.Tag.Add("PartitionID", obj.Property["PartitionID"]);
            }

            // The verb is checked against the component type mapped for the object's runtime type.
            return this.CanDo(strComponentType, verbName, ok);
        } // CanDoObject

        /// <summary>
        /// Convert a component type to a component typename given the object type
        /// This is used by the Navigation Service to open a much less generic component for a message 
        /// being sent to the component in response to a requested privilege
        /// </summary>
        /// <param name="typeFullName">The name of the object type</param>
        /// <returns></returns>
        public static string ConvertTypeToComponentName(string typeFullName)
        {
            lock (_staticCacheTableSynchronizer)
            {
                // Look up the component type
                string strComponentType = null;
                // Returns null, and traces an error, both when the map is empty and when the name
                // is missing.
                if (_staticHashComponentTypesFromDSOTypes.Count > 0)
                {
                    strComponentType = _staticHashComponentTypesFromDSOTypes[typeFullName] as string;
                }

                if (strComponentType == null)
                {
                    Trace.WriteLineIf(_trace.TraceError, "Error, could not find ClientComponent for type: " + typeFullName);
                    return null;
                }

                return strComponentType;
            }
        }

        /// <summary>
        /// Check if the operator can perform the named verb on a particular object.
        /// </summary>
        /// <param name="objectKey">Valid key for an object.</param>
        /// <returns></returns>
        public bool CanDoObject(ObjectKey objectKey)
        {
            #region parameter test

            if (null == objectKey)
            {
                throw new ArgumentNullException(Resources.PRIVILEGES_CAN_DO_TYPE);
            } // end if null == objectKey

            #endregion

            if (this._bHoldsAllPrivilege || this._operatorAppServerSystemAll)
            {
                return true;
            } // end if this.

            string strComponentType = "";
            lock (_staticCacheTableSynchronizer)
            {
                // see if the collections have been initialized.
                if (_staticHashComponentTypesFromDSOTypes.Count > 0)
                {
                    strComponentType = _staticHashComponentTypesFromDSOTypes[objectKey.TypeFullName] as string;
                } // end if HashTable has data
                else // not ready... tell the caller.
                {
                    return false;
                }
            } // end lock

            // See if the hashtable has data, meaning that the LoadPrivilegeCache call has been made earlier and
            //  there is component type info available.
            if (String.IsNullOrEmpty(strComponentType))
            {
                bool retval = true;
                if (!CoreEnvironment.IsHybrid)
                {
                    #region classic access control logic
                    if (this.HoldsPartitionAllPrivilege && objectKey.Tag.ContainsKey("PartitionID"))
                    {
                        retval = this.IsPartitionAdminforPartition((int)objectKey.Tag["PartitionID"]);
                    }
                    #endregion
                }
                else
                {
                    #region enterprise access control logic

                    //evaluate hybrid mode
                    bool isMostPermissive = TORLEVO.Enterprise.Common.Services.EnterpriseAuthorizationService.IsMostPermissiveMode;
                    if (isMostPermissive)
                    {
                        retval = false;
                    }
                    else
                    {
                        retval = true;
                    }
                    #endregion
                }

                return retval;
            } // end if strComponentType == null

            // Object access is judged as the EditExecutor verb on the key's component type.
            return CanDo(strComponentType, "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", objectKey);

        } // CanDoObject

        /// <summary>
        /// Check if the operator can view a specific message type
        /// </summary>
        /// <param name="messageType">The message type to check</param>
        /// <returns></returns>
        public bool CanViewMessageType(string messageType)
        {
            // Only the partition-all flag bypasses this check; _bHoldsAllPrivilege alone does not.
            if (this.HoldsPartitionAllPrivilege)
            {
                return true;
            } // end if this.

            ObjectKey ok = new ObjectKey(typeof(PermissionSpecifier), Int32.MinValue);

            // A message type is treated as a verb on the journal log component, with a placeholder
            // permission key.
            return CanDo(typeof(JournalLogTypeBase).FullName, messageType, ok);
        }
        
        /// <summary>
        /// Method to check if an operator has the NoAccessComponent as an active privilege
        /// </summary>
        /// <param name="objectKey">The objectkey to compare with</param>
        /// <returns></returns>
        public bool IsNoAccess(ObjectKey objectKey)
        {
            #region parameter test

            if (null == objectKey)
            {
                throw new ArgumentNullException(Resources.PRIVILEGES_CAN_DO_TYPE);
            } // end if null == objectKey

            #endregion

            // Returns true for all-privilege holders, so a true result does not single out
            // restricted operators.
            if (this._bHoldsAllPrivilege || this._operatorAppServerSystemAll)
            {
                return true;
            } // end if this.

            string strComponentType = "";
            lock (_staticCacheTableSynchronizer)
            {
                // see if the collections have been initialized.
                if (_staticHashComponentTypesFromDSOTypes.Count > 0)
                {
                    strComponentType = _staticHashComponentTypesFromDSOTypes[objectKey.TypeFullName] as string;
                } // end if HashTable has data
                else // not ready... tell the caller.
                {
                    // An unloaded map yields false, but an unmapped type yields true below.
                    return false;
                }
            } // end lock

            // See if the Client Component type has a component type to dig into
            if (String.IsNullOrEmpty(strComponentType))
            {
                return true;
            }

            return CanDo(strComponentType, "LanneDex.CrossFire.Client.ClientComponentsFramework.NoAccess", objectKey);

        } // IsNoAccess
    } // end class Operator

} // end namespace LanneDex.CrossFire.Common.Objects
