/*
 * Represents one named partition; the name must be non-empty and unique, and it is also the
 * display text.
 */
using System.Data;
using System.Runtime.Serialization;
namespace Ralvaria.Models
{
    [ParentTable("partitions", "name ASC", "name")]
    [DataContract()]
    public class PartitionData:BaseData
    {
        [DataMember()]
        [NotEmpty()]
        [NotDuplicate()]
        public string name;

        public PartitionData() : base()
        {
            
        }

        public PartitionData(System.Data.DataRow drPermissions) : base()
        {
            base.Fill(drPermissions);
            this.Fill(drPermissions);
        }

        /// <summary>
        /// A null name column becomes an empty string, so ToString returns "" rather than null
        /// after a fill.
        /// </summary>
        public override void Fill(System.Data.DataRow drPermissions)
        {
            base.Fill(drPermissions);
            name = modSafeCasts.NullToString(drPermissions["name"], "");
            
        }

        public override string ToString()
        {
            return name;
        }

        public override string GetSingularName()
        {
            return "Partition";
        }

        public override string GetPluralName()
        {
            return "Partitions";
        }
    }
}
