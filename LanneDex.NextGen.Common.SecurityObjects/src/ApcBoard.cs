/*
 * ApcBoard is a persisted hardware board record whose stored fields are read and written through
 * the base object's string-keyed indexer, with unset values mapped to fixed defaults.
 * Relationships are resolved lazily and cached in fields. Parent finds the owning object (the
 * aggregate when it matches, otherwise a server lookup) and at the same time fills the controller
 * reference, and SetRelatedObjects does the same for the board reference. Initialize loads
 * matching ActionItem records into the Container before the base initialization runs. Auditing
 * rewrites changed IDs as names, and validation only copies the aggregate's time zone onto the
 * board.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using TimeZone = LanneDex.CrossFire.Common.Objects.TimeZone;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using System.Diagnostics;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// The ChildCollection attributes link ApcInput, Output and ApcReader children through their
    /// BoardID and BoardClassType columns to this board's ObjectID and ClassType, ordered 1 to 3.
    /// The first LookUpID resolves HwParentObjectKey through ParentID and ParentClassType and
    /// limits the choices to ApcController.
    /// </summary>
    [PersistentClass("APCBoard", false)]
    [ClassDescription(typeof(ApcBoard), "ApcBoardDescription")]
    [System.Runtime.InteropServices.Guid("6919a50b-5428-476a-8c7e-685b23e9f9ab")]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [UserSelectable(UserSelectableParams.False)]
    [ObjectKeyTagProperties(new string[] { "MaintenanceMode" })]
    [LookUpID("HwParentObjectKey", "ParentID", "ParentClassType",
        "ObjectID", "Name", false, new string[] { "LanneDex.NextGen.Common.SecurityObjects.ApcController" })]
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [LookUpID(typeof(TimeZone), "TimeZoneKey", "TimeZoneID", "ObjectID", "Name")]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ApcInput", "ObjectID,ClassType",
        "BoardID,BoardClassType", 35, ChildOrder = 1)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.Output", "ObjectID,ClassType",
        "BoardID,BoardClassType", 36, ChildOrder = 2)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ApcReader", "ObjectID,ClassType",
        "BoardID,BoardClassType", 37, ChildOrder = 3)]
    [CLSCompliant(false)]

    public class ApcBoard : DataServiceObject, IHardwareObject, ITimeZoneAware, IApcBoard, IMaintenanceMode
    {
        // Cache filled on the first read of Parent and never cleared here, so later changes to
        // ParentID or ParentClassType do not refresh it.
        protected IDataServiceObject parentObject;
        // Cache for Board, filled by SetRelatedObjects or by a non-null assignment.
        private IDataServiceObject _board = null;
        // Cache for Controller, filled as a side effect of Parent or SetRelatedObjects, or by a
        // non-null assignment.
        protected IDataServiceObject _controller = null;

        /// <summary>
        /// Gets or sets the PartitionKey
        /// </summary>
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.CanDisplay)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DoNotDisplayInObjectChanged | NoAuditDetailAttributeOptions.DoNotDisplayInObjectDetailList)]
        [ToolTipText(typeof(ApcBoard), "PartitionToolTipText")]
        [PropertyCacheEnabled("PartitionID")]
        [Configurable(ConfigurableParams.CanConfigure)]
        public ObjectKey PartitionKey
        {
            get
            {
                // An unset PartitionID reads as int.MinValue, and any value below 1 is reported as
                // partition 0 rather than a negative key, so -5 or int.MinValue both give a key of
                // 0.
                if (PartitionID < 1)
                {
                    return new ObjectKey(typeof(Partition), 0);
                }
                else
                {
                    return new ObjectKey(typeof(Partition), PartitionID);
                }
            }

            set
            {
                // A null key, a key without values, or a null first value does not clear the
                // partition. It falls back to the application server's default partition instead.
                if ((value == null) || (value.Values == null) || (value.Values[0] == null))
                {
                    PartitionID = TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                    return;
                }

                // The first key value must be a boxed int. Any other numeric type makes this cast
                // throw.
                PartitionID = (int)value.Values[0];
            }
        }

        /// <summary>
        /// Gets or sets the apc board TimeZoneKey
        /// </summary>
        [UserInterfaceProperty(ControlType =
        "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl")]
        [UserSelectable(UserSelectableParams.CanDisplay)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DoNotDisplayInObjectChanged
        | NoAuditDetailAttributeOptions.DoNotDisplayInObjectDetailList)]
        [ToolTipText(typeof(ApcBoard), "BoardTimeZoneKeyToolTipText")]
        [PropertyCacheEnabled("TimeZoneID")]
        public ObjectKey TimeZoneKey
        {
            get
            {
                // No guard here, so an unset TimeZoneID yields a key holding int.MinValue.
                return new ObjectKey(typeof(TimeZone), this.TimeZoneID);
            }
            set
            {
                if (null != value)
                {
                    // Convert.ToInt32 with the invariant culture accepts a boxed int, a long in
                    // range or a numeric string alike, so "7" and 7 both store 7.
                    this.TimeZoneID = Convert.ToInt32(value.Values[0],
                        System.Globalization.NumberFormatInfo.InvariantInfo);
                }
                else
                {
                    // A null key is rejected outright, unlike PartitionKey, which falls back to a
                    // default.
                    throw new ArgumentNullException();
                }
            }
        }

        public IDataServiceObject Parent
        {
            get
            {
                Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Verbose, "In ApcBoard.Parent_get. {0}", ((ObjectKey == null) ? 0 : ObjectKey.Values[0]));
                // Resolution happens only once. After parentObject is set, neither the lookup nor
                // the controller assignment below runs again.
                if (parentObject == null)
                {
                    // A new board has no stored ParentID yet, so the aggregate it was created
                    // under is taken as its parent.
                    if (State == ObjectState.New)
                    {
                        parentObject = Aggregate;
                    }
                    else
                    {
                        ObjectKey key = new ObjectKey(ParentClassType, new object[] { ParentID });
                        // The aggregate is reused when it is the same object as the stored parent
                        // key, which avoids a server round trip.
                        if ((Aggregate != null) && key.Equals(Aggregate.ObjectKey))
                        {
                            parentObject = Aggregate;
                        }
                        else
                        {
                            try
                            {
                                // The as-cast leaves parentObject null if the returned object is
                                // not an IDataServiceObject. In that case the controller branch
                                // below does not assign anything.
                                parentObject = ClientServerConnection.Instance.FindObject(ParentClassType, new object[] { ParentID }, false) as IDataServiceObject;
                            }
                            catch (DataServiceException ex)
                            {
                                // The failure is logged with this board's ID and rethrown wrapped,
                                // keeping the original exception as the inner exception.
                                Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Error, "ApcBoard Parent get failed. {0}", (ObjectKey == null) ? 0 : ObjectKey.Values[0]);
                                throw new DataServiceException("ApcBoard Parent get failed.", ex);
                            }
                        }
                    }

                    // APC panel, reader panel AND Readers are grouped directly under main board(Controller)
                    if (BoardType == ApcBoardTypes.ApcPanel
                     || BoardType == ApcBoardTypes.ReaderPanel
                     || BoardType == ApcBoardTypes.Reader)
                    {
                        _controller = parentObject;
                    }
                    else if (parentObject != null)
                    {
                        // For other board types the parent is an intermediate object, and the
                        // controller is that object's own Parent property, one level higher.
                        _controller = (IDataServiceObject)parentObject.Property["Parent"];
                    }
                }

                return parentObject;
            }
        }

        [NoAuditDetail(NoAuditDetailAttributeOptions.DoNotDisplayInObjectChanged | NoAuditDetailAttributeOptions.DoNotDisplayInObjectDetailList)]
        [PropertyCacheEnabled("ParentID")]
        public System.Type ParentObjectType
        {
            get { return ParentClassType; }
            set { ParentClassType = value; }
        }

        [NoAuditDetail(NoAuditDetailAttributeOptions.DoNotDisplayInObjectChanged | NoAuditDetailAttributeOptions.DoNotDisplayInObjectDetailList)]
        [PropertyCacheEnabled("ParentID")]
        public int ParentObjectID
        {
            get { return ParentID; }
            set { ParentID = value; }
        }

        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl")]
        [UserSelectable(UserSelectableParams.Searchable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DoNotDisplayInObjectChanged | NoAuditDetailAttributeOptions.DoNotDisplayInObjectDetailList)]
        [PropertyCacheEnabled("ParentID,ParentClassType")]
        [Configurable(ConfigurableParams.CanDisplay | ConfigurableParams.CanImport)]
        public virtual ObjectKey HwParentObjectKey
        {
            get
            {
                Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Verbose, "In ApcBoard HwParentObjectKey get. {0}", ((ObjectKey == null) ? 0 : ObjectKey.Values[0]));
                // With no parent type or a ParentID of 0 or less, this returns a zero-ID
                // ApcController key instead of null. Callers can therefore always read a key.
                if ((ParentClassType == null) || (ParentID <= 0))
                {
                    Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Error, "ApcBoard HwParentObjectKey get failed.");
                    return new ObjectKey(typeof(ApcController), 0);
                }

                return new ObjectKey(ParentClassType, ParentID);
            }

            set
            {
                // Clearing sets ParentID to 0 but leaves ParentClassType as it was. The getter
                // then reports the zero-ID fallback key.
                if (value == null)
                {
                    ParentID = 0;
                    return;
                }

                // The key's first value must be a boxed int, and its class type becomes the stored
                // parent type.
                ParentID = (int)value.Values[0];
                ParentClassType = value.ClassType;
            }
        }

        /// <summary>
        /// This property decorated with CacheEnabled attribute to cache the object pushed to Client.
        /// Get accessor will search into the Cache and load Aggregate from the Host if
        /// object is available in the cache or grab the object from Server cache
        /// if not available.
        /// </summary>
        public IDataServiceObject Board
        {
            get
            {
                Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Verbose, "In Input Board get. ID: {0}", ((ObjectKey == null) ? 0 : ObjectKey.Values[0]));
                // The first read runs SetRelatedObjects, which also overwrites _controller with
                // the loaded board's Controller property.
                if (_board == null)
                {
                    this.SetRelatedObjects();
                }

                return _board;
            }

            set
            {
                // Null assignments are ignored, so the cached board cannot be cleared through this
                // setter.
                if (value != null)
                {
                    _board = value;
                }
            }
        }
        public IDataServiceObject Controller
        {
            get
            {
                Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Verbose, "In ApcBoard.Controller_get. {0}", ((ObjectKey == null) ? 0 : ObjectKey.Values[0]));
                // Reading Parent fills _controller as a side effect, but only while parentObject
                // is still unresolved. If Parent was read earlier, _controller stays as it was.
                if (_controller == null)
                {
                    IDataServiceObject BoardParent = this.Parent;
                }

                return _controller;
            }

            set
            {
                if (value != null)
                {
                    _controller = value;
                }
            }
        }

        public string ParentName
        {
            get
            {
                // Parent is evaluated twice. After the first call the cached parentObject is
                // returned, so no second lookup happens.
                if (Parent != null)
                {
                    return (string)Parent.Property["Name"];
                }

                return string.Empty;
            }
        }

        public string ControllerName
        {
            get
            {
                // Returns an empty string rather than null when no controller can be resolved.
                IDataServiceObject Controller = this.Controller;
                if (Controller != null)
                {
                    return (string)Controller.Property["Name"];
                }

                return string.Empty;
            }
        }

        public override string ToString()
        {
            return Name;
        }

        // Copies the partition from whatever aggregate type owns this board via reflection. The
        // aggregate's type must expose a readable int PartitionID property for the lookup and
        // unboxing to succeed.
        protected void SetPartitionToAggregatePartition()
        {
            if (Aggregate != null)
            {
                PropertyInfo info = Aggregate.GetType().GetProperty("PartitionID");
                PartitionID = (int)info.GetValue(Aggregate, null);
            }
        }
        protected override void Initialize(bool loadContainer)
        {
            // Need to intialize the Container before calling down.
            if (State != ObjectState.New)
            {
                // New objects have no stored ObjectID to match action items against, so only
                // existing objects load them.
                if (loadContainer)
                {
                    try
                    {
                        // Action items are matched by this board's ObjectID and its full class
                        // type name, so an item with SourceID 12 and this class name belongs to
                        // board 12.
                        string where = "SourceID = ? and SourceType = ?";
                        object[] parameters = new object[2] { (int)ObjectKey.Values[0], ObjectKey.ClassType.FullName };
                        IDataServiceCollection actionItems =
                            ClientServerConnection.Instance.FindCollection(typeof(ActionItem), where, parameters) as
                            IDataServiceCollection;

                        // Items are added to the Container before base.Initialize runs, as the
                        // earlier note requires.
                        if (actionItems != null)
                        {
                            // We don't need to load the aggregate on enumerating the actionItems                            
                            actionItems.LoadContainerOnEnumeration = false;
                            foreach (ActionItem item in actionItems)
                            {
                                Container.Add(item);
                            }
                            // The collection is disposed only after its items have been copied
                            // into the Container.
                            actionItems.Dispose();
                        }
                    }
                    catch (ArgumentException)
                    {
                    }
                    catch (DataServiceException)
                    {
                        // DataServiceException propagates unchanged, while an ArgumentException
                        // from the lookup is ignored and initialization continues with whatever
                        // items were already added.
                        throw;
                    }
                }

            }
            // Runs for every state, so new objects and calls with loadContainer false still get
            // the base initialization.
            base.Initialize(loadContainer);
        }

        protected override object[] ObjectAuditInfo(string messageType,
            PropertyChangedEventArgs[] args,
            Hashtable noAuditDetailList,
            Hashtable auditProperties,
            bool enableFieldAudit,
            bool enableNoDetailAudit,
            object reserved)
        {
            // The rewrite applies only to field-level ObjectChanged audits. Other message types go
            // to the base unchanged.
            if ((enableFieldAudit) && (messageType.Equals("ObjectChanged")))
            {
                if ((args != null) && (auditProperties != null))
                {
                    // The args array is passed by ref, so the base audit below receives the
                    // converted entries, where lookup IDs are replaced by names.
                    LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
                }
            }
            // The base builds the audit payload in every case, whether or not the args were
            // converted.
            return base.ObjectAuditInfo(messageType,
                args, noAuditDetailList,
                auditProperties,
                enableFieldAudit,
                enableNoDetailAudit,
                reserved);
        }

        /// <summary>
        /// Performs validation for the object.
        /// </summary>
        protected override void Validate()
        {
            // Validation here consists only of copying the aggregate's time zone. The base
            // Validate is not called.
            Utility.SetTimeZoneToAggregateTimeZone(this);
        }

        // Resolves _board and then derives _controller from it, so both caches are overwritten
        // together.
        private void SetRelatedObjects()
        {
            // A new board must be created under an aggregate. Without one there is nothing to
            // resolve, so it throws instead of returning null.
            if (State == ObjectState.New)
            {
                if (Aggregate == null)
                {
                    Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "Input Aggregate is null");
                    throw new DataServiceException("Input Aggregate is null");
                }
                _board = Aggregate;
            }
            else if (Aggregate != null && ObjectKey.Equals(Aggregate.ObjectKey))
            {
                _board = Aggregate;
            }
            else
            {
                try
                {
                    // Looks up the persisted object with this board's own class type and ObjectID,
                    // so the result is the stored copy of this board.
                    _board = ClientServerConnection.Instance.FindObject(ClassType, new object[] { ObjectID }, false) as IDataServiceObject;
                }
                catch (DataServiceException dex)
                {
                    Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Error, "Input Board get failed. {0}", (ObjectKey == null) ? 0 : ObjectKey.Values[0]);
                    throw new DataServiceException("Input Board get failed.", dex);
                }
            }
            // The board's Controller property is read through the generic property accessor. This
            // overwrites any controller that Parent cached earlier.
            _controller = (IDataServiceObject)_board.Property["Controller"];
        }

        // The switch is static and named "ApcBoard", so the Parent, Board and Controller traces
        // for every instance are controlled by one configuration entry.
        protected static TraceSwitch _traceSwitch = new TraceSwitch("ApcBoard", "ApcBoard Trace Switch");

        #region base properties

        [PersistentProperty("ObjectID", System.Data.DbType.Int32, PrimaryKey = true,
        AutoGenerated = true, IsIndex = true)]
        [ControlIntegerRangeValidation(int.MinValue, (long)int.MaxValue)]
        [ToolTipText(typeof(ApcBoard), "ApcBoardObjectIDToolTipText")]
        public virtual int ObjectID
        {
            get
            {
                // Each base property reads the stored value through the indexer. A missing value
                // maps to a sentinel: int.MinValue for integers, an empty string, false, or the
                // platform's minimum date.
                object obj = this["ObjectID"];
                if (obj == null)
                {
                    return int.MinValue;
                }
                else
                {
                    return (int)obj;
                }
            }
        }

        [PersistentProperty("Name", System.Data.DbType.String, Nullable = false, Size = 200, IsIndex = true)]
        [UserInterfaceProperty(ControlType =
        "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        [UserSelectable(UserSelectableParams.CanDisplay)]
        [ToolTipText(typeof(ApcBoard), "ApcBoardNameToolTipText")]
        public virtual string Name
        {
            get
            {
                object obj = this["Name"];
                if (obj == null)
                {
                    return "";
                }
                else
                {
                    return (string)obj;
                }
            }
            set
            {
                this["Name"] = value;
            }
        }

        [PersistentProperty("Description", System.Data.DbType.String, Size = 500, Nullable = true, IsIndex = false, DefaultValue = "")]
        [UserInterfaceProperty(ControlType =
        "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.False)]
        [ToolTipText(typeof(ApcBoard), "ApcBoardDescriptionToolTipText")]
        public virtual string Description
        {
            get
            {
                object obj = this["Description"];
                if (obj == null)
                {
                    return "";
                }
                else
                {
                    return (string)obj;
                }
            }
            set
            {
                this["Description"] = value;
            }
        }

        [PersistentProperty("GUID", System.Data.DbType.Guid, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(ApcBoard), "ApcBoardGUIDToolTipText")]
        public virtual System.Guid GUID
        {
            get
            {
                object obj = this["GUID"];
                if (obj == null)
                {
                    return new System.Guid("00000000000000000000000000000000");
                }
                else
                {
                    return (System.Guid)obj;
                }
            }
            set
            {
                this["GUID"] = value;
            }
        }

        [PersistentProperty("Protected", System.Data.DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(ApcBoard), "ApcBoardProtectedToolTipText")]
        public virtual bool Protected
        {
            get
            {
                object obj = this["Protected"];
                if (obj == null)
                {
                    return false;
                }
                else
                {
                    return (bool)obj;
                }
            }
            set
            {
                this["Protected"] = value;
            }
        }

        [PersistentProperty("TimeZoneID", System.Data.DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ControlIntegerRangeValidation(int.MinValue, (long)int.MaxValue)]
        [Configurable(ConfigurableParams.CanConfigure)]
        [ToolTipText(typeof(ApcBoard), "ApcBoardTimeZoneToolTipText")]
        public virtual int TimeZoneID
        {
            get
            {
                object obj = this["TimeZoneID"];
                if (obj == null)
                {
                    return int.MinValue;
                }
                else
                {
                    return (int)obj;
                }
            }
            set
            {
                this["TimeZoneID"] = value;
            }
        }

        [PersistentProperty("LastModifiedTime", System.Data.DbType.DateTime, DateTimeKind = DateTimeKind.Utc, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(ApcBoard), "ApcBoardLastModifiedTimeToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DoNotDisplayInObjectChanged | NoAuditDetailAttributeOptions.DoNotDisplayInObjectDetailList)]
        public virtual System.DateTime LastModifiedTime
        {
            get
            {
                object obj = this["LastModifiedTime"];
                if (obj == null)
                {
                    return PlatformValues.MinDate;
                }
                else
                {
                    return (System.DateTime)obj;
                }
            }
            set
            {
                // The value is converted to UTC before it is stored, matching the Utc kind
                // declared for the column. A local time is therefore shifted by the machine's
                // offset.
                value = value.ToUniversalTime();
                this["LastModifiedTime"] = value;
            }
        }

        [PersistentProperty("LastModifiedByID", System.Data.DbType.Int32, Nullable = true, IsIndex = false)]
        [ControlIntegerRangeValidation(int.MinValue, (long)int.MaxValue)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DoNotDisplayInObjectChanged | NoAuditDetailAttributeOptions.DoNotDisplayInObjectDetailList)]
        [ToolTipText(typeof(ApcBoard), "ApcBoardLastModifiedByIDToolTipText")]
        [Configurable(ConfigurableParams.CanConfigure)]
        public virtual int LastModifiedByID
        {
            get
            {
                object obj = this["LastModifiedByID"];
                if (obj == null)
                {
                    return int.MinValue;
                }
                else
                {
                    return (int)obj;
                }
            }
            set
            {
                this["LastModifiedByID"] = value;
            }
        }

        [PersistentProperty("PartitionID", System.Data.DbType.Int32, Nullable = false, IsIndex = true)]
        [ControlIntegerRangeValidation(int.MinValue, (long)int.MaxValue)]
        [Configurable(ConfigurableParams.CanConfigure)]
        [ToolTipText(typeof(ApcBoard), "ApcBoardPartitionIDToolTipText")]
        public virtual int PartitionID
        {
            get
            {
                object obj = this["PartitionID"];
                if (obj == null)
                {
                    return int.MinValue;
                }
                else
                {
                    return (int)obj;
                }
            }
            set
            {
                this["PartitionID"] = value;
            }
        }

        [PersistentProperty("ControllerID", System.Data.DbType.Int32, Nullable = false, IsIndex = false)]
        [UserInterfaceProperty(ControlType =
        "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.CanDisplay)]
        [ControlIntegerRangeValidation(int.MinValue, (long)int.MaxValue)]
        [Configurable(ConfigurableParams.CanConfigure)]
        [ToolTipText(typeof(ApcBoard), "ApcBoardControllerIDToolTipText")]
        public virtual int ControllerID
        {
            get
            {
                object obj = this["ControllerID"];
                if (obj == null)
                {
                    return int.MinValue;
                }
                else
                {
                    return (int)obj;
                }
            }
            set
            {
                this["ControllerID"] = value;
            }
        }

        [PersistentProperty("ParentID", System.Data.DbType.Int32, Nullable = true, IsIndex = false)]
        [ControlIntegerRangeValidation(int.MinValue, (long)int.MaxValue)]
        [Configurable(ConfigurableParams.CanConfigure)]
        [ToolTipText(typeof(ApcBoard), "ApcBoardParentIDToolTipText")]
        public virtual int ParentID
        {
            get
            {
                object obj = this["ParentID"];
                if (obj == null)
                {
                    return int.MinValue;
                }
                else
                {
                    return (int)obj;
                }
            }
            set
            {
                this["ParentID"] = value;
            }
        }

        [PersistentProperty("ParentClassType", System.Data.DbType.String, Size = 300, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(ApcBoard), "ApcBoardParentClassTypeToolTipText")]
        public virtual System.Type ParentClassType
        {
            get
            {
                // The type is stored as its full name string and is resolved back to a Type
                // through TypeManager on every read.
                object obj = this["ParentClassType"];
                if (obj == null)
                {
                    return null;
                }
                else if (obj.GetType() != typeof(string))
                {
                    return null;
                }
                else
                {
                    return TypeManager.Instance[(string)obj];
                }
            }
            set
            {
                // A null type or one without a full name clears the stored value. The getter then
                // returns null and HwParentObjectKey falls back to its zero-ID key.
                if (value != null && value.FullName != null)
                {
                    this["ParentClassType"] = value.FullName;
                }
                else
                {
                    this["ParentClassType"] = null;
                }
            }
        }

        [PersistentProperty("SlotIndex", System.Data.DbType.Int32, Nullable = true, IsIndex = false)]
        [UserInterfaceProperty(ControlType =
        "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.CanDisplay)]
        [ControlIntegerRangeValidation(int.MinValue, (long)int.MaxValue)]
        [ToolTipText(typeof(ApcBoard), "ApcBoardSlotIndexToolTipText")]
        public virtual int SlotIndex
        {
            get
            {
                object obj = this["SlotIndex"];
                if (obj == null)
                {
                    return int.MinValue;
                }
                else
                {
                    return (int)obj;
                }
            }
            set
            {
                this["SlotIndex"] = value;
            }
        }

        [PersistentProperty("BoardType", System.Data.DbType.Int32, Nullable = true, IsIndex = false)]
        [UserInterfaceProperty(ControlType =
        "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.CanDisplay)]
        [ToolTipText(typeof(ApcBoard), "ApcBoardBoardTypeToolTipText")]
        public virtual ApcBoardTypes BoardType
        {
            get
            {
                object obj = this["BoardType"];
                if (obj == null)
                {
                    return ApcBoardTypes.Unknown;
                }
                else
                {
                    // The stored int is cast straight to the enum, so a value with no named member
                    // comes back as that raw number rather than Unknown.
                    return (ApcBoardTypes)obj;
                }
            }
            set
            {
                // The enum is stored as its int value, which is the same form the getter casts
                // back.
                this["BoardType"] = (int)value;
            }
        }

        [PersistentProperty("CommunicationFail", System.Data.DbType.Boolean, Nullable = true, IsIndex = false)]
        [UserInterfaceProperty(ControlType =
        "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.CanDisplay)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DoNotDisplayInObjectChanged | NoAuditDetailAttributeOptions.DoNotDisplayInObjectDetailList)]
        [ToolTipText(typeof(ApcBoard), "ApcBoardCommunicationFailToolTipText")]
        public virtual bool CommunicationFail
        {
            get
            {
                object obj = this["CommunicationFail"];
                if (obj == null)
                {
                    return false;
                }
                else
                {
                    return (bool)obj;
                }
            }
            set
            {
                this["CommunicationFail"] = value;
            }
        }

        [PersistentProperty("BoardTempered", System.Data.DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [UserInterfaceProperty(ControlType =
        "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.CanDisplay)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DoNotDisplayInObjectChanged | NoAuditDetailAttributeOptions.DoNotDisplayInObjectDetailList)]
        [ToolTipText(typeof(ApcBoard), "ApcBoardBoardTamperedToolTipText")]
        public virtual bool BoardTampered
        {
            get
            {
                object obj = this["BoardTampered"];
                if (obj == null)
                {
                    return false;
                }
                else
                {
                    return (bool)obj;
                }
            }
            set
            {
                this["BoardTampered"] = value;
            }
        }

        // MaintenanceMode is the property named in the class-level ObjectKeyTagProperties
        // attribute. An unset value reads as false.
        [PersistentProperty("MaintenanceMode", System.Data.DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [UserInterfaceProperty(ControlType =
        "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.CanDisplay)]
        [ToolTipText(typeof(ApcBoard), "ApcBoardMaintenanceModeToolTipText")]
        public virtual bool MaintenanceMode
        {
            get
            {
                object obj = this["MaintenanceMode"];
                if (obj == null)
                {
                    return false;
                }
                else
                {
                    return (bool)obj;
                }
            }
            set
            {
                this["MaintenanceMode"] = value;
            }
        }

        #endregion

        public void CleanContainerforMaintenanceModeView()
        {
        }
    }
}
