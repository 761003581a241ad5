/*
 * Defines the persisted business object for an Assa Abloy door service router. The data layer
 * reads and writes it through its property indexer, and it keeps AssaAbloyReader and AssaAbloyDoor
 * child records linked by ControllerID and ControllerClassType. Initialize loads action items,
 * readers and doors into Container for non-template objects when asked, and gives new objects a
 * port based on a system variable. Validate then checks name uniqueness, IP address, port, poll
 * period, folder and partition: all of them on a new object, and only the changed ones on a
 * modified object. A partition change is pushed down to every loaded child, and Delete marks the
 * children for deletion before the object itself is removed. MonitorState combines Enabled, Status
 * and DSRDownloadStatus into one display state, and two lists tell the driver which properties it
 * owns or may change without it counting as an edit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using HardwareFolder = LanneDex.NextGen.Common.SecurityObjects.HardwareFolder;

namespace LanneDex.NextGen.Common.AssaAbloyObjects
{
    /// <summary>
    /// Business class for managing DoorServiceRouter
    /// </summary>
    [PersistentClass("DoorServiceRouter", false)]
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [ClassDescription(typeof(DoorServiceRouter), "DoorServiceRouterDescription")]
    [UserSelectable(UserSelectableParams.False)]
    [Guid("60380E01-3AE9-43c8-8C2D-E7AF503647C0")]
    [DefaultSelectionColumns("Name, Description, Enabled, Status, DSRDownloadStatus, MonitorState, DiscoveryStatus, LastDiscoveryStatusUpdatedDateTime", SelectedColumnsOnly = true)]
    [DataContract(Namespace = "LanneDex.NextGen.Common.AssaAbloyObjects")]
    [ShowAssociation(typeof(AssaAbloyReader), "ControllerID", "ObjectID")]
    [ShowAssociation(typeof(AssaAbloyDoor), "ControllerID", "ObjectID")]
    public class DoorServiceRouter : DataServiceObject, IHardwareObject, IDoorServiceRouter, IHaveDriverIgnoreChangeProperties, IHaveDriverOwnedProperties, IProcessActionable
    {
        /// <summary>
        /// Minimum Port Value Allowed
        /// </summary>
        public const int MinPortNumber = 0;

        /// <summary>
        /// Max Port Value Allowed
        /// </summary>
        public const int MaxPortNumber = 65535;

        /// <summary>
        /// Minimum Poll Period Value Allowed
        /// </summary>
        public const int MinPollPeriod = 30;

        /// <summary>
        /// Max Poll Period Value Allowed
        /// </summary>
        public const int MaxPollPeriod = 999;

        /// <summary>
        /// Default Company name folder ID
        /// </summary>
        public const int DefaultCompanyNameFolderId = 1;

        /// <summary>
        /// Identifier for the OutOfDateDSRRecords action
        /// </summary>
        public const string DsrDownloadAction = "AssaAbloyDSRDownloadAction";

        /// <summary>
        /// Returns the string representation of this <see cref="DoorServiceRouter"/> object
        /// </summary>
        /// <returns>The string object representation</returns>
        public override string ToString()
        {
            // Name returns an empty string when unset, so an unnamed router prints as an empty
            // string rather than null.
            return Name;
        }

        #region DataServiceLayer overridden methods

        /// <summary>
        /// Initialise this instance.
        /// </summary>
        /// <param name="loadContainer">Is the container loaded?</param>
        protected override void Initialize(bool loadContainer)
        {
            // Templates skip all loading and the default port, and do not reach base.Initialize
            // either, because of the early return.
            if (Template)
            {
                return;
            }

            // The children are loaded with markForDeletion false, so they join Container as live
            // members. Delete later reloads them with true.
            if (loadContainer)
            {
                // Action items come first, so they are also in Container when
                // ValidateChangePartition later walks it.
                LoadActionItems();
                LoadReaders(false);
                LoadDoors(false);
            }

            // The default port is chosen only for new objects. Existing routers keep their stored
            // PortNumber even if the encryption system variable changes later.
            if (State == ObjectState.New)
            {
                // The value is read from the AssaAbloy group at creation time. Example: if
                // AssaAbloyDSRConnectionEncryption is true, a new router starts with port 8443,
                // otherwise with 8080.
                var useEncryption = SystemVariables.GetSystemVariableBool("AssaAbloy",
                    "AssaAbloyDSRConnectionEncryption");
                // This port always lies inside MinPortNumber..MaxPortNumber, so ValidatePort
                // passes unless a user edits it.
                PortNumber = useEncryption ? 8443 : 8080;
            }

            // The base initialisation runs last, after the derived containers and defaults are in
            // place.
            base.Initialize(loadContainer);
        }

        /// <summary>
        /// Validate the business layer rules on this instance.
        /// </summary>
        /// <param name="currentOperator">The session operator.</param>
        protected override void Validate(IDataServiceObject currentOperator)
        {
            // Only the New and Modified states are checked. Any other state falls through the
            // switch with no validation.
            switch (State)
            {
                case ObjectState.New:

                    // Name uniqueness is checked on every new object, templates included. The IP
                    // address check is skipped for templates and for disabled routers.
                    ValidateName();
                    // A disabled or template router may be saved with an empty or duplicate IP
                    // address. The check runs again once the address changes while the router is
                    // enabled.
                    if (!Template && Enabled)
                    {
                        ValidateIpAddress();
                    }
                    // Port and poll period are checked for every new object. A new object with no
                    // stored PollPeriod reads Int32.MinValue and fails the 30..999 range.
                    ValidatePort();
                    ValidatePollPeriod();
                    //The status is not part of the journal, so it does not get auto filled
                    //when the route is dropped on the controller supervisor. Need to fill
                    //it here by ourselves.
                    DiscoveryStatus = DiscoverReaderStates.Unknown;
                    // This is stored in UTC through the property setter, which calls
                    // ToUniversalTime.
                    LastDiscoveryStatusUpdatedDateTime = DateTime.UtcNow;
                    break;

                case ObjectState.Modified:

                    // Each check is gated on ChangedPropertyDictionary, so unchanged fields that
                    // were valid before are not queried again. This also avoids the database
                    // lookups in ValidateName and ValidateIpAddress.
                    if (ChangedPropertyDictionary.ContainsKey("Name"))
                    {
                        ValidateName();
                    }
                    // Enabling a router without changing its IP address does not run
                    // ValidateIpAddress here, because this check only triggers on an IPAddress
                    // change.
                    if (ChangedPropertyDictionary.ContainsKey("IPAddress") && !Template && Enabled)
                    {
                        ValidateIpAddress();
                    }
                    if (ChangedPropertyDictionary.ContainsKey("PortNumber"))
                    {
                        ValidatePort();
                    }
                    if (ChangedPropertyDictionary.ContainsKey("PollPeriod"))
                    {
                        ValidatePollPeriod();
                    }
                    // Folder and partition are validated only when they change on a modified
                    // object. New objects keep whatever FolderID and PartitionID they were given.
                    if (ChangedPropertyDictionary.ContainsKey("FolderID"))
                    {
                        ValidateFolder();
                    }
                    // This runs after ValidateFolder, so a partition taken from a newly chosen
                    // folder is the value pushed to the children.
                    if (ChangedPropertyDictionary.ContainsKey("PartitionID"))
                    {
                        ValidateChangePartition();
                    }
                    break;
            }
        }

        /// <summary>
        /// Copy the data to another IDataServiceObject class. 
        /// This is called by the Add functionality on the Object Properties window. 
        /// Changes made here are reflected in the Expected properties for that object.
        /// </summary>
        /// <param name="newObject">The object that is being populated with the current object's data.</param>
        public override void CopyTo(IDataServiceObject newObject)
        {
            // The soft cast gives null for the wrong type. The type check below throws before that
            // null could be used.
            var doorServiceRouter = newObject as IDoorServiceRouter;

            if (!(newObject is IDoorServiceRouter))
            {
                throw new ArgumentException("CopyTo of DoorServiceRouter Object did not get an IDoorServiceRouter Object passed in.");
            }

            // Only the description, enabled flag, IP address, port and poll period are copied
            // here. Name, folder, partition and status fields are left to base.CopyTo or to the
            // caller.
            doorServiceRouter.Description = Description;
            doorServiceRouter.Enabled = Enabled;
            doorServiceRouter.IPAddress = IPAddress;
            doorServiceRouter.PortNumber = PortNumber;
            doorServiceRouter.PollPeriod = PollPeriod;
            // The base copy runs after the router-specific fields.
            base.CopyTo(newObject);
        }

        /// <summary>
        /// Mark for delete, validate is called next.
        /// </summary>
        protected override void Delete()
        {
            // Readers and doors are loaded with markForDeletion true, so they are in Container and
            // flagged before base.Delete runs. That lets them be removed together with the router.
            LoadReaders(true);
            LoadDoors(true);

            // Delete the object
            base.Delete();
        }

        /// <summary>
        /// Loads the AssaAbloyDoors
        /// </summary>
        private void LoadDoors(bool markForDeletion)
        {
            // Doors are found through the same ControllerID and ControllerClassType filter as
            // readers, using the shared generic loader.
            LoadChildren<AssaAbloyDoor>(markForDeletion);
        }

        /// <summary>
        /// Loads the AssaAbloyReaders
        /// </summary>
        private void LoadReaders(bool markForDeletion)
        {
            LoadChildren<AssaAbloyReader>(markForDeletion);
        }

        /// <summary>
        /// Loads all the child objects of the given type
        /// </summary>
        public void LoadChildren<TChild>(bool markForDeletion) where TChild : DataServiceObject
        {
            // Children are matched by this router's ObjectID and by the full type name of
            // DoorServiceRouter. Records of the same TChild that belong to other controller types
            // with the same ID are therefore excluded.
            var collection = ClientServerConnection.Instance.FindCollection(typeof(TChild), "ControllerID = ? AND ControllerClassType = ?", ObjectID, typeof(DoorServiceRouter).FullName) as IDataServiceCollection;
            // If no collection comes back, the method leaves Container unchanged and does not
            // throw.
            if (collection == null)
            {
                return;
            }

            // Container loading on enumeration is turned off, so iterating does not pull each
            // child's own children into memory.
            collection.LoadContainerOnEnumeration = false;
            foreach (DataServiceObject dataServiceObject in collection)
            {
                var child = dataServiceObject as TChild;
                if (child == null)
                {
                    continue;
                }
                // The flag is set on every matched child, even one already in Container. Calling
                // with false therefore also clears an earlier deletion mark.
                child.MarkForDeletion = markForDeletion;

                // The Contains check stops duplicates when the loader runs more than once, for
                // example from Initialize and then ValidateChangePartition.
                if (!Container.Contains(child))
                {
                    Container.Add(child);
                }
            }
            // Dispose is called only after the loop finishes. If enumeration throws, the
            // collection is left undisposed.
            collection.Dispose();
        }

        /// <summary>
        /// Loads all the Action Items
        /// </summary>
        private void LoadActionItems()
        {
            // Action items are matched by SourceID and by ClassType.FullName, the runtime type.
            // The child loaders instead use the fixed DoorServiceRouter type name.
            var actionItemCollection = ClientServerConnection.Instance.FindCollection(typeof(ActionItem), "SourceID = ? AND SourceType = ?", ObjectID, ClassType.FullName) as IDataServiceCollection;
            if (actionItemCollection == null)
            {
                return;
            }

            actionItemCollection.LoadContainerOnEnumeration = false;
            foreach (DataServiceObject actionItem in actionItemCollection)
            {
                // Unlike LoadChildren, there is no Contains check here, so repeated calls add the
                // same action items again.
                Container.Add(actionItem);
            }
            actionItemCollection.Dispose();
        }

        /// <summary>
        /// Validate the Name property
        /// </summary>
        private void ValidateName()
        {
            //The name should be unique
            var collection = ClientServerConnection.Instance.FindCollection(typeof(DoorServiceRouter), "ObjectID != ? AND Name = ?", ObjectID, Name) as DataServiceCollection;

            // The query already excludes this object's own ObjectID, so any row returned means
            // another router has the same name.
            var first = collection?.FirstOrDefault();

            // A null collection or an empty result both count as a unique name.
            if (first == null)
            {
                return;
            }

            throw new DataServiceException("DuplicateNameUsed", ClassType) { ReasonCode = DataServiceLayerExceptionCode.ValidationException };
        }

        /// <summary>
        /// Validates the IPAddress.
        /// </summary>
        private void ValidateIpAddress()
        {
            //Check (IP address) field is not empty.
            if (string.IsNullOrWhiteSpace(IPAddress))
            {
                throw new DataServiceException("IPAddressCannotBeEmpty", ClassType) { ReasonCode = DataServiceLayerExceptionCode.ValidationException };
            }

            //Trim leading and trailing spaces.
            IPAddress = IPAddress.Trim();

            //Check (IP address) field is valid IPv4 format(# # # . # # # . # # # . # # #)
            if (!Validation.VerifyIPAddress(IPAddress))
            {
                // The address has already been trimmed and written back, so the stored value has
                // no surrounding spaces even when a later check throws.
                throw new DataServiceException("InvalidIPAddress", ClassType) { ReasonCode = DataServiceLayerExceptionCode.ValidationException };
            }

            //Check to see that this IP address is unique.
            if (!Validation.VerifyIPAddressUnique(IPAddress, ObjectID))
            {
                // Uniqueness is checked by Validation.VerifyIPAddressUnique, which is given this
                // router's ObjectID.
                throw new DataServiceException("IPAddressNotUnique", ClassType) { ReasonCode = DataServiceLayerExceptionCode.ValidationException };
            }
        }

        /// <summary>
        /// Validates the Port number.
        /// </summary>
        private void ValidatePort()
        {
            //Check that (Port number) field does not exceed 65535
            if (PortNumber >= MinPortNumber && PortNumber <= MaxPortNumber)
            {
                return;
            }

            // The range is inclusive at both ends. Example: 0 and 65535 pass, while -1 or 65536
            // throw DoorServiceRouterPortOutOfRange.
            throw new DataServiceException("DoorServiceRouterPortOutOfRange", ClassType) { ReasonCode = DataServiceLayerExceptionCode.ValidationException };
        }

        /// <summary>
        /// Validates the Poll Period number.
        /// </summary>
        private void ValidatePollPeriod()
        {
            //Check that (Poll Period) field is within the range 30 to 999
            if (PollPeriod >= MinPollPeriod && PollPeriod <= MaxPollPeriod)
            {
                return;
            }

            // The bounds are inclusive. Example: 30 and 999 pass, 29 throws, and an unset value
            // read as Int32.MinValue also throws.
            throw new DataServiceException("DoorServiceRouterPollPeriodOutOfRange", ClassType) { ReasonCode = DataServiceLayerExceptionCode.ValidationException };
        }

        #region Validate Partition/Folder

        /// <summary>
        /// Validate the changes to the Folder.
        /// </summary>
        private void ValidateFolder()
        {
            // The Company name folder is considered ObjectID 1
            if (FolderID <= 0)
            {
                // Zero, negative or unset folder IDs (an unset one reads as Int32.MinValue) are
                // replaced by folder 1, and the partition is left as it is.
                FolderID = DefaultCompanyNameFolderId;
                return;
            }

            // For a positive ID, the folder is looked up and both its partition and its ObjectID
            // are copied back. The router then always takes its folder's partition.
            var folder = HardwareFolder.GetFolder<HardwareFolder>(FolderID);
            // Setting PartitionID here marks it as changed, which ValidateChangePartition depends
            // on.
            PartitionID = folder.PartitionID;
            FolderID = folder.ObjectID;
        }

        /// <summary>
        /// Validates the changes to the Partition, including all child objects
        /// </summary>
        private void ValidateChangePartition()
        {
            // All() is true on an empty Container, so readers are loaded when none are present.
            // Once any reader is in Container, no reload is done, even if only some were loaded.
            if (Container.All(x => !(x is AssaAbloyReader)))
            {
                LoadReaders(false);

            }

            // Doors are treated the same way: they are loaded only if Container holds no
            // AssaAbloyDoor.
            if (Container.All(x => !(x is AssaAbloyDoor)))
            {
                LoadDoors(false);

            }

            // Every item in Container that has a PartitionID property gets the new value,
            // including loaded action items and not only readers and doors.
            foreach (var child in Container)
            {
                if (child.Property.Contains("PartitionID"))
                {
                    child.Property["PartitionID"] = PartitionID;
                }
            }
        }
        #endregion //Validate Partition/Folder
        #endregion //DataServiceLayer overridden methods
        #region IHardwareObject Members

        /// <summary>
        /// Gets and sets the parent type (HardwareFolder) that the DoorServiceRouter will be
        /// contained within.
        /// </summary>
        [NoAuditDetail(NoAuditDetailAttributeOptions.AllRecords)]
        [PropertyCacheEnabled("FolderID")]
        public Type ParentObjectType
        {
            get
            {
                // Only exactly -1 yields no parent type. An unset FolderID reads as Int32.MinValue
                // and still returns HardwareFolder.
                if (FolderID == -1)
                {
                    return null;
                }

                return typeof(HardwareFolder);
            }

            set
            {
            }
        }

        /// <summary>
        /// Gets and sets the ObjectId of the HardwareFolder that the DoorServiceRouter will be
        /// contained within.
        /// </summary>
        [NoAuditDetail(NoAuditDetailAttributeOptions.AllRecords)]
        [PropertyCacheEnabled("FolderID")]
        public int ParentObjectID
        {
            get
            {
                // The parent ID is the FolderID itself, so setting ParentObjectID moves the router
                // to another folder.
                return FolderID;
            }

            set
            {
                FolderID = value;
            }
        }

        /// <summary>
        /// Gets and sets the partition property for associated HardwareFolder or DataGroup that
        /// the DoorServiceRouter will be contained within.
        /// </summary>
        [NoAuditDetail(NoAuditDetailAttributeOptions.AllRecords)]
        [UserSelectable(UserSelectableParams.ShowProperty)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ToolTipText(typeof(DoorServiceRouter), "DoorServiceRouterPartitionToolTipText")]
        [Configurable(ConfigurableParams.CrossRefAllowed)]
        [PropertyCacheEnabled("PartitionID")]
        public ObjectKey PartitionKey
        {
            get
            {
                // IDs below 1, including an unset PartitionID read as Int32.MinValue, produce a
                // Partition key with value 0.
                if (PartitionID >= 1)
                {
                    return new ObjectKey(typeof(Partition), PartitionID);
                }

                return new ObjectKey(typeof(Partition), 0);
            }

            set
            {
                // A null key, or a key whose first value is null, falls back to the application
                // server's default partition. The null-conditional on Values also covers a key
                // with no Values array.
                if (value == null || value.Values?[0] == null)
                {
                    PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                }
                else
                {
                    // A non-null first key value is cast directly to int, so only integer key
                    // values are accepted here.
                    PartitionID = (int)value.Values[0];
                }
            }
        }

        #endregion

        #region DoorServiceRouter Members

        /// <summary>
        /// Gets the Monitor State of this DoorServiceRouter
        /// </summary>
        [NoAuditDetail(NoAuditDetailAttributeOptions.AllRecords)]
        [PropertyCacheEnabled("Status, DSRDownloadStatus, Enabled")]
        [ToolTipText(typeof(DoorServiceRouter), "DoorServiceRouterMonitorStateToolTipText")]
        [MonitorState]
        [UserSelectable(UserSelectableParams.ShowProperty)]
        public DoorServiceRouterMonitorState MonitorState
        {
            get
            {
                // The checks run in priority order: disabled, then communication failure, then
                // unknown status, and only then the download state. Example: a disabled router in
                // CommFail shows Disabled.
                if (!Enabled)
                {
                    return DoorServiceRouterMonitorState.Disabled;
                }

                // A communication failure hides any download status. A router with Status CommFail
                // and a completed download still reports CommFail.
                if (Status == DoorServiceRouterStatus.CommFail)
                {
                    return DoorServiceRouterMonitorState.CommFail;
                }

                if (Status== DoorServiceRouterStatus.Unknown)
                {
                    return DoorServiceRouterMonitorState.Unknown;
                }

                // When the router is enabled and its Status is neither CommFail nor Unknown, the
                // download status decides the result. Example: InProgress gives
                // DownloadInProgress.
                switch (DSRDownloadStatus)
                {
                    // No recorded download status is shown as plain Online.
                    case DSRDownloadStatus.Unknown:
                        return DoorServiceRouterMonitorState.Online;
                    case DSRDownloadStatus.Complete:
                        return DoorServiceRouterMonitorState.DownloadComplete;
                    case DSRDownloadStatus.InProgress:
                        return DoorServiceRouterMonitorState.DownloadInProgress;
                    case DSRDownloadStatus.Error:
                    // Both error levels collapse to one DownloadError monitor state.
                    case DSRDownloadStatus.CriticalError:
                        return DoorServiceRouterMonitorState.DownloadError;
                    default:
                        return DoorServiceRouterMonitorState.Unknown;
                }
            }
        }
        #endregion

        #region IHaveDriverOwnedProperties Members

        public string[] GetDriverOwnedProperties()
        {
            // The driver owns the two status fields and the discovery fields. These are the values
            // it writes as it reports on the router.
            return new[]
            {
                "Status",
                "DiscoveryStatus",
                "LastDiscoveryStatusUpdatedDateTime",
                "DSRDownloadStatus"
            };
        }

        #endregion

        #region IHaveDriverIgnoreChangeProperties

        public string[] GetDriverIgnoreChangeProperties()
        {
            // This list contains every driver-owned property plus MonitorState, LastModifiedTime,
            // LastModifiedByID and Description. Changes to these do not count as configuration
            // changes for the driver.
            return new[]
            {
                "Status",
                "DiscoveryStatus",
                "LastDiscoveryStatusUpdatedDateTime",
                "MonitorState",
                "LastModifiedTime",
                "LastModifiedByID",
                "Description",
                "DSRDownloadStatus"
            };
        }

        #endregion

        #region DoorServiceRouter Persistent Properties

        /// <summary>
        /// Gets and sets the ObjectID persistent property.
        /// </summary>
        [PersistentProperty("ObjectID", DbType.Int32, IsIndex = false, AutoGenerated = true, Nullable = false, PrimaryKey = true)]
        [ToolTipText(typeof(DoorServiceRouter), "DoorServiceRouterObjectIDToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int ObjectID
        {
            get
            {
                object returnValue = this["ObjectID"];
                // A missing ObjectID, as on an object never saved, reads as Int32.MinValue. The
                // getter never returns null.
                return returnValue == null ? Int32.MinValue : (Int32)returnValue;
            }
        }

        /// <summary>
        /// Gets and sets the name persistent property
        /// </summary>
        [PersistentProperty("Name", DbType.String, IsIndex = false, Nullable = false, Size = 100)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        [ToolTipText(typeof(DoorServiceRouter), "DoorServiceRouterNameToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        public virtual string Name
        {
            get
            {
                object returnValue = this["Name"];
                // A null stored name reads as an empty string, which ValidateName then checks for
                // uniqueness like any other name.
                return returnValue == null ? string.Empty : (String)returnValue;
            }

            set
            {
                this["Name"] = value;
            }
        }

        /// <summary>
        /// Gets and sets the description persistent property
        /// </summary>
        [PersistentProperty("Description", DbType.String, IsIndex = false, Nullable = true, Size = 500)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        [ToolTipText(typeof(DoorServiceRouter), "DoorServiceRouterDescriptionToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        public virtual string Description
        {
            get
            {
                object returnValue = this["Description"];
                return returnValue == null ? string.Empty : (String)returnValue;
            }

            set
            {
                this["Description"] = value;
            }
        }

        /// <summary>
        /// Gets and sets the guid persistent property
        /// </summary>
        [PersistentProperty("GUID", DbType.Guid, IsIndex = false, Nullable = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AllRecords)]
        [UserSelectable(UserSelectableParams.False)]
        [ToolTipText(typeof(DoorServiceRouter), "DoorServiceRouterGUIDToolTipText")]
        public virtual Guid GUID
        {
            get
            {
                object returnValue = this["GUID"];
                return returnValue == null ? Guid.Empty : (Guid)returnValue;
            }

            set
            {
                this["GUID"] = value;
            }
        }

        /// <summary>
        /// Gets and sets the folder id persistent property
        /// </summary>
        [PersistentProperty("FolderID", DbType.Int32, IsIndex = false, Nullable = true)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AllRecords)]
        [UserSelectable(UserSelectableParams.False)]
        [ToolTipText(typeof(DoorServiceRouter), "DoorServiceRouterFolderIDToolTipText")]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int FolderID
        {
            get
            {
                object returnValue = this["FolderID"];
                // An unset folder reads as Int32.MinValue. ValidateFolder maps that, like any
                // value up to 0, to folder 1.
                return returnValue == null ? Int32.MinValue : (Int32)returnValue;
            }

            set
            {
                this["FolderID"] = value;
            }
        }

        /// <summary>
        /// Get the timestamp for the last modification of the object.
        /// </summary>
        [PersistentProperty("LastModifiedTime", DbType.DateTime, DateTimeKind = DateTimeKind.Utc, IsIndex = false, Nullable = true)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AllRecords)]
        [DynamicView(typeof(DoorServiceRouter), DynamicViewColumnType.SQLDateTime, "JournalLogDateTimeFormat", DateTimeKind = DateTimeKind.Local)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
        [ToolTipText(typeof(DoorServiceRouter), "DoorServiceRouterLastmodifiedTimeToolTipText")]
        [UserSelectable(UserSelectableParams.ShowProperty)]
        public virtual DateTime LastModifiedTime
        {
            get
            {
                object returnValue = this["LastModifiedTime"];
                return returnValue == null ? PlatformValues.MinDate : (DateTime)returnValue;
            }

            set
            {
                // A value with DateTimeKind.Local or Unspecified is converted from local time to
                // UTC before storage, matching the Utc kind declared on the column.
                value = value.ToUniversalTime();
                this["LastModifiedTime"] = value;
            }
        }

        /// <summary>
        /// Gets and sets the operator id persistent property
        /// </summary>
        [PersistentProperty("LastModifiedByID", DbType.Int32, IsIndex = false, Nullable = false)]
        [ToolTipText(typeof(DoorServiceRouter), "DoorServiceRouterLastModifiedByIDToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int LastModifiedByID
        {
            get
            {
                object returnValue = this["LastModifiedByID"];
                return returnValue == null ? Int32.MinValue : (Int32)returnValue;
            }

            set
            {
                this["LastModifiedByID"] = value;
            }
        }


        /// <summary>
        /// Gets and sets the partition id persistent property
        /// </summary>
        [PersistentProperty("PartitionID", DbType.Int32, IsIndex = false, Nullable = false, DefaultValue = 1)]
        [Configurable(ConfigurableParams.Required)]
        [ToolTipText(typeof(DoorServiceRouter), "DoorServiceRouterPartitionIDToolTipText")]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int PartitionID
        {
            get
            {
                object returnValue = this["PartitionID"];
                // An unset partition reads as Int32.MinValue, which PartitionKey reports as
                // partition 0.
                return returnValue == null ? Int32.MinValue : (Int32)returnValue;
            }

            set
            {
                this["PartitionID"] = value;
            }
        }

        /// <summary>
        /// Gets and sets the IPAddress persistent property
        /// </summary>
        [PersistentProperty("IPAddress", DbType.String, Size = 100, IsIndex = false, Nullable = true)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ToolTipText(typeof(DoorServiceRouter), "DoorServiceRouterIPAddressToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        public virtual string IPAddress
        {
            get
            {
                object returnValue = this["IPAddress"];
                return returnValue == null ? string.Empty : (String)returnValue;
            }

            set
            {
                this["IPAddress"] = value;
            }
        }

        /// <summary>
        /// Gets and sets the PortNumber persistent property
        /// </summary>
        [PersistentProperty("PortNumber", DbType.Int32, IsIndex = false, Nullable = true, DefaultValue = 0)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown", QuickSearch = false)]
        [ControlIntegerRangeValidation(MinPortNumber, MaxPortNumber)]
        [ToolTipText(typeof(DoorServiceRouter), "DoorServiceRouterPortNumberToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        public virtual int PortNumber
        {
            get
            {
                object returnValue = this["PortNumber"];
                // Unlike the other integers here, an unset PortNumber reads as 8080 rather than
                // Int32.MinValue, so it passes ValidatePort.
                return returnValue == null ? 8080 : (Int32)returnValue;
            }

            set
            {
                this["PortNumber"] = value;
            }
        }

        /// <summary>
        /// Gets and sets the Enabled persistent property
        /// </summary>
        [PersistentProperty("Enabled", DbType.Boolean, IsIndex = false, Nullable = true)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        [ToolTipText(typeof(DoorServiceRouter), "DoorServiceRouterEnabledToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        public virtual bool Enabled
        {
            get
            {
                object returnValue = this["Enabled"];
                // A null Enabled reads as false, which also skips IP address validation.
                return returnValue == null ? false : (Boolean)returnValue;
            }

            set
            {
                this["Enabled"] = value;
            }
        }

        /// <summary>
        /// Gets and sets the Template persistent property
        /// </summary>
        [PersistentProperty("Template", DbType.Boolean, IsIndex = false, Nullable = true, DefaultValue = false)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        [ToolTipText(typeof(DoorServiceRouter), "DoorServiceRouterTemplateToolTipText")]
        [UserSelectable(UserSelectableParams.ShowProperty)]
        public virtual bool Template
        {
            get
            {
                object returnValue = this["Template"];
                return returnValue == null ? false : (Boolean)returnValue;
            }

            set
            {
                this["Template"] = value;
            }
        }

        /// <summary>
        /// Gets and sets the EncryptionState property
        /// </summary>
        [UserSelectable(UserSelectableParams.False)]
        [PropertyCacheEnabled]
        [DataMember]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AllRecords)]
        public virtual bool EncryptionState
        {
            get
            {
                object returnValue = this["EncryptionState"];
                return returnValue == null ? false : (Boolean)returnValue;
            }

            set
            {
                this["EncryptionState"] = value;
            }
        }

        /// <summary>
        /// Gets and sets the PollPeriod persistent property
        /// </summary>
        [PersistentProperty("PollPeriod", DbType.Int32, IsIndex = false, Nullable = false, DefaultValue = 60)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown", QuickSearch = false)]
        [ControlIntegerRangeValidation(MinPollPeriod, MaxPollPeriod)]
        [ToolTipText(typeof(DoorServiceRouter), "DoorServiceRouterPollPeriodToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        public virtual int PollPeriod
        {
            get
            {
                object returnValue = this["PollPeriod"];
                // An unset poll period reads as Int32.MinValue, outside the 30..999 range that
                // ValidatePollPeriod enforces.
                return returnValue == null ? Int32.MinValue : (Int32)returnValue;
            }

            set
            {
                this["PollPeriod"] = value;
            }
        }

        /// <summary>
        /// Gets and sets the Status persistent property
        /// </summary>
        [PersistentProperty("Status", DbType.Int32, IsIndex = false, Nullable = false, DefaultValue = 0)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [ToolTipText(typeof(DoorServiceRouter), "DoorServiceStatusToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AllRecords)]
        [UserSelectable(UserSelectableParams.ShowProperty)]
        public virtual DoorServiceRouterStatus Status
        {
            get
            {
                object returnValue = this["Status"];
                return returnValue == null ? DoorServiceRouterStatus.Unknown : (DoorServiceRouterStatus)returnValue;
            }

            set
            {
                // The enum is stored as its int value to match the Int32 column. The getter casts
                // the stored object back to the enum.
                this["Status"] = (int)value;
            }
        }

        /// <summary>
        /// Gets and sets the DSRDownloadStatus persistent property
        /// </summary>
        [PersistentProperty("DSRDownloadStatus", DbType.Int32, IsIndex = false, Nullable = false, DefaultValue = 0)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [ToolTipText(typeof(DoorServiceRouter), "DSRDownloadStatusToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AllRecords)]
        [UserSelectable(UserSelectableParams.ShowProperty)]
        public virtual DSRDownloadStatus DSRDownloadStatus
        {
            get
            {
                object returnValue = this["DSRDownloadStatus"];
                return returnValue == null ? DSRDownloadStatus.Unknown : (DSRDownloadStatus)returnValue;
            }

            set
            {
                this["DSRDownloadStatus"] = (int)value;
            }
        }

        /// <summary>
        /// Gets and sets the DiscoveryStatus persistent property
        /// </summary>
        [PersistentProperty("DiscoveryStatus", DbType.Int16, IsIndex = false, Nullable = true, DefaultValue = DiscoverReaderStates.Unknown)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [ConfigurableAttribute(ConfigurableParams.Type)]
        [ToolTipText(typeof(DoorServiceRouter), "DoorServiceRouterDiscoveryStatusToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AllRecords)]
        [UserSelectable(UserSelectableParams.ShowProperty)]
        public virtual DiscoverReaderStates DiscoveryStatus
        {
            get
            {
                object returnValue = this["DiscoveryStatus"];
                return returnValue == null ? DiscoverReaderStates.Unknown : (DiscoverReaderStates)returnValue;
            }

            set
            {
                // The enum value is stored without an int cast, unlike Status and
                // DSRDownloadStatus.
                this["DiscoveryStatus"] = value;
            }
        }

        /// <summary>
        /// Gets and sets the LastDiscoveryStatusUpdatedDateTime persistent property
        /// </summary>
        [PersistentProperty("LastDiscoveryStatusUpdatedDateTime", DbType.DateTime, DateTimeKind = DateTimeKind.Utc, IsIndex = false, Nullable = true)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ConfigurableAttribute(ConfigurableParams.Type)]
        [ToolTipText(typeof(DoorServiceRouter), "DoorServiceRouterLastDiscoveryStatusUpdatedDateTimeToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AllRecords)]
        [UserSelectable(UserSelectableParams.ShowProperty)]
        [DynamicView(typeof(DoorServiceRouter), DynamicViewColumnType.JournalDateTime, DateTimeKind = DateTimeKind.Local)]
        public virtual DateTime LastDiscoveryStatusUpdatedDateTime
        {
            get
            {
                object returnValue = this["LastDiscoveryStatusUpdatedDateTime"];
                return returnValue == null ? PlatformValues.MinDate : (DateTime)returnValue;
            }

            set
            {
                // The value is converted with ToUniversalTime before storage, so Local or
                // Unspecified times are shifted to UTC.
                this["LastDiscoveryStatusUpdatedDateTime"] = value.ToUniversalTime();
            }
        }

        /// <summary>
        /// Gets and sets the SqlCePassword persistent property
        /// </summary>
        [PersistentProperty("SqlCePassword", DbType.String, Size = 600, IsIndex = false, Nullable = true)]
        [UserSelectable(UserSelectableParams.False)]
        [ConfigurableAttribute(ConfigurableParams.Type)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AllRecords)]
        public string SqlCePassword
        {
            get
            {
                // The soft cast turns a missing or non-string value into an empty string, so the
                // getter never returns null.
                return this["SqlCePassword"] as string ?? string.Empty;
            }

            set
            {
                this["SqlCePassword"] = value;
            }
        }

        #endregion

        #region IDoorServiceRouter Members

        /// <summary>
        /// This router always reports that it cannot direct-execute.
        /// </summary>
        public bool CanDirectExecute => false;

        #endregion

        #region IProcessActionable Members
        /// <inheritdoc />
        public string GetDefaultCauseListValue(string listId)
        {
            // The listId argument is ignored, and every cause list defaults to the string "0".
            return 0.ToString();
        }

        /// <inheritdoc />
        public bool CauseListManagedByDevice => false;

        #endregion
    }
}
