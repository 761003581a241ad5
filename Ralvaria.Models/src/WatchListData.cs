/*
 * Models one watch_lists row: the DataRow constructor calls Fill, which lets the base class read
 * its columns first and then reads name, description and the three alert flags, with nulls
 * becoming empty strings or false. ToString returns name, so a watch list shows as its name
 * wherever it is turned into text.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models
{
    [ParentTable("watch_lists", "name ASC", "name")]
    [DataContract]
    public class WatchListData : BaseData
    {
        /// <summary>
        /// name must be non-empty and unique according to its attributes, while description carries
        /// no such rule.
        /// </summary>
        [NotEmpty]
        [NotDuplicate]
        [DataMember] public string name;
        [DataMember] public string description;
        /// <summary>
        /// always_deny, play_sound and vibrate carry FieldNotSynchronized with useInSDK set, unlike
        /// name and description.
        /// </summary>
        [FieldNotSynchronized(useInSDK = true)] [DataMember] public Boolean always_deny;
        [FieldNotSynchronized(useInSDK = true)] [DataMember] public Boolean play_sound;
        [FieldNotSynchronized(useInSDK = true)] [DataMember] public Boolean vibrate;

        public WatchListData() : base()
        {
        }

        public WatchListData(DataRow dr) : base()
        {
            this.Fill(dr);
        }

        public override void Fill(DataRow dr)
        {
            base.Fill(dr);
            this.name = modSafeCasts.NullToString(dr["name"], "");
            this.description = modSafeCasts.NullToString(dr["description"], "");
            this.always_deny = modSafeCasts.NullToBoolean(dr["always_deny"]);
            this.play_sound = modSafeCasts.NullToBoolean(dr["play_sound"]);
            this.vibrate = modSafeCasts.NullToBoolean(dr["vibrate"]);
        }

        public override string GetSingularName()
        {
            return "Watch List";
        }

        public override string GetPluralName()
        {
            return "Watch Lists";
        }

        public override string ToString()
        {
            return this.name;
        }
    }
}
