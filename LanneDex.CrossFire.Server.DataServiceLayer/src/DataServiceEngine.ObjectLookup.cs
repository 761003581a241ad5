/*
 * Resolves a data service object from an ObjectKey by trying the key's class and its derived or
 * constructable types in turn, checking the object cache before loading through a
 * PersistenceServiceObject. The two GetDSOFromCache overloads return either a ready cached object,
 * a marker string for a suppressed read-permission failure, or a long value that FindByPrimaryKey
 * stamps on the loaded object as its cacheID. After loading, the object may be replaced by the
 * result of the class's remote proxy method, is stored in ObjectCache, and on a master application
 * server may be forwarded to FindRemoteObject. The Find overloads only fill in default arguments
 * for a wider Find.
 */
namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    #region Imports

    using System;
    using System.Collections;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.Serialization;
    using System.Security.Principal;
    using System.ServiceModel;
    using System.Text;
    using System.Transactions;
    using System.Xml;

    using TORLEVO.Enterprise.Common.Audit;
    using TORLEVO.Enterprise.Common.Journal;
    using TORLEVO.Enterprise.Common.Services;

    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Server.ClientInterfaceLayer;

    #endregion

    public sealed partial class DataServiceEngine : IDataServiceEngine, IPlatformComponent, IAuditServiceProvider, IRelationalProvider
    {
        #region Methods

        /// <summary>
        /// Returns null when no candidate type yields data or a read-permission failure is set to
        /// return null; otherwise throws DataServiceException, wrapping any unexpected exception
        /// except ArgumentNullException. The finally block disposes the last
        /// PersistenceServiceObject and sets State to Unchanged on whatever dso last held,
        /// including a cached object being returned.
        /// </summary>
        public DataServiceObject FindByPrimaryKey(ObjectKey ok, bool loadAggregateCollection, RemoteProxyOption remoteProxyOption)
        {
            // A null key or one without a ClassType cannot be resolved, so this traces the type
            // name when available and throws INVALID_OBJECTKEY.
            if (ok == null || ok.ClassType == null)
            {
                if (DataServiceEngineTrace.TraceError)
                {
                    if (ok != null)
                    {
                        System.Diagnostics.Trace.WriteLine(string.Format("DataServiceEngine.FindByPrimaryKey({0}) : Invalid ObjectKey", ok.ObjectIdentifier.TypeFullName));
                    }
                    else
                    {
                        System.Diagnostics.Trace.WriteLine(string.Format("DataServiceEngine.FindByPrimaryKey(NULL) : Invalid ObjectKey"));
                    }
                }

                throw new DataServiceException("INVALID_OBJECTKEY");
            }

            if (DataServiceEngineTrace.TraceVerbose)
            {
                System.Diagnostics.Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "DataServiceEngine.FindByPrimaryKey({0})", ok), "Method");
            }

            // First find the class type as this might not be a direct mapping
            // since we could be loading a derived type
            List<Type> searchOnTypes = new List<Type>();

            // Interfaces and abstract classes cannot be instantiated, so only their constructable
            // derivations are searched; a concrete type is tried first, then its derived types,
            // e.g. a class with two derived types gives three candidates tried in that order.
            if (ok.ClassType.IsInterface || ok.ClassType.IsAbstract)
            {
                searchOnTypes.AddRange(TypeManager.Instance.FindConstructableDerivations(ok.ClassType));
            }
            else
            {
                searchOnTypes.Add(ok.ClassType);

                ClassInfoHolder cih = this.GetClassInfo(ok.ClassType);

                if (cih.DerrivedTypes.Length > 0)
                {
                    searchOnTypes.AddRange(cih.DerrivedTypes);
                }
            }

            DataServiceObject dso = null;
            PersistenceServiceObject pso = null;
            // Starts at -2 and is overwritten with the cache result of the last type checked,
            // which is later stamped on the loaded object.
            var cacheID = -2L;

            try
            {
                ObjectKey loadKey = null;
                ClassInfoHolder cih = null;

                for (int cnt = 0; cnt < searchOnTypes.Count; cnt++)
                {
                    // Each candidate type gets its own key built from the caller's identifier
                    // values, so the same identifier is looked up under every type.
                    loadKey = new ObjectKey(searchOnTypes[cnt], ok.ObjectIdentifier.Values);

                    // With two identifier values, a throwaway persistence object is built only to
                    // read the class's primary keys; when there is a single primary key the load
                    // key is cut down to the first value so lookup uses it alone.
                    if (ok.ObjectIdentifier.Values.Length == 2)
                    {
                        dso = loadKey.ClassType.InvokeMember(null,
                                                                    BindingFlags.NonPublic |
                                                                    BindingFlags.Public | BindingFlags.Instance |
                                                                    BindingFlags.CreateInstance, null, null, null,
                                                                    CultureInfo.InvariantCulture) as DataServiceObject;

                        this.AddUDFProperties(dso);

                        pso = new PersistenceServiceObject(dso)
                                {
                                    ProxyOption = remoteProxyOption
                                };

                        pso.Initialize(loadKey);

                        // force the search to happen on the Guid
                        if (pso.ClassInfo.PrimaryKeys.Count() == 1)
                        {
                            loadKey.ObjectIdentifier.Values = new[] { ok.ObjectIdentifier.Values[0] };
                        }
                    }

                    cih = Instance.GetClassInfo(loadKey.ClassType);

                    if (cih != null)
                    {
                        // try to get the DSO from the cache, if the class does not
                        // support a remote proxy method and the caller is not forcing
                        // a refresh from the Dao layer
                        object cacheResult = this.GetDSOFromCache(loadKey, cih, remoteProxyOption, loadAggregateCollection);

                        // A cached object is returned only when its actual class is one of the
                        // searched types; otherwise the cache result is replaced with -99 and the
                        // search continues as a miss.
                        dso = cacheResult as DataServiceObject;

                        if (dso != null)
                        {
                            if (searchOnTypes.Contains(dso.ClassType))
                            {
                                return dso;
                            }

                            cacheResult = -99L;
                            dso = null;
                        }
                        else if (cacheResult is string && (string)cacheResult == _pcf)
                        {
                            return null;
                        }

                        // At this point the cache result is not an object, so it is unboxed as a
                        // long: -1 when the cache was skipped, -99 after a type mismatch, or the
                        // value from ObjectCache.reserve.
                        cacheID = (long)cacheResult;

                        // Only attempt to find the object with the GUID if the GUID is not empty
                        if (!ok.Guid.Equals(Guid.Empty) && cih.Properties.Contains("GUID", StringComparer.OrdinalIgnoreCase))
                        {
                            dso = Instance.Find(loadKey.TypeFullName, "GUID = ?", new object[] { ok.Guid }, loadAggregateCollection, remoteProxyOption);

                            if (dso != null)
                            {
                                return dso;
                            }

                            if (pso != null)
                            {
                                pso.Dispose();
                                pso = null;
                            }

                            continue;
                        }
                        else if (ok.ObjectIdentifier.Values != null && ok.ObjectIdentifier.Values.Length == 1 && ok.ObjectIdentifier.Values[0].Equals(Guid.Empty))
                        {
                            return null;
                        }

                        if (dso != null)
                        {
                            // Has this object been cached from a partition we are not responsible for (i.e. an external object)
                            if (ApplicationServerClient.Instance.Initialized && ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
                            {
                                return this.FindRemoteObject(dso, loadAggregateCollection, remoteProxyOption);
                            }

                            return dso;
                        }

                        // Creates an instance through its parameterless constructor, public or
                        // not, adds user-defined properties, and lets Resync load the persisted
                        // data into the persistence object.
                        dso = loadKey.ClassType.InvokeMember(null,
                                                             BindingFlags.NonPublic |
                                                             BindingFlags.Public | BindingFlags.Instance |
                                                             BindingFlags.CreateInstance, null, null, null,
                                                             CultureInfo.InvariantCulture) as DataServiceObject;

                        this.AddUDFProperties(dso);

                        pso = new PersistenceServiceObject(dso)
                                {
                                    ProxyOption = remoteProxyOption
                                };

                        pso.Initialize(loadKey);

                        pso.Resync(loadAggregateCollection, false);

                        // Permissions are checked against the class info of the loaded object's
                        // runtime type, which may be more derived than the candidate; if that
                        // lookup throws or returns null the candidate's class info is used.
                        if (pso.DataObject != null)
                        {
                            ClassInfoHolder classInfoHolder = cih;

                            try
                            {
                                classInfoHolder = this.GetClassInfo(pso.DataObject.GetType());
                            }
                            catch
                            {
                            }

                            if (classInfoHolder == null)
                            {
                                classInfoHolder = cih;
                            }

                            if (HasVerb(typeof(DenyRead).FullName, pso.DataObject.PermissionKeys, classInfoHolder))
                            {
                                // when permission failures are set to return null, return null instead of throwing
                                bool? readPermission = ThreadData.GetValue("PermissionReturnsNull") as bool?;

                                if (readPermission.HasValue && readPermission.Value)
                                {
                                    return null;
                                }

                                var principalName = DataServiceEngine.CurrentPrincipal;

                                if (DataServiceEngine.DataServiceEngineTrace.TraceWarning)
                                {
                                    Trace.WriteLine(
                                        string.Format(
                                            CultureInfo.CurrentCulture,
                                            "Permission Check Failed for Find: \n{0}\n{1}",
                                            principalName != null ? principalName : "Unknown",
                                            loadKey.ClassType.FullName));
                                }

                                // The exception carries the principal (or "Unknown"), the DenyRead
                                // verb name, the object's short type name and an empty fourth
                                // argument; the third argument is also given the full type name as
                                // a resource name, and event-log writing is turned off.
                                var denyReadException = new DataServiceException(
                                    _pcf,
                                    new object[] 
                                    {
                                        principalName != null ? principalName : "Unknown",
                                        typeof(DenyRead).Name,
                                        pso.DataObject.GetType().Name,
                                        string.Empty
                                    })
                                {
                                    ResourceNamesForArguments = new string[] { null, null, pso.DataObject.GetType().FullName },
                                    WriteExceptionToEventLog = false
                                };

                                throw denyReadException;
                            }
                            else
                            {
                                // The first candidate type that yields data ends the search; a
                                // type that yields none has its persistence object disposed so the
                                // next type starts fresh.
                                break;
                            }
                        }
                        else if (pso != null)
                        {
                            pso.Dispose();
                            pso = null;
                        }
                    }
                }

                if (pso == null || pso.DataObject == null)
                {
                    return null;
                }

                dso = pso.DataObject;

                // cih here is the class info of the candidate that was loaded; its remote proxy
                // method, unless the caller asked to SkipOut, is sent this single object and its
                // first returned object replaces the local one.
                if (cih.RemoteProxyMethod != null && remoteProxyOption != RemoteProxyOption.SkipOut)
                {
                    if (DataServiceEngineTrace.TraceInfo)
                    {
                        var message = string.Format(
                            "Calling RemoteProxyMethod:\nType:{0}\nObjectsSent:{1}\nForceRefresh:{2}",
                            dso.ClassType.FullName,
                            1,
                            (remoteProxyOption == RemoteProxyOption.ForceRefreshFromInitialServerAndUpdateLocalCache).ToString());

                        Trace.WriteLine(message);
                    }

                    ServerResult serverResult = CallRemoteProxyMethod(
                        cih.RemoteProxyMethod,
                        new List<CoreDSO> { new CoreDSO(dso) },
                        new string[] { },
                        remoteProxyOption);

                    List<CoreDSO> objects = serverResult.OperationResult as List<CoreDSO>;

                    if (objects != null && objects.Count > 0)
                    {
                        // Save off the cacheModifiedPropertyNames as this won't be set through the cast of the CoreDSO
                        // to the DataServiceObject and as a result the property is lost
                        SortedList cacheModifiedPropertyNames = dso.CachePropertyNamesToUpdate;
                        dso = objects[0].ToDataServiceObject();
                        dso.CachePropertyNamesToUpdate = cacheModifiedPropertyNames;
                        
                        if(loadAggregateCollection)
                        {
                            dso.Container = pso.DataObject.Container;
                        }
                    }
                }

                // Object-size tracing runs only inside a WCF operation context; it measures the
                // object's binary XML serialization and ignores any failure so tracing never
                // affects the result.
                if (DataServiceEngineObjectSize.TraceVerbose && OperationContext.Current != null && dso != null)
                {
                    try
                    {
                        NetDataContractSerializer serializer = new NetDataContractSerializer();

                        using (MemoryStream ms = new MemoryStream())
                        {
                            using (XmlDictionaryWriter writer = XmlDictionaryWriter.CreateBinaryWriter(ms))
                            {
                                serializer.WriteObject(writer, dso);
                                writer.Flush();
                                Trace.WriteLine(string.Format("DataServiceObject [NetDataContractSerializer]: \nSize: {0} bytes\nType: {1}\nName: {2}\nLoad Container: {3}", ms.ToArray().Length, dso.TypeFullName, dso.Property.Contains("Name") ? dso.Property["Name"] : "Unknown", loadAggregateCollection.ToString()));
                                writer.Close();
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                // The cache result from the lookup above is kept on the object, and the cache
                // entry is keyed by the locally loaded object's key even when dso was replaced by
                // the proxy result.
                dso.cacheID = cacheID;

                ObjectCache[pso.DataObject.ObjectKey] = dso;

                // On the master application server the object may belong to a partition handled
                // elsewhere, so FindRemoteObject decides whether to fetch it from there.
                if (dso != null && ApplicationServerClient.Instance.Initialized && ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
                {
                    return this.FindRemoteObject(dso, loadAggregateCollection, remoteProxyOption);
                }

                return dso;
            }
            catch (ArgumentNullException ax)
            {
                if (DataServiceEngineTrace.TraceError)
                {
                    System.Diagnostics.Trace.WriteLine("DataServiceEngine.FindByPrimaryKey ArgumentNullException exception: " + ax.ToString());
                }

                throw;
            }
            catch (DataServiceException dx)
            {
                // DataServiceExceptions are traced only when OperatorOne is set and its key
                // differs from the requested key; they are always rethrown unchanged.
                if (DataServiceEngineTrace.TraceError && this.OperatorOne != null && ok != null && !this.OperatorOne.ObjectKey.Equals(ok))
                {
                    StringBuilder messageBuffer = new StringBuilder("\n\nDataServiceEngine.FindByPrimaryKey Error:");
                    messageBuffer.Append('\n').Append(ok.ToString()).Append("\nException Message: ").Append(dx.Message);
                    System.Diagnostics.Trace.WriteLine(messageBuffer.ToString());
                }

                throw;
            }
            catch (Exception bx)
            {
                if (DataServiceEngineTrace.TraceError)
                {
                    StringBuilder messageBuffer = new StringBuilder("\n\nDataServiceEngine.FindByPrimaryKey Error:");
                    messageBuffer.Append('\n').Append(ok.ToString()).Append("\nException Message: ").Append(bx.Message);
                    System.Diagnostics.Trace.WriteLine(messageBuffer.ToString());
                }

                throw new DataServiceException("DATA_SERVICE_EXCEPTION", bx, bx.Message);
            }
            finally
            {
                if (pso != null)
                {
                    pso.Dispose();
                }

                if (dso != null)
                {
                    dso.State = ObjectState.Unchanged;
                }
            }
        }

        /// <summary>
        /// Fetches a fresh copy from the server responsible for the object's partition, only when
        /// the caller asked for ForceRefreshFromInitialServerAndUpdateLocalCache. A partition id of
        /// -1, a partition this server is responsible for, a fault or an empty result all return
        /// the local object.
        /// </summary>
        private DataServiceObject FindRemoteObject(DataServiceObject localDSO, bool loadAggregateCollection, RemoteProxyOption remoteProxyOption)
        {
            if (localDSO != null && remoteProxyOption == RemoteProxyOption.ForceRefreshFromInitialServerAndUpdateLocalCache)
            {
                int primaryPartitionId = ExtensionMethods.ExtractPartitionIdForSync(localDSO);

                if (primaryPartitionId != -1 && !ApplicationServerClient.Instance.ApplicationServer.HasPartitionResponsibility(primaryPartitionId))
                {
                    // The identity forwarded with the request is the service identity when there
                    // is no operation or security context, otherwise the caller's Windows identity
                    // name.
                    string principalIdentityName = OperationContext.Current == null || OperationContext.Current.ServiceSecurityContext == null ? ServiceIdentity.Name : OperationContext.Current.ServiceSecurityContext.WindowsIdentity.Name;
                    CoreApplicationServer coreAppServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(primaryPartitionId);
                    // The request goes through the ProxyRequest operation to the responsible
                    // server's URI, nesting a FindByPrimaryKey call with the same key, aggregate
                    // flag and proxy option.
                    ServerResult remoteResult = ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "ProxyRequest", new object[] { coreAppServer.ApplicationServerUri, new object[] { "FindByPrimaryKey", new object[] { localDSO.ObjectKey, loadAggregateCollection, remoteProxyOption }, principalIdentityName } });

                    if (remoteResult.Fault == null && remoteResult.OperationResult != null)
                    {
                        return remoteResult.OperationResult as DataServiceObject;
                    }
                }
            }
            
            return localDSO;
        }

        /// <summary>
        /// Maps a where clause to a cache lookup only for the simple forms "GUID = ?" and "OBJECTID
        /// = ?"; spaces are removed and case is ignored, so "Guid = ?" becomes "Guid=?" and
        /// matches. Any other clause, an empty clause, or a class with a remote proxy method when
        /// the option isn't SkipOut returns -1 to mean the cache was not used.
        /// </summary>
        private object GetDSOFromCache(Type classType, string whereClause, object[] arguments, ClassInfoHolder cIH, RemoteProxyOption remoteProxyOption, bool loadAggregateCollection)
        {
            // Can't use the cache
            if (string.IsNullOrEmpty(whereClause) || cIH.RemoteProxyMethod != null && remoteProxyOption != RemoteProxyOption.SkipOut)
            {
                return -1L;
            }

            ObjectKey objectKey = null;
            string whereExpression = whereClause.Replace(" ", string.Empty);

            // The first argument is unboxed as a Guid or an int to build the key, so it must hold
            // exactly that type for the matching clause.
            if (string.Compare(whereExpression, "GUID=?", true) == 0)
            {
                objectKey = new ObjectKey(classType, new object[] { (Guid)arguments[0] });
            }
            else if (string.Compare(whereExpression, "OBJECTID=?", true) == 0)
            {
                objectKey = new ObjectKey(classType, new object[] { (int)arguments[0] });
            }

            if (objectKey != null)
            {
                return this.GetDSOFromCache(objectKey, cIH, remoteProxyOption, loadAggregateCollection);
            }

            return -1L;
        }

        /// <summary>
        /// A hit returns the cached object after a permission check and re-initialization; a miss
        /// returns the result of ObjectCache.reserve for the key. A hit is skipped, leaving -1,
        /// when the cached object's class has a remote proxy method and the option isn't SkipOut.
        /// </summary>
        private object GetDSOFromCache(ObjectKey key, ClassInfoHolder cIH, RemoteProxyOption remoteProxyOption, bool loadAggregateCollection)
        {
            object result = -1L;
            // The cache lookup is scoped by the ambient transaction as well as the key.
            DataServiceObject dso = DataServiceEngine.ObjectCache[key, Transaction.Current];

            if (dso != null)
            {
                // The passed class info is replaced by that of the cached object's actual class
                // type, since the cached object may be a derived type.
                cIH = DataServiceEngine.Instance.GetClassInfo(dso.ClassType);

                if (cIH.RemoteProxyMethod == null || remoteProxyOption == RemoteProxyOption.SkipOut)
                {
                    if (HasVerb(typeof(DenyRead).FullName, dso.PermissionKeys, cIH))
                    {
                        // when permission failures are set to return null, signal that instead of throwing
                        bool? readPermission = ThreadData.GetValue("PermissionReturnsNull") as bool?;

                        if (readPermission.HasValue && readPermission.Value)
                        {
                            // The _pcf marker string tells FindByPrimaryKey to return null instead
                            // of loading.
                            return _pcf;
                        }

                        var principalName = DataServiceEngine.CurrentPrincipal;

                        if (DataServiceEngine.DataServiceEngineTrace.TraceWarning)
                        {
                            Trace.WriteLine(
                                string.Format(
                                    CultureInfo.CurrentCulture,
                                    "Permission Check Failed for Find: \n{0}\n{1}",
                                    principalName != null ? principalName : "Unknown",
                                    key.ClassType.FullName));
                        }

                        var denyReadException = new DataServiceException(
                            _pcf,
                            new object[]
                            {
                                principalName != null ? principalName : "Unknown",
                                typeof(DenyRead).Name,
                                dso.GetType().Name,
                                string.Empty
                            })
                        {
                            ResourceNamesForArguments = new string[] { null, null, dso.GetType().FullName },
                            WriteExceptionToEventLog = false
                        };

                        throw denyReadException;
                    }

                    // The cached object is given its user-defined properties and initialized for
                    // the requested aggregate loading and proxy option before it is handed out.
                    AddUDFProperties(dso);
                    PersistenceServiceObject.InitializeDSO(dso, loadAggregateCollection, remoteProxyOption);

                    result = dso;
                }
            }
            else
            {
                result = DataServiceEngine.ObjectCache.reserve(key);
            }

            return result;
        }

        /// <summary>
        /// Passes default(RemoteProxyOption), the enum's zero value, as the proxy option.
        /// </summary>
        public DataServiceObject Find(string typeName, string whereClause, object[] parameters, bool loadAggregateCollection)
        {
            return this.Find(typeName, whereClause, parameters, loadAggregateCollection, default(RemoteProxyOption));
        }

        /// <summary>
        /// Passes false for the sixth argument of the wider Find overload.
        /// </summary>
        public DataServiceObject Find(string typeName, string whereClause, object[] parameters, bool loadAggregateCollection, RemoteProxyOption remoteProxyOption)
        {
            return this.Find(typeName, whereClause, parameters, loadAggregateCollection, remoteProxyOption, false);
        }

        #endregion Methods
    }
}
