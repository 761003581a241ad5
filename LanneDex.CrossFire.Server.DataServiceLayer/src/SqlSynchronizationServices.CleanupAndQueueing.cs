/*
 * Runs metadata cleanup for the SQL sync store, exposes and compares the synchronization scopes
 * held in ScopeContents, and either synchronizes with the master application server straight away
 * or queues the work for a background thread. Synchronize reduces classes to one
 * SynchronizationItem per scope and passes them to QueueOrSynchronize. That method either calls
 * SynchronizationWorker directly, with retries, or queues items for the master or the satellites
 * and then starts the single synchronization thread. Shared state includes the static _instance,
 * _synchronizationThread, CustomApplyingChanges and TypesSupportingReverseSync, guarded by
 * SyncThreadLock, CustomApplyingChanges and SynchronizationSemaphore.
 */
using System;
using System.Reflection;
using System.Data;
using System.Net;
using System.Data.SqlClient;
using System.Threading;
using System.ServiceModel;
using Microsoft.Synchronization.Data;
using Microsoft.Synchronization.Data.SqlServer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Globalization;
using System.Collections.Generic;
using System.Diagnostics;
using System.Timers;
using System.Runtime.InteropServices;
using System.Text;
using System.ServiceProcess;
using System.Transactions;
using System.Linq;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Server.ClientInterfaceLayer;
using Microsoft.SqlServer.Server;

