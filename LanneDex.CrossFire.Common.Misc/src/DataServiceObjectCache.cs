/*
 * Keeps a dictionary, guarded by a lock, that maps integer object IDs to loaded objects of one
 * parent type. It fetches objects from the server on demand and drops or invalidates them when
 * server notifications arrive. A key mapped to null marks an entry that Get must reload, while a
 * removed key is simply unknown. Initialize must run before notifications are handled: it checks
 * the child types, builds _childSet, and registers change, delete, create and partition-change
 * handlers, which Dispose unregisters. Child notifications invalidate their parent entry, and an
 * optional filter decides which parents may stay.
 */
using System;
using System.Data;
using System.Collections.Generic;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;

using EnterpriseServices = TORLEVO.Enterprise.Common.Services;

namespace LanneDex.CrossFire.Common.Misc
{
	/// <preliminary/>
	public sealed partial class DataServiceObjectCache : IDisposable
    {
        /// <summary>
        /// Maps an object ID to its cached object; a null value means the entry is invalidated and
        /// the next Get reloads it. The dictionary also serves as the lock for the cached state.
        /// </summary>
        private Dictionary<Int32, DataServiceObject> _cacheDictionary = new Dictionary<int, DataServiceObject>();
        /// <summary>
        /// True when child types are given; passed as the second FindByPrimaryKey argument.
        /// </summary>
        private bool _loadAggregate;
        /// <summary>
        /// Only ObjectChanged checks this value; create and delete notifications are handled
        /// whatever their context.
        /// </summary>
        private Guid? _ignoreChangesFromContext;
        private Type _parentType;
        /// <summary>
        /// Kept only until Initialize, which copies it into _childSet and then clears it.
        /// </summary>
        private Type[] _childTypes;
        /// <summary>
        /// Child types checked by the notification handlers; null before Initialize and again after
        /// Dispose.
        /// </summary>
        private HashSet<Type> _childSet;
        private bool _disposed;
        /// <summary>
        /// Optional predicate; a parent object that fails it is kept out of the cache.
        /// </summary>
        private CacheFilterDelegate _filterDelegate;

        /// <summary>
        /// An empty childTypes array behaves like null: no aggregate load and an empty child set.
        /// </summary>
        public DataServiceObjectCache(Type parentType, Type[] childTypes, CacheFilterDelegate filterDelegate)
        {
            if (childTypes != null && childTypes.Length != 0)
            {
                _loadAggregate = true;
            }
            _parentType = parentType;
            _childTypes = childTypes;
            _filterDelegate = filterDelegate;
        }

        public DataServiceObjectCache(Type parentType, Type[] childTypes) : this(parentType, childTypes, null)
        {
        }

        public DataServiceObjectCache(Type parentType) : this(parentType, null, null)
        {
        }

