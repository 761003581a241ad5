/*
 * Holds a persisted task record that links a source object, a target object and a task processor,
 * together with a tagged list of related item pairs and a bag of state settings. Each link is
 * stored as a class-name column plus an ID or GUID column; the key properties rebuild ObjectKey
 * values from those columns, and the object properties resolve the keys lazily, reusing Aggregate
 * when its key matches and otherwise asking ClientServerConnection. Related items are queried once
 * by TaskGUID into Container, then filtered by tag and deletion flag, and adding or removing only
 * flips MarkForDeletion. State settings are decoded lazily from XmlEncodedStateConfig through one
 * shared serializer and re-encoded whenever a parameter is written. Initialize decides whether the
 * item query runs at all, so it has to run before the related-item methods are used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Reflection;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.IO;
using System.Xml;
using System.Diagnostics;

namespace LanneDex.CrossFire.Common.Objects
{
    #region TaskRequest

    /// <summary>
    /// Represents task created between 2+ objects
    /// </summary>
    [System.Runtime.InteropServices.Guid("b085cc8f-9b95-4ed6-b52b-ab252b0ed2d9")]
    [ChildCollection("LanneDex.CrossFire.Common.Objects.TaskRequestItemPair", "GUID", "TaskGUID")]
    [PersistentClass("TaskRequest", false)]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    [ClassDescription(typeof(TaskRequest), "TaskRequestDescription")]
    public class TaskRequest : DataServiceObject, ITaskRequest
    {
        #region TaskRequest::Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TaskRequest" /> class.
        /// </summary>
        public TaskRequest() : base()
        {
        }

        #endregion

        #region TaskRequest::DataMembers / variables

        /// <summary>
        /// Guards LoadRelatedItems so the item query runs at most once per instance. It is a data
        /// member, so a serialized copy keeps the flag along with the rest of the object's state.
        /// </summary>
        [DataMemberAttribute]
        private bool _isRelatedCollectionLoaded = false;

        /// <summary>
        /// Cache for SourceObject. Only the SourceObject setter replaces it, so writing SourceKey
        /// or SourceGUID directly leaves an already resolved object in place.
        /// </summary>
        private IDataServiceObject _sourceObject = null;
        /// <summary>
        /// Cache for TargetObject, filled on first read. Like the source cache, only its own
        /// property setter replaces it.
        /// </summary>
        private IDataServiceObject _targetObject = null;
        /// <summary>
        /// Cache for TaskProcessor. It can hold a processor even when TaskProcessorID is 0, because
        /// the setter caches values that are not data-service objects.
        /// </summary>
        private ITaskRequestProcessor _taskProcessor = null;
        /// <summary>
        /// Bag built on first access to StateConfig from CreateStateConfig plus the stored XML,
        /// then reused for the life of the instance.
        /// </summary>
        private IPropertyBag _stateConfig = null;

        /// <summary>
        /// One static serializer for Dictionary&lt;string, object&gt; serves both
        /// XmlEncodeStateConfig and XmlDecodeStateConfig, so text written by one has the shape the
        /// other reads.
        /// </summary>
        private static DataContractSerializer _serializer = new DataContractSerializer(typeof (Dictionary<string, object>));

        #endregion

        #region Tags

        public static class Tags
        {

            public static string TAG_ASSIGNED_TO = "AssignedTo";
            public static string TAG_ASSIGNED_EXCLUDED = "AssignedToExcluded";
            public static string TAG_COMPLETED_BY = "CompletedBy";
            
        }

        #endregion

        #region TaskRequest::Methods

        /// <summary>
        /// set default state of object during initialization
        /// </summary>
        /// <param name="loadAggregateCollection">load aggregates</param>
        protected override void Initialize(bool loadAggregateCollection)
        {
            // Runs the base initialization first; State is read only after it returns.
            base.Initialize(loadAggregateCollection);

            // Set status to unknown for new requests
            if (this.State == ObjectState.New)
                this.Status = TaskRequestStatus.Unknown;

            // A new request has nothing stored yet, so its item list counts as loaded and
            // LoadRelatedItems never queries for it. Existing requests start unloaded.
            _isRelatedCollectionLoaded = (this.State == ObjectState.New);

            // Items are loaded eagerly only for stored requests when aggregates are requested.
            // Otherwise the first call through GetRelatedItems loads them.
            if (this.State != ObjectState.New && loadAggregateCollection)
            {
                this.LoadRelatedItems();
            }
        }
        /// <summary>
        /// For a new request that has an Aggregate, the source is forced to the aggregate's key
        /// before base validation, overwriting any source set earlier. Requests that are already
        /// stored keep whatever source they have.
        /// </summary>
        protected override void Validate()
        {
            if(this.State == ObjectState.New && this.Aggregate != null)
            {
                this.SourceKey = this.Aggregate.ObjectKey;
            }

            base.Validate();
        }

        /// <summary>
        /// Loads the items if needed, then filters Container lazily. A null or empty tag matches
        /// every tag, and a null deleted flag matches both marked and unmarked pairs. For example,
        /// ("A", false) yields only pairs tagged "A" that are not marked for deletion. Because the
        /// LINQ query is deferred, it reflects Container as it stands when enumerated.
        /// </summary>
        protected IEnumerable<TaskRequestItemPair> GetRelatedItems(string itemListTag, bool? deleted)
        {
            this.LoadRelatedItems();

            IEnumerable<TaskRequestItemPair> items = Container.OfType<TaskRequestItemPair>()
                .Where(item => string.IsNullOrEmpty(itemListTag) || item.ItemListTag == itemListTag);
            return items.Where(item => !deleted.HasValue || (item.MarkForDeletion == deleted.Value));
        }

        /// <summary>
        /// Supplies the empty bag that state settings are decoded into. Only names this bag defines
        /// survive decoding and can be written by SetConfigurationParam, so overrides decide which
        /// parameters exist.
        /// </summary>
        protected virtual IPropertyBag CreateStateConfig()
        {
            return new SimplePropertyBag();
        }

        #endregion

        #region TaskRequest::Properties

        /// <summary>
        /// Kept as the type's full name in TaskProcessorClass and turned back into a Type through a
        /// TypeManager.Instance lookup by that same name.
        /// </summary>
        [PropertyCacheEnabled("TaskProcessorClass")]
        [ToolTipText(typeof(TaskRequest), "TaskRequestTaskProcessorTypeToolTipText")]
        [UserSelectable]
        public virtual Type TaskProcessorType
        {
            get
            {
                string taskProcessorClass = this.TaskProcessorClass;
                // A blank or whitespace-only stored name means no type, and the lookup is skipped.
                if (string.IsNullOrWhiteSpace(taskProcessorClass))
                {
                    return null;
                }

                return TypeManager.Instance[taskProcessorClass];
            }
            set
            {
                // Assigning null clears the stored name; otherwise FullName is stored, not the
                // assembly-qualified name.
                if (null != value)
                {
                    this.TaskProcessorClass = value.FullName;
                }
                else
                {
                    this.TaskProcessorClass = null;
                }
            }
        }

        /// <summary>
        /// Uses the same name-string scheme as TaskProcessorType, backed by TargetClass. TargetKey
        /// and TargetObject depend on this resolving to a Type.
        /// </summary>
        [PropertyCacheEnabled("TargetClass")]
        [ToolTipText(typeof(TaskRequest), "TaskRequestTargetTypeToolTipText")]
        [UserSelectable]
        public virtual Type TargetType
        {
            get
            {
                string targetClass = this.TargetClass;
                if (string.IsNullOrWhiteSpace(targetClass))
                {
                    return null;
                }

                return TypeManager.Instance[targetClass];
            }
            set
            {
                if (null != value)
                {
                    this.TargetClass = value.FullName;
                }
                else
                {
                    this.TargetClass = null;
                }
            }
        }

        /// <summary>
        /// Uses the same name-string scheme, backed by SourceClass. SourceKey returns null while
        /// this resolves to null.
        /// </summary>
        [PropertyCacheEnabled("SourceClass")]
        [ToolTipText(typeof(TaskRequest), "TaskRequestSourceTypeToolTipText")]
        [UserSelectable]
        public virtual Type SourceType
        {
            get
            {
                string sourceClass = this.SourceClass;
                if (string.IsNullOrWhiteSpace(sourceClass))
                {
                    return null;
                }

                return TypeManager.Instance[sourceClass];
            }
            set
            {
                if (null != value)
                {
                    this.SourceClass = value.FullName;
                }
                else
                {
                    this.SourceClass = null;
                }
            }
        }

        /// <summary>
        /// key property for partition object
        /// </summary>
        [PropertyCacheEnabled("PartitionID")]
        [ToolTipTextAttribute(typeof(Report), "PartitionToolTipText")]
        [NoAuditDetail]
        [UserSelectable(UserSelectableParams.BaseObject)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [Configurable(ConfigurableParams.KeyProperty | ConfigurableParams.BuiltInObject)]
        public ObjectKey PartitionKey
        {
            get
            {
                // IDs below 1, including the Int32.MinValue that PartitionID returns when unset,
                // give a Partition key with value 0.
                if (this.PartitionID < 1)
                {
                    return new ObjectKey(typeof(Partition), 0);
                }

                return new ObjectKey(typeof(Partition), this.PartitionID);
            }
            set
            {
                // A missing key or first key value falls back to the application server's default
                // partition. Otherwise the first value is unboxed as int, so any other boxed type
                // throws.
                if (value == null || value.Values == null || value.Values[0] == null)
                {
                    this.PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                }
                else
                {
                    this.PartitionID = (int)value.Values[0];
                }
            }
        }
        /// <summary>
        /// Identifies source of task request
        /// </summary>
        [PropertyCacheEnabled("SourceGUID,SourceType")]
        [ToolTipTextAttribute(typeof(Report), "SourceToolTipText")]
        [NoAuditDetail]
        [UserSelectable(UserSelectableParams.BaseObject)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [Configurable(ConfigurableParams.KeyProperty | ConfigurableParams.BuiltInObject)]
        public ObjectKey SourceKey
        {
            get
            {
                ObjectKey key = null;
                // The key is null only when SourceType does not resolve. Both branches build the
                // key from SourceType and SourceGUID, with an unset GUID giving Guid.Empty.
                if (this.SourceType != null)
                {
                    if (this.SourceGUID == Guid.Empty)
                    {
                        key = new ObjectKey(this.SourceType, Guid.Empty);
                    }
                    else
                    {
                        key = new ObjectKey(this.SourceType, this.SourceGUID);
                    }
                }

                return key;
            }
            set
            {
                // Clearing empties both the GUID and the class name. Otherwise the GUID comes from
                // value.Guid and the type from value.ClassType, which is stored through SourceType
                // as its full name.
                if (value == null || value.Values == null || value.Values[0] == null)
                {
                    this.SourceGUID = Guid.Empty;
                    this.SourceType = null;
                }
                else
                {
                    this.SourceGUID = value.Guid;
                    this.SourceType = value.ClassType;
                }
            }
        }

        public IDataServiceObject SourceObject
        {
            get
            {
                // Resolves only when nothing is cached and a source GUID is set. An aggregate
                // whose key equals SourceKey is reused without a server call. Otherwise FindObject
                // is asked with false, and a result that is not an IDataServiceObject leaves the
                // cache null, so the lookup repeats on the next read.
                if (_sourceObject == null && this.SourceGUID != Guid.Empty)
                {
                    if (Aggregate != null && Aggregate.ObjectKey == this.SourceKey)
                    {
                        _sourceObject = Aggregate;
                    }
                    else
                    {
                        _sourceObject = ClientServerConnection.Instance.FindObject(SourceKey, false) as IDataServiceObject;
                    }
                }

                return _sourceObject;
            }
            set
            {
                // Updates the stored key columns first and then caches the object, so later reads
                // return it without a lookup.
                if (value == null)
                {
                    this.SourceKey = null;
                }
                else
                {
                    this.SourceKey = value.ObjectKey;
                }

                _sourceObject = value;
            }
        }
        
        /// <summary>
        /// Identifies target of task request
        /// </summary>
        [PropertyCacheEnabled("TargetID,TargetType")]
        [ToolTipTextAttribute(typeof(Report), "TargetToolTipText")]
        [NoAuditDetail]
        [UserSelectable(UserSelectableParams.BaseObject)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [Configurable(ConfigurableParams.KeyProperty | ConfigurableParams.BuiltInObject)]
        public ObjectKey TargetKey
        {
            get
            {
                // Without a resolvable TargetType the result stays default(ObjectKey). With one,
                // IDs below 1 become 0; for example an unset TargetID (Int32.MinValue) gives the
                // key (TargetType, 0).
                ObjectKey key = default(ObjectKey);
                if (this.TargetType != null)
                {
                    if (this.TargetID < 1)
                    {
                        key = new ObjectKey(this.TargetType, 0);
                    }
                    else
                    {
                        key = new ObjectKey(this.TargetType, this.TargetID);
                    }
                }

                return key;
            }
            set
            {
                // Clearing sets TargetID to 0 and clears TargetClass. Otherwise the first key
                // value is unboxed as int and the class comes from value.ClassType.
                if (value == null || value.Values == null || value.Values[0] == null)
                {
                    this.TargetID = 0;
                    this.TargetType = null;
                }
                else
                {
                    this.TargetID = (int)value.Values[0];
                    this.TargetType = value.ClassType;
                }
            }
        }

        /// <summary>
        /// Gets or sets the target object based on TargetKey.
        /// This will allow us to access the object on the server without a roundtrip
        /// assuming that the property (on the inherited object) has
        /// PropertyCacheAttribute with the right parameters.
        /// </summary>
        /// <value>The target object.</value>
        public IDataServiceObject TargetObject
        {
            get
            {
                // Only a positive TargetID triggers resolution, so a key built with ID 0 never
                // causes a server lookup. The aggregate is reused when its key equals TargetKey.
                if ((null == _targetObject) && (this.TargetID > 0))
                {
                    if (this.Aggregate != null && this.Aggregate.ObjectKey == this.TargetKey)
                    {
                        _targetObject = this.Aggregate;
                    }
                    else
                    {
                        _targetObject = ClientServerConnection.Instance.FindObject(TargetKey, false) as IDataServiceObject;
                    }
                }

                return _targetObject;
            }
            set
            {
                if (value == null)
                {
                    this.TargetKey = null;
                }
                else
                {
                    this.TargetKey = value.ObjectKey;
                }

                _targetObject = value;
            }
        }
        
        [PropertyCacheEnabled("TaskProcessorID,TaskProcessorType")]
        [ToolTipTextAttribute(typeof(Report), "TaskProcessorToolTipText")]
        [NoAuditDetail]
        [UserSelectable(UserSelectableParams.BaseObject)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [Configurable(ConfigurableParams.KeyProperty | ConfigurableParams.BuiltInObject)]
        public ObjectKey TaskProcessorKey
        {
            get
            {
                // Unlike TargetKey, a key is built here even when TaskProcessorType is null, and
                // IDs below 1 map to 0.
                if (this.TaskProcessorID < 1)
                {
                    return new ObjectKey(this.TaskProcessorType, 0);
                }

                return new ObjectKey(this.TaskProcessorType, this.TaskProcessorID);
            }
            set
            {
                // Clearing resets only TaskProcessorID; TaskProcessorClass keeps its previous
                // value. A non-null key also overwrites the class from value.ClassType.
                if (value == null || value.Values == null || value.Values[0] == null)
                {
                    this.TaskProcessorID = 0;
                }
                else
                {
                    this.TaskProcessorID = (int)value.Values[0];
                    this.TaskProcessorType = value.ClassType;
                }
            }
        }

        /// <summary>
        /// Gets or sets the task processor object based on TaskProcessorKey.
        /// This will allow us to access the object on the server without a roundtrip
        /// assuming that the property (on the inherited object) has
        /// PropertyCacheAttribute with the right parameters.
        /// </summary>
        /// <value>The task processor object.</value>
        public ITaskRequestProcessor TaskProcessor
        {
            get
            {
                if ((null == _taskProcessor) && (this.TaskProcessorID > 0))
                {
                    // The aggregate is reused only when its key matches and it implements
                    // ITaskRequestProcessor. Otherwise the object is fetched and downcast.
                    if (this.Aggregate != null && 
                        this.Aggregate.ObjectKey == this.TaskProcessorKey && 
                        this.Aggregate is ITaskRequestProcessor)
                    {
                        _taskProcessor = this.Aggregate as ITaskRequestProcessor;
                    }
                    else
                    {
                        _taskProcessor = ClientServerConnection.Instance.FindObject(TaskProcessorKey, false).Downcast<ITaskRequestProcessor>();
                    }
                }

                return _taskProcessor;
            }
            set
            {
                // A processor that is not an IDataServiceObject clears the stored key, setting the
                // ID to 0, but is still cached. This instance keeps returning it while the stored
                // record names no processor.
                if (value == null || !(value is IDataServiceObject))
                {
                    this.TaskProcessorKey = null;
                }
                else
                {
                    this.TaskProcessorKey = (value as IDataServiceObject).ObjectKey;
                }

                _taskProcessor = value;
            }
        }

        #endregion

        #region ORM Accessors

        // ObjectID
        [PersistentProperty("ObjectID", System.Data.DbType.Int32, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(TaskRequest), "TaskRequestObjectIDToolTipText")]
        [UserSelectable(UserSelectableParams.DatabaseField)]
        [ControlIntegerRangeValidationAttribute( -2147483648, 2147483647)]
         public virtual int ObjectID 
        { 
            get
            {
                // Read-only; the value is only ever read back. When nothing is stored it returns
                // Int32.MinValue, which every key getter here treats as "below 1".
                object obj = this["ObjectID"];
                if (obj == null)
                {
                    return Int32.MinValue;
                }

                return (int)obj;
            }
        }

        // GUID
        [PersistentProperty("GUID", System.Data.DbType.Guid, PrimaryKey = true , Nullable = true, IsIndex = true)]
        [ToolTipText(typeof(TaskRequest), "TaskRequestGUIDToolTipText")]
        [UserSelectable(UserSelectableParams.DatabaseField)]
         public virtual Guid GUID 
        { 
            get
            {
                // This GUID is the value that item pairs are matched on through TaskGUID, both in
                // LoadRelatedItems and in the ChildCollection attribute on the class.
                object obj = this["GUID"];
                if (obj == null)
                {
                    return new Guid("00000000000000000000000000000000");
                }

                return (Guid)obj;
            }
            set
            {
                this["GUID"] = value;    
             }
        }

        // PartitionID
        [PersistentProperty("PartitionID", System.Data.DbType.Int32,  IsIndex = false)]
        [ToolTipText(typeof(TaskRequest), "TaskRequestPartitionIDToolTipText")]
        [UserSelectable(UserSelectableParams.DatabaseField)]
        [ControlIntegerRangeValidationAttribute( -2147483648, 2147483647)]
         public virtual int PartitionID 
        { 
            get
            {
                // An unset partition reads as Int32.MinValue, which PartitionKey maps to a key
                // with value 0.
                object obj = this["PartitionID"];
                if (obj == null)
                {
                    return Int32.MinValue;
                }

                return (int)obj;
            }
            set
            {
                this["PartitionID"] = value;    
             }
        }

        // TaskProcessorClass
        [PersistentProperty("TaskProcessorClass", System.Data.DbType.String, Size = 300,  IsIndex = false)]
        [ToolTipText(typeof(TaskRequest), "TaskRequestTaskProcessorTypeToolTipText")]
        [UserSelectable(UserSelectableParams.DatabaseField)]
         public virtual string TaskProcessorClass 
        { 
            get
            {
                // A direct cast, so an unset column reads as null and TaskProcessorType then
                // returns null.
                return (string)this["TaskProcessorClass"];
            }
            set
            {
                this["TaskProcessorClass"] = value;    
             }
        }

        // TaskProcessorID
        [PersistentProperty("TaskProcessorID", System.Data.DbType.Int32,  IsIndex = false)]
        [ToolTipText(typeof(TaskRequest), "TaskRequestTaskProcessorIDToolTipText")]
        [UserSelectable(UserSelectableParams.DatabaseField)]
        [ControlIntegerRangeValidationAttribute( -2147483648, 2147483647)]
         public virtual int TaskProcessorID 
        { 
            get
            {
                // An unset processor ID reads as Int32.MinValue, so TaskProcessor does not attempt
                // a lookup.
                object obj = this["TaskProcessorID"];
                if (obj == null)
                {
                    return Int32.MinValue;
                }

                return (int)obj;
            }
            set
            {
                this["TaskProcessorID"] = value;    
             }
        }

        // SourceType
        [PersistentProperty("SourceClass", System.Data.DbType.String, Size = 300, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(TaskRequest), "TaskRequestSourceTypeToolTipText")]
        [UserSelectable(UserSelectableParams.DatabaseField)]
         public virtual string SourceClass 
        { 
            get
            {
                // Holds the source type's full name, written through SourceType.
                return (string)this["SourceClass"];
            }
            set
            {
                this["SourceClass"] = value;    
             }
        }

        // SourceGUID
        [PersistentProperty("SourceGUID", System.Data.DbType.Guid, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(TaskRequest), "TaskRequestSourceGUIDToolTipText")]
        [UserSelectable(UserSelectableParams.DatabaseField)]
         public virtual Guid SourceGUID 
        { 
            get
            {
                // An unset source GUID reads as the all-zero Guid, and SourceObject skips
                // resolution in that case.
                object obj = this["SourceGUID"];
                if (obj == null)
                {
                    return new Guid("00000000000000000000000000000000");
                }

                return (Guid)obj;
            }
            set
            {
                this["SourceGUID"] = value;    
             }
        }

        // TargetClass
        [PersistentProperty("TargetClass", System.Data.DbType.String, Size = 300, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(TaskRequest), "TaskRequestTargetTypeToolTipText")]
        [UserSelectable(UserSelectableParams.DatabaseField)]
         public virtual string TargetClass 
        { 
            get
            {
                // Holds the target type's full name, written through TargetType.
                return (string)this["TargetClass"];
            }
            set
            {
                this["TargetClass"] = value;    
             }
        }

        // TargetID
        [PersistentProperty("TargetID", System.Data.DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(TaskRequest), "TaskRequestTargetIDToolTipText")]
        [UserSelectable(UserSelectableParams.DatabaseField)]
        [ControlIntegerRangeValidationAttribute( -2147483648, 2147483647)]
         public virtual int TargetID 
        { 
            get
            {
                // An unset target ID reads as Int32.MinValue, which TargetKey turns into 0.
                object obj = this["TargetID"];
                if (obj == null)
                {
                    return Int32.MinValue;
                }

                return (int)obj;
            }
            set
            {
                this["TargetID"] = value;    
             }
        }

        // Status
        [PersistentProperty("Status", System.Data.DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(TaskRequest), "TaskRequestStatusToolTipText")]
        [UserSelectable(UserSelectableParams.DatabaseField)]
         public virtual TaskRequestStatus Status 
        { 
            get
            {
                // Stored as an int and unboxed straight back to the enum, which works because the
                // enum's underlying type is int. A missing value reads as Unknown.
                object obj = this["Status"];
                if (obj == null)
                {
                    return TaskRequestStatus.Unknown;
                }

                return (TaskRequestStatus)obj;
            }
            set
            {
                this["Status"] = (int)value;    
             }
        }

        // StateConfig
        [PersistentProperty("StateConfig", System.Data.DbType.Xml, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(TaskRequest), "TaskRequestEncodedStateConfigToolTipText")]
        [UserSelectable(UserSelectableParams.DatabaseField)]
         public virtual string XmlEncodedStateConfig 
        { 
            get
            {
                // The indexer name differs from the persisted column name "StateConfig". A missing
                // value reads as an empty string, which XmlDecodeStateConfig treats as nothing to
                // decode.
                object obj = this["XmlEncodedStateConfig"];
                if (obj == null)
                {
                    return "";
                }

                return (string)obj;
            }
            set
            {
                this["XmlEncodedStateConfig"] = value;    
             }
        }
        #endregion

        #region ITaskRequest Members

        public virtual bool IsTaskDismissed()
        {
            // True only for Rejected or Cancelled; every other status, Unknown included, counts as
            // not dismissed.
            return (Status == TaskRequestStatus.Rejected || Status == TaskRequestStatus.Cancelled);
        }

        public TParamType GetConfigParam<TParamType>(string paramName, TParamType defValue)
        {
            // Returns defValue when the bag entry is null; otherwise casts directly. A stored
            // value of a different type therefore throws instead of falling back, so
            // GetConfigParam<int>("n", 5) returns 5 only while "n" is unset.
            if (!this.StateConfig[paramName].IsNull)
            {
                return (TParamType)this.StateConfig[paramName].Value;
            }

            return defValue;
        }

        public void SetConfigurationParam<TParamType>(string paramName, TParamType value)
        {
            // The value is written only when the bag defines the parameter; otherwise the call does
            // nothing. After a change the bag is re-encoded into XmlEncodedStateConfig.
            if (this.StateConfig.AllProperties.Cast<string>().Contains(paramName))
            {
                this.StateConfig[paramName].Value = value;
                // The whole bag is re-encoded, not just this parameter, so every defined setting
                // is rewritten into the persisted XML on each change.
                this.XmlEncodedStateConfig = XmlEncodeStateConfig(this.StateConfig);
            }
        }

        public IEnumerable<ObjectKey> GetRelatedItems(string itemListTag)
        {
            // Returns only pairs not marked for deletion, as their item keys. An empty tag returns
            // keys from every list.
            return this.GetRelatedItems(itemListTag, false).Select(item => item.ItemKey);
        }

        /// <summary>
        /// Marks the pairs rather than removing them. They stay in Container, hidden from the
        /// public GetRelatedItems, and AddRelatedItem can revive them.
        /// </summary>
        public void ClearRelatedItems(string itemListTag)
        {
            this.LoadRelatedItems();
            foreach (var task in this.GetRelatedItems(itemListTag, false))
            {
                task.MarkForDeletion = true;
            }
        }

        public void AddRelatedItem(string itemListTag, ObjectKey objectKey)
        {
            // The search includes marked pairs, so a key that was removed earlier is revived
            // instead of duplicated. An empty tag matches a pair with the same key under any tag.
            var taskRequestItemPair = GetRelatedItems(itemListTag, null).FirstOrDefault(item => item.ItemKey == objectKey);
            if (taskRequestItemPair == null)
            {
                // The new pair is created through the client connection and gets only its key and
                // tag here before it joins Container.
                TaskRequestItemPair newItem = ClientServerConnection.Instance.CreateObject(typeof(TaskRequestItemPair)).Downcast<TaskRequestItemPair>();
                newItem.ItemKey = objectKey;
                newItem.ItemListTag = itemListTag;
                this.Container.Add(newItem);
            }
            else if(taskRequestItemPair.MarkForDeletion)
            {
                taskRequestItemPair.MarkForDeletion = false;
            }
        }

        public void RemoveRelatedItem(string itemListTag, ObjectKey objectKey)
        {
            // Marks the first matching pair, even one already marked. When no pair matches, the
            // call does nothing.
            var taskRequestItemPair = GetRelatedItems(itemListTag, null).FirstOrDefault(item => item.ItemKey == objectKey);
            if (taskRequestItemPair != null)
            {
                taskRequestItemPair.MarkForDeletion = true;
            }
        }

        #endregion
        
        #region IDebuggable Members

        /// <summary>
        /// Writes one "Name=..., Value=..." line per public instance property declared on
        /// TaskRequest itself, then one line per item pair. Reading the properties runs their
        /// getters, so SourceObject, TargetObject and TaskProcessor may query the server during a
        /// dump.
        /// </summary>
        public string Dump()
        {
            // Get Properties on this class
            PropertyInfo[] properties = typeof(TaskRequest).GetProperties(BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance);

            StringBuilder builder = new StringBuilder();

            foreach (var property in properties.Where(p => GetType().IsInDerivationTree(p.DeclaringType)))
            {
                try
                {
                    builder.AppendFormat("Name={0}, Value={1}", property.Name, property.GetValue(this, null)).AppendLine();
                }
                catch (Exception ex)
                {
                    // A getter that throws is logged through Trace and skipped, so one bad
                    // property does not stop the rest of the dump.
                    Trace.WriteLine(string.Format("Unable to derive value from property with name: {0} because of error: {1}", property.Name, ex.Message));
                }
            }

            // Reads Container as it is without calling LoadRelatedItems, so items that were never
            // loaded are missing and marked pairs are included.
            foreach (var item in this.Container.OfType<TaskRequestItemPair>())
            {
                try
                {
                    builder.Append(string.Format("TaskRequestItemPair={0}", item.Dump())).AppendLine();
                }
                catch (Exception ex)
                {
                    Trace.WriteLine (string.Format("Error occurred while dumping TaskRequestItemPair.  Error={0}", ex.Message));
                }
            }
            return builder.ToString();
        }
        #endregion

        #region Stored Procedures
        /// <summary>
        /// Wraps the stored procedure usp_TaskRequestPending, passing an actor ID and an optional
        /// class list. The class list is null when it is omitted.
        /// </summary>
        public sealed class SPTaskRequestPending : CFStoredProcedure
        {

            #region Construction / Destruction

            /// <summary>
            /// Initializes a new instance of the <see cref="TaskRequest.SPTaskRequestPending"/> class.
            /// </summary>
            public SPTaskRequestPending(int actorID, string classList = null)
            {
                StoredProcParameters = new System.Data.Common.DbParameter[]
                {
                    new System.Data.SqlClient.SqlParameter("@ActorID", actorID),
                    new System.Data.SqlClient.SqlParameter("@ClassList", classList)
                };

                // Lists the property names read from each result row: the stored columns above,
                // without Status or the state XML, plus ClassType.
                ReaderProperties = new List<string> { "ObjectID",
                                                        "GUID",
                                                        "ClassType",
                                                        "PartitionID",
                                                        "TaskProcessorID",
                                                        "TaskProcessorClass",
                                                        "SourceGUID",
                                                        "SourceClass",
                                                        "TargetID",
                                                        "TargetClass" };
            }
            #endregion

            #region CFStoredProcedure implementation

            public override Type GrammarType
            {
                get { return typeof(TaskRequest); }
            }

            public override string StoredProcedureName
            {
                get
                {
                    return "usp_TaskRequestPending";
                }
            }

            public override int TransactionTimeout
            {
                get
                {
                    // Keeps the base timeout unchanged.
                    return base.TransactionTimeout;
                }
            }
            #endregion
        }
        #endregion

        #region Xml Encode/Decode State Config
        /// <summary>
        /// Works only when the bag is not null and the text is non-empty, and copies only the names
        /// the bag already defines. For example, a bag with A and B and XML holding A=1 and C=2
        /// ends with A=1, B unchanged and C dropped. The same bag instance is returned.
        /// </summary>
        private static IPropertyBag XmlDecodeStateConfig(IPropertyBag stateConfig, string encodedStateConfig)
        {
            if (!stateConfig.IsNull)
            {
                if (!string.IsNullOrEmpty(encodedStateConfig))
                {
                    Dictionary<string, object> p = null;
                    using (XmlReader xmlReader = XmlReader.Create(new StringReader(encodedStateConfig)))
                    {
                        // The cast uses "as", so XML that deserializes to some other type leaves p
                        // null.
                        p = _serializer.ReadObject(xmlReader) as Dictionary<string, object>;
                    }

                    foreach (string key in stateConfig.AllProperties)
                    {
                        if (p.ContainsKey(key))
                        {
                            stateConfig[key].Value = p[key];
                        }
                    }
                }
            }

            return stateConfig;
        }

        /// <summary>
        /// Copies every defined name, including those whose value is null, into a dictionary and
        /// serializes it. A null bag gives a null string, which XmlEncodedStateConfig then reads
        /// back as empty.
        /// </summary>
        private static string XmlEncodeStateConfig(IPropertyBag stateConfig)
        {
            string xmlEncodedStateConfig = null;
            if (!stateConfig.IsNull)
            {
                StringBuilder xmlBuilder = new StringBuilder();
                var dictProperties = new Dictionary<string, object>();
                
                foreach (string key in stateConfig.AllProperties)
                {
                    dictProperties[key] = stateConfig[key].Value;
                }

                // Disposing the writer at the end of the using block flushes all output into
                // xmlBuilder before it is read.
                using (XmlWriter xmlWriter = XmlWriter.Create(xmlBuilder))
                {
                    _serializer.WriteObject(xmlWriter, dictProperties);
                }

                xmlEncodedStateConfig = xmlBuilder.ToString();
            }

            return xmlEncodedStateConfig;
        }


        #endregion
        #region XmlEncoded State Confiugration
        /// <summary>
        /// Decoded once and then cached. Later direct writes to XmlEncodedStateConfig do not change
        /// this bag, while SetConfigurationParam keeps the two in step.
        /// </summary>
        private IPropertyBag StateConfig
        {
            get
            {
                if (_stateConfig == null)
                {
                    _stateConfig = XmlDecodeStateConfig(CreateStateConfig(), XmlEncodedStateConfig);
                }

                return _stateConfig;
            }
        }

        #endregion
        #region Load Related Items

        private void LoadRelatedItems()
        {
            // The flag is set only after the query and AddRange succeed, so a failing query is
            // retried on the next call.
            if (!_isRelatedCollectionLoaded)
            {
                string expr = "TaskGUID = ?";
                // Matches pairs by this request's GUID. If GUID is unset, the empty-Guid fallback
                // is what gets passed.
                object[] args = new object[] {GUID};
                // The fetched collection is disposed once its items have been copied into
                // Container.
                using (IDataServiceCollection itemResults = ClientServerConnection.Instance.FindCollection(typeof(TaskRequestItemPair), expr, args).Downcast<IDataServiceCollection>()) 
                {
                    this.Container.AddRange(itemResults.ToArray());
                }

                _isRelatedCollectionLoaded = true;
            }
        }

        #endregion
    }

    #endregion
}
