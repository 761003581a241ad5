using System;
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models
{
    /// <summary>
    /// What every activity record (badge, muster, verify, alarm, reader) shares: who, where, when
    /// and whether entry was granted. Fill loads the base columns; each activity reads its own.
    /// </summary>
    [DataContract]
    public class ActivityData : BaseData
    {
        [DataMember]
        public int user_id;
        [DataMember]
        public string user_name;
        [DataMember]
        public string badge_no;
        [DataMember]
        public int reader_id;
        [DataMember, FieldNotSynchronized]
        public string reader_name;
        [DataMember]
        public int door_id;
        [DataMember]
        public bool entry_granted;
        [DataMember]
        public DateTime timestamp;
        [DataMember]
        public int zone_start_id;
        [DataMember, FieldNotSynchronized]
        public string zone_start_name;
        [DataMember]
        public int zone_end_id;
        [DataMember, FieldNotSynchronized]
        public string zone_end_name;
        [DataMember]
        public string notes;
        [DataMember]
        public string full_text;

        public ActivityData() : base()
        {
            user_id = modSafeCasts.INVALID_ID;
            reader_id = modSafeCasts.INVALID_ID;
            door_id = modSafeCasts.INVALID_ID;
            zone_start_id = modSafeCasts.INVALID_ID;
            zone_end_id = modSafeCasts.INVALID_ID;
        }
    }
}
