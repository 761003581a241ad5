using System;

namespace Ralvaria.Models.Attributes
{
    /// <summary>
    /// Names the database table that a record class is read from and written to, its default
    /// ORDER BY, and the column shown as the record's name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class ParentTable : Attribute
    {
        public string table_name;
        public string order_by;
        public string name_field;

        public ParentTable(string table_name, string order_by, string name_field)
        {
            this.table_name = table_name;
            this.order_by = order_by;
            this.name_field = name_field;
        }
    }
}
