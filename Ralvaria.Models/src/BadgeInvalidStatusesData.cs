/*
 * Describes a badge_invalid_statuses row, a named status sorted by name. Fill reads only the name
 * column after the base fields.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models
{
    [ParentTable("badge_invalid_statuses", "name ASC", "name")]
    [DataContract]
    public class BadgeInvalidStatusesData : BaseData
    {
        /// <summary>
        /// NotEmpty and NotDuplicate mean a status name must be given and must be unique in
        /// badge_invalid_statuses.
        /// </summary>
        [DataMember, NotEmpty, NotDuplicate]
        public string name;

        public BadgeInvalidStatusesData() : base() { }

        public BadgeInvalidStatusesData(DataRow dr) : base()
        {
            Fill(dr);
        }

        public override void Fill(DataRow dr)
        {
            base.Fill(dr);
            name = modSafeCasts.NullToString(dr["name"], "");
        }

        public override string GetSingularName()
        {
            return "Badge Invalid Status";
        }

        public override string GetPluralName()
        {
            return "Badge Invalid Statuses";
        }
    }
}
