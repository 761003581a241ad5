/*
 * Turns change notifications from an external access-control source into import records, and keeps
 * the stored badges in step with each user's active state. SoftwareEventHandler takes
 * object-change events and either inserts them into the message queue or maps them at once through
 * ProcessCCURESoftwareEvent. That method picks a mapper by the suffix of the object's type name,
 * appends the results to a shared list, and stamps deleted_at on delete events.
 * JournalEventHandler turns door journal messages into activity or last-zone records and raises
 * each one straight away. PostProcessMessageQueueEvents works on a mapped batch: it updates badge
 * markers for users whose active flag changed and links badges and group memberships to their
 * users as dependencies.
 */
#region Using_Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using LanneDex.CrossFire.Common;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.SecurityObjects;
using Ralvaria.Models;
using Ralvaria.Utilities;
using Ralvaria.Utilities.Logging;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using static SQLImportDataManagerPlugin.SQLImportDataManager;
using SQLImportDataManagerPlugin;
#endregion

namespace CCURE9000DataManagerPlugin
{
    public partial class CCURE9000DataManager : SQLImportDataManager
    {
        /// <summary>
        /// Makes two passes over the batch. The first compares each incoming user's active flag
        /// with the stored one and runs bulk UPDATEs on the badges table. The second attaches badge
        /// and group-user records to the in-batch UserData objects and marks in-batch badges of
        /// inactive users. The list is passed by ref, but only its elements are changed; the list
        /// itself is never reassigned. The method returns false on every path.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "Non static methods pattern must be followed")]
        protected override bool PostProcessMessageQueueEvents(ref List<BaseData> lstData)
        {
            bool bReturn = false;

            //active User Status Change
            Hashtable htPreviousActiveState = new Hashtable();
            // Keyed by external_id and holding the batch's own UserData instance, so that
            // dependencies added later land on the object that is saved with this batch.
            // htPreviousActiveState, despite its name, holds the active flags as they arrive in
            // the batch.
            Hashtable htUsers = new Hashtable();

            // Built as a comma-separated list of quoted literals for the IN clause. Single quotes
            // are doubled, so O'Neil becomes 'O''Neil'.
            string sIDsInList = "";

            // Only UserData entries count here. If two users in the batch share an external_id,
            // the later one overwrites the earlier in both hashtables, so the last record wins.
            foreach (BaseData data in lstData)
            {
                if (data is UserData)
                {
                    htPreviousActiveState[data.external_id] = ((UserData)data).active;
                    htUsers[data.external_id] = data;

                    sIDsInList += "'" + data.external_id.Replace("'", "''") + "',";
                }
            }
            //trim trailing comma
            sIDsInList = sIDsInList.TrimEnd(',');

            // Empty when the batch holds no users. All queries and updates are then skipped, but
            // the dependency pass below still runs.
            if (!string.IsNullOrEmpty(sIDsInList))
            {
                List<string> lstChangedToActive = new List<string>();
                List<string> lstChangedToDisabled = new List<string>();

                this.RaiseLoggedEvent("Querying for users active state changing", LOG_TYPE.VERBOSE);
                string sErrorMessage = "";
                // The inner join returns only users that have at least one badge, so users without
                // badges never produce a state change. A user with several badges yields one row
                // per badge, which is why the lists below check Contains before adding.
                DataRowCollection rows = g_dbConn.GetDataRowsBySQL(
                    @"SELECT users.external_id as users_external_id, users.active
                                            FROM badges INNER JOIN users on users.id=badges.user_id 
                                            where users.external_id IN (" + sIDsInList + @")", null, null, ref sErrorMessage);

                foreach (DataRow row in rows)
                {
                    string sExternalID = modGeneral.NullToString(row["users_external_id"]);

                    // A change is found only when the stored active value differs from the
                    // incoming one. The direction then follows the incoming value: stored false
                    // and incoming true puts the ID in lstChangedToActive.
                    if (htPreviousActiveState.ContainsKey(sExternalID))
                    {
                        if (modGeneral.NullToBoolean(row["active"]) != (bool)htPreviousActiveState[sExternalID])
                        {
                            if (Convert.ToBoolean(htPreviousActiveState[sExternalID]))
                            {
                                //mark for active
                                if (!lstChangedToActive.Contains(sExternalID))
                                    lstChangedToActive.Add(sExternalID);

                                // Removing the ID from the opposite list keeps it in at most one
                                // list. Repeated rows for the same user reach the same decision,
                                // because the incoming flag is the same for every row.
                                if (lstChangedToDisabled.Contains(sExternalID))
                                    lstChangedToDisabled.Remove(sExternalID);
                            }
                            else
                            {
                                //mark for disabled
                                if (!lstChangedToDisabled.Contains(sExternalID))
                                    lstChangedToDisabled.Add(sExternalID);

                                if (lstChangedToActive.Contains(sExternalID))
                                    lstChangedToActive.Remove(sExternalID);
                            }
                        }
                    }
                }

                //update to disabled with message
                string sIDsToDisable = "";

                // Uses the same quoting as sIDsInList, so only the IDs with a detected change end
                // up in the UPDATE.
                foreach (string id in lstChangedToDisabled)
                {
                    sIDsToDisable += "'" + id.Replace("'", "''") + "',";
                }

                sIDsToDisable = sIDsToDisable.TrimEnd(',');

                string sErr = "";
                if (!string.IsNullOrEmpty(sIDsToDisable))
                {
                    // Matches badges whose external_data equals a user external ID. Only badges
                    // with no existing invalid reason get the 'User Disabled' marker, so badges
                    // already invalid for another reason keep that reason.
                    string sql = @"UPDATE badges set updated_at=NOW(),invalid='User Disabled' WHERE (invalid IS NULL or invalid = '') AND external_data IN (" + sIDsToDisable + ")";
                    // The returned count is treated as the number of affected rows. A negative
                    // value is logged as an error together with sErr, while 0 counts as success
                    // with nothing changed; both outcomes are logged at verbose level only.
                    int count = g_dbConn.ExecuteNonQuery(ref sql, ref sErr);
                    if (count >= 0)
                        this.RaiseLoggedEvent("Users State has Changed to Disabled for following IDs: " + sIDsToDisable + " #Changed: " + count.ToString(), LOG_TYPE.VERBOSE);
                    else
                        this.RaiseLoggedEvent("Error Settings Badges Disabled for following User IDs: " + sIDsToDisable + "\r\n" + sErr, LOG_TYPE.VERBOSE);
                }

                string sIDsToActive = "";
                foreach (string id in lstChangedToActive)
                {
                    sIDsToActive += "'" + id.Replace("'", "''") + "',";
                }

                sIDsToActive = sIDsToActive.TrimEnd(',');

                //update to active 
                if (!string.IsNullOrEmpty(sIDsToActive))
                {
                    sErr = "";
                    // Clears only the exact 'User Disabled' marker that the disable step sets and
                    // leaves any other invalid reason alone. The two literal strings must
                    // therefore stay identical.
                    string sql = @"UPDATE badges set updated_at=NOW(),invalid='' WHERE invalid = 'User Disabled' AND external_data IN (" + sIDsToActive + ")";
                    int count = g_dbConn.ExecuteNonQuery(ref sql, ref sErr);
                    if (count >= 0)
                        this.RaiseLoggedEvent("Users State has Changed to Active for following IDs: " + sIDsToActive + " #Changed: " + count.ToString(), LOG_TYPE.VERBOSE);
                    else
                        this.RaiseLoggedEvent("Error Settings Badges Active for following User IDs: " + sIDsToActive + "\r\n" + sErr, LOG_TYPE.VERBOSE);
                }
            }

            //injected for active state
            foreach (BaseData data in lstData)
            {
                // Second pass: badges and group-user records are tied to users found in this same
                // batch through their external_data.
                if (data is BadgeData)
                {
                    // A badge's external_data holds the owning user's external ID. It is the key
                    // into htUsers and htPreviousActiveState.
                    string assigned_to_external_id = ((BadgeData)data).external_data;
                    if (!string.IsNullOrEmpty(assigned_to_external_id))
                    {
                        //associate with User
                        if (htUsers.ContainsKey(assigned_to_external_id))
                        {
                            ((UserData)htUsers[assigned_to_external_id]).lstDependencies.Add(new BaseDataDependency("user_id", data));
                        }

                        //for time being if user change is cahnging active state we should also proactively change all badges 
                        if (!string.IsNullOrEmpty(data.external_data))
                        {
                            // Covers badges that arrive in the same batch as a user whose incoming
                            // active flag is false and that have no invalid reason yet. They are
                            // marked in memory, because the UPDATE above touched only rows already
                            // stored. Badges of active users are not cleared here.
                            if (htPreviousActiveState.ContainsKey(data.external_data) && string.IsNullOrEmpty(((BadgeData)data).invalid) && Convert.ToBoolean(htPreviousActiveState[data.external_data]) == false)
                            {
                                //user is disabled reflect it on badge
                                ((BadgeData)data).invalid = "User Disabled";
                            }
                        }
                    }
                }
                else if (data is GroupUserData)
                {
                    // Group-user links are attached to the in-batch user under the same user_id
                    // dependency name as badges.
                    string assigned_to_external_id = ((GroupUserData)data).external_data;
                    if (htUsers.ContainsKey(assigned_to_external_id))
                    {
                        ((UserData)htUsers[assigned_to_external_id]).lstDependencies.Add(new BaseDataDependency("user_id", data));
                    }
                }
            }


            return bReturn;
        }

        /// <summary>
        /// Maps one journal row to an activity record when m_bActivitiesFromDM is set, otherwise to
        /// a last-zone record when m_bPullOccupancy is set. The activity branch wins when both
        /// flags are set. dtLastTimestamp is a high-water mark: with 10:00 stored, an activity at
        /// 10:05 moves it to 10:05 and one at 09:59 leaves it alone. The method returns null when
        /// neither flag is set or the mapper returns null.
        /// </summary>
        private BaseData ProcessJournalEntry(DataRow j, DbConnection conn, DbTransaction trans, ref DateTime dtLastTimestamp)
        {
            BaseData ret = null;

            if (m_bActivitiesFromDM)
            {
                BadgeActivityData act = (BadgeActivityData)MapActivityData(j, conn, trans);

                if (act != null)
                {
                    // Compare is greater than 0 only for a strictly later time, so an equal
                    // timestamp leaves the mark unchanged.
                    if (DateTime.Compare(act.timestamp, dtLastTimestamp) > 0)
                        dtLastTimestamp = act.timestamp;

                    ret = act;
                }
            }
            else if (m_bPullOccupancy)
            {
                // The mapper also gets dtLastTimestamp by ref, so it may move the mark itself
                // before the check below.
                UserLastZoneData data = MapUserLastZoneFromJournal(j, ref dtLastTimestamp, conn, trans);

                // When current_zone_timestamp is null, the lifted > comparison is false, so the
                // mark stays put and .Value is never read.
                if (data != null)
                {
                    // Only really store the current timestamp if this is actually the latest modified entry
                    // so far, and not just the secondary event that happened within the existing timeframe.
                    if (data.current_zone_timestamp > dtLastTimestamp)
                        dtLastTimestamp = data.current_zone_timestamp.Value;
                    ret = data;
                }
            }
            return ret;
        }

        /// <summary>
        /// Maps one changed object into zero or more records appended to lst. Only the first branch
        /// whose suffix matches TypeFullName runs, and a type matching no suffix adds nothing. Each
        /// mapped record gets deleted_at set when e is ObjectDeletedEventArgs. Exceptions are
        /// logged as fatal and swallowed, and records appended before the throw stay in lst. The
        /// return value is true on every path.
        /// </summary>
        private bool ProcessCCURESoftwareEvent(CoreDSO dso, EventArgs e, List<BaseData> lst, DbConnection conn, DbTransaction trans, ref string sErr)
        {
            bool bSkipUpdateModifiedParent = true;

            try
            {
                this.RaiseLoggedEvent("SoftwareEventHandler Object:" + dso.TypeFullName, LOG_TYPE.VERBOSE);

                if (dso.TypeFullName.EndsWith("JournalLog"))
                {
                    ActivityData act = (ActivityData)MapActivityData(dso, conn, trans);
                    if (act != null)
                        lst.Add(act);
                }
                else if (dso.TypeFullName.EndsWith("PersonnelClearancePair"))
                {
                    //users group relationships
                    GroupUserData act = (GroupUserData)MapGroupsUsersData(dso, conn, trans);
                    if (act != null)
                    {
                        if (e is ObjectDeletedEventArgs)
                        {
                            // deleted_at is the current UTC time turned into a string by the
                            // Visual Basic conversion, the same pattern every branch below uses.
                            act.deleted_at = Conversions.ToString(DateAndTime.Now.ToUniversalTime());
                        }
                        lst.Add(act);
                    }
                }
                else if (dso.TypeFullName.EndsWith("Personnel"))
                {
                    //users
                    PictureData dmyGenericDataForUser = null;
                    // MapUserData fills these two lists and the photo record through ref
                    // parameters; they may stay null.
                    List<BaseData> lstBadgesMapped = null;
                    List<BaseData> lstGroupsMapped = null;

                    //flatten card to user data
                    UserData usr = MapUserData(dso, ref lstBadgesMapped, ref lstGroupsMapped, ref dmyGenericDataForUser);
                    if (usr != null)
                    {
                        //set up default company id
                        if (m_bUsePersonnelTypeForCompany)
                        {
                            // Looks up the companies row whose external_id equals external_data_2,
                            // passing -1 as the fallback value.
                            usr.company_id = g_dbConn.GetIDFromField(usr.external_data_2, "companies", "external_id", -1, false, conn, trans);
                        }
                        if (e is ObjectDeletedEventArgs)
                        {
                            usr.deleted_at = Conversions.ToString(DateAndTime.Now.ToUniversalTime());
                        }
                        lst.Add(usr);

                        if (lstBadgesMapped != null && lstBadgesMapped.Count > 0)
                        {
                            //since they are in same hierarchy we need to manually correct user id from returned mapping
                            foreach (BadgeData card in lstBadgesMapped)
                            {
                                // Looks up the stored users row by the card's external_data. The
                                // dependency added just below also ties each card to usr under
                                // user_id.
                                card.user_id = g_dbConn.GetIDFromField(card.external_data, "users", "external_id", -1); ;
                            }
                            lst.AddRange(lstBadgesMapped);
                            foreach (BadgeData card in lstBadgesMapped)
                            {
                                usr.lstDependencies.Add(new BaseDataDependency("user_id", card));
                            }
                        }
                        // If the extra UDF badge exists in the database but was not produced by
                        // this mapping, it is soft-deleted. When the mapping returned no badges,
                        // the loop below runs over an empty list.
                        if (!string.IsNullOrWhiteSpace(m_sAdditionalUDFForBadge))
                        {
                            // The extra badge's external ID is the user's external_id, an
                            // underscore and the configured name, so "P12" with "Pin" gives
                            // "P12_Pin".
                            string sExternalId = usr.external_id + "_" + m_sAdditionalUDFForBadge;
                            int cardId = g_dbConn.GetIDFromField(sExternalId, "badges", "external_id", -1);

                            // -1 is the fallback passed to the lookup, so only a stored badge
                            // reaches the comparison.
                            if (cardId != -1)
                            {
                                bool bFound = false;
                                foreach (BadgeData card in lstBadgesMapped ?? new List<BaseData>())
                                {
                                    // Passing false to CompareString gives a binary,
                                    // case-sensitive comparison; 0 means the IDs are equal.
                                    if (Operators.CompareString(card.external_id, sExternalId, false) == 0)
                                    {
                                        bFound = true;
                                        break;
                                    }
                                }
                                if (bFound == false)
                                {
                                    // The deletion record carries only id, external_id and
                                    // deleted_at, which is all that is needed to mark the stored
                                    // badge as deleted.
                                    BadgeData dmyBadgeData = new BadgeData();
                                    dmyBadgeData.id = cardId;
                                    dmyBadgeData.external_id = sExternalId;
                                    dmyBadgeData.deleted_at = Conversions.ToString(DateAndTime.Now.ToUniversalTime());
                                    lst.Add(dmyBadgeData);
                                }
                            }
                        }
                        // The photo record is added before its link, and the link back to usr is
                        // stored under picture_id.
                        if (dmyGenericDataForUser != null)
                        {
                            lst.Add(dmyGenericDataForUser); //Photo
                            dmyGenericDataForUser.lstDependencies.Add(new BaseDataDependency("picture_id", usr));
                        }
                        // Occupancy is read from personnel records only when journal events are
                        // not subscribed. The non-short-circuit & gives the same result as && for
                        // these two booleans.
                        if (m_bPullOccupancy & !m_bSubscribedToJournalEvents)
                        {
                            UserLastZoneData ulf = new UserLastZoneData();
                            // Three cases. With area, access time and object ID all present, the
                            // zone is resolved through its external ID. With an object ID and
                            // access time but no area, current_zone_id is -1. Otherwise no record
                            // is built.
                            if (dso["AreaID"] != DBNull.Value && dso["AreaID"] != null
                                && dso["AreaAccessTime"] != DBNull.Value && dso["AreaAccessTime"] != null
                                && dso["ObjectID"] != DBNull.Value && dso["ObjectID"] != null)
                            {
                                // Concatenates the prefix with the raw ObjectID value, so a prefix
                                // "X_" and ObjectID 5012 give "X_5012".
                                ulf.external_id = Conversions.ToString(Operators.ConcatenateObject(GetExternalIDPrefix(), dso["ObjectID"]));
                                string sExternalZoneID = GetExternalIDPrefix() + modGeneral.NullToString(dso["AreaID"]);
                                ulf.current_zone_id = g_dbConn.GetIDFromField(sExternalZoneID, "zones", "external_id", -1);

                                ulf.current_zone_timestamp = (DateTime?)(dso["AreaAccessTime"]);
                                //lets sync everywhere - so now
                                ulf.current_zone_timestamp = new DateTime?(DateTime.SpecifyKind(ulf.current_zone_timestamp.Value, DateTimeKind.Unspecified));
                                // Only this branch sets last_seen_timestamp. The -1 branch leaves
                                // it unset and keeps the original kind on current_zone_timestamp.
                                ulf.last_seen_timestamp = ulf.current_zone_timestamp;
                                this.RaiseLoggedEvent("SoftwareEventHandler UserLastZone AFTER ObjectID = " + modGeneral.NullToString(dso["ObjectID"]) + " AreaID = " + sExternalZoneID, LOG_TYPE.VERBOSE);
                            }
                            else if (dso["ObjectID"] != DBNull.Value && dso["AreaAccessTime"] != DBNull.Value && dso["AreaAccessTime"] != null)
                            {
                                ulf.external_id = Conversions.ToString(Operators.ConcatenateObject(GetExternalIDPrefix(), dso["ObjectID"]));
                                ulf.current_zone_id = -1; //outside all mapped zones

                                ulf.current_zone_timestamp = (DateTime?)(dso["AreaAccessTime"]); ;
                                this.RaiseLoggedEvent("SoftwareEventHandler UserLastZone ObjectID = " + modGeneral.NullToString(dso["ObjectID"]) + "AreaID = " + modGeneral.NullToString(dso["AreaID"]), LOG_TYPE.VERBOSE);
                            }
                            else
                            {
                                // null signals that nothing is added for occupancy.
                                ulf = null;
                            }

                            if (ulf != null)
                            {
                                lst.Add(ulf);
                                // The zone record depends on usr under user_id, the same name
                                // badges use.
                                usr.lstDependencies.Add(new BaseDataDependency("user_id", ulf));
                            }
                        }
                    }
                }
                else if (dso.TypeFullName.EndsWith("PersonnelBadgeData"))
                {
                    //photos not from personnel records
                    BadgeData badge = MapBadgeData(dso, conn, trans);
                    if (badge != null)
                    {
                        if (e is ObjectDeletedEventArgs)
                        {
                            badge.deleted_at = Conversions.ToString(DateAndTime.Now.ToUniversalTime());
                        }
                        lst.Add(badge);
                    }
                }
                else if (dso.TypeFullName.EndsWith("Credential"))
                {
                    //badges
                    BadgeData badge = MapBadgeData(dso, conn, trans);
                    if (badge != null)
                    {
                        if (e is ObjectDeletedEventArgs)
                        {
                            badge.deleted_at = Conversions.ToString(DateAndTime.Now.ToUniversalTime());
                        }
                        lst.Add(badge);
                    }
                }
                else if (dso.TypeFullName.EndsWith("Area"))
                {
                    //zones
                    ZoneData zone = (ZoneData)MapZoneData(dso);
                    if (zone != null) //occupancy zone only returns non-nullzone data for doors so lets not import doors for tagged as occupancy zones here (or first time we will reload all doors in all occupancy zone)
                    {
                        if (e is ObjectDeletedEventArgs)
                        {
                            zone.deleted_at = Conversions.ToString(DateAndTime.Now.ToUniversalTime());
                        }
                        lst.Add(zone);
                    }
                }
                else if (dso.TypeFullName.EndsWith("Clearance"))
                {
                    //users groups
                    GroupData group = MapGroupData(dso);
                    if (group != null)
                    {
                        if (e is ObjectDeletedEventArgs)
                        {
                            group.deleted_at = Conversions.ToString(DateAndTime.Now.ToUniversalTime());
                        }
                        lst.Add(group);
                    }
                }
                else if (dso.TypeFullName.EndsWith("PersonnelType"))
                {
                    // PersonnelType changes are ignored unless personnel types are used as
                    // companies, which matches the company_id lookup in the Personnel branch.
                    if (m_bUsePersonnelTypeForCompany)
                    {
                        //companies
                        CompanyData company = MapCompanyData(dso);
                        if (company != null)
                        {
                            if (e is ObjectDeletedEventArgs)
                            {
                                company.deleted_at = Conversions.ToString(DateAndTime.Now.ToUniversalTime());
                            }
                            lst.Add(company);
                        }
                    }
                }
                else if (dso.TypeFullName.EndsWith("TimeInterval"))
                {
                    // Time intervals use the connection and transaction, like activities, group
                    // links and badges, while zones, groups and companies are mapped from the
                    // object alone.
                    TimezoneIntervalData timezoneInterval = (TimezoneIntervalData)MapTimezoneIntervalData(dso, conn, trans);
                    if (timezoneInterval != null)
                    {
                        if (e is ObjectDeletedEventArgs)
                        {
                            timezoneInterval.deleted_at = Conversions.ToString(DateAndTime.Now.ToUniversalTime());
                        }
                        lst.Add(timezoneInterval);
                    }
                }
            }
            catch (Exception exc)
            {
                // ProjectData.SetProjectError and ClearProjectError mirror Visual Basic Err
                // handling around logging of the exception text.
                ProjectData.SetProjectError(exc);
                Exception ex = exc;
                this.RaiseLoggedEvent("Error in SoftwareEventHandler for CC9K:\r\n" + modGeneral.GetExceptionText(ex, 25), LOG_TYPE.FATAL_ERROR);
                ProjectData.ClearProjectError();
            }

            return bSkipUpdateModifiedParent;
        }

        /// <summary>
        /// Builds a multi-line text for verbose logging. It holds the message's time, type, state
        /// code and object name, a reflection dump of SecondaryObject from GetObjectAttributes,
        /// then each non-null entry of messages on its own line. The sender parameter is not read.
        /// A null obj yields "Null".
        /// </summary>
        private string GetMessageEventArgs(MessageProxyEventArgs obj, object sender)
        {
            string result;

            string sResponse = "";
            if (obj == null)
            {
                result = "Null";
            }
            else
            {
                sResponse = sResponse + "Timestamp: " + Conversions.ToString(obj.MessageTime) + "\r\n" + "Message Type: " + obj.MessageType + "\r\n" + "State Code: " + obj.StateCode + "\r\n" + "Object Name: " + obj.ObjectName + "\r\n" + "Secondary Object: " + this.GetObjectAttributes(obj.SecondaryObject, null) + "\r\n";
                sResponse += "Messages: ";
                object[] messages = obj.messages;
                // checked makes the index increment throw on overflow instead of wrapping.
                for (int i = 0; i < messages.Length; i = checked(i + 1))
                {
                    object message = RuntimeHelpers.GetObjectValue(messages[i]);
                    if (message != null)
                    {
                        sResponse = sResponse + message.ToString() + "\r\n";
                    }
                }
                result = sResponse;
            }

            return result;
        }


        /// <summary>
        /// Dumps an object's public properties by reflection for logging. For MessageProxyEventArgs
        /// the message-specific text from GetMessageEventArgs comes first, then the generic
        /// property list still follows. A null obj yields "Null".
        /// </summary>
        private string GetObjectAttributes(object obj, object sender = null)
        {
            string result;

            string sResponse = "";
            if (obj == null)
            {
                result = "Null";
            }
            else
            {
                Type type = obj.GetType();
                sResponse = sResponse + "Object Type: " + type.FullName + "\r\n";

                PropertyInfo[] props = type.GetProperties();

                if (obj is MessageProxyEventArgs)
                {
                    sResponse += this.GetMessageEventArgs((MessageProxyEventArgs)obj, RuntimeHelpers.GetObjectValue(sender));
                }



                PropertyInfo[] properties = props;
                for (int i = 0; i < properties.Length; i = checked(i + 1))
                {
                    PropertyInfo prop = properties[i];
                    // A property whose getter throws, or an indexer, for which GetValue with no
                    // index arguments fails, is reduced to just its name. One bad property
                    // therefore does not stop the dump.
                    try
                    {
                        object propertyValue = RuntimeHelpers.GetObjectValue(prop.GetValue(RuntimeHelpers.GetObjectValue(obj), null));
                        // Strings are enumerable as characters, so they are excluded here and
                        // printed whole.
                        if (propertyValue is IEnumerable && !(propertyValue is string))
                        {
                            sResponse = sResponse + prop.Name + ":";
                            //dump eneumberables to screen
                            IEnumerable items = (IEnumerable)propertyValue;
                            foreach (object item in items)
                            {
                                // Late-bound concatenation appends each item as " - item" on the
                                // same line after the property name.
                                sResponse = Conversions.ToString(Operators.ConcatenateObject(sResponse, Operators.ConcatenateObject(" - ", item)));
                            }
                        }
                        else
                        {
                            sResponse = sResponse + prop.Name + ": " + ((propertyValue != null) ? propertyValue.ToString() : "null") + "\r\n";
                        }
                        sResponse = sResponse + prop.Name + ": " + ((propertyValue != null) ? propertyValue.ToString() : "null") + "\r\n";
                    }
                    catch (Exception exc)
                    {
                        ProjectData.SetProjectError(exc);
                        Exception ex = exc;
                        sResponse = sResponse + prop.Name + "\r\n";
                        ProjectData.ClearProjectError();
                    }
                }
                result = sResponse;
            }
            return result;
        }

        /// <summary>
        /// Acts only when activities or occupancy are enabled. Only messages whose SecondaryObject
        /// has exactly the iStarDoor type name produce records: an activity when
        /// m_bActivitiesFromDM is set, otherwise a last-zone update for "CardAdmitted" messages.
        /// The sender is cast to CoreDSO, so another sender type throws here and is caught and
        /// logged below. Records are raised one at a time rather than batched.
        /// </summary>
        private void JournalEventHandler(object sender, EventArgs e)
        {
            if (m_bActivitiesFromDM | m_bPullOccupancy)
            {
                MessageProxyEventArgs args = e as MessageProxyEventArgs;

                List<BaseData> lstUpdatedUsers = new List<BaseData>();
                List<BaseData> lstNewActivities = new List<BaseData>();
                try
                {
                    // The verbose dump reflects over both the sender and the arguments, which can
                    // be long for large objects.
                    if (m_bVerboseJournalLog)
                    {
                        this.RaiseLoggedEvent("Journal event received with primary object: " + "\r\n" + this.GetObjectAttributes(sender, null) + "\r\n" + "Arguments: " + this.GetObjectAttributes(e, sender), LOG_TYPE.VERBOSE);
                    }

                    if (args != null)
                    {
                        if (args.SecondaryObject != null)
                        {
                            CoreDSO dso = args.SecondaryObject as CoreDSO;
                            // Ordinal, case-sensitive comparison of the full type name; a
                            // secondary object that is not a door is passed over without a log
                            // line.
                            if (dso != null && Operators.CompareString(dso.TypeFullName, typeof(iStarDoor).FullName, false) == 0)
                            {
                                if (m_bActivitiesFromDM)
                                {
                                    ActivityData ad = this.MapActivityFromJournalEvent(args, (CoreDSO)sender, null, null);
                                    if (ad != null)
                                    {
                                        lstNewActivities.Add(ad);
                                        this.RaiseActivitiesAdded(lstNewActivities);
                                    }
                                }
                                else if (m_bPullOccupancy & Operators.CompareString(args.MessageType, "CardAdmitted", false) == 0)
                                {
                                    UserLastZoneData ulz = this.MapUserLastZoneFromJournalEvent(args, (CoreDSO)sender, null, null);
                                    if (ulz != null)
                                    {
                                        lstUpdatedUsers.Add(ulz);
                                        //all processing is a result of ccure event handling so no need to trigger saving from this thread
                                        this.RaiseUsersLastZoneUpdated(lstUpdatedUsers, false);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Logged only when SecondaryObject is null.
                            this.RaiseLoggedEvent("Journal entry is missing door object.", LOG_TYPE.VERBOSE);
                        }
                    }
                    else
                    {
                        this.RaiseLoggedEvent("Journal entry is missing expected arguments. Arguments: " + "\r\n" + this.GetObjectAttributes(e, null), LOG_TYPE.VERBOSE);
                        return;
                    }
                }
                catch (Exception exc)
                {
                    ProjectData.SetProjectError(exc);
                    Exception ex = exc;
                    this.RaiseLoggedEvent("Error in journal event handler: " + modGeneral.GetExceptionText(ex, 25), LOG_TYPE.FATAL_ERROR);
                    ProjectData.ClearProjectError();
                }
            }
        }

        /// <summary>
        /// Senders that are not CoreDSO are ignored. With the message queue enabled, the object and
        /// its args are wrapped in CC9KSWEvent and inserted for later processing, and a failed
        /// insert is logged as fatal and not retried here. Otherwise the event is mapped
        /// synchronously with no connection or transaction. Because ProcessCCURESoftwareEvent
        /// returns true on every path, RaiseMessageQueueDataChanged is called even when lst is
        /// empty or an error was logged.
        /// </summary>
        private void SoftwareEventHandler(object sender, EventArgs e)
        {
            if (sender is CoreDSO)
            {
                CoreDSO dso = (CoreDSO)sender;

                if (m_bEnableMSMQ)
                {
                    this.RaiseLoggedEvent("SoftwareEventHandler Object:" + dso.TypeFullName, LOG_TYPE.VERBOSE);

                    string sErr = "";
                    if (this.InsertSoftwareEventObjectIntoMessageQueue(new CC9KSWEvent(dso, e), ref sErr, ""))
                        this.RaiseLoggedEvent("Software Event Inserted for:" + dso.TypeFullName, LOG_TYPE.VERBOSE);
                    else
                        this.RaiseLoggedEvent("Software Event Inserted Failed for:" + dso.TypeFullName + "\r\n" + sErr, LOG_TYPE.FATAL_ERROR);
                }
                else
                {
                    //otherwise synchronously handle event from here itself and raise notification
                    List<BaseData> lst = new List<BaseData>();

                    string err = "";
                    if (ProcessCCURESoftwareEvent(dso, e, lst, null, null, ref err))
                        RaiseMessageQueueDataChanged(lst);
                }
            }
        }
    }
}
