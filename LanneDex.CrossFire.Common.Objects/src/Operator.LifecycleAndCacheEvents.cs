/*
 * Handles an operator's load, delete and validate steps, and keeps the operator's in-memory
 * privilege, partition, application-server and schedule caches in step with data-service object
 * events. Initialize pulls the operator's child pairs into Container before base initialization.
 * Validate and Delete refuse changes that would disable the running Windows identity's operator or
 * leave personnel rows pointing at a removed operator. The Instance_Object* handlers share
 * _lockOperatorCache, and usually call HasOpPrivCacheBeenLoaded before taking it. They call
 * CacheActivePrivileges when a change touches this operator's privileges. Instance_ObjectDeleting
 * vetoes deletions by throwing ObjectBlockedException, and SetupMustHaves collects the keys that
 * must be loaded for this operator.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Linq;
using System.Security.Principal;
using System.Security.Permissions;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Workflow;
using TORLEVO.Enterprise.Common.Services;
using ISignature = LanneDex.CrossFire.Common.Shared.ISignature;

namespace LanneDex.CrossFire.Common.Objects
{
    public partial class Operator : CoreOperator, IOperator
    {
        #region Session Variable Encapsulation

        /// <summary>
        /// Adds the operator's layout pairs, privilege pairs and app-server pairs to Container
        /// before base.Initialize runs, so the base step sees the full aggregate; when
        /// loadAggregateCollection is false, only the active partition and the trace line are set.
        /// </summary>
        protected override void Initialize(bool loadAggregateCollection)
        {
            // The active partition starts as the operator's own partition; Instance_ObjectDeleting
            // blocks deletion of whichever partition is active.
            this._activePartition = this.PartitionID;

            Trace.WriteLineIf(_trace.TraceInfo, string.Format(CultureInfo.CurrentCulture, "Initialize Operator with OS WindowsIdentity {0}", this.WindowsPrincipal));

            if (loadAggregateCollection)
            {
                // On a master server, or without multi-server authorization, all of the operator's
                // layout pairs load; a non-master server in an authorized multi-server setup
                // narrows them to pairs with its own AppServerID. The ? placeholders bind by
                // position to the binding array.
                string filterExpression = "OperatorID=?";
                object[] binding = new object[] { this.ObjectID };
                if ((ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized == true)
                  && (ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer == false))
                {
                    filterExpression = "OperatorID=? AND AppServerID=?";
                    binding = new object[] { this.ObjectID, ApplicationServerClient.Instance.ApplicationServer.ObjectID };
                }

                DataServiceCollection applicationLayoutPairs = ClientServerConnection.Instance.FindCollection(
                    typeof(Objects.OperatorApplicationLayoutPair),
                    filterExpression,
                    binding) as DataServiceCollection;
                // A failed cast leaves Container unchanged; the collection is disposed once its
                // objects have been copied into Container.
                if (applicationLayoutPairs != null)
                {
                    foreach (Objects.OperatorApplicationLayoutPair i in applicationLayoutPairs)
                    {
                        this.Container.Add(i);
                    }

                    applicationLayoutPairs.Dispose();
                    applicationLayoutPairs = null;
                }

                // Privilege pairs load between the layout pairs and the app-server pairs; the
                // app-server pairs below are not narrowed by server.
                LoadOpPrivPairs();

                object[] bindingAppServerOp = new object[] { this.ObjectID };
                DataServiceCollection appServerOperatorPair = ClientServerConnection.Instance.FindCollection(
                    typeof(AppServerOperatorPair),
                    "OperatorID = ?",
                    bindingAppServerOp) as DataServiceCollection;
                if (appServerOperatorPair != null)
                {
                    foreach (AppServerOperatorPair appServerOperatorPairObject in appServerOperatorPair)
                    {
                        this.Container.Add(appServerOperatorPairObject);
                    }
                    appServerOperatorPair.Dispose();
                    appServerOperatorPair = null;
                }
            }

            base.Initialize(loadAggregateCollection);
        }

        protected override void Delete()
        {
            // Personnel is resolved by type name at run time; when TypeManager returns null, the
            // reference check is skipped and the delete goes ahead.
            Type personnelType = TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.Personnel"];
            if (personnelType != null)
            {
                DataServiceCollection personnel = ClientServerConnection.Instance.FindCollection(
                    personnelType,
                    "OperatorID = ?",
                    new object[] { this.ObjectID },
                    null,
                    CollectionOptions.Nothing) as DataServiceCollection;
                // Only the row count is needed, so the collection is disposed at once; a null
                // result counts as zero.
                int count = 0;
                if (personnel != null)
                {
                    count = personnel.Count;
                    personnel.Dispose();
                }
                // Any personnel row still holding this OperatorID blocks the delete before
                // base.Delete runs, so nothing is removed.
                if (count > 0)
                {
                    DataServiceException dex = new DataServiceException("PersonnelNeedsOperatorIdCleanup", ClassType);
                    dex.ReasonCode = DataServiceLayerExceptionCode.OperationNotPermittedAtThisTime;
                    throw dex;
                }
            }

            base.Delete();
        }

        protected override void Validate()
        {
            // Add an extra part to the group name to increase its uniqueness
            if (this.Template == true)
            {
                // For a template, a principal that ends in a backslash gets a new GUID appended.
                // For example, "DOMAIN\" has length 7 and its last slash at index 6, so 7-6 is 1
                // and the GUID is added, while "DOMAIN\ops" is left as is. This happens before
                // base.Validate, so the base step sees the new name.
                string newname = this.WindowsPrincipal;
                int lastslash = newname.LastIndexOf("\\");
                if ((newname.Length - lastslash) == 1)
                {
                    newname = newname + Guid.NewGuid().ToString();
                    this.WindowsPrincipal = newname;
                }
            }

            base.Validate();

            // CROS-7303
            // Do not allow disabling of the current operator
            if (this.State == ObjectState.Modified)
            {
                PropertyChangedEventArgs pceaEnabled = null;
                if (this.ChangedPropertyDictionary.TryGetValue("Enabled", out pceaEnabled) && pceaEnabled != null)
                {
                    // The Enabled property can only be changed when updating
                    if (((bool)pceaEnabled.NewValue) == false)
                    {
                        // The process identity, e.g. "CORP\svc", splits into domain "CORP" and
                        // user "svc"; when both match this operator's Domain and Name
                        // case-insensitively, the change is refused. An identity without a
                        // backslash is compared with an empty domain.
                        string opUsername = WindowsIdentity.GetCurrent().Name;
                        string opDomain = string.Empty;
                        int idxSep = opUsername.LastIndexOf("\\");
                        if (idxSep != -1)
                        {
                            opDomain = opUsername.Substring(0, idxSep);
                            opUsername = opUsername.Substring(idxSep + 1);
                        }
                        if ((string.Compare(opUsername, this.Name, true) == 0) && (string.Compare(opDomain, this.Domain, true) == 0))
                        {
                            throw new DataServiceException("OperatorUsedForServiceAccount", ClassType)
                            {
                                ReasonCode = DataServiceLayerExceptionCode.OperationNotPermittedAtThisTime,
                            };
                        }
                    }
                }
            }

            // The signature is recomputed from SignatureString after base.Validate and after the
            // template rename, so it covers the validated values.
            ISignature quickSignature = new QuickSignature();
            if (quickSignature != null)
            {
                this.Signature = quickSignature.Sign(this.SignatureString);
            }

            Trace.WriteLineIf(_trace.TraceInfo, string.Format(CultureInfo.CurrentCulture, "Validate Operator with OS WindowsIdentity {0}", this.WindowsPrincipal));

            // The partition change is checked twice: by this class's own rule and by the shared
            // app-server helper.
            ValidatePartitionChange();
            LanneDex.CrossFire.Common.Shared.AppServerValidationHelper.ValidatePartitionChange(this);

            // In an authorized multi-server setup, an operator outside the global partitions who
            // is editing their own record, matched by WindowsPrincipal, may not add or change a
            // privilege pair with PrivilegeID 103.
            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized
                && !CoreAppServerPartitions.GlobalPartitions.Contains(this.PartitionID))
            {
                if (GetCurrentOperator().WindowsPrincipal.Equals(this.WindowsPrincipal))
                {
                    foreach (Object item in Container)
                    {
                        if (item is OperatorPrivilegePair)
                        {
                            OperatorPrivilegePair opPrivilegePair = item as OperatorPrivilegePair;
                            // Only pairs in state New or Modified are checked, so an unchanged
                            // existing pair with that PrivilegeID does not block validation.
                            if (opPrivilegePair.State == ObjectState.New || opPrivilegePair.State == ObjectState.Modified)
                            {
                                if (opPrivilegePair.PrivilegeID == 103)
                                {
                                    throw new DataServiceException("SystemAllOperatorNotInGlobalPartitionGivingSelfGlobalSystemAll", ClassType);
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region Public and Override Properties

        [UserSelectable(UserSelectableParams.ReadOnly)]
        [Configurable(ConfigurableParams.Override)]
        [NoAuditDetail]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
        [PropertyCacheEnabled("EncodedPassword")]
        public virtual string AuthenticationType
        {
            get
            {
                if (this.BasicAuthenticationAuthorized == true && this.WindowsPrincipal.Contains("\\"))
                {
                    return Properties.Resources.OperatorAuthenticationTypeBoth;
                }
                else if (this.BasicAuthenticationAuthorized == true)
                {
                    return Properties.Resources.OperatorAuthenticationTypeBasic;
                }
                else
                {
                    return Properties.Resources.OperatorAuthenticationTypeWindows;
                }
            }
        }


        #endregion

        #region IOperator Interface Members

        #region IOperator Cache Management

        /// <summary>
        /// Reacts to a newly created data-service object by patching the cached state it affects.
        /// The exact runtime type is compared, so subclasses do not match, and a sender that is not
        /// an IDataServiceObject is ignored.
        /// </summary>
        private void Instance_ObjectCreated(object sender, EventArgs e)
        {
            IDataServiceObject obj = sender as IDataServiceObject;
            if (obj == null) return;

            if (obj.GetType().Equals(typeof(LanneDex.CrossFire.Common.Objects.OperatorPrivilegePair)))
            {
                IOperatorPrivilegePair opPair = obj as IOperatorPrivilegePair;
                if (opPair != null)
                {
                    // Only pairs for this operator are added; the Contains check keeps a repeated
                    // create event from duplicating the pair, and CacheActivePrivileges runs after
                    // the lock is released.
                    if (opPair.OperatorID == this.ObjectID)
                    {
                        this.HasOpPrivCacheBeenLoaded();
                        lock (this._lockOperatorCache)
                        {
                            if (!_operatorPrivPairObjects.Contains(opPair))
                                this._operatorPrivPairObjects.Add(opPair);
                        }
                        CacheActivePrivileges();
                    }
                }
            }
            else if (obj.GetType().Equals(typeof(ApplicationServer)) && this._operatorAppServerSystemAll && this._dictAppServerCache != null)
            {
                this.HasOpPrivCacheBeenLoaded();
                lock (this._lockOperatorCache)
                {
                    ApplicationServer appServerObject = obj as ApplicationServer;
                    if (appServerObject != null)
                    {
                        if (!this._dictAppServerCache.ContainsKey(appServerObject.ObjectID))
                        {
                            this._dictAppServerCache.Add(appServerObject.ObjectID, appServerObject);
                        }
                    }
                }
            }
            else if (obj.GetType().Equals(typeof(LanneDex.CrossFire.Common.Objects.GroupMember)))
            {
                IGroupMember gmObject = obj as IGroupMember;
                if (gmObject != null)
                {
                    // A membership in a group that is active for this operator, or one accepted by
                    // CheckExceptionGroupMembership, triggers a rebuild; other memberships are
                    // ignored.
                    if (this.IsGroupActive(gmObject.GroupID))
                    {
                        CacheActivePrivileges();
                    }
                    else if (this.CheckExceptionGroupMembership(gmObject.GroupID))
                    {
                        CacheActivePrivileges();
                    }
                }
            }
            else if (obj.GetType().Equals(typeof(LanneDex.CrossFire.Common.Objects.Partition)))
            {
                this.HasOpPrivCacheBeenLoaded();
                lock (this._lockOperatorCache)
                {
                    // Any new partition drops the whole partition cache instead of inserting a
                    // row.
                    if (this._dscOperatorPartitionCache != null)
                    {
                        this._dscOperatorPartitionCache.Dispose();
                        this._dscOperatorPartitionCache = null;
                    }
                }
            }
            else if (obj.GetType().Equals(typeof(TORLEVO.Enterprise.Common.Services.CoreOperatorRolePair)))
            {
                ICoreOperatorRolePair orPair = obj as ICoreOperatorRolePair;
                if (orPair != null)
                {
                    // Only role pairs for this operator's GUID reload rules; the third argument is
                    // true when the operator currently has any active privilege keys.
                    if (orPair.OperatorGuid == this.GUID)
                    {
                        // We cannot call base.CacheAuthorizationRules - We need to load in a set of authorization rules
                        CacheAuthorizationRules(this, this.CurrentClientApplicationGuid, (this._activePrivilegeKeys.Count > 0));
                    }
                }
            }
        }


        /// <summary>
        /// Applies property changes, reported with an ObjectKey sender and an
        /// ObjectChangedEventArgs, to the cached copies held by this operator.
        /// </summary>
        private void Instance_ObjectChanged(object sender, EventArgs e)
        {
            ObjectKey objKey = sender as ObjectKey;
            ObjectChangedEventArgs args = e as ObjectChangedEventArgs;

            // Check object key.
            if (objKey != null && objKey.Values != null && objKey.Values.Count() == 1 && objKey.ClassType.Equals(typeof(LanneDex.CrossFire.Common.Objects.Partition)))
            {
                this.HasOpPrivCacheBeenLoaded();
                // Lock cache for concurrent updates.
                lock (this._lockOperatorCache)
                {
                    if (this._dscOperatorPartitionCache != null && this._dscOperatorPartitionCache.DataTable != null)
                    {
                        // Find partition by ID.
                        int foundRowIndex = this._dscOperatorPartitionCache.DataTable.DefaultView.Find(objKey.Values[0]);
                        if (foundRowIndex >= 0)
                        {
                            // Apply property changes.
                            DataRowView foundRow = this._dscOperatorPartitionCache.DataTable.DefaultView[foundRowIndex];
                            foreach (PropertyChangedEventArgs changedProperty in args.ChangedProperties)
                            {
                                if (this._dscOperatorPartitionCache.DataTable.Columns.Contains(changedProperty.Property))
                                {
                                    foundRow[changedProperty.Property] = changedProperty.NewValue;
                                }
                            }
                        }
                    }
                }
            }
            else if (objKey != null && objKey.Values != null && objKey.Values.Count() > 0 && objKey.ClassType.Equals(typeof(LanneDex.CrossFire.Common.Objects.OperatorPrivilegePair)))
            {
                // Every cached pair whose ObjectID equals the first key value gets the changed
                // properties copied. The flag is set only if at least one property was applied,
                // and privileges are rebuilt after the lock is released.
                bool operatorPrivPairModified = false;

                this.HasOpPrivCacheBeenLoaded();
                lock (this._lockOperatorCache)
                {
                    foreach (OperatorPrivilegePair operatorPrivilegePairObject in this._operatorPrivPairObjects)
                    {
                        if (operatorPrivilegePairObject.ObjectID == (int)objKey.Values[0])
                        {
                            foreach (PropertyChangedEventArgs changedProperty in args.ChangedProperties)
                            {
                                operatorPrivilegePairObject.Property[changedProperty.Property] = changedProperty.NewValue;
                                operatorPrivPairModified = true;
                            }
                        }
                    }
                }

                if (operatorPrivPairModified == true)
                {
                    this.CacheActivePrivileges();
                }
            }

            else if (objKey != null && objKey.Values != null && objKey.Values.Count() > 0 && objKey.ClassType.Equals(typeof(LanneDex.CrossFire.Common.Objects.TimeSpec)))
            {
                TimeSpec timeSpecObject = null;
                bool scheduleActiveFlagChanged = false;
                int scheduleID = (int)objKey.Values[0];

                this.HasOpPrivCacheBeenLoaded();
                // The operator lock is taken before _staticCacheTableSynchronizer, the same
                // nesting Instance_ObjectDeleting uses for partitions.
                lock (this._lockOperatorCache)
                {
                    lock (_staticCacheTableSynchronizer)
                    {
                        if (_staticDictScheduleObjectsByID.ContainsKey(scheduleID))
                            timeSpecObject = (TimeSpec)_staticDictScheduleObjectsByID[scheduleID];

                        if (timeSpecObject != null)
                        {
                            foreach (PropertyChangedEventArgs changedProperty in args.ChangedProperties)
                            {
                                timeSpecObject.Property[changedProperty.Property] = changedProperty.NewValue;
                            }
                            // A rebuild is needed when a schedule in _activeScheduleKeys has just
                            // turned inactive, i.e. its Active value is now false.
                            scheduleActiveFlagChanged = this._activeScheduleKeys.Contains(objKey) && timeSpecObject.Active == false;
                        }
                    }
                }

                if (scheduleActiveFlagChanged)
                {
                    Trace.WriteLineIf(_trace.TraceInfo, String.Format(CultureInfo.CurrentCulture, "Operator [{0}] | Schedule [{1}] : Inactive", this.Name, scheduleID.ToString()));
                    this.CacheActivePrivileges();
                }
                else
                {
                    // Otherwise, a rebuild is needed only if some privilege pair uses this
                    // schedule and the schedule is now active; foundOp keeps the last matching
                    // pair and is used only in the trace message.
                    bool isPrivilegeAssignedSchedule = false;
                    IOperatorPrivilegePair foundOp = null;

                    this.HasOpPrivCacheBeenLoaded();
                    lock (this._lockOperatorCache)
                    {
                        foreach (IOperatorPrivilegePair operatorPrivilegePairObject in this._operatorPrivPairObjects)
                        {
                            if (operatorPrivilegePairObject.ScheduleID == scheduleID)
                            {
                                isPrivilegeAssignedSchedule = true;
                                foundOp = operatorPrivilegePairObject;
                            }
                        }
                    }

                    if (isPrivilegeAssignedSchedule && timeSpecObject != null && timeSpecObject.Active)
                    {
                        Trace.WriteLineIf(_trace.TraceInfo, String.Format(CultureInfo.CurrentCulture, "Operator [{0}] | Schedule [{1}] : Active", this.Name, foundOp.ScheduleID.ToString()));
                        this.CacheActivePrivileges();
                    }
                }
            }
        }

        /// <summary>
        /// Removes deleted objects from this operator's caches; a sender that is not an ObjectKey
        /// is traced with its type name and otherwise ignored.
        /// </summary>
        private void Instance_ObjectDeleted(object sender, EventArgs e)
        {
            ObjectKey objKey = sender as ObjectKey;
            if (objKey == null)
            {
                string sSenderType = String.Empty;
                if (sender != null)
                    sSenderType = sender.GetType().FullName;
                Trace.WriteLineIf(_trace.TraceError, String.Format(CultureInfo.CurrentCulture, "349-0131: ObjectKey==null.  Type={0}", sSenderType));
                return;
            }

            // Check operator privilege pair object type.
            if (objKey.ClassType.Equals(typeof(LanneDex.CrossFire.Common.Objects.OperatorPrivilegePair)))
            {
                bool bMatched = false;
                this.HasOpPrivCacheBeenLoaded();
                lock (this._lockOperatorCache)
                {
					// The matching pair is found by ObjectKey and removed after the loop, since
					// removing it during foreach would invalidate the enumerator; only a match
					// triggers a rebuild.
					IOperatorPrivilegePair targetOpPrivPairObject = null;
					foreach (IOperatorPrivilegePair operatorPrivilegePairObject in this._operatorPrivPairObjects)
					{
						if (operatorPrivilegePairObject.ObjectKey == objKey)
						{
							targetOpPrivPairObject = operatorPrivilegePairObject;
							bMatched = true;
							break;
						}
					}

					if (targetOpPrivPairObject != null)
					{
						this._operatorPrivPairObjects.Remove(targetOpPrivPairObject);
					}
                }

                if (bMatched == true)
                {
                    this.CacheActivePrivileges();
                }
            }
            else if (objKey.ClassType.Equals(typeof(GroupMember)))
            {
                bool bMatched = false;
                this.HasOpPrivCacheBeenLoaded();
                lock (this._lockOperatorCache)
                {
                    // The deleted membership carries its group in Tag["GroupID"], and a key with
                    // no Tag counts as no match. A group active for this operator, or an
                    // exception-group membership, triggers a rebuild.
                    if (objKey.Tag != null)
                    {
                        int groupID = (int)objKey.Tag["GroupID"];
                        bMatched = this.IsGroupActive(groupID);
                        if (!bMatched)
                        {
                            groupID = (int)objKey.Tag["GroupID"];
                            bMatched = this.CheckExceptionGroupMembership(groupID);
                        }
                    }
                }

                if (bMatched == true)
                {
                    this.CacheActivePrivileges();
                }
            }
            else if (objKey.ClassType.Equals(typeof(LanneDex.CrossFire.Common.Objects.ApplicationServer)))
            {
                // The app-server dictionary is kept only in the system-all case; the first key
                // value is the server's ObjectID.
                if (this._operatorAppServerSystemAll == true && this._dictAppServerCache != null)
                {
                    this.HasOpPrivCacheBeenLoaded();
                    lock (this._lockOperatorCache)
                    {
                        if (this._dictAppServerCache.ContainsKey((int)objKey.Values[0]) == true)
                        {
                            this._dictAppServerCache.Remove((int)objKey.Values[0]);
                        }
                    }
                }
            }
            else if (objKey.ClassType.Equals(typeof(LanneDex.CrossFire.Common.Objects.Partition)))
            {
                this.HasOpPrivCacheBeenLoaded();
                lock (this._lockOperatorCache)
                {
                    // As with a created partition, a deletion drops the whole partition cache
                    // rather than removing one row.
                    if (this._dscOperatorPartitionCache != null)
                    {
                        this._dscOperatorPartitionCache.Dispose();
                        this._dscOperatorPartitionCache = null;
                    }
                }
            }
            else if (objKey.ClassType.Equals(typeof(TORLEVO.Enterprise.Common.Services.CoreOperatorRolePair)))
            {
                // A deleted role pair supplies only a key, so the rules are reloaded without
                // checking which operator the pair belonged to.
                CacheAuthorizationRules(this, this.CurrentClientApplicationGuid, this._activePrivilegeKeys.Count > 0);
            }
        }

        /// <summary>
        /// Collects keys of objects this operator needs loaded: privilege-pair schedules as
        /// TimeSpec keys, assigned application layouts, layout ID 1 when no layout was newly added
        /// in this pass, the operator itself, and the roles found through its role pairs. The lists
        /// persist across calls and adds are guarded by Contains, so repeated calls add nothing
        /// twice. An operator holding all privileges skips the whole step.
        /// </summary>
        private void SetupMustHaves()
        {
            // Don't bother if the operator has all privileges.
            if (this._bHoldsAllPrivilege == true)
                return;

            // Boolean flag indicating whether or not an application layout has been included in the list of must-haves.
            bool bIncludedLayout = false;

            // This will be used to load a must-have record, set it as NULL for now.
            ObjectKey okMustLoadPair = null;

            // Loop through all child objects in the container.
            foreach (IDataServiceObject obj in this.Container)
            {
                // No must-load object.
                okMustLoadPair = null;

                // OperatorPrivilegePair:  Look for the time schedule in the must-have list, put in the list if it's not there.
                if (obj is OperatorPrivilegePair)
                {
                    // Did we load in a schedule that is not in the must-have list?
                    if (!this._listMustHaveSchedules.Contains((obj as OperatorPrivilegePair).ScheduleID))
                    {
                        // Load it as a must-have next.
                        this._listMustHaveSchedules.Add((obj as OperatorPrivilegePair).ScheduleID);
                        // Example: two privilege pairs with ScheduleID 5 add 5 to
                        // _listMustHaveSchedules once and produce a single TimeSpec key with value
                        // 5.
                        okMustLoadPair = new ObjectKey(typeof(TimeSpec), (obj as OperatorPrivilegePair).ScheduleID);
                    }
                }
                // OperatorApplicationLayoutPair:  Look for the application layout in the must-have list, put in the list if it's not there.
                else if (obj is OperatorApplicationLayoutPair)
                {
                    // Did we load in an application layout that is not in the must-have list?
                    if (!this._listMustHaveAppLayouts.Contains((obj as OperatorApplicationLayoutPair).ApplicationLayoutID))
                    {
                        // Load it as a must-have next.
                        this._listMustHaveAppLayouts.Add((obj as OperatorApplicationLayoutPair).ApplicationLayoutID);
                        okMustLoadPair = new ObjectKey(typeof(ApplicationLayout), (obj as OperatorApplicationLayoutPair).ApplicationLayoutID);
                        bIncludedLayout = true;
                    }
                }

                // Was a must-load key found that is not yet in the list of must-have objects?
                if (okMustLoadPair != null && !this._listMustHaveObjects.Contains(okMustLoadPair))
                {
                    // put it on the must-have list
                    this._listMustHaveObjects.Add(okMustLoadPair);
                }
            }

            // Was an application layout not included by the operator?
            if (!bIncludedLayout && !this._listMustHaveAppLayouts.Contains(1))
            {
                // Put it on the must-have list.
                this._listMustHaveAppLayouts.Add(1);
                okMustLoadPair = new ObjectKey(typeof(ApplicationLayout), 1);
                if (!this._listMustHaveObjects.Contains(okMustLoadPair))
                {
                    this._listMustHaveObjects.Add(okMustLoadPair);
                }
            }

            // Load in the operator as they are the context of the object.
            okMustLoadPair = new ObjectKey(typeof(Operator), this.ObjectID);
            if (!this._listMustHaveObjects.Contains(okMustLoadPair))
            {
                this._listMustHaveObjects.Add(okMustLoadPair);
            }

            // Put the operator's roles on the must-have list.
            string filterExpression = "OperatorGuid=?";
            object[] binding = new object[] { this.GUID };
            // Roles are reached through CoreOperatorRolePair rows matching this operator's GUID;
            // pairs with no RoleKey, or whose role cannot be fetched, are skipped.
            DataServiceCollection rolePairs = ClientServerConnection.Instance.FindCollection(
                typeof(TORLEVO.Enterprise.Common.Services.CoreOperatorRolePair),
                filterExpression,
                binding) as DataServiceCollection;

            if (rolePairs != null)
            {
                foreach (TORLEVO.Enterprise.Common.Services.CoreOperatorRolePair operatorRolePair in rolePairs)
                {
                    if (operatorRolePair.RoleKey != null)
                    {
                        TORLEVO.Enterprise.Common.Services.CoreRole role = ClientServerConnection.Instance.FindObject(operatorRolePair.RoleKey, false) as TORLEVO.Enterprise.Common.Services.CoreRole;
                        if (role != null)
                        {
                            okMustLoadPair = new ObjectKey(typeof(TORLEVO.Enterprise.Common.Services.CoreRole), role.ObjectID);
                            if (!this._listMustHaveObjects.Contains(okMustLoadPair))
                            {
                                this._listMustHaveObjects.Add(okMustLoadPair);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Vetoes a pending deletion by throwing ObjectBlockedException when the object is in use
        /// by this operator; returning normally lets the deletion go ahead.
        /// </summary>
        private void Instance_ObjectDeleting(object sender, EventArgs e)
        {
            ObjectKey objKey = sender as ObjectKey;
            if (objKey.ClassType.Equals(typeof(LanneDex.CrossFire.Common.Objects.TimeSpec)))
            {
                this.HasOpPrivCacheBeenLoaded();
                lock (this._lockOperatorCache)
                {
                    // An active schedule for this operator blocks its deletion; the check runs
                    // under the operator cache lock.
                    if (this.IsScheduleActive(objKey))
                    {
                        throw new ObjectBlockedException();
                    }
                }
            }
            else if (objKey.ClassType.Equals(typeof(LanneDex.CrossFire.Common.Objects.Partition)))
            {
                // A partition is blocked if it is this operator's active partition, or if any
                // active privilege lists it among its applicable partitions. The privilege is
                // fetched from _staticDictPrivilegeObjectsByID by the first value of its key.
                int partitionId = (int)objKey.Values[0];
                if (partitionId == this.ActivePartition)
                {
                    throw new ObjectBlockedException();
                }

                lock (this._lockOperatorCache)
                {
                    for (int i = 0; i < this._activePrivilegeKeys.Count; i++)
                    {
                        lock (_staticCacheTableSynchronizer)
                        {
                            IPrivilege privObj = _staticDictPrivilegeObjectsByID[(int)this._activePrivilegeKeys[i].Values[0]];
                            if (privObj.GetApplicablePartitionIDsFromContainer.Contains(partitionId))
                            {
                                throw new ObjectBlockedException();
                            }
                        }
                    }
                }
            }
            else if (objKey.ClassType.Equals(typeof(LanneDex.CrossFire.Common.Objects.Operator)))
            {
                // Only this operator's own key is checked, and deletion is blocked while its
                // LoggedState equals LoggedIn.
                if (objKey.Equals(this.ObjectKey))
                {
                    if (this.LoggedState.Equals((int)CoreOperator.LoggedStateNumericOptions.LoggedIn))
                    {
                        throw new ObjectBlockedException();
                    }
                }
            }
            else if (objKey.ClassType.Equals(typeof(LanneDex.CrossFire.Common.Objects.Privilege)))
            {
                this.HasOpPrivCacheBeenLoaded();
                lock (this._lockOperatorCache)
                {
                    // A privilege active for this operator blocks deletion, with reason
                    // PrivilegeInUseByActiveOperator.
                    if (this.IsPrivilegeActive(objKey))
                    {
                        throw new ObjectBlockedException(typeof(LanneDex.CrossFire.Common.Objects.Privilege).FullName, "PrivilegeInUseByActiveOperator");
                    }
                }
            }
            else if (objKey.ClassType.Equals(typeof(LanneDex.CrossFire.Common.Objects.Group)))
            {
                this.HasOpPrivCacheBeenLoaded();
                lock (this._lockOperatorCache)
                {
                    // The group is matched by its first key value used as the group ID.
                    if (this.IsGroupActive((int)objKey.Values[0]))
                    {
                        throw new ObjectBlockedException(typeof(LanneDex.CrossFire.Common.Objects.Privilege).FullName, "PrivilegeGroupInUseByActiveOperator");
                    }
                }
            }
        }

        #endregion

        #endregion
    }
}
