/*
 * Turns records from the access-control database into import models for the local store.
 * MapUserData reads a late-bound person record into a UserData and hands back an optional extra
 * badge and a portrait through its ref parameters. The three journal mappers each take a person
 * GUID and a door GUID, find exactly one row in the local doors table, and use the event direction
 * to choose between the door's two zones. They all share the configuration fields, the g_dbConn
 * connection and the m_htUDFs table, which is read under m_oUDFLock. The journal mappers log every
 * failure and return null.
 */
using DataManagerBase;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using SQLImportDataManagerPlugin;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;

using Ralvaria.Models;
using Ralvaria.Utilities;
using Ralvaria.Utilities.Logging;

namespace CCURE9000DataManagerPlugin
{
    public partial class CCURE9000DataManager : SQLImportDataManager
    {
        #region "Helper Methods"

        /// <summary>
        /// Map the user data from the CCURE DB to the XPortal API Model
        /// </summary>
        private UserData MapUserData(object p,
                                      ref List<BaseData> lstUDFBadges,
                                      ref List<BaseData> lstUDFBadgesRemoved,
                                      ref PictureData pic, List<int> lstVisitorPersonnelTypes = null)
        {
            UserData udUser = new UserData();

            var argo = udUser;
            // The external id is the prefix followed by ObjectID, so a prefix "P_" and ObjectID
            // 5012 give "P_5012". A null ObjectID leaves only the prefix.
            argo.external_id = GetExternalIDPrefix() + modGeneral.NullToString(RuntimeHelpers.GetObjectValue(NewLateBinding.LateIndexGet(p, new object[] { "ObjectID" }, null)), "");
            // active is the inverse of DISABLED, so a record flagged DISABLED becomes an inactive
            // user.
            udUser.active = !modGeneral.NullToBoolean(RuntimeHelpers.GetObjectValue(NewLateBinding.LateIndexGet(p, new object[] { "DISABLED" }, null)));
            udUser.first_name = modGeneral.NullToString(RuntimeHelpers.GetObjectValue(NewLateBinding.LateIndexGet(p, new object[] { "FirstName" }, null)), "");
            udUser.last_name = modGeneral.NullToString(RuntimeHelpers.GetObjectValue(NewLateBinding.LateIndexGet(p, new object[] { "LastName" }, null)), "");
			// ToString runs on the raw column value, and this part of the method has no try/catch.
			// external_data is set only when the text parses as a Guid, and it is stored in Guid's
			// default lowercase hyphenated form.
			if (Guid.TryParse(NewLateBinding.LateIndexGet(p, new object[] { "GUID" }, null).ToString(), out Guid guid))
			{
				argo.external_data = guid.ToString();
			}
            udUser.mi = modGeneral.NullToString(RuntimeHelpers.GetObjectValue(NewLateBinding.LateIndexGet(p, new object[] { "MiddleName" }, null)), "");

            // Check to see if the User want's to use the PersonelnelTypeId instead of the type of ID sell
            if (m_bUsePersonnelTypeForCompany)
            {
                // With this flag set, external_data_2 carries the personnel type id as text.
                udUser.external_data_2 = modGeneral.NullToString(RuntimeHelpers.GetObjectValue(NewLateBinding.LateIndexGet(p, new object[] { "PersonnelTypeID" }, null)), "");
            }

            if (m_bMapVisitorFields)
            {
                // A caller-supplied list of visitor personnel type ids avoids a server lookup for
                // each user. A null PersonnelTypeID becomes -1, which counts as a visitor only if
                // the list holds -1.
                if (lstVisitorPersonnelTypes is object)
                {
                    udUser.is_visitor = lstVisitorPersonnelTypes.Contains(modGeneral.NullToInteger(RuntimeHelpers.GetObjectValue(NewLateBinding.LateIndexGet(p, new object[] { "PersonnelTypeID" }, null)), -1));
                }
                else
                {
                    // Without the list, the PersonnelType is fetched from the server by ObjectID
                    // for each user, and its CanBeVisitor flag decides is_visitor.
                    var Temp = RuntimeHelpers.GetObjectValue(ClientServerConnection.Instance.FindObject(typeof(PersonnelType), "ObjectID=?", new object[] { Conversions.ToInteger(NewLateBinding.LateIndexGet(p, new object[] { "PersonnelTypeID" }, null)) }));
					// If no personnel type is found, is_visitor keeps the UserData default.
					if (Temp != null)
					{
						var pt = (PersonnelType)Temp;
						udUser.is_visitor = pt.CanBeVisitor;
					}
				}
                udUser.is_host = modGeneral.NullToBoolean(RuntimeHelpers.GetObjectValue(NewLateBinding.LateIndexGet(p, new object[] { "CanHost" }, null)));
                // Every user mapped while visitor mapping is on gets host_id -1.
                udUser.host_id = -1;
            }

            // Maps UDF id to value text. It is filled from the custom field map and from the extra
            // mapped field, then attached to the user below.
            var htCustomFields = new Hashtable();
            try
            {
                // Keys are source column names. A value holding "(UDF" names a user-defined field
                // whose id ParseUDFText extracts, and any other value names a UserData member that
                // SetUserCustomField sets.
                if (m_CustomUserFields?.Count > 0)
                {
                    IEnumerator enumerator = null;
                    try
                    {
                        enumerator = m_CustomUserFields.Keys.GetEnumerator();
                        while (enumerator.MoveNext())
                        {
                            string sCurrent = Conversions.ToString(enumerator.Current);
                            string sfieldvalue = Conversions.ToString(m_CustomUserFields[sCurrent]);
                            // Entries with an empty key or an empty target are skipped.
                            if (!string.IsNullOrEmpty(sCurrent) && !string.IsNullOrEmpty(sfieldvalue))
                            {
                                if (sfieldvalue.Contains("(UDF"))
                                {
                                    string udfFieldName = DataManagerBase.cBaseDataManager.ParseUDFText(sfieldvalue);
                                    if (!string.IsNullOrEmpty(udfFieldName))
                                    {
                                        int UDFFieldid = -1;
                                        // When the id text is not an integer, TryParse leaves 0,
                                        // so the value lands under key 0.
                                        int.TryParse(udfFieldName, out UDFFieldid);

                                        object objValue = modGeneral.NullToString(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateIndexGet(p, new object[] { sCurrent }, null)), "");
                                        if (objValue is object)
                                            htCustomFields[UDFFieldid] = objValue.ToString();
                                    }

                                }
                                else
                                {
                                    object objFieldvalue = modGeneral.NullToString(RuntimeHelpers.GetObjectValue(NewLateBinding.LateIndexGet(p, new object[] { sCurrent }, null)), "");
                                    if (objFieldvalue is object)
                                        this.SetUserCustomField(typeof(UserData), ref udUser, sfieldvalue, objFieldvalue.ToString());
                                }
                            }
                        }
                    }
                    finally
                    {
                        // Disposes the enumerator the same way a foreach loop would, even when a
                        // field assignment throws.
                        if (enumerator is IDisposable)
                        {
                            (enumerator as IDisposable).Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure stops the remaining custom fields but not the mapping. Values already
                // set stay on udUser and in htCustomFields.
                ProjectData.SetProjectError(ex);
                var exception = ex;
                this.RaiseLoggedEvent("Failed to set Custom field for user: " + udUser.first_name + " " + udUser.last_name, Ralvaria.Utilities.Logging.LOG_TYPE.LOG_ERRORS);
                ProjectData.ClearProjectError();
            }

            // If we need an extended badge definition, then add this here
            if (!string.IsNullOrWhiteSpace(m_sAdditionalUDFForBadge))
            {
                // The extra badge is keyed by the prefix, the user's external_id, an underscore
                // and the column name. external_data links it back to the user.
                var badge = new BadgeData();
                badge.external_id = GetExternalIDPrefix() + udUser.external_id + "_" + m_sAdditionalUDFForBadge;
                badge.external_data = udUser.external_id;
                // The list is created on demand, and because it is a ref parameter the caller
                // receives it even if no badge gets added.
                if (lstUDFBadges == null)
                    lstUDFBadges = new List<BaseData>();
                // Check for disabled users
                if (modGeneral.NullToBoolean(RuntimeHelpers.GetObjectValue(NewLateBinding.LateIndexGet(p, new object[] { "DISABLED" }, null))))
                {
                    // Disabled users get an invalid reason, and an empty reason marks the badge as
                    // valid.
                    badge.invalid = "User Disabled";
                }
                else
                {
                    badge.invalid = "";
                }
                badge.badge_no = modGeneral.NullToString(RuntimeHelpers.GetObjectValue(NewLateBinding.LateIndexGet(p, new object[] { m_sAdditionalUDFForBadge }, null)), "");

                // Only a non-blank value in the configured column produces a badge.
                if (!string.IsNullOrWhiteSpace(badge.badge_no))
                    lstUDFBadges.Add(badge);
            }

            // m_sPelvevelFieldToMap names a source column. Its value goes into htCustomFields
            // under the UDF id registered for this prefix in m_htUDFs.
            if (!string.IsNullOrWhiteSpace(m_sPelvevelFieldToMap))
            {
                var udfFieldName = modGeneral.NullToString(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateIndexGet(p, new object[] { m_sPelvevelFieldToMap }, null)), "");
                if (udfFieldName is object && !string.IsNullOrEmpty(udfFieldName.ToString()))
                {
                    // m_htUDFs is read under m_oUDFLock. The UDF id is stored under the prefix
                    // plus "PelvevelFieldToMap".
                    lock (m_oUDFLock)
                        htCustomFields[RuntimeHelpers.GetObjectValue(m_htUDFs[GetExternalIDPrefix() + "PelvevelFieldToMap"])] = udfFieldName.ToString();
                }
            }

            // Assigned after both sources have been merged, so the user carries the full set.
            udUser.htCustomFields = htCustomFields;

            // Unlike external_data, guid keeps the raw GUID text without parsing and is skipped
            // only for DBNull.
            if (Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateIndexGet(p, new object[] { "GUID" }, null) != System.DBNull.Value)
            {
                udUser.guid = Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateIndexGet(p, new object[] { "GUID" }, null).ToString();
            }


            // Get the User Photo
            if (!m_bNoImages)
            {
                try
                {
                    // A portrait is mapped only when PrimaryPortrait is present, is not DBNull and
                    // has a late-bound Length greater than zero.
                    if (Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateIndexGet(p, new object[] { "PrimaryPortrait" }, null) is object
                        && Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateIndexGet(p, new object[] { "PrimaryPortrait" }, null) != System.DBNull.Value
                        && Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectGreater(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateIndexGet(p, new object[] { "PrimaryPortrait" }, null), null, "Length", Array.Empty<object>(), null, null, null), 0, false))
                    {
                        // pic is a ref parameter, so the caller gets this object even when the
                        // lookup below fills none of its fields.
                        pic = new PictureData();

                        // Attempt to find the image in the DB
                        object objCollection = RuntimeHelpers.GetObjectValue(ClientServerConnection.Instance.FindCollection(typeof(Images), "ImageType=1 AND ParentID=" + NewLateBinding.LateIndexGet(p, new object[] { "ObjectID" }, null).ToString()));
                        // A ServerResult or null means the lookup failed. The portrait bytes from
                        // the record itself are used instead, with LastModifiedTime as
                        // external_data.
                        if (objCollection is ServerResult || objCollection is null)
                        {
                            // Casting null to ServerResult yields null, so the null case falls
                            // through to the plain warning below.
                            var srRes = (ServerResult)objCollection;
                            pic.external_id = GetExternalIDPrefix() + modGeneral.NullToString(RuntimeHelpers.GetObjectValue(NewLateBinding.LateIndexGet(p, new object[] { "ObjectID" }, null)), "");
                            pic.external_data = modGeneral.NullToString(RuntimeHelpers.GetObjectValue(NewLateBinding.LateIndexGet(p, new object[] { "LastModifiedTime" }, null)), "");
                            pic.picture = (byte[])NewLateBinding.LateIndexGet(p, new object[] { "PrimaryPortrait" }, null);

                            // The warning includes the fault message when only a fault is present,
                            // the exception message when an exception is present, and no detail
                            // otherwise.
                            if (srRes is object && srRes.Exception == null && srRes.Fault is object)
                            {
                                this.RaiseLoggedEvent("Invalid Picture Result. Using Thumbnail for user id:" + pic.external_id + "\r\n" + srRes.Fault.Message, Ralvaria.Utilities.Logging.LOG_TYPE.LOG_WARNINGS);
                            }
                            else if (srRes is object && srRes.Exception is object)
                                this.RaiseLoggedEvent("Invalid Picture Result. Using Thumbnail for user id:" + pic.external_id + "\r\n" + srRes.Exception.Message, Ralvaria.Utilities.Logging.LOG_TYPE.LOG_WARNINGS);
                            else
                                this.RaiseLoggedEvent("Invalid Picture Result. Using Thumbnail for user id:" + pic.external_id, Ralvaria.Utilities.Logging.LOG_TYPE.LOG_WARNINGS);
                        }
                        else if (objCollection is IDataServiceCollection)
                        {
                            // On success, only an image flagged Primary is used, and the loop
                            // stops at the first one.
                            var icDSO = (IDataServiceCollection)objCollection;


                            foreach (Images imgTemp in icDSO)
                            {
                                if (imgTemp.Primary)
                                {
                                    // If this is not found, then the primary image could be any one in the collection
                                    pic.external_id = GetExternalIDPrefix() + imgTemp.ParentID;
                                    // Here external_data is the prefix plus ParentID, not a
                                    // modification time as in the fallback branch.
                                    pic.external_data = GetExternalIDPrefix() + imgTemp.ParentID;
                                    pic.picture = imgTemp.Image;
                                    break;
                                }
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    // Photo errors are logged and the user is still returned, but pic may already
                    // be created or partly filled.
                    ProjectData.SetProjectError(ex);
                    var exception = ex;
                    this.RaiseLoggedEvent("Error Mapping User Data: " + modGeneral.GetExceptionText(exception, 25), Ralvaria.Utilities.Logging.LOG_TYPE.LOG_ERRORS);
                    ProjectData.ClearProjectError();
                }
            }

            // Exceptions from the steps outside the two try blocks reach the caller.
            return udUser;
        }
        /// <summary>
        /// Builds the user's current zone from a live journal event. The person comes from
        /// ccureUserObject, the door from the event's SecondaryObject, and the time from
        /// MessageTime. Returns null when data is missing or any step throws.
        /// </summary>
        private UserLastZoneData MapUserLastZoneFromJournalEvent(MessageProxyEventArgs mpeArgs, CoreDSO ccureUserObject, System.Data.Common.DbConnection conn = null, System.Data.Common.DbTransaction trans = null)
        {
            UserLastZoneData ulzTemp = new UserLastZoneData();
            object ccureDoorObject = RuntimeHelpers.GetObjectValue(mpeArgs.SecondaryObject);
            try
            {
                DateTime dtTemp = mpeArgs.MessageTime;
                // A missing GUID throws on ToString, and the catch below turns that into a null
                // result.
                string sPersonGUID = ccureUserObject["GUID"].ToString();
                string sDoorGUID = Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateIndexGet(ccureDoorObject, new object[] { "GUID" }, null).ToString();

                int iZoneId = -1;

                if (string.IsNullOrEmpty(sPersonGUID))
                {
                    this.RaiseLoggedEvent("No person found for journal entry at timestamp: " + dtTemp.ToString(), Ralvaria.Utilities.Logging.LOG_TYPE.LOG_WARNINGS);
                    return null;
                }

                if (string.IsNullOrEmpty(sDoorGUID))
                {
                    this.RaiseLoggedEvent("No door found for journal entry at timestamp: " + dtTemp.ToString(), Ralvaria.Utilities.Logging.LOG_TYPE.LOG_WARNINGS);
                    return null;
                }

                string sQueryError = "";
                // The door is matched on the raw GUID with no external id prefix. Quotes are
                // doubled to keep the SQL literal intact.
                string sDoorQuery = $"SELECT id, zone_1_id, zone_2_id FROM doors WHERE external_data = '{sDoorGUID.Replace("'", "''")}'";
                DataRowCollection drCol = g_dbConn.GetDataRowsBySQL(sDoorQuery, conn, trans, ref sQueryError);

                if (drCol == null)
                {
                    this.RaiseLoggedEvent("Unable to query XPE db: " + sQueryError, Ralvaria.Utilities.Logging.LOG_TYPE.LOG_WARNINGS);
                    return null;
                }

                // Exactly one door must match, so both unknown and duplicated doors are rejected.
                if (drCol.Count != 1)
                {
                    this.RaiseLoggedEvent($"Invalid door count for door GUID ({sDoorGUID})", Ralvaria.Utilities.Logging.LOG_TYPE.LOG_WARNINGS);
                    return null;
                }

                int iDoorId = modGeneral.NullToInt(drCol[0]["id"], -1);
                int iZone1 = modGeneral.NullToInt(drCol[0]["zone_1_id"], -1);
                int iZone2 = modGeneral.NullToInt(drCol[0]["zone_2_id"], -1);

                // A door with neither zone set is dropped without a log entry.
                if (iZone1 == -1 && iZone2 == -1)
                {

                    return null;
                }

                // OutDirection selects zone_1 and InDirection selects zone_2, and OutDirection
                // wins if both appear. For a door with zone_1 10 and zone_2 20, an inbound event
                // gives zone 20. With no direction, iZoneId stays -1 and the check below returns
                // null.
                if (!mpeArgs.messages.Contains("InDirection") && !mpeArgs.messages.Contains("OutDirection"))
                {
                    this.RaiseLoggedEvent("No direction associated with journal entry, so cannot properly map zone.", Ralvaria.Utilities.Logging.LOG_TYPE.LOG_WARNINGS);
                }
                else if (mpeArgs.messages.Contains("OutDirection"))
                {
                    iZoneId = iZone1;
                }
                else
                {
                    iZoneId = iZone2;
                }

                if (iZoneId == -1)
                {
                    this.RaiseLoggedEvent("No zone found for journal entry with door ID: " + Conversions.ToString(iDoorId) + " at timestamp: " + dtTemp.ToString(), Ralvaria.Utilities.Logging.LOG_TYPE.LOG_WARNINGS);
                    return null;
                }

                // Finds the user whose external_data equals the person GUID and takes that user's
                // external_id, or "" when none is found.
                ulzTemp.external_id = g_dbConn.GetFieldFromField(sPersonGUID, "users", "external_id", "", conn, trans, "external_data", "");
                ulzTemp.current_zone_id = iZoneId;
                ulzTemp.current_zone_timestamp = dtTemp;
                // Clears the Kind flag while keeping the clock value unchanged.
                ulzTemp.current_zone_timestamp = DateTime.SpecifyKind((DateTime)ulzTemp.current_zone_timestamp, DateTimeKind.Unspecified);
                // A zone change also counts as the last time the person was seen.
                ulzTemp.last_seen_timestamp = ulzTemp.current_zone_timestamp;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // Any exception discards the partial result.
                ulzTemp = null;
                var exception = ex;
                this.RaiseLoggedEvent("Error in mapping user last zone from journal event: " + modGeneral.GetExceptionText(exception, 25), Ralvaria.Utilities.Logging.LOG_TYPE.LOG_ERRORS);
                ProjectData.ClearProjectError();
            }
            return ulzTemp;
        }


        /// <summary>
        /// Builds a badge activity from a live journal event: timestamp, grant flag, message text,
        /// user, door and start and end zones. Returns null for duplicates, for doors without zones
        /// and on errors.
        /// </summary>
        private ActivityData MapActivityFromJournalEvent(LanneDex.CrossFire.Common.EventServer.MessageProxyEventArgs mpeArgs, CoreDSO ccureUserObject, System.Data.Common.DbConnection conn = null, System.Data.Common.DbTransaction trans = null)
        {
            string sDirection = "";
            BadgeActivityData ActTemp = new BadgeActivityData();
            object ccureDoorObject = RuntimeHelpers.GetObjectValue(mpeArgs.SecondaryObject);
            try
            {
                // Any event not marked OutDirection is treated as inbound, so sDirection is never
                // empty here.
                sDirection = Conversions.ToString(Interaction.IIf(mpeArgs.messages.Contains("OutDirection"), "OutDirection", "InDirection"));

                ActTemp.timestamp = mpeArgs.MessageTime;
                // external_id is the event time as text, written before the Kind flag is cleared.
                ActTemp.external_id = Conversions.ToString(ActTemp.timestamp);
                ActTemp.timestamp = DateTime.SpecifyKind(ActTemp.timestamp, DateTimeKind.Unspecified);
                // Access is granted only when MessageType is exactly "CardAdmitted", compared
                // case-sensitively. Every other type is recorded as denied, and notes keeps the
                // type name.
                ActTemp.entry_granted = Conversions.ToBoolean(Interaction.IIf(Operators.CompareString(mpeArgs.MessageType, "CardAdmitted", false) == 0, true, false));
                ActTemp.notes = modGeneral.NullToString(mpeArgs.MessageType, "");
                ActTemp.user_name = modGeneral.NullToString(RuntimeHelpers.GetObjectValue(ccureUserObject["Name"]), "");
                string temp = string.Concat(new string[] { GetExternalIDPrefix(), ccureUserObject["GUID"].ToString() });
                // The user is matched on the prefix plus GUID in users.external_data, and -1 means
                // no match.
                ActTemp.user_id = g_dbConn.GetIDFromField(temp, "users", "external_data", -1, true, conn, trans, false);
                ActTemp.external_data = GetExternalIDPrefix() + ccureUserObject["GUID"].ToString();
                // Each message is appended with " - ". A list message contributes its items first
                // and then its own text. For "CardAdmitted" and "InDirection", the trimmed result
                // is "CardAdmitted - InDirection -", because TrimEnd removes only spaces.
                foreach (object message in mpeArgs.messages)
                {
                    if (message is IList)
                    {
                        foreach (object inner_message in (IEnumerable)message)
                        {
                            ActTemp.full_text = string.Concat(ActTemp.full_text, inner_message.ToString(), " - ");
                        }
                    }
                    ActTemp.full_text = string.Concat(ActTemp.full_text, message.ToString(), " - ");
                }
                ActTemp.full_text = ActTemp.full_text.TrimEnd(new char[]
                {
                        ' '
                });

                // Check to see if the activity is already in the DB
                if (ActTemp.user_id != -1
                    && Operators.ConditionalCompareObjectGreater(g_dbConn.ExecuteScalarQuery("select id from badge_activities where user_id=" + Conversions.ToString(ActTemp.user_id) + " AND timestamp='" + Strings.Format(ActTemp.timestamp, "yyyy-MM-dd HH:mm:ss.FFFFFFF") + "'", "", conn, trans, ""), 0, false))
                {
                    return null;
                }
                else
                {
                    // Unlike the zone mapper, this lookup adds the prefix to the door GUID. It
                    // passes no connection or transaction, so it runs outside the caller's
                    // transaction.
                    var query = "SELECT id, zone_1_id, zone_2_id FROM doors WHERE external_data = '" + (GetExternalIDPrefix() + (Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateIndexGet(ccureDoorObject, new object[] { "GUID", }, null)).ToString()).Replace("'", "''") + "'";
                    string queryError = "";

                    var drCol = g_dbConn.GetDataRowsBySQL(query, null, null, ref queryError);
                    // When the door is not found exactly once, the activity is still returned,
                    // just without a door or zones.
                    if (drCol is object && drCol.Count == 1)
                    {
                        var drDoorInfo = drCol[0];
                        ActTemp.door_id = modGeneral.NullToInt(RuntimeHelpers.GetObjectValue(drDoorInfo["id"]), -1);
                        int iZone1 = modGeneral.NullToInt(RuntimeHelpers.GetObjectValue(drDoorInfo["zone_1_id"]), -1);
                        int iZone2 = modGeneral.NullToInt(RuntimeHelpers.GetObjectValue(drDoorInfo["zone_2_id"]), -1);

                        // A matched door with no zones discards the whole activity.
                        if (iZone1 == -1 && iZone2 == -1)
                        {
                            return null;
                        }

                        if (ActTemp.door_id > 0)
                        {
                            if (string.IsNullOrEmpty(sDirection))
                            {
                                this.RaiseLoggedEvent("No direction associated with journal entry, so cannot properly map zone.", Ralvaria.Utilities.Logging.LOG_TYPE.LOG_WARNINGS);
                            }
                            else if (Operators.CompareString(sDirection, "OutDirection", false) == 0)
                            {
                                // Going out moves from zone_2 to zone_1 and going in moves from
                                // zone_1 to zone_2. This matches the last-zone mappers, where an
                                // outbound event ends in zone_1.
                                ActTemp.zone_end_id = iZone1;
                                ActTemp.zone_start_id = iZone2;
                            }
                            else
                            {
                                ActTemp.zone_start_id = iZone1;
                                ActTemp.zone_end_id = iZone2;
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // Any exception discards the activity.
                ActTemp = null;
                var exception = ex;
                this.RaiseLoggedEvent("Error in mapping activity from journal event: " + modGeneral.GetExceptionText(exception, 25), Ralvaria.Utilities.Logging.LOG_TYPE.LOG_ERRORS);
                ProjectData.ClearProjectError();
            }

            return ActTemp;
        }

        /// <summary>
        /// Same zone mapping as the event version, but it reads MessageUTC and the primary and
        /// secondary identities from a stored journal record. There is no try/catch here, so
        /// exceptions from the lookups reach the caller.
        /// </summary>
        private UserLastZoneData MapUserLastZoneFromJournal(object journalObj, ref DateTime dtTimestamp, System.Data.Common.DbConnection conn = null, System.Data.Common.DbTransaction trans = null)
        {
            UserLastZoneData ulzTemp = new UserLastZoneData();
            string sDirection = "";

            DateTime dt = Conversions.ToDate(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateIndexGet(journalObj, new object[] { "MessageUTC" }, null));
            string sPersonGUID = Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateIndexGet(journalObj, new object[] { "PrimaryObjectIdentity" }, null).ToString();
            string sDoorGUID = Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateIndexGet(journalObj, new object[] { "SecondaryObjectIdentity" }, null).ToString();

            int iZoneId = -1;

            // GetJournalDirection fills sDirection by reference. Below, "OutDirection" selects
            // zone_1 and any other non-empty value selects zone_2.
            GetJournalDirection(RuntimeHelpers.GetObjectValue(journalObj), ref sDirection);

            if (string.IsNullOrEmpty(sPersonGUID))
            {
                this.RaiseLoggedEvent("No person found for journal entry at timestamp: " + dt.ToString(), Ralvaria.Utilities.Logging.LOG_TYPE.LOG_WARNINGS);
                return null;
            }

            if (string.IsNullOrEmpty(sDoorGUID))
            {
                this.RaiseLoggedEvent("No door found for journal entry at timestamp: " + dt.ToString(), Ralvaria.Utilities.Logging.LOG_TYPE.LOG_WARNINGS);
                return null;
            }

            string sQueryError = "";
            // Like the event version, the door is matched on the unprefixed GUID with quotes
            // doubled.
            string sDoorQuery = $"SELECT id, zone_1_id, zone_2_id FROM doors WHERE external_data = '{sDoorGUID.Replace("'", "''")}'";
            DataRowCollection drCol = g_dbConn.GetDataRowsBySQL(sDoorQuery, conn, trans, ref sQueryError);

            if (drCol == null)
            {
                this.RaiseLoggedEvent("Unable to query XPE db: " + sQueryError, Ralvaria.Utilities.Logging.LOG_TYPE.LOG_WARNINGS);
                return null;
            }

            // Zero or several matching doors reject the record.
            if (drCol.Count != 1)
            {
                this.RaiseLoggedEvent($"Invalid door count for door GUID ({sDoorGUID})", Ralvaria.Utilities.Logging.LOG_TYPE.LOG_WARNINGS);
                return null;
            }

            int iDoorId = modGeneral.NullToInt(drCol[0]["id"], -1);
            int iZone1 = modGeneral.NullToInt(drCol[0]["zone_1_id"], -1);
            int iZone2 = modGeneral.NullToInt(drCol[0]["zone_2_id"], -1);

            // A door without zones is dropped without a log entry.
            if (iZone1 == -1 && iZone2 == -1)
            {

                return null;
            }

            if (string.IsNullOrEmpty(sDirection))
            {
                this.RaiseLoggedEvent("No direction associated with journal entry, so cannot properly map zone.", Ralvaria.Utilities.Logging.LOG_TYPE.LOG_WARNINGS);
            }
            else if (Operators.CompareString(sDirection, "OutDirection", false) == 0)
            {
                iZoneId = iZone1;
            }
            else
            {
                iZoneId = iZone2;
            }

            // Set before validation, so it holds -1 whenever no direction was found.
            ulzTemp.current_zone_id = iZoneId;

            // When the door row's id is null, a missing zone does not stop the mapping, and the
            // result keeps current_zone_id -1.
            if (iDoorId != -1 && iZoneId == -1)
            {
                this.RaiseLoggedEvent("No zone found for journal entry with door ID: " + Conversions.ToString(iDoorId) + " at timestamp: " + dt.ToString(), Ralvaria.Utilities.Logging.LOG_TYPE.LOG_WARNINGS);
                return null;
            }

            // Takes the external_id of the user whose external_data equals the person GUID, or ""
            // when none matches.
            ulzTemp.external_id = g_dbConn.GetFieldFromField( sPersonGUID, "users", "external_id", "", conn, trans, "external_data", "");
            ulzTemp.current_zone_timestamp = dt;
            // Clears the Kind flag on the MessageUTC value while keeping its clock value.
            ulzTemp.current_zone_timestamp = DateTime.SpecifyKind((DateTime)ulzTemp.current_zone_timestamp, DateTimeKind.Unspecified);
            ulzTemp.last_seen_timestamp = ulzTemp.current_zone_timestamp;


            return ulzTemp;

        }
        #endregion
    }
}
