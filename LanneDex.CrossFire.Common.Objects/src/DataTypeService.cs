/*
 * Fetches field descriptors for classes from the server schema, caches them per UI culture and
 * class name, and keeps that cache and .NET TypeDescriptor metadata in step with schema changes. A
 * lazily created singleton hooks up notifications when it is built. Peer clients get server
 * callbacks for UDF field definitions and enum values; other clients get a handler for restored
 * server communication; every client gets a schema-changed handler. UDF changes either clear the
 * enum value cache or are passed on through DataSchemaChangedArgs, the same mechanism
 * OnSchemaChanged is registered with. OnSchemaChanged evicts cached descriptors, refreshes
 * affected types and then raises the static SchemaChanged event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.Objects
{
	public sealed class DataTypeService
	{
		/// <summary>
		/// Only controls whether OnUdfChanged writes verbose trace lines.
		/// </summary>
		private static TraceSwitch _trace = new TraceSwitch("DataTypeService", "Trace switch for the Data Type Service");
    
        /// <summary>
        /// The outer key is the UI culture name and the inner key is the class name. The dictionary
        /// is also the lock object for every read and write of the cache.
        /// </summary>
        private Dictionary<String, Dictionary<String, IList<FieldDescriptor>>> _typeDescriptorCacheDictionary;
        private static DataTypeService _instance = null;        
        /// <summary>
        /// Holds the types given a DataTypeProvider, so OnCommunicationRestored can refresh them.
        /// It also serves as a lock object.
        /// </summary>
        private IList<Type> _observedTypes = new List<Type>();

		public static DataTypeService Instance
		{
			get
			{
                // The outer check skips locking once the instance exists. The inner check stops
                // two threads that both passed the first check from each constructing an instance,
                // which would register every callback twice.
                if (_instance == null)
                {
                    lock (typeof(DataTypeService))
                    {
                        if (_instance == null)
                        {
                            _instance = new DataTypeService();
                        }
                    }
                }
				return _instance;
			}
		}

        /// <summary>
        /// Static, so subscribers need no instance. It is raised only at the end of
        /// OnSchemaChanged.
        /// </summary>
        public static event EventHandler SchemaChanged;

		private DataTypeService()
		{
			_typeDescriptorCacheDictionary = new Dictionary<string, Dictionary<string, IList<FieldDescriptor>>>();

			// Peer clients subscribe to server object notifications. Any other client type only
			// flushes its caches when communication with the server comes back.
			if (ClientServerConnection.Instance.ClientInfo.ClientType == ClientType.Peer)
			{
                // Collects the full names of all types implementing IUdfFieldDef or IUdfEnumValue.
                // The three registrations below then fire OnUdfChanged when such objects are
                // changed, created or deleted.
                List<String> classNames = TypeManager.Instance.FindTypesByInterface(typeof(IUdfFieldDef)).Cast<Type>().Select(type => type.FullName).ToList();
                classNames.AddRange(TypeManager.Instance.FindTypesByInterface(typeof(IUdfEnumValue)).Cast<Type>().Select(type => type.FullName));

                String[] c = classNames.ToArray();
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), c,  OnUdfChanged, NotificationReturn.ReturnAfterAllCallbacks);
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs), c, OnUdfChanged, NotificationReturn.ReturnAfterAllCallbacks);
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs), c, OnUdfChanged, NotificationReturn.ReturnAfterAllCallbacks);
            }
			else
			{
				ClientServerConnection.ServerCommunicationRestored += OnCommunicationRestored;
			}

			DataSchemaChangedArgs.Register(OnSchemaChanged);
		}

	    private void OnCommunicationRestored(object sender, EventArgs args)
	    {
	        // This clears the descriptor dictionary under the lock GetTypeDescription takes,
	        // while also holding the _observedTypes lock.
	        lock (_observedTypes)
	        {
	            lock (_typeDescriptorCacheDictionary)
	            {
	                _typeDescriptorCacheDictionary.Clear();
	            }

	            // Refreshing each observed type makes TypeDescriptor discard its cached metadata
	            // and ask the provider again. A failure on one type is ignored so the remaining
	            // types still refresh.
	            foreach (Type type in _observedTypes)
	            {
	                try
	                {
	                    TypeDescriptor.Refresh(type);
                    }
	                catch
	                {
	                }
	            }
	        }
	    }

        private void OnUdfChanged(object sender, EventArgs args)
        {
            // The sender decides the action. Enum values only clear their cached entries. Any
            // other sender goes to Notity, with a null type when the sender is not a UdfFieldDef.
            var changedUdfEnum = (sender as UdfEnumValue);
            if (changedUdfEnum != null)
            {
                if (_trace.TraceVerbose)
                {
                    Trace.WriteLine(string.Format("DataTypeService: OnUdfChanged: UdfEnumValue={0}", changedUdfEnum.ToString()));
                }

                UdfEnumValueCache.ClearCache(changedUdfEnum);
            }
            else
            {
                var changedUdfFieldDef = (sender as UdfFieldDef);
                if (_trace.TraceVerbose && (changedUdfFieldDef != null))
                {
                    Trace.WriteLine(string.Format("DataTypeService: OnUdfChanged: UdfFieldDef={0}", changedUdfFieldDef.ToString()));
                }
                DataSchemaChangedArgs.Notity(changedUdfFieldDef, changedUdfFieldDef?.RelatedObjectClassType);
            }
        }

        private void OnSchemaChanged(object sender, EventArgs args)
        {
            var pArgs = args as DataSchemaChangedArgs;
            // When a type name is given, only that class is removed, from every culture's
            // dictionary, so no culture keeps a stale list.
            if (pArgs != null && !string.IsNullOrEmpty(pArgs.ChangedTypeName))
            {
                lock (_typeDescriptorCacheDictionary)
                {
                    foreach(Dictionary<String, IList<FieldDescriptor>> value in _typeDescriptorCacheDictionary.Values)
                    {
                        if (value.ContainsKey(pArgs.ChangedTypeName))
                        {
                            value.Remove(pArgs.ChangedTypeName);
                        }
                    } 
                }

                // The type lookup and refresh run after the lock is released.
                Type changedType = DataUtilities.FindTypeByName(pArgs.ChangedTypeName);
                if (changedType != null)
                {
                    TypeDescriptor.Refresh(changedType);
                }
            }
            else
            {
                // Names are gathered from all cultures before clearing, so the refresh can happen
                // outside the lock. For example, en-US holding {A, B} and de-DE holding {B, C}
                // leads to one refresh each of A, B and C.
                HashSet<string> classSet = new HashSet<string>();
                lock (_typeDescriptorCacheDictionary)
                {
                    foreach(Dictionary<String, IList<FieldDescriptor>> value in _typeDescriptorCacheDictionary.Values) 
                    {
                        classSet.UnionWith(value.Keys);
                    }
                    _typeDescriptorCacheDictionary.Clear();
                }
                foreach (string className in classSet)
                {
                    try
                    {
                        Type typeToRefresh = DataUtilities.FindTypeByName(className);
                        if (typeToRefresh != null)
                        {
                            TypeDescriptor.Refresh(typeToRefresh);
                        }
                    }
                    catch
                    {
                    }
                }
            }

            // The pause and the event run only when handlers are attached, and they run on the
            // thread that delivered the notification.
            if (SchemaChanged != null)
            {
                System.Threading.Thread.Sleep(100);    //The DSO metadata isn't always updated when the callback happens
                SchemaChanged(sender, args);
            }
        }

        /// <summary>
        /// Get the list of supported types, and registers type descriptors for each of them.  This allows the TypeDescriptor
        /// Support for UDFs.
        /// </summary>
		public void RegisterTypeDescriptors()
		{
			// If no collection comes back, the observed list is left as it was, but enum types are
			// still registered at the end.
			IDataServiceCollection supportedTypes = ClientServerConnection.Instance.FindCollection(typeof(UdfSupportedType), null, null) as IDataServiceCollection;
			if (supportedTypes != null)
			{
				_observedTypes.Clear();

				foreach (IUdfSupportedType supportedType in supportedTypes)
				{
					// Supported types whose name TypeManager cannot resolve are skipped.
					Type type = LanneDex.CrossFire.Common.Core.TypeManager.Instance[supportedType.RelatedObjectType];
					if (type != null)
					{
                        try
						{
                            //Add thread protection 
                            Type tempType = type;
                            // The type is recorded before its provider is created, so it stays
                            // observed even if provider creation throws.
                            lock (_observedTypes)
                            {
                                if (!_observedTypes.Contains(tempType))
                                {
                                    _observedTypes.Add(tempType);
                                }
                            }

							// Register this type with shared support for UDFs.
                            DataTypeProvider provider = new DataTypeProvider(type);
                            TypeDescriptor.AddProvider(provider, type); 
                        }
                        catch (Exception ex)
                        {
                            // The error is written to the console and the loop moves on to the
                            // next supported type.
                            System.Console.WriteLine("Error loading type: " + ex.ToString());
                        }
					}
                    
				}
			}

			UdfRuntimeEnum.RegisterEnumerationTypes();			
		}

        /// <summary>
        /// Returns the cached descriptor list for className in the current UI culture. On a miss,
        /// it fetches the schema from the server, converts each DSO to a FieldDescriptor and caches
        /// the result. The lock is held for the whole call, including the server fetch, so
        /// concurrent callers wait. Callers get the cached list instance itself.
        /// </summary>
        public IList<FieldDescriptor> GetTypeDescription(String className)
		{
			lock (_typeDescriptorCacheDictionary)
			{
                // The culture name, such as "fr-FR", is both the cache key and the argument to the
                // schema fetch, so each culture gets its own list.
                String cultureInfo = System.Threading.Thread.CurrentThread.CurrentUICulture.ToString();
                if (!_typeDescriptorCacheDictionary.ContainsKey(cultureInfo))
                {
                    _typeDescriptorCacheDictionary.Add(cultureInfo, new Dictionary<string, IList<FieldDescriptor>>());
                }

                Dictionary<string, IList<FieldDescriptor>> localDictionary = _typeDescriptorCacheDictionary[cultureInfo];
				if (!localDictionary.ContainsKey(className))
				{
                    //Set the return value to IList type
                    IList<FieldDescriptor> fieldDescriptorList = null; 
                    
					ObservableDSOCollection schema = ClientServerConnection.Instance.GetSchemaCollection(className, typeof(FieldDescriptor).FullName, cultureInfo) as ObservableDSOCollection;

					// Nothing is cached before the throw, so a later call for the same class tries
					// the server again.
					if (schema == null)
					{
						throw new Exception("Unexpected result of the DataTypeService.GetTypeDescription(): class name = " + className + ";");
					}

					fieldDescriptorList = new List<FieldDescriptor>();
					foreach (CoreDSO dso in schema)
					{
						FieldDescriptor descriptor = (FieldDescriptor)dso.ToDataServiceObject();
						fieldDescriptorList.Add(descriptor);
					}

					localDictionary.Add(className, fieldDescriptorList);
				}

				return localDictionary[className];
			}
        }

    }
}
