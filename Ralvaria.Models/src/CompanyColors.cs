/*
 * Carries per-company display colours and granted and denied messages, with the company's name and
 * id, and is tagged with the reader_profiles table. Every field it declares is
 * FieldNotSynchronized. As a result, BaseData's != compares only external_id, external_data and
 * deleted_at for two CompanyColors objects, while Equals here compares only company_id. The two
 * tests can therefore give different answers for the same pair.
 */
using System.Data;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Microsoft.VisualBasic.CompilerServices;

namespace Ralvaria.Models
{
    [ParentTable("reader_profiles", "id ASC", "name")]
    [DataContract]
    public class CompanyColors : BaseData
    {
        [DataMember, JsonProperty, FieldNotSynchronized] public string company_name;
        [DataMember, JsonProperty, FieldNotSynchronized] public int company_id;
        [DataMember, JsonProperty, FieldNotSynchronized] public int valid_fore;
        [DataMember, JsonProperty, FieldNotSynchronized] public int valid_back;
        [DataMember, JsonProperty, FieldNotSynchronized] public string granted_message;
        [DataMember, JsonProperty, FieldNotSynchronized] public int invalid_fore;
        [DataMember, JsonProperty, FieldNotSynchronized] public int invalid_back;
        [DataMember, JsonProperty, FieldNotSynchronized] public string denied_message;
        public CompanyColors() : base()
        {

        }
        public CompanyColors(DataRow dr) : base()
        {
            Fill(dr);
        }
        /// <summary>
        /// The four colour values are never read from the row and stay 0. Messages default
        /// to an empty string when null, like the other string fields.
        /// </summary>
        public override void Fill(DataRow dr)
        {
            base.Fill(dr);
            company_name = modSafeCasts.NullToString(dr["company_name"], "");
            // A null company_id becomes -1, so any two objects loaded that way count as equal
            // under Equals.
            company_id = modSafeCasts.NullToInteger(dr["company_id"], -1);
            granted_message = modSafeCasts.NullToString(dr["granted_message"], "");
            denied_message = modSafeCasts.NullToString(dr["denied_message"], "");
        }
        public override string ToString()
        {
            // Gives the company name, "" after Fill when it was null.
            return company_name;
        }
        /// <summary>
        /// Any two CompanyColors with the same company_id match, whatever their colours, messages
        /// or base fields. For example, two objects with company_id 3 and different names are
        /// equal, and a non-CompanyColors argument, null included, gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is CompanyColors))
            {
                return false;
            }
            return ((CompanyColors)obj).company_id == company_id;
        }

        public override string GetSingularName()
        {
            return "Company Colors";
        }

        public override string GetPluralName()
        {
            return "Company Colors";
        }
    }
}
