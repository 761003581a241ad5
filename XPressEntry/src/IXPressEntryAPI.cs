#pragma warning disable 108

using System;
using System.Data;
using System.ServiceModel;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;
using Ralvaria.Models;
using static Ralvaria.Models.modXPEModelDataTypes;
using Ralvaria.Utilities.Logging;

namespace XPressEntry
{
    /// <summary>
    /// IXPressEntryCommonAPI is reached directly and again through IXPressEntryEvents and
    /// IXPressEntryHealthCheck, but its operations appear once in the merged contract.
    /// SessionMode.Required forces a session-capable binding, which the duplex callback channel
    /// needs. EncryptAndSign makes WCF sign and encrypt every message. The events and delegates
    /// below, and Dispose from IDisposable, carry no OperationContract, so they never go on the
    /// wire and serve only code holding the implementing object.
    /// </summary>
    [ServiceContract(CallbackContract = typeof(IXPressEntryAPICallbacks), SessionMode = SessionMode.Required, ProtectionLevel =System.Net.Security.ProtectionLevel.EncryptAndSign)]
    public interface IXPressEntryAPI : IXPressEntryCommonAPI, IXPressEntryMusterAPI, IRalvariaRFIDReaders, IXPressEntryDataManagerControls, IXPressEntryEvents
    , IXPressEntryHealthCheck, IDisposable, IXPressEntryServerControls
    {
        //alerts
        event OnAlertEventsEventHandler OnAlertEvents;
        /// <summary>
        /// Same list-plus-count signature as the AlertEvents callback, so the values can be passed
        /// from one to the other unchanged.
        /// </summary>
        public delegate void OnAlertEventsEventHandler(List<AlertData> lstAlerts, int iQueueCount);

        //used by launcher to control the web server if there are changes
        event OnUpdateUIFromRFIDReaderChangesEventHandler OnUpdateUIFromRFIDReaderChanges;
        /// <summary>
        /// Parameters match UpdateUIFromRFIDReaderChanges in the callback contract: a numeric
        /// connection status first, then a local id.
        /// </summary>
        public delegate void OnUpdateUIFromRFIDReaderChangesEventHandler(int iConnectStatus, int localId);

        event OnUpdateUIActuateRelayEventHandler OnUpdateUIActuateRelay;
        /// <summary>
        /// Order matches UpdateUIActuateRelay in the callback contract: reader id, success flag,
        /// on/off flag, port, then error text.
        /// </summary>
        public delegate void OnUpdateUIActuateRelayEventHandler(int iRFIDReaderID, bool bSuccess, bool bOn, int iPort, string sErr);

        event OnUpdateUiFromFreedomBoardUpdatedEventHandler OnUpdateUiFromFreedomBoardUpdated;
        /// <summary>
        /// Same four integers, in the same order, as UpdateUiFromFreedomBoardUpdated in the
        /// callback contract.
        /// </summary>
        public delegate void OnUpdateUiFromFreedomBoardUpdatedEventHandler(int iRFID, int iBadges, int iBadgeLength, int iCurrentIndex);

        event OnRFIDMessageEventHandler OnRFIDMessage;
        /// <summary>
        /// Same five values, in the same order, as the RFIDMessage callback, whose log level
        /// parameter uses the same LOG_TYPE.
        /// </summary>
        public delegate void OnRFIDMessageEventHandler(LOG_TYPE LogLevel, string sMsg, string sIPAndPort, int iRFIDType, int iReaderID);

        event OnDataManagerLoggedEventEventHandler OnDataManagerLoggedEvent;
        /// <summary>
        /// The Guid is the same kind of key that the data manager controls (settings, table state,
        /// run sync) take as their first argument.
        /// </summary>
        public delegate void OnDataManagerLoggedEventEventHandler(Guid DMGuid, string sEvent, LOG_TYPE lvl);

        event OnLetsEncryptLoggedEventEventHandler OnLetsEncryptLoggedEvent;
        public delegate void OnLetsEncryptLoggedEventEventHandler(string sEvent, LOG_TYPE lvl);

        event OnZoneOccupanciesChangedEventHandler OnZoneOccupanciesChanged;
        /// <summary>
        /// Carries no arguments, so any occupancy figures must be fetched with a separate call such
        /// as GetZoneOccupants.
        /// </summary>
        public delegate void OnZoneOccupanciesChangedEventHandler();

        event OnUserZoneChangedEventHandler OnUserZoneChanged;
        public delegate void OnUserZoneChangedEventHandler(List<UserLastZoneData> lst);

        event OnServerLogActivityEventHandler OnServerLogActivity;
        public delegate void OnServerLogActivityEventHandler(List<LogEntry> lstLM);

        event OnMessageToClientsEventHandler OnMessageToClients;
        public delegate void OnMessageToClientsEventHandler(string sMsg);

        event OnSyncStatusChangeEventHandler OnSyncStatusChange;
        /// <summary>
        /// SyncType here is the modXPEModelDataTypes enum brought in by the using static directive,
        /// the same type DataManagerRunSync accepts.
        /// </summary>
        public delegate void OnSyncStatusChangeEventHandler(Guid DMGuid, SyncType SyncType, bool bRunning, bool bupdatedone);

        event OnReaderStreamConnectedEventHandler OnReaderStreamConnected;
        public delegate void OnReaderStreamConnectedEventHandler(ReaderData rData);

        event OnReaderStreamDisconnectedEventHandler OnReaderStreamDisconnected;
        public delegate void OnReaderStreamDisconnectedEventHandler(ReaderData rData);

        event OnReaderChangedEventHandler OnReaderChanged;
        public delegate void OnReaderChangedEventHandler(ReaderData rdr);

        event OnReaderSetupOccurredEventHandler OnReaderSetupOccurred;
        public delegate void OnReaderSetupOccurredEventHandler(ReaderData rdr);

        event OnReaderDoorChangedEventHandler OnReaderDoorChanged;
        public delegate void OnReaderDoorChangedEventHandler(ReaderData rdr);

        event OnDataUpdatedFromDataManagerOrImportEventHandler OnDataUpdatedFromDataManagerOrImport;
        /// <summary>
        /// Hashtable is untyped, so the keys and value types a handler reads depend on agreement
        /// with the sender; the signature constrains neither.
        /// </summary>
        public delegate void OnDataUpdatedFromDataManagerOrImportEventHandler(Hashtable ht);

        event OnServiceStatusChangedEventHandler OnServiceStatusChanged;
        /// <summary>
        /// Unlike the other events here, it has no counterpart in IXPressEntryAPICallbacks, so
        /// remote clients cannot receive it through the callback channel.
        /// </summary>
        public delegate void OnServiceStatusChangedEventHandler(bool bConnected, modXPEDataTypes.CONNECTION_STATUS iConnectedStatus, string sErr);

        event OnHandheldSetupNumberDevicesChangedEventHandler OnHandheldSetupNumberDevicesChanged;
        public delegate void OnHandheldSetupNumberDevicesChangedEventHandler(int iCount);

        event OnSettingsSavedEventHandler OnSettingsSaved;
        public delegate void OnSettingsSavedEventHandler(cSettingsVariables settings);

        event OnUDFsUpdatedEventHandler OnUDFsUpdated;
        public delegate void OnUDFsUpdatedEventHandler(List<UDFData> lUDFs);

        event OnUserHistoryClickedEventHandler OnUserHistoryClicked;
        public delegate void OnUserHistoryClickedEventHandler(string filter);

        event OnShowErrorMessageEventHandler OnShowErrorMessage;
        public delegate void OnShowErrorMessageEventHandler(string smsg);

        event OnEventModifiedEventHandler OnEventModified;
        public delegate void OnEventModifiedEventHandler(int iEventID);

        //there is new health check activity to query
        event OnNewHealthCheckActivityEventHandler OnNewHealthCheckActivity;
        /// <summary>
        /// GetHealthCheckHistory in IXPressEntryHealthCheck is the query that returns the rows as a
        /// DataTable.
        /// </summary>
        public delegate void OnNewHealthCheckActivityEventHandler();
   
        #region XPressEntry Passthrough Functions
        /// <summary>
        /// Cancels the server-side operations started under these ids (see OperationContextCollection.CancelAll).
        /// </summary>
        [OperationContract()]
        void CancelOperations(List<Guid> lstOperationIds);

        /// <summary>
        /// The boolean is the answer. sErr is sent and returned, so the caller reads any error text
        /// the server sets from its own variable after the call.
        /// </summary>
        [OperationContract()]
        bool IsBadgeNumberInUse(string sBadge, string sUserID, ref string sErr);

        /// <summary>
        /// Both ref parameters travel both ways: iBadgeId leaves as -1 by default and comes back
        /// holding whatever the server writes, and sErr likewise. Optional and
        /// DefaultParameterValue only fill in arguments for C# callers at compile time. The message
        /// always carries all four values.
        /// </summary>
        [OperationContract()]
        bool SaveOrUpdateBadge(BadgeData bd, [Optional, DefaultParameterValue("")] ref string sErr, [Optional, DefaultParameterValue(false)] bool bDeleteBadge, [Optional, DefaultParameterValue(-1)] ref int iBadgeId);

        [OperationContract()]
        bool DeleteBadge(int iID, [Optional, DefaultParameterValue("")] ref string sErr);

        [OperationContract()]
        List<BadgeData> GetBadges(int iLimit, int iOffset, int iID, [Optional, DefaultParameterValue("")] ref string sErr);

        [OperationContract()]
        List<ReaderData> GetAllReaders(ref string sErr);

        /// <summary>
        /// The -1 default for iReaderID is compiled into the calling code, not the WCF message, so
        /// the server always receives an explicit value.
        /// </summary>
        [OperationContract()]
        int GetIDScanReaderCount(ref string sErr, int iReaderID = -1);

        [OperationContract()]
        string GetIDScanLicense(ref string sErr);

        [OperationContract()]
        int GetIDScanLicenseCount(ref string sErr);

        [OperationContract()]
        List<ReaderData> GetAllHandhelds(ref string sErr);

        [OperationContract()]
        List<ReaderData> GetExternalReadersForPanel(int iPanelID, ref string sErr);

        [OperationContract()]
        List<ReaderData> GetReadersForTreeview(ref string sErr);


        [OperationContract()]
        List<DoorData> GetAllDoors(ref string sErr);

        [OperationContract()]
        List<ReaderData> GetFilteredReaders(bool bRFIDOnly, bool bEnabledOnly, [Optional, DefaultParameterValue("")] ref string sErr);

        [OperationContract()]
        List<ActivityData> GetBadgeActivity(int iLimit, int iOffset, [Optional, DefaultParameterValue("")] ref string sErr);

        /// <summary>
        /// lUDFs is a trailing optional list defaulting to null at the call site. The DataTable
        /// result is serialized with its schema, so column definitions reach the client with the
        /// rows.
        /// </summary>
        [OperationContract()]
        DataTable GetBadgeActivityDataTable(int iLimit, int iOffset, [Optional, DefaultParameterValue("")] ref string sErr, List<UDFData> lUDFs = null);

        [OperationContract()]
        List<AlertData> GetAlerts(int iLimit, int iOffset, [Optional, DefaultParameterValue("")] ref string sErr);

        [OperationContract()]
        List<AlarmActivityData> GetAlarms(int iLimit, int iOffset, string sFilter, [Optional, DefaultParameterValue("")] ref string sErr);

        [OperationContract()]
        int GetAlarmsCount(string sFilter, [Optional, DefaultParameterValue("")] ref string sErr);

        /// <summary>
        /// Every parameter has a default, so UpdateAlarms() with no arguments sends bAcknowledge
        /// true, iID -1 and a null list. With no sErr, the boolean is the only failure signal
        /// returned.
        /// </summary>
        [OperationContract()]
        bool UpdateAlarms(bool bAcknowledge = true, int iID = -1, List<int> lstAlarmIDs = null);

        /// <summary>
        /// Same shape as UpdateAlarms without the id list: UpdateAlerts() sends true and -1.
        /// </summary>
        [OperationContract()]
        bool UpdateAlerts(bool bAcknowledge = true, int iID = -1);

        [OperationContract()]
        LoggedInUserRoleData GetLoggedInRole();

        [OperationContract()]
        SettingsData GetSettingsData();

        /// <summary>
        /// sReaderName is ref, so the name the server writes comes back with the integer result.
        /// </summary>
        [OperationContract()]
        int FindOrCreateClientReader(string sComputerName, string sGuid, ref string sReaderName);

        [OperationContract()]
        DataTable GetBadgePrintingDatatable(int iUserID, int iBadgeID, ref string sErr);

        [OperationContract()]
        bool SendHandheldControlMessage(List<int> lstReaderIDs, int iControlMessage, int iUserID, string sMsg);

        /// <summary>
        /// Void but not marked IsOneWay, so the caller waits for the service's reply and a server
        /// fault surfaces at the call site, unlike the callback operations below.
        /// </summary>
        [OperationContract()]
        void DownloadSMSDataNow();

        [OperationContract()]
        List<UserData> GetZoneOccupants(List<int> lstZoneIDs, string sFilter, int iLimit, ref string sErr);

        /// <summary>
        /// Same arguments as GetZoneOccupants, with the result shaped as UserLastZoneData instead
        /// of UserData; Int32 and int are the same type.
        /// </summary>
        [OperationContract()]
        List<UserLastZoneData> GetZoneOccupantsAsUserLastZoneData(List<Int32> lstZoneIDs, string sFilter, int iLimit, ref string sErr);

        /// <summary>
        /// WCF rejects two operations with one name in a contract, so this overload of
        /// GetBadgeActivity is exposed as GetBadgeActivityWithFilters. Changing the Name breaks
        /// clients bound to that wire name.
        /// </summary>
        [OperationContract(Name = "GetBadgeActivityWithFilters")]
        List<ActivityData> GetBadgeActivity(ApplicationDataTypes filterType, List<int> lstFilterIDS, string sFilterText, DateTime dMoreRecentThan, int iLimit, int iOffset, ref string sErr);

        /// <summary>
        /// Renamed for the same reason as the filtered GetBadgeActivity overload, here to keep it
        /// apart from the paged GetBadgeActivityDataTable.
        /// </summary>
        [OperationContract(Name = "GetBadgeActivityDataTableWithFilters")]
        DataTable GetBadgeActivityDataTable(ApplicationDataTypes filterType, List<int> lstFilterIDS, string sFilterText, DateTime dMoreRecentThan, int iLimit, int iOffset, ref string sErr);

        [OperationContract()]
        string GetZoneLastChanged();

        [OperationContract()]
        DataTable GetTempBadges(ref string sErr);

        [OperationContract()]
        bool SetTempBadgeToUser(int iUserID, int iBadgeID, ref string sErr);

        [OperationContract()]
        string GetNextBadge();

        /// <summary>
        /// v is ref, so the VisitorData the server returns replaces what the caller's variable
        /// held.
        /// </summary>
        [OperationContract()]
        bool AddVisitorToUser(int iUserID, string sFirstName, string sLastName, int iBadgeID, ref VisitorData v, ref string sErr);

        [OperationContract()]
        bool DeleteVisitor(int iVisitorID, ref string sErr);

        /// <summary>
        /// iReaderID and sErr are ref and come back with the server's values, while bCreateDoor
        /// only travels to the server.
        /// </summary>
        [OperationContract()]
        bool CreateReader(ReaderData rdr, bool bCreateDoor, ref int iReaderID, ref string sErr);

        [OperationContract()]
        DoorData FindOrCreateDoor(string sName, string sErr);

        [OperationContract()]
        void UserLastZoneHasChanged(List<UserLastZoneData> lst);

        [OperationContract()]
        List<PictureData> GetPictures(List<int> lstUserIds, List<int> lstPictureIds,  bool bPicture, bool bThumbnail, bool bTiny, ref string sErr);

        [OperationContract()]
        bool ExitUser(int iUserID, int iReaderID, string sReason, ref string sErr);

        /// <summary>
        /// Of sixteen parameters, only actRet and sErr are ref, so they and the boolean are all the
        /// server returns. Every other argument, including sFullData after sErr, is input only.
        /// </summary>
        [OperationContract()]
        bool EnterExitUser(int iUserID, string sUserName, int iBadgeID, string sBadgeNo, bool bAccessGranted, int iReaderID, int iDoorID, DateTime dtTimestamp, bool bEntryDirection, ref BadgeActivityData actRet, string sMessage, int iOccupants, string sDestination, string sCompany, ref string sErr, string sFullData);

        /// <summary>
        /// Takes the same cSettingsVariables type that the SettingsSaved callback and the
        /// OnSettingsSaved event carry.
        /// </summary>
        [OperationContract()]
        void XPESettingsUpdated(cSettingsVariables settings);

        /// <summary>
        /// Takes the List&lt;ActivityData&gt; shape that ActivityCreatedCallback carries to
        /// clients.
        /// </summary>
        [OperationContract()]
        void ServerActivityData(List<ActivityData> lActivityData);

        /// <summary>
        /// Pairs by signature with the OnUserHistoryClicked callback and event, each taking one
        /// filter string.
        /// </summary>
        [OperationContract()]
        void UsersHistoryClicked(string sfilter);

        /// <summary>
        /// Pairs by signature with the OnShowErrorMessage callback and event.
        /// </summary>
        [OperationContract()]
        void ShowErrorMessage(string smsg);

        /// <summary>
        /// Takes the same list type as the UDFsUpdated callback and OnUDFsUpdated event.
        /// </summary>
        [OperationContract()]
        void XPEUDFsUpdated(List<UDFData> lUDFs);

        #endregion

        #region RFID passthrough stuff
        [OperationContract()]
        void UpdateCachedVersionsResponse(); //called after GetCachedVersionsOnClient
        #endregion

        [OperationContract()]
        void RunStartupImportIfRequired();

        [OperationContract()]
        List<ReaderData> GetConnectedReaderStreams();

        [OperationContract()]
        void AddToActivityQueue(List<string> lsEvents, string sClient);

        /// <summary>
        /// sQRDecoded is ref, so a second string comes back beside the returned setup string. Its
        /// empty default applies only at the C# call site.
        /// </summary>
        [OperationContract()]
        string BuildReaderSetupData(int iReaderID, [Optional, DefaultParameterValue("")] ref string sQRDecoded);

        //let service manager clear the connection and set up ID caches
        [OperationContract()]
        void ClearHTTPServiceCache();

        //can dump specific cache table on demand
        [OperationContract()]
        void DumpHTTPServiceCache(string sTable);


        [OperationContract()]
        void SetDebugHTTPCacheForTable(string sTable, int iLevel, bool bEnabled);

        #region XPressEntryModel Generic Data Functions

        // find objects by any filter (must match application type)
        [OperationContract()]
        List<BaseData> FindDataObjects(ApplicationDataTypes tName, string sFilters, int iLimit, int iOffset, string sOrder, ref string sErr);

        /// <summary>
        /// The ApplicationDataTypes value picks which kind of record is read. The result is typed
        /// as BaseData, so callers cast it to reach members of the concrete type.
        /// </summary>
        [OperationContract()]
        BaseData GetDataObject(ApplicationDataTypes XPEType, int iXPressEntryID, ref string sErr);

        /// <summary>
        /// Same lookup as GetDataObject but keyed by an external string id instead of the integer
        /// XPressEntryID.
        /// </summary>
        [OperationContract()]
        BaseData GetDataObjectByExternalID(ApplicationDataTypes XPEType, string sExternalID, ref string sErr);

        //can get count of any CDS table
        [OperationContract()]
        int GetDataObjectCount(ApplicationDataTypes tName, string sField, string sFilters, ref string sErr);

        // create or update data objects intelligently (error if not existing and XPressEntryID not supplied
        [OperationContract()]
        bool UpdateOrCreateDataObject(ref BaseData oData, ref string sErr);

        //data object was updated server side and dispatched on callbacks to all clients
        [OperationContract()]
        void DataObjectsUpdated(List<BaseData> lst);

        /// <summary>
        /// Deletion mirrors the two lookups: this one by external string id, DeleteDataObject by
        /// integer XPressEntryID.
        /// </summary>
        [OperationContract()]
        bool DeleteDataObjectByExternal(ApplicationDataTypes XPEType, string sExternalID, ref string sErr);

        [OperationContract()]
        bool DeleteDataObject(ApplicationDataTypes XPEType, int iXPressEntryID, ref string sErr);

        /// <summary>
        /// Takes the whole BaseData rather than an id, alongside the type selector.
        /// </summary>
        [OperationContract()]
        bool RestoreDataObject(ApplicationDataTypes XPEType, BaseData bd, ref string sErr);

        /// <summary>
        /// dataObj is ref, so the object the server fills replaces the caller's. The two boolean
        /// flags are independent of each other.
        /// </summary>
        [OperationContract()]
        bool GetDataObjectAndDepedencies(ApplicationDataTypes XPEType, bool bGetDeleted, bool bGetDeletedDependencies,  ref BaseData dataObj, ref string sErr);

        #endregion
    }

