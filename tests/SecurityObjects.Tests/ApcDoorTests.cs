/*
 * Builds a door row with every column the test lists, all DBNull, then sets the id, name, unlock
 * time and two statuses. It constructs an ApcDoor from that row and checks that the alarm state
 * and the open status are read from their own columns.
 */
using System;
using System.Data;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using Xunit;

namespace SecurityObjects.Tests
{
    /// <summary>
    /// An apC door as the data service builds it from its stored row.
    /// </summary>
    public class ApcDoorTests
    {
        [Fact]
        public void ADoorLoadedFromItsRowShowsItsOwnAlarmAndOpenStatus()
        {
            DataTable table = new DataTable();
            // Each column is typed object, so an int, a string or DBNull fits it just as a stored
            // row would hold it.
            foreach (string name in new[] { "AdmitStatus", "AlarmStateStatus", "AlternateShuntTime", "AlwaysUseShuntExpire", "BoardID",
                "ClearanceFilterStatus", "CloseDebounceTime", "ContinuouslyActive", "ControllerClassType", "ControllerID", "DelayRelockTime",
                "Description", "DoorLockID", "DoorSwitchID", "GUID", "InAssetReader", "InDirectionalLinkTime", "InReaderID", "InboundDuration",
                "InboundInput", "LastModifiedByID", "LastModifiedTime", "ModeStatus", "MomentaryUnlockStatus", "Name", "ObjectID",
                "OpenGraceTime", "OpenStatus", "OutAssetReader", "OutDirectionalLinkTime", "OutReaderID", "OutboundDuration", "OutboundInput",
                "ParentClassType", "ParentID", "PartitionID", "Protected", "RTEID", "RelockAfterOpen", "RelockExpiration", "SecondaryRelayID",
                "SendToJournal", "SendToMonitorStation", "ShuntCancelDisable", "ShuntDSMOnRTE", "ShuntExpRelayTime", "ShuntExpirationRelayID",
                "ShuntTime", "UnlockDoorOnRTE", "UnlockGraceTime", "UnlockTime" })
            {
                table.Columns.Add(name, typeof(object));
            }
            DataRow row = table.NewRow();
            foreach (DataColumn column in table.Columns)
            {
                // Every cell is set to DBNull first, so any column the test leaves alone reads as
                // an empty stored value.
                row[column] = DBNull.Value;
            }
            row["ObjectID"] = 12;
            row["Name"] = "Front door";
            row["UnlockTime"] = 5;
            // Statuses are stored as their int values, and the door is expected to turn them back
            // into the enums.
            row["AlarmStateStatus"] = (int)DoorAlarmStateStatus.Forced;
            row["OpenStatus"] = (int)DoorOpenStatus.Open;

            ApcDoor door = new ApcDoor(row);

            Assert.Equal(DoorAlarmStateStatus.Forced, door.AlarmStateStatus);
            Assert.Equal(DoorOpenStatus.Open, door.OpenStatus);
        }
    }
}
