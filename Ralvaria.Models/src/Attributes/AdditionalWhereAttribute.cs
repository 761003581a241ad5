using System;

namespace Ralvaria.Models.Attributes
{
    /// <summary>Condition added to the WHERE clause when the record's rows are selected.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class AdditionalWhereAttribute : Attribute
    {
        public string where;

        public AdditionalWhereAttribute(string where)
        {
            this.where = where;
        }
    }
}
