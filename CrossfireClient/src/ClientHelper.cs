/*
 * Connects a client to application servers and gives UI code a simple interface for reading,
 * saving and acting on server objects. SetupConnection loads assemblies through TypeManager, then
 * blocks while a thread-pool worker retries wiring the servers. Only if that succeeds and the
 * current operator is an administrator does it turn on the heartbeat, hook connection events and
 * load the client components. Object lookups, queries and saves take a static lock shared by every
 * instance. GetObjects runs a count query first, refuses more than 2500 rows, then fetches and
 * flattens the rows into a UIDataCollection. Dispose disconnects and clears the static events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Reflection;
using System.Threading;
using System.Security.Principal;
using UtilityLibrary;
using LanneDex.NextGen.Common.SecurityObjects;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Client.ClientComponents;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Server.DataServiceLayer;

namespace CrossfireClient
{
    public class ClientHelper : IDisposable, IClientHelper
    {
        /// <summary>
        /// Standard .NET pattern: month, day and year without padding, 12-hour time, six
        /// fractional-second digits and the AM/PM designator.
        /// </summary>
        public const string DateTimeFormat = "M/d/y h:m:s.ffffff tt";
        /// <summary>
        /// Caps the attempts in TryConnect; a failed attempt sleeps 500 ms, so ten failures add
        /// about five seconds of sleep on top of the wiring time.
        /// </summary>
        public const int MaxRetries = 10;
        private bool _clientIsConnected;
        /// <summary>
        /// Makes sure ClientComponentsManager loads components once; LoadClientComponents sets it
        /// and UnloadClientComponents clears it.
        /// </summary>
        private bool IsLoadedComponents { get; set; }
        /// <summary>
        /// Static, so GetObjects, GetObject and PersistObject are serialized across all
        /// ClientHelper instances, not just within one.
        /// </summary>
        public static object synchronizer = new object();

        /// <summary>
        /// These events are static and are shared by every instance; the private handlers below
        /// raise them, and Dispose sets them to null, which drops subscribers registered through
        /// any instance.
        /// </summary>
        public static event RestoredCommunicationDelegate RestoredCommunicationEvent;
        public static event CommunicationErrorDelegate CommunicationErrorEvent;
        public static event LostCommunicationDelegate LostCommunicationEvent;
        protected ILoggingService LoggingService { get; set; }
        /// <summary>
        /// ConnectToServer waits on this, and TryConnect signals it when wiring ends, whether it
        /// succeeds or fails.
        /// </summary>
        private AutoResetEvent _autoResetEvents = new AutoResetEvent(false);

        public ClientHelper(ILoggingService loggingService)
        {
            this.LoggingService = loggingService;
        }

        /// <summary>
        /// Holds the message of the latest failure seen by GetObjects or TryConnect; callers read
        /// it after getting a null or empty result.
        /// </summary>
        public string ClientError { get; set; }
        /// <summary>
        /// Set by TryConnect to the name of the server that was wired.
        /// </summary>
        public string CurrentApplicationServer { get; set; }
        public bool ClientIsConnected
        {
	        get { return _clientIsConnected; }
	        set { _clientIsConnected = value; }
        }

        /// <summary>
        /// Order matters: types must be loaded before wiring, and ConnectToServer returns only
        /// after TryConnect finishes. Because &amp;&amp; short-circuits, the server lookup in
        /// IsSystemAll runs only once connected. A non-administrator stays connected but gets no
        /// heartbeat, no event hooks and no components.
        /// </summary>
        public void SetupConnection(string baseDirectory)
        {
            this.LoadAssemblies(baseDirectory);
            this.ConnectToServer();
	        if (ClientIsConnected && IsSystemAll)
	        {
				SetHeartBeat();
				LoadClientComponents();	        
	        }			
        }

        public bool KeepTrying { get; set; }

        /// <summary>
        /// Keeps the loaded types that carry an attribute, inherited ones included, whose type name
        /// contains "PersistentClassAttribute"; Attribute.TypeId returns the attribute's own type
        /// by default. The break adds a type at most once. Returns an empty list when no types are
        /// loaded.
        /// </summary>
        public List<Type> GetObjectTypes()
        {
            List<Type> types = new List<Type>();
            var objectKeyType = LanneDex.CrossFire.Common.Core.TypeManager.Instance.GetTypes();
            if (objectKeyType != null && objectKeyType.Count() != 0)
            {
                foreach (Type t in objectKeyType)
                {
                    object[] attributes = t.GetCustomAttributes(true);
                    foreach (object attrib in attributes)
                    {
                        Type a = ((Attribute)attrib).TypeId as Type;
                        if (a != null && a.FullName.IndexOf("PersistentClassAttribute") != -1)
                        {
                            types.Add(t);
                            break;
                        }
                    }
                }
            }
            return types;
        }

        /// <summary>
        /// Returns null if TypeManager doesn't know the type, or if the count query gives null, a
        /// server error, zero rows or too many rows; ClientError then says why. Otherwise it runs
        /// the full query and flattens the rows. Example: a count of 3000 sets ClientError to the
        /// "To many rows ... 3000" message and returns null.
        /// </summary>
        public UIDataCollection GetObjects(Type dataType, string whereClause, object[] args, bool loadContainer)
        {
            UIDataCollection dataCollection = null;
            lock (synchronizer)
            {
                 // dataType is swapped for TypeManager's type with the same full name, so later
                 // queries use the loaded type.
                 var type = from t in LanneDex.CrossFire.Common.Core.TypeManager.Instance.GetTypes()
                            where t.FullName == dataType.FullName 
                            select t;
            
                if (type != null && type.Count() != 0)
                {
                    dataType = type.First();
                }
                else
                {
                    return null;
                }
                
                // Cheap count query so that large result sets are rejected before any rows are
                // fetched.
                object result = GetObjectCount(dataType, whereClause);
                if (result == null)
                {
                    ClientError = "No data available.";
                    return null;
                }
                
                // A ServerResult in place of a collection signals failure; the exception message
                // is used if present, otherwise the fault message.
                if (result is LanneDex.CrossFire.Common.Core.ServerResult)
                {
                    var serverResult = result as LanneDex.CrossFire.Common.Core.ServerResult;
                    this.ClientError = serverResult.Exception != null ? serverResult.Exception.Message : serverResult.Fault.Message;
                }
                else
                {
                    var collection = result as LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceCollection;
                    if (collection.Count() == 0)
                    {
                        ClientError = "No data available.";
                    }
                    else
                    {
                        // The limit is inclusive: 2500 rows are fetched, 2501 are rejected.
                        if (collection.Count() > 2500)
                        {
                            ClientError = String.Format("To many rows to retrieve: {0}.  2500 rows is the maximum allowed.  Please apply filter.", collection.Count());
                            collection.Dispose();
                        }
                        else
                        {
                            // The count collection is released before the second query is issued.
                            collection.Dispose();
                            result = GetObjects(dataType, whereClause);

                            if (result is LanneDex.CrossFire.Common.Core.ServerResult)
                            {
                                var serverResult = result as LanneDex.CrossFire.Common.Core.ServerResult;
                                this.ClientError = serverResult.Exception != null ? serverResult.Exception.Message : serverResult.Fault.Message;
                            }
                            try
                            {
                                collection = result as IDataServiceCollection;
                                dataCollection = LoadUIDataCollection(collection, loadContainer);
                            }
                            catch (Exception ex) {
                                ClientError = ex.Message;
                            }
                            finally
                            {
                                // The rows have already been copied into the UIDataCollection, so
                                // the server collection can be released here.
                                if (collection != null)
                                {
                                    collection.Dispose();
                                }
                            }
                        }
                    }
                }
                return dataCollection; 
            }
        }

        public object GetObject(Type objectType, int objectID)
        {
            // Defaults to not loading the container.
            return GetObject(objectType, objectID, false);            
        }
        public object GetObject(Type objectType, int objectID, bool loadContainer)
        {
            lock (synchronizer)
            {
                // Lookup by numeric ID under the shared lock.
                return ClientServerConnection.Instance.FindObject(objectType, objectID, loadContainer);
            }
        }
        public object GetObject(Type objectType, string whereClause, object[] args, bool loadContainer)
        {
            lock (synchronizer)
            {
                // Lookup by filter and arguments under the shared lock.
                return ClientServerConnection.Instance.FindObject(objectType, whereClause, args, loadContainer);
            }
        }
        public string GetCurrentOperatorName()
        {
            // Returns null when no operator is current.
            string name = null;
            if (LanneDex.CrossFire.Common.Objects.Operator.GetCurrentOperator() != null)
            {
                name = LanneDex.CrossFire.Common.Objects.Operator.GetCurrentOperator().Name;
            }
            return name;
        }

        /// <summary>
        /// Saves under the shared lock, stamped with the current operator. A server exception or
        /// fault becomes a plain Exception that carries only the message; the exception is checked
        /// first.
        /// </summary>
        public void PersistObject(LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject idso)
        {
            lock (synchronizer)
            {
                // persist changes
                LanneDex.CrossFire.Common.Core.ServerResult serverResult = ClientServerConnection.Instance.PersistObject(idso, LanneDex.CrossFire.Common.Objects.Operator.GetCurrentOperator());
                if (serverResult.Exception != null)
                {
                    throw new Exception(serverResult.Exception.Message);
                }
                if (serverResult.Fault != null)
                {
                    throw new Exception(serverResult.Fault.Message);
                }
            }
        }

        public bool IsLicensed(string componentDescription)
        {
            bool isValid = false;
            ServerResult servResult = null;
            // A generic service request: the license provider is named by its interface's full
            // name and the method by a string, with the component description as the only
            // argument.
            servResult = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.ServiceRequest(typeof(TORLEVO.Enterprise.Common.Services.ILicenseProvider).FullName, "IsFeatureLicensed", new object[] { componentDescription, });
            // With no fault, OperationResult is expected to be a boolean; with a fault, the result
            // stays false.
            if (servResult.Fault == null)
            {
                isValid = (bool)servResult.OperationResult;
            }
            return isValid;
        }
        
        public void SetHeartBeat()
        {
            LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.HeartBeat = true;
        }

        /// <summary>
        /// A name that matches no loaded type gives null, which is then passed to the Type
        /// overload.
        /// </summary>
        public ICollection GetComponentsVerbs(string dataObjectType)
        {
            Type dataObject = LanneDex.CrossFire.Common.Core.TypeManager.Instance.GetTypes()
                                            .Where(type => type.FullName == dataObjectType).FirstOrDefault();
            return GetComponentsVerbs(dataObject);
        }

        /// <summary>
        /// The verbs are the keys of the component's executors; an empty list comes back when the
        /// type has no component or no keys.
        /// </summary>
        public ICollection GetComponentsVerbs(Type dataObjectType)
        {
            IClientComponent component = ClientComponentsManager.GetComponent(dataObjectType);
            if (component == null) return new List<string>();
            if (component.Executors.Keys == null) return new List<string>();
            return component.Executors.Keys;            
        }
        /// <summary>
        /// Does nothing when the type has no component or the object isn't found. Otherwise it
        /// queues the object's key on the component and runs the edit executor verb on it.
        /// </summary>
        public void LoadEditorForObjectType(Type dataObjectType, int objectId)
        {
            IClientComponent component = ClientComponentsManager.GetComponent(dataObjectType);
            if (component == null) return;
            IDataServiceObject data = ClientServerConnection.Instance.FindObject(dataObjectType, objectId) as IDataServiceObject;
            if (data != null)
            {
                component.DataObjectKeys.Add(data.ObjectKey);
                component.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", null);
            }

        }
        /// <summary>
        /// Resolves the type by full name, then defers to the Type overload.
        /// </summary>
        public void ExecuteVerb(string dataObjectType, int objectId, string verb)
        {
            Type dataObject =  LanneDex.CrossFire.Common.Core.TypeManager.Instance.GetTypes()
                                            .Where(type => type.FullName == dataObjectType).FirstOrDefault();
            ExecuteVerb(dataObject, objectId, verb);
        }
        /// <summary>
        /// Same flow as LoadEditorForObjectType, but with a verb supplied by the caller.
        /// </summary>
        public void ExecuteVerb(Type dataObjectType, int objectId, string verb)
        {
            IClientComponent component = ClientComponentsManager.GetComponent(dataObjectType);
            if (component == null) return;
            IDataServiceObject data = ClientServerConnection.Instance.FindObject(dataObjectType, objectId) as IDataServiceObject;
            if (data != null)
            {
                component.DataObjectKeys.Add(data.ObjectKey);
                component.ExecuteVerb(verb, null);
            }

        }

        /// <summary>
        /// Every read goes to the server: it reloads the current operator by key with its
        /// container, stamps the active application ID, caches its privileges and returns
        /// IsAdministrator. It returns false when there is no current operator or the reload finds
        /// nothing.
        /// </summary>
        public bool IsSystemAll
        {
            get
            {
                var o = LanneDex.CrossFire.Common.Objects.Operator.GetCurrentOperator() as LanneDex.CrossFire.Common.Objects.Operator;
                if (o != null)
                {
                    o = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(o.ObjectKey,true) as LanneDex.CrossFire.Common.Objects.Operator;
                    if (o != null)
                    {
                        var id = LanneDex.CrossFire.Common.ClientInterfaceLayer.CallerContext.ActiveApplicationID;
                        o.CurrentClientApplicationGuid = id;
                        o.CacheActivePrivileges();
                        return o.IsAdministrator;
                    }
                }
                return false;
            }
        }
        public bool DoesOperatorExist
        {
            get
            {
                // True only when a current operator exists and is an Operator.
                return LanneDex.CrossFire.Common.Objects.Operator.GetCurrentOperator() is LanneDex.CrossFire.Common.Objects.Operator;
            }
        }

	    public bool IsWindowsAdministrator
	    {
	        get
	        {
	            // Checks the process's Windows identity against the built-in Administrators role.
	            WindowsIdentity windowsIdentity = WindowsIdentity.GetCurrent();
	            WindowsPrincipal windowsPrincipal = new WindowsPrincipal(windowsIdentity);
	            return windowsPrincipal.IsInRole(WindowsBuiltInRole.Administrator);
	        }
	    }


        /// <summary>
        /// Runs the procedure through the DataServiceEngine rather than ClientServerConnection,
        /// loading types first. Errors come back as a thrown exception rather than a return value.
        /// </summary>
        public void ExecuteStoredProcedure(CFStoredProcedure storedProcedure)
        {
            //Server
            DataServiceEngine.Instance.PreLoadTypes();
            // Forwards the engine's critical failures to LostCommunicationEvent.
            DataServiceEngine.Instance.CriticalFailure += DataServiceEngine_CriticalFailure;
            ServerResult serverResult = DataServiceEngine.Instance.ExecuteStoredProcedure(storedProcedure);
            if (serverResult.Exception != null)
            {
                // The exception is checked first; a fault without an exception is rethrown below
                // with its message.
                throw serverResult.Exception;
            }
            if (serverResult.Fault != null)
            {
                throw new Exception(serverResult.Fault.Message);
            }
        }

        /// <summary>
        /// Blocks the caller until TryConnect sets the event; the wait has no timeout.
        /// </summary>
        protected void ConnectToServer()
        {
            //We launch a separate thread here as the wiring of the application servers
            //will occasionally lock up and hang if not done in a separate thread.
            //So we create this thread and wait for it to signal completion.
            ThreadPool.QueueUserWorkItem(TryConnect, _autoResetEvents);
            _autoResetEvents.WaitOne();
        }

        /// <summary>
        /// Components are unloaded, which also logs the user off and unhooks events, before the
        /// caches are cleared and the connection singletons are disposed.
        /// </summary>
        public void DisconnectFromServer()
        {
            UnloadClientComponents();
            ClearCaches();
            CleanupClientConnections();
            ClientIsConnected = false;
        }

        protected void LoadAssemblies(string baseDirectory)
        {
            // Null or empty means the application domain's base directory.
            if (String.IsNullOrEmpty(baseDirectory))
            {
                LanneDex.CrossFire.Common.Core.TypeManager.Instance.LoadAllAssemblies(AppDomain.CurrentDomain.BaseDirectory, true);
            }
            else
            {
                LanneDex.CrossFire.Common.Core.TypeManager.Instance.LoadAllAssemblies(baseDirectory, true);
            }
        }

        /// <summary>
        /// The handlers are attached on each call, but the components themselves are loaded at most
        /// once.
        /// </summary>
        protected void LoadClientComponents()
        {
            LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.CommunicationError += ClientServerConnection_CommunicationError;
            LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.LostServerCommunication += ClientServerConnection_LostServerCommunication;
            LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.ServerCommunicationRestored += ClientServerConnection_ServerCommunicationRestored;
            if (!IsLoadedComponents)
            {
                ClientComponentsManager.LoadClientComponents();
                IsLoadedComponents = true;
            }
        }
        /// <summary>
        /// ClientIsConnected changes only when the static event has a subscriber; with none, the
        /// flag keeps its old value.
        /// </summary>
        void ClientServerConnection_CommunicationError(object sender, EventArgs e)
        {
            if (CommunicationErrorEvent != null)
            {
                ClientIsConnected = false;
                CommunicationErrorEvent(sender, e);
            }
        }
        void ClientServerConnection_ServerCommunicationRestored(object sender, EventArgs e)
        {
            if (RestoredCommunicationEvent != null)
            {
                ClientIsConnected = true;
                RestoredCommunicationEvent(sender, e);
            }
        }
        void ClientServerConnection_LostServerCommunication(object sender, EventArgs e)
        {
            if (LostCommunicationEvent != null)
            {
                ClientIsConnected = false;
                LostCommunicationEvent(sender, e);
            }
        }
        /// <summary>
        /// Engine failures are passed on as lost communication but leave ClientIsConnected
        /// unchanged.
        /// </summary>
        void DataServiceEngine_CriticalFailure(object sender, EventArgs e)
        {
            if (LostCommunicationEvent != null)
            {
                LostCommunicationEvent(sender, e);
            }
        }
        /// <summary>
        /// Tries to communicate with the Server Services
        /// </summary>
        /// <param name="obj">Contains an AutoResetEvent, which is set when the
        /// wiring is completed or fails</param>
        /// <remarks>
        /// This method is supposed to be called on a thread from the ThreadPool.
        /// </remarks>
        private void TryConnect(object obj)
        {
            // The AutoResetEvent that ConnectToServer passes in.
            AutoResetEvent autoResetEvent = obj as AutoResetEvent;
            try
            {
                int retries = 0;
                // The post-increment allows counter values 0 through 9, so at most ten attempts.
                // If the client is already connected, no attempt is made.
                while (!ClientIsConnected && retries++ < MaxRetries)
                {
                    ClientIsConnected = ApplicationServerClient.Instance.WireApplicationServers();
                    if (ClientIsConnected)
                    {
						CurrentApplicationServer = ApplicationServerClient.Instance.ApplicationServer.Name;
                    }
                    else
                    {
                        // Pause only after a failed attempt, before trying again.
                        Thread.Sleep(500);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops all further retries; its message is kept in ClientError, and
                // ClientIsConnected keeps its last value.
                ClientError = ex.Message;
            }
            finally
            {
                // Set in finally so that ConnectToServer's wait always ends, even after an
                // exception.
                autoResetEvent.Set();
            }
        }

        /// <summary>
        /// The user is logged off and the handlers are detached even when no components were
        /// loaded.
        /// </summary>
        private void UnloadClientComponents()
        {
            if (IsLoadedComponents)
            {
                ClientComponentsManager.UnloadClientComponents();
                IsLoadedComponents = false;
            }
            ClientServerConnection.Instance.LogOffUser();
            LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.CommunicationError -= ClientServerConnection_CommunicationError;
            LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.LostServerCommunication -= ClientServerConnection_LostServerCommunication;
            LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.ServerCommunicationRestored -= ClientServerConnection_ServerCommunicationRestored;
        }

        private void CleanupClientConnections()
        {
            // Disposes both connection singletons; their Instance is used again on the next
            // connection.
            TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.Dispose();
            LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.Dispose();
        }

        /// <summary>
        /// These static caches outlive a connection, so they are emptied when disconnecting.
        /// </summary>
        private void ClearCaches()
        {
            // Clear any of the persistent cached memory values
            LanneDex.NextGen.Common.SecurityObjects.CCureSystemVariables.ClearCache();
            LanneDex.CrossFire.Common.Objects.SystemVariables.ClearCache();
            LanneDex.NextGen.Common.SecurityObjects.CHUIDFormat.ClearCache();
        }

        /// <summary>
        /// Each object yields one row of items in FieldNames order. A null becomes the string
        /// "NULL"; value types, strings, ObjectKey and enums are kept as they are; an ObjectKey[]
        /// becomes a StringBuilder. Any other type, or a property read that throws, adds no item,
        /// so that row is shorter than FieldNames and later items shift left.
        /// </summary>
        private UIDataCollection LoadUIDataCollection(IDataServiceCollection idsc, bool loadContainer)
        {
            // The object count is used only as an initial capacity.
            UIDataCollection uiData = new UIDataCollection(idsc.Count);
            //-----------Default Fields-----------------
            uiData.FieldNames.Add("Name");
            uiData.FieldNames.Add("Description");
            uiData.FieldNames.Add("Enabled");
            uiData.FieldNames.Add("ObjectKey");
            uiData.FieldNames.Add("ObjectID");
            uiData.FieldNames.Add("GUID");
            // Applies while enumerating below, so each object is loaded with or without its
            // container as the caller asked.
            idsc.LoadContainerOnEnumeration = loadContainer;

            foreach (IDataServiceObject data in idsc)
            {
                IList<DataCollectionItem> fields = new List<DataCollectionItem>();
                uiData.FieldValues.Add(fields);
                foreach (string fieldName in uiData.FieldNames)
                {
                    try
                    {
                        object fieldValue = data.Property[fieldName];
                        if (fieldValue == null)
                        {
                            fields.Add(new DataCollectionItem { FieldName = fieldName, FieldValue = "NULL" });
                            continue;
                        }
                        if (fieldValue.GetType().IsValueType || fieldValue.GetType() == typeof(string) || fieldValue.GetType() == typeof(System.Guid) 
                            || fieldValue.GetType() == typeof(DateTime) || fieldValue.GetType() == typeof(ObjectKey)
                            || fieldValue.GetType() == typeof(Enum) || fieldValue.GetType().BaseType == typeof(Enum) || fieldValue.GetType().IsEnum)
                        {
                            fields.Add(new DataCollectionItem { FieldName = fieldName, FieldValue = fieldValue });
                        }
                        else 
                        {
                            if (fieldValue.GetType().IsArray && 
                                fieldValue.GetType() == typeof(ObjectKey[]))
                            {
                                ObjectKey[] objectKeys = (ObjectKey[])fieldValue;
                                if (objectKeys != null)
                                {
                                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                                    // Two keys A and B yield "A", newline, ",B", newline: the
                                    // comma goes before every key after the first.
                                    foreach (ObjectKey ok in objectKeys)
                                    {
                                        if (sb.Length > 0) sb.Append(",");
                                        sb.Append(ok.ToString());
                                        sb.Append(Environment.NewLine);
                                    }
                                    fields.Add(new DataCollectionItem { FieldName = fieldName, FieldValue = sb });
                                }
                            }
                        }                        
                    }
                    catch (Exception)
                    {
                        //Do Nothing
                    }
                }
            }
            return uiData;
        }

        /// <summary>
        /// Asks for a count only, without the columns of inherited types; GetObjects reads the
        /// result's Count.
        /// </summary>
        private object GetObjectCount(Type dataType, string whereClause)
        {
            //Server
            CollectionCriteria criteria = new CollectionCriteria();
            criteria.CollectionOptions = CollectionOptions.Count | CollectionOptions.ExcludeColumnsForInheritedTypes;
            criteria.TypeFullName = dataType.FullName;
            criteria.WhereClause = whereClause;
            return ClientServerConnection.Instance.FindCollection(criteria);
        }
        private object GetObjects(Type dataType, string whereClause)
        {
            //Server
            CollectionCriteria criteria = new CollectionCriteria();
            // No options means full rows.
            criteria.CollectionOptions = default(CollectionOptions);
            criteria.TypeFullName = dataType.FullName;
            criteria.WhereClause = whereClause;
            return ClientServerConnection.Instance.FindCollection(criteria);
        }

        public void Dispose()
        {
            // Disconnects, closes the wait handle and clears the static events, which affects
            // subscribers of every instance.
            DisconnectFromServer();
            _autoResetEvents.Close();
            _autoResetEvents = null;
            CommunicationErrorEvent = null;
            LostCommunicationEvent = null;
            RestoredCommunicationEvent = null;
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// A table for the UI: FieldNames are the columns and each entry in FieldValues is one row of
    /// items.
    /// </summary>
    public class UIDataCollection
    {
        public IList<string> FieldNames;
        public IList<IList<DataCollectionItem>> FieldValues;

        /// <summary>
        /// The argument is only the initial capacity of both lists.
        /// </summary>
        public UIDataCollection(int fieldCount)
        {
            FieldNames = new List<string>(fieldCount);
            FieldValues = new List<IList<DataCollectionItem>>(fieldCount);
        }
    }
    /// <summary>
    /// One cell: the field's name and its value, or "NULL".
    /// </summary>
    public class DataCollectionItem
    {
        public string FieldName { get; set; }
        public object FieldValue { get; set; }
        public DataCollectionItem() { }
    }
    /// <summary>
    /// Groups a map with its icons, its vector and the IDs of overlapping icons.
    /// </summary>
    public class MapsInfo
    {
        public LanneDex.CrossFire.Common.Objects.Maps Map { get; set; }
        public IList<int> OverlappingIconObjectIDS { get; set; }
        public IList<MapsIcons> MapIcons { get; set; }
        public MapsVector MapVector { get; set; }
    }
}
