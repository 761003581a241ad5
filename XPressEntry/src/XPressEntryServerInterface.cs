/*
 * Declares two WCF service contracts that require a session and encrypted, signed messages: one
 * for muster operations at a muster site and one for server upkeep. Most muster operations return
 * a bool and pass error text back through the ref sErr parameter, while list and table data come
 * back as return values. Any binding that hosts or calls these contracts must support sessions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;
using System.Threading.Tasks;
using Ralvaria.Models;
using Ralvaria.Utilities;

namespace XPressEntry;

[ServiceContract(SessionMode = SessionMode.Required,
    ProtectionLevel = System.Net.Security.ProtectionLevel.EncryptAndSign)]
public interface IXPressEntryMusterAPI
{
    /// <summary>
    /// Records one scan with each identifier passed separately, whereas MusterUsers takes a list of
    /// MusterActivityData items.
    /// </summary>
    [OperationContract]
    bool MusterUser(int iMusterSiteID, int iStartZoneID, int iMusterZoneID, DateTime dtTime, int iUserID,
        string sUsername, int iBadgeID, string sBadgeNo, int iReaderID, ref string sErr);

    [OperationContract]
    bool MusterUsers(List<MusterActivityData> lMusterActivities, ref string sErr);

    [OperationContract]
    List<MusterActivityData> GetMusterActivities(int iMusterSiteID, DateTime dtDate, int iLimit, ref string sErr);

    [OperationContract]
    List<UserData> GetMissingMusterUsers(int iMusterSiteID, string sFilter, int iLimit, ref string sErr);

    [OperationContract]
    DataTable GetMusterActivity(DateTime dMoreRecentThan,
        int iMusterSite,
        string sWhere = "",
        int iRecordLimit = 200,
        bool bShowImages = false);

    [OperationContract]
    List<MusterActivityData> GetScannedMusterUsers(int iMusterSiteID, string sFilter, int iLimit, ref string sErr);

    [OperationContract]
    bool CancelMuster(int iMusterSiteID, ref string sErr);

    [OperationContract]
    bool ResetMuster(int iMusterSiteID, ref string sErr);

    [OperationContract]
    bool FinishMuster(int iMusterSiteID, int iExistingMusterID, string sMusterName, string sMusterDescription,
        bool bExisting, ref string sErr);

    [OperationContract]
    List<MusterSiteData> GetMusterSites(ref string sErr);

    [OperationContract]
    List<MusterData> GetMusters(ref string sErr);

    /// <summary>
    /// Both counts come back through ref parameters alongside the bool result.
    /// </summary>
    [OperationContract]
    bool GetMusterCounts(int iMusterSiteID, ref int iScannedCount, ref int iMissingCount, ref string sErr);
}

[ServiceContract(SessionMode = SessionMode.Required,
    ProtectionLevel = System.Net.Security.ProtectionLevel.EncryptAndSign)]
public interface IXPressEntryServerControls
{
    [OperationContract]
    Task<bool> CheckAndRenewLetsEncryptCertificate();
}
