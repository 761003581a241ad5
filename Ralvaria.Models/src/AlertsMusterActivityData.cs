/*
 * Describes an alerts_muster_activities row as an ActivityData subtype, listed newest first by
 * timestamp. Fill reads nothing beyond what ActivityData reads.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models
{
    [ParentTable("alerts_muster_activities", "timestamp DESC", "name")]
    [DataContract]
    public class AlertsMusterActivityData : ActivityData
    {

        public AlertsMusterActivityData() : base() { }

        public AlertsMusterActivityData(DataRow dr) : base()
        {
            // Fill is virtual, so a subclass's override also runs from this constructor.
            Fill(dr);
        }

        public override void Fill(DataRow dr)
        {
            base.Fill(dr);

        }

        public override string GetSingularName()
        {
            return "Alert Muster Activity";
        }

        public override string GetPluralName()
        {
            return "Alert Muster Activities";
        }
    }
}
