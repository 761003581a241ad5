/*
 * Converts CCURE source records into Ralvaria model objects for timezones, timezone intervals,
 * doors, user-defined fields and links between groups and readers or zones, and turns a
 * ServerResult into an ACTIVITY_RESULT. Each mapper builds an external ID by prefixing the source
 * ID with GetExternalIDPrefix(). It resolves foreign keys by looking up rows already stored in the
 * timezones, readers, zones, doors and groups tables through g_dbConn. For those lookups to find
 * anything, timezones must be stored before intervals, readers and zones before doors, and doors
 * and groups before clearance links. MapDoorAreaData then fills in zones on the DoorData list that
 * MapDoorData produced.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Ralvaria.Models;
using Ralvaria.DatabaseSync;
using Ralvaria.Utilities;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using SQLImportDataManagerPlugin;
using static Ralvaria.Models.modXPEModelDataTypes;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.CompilerServices;

namespace CCURE9000DataManagerPlugin
{
    public partial class CCURE9000DataManager : SQLImportDataManager
    {
        #region Private Methods

        /// <summary>
        /// Reads the source fields by name through late binding, so ccureInterval may be any object
        /// that has a string indexer for these columns.
        /// </summary>
        private Ralvaria.Models.BaseData MapTimezoneIntervalData(object ccureInterval, System.Data.Common.DbConnection conn, System.Data.Common.DbTransaction trans)
        {
            Ralvaria.Models.TimezoneIntervalData mapData = new Ralvaria.Models.TimezoneIntervalData();

            mapData.external_id = Conversions.ToString(Operators.ConcatenateObject(GetExternalIDPrefix(), NewLateBinding.LateIndexGet(ccureInterval, new object[] { "ObjectID" }, null)));
            // The parent timezone is found by its external ID, built from ScheduleID, within the
            // caller's transaction, so a timezone inserted earlier in that same transaction is
            // still visible.
            mapData.timezone_id = this.g_dbConn.GetIDFromField(modGeneral.NullToString(Operators.ConcatenateObject(GetExternalIDPrefix(), NewLateBinding.LateIndexGet(ccureInterval, new object[] { "ScheduleID" }, null)), ""), "timezones", "external_id", -1, false, conn, trans, false);
            mapData.sunday = modGeneral.NullToBoolean(RuntimeHelpers.GetObjectValue(NewLateBinding.LateIndexGet(ccureInterval, new object[] { "Sunday" }, null)));
            mapData.monday = modGeneral.NullToBoolean(RuntimeHelpers.GetObjectValue(NewLateBinding.LateIndexGet(ccureInterval, new object[] { "Monday" }, null)));
            mapData.tuesday = modGeneral.NullToBoolean(RuntimeHelpers.GetObjectValue(NewLateBinding.LateIndexGet(ccureInterval, new object[] { "Tuesday" }, null)));
            mapData.wednesday = modGeneral.NullToBoolean(RuntimeHelpers.GetObjectValue(NewLateBinding.LateIndexGet(ccureInterval, new object[] { "Wednesday" }, null)));
            mapData.thursday = modGeneral.NullToBoolean(RuntimeHelpers.GetObjectValue(NewLateBinding.LateIndexGet(ccureInterval, new object[] { "Thursday" }, null)));
            mapData.friday = modGeneral.NullToBoolean(RuntimeHelpers.GetObjectValue(NewLateBinding.LateIndexGet(ccureInterval, new object[] { "Friday" }, null)));
            mapData.saturday = modGeneral.NullToBoolean(RuntimeHelpers.GetObjectValue(NewLateBinding.LateIndexGet(ccureInterval, new object[] { "Saturday" }, null)));
            string startTime = modGeneral.NullToString(RuntimeHelpers.GetObjectValue(NewLateBinding.LateIndexGet(ccureInterval, new object[] { "StartTime" }, null)), "");
            string durationTime = modGeneral.NullToString(RuntimeHelpers.GetObjectValue(NewLateBinding.LateIndexGet(ccureInterval, new object[] { "DurationTime" }, null)), "");
            // StartTime is a count of 100-nanosecond ticks from midnight, laid on 1970-01-01. For
            // example, 324000000000 ticks is 9 hours, which gives 1970-01-01 09:00.
            if (!string.IsNullOrEmpty(startTime))
            {
                mapData.start_time = new DateTime(1970, 1, 1) + new TimeSpan(Conversions.ToLong(startTime));
            }

            // The end time is the start plus DurationTime ticks. For example, 18000000000 ticks
            // added to 09:00 gives 09:30. An interval that runs past midnight ends on 1970-01-02.
            if (!string.IsNullOrEmpty(durationTime))
            {
                mapData.end_time = mapData.start_time + new TimeSpan(Conversions.ToLong(durationTime));
            }
            
            return mapData;
        }

        private BaseData MapTimezoneData(object ccureTimezone)
        {
            Ralvaria.Models.TimezoneData mapData = new Ralvaria.Models.TimezoneData();

            mapData.external_id = Conversions.ToString(Operators.ConcatenateObject(GetExternalIDPrefix(), NewLateBinding.LateIndexGet(ccureTimezone, new object[] { "ObjectID" }, null)));
            // A null Name becomes an empty string rather than null.
            mapData.name = modGeneral.NullToString(RuntimeHelpers.GetObjectValue(NewLateBinding.LateIndexGet(ccureTimezone, new object[] { "Name" }, null)), "");

            return mapData;
        }

        /// <summary>
        /// Builds a door for import. Its zones are taken from the copy already stored, and its
        /// readers are resolved from the readers table.
        /// </summary>
        private BaseData MapDoorData(DataRow ccureDoor, System.Data.Common.DbConnection conn)
        {
            Ralvaria.Models.DoorData mapData = new Ralvaria.Models.DoorData();

            mapData.external_id = Conversions.ToString(Operators.ConcatenateObject(GetExternalIDPrefix(), ccureDoor["ObjectID"]));

            // external_data is set only when the source GUID is not null.
            if (ccureDoor["GUID"] != DBNull.Value)
            {
                mapData.external_data = GetExternalIDPrefix() + ccureDoor["GUID"].ToString();
            }

            // The zone IDs are read back from any stored door that has the same external ID, so a
            // door that is re-imported keeps its zones. A door that is not yet stored gets the
            // default value "-1" converted to an integer. MapDoorAreaData may later overwrite
            // either zone.
            mapData.zone_1_id = Conversions.ToInteger(this.g_dbConn.GetFieldFromField(mapData.external_id, "doors", "zone_1_id", Conversions.ToString( -1), conn, null, "external_id", ""));
            mapData.zone_2_id = Conversions.ToInteger(this.g_dbConn.GetFieldFromField(mapData.external_id, "doors", "zone_2_id", Conversions.ToString( -1), conn, null, "external_id", ""));
            // The entry and exit reader fields hold the results of lookups in the readers table by
            // prefix plus InReaderID or OutReaderID, not the raw source IDs.
            mapData.external_entry_reader_id = this.g_dbConn.GetIDFromField(modGeneral.NullToString(Operators.ConcatenateObject(GetExternalIDPrefix(), ccureDoor["InReaderID"]), ""), "readers", "external_id", -1, false, conn, null, false);
            mapData.external_exit_reader_id = this.g_dbConn.GetIDFromField(modGeneral.NullToString(Operators.ConcatenateObject(GetExternalIDPrefix(), ccureDoor["OutReaderID"]), ""), "readers", "external_id", -1, false, conn, null, false);
            mapData.name = modGeneral.NullToString(RuntimeHelpers.GetObjectValue(ccureDoor["Name"]), "");
            
            return mapData;
        }

        /// <summary>
        /// Returns null for a null input. Otherwise the external ID comes from FieldName and the
        /// name from FieldCaption.
        /// </summary>
        private BaseData MapUDFData(CoreDSO d)
        {
            Ralvaria.Models.UDFData mapData = null;
            if (d != null)
            {
                mapData = new Ralvaria.Models.UDFData();
                mapData.external_id = Conversions.ToString(Operators.ConcatenateObject(GetExternalIDPrefix(), d["FieldName"]));
                mapData.name = Conversions.ToString(d["FieldCaption"]);                
            }

            return mapData;
        }

        /// <summary>
        /// Nothing changes unless DoorID, AreaID and LinkType are all non-null.
        /// </summary>
        private void MapDoorAreaData(DataRow ccureDoorArea, System.Data.Common.DbConnection conn, ref List<BaseData> lstDoorData)
        {
            if (ccureDoorArea["DoorID"] != DBNull.Value && ccureDoorArea["AreaID"] != DBNull.Value && ccureDoorArea["LinkType"] != DBNull.Value)
            {
                // Each list element is cast to DoorData, so the list must hold only DoorData
                // objects.
                foreach (Ralvaria.Models.DoorData d in lstDoorData)
                {
                    // The comparison is binary and case-sensitive on prefix plus DoorID.
                    if (Operators.ConditionalCompareObjectEqual(d.external_id, Operators.ConcatenateObject(GetExternalIDPrefix(), ccureDoorArea["DoorID"]), false))
                    {
                        // LinkType 1 sets zone_2_id. Any other value sets zone_1_id.
                        // MapGroupsZonesData later reads only zone_2_id.
                        if (Operators.ConditionalCompareObjectEqual(ccureDoorArea["LinkType"], 1, false))
                        {
                            d.zone_2_id = this.g_dbConn.GetIDFromField(Conversions.ToString(Operators.ConcatenateObject(GetExternalIDPrefix(), ccureDoorArea["AreaID"])), "zones", "external_id", -1, false, conn, null, false);
                        }
                        else
                        {
                            d.zone_1_id = this.g_dbConn.GetIDFromField(Conversions.ToString(Operators.ConcatenateObject(GetExternalIDPrefix(), ccureDoorArea["AreaID"])), "zones", "external_id", -1, false, conn, null, false);
                        }

                        // Only the first matching door is updated. Any later duplicates in the
                        // list are left as they are.
                        return;
                    }
                }
            }            
        }

        /// <summary>
        /// Builds up to two group-to-reader links for one clearance and door pair. It uses the
        /// reader values that MapDoorData stored on the door row.
        /// </summary>
        private void MapGroupsReadersData(DataRow ccureClearanceDoor, System.Data.Common.DbConnection conn, System.Data.Common.DbTransaction trans, ref BaseData entryReaderData, ref BaseData exitReaderData)
        {
            GroupReaderData entryGroupReader = null, exitGroupReader = null;
            // The key is prefix + ClearanceID + ":" + DoorID. For example, prefix "P", clearance 5
            // and door 7 give "P5:7".
            string externalClearanceDoorID = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(this.GetExternalIDPrefix(), ccureClearanceDoor["ClearanceID"]), ":"), ccureClearanceDoor["DoorID"]));
            string externalDoorID = Conversions.ToString(Operators.ConcatenateObject(this.GetExternalIDPrefix(), ccureClearanceDoor["DoorID"]));
            string external_entry_reader_id = this.g_dbConn.GetFieldFromField(externalDoorID, "doors", "external_entry_reader_id", Conversions.ToString( -1), conn, trans, "external_id", "");
            string external_exit_reader_id = this.g_dbConn.GetFieldFromField(externalDoorID, "doors", "external_exit_reader_id", Conversions.ToString( -1), conn, trans, "external_id", "");

            int group_id = this.g_dbConn.GetIDFromField(Conversions.ToString(Operators.ConcatenateObject(this.GetExternalIDPrefix(), ccureClearanceDoor["ClearanceID"])), "groups", "external_id", -1, false, conn, trans, false);
            int scheduleID = -1;

            // ScheduleID is optional in the source table. Without it, the links get timezone -1.
            if (ccureClearanceDoor.Table.Columns.Contains("ScheduleID"))
            {
                scheduleID = this.g_dbConn.GetIDFromField(Conversions.ToString(Operators.ConcatenateObject(this.GetExternalIDPrefix(), ccureClearanceDoor["ScheduleID"])), "timezones", "external_id", -1, false, conn, trans, false);
            }

            // A link is built only when the stored reader value is neither empty nor "-1", the
            // default passed to the lookup.
            if (!string.IsNullOrEmpty(external_entry_reader_id) && Operators.CompareString(external_entry_reader_id, "-1", false) != 0)
            {
                entryGroupReader = new Ralvaria.Models.GroupReaderData();
                // The prefix is added again in front of a key that already starts with it. With
                // reader 12 and schedule 3, the example above gives "PP5:7:12:3".
                entryGroupReader.external_id = this.GetExternalIDPrefix() + externalClearanceDoorID + ":" + external_entry_reader_id + ":" + Conversions.ToString(scheduleID);
                entryGroupReader.timezone_id = scheduleID;
                entryGroupReader.group_id = group_id;
                entryGroupReader.reader_id = Conversions.ToInteger(external_entry_reader_id);
            }

            if (!string.IsNullOrEmpty(external_exit_reader_id) && Operators.CompareString(external_exit_reader_id, "-1", false) != 0)
            {
                exitGroupReader = new Ralvaria.Models.GroupReaderData();
                exitGroupReader.external_id = this.GetExternalIDPrefix() + externalClearanceDoorID + ":" + external_exit_reader_id + ":" + Conversions.ToString(scheduleID);
                exitGroupReader.timezone_id = scheduleID;
                exitGroupReader.group_id = group_id;
                exitGroupReader.reader_id = Conversions.ToInteger(external_exit_reader_id);
            }
            // A ref argument is overwritten only when its link was built. Otherwise the caller's
            // value is left unchanged.
            if (entryGroupReader != null) entryReaderData = entryGroupReader;
            if (exitGroupReader != null) exitReaderData = exitGroupReader;
        }

        /// <summary>
        /// Links the clearance's group to the door's zone_2_id, the zone that MapDoorAreaData sets
        /// for LinkType 1.
        /// </summary>
        private BaseData MapGroupsZonesData(DataRow ccureClearanceDoor, System.Data.Common.DbConnection conn, System.Data.Common.DbTransaction trans)
        {
            BaseData retVal;
            GroupZoneData mapData = new GroupZoneData();

            // The key has the same form as in MapGroupsReadersData, for example "P5:7".
            mapData.external_id = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(this.GetExternalIDPrefix(), ccureClearanceDoor["ClearanceID"]), ":"), ccureClearanceDoor["DoorID"]));
            
            string zoneids = this.g_dbConn.GetFieldFromField((this.GetExternalIDPrefix() + ccureClearanceDoor["DoorID"].ToString()), "doors", "zone_2_id", Conversions.ToString( -1), conn, trans, "external_id", "");

            // Returns null when the door has no zone_2_id stored, either empty or the "-1"
            // default.
            if (string.IsNullOrEmpty(zoneids) || Operators.CompareString(zoneids, "-1", false) == 0)
            {
                retVal = null;
            }
            else
            {
                mapData.zone_id = Conversions.ToInteger(zoneids);
                mapData.group_id = this.g_dbConn.GetIDFromField(Conversions.ToString(Operators.ConcatenateObject(this.GetExternalIDPrefix(), ccureClearanceDoor["ClearanceID"])), "groups", "external_id", -1, false, conn, trans, false);

                retVal = mapData;
            }

            return retVal;
        }

        private ACTIVITY_RESULT ProcessCCUREServerResult(ServerResult result, ref string sErr)
        {
            // INVALID_RESULT is returned only when the result has neither a Fault nor an
            // Exception.
            ACTIVITY_RESULT retVal = ACTIVITY_RESULT.INVALID_RESULT;
            if (result.Fault != null)
            {
                retVal = ACTIVITY_RESULT.ACTIVITY_ERROR;

                // The non-short-circuit | evaluates both tests. A COMMUNICATION_ERROR_OCCURED
                // resource ID or a fault code of 0 marks the result as a communication error
                // rather than a general error.
                if ((Operators.CompareString(result.Fault.ResourceId, "COMMUNICATION_ERROR_OCCURED", false) == 0) | result.Fault.FaultCode == 0)
                {
                    retVal = ACTIVITY_RESULT.ACTIVITY_COM_ERROR;
                }

                sErr = "Fault in sending activity: " + Conversions.ToString(result.Fault.FaultCode) + " - " + result.Fault.Message;
            }

            // An Exception is checked after any Fault, so its classification replaces the Fault's.
            if (result.Exception != null)
            {
                retVal = ACTIVITY_RESULT.ACTIVITY_ERROR;

                // Only the exact message "System error." is treated as a communication error.
                if (Operators.CompareString(result.Exception.Message, "System error.", false) == 0)
                {
                    retVal = ACTIVITY_RESULT.ACTIVITY_COM_ERROR;
                }

                // The exception text is appended to sErr with no separator, so when both a Fault
                // and an Exception are present, both messages run together.
                sErr = sErr + "Error in sending activity: " + modGeneral.GetExceptionText(result.Exception, 25);
            }

            return retVal;
        }
        #endregion
    }
}
