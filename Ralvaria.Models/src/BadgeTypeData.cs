/*
 * Models a badge_types row: name and description, flags for UHF, temporary, visitor and guest
 * badges, a default facility code, automatic exit settings, a battery flag and a Wiegand format
 * name. Fill reads every type column before calling base.Fill, which is the reverse of the other
 * models here. Because the fields are disjoint the loaded values are the same either way, but a
 * missing type column throws before id is set.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models
{
    [ParentTable("badge_types", "name ASC", "name")]
    [DataContract]
    public class BadgeTypeData : BaseData
    {
        [DataMember, NotEmpty] public string name;
        [DataMember] public string description;
        [DataMember] public bool is_uhf;
        [DataMember] public bool temporary;
        [DataMember] public bool visitor;
        [DataMember] public bool guest;
        [DataMember] public bool uses_default_facility_code;
        [DataMember] public int default_facility_code;
        /// <summary>
        /// The four FieldNotSynchronized fields are skipped by BaseData's == and != comparison,
        /// whatever useInSDK is set to.
        /// </summary>
        [DataMember, FieldNotSynchronized(useInSDK = true)] public bool auto_exit_on_interval;
        [DataMember, FieldNotSynchronized(useInSDK = true)] public int auto_exit_interval;
        /// <summary>
        /// Fill reads badges_contain_battery from the row when loading.
        /// </summary>
        [DataMember, FieldNotSynchronized(useInSDK = true)] public bool badges_contain_battery;
        [DataMember, FieldNotSynchronized(useInSDK = true)] public string wiegand_format_name;

        public BadgeTypeData() : base()
        {

        }
        public BadgeTypeData(DataRow drBadgeType)
            : base()
        {
            Fill(drBadgeType);
        }
        public override void Fill(DataRow drBadgeType)
        {
            name = modSafeCasts.NullToString(drBadgeType["name"], "");
            description = modSafeCasts.NullToString(drBadgeType["description"], "");
            is_uhf = modSafeCasts.NullToBoolean(drBadgeType["is_uhf"]);
            temporary = modSafeCasts.NullToBoolean(drBadgeType["temporary"]);
            visitor = modSafeCasts.NullToBoolean(drBadgeType["visitor"]);
            guest = modSafeCasts.NullToBoolean(drBadgeType["guest"]);
            uses_default_facility_code = modSafeCasts.NullToBoolean(drBadgeType["uses_default_facility_code"]);
            // A null facility code or auto exit interval becomes -1; null flags go through
            // NullToBoolean with no explicit fallback.
            default_facility_code = modSafeCasts.NullToInteger(drBadgeType["default_facility_code"], -1);
            auto_exit_on_interval = modSafeCasts.NullToBoolean(drBadgeType["auto_exit_on_interval"]);
            auto_exit_interval = modSafeCasts.NullToInteger(drBadgeType["auto_exit_interval"], -1);
            badges_contain_battery = modSafeCasts.NullToBoolean(drBadgeType["badges_contain_battery"]);
            wiegand_format_name = modSafeCasts.NullToString(drBadgeType["wiegand_format_name"], "");
            // Called last, so the base columns (id, external_id, external_data, deleted_at) are
            // read only after every type column has loaded.
            base.Fill(drBadgeType);
        }

        public override string ToString()
        {
            return name;
        }

        public override string GetSingularName()
        {
            return "Badge Type";
        }

        public override string GetPluralName()
        {
            return "Badge Types";
        }
    }
}
