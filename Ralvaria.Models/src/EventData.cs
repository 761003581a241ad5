/*
 * Maps one event row onto a serializable object and carries lists of users, groups, companies and
 * zones alongside it. Both constructors leave the lists non-null: the parameterless one creates
 * them directly, and the DataRow one does so through Fill, which also resets them. Fill reads the
 * base columns and then the event's scalar columns, but never fills the lists, so they are empty
 * after every load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models {
    [ParentTable("events", "name ASC", "name")]
    [DataContract]
    public class EventData : BaseData {
        [DataMember]
        public int parent_id;
        [NotEmpty, NotDuplicate]
        [DataMember]
        public string name;
        [DataMember]
        public string description;
        [DataMember]
        public DateTime start_time;
        [DataMember]
        public DateTime end_time;
        [DataMember]
        public bool single_scan_enabled;
        [DataMember]
        public bool display_expected_users;
        [DataMember]
        public bool archived;
        [DataMember]
        public bool ticketing_enabled;
        /// <summary>
        /// The lists are serialized as data members but are not loaded from the row, so they stay
        /// empty until code outside this class adds to them.
        /// </summary>
        [DataMember, FieldNotSynchronized]
        public List<UserData> users;
        [DataMember, FieldNotSynchronized]
        public List<GroupData> groups;
        [DataMember, FieldNotSynchronized]
        public List<CompanyData> companies;
        [DataMember, FieldNotSynchronized]
        public List<ZoneData> zones;

        public EventData() {
            users = new List<UserData>();
            companies = new List<CompanyData>();
            zones = new List<ZoneData>();
            groups = new List<GroupData>();
        }
        public EventData(DataRow dr) {
            Fill(dr);
        }

        public override void Fill(DataRow dr) {
            base.Fill(dr);
            parent_id = modSafeCasts.NullToInteger(dr["parent_id"]);
            name = modSafeCasts.NullToString(dr["name"]);
            description = modSafeCasts.NullToString(dr["description"]);
            end_time = modSafeCasts.NullToDate(dr["end_time"]);
            start_time = modSafeCasts.NullToDate(dr["start_time"]);
            single_scan_enabled = modSafeCasts.NullToBoolean(dr["single_scan_enabled"]);
            display_expected_users = modSafeCasts.NullToBoolean(dr["display_expected_users"]);
            archived = modSafeCasts.NullToBoolean(dr["archived"]);
            ticketing_enabled = modSafeCasts.NullToBoolean(dr["ticketing_enabled"]);
            // Fill replaces the lists rather than clearing them. A second Fill on the same object
            // therefore drops records added before it, and a reference held to an old list no
            // longer reaches this object.
            users = new List<UserData>();
            companies = new List<CompanyData>();
            zones = new List<ZoneData>();
            groups = new List<GroupData>();
        }

        public override string GetSingularName() {
            return "Event";
        }
        public override string GetPluralName() {
            return "Events";
        }
    }
}
