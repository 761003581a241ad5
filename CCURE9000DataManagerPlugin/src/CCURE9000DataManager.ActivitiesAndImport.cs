/*
 * Sends badge activities from the local database to the CCURE server as journal messages, lists
 * UDF names for table data fields, and runs stored startup imports. AddActivity reads the reader,
 * door, user and zone rows through g_dbConn and turns their external_id values into CCURE
 * Personnel, Area and Door objects through ClientServerConnection. It can then update occupancy
 * and door admit status, and it builds and sends a Journaling2 message. Every CCURE lookup or
 * write result passes through ProcessCCUREServerResult, which turns a ServerResult into an
 * ACTIVITY_RESULT and fills sErr. RunImportByID loads an import definition and its table mappings
 * and runs them with cStartupImportData, and the file also declares a serializable event holder
 * and delegate types that map data rows to BaseData.
 */
using System;
using Ralvaria.DatabaseSync;
using Ralvaria.Utilities;
using Ralvaria.Utilities.Logging;
using SQLImportDataManagerPlugin;
using DataManagerBase;
using System.Collections.Generic;
using System.Collections;
using System.Data.Common;
using System.Data;
using Ralvaria.Models;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.LogMessageFormats;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;

namespace CCURE9000DataManagerPlugin
{
    public partial class CCURE9000DataManager : SQLImportDataManager
    {
        /// <summary>
        /// Returns eComFailure when a local query returns no rows collection, and eErrorLog with
        /// sErr set when a row is missing or not from CCURE. A CCURE lookup failure returns the
        /// processed server result, an exception returns eError, and otherwise it returns the send
        /// result or eSendSucess. A failed occupancy or door status update only writes sErr and
        /// does not stop the send.
        /// </summary>
        public override modXPEModelDataTypes.ACTIVITY_RESULT AddActivity(ActivityData obj, object sender, ref string sErr, DbConnection conn = null, DbTransaction trans = null)
        {
            RaiseLoggedEvent("Entering Activity Processing", Ralvaria.Utilities.Logging.LOG_TYPE.LOGGED);

            try
            {
                bool bIsEntry = false;
                bool bIsMuster = false;
                string iReader_ID = Conversions.ToString(obj.reader_id);
                // A door_id of zero or less is filled from the reader's row, so the zone and door
                // lookups below can rely on it.
                if (obj.door_id <= 0)
                {
                    obj.door_id = g_dbConn.ExecuteScalarQuery("SELECT door_id from readers where id=" + iReader_ID, "", conn, trans, "");
                }

                // The muster flag adds " for MUSTER " to the journal name and, on a zone change,
                // forces the entry direction.
                bIsMuster = obj is MusterActivityData;
                // Zone Entry/Exit
                if (obj.zone_start_id != obj.zone_end_id)
                {
                    // Get Door
                    var doorData = g_dbConn.GetDataRowsBySQL("SELECT * from doors where id=" + Conversions.ToString(obj.door_id), conn, trans, ref sErr);
                    // A null result means the query itself failed (eComFailure), while a wrong row
                    // count is a data problem (eErrorLog).
                    if (doorData == null)
                    {
                        return modXPEModelDataTypes.ACTIVITY_RESULT.eComFailure;
                    }
                    else if (doorData.Count != 1)
                    {
                        sErr = "failed, door count was not 1";
                        return modXPEModelDataTypes.ACTIVITY_RESULT.eErrorLog;
                    }
                    else
                    {

                        // Direction comes from the door row: if zone_end_id is 7 and the door's
                        // zone_2_id is 7, this is an entry and the external entry reader is used.
                        // A null zone_2_id becomes -1. Muster and verify activities always count
                        // as entries.
                        bIsEntry = modGeneral.NullToInteger(doorData[0]["zone_2_id"], -1) == obj.zone_end_id;
                        if (bIsEntry || obj is MusterActivityData || obj is VerifyActivityData)
                        {
                            bIsEntry = true;
                            iReader_ID = modGeneral.NullToString(doorData[0]["external_entry_reader_id"], "");
                        }
                        else
                        {
                            iReader_ID = modGeneral.NullToString(doorData[0]["external_exit_reader_id"], "");
                        }
                    }
                }

                // When start and end zones match, iReader_ID is still the activity's own reader_id
                // text. It can only become empty through a null or empty reader column on the door
                // row.
                if (string.IsNullOrEmpty(iReader_ID))
                {
                    sErr = "Invalid reader ID";
                    return modXPEModelDataTypes.ACTIVITY_RESULT.eErrorLog;
                }

                // Get Reader
                var dataRows = g_dbConn.GetDataRowsBySQL("SELECT * from readers where id=" + iReader_ID, conn, trans, ref sErr);
                // The reader row is only checked to exist exactly once; none of its columns is
                // read below.
                if (dataRows == null)
                {
                    return modXPEModelDataTypes.ACTIVITY_RESULT.eComFailure;
                }
                else if (dataRows.Count != 1)
                {
                    sErr = "Badge Activity reader not found.";
                    return modXPEModelDataTypes.ACTIVITY_RESULT.eErrorLog;
                }


                bool bUnknownCard = false;
                // A user with no external_id is treated as an unknown card: no CCURE user is
                // fetched, and the activity is still journaled, as CardRejected with an "Unknown
                // Badge" name.
                string sUser_ID = g_dbConn.GetFieldFromID(obj.user_id, "users", "external_id", "", conn, trans);
                if (string.IsNullOrEmpty(sUser_ID))
                {
                    bUnknownCard = true;
                }
                string sZone1_ID = g_dbConn.GetFieldFromID(obj.zone_end_id, "zones", "external_id", "", conn, trans);
                // sReader_ID holds the door's external_id, which is what the CCURE Door lookup
                // below uses. Empty means the door did not come from CCURE.
                string sReader_ID = g_dbConn.GetFieldFromID(obj.door_id, "doors", "external_id", "", conn, trans);
                if (string.IsNullOrEmpty(sReader_ID))
                {
                    sErr = "Scanned Door is not from CCURE";
                    return modXPEModelDataTypes.ACTIVITY_RESULT.eErrorLog;
                }

                dynamic user = null;
                if (!bUnknownCard)
                {
                    // After the prefix is removed, the rest must parse as an integer ObjectID.
                    // Otherwise Conversions.ToInteger throws and the catch returns eError.
                    sUser_ID = RemoveDMPrefix(sUser_ID);
                    user = ClientServerConnection.Instance.FindObject(typeof(Personnel), "ObjectID=?", Conversions.ToInteger(sUser_ID));
                    // FindObject gives back a ServerResult instead of the object when the lookup
                    // fails, so this type test is the failure check.
                    if (user is ServerResult)
                    {
                        ServerResult _sr = (ServerResult)user;
                        modXPEModelDataTypes.ACTIVITY_RESULT result = ProcessCCUREServerResult(_sr, ref sErr);
                        sErr = "Error in retrieving user object from CCURE: " + sErr;
                        return result;
                    }

                }


                // Get Zone
                if (!string.IsNullOrEmpty(GetExternalIDPrefix()))
                {
                    // Zones whose external_id lacks this manager's prefix are dropped. The area
                    // then stays null, so no AreaKey is written and no Area tag is added.
                    if (!sZone1_ID.StartsWith(GetExternalIDPrefix()))
                    {
                        // not for us...
                        sZone1_ID = "";
                    }
                }

                dynamic area = null;
                if (!string.IsNullOrEmpty(sZone1_ID))
                {
                    sZone1_ID = RemoveDMPrefix(sZone1_ID);


                    area = ClientServerConnection.Instance.FindObject(typeof(Area), "ObjectID=?", Conversions.ToInteger(sZone1_ID));
                    if (area is ServerResult)
                    {
                        ServerResult _sr = (ServerResult)area;
                        modXPEModelDataTypes.ACTIVITY_RESULT result = ProcessCCUREServerResult(_sr, ref sErr);
                        sErr = "Error in retrieving area object from CCURE: " + sErr;
                        return result;
                    }

                }

                if (!string.IsNullOrEmpty(sReader_ID))
                {
                    sReader_ID = RemoveDMPrefix(sReader_ID);
                }

                // Get Door
                dynamic door = ClientServerConnection.Instance.FindObject(typeof(Door), "ObjectID=?", Conversions.ToInteger(sReader_ID));
                // A failed door lookup aborts the activity, like the user and area lookups above.
                if (door is ServerResult)
                {
                    ServerResult _sr = (ServerResult)door;
                    modXPEModelDataTypes.ACTIVITY_RESULT result = ProcessCCUREServerResult(_sr, ref sErr);
                    sErr = "Error in retrieving door object from CCURE: " + sErr;
                    return result;
                }

                Journaling2 journalMessage = null;
                // Update Occupancy            

                if (obj.entry_granted && !bUnknownCard)
                {
                    // Only a granted entry for a known user updates occupancy: the user's AreaKey
                    // and AreaAccessTime are set on the Personnel object and persisted.
                    journalMessage = new Journaling2(typeof(CardAdmitted));
                    journalMessage.MessageType = "CardAdmitted";

                    string AreaKey = "";
                    if (area != null)
                    {
                        // With no area resolved, only AreaAccessTime changes and the logged CCURE
                        // area is empty.
                        user.AreaKey = area.ObjectKey;
                        AreaKey = area.ObjectKey.ToString();
                    }
                    user.AreaAccessTime = obj.timestamp;

                    ServerResult _sr = ClientServerConnection.Instance.PersistObject(user, null);
                    // A failed persist leaves its message in sErr, but the journal is still built
                    // and sent.
                    if (ProcessCCUREServerResult(_sr, ref sErr) != modXPEModelDataTypes.ACTIVITY_RESULT.eSendSucess)
                    {
                        sErr = "Error in updating user occupancy in CCURE: " + sErr;
                        // continue - still want to send activity
                    }
                    else
                    {
                        RaiseLoggedEvent("Area Occupancy Updated for user: " + obj.user_name +
                            ", id-" + Conversions.ToString(obj.user_id) +
                            ", XPE Area ID- " + sZone1_ID +
                            ", CCURE Area- " + AreaKey, Ralvaria.Utilities.Logging.LOG_TYPE.LOGGED);
                    }
                }
                else
                {
                    // This branch covers both denied entries and granted entries for unknown
                    // cards.
                    journalMessage = new Journaling2(typeof(CardRejected));
                    journalMessage.MessageType = "CardRejected";
                    RaiseLoggedEvent("Area Occupancy not updated for user: " + obj.user_name +
                        ", id-" + Conversions.ToString(obj.user_id) +
                        ", " + journalMessage.MessageType,
                        Ralvaria.Utilities.Logging.LOG_TYPE.LOGGED);
                    // continue anyway
                }

                // Report
                journalMessage.PartitionIDRule = JournalPartitionRule.NoPartition;
                // Both journal times carry the activity's local time.
                var messageTimestamp = obj.timestamp.ToLocalTime();
                DateTime.SpecifyKind(messageTimestamp, DateTimeKind.Unspecified);
                journalMessage.MessageUTC = messageTimestamp;
                journalMessage.ServerUTC = messageTimestamp;
                // The offset is the absolute local offset from UTC in minutes at the current
                // moment, not at the activity time: UTC-5 gives 300 and UTC+2 gives 120.
                journalMessage.MessageLocaleOffset = (int)Math.Round(Math.Abs(TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalMinutes));
                if (user != null)
                {
                    journalMessage.PrimaryObject = user;
                    // Gives a name such as "Name (CardNumber: 12345)", with " for MUSTER "
                    // appended for muster activities.
                    journalMessage.PrimaryObjectName = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(user.Property("Name"), " (CardNumber: "), obj.badge_no), ")"), Interaction.IIf(bIsMuster, " for MUSTER ", "")));
                }
                else
                {
                    journalMessage.PrimaryObjectName = Conversions.ToString(Operators.ConcatenateObject("Unknown Badge: " + obj.badge_no, Interaction.IIf(bIsMuster, " for MUSTER ", "")));
                }

                if (door != null)
                {
                    // When door admit status triggering is enabled, each activity writes Access or
                    // Deny to the CCURE door.
                    if (m_bTriggerDoorAdmitStatusChanges)
                    {
                        Door dr = (Door)door;
                        // Toggle the door 
                        if (obj.entry_granted)
                        {
                            dr.AdmitStatus = DoorAdmitStatus.AdmitAccess;
                        }
                        else
                        {
                            dr.AdmitStatus = DoorAdmitStatus.AdmitDeny;
                        }

                        // The default value is written first and the real status second, so the
                        // status goes through a change even when it matches the previous activity.
                        // A failure in either write only sets sErr.
                        ServerResult _sr2 = ClientServerConnection.Instance.UpdateObject(dr.ObjectKey, new string[] { "AdmitStatus" }, new object[] { default(DoorAdmitStatus) });
                        if (ProcessCCUREServerResult(_sr2, ref sErr) != modXPEModelDataTypes.ACTIVITY_RESULT.eSendSucess)
                        {
                            sErr = "Error in updating door admit status in CCURE: " + sErr;
                        }

                        _sr2 = ClientServerConnection.Instance.UpdateObject(dr.ObjectKey, new string[] { "AdmitStatus" }, new object[] { dr.AdmitStatus });
                        if (ProcessCCUREServerResult(_sr2, ref sErr) != modXPEModelDataTypes.ACTIVITY_RESULT.eSendSucess)
                        {
                            sErr = "Error in updating door admit status in CCURE: " + sErr;
                        }
                        else
                        {
                            RaiseLoggedEvent("Door Admit Status Updated for door: " + dr.Name +
                                ", XPE Door ID- " + sReader_ID,
                                Ralvaria.Utilities.Logging.LOG_TYPE.LOGGED);
                        }
                    }
                    // The door is attached as the secondary object whether or not its admit status
                    // was written.
                    journalMessage.SecondaryObject = door;
                    journalMessage.SecondaryObjectName = Conversions.ToString(door.Property("Name"));                    
                }
                journalMessage.ApplicationServer = LanneDex.CrossFire.Common.Core.CoreEnvironment.MachineName;

                // bIsEntry stays false when the start and end zones match, so those activities
                // report OutDirection and "Exit".
                if (bIsEntry)
                {
                    journalMessage.AddMessageItem("Direction", "InDirection");
                }
                else
                {
                    journalMessage.AddMessageItem("Direction", "OutDirection");
                }

                // The Area tag is added only for admitted activities with a resolved CCURE area,
                // matching the occupancy update above.
                if (area != null && obj.entry_granted)
                {
                    journalMessage.AddXmlTag("Area");
                    journalMessage.AddObject(area.Property("GUID") ?? new Guid(), Conversions.ToString(area.Property("Name")));
                }

                if (obj.entry_granted)
                {
                    journalMessage.SetMessageCode("StateCode", "Admit", 1835010);
                    journalMessage.SetMessageCode("AdmitCode", "Admit", 0);
                }
                else
                {
                    journalMessage.SetMessageCode("StateCode", "Reject", 1900546);
                    string sReason = obj.notes;
                    if (sReason is null)
                    {
                        sReason = "";
                    }

                    // The rejection reason is taken from the activity notes and tested in order,
                    // so the first match wins. "DENY ANTIPASSBACK" skips the first test and ends
                    // as AreaLockout. "Deny: card expired" starts with DENY and becomes Clearance,
                    // not Expired. Null notes become "" and fall through to Clearance.
                    string sMessage = "UnknownCard";
                    if (bUnknownCard)
                    {
                        sMessage = "UnknownCard";
                    }
                    else if ((sReason.ToUpper().StartsWith("DENY") && !sReason.ToUpper().Contains("DENY ANTIPASSBACK")) || sReason.ToUpper().StartsWith("ACCESS DENIED"))
                    {
                        sMessage = "Clearance";
                    }
                    else if (sReason.ToUpper().Contains("EXPIRED"))
                    {
                        sMessage = "Expired";
                    }
                    else if (sReason.ToUpper().Contains("DISABLED"))
                    {
                        sMessage = "Disabled";
                    }
                    else if (sReason.ToUpper().Contains("LOST"))
                    {
                        sMessage = "Lost";
                    }
                    else if (sReason.ToUpper().Contains("INACTIVE"))
                    {
                        sMessage = "NotActivited";
                    }
                    else if (sReason.ToUpper().Contains("NOT ACTIVE YET"))
                    {
                        sMessage = "NotActivited";
                    }
                    else if (sReason.ToUpper().Contains("NOT AT THIS TIME"))
                    {
                        sMessage = "NotTime";
                    }
                    else if (sReason.ToUpper().Contains("DENY ANTIPASSBACK"))
                    {
                        sMessage = "AreaLockout";
                    }
                    else if (sReason.ToUpper().Contains("INVALID FACILITY CODE"))
                    {
                        sMessage = "FacilityCode";
                    }
                    else
                    {
                        sMessage = "Clearance";
                    }
                    journalMessage.SetMessageCode("RejectCode", sMessage, 0);
                }

                // With CHUID badges configured, the badge number is also sent inside a CHUID Card
                // element.
                if (m_bUseCHUIDBadge)
                {
                    journalMessage.AddMessageItem("<CHUID><Card>" + obj.badge_no + "</Card></CHUID>");
                }

                // The verbose log records the reader id after any change from the door row, plus
                // direction, user, zones and external_id.
                RaiseLoggedEvent(Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject("Activity Sent\r\nBadge #:" + obj.badge_no + "\r\nReader_id = " + iReader_ID + "\r\nDirection = ", Interaction.IIf(bIsEntry, "Entry", "Exit")), "\r\n"), "User_id = "), obj.user_id), "\r\n"), "Start Zone = "), obj.zone_start_id), "\r\n"), "End Zone = "), obj.zone_end_id), "\r\n"), "External_id = "), obj.external_id)), Ralvaria.Utilities.Logging.LOG_TYPE.VERBOSE);

                // The message is sent only after every field and item is set; nothing is added
                // after Send.
                ServerResult sr = journalMessage.Send();

                // A failed send is written to sErr and its result is returned. A result without a
                // fault or an exception gives INVALID_RESULT and counts as sent.
                modXPEModelDataTypes.ACTIVITY_RESULT sendResult = ProcessCCUREServerResult(sr, ref sErr);
                if (sendResult != modXPEModelDataTypes.ACTIVITY_RESULT.INVALID_RESULT)
                {
                    return sendResult;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged as SEVERE but not written to sErr. These include a bad
                // ObjectID parse and dynamic member failures on the CCURE objects.
                RaiseLoggedEvent("Error adding activity: " + ex.Message, Ralvaria.Utilities.Logging.LOG_TYPE.SEVERE);
                return modXPEModelDataTypes.ACTIVITY_RESULT.eError;
            }

            return modXPEModelDataTypes.ACTIVITY_RESULT.eSendSucess;
        }

        /// <summary>
        /// Only the UDF list is filled: it holds external_id values of UDFs that are not deleted
        /// and have a non-empty external_id. Any other list, or a failed query, returns an empty or
        /// partial list and logs the error.
        /// </summary>
        public override List<string> GetTableDataFields(modDataManagerEnums.LISTS iList)
        {
            string sError = "";

            List<string> lstReturn = new List<string>();

            switch (iList)
            {
                case modDataManagerEnums.LISTS.eUDF:
                    try
                    {
                        var dataTable = g_dbConn.GetDataTableBySQL("SELECT external_id FROM udfs WHERE deleted_at IS NULL AND external_id IS NOT NULL AND external_id <> '' ", null, null, ref sError);
                        if (dataTable != null)
                        {
                            foreach (DataRow udf in dataTable.Rows)
                            {
                                lstReturn.Add(modGeneral.NullToString(udf["external_id"], ""));
                            }
                        }
                        else
                        {
                            RaiseLoggedEvent("Failed to get UDFs for Table Data Field: " + sError, Ralvaria.Utilities.Logging.LOG_TYPE.SEVERE);
                        }

                    }
                    catch (Exception ex)
                    {
                        RaiseLoggedEvent("Failed to get UDFS for Table Data Field: " + ex.Message, Ralvaria.Utilities.Logging.LOG_TYPE.SEVERE);
                    }
                    break;
            }
            return lstReturn;
        }

        /// <summary>
        /// Runs one stored startup import by id and returns true only when table mappings exist and
        /// the full import succeeds. Ids 0 and -1 are rejected before any database access.
        /// </summary>
        protected bool RunImportByID(int iID, bool bPartial)
        {
            bool bSuccess = false;

            if (iID == 0 || iID == -1)
            {
                RaiseLoggedEvent("Import Not Found.  ID: " + Conversions.ToString(iID) + DateAndTime.Now.ToLongTimeString(), Ralvaria.Utilities.Logging.LOG_TYPE.SEVERE);
                return false;
            }

            DbConnection conn;
            DataRowCollection dr = null;
            string sError = "";

            conn = g_dbConn.CreateDbConnection(ref sError);
            // The import definition is fetched on its own new connection with a parameterized id.
            // A missing row is logged and returns false.
            DataTable dt = g_dbConn.GetDataTableBySQL("SELECT * from startup_import_databases WHERE id=@id", new List<DbParameter>() { g_dbConn.NewDbParameter("id", DbType.Int32, iID) }, conn, null, ref sError);
            if (dt == null || dt.Rows.Count == 0)
            {
                RaiseLoggedEvent("Import Not Found. ID: " + Conversions.ToString(iID) + DateAndTime.Now.ToLongTimeString(), Ralvaria.Utilities.Logging.LOG_TYPE.SEVERE);
                return false;
            }

            dr = dt.Rows;

            // Check the column mappings
            sError = "";
            // Table mappings are keyed by the definition's id. A null or empty result means the
            // import is not run.
            var drMappings = g_dbConn.GetDataRowsBySQL("SELECT * from startup_import_tables where startup_import_id=" + Conversions.ToString(dr[0]["id"]), null, null, ref sError);


            cStartupImportData importer = null;
            importer = new cStartupImportData(Conversions.ToString(dr[0]["connection_type"]), Conversions.ToString(dr[0]["connection_string"]), g_dbConn);
            // The importer's log events are forwarded through this manager's RaiseLoggedEvent.
            importer.LoggedEvent += new cStartupImportData.LoggedEventEventHandler(RaiseLoggedEvent);


            if (drMappings != null && drMappings.Count > 0)
            {
                // Set filters if partial backup:
                if (bPartial)
                {

                    // A partial run narrows only the first mapping whose table_name is
                    // "fingerprints", case-insensitive. Both break statements end the loop after
                    // that row, whether or not a latest record was found.
                    foreach (DataRow row in drMappings)
                    {
                        if (modGeneral.NullToString(row["table_name"], "").ToLower() == "fingerprints")
                        {
                            // get latest
                            string sLatestSQL = "SELECT TOP 1 MAX(external_id) external_id, MAX(created_at) as created_at FROM fingerprints WHERE external_id IS NOT NULL GROUP BY created_at";
                            string sLatestError = "";
                            // This finds the latest imported fingerprint's external_id and
                            // created_at. If it returns no rows, the mapping's SQL is left
                            // unchanged and the import is full.
                            var dtLatest = g_dbConn.GetDataTableBySQL(sLatestSQL, null, null, ref sLatestError);
                            if (dtLatest != null && dtLatest.Rows.Count > 0)
                            {
                                // created_at is converted to local time before it is formatted
                                // into the source query. A null external_id becomes -1.
                                DateTime lookupTime = modGeneral.NullToDate(dtLatest.Rows[0]["created_at"]).ToLocalTime();
                                int lookupFP = modGeneral.NullToInteger(dtLatest.Rows[0]["external_id"], -1);
                                string sSQL = Conversions.ToString(row["import_sql"]);
                                // For lookupFP 120 this appends " WHERE cardId > 120 OR lastUpdate
                                // > CAST('<date> <time>' as DATETIME) ", so the stored import_sql
                                // must be able to take a WHERE clause at its end. The date and
                                // time text follow the current culture's short formats.
                                sSQL += " WHERE cardId > " + Conversions.ToString(lookupFP) + " OR lastUpdate > CAST('" + lookupTime.ToShortDateString() + " " + lookupTime.ToShortTimeString() + "' as DATETIME) ";

                                // The change is made on the mapping row itself, which is then
                                // handed to the importer below.
                                row["import_sql"] = sSQL;
                                break;
                            }
                            break;
                        }
                    }
                }

                // Set the mappings and enable it to do the work
                importer.DataRowMappings = drMappings;
                // The importer is enabled only after its mappings are assigned, and just before
                // RunFullImport.
                importer.Enabled = true;

                if (importer.RunFullImport())
                {
                    RaiseLoggedEvent("Import Success", Ralvaria.Utilities.Logging.LOG_TYPE.INFO);
                    bSuccess = true;
                }
                else
                {
                    RaiseLoggedEvent("Import Failed", Ralvaria.Utilities.Logging.LOG_TYPE.SEVERE);
                    bSuccess = false;
                }
            }
            else
            {
                // No mappings counts as failure without any log entry.
                bSuccess = false;
            }

            return bSuccess;
        }


        /// <summary>
        /// Holds a CoreDSO and an EventArgs together in one object marked Serializable.
        /// </summary>
        [Serializable]
        private class CC9KSWEvent
        {
            public CoreDSO dso;
            public EventArgs e;

            public CC9KSWEvent(CoreDSO _dso, EventArgs _e)
            {
                dso = _dso;
                e = _e;
            }

        }


        /// <summary>
        /// Maps a single DataRow to a BaseData object.
        /// </summary>
        public delegate BaseData BaseDataDelegateMapData(DataRow dr);


        /// <summary>
        /// Same as the row mapper, but also gets the connection and transaction so it can look up
        /// related rows.
        /// </summary>
        public delegate BaseData BaseDataLookupTableDelegateMapData(DataRow dr, DbConnection conn, DbTransaction trans);


        /// <summary>
        /// Adds a Hashtable argument to the connection-aware row mapper.
        /// </summary>
        public delegate BaseData BaseDataLookupWithHashTableDelegateMapData(DataRow dr, Hashtable ht, DbConnection conn, DbTransaction trans);


        /// <summary>
        /// Maps one row to two BaseData results returned through the ref parameters.
        /// </summary>
        public delegate void BaseDataLookupTableTwoResultsDelegateMapData(DataRow dr, DbConnection conn, DbTransaction trans, ref BaseData d1, ref BaseData d2);

        /// <summary>
        /// Notification types that receive the list of BaseData records deleted or updated.
        /// </summary>
        public delegate void DelegateRecordDeleted(List<BaseData> lst);


        public delegate void DelegateRecordsUpdated(List<BaseData> lst);

    }
}
