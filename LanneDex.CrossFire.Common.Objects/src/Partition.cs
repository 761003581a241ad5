/*
 * Implements the persistent partition object and its static helpers for partition-aware display
 * names. The static members hand their lookups to CorePartitionCache and add fallback text. The
 * instance lifecycle runs in this order: Validate enforces unique names and renames the
 * partition's privilege, PostSave creates the partition's privilege and hardware folders, and
 * Delete marks related objects for deletion in this object's Container before base.Delete runs.
 * The property accessors read values through the object's string indexer and substitute defaults
 * when a value is missing. A SQL sync-failure handler turns replication errors into readable
 * messages.
 */
namespace LanneDex.CrossFire.Common.Objects
{
    using TORLEVO.Enterprise.Common.Services;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Shared;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Globalization;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;

    /// <summary>
    /// The selection columns name the computed AppServerName and the IsGlobalPartition pass-through
    /// defined below, so partition lists show the responsible server and the global flag beside
    /// Name and Description.
    /// </summary>
    [ConfigurableClass(LocalityType = ConfigurableClassLocalityType.LocalityNotAllowed)]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    [Guid("e43361b7-bb9e-4fc7-b2e1-e30b4359ead4")]
    [PersistentClass("Partition", false)]
    [ClassDescription(typeof(Partition), "PartitionDescription")]
    [DefaultSelectionColumns("Name,AppServerName,IsGlobalPartition,Description")]
    [UserSelectable(UserSelectableParams.False, SelectionColumns = "Name,AppServerName,IsGlobalPartition,Description")]
    public class Partition : CorePartition, IPartition
    {
        /// <summary>
        /// Delete writes its progress traces only when TraceVerbose is on for this switch, and
        /// AddPrivToCurrentOperator writes its failures only when TraceError is on.
        /// </summary>
        private static TraceSwitch _trace = new TraceSwitch("Partition", "Partition Trace Switch");

        /// <summary>
        /// Starts from the object's ToString text and, when the object has a PartitionID property,
        /// appends the partition through the (string, int) overload. A null object yields the
        /// NoPrivilege resource text instead of an exception, so callers can show that text for
        /// objects they could not read.
        /// </summary>
        public static string GetObjectName(IDataServiceObject o)
        {
            string name = string.Empty;
            if (o != null)
            {
                name = o.ToString();
                if (o.Property.Contains("PartitionID"))
                {
                    // The cast expects PartitionID to hold a boxed int; any other stored type
                    // throws InvalidCastException.
                    name = Partition.GetObjectName(name, (int)o.Property["PartitionID"]);
                }
            }
            else
            {
                name = Properties.Resources.NoPrivilege;
            }

            return name;
        }

        /// <summary>
        /// Works like the IDataServiceObject overload but reads the raw Name key instead of
        /// ToString. It uses an empty name when that key is absent, and returns NoPrivilege text
        /// for null.
        /// </summary>
        public static string GetObjectName(CoreDSO o)
        {
            string name = string.Empty;
            if (o != null)
            {
                name = (o.ContainsKey("Name")) ? (string)o["Name"] : string.Empty;
                if (o.ContainsKey("PartitionID"))
                {
                    name = Partition.GetObjectName(name, (int)o["PartitionID"]);
                }
            }
            else
            {
                name = Properties.Resources.NoPrivilege;
            }

            return name;
        }

        /// <summary>
        /// Adds the partition only on partitioned systems; on other systems the name comes back
        /// unchanged. Example: name "Door 1" with a partition named "East" gives
        /// NameAndPartitionFormat with {0} = "Door 1" and {1} = "East", while an unknown partition
        /// ID puts the UnknownPartition text in {1}.
        /// </summary>
        public static string GetObjectName(string name, int partitionID)
        {
            string suffix = name;
            if (Partition.IsPartitionedSystem())
            {
                suffix = string.Format(Objects.Properties.Resources.NameAndPartitionFormat, name, Partition.GetPartitionName(partitionID));
            }

            return suffix;
        }

        /// <summary>
        /// A cache result that is null, empty or whitespace becomes the UnknownPartition resource
        /// text, so this method never returns a blank name.
        /// </summary>
        public static string GetPartitionName(int partitionID)
        {
            string partitionName = CorePartitionCache.GetPartitionName(partitionID);
            if (string.IsNullOrWhiteSpace(partitionName))
            {
                partitionName = Properties.Resources.UnknownPartition;
            }

            return partitionName;
        }

        /// <summary>
        /// A direct reverse lookup with no fallback; the result for an unknown name is whatever
        /// CorePartitionCache returns.
        /// </summary>
        public static int GetPartitionID(string partitionName)
        {
            return CorePartitionCache.GetPartitionID(partitionName);
        }

        public static bool IsPartitionedSystem()
        {
            return CorePartitionCache.IsPartitionedSystem();
        }

