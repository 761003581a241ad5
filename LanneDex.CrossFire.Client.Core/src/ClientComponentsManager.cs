/*
 * Keeps a process-wide registry of client component types found by an interface scan and hands out
 * freshly initialized component instances on request. It also maintains a stack of logged-in
 * operators and a cache of state images grouped by object and monitor state value.
 * LoadClientComponents must run first: it checks the operator login, fills the component maps and
 * broadcast executor tables, reads every StateImage from the server into the cache, and subscribes
 * to the created, changed and deleted notifications that keep that cache current. Components
 * fetched with executors have their broadcast executors wired to one dispatcher, which passes each
 * invocation to the handlers registered in Broadcast and BroadcastByType. UnloadClientComponents
 * removes the subscriptions and clears the component registries and the operator stack.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using System.Reflection;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Globalization;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Core;
using System.Security.Cryptography;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using TORLEVO.Enterprise.Common.Services;

namespace LanneDex.CrossFire.Client.Core
{
    /// <summary>
    /// This class will instantiate and maintain all client components that are loaded.
    /// </summary>
    public static class ClientComponentsManager
    {
        #region Private Fields
        /// <summary>
        /// Set at the start of LoadClientComponents, before the login check, so it stays set even
        /// when loading returns false; null until then.
        /// </summary>
        private static ICurrentLicense _currentLicense;
        /// <summary>
        /// Shared hasher for image content keys; callers go through GetHashCode, which locks it
        /// because one HashAlgorithm instance cannot run concurrent ComputeHash calls.
        /// </summary>
        private static System.Security.Cryptography.SHA1CryptoServiceProvider sha1 = new System.Security.Cryptography.SHA1CryptoServiceProvider();
        /// <summary>
        /// Returns the Base64 text of the SHA-1 digest of data, used as a content key; the 20-byte
        /// digest always gives a 28-character string, and equal byte arrays give equal keys
        /// whichever object holds them.
        /// </summary>
        private static string GetHashCode(byte[] data)
        {
            byte[] hash;
            lock (sha1)
            {
                hash = sha1.ComputeHash(data);
            }
            return Convert.ToBase64String(hash);
        }

        /// <summary>
        /// Decoded images keyed by content hash, so state images with identical bytes share one
        /// Image instance; entries leave only through RemoveImage.
        /// </summary>
        private static Dictionary<string, System.Drawing.Image> _imageCache = new Dictionary<string, System.Drawing.Image>();
        /// <summary>
        /// Returns null for null data; otherwise each distinct content is decoded once, and later
        /// requests for the same bytes are served from the cache.
        /// </summary>
        private static System.Drawing.Image GetImage(byte[] imageData)
        {
            System.Drawing.Image image = null;
            if (imageData != null)
            {
                string hashcode = GetHashCode(imageData);

                lock (_imageCache)
                {
                    if (!_imageCache.TryGetValue(hashcode, out image))
                    {
                        // The MemoryStream is left open because Image.FromStream needs its source
                        // stream for the lifetime of the image.
                        image = System.Drawing.Image.FromStream(new System.IO.MemoryStream(imageData));
                        _imageCache[hashcode] = image;
                    }
                }
            }
            return image;
        }

        /// <summary>
        /// Drops the cache entry for these bytes so the next GetImage with the same content decodes
        /// them again; the Image itself is not disposed here.
        /// </summary>
        private static void RemoveImage(byte[] imageData)
        {
            if (imageData != null)
            {
                string hashcode = GetHashCode(imageData);

                lock (_imageCache)
                {
                    _imageCache.Remove(hashcode);
                }
            }
        }

        /// <summary>
        /// Outer key is the referenced object (type plus ID) and inner key the
        /// MonitorStatePropertyValue; this same dictionary is the lock for every read and write of
        /// the inner dictionaries.
        /// </summary>
        private static IDictionary<ObjectKey, IDictionary<int, IStateImage>> _stateImagesCache = new Dictionary<ObjectKey, IDictionary<int, IStateImage>>();
        /// <summary>
        /// Maps a lookup string to an implementation type. For generic components the string is the
        /// attribute's ComponentType, and for typed components it is the object type's full name,
        /// so both kinds share one key space.
        /// </summary>
        private static IDictionary<string, Type> _clientComponentsEX = new Dictionary<string, Type>();
        /// <summary>
        /// Holds each registered implementation type mapped to itself, acting as a set for
        /// DoesClientComponentTypeExist; both RemoveComponent overloads keep it in step with
        /// _clientComponentsEX.
        /// </summary>
        private static IDictionary<Type, Type> _clientComponentsEXType = new Dictionary<Type, Type>();
        /// <summary>
        /// Handler lists keyed by the full name of each IBroadcastExecutor type; the dispatcher
        /// looks them up by a broadcast's VerbName.
        /// </summary>
        private static IDictionary<String, IList<EventHandler<BroadcastExecutorEventArgs>>> _broadCastExecutors = new Dictionary<String, IList<EventHandler<BroadcastExecutorEventArgs>>>();
        /// <summary>
        /// Second level keyed by the full name of a broadcast's target type, so handlers can
        /// subscribe to a verb for one object type only.
        /// </summary>
        private static IDictionary<String, IDictionary<String, IList<EventHandler<BroadcastExecutorEventArgs>>>> _broadCastByTypeExecutors = new Dictionary<String, IDictionary<String, IList<EventHandler<BroadcastExecutorEventArgs>>>>();
        private static System.Diagnostics.TraceSwitch _trace = new System.Diagnostics.TraceSwitch("ClientComponents Manager", "ClientComponents Manager Trace switch");
        /// <summary>
        /// Separate mutexes serialize each notification handler (created, changed, deleted) against
        /// itself; the lock on _stateImagesCache still guards the data they share.
        /// </summary>
        private static System.Threading.Mutex _changedMutex = new System.Threading.Mutex();
        private static System.Threading.Mutex _deletedMutex = new System.Threading.Mutex();
        private static System.Threading.Mutex _createdMutex = new System.Threading.Mutex();
        /// <summary>
        /// Maximum per (component type, "Edit" or "View"), filled by InitializeComponent the first
        /// time a component with a limit other than -1 is created.
        /// </summary>
        private static IDictionary<KeyValuePair<Type, String>, int> _maxUserInterafaces = new Dictionary<KeyValuePair<Type, String>, int>();
        /// <summary>
        /// Parallel arrays built at load: entry i of _ccnames is the component registered for the
        /// object type at entry i of _onames. Null means not loaded, which
        /// UpdateServerComponentList treats as nothing to send.
        /// </summary>
        private static string[] _ccnames = null;
        private static string[] _onames = null;
        #endregion
        #region Public Properties
        /// <summary>
        /// Gets all the client components that are loaded.
        /// </summary>
        public static ICollection<IClientComponent> ClientComponentsCollection
        {
            // Builds a new list on each read by creating a fresh, executor-wired instance for
            // every key. Keys whose component declines to load or fails to initialize are left
            // out, so the count can be below the number of registered keys.
            get {
                List<IClientComponent> components = new List<IClientComponent>();
                foreach (string key in _clientComponentsEX.Keys)
                {
                    IClientComponent cc = GetComponentForType(key, true);
                    if (cc != null)
                    {
                        components.Add(cc);
                    }
                }
                return components;
            }
        }

        /// <summary>
        /// Exposes the live dictionary; a handler added to the list under an executor type's full
        /// name receives every broadcast with that verb.
        /// </summary>
        public static IDictionary<String, IList<EventHandler<BroadcastExecutorEventArgs>>> Broadcast
        {
            get
            {
                return _broadCastExecutors;
            }
        }
        
        
        /// <summary>
        /// Gets a collection of Broad Casting Executors. These are Executors that can be Executed from multiple Client Components at the same time.
        /// </summary>
        public static IDictionary<String, IDictionary<String, IList<EventHandler<BroadcastExecutorEventArgs>>>> BroadcastByType
        {
            // Returns the live nested table; handlers go under the verb, then under the target
            // type's full name.
            get
            {
                return _broadCastByTypeExecutors;
            }
        }

        /// <summary>
        /// Gets the current operator
        /// </summary>
        public static CurrentOperator TheCurrentOperator
        {
            // The top of the stack is the operator pushed most recently; the result is null after
            // unloading or once every operator has been popped.
            get
            {
                if (_currentOperatorStack != null && _currentOperatorStack.Count > 0)
                {
                    return _currentOperatorStack.Peek();
                }
                return null;
            }
        }

        /// <summary>
        /// Gets the current license.
        /// </summary>
        public static ICurrentLicense TheCurrentLicense
        {
            get { return _currentLicense; }
        }
        #endregion
        #region Internal Methods
        /// <summary>
        /// Gets the state images for a specified object.
        /// </summary>
        public static IDictionary<Int32, IStateImage> StateImagesFromObjectKey(ObjectKey key)
        {
            // Returns null when no images are cached for the key; the lock keeps the read
            // consistent with notification handlers that add or replace entries.
            IDictionary<Int32, IStateImage> result = null;
            lock (_stateImagesCache)
            {
                _stateImagesCache.TryGetValue(key, out result);
            }
            return result;
        }

        /// <summary>
        /// Gets the state image for a specified enumeration value.
        /// </summary>
        public static System.Drawing.Image StateImage(ObjectKey key, Int32 stateEnumValue)
        {
            // Resolves the key, then the state value, to an IStateImage and decodes its bytes
            // through the shared image cache; a miss at either step, or a null image, yields null.
            System.Drawing.Image ret = null;
            IDictionary<Int32, IStateImage> images = StateImagesFromObjectKey(key);
            if (images != null)
            {
                IStateImage stateImage = null;
                bool found;
                // The inner dictionary is the one the notification handlers mutate, so reading it
                // also takes the cache lock.
                lock (_stateImagesCache)
                {
                    found = images.TryGetValue(stateEnumValue, out stateImage);
                }
                if (found)
                {
                    if (stateImage != null)
                    {
                        ret = GetImage(stateImage.Image);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Loads all client components and executors.
        /// </summary>
        public static bool LoadClientComponents()
        {
            if (_trace.TraceVerbose)
            {
                System.Diagnostics.Trace.WriteLine("Loading client components");
            }

            // The license is fetched before the login check, so it is stored even when this method
            // returns false.
            _currentLicense = CurrentPlatformLicense.GetCurrentLicense();
            // Builds the operator for the current login. Loading stops with false and no registry
            // is touched unless its data object exists, its core operator is enabled and the login
            // succeeded.
            CurrentOperator Op = new CurrentOperator(null);
            if (Op == null || Op.DataServiceObject == null || !((ICoreOperator)Op.DataServiceObject).Enabled || !Op.SuccessFullLogin)
            {
                return false;
            }
            // Recreates the collections that UnloadClientComponents sets to null so a load after
            // an unload works; the broadcast tables are never nulled and need no such step.
            _currentOperatorStack = _currentOperatorStack ?? new Stack<CurrentOperator>();
            _clientComponentsEX = _clientComponentsEX ?? new Dictionary<string, Type>();
            _clientComponentsEXType = _clientComponentsEXType ?? new Dictionary<Type, Type>();
            _stateImagesCache = _stateImagesCache ?? new Dictionary<ObjectKey, IDictionary<int, IStateImage>>();
            // This operator becomes the bottom of the stack, and later PushCurrentOperator calls
            // stack above it.
            _currentOperatorStack.Push(Op);
            Type[] componentTypes = TypeManager.Instance.FindTypesByInterface(typeof(IClientComponent));
            // Public keys of this assembly and of its direct caller; comparing them below decides
            // whether each component assembly's signing key is checked.
            System.Security.Permissions.StrongNamePublicKeyBlob thisAssemblyBlob = new System.Security.Permissions.StrongNamePublicKeyBlob(Assembly.GetExecutingAssembly().GetName().GetPublicKey());
            System.Security.Permissions.StrongNamePublicKeyBlob callingAssemblyBlob = new System.Security.Permissions.StrongNamePublicKeyBlob(Assembly.GetCallingAssembly().GetName().GetPublicKey());

            // When the caller has the same public key as this assembly, every component assembly
            // must match that key or pass TypeManager.IsAssemblyAuthorized; otherwise no key check
            // runs.
            bool calledFromTestHarness = callingAssemblyBlob == null || thisAssemblyBlob.Equals(callingAssemblyBlob);
            List<string> onames = new System.Collections.Generic.List<string>();
            List<string> ccnames = new System.Collections.Generic.List<string>();
            // A type is skipped, and the scan goes on, when its assembly fails the key check or it
            // lacks ClientComponentAttribute; ArgumentNullException and FileNotFoundException are
            // traced and the scan continues.
            foreach (Type clientComponentType in componentTypes)
            {
                //Make sure all of the assemblies that we are loading are strongly named assemblies.
                try
                {
                    if (calledFromTestHarness)
                    {
                        Assembly assembly = clientComponentType.Assembly;
                        System.Security.Permissions.StrongNamePublicKeyBlob foundBlob = new System.Security.Permissions.StrongNamePublicKeyBlob(assembly.GetName().GetPublicKey());
                        if (!thisAssemblyBlob.Equals(foundBlob) && !TypeManager.IsAssemblyAuthorized(assembly))
                        {
                            if (_trace.TraceError)
                            {
                                System.Diagnostics.Trace.WriteLine("The assembly you are trying to load is not signed by a valid key " + clientComponentType.Assembly.GetName());
                            }
                            continue;
                        }
                    }
                    // Only the first ClientComponentAttribute found, inherited ones included, is
                    // used.
                    Attribute[] att = clientComponentType.GetCustomAttributes(typeof(ClientComponentAttribute), true) as Attribute[];

                    if (att.Length == 0 || att == null)
                    {
                        continue;
                    }

                    ClientComponentAttribute clientComponentAttribute = att[0] as ClientComponentAttribute;

                    //generic client components does not have an object type
                    if (clientComponentAttribute.ObjectType == null)
                    {
                        // ComponentType must be unique among generic components. Add throws
                        // ArgumentException on a duplicate key, and the catches below handle only
                        // ArgumentNullException and FileNotFoundException.
                        _clientComponentsEX.Add(clientComponentAttribute.ComponentType, clientComponentType);
                        _clientComponentsEXType.Add(clientComponentType, clientComponentType);
                    }
                    else
                    {
                        // For typed components the first type found for an object type wins; later
                        // types for the same object type are skipped without a trace.
                        if (!_clientComponentsEX.ContainsKey(clientComponentAttribute.ObjectType.FullName))
                        {
                            _clientComponentsEX.Add(clientComponentAttribute.ObjectType.FullName, clientComponentType);
                            _clientComponentsEXType.Add(clientComponentType, clientComponentType);
                            // Only components without PrivilegeClientComponentAttribute and whose
                            // ComponentType is not "Viewer" are reported to the server; both lists
                            // grow together so their indexes stay paired.
                            object[] attrs = clientComponentType.GetCustomAttributes(typeof(PrivilegeClientComponentAttribute), true);
                            if (attrs == null || attrs.Length == 0)
                            {
                                if (!clientComponentAttribute.ComponentType.Equals("Viewer"))
                                {
                                    ccnames.Add(clientComponentType.FullName);
                                    onames.Add(clientComponentAttribute.ObjectType.FullName);
                                }
                            }
                        }
                    }
                }
                catch (ArgumentNullException exNull)
                {
                    if (_trace.TraceError)
                    {
                        System.Diagnostics.Trace.WriteLine(String.Format(CultureInfo.CurrentCulture, "Client Component could not be loaded. {0}", exNull.Message));
                    }
                }
                catch (System.IO.FileNotFoundException exFnf)
                {
                    if (_trace.TraceError)
                    {
                        System.Diagnostics.Trace.WriteLine(String.Format(CultureInfo.CurrentCulture, "Client Component could not be loaded. {0}", exFnf.Message));
                    }
                }
            }

            Type[] executorTypes = TypeManager.Instance.FindTypesByInterface(typeof(IBroadcastExecutor));

            foreach (Type executorType in executorTypes)
            {
                // The broadcast tables survive UnloadClientComponents, so this check keeps a
                // reload from adding an executor type twice; each new type gets its plain list and
                // its by-type table together.
                if (!_broadCastExecutors.ContainsKey(executorType.FullName))
                {
                    _broadCastExecutors.Add(executorType.FullName, new List<EventHandler<BroadcastExecutorEventArgs>>() as IList<EventHandler<BroadcastExecutorEventArgs>>);
                    _broadCastByTypeExecutors.Add(executorType.FullName, new Dictionary<String, IList<EventHandler<BroadcastExecutorEventArgs>>>() as IDictionary<String, IList<EventHandler<BroadcastExecutorEventArgs>>>);
                }
            }

            // Reads every StateImage object from the server; the using block disposes the
            // collection once the cache holds its entries.
            using (IDataServiceCollection images = ClientServerConnection.Instance.FindCollection(typeof(StateImage), null, null) as IDataServiceCollection)
            {
                if (images != null)
                {
                    lock (_stateImagesCache)
                    {
                        // Images are grouped by referenced object, then by
                        // MonitorStatePropertyValue. For example, when two images for the same
                        // object both have value 2, the first is kept and the second is traced as
                        // a duplicate.
                        foreach (DataServiceObject dso in images)
                        {
                            IStateImage imageFound = dso as IStateImage;
                            // Images without a referenced object type cannot be keyed and are
                            // skipped.
                            if (imageFound.ReferenceObjectType != null)
                            {
                                ObjectKey OBJK = new ObjectKey(imageFound.ReferenceObjectType, imageFound.ReferenceObjectID);
                                if (_stateImagesCache.ContainsKey(OBJK))
                                {
                                    if (!_stateImagesCache[OBJK].ContainsKey(imageFound.MonitorStatePropertyValue))
                                    {
                                        _stateImagesCache[OBJK].Add(imageFound.MonitorStatePropertyValue, imageFound);
                                    }
                                    else
                                    {
                                        if (_trace.TraceError)
                                        {
                                            System.Diagnostics.Trace.WriteLine(String.Format(System.Globalization.CultureInfo.InvariantCulture, "Duplicate Image for {0} {1} for MonitorStatePropertyValue {2}", imageFound.ReferenceObjectType.Name, imageFound.ReferenceObjectID, imageFound.MonitorStatePropertyValue));
                                        }
                                    }
                                }
                                else
                                {
                                    IDictionary<Int32, IStateImage> imageForObject = new Dictionary<Int32, IStateImage>();
                                    imageForObject.Add(imageFound.MonitorStatePropertyValue, imageFound);
                                    _stateImagesCache.Add(OBJK, imageForObject);
                                }
                            }
                        }
                    }
                }
            }

            // Subscribing after the initial fill means notifications update an already populated
            // cache; UnloadClientComponents removes the same three handlers.
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), new String[] { typeof(StateImage).FullName }, new EventHandler(StateImageChanged), NotificationReturn.None);
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs), new String[] { typeof(StateImage).FullName }, new EventHandler(StateImageDeleted));
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs), new String[] { typeof(StateImage).FullName }, new EventHandler(StateImageCreated), NotificationReturn.None);

            // Stored so the component lists can be sent again whenever server communication is
            // restored.
            _ccnames = ccnames.ToArray();
            _onames = onames.ToArray();
            UpdateServerComponentList(ClientServerConnection.Instance.PrimaryServerUri);
            ClientServerConnection.ServerCommunicationRestored += new EventHandler(ClientServerConnection_ServerCommunicationRestored);

            return true;
        }

        static void ClientServerConnection_ServerCommunicationRestored(object sender, EventArgs e)
        {
            // Resends the stored component lists to the URI carried by the restore notification; e
            // must be a ServerStatusEventArgs.
            UpdateServerComponentList((e as ServerStatusEventArgs).UriChanged);
        }

        static void UpdateServerComponentList(Uri server)
        {
            // Nothing is sent after an unload or before the first successful load, when the arrays
            // are null.
            if (_onames == null || _ccnames == null)
                return;

            try
            {
                // Sends copies of the object-type names and component-type names as the
                // IConsentAuthority "UpdateComponents" request. Any exception is swallowed, so a
                // failed send never interrupts loading or the restore handler.
                ClientServerConnection.Instance.ServiceRequest(server, typeof(IConsentAuthority).FullName, "UpdateComponents", new object[] { _onames.ToArray(), _ccnames.ToArray() });
            }
            catch { }
        }

        /// <summary>
        /// Gets a client component based on the object type provided.
        /// </summary>
        /// <param name="objectType">The object type used to look up a client component that supports it.</param>
        /// <returns>A <see cref="IClientComponent"/> that can be used to work with specific object types.</returns>
        public static IClientComponent GetComponent(Type objectType)
        {
            // Unlike the (Type, Boolean) overload, this one throws on null; after an unload it
            // returns null.
            if (objectType == null)
            {
                throw new ArgumentNullException("objectType");
            }
            if (_clientComponentsEX == null)
            {
                return null;
            }
            // Typed components are keyed by the object type's full name, and the result is a new
            // instance with its executors wired.
            return GetComponentForType(objectType.FullName, true);
        }

        /// <summary>
        /// Removes a client component for the given object type.
        /// </summary>
        public static Boolean RemoveComponent(Type objectType)
        {
            if (objectType == null)
            {
                throw new ArgumentNullException("objectType");
            }
            if (_clientComponentsEX == null)
            {
                return false;
            }
            // Removes both the lookup entry and the implementation type, so
            // DoesClientComponentTypeExist reports false afterwards; instances already handed out
            // are not tracked and are unaffected.
            if (_clientComponentsEX.ContainsKey(objectType.FullName))
            {
                Type t = _clientComponentsEX[objectType.FullName];
                _clientComponentsEX.Remove(objectType.FullName);
                _clientComponentsEXType.Remove(t);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes a client component for the given component type.
        /// </summary>
        public static Boolean RemoveComponent(string componentType)
        {
            if (componentType == null)
            {
                throw new ArgumentNullException("componentType");
            }
            // An empty string is rejected with the same ArgumentNullException as null.
            if (componentType.Length == 0)
            {
                throw new ArgumentNullException("componentType");
            }
            if (_clientComponentsEX == null)
            {
                return false;
            }
            // Uses the same key space as the Type overload, so an object type's full name works
            // here as well as a generic ComponentType.
            if (_clientComponentsEX.ContainsKey(componentType))
            {
                Type t = _clientComponentsEX[componentType];
                _clientComponentsEX.Remove(componentType);
                _clientComponentsEXType.Remove(t);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Determines if there is a client component already for this type.
        /// </summary>
        public static bool DoesClientComponentTypeExist(Type t)
        {
            if (t == null)
            {
                throw (new ArgumentNullException("t"));
            }
            if (_clientComponentsEXType == null)
            {
                return false;
            }
            // Checks the implementation type, not the object type it serves.
            return _clientComponentsEXType.ContainsKey(t);
        }

        /// <summary>
        /// Gets a client component based on the object type provided.
        /// </summary>
        /// <param name="objectType">The object type used to look up a client component that supports it.</param>
        /// <param name="includeExecutors">If true it will register all the executors as well.</param>
        /// <returns>A <see cref="IClientComponent"/> that can be used to work with specific object types.</returns>
        public static IClientComponent GetComponent(Type objectType, Boolean includeExecutors)
        {
            // Null yields null rather than an exception. With includeExecutors false, the instance
            // is created without its executors registered or wired.
            if (objectType == null)
            {
                return null;
            }
            return GetComponentForType(objectType.FullName, includeExecutors);
        }

        /// <summary>
        /// Gets a client component based on the component type provided.
        /// </summary>
        /// <param name="componentType">The component type</param>
        /// <returns>A <see cref="IClientComponent"/> that can be used to work with specific object types.</returns>
        public static IClientComponent GetComponent(String componentType)
        {
            // Accepts either a generic ComponentType or an object type's full name, since both are
            // keys of the same map.
            return GetComponentForType(componentType, true);
        }

        public static IDictionary<KeyValuePair<Type, String>, int> MaxUserInterfaces
        {
            get
            {
                // Live dictionary filled by InitializeComponent; UnloadClientComponents does not
                // clear it.
                return _maxUserInterafaces;
            }
        }
        /// <summary>
        /// Gets a client component based on the object type and the component type.
        /// </summary>
        /// <param name="objectType">The type to find the client component for.</param>
        /// <param name="componentType">The component type you are looking for.</param>
        /// <returns>A <see cref="IClientComponent"/> that can be used to work with specific object types.</returns>
        public static IClientComponent GetComponent(Type objectType, String componentType)
        {
            if (objectType == null)
            {
                throw new ArgumentNullException("objectType");
            }
            if (componentType == null)
            {
                throw new ArgumentNullException("componentType");
            }
            // The component for the object type must also report the requested ComponentType,
            // compared by ordinal string equality; on a mismatch the method traces and returns
            // null.
            IClientComponent cc = GetComponentForType(objectType.FullName, true);
            if (cc != null && cc.ComponentType==componentType)
            {
                return cc;
            }
            if (_trace.TraceError)
            {
                System.Diagnostics.Trace.WriteLine(String.Format(CultureInfo.InvariantCulture, "No client component found for {0}", componentType));
            }
            return null;
        }

        /// <summary>
        /// Unloads the client components.
        /// </summary>
        public static void UnloadClientComponents()
        {
            // New delegates for the same static methods compare equal to the ones registered at
            // load, so these calls detach them.
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), new EventHandler(StateImageChanged));
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectDeletedEventArgs), new EventHandler(StateImageDeleted));
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectCreatedEventArgs), new EventHandler(StateImageCreated));
            ClientServerConnection.ServerCommunicationRestored -= new EventHandler(ClientServerConnection_ServerCommunicationRestored);

            // Nulling the name arrays stops later restore notifications from sending anything.
            _ccnames = null;
            _onames = null;

            if (_clientComponentsEX != null)
            {
                _clientComponentsEX.Clear();
                _clientComponentsEX = null;
            }

            if (_clientComponentsEXType != null)
            {
                _clientComponentsEXType.Clear();
                _clientComponentsEXType = null;
            }

            if (_currentOperatorStack != null)
            {
                // Every operator, including the one pushed at load, is disposed as it is popped.
                while (_currentOperatorStack.Count != 0)
                {
                    _currentOperatorStack.Pop().Dispose();
                }
                _currentOperatorStack = null;
            }

            if (_stateImagesCache != null)
            {
                // Clearing under the lock waits for any reader or handler currently holding it
                // before the field is nulled.
                lock (_stateImagesCache)
                {
                    _stateImagesCache.Clear();
                    _stateImagesCache = null;
                }
            }
        }

        /// <summary>
        /// pushes a new current operator onto the current operator stack
        /// </summary>
        /// <param name="wp">WorkStation/Creds string</param>
        public static bool PushCurrentOperator(String wp)
        {
            // Works only while a stack exists, which is from type initialization until
            // UnloadClientComponents and again after the next load.
            if (_currentOperatorStack != null)
            {
                CurrentOperator Op = new CurrentOperator(wp);
                // On a failed login the stack is left unchanged and the new operator is disposed.
                if (Op != null && Op.SuccessFullLogin)
                {
                    _currentOperatorStack.Push(Op);
                    return true;
                }
                Op.Dispose();
            }
            return false;
        }

        /// <summary>
        /// pops the current operator off the current operator stack
        /// </summary>
        public static void PopCurrentOperator()
        {
            // An empty stack is a no-op; popping the operator pushed at load leaves
            // TheCurrentOperator null.
            if (_currentOperatorStack != null && _currentOperatorStack.Count > 0)
            {
                _currentOperatorStack.Pop().Dispose();
            }
        }

        /// <summary>
        /// gives the number of current operators on the stack
        /// </summary>
        public static Int32 NumberOfOperatorsOnStack
        {
            get
            {
                if (_currentOperatorStack == null)
                {
                    return 0;
                }
                return _currentOperatorStack.Count;
            }
        }

        /// <summary>
        /// Created at type initialization so PushCurrentOperator works before loading;
        /// UnloadClientComponents sets it to null and LoadClientComponents recreates it.
        /// </summary>
        private static Stack<CurrentOperator> _currentOperatorStack = new Stack<CurrentOperator>();
        #endregion

        #region Private Methods

        /// <summary>
        /// Gets the client component to use with the given component type.
        /// </summary>
        private static IClientComponent GetComponentForType(String componentType, Boolean includeExecutors)
        {
            // Each call creates a new component instance; the instances themselves are never
            // cached.
            if (_clientComponentsEX != null && _clientComponentsEX.ContainsKey(componentType))
            {
                // InitializeComponent returns null when the component declines to load or
                // initialize, or when construction throws; that null is returned as is.
                ClientComponentBase cc = InitializeComponent(_clientComponentsEX[componentType]);
                if (cc != null && includeExecutors==true)
                {
                    // Executors must be registered before the loop reads cc.Executors. Each
                    // broadcast executor is then routed to the shared dispatcher, and every
                    // executor gets a reference back to its component.
                    cc.RegisterExecutors();
                    foreach (IExecutor exec in cc.Executors.Values)
                    {
                        if (exec is IBroadcastExecutor)
                        {
                            (exec as IBroadcastExecutor).ExecuteInvoked += new EventHandler<BroadcastExecutorEventArgs>(ClientComponentsManager_ExecuteInvoked);
                        }
                        exec.ClientComponent = cc;
                    }
                }
                return cc;
            }
            else
            {
                if (_trace.TraceError)
                {
                    System.Diagnostics.Trace.WriteLine("No client component found for " + componentType);
                }
                return null;
            }
        }

        /// <summary>
        /// Creates an instance of the Client Component specified by the <paramref name="componentType"/>.
        /// This method will check if the component is licensed based on the current license and return null or the newly created component.
        /// </summary>
        private static ClientComponentBase InitializeComponent(Type componentType)
        {
            try
            {
                ClientComponentBase cc = componentType.InvokeMember(null, BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance | BindingFlags.CreateInstance, null, null, null, CultureInfo.InvariantCulture) as ClientComponentBase;
                if (!cc.LoadComponent())
                {
                    return null;
                }
                if (!cc.InitComponent())
                {
                    if (_trace.TraceError)
                    {
                        System.Diagnostics.Trace.WriteLine("Invalid client component. " + componentType.Name);
                    }
                    return null;
                }
                if (cc.HasEditUserInterface && !_maxUserInterafaces.ContainsKey(new KeyValuePair<Type, string>(componentType, "Edit")) && cc.ComponentEditGUIAttribute != null && cc.ComponentEditGUIAttribute.Max != -1)
                {
                    _maxUserInterafaces.Add(new KeyValuePair<Type, string>(componentType, "Edit"), cc.ComponentEditGUIAttribute.Max);
                }
                if (cc.HasViewUserInterface && !_maxUserInterafaces.ContainsKey(new KeyValuePair<Type, string>(componentType, "View")) && cc.ComponentViewGUIAttribute!=null && cc.ComponentViewGUIAttribute.Max!=-1)
                {
                    _maxUserInterafaces.Add(new KeyValuePair<Type, string>(componentType, "View"), cc.ComponentViewGUIAttribute.Max);
                }
                return cc;
            }
            catch (System.IO.FileLoadException exFLE)
            {
                if (_trace.TraceError)
                {
                    System.Diagnostics.Trace.WriteLine("The constructor for: " + componentType.Name + "could not be called. " + exFLE.Message);
                }
            }
            catch (System.ArgumentException exArg)
            {
                if (_trace.TraceError)
                {
                    System.Diagnostics.Trace.WriteLine("The constructor for: " + componentType.Name + "could not be called. " + exArg.Message);
                }
            }
            catch (TargetInvocationException exAF)
            {
                if (_trace.TraceError)
                {
                    System.Diagnostics.Trace.WriteLine("The constructor for: " + componentType.Name + "could not be called. " + exAF.Message);
                }
            }
            catch (MissingMemberException exME)
            {
                if (_trace.TraceError)
                {
                    System.Diagnostics.Trace.WriteLine("The constructor for: " + componentType.Name + "could not be called. " + exME.Message);
                }
            }
            catch (MethodAccessException exMA)
            {
                if (_trace.TraceError)
                {
                    System.Diagnostics.Trace.WriteLine("The constructor for: " + componentType.Name + "could not be called. " + exMA.Message);
                }
            }
            catch (Exception exc)
            {
                if (_trace.TraceError)
                {
                    System.Diagnostics.Trace.WriteLine("There was an error Loading the " + componentType.Name + " client component. " + exc.Message);
                }
            }
            
            return null;
        }
        /// <summary>
        /// sender is the updated StateImage. It replaces the cached entry only when that object and
        /// state value are already cached; new combinations are not added here.
        /// </summary>
        private static void StateImageChanged(object sender, EventArgs args)
        {
            _changedMutex.WaitOne();
            try
            {
                StateImage image = sender as StateImage;
                if (image != null)
                {
                    ObjectKey key = new ObjectKey(image.ReferenceObjectType, image.ReferenceObjectID);
                    lock (_stateImagesCache)
                    {
                        // StateImagesFromObjectKey takes the same lock again, which Monitor allows
                        // on the thread that already holds it.
                        IDictionary<Int32, IStateImage> images = StateImagesFromObjectKey(key);
                        IStateImage oldImage = null;
                        if (images != null && images.TryGetValue(image.MonitorStatePropertyValue, out oldImage))
                        {
                            if (oldImage != null)
                            {
                                // Drops the old bytes from the image cache, so a decoded image for
                                // that content key is no longer served.
                                RemoveImage(oldImage.Image);
                            }
                            images[image.MonitorStatePropertyValue] = image;
                        }
                    }
                }
            }
            catch (ArgumentException exArg)
            {
                if (_trace.TraceError)
                {
                    System.Diagnostics.Trace.WriteLine("Problem with the state image cache" + exArg.Message);
                }
            }
            finally
            {
                // Released in finally, so the mutex is freed even when an exception other than
                // ArgumentException leaves the method.
                _changedMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// sender is the ObjectKey of the deleted image, with the state value in its Tag under
        /// "MonitorStatePropertyValue"; a key without tag entries is only traced.
        /// </summary>
        private static void StateImageDeleted(object sender, EventArgs args)
        {
            _deletedMutex.WaitOne();
            try
            {
                ObjectKey objKey = sender as ObjectKey;
                if (objKey != null && objKey.Tag != null && objKey.Tag.Count != 0)
                {

                    Int32 monitorStatePropertyValue = (Int32)objKey.Tag["MonitorStatePropertyValue"];
                    lock (_stateImagesCache)
                    {
                        // Scans the images of every object that has the state value and removes
                        // the one whose ObjectKey matches. Returning right after the removal stops
                        // enumerating the modified dictionary, and finally still releases the
                        // mutex.
                        foreach (IDictionary<Int32, IStateImage> images in _stateImagesCache.Values)
                        {
                            if (images.ContainsKey(monitorStatePropertyValue))
                            {
                                foreach (IStateImage image in images.Values)
                                {
                                    if (image.ObjectKey == objKey)
                                    {
                                        // Removing by key/value pair deletes the entry only if it
                                        // still holds this image.
                                        images.Remove(new KeyValuePair<Int32, IStateImage>(monitorStatePropertyValue, image));
                                        RemoveImage(image.Image);
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (_trace.TraceError)
                    {
                        System.Diagnostics.Trace.WriteLine("State Images cache could not remove state image");
                    }
                }
            }
            catch (ArgumentException exArg)
            {
                if (_trace.TraceError)
                {
                    System.Diagnostics.Trace.WriteLine("Problem with the state image cache" + exArg.Message);
                }
            }
            finally
            {
                _deletedMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// sender is the new IStateImage. A second image for an object and state value already
        /// cached makes Add throw ArgumentException, which is traced, so the cached image stays.
        /// </summary>
        private static void StateImageCreated(object sender, EventArgs args)
        {
            _createdMutex.WaitOne();
            try
            {
                IStateImage image = sender as IStateImage;
                if (image != null)
                {
                    ObjectKey key = new ObjectKey(image.ReferenceObjectType, image.ReferenceObjectID);
                    lock (_stateImagesCache)
                    {
                        if (_stateImagesCache.ContainsKey(key))
                        {
                            _stateImagesCache[key].Add(image.MonitorStatePropertyValue, image);
                        }
                        else
                        {
                            IDictionary<Int32, IStateImage> images = new Dictionary<Int32, IStateImage>();
                            images.Add(image.MonitorStatePropertyValue, image);
                            _stateImagesCache.Add(key, images);
                        }
                    }
                }
            }
            catch (ArgumentException exArg)
            {
                if (_trace.TraceError)
                {
                    System.Diagnostics.Trace.WriteLine("Problem with the state image cache" + exArg.Message);
                }
            }
            finally
            {
                _createdMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Sends a broadcast first to every handler for e.VerbName, then to the handlers for that
        /// verb and the target type's full name. For example, verb V on type T runs Broadcast[V]
        /// and then BroadcastByType[V][full name of T]. e.VerbName must be a key added at load,
        /// since both indexers throw KeyNotFoundException otherwise.
        /// </summary>
        private static void ClientComponentsManager_ExecuteInvoked(object sender, BroadcastExecutorEventArgs e)
        {
            IList<EventHandler<BroadcastExecutorEventArgs>> invoko = _broadCastExecutors[e.VerbName];
            if (invoko != null && invoko.Count != 0)
            {
                for (int i = 0; i < invoko.Count; i++)
                {
                    invoko[i].Invoke(sender, e);
                }
            }
            Type targetType = e.TargetType;
            // A null target type skips the by-type handlers.
            if (targetType != null && _broadCastByTypeExecutors[e.VerbName].ContainsKey(targetType.FullName))
            {
                IList<EventHandler<BroadcastExecutorEventArgs>> invok = _broadCastByTypeExecutors[e.VerbName][targetType.FullName];
                if (invok != null && invok.Count != 0)
                {
                    for (int i = 0; i < invok.Count; i++)
                    {
                        invok[i].Invoke(sender, e);
                    }
                }
            }
        }
        #endregion
    }
}
