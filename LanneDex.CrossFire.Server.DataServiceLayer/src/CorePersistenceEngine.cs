/*
 * Serves as the server-side entry point that turns client requests for CoreDSO objects and
 * ObservableDSOCollection results into calls on DataServiceEngine, and converts the engine's
 * DataServiceObject and DataServiceCollection results back into CoreDSO form. A lazily created
 * singleton initializes DataServiceEngine once before any request is handled. Collection searches
 * go through FindObservableCollection, which takes one of three routes: a service request
 * override, a stored procedure, or a typed or natural-language query. Results are then
 * post-processed by permission filtering, remote proxy refresh, property trimming and an optional
 * custom data manipulator. Single-object persist, find, delete, update, container, schema and UDF
 * calls validate input and translate between CoreDSO and data service objects, with tracing gated
 * by the shared CPETraceSwitch.
 */
#region NameSpaces
using System;
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Core;
using System.Reflection;
using LanneDex.CrossFire.Common.Extensions;
using System.IO;
using System.Data;
using System.Data.Common;
using System.ServiceModel;
using System.Xml;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using System.Security.Principal;
using LanneDex.CrossFire.Server.ClientInterfaceLayer;
using System.Globalization;
using TORLEVO.Enterprise.Common.Services;
using System.Collections;
#endregion

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    /// <summary>
    /// Sealed singleton implementing ICorePersistenceEngine. Callers reach it through Instance,
    /// which makes sure DataServiceEngine has been initialized before any method here runs.
    /// </summary>
    public sealed class CorePersistenceEngine : ICorePersistenceEngine
    {
        /// <summary>
        /// Lock object that guards the first-time creation and initialization performed in
        /// Instance.
        /// </summary>
        private static object _instanceLock = new object();
        /// <summary>
        /// The single engine object. It is assigned only inside the lock in Instance.
        /// </summary>
        private static CorePersistenceEngine _instance;

        /// <summary>
        /// Gets the singleton instance.
        /// </summary>
        /// <value>The instance property with normal lazy loading.</value>
        public static CorePersistenceEngine Instance
        {
            get
            {
                // Double-checked locking: the volatile _initialized flag lets later calls skip the
                // lock entirely. The second check inside the lock stops two threads that both
                // passed the first check from initializing twice.
                if (!_initialized)
                {
                    lock (_instanceLock)
                    {
                        if (!_initialized)
                        {
                            // The instance can already exist if an earlier attempt created it but
                            // DataServiceEngine.Initialize threw before _initialized was set. In
                            // that case the same object is reused and initialization is retried on
                            // the next access.
                            if (_instance == null)
                            {
                                _instance = new CorePersistenceEngine();                            
                            }

                            DataServiceEngine.Instance.Initialize();
                            if (CorePersistenceEngine.CPETraceSwitch.TraceInfo)
                            {
                                System.Diagnostics.Trace.WriteLine("CorePersistenceEngine initialized.");
                            }
                            // Set only after DataServiceEngine initialization and tracing finish,
                            // so other threads take the unlocked fast path only once the engine is
                            // ready.
                            _initialized = true;
                        }
                    }
                }
                return CorePersistenceEngine._instance;
            }
        }

        /// <summary>
        /// Public shared switch named "CorePersistenceEngine" in configuration. Its Info, Verbose
        /// and Error levels gate the trace output of every method in this class.
        /// </summary>
        public static System.Diagnostics.TraceSwitch CPETraceSwitch = new System.Diagnostics.TraceSwitch("CorePersistenceEngine", "Engine for processing all CoreDSO/ObservableDSOCollection requests.");
        /// <summary>
        /// Volatile so that the unlocked read in Instance sees the value written under the lock.
        /// </summary>
        private static volatile bool _initialized = false;

        #region Trace Methods        
        /// <summary>
        /// Writes a diagnostic trace giving the collection's serialized size in bytes
        /// (DataContractSerializer over the binary XML writer), its type names, its item count and
        /// the container flag. Any exception is swallowed, so size tracing never interrupts a
        /// request.
        /// </summary>
        public static void TraceCollectionCompression(ObservableDSOCollection observableCollection, bool containerLoaded, string collectionType = null)
        {
            try
            {
                // Measures a fresh collection built from the items' array rather than the caller's
                // own instance.
                var reserializeCollection = new ObservableDSOCollection(observableCollection.ToArray());
                
                // The known types from ServiceKnownTypesProvider let the serializer handle the
                // concrete item types the collection holds.
                var serializer = new DataContractSerializer(typeof(ObservableDSOCollection), LanneDex.CrossFire.Common.ClientInterfaceLayer.ServiceKnownTypesProvider.GetKnownTypes());
                using (var ms = new MemoryStream())
                using (var writer = XmlDictionaryWriter.CreateBinaryWriter(ms))
                {
                    if (String.IsNullOrEmpty(collectionType))
                    {
                        // When no label was passed, builds a comma-separated list of the distinct
                        // resolved types. For example, two items of type A and one of type B give
                        // "A, B".
                        foreach (var type in reserializeCollection.Select(c => TypeManager.Instance[c.TypeFullName]).Distinct().ToList())
                        {
                            if (!string.IsNullOrEmpty(collectionType))
                                collectionType += ", ";
                            collectionType += type.FullName;
                        }

                        // For an empty collection the criteria's TypeFullName becomes the label,
                        // or a fixed placeholder when there is no criteria either.
                        if(string.IsNullOrEmpty(collectionType) && observableCollection.Criteria != null)
                            collectionType = observableCollection.Criteria.TypeFullName;
                        else if (string.IsNullOrEmpty(collectionType))
                            collectionType = "Uknown";
                    }

                    var collectionCount = reserializeCollection.Count;

                    serializer.WriteObject(writer, reserializeCollection);
                    // Flushing before reading the stream makes the reported length include every
                    // byte still buffered in the binary writer.
                    writer.Flush();
                    System.Diagnostics.Trace.WriteLine(String.Format("\nObservableDSOCollection:\nSize: {0} bytes\nTypes in Collection: {1}\nCount: {2}\nLoad Container: {3}", ms.ToArray().Length, collectionType, collectionCount, containerLoaded.ToString()));
                    writer.Close();
                }
            }
            catch (Exception) { /*Donothing*/ }
        }
        #endregion

        /// <summary>
        /// Main search entry. It validates criteria and then routes the request: a
        /// ServiceRequestOverride goes straight to the client-server connection, a
        /// StoredProcedureName runs a CFStoredProcedure, and anything else goes to
        /// DataServiceEngine.FindCollection, parsed from natural language first when TypeFullName
        /// is empty. Every successful route except the ambiguity and no-type early returns ends in
        /// ManipulateCollection. DataServiceException passes through unchanged, DbException is
        /// translated, and anything else is wrapped as DATA_SERVICE_EXCEPTION.
        /// </summary>
        public IEnumerable<CoreDSO> FindObservableCollection(CollectionCriteria criteria, bool loadAggregateCollection, string cultureName)
        {
            // Null when the caller passed a plain CollectionCriteria. Later branches treat that
            // case as having no stored procedure and no culture to apply.
            ObservableCollectionCriteria oCriteria = criteria as ObservableCollectionCriteria;
            ObservableDSOCollection resultCollection = null;

            try
            {
                if (CorePersistenceEngine.CPETraceSwitch.TraceVerbose)
                    System.Diagnostics.Trace.WriteLine(String.Format(CultureInfo.CurrentCulture, "CorePersistenceEngine.FindObservableCollection:\n{0}\nLoadContainer: {1}\nCultureName: {2}",
                        DataServiceEngine.TraceCriteria(criteria), loadAggregateCollection.ToString(), cultureName));

                // A null criteria is rejected with INVALID_PARAMETERS. The outer
                // DataServiceException catch rethrows it as is.
                if (criteria == null)
                    throw new DataServiceException("INVALID_PARAMETERS");

                if (!string.IsNullOrEmpty(criteria.ServiceRequestOverride))
                {
                    // The override must split on ':' into exactly two non-empty parts, the service
                    // type full name and the method. For example, "Ns.Svc:GetItems" gives
                    // ["Ns.Svc","GetItems"]. Because of RemoveEmptyEntries, "A::B" also gives two
                    // parts, while "A:B:C" gives three and is rejected.
                    var cfg = criteria.ServiceRequestOverride.Split(new char[] { (':') }, StringSplitOptions.RemoveEmptyEntries);
                    if (cfg.Length != 2 || string.IsNullOrEmpty(cfg[0]) || string.IsNullOrEmpty(cfg[1]))
                        throw new DataServiceException("DATA_SERVICE_EXCEPTION", new ArgumentException("ServiceRequestOverride property must be in the form \"ServiceRequestTypeFullName:Method\"."));

                    // This route skips paging normalization, culture selection, privilege
                    // filtering and remote proxies. The server result goes only through
                    // ManipulateCollection.
                    var serverResult = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.ServiceRequest(cfg[0], cfg[1], criteria.Arguments);
                    if (serverResult.Exception != null)
                        throw serverResult.Exception;

                    resultCollection = serverResult.OperationResult as ObservableDSOCollection;
                    return ManipulateCollection(resultCollection);
                }

                //check if PageNumber > 0
                if (criteria.PageNumber < 1)
                    criteria.PageNumber = 1;

                // The culture is en-US unless a culture name was given, the criteria is an
                // ObservableCollectionCriteria and ApplyCultureToCriteria is true. For example,
                // "fr-FR" with ApplyCultureToCriteria false still yields en-US. An unknown name
                // makes the CultureInfo constructor throw, and the outer catch wraps that
                // exception.
                CultureInfo cultureInfo = null;
                if (string.IsNullOrEmpty(cultureName) || oCriteria == null)
                    cultureInfo = new CultureInfo("en-US");
                else if (!oCriteria.ApplyCultureToCriteria)
                    cultureInfo = new CultureInfo("en-US");
                else
                    cultureInfo = new CultureInfo(cultureName);

                // The thread culture is changed for every deployment type except OnPremiseOnline,
                // and the change stays on the thread after the call. FindCollection later receives
                // CurrentCulture through LocalizationInfo. In OnPremiseOnline the chosen culture
                // still selects the natural-language parser.
                if (CoreEnvironment.CrossfireDeployment != DeploymentType.OnPremiseOnline)
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = cultureInfo;
                }

                //stored procedure
                if (oCriteria != null && !string.IsNullOrEmpty(oCriteria.StoredProcedureName))
                {
                    // The stored procedure type is resolved by name and constructed with the
                    // criteria's Arguments array as its single constructor argument. An unknown
                    // name and a type that is not a CFStoredProcedure both end in the same
                    // "Invalid StoredProcedure name" error.
                    Type storedProc = TypeManager.Instance[oCriteria.StoredProcedureName];

                    CFStoredProcedure proc = null;
                    if (storedProc != null)
                        proc = Activator.CreateInstance(storedProc, new object[] { oCriteria.Arguments }) as CFStoredProcedure;

                    if (proc == null)
                        throw new DataServiceException("DATA_SERVICE_EXCEPTION", new ArgumentException("Invalid StoredProcedure name specified."));

                    // Paging and the optional database name are copied from the criteria.
                    // PageNumber was already raised to at least 1 above.
                    proc.PageNumber = oCriteria.PageNumber;
                    proc.PageSize = oCriteria.PageSize;
                    if (!String.IsNullOrEmpty(oCriteria.CustomDatabase))
                        proc.CustomDatabase = oCriteria.CustomDatabase;

                    //execute
                    ServerResult sr = DataServiceEngine.Instance.ExecuteStoredProcedure(proc);
                    // The run counts as successful only when it reports no exception and returns
                    // the procedure object itself, whose DataReturn carries the rows.
                    if (sr.Exception != null || !(sr.OperationResult is CFStoredProcedure))
                        throw sr.Exception;

                    resultCollection = (sr.OperationResult as CFStoredProcedure).DataReturn;
                    if (resultCollection == null)
                        resultCollection = new ObservableDSOCollection();

                    // A non-empty result reporting zero pages is corrected to one page, so clients
                    // never see items together with TotalPages 0.
                    if (resultCollection.TotalPages == 0 && resultCollection.Count > 0)
                        resultCollection.TotalPages = 1;

                    // Rows the current principal may not read are dropped before property caching
                    // and remote proxies touch them.
                    applyPrivs(resultCollection);

                    // When the procedure names a class type, the criteria is retargeted to that
                    // type and each row's cached property values are recomputed through its data
                    // service object form.
                    if (!string.IsNullOrEmpty(proc.PopulateClassTypeInDataReturn))
                    {
                        oCriteria.TypeFullName = proc.PopulateClassTypeInDataReturn;
                        PopulatePropertyCacheEnabledForStoredProc(resultCollection);
                        
                    }

                    resultCollection.Criteria = oCriteria;

                    // From here the stored procedure route shares the remote proxy and
                    // manipulation steps of the query route. It does not get property trimming,
                    // size tracing or PrepareCollection.
                    ExecuteRemoteProxy(criteria, resultCollection);                                        
                    return ManipulateCollection(resultCollection);
                }

                //check if null, if yes, PARSE IT
                CollectionCriteria tcriteria = null;
                // An empty TypeFullName marks a free-form request. The culture-specific
                // NaturalLanguage parser turns it into typed criteria.
                if (String.IsNullOrEmpty(criteria.TypeFullName))
                {                    
                    NaturalLanguage nl = NaturalLanguageFactory.GetNaturalLanguage(cultureInfo);
                    if (nl == null)
                        throw new ArgumentException("Invalid culture");

                    try
                    {
                        tcriteria = nl.ParseNL(criteria);                                                
                    }
                    catch (AmbiguityException ae)
                    {
                        // Ambiguous input is not treated as an error. An empty collection carrying
                        // the criteria from the exception is returned directly, without
                        // ManipulateCollection.
                        oCriteria = ae.Criteria;
                        resultCollection = new ObservableDSOCollection();
                        resultCollection.Criteria = oCriteria;
                        return resultCollection;                        
                    }
                    catch (KeyNotFoundException knfe)
                    {
                        // The details of the missing key, including any PossibleTypes, are traced
                        // only at Error level. The exception is then rethrown and wrapped by the
                        // outer catch.
                        if (CorePersistenceEngine.CPETraceSwitch.TraceError)
                        {
                            System.Diagnostics.Trace.WriteLine(string.Format("FindObservableCollection: Key Not Found.  TypeFullName='{0}'.  Exception:  {1}", criteria.TypeFullName ?? "[null]", knfe.ToString()));

                            var observableCriteria = criteria as ObservableCollectionCriteria; 
                            if (observableCriteria != null)
                            {
                                System.Diagnostics.Trace.WriteLine("--ObservableCollectionCritiera has PossibleTypes:");
                                foreach (var type in observableCriteria.PossibleTypes)
                                {
                                    System.Diagnostics.Trace.WriteLine(String.Format("    {0}", type.FullName));
                                }
                            }
                        }
                        throw;
                    }

                    oCriteria = tcriteria as ObservableCollectionCriteria;
                    if (oCriteria == null)
                        throw new DataServiceException("Invalid Search Request");

                    // Parsed criteria that resolve to no candidate type return an empty result
                    // bound to those criteria instead of running a query.
                    if (oCriteria.PossibleTypes == null || oCriteria.PossibleTypes.Count == 0)
                    {
                        resultCollection = new ObservableDSOCollection();
                        resultCollection.Criteria = oCriteria;
                        return resultCollection;
                    }
                }
                else
                {
                    tcriteria = criteria;
                }

                DataServiceCollection collection = null;

                try
                {
                    // FastFetch is forced for the engine query. The value read from tcriteria is
                    // then written back to criteria, which is the same object unless
                    // natural-language parsing produced new criteria.
                    var originalRemoteProxyOption = tcriteria.RemoteProxyOption;
                    tcriteria.RemoteProxyOption = RemoteProxyOption.FastFetch;
                    //Call the DataServiceEngine Method with CollectionCriteria
                    collection = DataServiceEngine.Instance.FindCollection(tcriteria, null,
                        new LocalizationInfo(System.Globalization.CultureInfo.CurrentCulture, System.TimeZone.CurrentTimeZone));

                    // A null engine result is returned to the caller as null, without
                    // post-processing.
                    if (collection == null) return null;

                    // Need to put this back so that cached remote type information will be accurate
                    // in the ExecuteRemoteProxy call below.
                    criteria.RemoteProxyOption = originalRemoteProxyOption;

                    // Must be set before conversion: the converter passes
                    // LoadContainerOnEnumeration into each CoreDSO and into
                    // DataServiceObject.Initialize, and copies it to ManageContainers.
                    collection.LoadContainerOnEnumeration = loadAggregateCollection;
                    resultCollection = CorePersistenceEngine.ConvertDataServiceCollectionToObservableDSOCollection(collection);
                }
                catch (System.Exception)
                {
                    // On failure, an empty collection bound to tcriteria is created before
                    // rethrowing, so the finally block below still rewrites enum arguments on
                    // those criteria.
                    if (tcriteria is ObservableCollectionCriteria)
                    {
                        resultCollection = new ObservableDSOCollection();
                        resultCollection.Criteria = tcriteria;
                        throw;
                    }

                    throw;
                }
                finally
                {
                    // The engine collection is disposed once its rows have been copied into
                    // CoreDSO objects, whether the conversion succeeded or failed.
                    if (collection != null) collection.Dispose();

                    if (resultCollection != null && resultCollection.Criteria != null && resultCollection.Criteria.Arguments != null)
                    {
                        // Enum arguments are replaced in place with their int value; for example,
                        // an enum argument whose value is 3 becomes the int 3. This changes the
                        // Arguments array of the criteria object attached to the result.
                        for (int i = 0; i < resultCollection.Criteria.Arguments.Length; i++)
                        {
                            object obj = resultCollection.Criteria.Arguments[i];
                            if (obj != null && obj.GetType().IsEnum)
                                resultCollection.Criteria.Arguments[i] = (int)resultCollection.Criteria.Arguments[i];
                        }
                    }
                }

                oCriteria = tcriteria as ObservableCollectionCriteria;

                // The caller's criteria, with its restored RemoteProxyOption, decides whether
                // remote proxies run.
                ExecuteRemoteProxy(criteria, resultCollection);

                // Unless RetrieveAll is set, each item is trimmed to the requested properties plus
                // the first item's primary keys, GUID and ClassType. For example, Properties
                // ["Name"] with primary key ["ID"] keeps Name, ID, GUID and ClassType. The removal
                // list comes from the first item's keys only and is applied to every item.
                if (criteria.Properties.Length != 0 && resultCollection.Count > 0  
                    && !criteria.CollectionOptions.HasFlag(CollectionOptions.RetrieveAll) ) // filtering properties so blob ones may not get downloaded. 
                {                    
                    List<string> returnProps = new List<string>(criteria.Properties);
                    string[] bpk = resultCollection[0].PrimaryKeyProperties;
                    if (bpk != null)
                        returnProps.AddRange(bpk);

                    returnProps.Add("GUID");
                    returnProps.Add("ClassType");
                    List<string> filterProps = resultCollection[0].Keys.Where(c => !returnProps.Contains(c)).ToList();
                    if (filterProps.Count > 0)
                        foreach (CoreDSO dso in resultCollection)
                            dso.RemoveKeys(filterProps);
                }

                // Size tracing runs only when both switches are at Verbose and the call is inside
                // a WCF operation, where the collection is about to be serialized for a remote
                // client.
                if (CorePersistenceEngine.CPETraceSwitch.TraceVerbose &&
                    DataServiceEngine.DataServiceEngineObjectSize.TraceVerbose &&
                    OperationContext.Current != null && resultCollection != null)
                {
                    TraceCollectionCompression(resultCollection, loadAggregateCollection );                    
                }

                // Without an OperationContext the call is local, and PrepareCollection is run on
                // the result here.
                if (OperationContext.Current == null)
                {
                    resultCollection.PrepareCollection();
                }                

                return ManipulateCollection(resultCollection);
            }
            catch (DataServiceException)
            {
                throw;
            }
            catch (DbException dbe)
            {
                // The database exception is translated by DataServiceEngine using the requested
                // TypeFullName.
                throw DataServiceEngine.DatabaseExceptionOccured(criteria.TypeFullName, dbe, null);
            }
            catch (Exception e)
            {
                throw new DataServiceException("DATA_SERVICE_EXCEPTION", e, e.Message);
            }
        }

        /// <summary>
        /// Removes the items for which the current principal holds DenyRead on the item's
        /// permission keys. The type and class info come from the first item only. Nothing is
        /// filtered for an empty collection, an unknown type, no loaded service operator, a caller
        /// equal to the service identity, or a type that is not permissioned.
        /// </summary>
        private void applyPrivs(ObservableDSOCollection collection)
        {
            if (collection.Count < 1 || string.IsNullOrEmpty(collection.First().TypeFullName))
                return;

            Type t = TypeManager.Instance[collection.First().TypeFullName];
            if (t == null)
                return;

            var classInfo = DataServiceEngine.Instance.GetClassInfo(t);
            if (classInfo == null) 
                return;

            if (!DataServiceEngine.ServiceOperatorLoaded || DataServiceEngine.CurrentPrincipal == DataServiceEngine.Instance.ServiceIdentity.Name)
                return;

            var classInfoPerms = DataServiceEngine.Instance.GetClassInfo(t);
            if (!classInfoPerms.TypeIsPermissioned)
                return;

            Type[] parameterTypes = { typeof(CoreDSO) };
            // BuildPermissionKeys is looked up as a public static method taking a CoreDSO,
            // including one inherited from a base type through FlattenHierarchy. Without such a
            // method no filtering happens.
            MethodInfo method = t.GetMethod("BuildPermissionKeys", BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy | BindingFlags.InvokeMethod, null, parameterTypes, null);
            if (method == null)
                return;

            // Matching items are collected first and removed afterwards, because removing from the
            // collection while enumerating it would invalidate the enumerator.
            List<CoreDSO> remove = new List<CoreDSO>();
            foreach (var obj in collection)
            {
                // An item whose BuildPermissionKeys returns null keys is kept.
                ObjectKey[] keys = (ObjectKey[])method.Invoke(null, new object[] { obj });
                if (keys != null && DataServiceEngine.HasVerb(typeof(DenyRead).FullName, keys, classInfoPerms))
                    remove.Add(obj);
            }

            foreach (var obj in remove)
            {
                collection.Remove(obj);
            }            
        }

        /// <summary>
        /// Lets types that define a RemoteProxyMethod refresh their items from a remote source;
        /// this runs only when the option is not FastFetch. Each distinct resolved type with a
        /// proxy method receives its own items, a copy of the requested property names and a
        /// ForceRefresh flag. The returned items replace the matching entries in place, marked
        /// Unchanged.
        /// </summary>
        private void ExecuteRemoteProxy(CollectionCriteria criteria, ObservableDSOCollection observableCollection)
        {
            // Getting list of remote types from cache instead of fetching ContainingAssembly for all DSO objects in the collection
            // which could cause all of the objects to be flaged in SASMode.            
            if (criteria.RemoteProxyOption != RemoteProxyOption.FastFetch)
            {
                // Each item's type is resolved through TypeManager. Names that do not resolve give
                // null and are skipped.
                foreach (var requestedType in observableCollection.Select(c => TypeManager.Instance[c.TypeFullName]).Distinct().ToList())
                {
                    if (requestedType == null) continue;                  
                  
                    ClassInfoHolder chInfo = DataServiceEngine.Instance.GetClassInfo(requestedType);

                    if (chInfo != null && chInfo.RemoteProxyMethod != null)
                    {
                        if (CorePersistenceEngine.CPETraceSwitch.TraceInfo)
                        {
                            System.Diagnostics.Trace.WriteLine(String.Format("Calling RemoteProxyMethod:\nType:{0}\nObjectsSent:{1}\nForceRefresh:{2}", requestedType.FullName,
                                observableCollection.Where(t => t.TypeFullName.Equals(requestedType.FullName)).ToList().Count(), (criteria.RemoteProxyOption == RemoteProxyOption.ForceRefresh).ToString()));
                        }

                        // The proxy method is invoked as a static method with a null target and
                        // its result is read as a ServerResult. The list argument holds only the
                        // items whose TypeFullName equals this type's full name.
                        var proxyResult = chInfo.RemoteProxyMethod.Invoke(null, new object[] { observableCollection.Where(t => string.Equals(t.TypeFullName, requestedType.FullName)).ToList(), new List<string>(criteria.Properties), criteria.RemoteProxyOption == RemoteProxyOption.ForceRefresh }) as ServerResult;
                        
                        if (proxyResult.OperationResult != null)
                        {                                                       
                            foreach (var item in proxyResult.OperationResult as List<CoreDSO>)
                            {
                                item.State = ObjectState.Unchanged;
                                // Each returned item is written back at the position IndexOf finds
                                // for it. The match therefore depends on how CoreDSO equality is
                                // defined.
                                observableCollection[observableCollection.IndexOf(item)] = item;
                            }
                        }
                    }
                }                    
            }
        }

        /// <summary>
        /// Applies an optional IDataManipulator named by the criteria's CustomDataManipulator and
        /// returns its output. The input collection comes back unchanged when there is no
        /// ObservableCollectionCriteria, no manipulator name, an unresolved type, or a type that is
        /// not an IDataManipulator. If the manipulator throws, the error is traced at Error level
        /// and the collection is returned as it stands at that point.
        /// </summary>
        private ObservableDSOCollection ManipulateCollection(ObservableDSOCollection collection)
        {
            var oCriteria = collection.Criteria as ObservableCollectionCriteria;
            try
            {
                if (oCriteria == null || string.IsNullOrEmpty(oCriteria.CustomDataManipulator))
                    return collection;

                Type type = TypeManager.Instance[oCriteria.CustomDataManipulator];
                if (type == null)
                    return collection;

                // A new manipulator is created for every call through its parameterless
                // constructor, which may be public or non-public.
                var presenter = type.InvokeMember(null, BindingFlags.CreateInstance | BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, null, null, CultureInfo.InvariantCulture) as IDataManipulator;
                if (presenter == null)
                    return collection;

                if (CorePersistenceEngine.CPETraceSwitch.TraceVerbose)
                {
                    System.Diagnostics.Trace.WriteLine(string.Format("Manipulating collection data prior to return:\nCollection Type: {0}\nManipulator Type: {1}\n: Count: {2}", collection.Criteria.TypeFullName, oCriteria.CustomDataManipulator, collection.Count));
                }

                collection = presenter.ManipulateCollection(collection, oCriteria.CustomDataManipulatorArgs);
            }
            catch (Exception ex)
            {
                if (CorePersistenceEngine.CPETraceSwitch.TraceError)
                {
                    System.Diagnostics.Trace.WriteLine(string.Format("Error manipulating data:\nType: {0}\nError: {1}", oCriteria.CustomDataManipulator, ex.ToString()));
                }
            }
            return collection;
        }                
        
        /// <summary>
        /// Persists a client object. It resolves the type, wraps a non-CoreDSO object in a CoreDSO,
        /// infers the state when it is Unknown, resets original values, fills a missing PartitionID
        /// for new objects, and passes the converted data service object to
        /// DataServiceEngine.PersistObject. An unknown type name throws INVALID_CLASSTYPE_VALUE.
        /// </summary>
        public ServerResult PersistObject(ICoreObject objectToPersist)
        {
            Type type = TypeManager.Instance[objectToPersist.TypeFullName];
            if (type == null)
                throw new DataServiceException("INVALID_CLASSTYPE_VALUE", objectToPersist.TypeFullName);

            //This code section is to determine the ObjectState when the object is not already constructed on the Client
            CoreDSO shell = objectToPersist as CoreDSO;
            ClassInfoHolder classInfo = null;

            if (shell == null)
                shell = new CoreDSO(objectToPersist.Indexer);

            if (shell.State == ObjectState.Unknown)
            {
                if (shell.ObjectIdentifier != null)
                    shell.State = ObjectState.Modified;
                else
                {
                    classInfo = DataServiceEngine.Instance.GetClassInfo(type);
                    // Determine whether PK is AutoGenerated before we 
                    // decide whether this object is New or not.
                    bool priorKeys = (from pks in classInfo.PrimaryKeys
                                      where (classInfo.ProperyMap[pks].AutoGenerated && shell.Keys.Contains(pks) && shell[pks] != null)  
                                      select pks).Count() > 0;
                    if (priorKeys)
                        shell.State = ObjectState.Modified;
                    else
                        shell.State = ObjectState.New;
                }
            }

            shell.ResetOriginalValues();

            if (shell.State == ObjectState.New)
            {
                // Both classInfo and PartitionID can be null
                //      if the server doesn't have the dll of the type that the client passed
                //      if the type is an external type (like ObservableDSOCollection)
                // This is ok because the client can update PartitionID if it wants
                // to but we only ensure that it is set if it makes sense
                if (classInfo == null)
                {
                    classInfo = DataServiceEngine.Instance.GetClassInfo(type);
                }

                // The only time we will set PartitionID is if
                //      object contains a PartitionID
                //      and the property is not set on the client (or the property is int.MinValue)
                if (classInfo != null && classInfo.ProperyMap.ContainsKey("PartitionID"))
                {
                    if (shell["PartitionID"] == null || (int)shell["PartitionID"] == int.MinValue)
                    {
                        // In OperationContext.Current is NULL when a service call is made locally on the SAS
                        // In this case unfortunately we cannot determine the partition
                        // connection process is to always have a partition set. 
                        // changed for fix# IR-29251, the same issue while using ACS

                        IDataServiceObject dso = null;                       
                        // First source: with no WCF OperationContext and a current principal that
                        // differs, case-insensitively, from the process's Windows identity, the
                        // operator record for the principal is fetched and its PartitionID copied.
                        if(OperationContext.Current == null 
                            && string.Compare(DataServiceEngine.CurrentPrincipal, System.Security.Principal.WindowsIdentity.GetCurrent().Name, true)!= 0)
                        {
                            dso = TORLEVO.Enterprise.Common.Services.EnterpriseAuthorizationService.CurrentProvider.RetrieveOperator(
                                                                                DataServiceEngine.CurrentPrincipal, null) as IDataServiceObject;
                            if (dso != null)
                                shell["PartitionID"] = dso.Property["PartitionID"];
                        }

                        // We could not determine the partition using service calls, try to locate it from the ClientInfo.                        
                        if (dso == null)
                        {
                            ClientInfo ci = CallerContext.ActiveClientInfo;
                            if (ci != null)
                                shell["PartitionID"] = ci.ActivePartition;
                        }
                    }
                }
            }

            return DataServiceEngine.Instance.PersistObject(shell.ToDataServiceObject());
        }

        /// <summary>
        /// Overload that uses RemoteProxyOption.None.
        /// </summary>
        public ICoreObject FindObject(ObjectIdentifier id, bool loadAggregateCollection)
        {
            return FindObject(id, loadAggregateCollection, RemoteProxyOption.None);
        }

        /// <summary>
        /// Loads an object by primary key and copies its cached property values into a CoreDSO.
        /// ObjectKey-typed properties are not copied, and enum values are stored as their
        /// underlying integral type; for example, a byte-based enum with value 2 is stored as
        /// (byte)2. Returns null when nothing is found. A found result is marked Unchanged so the
        /// copied values do not count as edits.
        /// </summary>
        public ICoreObject FindObject(ObjectIdentifier id, bool loadAggregateCollection, RemoteProxyOption remoteProxyOption)
        {
            // A null identifier is rejected with INVALID_OBJECTKEY before the engine is called.
            if (id == null)
                throw new DataServiceException("INVALID_OBJECTKEY");

            var dataServiceObj =
                DataServiceEngine.Instance.FindByPrimaryKey(
                    new ObjectKey(id),
                    loadAggregateCollection, remoteProxyOption);

            if (dataServiceObj != null)
            {
                CoreDSO dso = new CoreDSO(dataServiceObj, loadAggregateCollection);
                var info = DataServiceEngine.Instance.GetClassInfo(dataServiceObj.ClassType);
                foreach (string item in info.CachedPropertyNames.Keys)
                {
                    // Each cached property name is looked up as a public property on the runtime
                    // type of the loaded object.
                    PropertyInfo prop = dataServiceObj.GetType().GetProperty(item);
                    if (prop.PropertyType == typeof(ObjectKey)) {

                    }
                    else
                    {
                        var propValue = prop.GetValue(dataServiceObj, null);
                        if (propValue == null || !propValue.GetType().IsEnum)
                        {
                            dso[item] = propValue;
                        }
                        else if (propValue.GetType().IsEnum)
                        {
                            Type t = Enum.GetUnderlyingType(propValue.GetType());
                            dso[item] = Convert.ChangeType(propValue, t, System.Globalization.CultureInfo.CurrentCulture);
                        }
                    }
                }
                dso.State = ObjectState.Unchanged;
                return dso;
            }
            return null;
        }

        /// <summary>
        /// Overload that uses RemoteProxyOption.None.
        /// </summary>
        public ICoreObject FindObject(string typeName, string whereClause, object[] parameters, bool loadAggregateCollection)
        {
            return FindObject(typeName, whereClause, parameters, loadAggregateCollection, RemoteProxyOption.None);
        }

        /// <summary>
        /// Performs the same conversion as the key-based FindObject, but locates the object by type
        /// name and a where clause with parameters.
        /// </summary>
        public ICoreObject FindObject(string typeName, string whereClause, object[] parameters, bool loadAggregateCollection, RemoteProxyOption remoteProxyOption)
        {
            var dataServiceObj = DataServiceEngine.Instance.Find(typeName, whereClause, parameters, loadAggregateCollection, remoteProxyOption, true);
            if (dataServiceObj != null)
            {
                CoreDSO dso = new CoreDSO(dataServiceObj, loadAggregateCollection);
                var info = DataServiceEngine.Instance.GetClassInfo(dataServiceObj.ClassType);
                foreach (string item in info.CachedPropertyNames.Keys)
                {
                    PropertyInfo prop = dataServiceObj.GetType().GetProperty(item);
                    if (prop.PropertyType == typeof(ObjectKey)) {

                    }
                    else
                    {
                        var propValue = prop.GetValue(dataServiceObj, null);
                        if (propValue == null || !propValue.GetType().IsEnum)
                        {
                            dso[item] = propValue;
                        }
                        else if (propValue.GetType().IsEnum)
                        {
                            Type t = Enum.GetUnderlyingType(propValue.GetType());
                            dso[item] = Convert.ChangeType(propValue, t, System.Globalization.CultureInfo.CurrentCulture);
                        }
                    }
                }
                dso.State = ObjectState.Unchanged;
                return dso;
            }
            return null;
        }

        /// <summary>
        /// Returns the container items of the stored copy of the parent. The parent is first copied
        /// into a CoreDSO to get its ObjectIdentifier. No identifier returns null, and an
        /// identifier with no stored object returns an empty list.
        /// </summary>
        public List<CoreDSO> LoadContainer(ICoreObject parent)
        {
            var coreObj = new CoreDSO(parent.TypeFullName);
            coreObj.LoadCoreObject(parent);

            ObjectIdentifier id = coreObj.ObjectIdentifier;
            if (id != null)
            {
                // The ForceSASProxy thread value is pushed only for the reload with container
                // loading and is popped right after it.
                ThreadData.SetValue("ForceSASProxy", true, true);
                coreObj = FindObject(id, true) as CoreDSO;
                ThreadData.Pop("ForceSASProxy");

                if (coreObj != null)
                    return coreObj.Container.ToList();
                else
                    return new List<CoreDSO>();
            }

            return null;
        }

        /// <summary>
        /// Deletes one object by key. A null identifier is rejected with INVALID_OBJECTKEY.
        /// </summary>
        public ServerResult DeleteObject(ObjectIdentifier objectIdToDelete)
        {
            if (objectIdToDelete == null)
                throw new DataServiceException("INVALID_OBJECTKEY");

            return DataServiceEngine.Instance.DeleteObject(new ObjectKey(objectIdToDelete));
        }

        /// <summary>
        /// Deletes each id independently and returns only the failures, keyed by id; an empty
        /// dictionary means every deletion succeeded. A failed id does not stop the remaining ones.
        /// If the same id fails twice, ToDictionary throws ArgumentException for the duplicate key.
        /// </summary>
        public Dictionary<ObjectIdentifier, ServerResult> DeleteObjects(ObjectIdentifier[] objectIdsToDelete)
        {
            if (objectIdsToDelete == null)
                throw new DataServiceException("INVALID_OBJECTKEY");

            Dictionary<ObjectIdentifier, ServerResult> failures =
                (from id in objectIdsToDelete.Select(id => new { id, result = DataServiceEngine.Instance.DeleteObject(new ObjectKey(id)) })
                 where id.result.Exception != null || id.result.Fault != null
                 select new { id = id.id, result = id.result}).ToDictionary(c => c.id, c => c.result);

            return failures;
        }

        /// <summary>
        /// Updates the named properties of one object, in the order of the paired names and values.
        /// A null identifier is rejected.
        /// </summary>
        public ServerResult UpdateObject(ObjectIdentifier objectIdToUpdate, string[] propertyNames, object[] propertyValues, bool loadContainer)
        {
            if (objectIdToUpdate == null)
                throw new DataServiceException("INVALID_OBJECTKEY");

            return DataServiceEngine.Instance.UpdateObject(new ObjectKey(objectIdToUpdate), propertyNames, propertyValues, loadContainer);
        }

        /// <summary>
        /// Applies the same names and values to every id and returns only the failures, in the same
        /// way as DeleteObjects.
        /// </summary>
        public Dictionary<ObjectIdentifier, ServerResult> UpdateObjects(ObjectIdentifier[] objectIdsToUpdate, string[] propertyNames, object[] propertyValues, bool loadContainer)
        {
            if (objectIdsToUpdate == null)
                throw new DataServiceException("INVALID_OBJECTKEY");

            Dictionary<ObjectIdentifier, ServerResult> failures =
                (from id in objectIdsToUpdate.Select(id => new { id, result = DataServiceEngine.Instance.UpdateObject(new ObjectKey(id), propertyNames, propertyValues, loadContainer) })
                 where id.result.Exception != null || id.result.Fault != null
                 select new { id = id.id, result = id.result }).ToDictionary(c => c.id, c => c.result);

            return failures;
        }
        
        /// <summary>
        /// Builds a collection describing every public property of a class, one CoreDSO per
        /// property. Each wraps an instance of typeName constructed with the PropertyInfo, its
        /// PersistentPropertyAttribute or null, and a CoreDSO of its UDF definition or null.
        /// Properties returned by GetUDFNoAccessProperties are flagged IsNoAccess on
        /// CoreFieldDescriptor results. Every failure is wrapped as DATA_SERVICE_EXCEPTION.
        /// </summary>
        public IEnumerable<CoreDSO> GetSchemaCollection(string className, string typeName, string cultureName)
        {
            try
            {
                ObservableDSOCollection dsoCollection = new ObservableDSOCollection();
                Type t = LanneDex.CrossFire.Common.Core.TypeManager.Instance[className];
                if (t == null)
                    throw new DataServiceException("DATA_SERVICE_EXCEPTION", new ArgumentException(string.Format("GetSchemaCollection: Type {0} not known.", className)));

                Type cfSchemaType = LanneDex.CrossFire.Common.Core.TypeManager.Instance[typeName];
                if (cfSchemaType == null)
                    throw new DataServiceException("DATA_SERVICE_EXCEPTION", new ArgumentException(string.Format("GetSchemaCollection: Return Type {0} not known.", typeName)));

                var info = DataServiceEngine.Instance.GetClassInfo(LanneDex.CrossFire.Common.Core.TypeManager.Instance[className]);
                
                // Properties are read from the class info's ObjectType rather than the resolved
                // type, so UDF properties surface as UDFPropertyInfo entries.
                t = info.ObjectType;
                var noAccess = DataServiceEngine.GetUDFNoAccessProperties(className);
                try
                {

                    // The culture name sets the current thread's UI culture, and the change
                    // persists after the call. A null or unknown name is ignored by the empty
                    // catch and the thread keeps its UI culture.
                    CultureInfo ci = CultureInfo.GetCultureInfo(cultureName);
                    if (ci != null)
                        System.Threading.Thread.CurrentThread.CurrentUICulture = ci;
                }
                catch { }

                foreach (var infoPropInfo in t.GetProperties())
                {
                    PersistentPropertyAttribute schemaAttribute = null;
                    if (info.ProperyMap.ContainsKey(infoPropInfo.Name))
                        schemaAttribute = info.ProperyMap[infoPropInfo.Name];

                    CoreUdfFieldDef udfDefinition = null;
                    if (typeof(UDFPropertyInfo).IsInstanceOfType(infoPropInfo))
                    {
                        udfDefinition = ((UDFPropertyInfo)infoPropInfo).coreFieldDef;
                    }

                    CoreDSO cdso = null;
                    if (udfDefinition != null) cdso = new CoreDSO(udfDefinition);

                    DataServiceObject dso = (DataServiceObject)cfSchemaType.InvokeMember(null, BindingFlags.CreateInstance | BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, null, new object[] { infoPropInfo, schemaAttribute, cdso }, CultureInfo.InvariantCulture);
                    if (typeof(CoreFieldDescriptor).IsInstanceOfType(dso))
                        ((CoreFieldDescriptor)dso).IsNoAccess = noAccess.Contains(infoPropInfo.Name);

                    dsoCollection.Add(new CoreDSO(dso));
                }

                // The result is a single unpaged page, and TotalRowsInAllPages equals the number
                // of properties.
                dsoCollection.TotalPages = 1;
                dsoCollection.TotalRowsInAllPages = dsoCollection.Count();
                dsoCollection.IsInteroperable = false;

                return dsoCollection;
            }
            catch (Exception ex)
            {
                throw new DataServiceException("DATA_SERVICE_EXCEPTION", ex, ex.Message);
            }
        }

        /// <summary>
        /// Converts the engine's DataTable rows into CoreDSO items, choosing a path per row. The
        /// engine's own object is reused for partial tables on a non-master server when no
        /// properties were requested. Raw columns are copied when properties were requested but
        /// none of them is usable. Otherwise the typed DataServiceObject is built from the row and
        /// wrapped. Every item ends Unchanged with no changed properties; with no DataTable the
        /// list is empty.
        /// </summary>
        internal static List<CoreDSO> ConvertDataServiceCollectionToCoreDSOList(DataServiceCollection collection)
        {
            List<CoreDSO> coreDSOList = new List<CoreDSO>();
            var dataTable = collection.DataTable;
            if (dataTable == null)
                return coreDSOList;

            var info = DataServiceEngine.Instance.GetClassInfo(collection.ItemType);
            DataColumn[] columns = new DataColumn[dataTable.Columns.Count];
            Type t = collection.ItemType;

            dataTable.Columns.CopyTo(columns, 0);
            // With a ClassType column each row may have a different type, so the type and class
            // info are resolved per row. Otherwise the collection's ItemType applies to every row.
            var hasClassTypeColumn = dataTable.Columns.Contains("ClassType");

            CoreDSO cdso = null;
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                DataServiceObject dso = null;
                DataRow row = dataTable.Rows[i];
                bool skip = true;
                bool copyProperties = true;

                if (hasClassTypeColumn)
                {
                    t = TypeManager.Instance[row["ClassType"].ToString()];
                    info = DataServiceEngine.Instance.GetClassInfo(t);
                }

                List<string> properties;
                // Only cached names that were requested, exist as columns and lack a DelayEvaluate
                // flag are kept. For example, a request for ["Name","Photo"] where Photo is
                // flagged DelayEvaluate keeps only Name. If none remain, skip becomes false and
                // the row takes the raw-column path.
                if (collection.Criteria.Properties != null && collection.Criteria.Properties.Length > 0)
                {
                    properties = info.CachedPropertyNames.Keys.Where
                        (c => collection.Criteria.Properties.Contains(c) && dataTable.Columns.Contains(c) && !dataTable.Columns[c].ExtendedProperties.ContainsKey("DelayEvaluate")).ToList();

                    if(properties.Count == 0)
                        skip = false;
                }
                else
                {
                    properties = info.CachedPropertyNames.Keys.ToList();
                }

                // Decides later whether typed property values are read back from the data service
                // object into the CoreDSO.
                copyProperties = properties.Count() > 0;

                // Reuse path: only on a non-master server, with no requested properties, for a
                // partial table. Rows for which the engine returns no object are skipped.
                if (!ApplicationServerClient.IsMaster
                    && (collection.Criteria.Properties == null || collection.Criteria.Properties.Length == 0) 
                    && collection.PartialTable == true)
                {
                    dso = collection[i];
                    if (dso == null)
                        continue;

                    cdso = new CoreDSO(dso, collection.LoadContainerOnEnumeration);
                }
                else if (!skip)
                {                    
                    // Raw path: every column is copied by name. A column carrying
                    // OriginalColumnData reads its value from the named column instead, and DBNull
                    // becomes null. The properties list is empty here, so copyProperties is false
                    // and no typed object is involved.
                    cdso = new CoreDSO(t.FullName);
                    foreach (var property in columns)
                    {
                        var col = property;
                        if (property.ExtendedProperties.ContainsKey("OriginalColumnData"))
                            col = dataTable.Columns[(string)property.ExtendedProperties["OriginalColumnData"]];

                        object val = row[col];
                        if (val == null || DBNull.Value.Equals(val))
                            val = null;

                        cdso[property.ColumnName] = val;
                    }
                    cdso.PrimaryKeyProperties = info.PrimaryKeys;
                }
                else
                {
                    // Typed path: the object comes from its parameterless constructor, and rows
                    // whose type does not yield a DataServiceObject are skipped. ObjectData is
                    // filled with the column values, using the same OriginalColumnData
                    // redirection, before Initialize receives the container and remote proxy
                    // options.
                    dso = t.InvokeMember(null, BindingFlags.CreateInstance | BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, null, null, CultureInfo.InvariantCulture) as DataServiceObject;
                    if (dso == null)
                        continue;

                    dso.ObjectData = new Dictionary<string, object>();
                    foreach (var property in columns)
                    {
                        var col = property;
                        if (property.ExtendedProperties.ContainsKey("OriginalColumnData"))
                            col = dataTable.Columns[(string)property.ExtendedProperties["OriginalColumnData"]];

                        object val = row[col];
                        if (val == null || DBNull.Value.Equals(val))
                            val = null;                        
                        
                        dso.ObjectData.Add(property.ColumnName, val);
                    }

                    dso.PrimaryKeyProperties = info.PrimaryKeys;
                    dso.Initialize(collection.LoadContainerOnEnumeration, collection.Criteria.RemoteProxyOption);

                    cdso = new CoreDSO(dso, collection.LoadContainerOnEnumeration);
                }

                // Values read back through the typed object's property getters overwrite what the
                // CoreDSO constructor set. ObjectKey-typed properties are left out.
                if(copyProperties)
                {
                    foreach (var prop in properties)
                    {
                        PropertyInfo pi = dso.GetType().GetProperty(prop);
                        if (pi.PropertyType == typeof(ObjectKey))
                        {
                        }
                        else
                            cdso[prop] = pi.GetValue(dso);
                    }
                }
                
                cdso.State = ObjectState.Unchanged;
                // ChangedProperties is cleared so the assignments made during conversion do not
                // show up as client edits.
                cdso.ChangedProperties = null;
                coreDSOList.Add(cdso);
            }

            return coreDSOList;
        }

        /// <summary>
        /// For stored procedure results retargeted to a class type, recomputes each item's cached
        /// property values. An item is converted to its data service object, and every cached
        /// property name found among the item's keys is read back from it. Class info and the
        /// property list are reused across consecutive items of the same type, and the list comes
        /// from the first item of each run.
        /// </summary>
        internal static void PopulatePropertyCacheEnabledForStoredProc(ObservableDSOCollection collection)
        {            
            if (collection.Count < 1 || string.IsNullOrEmpty(collection.First().TypeFullName))
                return;

            Type t = TypeManager.Instance[collection.First().TypeFullName];
            if (t == null)
                return;

            var classInfo = DataServiceEngine.Instance.GetClassInfo(t);
            if (classInfo == null)
                return;            

            ClassInfoHolder cache = null;
            List<string> sProps = null;
            for (int i = 0; i < collection.Count; i++)
            {                                
                var coreDSO = collection[i];                                
                ClassInfoHolder info = null;
                List<string> properties = null;
                t = TypeManager.Instance[coreDSO.TypeFullName];

                // Only the most recent type is cached. For example, item types A, A, B, A trigger
                // class-info lookups at items 0, 2 and 3.
                if (cache != null && cache.ObjectType.FullName.Equals(coreDSO.TypeFullName))
                {
                    info = cache;
                    properties = sProps;
                }
                else
                {
                    info = DataServiceEngine.Instance.GetClassInfo(t);
                    properties = info.CachedPropertyNames.Keys.Where(c => coreDSO.Keys.Contains(c)).ToList();
                    cache = info;
                    sProps = properties;
                }
                    
                bool copyProperties = properties.Count > 0;
                if (copyProperties)
                {
                    var dso = coreDSO.ToDataServiceObject();
                    foreach (var item in properties)
                    {
                        collection[i][item] = dso.Property[item];
                    }
                }                     
            }          
        }

        /// <summary>
        /// Wraps the converted list and copies the criteria and paging totals from the engine
        /// collection.
        /// </summary>
        internal static ObservableDSOCollection ConvertDataServiceCollectionToObservableDSOCollection(DataServiceCollection collection)
        {
            ObservableDSOCollection ret = new ObservableDSOCollection(ConvertDataServiceCollectionToCoreDSOList(collection).ToArray());
            ret.Criteria = collection.Criteria;
            ret.TotalPages = collection.TotalPages;
            ret.TotalRowsInAllPages = collection.TotalRowsInAllPages;

            // Count is copied from the engine collection whenever the RetrieveAll flag is set.
            if ((collection.Criteria.CollectionOptions & CollectionOptions.RetrieveAll) == CollectionOptions.RetrieveAll ||
                (collection.Criteria.CollectionOptions & (CollectionOptions.RetrieveAll | CollectionOptions.RetrieveInPages)) == (CollectionOptions.RetrieveAll | CollectionOptions.RetrieveInPages))
            {
                ret.Count = collection.Count;
            }

            // ManageContainers follows the container-loading flag set on the engine collection.
            ret.ManageContainers = collection.LoadContainerOnEnumeration;

            return ret;
        }
        
        /// <summary>
        /// Returns a CoreDSO whose keys are the UDF property names of the type's extended type,
        /// each holding its PropertyInfo as the value. Any error, such as an unknown type or
        /// missing class info, is swallowed, and an empty CoreDSO is returned. The result is always
        /// marked Unchanged.
        /// </summary>
        public ICoreObject CreateCoreUDFObject(string typeName)
        {
            var cdso = new CoreDSO();

            try
            {
                Type t = LanneDex.CrossFire.Common.Core.TypeManager.Instance[typeName];
                Type extendedType = DataServiceEngine.Instance.GetClassInfo(t).ObjectType;
                
                // IsInstanceOfType is applied to the Type object itself, so this tests whether the
                // extended type is a UDFExtendedType; only then are its UDF properties added.
                if (typeof(UDFExtendedType).IsInstanceOfType(extendedType))
                {
                    foreach (var infoPropInfo in extendedType.GetProperties())
                    {                        
                        if (typeof(UDFPropertyInfo).IsInstanceOfType(infoPropInfo))
                            cdso[infoPropInfo.Name] = infoPropInfo;
                    }
                }
            }
            catch {}

            cdso.State = ObjectState.Unchanged;
            return cdso;
        }
    }
}