        /// <summary>
        /// GetCurrentAvailablePartitions
        /// </summary>
        public static DataServiceObject[] CurrentAvailablePartitions
        {
            // Read from CorePartitionCache on each access, like the other static lookups in this
            // class.
            get
            {
                return CorePartitionCache.CurrentAvailablePartitions;
            }
        }

        /// <summary>
        /// GetCurrentPartitionCount
        /// </summary>
        public static int CurrentPartitionCount
        {
            get
            {
                return CorePartitionCache.CurrentPartitionCount;
            }
        }

        /// <summary>
        /// Builds a readable CustomSyncError for a failed sync apply. It first clears the message
        /// and looks up the conflicting row. With no row it reports the raw SQL message, or an
        /// empty argument when the error is not SQL, and stops. With a row, a SQL error gets either
        /// the duplicate-name message or the UnknownSqlError message, and a non-SQL error leaves
        /// the message empty.
        /// </summary>
        internal static void SyncApplyChangeFailed(object sender, EventArgs args)
        {
            ApplyChangeFailedEnhancedEventArgs syncArgs = args as ApplyChangeFailedEnhancedEventArgs;
            // Cleared first so that the empty-string test further down can tell whether a specific
            // message has already been chosen.
            syncArgs.CustomSyncError = string.Empty;

            // The as-cast gives null when the failure is not a SqlException; each branch below
            // checks for that.
            SqlException sqlEx = syncArgs.SyncEvent.Error as SqlException;

            DataServiceObject partition = SyncConflictUtilities.returnConflictDso(syncArgs);
            if (partition == null)
            {
                syncArgs.CustomSyncError = string.Format(Properties.Resources.SqlErrorWithNoDSO, sqlEx != null ? sqlEx.Message : string.Empty);
                return;
            }

            if (sqlEx != null)
            {
                // Example: error number 2601 whose message contains "ix_partition_name", compared
                // case-insensitively, gives PartitionNotReplicateDuplicateName filled with the
                // conflicting row's Name.
                if (sqlEx.Number == 2601 && sqlEx.Message.IndexOf("IX_Partition_Name", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    syncArgs.CustomSyncError = string.Format(Properties.Resources.PartitionNotReplicateDuplicateName, partition["Name"]);
                }

                // Reached with an empty message for every SQL error other than the duplicate-name
                // case, so a SQL error with a row never ends with an empty message.
                if (syncArgs.CustomSyncError == "")
                {
                    syncArgs.CustomSyncError = string.Format(Properties.Resources.UnknownSqlError, sqlEx.Message);
                }
            }
        }

        /// <summary>
        /// ReloadCache
        /// </summary>
        public static void ReloadCache()
        {
            CorePartitionCache.ReloadCache();
        }

        /// <summary>
        /// ToString()
        /// </summary>
        /// <returns>
        /// String
        /// </returns>
        public override string ToString()
        {
            // Global and non-global partitions use different format resources, and both take the
            // partition Name as argument {0}.
            System.Text.StringBuilder nameFormat = new System.Text.StringBuilder(
               this.IsGlobalPartition ? Properties.Resources.PartitionNameFormatGlobal : Properties.Resources.PartitionNameFormatNotGlobal);

            return string.Format(nameFormat.ToString(), this.Name);
        }

        /// <summary>
        /// Runs the base validation first. It then checks name uniqueness for new partitions, and
        /// for modified partitions whose Name change is recorded. On a rename it also finds the
        /// privilege named after the old partition name and gives it the new name and description.
        /// A fault from saving that privilege is thrown and ends validation.
        /// </summary>
        protected override void Validate()
        {
            base.Validate();

            // Check if any other partition entities exists with name of this object

            if (this.State == ObjectState.New)
            {
                // Throws DataServiceException when another partition has this name, or when a
                // multi-server environment has no connected master server.
                this.CheckPartitionNameIsUnique();
            }

            if (this.State == ObjectState.Modified)
            {
                // Only a recorded Name change triggers the uniqueness check and the privilege
                // rename; edits to other properties skip both.
                if (this.ChangedPropertyDictionary.ContainsKey("Name") && this.ChangedPropertyDictionary["Name"] != null)
                {
                    PropertyChangedEventArgs nameChange = base.ChangedPropertyDictionary["Name"];
                    string oldNameValue = (string)nameChange.OldValue;
                    string newNameValue = (string)nameChange.NewValue;

                    // Checked before the privilege is looked up or saved, so a duplicate name
                    // throws before any privilege changes.
                    this.CheckPartitionNameIsUnique();

                    // Old and new privilege names come from the same PARTITION_ALL_NAME format, so
                    // the lookup finds the privilege by the name built from the partition's
                    // previous name.
                    string oldPartitionPrivilegeName = string.Format(Properties.Resources.PARTITION_ALL_NAME, oldNameValue);
                    string newPartitionPrivilegeName = string.Format(Properties.Resources.PARTITION_ALL_NAME, newNameValue);
                    string newPartitionPrivilegeDescription = string.Format(Properties.Resources.PARTITION_ALL_DESCRIPTION, newNameValue);

                    // Get privilege for this partition.
                    IDataServiceObject privilege = ClientServerConnection.Instance.FindObject(
                        typeof(Privilege),
                        "Name = ?",
                        new object[] { oldPartitionPrivilegeName },
                        false) as IDataServiceObject;
                    // If no privilege has the old formatted name, the rename continues without any
                    // privilege change.
                    if (privilege != null)
                    {
                        privilege.Property["Name"] = newPartitionPrivilegeName;
                        privilege.Property["Description"] = newPartitionPrivilegeDescription;

                        // The privilege is saved here, during validation, as its own persist call
                        // separate from this partition's save.
                        ServerResult result = ClientServerConnection.Instance.PersistObject(privilege, null);

                        if (result != null && result.Fault != null)
                        {
                            Trace.WriteLine("Unable to save newly renamed privilege for this renamed partition");

                            if (result.Fault != null)
                            {
                                throw new DataServiceException(result.Fault);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks only multi-server authorized environments; everywhere else the method returns
        /// without querying. In those environments the master application server must be connected.
        /// The query runs inside an edit context for the first global partition and an
        /// unconditional router switch, and both are disposed when the using blocks end. It
        /// excludes history and looks for partitions with the same Name.
        /// </summary>
        private void CheckPartitionNameIsUnique()
        {
            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            {
                // When the master server is not connected, the save is refused with
                // MasRequiredPartitionName and reason InvalidValue rather than the check being
                // skipped.
                if (!RouterUtilities.IsServerConnected(RouterUtilities.MasterApplicationServer))
                {
                    DataServiceException de = new DataServiceException("MasRequiredPartitionName", typeof(Partition));
                    de.ReasonCode = DataServiceLayerExceptionCode.InvalidValue;
                    throw de;
                }
                else
                {
                    using (ContextActivator<ISelectedObjectContext> ObjectListContextActivator = new ContextActivator<ISelectedObjectContext>(
                        new SelectedObjectContext(CoreAppServerPartitions.GlobalPartitions[0], ObjectSelectionOperation.EditOperation)))
                    {
                        using (ContextActivator<IRouterSwitchContext> routerActivator = new ContextActivator<IRouterSwitchContext>(new UnconditionalRouterSwitchContext()))
                        {
                            // Check if any other partition entities exists with name of this object
                            string where = "Name = ?";
                            // An existing partition would match its own row, so it is excluded by
                            // ObjectID. Example: renaming partition 7 to East queries "Name = ?
                            // AND ObjectID <> 7" with argument East, and any hit means another
                            // partition already uses that name.
                            if (this.State != ObjectState.New)
                            {
                                // Exclude the current partition
                                where += string.Format(" AND ObjectID <> {0}", this.ObjectID);
                            }

                            CollectionCriteria criteria = new CollectionCriteria();
                            // BypassRouter together with the router switch context above means the
                            // query does not go through the usual routing.
                            criteria.CollectionOptions = CollectionOptions.ExcludeHistory | CollectionOptions.BypassRouter;
                            criteria.WhereClause = where;
                            criteria.Arguments = new object[] { this.Name };
                            // The query is typed on CorePartition rather than on Partition.
                            criteria.TypeFullName = typeof(CorePartition).FullName;

                            DataServiceCollection partitions = ClientServerConnection.Instance.FindCollection(criteria) as DataServiceCollection;
                            // A single match is enough to throw DuplicatePartitionName with reason
                            // InvalidValue.
                            if (partitions != null && partitions.Count > 0)
                            {
                                DataServiceException de = new DataServiceException("DuplicatePartitionName", typeof(Partition));
                                de.ReasonCode = DataServiceLayerExceptionCode.InvalidValue;
                                throw de;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs after the base save, and only when ChangedProperties is empty. It creates the
        /// partition's All privilege and, if that succeeds, grants it to the operator recorded in
        /// LastModifiedByID. It then creates one hardware folder per selectable hardware-folder
        /// type, except on the master server of a multi-server system.
        /// </summary>
        protected override void PostSave()
        {
            base.PostSave();

            // Only perform these modifications if this is the original save,
            // not the revision. Otherwise, the new "All [Partition]" privilege
            // ends up connected to the operator through the revision in the
            // database.

            if (this.ChangedProperties.Length == 0)
            {
                // Filled through the ref argument by CreatePartitionAll with the ID of the new
                // privilege.
                int partitionPrivilegeID = 0;

                // If the created partition is "new" and for non master n-partitions
                // create privilege then and add the partition it to the current operator
                if (Privilege.CreatePartitionAll(this.Name, this.ObjectID, ref partitionPrivilegeID) > 0)
                {
                    // Runs only when CreatePartitionAll returns a positive value. LastModifiedByID
                    // picks the operator who receives the privilege.
                    this.AddPrivToCurrentOperator(partitionPrivilegeID, this.LastModifiedByID);
                }

                if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && RouterUtilities.ResponsibleApplicationServer.IsMasterApplicationServer)
                {
                    // do nothing - management of hardware on multi-server systems is managed via message sent to proximity servers in HardwareFolder.BroadcastMessage()
                }
                else
                {
                    // get all the hardware folders
                    Type hardwareFolderType = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.HardwareFolder"];
                    // Each derived type returned here gets one folder named after this partition,
                    // unless CreateHardwareFolder finds an existing one.
                    Type[] derivedHWTypes = DataUtilities.FindSelectableDerivedClasses(hardwareFolderType, false);
                    foreach (Type hardwareType in derivedHWTypes)
                    {
                        // create them
                        string hardwareName = this.Name;

                        this.CreateHardwareFolder(hardwareName, hardwareType);
                    }
                }
            }
        }

        private void ChangeHardwareFolder(Type hardwareType, string oldNameValue, string newNameValue)
        {
            // Get hardware folder for this partition.
            IDataServiceObject hardwareFolder = ClientServerConnection.Instance.FindObject(
                hardwareType,
                "Name = ?",
                new object[] { oldNameValue },
                false) as IDataServiceObject;

            if (hardwareFolder != null)
            {
                hardwareFolder.Property["Name"] = newNameValue;

                ServerResult result = ClientServerConnection.Instance.PersistObject(hardwareFolder, null);

                if (result != null && result.Fault != null)
                {
                    Trace.WriteLine("Unable to save hardware folder for this partition");
                }
            }
        }

        /// <summary>
        /// Creates one folder of hardwareType for this partition unless a folder already exists. It
        /// first looks for a folder with the same name. If there is none, it looks for one already
        /// linked to this PartitionID and returns if it finds one. A new folder is created only
        /// when both lookups fail, and a save fault is only traced, not thrown.
        /// </summary>
        private void CreateHardwareFolder(string name, Type hardwareType)
        {
            // Get hardware folder for this partition.
            IDataServiceObject hardwareFolder = ClientServerConnection.Instance.FindObject(
                hardwareType,
                "Name = ?",
                new object[] { name },
                false) as IDataServiceObject;

            if (hardwareFolder == null)
            {
                hardwareFolder = ClientServerConnection.Instance.FindObject(
                    hardwareType,
                    "PartitionID = ?",
                    new object[] { this.ObjectID },
                    false) as IDataServiceObject;

                if (hardwareFolder != null)
                {
                    return;
                }
            }

            // Also false when the name lookup found a folder, so a same-named folder is left as
            // is, with no PartitionID written to it.
            if (hardwareFolder == null)
            {
                IDataServiceObject thisHardwareFolder = ClientServerConnection.Instance.CreateObject(hardwareType) as IDataServiceObject;

                if (thisHardwareFolder != null)
                {
                    HardwareFolder hwFolder = thisHardwareFolder as HardwareFolder;

                    // A created object that is not a HardwareFolder, or whose Licensed flag is
                    // false, is dropped without being saved.
                    if (hwFolder != null && hwFolder.Licensed)
                    {
                        thisHardwareFolder.Property["Name"] = name;
                        thisHardwareFolder.Property["PartitionID"] = this.ObjectID;

                        ServerResult result = ClientServerConnection.Instance.PersistObject(thisHardwareFolder, null);

                        if (result != null && result.Fault != null)
                        {
                            Trace.WriteLine("Unable to save hardware folder for this partition");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Delete
        /// </summary>
        protected override void Delete()
        {
            //
            // On deleting of a partition, all privilege objects belonging to this partition
            // should be deleted
            //
            string where = "PartitionID = ?";

            // This single-argument array holding this partition's ObjectID is reused by every
            // query below that filters on a partition-ID column. Related objects are never deleted
            // directly: each one is marked for deletion and added to this.Container before
            // base.Delete is called at the end.
            object[] parameters = new object[] { this.ObjectID };

            // Any exception inside this block is traced with its message, stack and source and
            // then swallowed. The approval-rule check and base.Delete therefore still run, even if
            // only part of the related objects were queued.
            try
            {
                using (IDataServiceCollection queryPriviliges =
                    ClientServerConnection.Instance.FindCollection(typeof(Privilege), where, parameters) as
                    IDataServiceCollection)
                {
                    if (queryPriviliges != null)
                    {
                        if (_trace.TraceVerbose)
                        {
                            Trace.WriteLine(string.Format(
                                CultureInfo.InvariantCulture,
                                "Deleting partition privileges: Partition ({0}) ID: {1}, Number of privileges: {2}",
                                this.Name,
                                this.ObjectID,
                                queryPriviliges.Count));
                        }

                        queryPriviliges.LoadContainerOnEnumeration = true;
                        foreach (Privilege privilege in queryPriviliges)
                        {
                            if (privilege != null)
                            {

                                where = "ParentPrivilegeObjectID = ?";
                                object[] whereParms = new object[] { privilege.ObjectID };
                                // Protected is cleared on each privilege before it is marked. The
                                // app-server partition and pair objects further down are marked
                                // without this step.
                                privilege.Protected = false;
                                privilege.MarkForDeletion = true;
                                this.Container.Add(privilege);
                                // Each privilege's PermissionSpecifiers are found through
                                // ParentPrivilegeObjectID, marked, and added to the Container
                                // right after their parent privilege.
                                using (IDataServiceCollection permissionSpecifiers = ClientServerConnection.Instance.FindCollection(typeof(PermissionSpecifier), where, whereParms) as IDataServiceCollection)
                                {
                                    if (permissionSpecifiers != null)
                                    {
                                        permissionSpecifiers.LoadContainerOnEnumeration = true;
                                        foreach (PermissionSpecifier permissionSpecifier in permissionSpecifiers)
                                        {
                                            permissionSpecifier.MarkForDeletion = true;
                                            this.Container.Add(permissionSpecifier);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                if (_trace.TraceVerbose)
                {
                    Trace.WriteLine(string.Format(
                        CultureInfo.InvariantCulture,
                        "Deleted partition privileges: Partition Id: {0}",
                        this.ObjectID));
                }

                //Clean up the CoreAppServerPartitions that associated with the deleted partition ID
                where = "PartitionOwnedID = ?";

                // Reuses parameters, so this query matches CoreAppServerPartitions rows whose
                // PartitionOwnedID equals this partition's ID.
                using (IDataServiceCollection queryCoreAppPartitions =
                    ClientServerConnection.Instance.FindCollection(typeof(CoreAppServerPartitions), where, parameters) as
                    IDataServiceCollection)
                {
                    if (queryCoreAppPartitions != null)
                    {
                        if (_trace.TraceVerbose)
                        {
                            Trace.WriteLine(string.Format(
                                CultureInfo.InvariantCulture,
                                "Deleting CoreAppServerPartitions: Partition ({0}) ID: {1}, Number of privileges: {2}",
                                this.Name,
                                this.ObjectID,
                                queryCoreAppPartitions.Count));
                        }

                        foreach (CoreAppServerPartitions appPartition in queryCoreAppPartitions)
                        {
                            if (appPartition != null)
                            {
                                appPartition.MarkForDeletion = true;
                                this.Container.Add(appPartition);
                            }                        
                        }

                        if (_trace.TraceVerbose)
                        {
                            Trace.WriteLine(string.Format(
                                CultureInfo.InvariantCulture,
                                "Deleted CoreAppServerPartitions : Partition Id: {0}",
                                this.ObjectID));
                        }
                    }
                }

                //Clean up the VisitSiteHostPair that associated with the deleted partition ID
                where = "HostPartitionID = ?";
                // The pair types are resolved by full name through TypeManager instead of being
                // referenced directly.
                Type hostSitePartition = TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.VisitSiteHostPair"];
                using (IDataServiceCollection queryVisitSiteHostPair =
                    ClientServerConnection.Instance.FindCollection(hostSitePartition, where, parameters) as
                    IDataServiceCollection)
                {
                    if (queryVisitSiteHostPair != null)
                    {
                        if (_trace.TraceVerbose)
                        {
                            Trace.WriteLine(string.Format(
                                CultureInfo.InvariantCulture,
                                "Deleting VisitSiteHostPairs: Partition ({0}) ID: {1}, Number of privileges: {2}",
                                this.Name,
                                this.ObjectID,
                                queryVisitSiteHostPair.Count));
                        }

                        // Every returned row is marked and queued; unlike the loops above, this
                        // loop has no null check.
                        foreach (DataServiceObject hostSite in queryVisitSiteHostPair)
                        {
                            hostSite.MarkForDeletion = true;
                            this.Container.Add(hostSite);
                        }

                        if (_trace.TraceVerbose)
                        {
                            Trace.WriteLine(string.Format(
                                CultureInfo.InvariantCulture,
                                "Deleted VisitSiteHostPairs : Partition Id: {0}",
                                this.ObjectID));
                        }
                    }
                }

                //Clean up the AccessRequestSitePersonnelPair that associated with the deleted partition ID
                where = "PersonnelPartitionID = ?";
                Type arsPersonnel = TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.AccessRequestSitePersonnelPair"];
                using (IDataServiceCollection queryAccessRequestSitePersonnelPair =
                    ClientServerConnection.Instance.FindCollection(arsPersonnel, where, parameters) as
                    IDataServiceCollection)
                {
                    if (queryAccessRequestSitePersonnelPair != null)
                    {
                        if (_trace.TraceVerbose)
                        {
                            Trace.WriteLine(string.Format(
                                CultureInfo.InvariantCulture,
                                "Deleting AccessRequestSitePersonnelPairs: Partition ({0}) ID: {1}, Number of privileges: {2}",
                                this.Name,
                                this.ObjectID,
                                queryAccessRequestSitePersonnelPair.Count));
                        }

                        // Same pattern as the visit-site pairs, filtered on PersonnelPartitionID.
                        foreach (DataServiceObject arsSite in queryAccessRequestSitePersonnelPair)
                        {
                            arsSite.MarkForDeletion = true;
                            this.Container.Add(arsSite);
                        }

                        if (_trace.TraceVerbose)
                        {
                            Trace.WriteLine(string.Format(
                                CultureInfo.InvariantCulture,
                                "Deleted AccessRequestSitePersonnelPairs : Partition Id: {0}",
                                this.ObjectID));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(string.Format(
                                CultureInfo.InvariantCulture,
                                "Partition Deletion. Message: {0}, Stack: {1}, Source: {2}",
                                ex.Message,
                                ex.StackTrace,
                                ex.Source));
            }

            #region ApprovalRuleMember
            {
                //Check if approval rule uses this partition
                Type approvalRuleMemberType = TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.ApprovalRuleMember"];

                // This query runs outside the try block, so a match throws
                // PartitionLinkedToApprovalRule with this partition's Name and stops the delete
                // before base.Delete. By that point the related objects have already been added to
                // the Container.
                CollectionCriteria criteria = new CollectionCriteria();
                criteria.CollectionOptions = CollectionOptions.ExcludeHistory | CollectionOptions.BypassRouter;
                criteria.WhereClause = "TargetGUID = ? and TargetType = ?";
                // Matches approval rule members by this partition's GUID together with the full
                // name of its ClassType.
                criteria.Arguments = new object[] { GUID, this.ClassType.FullName };
                criteria.TypeFullName = approvalRuleMemberType.FullName;

                IDataServiceCollection partitions = ClientServerConnection.Instance.FindCollection(criteria) as IDataServiceCollection;
                if (partitions != null && partitions.Count > 0)
                {
                    DataServiceException de = new DataServiceException("PartitionLinkedToApprovalRule", approvalRuleMemberType, new object[] { this.Name });
                    de.ReasonCode = DataServiceLayerExceptionCode.InvalidValue;
                    throw de;
                }
            }
            #endregion


            // The exact full-name comparison means an object whose ClassType is a different class
            // skips this cleanup. The cleanup also runs only on partitioned systems.
            if (string.Compare(ClassType.FullName, typeof(Partition).FullName) == 0 && IsPartitionedSystem())
            {
                //if the user is deleting partition the approval rules that resided
                //on this partition are also deleted the same way the system works
                //when deleting a funcionality from Manage->Wizard->Approval rule
                CleanupPartitionPairObjects("LanneDex.NextGen.Common.SecurityObjects.VisitSiteHostPair", "HostPartitionID");
                // Each call queues every object of the named pair type whose given column equals
                // this partition's ID; a type name that TypeManager does not resolve is skipped.
                CleanupPartitionPairObjects("LanneDex.NextGen.Common.SecurityObjects.AccessRequestSiteClearancePair", "ClearancePartitionID");
                CleanupPartitionPairObjects("LanneDex.NextGen.Common.SecurityObjects.AccessRequestSitePersonnelPair", "PersonnelPartitionID");
                CleanupPartitionPairObjects("LanneDex.NextGen.Common.SecurityObjects.AccessRequestSiteRequestorPair", "RequestorPartitionID");
            }

            // Runs last, after related objects are in the Container and the approval-rule check
            // has passed.
            base.Delete();
        }

        /// <summary>
        /// Add a new privilege to the current operator.
        /// </summary>
        /// <param name="newPrivID">ID of the new privilege.</param>
        /// <param name="lastModifiedByID">ID of the operator.</param>
        private void AddPrivToCurrentOperator(int newPrivID, int lastModifiedByID)
        {
            // ArgumentException and DataServiceException are traced at error level and swallowed,
            // so a failed grant does not fail PostSave; any other exception propagates.
            try
            {
                // Get the current operator
                Operator currentOperator = DataUtilities.Downcast<Operator>(
                    ClientServerConnection.Instance.FindObject(typeof(Operator), lastModifiedByID, true));

                // The existence check pairs the operator's ID with fixed ScheduleID and
                // PrivilegeID values. If such a pair exists, the method returns without adding
                // newPrivID.
                string where = "OperatorID=? and ScheduleID = 2 and PrivilegeID = 1";
                object[] parameters = new object[] { currentOperator.ObjectID };

                // Make sure the operator doesn't already have this permission
                OperatorPrivilegePair dop = ClientServerConnection.Instance.FindObject(typeof(OperatorPrivilegePair), where, parameters) as OperatorPrivilegePair;

                if (dop != null)
                {
                    // This user already has permission for this privilege.
                    return;
                }

                // Get the OperatorPrivilegePair type object that was carried
                // from the server and subsequently instantiated in the client's TypeManager.
                OperatorPrivilegePair privilegePair = ClientServerConnection.Instance.CreateObject(typeof(OperatorPrivilegePair)) as OperatorPrivilegePair;

                privilegePair.OperatorID = currentOperator.ObjectID;
                privilegePair.PrivilegeID = newPrivID;
                // The schedule item is loaded by the fixed ObjectID 2, and its ObjectID is copied
                // into the new pair.
                parameters = new object[] { 2 };
                IScheduleItem scheduleItem = ClientServerConnection.Instance.FindObject(typeof(ScheduleItem), "ObjectID=?", parameters, false) as IScheduleItem;

                privilegePair.ScheduleID = scheduleItem.ObjectID;

                // Add it to the operator
                currentOperator.Container.Add(privilegePair);
                // The new pair is added to the operator's Container and saved by persisting the
                // operator; a fault in the result is only traced.
                ServerResult result = ClientServerConnection.Instance.PersistObject(currentOperator, currentOperator);

                if (result != null && result.Fault != null)
                {
                    if (_trace.TraceError)
                    {
                        Trace.WriteLine("Unable to save OperatorPrivilegePair for this partition");
                    }
                }
            }
            catch (ArgumentException ex)
            {
                if (_trace.TraceError)
                {
                    Trace.WriteLine(ex);
                }
            }
            catch (DataServiceException ex)
            {
                if (_trace.TraceError)
                {
                    Trace.WriteLine(ex);
                }
            }
        }

        /// <summary>
        /// Resolves the type by name and, if it is known, finds the objects whose fieldName column
        /// equals this ObjectID, then marks each for deletion and adds it to the Container.
        /// Example: ("…VisitSiteHostPair", "HostPartitionID") gives the where clause
        /// "HostPartitionID=?" with this partition's ID. Unlike the approval-rule query, this
        /// criteria sets no CollectionOptions.
        /// </summary>
        private void CleanupPartitionPairObjects(string typeToRemoveStr, string fieldName)
        {
            Type typeToRemove = TypeManager.Instance[typeToRemoveStr];
            if (typeToRemove != null)
            {
                CollectionCriteria criteria = new CollectionCriteria();
                if (criteria != null)
                {
                    criteria.WhereClause = string.Format("{0}=?", fieldName);
                    criteria.Arguments = new object[] { this.ObjectID };
                    criteria.TypeFullName = typeToRemove.FullName;
                    using (IDataServiceCollection collection = ClientServerConnection.Instance.FindCollection(criteria) as
                       IDataServiceCollection)
                    {
                        if (collection != null)
                        {
                            foreach (DataServiceObject obj in collection)
                            {
                                obj.MarkForDeletion = true;
                                this.Container.Add(obj);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Computed, not stored. It asks ApplicationServerClient for the server responsible for
        /// this partition's ObjectID and returns that server's Name, or an empty string when no
        /// server is returned.
        /// </summary>
        [ConfigurableAttribute(ConfigurableParams.GlobalConfigurable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AlwaysStored)]
        [ToolTipText(typeof(Partition), "AppServerName")]
        [UserInterfaceProperty(
            ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox",
            QuickSearch = false)]
        [UserSelectable(
            UserSelectableParams.Default,
            SupportedByAppServer = true,
            SupportedByStandalone = false)]
        [PropertyCacheEnabled("")]
        public String AppServerName
        {
            get
            {
                int partitionId = ObjectID;

                CoreApplicationServer appServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(partitionId);

                if (appServer != null)
                {
                    return appServer.Name;
                }

                return "";
            }
        }

        public bool CauseListManagedByDevice
        {
            get { return true; }
        }

        public String GetDefaultCauseListValue(string listId)
        {
            string strValue = "";

            return strValue;
        }

        #region "IPartition"
        /// <summary>
        /// Read-only in this class. A missing value returns Int32.MinValue, which is outside the
        /// validated range of 1 to Int32.MaxValue.
        /// </summary>
        [ToolTipText(typeof(Partition), "PartitionObjectIDToolTipText")]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public override Int32 ObjectID
        {
            get
            {
                // This column is never null.
                object rawValue = this["ObjectID"];
                if (rawValue == null)
                {
                    return Int32.MinValue;
                }
                return (Int32)rawValue;
            }
        }

        /// <summary>
        /// A missing value reads as an empty string instead of null, so string operations on
        /// Description do not need a null check.
        /// </summary>
        [ToolTipText(typeof(Partition), "PartitionDescriptionToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(
            ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBoxMultiLine",
            QuickSearch = true)]
        public override String Description
        {
            get
            {
                // This column is never null.
                object rawValue = this["Description"];
                if (rawValue == null)
                {
                    return "";
                }
                return (String)rawValue;
            }
            // Don't have to worry about nullable columns since value could never be null.
            set { this["Description"] = value; }
        }

        /// <summary>
        /// A missing value returns a fixed Guid instead of failing on the cast. Delete uses this
        /// GUID to look for approval rule members.
        /// </summary>
        [ToolTipText(typeof(Partition), "PartitionGUIDToolTipText")]
        public override Guid GUID
        {
            get
            {
                // This column is never null.
                object rawValue = this["GUID"];
                if (rawValue == null)
                {
                    return new Guid("00000000000000000000000000000000");
                }
                return (Guid)rawValue;
            }
            // Don't have to worry about nullable columns since value could never be null.
            set { this["GUID"] = value; }
        }

        /// <summary>
        /// A missing value reads as Int32.MinValue. PostSave passes this value to
        /// AddPrivToCurrentOperator as the operator to look up.
        /// </summary>
        [ToolTipText(typeof(Partition), "PartitionLastModifiedByIDToolTipText")]
        [ConfigurableAttribute(ConfigurableParams.LocalConfigurable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AlwaysStored)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public override Int32 LastModifiedByID
        {
            get
            {
                // This column is never null.
                object rawValue = this["LastModifiedByID"];
                if (rawValue == null)
                {
                    return Int32.MinValue;
                }
                return (Int32)rawValue;
            }
            // Don't have to worry about nullable columns since value could never be null.
            set { this["LastModifiedByID"] = value; }
        }

        /// <summary>
        /// The setter converts to UTC before storing. Values of Kind Utc are unchanged, and Local
        /// or Unspecified values are treated as local, so 10:00 at UTC+2 is stored as 08:00. The
        /// getter returns the stored value without converting back, or PlatformValues.MinDate when
        /// no value is stored.
        /// </summary>
        [ToolTipText(typeof(Partition), "PartitionLastModifiedTimeToolTipText")]
        [ConfigurableAttribute(ConfigurableParams.LocalConfigurable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AlwaysStored)]
        [DynamicViewAttribute(typeof(Partition), DynamicViewColumnType.DateTimeStandard, DateTimeKind = DateTimeKind.Local)]
        public override DateTime LastModifiedTime
        {
            get
            {
                // This column is never null.
                object rawValue = this["LastModifiedTime"];
                if (rawValue == null)
                {
                    return PlatformValues.MinDate;
                }
                return (DateTime)rawValue;
            }
            set
            {
                value = value.ToUniversalTime();
                // Don't have to worry about nullable columns since value could never be null.
                this["LastModifiedTime"] = value;
            }
        }

        /// <summary>
        /// A missing name reads as an empty string. Validate, the uniqueness query, ToString, the
        /// privilege names and the hardware folder names all use this value.
        /// </summary>
        [ToolTipText(typeof(Partition), "PartitionNameToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(
            ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox",
            QuickSearch = true)]
        public override String Name
        {
            get
            {
                // This column is never null.
                object rawValue = this["Name"];
                if (rawValue == null)
                {
                    return "";
                }
                return (String)rawValue;
            }
            // Don't have to worry about nullable columns since value could never be null.
            set { this["Name"] = value; }
        }

        /// <summary>
        /// A missing value reads as false.
        /// </summary>
        [ToolTipText(typeof(Partition), "PartitionProtectedToolTipText")]
        public override Boolean Protected
        {
            get
            {
                // This column is never null.
                object rawValue = this["Protected"];
                if (rawValue == null)
                {
                    return false;
                }
                return (Boolean)rawValue;
            }
            // Don't have to worry about nullable columns since value could never be null.
            set { this["Protected"] = value; }
        }

        /// <summary>
        /// Nullable column: a stored null reads as false, so the getter returns the same value for
        /// null and false.
        /// </summary>
        [PersistentPropertyAttribute(
          "Shared",
          DbType.Boolean,
          Nullable = true,
          IsIndex = false)]
        [ToolTipText(typeof(Partition), "PartitionSharedToolTipText")]
        public virtual Boolean Shared
        {
            get
            {
                // This column is nullable.
                object rawValue = this["Shared"];
                if (rawValue == null)
                {
                    return false;
                }
                return (Boolean)rawValue;
            }
            set { this["Shared"] = value; }
        }
        #endregion
        #region "ICorePartition"

        /// <summary>
        /// Nullable column with a declared default of false; a stored null also reads as false.
        /// </summary>
        [PersistentPropertyAttribute(
            "DefaultRecord",
            DbType.Boolean,
            Nullable = true,
            IsIndex = false,
            DefaultValue = false)]
        [ToolTipText(typeof(Partition), "PartitionDefaultRecordToolTipText")]
        public virtual Boolean DefaultRecord
        {
            get
            {
                // This column is nullable.
                object rawValue = this["DefaultRecord"];
                if (rawValue == null)
                {
                    return false;
                }
                return (Boolean)rawValue;
            }
            set { this["DefaultRecord"] = value; }
        }

        /// <summary>
        /// Passes straight through to CorePartition and only adds UI and selection attributes.
        /// ToString picks its format resource from this flag.
        /// </summary>
        [UserSelectable(
            UserSelectableParams.Default,
            SupportedByAppServer = true,
            SupportedByStandalone = false)]
        [ToolTipText(typeof(Partition), "IsGlobalPartitionToolTipText")]
        [UserInterfaceProperty(
            ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",
            QuickSearch = true)]
        public override Boolean IsGlobalPartition
        {
            get { return base.IsGlobalPartition; }
            set { base.IsGlobalPartition = value; }
        }
        #endregion
    }
}
