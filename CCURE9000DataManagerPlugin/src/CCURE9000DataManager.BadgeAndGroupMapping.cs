/*
 * Turns rows read from the source access-control database into the plugin's data objects:
 * last-zone records, badges, companies, groups, zones, readers, group memberships and badge
 * activities. It also keeps user roles in step with membership in a configured clearance group.
 * Every external identifier is built by putting GetExternalIDPrefix() in front of a source key.
 * The same prefixed key is then used with g_dbConn.GetIDFromField to find local ids, so a link
 * resolves only after the referenced user, group or zone row exists; otherwise -1 is stored. A
 * null result from a mapping method means the source row produces no object.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using SQLImportDataManagerPlugin;
using Ralvaria.DatabaseSync;
using Ralvaria.Utilities;
using Ralvaria.Models;
using Ralvaria.Utilities.Logging;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;


namespace CCURE9000DataManagerPlugin
{
    public partial class CCURE9000DataManager : SQLImportDataManager
    {
        /// <summary>
        /// Reads a column by name through VB late binding, so rows of any type with a string
        /// indexer work. A misspelled or absent column fails at run time, not at compile time.
        /// </summary>
        private static object LateField(object row, string name)
        {
            return NewLateBinding.LateIndexGet(row, new object[] { name }, null);
        }

        /// <summary>
        /// Has three outcomes. With ObjectID, AreaID and AreaAccessTime all present, it returns a
        /// full record. With ObjectID and AreaAccessTime but no AreaID, it returns a record with
        /// zone -1 and no last-seen time. Otherwise it returns null. conn and trans are passed only
        /// to the zone lookup.
        /// </summary>
        private UserLastZoneData MapUserLastZoneData(object p, DbConnection conn = null, DbTransaction trans = null)
        {
            UserLastZoneData mapUserLastZoneData;
            // Both DBNull and null are rejected, because the late-bound read can yield either,
            // depending on the row source.
            if ((LateField(p, "AreaID") != DBNull.Value) && (LateField(p, "AreaID") != null) && (LateField(p, "AreaAccessTime") != DBNull.Value) && (LateField(p, "AreaAccessTime") != null) && (LateField(p, "ObjectID") != DBNull.Value) && (LateField(p, "ObjectID") != null))
            {
                string zoneExtId = "";
                System.DateTime userTimestamp = DateAndTime.Now;
                UserLastZoneData mUserLastZoneData = new UserLastZoneData();
                // With prefix "X_" and AreaID 12, zoneExtId becomes "X_12", the key looked up in
                // zones.external_id below.
                zoneExtId = GetExternalIDPrefix() + modGeneral.NullToString(LateField(p, "AreaID"));
                userTimestamp = Conversions.ToDate(LateField(p, "AreaAccessTime"));
                mUserLastZoneData.current_zone_timestamp = userTimestamp;
                mUserLastZoneData.external_id = Conversions.ToString(Operators.ConcatenateObject(GetExternalIDPrefix(), LateField(p, "ObjectID")));

                // Catches an AreaID that converts to an empty string. With prefix "X_" that leaves
                // just "X_", which gets zone -1 instead of a pointless lookup.
                if (Operators.CompareString(zoneExtId, "", false) == 0 | Operators.CompareString(zoneExtId, GetExternalIDPrefix(), false) == 0)
                {
                    mUserLastZoneData.current_zone_id = -1;
                    RaiseLoggedEvent("MapUserLastZoneData ObjectID = " + modGeneral.NullToString(LateField(p, "ObjectID")) + " AreaID = " + modGeneral.NullToString(LateField(p, "AreaID")), LOG_TYPE.DEBUG);

                }
                else
                {
                    // GetIDFromField returns the default -1 when no zone carries this external_id,
                    // so unknown areas also end up as -1.
                    mUserLastZoneData.current_zone_id = g_dbConn.GetIDFromField(zoneExtId, "zones", "external_id", -1, false, conn, trans, false);
                    RaiseLoggedEvent("MapUserLastZoneData, Area not nothing: ObjectID = " + modGeneral.NullToString(LateField(p, "ObjectID")) + " AreaID = " + modGeneral.NullToString(LateField(p, "AreaID")), LOG_TYPE.DEBUG);
                }
                // Marks the time as Unspecified, so later handling treats it as neither local nor
                // UTC time.
                mUserLastZoneData.current_zone_timestamp = System.DateTime.SpecifyKind(mUserLastZoneData.current_zone_timestamp.Value, DateTimeKind.Unspecified);
                // In this branch the last-seen time always equals the zone-entry time.
                mUserLastZoneData.last_seen_timestamp = mUserLastZoneData.current_zone_timestamp;
                mapUserLastZoneData = mUserLastZoneData;
            }
            else if ((LateField(p, "ObjectID") != DBNull.Value) && (LateField(p, "ObjectID") != null) && (LateField(p, "AreaAccessTime") != DBNull.Value) && (LateField(p, "AreaAccessTime") != null))
            {
                RaiseLoggedEvent("MapUserLastZoneData, Object contains Empty Area or AreaTime - ObjectID=" + modGeneral.NullToString(LateField(p, "ObjectID")), LOG_TYPE.DEBUG);
                UserLastZoneData mUserLastZoneData = new UserLastZoneData();
                mUserLastZoneData.external_id = Conversions.ToString(Operators.ConcatenateObject(GetExternalIDPrefix(), LateField(p, "ObjectID")));
                mUserLastZoneData.current_zone_id = -1;
                // A direct cast, unlike Conversions.ToDate above, which can also parse strings. It
                // succeeds only when the column value is already a boxed DateTime.
                mUserLastZoneData.current_zone_timestamp = (System.DateTime?)LateField(p, "AreaAccessTime");
                mUserLastZoneData.last_seen_timestamp = null;
                mapUserLastZoneData = mUserLastZoneData;
            }
            else
            {
                mapUserLastZoneData = null;
            }
            return mapUserLastZoneData;
        }

        /// <summary>
        /// Gives m_iDefaultClearanceRoldID to users matched through the clearance group, and resets
        /// all other holders of that role to m_iDefaultRoleID. Only users whose role is null, the
        /// default role or the clearance role are candidates, so users with any other role are left
        /// alone. It does nothing and returns true when the group name is empty or the clearance
        /// role id is -1, and it returns false only when an exception is caught.
        /// </summary>
        private bool UpdateClearanceRoles()
        {
            try
            {
                if (!string.IsNullOrEmpty(m_sClearanceGroup) && (m_iDefaultClearanceRoldID != -1))
                {
                    string extidcndition = "";
                    if (Operators.CompareString(GetExternalIDPrefix(), "", false) != 0)
                    {
                        // Limits memberships to those imported with this prefix. Quotes are
                        // doubled so the prefix stays inside the SQL string literal.
                        extidcndition = " groups_users.external_id LIKE '" + GetExternalIDPrefix().Replace("'", "''") + "%' AND ";
                    }

                    RaiseLoggedEvent("Updating Default Clearances Roles", LOG_TYPE.DEBUG);
                    //Update User Roles
                    var sqlCondition = " WHERE exists (select groups_users.id from groups_users left join groups on groups.name='" + m_sClearanceGroup.Replace("'", "''") + "' \r\n                        AND users.id = groups_users.user_id\r\n                        WHERE groups_users.deleted_at IS NULL and groups.deleted_at IS NULL AND " + extidcndition + "groups_users.external_id IS NOT NULL AND groups.external_id IS NOT NULL)AND users.external_id IS NOT NULL AND users.deleted_at IS NULL AND (users.role_id IS NULL OR users.role_id = " + Conversions.ToString(m_iDefaultRoleID) + " OR users.role_id = " + Conversions.ToString(m_iDefaultClearanceRoldID) + ")";
                    // Selects ids of live users that have an external_id and a candidate role, and
                    // for which the EXISTS subquery over groups_users joined to the named group
                    // finds a row.
                    var sqlStr = "select id From users" + sqlCondition;
                    var errorText = "";
                    var usrIDs = g_dbConn.GetDataTableBySQL(sqlStr, null, null, ref errorText);
                    var sqlHead = " WHERE ID IN (";
                    var idStrings = "";


                    // Builds a comma list of the matched ids. For ids 4, 7 and 9 the result is
                    // "4,7,9", because no comma follows the last id.
                    if (usrIDs.Rows.Count > 0)
                    {
                        var idcount = 0;
                        foreach (DataRow usrRow in usrIDs.Rows)
                        {
                            idcount += 1;
                            idStrings += modGeneral.NullToString(modGeneral.NullToString(usrRow["id"]));
                            if (idcount < usrIDs.Rows.Count) idStrings += ",";
                        }

                        // Skips users who already hold the clearance role, so rowsAffected counts
                        // only real changes.
                        sqlHead = sqlHead + idStrings + ") AND role_id <> " + Conversions.ToString(m_iDefaultClearanceRoldID);
                        var AdduserRoleSQLStr = "UPDATE users set role_id=" + Conversions.ToString(m_iDefaultClearanceRoldID) + sqlHead;
                        // errorText is passed by ref, so it is cleared before each call to keep an
                        // earlier error out of the next result.
                        errorText = "";
                        var rowsAffected = g_dbConn.ExecuteNonQuery(ref AdduserRoleSQLStr, ref errorText, null, null);
                        RaiseLoggedEvent("Updated " + Conversions.ToString(rowsAffected) + " Clearances Roles", LOG_TYPE.DEBUG);
                    }

                    // The reset runs even when nobody matched. In that case every clearance-role
                    // holder goes back to the default role.
                    string RemuserRoleSQLStr = "";
                    if (usrIDs.Rows.Count > 0)
                    {
                        RemuserRoleSQLStr = "UPDATE users set role_id=" + Conversions.ToString(m_iDefaultRoleID) + " WHERE ID NOT IN(" + idStrings + ") AND role_id = " + Conversions.ToString(m_iDefaultClearanceRoldID);
                    }
                    else
                    {
                        // With no ids, the NOT IN filter is dropped, because "NOT IN()" with an
                        // empty list is not valid SQL.
                        RemuserRoleSQLStr = "UPDATE users set role_id=" + Conversions.ToString(m_iDefaultRoleID) + " WHERE role_id = " + Conversions.ToString(m_iDefaultClearanceRoldID);
                    }

                    errorText = "";
                    var RymRowsAffected = g_dbConn.ExecuteNonQuery(ref RemuserRoleSQLStr, ref errorText, null, null);
                    RaiseLoggedEvent("Removed " + Conversions.ToString(RymRowsAffected) + " Clearances Roles", LOG_TYPE.DEBUG);
                }
            }
            catch (Exception ex)
            {
                RaiseLoggedEvent($"Error during Update Cleararnce Roles: {modGeneral.GetExceptionText(ex, 25)}", LOG_TYPE.ERROR);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns null for a badge whose number is empty or "0". If an exception occurs after the
        /// object is created, it returns the partly filled object instead of null.
        /// </summary>
        private BadgeData MapBadgeData(object b, DbConnection conn, DbTransaction trans)
        {
            // These 1970 values are only placeholders. The date checks below read them only after
            // a successful parse has overwritten them.
            System.DateTime activationDate = new System.DateTime(1970, 1, 1);
            System.DateTime expirationDate = new System.DateTime(1970, 1, 1);
            BadgeData mapBadgeData;
            BadgeData mBadgeData = new BadgeData();
            try
            {
                mBadgeData.external_id = Conversions.ToString(Operators.ConcatenateObject(GetExternalIDPrefix(), LateField(b, "ObjectID")));
                // The CHUID is used only when m_bUseCHUIDBadge is set and CHUIDFormatID is not 1;
                // a missing format id counts as -1. Leading zeros are trimmed, so "000123" becomes
                // "123", and "0000" becomes "" and is then skipped.
                if ((modGeneral.NullToInt(LateField(b, "CHUIDFormatID"), -1) != 1) & m_bUseCHUIDBadge)
                {
                    mBadgeData.badge_no = LateField(b, "CHUID").ToString().TrimStart('0');
                }
                else
                {
                    mBadgeData.badge_no = modGeneral.NullToString(LateField(b, "CardNumber"));
                }

                if (string.IsNullOrEmpty(mBadgeData.badge_no))
                {
                    mapBadgeData = null;
                }
                else if (Operators.CompareString(mBadgeData.badge_no, "0", false) == 0)
                {
                    mapBadgeData = null;
                }
                else
                {
                    mBadgeData.facility_code = modGeneral.NullToString(LateField(b, "FacilityCode"));
                    var hasactivationDate = false;
                    var hasexpirationDate = false;
                    // If parsing fails, the flag stays false, so an unreadable date neither delays
                    // nor expires the badge.
                    if ((LateField(b, "ActivationDateTime") != DBNull.Value) && !string.IsNullOrEmpty(Conversions.ToString(LateField(b, "ActivationDateTime"))))
                    {
                        try
                        {
                            mBadgeData.activation_date = DateTime.Parse(Conversions.ToString(LateField(b, "ActivationDateTime")));
                            activationDate = mBadgeData.activation_date.Value;
                            hasactivationDate = true;
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            Exception exception = ex;
                            hasactivationDate = false;
                            ProjectData.ClearProjectError();
                        }
                    }

                    if ((LateField(b, "ExpirationDateTime") != DBNull.Value) && !string.IsNullOrEmpty(Conversions.ToString(LateField(b, "ExpirationDateTime"))))
                    {
                        try
                        {
                            mBadgeData.expiration_date = DateTime.Parse(Conversions.ToString(LateField(b, "ExpirationDateTime")));
                            expirationDate = mBadgeData.expiration_date.Value;
                            hasexpirationDate = true;
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            Exception exception = ex;
                            hasexpirationDate = false;
                            ProjectData.ClearProjectError();
                        }
                    }

                    // Disabled takes precedence over Lost, and Lost over Stolen. Only the first
                    // true flag is recorded.
                    if (Conversions.ToBoolean(LateField(b, "Disabled")))
                    {
                        mBadgeData.invalid = "Disabled";
					}
                    else if (Conversions.ToBoolean(LateField(b, "Lost")))
                    {
                        mBadgeData.invalid = "Lost";
					}
                    else if (Conversions.ToBoolean(LateField(b, "Stolen")))
                    {
                        mBadgeData.invalid = "Stolen";
					}

                    // A status set from the flags above wins over the date checks. Otherwise a
                    // future activation gives "Not Active Yet", and an expiration at or before now
                    // gives "Expired"; an expiration exactly equal to the current time already
                    // counts as expired.
                    if (Operators.CompareString(mBadgeData.invalid, "", false) != 0)
                    {
                        mBadgeData.invalid = mBadgeData.invalid;
					}
                    else if (hasactivationDate & DateTime.Compare(activationDate, DateAndTime.Now) > 0)
                    {
                        mBadgeData.invalid = "Not Active Yet";
					}
                    else if (hasexpirationDate & (DateTime.Compare(expirationDate, DateAndTime.Now) <= 0))
                    {
                        mBadgeData.invalid = "Expired";
					}
                    else
                    {
                        mBadgeData.invalid = "";
					}

                    // external_data keeps the prefixed PersonnelID beside user_id, which looks up
                    // that same key in users.external_id and is -1 when the person is not yet
                    // imported.
                    mBadgeData.external_data = Conversions.ToString(Operators.ConcatenateObject(GetExternalIDPrefix(), LateField(b, "PersonnelID")));
                    mBadgeData.user_id = g_dbConn.GetIDFromField(
                                             GetExternalIDPrefix() +
                                             modGeneral.NullToString(LateField(b, "PersonnelID")), "users", "external_id", -1, false,
                                             conn, trans);
                    mapBadgeData = mBadgeData;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception exception = ex;
                RaiseLoggedEvent("Error in MapBadgeData: " + exception.ToString(), LOG_TYPE.DEBUG);
                ProjectData.ClearProjectError();
                mapBadgeData = mBadgeData;
            }

            return mapBadgeData;
        }

        /// <summary>
        /// Copies the name and prefixes the ObjectID to form the external id. There is no lookup
        /// and no null filtering.
        /// </summary>
        private CompanyData MapCompanyData(object dr)
        {
            CompanyData mCompanyData = new CompanyData();
            mCompanyData.name = Conversions.ToString(LateField(dr, "Name"));
            mCompanyData.external_id = Conversions.ToString(Operators.ConcatenateObject(GetExternalIDPrefix(), LateField(dr, "ObjectID")));
            return mCompanyData;
        }
        
        /// <summary>
        /// Builds a group keyed by the prefixed ObjectID. A null name becomes an empty string
        /// through NullToString.
        /// </summary>
        private GroupData MapGroupData(object c)
        {
            GroupData mGroupData = new GroupData();
            mGroupData.external_id = Conversions.ToString(Operators.ConcatenateObject(GetExternalIDPrefix(), LateField(c, "ObjectID")));
            mGroupData.name = modGeneral.NullToString(LateField(c, "Name"));
            return mGroupData;
        }

        /// <summary>
        /// Stores the GUID in external_data only when it parses. Guid.ToString writes it in the
        /// lowercase, hyphenated form whatever format the source used.
        /// </summary>
        private BaseData MapZoneData(object c)
        {
            ZoneData mZoneData = new ZoneData();
            mZoneData.external_id = Conversions.ToString(Operators.ConcatenateObject(GetExternalIDPrefix(), LateField(c, "ObjectID")));
            mZoneData.name = modGeneral.NullToString(LateField(c, "Name"));
            mZoneData.description = modGeneral.NullToString(LateField(c, "Description"));
            var mBaseData = mZoneData;
            if (Guid.TryParse(LateField(c, "GUID").ToString(), out var g))
            {
                mBaseData.external_data = g.ToString();
            }

            return mBaseData;
        }
        /// <summary>A platform reader as an XPressEntry reader, keyed and named as MapZoneData keys zones.</summary>
        private BaseData MapReaderData(object c)
        {
            ReaderData mReaderData = new ReaderData();
            mReaderData.external_id = Conversions.ToString(Operators.ConcatenateObject(GetExternalIDPrefix(), LateField(c, "ObjectID")));
            mReaderData.name = modGeneral.NullToString(LateField(c, "Name"));
            if (Guid.TryParse(LateField(c, "GUID").ToString(), out var g))
            {
                mReaderData.external_data = g.ToString();
            }

            return mReaderData;
        }

        /// <summary>
        /// Keeps the prefixed PersonnelID and ClearanceID as external_data and external_data_2,
        /// next to the user and group ids resolved from them. Either id is -1 when its row has not
        /// been imported.
        /// </summary>
        private BaseData MapGroupsUsersData(object gur, DbConnection conn, DbTransaction trans)
        {
            GroupUserData mGroupUserData = new GroupUserData();
            mGroupUserData.external_id = Conversions.ToString(Operators.ConcatenateObject(GetExternalIDPrefix(), LateField(gur, "ObjectID")));
            mGroupUserData.external_data = Conversions.ToString(Operators.ConcatenateObject(GetExternalIDPrefix(), LateField(gur, "PersonnelID")));
            mGroupUserData.external_data_2 = Conversions.ToString(Operators.ConcatenateObject(GetExternalIDPrefix(), LateField(gur, "ClearanceID")));
            mGroupUserData.user_id = g_dbConn.GetIDFromField(Conversions.ToString(Operators.ConcatenateObject(GetExternalIDPrefix(), LateField(gur, "PersonnelID"))),
                "users", "external_id", -1, false, conn, trans);
            mGroupUserData.group_id = g_dbConn.GetIDFromField(Conversions.ToString(Operators.ConcatenateObject(GetExternalIDPrefix(), LateField(gur, "ClearanceID"))),
                "groups", "external_id", -1, false, conn, trans);
            var mapGroupUsersData = mGroupUserData;

            return mapGroupUsersData;
        }

        /// <summary>
        /// Parses the XmlMessage column and copies the value of the first Direction element that is
        /// a direct child of the root. When there is none, sDirection keeps its incoming value.
        /// Malformed XML throws to the caller.
        /// </summary>
        private void GetJournalDirection(object journalObj, ref string sDirection)
        {
            XElement journalEntry = XElement.Parse(LateField(journalObj, "XmlMessage").ToString());
            if (journalEntry.Elements("Direction").Any())
            {
                sDirection = journalEntry.Elements(XName.Get("Direction", "")).First().Value;
            }
        }

        /// <summary>
        /// Returns null in two cases: when an activity already exists for the resolved user at the
        /// same timestamp, and when the matched door has neither zone set. The user is looked up
        /// through users.external_data, not external_id, using the prefixed PrimaryObjectIdentity.
        /// </summary>
        private BaseData MapActivityData(object j, DbConnection conn, DbTransaction trans)
        {
            BadgeActivityData mBadgeActivityData = new BadgeActivityData();
			
			//Extract Direction
            string direction = "";
			GetJournalDirection(j, ref direction);

            mBadgeActivityData.timestamp = Conversions.ToDate(LateField(j, "MessageUTC"));
            
            mBadgeActivityData.external_id = GetExternalIDPrefix() + LateField(j, "GUID").ToString();
            DateTime.SpecifyKind(mBadgeActivityData.timestamp, DateTimeKind.Unspecified);

            // Entry counts as granted only when LogType is exactly "Card Admitted". The comparison
            // is binary, so letter case matters.
            mBadgeActivityData.entry_granted = Conversions.ToBoolean(Interaction.IIf(
                Operators.CompareString(modGeneral.NullToString(LateField(j, "LogType")), "Card Admitted", false) == 0, true,
                false));
            mBadgeActivityData.notes = modGeneral.NullToString(LateField(j, "LogType"));
            mBadgeActivityData.user_name = modGeneral.NullToString(LateField(j, "PrimaryObjectName"));

            //primary object
            mBadgeActivityData.user_id = g_dbConn.GetIDFromField(GetExternalIDPrefix() + LateField(j, "PrimaryObjectIdentity").ToString(), "users", "external_data", -1, true,
                conn, trans);
            mBadgeActivityData.external_data = GetExternalIDPrefix() + LateField(j, "PrimaryObjectIdentity").ToString();
            
            mBadgeActivityData.full_text = Conversions.ToString(LateField(j, "XmlMessage"));
            //If badge activity already exists, do not insert it into the tables
            if (mBadgeActivityData.user_id != -1 && (g_dbConn.ExecuteScalarQuery("select id from badge_activities where user_id=" + Conversions.ToString(mBadgeActivityData.user_id) + " AND timestamp='" + Strings.Format(mBadgeActivityData.timestamp, "yyyy-MM-dd HH:mm:ss.FFFFFFF") + "'", "", conn, trans, "") > 0))
            {
                // The duplicate check formats the timestamp with up to seven fraction digits and
                // drops trailing zeros, so 12:30:05.1200000 becomes "12:30:05.12". It runs only
                // when the user resolved, so activities without a known user are never filtered
                // here.
                return null;
            }
            
			//secondary object
            string doorErrorText = "";
            // The door is matched by its external_data. Only exactly one matching row sets door_id
            // and the zones; zero or several matches leave those fields unset but still return the
            // record.
            DataRowCollection dataRows =
                g_dbConn.GetDataRowsBySQL("SELECT id, zone_1_id, zone_2_id FROM doors WHERE external_data = '" +
                                          (GetExternalIDPrefix() + LateField(j, "SecondaryObjectIdentity").ToString()).Replace("'", "''") + "'", null, null, ref doorErrorText);
            if ((dataRows != null) && dataRows.Count == 1)
            {
                DataRow mr = dataRows[0];
                mBadgeActivityData.door_id = modGeneral.NullToInt(mr["id"], -1);
                var zone1 = modGeneral.NullToInt(mr["zone_1_id"], -1);
                var zone2 = modGeneral.NullToInt(mr["zone_2_id"], -1);

                // NullToInt turns a missing zone into -1. With both zones missing, the activity
                // cannot be placed and is dropped.
                if (zone1 == -1 & zone2 == -1)
                {
                    return null;
                }

                if (mBadgeActivityData.door_id > 0)
                {
                	// "OutDirection" means the badge moved from zone 2 into zone 1. Any other
                	// non-empty value is treated as moving from zone 1 into zone 2. An empty
                	// direction logs a warning and leaves both zones unset.
                	if (string.IsNullOrEmpty(direction)) {
						RaiseLoggedEvent("No direction associated with journal entry, so cannot properly map zone.", LOG_TYPE.WARNING);
					} else if (Operators.CompareString(direction, "OutDirection", false) == 0)
                    {
                        mBadgeActivityData.zone_end_id = zone1;
                        mBadgeActivityData.zone_start_id = zone2;
                    }
                    else
                    {
                        mBadgeActivityData.zone_start_id = zone1;
                        mBadgeActivityData.zone_end_id = zone2;
                    }
                }
            }

            return mBadgeActivityData;
        }
    }
}
