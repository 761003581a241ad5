using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;

using TORLEVO.Enterprise.Common.Services;

using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Synchronization;
using LanneDex.CrossFire.Server.DataServiceLayer.Properties;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
	/// <summary>
	/// Implementation of the DataServiceEngine Synchronization interface.
	/// </summary>
	public sealed class SynchronizationServices : IInternalSynchronizationServices, IEnterpriseOperations
	{
		/// <summary>
		/// Set to enable restore check
		/// </summary>
		[CLSCompliant(false)]
		public static BooleanSwitch PerformRestoreFixup = new BooleanSwitch(LanneDex.CrossFire.Common.DataServiceLayer.Properties.PublicResource.SYNC_DB_RESTORE_CHECK, Resource.SYNC_DB_RESTORE_CHECK_DESC, "0");

		/// <summary>
		/// Flag indicating that sync is turned on for this app server.
		/// </summary>
		static bool _synchronizationEnabled;

		/// <summary>
		/// When was last Metadata Cleanup performed?
		/// </summary>
		private static readonly object MetaDataCleanupLock = new object();
		private static DateTime _lastPerformedMetaDataCleanup = DateTime.MinValue;
		private static DateTime _lastMetaDataCleanupAttempt = DateTime.Now;
		private static TimeSpan _metaDataCleanupInterval = new TimeSpan(24, 0, 0);
		private static int _metaDataCleanupRetentionDays = 7;
		private static readonly TimeSpan Hour = new TimeSpan(1, 0, 0);

		/// <summary>
		/// Thread performing the metadata cleanup
		/// </summary>
		private static Thread _cleanupThread;

		/// <summary>
		/// List of SyncScopeDefiners that implement ISyncScopeDefiner
		/// </summary>
		private static List<ISyncScopeDefiner> _syncScopeDefiners;

		/// <summary>
		/// manage sync processing agents
		/// </summary>
		internal static readonly ISynchronizationAbstraction SyncProvider = new SqlSynchronizationServices();

		/// <summary>
		/// SYNQ provisioning constants
		/// </summary>
		private const string Partition = "PARTITION";
		private const string ObjectID = "ObjectID";
		private const int DaysToMinutes = 24 * 60;

		/// <summary>
		/// PartitionID is defined in ACCESSCONTROL, 
		/// but Thread data refers to PartitionID
		/// hence defined again.
		/// </summary>
		internal const string PartitionID = "PartitionID";
		internal const string PartitionId = "PartitionId";

		/// <summary>
		/// Name of the database server the MAS provisions
		/// </summary>
		private static string _masterDBServerName;

		/// <summary>
		/// Current Sync Status
		/// </summary>
		private static SyncState _syncState = SyncState.Idle;

		/// <summary>
		/// turn on syncstate logging
		/// </summary>
		internal static readonly TraceSwitch TraceSwitch = new TraceSwitch("SynchronizationServices", "SynchronizationServices Trace switch");

		/// <summary>
		/// Master waits source for AppServerStatus events
		/// </summary>
		static readonly List<CoreApplicationServer> MasterWaitList = new List<CoreApplicationServer>();

		/// <summary>
		/// lock access to syncstate related data elements
		/// </summary>
		private static readonly object _syncStateLock = new object();

		/// <summary>
		/// Event used by vsync initiator to wait for syncStatus changes.
		/// </summary>
		static readonly ManualResetEvent WaitForEvent = new ManualResetEvent(true);

		/// <summary>
		/// syncClasses static array
		/// </summary>
		private static ClassInfoHolder[] _syncClasses;

		/// <summary>
		/// Seperate ClassInfo List containing persistent classtypes for start-up sync
		/// </summary>
		private static ClassInfoHolder[] _startupSyncClasses;

		/// <summary>
		/// Stopping/restarting synchronization timeout
		/// </summary>
		private static int _syncTimeout = 300; //  5 min.
		private static int _syncInitialTimeout = 300 * 60;

		/// <summary>
		/// Is Sync Intialized?
		/// </summary>
		internal static bool Initialized
		{
			get;
			private set;
		}

		/// <summary>
		/// error logger for sync events.  uses appdomain stuff since sync service not always in its own appdomain
		/// </summary>
		static ErrorLogger _errorLogger;
		internal static ErrorLogger ErrorLogger
		{
			get
			{
				if (_errorLogger == null)
				{
					_errorLogger = (ErrorLogger)AppDomain.CurrentDomain.GetData("ErrorLogger");
				}
				return (_errorLogger);
			}
		}

		/// <summary>
		/// Set to indicate that the server is shutting down
		/// </summary>
		internal static bool ShuttingDown
		{
			get;
			set;
		}

		/// <summary>
		/// Flag indicating that sync is running (stopped, or shutting down) for this app server.
		/// </summary>
		internal static bool SynchronizationEnabled
		{
			get
			{
				return _synchronizationEnabled && Initialized
					&& !ApplicationServerClient.Instance.ApplicationServer.SynchronizationStateIs(ApplicationServerSynchronizationState.SasWaitingForMasterAfterRestore);
			}
		}

		/// <summary>
		/// Flag indicating that sync is initializing for this app server.
		/// </summary>
		internal static bool Initializing
		{
			get
			{
				return _synchronizationEnabled && !Initialized;
			}
		}

		internal static bool MasterUnavailableSinceStartup
		{
			get;
			set;
		}

		/// <summary>
		/// End synchronization operations.
		/// </summary>
		public static void StopSynchronization()
		{
			if (TraceSwitch.TraceError) Trace.WriteLine("Synchronization Services Stopped");
			ShuttingDown = true;

			if (!_synchronizationEnabled)
				return;
			SynchronizationQueueSupport.UnregisterEvents();

			ReInitializeSyncStateStatus();
			_synchronizationEnabled = false;
			SyncProvider.Dispose();
		}

		/// <summary>
		/// Once appserver restart is complete, call this method to insure sync works for this server.
		/// </summary>
		public static void CrossFireStartupComplete()
		{
			CoreApplicationServer localServer = ApplicationServerClient.Instance.ApplicationServer;
			CoreApplicationServer asFresh =
				DataServiceEngine.Instance.FindByPrimaryKey(localServer.ObjectKey,false) as CoreApplicationServer;

			ApplicationServerSynchronizationState savedState = asFresh.SynchronizationState;

			if (savedState == ApplicationServerSynchronizationState.Disabled) //if its disabled do NOT let it get fixup process started!!!
				return;

			// The state is set to Ready for a moment so the counter check runs against a neutral
			// state. The saved state is put back only when the check passes; if it finds a
			// restore, the restore state it saved is kept instead.
			SyncAppServer.SaveLocalSynchronizationState(ApplicationServerSynchronizationState.Ready); //not really gonna start
			Thread.Sleep(10);
			if (!CheckUpdateSyncCounter()) //will have value of TRUE returned if not doing the fixup
				return;

			SyncAppServer.SaveLocalSynchronizationState(savedState);
			
			if ((!_synchronizationEnabled) || (ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer))
				return;

			Thread.Sleep(10);
			SyncProvider.SetAppServerConflictStatus();
			SyncProvider.StartSynchronizationThread();
		}

		/// <summary>
		/// Create the necessary preconditions for synchronization.  
		/// This will return as soon as the initialization has successfully had its preconditions met.  
		/// If this environment is not a multiserver environment, synchronization is forever off. 
		/// </summary>
		public static void InitializeSynchronization()
		{
			// we always need to know our partitions
			CoreAppServerPartitions.AllPartitions.Contains(1);

			ShuttingDown = false;
			Timeout = _syncTimeout;

			_synchronizationEnabled = ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized;
			if (!_synchronizationEnabled)
			{
				if (TraceSwitch.TraceVerbose) Trace.WriteLine("Synchronization disabled because this is not a multiple server environment");
				SyncAppServer.SaveLocalSynchronizationState(ApplicationServerSynchronizationState.Disabled);
				Initialized = true;
				return;
			}

			if (TraceSwitch.TraceError) Trace.WriteLine("Initialization of Synchronization Services");

			if (ApplicationServerClient.Instance.MasterApplicationServer == null)
			{
				if (TraceSwitch.TraceVerbose) Trace.WriteLine("Can't determine the master app server (either no global partition, or no app server responsible for it).  Synchronization is disabled");
				_synchronizationEnabled = false;
				Initialized = true;
				SyncAppServer.SaveLocalSynchronizationState(ApplicationServerSynchronizationState.MasterServerUndefined);
				return;
			}

			// The MetaDataCleanupInterval override is read only in these user domains; anywhere
			// else the 24 hour interval and 7 day retention stay in effect.
			bool isDevlopmentTree = (new string[] { "DEVDOMAIN", "QADOMAIN" }).Contains(Environment.UserDomainName);
			GetSyncTimeouts();

			if (isDevlopmentTree)
			{
				string mdcInterval = GetConfigValue("MetaDataCleanupInterval");
				int minutes;
				if (!String.IsNullOrEmpty(mdcInterval) && int.TryParse(mdcInterval, out minutes))
				{
					_metaDataCleanupInterval = new TimeSpan(0, minutes, 0);
					_metaDataCleanupRetentionDays = 1;
				}
			}

			// This must be read before the sync engine starts, because reading it clears the
			// switch and stores the request on the app server record so it is kept across
			// restarts.
			bool dbFixupToBePerformed = DBFixupRequested;

			SynchronizationPerformanceCounters.Init();

			// Initialize the DB Specific SyncProvider
			SyncProvider.InitializeSynchronizationEngine();

			CoreApplicationServer localServer = ApplicationServerClient.Instance.ApplicationServer;
			if (!localServer.IsMasterApplicationServer)
			{
				// A satellite whose master is offline stops here without setting Initialized, so
				// sync stays in the Initializing state until the service is restarted.
				if (ApplicationServerClient.Instance.MasterApplicationServer.Status != ApplicationServerStatus.Online)
				{
					MasterUnavailableSinceStartup = true;
					if (TraceSwitch.TraceWarning) Trace.WriteLine("SAS synchronization initialization cannot continue because Master is not online. SAS will need to restart after MAS is online.");
					SyncAppServer.SaveLocalSynchronizationState(ApplicationServerSynchronizationState.ServerMasterUnavailable);
					return;
				}
			}

			// check again after mas that we are enabled.
			if (!_synchronizationEnabled)
				return;

			Timeout = _syncTimeout;
			SyncAppServer.SaveLocalSynchronizationState(ApplicationServerSynchronizationState.Started);

			ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs).FullName, new string[] { typeof(CoreApplicationServer).FullName }, AppServerChanged);
			SynchronizationQueueSupport.RegisterForEvents();

			// The local database fixup runs before the master is asked about this satellite's
			// fixup, and both results are passed to RestoreDBIntegrity.
			bool restorePerformed = DBRestorePerformed(dbFixupToBePerformed);
			bool masRestorePerformed = false;
			if (!localServer.IsMasterApplicationServer)
			{
				ServerResult srDBF = ClientServerConnection.Instance.ServiceRequest(
					ApplicationServerClient.Instance.MasterApplicationServer.ApplicationServerUri,
					typeof(IInternalSynchronizationServices).FullName,
					"CheckMASForSASFixupSyncAfterRestore",
					new object[] { ApplicationServerClient.Instance.ApplicationServer.ApplicationServerUri.AbsoluteUri }
				);
				if (srDBF != null && srDBF.Exception == null && srDBF.Fault == null)
					masRestorePerformed = (bool)srDBF.OperationResult;
			}

			SyncInfo otherInfo = GetMASSyncInfo();
			if (!localServer.IsMasterApplicationServer)
			{
				// Initialize SchemaManagement for Version compatibility check
				SyncSchemaManagement.InitializeSchemaDifferences();

				ServerResult srs = ClientServerConnection.Instance.ServiceRequest(
					ApplicationServerClient.Instance.MasterApplicationServer.ApplicationServerUri,
					typeof(IInternalSynchronizationServices).FullName,
					"GetSyncScopes",
					new object[0]);

				if (CheckServerResult(srs, "Unable to verify sync scopes with Master"))
					SyncProvider.VerifyMASScopes(srs.OperationResult as ScopeDictionary, otherInfo != null && otherInfo.SyncCompatibility == SyncCompatibility.EnabledPriorVersion);
			}

			// Startup and initial sync can take much longer than ordinary operations; the finally
			// block always brings back the normal timeout.
			Timeout = _syncInitialTimeout;
			try
			{
				if (!localServer.IsMasterApplicationServer)
				{
					PerformStartupSync();
				}

				// This runs after the startup UDF and schema sync, so fixup works on tables that
				// already have their current definitions.
				RestoreDBIntegrity(restorePerformed, masRestorePerformed);

				if (!localServer.IsMasterApplicationServer)
				{
					if (otherInfo != null && otherInfo.SyncCompatibility == SyncCompatibility.SchemaVersionMinorUpgrade)
						SyncSchemaManagement.CompleteUpgrade();

					NotifyMasterSASRestarting();

					if (!PerformInitialSync())
					{
						SyncAppServer.SaveLocalSynchronizationState(ApplicationServerSynchronizationState.ServerMasterUnavailable);
						return;
					}
					_lastMetaDataCleanupAttempt = DateTime.Now;
				}
			}
			finally
			{
				Timeout = _syncTimeout;
			}

			// Initialized is set even when initial sync did not run on the master;
			// SynchronizationEnabled depends on it.
			Initialized = true;

			// A satellite app server should not be changed because events are returned out-of-order from Current Environment
			if (!ApplicationServerClient.Instance.ApplicationServer.SynchronizationStateIs(ApplicationServerSynchronizationState.FatalError))
			{
				SyncAppServer.SaveLocalSynchronizationState(ApplicationServerSynchronizationState.Synchronizing);
				SynchronizationQueueSupport.WireForAppServerStatusEvents();
			}
			if (TraceSwitch.TraceError) Trace.WriteLine("Initialization of Synchronization Services Completed");
		}

		private static void GetSyncTimeouts()
		{
			string SyncTimeoutString = GetConfigValue("SyncTimeout");
			int timeoutMins;
			if (!String.IsNullOrEmpty(SyncTimeoutString))
			{
				if (Int32.TryParse(SyncTimeoutString, out timeoutMins))
				{
					if (timeoutMins > 0)
						_syncTimeout = timeoutMins * 60;	//convert from minutes to seconds
					else
						if (TraceSwitch.TraceError) Trace.WriteLine("Config File error: SyncTimeout must be greater than 0.");
				}
				else
					if (TraceSwitch.TraceError) Trace.WriteLine("Could not parse config parameter: SyncTimeout: " + SyncTimeoutString);
			}

			SyncTimeoutString = GetConfigValue("SyncInitialTimeout");
			if (String.IsNullOrEmpty(SyncTimeoutString))
				return;

			if (Int32.TryParse(SyncTimeoutString, out timeoutMins))
			{
				if (timeoutMins > 0)
					_syncInitialTimeout = timeoutMins * 60;	//convert from minutes to seconds
				else
					if (TraceSwitch.TraceError) Trace.WriteLine("Config File error: SyncInitialTimeout must be greater than 0.");
			}
			else
				if (TraceSwitch.TraceError) Trace.WriteLine("Could not parse config parameter: SyncInitialTimeout: " + SyncTimeoutString);
		}

		private static bool DBFixupRequested
		{
			get
			{
				bool restoreFixupNeeded = PerformRestoreFixup.Enabled;
				CoreApplicationServer localServer = ApplicationServerClient.Instance.ApplicationServer;
				if (restoreFixupNeeded)
				{
					// The switch is a one-shot trigger. The request is carried on as
					// DBRestoreFixupNeeded, which RestoreDBIntegrity clears after a successful
					// fixup.
					PerformRestoreFixup.Enabled = false;
					ServerResult srRFN = ClientServerConnection.Instance.UpdateObject(localServer.ObjectKey, new string[] { "DBRestoreFixupNeeded" }, new object[] { true });
					if (srRFN.Exception == null && srRFN.Fault == null)
						return restoreFixupNeeded;

					// If storing the flag fails, false is returned even though the switch was on
					// and has now been cleared.
					if (TraceSwitch.TraceError) Trace.WriteLine(String.Format("Unable to persist AppServer.DBRestoreFixupNeeded for {0} because {1}", localServer.Name, (srRFN.Exception != null ? srRFN.Exception.ToString() : srRFN.Fault.ToString())));
				}
				else
					restoreFixupNeeded = localServer.DBRestoreFixupNeeded;
				return restoreFixupNeeded;
			}
		}

		private static bool DBRestorePerformed(bool needToPerformRestoreFixup)
		{
			bool restorePerformed = false;
			if (!needToPerformRestoreFixup)
				return restorePerformed;

			Timeout = _syncInitialTimeout;
			try
			{
				// If the fixup throws, the exception goes on to the caller and restorePerformed
				// stays false.
				SyncProvider.PerformDBFixup();
				restorePerformed = true;
			}
			finally
			{
				Timeout = _syncTimeout;
			}
			return restorePerformed;
		}

		private static void RestoreDBIntegrity(bool restorePerformed, bool masRestorePerformed)
		{
			CoreApplicationServer localServer = ApplicationServerClient.Instance.ApplicationServer;
			if (restorePerformed)
			{
				SyncProvider.FixDBsAfterRestore();
				UpdateLocalSyncCounter();
				ServerResult srRestore = ClientServerConnection.Instance.UpdateObject(localServer.ObjectKey, new string[] { "DBRestoreFixupNeeded" }, new object[] { false });
				if (srRestore.Exception != null || srRestore.Fault != null)
				{
					if (TraceSwitch.TraceError) Trace.WriteLine(String.Format("Unable to persist AppServer.DBRestoreFixupNeeded for {0} because {1}", localServer.Name, (srRestore.Exception != null ? srRestore.Exception.ToString() : srRestore.Fault.ToString())));
				}
			}

			if (!masRestorePerformed)
				return;

			SyncProvider.FixDBsAfterRestore(RestoredDBSource.MAS);
			ClientServerConnection.Instance.ServiceRequestInterop(ApplicationServerClient.Instance.MasterApplicationServer.ApplicationServerUri,
				typeof(IInternalSynchronizationServices).FullName,
				"SASCompletedFixupSyncAfterRestore",
				new object[] { ApplicationServerClient.Instance.ApplicationServer.ApplicationServerUri.AbsoluteUri });
			UpdateRemoteSyncCounter();
		}

		private static void ReInitializeSyncStateStatus()
		{
			CoreApplicationServer[] allSatellites = ApplicationServerClient.Instance.ApplicationServerObjectArray;

			foreach (CoreApplicationServer cas in allSatellites)
			{
				// Satellites waiting for the master, or waiting after a restore, keep their state
				// so they recover when the master comes back.
				if (!cas.SynchronizationStateIs(ApplicationServerSynchronizationState.ServerMasterUnavailable) &&
					!cas.SynchronizationStateIs(ApplicationServerSynchronizationState.SasWaitingForMasterAfterRestore))
				{
					SyncAppServer.GetSyncAppServer(cas).SaveSynchronizationState(ApplicationServerSynchronizationState.Ready);
				}
			}

		}

		public void ResetSASQueue(string sasAppServerName)
		{
			SyncProvider.ResetSASQueue(sasAppServerName);

			CoreApplicationServer sas = ApplicationServerClient.Instance.ApplicationServerObjectArray.FirstOrDefault(a => { return a.MachineName.Equals(sasAppServerName, StringComparison.OrdinalIgnoreCase); });
		
			if (sas == null)
				return;
			if (sas.SynchronizationState != ApplicationServerSynchronizationState.SasWaitingForMasterAfterRestore)
				return;
			// Only a satellite that is waiting after a restore is put back to Ready here, and
			// other clients are told about the change.
			sas.SynchronizationState = ApplicationServerSynchronizationState.Ready; //reset master copy now
			
			PropertyChangedEventArgs[] pcargs = new PropertyChangedEventArgs[] {
				new PropertyChangedEventArgs("SynchronizationState", ApplicationServerSynchronizationState.SasWaitingForMasterAfterRestore, ApplicationServerSynchronizationState.Ready)
			};
			ObjectChangedEventArgs ocea = new ObjectChangedEventArgs(typeof(CoreApplicationServer), Guid.Empty, String.Empty, pcargs);
			ClientServerConnection.Instance.Notify(sas, ocea, true, NotificationType.AllClientsExceptCaller);
		}

		/// <summary>
		/// Mark the specified appserver as being in restart after a restart
		/// </summary>
		/// <param name="nameOfSAS"></param>
		public void NoteSASInRestart(string nameOfSAS)
		{
			SyncAppServer.GetSyncAppServer(ApplicationServerClient.Instance.GetApplicationServer(nameOfSAS)).SaveSynchronizationState(ApplicationServerSynchronizationState.SasWaitingForMasterAfterRestore);
		}

		/// <summary>
		/// This service method will do the processing necessary to fixup synchronization after a restore is performed on a single SAS having to do things locally
		/// </summary>
		/// <param name="dbRestored"></param>
		/// <param name="masterDbServerName"></param>
		public void FixupSyncPartnerAfterRestore(int dbRestored, string masterDbServerName)
		{
			// A satellite that is already synchronizing does not fix up now; it waits for the
			// master and tells the MAS it is restarting.
			if (ApplicationServerClient.Instance.ApplicationServer.IsSynchronizing)
			{
				SyncAppServer.SaveLocalSynchronizationState(ApplicationServerSynchronizationState.SasWaitingForMasterAfterRestore);
				SyncAppServer.TellMASSASInRestart();
				return;
			}
			_masterDBServerName = masterDbServerName;
			SyncProvider.FixDBsAfterRestore((RestoredDBSource)dbRestored);
		}

		/// <summary>
		/// ClassInfoPairs for synchronization datatypes for startup sync.  
		/// This array is like sync class types but it has no info about wich tables are UDF or Reporting tables.
		/// This array also has fewer types sincce no udf or reporting tables are handled in this array, but are handled
		/// with every operation sync as UDF Slots change in real time.  
		/// </summary>
		/// <value>The startup sinchronization class types.</value>
		internal static ClassInfoHolder[] StartupSynchronizationClassTypes
		{
			get
			{
				if (_startupSyncClasses != null)
					return (_startupSyncClasses);

				// sortOrderOverride syntax must be chema.table
				string tableOrderOverride = GetConfigValue("OrderSyncTables").ToUpper(CultureInfo.InvariantCulture);
				List<string> orderSchemaTable = new List<string>();
				if (!String.IsNullOrEmpty(tableOrderOverride))
					orderSchemaTable.AddRange(tableOrderOverride.Split(','));
				orderSchemaTable.Remove("DBO.PARTITION");
				orderSchemaTable.Remove("ACCESS.PARTITION");
				orderSchemaTable.Remove("DBO.UDFFIELDDEF");
				orderSchemaTable.Remove("ACCESS.UDFFIELDDEF");
				orderSchemaTable.Insert(0, "ACCESS.UDFFIELDDEF");
				orderSchemaTable.Insert(0, "DBO.UDFFIELDDEF");
				orderSchemaTable.Insert(0, "ACCESS.PARTITION");
				orderSchemaTable.Insert(0, "DBO.PARTITION");


				// Only scope tables named in that list are kept, and they come in scope order, not
				// list order. Without the config entry, only the four fixed tables remain.
				_startupSyncClasses = SyncProvider.GetSyncScopes ()
					.Scopes
					.SelectMany(sc => sc.ScopeTables)
					.Select(st => SqlScopeUtilities.GetClassInfoForNamedType(st.TypeRepresented))
					.Where(cih => cih != null && orderSchemaTable.Contains (cih.SchemaTableName, StringComparer.InvariantCultureIgnoreCase))
					.ToArray()
					;

				return (_startupSyncClasses);
			}
		}

		/// <summary>
		/// ClassInfoPairs for all synchronization datatypes
		/// </summary>
		/// <value>The sinchronization class types.</value>
		internal static ClassInfoHolder[] SynchronizationClassTypes
		{
			get
			{
				if (_syncClasses != null)
					return (_syncClasses);

				// The startup tables come first, and the other scope tables follow sorted by name;
				// the result is cached for the process lifetime.
				List<ClassInfoHolder> classInfos = new List<ClassInfoHolder> (StartupSynchronizationClassTypes);
				List<ClassInfoHolder> basicTables = SyncProvider.GetSyncScopes()
					.Scopes
					.SelectMany(sc => sc.ScopeTables)
					.Select(st => SqlScopeUtilities.GetClassInfoForNamedType(st.TypeRepresented))
					.Where(cih => cih != null && !classInfos.Contains(cih))
					.ToList();

				classInfos.AddRange (
					basicTables
					.OrderBy(c => c.SchemaTableName, StringComparer.OrdinalIgnoreCase)
					.ToArray());

				_syncClasses = classInfos.ToArray ();

				return (_syncClasses);
			}
		}

		/// <summary>
		/// Does the currently running sync provider support the specified SDK (app) assembly?
		/// </summary>
		/// <param name="assemblyName"></param>
		/// <returns></returns>
		public bool VerifyAssembly(string assemblyName)
		{
			return (TypeManager.Instance.FindLoadedAssembly (assemblyName) != null);
		}

		public bool GetMetadataCleanupInfo(string partnerUri)
		{
			if (!Initialized)
			{
				if (TraceSwitch.TraceVerbose) Trace.WriteLine("GetMetadataCleanupInfo:  Failing because sync not initialized");
				return (Initialized);
			}

			bool result = SyncProvider.AppServerCanCleanMetadata(new ComparableUri(partnerUri));
			if (!result && TraceSwitch.TraceVerbose) Trace.WriteLine("GetMetadataCleanupInfo:  Failing because queue indicates partner not ready to clean metadata");
			return (result);
		}

		/// <summary>
		/// Fetch a configuration (string) value from the events server configuration file
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		internal static string GetConfigValue(string key)
		{
			string value = String.Empty;
			try
			{
				value = (CoreEnvironment.GetApplicationSetting(key));
			}
			catch (Exception e)
			{
				if (TraceSwitch.TraceError) Trace.WriteLine(String.Format("Synchronization services could not read the \'{0}\' config entry: {1}", key, e));
			}
			if (value == null)
				value = String.Empty;

			return (value);
		}

		/// <summary>
		/// Return the list of loaded SyncScopeDefiners
		/// </summary>
		private static ISyncScopeDefiner[] SyncScopeDefiners
		{
			get
			{
				if (_syncScopeDefiners != null)
					return (_syncScopeDefiners.ToArray());

				_syncScopeDefiners = new List<ISyncScopeDefiner>();
				var syncDefinerTypes = TypeManager.Instance.FindTypesByInterface(typeof(ISyncScopeDefiner));
				// load definers preferentially so the can customize Trainsql Scopes'

				var frameworkDefiners =
					syncDefinerTypes
					.Where(c => CrossFireSDK.Assemblies.Contains(c.Assembly))
					.ToArray();

				var applicationDefiners =
					syncDefinerTypes
					.Where(c => !CrossFireSDK.Assemblies.Contains(c.Assembly))
					.ToArray();

				// This check comes after the two LINQ filters, so a null result from
				// FindTypesByInterface would already have thrown above.
				if (syncDefinerTypes == null || syncDefinerTypes.Length == 0)
					return (_syncScopeDefiners.ToArray());

				// Framework definers are created before application definers so the application
				// definers can customize the scopes they set up.
				for (int i = 0; i < 2; i++)
				{
					syncDefinerTypes = i == 0 ? frameworkDefiners : applicationDefiners;
					foreach (var definerType in syncDefinerTypes)
					{
						try
						{
							ISyncScopeDefiner definer = (ISyncScopeDefiner) definerType.InvokeMember(
								null,
								BindingFlags.CreateInstance | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
								null,
								null,
								null,
								CultureInfo.InvariantCulture);
							_syncScopeDefiners.Add(definer);
						}
						catch (Exception e)
						{
							if (TraceSwitch.TraceError) Trace.WriteLine(String.Format("Unable to load custom sync scope definer {0} because {1}", definerType.FullName, e));
						}
					}
				}

				return (_syncScopeDefiners.ToArray());
			}
		}

		/// <summary>
		/// We are on master, and a satellite has sent its syncState
		/// </summary>
		/// <param name="state"></param>
		/// <param name="name"></param>
		private static void SatelliteSentStatus(SyncState state, string name)
		{
			if (TraceSwitch.TraceInfo) Trace.WriteLine(String.Format("{0} sent its SyncState ({1}) to this server", name, Enum.GetName(typeof(SyncState), state)));

			// we only pay attention to the event on the master

			if (state != SyncState.SASBusy)
				return;

			lock (_syncStateLock)
			{
				CoreApplicationServer sendingSat = MasterWaitList.FirstOrDefault(t => t.MachineName.Equals(name, StringComparison.OrdinalIgnoreCase));
				if (sendingSat == null)
					return;

				MasterWaitList.Remove(sendingSat);
				if (TraceSwitch.TraceInfo) Trace.WriteLine(String.Format("Removed {0} from list of servers we are waiting for.  Count is now {1}", name, MasterWaitList.Count));
				if (MasterWaitList.Count != 0)
					return;

				WaitForEvent.Set();
				if (TraceSwitch.TraceInfo) Trace.WriteLine("All servers have cleared, so signalling waitForEvent semaphore");
			}
		}

		/// <summary>
		/// On a satellite, the MAS just sent us its SyncState
		/// </summary>
		/// <param name="state"></param>
		private static void MasterSentStatus(SyncState state)
		{
			if (TraceSwitch.TraceInfo) Trace.WriteLine(String.Format("The master has sent its status ({0}) to us", Enum.GetName(typeof(SyncState), state)));
			MasterStateChanged(state);

			// when the master reports it is waiting on the satellites, answer with our own state
			if (state == SyncState.WaitForSatellites)
				SendSyncState(ApplicationServerClient.Instance.MasterApplicationServer.ApplicationServerUri);
		}

		/// <summary>
		/// This servers SyncState (Idle, etc.)
		/// </summary>
		public static SyncState SynchronizationState
		{
			get
			{
				lock (_syncStateLock)
				{
					return (_syncState);
				}
			}
			set
			{
				lock (_syncStateLock)
				{
					SyncState oldVal = _syncState;
					_syncState = value;
					// A Ready to Idle transition becomes SatelliteReprovision right away, and the
					// master is told on another task. This keeps the local sync thread from
					// blocking inside the lock while the MAS is queueing calls to this server.
					if (_syncState == SyncState.Idle && oldVal == SyncState.Ready)
					{
						_syncState = SyncState.SASBusy;
						// move this network operation off its current thread so the local sync thread doesn't
						// block while the MAS is queueing up calls to us

						Task.Factory.StartNew<bool>(() => SendSyncState(ApplicationServerClient.Instance.MasterApplicationServer.ApplicationServerUri));
					}
				}
				if (TraceSwitch.TraceInfo) Trace.WriteLine(String.Format("This server's SynchronizationState is being set to {0}", Enum.GetName(typeof(SyncState), value)));

				// Every state change is also pushed to the satellites; SendSyncStateAllSatellites
				// returns early when this server is not the master.
				Task.Factory.StartNew(SendSyncStateAllSatellites);
			}
		}

		static void SendSyncStateAllSatellites()
		{
			if (!ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
				return;

			CoreApplicationServer[] sats = ApplicationServerClient.Instance.ApplicationServerObjectArray.Where(c => !c.IsMasterApplicationServer).ToArray();
			foreach (CoreApplicationServer satellite in sats)
			{
				// If a satellite cannot be reached, it is taken off the master's wait list, so
				// WaitForSatellites does not stall on a dead partner.
				if (SendSyncState(satellite.ApplicationServerUri) == false)
					SatelliteSentStatus(SyncState.Idle, satellite.MachineName);
			}
		}

		/// <summary>
		/// For a multiserver environment, Wait until the mother server or child server gets to the same idle state
		/// </summary>
		internal static ReleaseSync WaitForPartner()
		{
			if (!ApplicationServerClient.Instance.IsMultiServerEnvironment)
				return (ReleaseSync.Inert);

			return (ApplicationServerClient.IsMaster) 
				? WaitForSatellites()
				: WaitForMaster();
		}

		/// <summary>
		/// This is a master routine that waits for the slaves to finish processing
		/// </summary>
		internal static ReleaseSync WaitForSatellites()
		{
			if (TraceSwitch.TraceInfo) Trace.WriteLine("Waiting for Satellites");
			lock (_syncStateLock)
			{
				MasterWaitList.Clear();

				// Don't insist that all satellites get to idle (they wont if the eventsserver is suspended
				// or otherwise not running) because we cant provision remote clients if we are suspended
				// or otherwise not running.
				if (!CoreEnvironment.AcceptExternalConnections)
				{
					SynchronizationState = SyncState.MASBusy;
					if (TraceSwitch.TraceInfo) Trace.WriteLine("No need to wait for satellites while not accepting connects");
					return (ReleaseSync.Active);
				}

				CoreApplicationServer[] sats = ApplicationServerClient.Instance.ApplicationServerObjectArray.Where(c => !c.IsMasterApplicationServer).ToArray();
				MasterWaitList.AddRange(sats);
				if (MasterWaitList.Count == 0)
				{
					SynchronizationState = SyncState.MASBusy;
					if (TraceSwitch.TraceInfo) Trace.WriteLine("No satellites to wait for");
					return (ReleaseSync.Active);
				}

				SynchronizationState = SyncState.WaitForSatellites;
			}

			// The event is reset outside the lock. A satellite report that arrives between the
			// lock and the reset may be lost, but the polling loop below picks it up again through
			// GetSyncState.
			WaitForEvent.Reset();
			DateTime reportDate = DateTime.Now;
			int tryCount = 0;

			// we will stop waiting when all the sats have reported or when the dbQueue clears
			while (!WaitForEvent.WaitOne(tryCount == 0 ? 1000 : 20000, false))
			{
				List<CoreApplicationServer> nowIdle = new List<CoreApplicationServer>();

				// we wait for updates from satellites to return Idle state
				lock (_syncStateLock)
				{
					// validate we don't wait forever. yank satellites from list if they are no longer
					// satellite app servers
					if (MasterWaitList.Count == 0)
						break;

					List<CoreApplicationServer> removeSat = new List<CoreApplicationServer>();
					foreach (CoreApplicationServer waitingSatellite in MasterWaitList)
					{
						ServerResult sr = ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "RemoteServiceRequest",
							new object[]
							{
								waitingSatellite.ApplicationServerUri,
								typeof (IInternalSynchronizationServices).FullName,
								"GetSyncState",
								new object[] {}
							});

						if (!CheckServerResult(sr, "Fetch satellite's State"))
						{
							removeSat.Add(waitingSatellite);
							continue;
						}

						SyncState satState = (SyncState) sr.OperationResult;

						if (satState == SyncState.SASBusy)
						{
							removeSat.Add(waitingSatellite);
							continue;
						}

						if (satState == SyncState.Idle)
						{
							// if we are not accepting external connections, we
							// can't count on the satellites good will to flip to
							// our new provision version timestamp so assume its done
							if (!CoreEnvironment.AcceptExternalConnections)
								removeSat.Add(waitingSatellite);
							else
								nowIdle.Add(waitingSatellite);
						}
					}

					foreach (CoreApplicationServer sat in removeSat)
					{
						MasterWaitList.Remove(sat);
					}

					if (MasterWaitList.Count == 0)
						break;

				}
				// Both branches break; the trace switch only decides whether the timeout is
				// logged.
				if (++tryCount > 30 && SynchronizationState != SyncState.Idle)
				{
					if (!TraceSwitch.TraceError)
						break;

					Trace.WriteLine("Master Waiting for satellites too long!  Assuming Satellites are out of communication.");
					break;
				}
				KeepUserInformed(ref reportDate, Resource.SYNC_PROV_BEPATIENT);

				// Minutes is the minutes part of the elapsed time, not the total, so the log entry
				// is written on every pass in which that part is a multiple of 5, including 0.
				if ((DateTime.Now.Subtract(reportDate).Minutes % 5) == 0)
					ErrorLogger.WriteLogEntry(LanneDex.CrossFire.Server.DataServiceLayer.Properties.Resource.SYNC_WAIT_SATELLITES,
						System.Diagnostics.EventLogEntryType.Information);

				// Satellites that are idle may have missed the notification that the master went to
				// wait for them, so resend our state to them.
				foreach (CoreApplicationServer sat in nowIdle)
					SendSyncState(sat.ApplicationServerUri);
				nowIdle.Clear();
			}


			if (TraceSwitch.TraceInfo) Trace.WriteLine("Master done waiting for satellites, proceeding to re-provision");
			SynchronizationState = SyncState.MASBusy;

			return (ReleaseSync.Active);
		}


		/// <summary>
		/// Called whenever the master sends us an audited app server object change
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private static void AppServerChanged(object sender, EventArgs e)
		{
			CoreApplicationServer changedAppServer = null;

			CoreDSO casted = sender as CoreDSO;
			if (casted != null)
				changedAppServer = casted.ToDataServiceObject() as CoreApplicationServer;
			else
			{
				DataServiceObject asDS = sender as DataServiceObject;
				if (asDS != null)
					changedAppServer = (asDS as CoreApplicationServer);
			}

			if (changedAppServer == null)
			{
				if (TraceSwitch.TraceError) Trace.WriteLine("AppServerChanged could not deal with sent object");
				return;
			}

			// app servers sent this in are all mss servers...
			if (changedAppServer.Status != ApplicationServerStatus.Online)
			{
				if (ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer
					&& !changedAppServer.IsMasterApplicationServer)
				{
					SatelliteSentStatus(SyncState.SASBusy, changedAppServer.MachineName);
				}
				else if (!ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer
					&& changedAppServer.IsMasterApplicationServer)
				{
					MasterSentStatus(SyncState.Idle);
				}
				return;
			}

			// the app servers were sent online

			if (ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
			{
				IEnumerable<CoreApplicationServer> sasToFixup = ApplicationServerClient.Instance.ApplicationServers.ToArray()
					.Cast<CoreApplicationServer>()
					.Where(a => a.Status == ApplicationServerStatus.Online
						&& a.DBRestoreFixupNeeded
						&& !a.IsMasterApplicationServer);

				foreach (CoreApplicationServer sasFixup in sasToFixup)
					ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "RemoteServiceRequest",
						new object[]
						{
							sasFixup.ApplicationServerUri,
							typeof (IInternalSynchronizationServices).FullName,
							"FixupSyncPartnerAfterRestore",
							new object[]
							{
								(int) RestoredDBSource.MAS,			// db that was restored
								LocalDBServerName					// Server the MAS DB is running under
							}
						});

				SyncProvider.StartSynchronizationThread();
				return;
			}

			// this section only executes on satellite's events serer when the MAS Events server comes online.
			if (!changedAppServer.IsMasterApplicationServer)
				return;

			ObjectChangedEventArgs ocea = e as ObjectChangedEventArgs;
			if (ocea == null && TraceSwitch.TraceError)
				Trace.WriteLine("AppServerChanged called with no ObjectChangedEventArgs");

			// Only an explicit change of Status to Online counts as the master coming back.
			bool masterCameOnline = ocea != null && ocea.ChangedProperties != null && ocea.Contains("Status")
				&& ApplicationServerStatus.Online == (ApplicationServerStatus)ocea["Status"].NewValue;
			if (masterCameOnline)
			{
				CheckMasterState();
				// once the MAS comes back online, always re-check the sync counters on the next cycle
				_lastSyncCounterUpdate = DateTime.MinValue;
				// Only a cached non-empty name is cleared; an empty value set by
				// ResetMASDBServerName is kept.
				if (_masterDBServerName != String.Empty)
					_masterDBServerName = null;
			}

			
			if (changedAppServer.IsSynchronizing)
				SyncProvider.StartSynchronizationThread();
		}

		private static void CheckMasterState()
		{
			ServerResult sr = ClientServerConnection.Instance.ServiceRequestInterop(
				ApplicationServerClient.Instance.MasterApplicationServer.ApplicationServerUri,
				typeof(IInternalSynchronizationServices).FullName,
				"GetSyncState",
				new object[] { });

			if (!CheckServerResult(sr, "Fetch Master's State"))
			{
				if (TraceSwitch.TraceInfo) Trace.WriteLine("failed to get master's state. setting to Idle");
				SynchronizationState = SyncState.Idle; //start synchro again
				
				return;
			}
			SyncState masterState = (SyncState)sr.OperationResult;
			MasterStateChanged(masterState);

			if (TraceSwitch.TraceInfo) Trace.WriteLine(String.Format("master's state fetched ({0}). we are now {1}", Enum.GetName(typeof(SyncState), masterState), Enum.GetName(typeof(SyncState), SynchronizationState)));
		}

		private static void MasterStateChanged(SyncState masterState)
		{
			lock (_syncStateLock)
			{
				switch (masterState)
				{
					case SyncState.MASBusy:
						// When the master is reprovisioning, a satellite that is Idle moves to
						// SatelliteReprovision; one that is already there stays put.
						if (SynchronizationState == SyncState.SASBusy)
							return;

						if (SynchronizationState == SyncState.Idle)
						{
							SynchronizationState = SyncState.SASBusy;
							return;
						}
						// if the sat arrived at idle before the master cleared us...
						if (TraceSwitch.TraceError)
						{
							Trace.WriteLine("The MAS reports it is reprovisioning but this SAS is not waiting!");
							return;
						}
						// This is reached only when error tracing is off; the state is then left
						// unchanged.
						break;
					case SyncState.WaitForSatellites:
						switch (SynchronizationState)
						{
							case SyncState.SASBusy:
								break;
							case SyncState.Idle:
								SynchronizationState = SyncState.SASBusy;
								break;
							case SyncState.WaitForMaster:
								SynchronizationState = SyncState.Ready;
								break;
						}
						break;
					case SyncState.Idle:
						// The master went back to Idle, so the satellite's wait is released.
						if (SynchronizationState == SyncState.SASBusy)
						{
							SynchronizationState = SyncState.Idle;
							WaitForEvent.Set();
							return;
						}
						break;
					default:
						if (TraceSwitch.TraceError) Trace.WriteLine(String.Format("MasterStateChanged doesn't know how to handle the Master State '{0}'", Enum.GetName(typeof(SyncState), masterState)));
						break;
				}
			}
		}

		
		/// <summary>
		/// This is a satellite routine that waits until the master declares changes complete
		/// </summary>
		/// <returns></returns>
		internal static ReleaseSync WaitForMaster()
		{
			if (ApplicationServerClient.Instance.ApplicationServer.Status != ApplicationServerStatus.Online)
				CheckMasterState();

			lock (_syncStateLock)
			{
				if (SynchronizationState == SyncState.Idle)
				{
					SynchronizationState = SyncState.WaitForMaster;
					if (TraceSwitch.TraceInfo) Trace.WriteLine("Satellite no need to wait for Master to sync");
					return (ReleaseSync.Active);
				}

				SynchronizationState = SyncState.SASBusy;
			}

			WaitForEvent.Reset();
			// every 15 seconds, ask the master what his SyncState is.

			int tryCount = 0;
			// Polling every 15 seconds with 20 retries caps the wait at about 5 minutes.
			// MasterStateChanged sets the event once the master reports Idle.
			while (SynchronizationState != SyncState.Idle && !WaitForEvent.WaitOne(15000, false))
			{
				CheckMasterState();
				// 20 tries at 15 seconds each is 5 minutes
				if (++tryCount > 20 && SynchronizationState != SyncState.Idle)
				{
					if (!TraceSwitch.TraceError)
						break;

					Trace.WriteLine("Satellite Wait for master too many tries.");
					break;
				}
			}

			if (TraceSwitch.TraceInfo) Trace.WriteLine("Satellite Done waiting for master for syncing");

			// The satellite ends up in SatelliteWaiting whether the master answered or the wait
			// timed out.
			SynchronizationState = SyncState.WaitForMaster;
			return (ReleaseSync.Active);
		}

		internal static void KeepUserInformed(ref DateTime dt, string informMsg)
		{
			double minutes = DateTime.Now.Subtract(dt).TotalMinutes;
			if (minutes > 5)
			{
				if (TraceSwitch.TraceError) Trace.WriteLine(informMsg);
				ErrorLogger.WriteLogEntry(informMsg, System.Diagnostics.EventLogEntryType.Information);
				dt = DateTime.Now;
			}
		}

		/// <summary>
		/// Return an array of the class infos for all tables that need sync provisioning.
		/// This includes TORLEVO tables with individual DB objects.
		/// </summary>
		public static SyncClassInfoHolder[] SyncProvisioningInfo
		{
			get
			{
				// Inherited PersistentClassAttribute is included here, so every class on a table
				// can contribute columns; classInfoItems below holds only classes that declare the
				// attribute themselves.
				ClassInfoHolder[] AllclassInfoItems = DataServiceEngine.Instance.ClassInfoMap.Where(c => !c.ReadOnlyPersistence)
					.Where(c => SyncExtensions.GetDBName(c).Equals("TORLEVOCore", StringComparison.OrdinalIgnoreCase))
					.Where(c => Attribute.GetCustomAttribute(c.ObjectType, typeof(PersistentClassAttribute), true) != null).ToArray();
				ClassInfoHolder[] classInfoItems = DataServiceEngine.Instance.ClassInfoMap.Where(c => !c.ReadOnlyPersistence)
					.Where(c => SyncExtensions.GetDBName(c).Equals("TORLEVOCore", StringComparison.OrdinalIgnoreCase))
					.Where(c => Attribute.GetCustomAttribute(c.ObjectType, typeof(PersistentClassAttribute), false) != null).ToArray();
				return (
					classInfoItems
					.Select(c => CreateSyncClassInfoHolder(c, AllclassInfoItems))
					.OrderBy(c => c.SchemaName).ThenBy(c => c.TableName)
					.ToArray()
				);
			}
		}

		private static SyncClassInfoHolder CreateSyncClassInfoHolder(ClassInfoHolder cih, ClassInfoHolder[] allCIHs)
		{
			SyncClassInfoHolder schHolder =
				new SyncClassInfoHolder
					{
						SchemaName = cih.SchemaName,
						IsLinkTable = cih.IsLinkTable,
						ObjectType = cih.ObjectType,
						TableName = cih.SyncTable,
						OwnsPersistentClassAttribute = cih.OwnsPersistentClassAttribute,
					};

			Dictionary<string, SyncColumnInfoHolder> columns = new Dictionary<string, SyncColumnInfoHolder>(StringComparer.OrdinalIgnoreCase);

			// first get all the columns for this exact cih on this exact table...

			AddColumns(cih, columns);

			// Get the columns that exist in the table this time
			bool shouldSync;
			Collection<string> tableCols = SqlSynchronizationServices.GetSyncColumns(cih, out shouldSync);

			// now walk all the persistent classes that go to the same table as this cih and combine their columns with this one
			// while marking any columns that this class doesn't use schema as readonly
			List<ClassInfoHolder> supportingCIHs = allCIHs.Where(c => c.SchemaTableName.Equals(cih.SchemaTableName, StringComparison.OrdinalIgnoreCase) && c.ObjectType != cih.ObjectType).ToList();
			foreach (ClassInfoHolder supportingCIH in supportingCIHs)
			{
				AddColumns(supportingCIH, columns);

				// update this class's shouldSync flag along with the sync columns
				SqlSynchronizationServices.AddSyncColumns(supportingCIH, tableCols, ref shouldSync);
			}

			// this is only about good looking serialized output, we technically don't need this list sorted.  any sort of sorted list
			// might have influenced the performance of the browser, but we convert the returned array to a hashtable...
			schHolder.ClassShouldSync = shouldSync;
			schHolder.Columns = columns.OrderBy(p => p.Key).Select(p => p.Value).ToArray();

			// A column is marked as synced only when it exists in the current table's sync
			// columns, compared without regard to case.
			foreach (SyncColumnInfoHolder col in schHolder.Columns.Where(c => tableCols.Contains(c.ColumnName, StringComparer.OrdinalIgnoreCase)))
			{
				col.ShouldSync = true;
			}

			return (schHolder);
		}

		private static void AddColumns(ClassInfoHolder cih, Dictionary<string, SyncColumnInfoHolder> scols)
		{
			// A property is added once, and the first class to supply it wins. UDF classes
			// contribute all their properties; other classes contribute only their own properties
			// and primary keys.
			SyncColumnInfoHolder[] colHolders = cih.ProperyMap.Values
				.Where(p => !scols.ContainsKey(p.PropertyName) && (cih.isUDF || p.TypeOwner == null || p.PrimaryKey))
				.Select(p => CreateSyncCIHColumn(cih, p)).ToArray();
			foreach (SyncColumnInfoHolder colHolder in colHolders)
			{
				scols.Add(colHolder.PropertyName, colHolder);
			}
		}

		private static SyncColumnInfoHolder CreateSyncCIHColumn(ClassInfoHolder cih, PersistentPropertyAttribute ppa)
		{
			SyncColumnInfoHolder col =
				new SyncColumnInfoHolder
					{
						PropertyName = ppa.PropertyName,
						ColumnName = ppa.SourceColumn,
						IsPrimaryKeyColumn = ppa.PrimaryKey,
						IsAudited = cih.AuditProperties.Contains(ppa.PropertyName),
						DbType = ppa.DbType,
						Nullable = ppa.Nullable || ppa.AutoGenerated || ppa.HasDefaultValue,
						ReadOnly = ppa.ReadOnly,
						DataType = ppa.DataType,
						IsUDF = ppa.isUDF,
						AutoGenerated = ppa.AutoGenerated,
					};

			switch (col.DbType)
			{
				case DbType.String:
				case DbType.AnsiString:
				case DbType.AnsiStringFixedLength:
				case DbType.StringFixedLength:
				case DbType.Binary:
					col.Size = ppa.Size;
					break;
				case DbType.Decimal:
					col.Precision = ppa.Precision;
					col.Scale = ppa.Scale;
					break;
			}

			return (col);
		}

		/// <summary>
		/// Return the database server that the MAS is configured to provision
		/// </summary>
		public static string LocalDBServerName
		{
			get
			{
				return (SyncProvider.GetDBServerName());
			}
		}

		/// <summary>
		/// This is really only needed in QA/PRODUCTION to point the SENTRY servers with the Config file
		/// This method looks for the config entry and returns it.  otherwise this returns null
		/// </summary>
		/// <returns></returns>
		private static string CheckConfigForMASDBName()
		{
			string retval;
			try
			{
				// this is a QA only config entry so local machines can point to a single MAS
				retval = CoreEnvironment.GetApplicationSetting("MasterSqlServer");
				if (TraceSwitch.TraceWarning) Trace.WriteLine(String.Format("Master Database Name Fetched from Config File: {0}", retval));
			}
			catch (Exception e)
			{
				if (TraceSwitch.TraceError) Trace.WriteLine(String.Format("An error occurred looking for the MasterSqlServer config value:  {0}", e));
				retval = null;
			}

			return retval;
		}

		/// <summary>
		/// Allows hooks into NCL to force a new lookup on the MAS DB
		/// </summary>
		public static void ResetMASDBServerName()
		{
			_masterDBServerName = String.Empty;
		}

		/// <summary>
		/// Return the database server that the MAS is configured to provision.
		/// Its mildly peformance intensive to keep checking this, but its the
		/// only way to find out when the MAS Db gets bounced.
		/// </summary>
		public static string MasterDBServerName
		{
			get
			{
				// null means "not looked up yet", while an empty string means the lookup failed,
				// so failures are not retried until ResetMASDBServerName is called.
				if (_masterDBServerName != null)
					return (_masterDBServerName);
				if (ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
				{
					_masterDBServerName = SyncProvider.GetDBServerName();
					return (_masterDBServerName);
				}

				_masterDBServerName = CheckConfigForMASDBName();

				// The QA config entry takes priority over asking the master.
				if (!string.IsNullOrWhiteSpace (_masterDBServerName))
					return _masterDBServerName;

				// null is returned without caching, so the lookup is tried again next time.
				if (ApplicationServerClient.Instance.MasterApplicationServer.Status != ApplicationServerStatus.Online)
					return (null);

				try
				{
					_masterDBServerName = GetDBServerNameFromMaster();
					if (_masterDBServerName == null)
					{
						_masterDBServerName = String.Empty;
						if (TraceSwitch.TraceError) Trace.WriteLine("Unable to determine the name of the MAS Sql Server.  Sync is disabled.");
					}
				}
				catch (Exception ex)
				{
					if (TraceSwitch.TraceError) Trace.WriteLine(String.Format("Unable to get the name of the MAS database server:  {0}", ex));
					_masterDBServerName = String.Empty;
				}
				return (_masterDBServerName);
			}
		}

		internal static SyncInfo GetMASSyncInfo(bool forceRefetch = false)
		{
			SyncInfo sinfo = null;
			if (!forceRefetch)
			{
				// The cached info is reused unless forceRefetch is set. When the call fails, an
				// Unsupported entry is cached so later calls do not keep going back to the master.
				sinfo = CoreApplicationServer.AppServerSyncInfo[ApplicationServerClient.Instance.MasterApplicationServer];
				if (sinfo != null)
					return (sinfo);
			}

			ServerResult sr = ClientServerConnection.Instance.ServiceRequest(
				ApplicationServerClient.Instance.MasterApplicationServer.ApplicationServerUri,
				typeof(IInternalSynchronizationServices).FullName,
				"GetMASSyncInfo",
				new object[] {
					ApplicationServerClient.Instance.ApplicationServer.ApplicationServerUri.ToString(),
					ClientServerConnection.Instance.GetClientSDKVersion (ApplicationServerClient.Instance.ApplicationServer.ApplicationServerUri)
				});

			if (CheckServerResult(sr, "Unable to get sync info from MAS"))
				sinfo = sr.OperationResult as SyncInfo;
		
			if (sinfo == null)
			{
				sinfo = new SyncInfo
				{
					SyncCompatibility = SyncCompatibility.Unsupported,
				};
			}

			CoreApplicationServer.AppServerSyncInfo[ApplicationServerClient.Instance.MasterApplicationServer] = sinfo;
			return (sinfo);
		}

		/// <summary>
		/// Sent from SAS to MAS.  Return the Database Server of the host doing the calling.
		/// if this server is the callers database server, return the database
		/// (it will thereafter not provision to it, obviously)
		/// </summary>
		/// <param name="sasUri"></param>
		/// <param name="sasSDKVersion"></param>
		/// <returns></returns>
		public string GetMASDBName(string sasUri, Version sasSDKVersion)
		{
			if (ApplicationServerClient.VerifyPartnerVersion(ComparableUri.BuildComparableUri (sasUri), sasSDKVersion).SyncCompatibility == SyncCompatibility.Unsupported)
				return (null);
			return (SyncProvider.GetDBServerName());
		}

		[Obsolete ("Use GetMASDBName(sasUri)")]
		public string GetDBServerName(string callerVersion)
		{
			Version sasVersion = GetMajorMinorVersion(callerVersion);
			Version masVersion = ClientServerConnection.Instance.GetClientSDKVersion(ApplicationServerClient.Instance.ApplicationServer.ApplicationServerUri);

			// The versions only have to match in major and minor. An unparseable caller version
			// gives null here, and the .Major access below then throws.
			if (masVersion.Major == sasVersion.Major && masVersion.Minor == sasVersion.Minor)
				return (SyncProvider.GetDBServerName());
			else
			{
				if (!ApplicationServerClient.SupportedPriorVersions.Contains(sasVersion, MajorMinorVersionComparer.Instance))
					return (null);
				return (SyncProvider.GetDBServerName());
			}
		}

		private static Version GetMajorMinorVersion(string versionString)
		{
			int major, minor;
			string[] vsplit = versionString.Split('.');
			if (vsplit.Length < 2 || !int.TryParse(vsplit[0], out major) || !int.TryParse(vsplit[1], out minor))
				return null;
			return new Version(major, minor);
		}


		private static string GetDBServerNameFromMaster()
		{
			try
			{
				SyncInfo msi = GetMASSyncInfo();
				if (msi == null)
				{
					// Before initialization, a failure to reach the master is fatal and disables
					// sync; after it, the caller just gets null.
					if (!Initialized)
						throw new Exception("Unabled to communicate with MAS");
					return null;
				}
				if (msi.SyncCompatibility == SyncCompatibility.Unsupported)
					throw new Exception("Unsupported partner version");

				ServerResult sr = ClientServerConnection.Instance.ServiceRequest(
					ApplicationServerClient.Instance.MasterApplicationServer.ApplicationServerUri,
					typeof(IInternalSynchronizationServices).FullName,
					"GetMASDBName",
					new object[] {
						ApplicationServerClient.Instance.ApplicationServer.Uri,
						ClientServerConnection.Instance.ClientInfo.SDKVersion
					});

				if (!CheckServerResult(sr, "Unable to get SQL Server Name from MAS"))
				{
					if (Initialized)
						return (null);
					Exception e = sr.Exception ?? (!String.IsNullOrWhiteSpace(sr.Fault.Message) ?
						new FaultException (sr.Fault.Message) :
						(new Exception("Unable to get SQL Server Name from MAS")));
					throw e;
				}

				string msn = sr.OperationResult as string;
				if (msn == null)
					throw new Exception();

				if (TraceSwitch.TraceWarning) Trace.WriteLine(String.Format("Master Database Name Fetched from Master : {0}", msn));
				return (msn);
			}
			catch (Exception ex)
			{
				if (TraceSwitch.TraceError) Trace.WriteLine("Unable to get sql server name from master ... Enterprise Sync will not continue:  " + ex);
				// Any failure here disables sync and sets FatalError before the exception is
				// rethrown.
				_synchronizationEnabled = false;
				SyncAppServer.SaveLocalSynchronizationState(ApplicationServerSynchronizationState.FatalError);
				ErrorLogger.WriteLogEntry(string.Format(Resource.SYNC_VERSION_CONFLICT, ApplicationServerClient.Instance.MasterApplicationServer.Name), EventLogEntryType.Warning);
				throw;
			}
		}

		public SyncInfo GetMASSyncInfo(string sasUri, Version sasSDKVersion)
		{
			SyncInfo sinfo = new SyncInfo();
			ComparableUri callComparableUri = ComparableUri.BuildComparableUri(sasUri); // the uri we are calling from, so the SAS
			sinfo.SDKVersion = ClientServerConnection.Instance.GetClientSDKVersion(ApplicationServerClient.Instance.ApplicationServer.ApplicationServerUri);
			sinfo.SyncCompatibility = ApplicationServerClient.VerifyPartnerVersion(callComparableUri, sasSDKVersion).SyncCompatibility;
			return (sinfo);
		}

		public ScopeDictionary GetSyncScopes()
		{
			return SyncProvider.GetSyncScopes();
		}

		/// <summary>
		/// Place this App Server into a state whereby communication is allowed, and synchronization is enabled only after a restart of the service.
		/// </summary>
		public void EnterRestartRequiredMode()
		{
			if (!ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
				return;

			ClientInfo clientInfo = CallerContext.ActiveClientInfo;
			if (clientInfo == null)
				return;
			ComparableUri ncCurl = new ComparableUri(clientInfo.NotificationCallback);
			CoreApplicationServer callerServer = ApplicationServerClient.Instance.ApplicationServerObjectArray.Select(
				t => t).Where(t => ncCurl == new ComparableUri(t.ApplicationServerUri)).FirstOrDefault();
			if (callerServer != null)
				SyncAppServer.GetSyncAppServer(callerServer.ApplicationServerUri).SaveSynchronizationState(ApplicationServerSynchronizationState.FatalError);
		}

		/// <summary>
		/// Place this App Server into a state whereby communication is allowed, and synchronization is enabled only after a restart of the service.
		/// </summary>
		/// <param name="restartReason">Outdated or VersionMismatch</param>
		public void EnterRestartRequiredMode(int restartReason)
		{
			if (!SynchronizationEnabled)
				return;

			RestartReason rr = (RestartReason)restartReason;
			// Nothing is done while the local server is still Started during initialization.
			if (ApplicationServerClient.Instance.ApplicationServer.SynchronizationStateIs(ApplicationServerSynchronizationState.Started))
				return;

			ApplicationServerSynchronizationState appServerState;
			switch (rr)
			{
				case RestartReason.Outdated: appServerState = ApplicationServerSynchronizationState.SasWaitingForMasterAfterRestore; break;
				case RestartReason.VersionMismatch: appServerState = ApplicationServerSynchronizationState.FatalError; break;
				default: 
					if (TraceSwitch.TraceError)
						Trace.WriteLine("EnterRestartRequiredMode called with an invalid RestartReason");
					return;
			}

			SyncAppServer.SaveLocalSynchronizationState(appServerState);
		}

		/// <summary>
		/// PerformInitialSync
		/// </summary>
		internal static bool PerformInitialSync()
		{
			if (ApplicationServerClient.Instance.MasterApplicationServer.Status != ApplicationServerStatus.Online)
			{
				if (TraceSwitch.TraceWarning) Trace.WriteLine("Initial Synchronization can not be performed because Master is unavailable");
				return (false);
			}

			DateTime lastPerformInitialSyncTime = DateTime.Now;
			if (TraceSwitch.TraceError) Trace.WriteLine("Startup Synchronization Beginning");

			foreach (ISyncScopeDefiner definer in SyncScopeDefiners)
			{
				if (ApplicationServerClient.Instance.MasterApplicationServer.Status != ApplicationServerStatus.Online)
				{
					if (TraceSwitch.TraceWarning) Trace.WriteLine("Initial Synchronization Aborted because connection to master lost");
					return (false);
				}
				try
				{
					// Each definer runs while the satellite is released from waiting for the
					// master. An exception from one definer is logged and the next one still runs.
					using (WaitForMaster())
						definer.PerformInitialSynchronization (true);
					KeepUserInformed(ref lastPerformInitialSyncTime, Resource.SYNC_INITSYNC_BEPATIENT);
				}
				catch (Exception e)
				{
					if (TraceSwitch.TraceError) Trace.WriteLine(String.Format("Custom sync definer {0} threw error during initial synchronization: {1}", definer.GetType().FullName, e));
				}
			}

			var classTypesForStartup = SynchronizationClassTypes.Where(c => !c.SkipStartupSync).ToArray ();

			SyncProvider.Synchronize(classTypesForStartup, true);
			if (TraceSwitch.TraceError) Trace.WriteLine("Startup Synchronization Finished");
			return (true);
		}

		/// <summary>
		/// UDF Sync helper functions (only on satellites)
		/// </summary>
		private static void PerformStartupSync()
		{
			if (ApplicationServerClient.Instance.MasterApplicationServer.Status != ApplicationServerStatus.Online)
			{
				if (TraceSwitch.TraceWarning) Trace.WriteLine("UDF Synchronization can not be performed because Master is unavailable");
				return;
			}

			if (TraceSwitch.TraceError) Trace.WriteLine("Synchronizating UDF Definitions and Schema");
			ClassInfoHolder[] classTypesForStartup = StartupSynchronizationClassTypes;

			SyncProvider.Synchronize(classTypesForStartup, true);
			if (TraceSwitch.TraceError) Trace.WriteLine("Finished Synchronizating UDF Definitions and Schema");
		}

		/// <summary>
		/// Return the changed properties that are synchronized for this class
		/// </summary>
		/// <param name="changedProperties"></param>
		/// <param name="cih"></param>
		/// <param name="connection"></param>
		/// <returns></returns>
		internal static List<string> DSOChangedSyncProperties(
			PropertyChangedEventArgs[] changedProperties, 
			ClassInfoHolder cih, DbConnection connection)
		{
			// if this class type doesn't have sync properties, we don't need to bother investigating this.
			if (SyncProvider.GetScopeForClass(cih) == null)
				return (new List<string>());

			List<string> syncProperties = SyncProvider.GetSyncProperties(cih, connection);
			List<string> matchingChangedProperties = changedProperties.Select(t => t.Property)
				.SelectMany(changedProperty => syncProperties, (changedProperty, syncProperty) => new { changedProperty, syncProperty })
				.Where(a => string.Compare(a.changedProperty, a.syncProperty, StringComparison.InvariantCultureIgnoreCase) == 0)
				.Select(a => a.changedProperty)
				.ToList();

			return (matchingChangedProperties);
		}

		internal static bool DSOShouldSync(
			PropertyChangedEventArgs[] changedProperties,
			ClassInfoHolder cih,
			DbConnection conn)
		{
			return (	DSOChangedSyncProperties(
							changedProperties,
							cih,
							conn).Count > 0);
		}
		/// <summary>
		/// return the synchronized columns in terms of Properties
		/// </summary>
		/// <param name="cih"></param>
		/// <returns></returns>
		internal static List<string> GetSyncProperties(ClassInfoHolder cih, DbConnection connection = null)
		{
			return (SyncProvider.GetSyncProperties(cih, connection));
		}

		internal static void ClearSyncProperties(ClassInfoHolder cih)
		{
			SyncProvider.ClearSyncProperties(cih);
		}

		internal static void QueueSynchronization(SynchronizationItems synchronizationItems)
		{
			if (!SynchronizationEnabled)
				return;

			try
			{
				// remove any session objects from the collection before they are synchronized. bad uri's and all
				for (int itemIdx = synchronizationItems.Count - 1; itemIdx >= 0; itemIdx--)
				{
					if (synchronizationItems[itemIdx].DSO.TypeFullName == typeof(SynchronizationScope).FullName ||
						synchronizationItems[itemIdx].DSO.TypeFullName == typeof(SynchronizationTable).FullName)
					 synchronizationItems.RemoveAt(itemIdx);
				}

				// first see if this batch has any items that actually sync
				//
				bool somethingSynchable = false;
				foreach (SynchronizationItem item in synchronizationItems)
				{
					ClassInfoHolder cih = DataServiceEngine.Instance.GetClassInfo(TypeManager.Instance[item.DSO.TypeFullName]);
					if (SyncProvider.GetScopeForClass(cih) != null)
					{
						// if its a delete or an insert, it should always sync
						somethingSynchable = 
							item.PersistenceAction ==  PersistenceActions.Inserted
							|| item.PersistenceAction == PersistenceActions.Deleted
							|| item.DSO.State == ObjectState.New;
						if (somethingSynchable)
							break;
						// its modified, so check changed props...
						somethingSynchable = DSOShouldSync(item.ChangedProperties, cih, null);
						if (somethingSynchable)
							break;
					}
				}

				if (somethingSynchable)
				{
					// only do partitiony processing if this is the mas
					if (ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
					{
						// set the notification direction to either notify the satellite, or tell other
						// satellites to notify this one (so the satellite doesn't have to wait on going
						// down to the mas and then to the satellite to see the notify)
						// (this doesn't work on satellites because they dont' have the lookups in place)
						var touchItems = synchronizationItems
							.SelectMany(queueItem => queueItem.ChangedProperties, (queueItem, changedProperty) => new { queueItem, changedProperty })
							.Where(a => PartitionID.Equals(a.changedProperty.Property, StringComparison.OrdinalIgnoreCase)
								&& CoreAppServerPartitions.GlobalPartitions.Contains((int)a.changedProperty.NewValue))
							.Select(a => a.queueItem)
							.ToArray();

						foreach (SynchronizationItem item in touchItems)
							TouchForeigners(item);

						synchronizationItems.NotificationDirection = NotificationDirections.NotifySatellite;
					}
					else
					{
						synchronizationItems.NotificationDirection = NotificationDirections.NotifyMaster;
					}
					SyncProvider.QueueSynchronization(synchronizationItems);
				}

				// Cleanup is checked on every queue call, even when nothing in the batch needed to
				// sync.
				CheckAndPerformMetaDataCleanup();
			}
			catch (Exception e)
			{
				if (TraceSwitch.TraceError) Trace.WriteLine(String.Format("An unhandled error occurred during synchronization:  {0}", e.ToString()));
			}
		}

		private static void TouchForeigners(SynchronizationItem queueItem)
		{
			try
			{
				ClassInfoHolder classInfo = DataServiceEngine.Instance.GetClassInfo(DataServiceEngine.Instance.FindTypeWithUDF(queueItem.DSO.TypeFullName));
				// Do NOT touch objectTables. This is done in SqlSynchronizationServices
				if (classInfo.IsMultiTable)
				{
					foreach (Type subType in classInfo.OrderedDerivationList)
					{
						ClassInfoHolder tableClassInfo = DataServiceEngine.Instance.GetClassInfo(subType);

						if (tableClassInfo != null && tableClassInfo.PrimaryKeys.Contains(ObjectID))
							SyncProvider.TouchTableInsert(tableClassInfo.SyncTable, tableClassInfo.SchemaName, tableClassInfo.ConnectionString, queueItem.DSO[ObjectID]);
					}
				}
				foreach (ClassInfoHolder referencingClassInfo in DataServiceEngine.Instance.ClassInfoMap)
				{
					foreach (ForeignKey fk in referencingClassInfo.ProviderGrammar.ForeignKeys)
					{
						// Every table with a foreign key to this class's table, in the same
						// database, is touched for the referenced value.
						if (fk.ForeignTable.Equals(classInfo.SyncTable, StringComparison.OrdinalIgnoreCase) && fk.ForeignConnectionString.Equals(classInfo.ConnectionString, StringComparison.OrdinalIgnoreCase))
							SyncProvider.TouchTable(fk.LocalTable, fk.LocalSchema, fk.LocalColumn, referencingClassInfo.ConnectionString, queueItem.DSO[fk.ForeignProperty]);
					}
				}
			}
			catch (Exception e)
			{
				if (TraceSwitch.TraceError) Trace.WriteLine(String.Format("exception touching foreign key values for {0}: {1}", queueItem.DSO.TypeFullName, e));
			}
		}

		public bool TransferBlockToServer(byte[][] block, bool highPriority)
		{
			if (!SynchronizationEnabled)
				return true;

			SynchronizationQueueSupport.TransferBlockToServer(block, highPriority);
			SyncProvider.StartSynchronizationThread();
			return true;
		}

		private static void UpdateSyncCounters()
		{
			CoreApplicationServer localServer = ApplicationServerClient.Instance.ApplicationServer;
			// A server already in a restored-sync state keeps its counters, so the MAS and SAS
			// values stay apart and CheckUpdateSyncCounter keeps seeing the difference.
			if (localServer.IsSynchronizingRestored)
				return;

			UpdateLocalSyncCounter();
			UpdateRemoteSyncCounter();
		}

		public static void UpdateLocalSyncCounter()
		{
			try
			{
				CoreApplicationServer local = ApplicationServerClient.Instance.ApplicationServer;
				// The counter is raised on the local record first and then copied to the MAS's
				// record of this server; comparing the two later shows a restore.
				int changedValue = local.SyncProvisionStatus + 1;
				ServerResult servr = ClientServerConnection.Instance.UpdateObject(
					local.ObjectKey,
					new string[] { "SyncProvisionStatus" },
					new object[] { changedValue });
				if (!CheckServerResult(servr, "Could not set our own syncprovisionstatus"))
					return;

				// the next not is to keep the local object in sync with the MAS server so we dont loop
				if (ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
					return;

				CoreApplicationServer attachTo = ApplicationServerClient.Instance.MasterApplicationServer;
				servr = ClientServerConnection.Instance.ServiceRequest(attachTo.ApplicationServerUri, typeof(IDataServiceEngine).FullName,
					"UpdateObject", new object[] { local.ObjectKey, new string[] { "SyncProvisionStatus" }, new object[] { changedValue } });

				CheckServerResult(servr, "Could not update the MAS with our syncprovisionstatus");
			}
			catch (Exception ex)
			{
				if (TraceSwitch.TraceError) Trace.WriteLine(ex.ToString());
			}
		}

		public static void UpdateRemoteSyncCounter()
		{
			CoreApplicationServer local = ApplicationServerClient.Instance.ApplicationServer;
			if (local.IsMasterApplicationServer || !local.IsSynchronizing)
				return;

			CoreApplicationServer attachTo = ApplicationServerClient.Instance.MasterApplicationServer;
			try
			{
				ServerResult sr = ClientServerConnection.Instance.ServiceRequest(attachTo.ApplicationServerUri, typeof(IDataServiceEngine).FullName,
					"FindByPrimaryKey", new object[] { attachTo.ObjectKey, false, RemoteProxyOption.RequestFromReplicatedPartition });

				if (!CheckServerResult(sr, "Could not Fetch MAS applicationServer from MAS"))
					return;

				CoreApplicationServer cas = sr.OperationResult as CoreApplicationServer;
				if (cas == null)
					return;
				sr = ClientServerConnection.Instance.UpdateObject(attachTo.ObjectKey, new string[] { "SyncProvisionStatus" }, new object[] { cas.SyncProvisionStatus });
				CheckServerResult(sr, "Could Not set Our copy of MAS syncprovisionstatus");
			}
			catch (Exception ex)
			{
				if (TraceSwitch.TraceError) Trace.WriteLine(ex.ToString());
			}
		}

		private static DateTime _lastSyncCounterUpdate = DateTime.MinValue;
		public static bool CheckUpdateSyncCounter()
		{
			TimeSpan aDay = new TimeSpan(24, 0, 0);
			// This runs at most once a day; AppServerChanged sets the timestamp back to MinValue
			// when the master comes online, which forces the next check.
			if (DateTime.Now - _lastSyncCounterUpdate < aDay)
				return (true);

			if (!ApplicationServerClient.Instance.IsMultiServerEnvironment)
				return (true);

			_lastSyncCounterUpdate = DateTime.Now;

			try
			{
				if (ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
				{
					UpdateSyncCounters();
					return (true);
				}

				CoreApplicationServer us = ApplicationServerClient.Instance.ApplicationServer;
				CoreApplicationServer them = ApplicationServerClient.Instance.MasterApplicationServer;
				CollectionCriteria c = new CollectionCriteria(typeof(CoreApplicationServer), null, null);
				c.PageNumber = 1;
				c.PageSize = 20000;
				ServerResult sr = ClientServerConnection.Instance.ServiceRequest(them.ApplicationServerUri, "LanneDex.CrossFire.Common.DataServiceLayer.ICorePersistenceEngine", "FindObservableCollection",
					new object[]{c, false, null});

				if (!CheckServerResult(sr, "Unable to fetch ApplicationsServers from MAS"))
					return true;

				ObservableDSOCollection collection = sr.OperationResult as ObservableDSOCollection;

				if (collection == null)
					return true;
				foreach (CoreDSO serverInfo in collection)
				{
					// this is me
					if ((int)serverInfo[ObjectID] == us.ObjectID && ((int)serverInfo["SyncProvisionStatus"]) > us.SyncProvisionStatus)
					{
						if (us.SynchronizationStateIs(ApplicationServerSynchronizationState.SynchronizingRestore))
							return (false);
						SyncAppServer.SaveLocalSynchronizationState(ApplicationServerSynchronizationState.SynchronizingRestore);
						if (TraceSwitch.TraceError) Trace.WriteLine("ApplicationServer - the SAS Database has been restored");
						return (false);
					}
					// The local copy of the MAS record is ahead of what the MAS itself reports, so
					// the MAS database is treated as restored.
					if ((int)serverInfo[ObjectID] == them.ObjectID && (them.SyncProvisionStatus > ((int)serverInfo["SyncProvisionStatus"])))
					{
						if (us.SynchronizationStateIs(ApplicationServerSynchronizationState.SynchronizingMASRestored))
							return (false);
						SyncAppServer.SaveLocalSynchronizationState(ApplicationServerSynchronizationState.SynchronizingMASRestored);
						if (TraceSwitch.TraceError) Trace.WriteLine("ApplicationServer - the MAS Database has been restored");
						return (false);
					}
				}

				// lets get everything running since we dont provision
				UpdateSyncCounters();
			}
			catch (Exception e)
			{
				if (TraceSwitch.TraceError) Trace.WriteLine(e.ToString());
			}
			return (true);
		}

		/// <summary>
		/// check if we have to perform metadata cleanup.
		/// </summary>
		private static void CheckAndPerformMetaDataCleanup()
		{
			lock (MetaDataCleanupLock)
			{
				// A cleanup that is still running, or blocked in a wait, is never started a second
				// time. The same check is repeated below, just before a new thread is created.
				if (_cleanupThread != null)
					if (_cleanupThread.ThreadState == System.Threading.ThreadState.Running
						|| _cleanupThread.ThreadState == System.Threading.ThreadState.WaitSleepJoin)
						return;

				// perform cleanup if we haven't done one in _metaDataCleanupInterval time period
				TimeSpan elapsedSinceLastMetaDataCleanup = DateTime.Now - _lastPerformedMetaDataCleanup;
				if (elapsedSinceLastMetaDataCleanup < _metaDataCleanupInterval)
				{
					if (TraceSwitch.TraceVerbose) Trace.WriteLine("No metadata cleanup needed ... a cleanup was done recently");
					return;
				}

				// don't attempt a metadata cleanup more than once per hour in case something
				// happens with a satellite, we don't want to needlessly hammer.
				if (DateTime.Now - _lastMetaDataCleanupAttempt < Hour)
				{
					if (TraceSwitch.TraceVerbose) Trace.WriteLine("No metadata cleanup attempted ... a cleanup attempt was made and failed recently, or the system hasn't been up long enough");
					return;
				}

				_lastMetaDataCleanupAttempt = DateTime.Now;
				if (TraceSwitch.TraceVerbose) Trace.WriteLine("Time windows checked and a metadata cleanup will be attempted.");

				// On the master the partners are all satellites; on a satellite the only partner
				// is the master.
				CoreApplicationServer[] sats = ApplicationServerClient.Instance.ApplicationServerObjectArray.Where
					(
						appServer => ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer ? !appServer.IsMasterApplicationServer : appServer.IsMasterApplicationServer
					).ToArray();

				// if a cleanup thread is already running, let it continue.
				if (_cleanupThread != null)
					if (_cleanupThread.ThreadState == System.Threading.ThreadState.Running
						|| _cleanupThread.ThreadState == System.Threading.ThreadState.WaitSleepJoin)
						return;

				// if any partner isn't connected to this server, in the proper queue mode, and healthy.
				if (sats.Any(server => !ServerReadyForMetadataCleanup(server.ApplicationServerUri)))
				{
					if (TraceSwitch.TraceVerbose)
						Trace.WriteLine("Can't clean metadata at this time because one or more partners are not connected or not fully initialized");
					return;
				}

				if (SynchronizationState != SyncState.Idle
					&& SynchronizationState != SyncState.WaitForMaster)
				{
					if (TraceSwitch.TraceVerbose) Trace.WriteLine("Can't clean metadata at this time because we are provisioning or waiting to do so.");
					return;
				}

				_cleanupThread = new Thread(CheckPartnersAndPerformCleanup);
				_cleanupThread.Start(sats);
			}
		}
		private static void CheckPartnersAndPerformCleanup(object data)
		{
			if (TraceSwitch.TraceVerbose) Trace.WriteLine("Metadata attempt will be made.");

			// With the default 7 days this is 7 * 1440 = 10080 minutes; in the development domains
			// with an interval override it is 1440.
			int maxAgeInMinutes = _metaDataCleanupRetentionDays * DaysToMinutes;
			if (SyncProvider.PerformMetaDataCleanup(maxAgeInMinutes))
			{
				if (TraceSwitch.TraceVerbose) Trace.WriteLine("Metadata cleanup completed");
				// The last-cleanup time moves only on success, so a failed cleanup is tried again
				// once the hourly limit has passed.
				_lastPerformedMetaDataCleanup = DateTime.Now;
			}
			else
			{
				if (TraceSwitch.TraceWarning) Trace.WriteLine("Metadata cleanup attempt unsuccessful");
			}
		}

		private static bool ServerReadyForMetadataCleanup(Uri server)
		{
			// must be connected, in the correct queue state, and fully running.
			var result = SyncProvider.AppServerCanCleanMetadata(new ComparableUri(server));
			if (!result && TraceSwitch.TraceVerbose) Trace.WriteLine("Metadata attempt aborted because local app server not connected to one or more partner app servers");
			if (!result) return result;

			try
			{
				ServerResult sr =
					ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "RemoteServiceRequest",
						new object[]
						{
							server,
							typeof(IInternalSynchronizationServices).FullName,
							"GetMetadataCleanupInfo",
							new object[]
							{
								ApplicationServerClient.Instance.ApplicationServer.ApplicationServerUri.AbsoluteUri
							}
						});

				if (CheckServerResult(sr, "Metadata attempt aborted because unable to get partner app server status"))
				{
					// The partner's GetMetadataCleanupInfo returns false until its sync has
					// initialized.
					result = (bool)sr.OperationResult;
					if (!result && TraceSwitch.TraceVerbose) Trace.WriteLine("Metadata attempt aborted because partner app server status indicates it is not ready");
				}
				else
					result = false;
			}
			catch (Exception e)
			{
				if (TraceSwitch.TraceError) Trace.WriteLine(String.Format("ServerNotReadyForMetadataCleanup:  unexpected exception:  {0}", e));
				result = false;
			}

			return result;
		}

		/// <summary>
		/// This should be hooked into all invocations of IClientInterfaceEngine.ServiceRequest
		/// </summary>
		/// <param name="sr"></param>
		/// <param name="msg"></param>
		/// <returns></returns>
		internal static bool CheckServerResult(ServerResult sr, string msg, bool throwOnError = false)
		{
			if (sr == null)
			{
				if (TraceSwitch.TraceError) Trace.WriteLine(String.Format("ServiceRequest returned a null ... the service did not run.  {0}", msg));
				return false;
			}

			if (sr.Exception != null)
			{
				if (TraceSwitch.TraceError) Trace.WriteLine(String.Format("{0}{1}{2}", msg, Environment.NewLine, sr.Exception));
				if (throwOnError)
					throw (sr.Exception);
				return false;
			}

			if (sr.Fault == null)
				return true;

			if (TraceSwitch.TraceError) Trace.WriteLine(String.Format("{0}{1}{2}", msg, Environment.NewLine, sr.Fault));
			if (throwOnError)
				throw (new FaultException (sr.Fault.Message));
			return false;
		}

		
		/// <summary>
		/// Get the partitionID from a DataServiceObject
		/// </summary>
		/// <param name="dso"></param>
		/// <returns></returns>
		public static int? GetPartitionId(DataServiceObject dso)
		{
			ClassInfoHolder classInfo = DataServiceEngine.Instance.GetClassInfo(dso.ClassType);
			return GetPartitionId(dso, classInfo);
		}
		internal static int? GetPartitionId (DataServiceObject dso, ClassInfoHolder cih)
		{
			int? retval = null;

			string partitionColumn = GetPartitionIDColumnOrPropertyName(cih, true, true); 
			if (string.IsNullOrEmpty(partitionColumn))
				return (null);
			object origPartitionValue = dso[partitionColumn];
			if (origPartitionValue is int)
			{
				// The is-check above already guarantees the cast succeeds.
				try { retval = (int)origPartitionValue; } catch (InvalidCastException) { }
			}

			return (retval);
		}

		
		/// <summary>
		/// return the column or property name of the ID of the partition
		/// </summary>
		/// <param name="classInfo"></param>
		/// <param name="returnPropertyName"></param>
		/// <param name="findInAnyDB"></param>
		/// <returns></returns>
		internal static string GetPartitionIDColumnOrPropertyName(ClassInfoHolder classInfo, bool returnPropertyName, bool findInAnyDB)
		{
			string partitionColumn = string.Empty;
			foreach (ForeignKey fk in classInfo.ProviderGrammar.ForeignKeys)
			{
				// A foreign key to PARTITION.ObjectID is preferred; PartitionID, and after it
				// PartitionId, are used only when no such key exists.
				if (!string.IsNullOrEmpty(fk.LocalProperty) 
					&& fk.ForeignTable.Equals(Partition, StringComparison.OrdinalIgnoreCase) && fk.ForeignColumn.Equals(ObjectID, StringComparison.OrdinalIgnoreCase))
				{
					partitionColumn = returnPropertyName ? fk.LocalProperty : fk.LocalColumn;
					break;
				}
			}

			// have to use properties since we are called before columns have been annointed.
			if (string.IsNullOrEmpty(partitionColumn) && classInfo.ProperyMap.ContainsKey(PartitionID))
			{
				// When findInAnyDB is false, a partition property counts only if its type owns it.
				if (findInAnyDB || classInfo.ProperyMap[PartitionID].TypeOwner == null)
					partitionColumn = PartitionID;
			}
			if (string.IsNullOrEmpty(partitionColumn) && classInfo.ProperyMap.ContainsKey(PartitionId))
			{
				if (findInAnyDB || classInfo.ProperyMap[PartitionId].TypeOwner == null)
					partitionColumn = PartitionId;
			}
			return partitionColumn;
		}
	

		/// <summary> 
		/// Returns the Column name of the partition
		/// </summary>
		/// <param name="classInfo"></param>
		/// <returns></returns>
		internal static string GetPartitionIDColumnName(ClassInfoHolder classInfo)
		{
			return GetPartitionIDColumnOrPropertyName(classInfo, false, false);
		}

		internal static int Timeout { get; set; }
		#region IInternalSynchronizationServices Members (Master only)

		/// <summary>
		/// Check on the MAS whether the SAS at the passed in uri needs a fixup after a restore
		/// </summary>
		/// <param name="sasURI"></param>
		/// <returns></returns>
		public bool CheckMASForSASFixupSyncAfterRestore(string sasURI)
		{
			return (SyncProvider.CheckMASForSASFixupSyncAfterRestore(sasURI));
		}

		/// <summary>
		/// This will land up on the MAS
		/// </summary>
		/// <param name="sasURI"></param>
		public void SASCompletedFixupSyncAfterRestore(string sasURI)
		{
			ComparableUri sasComparableUri = new ComparableUri(sasURI);
			CoreApplicationServer satellite = ApplicationServerClient.Instance.ApplicationServerObjectArray.Select(
				t => t).Where(t => sasComparableUri == new ComparableUri(t.ApplicationServerUri)).FirstOrDefault();
			if (satellite == null)
				return;

			satellite.DBRestoreFixupNeeded = false;
			DataServiceEngine.Instance.PersistObject(satellite);
		}

		/// <summary>
		/// This will land up on the MAS
		/// </summary>
		static void NotifyMasterSASRestarting()
		{
			ClientServerConnection.Instance.ServiceRequestInterop(ApplicationServerClient.Instance.MasterApplicationServer.ApplicationServerUri,
				typeof(IInternalSynchronizationServices).FullName, "ResetSASQueue",
				new object[] { ApplicationServerClient.Instance.ApplicationServer.ApplicationServer});

		}

		/// <summary>
		/// A partner app server sent us its SyncState
		/// </summary>
		/// <param name="senderState"></param>
		/// <param name="appServerName"></param>
		public void NotifySyncState(int senderState, string appServerName)
		{
			SyncState state = (SyncState)senderState;
			if (TraceSwitch.TraceInfo) Trace.WriteLine(String.Format("sync status {0} received from {1}", Enum.GetName(typeof(SyncState), state), appServerName));

			if (appServerName.Equals(ApplicationServerClient.Instance.MasterApplicationServer.MachineName, StringComparison.OrdinalIgnoreCase))
			{
				MasterSentStatus(state);
				return;
			}
			SatelliteSentStatus(state, appServerName);
		}

		/// <summary>
		/// Send this server's SyncState to the partner at the passed in uri
		/// </summary>
		/// <param name="target"></param>
		/// <returns></returns>
		private static bool SendSyncState(Uri target)
		{
			SyncState state = SynchronizationState;
			if (TraceSwitch.TraceInfo) Trace.WriteLine(String.Format("sending sync status {0} to {1}", Enum.GetName(typeof(SyncState), state), target));

			ServerResult sr = ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "RemoteServiceRequest",
				new object[]
				{
					target,
					typeof(IInternalSynchronizationServices).FullName,
					"NotifySyncState",
					new object[]
					{
						(int)Convert.ChangeType(state, typeof(int), CultureInfo.CurrentCulture),
						ApplicationServerClient.Instance.ApplicationServer.MachineName
					}
				});
			return sr.Exception == null && sr.Fault == null;
		}

		#endregion IInternalSynchronizationServices Members (Master only)

		#region SynchronizationServices Members

		public int GetSyncState()
		{
			return (int)Convert.ChangeType(SynchronizationState, typeof(int), CultureInfo.CurrentCulture);
		}

		public int GetAppServerBlockSize()
		{
			return (SynchronizationQueueSupport.CurrentBlockSize);
		}

		public string FetchObjectName(string typeName, int objectID)
		{
			return  SyncProvider.FetchObjectName (typeName, objectID);
		}

		public string FetchObjectName(string typeName, Guid GUID)
		{
			return SyncProvider.FetchObjectName(typeName, GUID);
		}
		
		[CLSCompliant(false)]
		public void RemoveMASFromSAS(DataServiceObject sasDSO)
		{
			try
			{
				CoreApplicationServer sasToRemove = sasDSO as CoreApplicationServer;

				if (sasToRemove == null)
					return;

				// Rule bypass is turned on for this thread during removal, and the finally block
				// always pops it, even when an early return happens inside the try block.
				ThreadData.SetValue(DataServiceEngine.ByPassRulesForSepSAS, DataServiceEngine.PrivilegedGUID, true);
				ResetMASDBServerName();

				//get a fresh version of the MAS
				CoreApplicationServer masToRemove = DataServiceEngine.Instance.FindByPrimaryKey(ApplicationServerClient.Instance.MasterApplicationServer.ObjectKey, false) as CoreApplicationServer;
				if (masToRemove == null)
				{
					if (TraceSwitch.TraceError)
						Trace.WriteLine("Failed to get writable Master AppServer");
					return;
				}

				// Product services clean up first; then partitions move to the MAS before the
				// operator pairs and the MAS record are removed from this database.
				PerformProductRemoveSAS(sasToRemove);
				ReAssignPartitions(masToRemove, sasToRemove);	// move any partitions under the SAS to the MAS
				RemoveAppServerOperatorPair(masToRemove);		// The MAS can work with any partition the SAS is handling.

				// Remove any UDF Definitions not owned (inserted) by this appserver
				RemoveUnownedUDFs();

				// Remove Artifacts of the sync tables and other features we are loading in (claims journal, etc.)
				ServerResult sr = DataServiceEngine.Instance.ExecuteStoredProcedure(new SP_RemoveSyncArtifacts());
				CheckServerResult(sr, "RemoveSyncArtifacts did not complete");

				// Remove the MAS from the SAS database
				sr = DataServiceEngine.Instance.UpdateObject(masToRemove.ObjectKey, new string[] { "Status" }, new object[] { ApplicationServerStatus.Offline });
				CheckServerResult(sr, "RemoveMASFromSAS:  Could not set MAS status offline");
				sr = DataServiceEngine.Instance.DeleteObject(masToRemove.ObjectKey);
				CheckServerResult(sr, "RemoveMASFromSAS:  Could not delete MAS from SAS database");

				SyncAppServer.SaveLocalSynchronizationState(ApplicationServerSynchronizationState.Ready);

				sr = DataServiceEngine.Instance.ExecuteStoredProcedure(new SP_ChangeBRAVEBEXVersionToStandalone());
				CheckServerResult(sr, "ChangeBRAVEBEXVersionToStandalone did not complete");

			}
			finally
			{
				ThreadData.Pop(DataServiceEngine.ByPassRulesForSepSAS);
			}
		}

		/// <summary>
		/// Removes any UDF Definitions that are not owned (inserted) at this server (low road)
		/// </summary>
		/// <returns></returns>
		private static void RemoveUnownedUDFs()
		{
			ServerResult sr = DataServiceEngine.Instance.ExecuteStoredProcedure (new SP_GetUnknownUDFPartitions ());
			if (!CheckServerResult (sr, "SP_GetUnknownUDFPartitions did not complete"))
				return;

			SP_GetUnknownUDFPartitions sp = sr.OperationResult as SP_GetUnknownUDFPartitions;
			if (sp == null || sp.DataReturn == null)
				return;

			CoreUdfFieldDef rootUdf = null;
			foreach (CoreDSO retval in sp.DataReturn)
			{
				int UdfFieldDefID = (int)retval[ObjectID];
				CoreUdfFieldDef udf = DataServiceEngine.Instance.FindByPrimaryKey(new ObjectKey(typeof(CoreUdfFieldDef), UdfFieldDefID), true) as CoreUdfFieldDef;
				if (udf == null)
				{
					Trace.WriteLineIf(TraceSwitch.TraceError, String.Format ("RemoveUnownedUDF could not remove ObjectID '{0}' from dbo.UdfFieldDef", UdfFieldDefID));
					continue;
				}
				udf.MarkForDeletion = true;
				// All deletions are collected under the first UDF's container so that one persist
				// call deletes them together.
				if (rootUdf == null)
					rootUdf = udf;
				else
					rootUdf.Container.Add(udf);
			}
			if (rootUdf == null)
				return;

			sr = DataServiceEngine.Instance.PersistObject(rootUdf);
			CheckServerResult(sr, "RemoveUnownedUDFs got an error deleting udfs");
		}

		[CLSCompliant(false)]
		public void RemoveSASFromMAS(DataServiceObject sasDSO)
		{
			try
			{
				CoreApplicationServer sasToRemove1 = sasDSO as CoreApplicationServer;
				if (sasToRemove1 == null)
					return;

				ThreadData.SetValue(DataServiceEngine.ByPassRulesForSepSAS, DataServiceEngine.PrivilegedGUID, true);

				//get a fresh version of the SAS
				CoreApplicationServer sasToRemove = DataServiceEngine.Instance.
					FindByPrimaryKey(sasToRemove1.ObjectKey, false) as CoreApplicationServer;
				if (sasToRemove == null)
				{
					if (TraceSwitch.TraceError)
						Trace.WriteLine("Failed to get writable SAS");
					return;
				}

				PerformProductRemoveSAS(sasToRemove1);
				ReAssignPartitions(sasToRemove1, ApplicationServerClient.Instance.MasterApplicationServer);
				RemoveAppServerOperatorPair(sasToRemove1);

				ServerResult sr = DataServiceEngine.Instance.ExecuteStoredProcedure(new SP_CleanDBQueueForSASRemoval(sasToRemove1.MachineName));
				CheckServerResult(sr, "CleanDBQueue could not complete the removal of DBQueue, DBQueueData and DBQueueData rows for the SAS being removed \'{0}\'", sasToRemove1.Name);

				// Remove the offline SAS
				sr = DataServiceEngine.Instance.UpdateObject(sasToRemove.ObjectKey, new string[] { "Status" }, new object[] { ApplicationServerStatus.Offline });
				CheckServerResult(sr, "RemoveSASFromMAS:  Could not set SAS status offline");

				sr = DataServiceEngine.Instance.DeleteObject(sasToRemove1.ObjectKey);
				CheckServerResult(sr, "RemoveSASFromMAS:  Could not delete SAS \'{0}\' from MAS database", sasToRemove1.Name);
			}
			finally
			{
				ThreadData.Pop(DataServiceEngine.ByPassRulesForSepSAS);
			}
		}

		/// <summary>
		/// this method will look to Current environment for services of the form IProcessSASRemoval and
		/// ... and give them each a chance to remove the information they might have relating to updates
		/// to the passed in SAS... move their partitions  and BinaryContent and BinaryObjects? and so on..
		/// </summary>
		/// <param name="sasToRemove"></param>
		private static void PerformProductRemoveSAS(CoreApplicationServer sasToRemove)
		{
			var productTypes = TypeManager.Instance.FindTypesByInterface (typeof (IProcessSASRemoval));
			if (productTypes == null)
				return;
			try
			{
				// Each implementation runs on its own worker thread, so the rule bypass has to be
				// set on that thread. Any failure in the loop is only logged.
				Parallel.ForEach(productTypes, implementingType =>
					{
						try
						{
							ThreadData.SetValue(DataServiceEngine.ByPassRulesForSepSAS, DataServiceEngine.PrivilegedGUID, true);
							IProcessSASRemoval procService = implementingType.InvokeMember(null,
								BindingFlags.CreateInstance | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
								null,
								null,
								null,
								CultureInfo.InvariantCulture) as IProcessSASRemoval;
							procService.RemoveSAS(sasToRemove.ObjectID);
						}
						finally { ThreadData.Pop(DataServiceEngine.ByPassRulesForSepSAS); }
					});
			}
			catch (Exception e)
			{
				if (TraceSwitch.TraceError) Trace.WriteLine(String.Format("PerformProductRemoveSASFromSAS:  The attempt to remove the SAS at the product layer failed:  {0}", e));
			}
		}

		private static bool CheckServerResult(ServerResult sr, string message, params Object[] parameters)
		{
			// This overload treats a null result as success, unlike the public CheckServerResult
			// above.
			if (sr == null || (sr.Exception == null && sr.Fault == null))
				return (true);

			if (!TraceSwitch.TraceError)
				return (false);

			string reason = ":  unknown reason";
			if (sr.Exception != null)
				reason = ":  " + sr.Exception.ToString();
			else if (sr.Fault != null)
				reason = ":  " + sr.Fault;
			Trace.WriteLine(String.Format(message, parameters) + reason);
			return (false);
		}

		/// <summary>
		/// Remove SAS from CoreOperatorPair
		/// </summary>
		/// <param name="sasToRemove"></param>
		private static void RemoveAppServerOperatorPair(CoreApplicationServer sasToRemove)
		{
			DataServiceCollection coll = ClientServerConnection.Instance.FindCollection(typeof(AppServerOperatorPair), "AppServerID = ?", new object[] { sasToRemove.ObjectID }) as DataServiceCollection;
			if (coll == null)
			{
				if (TraceSwitch.TraceError)
					Trace.WriteLine(String.Format("RemoveAppServerOperatorPair:  Failed to get Operators related to SAS '{0}'", sasToRemove.Name));
				return;
			}
			using (coll)
			{
				foreach (AppServerOperatorPair asop in coll.OfType<AppServerOperatorPair>())
				{
					ServerResult sr = DataServiceEngine.Instance.DeleteObject(asop.ObjectKey);
					CheckServerResult(sr, "RemoveAppServerOperatorPair:  Failed to delete AppServerOperatorPair for Operator '{0}' from '{1}'", asop.OperatorID, sasToRemove.Name);
				}
			}
		}

		/// <summary>
		/// assigns partitions on a follow on basis to a MAS acquirer
		/// </summary>
		/// <param name="fromAppServer"></param>
		/// <param name="toAppServer"></param>
		private static void ReAssignPartitions(CoreApplicationServer fromAppServer, CoreApplicationServer toAppServer)
		{
			// At least one side must be the master.
			if (!fromAppServer.IsMasterApplicationServer && !toAppServer.IsMasterApplicationServer)
				throw new InvalidOperationException("ReAssignPartitions can only be used if the MAS is involved");

			DataServiceCollection coll = ClientServerConnection.Instance.FindCollection(typeof(CoreAppServerPartitions), "AppServerID = ?", new object[] { fromAppServer.ObjectID }) as DataServiceCollection;
			if (coll == null)
			{
				if (TraceSwitch.TraceError)
					Trace.WriteLine(String.Format("ReAssignPartitions:  Failed to get partitions owned by SAS '{0}'", fromAppServer.Name));
				return;
			}
			using (coll)
			{
				foreach (CoreAppServerPartitions asop in coll.OfType<CoreAppServerPartitions>())
				{
					asop.AppServerID = toAppServer.ObjectID;
					// Moved partitions lose their default and global flags. They are renamed with
					// the PARTITION_RENAME resource format, and the loop stops at the first
					// partition that cannot be found.
					asop.IsDefaultPartition = false; 
					asop.IsGlobalPartition = false;
					ServerResult sr = DataServiceEngine.Instance.PersistObject(asop, true);
					CheckServerResult(sr, "ReAssignPartitions:  Failed to change SAS partition '{0}' from '{1}' to {2}", asop.AppServerID, fromAppServer.Name, toAppServer.Name);

					ICorePartition part = asop.OwnedPartition;
					if (part == null)
					{
						if (TraceSwitch.TraceError) Trace.WriteLine("ReAssignPartitions: could not rename partition.");
						return;
					}

					string oldName = part.Name;
					part.Name = String.Format(Resource.PARTITION_RENAME, part.Name);
					sr = DataServiceEngine.Instance.PersistObject(part, true);
					CheckServerResult(sr, "ReAssignPartitions:  Failed to rename partition from '{0}' to '{1}'", oldName, part.Name);
				}

			}
		}

		#endregion

	}
}