    /// <summary>
    /// Every operation here is one-way, so the service does not wait for a reply, and a client
    /// cannot return a value or a fault through them. Inheriting both callback interfaces lets this
    /// type serve as the callback for IXPressEntryAPI, whose bases name those two.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
    public interface IXPressEntryAPICallbacks : IXPressEntryEventsCallbacks, IXPressEntryHealthCheckCallbacks
    {
        [OperationContract(IsOneWay = true)]
        void DataManagerLoggedEvent(Guid DMGuid, string sEvent, LOG_TYPE lvl);

        [OperationContract(IsOneWay = true)]
        void LetsEncryptLoggedEvent(string sEvent, LOG_TYPE lvl);

        [OperationContract(IsOneWay = true)]
        void ZoneOccupanciesChanged();

        [OperationContract(IsOneWay = true)]
        void UserZoneChanged(List<UserLastZoneData> lst);

        [OperationContract(IsOneWay = true)]
        void SyncStatusChange(Guid DMGuid, SyncType SyncType, bool bRunning, bool bupdatedone);

        [OperationContract(IsOneWay = true)]
        void AlertEvents(List<AlertData> lstAlerts, int iQueueCount);

        [OperationContract(IsOneWay = true)]
        void MessageToClients(string sMsg);

        [OperationContract(IsOneWay = true)]
        void ServerLogActivity(List<LogEntry> lstLM);

