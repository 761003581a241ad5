/*
 * Pulls personnel records from the server page by page and maps each row into user and picture
 * data through MapUserData. It raises those records in batches, can fill in company IDs and flag
 * extra-UDF badges for removal, and then reports users that were not seen as removed. It first
 * loads the personnel types to learn which type IDs can be visitors, and then counts the personnel
 * with the same filter that the pages use. The three ref lists are filled in place and shared with
 * MapUserData. UDFListContainsRecord finds a badge in a list by its external id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.SecurityObjects;
using Ralvaria.Models;
using Ralvaria.Utilities;
using Logging = Ralvaria.Utilities.Logging;

namespace CCURE9000DataManagerPlugin
{
    public partial class CCURE9000DataManager : SQLImportDataManagerPlugin.SQLImportDataManager
    {
        /// <summary>
        /// Returns true only when the personnel types, the count and every page came back without a
        /// server fault. An exception during counting or paging makes it return false at once, so
        /// the removal step is skipped.
        /// </summary>
        private bool UpdateUsersAndPictures(
          ref List<BaseData> lstAllUsers,
          ref List<BaseData> lstUDFBadges,
          ref List<BaseData> lstUDFBadgesRemoved)
        {
            bool bResult;
            bool bSuccess = true;
            // When an extra UDF name is set, any list the caller passed in is replaced by a new
            // empty one; MapUserData then fills it by reference for each row.
            if (this.m_sAdditionalUDFForBadge != null)
            {
                lstUDFBadges = new List<BaseData>();
            }

            List<int> visitor_personnel_types = new List<int>();
            IDataServiceCollection all_personnel_types = null;
            // An empty filter asks for every personnel type. The result can be a collection, a
            // ServerResult that carries a fault, or null; null and a fault both clear the success
            // flag.
            object personnel_types_result = RuntimeHelpers.GetObjectValue(ClientServerConnection.Instance.FindCollection(typeof (PersonnelType), "", null));
            if (personnel_types_result == null)
            {
                bSuccess = false;
            }
            else if (personnel_types_result is DataServiceCollection)
            {
                all_personnel_types = (IDataServiceCollection) personnel_types_result;
            }
            else if (personnel_types_result is ServerResult)
            {
                bSuccess = false;
                // The fault message is read by late binding from the result's Fault property.
                this.RaiseLoggedEvent(Conversions.ToString(NewLateBinding.LateGet(NewLateBinding.LateGet(personnel_types_result, null, "Fault", new object[0], null, null, (bool[]) null), (Type) null, "Message", new object[0], (string[]) null, (Type[]) null, (bool[]) null)), Logging.LOG_TYPE.ERROR);
            }
            // Collects the ObjectID of every type whose CanBeVisitor is true, with -1 as the
            // fallback passed to NullToInteger. The same list goes to MapUserData for every
            // personnel row.
            if (bSuccess && all_personnel_types != null)
            {
                foreach (DataRow row in (IEnumerable) all_personnel_types.DataTable.Rows)
                {
                    if (modGeneral.NullToBoolean(RuntimeHelpers.GetObjectValue(row["CanBeVisitor"])))
                        visitor_personnel_types.Add(modGeneral.NullToInteger(RuntimeHelpers.GetObjectValue(row["ObjectID"]), -1));
                }
            }
            // updatedUserIDs grows across all pages and becomes the keep-list for
            // GetDeletedRecords. updatedUsers and updatedUserPictures are batches that are emptied
            // after each raise.
            List<BaseData> updatedUserIDs = new List<BaseData>();
            List<BaseData> updatedUsers = new List<BaseData>();
            List<BaseData> updatedUserPictures = new List<BaseData>();      // Pictures
            List<BaseData> deletedUsers = new List<BaseData>();      // Users
            // This flag turns false only in unpaged mode, when fewer rows arrive than were
            // counted; deletion of users then does not run.
            bool bAllPagesRead = true;
            try
            {
                string[] countColumns = new[] { "ObjectID" };
                string sFilter = null;
                if (this.m_bIgnoreDisabledPersonnel)
                    sFilter = "Disabled = 0";

                // Count all users (without paging) MAPID: 1-INITIAL_USER_COUNT
                CollectionCriteria countPersonnelCriteria = new CollectionCriteria(typeof(Personnel), sFilter, null, countColumns,
                    CollectionOptions.GetCount);

                // This count, taken with GetCount and the same filter as the pages, is the upper
                // bound for the paging loop. A ServerResult stops the loop before it starts, and
                // any other result clears the success flag, so nothing is fetched.
                object personnel_counts = ClientServerConnection.Instance.FindCollection(countPersonnelCriteria);

                // If the count fails it stays 0 and bSuccess is false, so the paging loop never
                // starts.
                int countOfPersonnel = 0;
                if (personnel_counts is DataServiceCollection)
                {
                    countOfPersonnel = Conversions.ToInteger(NewLateBinding.LateGet(RuntimeHelpers.GetObjectValue(personnel_counts), null, "Count", new object[0],
                        null, null, null));
                }
                else if (personnel_counts is ServerResult)
                {
                    bSuccess = false;
                    this.RaiseLoggedEvent(Conversions.ToString(NewLateBinding.LateGet(
                        NewLateBinding.LateGet(RuntimeHelpers.GetObjectValue(personnel_counts), null, "Fault", new object[0], null, null, null), null,
                        "Message", new object[0], null, null, null)), Logging.LOG_TYPE.ERROR);
                }
                else
                {
                    bSuccess = false;
                    this.RaiseLoggedEvent("Error Retrieving Personnel Count", Logging.LOG_TYPE.ERROR);
                }

                // PageNumber 0 marks unpaged mode, where the loop makes one pass and then checks
                // whether every counted row arrived. In both modes Size is sent as PageSize.
                int FetchedRows = 0; // Stores number of rows processed so far. 
                int Size = 50;
                int PageNumber = 0;
                if (m_bEnablePagination)
                {
                    Size = this.m_iPaginationSize;
                    PageNumber = 1;
                }

                // The loop ends when the rows fetched reach the count, on a server fault, on an
                // empty page, or after the single unpaged pass.
                while (bSuccess && FetchedRows < countOfPersonnel) {
                    // The filter is rebuilt for each page so that it matches the one used for the
                    // count.
                    if (this.m_bIgnoreDisabledPersonnel)
                        sFilter = "Disabled = 0";
                    else
                        sFilter = null;

                    CollectionCriteria personnelCriteria = new CollectionCriteria(typeof(Personnel), sFilter, null);
                    personnelCriteria.PageSize = Size;
                    personnelCriteria.PageNumber = PageNumber;

                    // This value is only for the progress message. For example, Size 100,
                    // FetchedRows 200 and a count of 250 give 300, which is capped to 250, so the
                    // message reads "(250/250)". An overflow in checked arithmetic is caught by
                    // the outer catch.
                    var shownUpTo = checked(FetchedRows + Size);
                    if (shownUpTo > countOfPersonnel)
                        shownUpTo = countOfPersonnel;
                    this.RaiseLoggedEvent("Retrieving Personnel by Page. (" + Conversions.ToString(shownUpTo) + "/" + Conversions.ToString(countOfPersonnel) + ")", Logging.LOG_TYPE.MEDIUM_PRIORITY);

                    // MAPID: 2-RETRIEVAL_HEARTBEAT
                    bool heartBeat = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.HeartBeat;
                    // The connection's HeartBeat is set to true before the page request is sent.
                    LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.HeartBeat = true;
                    // MAPID: 3-PAGING_RETRIEVAL_CYCLE
                    object pagedPerson = ClientServerConnection.Instance.FindCollection(personnelCriteria);
                    if (pagedPerson is ServerResult)
                    {
                        ServerResult serverResult = (ServerResult)pagedPerson;
                        this.RaiseLoggedEvent(serverResult.Fault.Message, Logging.LOG_TYPE.ERROR);
                        bSuccess = false;
                    }
                    else
                    {
                        // An empty page leaves the loop with bSuccess still true. This skips the
                        // unpaged completeness check, so the badge linking and user removal after
                        // the loop still run.
                        if (((IDataServiceCollection)pagedPerson).Count == 0)
                            break;
                    }
                    if (bSuccess)
                    {
                        IDataServiceCollection dataServiceCollection = (IDataServiceCollection)pagedPerson;
                        var complete = all_personnel_types.CompleteCollection;
                        var total = all_personnel_types.TotalRowsInAllPages;
                        // The loop condition is measured against this running total, not against
                        // page numbers.
                        FetchedRows = FetchedRows + dataServiceCollection.Count;
                        this.RaiseLoggedEvent("Personnel Count=" + Conversions.ToString(dataServiceCollection.Count) + ", Total Count= " + Conversions.ToString(FetchedRows), Logging.LOG_TYPE.FULL_DEBUG);

                        // MAPID: 4-UPDATE_ROW_CYCLE
                        int UpdateRows = 0;
                        try
                        {

                            foreach (DataRow dataRow in (InternalDataCollectionBase)dataServiceCollection.DataTable.Rows)
                            {
                                PictureData pictureData = null;
                                // MapUserData can return null to skip a row. Through its ref
                                // parameters it can also set pictureData and add entries to the
                                // badge lists.
                                UserData userData = this.MapUserData(dataRow, ref lstUDFBadges, ref lstUDFBadgesRemoved, ref pictureData, visitor_personnel_types);

                                if (userData != null)
                                {
                                    // A configured default role overrides whatever role the
                                    // mapping produced.
                                    if (this.m_iDefaultRoleID != -1)
                                        userData.role_id = this.m_iDefaultRoleID;

                                    // Only the external_id is kept, because it is all
                                    // GetDeletedRecords needs to tell current users from stale
                                    // ones.
                                    updatedUserIDs.Add(new BaseData()
                                    {
                                        external_id = userData.external_id
                                    });
                                    updatedUsers.Add(userData);
                                    lstAllUsers.Add(userData);
                                    if (pictureData != null)
                                        updatedUserPictures.Add(pictureData);
                                }

                                UpdateRows = checked(UpdateRows + 1);
                                
                                // With pagination, the batch is flushed at every 500th row of the
                                // page and at the page's last row. In unpaged mode the total
                                // fetched equals the rows in the single result. Example: a page of
                                // 1200 rows flushes at 500, 1000 and 1200.
                                int SavedRows;
                                if (this.m_bEnablePagination)
                                    SavedRows = dataServiceCollection.DataTable.Rows.Count;
                                else
                                    SavedRows = FetchedRows;
                                if (UpdateRows % 500 == 0 || UpdateRows == SavedRows)
                                {
                                    this.RaiseLoggedEvent("Personnel Mapping " + Conversions.ToString(UpdateRows) + "/" + Conversions.ToString(SavedRows), Logging.LOG_TYPE.FULL_DEBUG);
                                    // A new database connection is opened for each flush that
                                    // needs company or badge lookups, and it is closed after the
                                    // batch is processed.
                                    if (this.m_bUsePersonnelTypeForCompany | !String.IsNullOrWhiteSpace(this.m_sAdditionalUDFForBadge))
                                    {
                                        DbConnection  text_conn = null;
                                        string sConnError = "";
                                        text_conn =  this.g_dbConn.CreateDbConnection(ref sConnError);
                                        text_conn.Open();
                                        Hashtable companyIDs = null;

                                        if (this.m_bUsePersonnelTypeForCompany)
                                        {
                                            if (updatedUsers.Count > 0)
                                            {
                                                // companyIDs maps a company's external_id to its id.
                                                // A user whose external_data_2 has no entry gets a
                                                // null lookup, which converts to company_id 0.
                                                companyIDs = this.GetTableMappingsIntoHashTable("companies", "external_id", false, text_conn);
                                            }
                                        }
                                        // Every user in the current batch is cast to UserData; the
                                        // default role is applied again before the batch is
                                        // raised.
                                        foreach (UserData uDFIDResult in (IEnumerable<BaseData>)updatedUsers)
                                        {
                                            if(this.m_iDefaultRoleID != -1)
                                                uDFIDResult.role_id = this.m_iDefaultRoleID;
                                            if (this.m_bUsePersonnelTypeForCompany)
                                                uDFIDResult.company_id = Conversions.ToInteger(RuntimeHelpers.GetObjectValue(companyIDs[uDFIDResult.external_data_2]));
                                            if (!String.IsNullOrWhiteSpace(this.m_sAdditionalUDFForBadge))
                                            {
                                                // The badge key joins the UDF name and the user's
                                                // external id; for example, "Extra" and user "1234"
                                                // give "Extra_1234".
                                                string UDFValue = this.m_sAdditionalUDFForBadge + "_" + uDFIDResult.external_id;
                                                // Looks up an already stored badge with that
                                                // external_id; -1 means no such badge exists yet.
                                                var badge_id =  g_dbConn.GetIDFromField(
                                                    UDFValue,
                                                    "badges", "external_id", -1, false, text_conn);
                                                if (badge_id != -1)
                                                {
                                                    bool badgeExistsInBadges = false;
                                                    // A linear scan with a case-sensitive comparison. If
                                                    // this run's mapping did not produce the same badge,
                                                    // the stored badge is queued in lstUDFBadgesRemoved.
                                                    foreach(BadgeData tmpBadge in lstUDFBadges)
                                                        if (Operators.CompareString(tmpBadge.external_id, UDFValue, false) == 0)
                                                        {
                                                            badgeExistsInBadges = true;
                                                            break;
                                                        }

                                                    if(!badgeExistsInBadges) // Otherwise the badge stays attached to the personel
                                                    {
                                                        BadgeData badgeData = new BadgeData
                                                        {
                                                            id = badge_id,
                                                            external_id = UDFValue
                                                        };
                                                        lstUDFBadgesRemoved.Add(badgeData);
                                                    }

                                                }
                                            }
                                        }
                                        text_conn.Close();
                                        text_conn.Dispose();
                                        text_conn = null;
                                    }
                                    // The batch is raised and then cleared, so the next flush
                                    // sends only the users mapped since this one.
                                    if (updatedUsers.Count > 0)
                                    {
                                        this.RaiseUsersUpdated(updatedUsers, true);
                                        updatedUsers.Clear();
                                    }
                                    if (updatedUserPictures.Count > 0)
                                    {
                                        this.RaisePicturesUpdated(updatedUserPictures);
                                        updatedUserPictures.Clear();
                                    }
                                    
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any error while mapping or flushing ends the whole method with
                            // false. Batches not yet raised are dropped, and no users are removed.
                            ProjectData.SetProjectError(ex);
                            Exception exception = ex;
                            this.RaiseLoggedEvent(modGeneral.GetExceptionText(exception, 25), Logging.LOG_TYPE.ERROR);
                            bResult = false;
                            ProjectData.ClearProjectError();
                            return bResult;
                        }
                    }
                    else
                        break;
                    // MAPID: 5-PAGE_INCREMINER
                    if (PageNumber == 0)
                    {
                        if (FetchedRows < countOfPersonnel)
                        {
                            bAllPagesRead = false;
                            this.RaiseLoggedEvent("Error Updating All Users. Deleting Users Disabled", Logging.LOG_TYPE.ERROR);
                        }
                        break;
                    }
                    PageNumber = PageNumber + 1;
                }
                // END OF PAGING LOOP
            }
            catch (Exception ex)
            {
                // Catches errors from counting and page setup, logs the exception text and returns
                // false.
                ProjectData.SetProjectError(ex);
                Exception exception = ex;
                this.RaiseLoggedEvent(modGeneral.GetExceptionText(exception, 25), Logging.LOG_TYPE.ERROR);
                bResult = false;
                ProjectData.ClearProjectError();
                return bResult;
            }
            if (bSuccess)
            {
                try
                {
                    // After all pages are read, each UDF badge is linked to a user by matching its
                    // external_data against users.external_id; -1 is stored when no user matches.
                    // Errors here are logged but do not change the result.
                    if (lstUDFBadges.Count > 0)
                    {
                        RaiseLoggedEvent("UDF Badge Mapping for User IDs", Logging.LOG_TYPE.FULL_DEBUG);
                        DbConnection badge_conn = null;
                        string sConnError = "";
                        badge_conn = g_dbConn.CreateDbConnection(ref sConnError);
                        badge_conn.Open();
                        foreach (BadgeData UDFBadge in lstUDFBadges)
                        {
                            UDFBadge.user_id = g_dbConn.GetIDFromField(UDFBadge.external_data, "users", "external_id", -1, false, badge_conn);
                        }
                        badge_conn.Close();
                        badge_conn.Dispose();
                        badge_conn = null;
                    }
                }
                catch(Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Exception exception = ex;
                    this.RaiseLoggedEvent("Error Updating Company Mapping: " + modGeneral.GetExceptionText(exception, 25), Logging.LOG_TYPE.ERROR);
                    ProjectData.ClearProjectError();
                }
            }
            if (bSuccess)
            {
                if (bAllPagesRead)
                {
                    // Users whose ids were not collected during paging are reported as removed.
                    // This runs only when every step succeeded and all pages were read.
                    deletedUsers = this.GetDeletedRecords("users", updatedUserIDs, true, null);
                    if (deletedUsers.Count > 0)
                        this.RaiseUsersRemoved(deletedUsers);
                }
            }
            bResult = bSuccess;
            return bResult;
        }

        /// <summary>
        /// Returns true on the first badge whose external_id matches exactly, using case-sensitive
        /// binary comparison, and hands that badge back through UDFBadge. When nothing matches,
        /// UDFBadge is left as it was.
        /// </summary>
        private bool UDFListContainsRecord(List<BaseData> lstUDFBadges, string sUserBadgeUDFID, ref BadgeData UDFBadge)
        {
            bool bFound = false;
            foreach (BaseData udfBadge in lstUDFBadges)
            {
                if (Operators.CompareString(udfBadge.external_id, sUserBadgeUDFID, false) == 0)
                {
                    bFound = true;
                    UDFBadge = (BadgeData) udfBadge;
                    break;
                }
            }
            return bFound;
        }

    }
}
