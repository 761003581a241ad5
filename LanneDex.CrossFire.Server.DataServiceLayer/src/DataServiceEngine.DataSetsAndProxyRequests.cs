namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.IO.Compression;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Threading;
    using System.Transactions;
    using System.Xml;
    using System.Xml.Schema;
    using TORLEVO.Enterprise.Common.Audit;
    using TORLEVO.Enterprise.Common.Services;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;

    /// <summary>
    /// This class is the CrossFire Data Service Engine.
    /// </summary>
    public sealed partial class DataServiceEngine : IDataServiceEngine, IPlatformComponent, IAuditServiceProvider, IRelationalProvider
    {
        /// <summary>
        /// Finds the data table.
        /// </summary>
        /// <param name="criteria">The criteria.</param>
        /// <returns>
        /// Byte[] representing serialized dataset (incl. schema) of result
        /// </returns>
        /// <exception cref="LanneDex.CrossFire.Common.DataServiceLayer.DataServiceException">
        /// FIND_CRITERIANULL: Criteria object cannot be null
        /// FIND_CRITERIATYPENULL: Criteria type cannot be null
        /// FIND_INVALIDENTITYTYPE: Invalid entity type {0}
        /// FIND_INVALIDPROPERTY: Object {0} is missing property {1}
        /// FIND_CRITERIAMISSING: Data service filter criteria not specified.
        /// </exception>
        public byte[] FindDataTable(CollectionCriteria criteria)
        {
            return FindDataTable(criteria, null);
        }

        /// <summary>
        /// This method retrieves the table location (FullSyncTablePath) for a specified type and property.
        /// </summary>
        /// <param name="type">The type name. Example: Core.Person</param>
        /// <param name="property">The property name. Example: FirstName</param>
        /// <returns>The fully qualified path name of the table.</returns>
        public string FindTableLocationForProperty(string type, string property)
        {
            System.Type baseType = TypeManager.Instance[type];
            if (baseType == null)
            {
                return null;
            }

            ClassInfoHolder classInfoHolder = GetClassInfo(baseType);
            if (classInfoHolder != null)
            {
                if (classInfoHolder.ProperyMap.ContainsKey(property))
                {
                    Type propertyType = classInfoHolder.ProperyMap[property].TypeOwner;
                    if (propertyType != null)
                    {
                        classInfoHolder = GetClassInfo(propertyType);
                        if (classInfoHolder == null)
                        {
                            return null;
                        }
                    }
                    return classInfoHolder.ProviderGrammar.FullSyncTablePath;
                }
            }

            return null;
        }

        /// <summary>
        /// Finds the data set.
        /// </summary>
        /// <param name="criteria">The collection criteria.</param>
        /// <returns>
        /// Serialized DataSet that includes schema.
        /// </returns>
        /// <exception cref="LanneDex.CrossFire.Common.DataServiceLayer.DataServiceException">
        /// RELATED_NO_TABLES_GENERATED: No tables were generated for the original query.
        /// FIND_CRITERIANULL: Criteria object cannot be null
        /// FIND_CRITERIATYPENULL: Criteria type cannot be null
        /// FIND_INVALIDENTITYTYPE: Invalid entity type {0}
        /// FIND_INVALIDPROPERTY: Object {0} is missing property {1}
        /// FIND_CRITERIAMISSING: Data service filter criteria not specified.
        /// </exception>
        public byte[] FindDataSet(ComplexCollectionCriteria criteria)
        {
            return FindDataSet(criteria, null);
        }

        public byte[] FindDataSet(ComplexCollectionCriteria criteria, LocalizationInfo localizationInfo)
        {
            Dictionary<string, string[]> nestedPropertyMap = new Dictionary<string, string[]>(criteria.Types.Length);
            int nestedTypeIndex = 0;
            foreach (var type in criteria.Types)
            {
                nestedPropertyMap.Add(type, criteria.Properties[nestedTypeIndex++]);
            }

            if (localizationInfo == null)
            {
                localizationInfo = new LocalizationInfo(CultureInfo.CurrentCulture, TimeZone.CurrentTimeZone);
            }

            ComplexDataServiceCollection complexDataServiceCollection = FindComplexCollection(criteria, null, localizationInfo);
            if (complexDataServiceCollection == null)
            {
                return null;
            }

            foreach (IDataServiceCollection dsCollection in complexDataServiceCollection)
            {
                DataServiceCollection dataServiceCollection = (DataServiceCollection)dsCollection;
                dataServiceCollection.BuildDataStore(dataServiceCollection.DataTable);
                dataServiceCollection.TotalPages = 1;
            }

            DataSet dataSet = complexDataServiceCollection.GetDataSet(true, criteria.NestedRelations);
            dataSet.ExtendedProperties.Add("PagingGuid", complexDataServiceCollection.PagingGuid);
            dataSet.ExtendedProperties.Add("TotalPrimaryRows", complexDataServiceCollection.TotalPrimaryRows);

            MemoryStream memoryStream = new MemoryStream();
            XmlWriteMode xmlMode;
            if ((criteria.CollectionCriteria.CollectionOptions & CollectionOptions.MinimalData) != CollectionOptions.MinimalData)
            {
                xmlMode = XmlWriteMode.WriteSchema;
            }
            else
            {
                xmlMode = XmlWriteMode.IgnoreSchema;
            }

            dataSet.WriteXml(memoryStream, xmlMode);

            return memoryStream.ToArray();
        }

        /// <summary>
        /// This method returns the XSD for a type.
        /// </summary>
        /// <param name="typeFullName">The full name of the type to retrieve the schema for.</param>
        /// <returns>XSD for the corresponding object.</returns>
        public byte[] FindSchema(string typeFullName)
        {
            DataServiceObject obj = this.Create(typeFullName);
            if (obj != null)
            {
                DataTable dataTable = obj.ToDataTable();
                MemoryStream memoryStream = new MemoryStream();
                dataTable.WriteXml(memoryStream, XmlWriteMode.WriteSchema, true);

                return memoryStream.ToArray();
            }

            return null;
        }

        /// <summary>
        /// Finds the collection.
        /// </summary>
        /// <param name="criteria">The criteria.</param>
        /// <param name="dataConversions">The data conversions.</param>
        /// <param name="localizationInfo">The localization info.</param>
        /// <returns>
        /// An instance of a collection with the specified type, built from the criteria.
        /// </returns>
        /// <exception cref="LanneDex.CrossFire.Common.DataServiceLayer.DataServiceException">
        /// When <paramref name="criteria"/> is null, with a message of INVALID_PARAMETERS.
        /// </exception>
        public DataServiceCollection FindCollection(CollectionCriteria criteria, Dictionary<Type, Type> dataConversions, LocalizationInfo localizationInfo)
        {
            if (criteria == null)
            {
                throw new DataServiceException("INVALID_PARAMETERS");
            }

            if (DataServiceEngineTrace.TraceVerbose)
            {
                System.Diagnostics.Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "DataServiceEngine.FindCollection:\n{0}", TraceCriteria(criteria)), "Method");
            }

            try
            {
                DataServiceCollection retVal = BuildDataServiceCollection(criteria, DataServiceEngine.CollectionTypeToBuild.DataServiceCollection, dataConversions, localizationInfo, null, null, null);

                if (retVal == null)
                {
                    return null;
                }

                if (DataServiceEngineObjectSize.TraceVerbose && (OperationContext.Current != null && retVal != null))
                {
                    try
                    {
                        NetDataContractSerializer serializer = new NetDataContractSerializer();
                        using (MemoryStream stream = new MemoryStream())
                        {
                            using (XmlDictionaryWriter xdw = XmlDictionaryWriter.CreateBinaryWriter(stream))
                            {
                                serializer.WriteObject(xdw, retVal);
                                xdw.Flush();
                                Trace.WriteLine(string.Format("DataServiceCollection [NetDataContractSerializer]:\nSize: {0} bytes\nType of Collection: {1}\nCount: {2}", stream.ToArray().Length, retVal.ItemType, retVal.Count));
                                xdw.Close();
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                DatabaseSuccess();

                return retVal;
            }
            catch (DataServiceException)
            {
                throw;
            }
            catch (DbException dbex)
            {
                DataServiceException dex = DatabaseExceptionOccured(criteria.TypeFullName, dbex, null);
                throw dex;
            }
            catch (Exception ex)
            {
                throw new DataServiceException("DATA_SERVICE_EXCEPTION", ex, ex.Message);
            }
        }

        /// <summary>
        /// Proxy requests accepts an array of arguments, converts them to the appropriate types reconstructs Criteria, etc.,
        /// then passes the request to the approriate engine for execution.
        /// </summary>
        /// <param name="method">Method to be executed on the server.</param>
        /// <param name="args">Method arguments.</param>
        /// <param name="authorizationArgs">Authorization arguments.</param>
        /// <returns>ServerResult of the requested action.</returns>
        public ServerResult ProxyRequest(string method, object[] args, object[] authorizationArgs)
        {
            string authorization = null;
            ClientInfo originalClientInfo = null;
            bool restoreClientInfo = false;
            if (authorizationArgs != null && authorizationArgs.Length > 0)
            {
                authorization = authorizationArgs[0] as string;

                if (authorizationArgs.Length > 1)
                {
                    ClientInfo ci = authorizationArgs[1] as ClientInfo;
                    if (ci != null)
                    {
                        // This is for the SQL Audit application identified. We're going to retrieve a set of client information that matches the 
                        // user that the request will be proxied for. This should represent the original client, as the audit will originate on the Server
                        // itself. In file, the CallerContext is set up when the request comes through. In this case, the client information does not exist,
                        // so we must manually set up the CallerContext first, store the active context (first), set the new context to the original client.
                        // Once the request has been processed, we want to remove the context and restore the original one.
                        // The main flag used here to indicate we're proxying the request the for purposes of SQL Audit is SuiteAccess will validate the request,
                        // normally it does this by checking the current active client. The value will default to true if it can't determine this isn't a proxy
                        // call.
                        CallerContext.FirstActiveClientInfo = CallerContext.ActiveClientInfo;
                        originalClientInfo = CallerContext.ActiveClientInfo;
                        restoreClientInfo = true;
                        CallerContext.ActiveClientInfo = ci;
                        CallerContext.ProxiedRequest = true;
                        // Needed for the Audit to know where the request came from.
                        ThreadData.SetValue("CALLER", ci.WindowsPrincipal, true);
                        ThreadData.SetValue("APPLICATION", ci.ApplicationName, true);
                    }
                }
            }

            try
            {
                ServerResult result = ProxyRequest(method, args, authorization);
                CallerContext.ProxiedRequest = false;
                return result;
            }
            finally
            {
                CallerContext.ProxiedRequest = false;
                CallerContext.FirstActiveClientInfo = null;
                if (restoreClientInfo)
                {
                    CallerContext.ActiveClientInfo = originalClientInfo;
                }
            }
        }

        public ServerResult ProxyRequest(string method, object[] args, string authorization)
        {
            if (!ValidateCaller())
            {
                return new ServerResult(new DataServiceException("DATA_SERVICE_EXCEPTION"));
            }

            if (!string.IsNullOrEmpty(authorization))
            {
                CoreOperator cop = null;
                try
                {
                    cop = EnterpriseAuthorizationService.CurrentProvider.RetrieveOperator(authorization, null) as CoreOperator;
                }
                catch (Exception ex)
                {
                    return new ServerResult(ex);
                }

                if ((cop == null) || (!cop.Enabled))
                {
                    return new ServerResult(new CrossFireException(new CrossFireServiceFault(typeof(IClientInterfaceEngine),
                        "CONSENT_AUTHORITY_OPERATOR_NOT_FOUND", authorization)));
                }

                lock (_proxyUsers)
                {
                    _proxyUsers[Thread.CurrentThread.ManagedThreadId] = authorization;
                }
            }

            try
            {
                bool isDataServiceMethod = false;
                bool isCorePersistenceMethod = false;

                MethodInfo methodInfo = null;

                try
                {
                    methodInfo = typeof(IDataServiceEngine).GetMethod(method,
                        BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.InvokeMethod);
                    isDataServiceMethod = (methodInfo != null);
                }
                catch (AmbiguousMatchException)
                {
                    // This is not an issue because the AmbiguousMatchException being thrown is 
                    // caused by the trying to find methods with multiple overloads. The fact 
                    // that an exception is being thrown naturally means the data service method 
                    // was found. However due to the part of the code that creates the proxying layers,
                    // this would never happen, since only the exact required method would be created.
                    isDataServiceMethod = true;
                }

                if (!isDataServiceMethod)
                {
                    try
                    {
                        methodInfo = typeof(ICorePersistenceEngine).GetMethod(method,
                            BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.InvokeMethod);
                        isCorePersistenceMethod = (methodInfo != null);
                    }
                    catch (AmbiguousMatchException)
                    {
                        isCorePersistenceMethod = true;
                    }
                }

                Type callType = null;
                object invokingObject = null;

                if (isDataServiceMethod)
                {
                    callType = typeof(IDataServiceEngine);
                    invokingObject = Instance;
                }
                else if (isCorePersistenceMethod)
                {
                    callType = typeof(ICorePersistenceEngine);
                    invokingObject = CorePersistenceEngine.Instance;
                }
                else
                {
                    return new ServerResult(new MissingMethodException(method));
                }

                object objResult = callType.InvokeMember(method,
                                                      BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.InvokeMethod,
                                                      null,
                                                      invokingObject,
                                                      args);

                if (objResult is ServerResult)
                {
                    return objResult as ServerResult;
                }

                return new ServerResult(objResult);
            }
            finally
            {
                lock (_proxyUsers)
                {
                    _proxyUsers.Remove(Thread.CurrentThread.ManagedThreadId);
                }
            }
        }

        private bool ValidateCaller()
        {
            if (OperationContext.Current == null || !ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            {
                // This is a local CrossFire call
                return false;
            }

            // This is an Ambassador call.
            try
            {
                if (!ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer || String.IsNullOrEmpty(OperationContext.Current.ServiceSecurityContext.WindowsIdentity.Name))
                {
                    Uri remoteUri = new ComparableUri(OperationContext.Current.Channel.RemoteAddress.Uri);

                    CoreApplicationServer appServer = ApplicationServerClient.Instance.GetApplicationServer(remoteUri);

                    if (appServer != null && appServer.IsMasterApplicationServer)
                    {
                        return true;
                    }
                }
                else
                {
                    // If we're in a domain, the application uses window authentication, we'll check the operator name to see if it's an administrator.
                    CoreOperator authoperator = EnterpriseAuthorizationService.CurrentProvider.RetrieveOperator(OperationContext.Current.ServiceSecurityContext.WindowsIdentity.Name, null) as CoreOperator;

                    // Security: Only SuiteAccess instances can issue admin command
                    ClientInfo activeClient = CallerContext.FirstActiveClientInfo;
                    return (authoperator != null && authoperator.IsAdministrator &&
                        activeClient != null && activeClient.ClientType == ClientType.SuiteAccess);
                }
            }
            catch (Exception)
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// This method finds the corresponding SynchronizationScope registered for the specified class type.
        /// </summary>
        /// <param name="t">The class type to retrieve a scope for.</param>
        /// <returns>The corresponding SynchronizationScope.</returns>
        public string FindSyncScopeForType(Type t)
        {
            ClassInfoHolder classInfo = GetClassInfo(t);

            if (classInfo != null)
            {
                if (SynchronizationServices.SyncProvider != null)
                {
                    SynchronizationScope scope = SynchronizationServices.SyncProvider.GetScopeForClass(classInfo);
                    if (scope != null)
                    {
                        return scope.ScopeName;
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// Executes a stored procedure sepcified by name.
        /// </summary>
        /// <param name="storedProcedureFullName">The full name of the stored procedure class. This class must inheirit from CFStoredProcedure.</param>
        /// <param name="procParams">Parameters to pass to the constructor of the stored procedure class.</param>
        /// <returns>The return value of the stored procedure, or the first return result for a table return.</returns>
        public ServerResult ExecuteStoredProcedure(string storedProcedureFullName, object[] procParams)
        {
            if (string.IsNullOrEmpty(storedProcedureFullName))
            {
                return new ServerResult(new ArgumentException("storedProcedureFullName cannot be null."));
            }

            Type storedProcedureType = TypeManager.Instance[storedProcedureFullName];
            CFStoredProcedure storedProcedure = null;

            if (storedProcedureType == null)
            {
                return new ServerResult(new ArgumentException("Invalid type specified."));
            }

            storedProcedure = Activator.CreateInstance(storedProcedureType, procParams) as CFStoredProcedure;

            return ExecuteStoredProcedure(storedProcedure, string.Empty, string.Empty, string.Empty, true);
        }

        /// <summary>
        /// Executes a stored procedure object.
        /// </summary>
        /// <param name="storedProcedure">The stored procedure to execute.</param>
        /// <returns>The return value of the stored procedure.</returns>
        public ServerResult ExecuteStoredProcedure(CFStoredProcedure storedProcedure)
        {
            return ExecuteStoredProcedure(storedProcedure, string.Empty, string.Empty, string.Empty, true);
        }

        /// <summary>
        /// Executes a stored procedure with the specified connection string and provider name.
        /// </summary>
        /// <param name="storedProcedure">The stored procedure.</param>
        /// <param name="providerName">Name of the provider.</param>
        /// <param name="connectionString">The connection string.</param>
        /// <returns>Returns the result obtained by executing stored procedure.</returns>
        public ServerResult ExecuteStoredProcedure(CFStoredProcedure storedProcedure, string providerName, string connectionString)
        {
            return ExecuteStoredProcedure(storedProcedure, providerName, connectionString, string.Empty, true);
        }

        /// <summary>
        /// Executes a stored procedure. 
        /// </summary>
        /// <param name="storedProcedure">The instance of the stored procedure.</param>
        /// <param name="providerName">Name of the provider.</param>
        /// <param name="connectionString">The connection string.</param>
        /// <param name="retry">Deadlock victims are retried once.</param>
        /// <returns>The result of the stored procedure execution.</returns>
        private ServerResult ExecuteStoredProcedure(CFStoredProcedure storedProcedure, 
            string providerName, 
            string connectionString, 
            bool retry)
        {
            return ExecuteStoredProcedure(storedProcedure, providerName, connectionString, string.Empty, retry);
        }
    }
}
