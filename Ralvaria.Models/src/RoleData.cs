/*
 * Maps a roles row, sorted by name, to a record holding only its name.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models
{
    [ParentTable("roles", "name ASC", "name")]
    [DataContract]
    public class RoleData : BaseData
    {
        /// <summary>
        /// NotEmpty plus NotDuplicate: each role needs a name that no other row in roles already
        /// has.
        /// </summary>
        [DataMember, NotEmpty, NotDuplicate]
        public string name;

        public RoleData() : base() { }

        public RoleData(DataRow dr) : base()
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
            return "Role";
        }

        public override string GetPluralName()
        {
            return "Roles";
        }
    }
}
