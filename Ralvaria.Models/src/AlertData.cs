/*
 * Describes an alerts table row as an AlertData record. ParentTable supplies the table, the
 * newest-first created_at order and the name column. Fill adds nothing to what BaseData reads.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models
{
    [ParentTable("alerts", "created_at DESC", "name")]
    [DataContract]
    public class AlertData : BaseData
    {

        public AlertData() : base() { }

        public AlertData(DataRow dr) : base()
        {
            // Fill is virtual, so the override of the most derived class runs here.
            Fill(dr);
        }

        public override void Fill(DataRow dr)
        {
            base.Fill(dr);

        }

        public override string GetSingularName()
        {
            return "Alert";
        }

        public override string GetPluralName()
        {
            return "Alerts";
        }
    }
}