        [OperationContract(IsOneWay = true)]
        void ReaderStreamConnected(ReaderData rData);

        [OperationContract(IsOneWay = true)]
        void ReaderStreamDisconnected(ReaderData rData);

        [OperationContract(IsOneWay = true)]
        void ReaderDoorChanged(ReaderData rdr);

        [OperationContract(IsOneWay = true)]
        void ReaderChanged(ReaderData rdr);

        [OperationContract(IsOneWay = true)]
        void ReaderSetupOccurred(ReaderData rdr);

        [OperationContract(IsOneWay = true)]
        void HandheldSetupNumberDevicesChanged(int iCount);

        [OperationContract(IsOneWay = true)]
        void DataUpdatedFromDataManagerOrImport(Hashtable ht);

        [OperationContract(IsOneWay = true)]
        void UpdateUIFromRFIDReaderChanges(int iConnectionStatus, int localId);

        [OperationContract(IsOneWay = true)]
        void UpdateUIActuateRelay(int iRFIDReaderID, bool bSuccess, bool bOn, int iPort, string sErr);

        [OperationContract(IsOneWay = true)]
        void UpdateUiFromFreedomBoardUpdated(int iRFID, int iBadges, int iBadgeLength, int iCurrentIndex);

        [OperationContract(IsOneWay = true)]
        void RFIDMessage(LOG_TYPE lvl, string sMsg, string sIPAndPort, int iRFIDType, int iReaderID);

