/*
 * Looks up persisted data objects: a single object by type and OPath where clause, a collection by
 * type and criteria, a primary-key existence check, and byte-array DataTable XML forms of a found
 * object or collection. Each lookup resolves a type name through TypeManager and widens abstract
 * or interface types to concrete derivations. It checks the engine's object cache before going to
 * the database through each type's ClassInfoHolder and ProviderGrammar. Find builds the object
 * through a PersistenceServiceObject stub, applies a DenyRead permission check, may round-trip the
 * object through the type's remote proxy method, and stores it in ObjectCache. The byte-array
 * methods call FindByPrimaryKey and FindCollection and only serialize what those return.
 */
namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.Serialization;
    using System.Text;
    using System.Transactions;
    using System.Xml;

    using TORLEVO.Enterprise.Common.Audit;
    using TORLEVO.Enterprise.Common.Journal;
    using System.ServiceModel;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.DataServiceLayer.Properties;
    using LanneDex.CrossFire.Common.Extensions;
    using LanneDex.CrossFire.Server.ClientInterfaceLayer;
    using TORLEVO.Enterprise.Common.Services;

    public sealed partial class DataServiceEngine
    {
        /// <summary>
        /// Finds an object by type, where clause and arguements.
        /// </summary>
        /// <param name="typeName">The fully qualified type name.</param>
        /// <param name="whereClause">An OPath where clause.</param>
        /// <param name="parameters">An array of parameters.</param>
        /// <param name="loadAggregateCollection">Whether or not to load the type's aggregate collection.</param>
        /// <param name="remoteProxyOption">If ServerOnly then execute the RemoteProxyMethod otherwise adhear to the model for remote proxy collaboration.</param>
        /// <param name="allowSuppressedUpcast">Set to true to allow the Find method to create a proper subclass instance from a base type. If false, the object's state is set
        /// to ObjectState.Suppressed indicating that it is based on a base type and is for the base types information only.</param>
        public DataServiceObject Find(string typeName, string whereClause, object[] parameters, bool loadAggregateCollection, RemoteProxyOption remoteProxyOption, bool allowSuppressedUpcast)
        {
            // An empty or null type name is rejected before any lookup, and the exception carries
            // an empty argument because there is no name to report.
            if (string.IsNullOrEmpty(typeName))
            {
                throw new DataServiceException("INVALID_CLASSTYPE_VALUE", String.Empty);
            }

            DataServiceObject dataObject = null;
            PersistenceServiceObject dataObjectStub = null;
            // cacheID starts at -2 and is overwritten by each candidate's cache lookup, so the
            // value stamped on the result comes from the last candidate looked up. dataObjectStub
            // is declared outside the try so the finally block can dispose it.
            long cacheID = -2L;

            try
            {
                #region Get Types To Query
                List<Type> typesToQuery = new List<Type>();
                // Everything from here runs inside the try, so any exception other than
                // DataServiceException, including one from type resolution, leaves the method
                // wrapped as DATA_SERVICE_EXCEPTION.
                Type typeOfObject = TypeManager.Instance[typeName];

                //We cannot build instances of Interfaces or Abstract Types, so we need to find all 
                //constructable derivations of the abstract or interface type.
                if (typeOfObject.IsInterface || typeOfObject.IsAbstract)
                {
                    // For abstract and interface types only the constructable derivations are
                    // queried, not the requested type itself.
                    Type[] derviedTypes = TypeManager.Instance.FindConstructableDerivations(typeOfObject);
                    typesToQuery.AddRange(derviedTypes);
                }
                else
                {
                    // For a concrete type the type itself goes first and its class info's derived
                    // types follow, so the requested type is tried before its subclasses.
                    typesToQuery.Add(typeOfObject);
                    // Class info is read here only to append derived types; the loop below fetches
                    // it again for each candidate.
                    ClassInfoHolder classInfo = GetClassInfo(typeOfObject);

                    if (classInfo.DerrivedTypes.Length > 0)
                    {
                        typesToQuery.AddRange(classInfo.DerrivedTypes);
                    }
                }

                if (DataServiceEngineTrace.TraceVerbose)
                {
                    Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "DataServiceEngine.Find\nTypeFullName: {0}\nWhereClause: {1}\nArguments: {2}", typeOfObject, whereClause, TraceArguments(parameters)), "Method");
                }
                #endregion Get Types To Query

                // Candidates are tried in list order. The loop ends at the first type whose load
                // passes the DenyRead check (the break below), or the method leaves early on a
                // cache hit, a cached permission failure, an unknown type or a denied read.
                for (int i = 0; i < typesToQuery.Count; i++)
                {
                    typeOfObject = typesToQuery[i];
                    DbCommand command = null;
                    ClassInfoHolder classInfo = GetClassInfo(typeOfObject);
                    // A candidate with no class info stops the whole search with null, even if
                    // later candidates in the list could have matched.
                    if (classInfo == null)
                    {
                        if (DataServiceEngineTrace.TraceError)
                        {
                            Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "Error: Unknown Type On Find:{0})", typeOfObject), "Method");
                        }

                        return null;
                    }

                    // GetDSOFromCache returns a mixed result: a DataServiceObject on a hit, the
                    // _pcf string for a permission failure, or otherwise a value that is cast to
                    // long below and kept as the cache ID.
                    object cacheResult = GetDSOFromCache(typeOfObject, whereClause, parameters, classInfo, remoteProxyOption, loadAggregateCollection);
                    DataServiceObject cachedDataServiceObject = cacheResult as DataServiceObject;

                    if (cachedDataServiceObject != null)
                    {
                        // A cached object counts only when its class is one of the candidate
                        // types. A hit of any other class is discarded, and cacheResult is set to
                        // the long -99 so the cast below still succeeds and the database path
                        // runs.
                        if (typesToQuery.Contains(cachedDataServiceObject.ClassType))
                        {
                            // On the master application server even a cache hit is passed through
                            // FindRemoteObject rather than returned directly.
                            if (ApplicationServerClient.Instance.Initialized && ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
                            {
                                return FindRemoteObject(cachedDataServiceObject, loadAggregateCollection, remoteProxyOption);
                            }
                            return cachedDataServiceObject;
                        }

                        cacheResult = -99L;
                    }
                    else if (cacheResult is string && (string)cacheResult == _pcf)
                    {
                        // A cached permission failure returns null without touching the database
                        // and without consulting the PermissionReturnsNull flag.
                        return null;
                    }

                    // Any result that is neither a DataServiceObject nor _pcf must be a boxed long
                    // here, or the cast throws and the general catch wraps it.
                    cacheID = (long)cacheResult;

                    //If we reach this point that means that the object was not failed to be retrieved from the cache. When
                    //the object is fetched from the databse, we will need to retrieve it at the same version as the cache
                    //entry is at right now.

                    ProviderGrammar providerGrammar = classInfo.ProviderGrammar;

                    // A provider-specific command is created and filled by ParseOPathSql from a
                    // SingleRecordCriteria built from the same where clause and parameters; the
                    // property name list is passed by ref for the parser to fill.
                    command = providerGrammar.DbProviderFactory.CreateCommand();
                    var propertyNamesToSelect = new List<string>();
                    providerGrammar.ParseOPathSql(new SingleRecordCriteria(typeOfObject, whereClause, parameters), command, ref propertyNamesToSelect, null);

                    // The instance is created by reflection with NonPublic in the binding flags,
                    // so a type with only a non-public parameterless constructor can still be
                    // built. A type that is not a DataServiceObject yields null from the as cast.
                    dataObject = typeOfObject.InvokeMember(null, BindingFlags.CreateInstance | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, null, null, System.Globalization.CultureInfo.InvariantCulture) as DataServiceObject;
                    AddUDFProperties(dataObject);
                    // The stub wraps the new instance and carries the caller's remote proxy
                    // option. Initialize must run with the criteria before Resync, and the check
                    // below treats a null DataObject after Resync as no match for this candidate.
                    dataObjectStub = new PersistenceServiceObject(dataObject, null) { ProxyOption = remoteProxyOption };

                    //Initialize the new Object
                    dataObjectStub.Initialize(null, new SingleRecordCriteria(typeOfObject, whereClause, parameters));
                    dataObjectStub.Resync(loadAggregateCollection, allowSuppressedUpcast);

                    //If we don't have an object, then exit
                    if (dataObjectStub.DataObject != null)
                    {
                        // Permission keys are checked against the class info of the object's
                        // runtime type, which can differ from the queried type. If that lookup
                        // throws or returns null, the queried type's class info is used instead.
                        ClassInfoHolder checkClassInfo = classInfo;
                        try
                        {
                            checkClassInfo = GetClassInfo(dataObjectStub.DataObject.GetType());
                        }
                        catch
                        { }

                        if (checkClassInfo == null)
                        {
                            checkClassInfo = classInfo;
                        }

                        //Permission check
                        if (!HasVerb(typeof(DenyRead).FullName, dataObjectStub.DataObject.PermissionKeys, checkClassInfo))
                        {
                            // Not holding the DenyRead verb means the read is allowed, so the loop
                            // stops here and the stub, still holding the object, is used after the
                            // loop.
                            break;
                        }
                        else
                        {
                            //Return Null or Throw an exception
                            bool? permissionReturnsNull = ThreadData.GetValue("PermissionReturnsNull") as bool?;
                            // A denied read returns null only when the thread data value
                            // PermissionReturnsNull is a bool set to true; a missing or false
                            // value falls through to throwing.
                            if (permissionReturnsNull.HasValue && permissionReturnsNull.Value)
                            {
                                return null;
                            }

                            //Throw Exception
                            string currentPrincipal = CurrentPrincipal;
                            if (DataServiceEngineTrace.TraceWarning)
                            {
                                Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "Permission Check Failed for New: \n{0}\n{1}", currentPrincipal == null ? "Unknown" : currentPrincipal, typeOfObject.FullName));
                            }
                            // The denial is thrown with the _pcf code, the principal (or
                            // "Unknown"), the DenyRead verb name and the object's type name. It is
                            // kept out of the event log, and the DataServiceException catch below
                            // traces it and rethrows it unchanged.
                            DataServiceException exception = new DataServiceException(_pcf, currentPrincipal == null ? "Unknown" : currentPrincipal, typeof(DenyRead).Name, dataObjectStub.DataObject.GetType().Name, string.Empty);
                            exception.ResourceNamesForArguments = new string[] { null, null, dataObjectStub.DataObject.GetType().FullName };
                            exception.WriteExceptionToEventLog = false;
                            throw exception;
                        }
                    }
                    else
                    {
                        if (dataObjectStub != null)
                        {
                            // With no object loaded for this candidate, the stub is disposed and
                            // cleared so the next candidate starts fresh and the check after the
                            // loop sees null when nothing matched.
                            dataObjectStub.Dispose();
                            dataObjectStub = null;
                        }
                    }
                }

                DataServiceObject result = null;
                // Only a stub kept by the break reaches this branch; if every candidate came back
                // empty, null is returned.
                if (dataObjectStub != null && dataObjectStub.DataObject != null)
                {
                    result = dataObjectStub.DataObject;
                    // The loaded object is marked Unchanged before the remote call, the cache or
                    // the caller see it.
                    result.State = ObjectState.Unchanged;
                    //If Remote, make remote call
                    ClassInfoHolder myClassInfoHolder = DataServiceEngine.Instance.GetClassInfo(result.ClassType);
                    // The remote proxy method is looked up for the result's class type and called
                    // unless the caller asked for ClientOnly. ForceClient appears in the trace as
                    // ForceRefresh and is passed on as the option.
                    if (myClassInfoHolder.RemoteProxyMethod != null && remoteProxyOption != RemoteProxyOption.ClientOnly)
                    {
                        if (DataServiceEngineTrace.TraceInfo)
                        {
                            Trace.WriteLine(string.Format("Calling RemoteProxyMethod:\nType:{0}\nObjectsSent:{1}\nForceRefresh:{2}", result.ClassType.FullName, 1, (remoteProxyOption == RemoteProxyOption.ForceClient).ToString()));
                        }

                        // The object is sent as a one-element CoreDSO list with no extra
                        // arguments. An empty result or one that is not a CoreDSO list leaves the
                        // locally loaded result in place.
                        ServerResult serverResult = DataServiceEngine.CallRemoteProxyMethod(myClassInfoHolder.RemoteProxyMethod, new List<CoreDSO>() { new CoreDSO(dataObjectStub.DataObject) }, new string[] { }, remoteProxyOption);
                        List<CoreDSO> returnedObjects = serverResult.OperationResult as List<CoreDSO>;
                        if (returnedObjects != null && returnedObjects.Count > 0)
                        {
                            // The first returned object replaces the result, but
                            // CachePropertyNamesToUpdate is copied over from the local object.
                            // With loadAggregateCollection, the local object's Container is also
                            // reattached to the replacement.
                            SortedList tempcachePropertyNamesToUpdate = result.CachePropertyNamesToUpdate;
                            result = returnedObjects[0].ToDataServiceObject();
                            //CachePropertyNamesToUpdate should only be set on the original copy, it should be removed in any copy sent to remote methods
                            result.CachePropertyNamesToUpdate = tempcachePropertyNamesToUpdate;
                            if (loadAggregateCollection)
                            {
                                result.Container = dataObjectStub.DataObject.Container;
                            }
                        }
                    }
                    //Log the object size if needed.
                    if (DataServiceEngineObjectSize.TraceVerbose && OperationContext.Current != null && dataObjectStub.DataObject != null)
                    {
                        // Size tracing runs only inside a service operation with verbose size
                        // tracing on. It serializes the result with NetDataContractSerializer into
                        // a binary XML buffer only to report the byte count, and any failure is
                        // swallowed so tracing cannot break the lookup.
                        try
                        {
                            NetDataContractSerializer serializer = new NetDataContractSerializer();

                            using (MemoryStream fs = new MemoryStream())
                            {
                                using (XmlDictionaryWriter writer = XmlDictionaryWriter.CreateBinaryWriter(fs))
                                {
                                    serializer.WriteObject(writer, result);
                                    writer.Flush();

                                    Trace.WriteLine(string.Format("DataServiceObject [NetDataContractSerializer]: \nSize: {0}\nType: {1}\nName: {2}\nLoad Container: {3}"
                                                                    , fs.ToArray().Length
                                                                    , result.TypeFullName
                                                                    , result.Property.Contains("Name") ? result.Property["Name"] : "Unknown"
                                                                    , loadAggregateCollection.ToString()
                                                    ));

                                    writer.Close();
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                else
                {
                    return null;
                }

                // The cache ID is stamped on result, which may be the remote replacement rather
                // than the object loaded here.
                result.cacheID = cacheID;

                // The cache entry is keyed by the locally loaded object's ObjectKey but holds
                // result, so after a remote proxy call the returned copy is stored under the local
                // key.
                ObjectCache[dataObjectStub.DataObject.ObjectKey] = result;

                // On the master application server the loaded object is also passed through
                // FindRemoteObject, and that value is returned; the cache entry stays as stored
                // above.
                if (result != null && ApplicationServerClient.Instance.Initialized && ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
                {
                    return FindRemoteObject(result, loadAggregateCollection, remoteProxyOption);
                }

                return result;
            }
            catch (DataServiceException e)
            {
                // DataServiceExceptions, including the permission denial above, are traced only
                // when OperatorOne is set and the first parameter is not OperatorOne's GUID. They
                // are then rethrown unchanged.
                if (DataServiceEngineTrace.TraceError)
                {
                    // Debug can fail when OperatorOne is null.
                    if (OperatorOne != null && parameters != null && parameters.Length > 0 && !CoreDSO.CompareGuids(OperatorOne.GUID, parameters[0]))
                    {
                        StringBuilder message = new StringBuilder("\n\nDataServiceEngine.FindByPrimaryKey Error:");
                        message.Append('\n').Append(typeName).Append('\n').Append(string.IsNullOrEmpty(whereClause) ? "" : whereClause).Append('\n');
                        if (parameters != null)
                        {
                            int i = 1;
                            foreach (object param in parameters)
                            {
                                message.Append("Argument " + i.ToString() + ": ").Append(param.ToString()).Append('\n');
                                i++;
                            }
                        }
                        message.Append("\nException Message: ").Append(e.Message);
                        Trace.WriteLine(message.ToString());
                    }
                }
                throw;
            }
            catch (Exception e)
            {
                // Any other exception is traced with the type name, the where clause and each
                // argument numbered from 1. It is then wrapped as DATA_SERVICE_EXCEPTION with the
                // original as the inner exception.
                if (DataServiceEngineTrace.TraceError)
                {
                    StringBuilder message = new StringBuilder("\n\nDataServiceEngine.FindByPrimaryKey Error:");
                    message.Append('\n').Append(typeName).Append('\n').Append(string.IsNullOrEmpty(whereClause) ? "" : whereClause).Append('\n');
                    if (parameters != null)
                    {
                        int i = 1;
                        foreach (object param in parameters)
                        {
                            message.Append("Argument " + i.ToString() + ": ").Append(param.ToString()).Append('\n');
                            i++;
                        }
                    }
                    message.Append("\nException Message: ").Append(e.Message);
                    Trace.WriteLine(message.ToString());
                }
                throw new DataServiceException("DATA_SERVICE_EXCEPTION", e, e.Message);
            }
            finally
            {
                // Whenever a stub is still held, it is disposed on exit, including the successful
                // returns that hand back its DataObject or a remote copy of it.
                if (dataObjectStub != null)
                {
                    dataObjectStub.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns a DataServiceCollection.
        /// </summary>
        /// <param name="typeOfCollectionMembersName">Type of collection.</param>
        /// <param name="whereClause">Where clause, without the WHERE literal.</param>
        /// <param name="args">Array of arguments.</param>
        public DataServiceCollection FindCollection(string typeOfCollectionMembersName, string whereClause, params object[] args)
        {
            // Applies the defaults: no property list, CollectionOptions.None, no data conversions,
            // and localization from the current culture and the current time zone.
            return FindCollection(typeOfCollectionMembersName, whereClause, args, null, CollectionOptions.None, null, new LocalizationInfo(CultureInfo.CurrentCulture, TimeZone.CurrentTimeZone));
        }

        /// <summary>
        /// Finds the specifed properties in a DataServiceCollection.
        /// </summary>
        public DataServiceCollection FindCollection(string typeOfCollectionMembersName, string whereClause, object[] args, string[] properties)
        {
            // Uses the same defaults as above, but restricts the result to the given property
            // names.
            return FindCollection(typeOfCollectionMembersName, whereClause, args, properties, CollectionOptions.None, null, new LocalizationInfo(CultureInfo.CurrentCulture, TimeZone.CurrentTimeZone));
        }

        /// <summary>
        /// Returns a DataServiceCollection. No CachingLevel is used if one is not passed.
        /// </summary>
        public DataServiceCollection FindCollection(string typeOfCollectionMembersName, string whereClause, object[] args, string[] properties, CollectionOptions options, Dictionary<Type, Type> dataConversions, LocalizationInfo localizationInfo)
        {
            // A null or empty name fails with an empty argument.
            if (string.IsNullOrEmpty(typeOfCollectionMembersName))
            {
                throw new DataServiceException("INVALID_CLASSTYPE_VALUE", String.Empty);
            }

            //Basic Validation
            Type derivedType = TypeManager.Instance[typeOfCollectionMembersName];
            // An unresolved name fails with the name itself as the exception argument.
            if (derivedType == null)
            {
                throw new DataServiceException("INVALID_CLASSTYPE_VALUE", typeOfCollectionMembersName);
            }

            //If an interface type has been specified then we need to determine the most derived type.
            //This can be done by using the ILUtility to find implementers of the interface and then seeing
            //which is the most derived type.
            if (derivedType.IsInterface)
            {
                // An interface is replaced by an implementing type. With no implementers
                // derivedType stays the interface itself, and with exactly one implementer it
                // becomes that type.
                Type[] derivedTypes = TypeManager.Instance.FindTypesByInterface(derivedType);

                //All implementing types must map to the same table, otherwise the request is ambiguous.
                if (derivedTypes.Length > 1)
                {
                    // With several implementers, their class infos must all name one Table;
                    // implementers mapped to two different tables make the request invalid.
                    if (derivedTypes.Cast<Type>().Select(dT => GetClassInfo(dT).Table).Distinct().Count() != 1)
                    {
                        throw new DataServiceException("INVALID_CLASSTYPE_VALUE", typeOfCollectionMembersName);
                    }

                    //Get leaf most type in the inheritance hand
                    var unSubClassedTypes = from t in derivedTypes.Cast<Type>()
                                            where (from c in derivedTypes where t.IsSubclassOf(c) select c).Count() == 0
                                            select t;


                    // The query above keeps implementers that are not a subclass of any other
                    // implementer. For implementers A and B : A it keeps only A, because B is a
                    // subclass of A, and derivedType becomes A. Two unrelated implementers on the
                    // same table both survive, so the request is rejected.
                    if (unSubClassedTypes.Count() == 1)
                    {
                        derivedType = unSubClassedTypes.First();
                    }
                    else
                    {
                        throw new DataServiceException("INVALID_CLASSTYPE_VALUE", typeOfCollectionMembersName);
                    }
                }
                else if (derivedTypes.Length == 1)
                {
                    derivedType = derivedTypes[0];
                }
            }
            if (DataServiceEngineTrace.TraceVerbose)
            {
                Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "DataServiceEngine.FindCollection\nTypeFullName: {0}\nWhereClause: {1}\nArguments: {2}", derivedType, whereClause, TraceArguments(args)), "Method");
            }
            if (derivedType == null)
            {
                string message = LanneDex.CrossFire.Common.DataServiceLayer.Properties.Resources.INVALID_PARAMETERS;
                Trace.WriteLineIf(DataServiceEngineTrace.TraceError, string.Format(CultureInfo.CurrentCulture, "ArgumentException({0}, {0})", message, "derivedType"));
                throw new ArgumentException(message, "typeOfCollectionMembersName");
            }

            try
            {
                // A null argument array becomes empty, so CollectionCriteria receives an array
                // rather than null.
                if (args == null)
                {
                    args = new object[] { };
                }

                #region Get Cache Info
                // The criteria use the resolved type's FullName, so an interface request is built
                // under the implementer's name, not the name passed in.
                CollectionCriteria criteria = new CollectionCriteria(derivedType.FullName, whereClause, args, properties, options);

                //Check the DataServiceCollection cache
                DataServiceCollection requestedCollection = BuildDataServiceCollection(criteria, CollectionTypeToBuild.DataServiceCollection, dataConversions, localizationInfo, null, null, null);
                #endregion Get Cache Info
                // DatabaseSuccess is called as soon as the build returns without throwing, before
                // the result is checked, so it runs even when the result is null.
                DatabaseSuccess();

                // A null build result reaches the caller as null, not as an empty collection.
                if (requestedCollection == null)
                {
                    return null;
                }

                //Log the collection size if needed.
                if (DataServiceEngineObjectSize.TraceVerbose && OperationContext.Current != null && requestedCollection != null)
                {
                    // This is the same size tracing as in Find: the collection is serialized into
                    // a binary XML buffer only to report its byte count, item type and count, and
                    // failures are ignored.
                    try
                    {
                        NetDataContractSerializer serializer = new NetDataContractSerializer();

                        using (MemoryStream fs = new MemoryStream())
                        {
                            using (XmlDictionaryWriter writer = XmlDictionaryWriter.CreateBinaryWriter(fs))
                            {
                                serializer.WriteObject(writer, requestedCollection);
                                writer.Flush();

                                Trace.WriteLine(string.Format("DataServiceCollection [NetDataContractSerializer]:\nSize: {0} bytes\nType of Collection: {1}\nCount: {2}", fs.ToArray().Length, requestedCollection.ItemType, requestedCollection.Count));

                                writer.Close();
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                return requestedCollection;
            }
            catch (DataServiceException e)
            {
                // DataServiceExceptions are traced with the resolved type, the where clause and
                // the arguments, then rethrown as they are.
                if (DataServiceEngineTrace.TraceError)
                {
                    StringBuilder message = new StringBuilder("\n\nDataServiceEngine.FindCollection Error:");
                    message.Append('\n').Append(derivedType.FullName).Append('\n').Append(string.IsNullOrEmpty(whereClause) ? "" : whereClause).Append('\n');
                    if (args != null)
                    {
                        int i = 1;
                        foreach (object arg in args)
                        {
                            message.Append("Argument " + i.ToString() + ": ").Append(arg.ToString()).Append('\n');
                            i++;
                        }
                    }
                    message.Append("\nException Message: ").Append(e.Message);
                    Trace.WriteLine(message.ToString());
                }
                throw;
            }
            catch (DbException e)
            {
                // Database errors are traced, and the exception DatabaseExceptionOccured builds
                // from the requested type name and the DbException is thrown in its place.
                if (DataServiceEngineTrace.TraceError)
                {
                    StringBuilder message = new StringBuilder("\n\nDataServiceEngine.FindCollection Error:");
                    message.Append('\n').Append(derivedType.FullName).Append('\n').Append(string.IsNullOrEmpty(whereClause) ? "" : whereClause).Append('\n');
                    if (args != null)
                    {
                        int i = 1;
                        foreach (object arg in args)
                        {
                            message.Append("Argument " + i.ToString() + ": ").Append(arg.ToString()).Append('\n');
                            i++;
                        }
                    }
                    message.Append("\nException Message: ").Append(e.Message);
                    Trace.WriteLine(message.ToString());
                }
                throw DatabaseExceptionOccured(typeOfCollectionMembersName, e, null);
            }
            catch (Exception e)
            {
                // Other exceptions are traced, with NULL printed for null arguments, then wrapped
                // as DATA_SERVICE_EXCEPTION.
                if (DataServiceEngineTrace.TraceError)
                {
                    StringBuilder message = new StringBuilder("\n\nDataServiceEngine.FindCollection Error:");
                    message.Append('\n').Append(derivedType.FullName).Append('\n').Append(string.IsNullOrEmpty(whereClause) ? "" : whereClause).Append('\n');
                    if (args != null)
                    {
                        int i = 1;
                        foreach (object arg in args)
                        {
                            if (arg == null)
                            {
                                message.Append("Argument " + i.ToString() + ": ").Append("NULL").Append('\n');
                            }
                            else
                            {
                                message.Append("Argument " + i.ToString() + ": ").Append(arg.ToString()).Append('\n');
                            }
                            i++;
                        }
                    }
                    message.Append("\nException Message: ").Append(e.Message);
                    Trace.WriteLine(message.ToString());
                }
                throw new DataServiceException("DATA_SERVICE_EXCEPTION", e, e.Message);
            }
        }

        /// <summary>
        /// Performes a finds collection based on a specified criteria. 
        /// </summary>
        public DataServiceCollection FindCollection(CollectionCriteria criteria)
        {
            // Delegates with no data conversions and with localization from the current culture
            // and time zone.
            return this.FindCollection(criteria, null, new LocalizationInfo(CultureInfo.CurrentCulture, TimeZone.CurrentTimeZone));
        }

        /// <summary>
        /// Checks to see if a given type instance already exists in storage.
        /// </summary>
        /// <returns><see langword="true"/> if the instance specified exists; otherwise <see langword="false"/>.</returns>
        public bool ExistsByPrimaryKey(ObjectKey ok)
        {
            // isNewConnection records whether the current candidate opened its own connection and
            // must close and dispose it; a connection borrowed from a transaction is left open.
            bool isNewConnection = false;

            // A null key or a key without a ClassType is traced and rejected as INVALID_OBJECTKEY
            // before any lookup.
            if (ok == null || ok.ClassType == null)
            {
                if (DataServiceEngineTrace.TraceError)
                {
                    if (ok != null)
                    {
                        Trace.WriteLine(string.Format("DataServiceEngine.DBOjectExists({0}) : Invalid ObjectKey", ok.ObjectIdentifier.TypeFullName));
                    }
                    else
                    {
                        Trace.WriteLine(string.Format("DataServiceEngine.DBOjectExists(NULL) : Invalid ObjectKey"));
                    }
                }

                throw new DataServiceException("INVALID_OBJECTKEY");
            }

            if (DataServiceEngineTrace.TraceVerbose)
            {
                Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "DataServiceEngine.DBOjectExists({0})", ok), "Method");
            }

            //Get types to query with
            List<Type> typesToQuery = new List<Type>();

            // Unlike Find, a concrete key type is queried alone, without its derived types;
            // abstract and interface types are replaced by their constructable derivations.
            if (ok.ClassType.IsInterface || ok.ClassType.IsAbstract)
            {
                Type[] constructableDerivations = TypeManager.Instance.FindConstructableDerivations(ok.ClassType);
                typesToQuery.AddRange(constructableDerivations);
            }
            else
            {
                typesToQuery.Add(ok.ClassType);
            }

            try
            {
                ObjectKey nok = null;

                ClassInfoHolder classInfoHolder = null;

                // The first pass checks only the cache. Each candidate gets a key with the same
                // values, and a cache entry found with the ambient transaction counts as existing,
                // but only for types without a remote proxy method.
                for (int i = 0; i < typesToQuery.Count; i++)
                {
                    nok = new ObjectKey(typesToQuery[i], ok.Values);

                    //Check the object cache first.
                    classInfoHolder = Instance.GetClassInfo(nok.ClassType);

                    if (classInfoHolder != null && classInfoHolder.RemoteProxyMethod == null && ObjectCache[nok, Transaction.Current] != null)
                    {
                        return true;
                    }
                }

                // The database is queried with the class info of each candidate type in turn,
                // until one of them reports the record.
                for (int t = 0; t < typesToQuery.Count; t++)
                {
                    DbConnection currentActiveConnection = null;
                    isNewConnection = false;
                    // The second pass queries the database. Candidates without class info are
                    // skipped, and each remaining one runs its own count query with its own
                    // grammar and connection settings until one reports the record.
                    classInfoHolder = Instance.GetClassInfo(typesToQuery[t]);
                    if (classInfoHolder == null)
                    {
                        continue;
                    }
                    ProviderGrammar providerGrammar = classInfoHolder.ProviderGrammar;
                    string connectionString = classInfoHolder.ConnectionString;

                    // Inside an ambient transaction, the connection held by its transaction
                    // manager is reused, so the count runs on the transaction's connection.
                    if (Transaction.Current != null)
                    {
                        var transactionManager = PersistenceServiceObject.GetTransactionManager(Transaction.Current.TransactionInformation.LocalIdentifier);
                        if (transactionManager != null)
                        {
                            currentActiveConnection = transactionManager.Connection;
                        }
                    }

                    if (currentActiveConnection == null)
                    {
                        // Without a borrowed connection, the factory is resolved from the class
                        // info's provider name, and the connection is opened before the command is
                        // created from it.
                        var dbProviderFactory = DbProviderFactories.GetFactory(classInfoHolder.ProviderName);
                        currentActiveConnection = dbProviderFactory.CreateConnection();
                        currentActiveConnection.ConnectionString = connectionString;
                        currentActiveConnection.Open();
                        isNewConnection = true;
                    }

                    using (DbCommand itemCommand = currentActiveConnection.CreateCommand())
                    {
                        // The count-by-primary-key text is paired with the select-by-primary-key
                        // parameters, and Parameters[i] takes ok.Values[i], so key values are
                        // bound by position.
                        itemCommand.CommandText = providerGrammar.SelectCountByPrimaryKeyCommandText;
                        itemCommand.Parameters.AddRange(providerGrammar.SelectByPrimaryKeyParameters);
                        itemCommand.CommandType = CommandType.Text;

                        if (ok != null && ok.Values != null)
                        {
                            for (int i = 0; i < ok.Values.Length; i++)
                            {
                                // A null key value aborts the check. A connection opened here is
                                // closed and disposed first, then a DataServiceException built
                                // from the NULL_PRIMARY_KEY resource text is thrown.
                                if (ok.Values[i] == null)
                                {
                                    if (DataServiceEngineTrace.TraceError)
                                    {
                                        Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "ArgumentNullException({0}, {0})", "ok", Resources.NULL_PRIMARY_KEY));
                                    }

                                    if (isNewConnection)
                                    {
                                        currentActiveConnection.Close();
                                        currentActiveConnection.Dispose();
                                    }

                                    throw new DataServiceException(Resources.NULL_PRIMARY_KEY);
                                }

                                itemCommand.Parameters[i].Value = ok.Values[i];
                            }
                        }

                        try
                        {
                            // Only an int scalar is accepted. A count of exactly 1 returns true,
                            // while 0 or any other int moves on to the next candidate. A result of
                            // any other type, such as a long, throws UNEXPECTED_COUNT_RESULT.
                            Object commandResult = itemCommand.ExecuteScalar();

                            if (commandResult is int)
                            {
                                //There should only be 1 or 0 and its an integer, since this was a select count
                                if (1 == (int)commandResult)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                if (DataServiceEngineTrace.TraceError)
                                {
                                    Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, Resources.UNEXPECTED_COUNT_RESULT));
                                }

                                throw new DataServiceException(Resources.UNEXPECTED_COUNT_RESULT);
                            }
                        }
                        finally
                        {
                            // A connection opened for this candidate is closed and disposed after
                            // the query, whether the query returned true, moved on or threw.
                            if (isNewConnection)
                            {
                                currentActiveConnection.Close();
                                currentActiveConnection.Dispose();
                            }
                        }
                    }
                }

                // No candidate found the record in the cache or in the database.
                return false;
            }
            catch (ArgumentNullException)
            {
                throw;
            }
            catch (DataServiceException de)
            {
                // DataServiceExceptions are traced unless the key equals OperatorOne's own
                // ObjectKey, then rethrown unchanged.
                if (DataServiceEngineTrace.TraceError)
                {
                    if (DataServiceEngine.Instance.OperatorOne != null && ok != null && !DataServiceEngine.Instance.OperatorOne.ObjectKey.Equals(ok))
                    {
                        StringBuilder message = new StringBuilder("\n\nDataServiceEngine.DBOjectExists Error:");
                        message.Append('\n').Append(ok.ToString()).Append("\nException Message: ").Append(de.Message);
                        Trace.WriteLine(message.ToString());
                    }
                }
                throw;
            }
            catch (Exception e)
            {
                // Any other failure is traced with the key and wrapped as DATA_SERVICE_EXCEPTION.
                if (DataServiceEngineTrace.TraceError)
                {
                    StringBuilder message = new StringBuilder("\n\nDataServiceEngine.DBOjectExists Error:");
                    message.Append('\n').Append(ok.ToString()).Append("\nException Message: ").Append(e.Message);
                    Trace.WriteLine(message.ToString());
                }

                throw new DataServiceException("DATA_SERVICE_EXCEPTION", e, e.Message);
            }
        }

        /// <summary>
        /// Binary serialization for an object states
        /// </summary>
        /// <param name="objectId">Type FullName and Object Id array</param>
        /// <returns>DataServiceObject serialized in bytea array</returns>
        public byte[] Find(ObjectIdentifier objectId)
        {
            // A null identifier, or a key that FindByPrimaryKey does not find, yields null rather
            // than an empty array.
            if (objectId == null)
                return null;

            // The key is rebuilt from the identifier's type full name and values.
            var dataObject = FindByPrimaryKey(new ObjectKey(objectId.TypeFullName, objectId.Values), false)
                        ;
            if (dataObject == null)
                return null;

            // The object is converted to a DataTable and written as XML with its schema and with
            // hierarchy enabled, and the buffer's bytes are returned.
            var dataTable = dataObject.ToDataTable();
            var ms = new MemoryStream();
            dataTable.WriteXml(ms, XmlWriteMode.WriteSchema, true);
            return ms.ToArray();
        }

        public byte[] FindDataTable(CollectionCriteria criteria, LocalizationInfo localizationInfo)
        {
            // A null localization falls back to the current culture and time zone, as in the other
            // overloads.
            if (localizationInfo == null)
            {
                localizationInfo = new LocalizationInfo(CultureInfo.CurrentCulture, TimeZone.CurrentTimeZone);
            }

            // A null collection returns null; otherwise its DataTable is serialized.
            var dataServiceCollection = FindCollection(criteria, null, localizationInfo);
            if (dataServiceCollection == null)
            {
                return null;
            }

            var dataTable = dataServiceCollection.DataTable;


            var ms = new MemoryStream();

            XmlWriteMode xmlWriteMode;

            // The bit test writes the schema whenever DataTableWithSchema is among the criteria's
            // options, whatever other flags are set, so options that combine it with another flag
            // still include the schema.
            if ((((int)criteria.CollectionOptions & (int)CollectionOptions.DataTableWithSchema) == ((int)CollectionOptions.DataTableWithSchema)))
            {
                xmlWriteMode = XmlWriteMode.WriteSchema;
            }
            else
            {
                xmlWriteMode = XmlWriteMode.IgnoreSchema;
            }

            // Unlike Find(ObjectIdentifier), the table is written without hierarchy.
            dataTable.WriteXml(ms, xmlWriteMode, false);

            return ms.ToArray();
        }
    }
}
