using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using System.Xml;
using System.Linq;
using System.Reflection;
using System.Text;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.SaSObjectIdConversion;

using Microsoft.Synchronization.Data;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// Base class for all non-extended Data Service Objects.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
    [System.Runtime.Serialization.KnownType("GetKnownTypes")]
    public abstract class DataServiceObject :  IDataServiceObject, ICoreObject, INotifier, System.ComponentModel.INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Names of the properties that data service objects share, as property and tag keys
        /// (a class adds its own in a FieldNames class derived from this one).
        /// </summary>
        public class FieldNames
        {
            protected FieldNames()
            {
            }

            public const string ObjectID = "ObjectID";
            public const string PartitionID = "PartitionID";
        }

        #region Constructor
        /// <summary>
        /// Property names are case-insensitive for the lifetime of this dictionary, unless
        /// ObjectData is replaced later.
        /// </summary>
        protected DataServiceObject()
        {
            _objectData = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

            // Unknown, not New, so a freshly constructed object records changes and becomes
            // Modified on its first set.
            this.State = ObjectState.Unknown;
            _applicationServer = CoreEnvironment.MachineName;
        }
        #endregion

        #region Serialization events

        /// <summary>
        /// Runs before each DataContract serialization. It strips values that must not travel,
        /// trims change tracking, and may dirty the parent.
        /// </summary>
        [System.Runtime.Serialization.OnSerializing]
        private void OnSerializing(StreamingContext c)
        {
            List<string> removeKeys = new List<string>();
            // A missing thread value counts the same as false; only an explicit true marks a
            // remote service request.
            bool? remoteValue = ThreadData.GetValue("RemoteServiceRequest") as bool?;
            // InternalOnly stripping applies only when this process is an SA client and the send
            // is not a remote service request.
            if (ClientServerConnection.Instance.ClientInfo.ClientType == ClientType.SA)
            {
                if (!(remoteValue.HasValue && remoteValue.Value == true))
                {
                    // Strip out fields marked as InternalOnly.  This has to be done at
                    // persist time because it is possible to modify InternalOnly properties without restarting SA.
                    string[] internalProps = DataServiceObject.InternalOnlyProperties(TypeFullName);
                    // The list is read on every send, so calling AddInternalOnly takes effect on
                    // the next serialization without a restart.
                    if (internalProps != null)
                    {
                        foreach (string p in internalProps)
                        {
                            // The names are collected so the change-tracking pass below also drops
                            // them. Otherwise a Modified object would still carry their old and
                            // new values.
                            removeKeys.Add(p);
                            // This nulls the live ObjectData entries, not a copy, so the object
                            // keeps null in these properties after it has been sent.
                            this.ObjectData[p] = null;
                        }
                    }
                }
            }

            // Only Modified objects send a change list. Assigning null through the property setter
            // changes State only when it is Modified, so State is not touched here.
            if (this.State != ObjectState.Modified)
            {
                ChangedPropertyDictionary = null;
            }
            // Part of the file report suppression.
            // Partially reverted fix. This code occasionally caused exceptions by attempting to remove Keys that did not exist.
            // The code is kept since without it there are some performance issues in the client, however this code may need to be removed 
            // to fix later issues for those affected by the file report suppression.
            else if (ChangedPropertyDictionary != null)
            {
                // Keys are only collected during the foreach and removed in the loop after it.
                // Removing from a Dictionary while enumerating it throws
                // InvalidOperationException.
                if (!(remoteValue.HasValue && remoteValue.Value == true))
                {
                    foreach (string key in ChangedPropertyDictionary.Keys)
                    {
                        PropertyChangedEventArgs changeArgs = ChangedPropertyDictionary[key];
                        // Null entries are queued for removal. The Contains check avoids queuing a
                        // name already added by the InternalOnly step.
                        if (changeArgs == null && !removeKeys.Contains(key))
                        {
                            //#TRICKYTRICK - The removeKeys for loop below removes from collection.  So we need 
                            // to fix up the data first and make the keys and changeArgs object consistent once the 
                            // for loop is done.
                            removeKeys.Add(key);
                        }
                    }

                    if (removeKeys.Count > 0)
                    {
                        for (var i = 0; i < removeKeys.Count; i++)
                        {
                            // Remove on a missing key returns false rather than throwing, so
                            // InternalOnly names that were never changed are harmless here.
                            ChangedPropertyDictionary.Remove(removeKeys[i]);
                        }
                    }
                }
            }

            // Applies only when this object is in a state other than Unchanged or the enum's
            // default value.
            if (_objectState != ObjectState.Unchanged && _objectState != default(ObjectState))
            {
                if (Aggregate != null && Aggregate.State == ObjectState.Unchanged)
                {
                    // The attribute is searched with inherit true, so a subclass of a marked type
                    // also forces its parent to Modified. A parent that is Unchanged would
                    // otherwise not be sent as dirty.
                    if (this.GetType().GetCustomAttributes(typeof(ForceDirtyOnAggregate), true).Length != 0)
                    {
                        ((DataServiceObject)Aggregate).State = ObjectState.Modified;
                    }
                }
            }

            // The constructor sets the machine name, but DataContract deserialization does not run
            // constructors. An object received with an empty server name gets this machine's name
            // before it is sent on.
            if (string.IsNullOrEmpty(this.ApplicationServer))
            {
                this.ApplicationServer = CoreEnvironment.MachineName;
            }
        }
        /// <summary>
        /// _aggregate is not a data member, so children arrive without their parent link. Handing
        /// this object to the container's SetAggregate re-links them after deserialization.
        /// </summary>
        [System.Runtime.Serialization.OnDeserialized]
        private void OnDeserialized(StreamingContext c)
        {
            if (this._container != null)
            {
                this._container.SetAggregate(this);
            }
        }

        #endregion

        #region Members
        /// <summary>
        /// Not serialized. After a transfer it is restored only through OnDeserialized of the
        /// parent.
        /// </summary>
        private IDataServiceObject _aggregate;

        /// <summary>
        /// Dictionary of properties that have immediate effect and the corresponding active
        /// hardware. There is no need to queue these changes.
        /// Example: TestMode affects Host immediately so is an immediate effect.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        private Dictionary<string, PropertyChangedEventArgs> _changedProps;

        /// <summary>
        /// Dictionary of properties that have concerned effects (ex - they cause DELETE)
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        private Dictionary<string, PropertyDeletedEventArgs> _concernedProps;

        /// <summary>
        /// Hold all object state data.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        private Dictionary<string, object> _objectData;

        /// <summary>
        /// Key compised of TypeFullName and Guid for the configuration group.
        /// </summary>
        private ObjectKey _objectKey;

        /// <summary>
        /// Property indexer, also provides help information.
        /// </summary>
        private PropertyIndexer _indexer;

        /// <summary>
        /// The state/status of this MC/torNode object
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        private ObjectState _objectState;

        /// <summary>
        /// Children of this object
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        private AggregateCollection _container;

        /// <summary>
        /// Arbitrary data that an object can carry as it moves throughout the system.  This data will not persist,
        /// it is only useful as an object is in process.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        private System.Collections.Generic.IDictionary<string, object> _tag;

        /// <summary>
        /// Cache to store the propertiy and cooresponding propertiy to be Updated.
        /// This only sues at the client side.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        private SortedList _cachePropertyNamesToUpdate;

        /// <summary>
        /// Cache to store the handle lookups to cooresponding values (Primary keys) used. 
        /// This only used at the AMS side.
        /// </summary>        
        [System.Runtime.Serialization.DataMemberAttribute]
        private string[] _primaryKeyProperties;

        /// <summary>
        /// Name of the application server that either created this object from a persisted source or has
        /// been merged from a persist database (localDB to Global DB).
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        private string _applicationServer;

        /// <summary>
        /// Filled once by GetKnownTypes.
        /// </summary>
        private static Type[] DerivedDataServiceObjectTypes;

        #endregion

        #region Properties
        /// <summary>
        /// Provides the key for the given object(Always provides the non HashKey Key)
        /// </summary>
        public ObjectKey ObjectKey
        {
            // Built lazily on first read and cached. If BuildObjectKey returns null, it is tried
            // again on the next read.
            get
            {
                if (_objectKey == null)
                {
                    _objectKey = DataServiceCollection.BuildObjectKey(this, true);
                    if (_objectKey != null)
                    {
                        // An empty ApplicationServer keeps whatever server value the new key
                        // carries.
                        if (!string.IsNullOrEmpty(this.ApplicationServer))
                        {
                            _objectKey.ApplicationServer = this.ApplicationServer;
                        }
                        // RoutingInfo is copied only when the key is built; setting RoutingInfo
                        // later does not change a cached key.
                        _objectKey.RoutingInfo = this.RoutingInfo;
                    }
                }
                return _objectKey;
            }
            internal set
            {
                // Assigning a key stamps it with the current ContextId. A key built by the getter
                // does not get ContextId until ContextId is set.
                _objectKey = value;
                if (_objectKey != null)
                {
                    _objectKey.ContextId = this.ContextId;
                }
            }
        }

        /// <summary>
        /// Provides more than one key for an object. That is, this is a collection of object keys.
        /// </summary>
        public virtual ObjectKey[] PermissionKeys
        {
            // Always one entry, which is null when no key can be built.
            get
            {
                return new ObjectKey[] { this.ObjectKey };
            }
        }

        /// <summary>
        /// Process-wide verb cache shared by all instances. Every caller for a verb gets the same
        /// array instance.
        /// </summary>
        static ConcurrentDictionary<string, string[][]> defaultVerbs = new ConcurrentDictionary<string, string[][]>();
        
        /// <summary>
        /// Gets/sets cached values
        /// We encapsulate the verb implementation here so we can centralize the implementation creation as needed.
        /// </summary>
        /// <param name="verb"></param>
        /// <returns></returns>
        public virtual string[][] Verbs(string verb)
        {
            string[][] cached = null;
            if (!defaultVerbs.TryGetValue(verb, out cached))
            {
                // Default shape is a single row holding only the verb itself.
                cached = new string[][] { new string[] { verb } };
                // Two threads may both miss. The loser's TryAdd fails and it returns its own equal
                // array, which is never cached.
                defaultVerbs.TryAdd(verb, cached);
            }

            return cached;
        }

        /// <summary>
        /// List of properties that force the binding/linking of an object across AMS objects - typically cross device type.  The current 
        /// subsumption mechanism cannot handle this properly.
        /// </summary>
        virtual public string[] GlobalLinkKeys
        {
            get
            {
                return null;
            }
        }
        // # Array of strings - VerbMajor, VerbMinor...
        static string[][] defaultUpdateVerb = new string[][] { new string[] { typeof(DenyUpdate).FullName } };
        // # Array of strings - VerbMajor, VerbMinor...
        public static string[][] noPermissionVerbs = new string[][] { new string[0] };

        /// <summary>
        /// Retrieve the sync owner for this dso type. This is used for HI Conflict management and synchronization with the SAS.
        /// The default will return SyncOwner.Unknown, however each DSO type that is intended to be synchronized between
        /// AMS sites must implement this function to indicate what SyncOwner is appropriate in the case where a DSO has been
        /// changed at both sites.
        /// </summary>
        /// <param name="ctype">Conflict type.</param>
        /// <returns>SyncOwner associated with the specified site.</returns>
        public virtual SyncOwner SynchronizationOwner(DbConflictType ctype)
        {
            return SyncOwner.Unknown;
        }

        /// <summary>
        /// Provides an index accessor to the object properties.
        /// </summary>
        public PropertyIndexer Property
        {
            get
            {
                if (this._indexer == null)
                {
                    this._indexer = new PropertyIndexer(this);
                }
                return this._indexer;
            }
        }

        /// <summary>
        /// Gets or Sets an object's state.  There are limitations on what can be set and by whom.
        /// </summary>
        public ObjectState State
        {
            get
            {
                return this._objectState;
            }
            protected internal set
            {
                this._objectState = value;
            }
        }

        /// <summary>
        /// Gets the containing DataServiceCollection that this IDataServiceObject belongs to.
        /// </summary>
        public AggregateCollection Container
        {
            get
            {
                if (this._container == null)
                {
                    this._container = new AggregateCollection(this);
                }
                return this._container;
            }
            internal set
            {
                // Only this setter checks DSOReadOnly; InternalContainerSetter replaces the
                // container without the check.
                if (this.DSOReadOnly)
                {
                    throw new System.ArgumentException("This object is ReadOnly and can not be modified.");
                }

                InternalContainerSetter(value);
            }
        }

        internal void InternalContainerSetter(AggregateCollection newContainer)
        {
            this._container = newContainer;
        }

        /// <summary>
        /// Checks/marks an MC/torNode object as marked for deletion.
        /// </summary>
        public virtual bool MarkForDeletion
        {
            get
            {
                return (this.State == ObjectState.MarkedForDeletion || this.State == ObjectState.NewMarkedForDeletion);
            }
            set
            {
                // Deletion of an object whose Protected value is true throws. A null Protected
                // value or false allows it.
                if (value)
                {
                    try
                    {
                        // Don't allow protected objects to be deleted.
                        object val = this["Protected"];
                        // Allows @null and @Protected=False values to be deleted.
                        if (val != null && (bool)val)
                        {
                            // The error names the object by its Name property, or by the runtime
                            // type name when there is none.
                            string name;
                            if (this.Property.Contains("Name"))
                                name = (string)this.Property["Name"];
                            else
                                name = this.GetType().Name;
                            throw new DataServiceException("OBJECT_IS_PROTECTED", name);
                        }
                    }
                    catch (ArgumentException)
                    { }

                    // Marking New objects gives NewMarkedForDeletion, so unmarking can return them
                    // to New rather than Modified.
                    if (this.State == ObjectState.New)
                    {
                        this.State = ObjectState.NewMarkedForDeletion;
                    }
                    else
                    {
                        this.State = ObjectState.MarkedForDeletion;
                    }

                    // Force any container below this point to be cleaned up.
                    if (this.Aggregate != null)
                    {
                        this.Aggregate.Container.CleanContainer = true;
                    }
                }
                else
                {
                    // Unmarking rebuilds the state from tracked changes alone. An object that was
                    // ChangeType before being marked comes back as Modified or Unchanged.
                    if (this.State == ObjectState.NewMarkedForDeletion || this.State == ObjectState.New)
                    {
                        this.State = ObjectState.New;
                    }
                    else
                    {
                        if (this._changedProps != null && this._changedProps.Count > 0)
                        {
                            this.State = ObjectState.Modified;
                        }
                        else
                        {
                            this.State = ObjectState.Unchanged;
                        }
                    }
                }
                // Reading Container creates an empty collection when none exists, so this call
                // always has a target for passing the flag on.
                this.Container.MarkForDeletion(value);
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        private Guid _contextId = System.Guid.Empty;

        public Guid ContextId
        {
            get { return _contextId; }
            set 
            { 
                _contextId = value;
                // Reading ObjectKey here builds and caches the key if none exists yet.
                if (this.ObjectKey != null)
                {
                    this.ObjectKey.ContextId = value;
                }
            }
        }

        public string ApplicationServer
        {
            get
            {
                return _applicationServer;
            }
            set
            {
                _applicationServer = value;
                // The field is used instead of the property so that setting the server does not
                // force the key to be built.
                if (_objectKey != null)
                {
                    _objectKey.ApplicationServer = value;
                }
            }
        }        

        /// <summary>
        /// Flag that determines whether object should be stored locally in addition to being updated in the global database.
        /// </summary>
        /// <returns></returns>
        public virtual bool PersistLocal()
        {
            return false;
        }


        /// <summary>
        /// Gets the aggregate object that contains this Dso.  Aggregate in this context means 'aggregated by'.
        /// </summary>
        public IDataServiceObject Aggregate
        {
            get
            {
                return _aggregate;
            }
            protected internal set
            {
                _aggregate = value;
            }
        }
        /// <summary>
        /// Provides the object type of the underlying object, if the object is an extended type, then the object type
        /// of the most derived type is provided.
        /// </summary>
        [PersistentProperty("ClassType", System.Data.DbType.String, Size = 300, Nullable = false),
        NoAuditDetail]
        public virtual Type ClassType
        {
            get
            {
                return this.GetType();
            }
        }

        public virtual string TypeFullName
        {
            get
            {
                return ClassType.FullName;
            }
        }

        public IDictionary<string, object> Tag
        {
            get { if (_tag == null) _tag = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase); return _tag; }
            set 
            { 
                _tag = value;
                // Reading ObjectKey here builds the key if needed. A dictionary assigned here
                // keeps its own comparer, unlike the case-insensitive one the getter creates.
                if (ObjectKey != null)
                {
                    ObjectKey.Tag = value;
                }
            }
        }


        #region AMS Properties - Private

        /// <summary>
        /// Determines the number of Persist attempts.
        /// </summary>
        internal int PersistAttempts
        {
            // Not a data member, so it resets after the object crosses the wire.
            get;
            set;
        }

        internal bool IsTopLevel
        {
            get;
            set;
        }
        #endregion
        #endregion Properties



        #region Properties for AMS

        /// <summary>
        /// Array of properties changed since the object was materialized from 
        /// persisted state and therefore has a value for the State Property of
        /// Modified.
        /// </summary>
        public PropertyChangedEventArgs[] ChangedProperties
        {
            get
            {
                // Each entry is copied so that callers cannot change the tracked NewValue, which
                // InternalIndexSetter updates in place.
                PropertyChangedEventArgs[] args = new PropertyChangedEventArgs[ChangedPropertyDictionary.Count];
                ChangedPropertyDictionary.Values.CopyTo(args, 0);
                // now create a NEW property change event arg array as copies of the changed properties.
                for (int i = 0; i < args.Length; i++)
                {
                    args[i] = new PropertyChangedEventArgs(args[i].Property, args[i].OldValue, args[i].NewValue, args[i].IsHostEvent, args[i].NeedsJournal);
                }
                return args;
            }
        }

        public Dictionary<string, PropertyChangedEventArgs> ChangedPropertyDictionary
        {
            get
            {
                // Never returns null; reading it creates an empty case-insensitive dictionary.
                if (_changedProps == null) _changedProps = new Dictionary<string, PropertyChangedEventArgs>(StringComparer.OrdinalIgnoreCase);
                return _changedProps;
            }
            protected internal set
            {
                _changedProps = value;
                // Device Detail Page Staying in client when pressing Save after the record has been deleted
                // If the value is unset fix the state - remove related test since this wasn't the root cause.
                // the root cause is server side - AggregateCollection attempting to remove item twice.  Check for changed state occurs below.
                if (value == null)
                {
                    // Assigning null to a Modified object returns it to Unchanged. A non-null
                    // dictionary never changes State, and any dictionary passed in keeps its own
                    // comparer.
                    if (this.State == ObjectState.Modified)
                    {
                        this.State = ObjectState.Unchanged;
                    }
                }
            }
        }

        /// <summary>
        /// Array of properties deleted since the object was materialized from
        /// persisted state and therefore has a value for the State Property of
        /// Modified.
        /// </summary>
        public PropertyDeletedEventArgs[] DeletedProperties
        {
            get
            {
                PropertyDeletedEventArgs[] args = new PropertyDeletedEventArgs[DeletedPropertyDictionary.Count];
                DeletedPropertyDictionary.Values.CopyTo(args, 0);
                return args;
            }
        }

        public Dictionary<string, PropertyDeletedEventArgs> DeletedPropertyDictionary
        {
            get
            {
                // Unlike the changed-property dictionary, this one uses the default case-sensitive
                // comparer.
                if (_concernedProps == null) _concernedProps = new Dictionary<string, PropertyDeletedEventArgs>();
                return _concernedProps;
            }
            protected internal set
            {
                _concernedProps = value;
            }
        }

        #endregion Properties for AMS

        #region Methods

        /// <summary>
        /// Resets objects changed properties, and set state and property information back to original, unchanged state.
        /// </summary>
        /// <param name="restoreOriginalValues">Boolean indicating if should restore original values.</param>
        public void Reset(bool restoreOriginalValues)
        {

            // State becomes Unchanged from any state, including New and MarkedForDeletion. Stored
            // values are not rolled back.
            ChangedPropertyDictionary.Clear();
            State = ObjectState.Unchanged;

        }

        /// <summary>
        /// Sets the property indicated to Null in the regardless of whether the property has been modified 
        /// or not.
        /// </summary>
        /// <param name="propertyName">Property to set to Null.</param>
        public virtual void SetNull(string propertyName)
        {
            // Goes through the indexer, so the read-only check and change tracking apply.
            this[propertyName] = null;
        }

        /// <summary>
        /// This allows subclasses to override the default behavior when an
        /// indexer is set to a property of Null.  There are some cases where 
        /// a property can not be a Null (ie. 'NumericRowID' equal null caused
        /// problems).  The default behavior is to allow the indexer to be
        /// set to Null and this may be overridden so that the property is not
        /// set.  Use the 'SetNull' method to set a property to Null.
        /// </summary>
        /// <param name="property">Specifys property to set but not allow
        /// the value to be null.</param>
        internal void InternalSetterNull(string property)
        {
            // Bypasses the DSOReadOnly check but still tracks changes.
            InternalIndexSetter(property, null);
        }

        /// <summary>
        /// Sets the intrinsic id value only.  Used by CoreConfiguration generated code.
        /// </summary>
        /// <param name="property"></param>
        /// <param name="value"></param>
        public virtual void SetIntrinsicID(string property, object value)
        {
            // Writes straight into ObjectData: no change tracking, no state change, no
            // notification, and no read-only check. A property not yet present in the dictionary
            // throws even if the type defines it.
            if (this.ObjectData.ContainsKey(property))
            {
                this.ObjectData[property] = value;
            }
            else
            {
                throw new ArgumentException("Property does not exist.", "property");
            }
        }

        /// <summary>
        /// Maps the object ids that a type keeps hidden inside its own columns (xml, settings) from
        /// old to new ids. A type without such ids leaves the records as they are.
        /// </summary>
        public virtual IEnumerable<SasConversionDataRow> UpdateHiddenKey(SasConversionDataRow[] records, ConvertObjectId ConvertObjectIdCallback)
        {
            return records;
        }

        /// <summary>
        /// Transfers changes from current object to another IDataServiceObject passed in.  The object can
        /// be considered a shallow destination i.e. containers are not copied over.
        /// </summary>
        /// <param name="newObject"></param>
        public virtual void CopyTo(IDataServiceObject newObject)
        {
        }

        public bool DSOReadOnly
        {
            get;
            internal set;
        }
        /// <summary>
        /// This returns as "close" an exact copy as possible.
        /// In other words, if the object is "New", the cloned object has no "original"
        /// or "initial" values; no changes are tracked; the Identifier/Key is new; the
        /// object states are new; and all containers are empty.
        /// If the object is materialized and "Unchanged", the cloned object will believe
        /// its original values were the same, it will not have tracked any changes, the
        /// object item will have a differnet item, and again containers are empty.
        /// </summary>
        /// <returns></returns>
        public virtual DataServiceObject Clone()
        {
            // Create a new object of current type to be the clone.  If the
            // object is an extended type, then call the Extended Type's 'Clone'
            // function to provide the extended type's uniqueness to the cloned
            // object.  I am assuming persistent classes will have a default constructor.
            DataServiceObject cloneObject = null;
            // Needs a parameterless constructor, public or not, or InvokeMember throws.
            cloneObject = this.ClassType.InvokeMember(null, BindingFlags.Instance | BindingFlags.CreateInstance | BindingFlags.Public | BindingFlags.NonPublic, null, null, null, CultureInfo.InvariantCulture) as DataServiceObject;

            // Types that do not derive from DataServiceObject yield null.
            if (cloneObject == null)
            {
                return null;
            }

            // Use mirror to clone to new object.
            this.Mirror(cloneObject);

            return cloneObject;
        }

        /// <summary>
        /// The object is transformed into a clone of itself.
        /// </summary>
        /// <param name="targetDSO">The target object that will become
        /// a clone of the current object.</param>
        /// <remarks> 
        /// This function throws away any changed properties.  To deal with
        /// changes, convert it to an IDataServiceObject using the ToIDataServiceObject()
        /// and then apply the IDataServiceObject to this new object using the
        /// ApplyCoreObjectProperties() then merge back the object.
        /// </remarks>
        public virtual void Mirror(DataServiceObject targetDSO)
        {
            // The order matters. Children are cloned, and each child clones its own children in
            // turn. ObjectData is copied before State because the ObjectData setter resets State.
            targetDSO.PrimaryKeyProperties = PrimaryKeyProperties;
            // add the children                            
            targetDSO.Container.AddRange((from child in this.Container.Cast<DataServiceObject>()
                                          where child != null
                                          select child.Clone()).ToArray());
            targetDSO.ApplicationServer = this.ApplicationServer;
            targetDSO.ObjectData = CoreDSO.Clone(this.ObjectData);
            // Setting State after ObjectData undoes the reset to Unchanged that the ObjectData
            // setter applies.
            targetDSO.State = this.State;
            // ChangedProperties returns copies, so edits to the clone do not change the source's
            // tracked changes.
            if (this.State == ObjectState.Modified || this.State == ObjectState.ChangeType)
                targetDSO.ChangedPropertyDictionary = this.ChangedProperties.ToDictionary(c => c.Property, c => c);
            // Runs after the children are added so that they point at the clone rather than the
            // source.
            targetDSO.Container.SetAggregate(targetDSO);
            // fixes cloning so the aggregation hierarchy is maintained
            targetDSO.Aggregate = this.Aggregate;
            // The ContextId setter reads ObjectKey and so builds the clone's key here, after its
            // data is in place.
            targetDSO.ContextId = this.ContextId;
            targetDSO.RoutingInfo = this.RoutingInfo;
         }

        /// <summary>
        /// Override this method in a partial class for a DSO that is going to be deleted.  
        /// Return -1 if the method is not implemented.
        /// </summary>
        /// <returns></returns>
        public virtual int PerformCustomDelete()
        {
            return -1;
        }

        #endregion

        #region Static Members

        public virtual bool DeleteHandlesContainer { get { return false; } }

        /// <summary>
        /// Builds an object key from a row.
        /// </summary>
        /// <param name="row"></param>
        /// <param name="populateExtendedData"></param>
        public static ObjectKey[] BuildPermissionKeys(DataRow row, bool populateExtendedData)
        {
            // Always a single key, built from the row.
            return new ObjectKey[] { DataServiceCollection.BuildObjectKey(row, populateExtendedData) };
        }

        public static ObjectKey[] BuildPermissionKeys(CoreDSO dso)
        {
            ObjectKey key = null;
            //try to create a key, but permissions don't really matter at this point - just need one key found
            try
            {
                key = new ObjectKey(dso.ObjectIdentifier);
            }
            catch { }
            // Any exception while building the key is swallowed, so the array may hold one null
            // entry.
            return new ObjectKey[] { key };
        }

        public static bool HasPermissions
        {
            get
            {
                return true;
            }
        }
        #endregion

        /// <summary>
        /// Called during the Persist process for each object that is marked as modified.
        /// </summary>
        protected internal virtual void Validate()
        {

        }
        /// <summary>
        /// Called during the Persist process for each object that is marked as modified.
        /// </summary>
        protected internal virtual void Validate(IDataServiceObject currentOperator)
        {
            // Subclasses overriding only the parameterless Validate still run through this
            // overload.
            this.Validate();
        }

        /// <summary>
        /// Called after an object has been saved - flag to indicate if a new object has been created.
        /// </summary>
        protected internal virtual void PostSave()
        {
        }
        /// <summary>
        /// Called after an object has been saved - flag to indicate if a new object has been created.
        /// </summary>
        protected internal virtual void PostDelete()
        {
        }

        protected internal virtual void Delete()
        {

        }


        /// <summary>
        /// Allows a data service object to initialize its aggregate collection.  
        /// Deserializations of DSOs no longer initialize the aggregate collection as this is unecessary
        /// to send the collection over the wire.
        /// </summary>
        protected internal virtual void Initialize(bool loadAggregateCollection)
        {

        }

        protected internal virtual void Initialize(bool loadAggregateCollection, RemoteProxyOption proxyOption)
        {
            // proxyOption is not passed on; overriding only the one-argument overload is enough.
            Initialize(loadAggregateCollection);
        }


        #region Persistent Object Members - Public - Properties

        /// <summary>
        /// Access the 'object data'
        /// interface member of the object.  This would be a good place to
        /// versionize data structure.
        /// </summary>
        internal Dictionary<string, object> ObjectData
        {
            get
            {
                return this._objectData;
            }
            set
            {
                this._objectData = value;

                // The ClassType entry is rewritten through the indexer, which runs the read-only
                // check and change tracking. State is then reset below, so a replaced dictionary
                // never leaves a non-New object Modified. The value assigned must not be null.
                if (this._objectData.ContainsKey("ClassType"))
                {
                    this["ClassType"] = this.GetType().FullName;
                }

                if (this.State != ObjectState.New)
                {
                    this.State = ObjectState.Unchanged;
                }
            }
        }

        internal SortedList CachePropertyNamesToUpdate
        {
            get
            {
                return this._cachePropertyNamesToUpdate;
            }
            set
            {
                this._cachePropertyNamesToUpdate = value;
            }
        }

        internal string[] PrimaryKeyProperties
        {
            get
            {
                return this._primaryKeyProperties;
            }
            set
            {
                this._primaryKeyProperties = value;  
            }
        }

        #endregion Persistent Object Members - Public - Properties

        #region Persistent Object Members - Private Implementation - Methods
        /// <summary>
        /// Central setter for all property writes. It skips the DSOReadOnly check, so only the
        /// public indexer and SetNull enforce read-only.
        /// </summary>
        internal void InternalIndexSetter(string propertyName, object value)
        {
            object finalValue = value;
            // need to allow for the possibilities that there may be strong props
            // that don't have a corresponding object data value.  Since we need 
            // for there to be a universal data access mechanism and a dictionary is
            // the best approach, we need to always make sure that no strong (IDS lazy)
            // properties are put in the dictionary until they are actually set by code.
            if (this._objectData.ContainsKey(propertyName) == false)
                {
                // Names with no type from the property indexer are ignored without an error. A
                // known property not yet in the dictionary gets a null entry first, and that entry
                // stays even when the value below turns out equal.
                if (this.Property[propertyName, true] != null)
                {
                    // add an empty item for initialization
                    this.ObjectData[propertyName] = null;
                    // continue with setter so we don't lose a set for eg IDS
                }
                else
                {
                    // this dso type has no property with this name - no need for an empty item so get out
                    return;
                }
            }


            Type propertyType = this.Property[propertyName, true];
            // oldValue is the current stored value. The original value for change tracking is the
            // OldValue already held in ChangedPropertyDictionary, if any.
            object oldValue = this._objectData[propertyName];
            // compare new value with the current value.
            if (PropertyValueEquality(propertyType, oldValue, finalValue) == false)
            {
                // Allow DBNull -> Null conversion at this level to ensure
                // that notification events are sent.
                if (finalValue == null)
                {
                    _objectData[propertyName] = null;
                }
                else
                {
                    // A DBNull value is stored here as DBNull; the indexer getter hands it back as
                    // null.
                    _objectData[propertyName] = finalValue;
                }
            }
            else
            {
                // The value I am trying to set is the same as the existing
                // value, so no state change is needed.
                return;
            }

            // New objects record no changes and raise no PropertyChanged from this block. Only the
            // dependent-property step below can notify for them.
            if (State != ObjectState.New && State != ObjectState.NewMarkedForDeletion)
            {
                // Broadcast the OriginalValue to listeners (specif. to UDF classes).
                if (ChangedPropertyDictionary.ContainsKey(propertyName))
                {
                    // The property has previously changed so we need to either bump the _newValue of the
                    // _changedProps or remove the entry entirely if the _oldValue matches the new value being assigned.
                    PropertyChangedEventArgs eventArgs = ChangedPropertyDictionary[propertyName];

                    // Setting a property back to its first recorded value drops the entry without
                    // raising PropertyChanged. Example: a persisted 1 set to 2 records 1→2 and
                    // makes the object Modified. Setting 3 keeps the entry as 1→3. Setting 1 again
                    // removes the entry and, with no other changes, returns the object to
                    // Unchanged.
                    if (PropertyValueEquality(propertyType, eventArgs.OldValue, finalValue) == true)
                    {
                        ChangedPropertyDictionary.Remove(eventArgs.Property);
                        // Don't turn off change notification if this is caused by a UDF.
                        if (ChangedPropertyDictionary.Count == 0 && State != ObjectState.ChangeType && State != ObjectState.MarkedForDeletion)
                        {
                            State = ObjectState.Unchanged;
                        }
                    }
                    else
                    {
                        // OldValue stays the first value seen, so a chain of edits always reports
                        // original→latest.
                        eventArgs.NewValue = finalValue;
                        this.NotifyPropertyChanged(eventArgs.Property);
                    }
                }
                else
                {
                    // From Unknown or Unchanged the first change moves the object to Modified.
                    // ChangeType and MarkedForDeletion are left as they are so a pending type
                    // change or delete is not downgraded.
                    ChangedPropertyDictionary[propertyName] = new PropertyChangedEventArgs(propertyName, oldValue, finalValue);
                    // DSO State ChangeType cannot be used with Modified DSO, so do not
                    // change the State if it is set to ChangeTypeDSO. 
                    if (State != ObjectState.ChangeType && State != ObjectState.MarkedForDeletion)
                    {
                        State = ObjectState.Modified;
                    }
                    this.NotifyPropertyChanged(propertyName);
                }
            }

            // _cachePropertyNamesToUpdate maps a property name to an ArrayList of dependent names.
            // Each dependent that already has an entry in ObjectData is recomputed from its public
            // instance CLR property and written back through this same setter.
            if (_cachePropertyNamesToUpdate != null)
            {
                // Only do this if we have filled _cachePropertyNamesToUpdate object for this object instance.
                ArrayList dependentNames = _cachePropertyNamesToUpdate[propertyName] as ArrayList;
                if (dependentNames != null)
                {
                    foreach (string prop in dependentNames)
                    {
                        if (this._objectData.ContainsKey(prop))
                        {
                            // The recursive call returns early when the recomputed value is
                            // unchanged, which is what stops chains of dependents. The dependent
                            // name must resolve as a public instance property or InvokeMember
                            // throws.
                            this.InternalIndexSetter(prop, GetType().InvokeMember(prop, BindingFlags.GetProperty | BindingFlags.Public | BindingFlags.Instance, null, this, null));
                            // This notification fires for every listed dependent, even when its
                            // value did not change and even on New objects.
                            this.NotifyPropertyChanged(prop);
                        }
                    }
                }
            }
        }
        #endregion Persistent Object Members - Private Implementation - Methods

        #region Persistent Object Members - Public - Access Members
        /// <summary>
        /// Gets or sets a property using its defined index.
        /// </summary>
        public virtual object this[string propertyName]
        {
            get
            {
                object objectDataValue = null;
                // Returns null both for a missing key and for a stored DBNull. ClassType is the
                // exception: without an entry it returns the runtime type name.
                if (this._objectData.TryGetValue(propertyName, out objectDataValue) == true)
                {
                    if (System.DBNull.Value != objectDataValue)
                    {
                        return objectDataValue;
                    }
                }
                else if (string.Compare(propertyName, "ClassType", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return this.GetType().FullName;
                }
                return null;
            }
            set
            {
                // Public writes throw ArgumentException on read-only objects; internal paths do
                // not check.
                if (this.DSOReadOnly)
                {
                    throw new ArgumentException("This object is ReadOnly and can not be modified.");
                }
                InternalIndexSetter(propertyName, value);
            }
        }

        #endregion Persistent Object Members - Public - Access Members


        #region IDisposable Members

        /// <summary>
        /// Shared Finalizer/Dispose routine.  Places DataServiceObject in quiesent state and disposes aggregated objects.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Dispose function templat for our DataServiceObjects and derived objects
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // Only the property indexer is released; the data and child objects are left as they
            // are.
            if (disposing)
            {
                // Dispose managed resources.
                if (_indexer != null)
                {
                    _indexer.Dispose();
                    _indexer = null;
                }
            }
        }

        #endregion

        #region Compare DataServiceObjects

        /// <summary>
        /// Compare two object values to each other, considering the DBNull cases and empty string vs. null.
        /// </summary>
        /// <param name="value1"></param>
        /// <param name="value2"></param>
        /// <returns></returns>
        public static bool PropertyValueEquality(Type propertyType, object value1, object value2)
        {
            // Force DBNull to null to ensure version control.
            if (DBNull.Value == value1)
            {
                value1 = null;
            }

            if (DBNull.Value == value2)
            {
                value2 = null;
            }

            // If both are null, then they are equal.
            if (null == value1 && null == value2)
            {
                return true;
            }

            // #CWMS11555 - Check for empty string to compare as "null equivalent"
            if (propertyType == typeof(string) || propertyType == typeof(UDFType.UDFEnumMarker)) // also enabled for UDFs
            {
                // Example: (string, null, "") and (string, DBNull, "") are both equal, while (int,
                // null, 0) is not.
                if (String.IsNullOrEmpty(Convert.ToString(value1)) && String.IsNullOrEmpty(Convert.ToString(value2)))
                    return true;
            }

            // Check for Sharepro's active object data.  Active means the values can change without this class getting 
            // any notification.
            if (value2 != null)
            {
                // THIS GETS CALLED WHEN reloading the MC SUR from database.  The PROBLEM is that the data may be in SQL Server as VARCHAR.
                // We convert to UNICODE when loading, but even if we don't, the Equals method should return True because we are loading
                // and then immediately comparing.  There is no way that the value has changed so they are equal.  The only thing, the check
                // below would detect the case where the references are equal.
                if (propertyType == typeof(byte[]))
                {
                    // DOUBLE WORK BUG #CWMS12059:
                    // Can't check for 'if (value == data) return true' because value may be reset to zero length if DBNull versus DataServiceObject are different (above code)
                    if (value1 != null)
                    {
                        // A null old value with a non-null new array falls through and counts as a
                        // change.
                        return ByteArrayEquality((byte[])value1, (byte[])value2);
                    }
                }
                else
                {
                    // For enum, we compare the Integer representation instead of value.
                    // value2 is new value and value1 is old value.
                    if (propertyType.IsEnum && propertyType != typeof(UDFType.UDFEnumMarker))  // UDFType.UDFEnumMarker has @IsEnum and @UnderlyingType == int - so it is excluded here
                    {
                        // Converting to Int32 lets a stored int equal the enum member with the
                        // same value, for example 2 and a member whose value is 2.
                        if (null != value1 && null != value2)
                        {
                            int initialValue = Convert.ToInt32(value1);
                            int newValue = Convert.ToInt32(value2);
                            return initialValue.Equals(newValue);
                        }
                    }
                    // Equals on boxed values needs matching runtime types: a long 5 does not equal
                    // an int 5. propertyType must not be null once value2 is non-null.
                    if (value2.Equals(value1) == true)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public static bool ByteArrayEquality(byte[] array1, byte[] array2)
        {
            bool result = true;

            // Both arrays must be non-null. Arrays of different lengths are unequal, and two empty
            // arrays are equal.
            if (array1.Length == array2.Length)
            {
                for (int i = 0; i < array2.Length; i++)
                {
                    if (array1[i] != array2[i])
                    {
                        result = false;
                        break;
                    }
                }
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Uses the ObjectKey to determine equality.
        /// The ObjectKey has a unique hash created from the member properties
        /// of an object that would uniquely identifiy it globally.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Equality is by ObjectKey, while GetHashCode below is the per-instance default.
            DataServiceObject otherObject = obj as DataServiceObject;

            if (obj == null)
            {
                throw new ArgumentException("obj is null.", "obj");
            }

            // Both objects should have the same ObjectKey.
            return this.ObjectKey == otherObject.ObjectKey;
        }

        /// <summary>
        /// Returns true if the objects are exactly the same - all values are the same.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool ExactEquals(object obj)
        {
            return this.Equivalent(obj, null);
        }

        /// <summary>
        /// With no exclusions, Equals (the key check) must hold first. With exclusions, only the
        /// ClassType has to match.
        /// </summary>
        public bool Equivalent(object obj, List<string> exclusions)
        {
            DataServiceObject otherObject = obj as DataServiceObject;

            if (obj == null)
            {
                throw new ArgumentException("obj is null.", "obj");
            }

            if (exclusions == null)
            {
                exclusions = new List<string>();
            }

            // The exclusion names are matched case-insensitively.
            if (exclusions.Count == 0)
            {
                if (!this.Equals(obj))
                {
                    return false;
                }
            }
            else
            {
                if (this.ClassType != otherObject.ClassType)
                {
                    return false;
                }
            }

            bool result = true;

            // Only keys of this object are checked, so extra keys on the other object are ignored.
            // A key absent from the other object throws KeyNotFoundException.
            foreach (string k in this._objectData.Keys)
            {
                if (!exclusions.Contains(k, StringComparer.InvariantCultureIgnoreCase))
                {
                    // Both null counts as equal, and exactly one null as different. Unlike
                    // PropertyValueEquality, DBNull, empty strings, enums and arrays get no
                    // special handling here; arrays compare by reference.
                    if ((this._objectData[k] != null || otherObject.ObjectData[k] != null))
                    {
                        if ((this._objectData[k] == null || otherObject.ObjectData[k] == null))
                        {
                            result = false;
                            break;
                        }
                        else
                        {
                            if (!this._objectData[k].Equals(otherObject.ObjectData[k]))
                            {
                                result = false;
                                break;
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Uses the default object hash code.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion


        #region Bulk Logging and Journal Implementation - Public - Methods

        /// <summary>
        /// Determines audit information from ConfigurationObject.
        /// </summary>
        /// <returns>Array of objects for an audit log message.</returns>
        public object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, Object reserved, bool test)
        {
            // Forwards without the last argument.
            return ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
        }
        
        /// <summary>
        /// Builds the 25-slot parameter array for an audit-log entry. It returns null when the
        /// message is suppressed or when a lookup throws ArgumentException or
        /// InvalidOperationException.
        /// </summary>
        protected internal virtual object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, 
            bool enableFieldAudit, bool enableNoDetailAudit, Object reserved)
        {

            // DE6326 User can turn off audit messages by toggling Specs properties for all properties that have been changed.
            if (messageType.Equals("ObjectChanged") && args != null)
            {
                // One changed property configured with int 0 (AUDIT_NONE) suppresses the whole
                // ObjectChanged message, even if other changed properties are audited. Values that
                // are not boxed ints are ignored here.
                bool writeAudit = true;
                for (int i = 0; i < args.Length; i++)
                {
                    if (auditProperties.Contains(args[i].Property))
                    {
                        Object auditActionObject = auditProperties[args[i].Property];
                        if (auditActionObject is int == true)
                        {
                            // Found property set to AUDIT_NONE(0)
                            if ((int)auditActionObject == 0)
                            {
                                writeAudit = false;
                                break;
                            }
                        }
                    }
                }
                if (writeAudit == false)
                {
                    return null;
                }
            }



            // Slots that are not assigned below stay null.
            object[] logParameters = new object[25];

            try
            {
                // LogID GUID
                logParameters[0] = Guid.Empty;

                // Host Audit message type
                logParameters[24] = messageType;

                // The UTC time that the log was updated in the database.
                logParameters[3] = DateTime.UtcNow;

                // Local log revision.
                AuditLogMessageHelp.SetServerDateTime(logParameters, DateTime.Now);

                // Message originating point - for uninitialized use Environment.MachineName
                logParameters[2] = CoreEnvironment.MachineName;

                // The object name comes from Name, else ObjectID as an invariant string, else it
                // stays null. It is overwritten with an empty string when no ObjectKey can be
                // built.
                if (Property.Contains("Name"))
                {
                    logParameters[13] = Property["Name"];
                }
                else if (Property.Contains("ObjectID"))
                {
                    logParameters[13] = Convert.ToString(Property["ObjectID"], CultureInfo.InvariantCulture);
                }
               

                // Object access
                if (ObjectKey != null)
                {
                    logParameters[11] = ObjectKey.ClassType.FullName;
                    logParameters[12] = ObjectKey.Guid;

                    // Slot 18 mirrors slot 19 when PartitionID exists and is 1 otherwise. Slot 19
                    // stays null without PartitionID.
                    if (Property.Contains("PartitionID"))
                    {
                        logParameters[19] = Property["PartitionID"];
                        // temp compatibility for SMT 
                        logParameters[18] = logParameters[19];
                    }
                    else
                        logParameters[18] = 1;

                }
                else
                {
                    logParameters[11] = "";
                    logParameters[12] = Guid.Empty;
                    logParameters[19] = null;
                    logParameters[18] = 1;
                    logParameters[13] = ""; //Set 'Name' in parameter '@ObjectName' to string.Empty if ObjectKey is null
                }

                if (messageType.Equals("ObjectChanged") && args != null)
                {
                    // Field XML is built as <LogMessage><Fields>…</Fields></LogMessage>, with one
                    // child per changed property named after that property.
                    if (enableFieldAudit)
                    {
                        //Use try catch so if there is an exception (for example) because the xml document contains
                        //												invalid XML field names, then we don't stop the audit, we simply don't record the 
                        //												individual fields that failed.
                        try
                        {
                            // An exception anywhere in this block leaves slot 8 unset for the
                            // whole message, not just for one field. The entry itself is still
                            // returned.
                            XmlDocument xdoc = new XmlDocument();
                            xdoc.LoadXml("<LogMessage></LogMessage>");

                            XmlNode xFields = xdoc.CreateElement("Fields");
                            System.Type objType = ExtendedType;
                            PropertyInfo objPropInfo = null;

                            for (int i = 0; i < args.Length; i++)
                            {
                                // DE6563 The changed property event args may contain properties that are not to be audited.
                                if (auditProperties.Contains(args[i].Property))
                                {
                                    // A name with no CLR property on ExtendedType leaves
                                    // objPropInfo null. The null-value checks below then throw,
                                    // which lands in the catch above.
                                    objPropInfo = objType.GetProperty(args[i].Property);

                                    object newValue = args[i].NewValue;
                                    object oldValue = args[i].OldValue;

                                    if (newValue is System.DBNull)
                                    {
                                        newValue = null;
                                    }
                                    if (oldValue is System.DBNull)
                                    {
                                        oldValue = null;
                                    }

                                    // #CWMS1546 Log nothing if both the oldValue and newValue are null.
                                    // See if we should show moving from null to some value or vice-versa.
                                    if (null == oldValue && null == newValue)
                                    {
                                        continue;
                                    }

                                    // SMT1064 Log minimum value as appropriate if either the oldValue or newValue is null.
                                    if (null == oldValue)
                                    {
                                        // #TRICKYTRICK - minimum values for these types of objects is really null or zero
                                        Type propType = objPropInfo.PropertyType;
                                        // Going from null to the type's zero or empty value is not
                                        // logged. For example, an Int32 going from null to 0 is
                                        // skipped, while null to 5 is logged with an empty old
                                        // value.
                                        if (typeof(System.Int32) == propType)
                                        {
                                            if (null != newValue && (int)newValue == 0)
                                            {
                                                continue;
                                            }
                                        }
                                        else if (typeof(System.Int16) == propType)
                                        {
                                            if (null != newValue && (Int16)newValue == 0)
                                            {
                                                continue;
                                            }
                                        }
                                        else if (typeof(System.Int64) == propType)
                                        {
                                            if (null != newValue && (Int64)newValue == 0)
                                            {
                                                continue;
                                            }
                                        }
                                        else if (typeof(System.String) == propType)
                                        {
                                            if (null != newValue && ((string)newValue).Length == 0)
                                            {
                                                continue;
                                            }
                                        }
                                        // #TRICKYTRICK - Set string to compensate for present case
                                        // where oldValue is not null or empty string.  Allows display 
                                        // of changed empty string from null value. For example port
                                        else
                                        {
                                            oldValue = string.Empty;
                                        }
                                    }

                                    if (null == newValue)
                                    {
                                        // #TRICKYTRICK - minimum values for these types of objects is really null or zero
                                        Type propType = objPropInfo.PropertyType;
                                        // The casts below need the old value boxed as exactly that
                                        // type. Any other boxed type throws InvalidCastException,
                                        // which drops the field list.
                                        if (typeof(System.Int32) == propType)
                                        {
                                            if ((int)oldValue == 0)
                                            {
                                                continue;
                                            }
                                        }
                                        else if (typeof(System.Int16) == propType)
                                        {
                                            if ((Int16)oldValue == 0)
                                            {
                                                continue;
                                            }
                                        }
                                        else if (typeof(System.Int64) == propType)
                                        {
                                            if ((Int64)oldValue == 0)
                                            {
                                                continue;
                                            }
                                        }
                                        else if (typeof(System.String) == propType)
                                        {
                                            if (((string)oldValue).Length == 0)
                                            {
                                                continue;
                                            }
                                        }
                                        // #TRICKYTRICK - Set string to compensate for present case
                                        // where oldValue is not null or empty string.  Allows display 
                                        // of changed empty string from null value. For example port
                                        else
                                        {
                                            newValue = string.Empty;
                                        }
                                    }

                                    // Properties in the no-detail list never log their values.
                                    // They appear as an empty element only when
                                    // enableNoDetailAudit is set or the option is PropertyOnly;
                                    // otherwise they are omitted.
                                    if (noAuditDetailList.Contains(args[i].Property))
                                    {
                                        if (enableNoDetailAudit || (NoAuditDetailAttributeOptions)noAuditDetailList[args[i].Property] == NoAuditDetailAttributeOptions.PropertyOnly)
                                        {
                                            XmlNode xNode = xdoc.CreateElement(args[i].Property);
                                            xNode.InnerText = "";
                                            xFields.AppendChild(xNode);
                                        }
                                    }
                                    else
                                    {
                                        // #CWMS10868 C18074 always show old and new values for enum type changes - and since there is an 'Unknown' now for every enumeration - we are 
                                        // guaranteed to get a value to correctly show this change.
                                        // #CWMS10808, C18083 - Convert UDF enumeration value to corresponding enumeration type value
                                        if (null != objPropInfo && objPropInfo.PropertyType.IsEnum)
                                        {
                                            string oldValueString = String.Format(CultureInfo.InvariantCulture, "{0}", oldValue);
                                            string newValueString = String.Format(CultureInfo.InvariantCulture, "{0}", newValue);

                                            // Only integral boxed values are mapped to enum names;
                                            // values already stored as the enum type are formatted
                                            // as they are.
                                            if (oldValue is int || oldValue is short || oldValue is long || oldValue is byte)
                                            {
                                                oldValue = AuditLogMessageHelp.GetEnumString(objPropInfo.PropertyType, oldValueString);
                                            }
                                            if (newValue is int || newValue is short || newValue is long || newValue is byte)
                                            {
                                                newValue = AuditLogMessageHelp.GetEnumString(objPropInfo.PropertyType, newValueString);
                                            }
                                        }
                                        XmlNode xNode = xdoc.CreateElement(args[i].Property);
                                        XmlNode xOld = xdoc.CreateElement("OldValue");
                                        XmlNode xNew = xdoc.CreateElement("NewValue");

                                        xOld.InnerText = string.Format(CultureInfo.InvariantCulture, "{0}", oldValue);
                                        xNew.InnerText = string.Format(CultureInfo.InvariantCulture, "{0}", newValue);
                                        xNode.AppendChild(xOld);
                                        xNode.AppendChild(xNew);
                                        xFields.AppendChild(xNode);
                                    }
                                }
                            }

                            xdoc.DocumentElement.AppendChild(xFields);
                            string fields = xdoc.OuterXml;
                            // An empty Fields section cannot exceed 42 characters, the length of
                            // "<LogMessage><Fields></Fields></LogMessage>". Any field element
                            // pushes it past that, so slot 8 is set only when at least one field
                            // was written.
                            if (fields.Length > 42)
                            {
                                logParameters[8] = fields;
                            }
                        }
                        catch (System.Exception)
                        {

                        }


                    }
                }
                else if (messageType.Equals("ObjectCreated"))
                {

                    // Created objects log every audited property that has a value. The change
                    // arguments play no part here.
                    if (enableFieldAudit)
                    {
                        try
                        {
                            PersistentPropertyAttribute propAttrib = null;
                            PropertyInfo objPropInfo = null;

                            XmlDocument xdoc = new XmlDocument();
                            xdoc.LoadXml("<LogMessage></LogMessage>");

                            XmlNode xFields = xdoc.CreateElement("Fields");

                            foreach (string key in auditProperties.Keys)
                            {
                                if (!noAuditDetailList.Contains(key))
                                {
                                    // Values that are null, equal to the attribute's DefaultValue,
                                    // empty strings, or int.MinValue are left out. The
                                    // DefaultValue comparison uses Equals, so the boxed types must
                                    // match.
                                    object objValue = Property[key];
                                    if (objValue == null)
                                        continue;

                                    // A key with no CLR property passes null to
                                    // GetCustomAttribute, which throws and drops the whole field
                                    // list.
                                    objPropInfo = ExtendedType.GetProperty(key);
                                    propAttrib = System.Attribute.GetCustomAttribute(objPropInfo, typeof(PersistentPropertyAttribute), true) as PersistentPropertyAttribute;
                                    if (null != propAttrib && null != propAttrib.DefaultValue && !(propAttrib.DefaultValue is System.DBNull))
                                    {
                                        // Only include values not set to the PersistentPropert 'DefaultValue'.
                                        if (objValue.Equals(propAttrib.DefaultValue))
                                            continue;
                                    }

                                    // int.MinValue counts as unset, while -1 through 65535 are
                                    // logged, so a port of -1 still appears.
                                    if (Property[key].GetType() == typeof(string) && string.IsNullOrEmpty((string)objValue)) //self describing object 
                                        continue;

                                    // valid port numbers exist from -1 to 65535.  port number must exist in audit log.
                                    if (Property[key].GetType() == typeof(int) && (int)objValue == int.MinValue)
                                    {
                                        continue;
                                    }

                                    XmlNode xNode = xdoc.CreateElement(key);
                                    xNode.InnerText = string.Format(CultureInfo.InvariantCulture, "{0}", objValue);
                                    xFields.AppendChild(xNode);
                                }
                            }

                            xdoc.DocumentElement.AppendChild(xFields);
                            string fields = xdoc.OuterXml;
                            if (fields.Length > 42)
                            {
                                logParameters[8] = fields;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                // No attachments
                logParameters[9] = Guid.Empty;

                // Version 2 - Bulk Journal
                logParameters[17] = 0;
                logParameters[7] = Guid.Empty;
                logParameters[6] = "";
                logParameters[16] = "";

                logParameters[14] = "";
                logParameters[15] = Guid.Empty;

            }
            catch (System.InvalidOperationException)  // Property[key] may throw this
            {
                return null;
            }
            catch (System.ArgumentException)    // DSO properties generate this
            {
                return null;
            }
            // The field-building blocks swallow their own exceptions. The two handlers above
            // therefore see only failures from the name, key and partition lookups.
            return logParameters;
        }

        /// <summary>
        /// Updates the auditObject with the audit info this object provides.
        /// Currently this is used to update/add information to an audit object after
        /// the the audit/journal is created but missing a certain property like the ID (IDS).
        /// </summary>
        /// <param name="auditObject"></param>
        protected internal virtual void ObjectAuditInfo(CoreDSO auditObject, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit)
        {
            if (enableFieldAudit)
            {
                // Requires EditOperation to be set; a null value fails the unboxing cast.
                ObjectEditOperation op = (ObjectEditOperation)auditObject["EditOperation"];

                // Only ObjectCreated and ObjectChanged update XmlMessage; any other operation
                // leaves the audit object as it is.
                if (op == ObjectEditOperation.ObjectCreated)
                {
                    try
                    {
                        PersistentPropertyAttribute propAttrib = null;
                        PropertyInfo objPropInfo = null;

                        XmlDocument xdoc = new XmlDocument();
                        xdoc.LoadXml("<LogMessage></LogMessage>");

                        XmlNode xFields = xdoc.CreateElement("Fields");

                        foreach (string key in auditProperties.Keys)
                        {
                            if (!noAuditDetailList.Contains(key))
                            {
                                object objValue = Property[key];
                                if (objValue == null)
                                    continue;

                                objPropInfo = ExtendedType.GetProperty(key);
                                propAttrib = System.Attribute.GetCustomAttribute(objPropInfo, typeof(PersistentPropertyAttribute), true) as PersistentPropertyAttribute;
                                if (null != propAttrib && null != propAttrib.DefaultValue && !(propAttrib.DefaultValue is System.DBNull))
                                {
                                    // Only include values not set to the PersistentPropert 'DefaultValue'.
                                    if (objValue.Equals(propAttrib.DefaultValue))
                                        continue;
                                }

                                if (Property[key].GetType() == typeof(string) && string.IsNullOrEmpty((string)objValue)) //self describing object 
                                    continue;

                                // valid port numbers exist from -1 to 65535.  port number must exist in audit log.
                                if (Property[key].GetType() == typeof(int) && (int)objValue == int.MinValue)
                                {
                                    continue;
                                }

                                XmlNode xNode = xdoc.CreateElement(key);
                                xNode.InnerText = string.Format(CultureInfo.InvariantCulture, "{0}", objValue);
                                xFields.AppendChild(xNode);
                            }
                        }

                        xdoc.DocumentElement.AppendChild(xFields);
                        string fields = xdoc.OuterXml;
                        if (fields.Length > 42)
                        {
                            auditObject["XmlMessage"] = fields;
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
                else if (op == ObjectEditOperation.ObjectChanged)
                {
                    //Use try catch so if there is an exception (for example) because the xml document contains
                    //												invalid XML field names, then we don't stop the audit, we simply don't record the 
                    //												individual fields that failed.
                    try
                    {
                        XmlDocument xdoc = new XmlDocument();
                        // The existing message must be well-formed XML. Any failure to load it
                        // leaves XmlMessage unchanged.
                        xdoc.LoadXml((string)auditObject["XmlMessage"]);

                        // The new Fields element is appended after whatever the loaded message
                        // already holds, so earlier content is kept.
                        XmlNode xFields = xdoc.CreateElement("Fields");
                        System.Type objType = ExtendedType;
                        PropertyInfo objPropInfo = null;

                        for (int i = 0; i < args.Length; i++)
                        {
                            // DE6563 The changed property event args may contain properties that are not to be audited.
                            if (auditProperties.Contains(args[i].Property))
                            {
                                objPropInfo = objType.GetProperty(args[i].Property);

                                object newValue = args[i].NewValue;
                                object oldValue = args[i].OldValue;

                                if (newValue is System.DBNull)
                                {
                                    newValue = null;
                                }
                                if (oldValue is System.DBNull)
                                {
                                    oldValue = null;
                                }

                                // #CWMS1546 Log nothing if both the oldValue and newValue are null.
                                // See if we should show moving from null to some value or vice-versa.
                                if (null == oldValue && null == newValue)
                                {
                                    continue;
                                }

                                // SMT1064 Log minimum value as appropriate if either the oldValue or newValue is null.
                                if (null == oldValue)
                                {
                                    // #TRICKYTRICK - minimum values for these types of objects is really null or zero
                                    Type propType = objPropInfo.PropertyType;
                                    if (typeof(System.Int32) == propType)
                                    {
                                        if (null != newValue && (int)newValue == 0)
                                        {
                                            continue;
                                        }
                                    }
                                    else if (typeof(System.Int16) == propType)
                                    {
                                        if (null != newValue && (Int16)newValue == 0)
                                        {
                                            continue;
                                        }
                                    }
                                    else if (typeof(System.Int64) == propType)
                                    {
                                        if (null != newValue && (Int64)newValue == 0)
                                        {
                                            continue;
                                        }
                                    }
                                    else if (typeof(System.String) == propType)
                                    {
                                        if (null != newValue && ((string)newValue).Length == 0)
                                        {
                                            continue;
                                        }
                                    }
                                    // #TRICKYTRICK - Set string to compensate for present case
                                    // where oldValue is not null or empty string.  Allows display 
                                    // of changed empty string from null value. For example port
                                    else
                                    {
                                        oldValue = string.Empty;
                                    }
                                }

                                if (null == newValue)
                                {
                                    // #TRICKYTRICK - minimum values for these types of objects is really null or zero
                                    Type propType = objPropInfo.PropertyType;
                                    if (typeof(System.Int32) == propType)
                                    {
                                        if ((int)oldValue == 0)
                                        {
                                            continue;
                                        }
                                    }
                                    else if (typeof(System.Int16) == propType)
                                    {
                                        if ((Int16)oldValue == 0)
                                        {
                                            continue;
                                        }
                                    }
                                    else if (typeof(System.Int64) == propType)
                                    {
                                        if ((Int64)oldValue == 0)
                                        {
                                            continue;
                                        }
                                    }
                                    else if (typeof(System.String) == propType)
                                    {
                                        if (((string)oldValue).Length == 0)
                                        {
                                            continue;
                                        }
                                    }
                                    // #TRICKYTRICK - Set string to compensate for present case
                                    // where oldValue is not null or empty string.  Allows display 
                                    // of changed empty string from null value. For example port
                                    else
                                    {
                                        newValue = string.Empty;
                                    }
                                }

                                if (noAuditDetailList.Contains(args[i].Property))
                                {
                                    if (enableNoDetailAudit || (NoAuditDetailAttributeOptions)noAuditDetailList[args[i].Property] == NoAuditDetailAttributeOptions.PropertyOnly)
                                    {
                                        XmlNode xNode = xdoc.CreateElement(args[i].Property);
                                        xNode.InnerText = "";
                                        xFields.AppendChild(xNode);
                                    }
                                }
                                else
                                {
                                    // #CWMS10868 C18074 always show old and new values for enum type changes - and since there is an 'Unknown' now for every enumeration - we are 
                                    // guaranteed to get a value to correctly show this change.
                                    // #CWMS10808, C18083 - Convert UDF enumeration value to corresponding enumeration type value
                                    if (null != objPropInfo && objPropInfo.PropertyType.IsEnum)
                                    {
                                        string oldValueString = String.Format(CultureInfo.InvariantCulture, "{0}", oldValue);
                                        string newValueString = String.Format(CultureInfo.InvariantCulture, "{0}", newValue);

                                        if (oldValue is int || oldValue is short || oldValue is long)
                                        {
                                            oldValue = AuditLogMessageHelp.GetEnumString(objPropInfo.PropertyType, oldValueString);
                                        }
                                        if (newValue is int || newValue is short || newValue is long)
                                        {
                                            newValue = AuditLogMessageHelp.GetEnumString(objPropInfo.PropertyType, newValueString);
                                        }
                                    }

                                    XmlNode xNode = xdoc.CreateElement(args[i].Property);
                                    XmlNode xOld = xdoc.CreateElement("OldValue");
                                    XmlNode xNew = xdoc.CreateElement("NewValue");

                                    xOld.InnerText = string.Format(CultureInfo.InvariantCulture, "{0}", oldValue);
                                    xNew.InnerText = string.Format(CultureInfo.InvariantCulture, "{0}", newValue);
                                    xNode.AppendChild(xOld);
                                    xNode.AppendChild(xNew);
                                    xFields.AppendChild(xNode);
                                }
                            }
                        }

                        xdoc.DocumentElement.AppendChild(xFields);
                        string fields = xdoc.OuterXml;
                        // The loaded message may already exceed 42 characters, so here the check
                        // does not prove that a field was added.
                        if (fields.Length > 42)
                        {
                            auditObject["XmlMessage"] = fields;
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
        }
        #endregion

        public object NotificationKey
        {
            get { return GetType().FullName; }
        }

        public Core.INotifier NotificationObject
        {
            get 
            {
                // A new ObjectKey instance is returned on each call, not the cached key itself.
                ObjectKey key = ObjectKey;
                if (key != null)
                {
                    return new ObjectKey(key);
                }
                return null;
            }
        }

        ObjectKey _checkNKey;
        public Core.INotifier NotificationObjectCheck
        {
            get
            {
                if (_checkNKey == null)
                {
                    // Built with false and cached apart from ObjectKey. It is never rebuilt once
                    // set.
                    _checkNKey = DataServiceCollection.BuildObjectKey(this,false);
                }

                return _checkNKey;
            }
        }

        public Core.INotifier OptimizedObject
        {
            get 
            { 
                CoreDSO dso = new CoreDSO(this);
                dso.OptimizeForNotification();
                // ClassType is added back when the optimized copy does not contain it.
                if (!dso.ContainsKey("ClassType"))
                {
                    dso.Add("ClassType", GetType().FullName);
                }
                return dso; 
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public LanneDex.CrossFire.Common.Core.RoutingInfo RoutingInfo { get; set; }

        private static Type[] GetKnownTypes()
        {
            // Called by the DataContract serializer through the KnownType attribute. The result is
            // cached on first use, so types loaded later are not included. Concurrent first calls
            // may each run the lookup.
            if (DataServiceObject.DerivedDataServiceObjectTypes == null)
            {
                DataServiceObject.DerivedDataServiceObjectTypes = TypeManager.Instance.FindTypesByBase(typeof(DataServiceObject));
            }

            return DataServiceObject.DerivedDataServiceObjectTypes;
        }

        public DataTable ToDataTable()
        {
            // Produces a single-row table named after the runtime type.
            DataTable table = new DataTable(GetType().FullName);
            table.Locale = CultureInfo.InvariantCulture;

            List<DataColumn> keys = new List<DataColumn>();
            List<object> objects = new List<object>(this._objectData.Count);
            foreach (string propName in this._objectData.Keys)
            {
                // Keys starting with "*" are not real properties and get no column.
                if (propName.StartsWith("*")) continue;
                if (Property[propName, true] == null) continue;

                DataColumn dc = table.Columns.Add(propName, PersistentPropertyAttribute.PersistentStorageTypeConversion(Property[propName, true]));
                // The column's DateTimeMode follows the Kind of the stored value. A null value
                // leaves the column default.
                if (dc.DataType == typeof(DateTime) && this._objectData[propName] != null && this._objectData[propName].GetType() == typeof(DateTime))
                {
                    DateTime dt = (DateTime)this._objectData[propName];
                    switch (dt.Kind)
                    {
                        case DateTimeKind.Local: dc.DateTimeMode = DataSetDateTime.Local; break;
                        case DateTimeKind.Utc: dc.DateTimeMode = DataSetDateTime.Utc; break;
                        case DateTimeKind.Unspecified: dc.DateTimeMode = DataSetDateTime.Unspecified; break;
                    }
                }

                objects.Add(this._objectData[propName]);
            }

            // Each primary-key name must match a column added above.
            for (int i = 0; this._primaryKeyProperties != null && i < this._primaryKeyProperties.Length; i++)
            {
                keys.Add(table.Columns[this._primaryKeyProperties[i]]);
            }

            table.PrimaryKey = keys.ToArray();
            // Null values take the column default, DBNull.
            table.Rows.Add(objects.ToArray());
            return table;
        }

        private System.Type _extendedType;
        public Type ExtendedType
        {
            get
            {
                // Falls back to ClassType when no extended type was assigned.
                if (_extendedType != null)
                {
                    return _extendedType;
                }
                return this.ClassType;
            }
            set { _extendedType = value; }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        void NotifyPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Backing types are filled as a side effect of DefaultValues. Both methods lock the same
        /// object, and the nested lock taken by the call inside is re-entrant.
        /// </summary>
        public static Dictionary<string, Type> BackingTypes(string typeFullName)
        {
            lock (_defaultValues)
            {
                if (!_backingTypes.ContainsKey(typeFullName))
                {
                    DefaultValues(typeFullName);
                }

                return _backingTypes[typeFullName];
            }
        }

        /// <summary>
        /// Builds the per-type defaults once, caches them, and returns the cached dictionary.
        /// Callers share that instance, so changes made through it are visible to every caller.
        /// </summary>
        public static Dictionary<string, object> DefaultValues(string typeFullName)
        {
            Dictionary<string, object> defaults = null;

            lock (_defaultValues)
            {
                // A type seen before returns from here. This includes types whose lookup or
                // construction failed, which stay cached with an empty dictionary.
                if (_defaultValues.TryGetValue(typeFullName, out defaults))
                {
                    return defaults;
                }
                // Both dictionaries go into the caches before they are filled. The lock is held
                // until filling ends, so no other caller sees them half-built.
                defaults = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                _defaultValues[typeFullName] = defaults;
                Dictionary<string, Type> dataTypes = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
                _backingTypes[typeFullName] = dataTypes;

                // A type name TypeManager cannot resolve gives an empty defaults dictionary and an
                // empty backing-type dictionary.
                Type type = TypeManager.Instance[typeFullName];
                if (type == null)
                {
                    return defaults;
                }

                DataServiceObject dataServiceObject = null;
                try
                {
                    // A throwaway instance is built through its parameterless constructor, public
                    // or not. Core defaults are read from it. Any exception here leaves the
                    // defaults empty.
                    dataServiceObject = type.InvokeMember(null,
                        BindingFlags.CreateInstance | BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public,
                        null, null, null, CultureInfo.InvariantCulture) as DataServiceObject;

                    if (dataServiceObject != null)
                    {
                        // since the PersistentProperty attribute does not support Type.InvokeMember BindingFlags, we
                        // need to search through each base type to get all the properties.  We need to gain access to all the 
                        // PersistentProperty attributes to get appropriate backing types of strong properties (which include DateTime with their PersistentDataType as integer tick).
                        for (Type t = type; t != typeof(DataServiceObject); t = t.BaseType)
                        {
                            // notice that we specify DeclaredOnly so that we only enumerate over those properties defined at this level.
                            PropertyInfo[] dsoTypeProps = t.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                            // The walk runs from the most derived type toward DataServiceObject
                            // with DeclaredOnly. The ContainsKey check below then keeps the first
                            // hit, so a derived declaration wins over a base one with the same
                            // name.
                            string[] propNames = (from c in dsoTypeProps
                                                  where Attribute.IsDefined(c, typeof(PersistentPropertyAttribute), false) == true
                                                  select c.Name).ToArray();

                            foreach (string prop in propNames)
                            {
                                try
                                {
                                    if (defaults.ContainsKey(prop)) continue;

                                    PropertyInfo propInfo = dsoTypeProps.FirstOrDefault(c => (string.CompareOrdinal(c.Name, prop) == 0));
                                    PersistentPropertyAttribute persistAttr = propInfo.GetCustomAttribute(typeof(PersistentPropertyAttribute)) as PersistentPropertyAttribute;

                                    // Order of precedence is an explicit DefaultValue on the
                                    // attribute, then the instance's own value unless
                                    // NoCoreDefault is set, then nothing.
                                    object value = null;
                                    // explicitly set default value always takes precedence over any value provided by core
                                    if (persistAttr.DefaultValue != DBNull.Value)
                                    {
                                        value = persistAttr.DefaultValue;
                                    }
                                    else if (!persistAttr.NoCoreDefault)
                                    {
                                        value = dataServiceObject.Property[prop];
                                    }

                                    // here we track the backing types
                                    dataTypes[prop] = persistAttr.DataType;

                                    // The backing type is recorded before this filter, so
                                    // BackingTypes also lists properties that end up with no
                                    // default.
                                    if (value == null) continue;
                                    if (propInfo.PropertyType.Equals(typeof(string)) && string.IsNullOrEmpty((string)value))
                                    {
                                        continue;
                                    }
                                    else if (propInfo.PropertyType.Equals(typeof(Guid)) && value.Equals(Guid.Empty))
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        // Values equal to the property type's MinValue or MaxValue
                                        // are treated as unset. For example, an int property whose
                                        // instance value is int.MinValue gets no default, while 0
                                        // is kept. Nullable and other types without these static
                                        // fields skip the check.
                                        FieldInfo fieldMinValue = propInfo.PropertyType.GetField("MinValue");
                                        if (fieldMinValue != null)
                                        {
                                            object minValue = propInfo.PropertyType.InvokeMember("MinValue", BindingFlags.GetField, null, propInfo, null);
                                            if (minValue != null && minValue.Equals(value))
                                            {
                                                continue;
                                            }
                                        }
                                        FieldInfo fieldMaxValue = propInfo.PropertyType.GetField("MaxValue");
                                        if (fieldMaxValue != null)
                                        {
                                            object maxValue = propInfo.PropertyType.InvokeMember("MaxValue", BindingFlags.GetField, null, propInfo, null);
                                            if (maxValue != null && maxValue.Equals(value))
                                            {
                                                continue;
                                            }
                                        }
                                    }
                                    // Enum defaults are stored as their underlying integral value.
                                    // For an int-based enum member with value 3, the stored
                                    // default is the int 3.
                                    if (value.GetType().IsEnum)
                                    {
                                        Type underlyingType = Enum.GetUnderlyingType(value.GetType());
                                        value = Convert.ChangeType(value, underlyingType, CultureInfo.CurrentCulture);
                                    }
                                    // Any exception for one property skips only that property; the
                                    // rest of the type is still processed.
                                    defaults[prop] = value;
                                }
                                catch (Exception) { continue; }
                            }
                        }
                    }
                }
                catch (Exception) { }
            }
            return defaults;
        }

        static Dictionary<string, Dictionary<string, object>> _defaultValues = new Dictionary<string, Dictionary<string, object>>();
        static Dictionary<string, Dictionary<string, Type>> _backingTypes = new Dictionary<string, Dictionary<string, Type>>();

        /// <summary>
        /// Unix epoch, 1970-01-01 in UTC.
        /// </summary>
        public static DateTime MinDate = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        static Dictionary<string, string[]> _internalOnlyProperties = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// A null type name returns null; so does a type with no registered list.
        /// </summary>
        public static string[] InternalOnlyProperties(string ctype)
        {
            string[] result = null;
            if (ctype != null)
            {
                _internalOnlyProperties.TryGetValue(ctype, out result);
            }
            return result;
        }

        public static void AddInternalOnly(string ctype, string[] props)
        {
            // Remove then Add replaces an existing list. A null type name throws
            // ArgumentNullException.
            _internalOnlyProperties.Remove(ctype);
            _internalOnlyProperties.Add(ctype, props);
        }


        #region .NET 3.5 compliance - Work around encrypt/decrypt problem with member visibility changes
        [System.Runtime.Serialization.DataMemberAttribute]
        public long cacheID { get; set; }

        /// <summary>
        /// Exposes the live dictionary; writes through it bypass change tracking and the read-only
        /// check.
        /// </summary>
        Dictionary<string, object> ICoreObject.Indexer
        {
            get { return this.ObjectData; }
        }

        #endregion

        #region DataServiceObject Support - Debug and Trace Support - Per guidelines of Rules of Software Design

        public string TraceMe
        {
            get
            {
                StringBuilder result = new StringBuilder();

                // Sorted so that two traces of the same object list properties in the same order.
                List<string> propNames = new List<string>(this.Property.PropertyNames);
                propNames.Sort();
                foreach (var p in propNames)
                {
                    object val = this[p];
                    if (val == null)
                    {
                        val = "<null>";
                    }
                    // Values are formatted with the current culture.
                    result.AppendLine(string.Format("  {0} :  '{1}' ", p, val.ToString()));
                }

                return result.ToString();

            }
        }

        #endregion

    }
}
