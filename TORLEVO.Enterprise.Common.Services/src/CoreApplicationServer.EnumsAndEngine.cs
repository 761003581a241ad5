using System;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Extensions;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.Services
{
    /// <summary>
    /// Constants that define the value of the enum types defined below. Using the enum values
    /// can have a negative impact on client applications that date back to releases prior to the
    /// existence of these enums. With this in mind they are left here as constants so that we can be 
    /// sure nothing is broken.
    /// </summary>
    [DataContract(Namespace = "TORLEVO.Enterprise.Common.Services")]
    public static class ApplicationServerRouting
    {
        /// <summary>No redirection/direct call to the stand-alone Server.</summary>
        public const int NoRedirect = 0;
        /// <summary>Broadcast the call to all reachable application servers.</summary>
        public const int BroadcastAll = 1;
    }

    /// <summary>
    /// ApplicationServerStatus enum.
    /// It is expected that this list may grow as we add more status values.
    /// </summary>
    [DataContract(Namespace = "TORLEVO.Enterprise.Common.Services")]
    public enum ApplicationServerStatus
    {
        /// <summary>Indicates that the application server status is unknown.</summary>
        [EnumMember]
        Unknown = 0,
        /// <summary>Indicates that the application server is online.</summary>
        [EnumMember]
        Online = 1,
        /// <summary>Indicates that the application server is offline.</summary>
        [EnumMember]
        Offline = 2,
        [EnumMember]
        Ready = 3,
        [EnumMember]
        Starting = 4,
        [EnumMember]
        Started = 5,
        [EnumMember]
        ActivePendingDisconnect = 6,
        [EnumMember]
        ReadyPendingDisconnect = 7,
        [EnumMember]
        Failed = 8,
        [EnumMember]
        StartupFailure = 9,
        [EnumMember]
        Incompatible = 10,
        [EnumMember]
        CertificateFailure = 11,
        [EnumMember]
        CertificateRevoked = 12,
        [EnumMember]
        Maintenance = 13,
        [EnumMember]
        Synchronized = 14
    }

    /// <summary>
    /// ApplicationServerSynchronizationState enum.
    /// </summary>
    [DataContract]
    public enum ApplicationServerSynchronizationState
    {
        /// <summary>Indicates that the application server synchronization state is unknown.</summary>
        [EnumMember]
        Unknown = 0,
        /// <summary>Indicates that the application server synchronization state is standalone.</summary>
        [EnumMember]
        Standalone = 1,
        /// <summary>Indicates that the application server synchronization state is initializing.</summary>
        [EnumMember]
        Initializing = 2,
        /// <summary>Indicates that the application server synchronization state is out-of-date.</summary>
        [EnumMember]
        OutDated = 3,
        /// <summary>Indicates that the application server synchronization state is synchronizing.</summary>
        [EnumMember]
        Synchronizing = 4,
        /// <summary>Indicates that the application server synchronization state is requires restart.</summary>
        [EnumMember]
        RequiresRestart = 5,
        /// <summary>Indicates that the application server synchronization state is incompatible version.</summary>
        [EnumMember]
        IncompatibleVersion = 6,
        /// <summary>Indicates that the application server synchronization state is configuration error.</summary>
        [EnumMember]
        ConfigurationError = 7,
        /// <summary>Indicates that the application server synchronization state is synchronizing with conflicts.</summary>
        [EnumMember]
        SynchronizingWithConflicts = 8,
        /// <summary>Indicates that the application server synchronization state is synchronizing MAS restored.</summary>
        [EnumMember]
        SynchronizingMASRestored = 9,
        /// <summary>Indicates that the application server synchronization state is synchronizing SAS restored.</summary>
        [EnumMember]
        SynchronizingSASRestored = 10,
        [EnumMember]
        Disabled = 11,
        [EnumMember]
        FatalError = 12,
        [EnumMember]
        FullyStartedUp = 13,
        [EnumMember]
        InSyncupStallingPlease = 14,
        [EnumMember]
        MasterServerUndefined = 15,
        [EnumMember]
        Ready = 16,
        [EnumMember]
        SasWaitingForMasterAfterRestore = 17,
        [EnumMember]
        ServerMasterUnavailable = 18,
        [EnumMember]
        Started = 19,
        [EnumMember]
        Suspended = 20,
        [EnumMember]
        SynchronizingRestore = 21,
        [EnumMember]
        Updated = 23
    }

    /// <summary>
    /// ApplicationServerSynchronizationStatus enum. 
    /// Indicates the sync status of the app server.
    /// </summary>
    [DataContract]
    public enum ApplicationServerSynchronizationStatus
    {
        /// <summary>Indicates that the application server synchronization status is unknown.</summary>
        [EnumMember]
        Unknown = 0,
        /// <summary>Indicates that the application server synchronization status is synchronizing.</summary>
        [EnumMember]
        SynchronizingNormally = 1,
        /// <summary>Indicates that the application server synchronization status is synchronizing with warnings.</summary>
        [EnumMember]
        SynchronizingWarnings = 2,
        /// <summary>Indicates that the application server synchronization status is requires restart.</summary>
        [EnumMember]
        RequiresRestart = 3,
        /// <summary>Indicates that the application server synchronization status is incompatible version.</summary>
        [EnumMember]
        IncompatibleVersion = 4,
        /// <summary>Indicates that the application server synchronization status is configuration error.</summary>
        [EnumMember]
        ConfigurationError = 5,
        /// <summary>Indicates that the application server synchronization status is synchronizing with conflicts.</summary>
        [EnumMember]
        SynchronizingWithConflicts = 6,
        /// <summary>Indicates that the application server synchronization status is synchronizing MAS restored.</summary>
        [EnumMember]
        SynchronizingMASRestored = 7,
        /// <summary>Indicates that the application server synchronization status is synchronizing SAS restored.</summary>
        [EnumMember]
        SynchronizingSASRestored = 8,
        /// <summary>Indicates that the application server synchronization status is synchronizing with different MAS versions.</summary>
        [EnumMember]
        SynchronizingDifferentVersionsMAS = 9,
        /// <summary>Indicates that the application server synchronization status is synchronizing with different SAS versions.</summary>
        [EnumMember]
        SynchronizingDifferentVersionsSAS = 10,
        /// <summary>Indicates that the application server synchronization status is standalone.</summary>
        [EnumMember]
        Standalone = 11,
        [EnumMember]
        SynchronizationStatusDone = 12
    }

    /// <summary>
    /// ApplicationServerWebBridgeState enum.
    /// </summary>
    [DataContract]
    public enum ApplicationServerWebBridgeState
    {
        /// <summary>Indicates that the application server web bridge state is unknown.</summary>
        [EnumMember]
        Unknown = 0,
        /// <summary>Indicates that the application server web bridge state is not licensed.</summary>
        [EnumMember]
        NotLicensed = 1,
        /// <summary>Indicates that the application server web bridge state is unknown license.</summary>
        [EnumMember]
        UnknownLicense = 2,
        /// <summary>Indicates that the application server web bridge state is connected with error.</summary>
        [EnumMember]
        ConnectedWithError = 3,
        /// <summary>Indicates that the application server web bridge state is connection rejected.</summary>
        [EnumMember]
        ConnectionRejected = 4,
        /// <summary>Indicates that the application server web bridge state is disconnected.</summary>
        [EnumMember]
        Disconnected = 5,
        /// <summary>Indicates that the application server web bridge state is connected.</summary>
        [EnumMember]
        Connected = 6,
    }

    /// <summary>
    /// Application server engine service contract.
    /// </summary>
    [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.CoreServices)]
    public interface CoreApplicationServerEngine
    {
        #region Properties

        /// <summary>
        /// IsMultiServerEnvironment property.
        /// </summary>
        bool IsMultiServerEnvironment { get; }

        #endregion Properties

        #region Methods

		/// <summary>
		/// Checks if the user is authorized to use multi application server environment.
		/// </summary>
		/// <returns>True if the user is authorized to use multi application server environment.</returns>
        bool CheckMultiAppServerAuthorization();
		
		/// <summary>
        /// AvailableApplicationServers method. 
        /// This method is only available on the MAS and returns a list of all 
        /// available Application Servers and their status.
        /// </summary>
        /// <returns>A list of available application servers and their status.</returns>
        object AvailableApplicationServers();

        /// <summary>
        /// AvailableApplicationServers method. 
        /// This method is only available on the MAS and returns a list of all 
        /// available Application Servers and their status.
        /// </summary>
        /// <param name="requestFromClient">indicates whether request coming from client or not.</param>
        /// <returns>A list of available application servers and their status.</returns>
        object AvailableApplicationServers(bool requestFromClient);

        /// <summary>
        /// Returns SDK version.
        /// </summary>
        /// <returns>System.Version type which contains SDK version</returns>
        System.Version GetSDKVersion();

        /// <summary>
        /// Returns SDK version.
        /// </summary>
        /// <param name="appServerUri">appServerUri parameter.</param>
        /// <returns>System.Version type which contains SDK version</returns>
        System.Version GetSDKVersion(string appServerUri);

        /// <summary>
        /// Internal to Core operator when Client Operator loggs in to SAS. Called from
        /// Verify Access [X] button from where Operator attempts to separate SAS from MAS 
        /// that is what deletes it from the MAS database.
        /// </summary>
        /// <param name="sasToSeparateUri">sasToSeparateUri parameter.</param>
        void SeparateSASFromEnterprise(string sasToSeparateUri);

		/// <summary>
        /// Called on the MAS to remove a specified SAS record from the MAS database and prevent sync.
        /// </summary>
        /// <param name="sasToRemoveUri">sasToRemoveUri as parameter.</param>
        [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.ExternalServices | CallerTypes.SAS)]
        void RemoveSASFromMAS(string sasToRemoveUri);

        /// <summary>
        /// Informs this SAS that the MAS has been removed, and it should be uninstalled. Initializes an uninstall by stopping the
        /// sync, setting a value in the registry (continue after restart : set to uninstall), and restarting.
        /// </summary>
        /// <param name="sasToRemoveUri">sasToRemoveUri as parameter.</param>
        [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.ExternalServices | CallerTypes.MAS)]
        void RemoveMASFromSAS(string sasToRemoveUri);
        #endregion Methods
    }
}