        /// <summary>
        /// The delegate and event sit beside AlarmCreatedCallback but have no OperationContract, so
        /// they exist only on the client's callback object and are never sent over the channel.
        /// </summary>
        public delegate void AlarmCreatedEventHandler(AlarmActivityData alarmData);

        [OperationContract(IsOneWay = true)]
        void AlarmCreatedCallback(AlarmActivityData alarmData);

        public event AlarmCreatedEventHandler AlarmCreated;

        /// <summary>
        /// Local-only, like AlarmCreated, pairing with ActivityCreatedCallback's
        /// List&lt;ActivityData&gt;.
        /// </summary>
        public delegate void ActivityCreatedEventHandler(List<ActivityData> lst);

        [OperationContract(IsOneWay = true)]
        void ActivityCreatedCallback(List<ActivityData> lst);

        public event ActivityCreatedEventHandler ActivityCreated;

        /// <summary>
        /// Local events that pair with the two callbacks below, each carrying List&lt;BaseData&gt;.
        /// </summary>
        public delegate void DataObjectsChangedEventHandler(List<BaseData> lst);
        public event DataObjectsChangedEventHandler DataObjectsChanged;

        public delegate void DataObjectsDeletedEventHandler(List<BaseData> lst);
        public event DataObjectsDeletedEventHandler DataObjectsDeleted;

        [OperationContract(IsOneWay = true)]
        void DataObjectsChangedCallBack(List<BaseData> lst);

        [OperationContract(IsOneWay = true)]
        void DataObjectsDeletedCallBack(List<BaseData> lst);

        [OperationContract(IsOneWay = true)]
        void SettingsSaved(cSettingsVariables settings);

        [OperationContract(IsOneWay = true)]
        void UDFsUpdated(List<UDFData> lUDFs);

        /// <summary>
        /// Shares its name with the event in IXPressEntryAPI; being in a different interface, the
        /// two do not collide.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void OnUserHistoryClicked(string filterString);

        [OperationContract(IsOneWay = true)]
        void OnShowErrorMessage(string smsg);

    }

}
