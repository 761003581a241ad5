using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    /// <summary>
    /// Lists server synchronization services between Master and Sat only
    /// </summary>
    [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.SatelliteServers)]
    public interface IInternalSynchronizationServices : IEnterpriseOperations
    {
        /// <summary>
        /// Get the MAS DB server. See RFR 663617
        /// </summary>
        /// <param name="callerVersion"></param>
        /// <returns></returns>
        [System.Obsolete("Use GetMASDBName(sasUri, sasSDKVersion)")]
        string GetDBServerName(string callerVersion);

        /// <summary>
        /// Gets the MAS DB name.
        /// </summary>
        /// <returns>Returns both the DB name/servername/etc.</returns>
        string GetMASDBName(string sasUri,System.Version sasSDKVersion);

        /// <summary>
        /// Get MAS Sync Info, like synchro batchsize currently used on the Master.
        /// </summary>
        /// <param name="sasUri">Sat Uri for which to create sync info, really used to punish
        /// SASes before 2013</param>
        /// <param name="sasSDKVersion">SDK version for the SAS in question</param>
        /// <returns></returns>
        SyncInfo GetMASSyncInfo(string sasUri,Version sasSDKVersion);

        /// <summary>
        /// Controls P2 generated "fall-back" mode on sat
        /// * WARNING * this method can be called multiple times before fallback forcing timer exprires.
        /// * Make sure that the timeout value is set accordingly in settings
        /// </summary>
        void EnterRestartRequiredMode(int reason);

        /// <summary>
        /// (private interface?)
        /// </summary>
        void EnterRestartRequiredMode();

        /// <summary>
        /// Used to verify sync data assemblies, nothing else! (used by P1 and GlobalAudit).
        /// </summary>
        bool VerifyAssembly(string assemblyName);

        /// <summary>
        /// Insert a DB block at the server
        /// </summary>
        /// <param name="block">array of DB rows</param>
        /// <returns>true if operation is ok, false if not</returns>
        bool TransferBlockToServer(byte[][] block, bool highpriority);

        /// <summary>
        /// Resets the sync queue on a SAS for a given application server.
        /// </summary>
        /// <param name="sasAppServerName">the name of the SAS sync queue to reset</param>
        void ResetSASQueue(string sasAppServerName);

        /// <summary>
        /// Fixup sync partners that have become out-of-sync because a DB was restored from backup
        /// </summary>
        /// <param name="dbRestored">0: agnostic, 1: MAS, 2: SAS</param>
        /// <param name="masterDbServerName">If a SAS is in restore mode, it will pass the MAS DB
        /// server name to the MAS appserver so that restoring a MAS DB may be detected</param>
        void FixupSyncPartnerAfterRestore(int dbRestored, string masterDbServerName);

        /// <summary>
        /// Notify sync host (MAS) about other SAS syncstate (i.e. not "sync")
        /// </summary>
        /// <param name="syncState">GeneralObjects.GeneralObjects.SatSyncState</param>
        /// <param name="appServerName">restarting sas machinename (.identity)</param>
        void NotifySyncState(int syncState, string appServerName);

        /// <summary>
        /// Gets the sync state.
        /// </summary>
        /// <returns>SatSyncStates</returns>
        int GetSyncState();

        /// <summary>
        /// Calls IProvision.FetchObjectName({ typeof(a),"Always Fetch Something!"})
        /// </summary>
        /// <param name="typeName"></param>
        /// <param name="objectID"></param>
        /// <returns></returns>
        string FetchObjectName(string typeName, int objectID);

        /// <summary>
        /// Tell MAS that this SAS in coming up and demands a sync for fixup.
        /// </summary>
        /// <param name="sasURI"></param>
        /// <returns></returns>
        bool CheckMASForSASFixupSyncAfterRestore(string sasURI);

        /// <summary>
        /// Tell MAS that this SAS has successfully fixed-up itself and lets MAS know
        /// what changes were applied last.
        /// </summary>
        /// <param name="sasURI">URI of the sat.</param>
        void SASCompletedFixupSyncAfterRestore(string sasURI);

        /// <summary>
        /// GSC
        /// check if metadata expired date has passed.
        /// It will generate an action event if previous is true.
        /// </summary>
        /// <param name="partnerUri">Client URI on which to perform this operation</param>
        /// <returns>true if metadeletion should have happend by now</returns>
        bool GetMetadataCleanupInfo(string partnerUri);

        /// <summary>
        /// Get the block size created on MAS.
        /// </summary>
        /// <returns></returns>
        int GetAppServerBlockSize();

        /// <summary>
        /// Get Sync scopes present on MAS
        /// </summary>
        /// <returns></returns>
        ScopeDictionary GetSyncScopes();

        /// <summary>
        /// Notify that a SAS has requested a restart (from provision)
        /// </summary>
        /// <param name="nameOfSAS">URI of the SAS in restart (e.g. in provision) (i.e. ignore this mode
        /// when synchronizing since this SAS is unreachable.</param>
        void NoteSASInRestart(string nameOfSAS);

        /// <summary>
        /// Calls IProvision.FetchObjectName({ typeof(a),"Always Fetch Something!"})
        /// </summary>
        /// <param name="typeName"></param>
        /// <param name="GUID"></param>
        /// <returns></returns>
        string FetchObjectName(string typeName, Guid GUID);
    }
}
