/*
 * Maps the activity_form_fields table onto BaseData without adding columns of its own, so Fill
 * loads only the base columns and the two name methods supply the labels.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models
{
    [ParentTable("activity_form_fields", "created_at ASC", "name")]
    [DataContract]
    public class ActivityFormFieldData : BaseData
    {

        public ActivityFormFieldData() : base() { }

        public ActivityFormFieldData(DataRow dr) : base()
        {
            // Filling in the constructor means a row-built instance is complete on return.
            Fill(dr);
        }

        public override void Fill(DataRow dr)
        {
            base.Fill(dr);

        }

        public override string GetSingularName()
        {
            return "Activity Form Field";
        }

        public override string GetPluralName()
        {
            return "Activity Form Fields";
        }
    }
}
