/*
 * Keeps a thread-safe set of data service objects keyed by ObjectKey and can keep it in step with
 * the server through change notifications. Objects put in through the constructor, Add or the
 * indexer are marked read-only. LiveData(true) registers callbacks for the type names found among
 * the stored objects and their nested containers; when an object is later stored through Add or
 * the indexer, UpdateNotificationRegistration registers any type names not seen before. Server
 * notifications, or ones passed to ApplyExternalNotification, go to the created, changed and
 * deleted callbacks, which update the dictionary and then call any custom handlers. Reads come
 * from the local copy, while SetValue writes go to the server.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
	/// <summary>
	/// Of the members shown, only ManageContainers carries DataMember, so it is the only state a
	/// DataContract serializer writes.
	/// </summary>
	[DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
	public sealed class ConcurrentDSOCollection
	{
		/// <summary>
		/// Static cache shared by every instance, from a type name the server sent to a locally
		/// known type; only successful lookups are stored, and every access holds a lock on the
		/// dictionary itself.
		/// </summary>
		private static Dictionary<string, Type> _downcastTypes = new Dictionary<string, Type>();
		/// <summary>
		/// Type names already registered for changed and deleted notifications, used to skip
		/// registering a type twice; it stays null until LiveData(true) or a registration update
		/// runs.
		/// </summary>
		private List<string> _registeredTypes;
		#region Callbacks

		EventHandler _customCreatedCallback;
		EventHandler _customChangedCallback;
		EventHandler _customDeletedCallback;

		#endregion

		private ConcurrentDictionary<ObjectKey, DataServiceObject> _dsoDictionary = new ConcurrentDictionary<ObjectKey, DataServiceObject>();
		private bool _disposed;
		private bool _liveData;
		private ClientServerConnection _session;

		public ConcurrentDSOCollection()
		{
		}

		/// <summary>
		/// A null array gives an empty collection; for duplicate keys TryAdd keeps the first
		/// object. No notifications are registered here.
		/// </summary>
		public ConcurrentDSOCollection(DataServiceObject[] dsoArray)
		{
			if (dsoArray == null)
				return;

			foreach (DataServiceObject dso in dsoArray)
			{
				dso.DSOReadOnly = true;
				_dsoDictionary.TryAdd(dso.ObjectKey, dso);
			}
		}

		/// <summary>
		/// Turning live data off unregisters all three callbacks without clearing _registeredTypes.
		/// </summary>
		public void LiveData(bool enableLiveData, List<string> additionalRegistrationTypeFullNames)
		{
			if (!enableLiveData)
			{
				ClientServerSession.UnregisterClientCallback(typeof(ObjectChangedEventArgs), ObjectChangedCallback);
				ClientServerSession.UnregisterClientCallback(typeof(ObjectDeletedEventArgs), ObjectDeletedCallback);
				ClientServerSession.UnregisterClientCallback(typeof(ObjectCreatedEventArgs), ObjectCreatedCallback);
			}
			else
			{
				// Records the caller before registering, so ToString can name who made the
				// collection live.
				SetOwner();

				// Collects the distinct type names of the stored objects and of everything reached
				// from them through Container.
				_registeredTypes = _dsoDictionary.Values.RecursiveSearch(c => c.Container.Cast<DataServiceObject>()).Select(items => items.TypeFullName).Distinct().ToList();

				if (additionalRegistrationTypeFullNames != null && additionalRegistrationTypeFullNames.Count > 0)
					_registeredTypes.AddRange(additionalRegistrationTypeFullNames.Where(c => !(_registeredTypes.Contains(c))));

				// Clients whose ClientType is not Domain register with FaultClientOnly; Domain
				// clients use Normal.
				var filter = ClientServerConnection.Instance.ClientInfo.ClientType != ClientType.Domain ? NotificationReturn.FaultClientOnly : NotificationReturn.Normal;

				if (_registeredTypes.Count > 0)
				{
					ClientServerSession.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), _registeredTypes.ToArray(), ObjectChangedCallback, filter);
					ClientServerSession.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs), _registeredTypes.ToArray(), ObjectDeletedCallback, filter);
				}

				// Created notifications are registered only for the extra type names; types
				// already stored get theirs later through Add.
				if (additionalRegistrationTypeFullNames != null && additionalRegistrationTypeFullNames.Count > 0)
					ClientServerSession.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs), additionalRegistrationTypeFullNames.ToArray(), ObjectCreatedCallback, filter);
			}


			// Set last, after registration; UpdateNotificationRegistration does nothing while this
			// is false, so objects added before LiveData(true) register nothing.
			_liveData = enableLiveData;
		}

		public override string ToString()
		{
			// Returns null until SetOwner has run.
			return Owner;
		}

		public bool IsLive
		{
			get { return _liveData; }
		}

		/// <summary>
		/// The handlers are stored before LiveData runs, and the callbacks call them from their
		/// finally blocks.
		/// </summary>
		public void LiveData(bool enableLiveData, List<string> additionalRegistrationTypeFullNames, EventHandler customCreatedCallback, EventHandler customChangedCallback, EventHandler customDeletedCallback)
		{
			_customCreatedCallback = customCreatedCallback;
			_customChangedCallback = customChangedCallback;
			_customDeletedCallback = customDeletedCallback;
			LiveData(enableLiveData, additionalRegistrationTypeFullNames);
		}

		/// <summary>
		/// Dispatches on the concrete event args type; any other type is ignored.
		/// </summary>
		public void ApplyExternalNotification(DataServiceObject sender, EventArgs e)
		{
			if (e is ObjectChangedEventArgs)
			{
				ObjectChangedCallback(sender, e);
				return;
			}
			if (e is ObjectCreatedEventArgs)
			{
				ObjectCreatedCallback(sender, e);
				return;
			}
			if (e is ObjectDeletedEventArgs)
			{
				ObjectDeletedCallback(sender, e);
			}
		}


		/// <summary>
		/// Asks the server again for the object; if it returns nothing, the local entry is dropped.
		/// </summary>
		public void RefreshObject(ObjectKey objectToRefresh)
		{
			DataServiceObject dso = ClientServerConnection.Instance.FindObject(objectToRefresh, false) as DataServiceObject;
			if (dso != null)
				_dsoDictionary[objectToRefresh] = dso;
			else
				Remove(objectToRefresh);
		}

		/// <summary>
		/// With containerChangeOnly false, the object's own type is also registered for created
		/// notifications and added to the changed and deleted list. Each new type is registered on
		/// its own and recorded, so later calls skip it.
		/// </summary>
		private void UpdateNotificationRegistration(DataServiceObject dso, bool containerChangeOnly)
		{
			if (!_liveData)
				return;

			if (_registeredTypes == null)
				_registeredTypes = new List<string>();

			List<string> typesToRegisterAsChanged =
				dso.Container.RecursiveSearch<IDataServiceObject>(c => c.Container.Cast<DataServiceObject>()).Cast<DataServiceObject>().Select(items => items.TypeFullName).Distinct().Where(t => !(string.IsNullOrEmpty(t) || _registeredTypes.Contains(t))).ToList();

			var filter = ClientServerConnection.Instance.ClientInfo.ClientType != ClientType.Domain ? NotificationReturn.FaultClientOnly : NotificationReturn.Normal;

			//if we have a LiveData collection of Containers themselves, we can include containersOnly in the check of hierarchy as hardly any object exists without one
			if (!containerChangeOnly)
				if (!(_registeredTypes.Contains(dso.TypeFullName)))
				{
					typesToRegisterAsChanged.Add(dso.TypeFullName);
					ClientServerSession.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs), new[] { dso.TypeFullName }, ObjectCreatedCallback, filter);
				}

			//need to add any new types that aren't in the _registeredTypes list to register for notifications
			foreach (string type in typesToRegisterAsChanged)
			{
				if (!(string.IsNullOrEmpty(type)))
				{
					ClientServerSession.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), new[] { type }, ObjectChangedCallback, filter);
					ClientServerSession.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs), new[] { type }, ObjectDeletedCallback, filter);
					_registeredTypes.Add(type);
				}
			}
		}

		private void SetOwner()
		{
			// Frame 0 is SetOwner itself. The loop stops at the first of frames 1 to 4 that
			// belongs to another type. For example, an outside Load method calling the
			// two-argument LiveData is frame 2, so Owner becomes its type name, then ": Load". If
			// all four frames are in this class, the fourth frame is used.
			StackTrace stackTrace = new StackTrace();
			StackFrame frame = null;

			for (int i = 1; i < 5; i++)
			{
				frame = stackTrace.GetFrame(i);
				if (frame == null || frame.GetMethod().DeclaringType != typeof(ConcurrentDSOCollection))
					break;
			}

			if (frame != null)
				Owner = string.Format("{0}: {1}", frame.GetMethod().DeclaringType.FullName, frame.GetMethod().Name);
		}

		private string Owner { get; set; }

		/// <summary>
		/// Works over all stored objects. Created registration covers the top-level type names,
		/// while changed and deleted registration covers the whole container tree. Both arrays are
		/// computed before either loop runs, so the type names registered for created are not
		/// recorded in _registeredTypes.
		/// </summary>
		private void UpdateNotificationRegistration(string[] newRegs)
		{
			if (!_liveData)
				return;

			if (_registeredTypes == null)
				_registeredTypes = new List<string>();

			string[] newTypesToRegisterAsChanged =
				_dsoDictionary.Values.RecursiveSearch(c => c.Container.Cast<DataServiceObject>()).Select(items => items.TypeFullName).Distinct().Where(t => !string.IsNullOrEmpty(t) && !_registeredTypes.Contains(t)).ToArray();
			string[] newTypesToRegisterAsNew =
				_dsoDictionary.Values.Select(c => c.TypeFullName).Distinct().Where(t => !string.IsNullOrEmpty(t) && !_registeredTypes.Contains(t)).ToArray();

			var filter = ClientServerConnection.Instance.ClientInfo.ClientType != ClientType.Domain ? NotificationReturn.FaultClientOnly : NotificationReturn.Normal;

			//need to add any new types that aren't in the _registeredTypes list to register for notifications
			foreach (string type in newTypesToRegisterAsNew)
			{
				if (!(string.IsNullOrEmpty(type)))
				{
					ClientServerSession.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs), new[] { type }, ObjectCreatedCallback, filter);
				}
			}

			foreach (string type in newTypesToRegisterAsChanged)
			{
				if (!(string.IsNullOrEmpty(type)))
				{
					ClientServerSession.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), new[] { type }, ObjectChangedCallback, filter);
					ClientServerSession.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs), new[] { type }, ObjectDeletedCallback, filter);
					_registeredTypes.Add(type);
				}
			}
		}

		/// <summary>
		/// When true, the changed and deleted callbacks search the nested containers of every
		/// stored object, not just the top-level keys.
		/// </summary>
		[DataMember]
		public bool ManageContainers
		{
			get;
			set;
		}

		/// <summary>
		/// A DataServiceObject is returned as is, and any other sender that is not a CoreDSO gives
		/// null. For a CoreDSO whose type TypeManager does not know, the server is asked for the
		/// type's derivation tree. The last name in that tree that TypeManager knows is used, and
		/// the object and its identifier are retyped to it before conversion. Failed lookups are
		/// not cached, so they go to the server again each time, one at a time under the lock.
		/// </summary>
		private static DataServiceObject CheckSenderForDowngrade(INotifier sender)
		{
			DataServiceObject dsoSender = sender as DataServiceObject;
			if (dsoSender == null)
			{
				CoreDSO cdsoSender = sender as CoreDSO;
				if (cdsoSender != null)
				{
					Type knownType = TypeManager.Instance[cdsoSender.TypeFullName];
					if (knownType == null)
					{
						Type subType = null;
						lock (_downcastTypes)
						{
							if (!_downcastTypes.TryGetValue(cdsoSender.TypeFullName, out subType))
							{
									ServerResult treeResult = ClientServerConnection.Instance.ServiceRequest(typeof (ITypeManager).FullName, "FindDerivationTree", cdsoSender.TypeFullName, true, false, false);
									if (treeResult.OperationResult != null)
									{
										string[] tree = treeResult.OperationResult as string[];
										if (tree != null && tree.Length > 0)
										{
											string sub = tree.Where(c => TypeManager.Instance[c] != null).LastOrDefault();
											if (!string.IsNullOrEmpty(sub))
											{
												subType = TypeManager.Instance[sub];
												_downcastTypes[cdsoSender.TypeFullName] = subType;
											}
										}
									}
								}
							}
						if (subType != null)
						{
							cdsoSender.TypeFullName = subType.FullName;
							cdsoSender.ObjectIdentifier.TypeFullName = subType.FullName;
						}
					}

					dsoSender = cdsoSender.ToDataServiceObject();
				}
			}

			return dsoSender;
		}

		/// <summary>
		/// Acts only while live and only on a change whose properties include "*container". It then
		/// registers changed and deleted notifications for unregistered types in the sender's
		/// container tree, without recording them in _registeredTypes.
		/// </summary>
		private void ContainerChanged(object sender, EventArgs e)
		{
			//if we aren't live, we don't want to do this
			if (!_liveData)
				return;

			if (e is ObjectChangedEventArgs)
			{
				if (!((ObjectChangedEventArgs)e).Contains("*container"))
					return;
			}
			else
				return;

			DataServiceObject dso = sender as DataServiceObject;

			List<string> typesToRegisterAsChanged = null;
			List<DataServiceObject> containers = null;

			containers = 
				dso.Container.RecursiveSearch(c => c.Container.Cast<DataServiceObject>()).Select(items => items).Cast<DataServiceObject>()
					.ToList();

			typesToRegisterAsChanged = 
				containers.Select(c => c.TypeFullName).Where(t => !(_registeredTypes.Contains(t))).Distinct().ToList();

			var filter = ClientServerConnection.Instance.ClientInfo.ClientType != ClientType.Domain ? NotificationReturn.FaultClientOnly : NotificationReturn.Normal;

			if (typesToRegisterAsChanged != null && typesToRegisterAsChanged.Count > 0)
			{
				ClientServerSession.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), typesToRegisterAsChanged.ToArray(), ObjectChangedCallback,
				                                               filter);
				ClientServerSession.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs), typesToRegisterAsChanged.ToArray(), ObjectDeletedCallback,
				                                               filter);
			}
		}
		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// _disposed makes a second call do nothing; callbacks are unregistered only if the
		/// collection is live at that time.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (disposing && !_disposed)
			{
				_disposed = true;

				//remove notifications and new object events
				if (_liveData)
				{
					ClientServerSession.UnregisterClientCallback(typeof(ObjectChangedEventArgs), ObjectChangedCallback);
					ClientServerSession.UnregisterClientCallback(typeof(ObjectDeletedEventArgs), ObjectDeletedCallback);
					ClientServerSession.UnregisterClientCallback(typeof(ObjectCreatedEventArgs), ObjectCreatedCallback);
				}
			}
		}
		#endregion
		#region ClientCallbacks

		private void ObjectCreatedCallback(object sender, EventArgs e)
		{
			DataServiceObject dso = null;
			// Returns null when the sender is neither a DataServiceObject nor a CoreDSO.
			DataServiceObject newObject = CheckSenderForDowngrade(sender as INotifier);
			try
			{
				_dsoDictionary.TryGetValue(newObject.ObjectKey, out dso);
				if (dso != null)
					return; //already have it

				// Going through Add also registers notifications for the new object's type and its
				// container tree.
				Add(newObject);
			}
			catch (NullReferenceException ex)
			{
				Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "Object Callback error: {0}", ex.Message));
			}
			finally
			{
				if (dso == null && _customCreatedCallback != null)
				{
					// The handler receives a clone, so it cannot change the stored instance.
					_customCreatedCallback(newObject.Clone(), e);
				}
			}
		}

		private void ObjectChangedCallback(object sender, EventArgs e)
		{
			DataServiceObject changedObject = CheckSenderForDowngrade(sender as INotifier);

			ObjectChangedEventArgs args = e as ObjectChangedEventArgs;
			List<DataServiceObject> dsos = null;
			DataServiceObject dso = null;

			try
			{
				//check if we're changing a container
				bool containerChanged = args.ChangedProperties.Where(propChange => propChange.Property.Equals("*container")).Count() > 0;

				if (_dsoDictionary.Count > 0)
				{
					if (ManageContainers)
					{
						// With ManageContainers set, every copy of the object anywhere in the
						// container tree is found, since one object can sit in several containers.
						dsos =
							_dsoDictionary.Values.RecursiveSearch(c => c.Container.Cast<DataServiceObject>()).Cast<DataServiceObject>().Where(
								items => items.ObjectKey != null && items.ObjectKey.Equals(changedObject.ObjectKey)).ToList();
					}

					else
					{
						_dsoDictionary.TryGetValue(changedObject.ObjectKey, out dso);
						if (dso != null)
							dsos = new List<DataServiceObject>() { dso };
					}
				}

				AggregateCollection newContainer = null;

				//we only build a new intance of the container when we must
				if (containerChanged && ManageContainers && dsos.Count() > 0)
				{
					dso = dsos[0];
					dso.Container.Clear();
					dso.Initialize(true);
					newContainer = dso.Container;
					//since the contianer has changed, we need to up date the notification registration incase this container has new types w/in it
					UpdateNotificationRegistration(dso, true);
				}

				if (dsos != null && dsos.Count > 0)
				{
					foreach (DataServiceObject foundDso in dsos)
					{
						foreach (PropertyChangedEventArgs prop in args.ChangedProperties)
						{
							if (prop.Property.Equals("*container"))
								foundDso.InternalContainerSetter(newContainer);
							else
								foundDso.InternalIndexSetter(prop.Property, prop.NewValue);
						}
						// Runs after all properties of this copy have been set.
						foundDso.Reset(false);
					}
				}
			}
			catch (NullReferenceException ex)
			{
				Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "Object Callback error: {0}", ex.Message));
			}
			finally
			{
				// Called on every change notification, even when the object is not held locally.
				if(_customChangedCallback != null)
				{
					_customChangedCallback(changedObject.Clone(), e);
				}
			}
		}

		private void ObjectDeletedCallback(object sender, EventArgs e)
		{
			DataServiceObject deletedObject = CheckSenderForDowngrade(sender as INotifier);
			DataServiceObject dso = null;

			try
			{
				List<DataServiceObject> containersWithObjectThatWasDeleted = null;
				if (_dsoDictionary.Count > 0)
				{
					// Only the top-level entry is removed; objects found only inside containers
					// are handled through ManageContainers below.
					_dsoDictionary.TryGetValue(deletedObject.ObjectKey, out dso);

					if (ManageContainers)
					{
						containersWithObjectThatWasDeleted = _dsoDictionary.Values.RecursiveSearch(c => c.Container.Cast<DataServiceObject>())
																		  .Cast<DataServiceObject>().Where(
																			   items =>
																			   items.Container != null &&
																			   items.Container.Where(x => x.ObjectKey != null && x.ObjectKey.Equals(deletedObject.ObjectKey)).
																				   Count() > 0).ToList();
					}
				}

				//remove from the dictionary
				if (dso != null)
				{
					Remove(dso);
				}

				if (containersWithObjectThatWasDeleted != null && containersWithObjectThatWasDeleted.Count > 0)
				{
					foreach (DataServiceObject foundContainer in containersWithObjectThatWasDeleted)
					{
						// The container is replaced with a new AggregateCollection of the
						// remaining items, not edited in place.
						foundContainer.Container = new AggregateCollection(foundContainer, foundContainer.Container.Where(dsc => !(dsc.ObjectKey.Equals(deletedObject.ObjectKey))));
					}
				}
			}
			catch (NullReferenceException ex)
			{
				Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "Object Callback error: {0}", ex.Message));
			}
			finally
			{
				// Fires only if the deleted object was a top-level entry, and it passes the
				// original sender rather than a clone.
				if (dso != null && _customDeletedCallback != null)
				{
					_customDeletedCallback(sender, e);
				}
			}
		}
		#endregion

		/// <summary>
		/// Returns false and a null value when the key is absent; otherwise the value comes from
		/// the object's Property indexer.
		/// </summary>
		public bool GetValue(ObjectKey key, string property, out object value)
		{
			value = null;
			DataServiceObject dso = ExtractDSOFromDictionary(key);
			if (dso != null)
			{
				value = dso.Property[property];

				return true;
			}

			return false;
		}

		/// <summary>
		/// GetObject returns the first match in dictionary enumeration order, which is unspecified,
		/// so the selector should match at most one object.
		/// </summary>
		public bool GetValueWithFunction(Func<DataServiceObject, bool> selector, string property, out object value)
		{
			value = null;
			DataServiceObject dso = GetObject(selector);
			if (dso != null)
			{
				value = dso.Property[property];

				return true;
			}

			return false;
		}

		public void GetAllValues(string property, out object[] values)
		{
			values = _dsoDictionary.Values.Select(c => c.Property[property]).ToArray();
		}

		public void GetAllValues(string property, out Dictionary<ObjectKey, object> valuesWithKeys)
		{
			// The keys are read as a snapshot, and each value is then looked up through the
			// indexer.
			valuesWithKeys = _dsoDictionary.Keys.ToDictionary(c => c, c => (_dsoDictionary[c]).Property[property]);
		}

		public bool SetValue(ObjectKey key, string[] properties, object[] values)
		{
			return SetValue(key, properties, values, Guid.Empty);
		}

		public void SetAllToValue(string[] properties, object[] values)
		{
			SetAllToValue(properties, values, Guid.Empty);
		}

		public void SetAllToValue(string[] properties, object[] values, Guid contextID)
		{
			foreach (ObjectKey key in _dsoDictionary.Keys)
			{
				// Each key is copied and its ContextId is always overwritten, Guid.Empty included.
				// SetValue is then passed Guid.Empty so that it keeps the copy's context.
				ObjectKey append = new ObjectKey(key);
				append.ContextId = contextID;
				SetValue(append, properties, values, Guid.Empty);
			}
		}

		/// <summary>
		/// The update goes to the server only; the stored object changes only if a change
		/// notification later reaches ObjectChangedCallback. It succeeds when the result has
		/// neither a Fault nor an Exception. A Guid.Empty contextID keeps the key's own ContextId.
		/// </summary>
		public bool SetValue(ObjectKey key, string[] properties, object[] values, Guid contextID)
		{
			DataServiceObject dso = ExtractDSOFromDictionary(key);
			if (dso != null)
			{
				ObjectKey newKey = new ObjectKey(key);
				if (contextID != Guid.Empty)
					newKey.ContextId = contextID;

				ServerResult sr = ClientServerConnection.Instance.UpdateObject(newKey, properties, values);

				return (sr.Fault == null && sr.Exception == null);
			}

			return false;
		}

		public bool SetValue(Func<DataServiceObject, bool> selector, string[] properties, object[] values, Guid contextID)
		{
			DataServiceObject dso = GetObject(selector);
			if (dso != null)
			{
				return SetValue(dso.ObjectKey, properties, values, contextID);
			}

			return false;
		}

		/// <summary>
		/// Changes only the local object, pairing properties[i] with values[i], so values must be
		/// at least as long as properties.
		/// </summary>
		public bool SetNonPersistentValue(Func<DataServiceObject, bool> selector, string[] properties, object[] values)
		{
			DataServiceObject dso = GetObject(selector);
			if (dso != null)
			{
				for (int i = 0; i < properties.Length; i++)
				{
					dso.InternalIndexSetter(properties[i], values[i]);
				}
				return true;
			}

			return false;
		}

		private DataServiceObject ExtractDSOFromDictionary(ObjectKey key)
		{
			DataServiceObject dso = null;
			_dsoDictionary.TryGetValue(key, out dso);
			return dso;
		}

		/// <summary>
		/// Returns a copy of the key so callers cannot change the dictionary's key; null if nothing
		/// matches.
		/// </summary>
		public ObjectKey GetObjectKey(Func<DataServiceObject, bool> selector)
		{
			DataServiceObject dso = GetObject(selector);
			if (dso != null)
			{
				return new ObjectKey(dso.ObjectKey);
			}

			return null;
		}
		#region IDictionary Members

		public ObjectKey[] Keys
		{
			// Each key is copied for the same reason.
			get { return _dsoDictionary.Keys.Select(c => new ObjectKey(c)).ToArray(); }
		}

		public DataServiceObject this[ObjectKey key]
		{
			get
			{
				DataServiceObject dso = null;
				_dsoDictionary.TryGetValue(key, out dso);
				return dso;
			}
			// Overwrites any existing entry. Registration runs with containerChangeOnly true, so
			// the object's own type gets no created registration.
			set
			{
				value.DSOReadOnly = true;
				_dsoDictionary[key] = value;
				UpdateNotificationRegistration(value, true);
			}
		}

		public DataServiceObject GetObject(Func<DataServiceObject, bool> selector)
		{
			return (from c in _dsoDictionary.Values where selector(c) select c).FirstOrDefault();

		}

		/// <summary>
		/// Clones by default, so callers cannot change the stored instances.
		/// </summary>
		public DataServiceObject[] ToArray()
		{
			return ToArray(true);
		}

		public DataServiceObject[] ToArray(bool clone)
		{
			List<DataServiceObject> returnValue = new List<DataServiceObject>();
			foreach (var kvp in _dsoDictionary)
			{
				if (clone)
					returnValue.Add(kvp.Value.Clone());
				else
					returnValue.Add(kvp.Value);
			}
			return returnValue.ToArray();
		}

		public CoreDSO[] ToCoreDSOArray()
		{
			List<CoreDSO> returnValue = new List<CoreDSO>();
			foreach (var kvp in _dsoDictionary)
			{
				returnValue.Add(new CoreDSO(kvp.Value));
			}
			return returnValue.ToArray();
		}

		/// <summary>
		/// Returns false for null or an existing key. The finally block still runs registration in
		/// those cases, except when the item is null.
		/// </summary>
		public bool Add(DataServiceObject item)
		{
			if (item == null)
				return false;

			try
			{
				if (Contains(item))
				{
					return false;
				}

				item.DSOReadOnly = true;
				return _dsoDictionary.TryAdd(item.ObjectKey, item);
			}
			finally
			{
				UpdateNotificationRegistration(item, false);
			}
		}

		/// <summary>
		/// Leaves the notification registrations and _registeredTypes untouched.
		/// </summary>
		public void Clear()
		{
			_dsoDictionary.Clear();
		}

		public bool Contains(DataServiceObject item)
		{
			return Contains(item.ObjectKey);
		}

		public bool Contains(ObjectKey key)
		{
			return _dsoDictionary.ContainsKey(key);
		}

		public int Count
		{
			// Counts by enumerating the pairs through LINQ rather than reading the dictionary's
			// own Count property.
			get { return _dsoDictionary.Count<KeyValuePair<ObjectKey, DataServiceObject>>(); }
		}

		public bool Remove(DataServiceObject item)
		{
			return Remove(item.ObjectKey);
		}

		public bool Remove(ObjectKey key)
		{
			DataServiceObject dso = null;
			return _dsoDictionary.TryRemove(key, out dso);
		}

		/// <summary>
		/// Defaults lazily to ClientServerConnection.Instance, but can be replaced. Filter
		/// selection, RefreshObject and SetValue still call ClientServerConnection.Instance
		/// directly.
		/// </summary>
		public ClientServerConnection ClientServerSession
		{
			get
			{
				if (_session == null)
					_session = ClientServerConnection.Instance;

				return _session;
			}
			set { _session = value; }
		}

		#endregion
	}
}
