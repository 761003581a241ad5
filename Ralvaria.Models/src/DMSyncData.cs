/*
 * Represents one dm_syncs row describing a sync run: its type, status, report text, change and
 * removal counts, and optional start and end times. Both constructors set the same defaults first,
 * and the DataRow constructor then overwrites them through Fill.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models
{
    [ParentTable("dm_syncs", "start_time ASC", "name")]
    [DataContract]
    public class DMSyncData : BaseData
    {
        [DataMember]
        public int sync_type;

        [DataMember]
        public int status;

        [DataMember]
        public string full_report;

        [DataMember]
        public string dm_name;

        [DataMember]
        public string sync_type_name;

        [DataMember]
        public DateTime? start_time;

        [DataMember]
        public DateTime? end_time;

        [DataMember]
        public Guid dm_guid;

        [DataMember]
        public int count_changed;

        [DataMember]
        public int count_removed;

        [DataMember]
        [FieldNotSynchronized]
        public bool bAtLeastOneError;

        /// <summary>
        /// status starts at -1 and every string at empty, so an object built without a row has no
        /// null text fields. start_time and end_time stay null.
        /// </summary>
        public DMSyncData()
        {
            sync_type = 0;
            status = -1;
            full_report = "";
            dm_name = "";
            sync_type_name = "";
            bAtLeastOneError = false;
        }

        public DMSyncData(DataRow dr)
        {
            sync_type = 0;
            status = -1;
            full_report = "";
            dm_name = "";
            sync_type_name = "";
            bAtLeastOneError = false;
            Fill(dr);
        }

        public override void Fill(DataRow drAct)
        {
            base.Fill(drAct);
            sync_type = modSafeCasts.NullToInteger(drAct["sync_type"], -1);
            status = modSafeCasts.NullToInteger(drAct["status"], -1);
            full_report = modSafeCasts.NullToString(drAct["full_report"], "");
            dm_name = modSafeCasts.NullToString(drAct["dm_name"], "");
            sync_type_name = modSafeCasts.NullToString(drAct["sync_type_name"], "");
            // The start and end times are nullable and use NullToNothingDate, unlike the
            // non-nullable dates in the other record types, which use NullToDate.
            start_time = modSafeCasts.NullToNothingDate(drAct["start_time"]);
            end_time = modSafeCasts.NullToNothingDate(drAct["end_time"]);
            // The Guid is cast directly only when the column is not DBNull. Otherwise dm_guid
            // keeps its current value, which is Guid.Empty on a new object. The direct cast throws
            // if the column holds a value of another type.
            if (drAct["dm_guid"] != DBNull.Value) dm_guid = (Guid)drAct["dm_guid"];
            count_changed = modSafeCasts.NullToInteger(drAct["count_changed"], -1);
            count_removed = modSafeCasts.NullToInteger(drAct["count_removed"], -1);
        }
    }
}
