/*
 * Holds serializable records for registration sessions, per-user access counts and user profiles.
 * Each record is tied to a table by ParentTable and loaded from a DataRow through an overridden
 * Fill, which runs base.Fill before reading its own columns via modSafeCasts. A registration
 * session starts with a freshly generated token and certificate inclusion turned on, and loading
 * from a row replaces both values. Its Fill also copes with queries that leave out the
 * created_by_name column. User profiles compare equal by name alone.
 */
using System;
using System.Linq;
using System.Data;
using System.Runtime.Serialization;
using Microsoft.VisualBasic;

namespace Ralvaria.Models
{
    [ParentTable("registration_sessions", "created_at ASC", "name")]
    public class RegistrationSessionData : BaseData
    {
        [DataMember] public string name;
        [DataMember] public string description;
        [DataMember] public string token;
        [DataMember] public int xpe_apk_id;
        [DataMember] public int keylink_apk_id;
        /// <summary>
        /// Nullable, so a session can hold no expiry time at all rather than a placeholder date.
        /// </summary>
        [DataMember] public DateTime? expires_at;
        [DataMember] public bool include_certificate;
        /// <summary>
        /// max_uses and current_uses are both read with -1 as their fallback value.
        /// </summary>
        [DataMember] public int max_uses;
        [DataMember] public bool auto_approve;
        [DataMember] public int current_uses;
        [DataMember] public string server_ip;
        [DataMember] public string wifi_ssid;
        [DataMember]
        public string wifi_security_type;
        [DataMember]
        public string wifi_password;
        [DataMember]
        [FieldNotSynchronized]
        public string created_by_name;

        [DataMember]
        [FieldNotSynchronized]
        public string XPEApkPath;
        [DataMember]
        [FieldNotSynchronized]
        public string KeylinkApkPath;

        /// <summary>
        /// A new session gets a 32-character lowercase hex token (Guid format "N", which has no
        /// hyphens) and has include_certificate set to true.
        /// </summary>
        public RegistrationSessionData()
        {
            token = Guid.NewGuid().ToString("N");
            include_certificate = true;
        }

        /// <summary>
        /// Sets the same defaults as the parameterless constructor first; Fill then overwrites
        /// token and include_certificate with the row's values.
        /// </summary>
        public RegistrationSessionData(DataRow dr)
        {
            token = Guid.NewGuid().ToString("N");
            include_certificate = true;
            Fill(dr);
        }

        public override string ToString()
        {
            return name;
        }

        public override void Fill (DataRow dr)
        {
            base.Fill(dr);

			name = modSafeCasts.NullToString(dr["name"]);
			description = modSafeCasts.NullToString(dr["description"]);
			// The token stored in the row replaces the one generated by the constructor.
			token = modSafeCasts.NullToString(dr["token"]);
			server_ip = modSafeCasts.NullToString(dr["server_ip"]);
			xpe_apk_id = modSafeCasts.NullToInteger(dr["xpe_apk_id"], -1);
			keylink_apk_id = modSafeCasts.NullToInteger(dr["keylink_apk_id"], -1);
			// NullableToDate keeps expires_at nullable, unlike the integer columns, which get -1
			// as their fallback.
			expires_at = modSafeCasts.NullableToDate(dr["expires_at"]);
			max_uses = modSafeCasts.NullToInteger(dr["max_uses"], -1);
			auto_approve = modSafeCasts.NullToBoolean(dr["auto_approve"]);
			current_uses = modSafeCasts.NullToInteger(dr["current_uses"], -1);
			wifi_ssid = modSafeCasts.NullToString(dr["wifi_ssid"]);
			wifi_security_type = modSafeCasts.NullToString(dr["wifi_security_type"]);
			wifi_password = modSafeCasts.NullToString(dr["wifi_password"]);
			// The row's value here replaces the constructor's default of true.
			include_certificate = modSafeCasts.NullToBoolean(dr["include_certificate"]);

            // Optional: may not be present in all queries
            if (dr.Table.Columns.Contains("created_by_name"))
                created_by_name = modSafeCasts.NullToString(dr["created_by_name"]);
        }

        public override string GetSingularName()
        {
            return "Registration Session";
        }

        public override string GetPluralName()
        {
            return "Registration Sessions";
        }
    }

    [ParentTable("user_access_count", "created_at ASC", "name")]
    public class UserAccessCountData : BaseData
    {
        [DataMember] public int poly_table;
        [DataMember] public int poly_id;
        [DataMember] public int user_id;
        [DataMember] public int count;

        public UserAccessCountData()
        {

        }

        public UserAccessCountData(DataRow dr)
        {
            Fill(dr);
        }

        /// <summary>
        /// Loads the four integer columns, passing -1 as the fallback for each one.
        /// </summary>
        public override void Fill(DataRow dr)
        {
            base.Fill(dr);
			poly_table = modSafeCasts.NullToInteger(dr["poly_table"], -1);
			poly_id = modSafeCasts.NullToInteger(dr["poly_id"], -1);
			user_id = modSafeCasts.NullToInteger(dr["user_id"], -1);
			count = modSafeCasts.NullToInteger(dr["count"], -1);

            base.Fill(dr);
        }

        public override string GetSingularName()
        {
            return "User Access Count";
        }

        public override string GetPluralName()
        {
            return "User Access Counts";
        }
    }

    [ParentTable("user_profiles", "name ASC", "name")]
    [DataContract]
    public class UserProfileData : BaseData
    {
        [DataMember] public string name;
        [DataMember] public bool can_login_handheld;
        [DataMember] public bool is_handheld_admin;
        [DataMember]
        public int badge_layout_id;
        [DataMember]
        public bool is_default;

        public UserProfileData()
        {

        }

        public UserProfileData(DataRow dr)
        {
            Fill(dr);
        }

        /// <summary>
        /// badge_layout_id is the only integer column here and uses -1 as its fallback; the three
        /// flags go through NullToBoolean.
        /// </summary>
        public override void Fill(DataRow dr)
        {
            base.Fill(dr);
			name = modSafeCasts.NullToString(dr["name"]);
			can_login_handheld = modSafeCasts.NullToBoolean(dr["can_login_handheld"]);
			is_handheld_admin = modSafeCasts.NullToBoolean(dr["is_handheld_admin"]);
			badge_layout_id = modSafeCasts.NullToInteger(dr["badge_layout_id"], -1);
			is_default = modSafeCasts.NullToBoolean(dr["is_default"]);
        }

        public override string ToString()
        {
            return name;
        }

        /// <summary>
        /// Two profiles are equal when their names match, whatever their other fields hold. For
        /// example, two profiles both named "Guard" are equal even if one is the default and the
        /// other is not. Anything that is not a UserProfileData, including null, compares unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is UserProfileData))
                return false;
            return (name == ((UserProfileData)obj).name);
        }

        public override string GetSingularName()
        {
            return "User Profile";
        }

        public override string GetPluralName()
        {
            return "User Profiles";
        }
    }
}