        public void Initialize()
        {
            // One slot for the parent type name plus one per child type, so two child types give
            // three names.
            int registrationCount = 1;
            if (_childTypes != null)
            {
                registrationCount += _childTypes.Length;
            }

            string[] typeNames = new string[registrationCount];
            typeNames[0] = _parentType.FullName;
            for (int i = 1; i < registrationCount; i++)
            {
                typeNames[i] = _childTypes[i - 1].FullName;
                // Each child type must implement IChildObject because the handlers cast child
                // notifications to it to find the parent. A failing type throws before any
                // callback is registered.
                if (_childTypes[i - 1].GetInterface(typeof(IChildObject).FullName) == null)
                {
                    throw new InvalidOperationException("Invalid Child Object Type: " + _childTypes[i - 1] + " does not implement IChildObject interface");
                }
            }
            if (_childTypes != null)
            {
                _childSet = new HashSet<Type>(_childTypes);
            }
            else
            {
                _childSet = new HashSet<Type>();
            }

            _childTypes = null;

            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), typeNames,
                new EventHandler(ObjectChanged), NotificationReturn.None);

            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs), typeNames,
              new EventHandler(ObjectDeleted), NotificationReturn.None);

            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs), typeNames,
              new EventHandler(ObjectCreated), NotificationReturn.None);

            // Partition responsibility changes run Preload(true), which removes entries this
            // server is no longer responsible for.
            EnterpriseServices.ApplicationServerClient.Instance.PartitionResponsibilityChange += new EventHandler(ApplicationServerPartitionResponsibilityChange);
        }

        public Guid? IgnoreChangesFromThisGuid
        {
            get
            {
                return _ignoreChangesFromContext;
            }
            set
            {
                lock(_cacheDictionary)
                {
                    _ignoreChangesFromContext = value;
                }
            }
        }
		/// <summary>
		/// Counts invalidated (null) entries as well as loaded ones.
		/// </summary>
		public int Count
		{
			get
			{
				lock (_cacheDictionary)
				{
					return _cacheDictionary.Count;
				}
			}
		}
		/// <summary>
		/// Returns a snapshot array, so callers can iterate it while the cache changes; keys of
		/// invalidated entries are included.
		/// </summary>
		public ICollection<Int32> Keys
		{
			get
			{
				lock (_cacheDictionary)
				{
					Int32[] temp = new int[_cacheDictionary.Count];
					_cacheDictionary.Keys.CopyTo(temp, 0);
					return temp;
				}
			}
		}

        /// <summary>
        /// Loads the parents from a display-mode, cached collection query that this server is
        /// responsible for, and returns how many are held as loaded objects.
        /// </summary>
        public int Preload()
        {
            return Preload(false);
        }

        public DataServiceObject Get(Int32 objectID)
		{
            DataServiceObject dsobj = null;
			lock (_cacheDictionary)
			{
				// A stored object is returned without a server call; a missing key or a null value
				// leads to a fetch. The fetch runs while the lock is held, so concurrent callers
				// wait for it.
				if (_cacheDictionary.TryGetValue(objectID, out dsobj) && dsobj != null)
				{
					return dsobj;
				}
				ObjectKey primaryKey = new ObjectKey(_parentType, objectID);
                // On an exception or fault the ID is kept with a null value, so it still appears
                // in Keys and the next Get tries again.
                ServerResult result = ClientServerConnection.Instance.ServiceRequest("LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceEngine",
                    "FindByPrimaryKey", new object[] { primaryKey, _loadAggregate } ); if (result.Exception != null || result.Fault != null)
				{
					_cacheDictionary[objectID] = null;
					return null;
				}
				else if (result.OperationResult != null)
                {
					dsobj = (DataServiceObject)result.OperationResult;                    
                    // An object that passes the filter, or any object when there is no filter, is
                    // stored and returned. A failing object has its key removed and the call
                    // returns null.
                    if (_filterDelegate == null)
                    {
                        _cacheDictionary[objectID] = dsobj;
                    }
                    else if (_filterDelegate(dsobj))
                    {
                        _cacheDictionary[objectID] = dsobj;
                    }
                    else
                    {
                        _cacheDictionary.Remove(objectID);
                        return null;
                    }
					return dsobj;
				}
				else
				{
					// No object was found, so the ID is forgotten entirely.
					_cacheDictionary.Remove(objectID);
					return null;
				}
			}
		}
		/// <summary>
		/// Sets the entry to null, adding the key if it was absent, so the next Get reloads it from
		/// the server.
		/// </summary>
		public void Invalidate(Int32 objectID)
		{
			lock (_cacheDictionary)
			{
				_cacheDictionary[objectID] = null;
			}
		}
        /// <summary>
        /// Unlike Invalidate, this drops the key, so the ID leaves Keys and Count.
        /// </summary>
        public void Remove(Int32 objectID)
        {
            lock (_cacheDictionary)
            {
                _cacheDictionary.Remove(objectID);
            }
        }
        /// <summary>
        /// Keys are copied first so the dictionary is not enumerated while its values are being
        /// assigned.
        /// </summary>
        public void InvalidateAll()
		{
			lock (_cacheDictionary)
			{
				Int32[] temp = new Int32[_cacheDictionary.Count];
				_cacheDictionary.Keys.CopyTo(temp, 0);
				foreach (Int32 i in temp)
				{
					_cacheDictionary[i] = null;
				}
			}
		}
		public void RemoveAll()
		{
			lock (_cacheDictionary)
			{
				_cacheDictionary.Clear();
			}
		}
		/// <summary>
		/// Unregisters with new delegate instances, which match the registered ones because
		/// delegates compare by target and method. A second call does nothing.
		/// </summary>
		public void Dispose()
		{
			if (!_disposed)
			{
                ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), new EventHandler(ObjectChanged));
                ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectDeletedEventArgs), new EventHandler(ObjectDeleted));
                ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectCreatedEventArgs), new EventHandler(ObjectCreated));
                EnterpriseServices.ApplicationServerClient.Instance.PartitionResponsibilityChange -= new EventHandler(ApplicationServerPartitionResponsibilityChange);

                _ignoreChangesFromContext = null;
				_parentType = null;
				_childTypes = null;
				_childSet = null;
                _cacheDictionary.Clear();
                _disposed = true;                 
			}
		}
		/// <summary>
		/// A parent that passes the filter, or any parent when there is no filter, is invalidated
		/// for reload; one that fails is removed. The key is the first ObjectKey value cast to int.
		/// </summary>
		private void InvalidateWithFilter(DataServiceObject dsobj)
		{
            if (_filterDelegate == null)
            {
                Invalidate((int)dsobj.ObjectKey.Values[0]);
            }
            else if (_filterDelegate(dsobj))
            {
                Invalidate((int)dsobj.ObjectKey.Values[0]);
            }
            else
            {
                Remove((int)dsobj.ObjectKey.Values[0]);
            }
		}


        /// <summary>
        /// purgeWrongPartition selects the query options: false asks for ForDisplay and Cached,
        /// true uses None. Rows this server is responsible for go through Get, and the others are
        /// removed. Get fetches only absent or invalidated entries. Example: three rows, one
        /// outside this server's partitions and one whose fetch fails, return a count of 1.
        /// </summary>
        private int Preload(bool purgeWrongPartition)
        {
            int retCount = 0;
            CollectionOptions options = CollectionOptions.None;
            if (!purgeWrongPartition)
            {
                options = CollectionOptions.ForDisplay | CollectionOptions.Cached;
            }
            using (IDataServiceCollection collection = ClientServerConnection.Instance.FindCollection(_parentType, null, null, new string[] { "ObjectID" }, options) as IDataServiceCollection)
            {
                if (collection != null && collection.DataTable != null)
                {
                    using (DataTable cacheTable = collection.DataTable)
                    {
                        if (cacheTable.Rows != null)
                        {
                            // Get and Remove take the same lock again on the same thread; C# locks
                            // are reentrant, so the thread does not block itself.
                            lock (_cacheDictionary)
                            {
                                for (int i = 0; i < cacheTable.Rows.Count; i++)
                                {
                                    if (cacheTable.Rows[i] != null)
                                    {
                                        ObjectKey key = DataServiceCollection.BuildObjectKey(cacheTable.Rows[i], false);
                                        if (Utility.HasPartitionResponsibilityOrIsGlobal(key))
                                        {
                                            if (Get((int)key.Values[0]) != null)
                                            {
                                                retCount++;
                                            }
                                        }
                                        else
                                        {
                                            Remove((int)key.Values[0]);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return retCount;
        }

        private void UpdateObject(DataServiceObject dsobj)
        {
            lock (_cacheDictionary)
            {
                _cacheDictionary[(int)dsobj.ObjectKey.Values[0]] = dsobj;
            }
        }
        /// <summary>
        /// Notifications outside this server's partitions, or from the ignored context, are dropped
        /// before any cache change.
        /// </summary>
        private void ObjectChanged(object sender, EventArgs eventArgs)
        {
           ObjectChangedEventArgs args = eventArgs as ObjectChangedEventArgs;
			Type senderType = sender.GetType();
			if (!Utility.HasPartitionResponsibilityOrIsGlobal(sender as INotifier))
			{
				return;
			}
            if (args.ContextId == IgnoreChangesFromThisGuid)
            {
                return;
            }
			DataServiceObject dsobj = sender as DataServiceObject;
            if (dsobj == null)
            {
                return;
            }
            // A changed parent is reloaded or dropped according to the filter. A changed child
            // invalidates its parent entry, but only when the child's parent class is this cache's
            // parent type.
            if (senderType == _parentType)
            {
                InvalidateWithFilter(dsobj);
            }
            else if (_childSet.Contains(senderType))
            {
                IChildObject cdsobj = dsobj as IChildObject;
                if (cdsobj.GetParentClassType() == _parentType)
                {
                    Invalidate(cdsobj.GetParentObjectID());
                }
            }
        }
        /// <summary>
        /// A deleted parent leaves the cache; a deleted child makes its parent load again.
        /// </summary>
        private void ObjectDeleted(object sender, EventArgs eventArgs)
        {
            if (!Utility.HasPartitionResponsibilityOrIsGlobal(sender as INotifier))
            {
                return;
            }
            DataServiceObject dsobj = sender as DataServiceObject;
            // A delete notification may carry the deleted object or only its ObjectKey. A bare key
            // can still remove a parent, but a child needs the object to find its parent.
            ObjectKey key = (dsobj != null) ? dsobj.ObjectKey : sender as ObjectKey;
            if (key == null)
            {
                return;
            }
            if (key.ClassType == _parentType)
            {
                Remove((int)key.Values[0]);
            }
            else if (dsobj != null && _childSet.Contains(key.ClassType))
            {
                InvalidateParentOf(dsobj);
            }
        }

        /// <summary>
        /// A new parent is loaded when it is next asked for (if it passes the filter); a new child
        /// makes its parent load again.
        /// </summary>
        private void ObjectCreated(object sender, EventArgs eventArgs)
        {
            if (!Utility.HasPartitionResponsibilityOrIsGlobal(sender as INotifier))
            {
                return;
            }
            DataServiceObject dsobj = sender as DataServiceObject;
            if (dsobj == null)
            {
                return;
            }
            // A created parent becomes a null entry unless it fails the filter, so it shows up in
            // Keys and Count before it is fetched.
            if (dsobj.GetType() == _parentType)
            {
                InvalidateWithFilter(dsobj);
            }
            else if (_childSet.Contains(dsobj.GetType()))
            {
                InvalidateParentOf(dsobj);
            }
        }

        /// <summary>
        /// Only children whose parent class is this cache's parent type are followed; the parent ID
        /// comes from the child itself.
        /// </summary>
        private void InvalidateParentOf(DataServiceObject child)
        {
            IChildObject childObject = child as IChildObject;
            if (childObject != null && childObject.GetParentClassType() == _parentType)
            {
                Invalidate(childObject.GetParentObjectID());
            }
        }

        /// <summary>
        /// The count returned by Preload is discarded here.
        /// </summary>
        private void ApplicationServerPartitionResponsibilityChange(object sender, EventArgs e)
        {
            // Purge and reload the entire cache
            Preload(true);
        }
    }
}