using LanneDex.CrossFire.Common.Core;
using LanneDex.SqlTools.SqlSyncProvisionHelper;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
#region SynchronizationServices

	partial class SqlSynchronizationServices : ISynchronizationAbstraction, IDisposable
	{
        private readonly Dictionary<string, List<DBFixupKey>> _fixedRecords = new Dictionary<string, List<DBFixupKey>>();
        private readonly Dictionary<string, ClassInfoHolder> _tableClassInfoHolders = new Dictionary<string, ClassInfoHolder>();
        
        private List<int> _sasPartitionOnlyOnMas = new List<int>();
        private readonly Dictionary<string, string[]> _dependentTableMap = new Dictionary<string, string[]>();
        /// <summary>
        /// Three upper-case table names; readonly protects only the reference, not the array
        /// contents.
        /// </summary>
        private readonly string[] _specialTableNames= new string[] {"PARTITION", "APPLICATIONSERVER", "APPSERVERPARTITIONS"};

        /// <summary>
        /// Get the network name of the server hosting the database
        /// </summary>
        /// <returns>Network name of the database server</returns>
        public string GetDBServerName()
        {
            // The local DNS host name replaces every local alias for the SQL server, so the result
            // can be compared across machines.
            string localServerName = Dns.GetHostName();
            
            // The data source is read from the connection string registered for the
            // SynchronizationConflict class.
            ClassInfoHolder temp = DataServiceEngine.Instance.GetClassInfo(typeof(SynchronizationConflict));
            SqlConnectionStringBuilder sqlBuilder = new SqlConnectionStringBuilder(temp.ConnectionString);
            // Upper-casing with the invariant culture lets the case-sensitive Replace calls below
            // match "localhost" or "(local)" written in any case; the host name inserted
            // afterwards keeps its own case.
            string serverNames = sqlBuilder.DataSource.ToUpper(CultureInfo.InvariantCulture);

            if (serverNames == ".")
            {
                serverNames = localServerName;
            }
            else if (serverNames.StartsWith(".\\"))
            {
                // Only a leading ".\" is expanded, so on host APP01 the value ".\SQLEXPRESS"
                // becomes "APP01\SQLEXPRESS", while a plain "." becomes "APP01".
                serverNames = serverNames.Replace(".\\", string.Format("{0}\\", localServerName));
            }

            serverNames = serverNames.Replace("LOCALHOST", localServerName);
            serverNames = serverNames.Replace("(LOCAL)", localServerName);

            return serverNames;
        }

		#region Master/Control Database synchronization

        /// <summary>
        /// Copies the local connection string and changes only DataSource to the master server
        /// name. It returns an empty string when no master name is set, or when building the string
        /// throws, because that exception is swallowed.
        /// </summary>
        internal static string CreateMasterConnectionString(string localConnectionString)
        {
            string connectionString = string.Empty;

            try
            {
                string masterServerName = SynchronizationServices.MasterDBServerName;
                if (!string.IsNullOrEmpty(masterServerName))
                {
                    SqlConnectionStringBuilder sqlBuilder = new SqlConnectionStringBuilder(localConnectionString) { DataSource = SynchronizationServices.MasterDBServerName };
                    connectionString = sqlBuilder.ConnectionString;
                }
            }
            catch { }
            return connectionString;
        }

		/// <summary>
		/// Suspend any updates to the ControlDatabase version of the changed values
		/// </summary>
		public void SuspendScopeUpdates()
		{
			// This only clears the flag; ResumeScopeUpdates sets it again and writes to the
			// database straight away.
			ScopeContents.EnableUpdateDatabase = false;
		}

		/// <summary>
		/// Resume updates to the ControlDatabase version of the changed values
		/// </summary>
		public void ResumeScopeUpdates()
		{
			// Locking ScopeContents makes re-enabling and the UpdateDatabase write one step for
			// any other code that locks the same object.
			lock (ScopeContents)
			{
				ScopeContents.EnableUpdateDatabase = true;
				ScopeContents.UpdateDatabase();
			}
		}

        /// <summary>
        /// Returns true only when the stored procedure result has neither a Fault nor an Exception.
        /// On failure the Exception text is traced in preference to the Fault, and an empty string
        /// is traced when both are missing.
        /// </summary>
        internal bool PreCleanMetaDataForSync(string tableArea, string tableName, int minutes)
        {
            SPPreCleanMetaDataForSync sp = new SPPreCleanMetaDataForSync(tableArea, tableName, minutes);
            ServerResult result = DataServiceEngine.Instance.ExecuteStoredProcedure(sp);

            if (result.Fault == null && result.Exception == null)
            {
                return true;
            }

            if (SyncOperationTraceSwitch.TraceError)
            {
                Trace.WriteLine(string.Format("Failed to pre-clean metadata in table {0}:  {1}", tableName, result.Exception == null ? (result.Fault == null ? string.Empty : result.Fault.ToString()) : result.Exception.ToString()));
            }

            return false;
        }

        /// <summary>
        /// Covers every table in every scope, passing the schema name as tableArea; each result is
        /// ignored, so a failed table doesn't stop the rest.
        /// </summary>
        private void PreCleanAllMetadataTables(int minutes)
        {
            SynchronizationScope[] scopes = ScopeContents.Scopes;

            foreach (SynchronizationScope scope in scopes)
            {
                foreach (SynchronizationTable synchTable in scope.ScopeTables)
                {
                    string tableName = synchTable.TableName;
                    string tableSchema = synchTable.SchemaName;
                    PreCleanMetaDataForSync(tableSchema, tableName, minutes);
                }
            }
        }

		/// <summary>
		/// AC and all its database should be taking part in metadata cleanup on a regular basis.
		/// </summary>
        public bool PerformMetaDataCleanup(int minutes)
        {
            bool success;
            // Integer division with a floor of one day: if MinutesPerDay is 1440, then 3000
            // minutes gives 2 days and 500 minutes gives 0, raised to 1.
            int days = Math.Max(1, minutes / MinutesPerDay);
            // The semaphore is held across both the pre-clean and the store cleanup, so neither
            // phase overlaps other code that takes the same lock.
            using (SynchronizationSemaphore.Lock())
            {
                // Do the pre_clean sp that will remove non-cascade FK violations
                PreCleanAllMetadataTables(minutes);

                // Store cleanup connects with the connection string registered for CoreOperator.
                string serverConnectionString = DataServiceEngine.Instance.GetClassInfo(typeof(CoreOperator)).ConnectionString;
                using (SqlConnection connection = new SqlConnection(serverConnectionString))
                {
                    connection.Open();
                    // An empty object prefix and the "Sync" schema are passed, along with the
                    // retention in days computed above; the tracking tables used by
                    // TouchTableInsert also live in that schema.
                    SqlSyncStoreMetadataCleanup cleaner = new SqlSyncStoreMetadataCleanup(connection, string.Empty, "Sync", days);
                    bool cleanerSucceded = false;
                    try
                    {
                        // Timeout in seconds for the cleanup commands.
                        cleaner.CommandTimeout = 300;
                        cleanerSucceded = cleaner.PerformCleanup();
                        if (!cleanerSucceded && SynchronizationServices.TraceSwitch.TraceWarning)
                        {
                            Trace.WriteLine(string.Format("PerformCleanup for {0} failed (returned false)", connection.DataSource));
                        }
                    }
                    catch (Exception ex)
                    {
                        if (SynchronizationServices.TraceSwitch.TraceError)
                        {
                            Trace.WriteLine(string.Format("PerformCleanup for {0} failed: {1}", connection.DataSource, ex));
                        }
                    }
                    // Exceptions from PerformCleanup are traced and reported as false instead of
                    // propagating to the caller.
                    success = cleanerSucceded;
                }
            }

            return success;
        }

        /// <summary>
        /// An unknown server name returns without doing anything; otherwise the satellite's queue
        /// is found by a ComparableUri built from its address.
        /// </summary>
        public void ResetSASQueue(string sasAppServerName)
        {
			CoreApplicationServer sas = ApplicationServerClient.Instance.GetApplicationServer(sasAppServerName);
			if (sas != null)
			{
				ComparableUri key = ComparableUri.BuildComparableUri(sas.ApplicationServerUri);
                SynchronizationQueueSupport.ResetSatelliteQueue(key);
			}
        }

        public bool AppServerCanCleanMetadata(ComparableUri partnerUri)
        {
            return SynchronizationQueueSupport.AppServerCanCleanMetadata(partnerUri);
        }

		/// <summary>
		/// Request to the MAS to send scope details
		/// </summary>
        public ScopeDictionary GetSyncScopes()
        {
            // Returns the live ScopeContents object that the suspend and resume methods act on.
            return ScopeContents;
        }

		/// <summary>
		/// Verify witht the MAS that the scopes for synchronization compare correctly
		/// </summary>
        public bool VerifyMASScopes(ScopeDictionary masScopes, bool supportedPriorVersion)
        {
            // Compares the local scopes with the master's, passing the prior-version allowance
            // straight through.
            return ScopeContents.Compare(masScopes, supportedPriorVersion);
        }
		#endregion

		#region SynchronizationServices Implementation

		internal SqlSynchronizationServices()
		{
			// Publishes this object through the static _instance; Dispose clears it.
			_instance = this;
		}

        /// <summary>
        /// Discovers every ICustomSyncApplyingChanges type once and registers an instance under its
        /// class's SchemaTableName, so several handlers can share one table. A type that fails is
        /// traced and skipped. The initialized flag is set even after failures, so those types are
        /// not tried again.
        /// </summary>
        private static void InitializeCustomApplyingChanges()
        {
            lock (CustomApplyingChanges)
            {
                if (_customSyncApplyingChangesInitialized)
                {
                    return;
                }

                Type[] types = TypeManager.Instance.FindTypesByInterface(typeof(ICustomSyncApplyingChanges));

                foreach (Type type in types)
                {
                    try
                    {
                        // CreateInstance with null arguments calls the parameterless constructor,
                        // whether it is public or not.
                        object customApplyingChanges = type.InvokeMember(null, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.CreateInstance, null, null, null, CultureInfo.InvariantCulture);
                        ICustomSyncApplyingChanges sync = (ICustomSyncApplyingChanges)customApplyingChanges;
                        if (sync == null)
                        {
                            if (SyncOperationTraceSwitch.TraceError)
                            {
                                Trace.WriteLine(string.Format("Couldn't create instance of type {0} for custom applying changes", type));
                            }
                            continue;
                        }

                        PersistentClassAttribute attribute = Attribute.GetCustomAttribute(type, typeof(PersistentClassAttribute), false) as PersistentClassAttribute;

                        // The reverse-sync entry is recorded before the ClassInfoHolder lookup, so
                        // a type can be listed as supporting reverse sync even when no handler
                        // gets registered for it.
                        if (attribute != null && attribute.ReverseSyncSupported)
                        {
                            TypesSupportingReverseSync.Add(type.FullName);
                        }

                        ClassInfoHolder info = DataServiceEngine.Instance.GetClassInfo(type);
                        if (info == null)
                        {
                            if (SyncOperationTraceSwitch.TraceError)
                            {
                                Trace.WriteLine(string.Format("Couldn't get ClassInfoHolder for type {0} for custom applying changes", type));
                            }
                            continue;
                        }

                        // Creates the per-table list on first use, so a second handler for the
                        // same table is appended instead of replacing the first.
                        if (!CustomApplyingChanges.ContainsKey(info.SchemaTableName))
                        {
                            CustomApplyingChanges.Add(info.SchemaTableName, new List<ICustomSyncApplyingChanges>());
                        }

                        CustomApplyingChanges[info.SchemaTableName].Add(sync);
                    }
                    catch (Exception e)
                    {
                        if (SyncOperationTraceSwitch.TraceError)
                        {
                            Trace.WriteLine(string.Format("Couldn't add instance of type {0} for custom applying changes.  ({1})", type, e));
                        }
                    }
                }
                _customSyncApplyingChangesInitialized = true;
            }
        }

        /// <summary>
        /// The flag is checked outside the lock, and InitializeCustomApplyingChanges checks it
        /// again under its own lock, so discovery runs once. Names match by full type name,
        /// ignoring case.
        /// </summary>
        internal static bool TypeSupportsReverseSync(Type t)
        {
            if (!_customSyncApplyingChangesInitialized)
            {
                InitializeCustomApplyingChanges();
            }

            lock (SyncThreadLock)
            {
                return TypesSupportingReverseSync.Contains(t.FullName, StringComparer.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// True from the moment StartSynchronizationThread stores a thread until the field is set
        /// back to null.
        /// </summary>
        internal static bool SyncThreadActive
        {
            get
            {
                return _synchronizationThread != null;
            }
        }

        /// <summary>
        /// _instance is cleared first, and then the caller blocks until the synchronization thread
        /// ends; exceptions from that wait are swallowed.
        /// </summary>
        public void Dispose()
        {
            _instance = null;
            
            try
            {
                if (SynchronizationServices.TraceSwitch.TraceVerbose)
                {
                    Trace.WriteLine("Waiting for synchronization thread to complete.");
                }

                if (_synchronizationThread != null)
                {
                    // Join has no timeout, so Dispose lasts as long as the running thread.
                    _synchronizationThread.Join();
                }
            }
            catch {}
            
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// When synchronous, the list of scopes skipped at startup is rebuilt from classes flagged
        /// SkipStartupSync. Each class is then mapped to its scope, and only the first class seen
        /// for a scope creates an item: if classes A and B are both in scope "Core", one item is
        /// built from A.
        /// </summary>
        public void Synchronize(IEnumerable<ClassInfoHolder> classInfoItems, bool synchronous)
        {
            List<string> syncdScopes = new List<string>();

            SqlSynchronizationServices.AutoResolveConflictSynchronizationItems autoResolveItems = new SqlSynchronizationServices.AutoResolveConflictSynchronizationItems() { NotificationDirection = NotificationDirections.Bypass };

            if (synchronous)
            {
                ScopesSkippedAtStartup.Clear();
                ClassInfoHolder[] skipAtStartup = SynchronizationServices.SynchronizationClassTypes.Where(c => c.SkipStartupSync).ToArray();
                foreach (ClassInfoHolder cih in skipAtStartup)
                {
                    SynchronizationScope scope = SqlSynchronizationServices.GetScopeRepresentingType(cih);
                    if (scope != null && !ScopesSkippedAtStartup.Contains(scope.ScopeName))
                        ScopesSkippedAtStartup.Add(scope.ScopeName);
                }
            }

            // The master's status is checked on each iteration; going offline mid-loop returns at
            // once and discards every item collected so far.
            foreach (ClassInfoHolder cih in classInfoItems)
            {
                //Bail-out if we connection to MAS has been lost
                if (ApplicationServerClient.Instance.MasterApplicationServer.Status != ApplicationServerStatus.Online)
                {
                    if (SynchronizationServices.TraceSwitch.TraceWarning)
                    {
                        Trace.WriteLine("Initial Synchronization aborted because connection to master has been lost");
                    }
                    return;
                }

                SynchronizationScope scope = SqlSynchronizationServices.GetScopeRepresentingType(cih);

                if (scope == null)
                {
                    if (SynchronizationServices.TraceSwitch.TraceError)
                    {
                        Trace.WriteLine(string.Format("Synchronization: table {0} can not be synchronized because there is no related scope for it.", cih.SyncTable));
                    }
                    continue;
                }

                string syncScope = scope.ScopeName;

                if (!syncdScopes.Contains(syncScope))
                {
                    syncdScopes.Add(syncScope);
                    SynchronizationItem item = new SynchronizationItem(cih);
                    autoResolveItems.Add(item);
                }
            }

            // The synchronous flag becomes doNotQueue, so only a synchronous call can run
            // directly.
            QueueOrSynchronize(autoResolveItems, synchronous);
        }

        /// <summary>
        /// Rejects null and always takes the queueing path by passing false for doNotQueue.
        /// </summary>
        public void QueueSynchronization(SynchronizationItems queueItems)
        {
            if (queueItems == null)
            {
                throw new ArgumentNullException("queueItems", "queueItems must have a value");
            }
            QueueOrSynchronize(queueItems, false);
        }

        /// <summary>
        /// Sets a column to its own value in every row that holds that value, so row data is
        /// unchanged but an UPDATE is issued on those rows. The table, schema and column names are
        /// inserted into the SQL text, and only the value is a parameter.
        /// </summary>
        public void TouchTable(string tableName, string schemaName, string columnName, string connectionString, object value)
        {
            StringBuilder touchCommand = new StringBuilder();

            // For schema Core, table Operator and column ObjectID this produces "Update
            // [Core].[Operator] set [ObjectID] = @value where [ObjectID] = @value ".
            touchCommand.AppendFormat("Update [{0}].[{1}] set [{2}] = @value where [{2}] = @value ", schemaName, tableName,  columnName);
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();

                using (SqlCommand command = new SqlCommand())
                {
                    command.Connection = connection;
                    command.CommandType = CommandType.Text;
                    command.CommandText = touchCommand.ToString();
                    command.Parameters.AddWithValue("@value", value);
                    command.ExecuteScalar();
                }
            }
        }

        public void TouchTableInsert(string tableName, string schemaName, string connectionString, object value)
        {
            //What we are doing here is updating the value in the database to look like the row has
            //been put into the table by sync so that replication will treat it as local insert
            //ObjId(DBTS)
            StringBuilder touchCommand = new StringBuilder();

            // Argument {1} is the schema and {0} the table, so schema Core and table Operator
            // target [Sync].[Core_Operator_tracking]. The row whose ObjectID matches gets a
            // creation timestamp of @@DBTS + 1, zero peer keys and null scope ids.
            touchCommand.AppendFormat("Update [Sync].[{1}_{0}_tracking] " +
                "set [Local_create_peer_timestamp] = convert(bigint, @@DBTS) +1, " +
                "[local_update_peer_key] = 0, [update_scope_local_id] = NULL, " +
                "[create_scope_local_id] = NULL, [local_create_peer_key]=0 " +
                " where [ObjectID] = @value", tableName, schemaName);

            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();

                using (SqlCommand command = new SqlCommand())
                {
                    command.Connection = connection;
                    command.CommandType = CommandType.Text;
                    command.CommandText = touchCommand.ToString();
                    command.Parameters.AddWithValue("@value", value);
                    command.ExecuteScalar();
                }
            }
        }

        /// <summary>
        /// The direct path runs only when doNotQueue is set, the master is online and the master
        /// has no backlog; otherwise the items are queued. The retry loop repeats after
        /// InvalidOperationException (unless its Data holds "SkipRetry"), DbSyncException or
        /// SqlException, and rethrows once any item's RetryCount is 2 or more. This method reads
        /// RetryCount but does not change it.
        /// </summary>
        internal static void QueueOrSynchronize(SynchronizationItems queueItems, bool doNotQueue)
        {
            try
            {
                if (doNotQueue
                    && ApplicationServerClient.Instance.MasterApplicationServer.Status == ApplicationServerStatus.Online
                    && !SynchronizationQueueSupport.MasterHasBacklog)
                {
                    bool retryTransaction;
                    do
                    {
                        retryTransaction = false;
                        try
                        {
                            SynchronizationWorker(queueItems, DateTime.UtcNow, false);
                        }
                        catch (InvalidOperationException ioe)
                        {
                            bool skipRetry = ioe.Data.Contains("SkipRetry");
                            if (skipRetry || queueItems.Any(q => q.RetryCount >= 2))
                            {
                                // A rethrown exception lands in the outer catch below, where it is
                                // only traced, so callers never see a synchronization failure.
                                throw;
                            }
                            retryTransaction = true;
                        }
                        catch (DbSyncException)
                        {
                            if (queueItems.Any(q => q.RetryCount >= 2))
                            {
                                throw;
                            }
                            retryTransaction = true;
                        }
                        catch (SqlException)
                        {
                            if (queueItems.Any(q => q.RetryCount >= 2))
                            {
                                throw;
                            }
                            retryTransaction = true;
                        }
                    } while (retryTransaction);
                }
                else
                {
                    // If we are the master and need to synch with the satellites, or
                    // we are a satellite that could not synch directly with the master, 
                    // queue synch requests for processing by the synch thread
                    if (ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
                    {
                        // The master queues the items for the address of every server that is not
                        // the master.
                        Uri[] satellites = ApplicationServerClient.Instance.ApplicationServerObjectArray.Where(t => !t.IsMasterApplicationServer).Select(t => t.ApplicationServerUri).ToArray();
                        SynchronizationQueueSupport.QueueForSatellites(satellites, queueItems);
                    }
                    else
                    {
                        SynchronizationQueueSupport.QueueForMaster(queueItems);
                    }
                    // The thread is started after queuing; StartSynchronizationThread does nothing
                    // if a thread is already stored.
                    SynchronizationServices.SyncProvider.StartSynchronizationThread();
                }
            }
            catch (Exception ex)
            {
                if (SyncOperationTraceSwitch.TraceError)
                {
                    Trace.WriteLine(string.Format("QueueOrSynchronize handled an unexpected error: {0}", ex));
                }
            }
        }

        /// <summary>
        /// Start a thread to replicate changes between servers
        /// </summary>
        public void StartSynchronizationThread()
        {
            // Under SyncThreadLock a thread is created only while the field is null, so concurrent
            // callers cannot start two threads.
            lock (SyncThreadLock)
            {
                if (_synchronizationThread == null)
                {
                    _synchronizationThread = new Thread(SynchronizationProcessThread);
                    _synchronizationThread.Start();
                }
            }
        }

		#endregion
    }

	#endregion
}
