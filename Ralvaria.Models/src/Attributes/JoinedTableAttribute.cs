using System;

namespace Ralvaria.Models.Attributes
{
    /// <summary>JOIN clause added after the parent table when the record's rows are selected.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public class JoinedTableAttribute : Attribute
    {
        public string join;

        public JoinedTableAttribute(string join)
        {
            this.join = join;
        }
    }
}
