/*
 * Represents one user login row: credentials, role, approval and revocation flags, and links to an
 * LDAP config or an OAuth provider. Both constructors set the same defaults, and the DataRow
 * constructor then lets Fill replace them, passing -1 as the fallback for missing numbers rather
 * than the constructor default. ToString can append a provider name taken from the shared static
 * ProviderNameLookup, and Equals compares logins by username alone.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models
{
    [ParentTable("logins", "username ASC", "name")]
    [DataContract]
    public class LoginData : BaseData
    {
        [DataMember]
        public string username;

        [DataMember]
        public string email;

        [FieldNotSynchronized(useInSDK = true)]
        [DataMember]
        public string salt;

        [FieldNotSynchronized(useInSDK = true)]
        [DataMember]
        public string password;

        /// <summary>
        /// update_password and new_password are not read from a row. Fill always resets
        /// update_password to false.
        /// </summary>
        [FieldNotSynchronized]
        [DataMember]
        public bool update_password;

        [FieldNotSynchronized]
        [DataMember]
        public string new_password;

        [FieldNotSynchronized(useInSDK = true)]
        [DataMember]
        public int encryption_method;

        [FieldNotSynchronized(useInSDK = true)]
        [DataMember]
        public int approved_by;

        [FieldNotSynchronized(useInSDK = true)]
        [DataMember]
        public string added_from;

        /// <summary>
        /// role_id is marked NotEmpty, and both constructors start it at 1.
        /// </summary>
        [NotEmpty]
        [FieldNotSynchronized(useInSDK = true)]
        [DataMember]
        public int role_id;

        [FieldNotSynchronized(useInSDK = true)]
        [DataMember]
        public int user_added;

        [FieldNotSynchronized(useInSDK = true)]
        [DataMember]
        public bool is_revoked;

        [FieldNotSynchronized(useInSDK = true)]
        [DataMember]
        public bool is_denied;

        [FieldNotSynchronized(useInSDK = true)]
        [DataMember]
        public DateTime pw_creation_date;

        [DataMember]
        public int user_id;

        [FieldNotSynchronized(useInSDK = true)]
        [DataMember]
        public int ldap_config_id;

        [FieldNotSynchronized(useInSDK = true)]
        [DataMember]
        public string ldap_info;

        [FieldNotSynchronized(useInSDK = true)]
        [DataMember]
        public int oauth_provider_id;

        /// <summary>
        /// One dictionary shared by every instance, null until other code assigns it. ToString
        /// checks it for null before use.
        /// </summary>
        [FieldNotSynchronized]
        public static Dictionary<int, string> ProviderNameLookup = null;

        /// <summary>
        /// ldap_config_id and oauth_provider_id start at -1, the same value Fill uses when the
        /// provider column holds 0.
        /// </summary>
        public LoginData()
        {
            encryption_method = 1;
            approved_by = -1;
            role_id = 1;
            user_added = 1;
            is_revoked = false;
            is_denied = false;
            ldap_config_id = -1;
            oauth_provider_id = -1;
        }

        public LoginData(DataRow dr)
        {
            encryption_method = 1;
            approved_by = -1;
            role_id = 1;
            user_added = 1;
            is_revoked = false;
            is_denied = false;
            ldap_config_id = -1;
            oauth_provider_id = -1;
            Fill(dr);
        }

        public override void Fill(DataRow dr)
        {
            base.Fill(dr);
            username = modSafeCasts.NullToString(dr["username"], "");
            email = modSafeCasts.NullToString(dr["email"], "");
            salt = modSafeCasts.NullToString(dr["salt"], "");
            password = modSafeCasts.NullToString(dr["password"], "");
            update_password = false;
            // The -1 fallback here differs from the constructor default of 1, so a row with no
            // value does not keep the default.
            encryption_method = modSafeCasts.NullToInteger(dr["encryption_method"], -1);
            role_id = modSafeCasts.NullToInteger(dr["role_id"], -1);
            user_id = modSafeCasts.NullToInteger(dr["user_id"], -1);
            approved_by = modSafeCasts.NullToInteger(dr["approved_by"], -1);
            added_from = modSafeCasts.NullToString(dr["added_from"], "");
            user_added = modSafeCasts.NullToInteger(dr["user_added"], -1);
            is_revoked = modSafeCasts.NullToBoolean(dr["is_revoked"]);
            is_denied = modSafeCasts.NullToBoolean(dr["is_denied"]);
            pw_creation_date = modSafeCasts.NullToDate(dr["pw_creation_date"]);
            ldap_config_id = modSafeCasts.NullToInteger(dr["ldap_config_id"], -1);
            ldap_info = modSafeCasts.NullToString(dr["ldap_info"], "");
            oauth_provider_id = modSafeCasts.NullToInteger(dr["oauth_provider_id"], -1);
            // A stored 0 for the provider is treated the same as no provider, so other code only
            // needs to test for values above zero.
            if (oauth_provider_id == 0) oauth_provider_id = -1;
        }

        public override string ToString()
        {
            string label = username;
            // The provider name is added only when the lookup is set, the id is positive and the
            // id is found. For example, username "user1" with provider id 2 mapped to "Corp" gives
            // "user1 (Corp)".
            if (ProviderNameLookup != null
                && oauth_provider_id > 0
                && ProviderNameLookup.TryGetValue(oauth_provider_id, out string sProviderName))
            {
                label = $"{label} ({sProviderName})";
            }
            return label;
        }

        public override bool Equals(object obj)
        {
            // Any object that is not a LoginData, including null, is unequal.
            if (!(obj is LoginData)) return false;
            // The other object's username is read by late binding and compared with the VB string
            // comparison. Its final false argument selects binary, case-sensitive comparison.
            return Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(username, Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(obj, null, "username", new object[0], null, null, null), false);
        }

        public override string GetSingularName() { return "Login"; }
        public override string GetPluralName() { return "Logins"; }
    }
}
