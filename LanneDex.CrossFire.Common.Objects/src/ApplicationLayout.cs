/*
 * Persists an application layout and keeps its links to other stored objects consistent.
 * Initialize builds the in-memory Container from stored ViewerLink and ApplicationLayoutFilterItem
 * rows. Validate and Delete look up EventAssessLink and OperatorApplicationLayoutPair rows that
 * point at this layout and throw validation errors while any exist. CopyTo clones the settings and
 * the viewer tree into another layout. Each persistent property reads and writes a named slot in
 * the base property bag and returns a fixed default when that slot is empty. A static handler
 * turns SQL errors raised during synchronisation into readable messages.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Extensions;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using DataServiceObject=LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject;
using PropertyCacheEnabledAttribute=LanneDex.CrossFire.Common.DataServiceLayer.PropertyCacheEnabledAttribute;
using System.Runtime.Serialization;
using PropertyChangedEventArgs = LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// The ChildCollection attributes tie each listed child type to this layout through its
    /// ApplicationLayoutID column, matched against ObjectID. LookUpID links PartitionKey to the
    /// Partition objects by PartitionID.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    [ChildCollection("LanneDex.CrossFire.Common.Objects.EventViewer", "ObjectID", "ApplicationLayoutID", ChildCollectionAccess.All,
        36)]
    [ChildCollection("LanneDex.CrossFire.Common.Objects.ActivityViewer", "ObjectID", "ApplicationLayoutID", ChildCollectionAccess.All, 37)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ExplorerBarViewer", "ObjectID", "ApplicationLayoutID", ChildCollectionAccess.All, 38)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.SwipeAndShow", "ObjectID", "ApplicationLayoutID", ChildCollectionAccess.All, 39)]
    [ChildCollection("LanneDex.CrossFire.Common.Objects.Viewers", "ObjectID", "ApplicationLayoutID", ChildCollectionAccess.All, 40)]
    [ChildCollection("LanneDex.CrossFire.Common.Objects.ApplicationLayoutFilterItem", "ObjectID", "ApplicationLayoutID", 41)]
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [PredefinedIdImportHelper]
    [System.Runtime.InteropServices.Guid("ab705e49-0521-4c62-8335-eba7f21e3724")]
    [PersistentClass("ApplicationLayout", false)]
    [ClassDescription(typeof(ApplicationLayout), "ApplicationLayoutDescription")]
    [UserSelectable(UserSelectableParams.Both)]
	public class ApplicationLayout : DataServiceObject, IApplicationLayout
    {
        /// <summary>
        /// Collection options passed to every reference lookup that Validate and Delete run against
        /// EventAssessLink and OperatorApplicationLayoutPair.
        /// </summary>
        private const CollectionOptions ReferenceLookupOptions = (CollectionOptions)1056;

        #region Public Methods

        /// <summary>
        /// Validates the property and sets error codes on base.
        /// </summary>
        protected override void Validate()
        {          
            // The reference checks run only on an edit of an already stored layout that changes
            // AppLayoutType. New objects and edits to other fields skip straight to the partition
            // propagation below.
            if (State == ObjectState.Modified && ChangedPropertyDictionary.ContainsKey("AppLayoutType"))
            {
                PropertyChangedEventArgs appLayoutTypeChange = ChangedPropertyDictionary["AppLayoutType"];
                // A recorded change with a null old value is let through without checks, so giving
                // the type its first value is allowed. A missing change record, or a real old
                // value, both lead to the reference checks.
                if (appLayoutTypeChange == null || appLayoutTypeChange.OldValue != null)
                {
                    // EventAssessLink rows point at their target through an ID plus the target's
                    // full type name, so both are matched. Another class with the same ObjectID
                    // does not count as a reference.
                    string filter = "TargetID = ? and TargetType = ?";
                    object[] values = {ObjectID, ClassType.FullName};
                    IDataServiceCollection col =
                        ClientServerConnection.Instance.FindCollection(typeof (EventAssessLink), filter, values, null,
                            ReferenceLookupOptions) as
                            IDataServiceCollection;
                    if (col != null)
                    {
                        // A single referencing link is enough to refuse the type change. The
                        // thrown exception carries ValidationError so callers can tell it apart
                        // from storage failures.
                        if (col.Count > 0)
                        {
                            var exession = new DataServiceException("CantChangeApplicationLayoutType",
                                typeof (ApplicationLayout)) {ReasonCode = DataServiceLayerExceptionCode.ValidationError};

                            throw exession;
                        }
                        col.Dispose();
                    }

                    // Second guard: the layout type cannot change while any operator is paired
                    // with this layout.
                    DataServiceCollection operCol =
                        ClientServerConnection.Instance.FindCollection(typeof (OperatorApplicationLayoutPair),
                            "ApplicationLayoutID = ?",
                            new object[] {ObjectID}, null, ReferenceLookupOptions) as DataServiceCollection;

                    if (operCol != null)
                    {
                        if (operCol.Count > 0)
                        {
                            var exception = new DataServiceException("CantChangeApplicationLayoutTypeUsedByOperator",
                                typeof (ApplicationLayout))
                            {ReasonCode = DataServiceLayerExceptionCode.ValidationError};

                            throw exception;
                        }
                        operCol.Dispose();
                    }
                }
            }

            // Copies this layout's PartitionID onto every loaded child that has a PartitionID
            // property, so children are saved in the same partition as their owner. Children
            // without that property are left alone.
            foreach (IDataServiceObject dataServiceObject in Container)
            {
                if (dataServiceObject.Property.Contains("PartitionID"))
                {
                    dataServiceObject.Property["PartitionID"] = Property["PartitionID"];
                }
            }
            // Runs last, after the partition values have been pushed down to the children.
            AppServerValidationHelper.ValidateLocalOnlyObject(this);
            
        }

        /// <summary>
        ///   Returns the name of the application layout.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        ///   Copies all properties and the <see cref="IDataServiceObject.Container"/> to the specified object.
        /// </summary>
        /// <param name="newObject"> Target object for copy. Properties and container are copied to this object. </param>
        public override void CopyTo(IDataServiceObject newObject)
        {
            // Only targets that implement IApplicationLayout get the layout settings and children
            // copied. Any other target is passed straight to base.CopyTo.
            var appLayoutOfNewObject = newObject as IApplicationLayout;

            if (appLayoutOfNewObject != null)
            {
                // Name, Partition, Template and Protected are not set here. Only the listed
                // settings are copied explicitly, and base.CopyTo handles the rest.
                appLayoutOfNewObject.Description = Description;
                appLayoutOfNewObject.OuterLayoutDefinition = OuterLayoutDefinition;
                appLayoutOfNewObject.AppLayoutType = AppLayoutType;
                appLayoutOfNewObject.AutoCloseOnAck = AutoCloseOnAck;
                appLayoutOfNewObject.ConfirmOnAutoClose = ConfirmOnAutoClose;
                appLayoutOfNewObject.AutoCloseOnClear = AutoCloseOnClear;
                appLayoutOfNewObject.ConfirmEventClearOnAutoClose = ConfirmEventClearOnAutoClose;
                appLayoutOfNewObject.Locked = Locked;
                appLayoutOfNewObject.AllowFiltering = AllowFiltering;
                appLayoutOfNewObject.ShowMaintenanceObject = ShowMaintenanceObject;

                if (Container.Count > 0)
                {
                    foreach (IDataServiceObject child in Container)
                    {
                        // Children marked for deletion are not cloned, so the copy matches the
                        // layout as it will be once saved.
                        if (!child.MarkForDeletion)
                        {
                            Type type = null;
                            // Prefers the class type stored in the child's ObjectKey and falls
                            // back to the runtime type. For example, a viewer that has never been
                            // saved has no key, so GetType() decides which class to create.
                            if (child != null && child.ObjectKey != null)
                            {
                                type = child.ObjectKey.ClassType;
                            }
                            else
                            {
                                type = child.GetType();
                            }
                            var newChildObject =
                                ClientServerConnection.Instance.CreateObject(type) as IDataServiceObject;
                            if (newChildObject != null)
                            {
                                // The child copies itself first, and then its Container is walked
                                // for link and filter objects to clone alongside it.
                                child.CopyTo(newChildObject);

                                foreach (IDataServiceObject container in child.Container)
                                {
                                    // A viewer link is cloned under the new child. The loop then
                                    // stops, so only the first viewer link in the child's
                                    // container is carried over. Initialize puts one link under
                                    // each viewer.
                                    var viewerLink = container as IViewerLink;
                                    if (viewerLink != null)
                                    {
                                        var newViewerLink =
                                            ClientServerConnection.Instance.CreateObject(typeof (ViewerLink)) as
                                                IViewerLink;
                                        if (newViewerLink == null)
                                        {
                                            // If the link cannot be created, the scan of this
                                            // child also stops, and the new child is still added
                                            // below without a link.
                                            break;
                                        }

                                        viewerLink.CopyTo(newViewerLink);
                                        newChildObject.Container.Add(newViewerLink);
                                        break;
                                    }

                                    // Filter items found inside a child's container are added to
                                    // the new layout's own Container, not to the new child.
                                    var applicationLayoutFilterItem = container as IApplicationLayoutFilterItem;
                                    if (applicationLayoutFilterItem != null)
                                    {
                                        var newApplicationLayoutFilterItem =
                                            ClientServerConnection.Instance.CreateObject(
                                                typeof (ApplicationLayoutFilterItem)) as
                                                IApplicationLayoutFilterItem;
                                        if (newApplicationLayoutFilterItem != null)
                                        {
                                            applicationLayoutFilterItem.CopyTo(newApplicationLayoutFilterItem);
                                            appLayoutOfNewObject.Container.Add(newApplicationLayoutFilterItem);
                                        }
                                    }
                                }
                                // Adds each cloned child after its links, so the new child already
                                // holds its viewer link when it joins the target layout.
                                appLayoutOfNewObject.Container.Add(newChildObject);
                            }
                        }
                    }
                }
            }
            base.CopyTo(newObject);
        }

        /// <summary>
        /// Initializes this instance<see cref="LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject.Container"/> collection with the 
        /// related objects from the database.
        /// </summary>
        protected override void Initialize(bool loadContainer)
        {
            // With loadContainer false nothing is fetched and the Container keeps whatever it
            // already holds.
            if (loadContainer)
            {
                // A layout without an ObjectKey has not been stored yet, so there are no related
                // rows to load.
                if (ObjectKey == null)
                {
                    return;
                }

                // Each ViewerLink row names a viewer by ViewerID and ViewerType. The viewer is
                // fetched from those values and the link is placed beneath it.
                IDataServiceCollection viewerCol =
                    ClientServerConnection.Instance.FindCollection(typeof (ViewerLink), "ApplicationLayoutID=?",
                        new[] {ObjectKey.Values[0]}) as IDataServiceCollection;
                if (viewerCol != null)
                {
                    int ID = 0;
                    CoreApplicationServer coreAppServerToFindRelationObjects=null;

                    // On the master application server in an authorized multi-server setup, the
                    // server responsible for this layout's PartitionID is looked up once. Its ID
                    // range then filters the viewers below.
                    if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
                    {
                        coreAppServerToFindRelationObjects = ApplicationServerClient.Instance.FindResponsibleApplicationServer(PartitionID);
                    }

                    foreach (IDataServiceObject dataServiceObject in viewerCol)
                    {
                        // ViewerID is cast straight to int, so each link row must hold an integer
                        // ViewerID.
                        ID = (int) dataServiceObject.Property["ViewerID"];
                        if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
                        {
                            // Viewer IDs above 5000 that fall outside the responsible server's
                            // range are skipped, and so is any ID above RangeEnd. For example,
                            // with RangeStart 10000 and RangeEnd 19999, ID 42 and ID 12000 are
                            // kept, while ID 7000 and ID 25000 are skipped. When no responsible
                            // server is found, every link is kept.
                            if (coreAppServerToFindRelationObjects != null && ID > 5000 && ID < coreAppServerToFindRelationObjects.RangeStart)
                                continue;
                            if (coreAppServerToFindRelationObjects != null && ID > coreAppServerToFindRelationObjects.RangeEnd)
                                continue;
                        }
                        // ViewerType holds a type name that TypeManager resolves to the viewer's
                        // class, so links can point at several viewer classes.
                        Type classType = TypeManager.Instance[(string) dataServiceObject.Property["ViewerType"]];
                        var viewer =
                            ClientServerConnection.Instance.FindObject(new ObjectKey(classType, ID), true) as
                            IDataServiceObject;

                        // When the viewer cannot be found, both the viewer and its link are left
                        // out of the Container.
                        if (viewer != null)
                        {
                            viewer.Container.Add(dataServiceObject);
                            Container.Add(viewer);
                        }
                    }
                    // The collection is disposed only after the loop, because the link objects
                    // taken from it are still held in the viewers' containers.
                    viewerCol.Dispose();
                }

                // Filter items sit directly in the layout's Container, next to the viewers, and
                // are not wrapped in any other object.
                using (
                    IDataServiceCollection filterItemCol =
                        ClientServerConnection.Instance.FindCollection(typeof (ApplicationLayoutFilterItem),
                            "ApplicationLayoutID=?", new[] {ObjectKey.Values[0]}) as IDataServiceCollection
                    )
                {
                    if (filterItemCol != null)
                    {
                        foreach (IDataServiceObject dataServiceObject in filterItemCol)
                        {
                            Container.Add(dataServiceObject);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes this instance <see cref="DataServiceObject.ObjectKey"/> from the database.
        /// </summary>
        /// <exception cref="DataServiceException">Thrown on errors when deleting from the database.</exception>
        protected override void Delete()
        {
            // Deletion is refused while any operator is still paired with this layout. The pair
            // count is read first and the collection is disposed before the decision is made.
            DataServiceCollection OperApplictionLayoutPair =
                ClientServerConnection.Instance.FindCollection(typeof (OperatorApplicationLayoutPair),
                    "ApplicationLayoutID = ?",
                    new object[] {ObjectID}, null, ReferenceLookupOptions) as DataServiceCollection;
            int count = 0;
            if (OperApplictionLayoutPair != null)
            {
                count = OperApplictionLayoutPair.Count;
                OperApplictionLayoutPair.Dispose();
            }
            if (count > 0)
            {
                var exession = new DataServiceException("OperApplicationLayoutPairNeedsDeleting",
                    ClassType)
                {ReasonCode = DataServiceLayerExceptionCode.ValidationError};

                throw exession;
            }

            // Same TargetID and TargetType lookup as in Validate: any EventAssessLink targeting
            // this layout blocks the delete.
            string filter = "TargetID = ? and TargetType = ?";
            object[] values = {ObjectID, ClassType.FullName};
            IDataServiceCollection col =
                ClientServerConnection.Instance.FindCollection(typeof (EventAssessLink), filter, values, null,
                    ReferenceLookupOptions) as
                    IDataServiceCollection;
            if (col != null && col.Count > 0)
            {
                var exession = new DataServiceException("EventAssessLinksNeedsDeleting",
                    ClassType)
                {ReasonCode = DataServiceLayerExceptionCode.ValidationError};
                throw exession;
            }
            // base.Delete is reached only when both reference checks find no rows.
            base.Delete();
        }

        /// <summary>
        /// Audits the object.
        /// </summary>
        /// <param name="messageType">Type of the message.<seealso cref="LanneDex.CrossFire.Common.Core.Core.Audit.EventType"/></param>
        /// <param name="args">The <see cref="PropertyChangedEventArgs"/> that has changed.</param>
        /// <param name="noAuditDetailList">The hashtable of properties that shouldnt be added as detail.</param>
        /// <param name="auditProperties">The hashtable with properties that should be audited</param>
        /// <param name="enableFieldAudit">The enable field audit.</param>
        /// <param name="enableNoDetailAudit">if set to <c>true</c> then field specified as noAudit is also audited.</param>
        /// <param name="reserved"></param>		
        /// <returns>
        /// An array with audit objects to calling method.
        /// </returns>
        /// <exception cref="AuditException">Thrown if <paramref name="args"/> and <paramref name="auditProperties"/> are null.</exception>
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList,
            Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // Only field-level audits of changes have their ID values replaced by readable names.
            // Every other message type goes to the base audit unchanged.
            if (enableFieldAudit && messageType.Equals("ObjectChanged"))
            {
                if (args != null && auditProperties != null)
                {
                    // args is passed by reference, so the converter can swap in a new array, and
                    // that array is what goes on to the base call.
                    LogMessageFormats.LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
                }
            }
            return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit,
                enableNoDetailAudit, reserved);
        }

        #endregion

        #region Public Properties

        [PropertyCacheEnabled("PartitionID")]
        [ToolTipText(typeof (ApplicationLayout), "PartitionToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Edit)]
        [Configurable(ConfigurableParams.Mandatory)]
        [UserSelectable]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl",QuickSearch=false)]
        public ObjectKey PartitionKey
        {
            get
            {
                // Any PartitionID below 1, including Int32.MinValue when no partition is set,
                // turns into a Partition key with value 0. For example, PartitionID 3 gives
                // Partition key 3, and an unset value gives key 0.
                return PartitionID >= 1 ? new ObjectKey(typeof(Partition), PartitionID) : new ObjectKey(typeof(Partition), 0);
            }

            set
            {
                // An empty key falls back to the server's default partition instead of leaving
                // PartitionID unset.
                if (value == null || value.Values == null || value.Values[0] == null)
                {
                    PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                }
                else
                {
                    // The first key value is cast to int, so a key holding any other type throws
                    // here.
                    PartitionID = (int)value.Values[0];
                }
            }
        }

        /// <summary>
        /// Creates a new filter item without exposing the PropertyCache.
        /// </summary>
        /// <param name="filteringPartitionKey">Future Containing <see cref="IApplicationLayoutFilterItem"/> </param>
        /// <param name="addToContainer">Whether the object should be added in <see cref="DataServiceObject.Container"/></param>
        /// <returns>New instance of <see cref="IApplicationLayoutFilterItem"/></returns>
        public IApplicationLayoutFilterItem NewFilterPartition(ObjectKey filteringPartitionKey, bool addToContainer)
        {
            // Creates the filter item through the private overload, and adds it to the Container
            // only when addToContainer is true. Callers that pass false must keep track of the
            // item themselves.
            IApplicationLayoutFilterItem appLayoutFilterItem = NewFilterPartition(filteringPartitionKey);

            if (addToContainer)
            {
                Container.Add(appLayoutFilterItem);
            }

            return appLayoutFilterItem;

        }

        /// <summary>
        /// Creates a new filter item without exposing the PropertyCache.
        /// </summary>
        /// <param name="filteringPartitionkey">Owner partition</param>                
        /// <returns>New instance of <see cref="IApplicationLayoutFilterItem"/></returns>
        IApplicationLayoutFilterItem NewFilterPartition(ObjectKey filteringPartitionkey)
        {
            try
            {
                var applicationLayoutFilterItem =
                    (ApplicationLayoutFilterItem)ClientServerConnection.Instance.CreateObject(typeof(ApplicationLayoutFilterItem));
                // Links the item to this layout's ObjectID. On a layout that has not been saved,
                // the getter returns Int32.MinValue and that value is stored.
                applicationLayoutFilterItem.ApplicationLayoutID = ObjectID;

                // A Group key fills FilteringPartitionGroupID. A key of any other class is treated
                // as a partition and fills FilteringPartitionID. In both cases the first key value
                // must be a boxed int.
                if (filteringPartitionkey.ClassType.Equals(typeof(Group)))
                {
                    applicationLayoutFilterItem.FilteringPartitionGroupID = (int)filteringPartitionkey.Values[0];
                }
                else
                {
                    applicationLayoutFilterItem.FilteringPartitionID = (int)filteringPartitionkey.Values[0];
                }               
             
                // Every item created this way is marked dedicated.
                applicationLayoutFilterItem.IsDedicated = true;
                return applicationLayoutFilterItem;
            }
            catch (DataMisalignedException dmalex)
            {
                throw dmalex;
            }
        }

        /// <summary>
        /// Held in a plain field and not in the property bag, so it is not persisted, audited or
        /// copied by CopyTo.
        /// </summary>
        public int AssessingTabIndex
        {
            get
            {
                return _assessingTabIndex;
            }
            set
            {
                _assessingTabIndex = value;
            }
        }

        /// <summary>
        /// -1 is the starting value until a caller sets an index.
        /// </summary>
        private int _assessingTabIndex = -1;

        #endregion

        #region Static Region

        /// <summary>
        /// Handles failed sync changes. It always starts by clearing CustomSyncError, so a failure
        /// that is not a SQL exception ends with an empty message.
        /// </summary>
        internal static void SyncApplyChangeFailed(object sender, EventArgs args)
        {
            // The cast result is used without a null check, so args must be
            // ApplyChangeFailedEnhancedEventArgs.
            ApplyChangeFailedEnhancedEventArgs enhancedArgs = args as ApplyChangeFailedEnhancedEventArgs;            
            enhancedArgs.CustomSyncError = String.Empty;
            SqlException error = enhancedArgs.SyncEvent.Error as SqlException;
            DataServiceObject DSO = SyncConflictUtilities.returnConflictDso(enhancedArgs);
            // When the conflicting object cannot be found, only the raw SQL message can be
            // reported, and only if the error is a SqlException.
            if (DSO == null)
            {                
                if (error != null)
                    enhancedArgs.CustomSyncError = String.Format(Properties.Resources.SqlErrorWithNoDSO, error.Message);
                return;
            }

            if (error != null) // Found SQL Exception
            {                
                // Error number 547 marks a foreign key violation. Only a violation of the operator
                // pair constraint gets the layout-specific message, which includes the layout's
                // Name.
                if (error.Number == 547 && error.Message.IndexOf("FK_OperatorApplicationLayoutPair_ApplicationLayoutID", StringComparison.OrdinalIgnoreCase) >= 0)// FK Violation
                {
                    enhancedArgs.CustomSyncError = String.Format(Objects.Properties.Resources.ApplicationLayoutNotReplicateOperator, DSO["Name"]);
                }
                // Any other SQL error, including other foreign key violations, falls through to
                // the generic message that wraps the SQL text.
                if (enhancedArgs.CustomSyncError == "")
                    enhancedArgs.CustomSyncError = String.Format(Objects.Properties.Resources.UnknownSqlError, error.Message);
            }
        }

        #endregion


        #region IPersistant Members

        /// <summary>
        /// Defines a primary key attribute.
        /// </summary>
        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = false)]
        [ToolTipText(typeof (ApplicationLayout), "ApplicationLayoutObjectIDToolTipText")]
        [ControlIntegerRangeValidation(Int32.MinValue,Int32.MaxValue)]
        public virtual int ObjectID
        {
                // The key is generated on insert, so there is no setter. Before the first save the
                // value is missing and Int32.MinValue is returned.
                get
                {
                    object tempObj = this["ObjectID"];
                    return tempObj != null ? (int)tempObj : Int32.MinValue;
                }
        }

        /// <summary>
        /// The name of the Application Layout.
        /// </summary>
        [PersistentProperty("Name", DbType.String, Nullable = false, Size = 100, IsIndex = false)]
        [ToolTipText(typeof (ApplicationLayout), "ApplicationLayoutNameToolTipText")]
        [UserSelectable(UserSelectableParams.Both)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox",QuickSearch=true)]
        public virtual string Name
        {
            get
            {
                // An unset name reads as an empty string, and ToString returns it as is.
                object tempObj = this["Name"];
                return tempObj != null ? (string) tempObj : String.Empty;
            }
            set { this["Name"] = value; }
        }

        /// <summary>
        /// Description of the application layout.
        /// </summary>
        [PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof (ApplicationLayout), "ApplicationLayoutDescriptionToolTipText")]
        [UserSelectable(UserSelectableParams.Both)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBoxMultiLine",QuickSearch=true)]
        public virtual string Description
        {
            get
            {
                object tempObj = this["Description"];
                return tempObj != null ? (string) tempObj : String.Empty;
            }
            set { this["Description"] = value; }
        }

        /// <summary>
        /// The globally unique identifier for the <see cref="ApplicationLayout"/> object.
        /// </summary>
        [PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = false)]
        [ToolTipText(typeof (ApplicationLayout), "ApplicationLayoutGUIDToolTipText")]
        public virtual Guid GUID
        {
            get
            {
                object tempobj = this["GUID"];
                // An unset GUID reads as a fixed value built from a constant string.
                return tempobj != null ? (Guid) tempobj : new Guid("00000000000000000000000000000000");
            }
            set { this["GUID"] = value; }
        }

        /// <summary>
        /// The protect bit
        /// </summary>
        [PersistentProperty("Protected", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof (ApplicationLayout), "ApplicationLayoutProtectedToolTipText")]
        [UserSelectable]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",QuickSearch=false)]
        public virtual bool Protected
        {
                get
                {
                    object tempObj = this["Protected"];
                    return tempObj != null ? (bool)tempObj : false;
                }
                set { this["Protected"] = value; }
        
        }

        /// <summary>
        /// The last modified time property
        /// </summary>
        [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false,
            DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof (ApplicationLayout), "ApplicationLayoutLastModifiedTimeToolTipText")]
        [Configurable(ConfigurableParams.AddToMandatory)]
        [NoAuditDetail]
        [DynamicView(typeof (ApplicationLayout), DynamicViewColumnType.DateTimeColumn,
            DateTimeKind = DateTimeKind.Local)]
        public virtual DateTime LastModifiedTime
        {
            get
            {
                object tempobj = this["LastModifiedTime"];
                // An unset time reads as PlatformValues.MinDate, not DateTime.MinValue.
                return tempobj != null ? (DateTime)tempobj : PlatformValues.MinDate;
            }
            set
            {
                // The value is stored in UTC. A value of Unspecified kind is treated as local time
                // by ToUniversalTime, and a value already in UTC is kept as it is.
                DateTime utcTime = value.ToUniversalTime();
                this["LastModifiedTime"] = utcTime;
            }
        }

        /// <summary>
        /// The last modified by ID property.
        /// </summary>
        [PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof (ApplicationLayout), "ApplicationLayoutLastModifiedByIDToolTipText")]
        [Configurable(ConfigurableParams.AddToMandatory)]
        [NoAuditDetail]
        [ControlIntegerRangeValidation(1,Int32.MaxValue)]        
        public virtual int LastModifiedByID
        {
            get
            {
                object tempobj = this["LastModifiedByID"];
                // An unset value reads as Int32.MinValue, which is below the range of 1 to
                // Int32.MaxValue that the attribute declares.
                return tempobj != null ? (int)tempobj : Int32.MinValue;
            }
            set { this["LastModifiedByID"] = value; }
        }

        /// <summary>
        /// The partition id property.
        /// </summary>
        [PersistentProperty("PartitionID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof (ApplicationLayout), "ApplicationLayoutPartitionIDToolTipText")]
        [Configurable(ConfigurableParams.AddToMandatory)]
        [ControlIntegerRangeValidation(1,Int32.MaxValue)]
        public virtual int PartitionID
        {
            get
            {
                object tempobj = this["PartitionID"];
                // An unset value reads as Int32.MinValue, and PartitionKey maps that to a
                // Partition key of 0.
                return tempobj != null ? (int)tempobj : Int32.MinValue;
            }
            set { this["PartitionID"] = value; }
        }

        /// <summary>
        /// Boolean value, true if Application layout is a template.
        /// </summary>
        [PersistentProperty("Template", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof (ApplicationLayout), "ApplicationLayoutTemplateToolTipText")]
        [UserSelectable(UserSelectableParams.Both)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",QuickSearch=true)]
        public virtual bool Template
        {
            get
            {
                object tempobj = this["Template"];
                return tempobj != null ? (bool) tempobj : false;
            }
            set { this["Template"] = value; }
        }

        /// <summary>
        /// Boolean value, true applicationlayout is locked <seealso cref="ApplicationLayoutValues"/>.
        /// </summary>
        [PersistentProperty("Locked", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof (ApplicationLayout), "ApplicationLayoutLockedToolTipText")]
        public virtual bool Locked
        {
            get
            {
                object tempobj = this["Locked"];
                return tempobj != null ? (bool)tempobj : false;
            }
            set { this["Locked"] = value; }
        }

        /// <summary>
        /// The xml that specifies the outer layout for an application.
        /// </summary>
        [PersistentProperty("OuterLayoutDefinition", DbType.Binary, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof (ApplicationLayout), "ApplicationLayoutOuterLayoutDefinitionToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AddAndEdit)]
        public virtual byte[] OuterLayoutDefinition
        {
            get
            {
                var tempobj = this["OuterLayoutDefinition"];
                // Unlike the other getters there is no fallback, so an unset definition reads as
                // null.
                return (byte[]) tempobj;
            }
            set { this["OuterLayoutDefinition"] = value; }
        }

        /// <summary>
        /// Boolean value, true if confirmation of clearing all events is to be requested
        /// before automatically closing an alarm <seealso cref="ApplicationLayoutValues"/>.
        /// </summary>
        [PersistentProperty("AutoCloseOnAck", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof (ApplicationLayout), "ApplicationLayoutAutoCloseOnAckToolTipText")]
        [UserSelectable]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",QuickSearch=false)]
        public virtual bool AutoCloseOnAck
        {
            get
            {
                object tempobj = this["AutoCloseOnAck"];
                return tempobj != null ? (bool) tempobj : false;
            }
            set { this["AutoCloseOnAck"] = value; }
        }

        /// <summary>
        /// Boolean value, true if confirmation of acknowledgement is to be requested
        /// before automatically closing an event <seealso cref="ApplicationLayoutValues"/>.
        /// </summary>
        [PersistentProperty("ConfirmOnAutoClose", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof (ApplicationLayout), "ApplicationLayoutConfirmOnAutoCloseToolTipText")]
        [UserSelectable]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",QuickSearch=false)]
        public virtual bool ConfirmOnAutoClose
        {
            get
            {
                object tempobj = this["ConfirmOnAutoClose"];
                return tempobj != null ? (bool) tempobj : false;
            }
            set { this["ConfirmOnAutoClose"] = value; }
        }

        /// <summary>
        /// Boolean value, true if warning dialog appears when going to close an 
        /// unacknowledged event <seealso cref="ApplicationLayoutValues"/>.
        /// </summary>
        [PersistentProperty("AutoCloseOnClear", DbType.Boolean, Nullable = false, IsIndex = false,
            DefaultValue = false)]
        [ToolTipText(typeof (ApplicationLayout), "ApplicationLayoutAutoCloseOnClearToolTipText")]
        [UserSelectable]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",QuickSearch=false)]
        public virtual bool AutoCloseOnClear
        {
            get
            {
                object tempobj = this["AutoCloseOnClear"];
                return tempobj != null ? (bool) tempobj : false;
            }
            set { this["AutoCloseOnClear"] = value; }
        }

        /// <summary>
        /// Boolean value, True if confirmation of clearing all events is to be requested
        /// before automatically closing all.
        /// </summary>
        [PersistentProperty("ConfirmEventClearOnAutoClose", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof (ApplicationLayout), "ApplicationLayoutConfirmOnClearAutoCloseToolTipText")]
        [UserSelectable]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",QuickSearch=false)]
        public virtual bool ConfirmEventClearOnAutoClose
        {
            get
            {
                object tempobj = this["ConfirmEventClearOnAutoClose"];
                return tempobj != null ? (bool) tempobj : false;
            }
            set { this["ConfirmEventClearOnAutoClose"] = value; }
        }

        /// <summary>
        /// Changing this value on a stored layout is refused by Validate while EventAssessLinks or
        /// operator pairs reference the layout.
        /// </summary>
        [PersistentProperty("AppLayoutType", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof (ApplicationLayout), "ApplicationLayoutAppLayoutTypeToolTipText")]
        [UserSelectable]
        [ControlIntegerRangeValidation(0, Int32.MaxValue)]
        public virtual ApplicationLayoutTypeValues AppLayoutType
        {
            get
            {
                object tempObj = this["AppLayoutType"];
                // The stored int is cast back to the enum. An unset value reads as Standard.
                return tempObj != null
                           ? (ApplicationLayoutTypeValues)tempObj
                           : ApplicationLayoutTypeValues.Standard;
            }
            // The enum is stored as its int value, which is what the DbType.Int32 column expects.
            set { this["AppLayoutType"] = (int)value; }
        }

        /// <summary>
        /// Boolean value, True if layout requires special treatment.
        /// </summary>
        [PersistentProperty("SpecialEditingRequired", DbType.Boolean, Nullable = false, IsIndex = false,DefaultValue=false)]
        [ToolTipText(typeof(Report), "ReportSpecialEditingRequiredToolTipText")]
        public virtual bool SpecialEditingRequired
        {
            get
            {
                object tempobj = this["SpecialEditingRequired"];
                return tempobj != null ? (bool)tempobj : false;
            }
            set { this["SpecialEditingRequired"] = value; }
        }

        /// <summary>
        /// Boolean value, true if this application layout allows filtering in this layout.
        /// </summary>
        [PersistentProperty("AllowFiltering", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof (ApplicationLayout), "ApplicationLayoutAllowFilteringToolTipText")]
        [UserSelectable]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",QuickSearch=false)]
        public virtual bool AllowFiltering
        {
            get
            {
                object tempObj = this["AllowFiltering"];
                return tempObj != null ? (bool)tempObj : false;
            }
            set { this["AllowFiltering"] = value; }
        }

        /// <summary>
        /// Specifies when the maintenance view should be shown.
        /// </summary>
        [PersistentProperty("ShowMaintenanceObject", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof (ApplicationLayout), "ApplicationLayoutShowMaintenanceObjectToolTipText")]
        [UserSelectable]
        [ControlIntegerRangeValidation(0,Int32.MaxValue)]
        public virtual ApplicationLayoutMaintenanceValues ShowMaintenanceObject
        {
            get
            {
                object tempObj = this["ShowMaintenanceObject"];
                // An unset value reads as HideMaintenance. The setter stores the enum as an int,
                // just as AppLayoutType does.
                return tempObj != null ? (ApplicationLayoutMaintenanceValues)tempObj : ApplicationLayoutMaintenanceValues.HideMaintenance;
            }
            set { this["ShowMaintenanceObject"] = (int)value; }
        }        

        #endregion
    }
}
