/*
 * Persists one view within a video tour: a camera entry with a grid layout, dwell time, preset and
 * pattern, tied to a tour, a folder and a partition. Every persistent value lives in the base
 * object's string-keyed property bag, and each typed property reads its slot back with a fixed
 * fallback when the slot is null. The ObjectKey properties translate between selection-control
 * keys and those integer IDs. Validate runs before a save: it first syncs TourID, ViewOrder and
 * the cached tour name from the owning VideoTour aggregate, then range-checks fields by object
 * state. ObjectAuditInfo adds the parent tour to audit records, and Delete queues linked
 * EventAssessLink rows into the same container before the base deletion.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Xml;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using ObjectIdentifier = LanneDex.CrossFire.Common.Core.ObjectIdentifier;

namespace LanneDex.CrossFire.Common.VideoObjects
{
    /// <summary>
    /// Each LookUpID entry pairs a key property of this class with the integer ID property it
    /// wraps: PartitionKey with PartitionID, FolderKey with FolderID, and TourKey with TourID.
    /// </summary>
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [LookUpID(typeof(VideoFolder), "FolderKey", "FolderID", "ObjectID", "Name")]
    [LookUpID(typeof(VideoTour), "TourKey", "TourID", "ObjectID", "Name")]
    [ShowAssociation(typeof(ApplicationLayout), "ObjectID", "ObjectID", typeof(LanneDex.CrossFire.Common.Objects.Viewers), "ApplicationLayoutID", "ReferenceId", "ReferenceObjectType")]
    [PersistentClass(@"TourView", false)]
    [ClassDescription(typeof(TourView), "TourViewDescription")]
    [UserSelectable(UserSelectableParams.False)]
    [Guid("bb2429a7-048d-48c7-b17b-145ad70db3d8")]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.VideoObjects")]
    public class TourView : DataServiceObject, ITourView, IHardwareObject
    {
        /// <summary>
        /// Name of the owning tour. Validate and ObjectAuditInfo refresh it from the VideoTour
        /// aggregate, and it is marked as a data member so it travels with the serialized object.
        /// </summary>
        [DataMember]
        string _tourName;

        /// <summary>
        /// Exposes TourID to the selection control as an ObjectKey of type VideoTour whose single
        /// value is the integer ID.
        /// </summary>
        [PropertyCacheEnabled("TourID")]
        [ToolTipText(typeof(VideoTour), "TourToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Delete | NoAuditDetailAttributeOptions.Insert)]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [Configurable(ConfigurableParams.Modifiable)]
        [Configurable(ConfigurableParams.Moveable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl",
                              QuickSearch = false
                              )]
        public ObjectKey TourKey
        {
            get
            {
                // Any TourID below 1 maps to a key value of 0. Both the default -1 and an unset
                // slot, which reads as Int32.MinValue, yield ObjectKey(VideoTour, 0).
                if (TourID < 1)//Guard against unset aggregate properties during edit creation.
                {
                    return new ObjectKey(typeof(VideoTour), 0);
                }
                return new ObjectKey(typeof(VideoTour), TourID);
            }

            set
            {
                // A null key, null Values or a null first value resets TourID to -1, the same as
                // its persisted DefaultValue. Otherwise the first value must be a boxed int,
                // because the unboxing cast throws InvalidCastException for any other type, such
                // as a long.
                if (value == null || value.Values == null || value.Values[0] == null)
                {
                    TourID = -1;
                }
                else
                {
                    TourID = (int)value.Values[0];
                }
            }
        }

        /// <summary>
        /// Same key-to-ID translation as TourKey, here for FolderID and keyed on VideoFolder.
        /// </summary>
        [PropertyCacheEnabled("FolderID")]
        [ToolTipText(typeof(VideoTour), "FolderToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Delete | NoAuditDetailAttributeOptions.Insert)]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [Configurable(ConfigurableParams.Modifiable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl",
                              QuickSearch = false
                              )]
        public ObjectKey FolderKey
        {
            get
            {
                if (FolderID < 1)//Guard against unset aggregate properties during edit creation.
                {
                    return new ObjectKey(typeof(VideoFolder), 0);
                }
                return new ObjectKey(typeof(VideoFolder), FolderID);
            }

            set
            {
                if (value == null || value.Values == null || value.Values[0] == null)
                {
                    // A cleared folder key falls back to folder 2, matching the DefaultValue on
                    // FolderID, not to -1. ParentObjectType treats only -1 as having no folder, so
                    // a cleared key still reports a VideoFolder parent.
                    FolderID = 2;
                }
                else
                {
                    FolderID = (int)value.Values[0];
                }
            }
        }

        /// <summary>
        /// Same key-to-ID translation as TourKey, here for PartitionID and keyed on Partition.
        /// </summary>
        [PropertyCacheEnabled("PartitionID")]
        [ToolTipText(typeof(VideoTour), "PartitionToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Delete | NoAuditDetailAttributeOptions.Insert)]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [Configurable(ConfigurableParams.Modifiable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl",
                              QuickSearch = false
                              )]
        public ObjectKey PartitionKey
        {
            get
            {
                if (PartitionID < 1)//Guard against unset aggregate properties during edit creation.
                {
                    return new ObjectKey(typeof(Partition), 0);
                }
                return new ObjectKey(typeof(Partition), PartitionID);
            }

            set
            {
                if (value == null || value.Values == null || value.Values[0] == null)
                {
                    // Clearing the key does not use a constant. It takes the default partition id
                    // from the ApplicationServerClient singleton, so the result follows the
                    // connected server rather than the column's DefaultValue of 1.
                    PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                }
                else
                {
                    PartitionID = (int)value.Values[0];
                }
            }
        }


        /// <summary>
        /// Gets the object key, for this TourView object.
        /// </summary>
        public virtual ObjectKey TourViewKey
        {
            // Get the ObjectKey.
            get
            {
                // Unlike the other key properties, this key identifies the view by Name rather
                // than ObjectID. A view with no name gives a key whose single value is an empty
                // string.
                return new ObjectKey(typeof(TourView), new object[] { this["Name"] == null ? "" : this["Name"] });
            }
            // Set the ObjectKey.
            set
            {
                // The key's first value is stored under "Name" as a string.
                this["Name"] = (value == null || value.Values == null || value.Values[0] == null) ? null : value.Values[0].ToString();
            }
        }

        /// <summary>
        /// Gets the VideoGridType enum, for this TourView object.
        /// </summary>
        [PropertyCacheEnabled("GridType")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [ToolTipText(typeof(TourView), "TourViewVideoGridEnumToolTipText")]
        public VideoGridType VideoGridEnum
        {
            // Get the value of VideoGridEnum.
            get
            {
                // A negative or unset GridType, MinValue, is shown as Grid1X1. The stored value is
                // left as it is.
                return GridType >= 0 ? (VideoGridType)GridType : VideoGridType.Grid1X1;
            }
            // Set the value of VideoGridEnum.
            set
            {
                // The raw integer is written both to the GridType slot and to a separate
                // VideoGridEnum slot. The getter reads only GridType.
                this["GridType"] = (int)value;
                this["VideoGridEnum"] = (int)value;
            }
        }

        /// <summary>
        /// Copies only the camera and playback settings: camera info, number and type, dwell time,
        /// grid type, IP address, pattern and preset. Name, Description, all IDs and the folder,
        /// tour and partition links are not copied.
        /// </summary>
        public override void CopyTo(IDataServiceObject newObject)
        {
            // newObject must implement ITourView. A null argument also fails the as-cast and
            // raises the ArgumentException below.
            ITourView tourViewCopy = newObject as ITourView;
            if (tourViewCopy == null)
            {
                throw new ArgumentException("CopyTo of TourView Item Object did not get an ITourView Object passed in.");
            }

            tourViewCopy.CameraInfo = CameraInfo;
            tourViewCopy.CameraNumber = CameraNumber;
            tourViewCopy.CameraType = CameraType;
            tourViewCopy.DwellTime = DwellTime;
            tourViewCopy.GridType = GridType;
            tourViewCopy.IPAddress = IPAddress;
            tourViewCopy.Pattern = Pattern;
            tourViewCopy.Preset = Preset;
        }

        /// <summary>
        /// Performs validation for this object.
        /// </summary>
        /// <remarks>
        /// Called on the client whenever an attempt is made to put this object on the save dictionary,
        /// and called by the server before an object is persisted in the database.
        /// </remarks>
        protected override void Validate(IDataServiceObject currentOperator)
        {
            // Templates skip the aggregate syncing and every state-based check, and get only the
            // common local-object validation.
            if (this.Template)
            {
                AppServerValidationHelper.ValidateLocalOnlyObject(this);
                return; 
            }

            // When this view is edited inside a parent aggregate, values taken from the parent
            // replace what is stored here before any checks run.
            if (Aggregate != null)
            {
                // A changed TourID other than -1 is replaced by the aggregate's ObjectID, so the
                // view follows its parent tour. A change to -1 is kept as set. The aggregate is
                // cast to VideoTour here without the class check used below, and NewValue must be
                // a boxed int.
                if (ChangedPropertyDictionary.ContainsKey("TourID") && (int)ChangedPropertyDictionary["TourID"].NewValue != -1)
                {
                    TourID = ((VideoTour)Aggregate).ObjectID;
                }

                if (Aggregate.ObjectKey.ClassType == typeof(VideoTour))
                {
                    // ViewOrder becomes this view's position in the tour's container; for example,
                    // the third entry gets 2. Reordering the container therefore renumbers the
                    // views on their next validation.
                    ViewOrder = ((VideoTour)Aggregate).Container.IndexOf(this);
                    // Caches the parent tour's name for use by ObjectAuditInfo.
                    _tourName = ((VideoTour)Aggregate).Name;
                }
            }

            // Perform validation based on object state.
            if (State == ObjectState.New)
            {
                // Enforce business logic for an object that is being inserted:
                // The Name must be specified and no longer than 100 characters.
                // GridType, DwellTime, Preset and Pattern are range checked when TourID > 0.
                try
                {
                    // On insert, a null or empty name is rejected. Name's getter already turns a
                    // null slot into an empty string, so both cases reach this check.
                    if (String.IsNullOrEmpty(this.Name))
                        throw new DataServiceException("NameIsBlank", typeof(TourView)) { ReasonCode = DataServiceLayerExceptionCode.FieldValueInvalid };
                    // The limit of 100 matches the Size declared on the Name column.
                    if (this.Name.Length > 100)
                        throw new DataServiceException("NameTooLong", typeof(TourView)) { ReasonCode = DataServiceLayerExceptionCode.FieldValueInvalid };
                    // Range checks on insert apply only when the view belongs to a tour, meaning
                    // TourID is above 0; with the default -1 any values pass. Examples: DwellTime
                    // 300 passes while 0 or 301 fails, Preset must be 0 to 96, and Pattern 0 to
                    // 16. An unset GridType reads as Int32.MinValue and fails.
                    if (TourID > 0)
                    {
                        if (GridType < 0 || DwellTime <= 0 || DwellTime > 300 || Preset < 0 || Preset > 96 || Pattern < 0 || Pattern > 16)
                            throw new DataServiceException("NumberNotValid", typeof(TourView)) { ReasonCode = DataServiceLayerExceptionCode.FieldValueOutsideRange };
                    }
                }
                catch (DataServiceException) { throw; }
            }
            else if (State == ObjectState.Modified)
            {
                // Enforce business logic for an object that is being updated:
                // The object-specific data values below must be validated by range checking only if
                // the corresponding property has been changed.
                // GridType
                // DwellTime
                // Preset
                // Pattern
                if (ChangedPropertyDictionary.ContainsKey("GridType"))
                {
                    // On update, only properties present in ChangedPropertyDictionary are
                    // rechecked, so an out-of-range stored value that was not edited still saves.
                    // The bounds match the insert checks, but here they apply whatever the TourID.
                    if (GridType < 0)
                        throw new DataServiceException("NumberNotValid", typeof(TourView)) { ReasonCode = DataServiceLayerExceptionCode.FieldValueOutsideRange };
                }
                if (ChangedPropertyDictionary.ContainsKey("DwellTime"))
                {
                    if (DwellTime <= 0 || DwellTime > 300)
                        throw new DataServiceException("NumberNotValid", typeof(TourView)) { ReasonCode = DataServiceLayerExceptionCode.FieldValueOutsideRange };
                }
                if (ChangedPropertyDictionary.ContainsKey("Preset"))
                {
                    if (Preset < 0 || Preset > 96)
                        throw new DataServiceException("NumberNotValid", typeof(TourView)) { ReasonCode = DataServiceLayerExceptionCode.FieldValueOutsideRange };
                }
                if (ChangedPropertyDictionary.ContainsKey("Pattern"))
                {
                    if (Pattern < 0 || Pattern > 16)
                        throw new DataServiceException("NumberNotValid", typeof(TourView)) { ReasonCode = DataServiceLayerExceptionCode.FieldValueOutsideRange };
                }

                // A changed FolderID must name an existing VideoFolder. This lookup runs only for
                // modified objects, not for new ones.
                if (ChangedPropertyDictionary.ContainsKey("FolderID"))
                {
                    const string match = "ObjectID = ?";
                    object[] args = new object[] { FolderID };

                    // Matches the new FolderID against ObjectID through the ClientServerConnection
                    // singleton, passing the ID as the single positional parameter for the "?"
                    // placeholder.
                    var colFolder = ClientServerConnection.Instance.FindObject(typeof(VideoFolder), match, args, false) as IDataServiceObject;
                    if (colFolder == null)
                    {
                        throw new DataServiceException("VideoFolderNotFound", typeof(VideoServer)) { ReasonCode = DataServiceLayerExceptionCode.FieldValueInvalid };
                    }
                }
            }

            // Perform the common local-object validation.
            AppServerValidationHelper.ValidateLocalOnlyObject(this);
        }

        /// <summary>
        /// Creates a string of the name of this TourView object.
        /// </summary>
        /// <returns>The string of the name of this TourView object.</returns>
        public override string ToString()
        {
            // Never returns null, because Name maps a null slot to an empty string.
            return Name;
        }

        /// <summary>
        /// Overrides ObjectAuditInfo so we can add Tour Information to the log
        /// </summary>
        protected override object[] ObjectAuditInfo(string messageType, LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // For field-level ObjectChanged audits, ID-valued properties in args are rewritten as
            // display names before the base builds the message. args is passed by ref, so the base
            // and the retry in the catch below both see the converted array.
            if (enableFieldAudit && messageType.Equals("ObjectChanged") && args != null && args.Length > 0)
            {
                LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
            }

            object[] auditMessageParameters = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);

            // A null from the base means no audit record is produced, and that null is passed
            // through.
            if (auditMessageParameters == null)
            {
                return null;
            }

            try
            {
                ObjectKey targetParentKey = null;
                // Parent details are added only when the view has an aggregate, whose name
                // refreshes the cache. Without one, targetParentKey stays null and the message
                // returns unchanged at the check below. The aggregate is cast to VideoTour here.
                if (Aggregate != null)
                {
                    _tourName = ((VideoTour)Aggregate).Name;
                    targetParentKey = Aggregate.ObjectKey;
                }

                string targetParentName = _tourName;
                if (targetParentName == null)
                    targetParentName = "";
                // Either a missing parent key or a blank parent name leaves the base parameters
                // exactly as built.
                if (targetParentKey == null || targetParentName.Length == 0)
                {
                    return auditMessageParameters;
                }

                // Shift the end of list parameters by three to make room
                // for the details about the target parent object
                auditMessageParameters[16] = auditMessageParameters[13];
                // Slots 11 to 13 are all copied out to 14 to 16 before the parent values overwrite
                // them. The base array must therefore hold at least 17 entries.
                auditMessageParameters[14] = auditMessageParameters[11];
                auditMessageParameters[15] = auditMessageParameters[12];

                // Enter parent object information
                auditMessageParameters[11] = targetParentKey.ClassType.FullName;
                // The parent is recorded as three values: its class's full name, its key's Guid,
                // and the cached tour name.
                auditMessageParameters[12] = targetParentKey.Guid;
                auditMessageParameters[13] = targetParentName;

                //Set the new format id for this audit message
                auditMessageParameters[5] = JournalFormatObjects.FormatId(messageType, 1000100);

                auditMessageParameters[9] = Guid.Empty;
                }
            catch (DataServiceException)
            {
                // On a DataServiceException the base is called again and its result is returned
                // without parent details. Because args was already converted, names rather than
                // IDs appear in that result.
                return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
            }
            catch (XmlException)
            {
                // XML, invalid-operation and argument failures drop the audit record by returning
                // null. The ArgumentException handler also catches subclasses such as
                // ArgumentNullException.
                return null;
            }
            catch (InvalidOperationException)
            {
                return null;
            }
            catch (ArgumentException)
            {
                return null;
            }
            // now return the modified array
            return auditMessageParameters;
        }

        /// <summary>
        /// Compare Two TourView Objects
        /// </summary>
        /// <returns> A boolean flagging if the two Views are identical</returns>
        public bool CompareTo(object tourView)
        {
            // Despite the name, this is an equality test returning a bool, not an IComparable
            // ordering. A null or non-TourView argument returns false.
            var targetTour = tourView as TourView;
            if (targetTour == null)
            {
                return false;
            }

            // Only Name, GridType, DwellTime, Preset and Pattern are compared. Two views of
            // different cameras, tours or folders with the same name and settings compare equal.
            // Name uses string ==, which is ordinal and case-sensitive.
            if (Name == targetTour.Name &&
                GridType == targetTour.GridType &&
                DwellTime == targetTour.DwellTime &&
                Preset == targetTour.Preset &&
                Pattern == targetTour.Pattern)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private static TraceSwitch _traceSwitch = new TraceSwitch("TourView", "TourView Trace Switch");

        public TourView() { }

        /// <summary>
        /// Finds every EventAssessLink whose TargetID is this ObjectID and whose TargetType is this
        /// class's full name. Each one is marked for deletion and added to this object's Container
        /// so it is removed along with the view, and base.Delete runs only after the links are
        /// queued.
        /// </summary>
        protected override void Delete()
        {
            const string match = "TargetID = ? and TargetType = ?";
            object[] args = new object[] { ObjectID, this.ClassType.FullName };

            // The as-cast yields null when the lookup returns nothing of that type, and in that
            // case no links are touched.
            IDataServiceCollection colEventAssessLink = ClientServerConnection.Instance.FindCollection(typeof(EventAssessLink), match, args) as IDataServiceCollection;
            if (colEventAssessLink != null)
            {
                foreach (IDataServiceObject eventAssessLink in colEventAssessLink)
                {
                    eventAssessLink.MarkForDeletion = true;
                    Container.Add(eventAssessLink);
                }
                // Disposes only the lookup collection. The marked links remain queued in
                // Container.
                colEventAssessLink.Dispose();
            }

            base.Delete();
        }

        [PropertyCacheEnabled("FolderID")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Delete | NoAuditDetailAttributeOptions.Insert)]
        public int ParentObjectID
        {
            // Alias over FolderID: reading or writing this property uses the same FolderID slot.
            get { return FolderID; }
            set { FolderID = value; }
        }

        [PropertyCacheEnabled("FolderID")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Delete | NoAuditDetailAttributeOptions.Insert)]
        public Type ParentObjectType
        {
            // Only -1 counts as having no parent. The folder default of 2, and an unset slot read
            // as Int32.MinValue, both report VideoFolder.
            get { return FolderID != -1 ? typeof(VideoFolder) : null; }
            // Any assigned value is discarded, so the parent type always follows FolderID.
            set
            {
                //not supported
            }
        }
        /// <summary>
        /// Read-only here. An unsaved object has no value in this slot, so it reads as
        /// Int32.MinValue.
        /// </summary>
        [PersistentProperty(@"ObjectID", System.Data.DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(TourView), "TourViewObjectIDToolTipText")]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual int ObjectID
        {
            get
            {
                object p_objectid = this[@"ObjectID"];
                return p_objectid == null ? Int32.MinValue : (int)p_objectid;
            }
        }

        [PersistentProperty(@"Name", System.Data.DbType.String, Nullable = false, Size = 100, IsIndex = false)]
        [ToolTipText(typeof(TourView), "TourViewNameToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox"
                              , QuickSearch = true
                              )]
        public virtual string Name
        {
            get
            {
                // A null slot reads as an empty string, so callers never see null from Name.
                object p_name = this[@"Name"];
                return p_name == null ? @"" : (string)p_name;
            }
            set
            {
                this[@"Name"] = value;
            }
        }

        [PersistentProperty(@"Description", System.Data.DbType.String, Size = 500, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(TourView), "TourViewDescriptionToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox"
                              , QuickSearch = true
                              )]
        public virtual string Description
        {
            get
            {
                object p_description = this[@"Description"];
                return p_description == null ? @"" : (string)p_description;
            }
            set
            {
                this[@"Description"] = value;
            }
        }

        [PersistentProperty(@"GUID", System.Data.DbType.Guid, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(TourView), "TourViewGUIDToolTipText")]
        public virtual System.Guid GUID
        {
            get
            {
                object p_guid = this[@"GUID"];
                return p_guid == null ? new System.Guid(@"00000000000000000000000000000000") : (System.Guid)p_guid;
            }
            set
            {
                this[@"GUID"] = value;
            }
        }

        [PersistentProperty(@"Protected", System.Data.DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(TourView), "TourViewProtectedToolTipText")]
        public virtual bool Protected
        {
            get
            {
                object p_protected = this[@"Protected"];
                return p_protected == null ? false : (bool)p_protected;
            }
            set
            {
                this[@"Protected"] = value;
            }
        }

        /// <summary>
        /// The column defaults to 1, but clearing PartitionKey instead takes the server's default
        /// partition id.
        /// </summary>
        [PersistentProperty(@"PartitionID", System.Data.DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof(TourView), "TourViewPartitionIDToolTipText")]
        [Configurable(ConfigurableParams.Moveable)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual int PartitionID
        {
            get
            {
                object p_partitionid = this[@"PartitionID"];
                return p_partitionid == null ? Int32.MinValue : (int)p_partitionid;
            }
            set
            {
                this[@"PartitionID"] = value;
            }
        }

        [PersistentProperty(@"LastModifiedTime", System.Data.DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(TourView), "TourViewLastModifiedTimeToolTipText")]
        [Configurable(ConfigurableParams.Moveable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Delete | NoAuditDetailAttributeOptions.Insert)]
        public virtual System.DateTime LastModifiedTime
        {
            get
            {
                object p_lastmodifiedtime = this[@"LastModifiedTime"];
                return p_lastmodifiedtime == null ? LanneDex.CrossFire.Common.ObjectDefinitions.PlatformValues.MinDate : (DateTime)p_lastmodifiedtime;
            }
            set
            {
                // ToUniversalTime treats a DateTimeKind.Unspecified value as local time. For
                // example, 10:00 Unspecified on a machine at UTC+2 is stored as 08:00 UTC, while a
                // value already of kind Utc is stored unchanged.
                value = value.ToUniversalTime();
                this[@"LastModifiedTime"] = value;
            }
        }

        /// <summary>
        /// The control range starts at 1, but an unset slot still reads as Int32.MinValue.
        /// </summary>
        [PersistentProperty(@"LastModifiedByID", System.Data.DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof(TourView), "TourViewLastModifiedByIDToolTipText")]
        [Configurable(ConfigurableParams.Moveable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Delete | NoAuditDetailAttributeOptions.Insert)]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual int LastModifiedByID
        {
            get
            {
                object p_lastmodifiedbyid = this[@"LastModifiedByID"];
                return p_lastmodifiedbyid == null ? Int32.MinValue : (int)p_lastmodifiedbyid;
            }
            set
            {
                this[@"LastModifiedByID"] = value;
            }
        }

        /// <summary>
        /// When true, Validate returns after the local-object check, skipping aggregate syncing and
        /// range checks.
        /// </summary>
        [PersistentProperty(@"Template", System.Data.DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(TourView), "TourViewTemplateToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox"
                              , QuickSearch = true
                              )]
        public virtual bool Template
        {
            get
            {
                object p_template = this[@"Template"];
                return p_template == null ? false : (bool)p_template;
            }
            set
            {
                this[@"Template"] = value;
            }
        }

        /// <summary>
        /// Not nullable and defaults to -1, the same value TourKey's setter uses when the key is
        /// cleared. Validate keeps a change to -1 rather than syncing it from the aggregate, and
        /// only values above 0 enable the insert range checks.
        /// </summary>
        [PersistentProperty(@"TourID", System.Data.DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = -1)]
        [ToolTipText(typeof(TourView), "TourViewTourIDToolTipText")]
        [Configurable(ConfigurableParams.Moveable)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual int TourID
        {
            get
            {
                object p_tourid = this[@"TourID"];
                return p_tourid == null ? Int32.MinValue : (int)p_tourid;
            }
            set
            {
                this[@"TourID"] = value;
            }
        }

        /// <summary>
        /// Nullable with no default. A view that never sets it reads Int32.MinValue, which
        /// VideoGridEnum shows as Grid1X1 and which fails validation on insert when TourID is above
        /// 0.
        /// </summary>
        [PersistentProperty(@"GridType", System.Data.DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(TourView), "TourViewGridTypeToolTipText")]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual int GridType
        {
            get
            {
                object p_gridtype = this[@"GridType"];
                return p_gridtype == null ? Int32.MinValue : (int)p_gridtype;
            }
            set
            {
                this[@"GridType"] = value;
            }
        }

        /// <summary>
        /// Stored as Int64, so the slot must hold a boxed long; unboxing a boxed int as long
        /// throws. Validate accepts 1 to 300 when checking this value.
        /// </summary>
        [PersistentProperty(@"DwellTime", System.Data.DbType.Int64, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(TourView), "TourViewDwellTimeToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown"
                              , QuickSearch = false
                              )]
        [ControlIntegerRangeValidation(0, Int64.MaxValue)]
        public virtual long DwellTime
        {
            get
            {
                object p_dwelltime = this[@"DwellTime"];
                return p_dwelltime == null ? Int64.MinValue : (long)p_dwelltime;
            }
            set
            {
                this[@"DwellTime"] = value;
            }
        }

        /// <summary>
        /// Validate bounds it to 0 to 96 on save, the same range the control enforces.
        /// </summary>
        [PersistentProperty(@"Preset", System.Data.DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(TourView), "TourViewPresetToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown"
                              , QuickSearch = false
                              )]
        [ControlIntegerRangeValidation(0, 96)]
        public virtual int Preset
        {
            get
            {
                object p_preset = this[@"Preset"];
                return p_preset == null ? Int32.MinValue : (int)p_preset;
            }
            set
            {
                this[@"Preset"] = value;
            }
        }

        /// <summary>
        /// Validate bounds it to 0 to 16 on save, whatever range the control allows.
        /// </summary>
        [PersistentProperty(@"Pattern", System.Data.DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(TourView), "TourViewPatternToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown"
                              , QuickSearch = false
                              )]
        [ControlIntegerRangeValidation(0, 96)]
        public virtual int Pattern
        {
            get
            {
                object p_pattern = this[@"Pattern"];
                return p_pattern == null ? Int32.MinValue : (int)p_pattern;
            }
            set
            {
                this[@"Pattern"] = value;
            }
        }

        [PersistentProperty(@"CameraInfo", System.Data.DbType.String, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(TourView), "TourViewCameraInfoToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Insert)]
        public virtual string CameraInfo
        {
            get
            {
                object p_camerainfo = this[@"CameraInfo"];
                return p_camerainfo == null ? @"" : (string)p_camerainfo;
            }
            set
            {
                this[@"CameraInfo"] = value;
            }
        }

        [PersistentProperty(@"CameraType", System.Data.DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(TourView), "TourViewCameraTypeToolTipText")]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual int CameraType
        {
            get
            {
                object p_cameratype = this[@"CameraType"];
                return p_cameratype == null ? Int32.MinValue : (int)p_cameratype;
            }
            set
            {
                this[@"CameraType"] = value;
            }
        }

        /// <summary>
        /// Validate overwrites it with this view's position in the owning tour's container whenever
        /// the aggregate is a VideoTour, so a value set directly does not survive validation in
        /// that case.
        /// </summary>
        [PersistentProperty(@"ViewOrder", System.Data.DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(TourView), "TourViewViewOrderToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown"
                              , QuickSearch = false
                              )]
        [ControlIntegerRangeValidation(0, Int32.MaxValue)]
        public virtual int ViewOrder
        {
            get
            {
                object p_vieworder = this[@"ViewOrder"];
                return p_vieworder == null ? Int32.MinValue : (int)p_vieworder;
            }
            set
            {
                this[@"ViewOrder"] = value;
            }
        }

        [PersistentProperty(@"IPAddress", System.Data.DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(TourView), "TourViewIPAddressToolTipText")]
        public virtual string IPAddress
        {
            get
            {
                object p_ipaddress = this[@"IPAddress"];
                return p_ipaddress == null ? @"" : (string)p_ipaddress;
            }
            set
            {
                this[@"IPAddress"] = value;
            }
        }

        [PersistentProperty(@"CameraNumber", System.Data.DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(TourView), "TourViewCameraNumberToolTipText")]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual int CameraNumber
        {
            get
            {
                object p_cameranumber = this[@"CameraNumber"];
                return p_cameranumber == null ? Int32.MinValue : (int)p_cameranumber;
            }
            set
            {
                this[@"CameraNumber"] = value;
            }
        }

        [PersistentProperty(@"SnapShot", System.Data.DbType.Boolean, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(TourView), "TourViewSnapShotToolTipText")]
        public virtual bool SnapShot
        {
            get
            {
                object p_snapshot = this[@"SnapShot"];
                return p_snapshot == null ? false : (bool)p_snapshot;
            }
            set
            {
                this[@"SnapShot"] = value;
            }
        }

        [PersistentProperty(@"SaveToFile", System.Data.DbType.Boolean, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(TourView), "TourViewSaveToFileToolTipText")]
        public virtual bool SaveToFile
        {
            get
            {
                object p_savetofile = this[@"SaveToFile"];
                return p_savetofile == null ? false : (bool)p_savetofile;
            }
            set
            {
                this[@"SaveToFile"] = value;
            }
        }

        /// <summary>
        /// Defaults to 2, the same fallback FolderKey uses when cleared. ParentObjectID reads and
        /// writes this slot, and on an update a change here triggers the folder-exists lookup in
        /// Validate.
        /// </summary>
        [PersistentProperty(@"FolderID", System.Data.DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 2)]
        [ToolTipText(typeof(TourView), "TourViewFolderIDToolTipText")]
        [Configurable(ConfigurableParams.Moveable)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual int FolderID
        {
            get
            {
                object p_folderid = this[@"FolderID"];
                return p_folderid == null ? Int32.MinValue : (int)p_folderid;
            }
            set
            {
                this[@"FolderID"] = value;
            }
        }
    }
}
