#pragma warning disable 108

using System;
using System.Collections.Generic;
using System.Collections;
using System.ServiceModel;
using System.Data;
using System.Runtime.InteropServices;
using Ralvaria.Models;
using static Ralvaria.Models.modXPEModelDataTypes;
using Ralvaria.Utilities.Logging;

namespace XPressEntry
{
    /// <summary>
    /// All three operations are request-reply. IXPressEntryEvents, IXPressEntryHealthCheck and
    /// IXPressEntryAPI inherit them, so any of those endpoints exposes them.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, ProtectionLevel = System.Net.Security.ProtectionLevel.EncryptAndSign)]
    public interface IXPressEntryCommonAPI
    {
        [OperationContract()]
        void SubscribeClient(string sName);

        [OperationContract()]
        void UnsubscribeClient();

        /// <summary>
        /// Takes and returns nothing, so its only outcome is whether the round trip completes or
        /// faults.
        /// </summary>
        [OperationContract()]
        void SilentPing();
    }

    [ServiceContract(SessionMode = SessionMode.Required, ProtectionLevel = System.Net.Security.ProtectionLevel.EncryptAndSign)]
    public interface IXPressEntryDataManagerControls
    {
        //data manager communications
        [OperationContract()]
        void DataManagerRestartAll();

        /// <summary>
        /// The settings travel as an untyped Hashtable, so sender and receiver must agree on its
        /// keys.
        /// </summary>
        [OperationContract()]
        void DataManagerSettingsUpdated(Guid DMGuid, Hashtable htsettings);

        [OperationContract()]
        void DataManagerTableStateChanged(Guid DMGuid, string sKey, string sValue);

        /// <summary>
        /// Written with the full modXPEModelDataTypes prefix, it names the same SyncType that
        /// SyncStatusChange uses through the using static directive.
        /// </summary>
        [OperationContract()]
        void DataManagerRunSync(Guid DMGuid, modXPEModelDataTypes.SyncType st);
    }

    /// <summary>
    /// Naming IXPressEntryEventsCallbacks here is why IXPressEntryAPICallbacks must inherit that
    /// interface.
    /// </summary>
    [ServiceContract(CallbackContract = typeof(IXPressEntryEventsCallbacks), SessionMode = SessionMode.Required, ProtectionLevel = System.Net.Security.ProtectionLevel.EncryptAndSign)]
    public interface IXPressEntryEvents : IXPressEntryCommonAPI
    {
        #region XPressEntry Event Management Functions

        [OperationContract()]
        List<EventData> ListEvents(string sSearchVal, bool bIncludeArchived, bool bOnlyUpcomingEvents, ref string sErr);

        /// <summary>
        /// Ev is ref, so the EventData the server returns replaces the caller's variable.
        /// </summary>
        [OperationContract()]
        bool SaveEvent(ref EventData Ev, ref string sErr);

        [OperationContract()]
        EventData LoadEvent(int iEventID, ref string sErr);

        [OperationContract()]
        bool DeleteEvent(int iEventID, ref string sErr);

        [OperationContract()]
        bool DeleteEventActivities(List<int> lstActivityIDs, ref string sErr);

        //for event edit
        [OperationContract()]
        List<CompanyData> GetCompanies(ref string sErr);

        [OperationContract()]
        List<GroupData> GetGroups(ref string sErr);

        [OperationContract()]
        List<GroupUserData> GetGroupUsers(ref string sErr);

        [OperationContract()]
        List<ZoneData> GetZones(ref string sErr);

        [OperationContract()]
        List<UserData> GetUsersForGroups(List<int> lstGroupIDs, ref string serr);


        #endregion

        #region Dashboard UI
        /// <summary>
        /// Exposed on the wire as EventsGetUsers; clients bind to that name, not to GetUsers.
        /// </summary>
        [OperationContract(Name = "EventsGetUsers")]
        List<UserData> GetUsers(int iLimit, int iOffset, [Optional, DefaultParameterValue(-1)] int iID, [Optional, DefaultParameterValue("")] ref string sErr, [Optional, DefaultParameterValue("")] string sFilter, [Optional, DefaultParameterValue(-1)] ref int iTotalAvailable, bool bLoadUDFs = false);

        /// <summary>
        /// iPage and iTotalAvailable are ref and come back with whatever values the server writes.
        /// </summary>
        [OperationContract()]
        List<UserData> GetUsersWithIncrement(int iUserID, int iLImit, ref int iPage, string sFilter, ref int iTotalAvailable, [Optional, DefaultParameterValue("")] ref string sErr);
        #endregion

        #region REport Generation

        [OperationContract()]
        DataTable ListEventActivities(int iEventID, ref string sErr);

        [OperationContract()]
        DataTable ListSpecificEventActivities(List<int> lst, ref string sErr);

        #endregion

    }

    [ServiceContract(SessionMode = SessionMode.Required, ProtectionLevel = System.Net.Security.ProtectionLevel.EncryptAndSign)]
    public interface IXPressEntryEventsCallbacks
    {
        [OperationContract(IsOneWay = true)]
        void EventModified(int iEventID);
    }

}
