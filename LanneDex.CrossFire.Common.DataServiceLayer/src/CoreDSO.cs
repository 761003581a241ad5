/*
 * Wraps a case-insensitive string-keyed dictionary as a lightweight transport form of a
 * DataServiceObject. Ordinary properties sit under their own names. Bookkeeping sits under
 * reserved keys starting with "*": state, primary-key names, identifier, application server,
 * context, routing and child container. The type name is kept under "ClassType". The indexer
 * setter keeps each property's pre-change value under "**" plus its name and moves State between
 * Unchanged and Modified, so ChangedProperties and ToDataServiceObject can rebuild a change set.
 * The DataServiceObject constructor flattens enums and fills defaults; ToDataServiceObject
 * resolves a local type, reloads or instantiates the object, and copies data, state and changes
 * back. OnSerializing strips values SupportedType rejects, and almost every access goes through
 * DataBackingLock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    using System.Collections.ObjectModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using System.Security.Claims;
    using System.Resources;
    using System.Windows.Data;
    using System.Xml;
    using System.Xml.Serialization;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    
    /// <summary>
    /// Serializable and XmlRoot prepare the type for binary and XML serialization; under the data
    /// contract only members tagged DataMember (_dataBacking and ContextId) are written, so nearly
    /// all state travels as the backing dictionary.
    /// </summary>
    [Serializable]
    [XmlRoot(Namespace = "http://CrossFireWeb.DataTypes/2007/04", IsNullable = false)]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
    public sealed class CoreDSO : IDictionary<string, object>, ICoreObject, INotifier, INotifyPropertyChanged
    {
        /// <summary>
        /// Switch named CoreDSO; its TraceWarning level gates the per-property removal messages
        /// that OnSerializing writes.
        /// </summary>
        [NonSerialized]
        private static TraceSwitch trace = new TraceSwitch("CoreDSO", "Common light-weight dictionary based transport class for DataServiceObject.");

        #region Reseved Dictionary Tokens
        /// <summary>
        /// Reserved keys all begin with "*": the indexer setter rejects them, Keys and Indexer hide
        /// them, and NotifyPropertyChanged stays silent for them except for the container key. This
        /// one marks the previous type name that ChangeType saves under the change prefix.
        /// </summary>
        public const string ClassTypeToken = "*type";
        private const string PrimaryKeysToken = "*PK";
        private const string StateToken = "*state";
        private const string ApplicationServerToken = "*appServer";
        private const string ContextIDToken = "*context";
        private const string RoutingToken = "*routing";
        public const string ContainerToken = "*container";
        private const string ObjectIdentifierToken = "*id";
        private const string MarkForDeletionToken = "*mfDeletion";
        /// <summary>
        /// Change-record prefix: once a property of a non-new object is first changed, "**Name"
        /// holds its value from the _originalValues snapshot. Because it also starts with "*",
        /// change records never appear in Keys or Indexer.
        /// </summary>
        private const string ChangedPropertyToken = "**";
        /// <summary>
        /// Set true for a shell that holds only an identity; ToDataServiceObject then fetches the
        /// full object from the data layer instead of building one from local values.
        /// </summary>
        private const string NeedsRefreshToken = "*refresh";

        /// <summary>
        /// Keyed by type full name, the public properties carrying PropertyCacheEnabled without
        /// DelayEvaluate; filled together with the next field by CachedPropsByType.
        /// </summary>
        private static Dictionary<string, string[]> _cachedPropsByType = new Dictionary<string, string[]>();
        /// <summary>
        /// Delay-evaluate counterpart of the previous cache, written under its own lock while the
        /// lock of _cachedPropsByType is held; code taking both keeps that order.
        /// </summary>
        private static Dictionary<string, string[]> DelayEvaluateCachedProps = new Dictionary<string, string[]>();
        #endregion
        
        /// <summary>
        /// Per-instance monitor for the backing dictionary. The data contract serializer skips
        /// constructors and field initializers, so after deserialization this is null until
        /// DataBackingLock creates it.
        /// </summary>
        private object _lock = new object();
        /// <summary>
        /// Holds every property and reserved token. Built with OrdinalIgnoreCase, but a
        /// deserialized dictionary arrives with the default case-sensitive comparer, which GetValue
        /// and the DataBacking setter replace by cloning.
        /// </summary>
        [DataMember]
        private Dictionary<string, object> _dataBacking;
        /// <summary>
        /// Process-wide map from a type name TypeManager does not know to the type found through
        /// the server's derivation tree. A null result is cached too, so once the server gives a
        /// non-null reply for a name it is not asked again, even if no type matched.
        /// </summary>
        private static Dictionary<string, Type> _downCastList;
        private static readonly object _downCastLock = new object();
        /// <summary>
        /// Sort handed to ObservableDSOCollection by SortedContainer and ObservableContainer; the
        /// ContainerSort setter pushes it down to every child.
        /// </summary>
        private CoreDSOSorter _customSort;
        /// <summary>
        /// Snapshot of the visible properties, taken by the first indexer write after construction,
        /// copying, serialization or Reset; null until then. The setter compares new values against
        /// it to decide whether a change record is created or removed.
        /// </summary>
        private Dictionary<string, object> _originalValues;

        #region Private Property

        /// <summary>
        /// Recreates the monitor when it is null, which happens on instances built without running
        /// field initializers.
        /// </summary>
        internal object DataBackingLock
        {
            get
            {
                if (_lock == null) 
                    _lock = new object();

                return _lock;
            }
        }

        /// <summary>
        /// Created on first use with double-checked locking so concurrent first readers end up
        /// sharing one dictionary.
        /// </summary>
        private Dictionary<string, object> DataBacking
        {
            get
            {
                if (_dataBacking == null)
                {
                    lock (DataBackingLock)
                    {
                        if (_dataBacking == null)
                        {
                            _dataBacking = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                        }
                    }
                }

                return _dataBacking;
            }
            // Comparer instances are compared by reference: a dictionary built with
            // StringComparer.OrdinalIgnoreCase is adopted as is, any other is replaced by a
            // case-insensitive copy, so lookups never depend on key case.
            set
            {
                //If this is true, it's being deserialized or cloned
                if (value.Comparer != StringComparer.OrdinalIgnoreCase)
                {
                    _dataBacking = CoreDSO.Clone(value);
                }
                else
                {
                    _dataBacking = value;
                }
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Create a new CoreDSO instance
        /// </summary>
        public CoreDSO() { lock (DataBackingLock) DataBacking[StateToken] = (int)ObjectState.New; }
        /// <summary>
        /// Create a new CoreDSO instance of the given Type
        /// </summary>
        public CoreDSO(string classTypeFullName)
            : this()
        {
            // Stores the name under "ClassType"; no identifier can exist yet here, so the setter
            // leaves ObjectIdentifier alone.
            TypeFullName = classTypeFullName;

            // An absent or empty GUID is replaced with a fresh one. State is New at this point, so
            // the indexer write records no change entry, though it does take the _originalValues
            // snapshot.
            if (this["GUID"] == null || CoreDSO.CompareGuids(this["GUID"], Guid.Empty))
            {
                this["GUID"] = Guid.NewGuid();
            }
        }
        /// <summary>
        /// Create a CoreDSO initialized with the given data.
        /// </summary>
        /// <param name="objectData">Values to use as initial data in the new instance</param>
        public CoreDSO(Dictionary<string, object> objectData)
        {
            // Does not chain to the parameterless constructor, so every entry, reserved tokens and
            // change records included, is copied straight in without change tracking or
            // notifications.
            lock (DataBackingLock)
            {
                foreach (var pair in objectData.ToList())
                {
                    // The key match is exact and case-sensitive here. The child list is copied
                    // into a new list, so adding or removing children on this instance leaves the
                    // caller's list alone, while the child instances themselves are shared.
                    if (pair.Key.Equals(ContainerToken))
                    {
                        var cloneContainer = new List<CoreDSO>();
                        foreach (CoreDSO c in (pair.Value as List<CoreDSO>))
                        {
                            cloneContainer.Add(c);
                        }
                        DataBacking[ContainerToken] = cloneContainer;
                    }
                    else
                    {
                        DataBacking[pair.Key] = pair.Value;
                    }
                }

                // An incoming state is kept; without one the object counts as New. This lookup
                // uses the comparer of objectData, not the case-insensitive backing store.
                if (!objectData.ContainsKey(StateToken))
                    DataBacking[StateToken] = (int)ObjectState.New;
            }
        }
        
        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="existingDSO">Source</param>
        public CoreDSO(CoreDSO existingDSO) : this(existingDSO.TypeFullName)
        {
            // Locks the source for the whole copy so its entries cannot change while Clone
            // enumerates them through this type's enumerator.
            lock (existingDSO.DataBackingLock)
            {
                // Replaces the whole dictionary built by the chained constructor with a
                // case-insensitive copy of every source entry, tokens and change records included,
                // so the GUID that constructor may have generated is discarded in favour of the
                // source's data.
                DataBacking = Clone(existingDSO);
                // Drops the snapshot taken by the chained constructor's GUID write so the next
                // edit snapshots the copied values instead.
                ResetOriginalValues();
                
                if (existingDSO[ContainerToken] != null)
                {
                    var cloneContainer = new List<CoreDSO>();
                    // The clone above shares the source's list object; a fresh list keeps the two
                    // containers independent while the child shells stay shared.
                    cloneContainer.AddRange(existingDSO.Container);
                    DataBacking[ContainerToken] = cloneContainer;
                }
            }
        }
        #endregion

        #region Class Conversion
        
        /// <summary>
        /// Create a new instance from a DataServiceObject
        /// </summary>
        public CoreDSO(DataServiceObject dso) : this(dso, false) { }

        /// <summary>
        /// Create a new instance from a DataServiceObject
        /// </summary>
        public CoreDSO(DataServiceObject dso, bool maintainContainer) : this(dso, maintainContainer, false) { }

        /// <summary>
        /// Create a new instance from a DataServiceObject
        /// </summary>
        public CoreDSO(DataServiceObject dso, bool maintainContainer, bool deepCopy, bool noDefaults = false)
        {
            // Assigned directly because this constructor chains to no other; creating the
            // case-insensitive dictionary here means DataBacking's lazy path is never taken.
            _dataBacking = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            // Rough payload estimate: a base of 250 plus the length of each string and byte array
            // copied below. Example: values "abcde" and a 100-byte array give 250 + 5 + 100 = 355,
            // stored under "*ObjectSize" for the Size property.
            int size = 250;

            lock (DataBackingLock)
            {
                // Defaults only fill entries whose value is null and whose key the defaults
                // dictionary contains; noDefaults skips the lookup entirely.
                var defaults = noDefaults ? null : DataServiceObject.DefaultValues(dso.TypeFullName);
                foreach (var pair in dso.ObjectData.ToList())
                {
                    var value = pair.Value;

                    // The branches are exclusive: a substituted default is neither converted from
                    // an enum nor added to the size estimate.
                    if (value == null && defaults != null && defaults.ContainsKey(pair.Key))
                        value = defaults[pair.Key];

                    else if (value != null && value.GetType().IsEnum)
                    {
                        // Enums are stored as their underlying integral type, so an int-based enum
                        // value travels as an Int32 and the receiving side needs no enum type.
                        var underlyingType = Enum.GetUnderlyingType(value.GetType());
                        value = Convert.ChangeType(value, underlyingType, CultureInfo.CurrentCulture);
                    }

                    else if (value != null)
                    {
                        if (value.GetType().Equals(typeof(string)))
                        {
                            size += (value as string).Length;
                        }
                        else if (value.GetType().Equals(typeof(byte[])))
                        {
                            size += (value as byte[]).Length;
                        }
                    }

                    DataBacking[pair.Key] = value;
                }

                DataBacking["*ObjectSize"] = size;

                // A New object gets no stored identifier; the ObjectIdentifier getter can still
                // derive one later from primary-key values.
                if (dso.State != ObjectState.New)
                    DataBacking[ObjectIdentifierToken] = dso.ObjectKey.ObjectIdentifier;

                DataBacking[PrimaryKeysToken] = dso.PrimaryKeyProperties;
                // State passes through byte before int, so only its low eight bits are kept; the
                // State getter turns the number back into the enum.
                DataBacking[StateToken] = (int)(byte)dso.State;
                DataBacking[ApplicationServerToken] = dso.ApplicationServer;
                // On a CrossFire server the local machine name replaces the application server
                // copied from the object.
                if (CoreEnvironment.CrossfireDeployment == DeploymentType.CrossFireServer)
                    DataBacking[ApplicationServerToken] = CoreEnvironment.MachineName;
                DataBacking[ContextIDToken] = dso.ContextId;

                // Change records are written only for Modified objects; each old value goes under
                // "**" plus the property name, with enums flattened as above.
                if (dso.ChangedPropertyDictionary.Count != 0 && dso.State == ObjectState.Modified)
                {
                    foreach (string key in dso.ChangedPropertyDictionary.Keys)
                    {
                        object value = dso.ChangedPropertyDictionary[key].OldValue;
                        if (value != null && value.GetType().IsEnum)
                        {
                            var underlyingType = Enum.GetUnderlyingType(value.GetType());
                            value = Convert.ChangeType(value, underlyingType, System.Globalization.CultureInfo.CurrentCulture);
                        }
                        DataBacking[CoreDSO.ChangedPropertyToken + key] = value;
                    }
                }

                if (maintainContainer)
                {
                    // Each child is converted with its container kept, so the whole subtree is
                    // copied recursively; without maintainContainer any container entry carried in
                    // ObjectData is removed.
                    DataBacking[ContainerToken] = dso.Container.Cast<DataServiceObject>().Select(containerDSO => new CoreDSO(containerDSO, true)).ToList<CoreDSO>();
                }
                else if(DataBacking.ContainsKey(ContainerToken))
                {
                    DataBacking.Remove(ContainerToken);
                }
            }
        }


        /// <summary>
        /// Builds a shell holding only an identity: the identifier setter stores it and copies a
        /// non-empty GUID into "GUID", and the refresh flag makes ToDataServiceObject fetch the
        /// full object. No state token is written, so State reads Unknown and TypeFullName falls
        /// back to the identifier's type.
        /// </summary>
        public CoreDSO(ObjectIdentifier objectIdentifier)
        {

            ObjectIdentifier = objectIdentifier;

            lock (DataBackingLock)
            {
                DataBacking[NeedsRefreshToken] = true;
            }
        }

        /// <summary>
        /// Merges another object's data without change tracking or notifications. A CoreDSO source
        /// contributes every key, reserved tokens included; an ObjectIdentifier turns this instance
        /// into a refresh shell as the identifier constructor does; any other source contributes
        /// only its Indexer entries.
        /// </summary>
        internal void LoadCoreObject(ICoreObject coreObject)
        {
            lock (DataBackingLock)
            {
                var databackedLoader = coreObject as CoreDSO;
                if (databackedLoader != null)
                {
                    foreach (var key in databackedLoader.AllKeys)
                    {
                        DataBacking[key] = databackedLoader[key];
                    }
                    return;
                }

                var objectIdentifier = coreObject as ObjectIdentifier;
                if (objectIdentifier != null) 
                {
                    ObjectIdentifier = objectIdentifier;
                    DataBacking[NeedsRefreshToken] = true; 
                    return;
                }

                foreach (var key in (coreObject.Indexer).Keys)
                {
                    DataBacking[key] = coreObject.Indexer[key];
                }
            }

        }

        /// <summary>
        /// Sets nothing: the backing dictionary and lock are created empty on first access, and
        /// State reads Unknown because no state token exists.
        /// </summary>
        public CoreDSO(SerializationInfo info, StreamingContext context)
        {

        }


        #endregion

        #region Serialization

        /// <summary>
        /// Runs before serialization and changes this instance in place: the change snapshot is
        /// dropped, enums flattened, and unsupported values and stale change records removed.
        /// </summary>
        [OnSerializing]
        internal void OnSerializing(StreamingContext c)
        {
            // When there is no entry assembly (GetEntryAssembly returns null, for instance in a
            // process started from unmanaged code), the whole cleanup is skipped, including the
            // application-server default at the end.
            if (null == Assembly.GetEntryAssembly())
                return;

            lock (DataBackingLock)
            {
                // After sending, the next edit compares against a fresh snapshot.
                ResetOriginalValues();

                //Remove any Empty string properties.  
                //Long Method Names will assign the empty string property that is used internally
                Remove(string.Empty);

                var objState = State;

                List<string> removeKeys = null;

                //Remove INTERNAL ONLY properties for client and datalayer connections.
                if (CoreEnvironment.IsCrossFireServer)
                {
                    // On a server, each internal-only property present is set to null rather than
                    // removed, so its key is still sent, and its change record is dropped.
                    string[] internalKeys = DataServiceObject.InternalOnlyProperties(TypeFullName);
                    if (internalKeys != null)
                    {
                        foreach (var key in internalKeys)
                        {
                            if(DataBacking.ContainsKey(key))
                                DataBacking[key] = null;

                            DataBacking.Remove(ChangedPropertyToken + key);
                        }
                    }
                }

                foreach (var key in DataBacking.Keys.ToArray())
                {
                    var val = DataBacking[key];

                    // For an Unchanged object every change record (keys beginning with two stars)
                    // is dropped; single-star tokens such as "*state" do not match the prefix.
                    if (objState == ObjectState.Unchanged &&
                        key.StartsWith(CoreDSO.ChangedPropertyToken, StringComparison.Ordinal))
                    {
                        if (removeKeys == null)
                            removeKeys = new List<string>();

                        removeKeys.Add(key);
                    }
                    else if (val != null)
                    {
                        // Every value is tested by its type, reserved tokens included, so
                        // identifier, routing, primary-key and container values stay only when
                        // SupportedType accepts their types.
                        Type propType = val.GetType();
                        // Enums are flattened in place; writing during the loop works because it
                        // runs over a copied key array, not the live dictionary.
                        if (propType.IsEnum)
                        {
                            Type underlyingType = Enum.GetUnderlyingType(propType);
                            DataBacking[key] = Convert.ChangeType(val, underlyingType, CultureInfo.CurrentCulture);
                        }
                        else if (!SupportedType(propType))
                        {
                            if (removeKeys == null)
                                removeKeys = new List<string>();

                            removeKeys.Add(key);
                        }
                    }
                }

                // Removal waits until after the loop so the dictionary is not modified while its
                // values are tested; only ordinary properties are traced, not change records.
                if (removeKeys != null)
                {
                    foreach (var key in removeKeys)
                    {
                        if (trace.TraceWarning && !key.StartsWith(CoreDSO.ChangedPropertyToken, StringComparison.Ordinal))
                        {
                            Trace.WriteLine(string.Format("Property Removed from CoreDSO prior to serialization:\nType: {0}\n PropertyName: {1}\n PropertyType: {2}", this.TypeFullName, key, DataBacking[key].GetType().FullName));
                        }
                        DataBacking.Remove(key);
                    }
                }
            }
            
            // Outside the lock because the ApplicationServer accessors take it themselves; an
            // empty or missing value becomes this machine's name.
            if (string.IsNullOrEmpty(ApplicationServer))
                ApplicationServer = CoreEnvironment.MachineName;
        }

        /// <summary>
        /// IsPrimitive covers the built-in numeric, bool and char types but not decimal or string,
        /// which therefore have their own checks; any other type is accepted only when
        /// ServiceKnownTypesProvider reports it as known.
        /// </summary>
        public static bool SupportedType(Type propType)
        {

            if (propType.IsPrimitive
                || propType == typeof(DateTime) || propType == typeof(DateTimeOffset) || propType == typeof(TimeSpan)
                || propType == typeof(Guid) || propType == typeof(Uri) 
                || propType == typeof(System.Xml.XmlQualifiedName)
                || propType == typeof(byte[]) || propType == typeof(String)
                || propType.IsSubclassOf(typeof(Attribute)) || propType == typeof(decimal)
                || ClientInterfaceLayer.ServiceKnownTypesProvider.IsKnownType(propType)
                )
                return true;

            return false;
        }

        /// <summary>
        /// Drops the child list and any entry keyed by the bare change prefix so a notification
        /// copy stays small; OptimizedObject calls it on a copy, leaving this instance intact.
        /// </summary>
        public void OptimizeForNotification()
        {
            Remove(ChangedPropertyToken);
            Remove(ContainerToken);
        }

        #endregion

        #region ToDataServiceObject
        
        /// <summary>
        /// Uses the "*ObjectSize" value from the DataServiceObject constructor when present;
        /// otherwise estimates 250 plus the lengths of all string and byte-array values currently
        /// stored, reserved-token strings included. Example: with no cached value and stored
        /// strings "Acme" and "Order", the result is 250 + 4 + 5 = 259.
        /// </summary>
        public int Size
        {
            get
            {
                int size = 250;

                object val = GetValue("*ObjectSize");
                if (val != null)
                {
                    size = (int)val;
                }
                else
                {
                    foreach (var item in DataBacking.Values)
                    {
                        if (item != null)
                        {
                            Type propType = item.GetType();
                            if (propType.Equals(typeof(string)))
                            {
                                size += (item as string).Length;
                            }
                            else if (propType.Equals(typeof(byte[])))
                            {
                                size += (item as byte[]).Length;
                            }
                        }
                    }
                }

                return size;
            }
        }

        /// <summary>
        /// Rebuilds a live DataServiceObject, or returns null when no local type can be found or
        /// created. A pending deletion reuses the live object from the connection, a refresh shell
        /// reloads by identifier and overlays local values, and otherwise a new instance receives
        /// the backing data, type-corrected values, cache-enabled properties, and a state and
        /// change set rebuilt from the change records.
        /// </summary>
        public DataServiceObject ToDataServiceObject()
        {
            DataServiceObject dso = null;

            lock (DataBackingLock)
            {

                // A null result means the type is not registered locally; the cache and then the
                // server's derivation tree are used to find a known type instead.
                Type dsoType = TypeManager.Instance[TypeFullName];



                //No type assigned to the CoreDSO. So let's find one scanning the inheritance tree.
                if (dsoType == null)
                {
                    Type cachedType = null;
                    bool isCached;
                    // The static cache has its own lock; a cached null counts as a hit, so a name
                    // that once resolved to nothing keeps returning null without asking the
                    // server.
                    lock (_downCastLock)
                        isCached = _downCastList != null && _downCastList.TryGetValue(TypeFullName, out cachedType);
                    if (isCached)
                    {
                        dsoType = cachedType;
                    }
                    else
                    {
                        // Only a non-null OperationResult leads to caching; with a null result
                        // nothing is stored and the next call asks again.
                        var downcastTypes = ClientServerConnection.Instance.ServiceRequest(typeof(ITypeManager).FullName, "FindDerivationTree", new object[] { TypeFullName, true, false, false });

                        if(downcastTypes.OperationResult != null)
                        {
                            try
                            {

                                var downcastTree = downcastTypes.OperationResult as string[];
                                if (downcastTree != null && downcastTree.Length > 0)
                                {
                                    // Scans the returned names from last to first, stopping with
                                    // no type if DataServiceObject's own name comes first, and
                                    // otherwise taking the first name TypeManager knows. Example:
                                    // for names ["X", "Y"] where only X is registered, Y is
                                    // skipped and X is used.
                                    for (int i = downcastTree.Length - 1; i >= 0; i--)
                                    {
                                        //Bail at the base
                                        if (downcastTree[i].Equals(typeof(DataServiceObject).FullName))
                                            break;

                                        dsoType = TypeManager.Instance[downcastTree[i]];

                                        if (dsoType != null)
                                            break;
                                    }
                                }
                            }
                            finally
                            {
                                // Caches in finally, so the result (possibly null) is stored even
                                // if reading the reply throws; the exception still propagates
                                // afterwards.
                                lock (_downCastLock)
                                {
                                    if (_downCastList == null) _downCastList = new Dictionary<string, Type>();
                                    _downCastList[TypeFullName] = dsoType;
                                }
                            }
                        }
                    }
                }

                // Without a local type nothing can be instantiated, so null is returned before any
                // lookup of the object itself.
                if (dsoType == null)
                    return null;

                //The loader is flagging this for deletion but it's not been commited yet
                if (State == ObjectState.MarkedForDeletion)
                {
                    // For a pending deletion the live object comes from the connection, is marked
                    // for deletion, and has its container reconciled with this shell's children;
                    // if it is not found, execution continues below and builds the object from
                    // local data.
                    dso = ClientServerConnection.Instance.FindObject(new ObjectKey(ObjectIdentifier), true) as DataServiceObject;
                    
                    //Its been deleted already so send false so it's caught with a refresh
                    if (dso != null)
                    {
                        dso.State = ObjectState.MarkedForDeletion;
                        checkDSOContainerForDelete(dso.Container);
                    }
                }

                //Quick Refresh
                if (dso == null)
                {
                    //Fully load from Data Layer
                    if (NeedsRefresh)
                    {
                        // A refresh shell loads the full object by identifier, overlays every
                        // visible local value through dso.Property and appends converted children;
                        // it returns here, so state, change set, context and routing are not
                        // copied from this shell.
                        dso = ClientServerConnection.Instance.FindObject(new ObjectKey(ObjectIdentifier), false) as DataServiceObject;
                        if (dso == null)
                            return null;

                        foreach (var key in Keys)
                        {
                            dso.Property[key] = this[key];
                        }

                        var container = GetValue(ContainerToken);
                        if (container != null)
                            dso.Container.AddRange(((List<CoreDSO>)container).Where(containerShell => containerShell != null).Select(containerShell => containerShell.ToDataServiceObject()).ToArray());

                        return dso;
                    }

                    try
                    {
                        // Creates the instance through its parameterless constructor, public or
                        // not; any exception is swallowed and yields a null result.
                        dso = dsoType.InvokeMember(null, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.CreateInstance, null, null, null, CultureInfo.InvariantCulture) as DataServiceObject;
                    }
                    catch (Exception)
                    { }
                    if (dso == null)
                        return null;

                    //Assign PK missing from Dictionary data
                    dso.PrimaryKeyProperties = GetValue(PrimaryKeysToken) as string[];

                    // Children are converted recursively, skipping null shells; the container
                    // entry is then removed from ObjectData below so children live only in
                    // dso.Container.
                    var containerObj = GetValue(ContainerToken);
                    if (containerObj != null)
                        dso.Container.AddRange(((List<CoreDSO>)containerObj).Where(containerShell => containerShell != null).Select(containerShell => containerShell.ToDataServiceObject()).ToArray());

                    // An empty application server falls back to this machine's name.
                    var appServer = ApplicationServer;
                    if (!string.IsNullOrEmpty(appServer))
                        dso.ApplicationServer = appServer;
                    else
                        dso.ApplicationServer = CoreEnvironment.MachineName;

                    // ObjectData becomes a case-insensitive copy of all entries, reserved tokens
                    // and change records included, except the container.
                    dso.ObjectData = Clone(DataBacking);
                    if (dso.ObjectData.ContainsKey(ContainerToken))
                        dso.ObjectData.Remove(ContainerToken);
                    
                    //validate any reference type property values are matching new PropertyType
                    var spokenTypes = DataServiceObject.BackingTypes(TypeFullName);
                    // Each visible key whose value is not an instance of the declared backing type
                    // is re-assigned through dso.Property so the object's own setter can convert
                    // it; a setter that throws leaves the raw value in place. Null and DBNull
                    // values are not checked.
                    if (spokenTypes != null && spokenTypes.Count > 0)
                    {
                        //Iterate Keys explciilty since in this scope any accessor can cause a cache anathima
                        //and DataBacking is being Enumerated.
                        foreach (var key in this.Keys)
                        {
                            var val = dso.ObjectData[key];
                            if (val != null && val != DBNull.Value)
                            {
                                Type propType = null;
                                spokenTypes.TryGetValue(key,out propType);

                                if (propType != null && !propType.IsInstanceOfType(val))
                                {
                                    try
                                    {
                                        dso.Property[key] = val;
                                        continue;
                                    }
                                    catch{}
                                }
                            }
                        }
                    }
                                                                            
                    // Clears whatever those Property assignments recorded so the change set is
                    // rebuilt only from this shell's change records.
                    dso.ChangedPropertyDictionary.Clear();

                    //Get the list of attributes on the type first filtering out those
                    //That are in the DSO by looking at the Keys in the backing store.
                    //Finally ditch any attributes that are null
                    var implicitProps = CachedPropsByType(dsoType).Where(t => !dso.ObjectData.Keys.Contains(t, StringComparer.Ordinal)).ToList<string>();
                    // Covers cache-enabled, non-delayed properties of the type missing from
                    // ObjectData by exact-case match; each one this shell reports as non-null is
                    // added and then filled by reading dso.Property, so the object computes the
                    // value itself.
                    foreach (var prop in implicitProps)
                    {
                        if(this[prop] != null)
                        {
                            dso.ObjectData.Add(prop, null);
                            lock (DelayEvaluateCachedProps)
                            {
                                //In some cases derived CoreDSO instances will override the delayed evaluation flag
                                //if the properties access is not exposed through a public property.  Since ToDataServiceObject
                                //does not have access to internal state.
                                if (!DelayEvaluateCachedProps[dsoType.FullName].Contains(prop, StringComparer.Ordinal))
                                {
                                    dso.ObjectData[prop] = dso.Property[prop];
                                }
                            }
                        }
                        
                    }
                    
                    // A deletion marker takes precedence over the stored state token, matching how
                    // the State getter reads it.
                    if (DataBacking.Keys.Contains(MarkForDeletionToken))
                    {
                        if (this.State != ObjectState.New)
                            dso.State = ObjectState.MarkedForDeletion;
                        else
                            dso.State = ObjectState.Unchanged;
                    }
                    else if (!DataBacking.Keys.Contains(StateToken))//this is required by Derivatives of CoreDSO encapsulating DataServiceObjects
                    {
                        // Instances without a state token, such as identifier shells, produce an
                        // object in the Unknown state.
                        dso.State = ObjectState.Unknown;
                    }
                    else
                    {

                        if (this.State == ObjectState.Modified || this.State == ObjectState.ChangeType)
                        {
                            // Each change record becomes a change entry holding the stored old
                            // value and the current one. Example: "**Price" = 10 with
                            // this["Price"] = 12 yields an entry for Price from 10 to 12. The
                            // container record ("***container") maps to "*container", and its new
                            // value is cleared so the child list is not carried in the change.
                            dso.ChangedPropertyDictionary = ChangedProperties.ToDictionary(c => c, c => new Core.PropertyChangedEventArgs(c, GetValue(ChangedPropertyToken + c), this[c]));
                            
                            if (dso.ChangedPropertyDictionary.ContainsKey(ContainerToken))
                            {
                                dso.ChangedPropertyDictionary[ContainerToken].NewValue = null;
                            }
                        }
                        // An Unchanged shell still reports a container change when any shell found
                        // by RecursiveSearch, descending through each child's own container, is
                        // not Unchanged; that entry has null old and new values and only signals
                        // nested edits.
                        if (this.State == ObjectState.Unchanged && !dso.ChangedPropertyDictionary.ContainsKey(ContainerToken))
                        {
                            //Check if the container has any changed NON Collection shells
                            //-- Collection shell classes are management interfaces to native System.Collection
                            //   classes.  When serialized with a CoreDSO they are stripped out.
                            //   During the deserialization the shell classes are created without backing
                            //   properties and not loaded from the DataLayer.

                            if (Container.RecursiveSearch(c => c.Container.Cast<CoreDSO>()).Any(t => t.State != ObjectState.Unchanged))
                            {
                                dso.ChangedPropertyDictionary.Add(ContainerToken, new Core.PropertyChangedEventArgs(ContainerToken, null, null));
                            }
                        }
                        // State is copied after the change set is in place.
                        dso.State = this.State;
                    }

                    // Context and routing are copied on this path only; the refresh path above
                    // returns before reaching it.
                    dso.ContextId = this.ContextId;
                    dso.RoutingInfo = this.RoutingInfo;

                }
                return dso;
            }
        }
        
        /// <summary>
        /// Walks this shell's children against the live container: a child whose identifier is
        /// absent there is converted and added; a child present there passes on its deletion flag
        /// and recurses into the matching live object's container. Children without an identifier
        /// are ignored.
        /// </summary>
        private void checkDSOContainerForDelete(AggregateCollection DSOcontainer)
        {
            var dsoShellContainer = GetValue(ContainerToken);
            if (dsoShellContainer != null)
            {
                foreach (CoreDSO containerShell in (List<CoreDSO>)dsoShellContainer)
                {
                    if (containerShell != null)
                    {
                        var containerObjIdentifier = containerShell.ObjectIdentifier;

                        if (containerObjIdentifier != null)
                        {
                            int index = DSOcontainer.IndexOf(containerObjIdentifier);
                            if (index == -1)
                            {
                                DSOcontainer.Add(containerShell.ToDataServiceObject());
                            }
                            else
                            {
                                if (containerShell.State == ObjectState.MarkedForDeletion)
                                {
                                    DSOcontainer[index].MarkForDeletion = true;
                                }
                                containerShell.checkDSOContainerForDelete(DSOcontainer[index].Container);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reflects once per type over public properties carrying PropertyCacheEnabled (inherited
        /// attributes included), using the first such attribute to sort names into immediate and
        /// delay-evaluate lists, and caches both. Any exception is swallowed, in which case the
        /// result can be null.
        /// </summary>
        private static string[] CachedPropsByType(Type type)
        {
            string[] names = null;
            try
            {
                lock (_cachedPropsByType)
                {
                    if(!_cachedPropsByType.TryGetValue(type.FullName, out names))
                    {
                        var delayEvaluate = new List<string>();
                        var props = new List<string>();
                        foreach (var pInfo in type.GetProperties())
                        {
                            var attr = pInfo.GetCustomAttributes(typeof(PropertyCacheEnabledAttribute), true);
                            if (attr != null && attr.Length > 0)
                            {
                                var cacheAttr = attr[0] as PropertyCacheEnabledAttribute;
                                if (cacheAttr != null)
                                {
                                    if (cacheAttr.DelayEvaluate)
                                    {
                                        delayEvaluate.Add(pInfo.Name);
                                    }
                                    else
                                    {
                                        props.Add(pInfo.Name);
                                    }
                                }
                            }
                        }
                        names = props.ToArray();
                        _cachedPropsByType[type.FullName] = names;
                        lock (DelayEvaluateCachedProps)
                        {
                            DelayEvaluateCachedProps[type.FullName] = delayEvaluate.ToArray();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return names;
        }

        #endregion

        #region IDictionary<string,object>

        /// <summary>
        /// Reading "TypeFullName" in any case returns the type name, which is stored under
        /// "ClassType"; other names read the backing store, with null for a missing key.
        /// </summary>
        public object this[string propertyName]
        {
            get
            {
                if (string.Compare(propertyName, "TypeFullName", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return TypeFullName;
                }
                return GetValue(propertyName);
            }
            set
            {
                lock (DataBackingLock)
                {
                    // Reserved tokens and change records are written only through internal paths,
                    // never through this setter.
                    if (propertyName.StartsWith("*"))
                    {
                        throw new ArgumentException("Invalid use of reserved character '*'");
                    }

                    // The snapshot holds only visible properties and is taken before the first
                    // write, so it reflects values as they were when tracking started.
                    if (_originalValues == null)
                        _originalValues = Keys.ToDictionary(c => c, c => this[c]);

                    // A write equal to the current value returns before any notification. Equality
                    // is Object.Equals on the boxed value, so writing a long 5 over a stored int 5
                    // counts as a change.
                    if (DataBacking.ContainsKey(propertyName) &&
                        ((value == null && DataBacking[propertyName] == null) ||
                        (value != null && value.Equals(DataBacking[propertyName])))
                        )
                        return;

                    DataBacking[propertyName] = value;
                    // New objects, marked for deletion or not, keep no change records.
                    if (this.State != ObjectState.New && this.State != ObjectState.NewMarkedForDeletion)
                    {                        
                        var chgPropName = ChangedPropertyToken + propertyName;
                        // Writing back the snapshot value removes the change record, and State
                        // returns to Unchanged once no records remain. Example: Price is 10 on an
                        // Unchanged object; setting 12 makes State Modified and stores "**Price" =
                        // 10; setting 10 again removes "**Price" and, with no other records, State
                        // goes back to Unchanged.
                        if (_originalValues.ContainsKey(propertyName) && ((value != null && value.Equals(_originalValues[propertyName])) || (value == null && _originalValues[propertyName] == null)))
                        {
                            DataBacking.Remove(chgPropName);
                            if (!HasChanges)
                                State = ObjectState.Unchanged;
                        }
                        else
                        {
                            if(State == ObjectState.Unchanged)
                                State = ObjectState.Modified;

                            // Only the first change is recorded, so later edits keep the earliest
                            // value; for a property missing from the snapshot the record takes the
                            // value just written.
                            if (!DataBacking.ContainsKey(chgPropName))
                            {
                                if (_originalValues.ContainsKey(propertyName))
                                    DataBacking[chgPropName] = _originalValues[propertyName];
                                else
                                    DataBacking[chgPropName] = DataBacking[propertyName];
                            }
                        }
                    }
                }

                // Raised after the lock is released.
                NotifyPropertyChanged(propertyName);
            }
        }

        /// <summary>
        /// Unlike Keys, includes reserved tokens and change records.
        /// </summary>
        internal string[] AllKeys
        {
            get
            {
                lock (DataBackingLock)
                {
                    return DataBacking.Keys.ToArray();
                }
            }
        }

        /// <summary>
        /// Removes each key directly, without change tracking or notifications.
        /// </summary>
        internal void RemoveKeys(List<string> removeKeys)
        {

            foreach (var key in removeKeys)
            {
                Remove(key);
            }
        }


        /// <summary>
        /// Reset CoreDSO back to a Unchanged state
        /// </summary>
        public void Reset()
        {
            lock (DataBackingLock)
            {
                ResetOriginalValues();
                // Drops every change record and marks the object Unchanged. ToDictionary builds
                // the new store with the default comparer, and the next GetValue call replaces it
                // with a case-insensitive clone.
                _dataBacking = DataBacking.Keys.Where(t => !t.StartsWith(ChangedPropertyToken)).ToDictionary(c => c, c => DataBacking[c]);
                State = ObjectState.Unchanged;
            }
        }

        /// <summary>
        /// New objects move between New and NewMarkedForDeletion through the state token; others
        /// use the "*mfDeletion" marker, which State reports as MarkedForDeletion while it is
        /// present. Unmarking reverses the same path.
        /// </summary>
        public void MarkForDeletion(bool value, bool applyToContainer)
        {
            lock (DataBackingLock)
            {
                if (value == false)
                {
                    if (State == ObjectState.NewMarkedForDeletion)
                        State = ObjectState.New;
                    else
                        DataBacking.Remove(CoreDSO.MarkForDeletionToken);
                }
                else
                {
                    if (State == ObjectState.New)
                        State = ObjectState.NewMarkedForDeletion;
                    else
                        DataBacking[CoreDSO.MarkForDeletionToken] = value;

                }

                // Recurses into children, each locking itself while this lock is held; reading
                // Container here creates an empty container entry if none existed.
                if (applyToContainer)
                {
                    foreach (var containerEntitiy in this.Container)
                    {
                        containerEntitiy.MarkForDeletion(value, applyToContainer);
                    }
                }
            }
        }

        /// <summary>
        /// Saves the current type name as a change record under the "*type" token, so
        /// ChangedProperties lists "*type", then switches the name and sets the ChangeType state
        /// without raising a notification.
        /// </summary>
        public void ChangeType(string typeNameToConvertTo)
        {
            lock (DataBackingLock)
            {
                DataBacking[CoreDSO.ChangedPropertyToken + CoreDSO.ClassTypeToken] = this.TypeFullName;
                TypeFullName = typeNameToConvertTo;
                this.State = ObjectState.ChangeType;
            }
        }

        /// <summary>
        /// Saves the current type name as the change record for "TypeFullName", copies every entry
        /// of newObject (tokens and change records included) over this one, then takes its type
        /// name and raises a notification.
        /// </summary>
        internal void ChangeTypeReference(CoreDSO newObject)
        {
            lock (DataBackingLock)
            {
                DataBacking[ChangedPropertyToken + "TypeFullName"] = TypeFullName;
                foreach (var key in newObject.AllKeys)
                {
                    DataBacking[key] = newObject[key];
                }
                TypeFullName = newObject.TypeFullName;
            }
            NotifyPropertyChanged("TypeFullName");
        }

        #endregion

        #region Standard Accessors

        /// <summary>
        /// A new dictionary of visible properties only, built on each call; changing it does not
        /// affect this instance.
        /// </summary>
        public Dictionary<string, object> Indexer
        {
            get 
            {
                lock (DataBackingLock)
                {
                    return DataBacking.Keys.Where(c => !c.StartsWith("*")).ToDictionary(x => x, x => this[x]);
                }
            }
        }
        
        /// <summary>
        /// Falls back to the stored identifier's type name when "ClassType" is empty, as in
        /// identifier shells.
        /// </summary>
        public string TypeFullName
        {
            get 
            {
                lock (DataBackingLock)
                {
                    var typeName = GetValue("ClassType") as string;
                    if (string.IsNullOrEmpty(typeName))
                    {
                        var objId = GetValue(ObjectIdentifierToken) as ObjectIdentifier;
                        if (objId != null)
                            typeName = objId.TypeFullName;
                    }
                    return typeName;
                }
            }
            // When an identifier exists, it is retyped and passed back through the
            // ObjectIdentifier setter, which may also move a New object to Unchanged or Modified
            // and re-sync GUID and primary-key values.
            set 
            {
                lock (DataBackingLock)
                {
                    DataBacking["ClassType"] = value;
                    var id = ObjectIdentifier;
                    if (id != null)
                    {
                        id.TypeFullName = value;
                        ObjectIdentifier = id;
                    }
                }
            }
        }
        
        /// <summary>
        /// Reading creates and stores an empty list when none exists, so merely reading this adds a
        /// container entry.
        /// </summary>
        public List<CoreDSO> Container
        {
            get
            {
                var container = GetValue(ContainerToken) as List<CoreDSO>;
                if (container == null)
                {
                    container = new List<CoreDSO>();
                    lock (DataBackingLock)
                    {
                        DataBacking[ContainerToken] = container;
                    }
                }
                return container;
            }
            set
            {
                lock (DataBackingLock)
                {
                    DataBacking[ContainerToken] = value;
                }

                // Assigning a list to a non-new object records a container change with a null old
                // value and notifies with the container key, the one reserved name
                // NotifyPropertyChanged lets through.
                if (this.State != ObjectState.New && value != null)
                {
                    lock (DataBackingLock)
                    {
                        DataBacking[ChangedPropertyToken + ContainerToken] = null;
                    }
                    NotifyPropertyChanged(ContainerToken);
                }
            }
        }

        /// <summary>
        /// Fetches the container from the connection when none is given, then syncs by membership
        /// using Equals (GUID or identifier): missing items are removed, new ones appended,
        /// existing order kept. Example: current [A, B] and new [B, C] end as [B, C]; current [A,
        /// B] and new [B, A] stay [A, B]. A null fetch result leaves the container untouched.
        /// </summary>
        public void RefreshContainer(List<CoreDSO> newContainer = null)
        {
            if (newContainer == null)
                newContainer = ClientServerConnection.Instance.LoadContainer(this) as List<CoreDSO>;

            if (newContainer != null)
            {
                List<CoreDSO> addObjs = newContainer.Where(c => !this.Container.Contains(c)).ToList();
                List<CoreDSO> removeObj = this.Container.Where(c => !newContainer.Contains(c)).ToList();

                foreach (CoreDSO item in removeObj)
                    this.Container.Remove(item);

                foreach (CoreDSO item in addObjs)
                    this.Container.Add(item);
            }
        }

        internal void ResetOriginalValues()
        {
            _originalValues = null;
        }

        /// <summary>
        /// The getter returns only this level's sort, while the setter pushes the same sort down
        /// through every child's setter, recursively.
        /// </summary>
        public CoreDSOSorter ContainerSort
        {
            get { return _customSort; }
            set
            {
                _customSort = value;
                foreach (var item in Container)
                {
                    item.ContainerSort = value;
                }
            }
        }

        /// <summary>
        /// Immediately returns a sorted ObservableCollection withing the UI Thread
        /// </summary>
        public ListCollectionView SortedContainer
        {
            // Builds a new collection from a snapshot of the children on every read. Checking the
            // key first avoids the Container getter, which would add an empty container entry.
            get
            {                
                ObservableDSOCollection collection;
                lock (DataBackingLock)
                {
                    if (DataBacking.ContainsKey(ContainerToken))
                    {
                        collection = new ObservableDSOCollection(Container.ToArray(), _customSort);
                    }
                    else
                    {
                        collection = new ObservableDSOCollection();
                    }
                }
                return collection.SortedCollection;
            }
        }

        /// <summary>
        /// Groups children by type name into one sorted collection per type, in order of first
        /// appearance. Example: children A (Order), B (Item), C (Order) give two collections, [A,
        /// C] then [B]. Returns an empty collection when no container entry exists.
        /// </summary>
        public ObservableCollection<ObservableDSOCollection> ObservableContainer
        {
            get
            {
                var setOfSortedDSOCollections = new ObservableCollection<ObservableDSOCollection>();
                lock (DataBackingLock)
                {
                    if (DataBacking.ContainsKey(ContainerToken))
                    {
                        var sets = from dsos in Container.Cast<CoreDSO>()
                                   group dsos by dsos.TypeFullName into dsosGroup
                                   select new { Key = dsosGroup.Key, Items = new ObservableDSOCollection(dsosGroup.ToArray(), _customSort) };

                        foreach (var pair in sets)
                        {
                            setOfSortedDSOCollections.Add(pair.Items);
                        }
                    }
                }
                return setOfSortedDSOCollections;
            }
        }

        /// <summary>
        /// Names of the primary-key properties as written from the DataServiceObject; the
        /// ObjectIdentifier getter needs every one of them present to build an identifier.
        /// </summary>
        internal string[] PrimaryKeyProperties
        {
            get 
            {
                return GetValue(PrimaryKeysToken) as string[];
            }
            set
            {
                lock (DataBackingLock)
                {
                    DataBacking[PrimaryKeysToken] = value;
                }
            }
        }

        //This is internal to this class and must not call public property Indexer.
        //Direct access does not impact Performance
        private object GetValue(string key)
        {
            object obj = null;
            lock(DataBackingLock)
            {
                //Deserialized Object have the Default Comparer which does not support case insensitivity.
                if (_dataBacking != null && _dataBacking.Comparer != StringComparer.OrdinalIgnoreCase)
                    _dataBacking = CoreDSO.Clone(_dataBacking);

                // A missing key yields null, the same as a key holding null.
                DataBacking.TryGetValue(key, out obj);
            }
            return obj;
        }


        /// <summary>
        /// Unique identifier for use with Instance Object Caching
        /// </summary>
        public ObjectIdentifier ObjectIdentifier
        {
            // Returns the stored identifier, or builds and caches one when every primary-key
            // property is present; with a missing key or no key list it returns null and caches
            // nothing.
            get
            {
                var objId = GetValue(ObjectIdentifierToken) as ObjectIdentifier;
                if (objId == null)
                {
                    var pKeys = PrimaryKeyProperties;
                    lock (DataBackingLock)
                    {
                        if (pKeys != null && !pKeys.Any(c => !DataBacking.ContainsKey(c)))
                        {
                            //For Sequencing across Derived Classes, primary keys need to be in alphabetical order
                            var vals = pKeys.OrderBy(pk => pk).Select(pk => DataBacking[pk]).ToArray();
                            // Example: keys ["Zone", "Id"] are ordered as ["Id", "Zone"], so the
                            // identifier values are [Id value, Zone value].
                            objId = new ObjectIdentifier(TypeFullName, vals);

                            //ObjectIdentifierToken is handled differently from PrimaryKeyProperties
                            //For ClientServer Operations the PK property give the PropertyName
                            //It's the PropertyName that us used for the Serialized DSO
                            //Recept ObjectIdentifierToken NULL assignment does not cause the 
                            //the attribute to be omitted
                            if (objId.Guid.Equals(Guid.Empty))
                            {
                                // An identifier without its own GUID takes the object's GUID when
                                // one is stored.
                                var guid = GetValue("GUID");
                                if (guid != null)
                                    objId.Guid = (Guid)guid;
                            }

                            //Cache Now
                            DataBacking[ObjectIdentifierToken] = objId;
                        }
                    }
                }
                return objId;
            }
            set 
            {
                // Assigning an identity ends the New state: Unchanged without change records,
                // Modified with them.
                if (State == ObjectState.New)
                {
                    if (ChangedProperties.Length == 0)
                        State = ObjectState.Unchanged;
                    else
                        State = ObjectState.Modified;
                }

                lock (DataBackingLock)
                {
                    //Sync Guid -- 1
                    var guid = GetValue("GUID");
                    // A stored non-empty GUID overwrites the GUID of the passed identifier itself;
                    // when none is stored, the identifier's non-empty GUID is written through the
                    // indexer, with its change tracking and notification.
                    if (guid != null)
                    {
                        if (!((Guid)guid).Equals(Guid.Empty))
                        {
                            value.Guid = (Guid)guid;
                        }
                    }
                    if (guid == null && value.Guid != Guid.Empty)
                        this["GUID"] = value.Guid;

                    // When the identifier carries as many values as there are key names, they are
                    // written back to the key properties in the same alphabetical order the getter
                    // uses, without change tracking. Example: keys ["Zone", "Id"] with values [7,
                    // "N"] set Id = 7 and Zone = "N".
                    var pKeys = PrimaryKeyProperties;
                    //Double Sync
                    if (pKeys != null && value.Values != null && value.Values.Length == pKeys.Length)
                    {
                        var pk = 0;
                        foreach (var key in pKeys.OrderBy(k => k))
                        {
                            DataBacking[key] = value.Values[pk++];
                        }
                    }

                    DataBacking[ObjectIdentifierToken] = value;
                }
            }
        }

        /// <summary>
        /// True only when the refresh token holds true; a missing token means false.
        /// </summary>
        public bool NeedsRefresh
        {
            get
            {
                var valObj = GetValue(NeedsRefreshToken);
                return valObj != null && (bool)valObj;
            }
        }

        /// <summary>
        /// The deletion marker wins over the state token; with neither present the state is
        /// Unknown.
        /// </summary>
        public ObjectState State
        {
            get
            {
                var val = GetValue(CoreDSO.MarkForDeletionToken);
                if (val != null)
                    return ObjectState.MarkedForDeletion;
                else
                {
                    val = GetValue(StateToken);
                    if (val != null)
                        return (ObjectState)Enum.ToObject(typeof(ObjectState), val);
                }

                return ObjectState.Unknown;
            }
            // Stored as an int of the enum's low byte, matching the constructor's encoding; raises
            // no notification.
            internal set 
            {
                lock (DataBackingLock)
                {
                    DataBacking[StateToken] = (int)(byte)value;
                }
            }
        }

        /// <summary>
        /// List of Changed Properties
        /// </summary>
        public string[] ChangedProperties
        {
            // String.Replace strips every "**" in the key, so "**Price" gives "Price" and the
            // container record "***container" gives "*container".
            get
            {
                lock (DataBackingLock)
                {
                    return DataBacking.Keys.Where(c => c.StartsWith(ChangedPropertyToken)).Select(c => c.Replace(ChangedPropertyToken, "")).ToArray();
                }
            }
            set
            {
                // Only null on an Unchanged object has an effect, removing all change records; any
                // other value is ignored.
                if (value == null && State == ObjectState.Unchanged)
                {
                    RemoveKeys((from c in ChangedProperties select ChangedPropertyToken + c).ToList());
                }
            }
        }

        /// <summary>
        /// True while any change record remains; the indexer setter uses it to return to Unchanged.
        /// </summary>
        private bool HasChanges
        {
            get
            {
                lock (DataBackingLock)
                {
                    return DataBacking.Keys.Where(c => c.StartsWith(ChangedPropertyToken)).Count() > 0;
                }
            }
        }

        /// <summary>
        /// Copies into a case-insensitive dictionary, retrying on InvalidOperationException, which
        /// enumeration raises when the source changes concurrently; after the fifth retry (six
        /// attempts) the exception is rethrown. Keys differing only in case make the copy throw
        /// ArgumentException, which is not retried.
        /// </summary>
        internal static Dictionary<string, object> Clone(IDictionary<string, object> dict, int retry = 0)
        {
            try
            {
                return new Dictionary<string, object>(dict, StringComparer.OrdinalIgnoreCase);
            }
            catch (InvalidOperationException e)
            {
                if (retry == 5) throw e;

                return CoreDSO.Clone(dict, ++retry);
            }
        }

        #endregion

        #region INotifier
        public object NotificationKey
        {
            get { return this.TypeFullName; }
        }

        /// <summary>
        /// Prefers the ObjectKey of a converted DataServiceObject when the type is registered
        /// locally. Otherwise builds an ObjectKey from the type name and the primary-key values in
        /// declared order, whereas the ObjectIdentifier getter sorts them, or from a single 0 when
        /// no keys are known.
        /// </summary>
        public INotifier NotificationObject
        {
            get
            {
                DataServiceObject dso = null;
                if (TypeManager.Instance[TypeFullName] != null)
                {
                    dso = ToDataServiceObject();
                }

                if (dso == null)
                {
                    ObjectIdentifier objIdentifier;
                    string[] primaryKeys = (string[])this[PrimaryKeysToken];
                    if (primaryKeys != null && primaryKeys.Length > 0)
                    {
                        objIdentifier = new ObjectKey((string)NotificationKey,
                                                                    (from key in primaryKeys.Cast<string>()
                                                                     select this[key]).ToArray());
                    }
                    else
                    {
                        objIdentifier = new ObjectKey((string)NotificationKey, new object[] { 0 });
                    }
                    return objIdentifier;
                }
                else
                    return dso.ObjectKey;
            }
        }

        public INotifier NotificationObjectCheck
        {
            get { return NotificationObject; }
        }

        /// <summary>
        /// Returns a stripped copy, so this instance keeps its container.
        /// </summary>
        public INotifier OptimizedObject
        {
            get
            {
                CoreDSO optimizer = new CoreDSO(this);
                optimizer.OptimizeForNotification();
                return optimizer;
            }
        }
        #endregion

        /// <summary>
        /// Missing gives an empty string; OnSerializing and ToDataServiceObject both treat empty as
        /// this machine.
        /// </summary>
        public string ApplicationServer
        {
            get
            {
                var obj = GetValue(ApplicationServerToken);
                if (obj == null)
                    obj = string.Empty;

                return obj as string;
            }
            set
            {
                lock (DataBackingLock)
                {
                    DataBacking[ApplicationServerToken] = value;
                }
            }
        }

        /// <summary>
        /// The one data contract member besides the backing dictionary; reads Guid.Empty when
        /// unset.
        /// </summary>
        [DataMember]
        public Guid ContextId
        {
            get
            {
                var obj = GetValue(ContextIDToken);
                if (obj == null)
                    obj = Guid.Empty;

                return (Guid)obj;
            }
            set
            {
                lock (DataBackingLock)
                {
                    DataBacking[ContextIDToken] = value;
                }
            }
        }

        public RoutingInfo RoutingInfo
        {
            get
            {
                return GetValue(RoutingToken) as RoutingInfo;
            }
            set
            {
                lock (DataBackingLock)
                {
                    DataBacking[RoutingToken] = value;
                }
            }
        }

        /// <summary>
        /// Instances are equal when both carry matching GUIDs; only when either lacks one are
        /// identifiers compared, and a missing identifier on this side means not equal. Example:
        /// two shells with different GUIDs but the same identifier are not equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;

            var shell = obj as CoreDSO;

            if (shell == null)
                return false;

            var thisGuid = this.GetValue("GUID");
            var thatGuid = shell.GetValue("GUID");
            if (thisGuid != null && thatGuid != null)
                return CompareGuids(thisGuid, thatGuid);

            if (ObjectIdentifier == null)
                return false;

            return this.ObjectIdentifier.Equals(shell.ObjectIdentifier);
        }

        /// <summary>
        /// Null matches only null. A value that is not a Guid makes the unboxing cast throw, which
        /// is reported as not equal, so a GUID stored as text never matches.
        /// </summary>
        public static bool CompareGuids(object guid1, object guid2)
        {
            try
            {
                if (guid1 == null && guid2 != null ||
                    guid1 != null && guid2 == null)
                    return false;

                if (guid1 == null && guid2 == null)
                    return true;

                Guid g1 = (Guid)guid1;
                Guid g2 = (Guid)guid2;
                return g1.Equals(g2);
            }
            catch (InvalidCastException)
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// When true, every handler runs synchronously on the raising thread, even one owned by
        /// another dispatcher.
        /// </summary>
        public bool RestrictDispatcherInvoke { get; set; }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(string propertyName)
        {

            // Reserved names are silent except the container key, so change records and tokens
            // never reach bindings.
            if (propertyName.StartsWith("*") && !propertyName.Equals(CoreDSO.ContainerToken))
                return;

            if (PropertyChanged != null)
            {
                // Handlers are read into a local so a concurrent unsubscribe cannot null the event
                // between the check and the call.
                var evnt = PropertyChanged;

                if (evnt == null)
                    return;

                var handlerList = evnt.GetInvocationList();
                foreach (PropertyChangedEventHandler handler in handlerList)
                {
                    // Each handler whose target is a DispatcherObject without access from this
                    // thread is queued on its dispatcher at DataBind priority and runs later; all
                    // other handlers run immediately.
                    var dispatcherHandler = handler.Target as System.Windows.Threading.DispatcherObject;
                    if (RestrictDispatcherInvoke == false && dispatcherHandler != null && !dispatcherHandler.CheckAccess())
                        dispatcherHandler.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.DataBind, handler, this, new object[] { new System.ComponentModel.PropertyChangedEventArgs(propertyName) });

                    else
                        handler.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }
        }

        #endregion

        #region IDictionary<string,object> Members

        /// <summary>
        /// Unlike the indexer, writes reserved tokens too, tracks no changes, raises no
        /// notification, and throws when a key equal ignoring case already exists.
        /// </summary>
        public void Add(string key, object value)
        {
            lock (DataBackingLock)
            {
                DataBacking.Add(key, value);
            }
        }

        public bool ContainsKey(string key)
        {
            lock (DataBackingLock)
            {
                return DataBacking.ContainsKey(key);
            }
        }

        /// <summary>
        /// Builds a throwaway dictionary of visible properties just to return its KeyCollection, so
        /// the result is a snapshot excluding tokens and change records.
        /// </summary>
        public Dictionary<string, object>.KeyCollection Keys
        {
            get
            {
                lock (DataBackingLock)
                {
                    return (from c in DataBacking.Keys where !c.StartsWith("*") select c).ToDictionary(x => x, x => this[x], StringComparer.OrdinalIgnoreCase).Keys;
                }
            }
        }

        ICollection<string> IDictionary<string, object>.Keys
        {
            get
            {                
                lock (DataBackingLock)
                {
                    return (from c in DataBacking.Keys where !c.StartsWith("*") select c).ToList();
                }
            }
        }

        /// <summary>
        /// Removes any key, reserved tokens included, without change tracking or notification.
        /// </summary>
        public bool Remove(string key)
        {
            lock (DataBackingLock)
            {
                return DataBacking.Remove(key);
            }
        }

        public bool TryGetValue(string key, out object value)
        {
            lock (DataBackingLock)
            {
                return DataBacking.TryGetValue(key, out value);
            }
        }

        /// <summary>
        /// Returns the live value collection, reserved-token values included; the lock covers only
        /// obtaining it, not later enumeration.
        /// </summary>
        public ICollection<object> Values
        {
            get
            {
                lock (DataBackingLock)
                {
                    return DataBacking.Values;
                }
            }
        }

        #endregion

        #region ICollection<KeyValuePair<string,object>> Members

        public void Add(KeyValuePair<string, object> item)
        {
            lock (DataBackingLock)
            {
                DataBacking.Add(item.Key, item.Value);
            }
        }

        public void Clear()
        {
            lock (DataBackingLock)
            {
                DataBacking.Clear();
            }
        }

        /// <summary>
        /// Matches only when the key is present with an equal value.
        /// </summary>
        public bool Contains(KeyValuePair<string, object> item)
        {
            lock (DataBackingLock)
            {
                return DataBacking.Contains(item);
            }
        }

        public void CopyTo(KeyValuePair<string, object>[] array, int arrayIndex)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Counts all entries, tokens and change records included, so it can exceed the number of
        /// Keys.
        /// </summary>
        public int Count
        {
            get 
            {
                lock (DataBackingLock)
                {
                    return DataBacking.Count;
                }
            }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Removes by key alone; the pair's value is not compared.
        /// </summary>
        public bool Remove(KeyValuePair<string, object> item)
        {
            lock (DataBackingLock)
            {
                return DataBacking.Remove(item.Key);
            }
        }

        #endregion

        #region IEnumerable<KeyValuePair<string,object>> Members

        /// <summary>
        /// Enumerates the live backing store without taking the lock, yielding reserved tokens and
        /// change records too; the copy constructor relies on this, through Clone, to copy every
        /// entry.
        /// </summary>
        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
        {
            return DataBacking.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return DataBacking.GetEnumerator();
        }

        #endregion

    }
}
