using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Security.Principal;
using System.Reflection.Emit;
using System.ServiceModel;
using System.Threading;
using System.Transactions;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Extensions;
using System.Net;
using LanneDex.CrossFire.Server.ClientInterfaceLayer;
using LanneDex.CrossFire.Server.DataServiceLayer.Properties;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    #region class DataServiceEngine

    /// <summary>
    ///  The Data Service Layer is defined as a singleton object that provides methods 
    ///  to manipulate persistent objects in the Crossfire databases.
    /// </summary>
    public sealed partial class DataServiceEngine : IDataServiceEngine, IPlatformComponent, IAuditServiceProvider, IRelationalProvider
    {
        #region fields

        private static DataServiceEngine _instance;
        internal const string _pcf = "PERMISSION_CHECK_FAILED";

        private bool _criticalFailure;
        private bool _initialized;

        // Holds a cached list of classinfo holders.  This cached object will have to be re-initialized:
        // - after an update to the rules, because stored procedures for objects that are affected by a rule
        //   change must be marked for re-creation.  Currently, the DSL marks all stored procedures for
        //   re-creation in this case, but eventually less then the full set may be removed/recreated.
        // - after any call to add columns to a table.  The reason for this scenario is that:
        //   - the class hierarchy is built around persistent *properties* i.e. where the DSO property is 
        //     mapped to the storage column
        //   - once a code update with some new properties corresponding to new columns is deployed, the
        //     DSL must recreate the class info after the new columns are added to the db schema.
        private static DataServiceObjectCache _dslCache;

        /// <summary>
        /// caches description of supported UDFs 
        /// </summary>
        private Dictionary<string, CoreUdfSupportedType> _supportedUDFMap;
        private bool _registeredWithSync;
        private string _udfScopeName;

        #endregion
        #region properties

        /// <summary>
        /// Provides facilities to operate with business objects.
        /// <para>Furnishes the single entry point to create, retrieve, update or delete objects.</para>
        /// </summary>
        public static DataServiceEngine Instance
        {
            get
            {
                // The unit-test override is checked under the same lock and takes precedence, so a
                // set test instance is returned and the singleton is never created.
                lock (_instanceLock)
                {
                    if (UnitTestInstance != null)
                        return UnitTestInstance;

                    if (_instance == null)
                    {
                        _instance = new DataServiceEngine();
                    }
                }

                return _instance;
            }
        }

        public static bool ThreadByPassRulesForSepSAS
        {
            get
            {
                object thisGuid = ThreadData.GetValue(ByPassRulesForSepSAS);
                if (thisGuid != null && thisGuid is Guid)
                {
                    // Rules are bypassed only when this thread stored exactly the privileged GUID;
                    // a missing value or a value of another type gives false.
                    return PrivilegedGUID.Equals((Guid)thisGuid);
                }
                return false;
            }
        }

        internal static DataServiceEngine UnitTestInstance { get; set; }
        #endregion

        internal static void AsynchronousNotification(object sender, EventArgs e)
        {
            // Notifications are dropped silently until the service operator is loaded. The
            // synchronous form returns an empty ServerResult in that case.
            if (!ServiceOperatorLoaded)
                return;

            ClientServerConnection.Instance.Notify(sender as INotifier, e, true, NotificationType.DataServiceLayer);
        }

        internal static ServerResult SynchronousNotification(object sender, EventArgs e)
        {
            if (!ServiceOperatorLoaded)
                return new ServerResult();

            INotifier notifier = sender as INotifier;
            // The sender must be an INotifier; otherwise the cast yields null and this assignment
            // fails.
            notifier.ApplicationServer = CoreEnvironment.MachineName;
            return ClientServerConnection.Instance.Notify(notifier, e, false, NotificationType.DataServiceLayer);
        }

        internal static string CurrentPrincipal
        {
            get
            {
                // A proxy user registered for this managed thread id overrides every other
                // identity source.
                lock (_proxyUsers)
                {
                    if (_proxyUsers.ContainsKey(Thread.CurrentThread.ManagedThreadId))
                        return _proxyUsers[Thread.CurrentThread.ManagedThreadId];
                }

                string name;
                // In a SelectiveAccess deployment, the thread's "CALLER" value wins when it is
                // non-empty. Otherwise the thread principal is read directly, with no null check.
                if (CoreEnvironment.CrossfireDeployment == DeploymentType.SelectiveAccess)
                {
                    object callerValue = ThreadData.GetValue("CALLER");
                    if (callerValue != null && !string.IsNullOrEmpty((string)callerValue))
                    {
                        name = (string)callerValue;
                    }
                    else
                    {
                        name = Thread.CurrentPrincipal.Identity.Name;
                    }
                }
                else if (Thread.CurrentPrincipal == null || string.IsNullOrEmpty(Thread.CurrentPrincipal.Identity.Name))
                {
                    // When there is no thread identity, a call made by the data service layer
                    // itself runs as the service identity, and other clients use their Windows
                    // principal. With no client info at all, the result is an empty string, which
                    // is traced.
                    var info = CallerContext.ActiveClientInfo;
                    if (info != null && info.ClientType == CrossFire.Common.ClientInterfaceLayer.ClientType.DataServiceLayer)
                    {
                        name = Instance.ServiceIdentity.Name;
                    }
                    else if (info != null)
                    {
                        name = info.WindowsPrincipal;
                    }
                    else
                    {
                        System.Diagnostics.Trace.WriteLine("CurrentPrincipal returned empty for this thread.");
                        name = string.Empty;
                    }
                }
                else
                {
                    name = Thread.CurrentPrincipal.Identity.Name;
                }

                return name;
            }
        }

        public static IDataServiceObject CurrentOperator
        {
            get
            {
                // Every access resolves the operator again from the current principal; nothing is
                // cached.
                return EnterpriseAuthorizationService.CurrentProvider.RetrieveOperator(CurrentPrincipal, null) as IDataServiceObject;
            }
        }

        /// <summary>
        /// Returns null only for an empty identity, so a missing secondary operator is allowed. A
        /// named operator that fails the checks always throws. canBeSystemOperator stays false
        /// unless every check passes.
        /// </summary>
        private static CoreDSO GetOperatorForInstall(string operatorIdentity, out bool canBeSystemOperator)
        {
            canBeSystemOperator = false;
            if (string.IsNullOrEmpty(operatorIdentity))
                return null;

            // Find is called with true as the fourth argument, unlike the other lookups in this
            // file. The result is indexed straight away, so an identity with no operator row is
            // not handled by the null return above.
            CoreOperator retOperator = Instance.Find(typeof(CoreOperator).FullName, "WindowsPrincipal=?", new object[] { operatorIdentity }, true) as CoreOperator;
            object enabled = ((DataServiceObject)retOperator)["Enabled"];
            object partitionID = ((DataServiceObject)retOperator)["PartitionID"];

            // Check enabled and global
            if (!(enabled is bool) || !((bool)enabled) ||
                !(partitionID is int) || !DataServiceObjectExtensions.GlobalPartitionID.Equals((int)partitionID))
            {
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resource.INVALID_OPERATOR, operatorIdentity));
            }

            canBeSystemOperator = EnterpriseAuthorizationService.CurrentProvider.OperatorCanBeSystem(operatorIdentity);

            return new CoreDSO(retOperator);
        }

        [CLSCompliant(false)]
        [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.ServiceOperator)]
        public static CreateAppServerIDRangeResults CreateAppServerIDRange(CreateAppServerIDRangeRequest request, string installOperator)
        {
            //  Can only run on a master!
            if (!ApplicationServerClient.IsMaster)
                throw new ApplicationException(string.Format(CultureInfo.InvariantCulture, Resource.CREATEAPPSERVER_NOT_MAS, ApplicationServerClient.Instance.ApplicationServer.MachineName));

            // The test path with the tester GUID only reports the existing allocation ranges. It
            // never validates operators or allocates or persists anything.
            if (request.TestDontCommit && request.ExistingAppServerGUID == CreateAppServerIDRangeRequest.TesterGuid)
            {
                var results = new CreateAppServerIDRangeResults { AppServer = new CoreDSO() };
                AllocationMap.FillExistingRanges(results.AppServer);
                return results;
            }

            //  Get the primary & secondary operators
            bool primaryCanBeSystemOp;
            CoreDSO primaryOpDSO = GetOperatorForInstall(installOperator, out primaryCanBeSystemOp);
            bool secondaryCanBeSystemOp;
            CoreDSO secondaryOpDSO = GetOperatorForInstall(request.SecondaryOperator, out secondaryCanBeSystemOp);
            // The primary operator is mandatory. The secondary operator may be absent, but at
            // least one of the two must be allowed to act as the system operator.
            if (primaryOpDSO == null)
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resource.INVALID_OPERATOR, installOperator));
            if (!primaryCanBeSystemOp && !secondaryCanBeSystemOp)
            {
                string whichOperators = string.Format(CultureInfo.InvariantCulture, "'{0}'", installOperator);
                if (!string.IsNullOrEmpty(request.SecondaryOperator))
                    whichOperators = string.Format(CultureInfo.InvariantCulture, "{0}, '{1}'", whichOperators, request.SecondaryOperator);
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resource.NO_SYS_OP, whichOperators));
            }

            // An existing or relocated server entry is reused, so no new ID range is allocated for
            // it.
            var appServer = FindExistingAppServer(request);
            if (appServer != null)
                return CreateAppServerResults(appServer, primaryOpDSO, secondaryOpDSO, request.SatelliteAppServerName);

            //  Allocate a new range of partition IDs -- will throw an exception if it can't because there isn't a large enough range left
            var range = AllocationMap.AllocateNewRange((int)request.DesiredRangeSize);

            //  Create a new app server entry with a new range and hook up the right partitions
            appServer = ApplicationServerClient.CreateNewApplicationServer(request.SatelliteAppServerName,
                request.SatelliteIpAddress, ApplicationServerStatus.Maintenance, request.SatelliteAppServerUri,
                range.RangeStart, range.RangeEnd, !request.TestDontCommit);

            return CreateAppServerResults(appServer, primaryOpDSO, secondaryOpDSO, request.SatelliteAppServerName);
        }

        private static CoreDSO CreateMinimalCoreDSO(DataServiceObject dso, string[] requiredColumns)
        {
            CoreDSO minDSO = new CoreDSO(dso);
            // Except yields a lazy sequence over the same dictionary that Remove changes in the
            // loop. Columns not in requiredColumns are dropped.
            foreach (var key in minDSO.Keys.Except(requiredColumns))
            {
                minDSO.Remove(key);
            }

            return minDSO;
        }
        /// <summary>
        /// Method to create results to return to a calling application server for the create app server ID range RPC call
        /// </summary>
        /// <param name="appServer">New or existing satellite application server</param>
        /// <param name="installOp">CoreOperator for the primary operator performing the install</param>
        /// <param name="secondOp">CoreOperator for the secondary operator performing the installl - may be null</param>
        /// <param name="satelliteAppServerName">The unique name of the satellite being added</param>
        /// <returns>The create application server result</returns>
        private static CreateAppServerIDRangeResults CreateAppServerResults(CoreApplicationServer appServer,
            CoreDSO installOp, CoreDSO secondOp, string satelliteAppServerName)
        {
            var results = new CreateAppServerIDRangeResults
            {
                AppServer = CreateMinimalCoreDSO(appServer, requiredDBOAppServerColumns)
            };

            List<CoreDSO> appServerPartitions = new List<CoreDSO>();
            List<CoreDSO> partitions = new List<CoreDSO>();
            // Both collections are read whole and joined in memory on PartitionOwnedID = ObjectID,
            // keeping only global-partition links. Both are disposed when the block ends.
            using (var asPartsCollection = Instance.FindCollection(
                typeof(CoreAppServerPartitions).FullName,
                null,
                null))
            using (var partitionsCollection = Instance.FindCollection(
                typeof(CorePartition).FullName,
                null,
                null))
            {
                // Join the two collections:
                var appInfo = (from appServerPartition in asPartsCollection
                               join partition in partitionsCollection on ((CoreAppServerPartitions)appServerPartition).PartitionOwnedID equals ((CorePartition)partition).ObjectID
                               select new { appServerPartition, partition })
                               .Where(a => ((CoreAppServerPartitions)a.appServerPartition).IsGlobalPartition == true)
                               .Select(a => new { a.appServerPartition, a.partition });

                foreach (var tuple in appInfo)
                {
                    CoreAppServerPartitions appServerPartition = tuple.appServerPartition as CoreAppServerPartitions;
                    CorePartition partition = tuple.partition as CorePartition;
                    appServerPartitions.Add(CreateMinimalCoreDSO(appServerPartition, requiredDBOASPartitionColumns));
                    partitions.Add(CreateMinimalCoreDSO(partition, requiredDBOPartitionColumns));
                }
            }

            //  If there are no global partitions, something is wrong -- scream
            if (appServerPartitions.Count == 0)
            {
                if (DataServiceEngineTrace.TraceError)
                    Trace.WriteLine("CreateAppServerIDRange could not find the global partition!  ");
                throw new ApplicationException(Resource.SAS_CREATE_NOGLOBALPARTS);
            }
            results.CoreAppServerPartitions = appServerPartitions.ToArray();
            results.CorePartitions = partitions.ToArray();

            // Find the master application server, associated with the first appServerPartitions,
            // and put it into results.MasterAppServer.
            var masterAppServer = (CoreApplicationServer)Instance.Find(typeof(CoreApplicationServer).FullName, "ObjectID=?",
                new object[] { appServerPartitions[0]["AppServerID"] }, false);
            results.MasterAppServer = CreateMinimalCoreDSO(masterAppServer, requiredDBOAppServerColumns);

            //  Return a LEAN operator list
            List<CoreDSO> ops = new List<CoreDSO> { CreateColumnMatchCoreDSO(installOp, requiredDBOOperatorColumns) };
            if (secondOp != null)
                ops.Add(CreateColumnMatchCoreDSO(secondOp, requiredDBOOperatorColumns));
            results.GlobalOperators = ops.ToArray();

            // Create journal staging tables for immediate journal synchronization to newly added SAS
            CreateTORLEVOJournalStageSchemaSP procedure = new CreateTORLEVOJournalStageSchemaSP(satelliteAppServerName);
            // Journal staging tables are created before returning so that journal synchronization
            // to the new satellite can start right away.
            ServerResult procedureResult = Instance.ExecuteStoredProcedure(procedure);

            // if the proc fails, write it to the trace, but keep on going to return back to SAS install
            if (procedureResult.Fault != null)
            {
                Trace.WriteLine(string.Format(
                    "Failed to create staging tables for journal synchronization for new SAS:\nSAS: {0}\nError: {1}",
                    appServer.MachineName, procedureResult.Exception != null ? procedureResult.Exception.ToString() : procedureResult.Fault.Message));
            }

            return AddProductDBInfo(results);
        }

        private static CoreApplicationServer FindExistingAppServer(CreateAppServerIDRangeRequest request)
        {
            try
            {
                CoreApplicationServer appServer;
                // This GUID marks the single-app-server mode. The entry is matched by machine name
                // only, and its IP address and URI are refreshed if they changed.
                if (request.ExistingAppServerGUID == SASinatorGUID)
                {
                    //  SCBP WorkSpace use -- in this mode, there should only be one appserver for the entire database
                    //     however in this case, the  app servers could have moved to a new machine, IP, etc.
                    appServer = (CoreApplicationServer)Instance.Find(typeof(CoreApplicationServer).FullName, "MachineName=?",
                        new object[] { request.SatelliteAppServerName }, false);
                    if (appServer == null)
                        return null;

                    // When the IP and URI already match, the entry is returned without persisting
                    // anything.
                    if (string.Compare(appServer.IPAddress, request.SatelliteIpAddress, StringComparison.OrdinalIgnoreCase) == 0 &&
                        string.Compare(appServer.Uri, request.SatelliteAppServerUri, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        return appServer;
                    }

                    appServer.IPAddress = request.SatelliteIpAddress;
                    appServer.Uri = request.SatelliteAppServerUri;
                    // If ObjectID in journal tables of SAS is not set to 0 during databse migration, persisting the DSO in DSL on master
                    // prior to SAS export to master will fail. This workaround temporarily allows update
                    appServer.Tag["ALLOW_UPDATE"] = true;

                    var result = Instance.PersistObject(appServer, true);
                    if (result.Exception != null)
                    {
                        throw new ApplicationException(string.Format(CultureInfo.InvariantCulture, Resource.SAS_UPDATE_FAILED, 
                            request.SatelliteAppServerName, result.Exception));
                    }
                }
                else if (request.ExistingAppServerGUID != Guid.Empty)
                {
                    //  1st - find based on the GUID that the app server had BEFORE the move -- this guarantees that it
                    //      doesn't accidentally pick up a different app server entry
                    appServer = (CoreApplicationServer)Instance.Find(typeof(CoreApplicationServer).FullName, "GUID=?",
                        new object[] { request.ExistingAppServerGUID }, false);
                    if (appServer == null)
                        throw new ApplicationException(string.Format(CultureInfo.InvariantCulture, Resource.INVALID_SAS_MAS_COMBO,
                            request.SatelliteAppServerName));

                    //  I have moved it to this Master -- now update the fields in the DB for server name, IP address, and URI
                    if (string.Compare(appServer.MachineName, request.SatelliteAppServerName, StringComparison.OrdinalIgnoreCase) == 0 &&
                        string.Compare(appServer.IPAddress, request.SatelliteIpAddress, StringComparison.OrdinalIgnoreCase) == 0 &&
                        string.Compare(appServer.Uri, request.SatelliteAppServerUri, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        return appServer;
                    }

                    appServer.MachineName = request.SatelliteAppServerName;
                    appServer.IPAddress = request.SatelliteIpAddress;
                    appServer.Uri = request.SatelliteAppServerUri;
                    // If ObjectID in journal tables of SAS is not set to 0 during databse migration, persisting the DSO in DSL on master
                    // prior to SAS export to master will fail. This workaround temporarily allows update
                    appServer.Tag["ALLOW_UPDATE"] = true;

                    var result = Instance.PersistObject(appServer, true);
                    if (result.Exception != null)
                    {
                        throw new ApplicationException(string.Format(CultureInfo.InvariantCulture, Resource.SAS_UPDATE_FAILED,
                            request.SatelliteAppServerName, result.Exception));
                    }
                }
                else
                {
                    //  Search for an existing app server with the same name -- if one exists & there are no databases on it => recycle it
                    appServer = (CoreApplicationServer)Instance.Find(typeof(CoreApplicationServer).FullName, "MachineName=?",
                        new object[] { request.SatelliteAppServerName }, false);
                    if (appServer == null)
                        return null;

                    using (var splitsCollection = Instance.FindCollection(
                        typeof(CoreAppServerPartitions).FullName,
                        "AppServerID=?",
                        new object[] { appServer.ObjectID }, null,
                        CollectionOptions.Read | CollectionOptions.IncludeGlobalPartitions | CollectionOptions.IgnorePermissions, null, null))
                    {
                        if (splitsCollection.Count > 0)
                            throw new ApplicationException(Resource.SAS_WITHOUT_DB);
                    }
                }

                return appServer;
            }
            catch (Exception e)
            {

                // Every failure, including the ones thrown above, is traced with the satellite
                // name and rethrown unchanged.
                var message = string.Format(CultureInfo.InvariantCulture, Resource.SAS_UPDATE_FAILED, 
                    request.SatelliteAppServerName, e);
                Trace.WriteLine(message);
                throw;
            }

        }

        private static CoreDSO CreateColumnMatchCoreDSO(CoreDSO dso, string[] requiredColumns)
        {
            CoreDSO minDSO = new CoreDSO(dso);

            var classInfo = Instance.GetClassInfo(TypeManager.Instance[dso.TypeFullName]);
            var columnRenames = classInfo.ProperyMap.Values.Where(c => c.PropertyName.Equals(c.SourceColumn, StringComparison.OrdinalIgnoreCase) == false)
                                                          .ToDictionary(t => t.PropertyName, t => t.SourceColumn);

            foreach (var column in columnRenames.Keys)
            {
                minDSO.Remove(column);
                // Each property whose name differs from its source column is re-keyed under the
                // column name, so the result is keyed by storage column. Example: property "Foo"
                // mapped to column "FooCol" leaves only minDSO["FooCol"] holding the value of
                // dso["Foo"].
                minDSO[columnRenames[column]] = dso[column];
            }

            // Trimming runs after the rename, so requiredColumns must list storage column names; a
            // renamed property listed by its property name would be dropped here.
            foreach (var key in minDSO.Keys.Except(requiredColumns))
            {
                minDSO.Remove(key);
            }

            return minDSO;
        }
            #region Database health, permissions, remote proxies and collections

        // Set while the database last answered with a failure; cleared by the next success.
        private static volatile bool _databaseFailing;

        /// <summary>
        /// Records that the database answered; a failure reported earlier is over.
        /// </summary>
        internal void DatabaseSuccess()
        {
            if (_databaseFailing)
            {
                _databaseFailing = false;
                if (DataServiceEngineTrace.TraceWarning)
                {
                    Trace.WriteLine("DataServiceEngine: the database is answering again.");
                }
            }
        }

        /// <summary>
        /// Records that the database could not be reached or failed a command.
        /// </summary>
        internal void DatabaseFailure(Exception failure)
        {
            _databaseFailing = true;
            if (DataServiceEngineTrace.TraceError)
            {
                Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "DataServiceEngine: database failure: {0}", failure.Message));
            }
        }

        /// <summary>
        /// Turns a provider exception met while reading or writing objects of a type into the exception
        /// the engine throws, through the grammar of the type's store, and records the failure.
        /// </summary>
        internal static DataServiceException DatabaseExceptionOccured(Type type, System.Data.Common.DbException exception, DataServiceObject dso = null)
        {
            Instance.DatabaseFailure(exception);
            ClassInfoHolder cih = type == null ? null : Instance.GetClassInfo(type);
            return cih != null
                ? cih.ProviderGrammar.FormatDatabaseException(exception, dso)
                : new DataServiceException("DATA_SERVICE_EXCEPTION", exception, exception.Message);
        }

        internal static DataServiceException DatabaseExceptionOccured(string typeFullName, System.Data.Common.DbException exception, DataServiceObject dso)
        {
            return DatabaseExceptionOccured(string.IsNullOrEmpty(typeFullName) ? null : TypeManager.Instance[typeFullName], exception, dso);
        }

        /// <summary>
        /// True when the current principal holds the verb for any of the permission keys (a partition, or
        /// an object by its GUID). Unpermissioned types and a disabled authorization provider hold no verb.
        /// </summary>
        internal static bool HasVerb(string verb, ObjectKey[] permissionKeys, ClassInfoHolder classInfo = null)
        {
            if (permissionKeys == null || permissionKeys.Length == 0 || (classInfo != null && !classInfo.TypeIsPermissioned))
            {
                return false;
            }
            var provider = EnterpriseAuthorizationService.CurrentProvider;
            if (provider == null || !provider.Enabled)
            {
                return false;
            }
            string principal = CurrentPrincipal;
            foreach (ObjectKey key in permissionKeys.Where(k => k != null && k.Values != null && k.Values.Length == 1))
            {
                object value = key.Values[0];
                bool granted = value is Guid
                    ? provider.HasVerbForInstance(principal, verb, key.TypeFullName, (Guid)value)
                    : value is int && provider.HasVerbForType(principal, verb, classInfo != null ? classInfo.ObjectType.FullName : key.TypeFullName, (int)value);
                if (granted)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Calls a type's remote proxy method (see RemoteProxyHelper) for the objects and properties given.
        /// </summary>
        internal static ServerResult CallRemoteProxyMethod(System.Reflection.MethodInfo remoteProxyMethod, List<CoreDSO> objects, string[] properties, RemoteProxyOption remoteProxyOption)
        {
            try
            {
                bool forceRefresh = (remoteProxyOption & RemoteProxyOption.ForceRefresh) == RemoteProxyOption.ForceRefresh;
                return (ServerResult)remoteProxyMethod.Invoke(null, new object[] { objects, new List<string>(properties ?? new string[0]), forceRefresh });
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                return new ServerResult(e.InnerException ?? e);
            }
        }

        /// <summary>
        /// Fills the cache-enabled properties of a row: each is read from an object of the row's type
        /// holding the row's values of the properties it depends on.
        /// </summary>
        internal void PopulatePropertyCacheEnabled(Dictionary<string, string[]> cachedProperties, DataRow row, ObjectKey key, LocalizationInfo localizationInfo)
        {
            if (cachedProperties == null || cachedProperties.Count == 0)
            {
                return;
            }
            Type type = TypeManager.Instance[row.Table.TableName];
            DataServiceObject dso = type == null ? null : Create(type.FullName);
            if (dso == null)
            {
                return;
            }
            foreach (var cached in cachedProperties)
            {
                if (!row.Table.Columns.Contains(cached.Key))
                {
                    continue;
                }
                foreach (string dependency in cached.Value.Where(d => row.Table.Columns.Contains(d)))
                {
                    dso.Property[dependency] = row[dependency] == DBNull.Value ? null : row[dependency];
                }
                var property = type.GetProperty(cached.Key);
                object value = property == null ? null : property.GetValue(dso, null);
                DataColumn column = row.Table.Columns[cached.Key];
                bool readOnly = column.ReadOnly;
                column.ReadOnly = false;
                row[column] = value == null ? DBNull.Value : (value.GetType().IsEnum && column.DataType != value.GetType() ? Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()), CultureInfo.InvariantCulture) : value);
                column.ReadOnly = readOnly;
            }
        }

        /// <summary>
        /// The column names of a sort expression such as "Name DESC, [ObjectID]".
        /// </summary>
        private static List<string> ParseSortColumns(string sort)
        {
            var columns = new List<string>();
            if (string.IsNullOrEmpty(sort))
            {
                return columns;
            }
            foreach (string part in sort.Split(','))
            {
                string column = part.Trim();
                int space = column.IndexOf(' ');
                if (space > 0)
                {
                    string direction = column.Substring(space + 1).Trim();
                    if (!direction.Equals("ASC", StringComparison.OrdinalIgnoreCase) && !direction.Equals("DESC", StringComparison.OrdinalIgnoreCase))
                    {
                        throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Invalid sort direction in '{0}'.", sort));
                    }
                    column = column.Substring(0, space);
                }
                column = column.Trim('[', ']');
                if (column.Length == 0)
                {
                    throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Empty sort column in '{0}'.", sort));
                }
                columns.Add(column);
            }
            return columns;
        }

        /// <summary>
        /// Reads the rows the criteria select into a collection: lookups filled, values converted as the
        /// caller asked, and rows checked against the caller's read permissions.
        /// </summary>
        private DataServiceCollection BuildDataServiceCollection(CollectionCriteria criteria, CollectionTypeToBuild collectionType, Dictionary<Type, Type> dataConversions, LocalizationInfo localizationInfo, ComplexCollectionManager ccm, JoinInfo joinInfo, IDataServiceCollection opPartitions)
        {
            Type itemType = TypeManager.Instance[criteria.TypeFullName];
            // A count-only request is answered with the number of matching rows and no table; the
            // collection reports it as its Count.
            if (itemType != null && (criteria.CollectionOptions & CollectionOptions.CountOnly) == CollectionOptions.CountOnly)
            {
                return new DataServiceCollection(itemType) { Criteria = criteria, FullCollectionCount = FindRecordCount(criteria) };
            }
            CollectionCriteria requested = criteria;
            DataTable dataTable = BuildDataTable(ref criteria, ccm, joinInfo);
            if (itemType == null || dataTable == null)
            {
                return null;
            }
            CollectionOptions options = criteria.CollectionOptions;
            string[] properties = criteria.Properties;
            if ((options & CollectionOptions.PopulateLookupFields) == CollectionOptions.PopulateLookupFields)
            {
                FillLookupColumns(itemType, ref dataTable, properties, localizationInfo,
                    (options & CollectionOptions.InvariantFormatting) == CollectionOptions.InvariantFormatting, opPartitions, ccm);
            }
            bool translateEnumValues = (options & CollectionOptions.TranslateEnumValues) == CollectionOptions.TranslateEnumValues;
            if ((dataConversions != null && dataConversions.Count > 0) || translateEnumValues)
            {
                ConvertCollectionData(ref dataTable, dataConversions ?? new Dictionary<Type, Type>(),
                    properties == null ? null : new List<string>(properties), translateEnumValues, localizationInfo);
            }
            var collection = new DataServiceCollection(itemType) { DataTable = dataTable, Criteria = requested };
            if (collectionType == CollectionTypeToBuild.DataServiceCollection)
            {
                PopulateDataByPermission(ref collection, criteria, localizationInfo);
            }
            return collection;
        }


        /// <summary>
        /// Runs a stored procedure on the store of its grammar type (or on the provider and connection
        /// given), in the named database when one is given; the rows it returns become its DataReturn,
        /// holding the ReaderProperties columns, or all of them. A deadlock victim is run once more when
        /// retry is set. Failures are traced and returned unless the procedure asks for them to be thrown.
        /// </summary>
        private ServerResult ExecuteStoredProcedure(CFStoredProcedure storedProcedure, string providerName, string connectionString, string databaseName, bool retry)
        {
            ProviderGrammar grammar = null;
            if (string.IsNullOrEmpty(providerName) || string.IsNullOrEmpty(connectionString) || !string.IsNullOrEmpty(databaseName))
            {
                ClassInfoHolder cih = GetClassInfo(storedProcedure.GrammarType);
                grammar = cih.ProviderGrammar;
                if (string.IsNullOrEmpty(providerName) || string.IsNullOrEmpty(connectionString))
                {
                    providerName = cih.ProviderName;
                    connectionString = cih.ConnectionString;
                }
            }
            System.Data.Common.DbProviderFactory factory = System.Data.Common.DbProviderFactories.GetFactory(providerName);
            System.Data.Common.DbConnection connection = storedProcedure.reuseConnection ? storedProcedure.DbConn : null;
            bool ownsConnection = connection == null;
            try
            {
                if (connection == null)
                {
                    connection = factory.CreateConnection();
                    connection.ConnectionString = connectionString;
                }
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }
                if (storedProcedure.reuseConnection)
                {
                    storedProcedure.DbConn = connection;
                    ownsConnection = false;
                }
                using (System.Data.Common.DbCommand command = connection.CreateCommand())
                {
                    command.CommandType = CommandType.StoredProcedure;
                    command.CommandText = string.IsNullOrEmpty(databaseName) || grammar == null
                        ? storedProcedure.StoredProcedureName
                        : grammar.ConvertCommandTextToUseDifferentDatabase(storedProcedure.StoredProcedureName, databaseName);
                    if (storedProcedure.TransactionTimeout != int.MinValue)
                    {
                        command.CommandTimeout = storedProcedure.TransactionTimeout;
                    }
                    if (storedProcedure.StoredProcParameters != null)
                    {
                        command.Parameters.AddRange(storedProcedure.StoredProcParameters);
                    }
                    try
                    {
                        var rows = new ObservableDSOCollection();
                        using (System.Data.Common.DbDataReader reader = command.ExecuteReader())
                        {
                            List<string> columns = storedProcedure.ReaderProperties;
                            while (reader.Read())
                            {
                                var row = new CoreDSO();
                                for (int i = 0; i < reader.FieldCount; i++)
                                {
                                    string name = reader.GetName(i);
                                    if (columns == null || columns.Count == 0 || columns.Contains(name, StringComparer.OrdinalIgnoreCase))
                                    {
                                        row[name] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                                    }
                                }
                                rows.Add(row);
                            }
                            storedProcedure.TotalRows = reader.RecordsAffected > 0 ? reader.RecordsAffected : rows.Count;
                        }
                        storedProcedure.DataReturn = rows;
                    }
                    finally
                    {
                        // the parameters stay the procedure's own, free to be added to another command
                        command.Parameters.Clear();
                    }
                }
                DatabaseSuccess();
                return new ServerResult(storedProcedure);
            }
            catch (System.Data.Common.DbException e)
            {
                DataServiceException formatted = grammar != null
                    ? grammar.FormatDatabaseException(e, null)
                    : new DataServiceException("DATA_SERVICE_EXCEPTION", e, e.Message);
                if (retry && grammar != null && grammar.ShouldRetryOnException(formatted))
                {
                    return ExecuteStoredProcedure(storedProcedure, providerName, connectionString, databaseName, false);
                }
                DatabaseFailure(formatted);
                if (!storedProcedure.HandleExceptions)
                {
                    throw formatted;
                }
                Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "Stored procedure {0} failed: {1}", storedProcedure.StoredProcedureName, e.Message));
                return new ServerResult(formatted);
            }
            finally
            {
                if (ownsConnection && connection != null)
                {
                    connection.Dispose();
                }
            }
        }

        #endregion
}
	#endregion
}
