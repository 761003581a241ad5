using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Transactions;
using TORLEVO.Enterprise.Common.Audit;
using TORLEVO.Enterprise.Common.Services;
using Microsoft.Synchronization;
using Microsoft.Synchronization.Data.SqlServer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Extensions;
using LanneDex.CrossFire.Server.ClientInterfaceLayer;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    /// <summary>
    /// The DataServiceEngine provides the methods to persist and query for objects must have been mapped
    /// using the PersistenceService.
    /// </summary>
    public sealed partial class DataServiceEngine : IDataServiceEngine, IPlatformComponent, IAuditServiceProvider, IRelationalProvider
    {
        #region Public methods

        /// <summary>
        /// Save an object to the underlying data store.
        /// </summary>
        internal ServerResult PersistObject(IDataServiceObject objectToSave, bool bypassRemoteProxyCheck)
        {
            ServerResult serverResult = null;

            // A null object is rejected before the performance counters are touched. The type name
            // of the object is needed for the per-type counter.
            if (objectToSave == null)
            {
                throw new DataServiceException("INVALID_CLASSTYPE_VALUE", string.Empty);
            }

            if (DataServiceEngineTrace.TraceVerbose == true)
            {
                Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "DataServiceEngine.PersistObject({0})", objectToSave), "Method");
            }

            // Every call increments both the global write counter and the per-type write counter,
            // including calls that are later forwarded to another server and deadlock retries.
            DatabaseAccessPerformanceCounters.DataAccessCounters.DefaultInstance.Increment(DataServiceCounters.totalDatabaseWrites);
            DatabaseAccessPerformanceCounters.DataAccessCounters[objectToSave.GetType().Name].Increment(DataServiceCounters.totalDatabaseWrites);

            PersistenceServiceObject persistenceServiceObject = null;

            try
            {
                // If we are on a thread that bypasses rules for SAS proxy but nto by design into PersistObject - override bypassremoteproxycheck value.
                if (bypassRemoteProxyCheck == false && ThreadByPassRulesForSepSAS == true)
                    bypassRemoteProxyCheck = true;

                if (bypassRemoteProxyCheck == false)
                {
                    // Does it need to be remoted to another server ?
                    serverResult = PersistenceServiceObject.ProcessPersistOnRemoteServer(objectToSave as DataServiceObject);
                    // A non-null result means another server handled the save, so nothing is
                    // persisted locally.
                    if (serverResult != null)
                    {
                        return serverResult;
                    }
                }
                // The flag is set only after the remote check has passed or been skipped, so later
                // persist calls on this thread are not routed back through the proxy.
                ThreadData.SetValue("BypassSASProxy", true); //this is to prevent looping though PersistenceServiceObjectc if we happen to get it here again

                // Create and initialize the PersistenceServiceObject.
                // Remote proxy check was already been done prior to reaching here, so, we can set it to Never
                //    though we are not required to do it.
                persistenceServiceObject = new PersistenceServiceObject(objectToSave as DataServiceObject)
                                               {
                                                   ProxyOption = bypassRemoteProxyCheck
                                                                     ? RemoteProxyOption.Never
                                                                     : RemoteProxyOption.WhenNecessary
                                               };
                persistenceServiceObject.Initialize(persistenceServiceObject.DataObject.ObjectKey);

                // register event for publishing asynchronous events
                persistenceServiceObject.AsynchronousNotification += AsynchronousNotification;

                //set context information - Get operator by user win name
                var op = EnterpriseAuthorizationService.CurrentProvider.RetrieveOperator(CurrentPrincipal, null) as IDataServiceObject;
                // Saves are refused when the current principal does not map to an operator,
                // because Save needs the operator.
                if (op == null)
                {
                    throw new CrossFireException(new CrossFireServiceFault(typeof(CoreOperator), "INVALID_OPERATOR", CurrentPrincipal));
                }

                // Looks at UDF and if it is a UDF class - add the field values to the data service object as property.
                AddUDFProperties(persistenceServiceObject.DataObject);

                //informs the (top-level) DataServiceObject whether or not it is part of a TransactionScope.
                persistenceServiceObject.DataObject.IsTopLevel = (Transaction.Current == null ||
                                                                  PersistenceServiceObject.GetTransactionManager(
                                                                      Transaction.Current.TransactionInformation.LocalIdentifier) ==
                                                                  null);

                serverResult = persistenceServiceObject.Save(op); //Save the persistence service object

                return serverResult;
            }
            catch (DataServiceException dbE)
            {
                // Deadlock retry applies only when the provider grammar says this exception may be
                // retried and the object has been attempted no more than 15 times. Any other
                // DataServiceException falls through and is returned inside a ServerResult rather
                // than thrown.
                if (persistenceServiceObject != null && persistenceServiceObject.ClassInfo.ProviderGrammar.ShouldRetryOnException(dbE) && persistenceServiceObject.DataObject.PersistAttempts <= 15)
                {
                    if (DataServiceEngineTrace.TraceWarning == true)
                    {
                        Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "Attempting retry #{0} on persist for deadlocked object: {1}", persistenceServiceObject.DataObject.PersistAttempts, objectToSave), "Method");
                    }
                    // A random 500 to 1000 ms wait spreads out competing writers, so two
                    // transactions that deadlocked each other are less likely to collide again on
                    // the retry.
                    Thread.Sleep(new Random().Next(500, 1000));
                    // The data object is kept before Dispose so the recursive call can persist the
                    // same instance. Setting the wrapper to null stops the finally block from
                    // resetting PersistAttempts and disposing it a second time. The attempt count
                    // therefore carries into the next try.
                    var dso = persistenceServiceObject.DataObject;
                    persistenceServiceObject.Dispose();
                    persistenceServiceObject = null;
                    // The retry passes true for the proxy bypass because the remote routing
                    // decision was already made on the first attempt.
                    return PersistObject(dso, true);
                }

                // Return a ServerResult containing a DataServiceException
                serverResult = new ServerResult(dbE);
            }
            catch (CrossFireException cfe)
            {
                serverResult = new ServerResult(cfe);
            }
            catch (Exception e)
            {
                serverResult = new ServerResult(new DataServiceException("DATA_SERVICE_EXCEPTION", e, e.Message));
            }
            finally
            {
                // This pops the BypassSASProxy value on every exit path. It also runs when the
                // value was never set, which happens when the early remote return or an exception
                // comes before SetValue.
                ThreadData.Pop("BypassSASProxy");

                if (persistenceServiceObject != null)
                {
                    // The attempt counter is cleared once a save finishes, whether it succeeded or
                    // failed for good, so a later save of the same object starts again from zero.
                    persistenceServiceObject.DataObject.PersistAttempts = 0;
                    persistenceServiceObject.Dispose();
                }
            }

            return serverResult;
        }

        /// <summary>
        ///     Method for bulk updates
        /// </summary>
        /// <param name="updateArray"></param>
        public void BulkUpdateObject(object[][] updateArray)
        {
            if (updateArray == null)
                throw new DataServiceException("INVALID_PARAMETERS");

            for (int x = 0; x < updateArray.Length; x++)
            {
                // Each row must hold exactly three items: an ObjectKey, a string array of names
                // and an object array of values. Any other length aborts the whole batch.
                if (updateArray[x].Length != 3)
                    throw new DataServiceException("INVALID_PARAMETERS");

                // Each `as` cast yields null on a type mismatch. UpdateObject then reports
                // INVALID_OBJECTKEY or INVALID_PARAMETERS.
                var objectKeyToUpdate = updateArray[x][0] as ObjectKey;
                string[] propertyNames = updateArray[x][1] as string[];
                object[] propertyValues = updateArray[x][2] as object[];

                try
                {
                    // UpdateObject reports its failures inside the returned ServerResult, and that
                    // result is ignored here. Only exceptions thrown from it stop the loop. Rows
                    // applied before a throw stay applied, because there is no shared transaction.
                    this.UpdateObject(objectKeyToUpdate, propertyNames, propertyValues);
                }
                catch (Exception e)
                {
                    throw new DataServiceException("DATA_SERVICE_EXCEPTION", e, e.Message);
                }

            }

        }
        /// <summary>
        /// Method for bulk inserts
        /// </summary>
        /// <param name="objectDataArray"></param>
        /// <returns></returns>
        internal ServerResult BulkInsert(ObjectData[] objectDataArray, System.Data.Common.DbConnection existingConnection)
        {
            BulkPersistenceObject bpo = null;
            ServerResult retVal = null;

            // The connection is closed here only when this method opened it. A connection supplied
            // by the caller remains the caller's to close.
            bool shouldClose = (existingConnection == null);
            BulkPersistenceReturn bpr = new BulkPersistenceReturn(existingConnection);

            try
            {
                //check if we're starting from a client (not a core process that already did this)
                if (ServiceIdentity != null && CurrentPrincipal != ServiceIdentity.Name)
                {
                    string curOp = CurrentPrincipal;

                    // A null objectDataArray fails here with an exception, which becomes a
                    // DATA_SERVICE_EXCEPTION below.
                    var types = objectDataArray.Cast<ObjectData>().Select(objs => objs.TypeFullName).Distinct().Select(c => TypeManager.Instance[c]);

                    // A type counts as denied only if it is permissioned and the operator holds
                    // DenyCreate for it in the active partition. The first denied type is
                    // reported, and nothing is inserted.
                    var deniedTypes = from System.Type t in types where GetClassInfo(t).TypeIsPermissioned && EnterpriseAuthorizationService.CurrentProvider.HasVerbForType(curOp, typeof(DenyCreate).FullName, t.FullName, CallerContext.ActiveClientInfo.ActivePartition) select t;
                    if (deniedTypes.Count() > 0)
                    {
                        CoreOperator op = EnterpriseAuthorizationService.CurrentProvider.RetrieveOperator(curOp, null) as CoreOperator;
                        System.Type tst = deniedTypes.First();

                        DataServiceException dse = new DataServiceException(_pcf, op == null ? curOp : op.Name, typeof(DenyCreate).Name, tst != null ? tst.Name : "", "");
                        dse.ResourceNamesForArguments = new string[] { null, null, tst != null ? tst.FullName : null };
                        dse.WriteExceptionToEventLog = false;
                        throw dse;
                    }
                }
                
                // TransactionTimeoutInSeconds is used here as a number of seconds. For example, a
                // value of 2 gives a 2-second timeout.
                var to = new TransactionOptions {Timeout = TimeSpan.FromSeconds(TransactionTimeoutInSeconds), IsolationLevel = IsolationLevel.ReadCommitted};
                using (var scope = new TransactionScope(TransactionScopeOption.Required, to))
                {
                    //get next identity for this insert - SEQUENTIAL ID should be handled by PCF but just in case, perform check here
                    if (objectDataArray.Length > 1)
                    {
                        for (int x = 0; x < objectDataArray.Length; x++)
                        {
                            ObjectData od = objectDataArray[x];
                            if (od.SequentialIDIndex != -1)
                                (od.Values)[od.SequentialIDIndex] = bpr.SequentialID;

                            System.Type classTypeToSave = TypeManager.Instance[od.TypeFullName];
                            if (classTypeToSave == null)
                            {
                                throw new ArgumentException("ObjectTypeFullName not found.");
                            }
                            // The per-type BulkPersistenceObject cache is shared across calls, so
                            // lookup and creation happen under the lock to avoid building two for
                            // one type.
                            lock (_bulkPersistenceObjects.SyncRoot)
                            {
                                bpo = _bulkPersistenceObjects[classTypeToSave] as BulkPersistenceObject;
                                if (bpo == null)
                                {
                                    bpo = new BulkPersistenceObject(classTypeToSave);
                                    _bulkPersistenceObjects[classTypeToSave] = bpo;
                                }
                            }
                            bpr = bpo.BulkInsert(od, bpr);                            
                        }
                    }
                    else
                    {
                        // An empty array fails here with an index exception, which becomes a
                        // DATA_SERVICE_EXCEPTION. Only the single-row path returns an unknown type
                        // as a result; the multi-row path throws.
                        System.Type classTypeToSave = TypeManager.Instance[objectDataArray[0].TypeFullName];
                        if (classTypeToSave == null)
                        {
                            return new ServerResult(new ArgumentException("ObjectTypeFullName not found."));
                        }
                        lock (_bulkPersistenceObjects.SyncRoot)
                        {
                            bpo = _bulkPersistenceObjects[classTypeToSave] as BulkPersistenceObject;
                            if (bpo == null)
                            {
                                bpo = new BulkPersistenceObject(classTypeToSave);
                                _bulkPersistenceObjects[classTypeToSave] = bpo;
                            }
                        }
                        bpr = bpo.BulkInsert(objectDataArray[0], bpr);
                    }
                    

                    // The inserts commit only when every row succeeded. Any exception leaves the
                    // scope uncompleted and rolls them back.
                    scope.Complete();
                }
            }
            catch (DataServiceException dse)
            {
                retVal = new ServerResult(dse);
            }
            catch (CrossFireException cfe)
            {
                retVal = new ServerResult(cfe);
            }
            catch (Exception e)
            {
                retVal = new ServerResult(new DataServiceException("DATA_SERVICE_EXCEPTION", e, e.Message));
            }
            finally
            {
                if (shouldClose && bpr.Connection != null)
                {
                    bpr.Connection.Close();
                    bpr.Connection.Dispose();
                }
            }
            // The method returns the error captured in retVal, or an empty ServerResult on success.
            return retVal ?? new ServerResult();
        }

        /// <summary>
        /// Method for bulk inserts
        /// </summary>
        /// <param name="objectDataArray"></param>
        /// <returns></returns>
        public ServerResult BulkInsert(ObjectData[] objectDataArray)
        {
            // Passing null makes this call own its connection and close it afterwards.
            return BulkInsert(objectDataArray, null);
        }

        /// <summary>
        /// Method for bulk deletes
        /// </summary>
        /// <returns></returns>
        public ServerResult BulkDelete(string typeToDelete, Dictionary<string, object> deleteFilter)
        {
            BulkPersistenceObject bpo = null;
            ServerResult retVal = null;
            BulkPersistenceReturn bpr = new BulkPersistenceReturn(null);

            // The type and read-only checks run outside the try, so these failures reach the
            // caller as exceptions and are not wrapped in a result.
            System.Type classTypeToDelete = TypeManager.Instance[typeToDelete];
            if (classTypeToDelete == null)
            {
                throw new ArgumentException("ObjectTypeFullName not found.");
            }
            ClassInfoHolder classInfo = GetClassInfo(classTypeToDelete);
            if (classInfo == null || classInfo.ReadOnlyPersistence)
            {
                throw new ArgumentException("Type specified is marked as ReadOnly.");
            }
            
            try
            {
                // check if we're operating on a client container
                if (this.ServiceIdentity!=null && CurrentPrincipal != this.ServiceIdentity.Name)
                {
                    string curOp = DataServiceEngine.CurrentPrincipal;
                    // The delete is refused when the operator holds DenyDelete for the type in the
                    // active partition, checked by the full type name as passed in.
                    if (EnterpriseAuthorizationService.CurrentProvider.HasVerbForType(curOp, typeof(DenyDelete).FullName, typeToDelete, CallerContext.ActiveClientInfo.ActivePartition))
                    {
                        CoreOperator op = EnterpriseAuthorizationService.CurrentProvider.RetrieveOperator(curOp, null) as CoreOperator;
                        System.Type tst = TypeManager.Instance[typeToDelete];

                        DataServiceException dse = new DataServiceException(_pcf, op == null ? curOp : op.Name, typeof(DenyDelete).Name, tst != null ? tst.Name : typeToDelete, "");
                        dse.ResourceNamesForArguments = new string[] { null, null, typeToDelete };
                        dse.WriteExceptionToEventLog = false;
                        throw dse;
                    }
                }
                
                var to = new TransactionOptions {Timeout = TimeSpan.FromSeconds(TransactionTimeoutInSeconds), IsolationLevel = IsolationLevel.ReadCommitted};
                using (var scope = new TransactionScope(TransactionScopeOption.Required, to))
                {
                    lock (_bulkPersistenceObjects.SyncRoot)
                    {
                        bpo = _bulkPersistenceObjects[classTypeToDelete] as BulkPersistenceObject;
                        if (bpo == null)
                        {
                            bpo = new BulkPersistenceObject(classTypeToDelete);
                            _bulkPersistenceObjects[classTypeToDelete] = bpo;
                        }

                    }
                    // All matching rows are deleted in one transaction, and they commit together
                    // only if BulkDelete does not throw.
                    bpr = bpo.BulkDelete(deleteFilter, bpr);
                    scope.Complete();
                }
            }
            catch (DataServiceException dse)
            {
                retVal = new ServerResult(dse);
            }
            catch (CrossFireException cfe)
            {
                retVal = new ServerResult(cfe);
            }
            catch (Exception e)
            {
                retVal = new ServerResult(new DataServiceException("DATA_SERVICE_EXCEPTION", e, e.Message));
            }
            finally
            {
                // This method always creates its own BulkPersistenceReturn with no connection, so
                // any connection it ends up holding is always closed here.
                if (bpr.Connection != null)
                {
                    bpr.Connection.Close();
                    bpr.Connection.Dispose();
                }
            }

            // As with BulkInsert, the error captured in retVal is returned, or an empty
            // ServerResult on success.
            return retVal ?? new ServerResult();
        }

        /// <summary>
        /// Deletes an object from the underlying data store using the provided objectTypeFullName
        /// and primary key values.
        /// </summary>
        public ServerResult DeleteObject(ObjectKey objectKeyToDelete)
        {
            if (DataServiceEngineTrace.TraceVerbose == true)
            {
                Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "DataServiceEngine.DeleteObject({0})", objectKeyToDelete), "Method");
            }

            DataServiceObject dso = null;
            ServerResult serverResult = null;

            // Forwarding happens only in a multi-server setup when this thread is not bypassing
            // the SAS rules. Otherwise the delete runs locally.
            if (ApplicationServerClient.Instance.IsMultiServerEnvironment && ThreadByPassRulesForSepSAS == false)
            {
                int partitionId = objectKeyToDelete.ExtractPartitionIdForSync();

                CoreApplicationServer appServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(partitionId);
                // Forwarding needs a valid partition, a known owning server and an owner other
                // than this server. A partition ID of -1 means the delete stays local.
                if (partitionId != -1 &&
                    appServer != null &&
                    !appServer.Equals(ApplicationServerClient.Instance.ApplicationServer))
                {
                    // The cached copy is cleared before forwarding, so this server does not keep
                    // serving an object that the owner may delete.
                    ObjectCache[objectKeyToDelete] = null;

                    // The caller's Windows identity goes with the proxied request. The client info
                    // principal is the fallback. When neither exists the delete fails and is not
                    // sent anonymously.
                    string principal = OperationContext.Current == null ||
                                       OperationContext.Current.ServiceSecurityContext == null
                                           ? ""
                                           : OperationContext.Current.ServiceSecurityContext.WindowsIdentity
                                                 .Name;

                    if (string.IsNullOrEmpty(principal) && OperationContext.Current != null)
                    {
                        var ci = CallerContext.ActiveClientInfo;
                        if (ci != null)
                        {
                            principal = ci.WindowsPrincipal;
                        }
                    }

                    if (string.IsNullOrEmpty(principal))
                    {
                        serverResult = new ServerResult(new DataServiceException("SAVE_FAILED_REMOTE_OPERATOR"));
                    }
                    else
                    {
                        serverResult = ClientServerConnection.Instance.ServiceRequest(
                            typeof(IClientInterfaceEngine).FullName,
                            "ProxyRequest",
                            appServer.ApplicationServerUri,
                            new object[] { "DeleteObject", new object[] { objectKeyToDelete }, principal });
                    }

                    // A missing result or a CommunicationException is reported as the remote
                    // server being unavailable. Other remote exceptions are handled by the return
                    // logic below.
                    if (serverResult == null || (serverResult.Exception != null &&
                        serverResult.Exception.GetType() == typeof(CommunicationException)))
                    {
                        serverResult = new ServerResult(new DataServiceException("SAVE_FAILED_REMOTESERVER_UNAVAILABLE", appServer.Name));
                        return serverResult;
                    }
                    
                    // Combine the two tests shown below
                    bool appServerMaster = ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer;
                    bool globalPartitionSetContainsPID = CoreAppServerPartitions.GlobalPartitions.Contains(partitionId);
                    
                    // This is true when exactly one of these holds: this server is the master, or
                    // the partition is global.
                    bool shouldReturnNow = (appServerMaster && !globalPartitionSetContainsPID) || (!appServerMaster && globalPartitionSetContainsPID);

                    // Using the combined test, the code shown below will be more readable
                    if (shouldReturnNow && serverResult.OperationResult != null)
                    {
                        // In that case the remote result is final unless it is an int of zero or
                        // less. A result like that falls through and the delete is also tried
                        // locally, for example when the remote server deleted 0 rows.
                        if (!(serverResult.OperationResult is int) || (int)serverResult.OperationResult > 0)
                        {
                            return serverResult;
                        }
                    }
                    else
                    {
                        return serverResult;
                    }
                }
            }

            try
            {
                //DELETING FLAG IS TO BE USED BY ONLY THIS CLASS. IT IS SET ONLY WHEN WE'RE TRYING TO DELETE. REV3956
                ThreadData.SetValue("Deleting", true);

                // First, find the object
                //And bypass remote proxy check, since we are on the correct server
                dso = FindByPrimaryKey(objectKeyToDelete, true, RemoteProxyOption.Never);

                if (dso != null)
                {
                    // And mark it as such
                    dso.MarkForDeletion = true;

                    // Then save the object
                    serverResult = PersistObject(dso, true);
                }
                else
                {
                    // When no object is found, the result is 0 and no error is raised.
                    serverResult = new ServerResult(0);
                }

                return serverResult;
            }
            catch (DataServiceException dbE)
            {
                serverResult = new ServerResult(dbE);
            }
            catch (Exception e)
            {
                serverResult = new ServerResult(new DataServiceException("DATA_SERVICE_EXCEPTION", e, e.Message));
            }
            finally
            {
                ThreadData.Pop("Deleting"); //DELETING FLAG IS TO BE USED BY ONLY THIS CLASS. IT IS SET ONLY WHEN WE'RE TRYING TO DELETE
            }

            return serverResult;
        }

        /// <summary>
        /// update a selected property of a DataServiceObject. 
        /// </summary>
        /// <param name="objectKeyToUpdate">The ObjectKey object identifying the object to update</param>
        /// <param name="propertyNames">An array of property names to updated</param>
        /// <param name="propertyValues">An array of property values matching the propertyNames array</param>
        /// <returns></returns>
        public ServerResult UpdateObject(ObjectKey objectKeyToUpdate, string[] propertyNames, object[] propertyValues)
        {
            return UpdateObject(objectKeyToUpdate, propertyNames, propertyValues, false);
        }

        /// <summary>
        /// update a selected property of a DataServiceObject. 
        /// </summary>
        /// <param name="objectKeyToUpdate">The ObjectKey object identifying the object to update</param>
        /// <param name="propertyNames">An array of property names to updated</param>
        /// <param name="propertyValues">An array of property values matching the propertyNames array</param>
        /// <param name="loadContainer">A boolean value indicating whether the container should be loaded</param>
        /// <returns></returns>
        public ServerResult UpdateObject(ObjectKey objectKeyToUpdate, string[] propertyNames, object[] propertyValues, bool loadContainer)
        {
            ServerResult serverResult = null;
                        
            try
            {
                #region check parameters

                if (objectKeyToUpdate == null)
                {
                    throw new DataServiceException("INVALID_OBJECTKEY");
                }
                // The two arrays are indexed in step. A values array shorter than the names array
                // causes an index exception, which is returned as DATA_SERVICE_EXCEPTION.
                if (propertyNames == null || propertyValues == null)
                {
                    throw new DataServiceException("INVALID_PARAMETERS");
                }

                #endregion check parameters

                if (DataServiceEngineTrace.TraceVerbose == true)
                {
                    Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "DataServiceEngine.UpdateObject({0})", objectKeyToUpdate), "Method");
                }
                // Validate the ClassType is a valid, mapped type
                ClassInfoHolder pClassInfo = GetClassInfo(objectKeyToUpdate.ClassType);
                if (pClassInfo == null)
                {
                    throw new DataServiceException("INVALID_CLASSTYPE_VALUE", objectKeyToUpdate.ClassType.FullName);
                }

                DataServiceObject dataServiceObject = null;

                // The local lookup skips the proxy, and remote owners are handled in the branch
                // below.
                dataServiceObject = FindByPrimaryKey(objectKeyToUpdate, loadContainer, RemoteProxyOption.Never);

                // If we've found an object to modify
                if (dataServiceObject != null)
                {
                    // Verify that the property specified is a valid name
                    var invalidProperties = from string propertyName in propertyNames
                                            where !dataServiceObject.Property.PropertyNames.Contains(propertyName)
                                            select propertyName;
                    // Every name is validated before any property is set, so an invalid name
                    // leaves the object unchanged.
                    if (invalidProperties.Count() > 0)
                    {
                        throw new DataServiceException("INVALID_PROPERTY_REQUESTED", invalidProperties.First(), pClassInfo.ObjectType.FullName);
                    }

                    for (int x = 0; x < propertyNames.Length; x++)
                    {
                        // A null value is written with SetNull rather than assigned, so the
                        // property becomes null in storage.
                        if (propertyValues[x] == null)
                        {
                            dataServiceObject.SetNull(propertyNames[x]);
                        }
                        else
                        {
                            dataServiceObject.Property[propertyNames[x]] = propertyValues[x];
                        }
                    }

                    // ContextId, RoutingInfo and Tag are carried over from the key only when they
                    // are present, so existing values on the found object are kept otherwise.
                    if (objectKeyToUpdate.ContextId != Guid.Empty)
                    {
                        dataServiceObject.ContextId = objectKeyToUpdate.ContextId;
                    }

                    if (objectKeyToUpdate.RoutingInfo != null)
                    {
                        dataServiceObject.RoutingInfo = objectKeyToUpdate.RoutingInfo;
                    }

                    //Copy Presistence Info
                    if (objectKeyToUpdate.Tag != null)
                    {
                        foreach (var kvp in objectKeyToUpdate.Tag)
                        {
                            dataServiceObject.Tag[kvp.Key] = kvp.Value;
                        }
                    }

                    // Then save the object
                    serverResult = this.PersistObject(dataServiceObject);
                }
                else if (ApplicationServerClient.Instance.Initialized &&
                         ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized &&
                         ApplicationServerClient.IsMaster)
                {
                    CoreApplicationServer appServer = objectKeyToUpdate.GetAppServerRangeOwner();
                    if (appServer != null && !appServer.IsOurServer())
                    {
                        // With no service security context, the service identity is sent as the
                        // principal. ServiceIdentity must then be non-null.
                        string principal = OperationContext.Current == null || OperationContext.Current.ServiceSecurityContext == null
                                                                ? ServiceIdentity.Name
                                                                : OperationContext.Current.ServiceSecurityContext.WindowsIdentity.Name;
                            serverResult = ClientServerConnection.Instance.ServiceRequest(
                                typeof (IClientInterfaceEngine).FullName,
                                "ProxyRequest",
                                appServer.ApplicationServerUri,
                                new object[]
                                    {"UpdateObject", new object[] {objectKeyToUpdate, propertyNames, propertyValues}, principal});
                    }
                    else
                    {
                        // nothing found, reported as in the branch below
                        var o = new DataServiceException("FIND_RETURNED_ZERO");
                        if (pClassInfo.PersistentClassAttribute != null)
                        {
                            o.WriteExceptionToEventLog = (!pClassInfo.PersistentClassAttribute.NoTraceErrorIfNotFound);
                        }
                        serverResult = new ServerResult(o);
                    }

                }
                else
                {
                    // nothing found
                    var o = new DataServiceException("FIND_RETURNED_ZERO");
                    if (pClassInfo.PersistentClassAttribute != null)
                    {
                        // Classes can suppress event log entries for a find that returns nothing.
                        o.WriteExceptionToEventLog = (!pClassInfo.PersistentClassAttribute.NoTraceErrorIfNotFound);
                    }
                    serverResult = new ServerResult(o);
                }
            }
            catch (DataServiceException dbE)
            {
                serverResult = new ServerResult(dbE);
            }
            catch (Exception e)
            {
                serverResult = new ServerResult(new DataServiceException("DATA_SERVICE_EXCEPTION", e, e.Message));
            }

            return serverResult;
        }

        /// <summary>
        /// Create a new instance of an object with default property values.
        /// </summary>
        /// <param name="template">The object to base the new object on</param>
        /// <returns>
        /// A new instance of the DataServiceObject based on the passed in object - copying all taggable properties
        /// </returns>
        /// <seealso cref="FindByPrimaryKey"/>
        public DataServiceObject CreateFromTemplate(ObjectKey template)
        {
            DataServiceObject retVal = null;

            if (template == null)
            {
                throw new DataServiceException("INVALID_OBJECTKEY");
            }

            try
            {
                // The template is loaded with its container, so child objects are copied too.
                var tmpl = FindByPrimaryKey(template, true);
                if (tmpl != null)
                {
                    retVal = Create(template.ClassType.FullName);
                    if (retVal != null)
                    {
                        // After the copy, UDF identity properties and enums are cleared
                        // recursively through the container. This way the new object does not
                        // carry the template's identity values.
                        tmpl.CopyTo(retVal);
                        CleanupUdfFromTemplate(retVal);
                    }
                }
            }
            catch (DataServiceException)
            {
                // Only DataServiceException is caught and rethrown unchanged. Other exceptions
                // propagate as they are.
                throw;
            }

            return retVal;
        }

        private void CleanupUdfFromTemplate(DataServiceObject dso)
        {
            if (dso == null)
            {
                return;
            }

            ClearUDFIdentityPropertiesAndEnums(dso);

            foreach (IDataServiceObject cdso in dso.Container)
            {
                CleanupUdfFromTemplate(cdso as DataServiceObject);
            }
        }

        /// <summary>
        /// Finds an instance of an object from the underlying data store, using the provided
        /// class types, primary key values and whether or not to load any aggregate collections
        /// </summary>
        /// <param name="classType">The full className of the object to find</param>
        /// <param name="keys">An array of key values for the passed in class type</param>
        /// <param name="loadAggregateCollection">A boolean value indicating whether any aggregate collections should be loaded</param>
        /// <returns>An instance of the DataServiceObject representing the object to be found</returns>
        /// <remarks>
        /// This method probably isn't that useful - because if you already know the <b>classType</b>, <b>keyValues</b>, etc...
        /// THEN CREATE THE OBJECT YOURSELF USING CONSTRUCTOR !!!  but is here for completeness
        /// </remarks>
        public DataServiceObject FindByPrimaryKey(string classType, object[] keys, bool loadAggregateCollection)
        {
            ObjectKey identifier = new ObjectKey(classType, keys);

            return FindByPrimaryKey(identifier, loadAggregateCollection);
        }

        /// <summary>
        /// Finds an instance of an object from the underlying data store, using the provided
        /// object key and whether or not to load any aggregate collections
        /// </summary>
        /// <param name="ok">The ObjectKey identifying the object to find</param>
        /// <param name="loadAggregateCollection">A boolean value indicating whether any aggregate collections should be loaded</param>
        /// <returns>An instance of the DataServiceObject representing the object found</returns>
        public DataServiceObject FindByPrimaryKey(ObjectKey ok, bool loadAggregateCollection)
        {
            // The public lookup allows remote proxying when necessary. Engine-internal paths pass
            // Never.
            return FindByPrimaryKey(ok, loadAggregateCollection, RemoteProxyOption.WhenNecessary);
        }
        #endregion
    }
}
