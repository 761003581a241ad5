/*
 * Names the database table that a record class maps to; it is read together with the column
 * attributes on the class's properties.
 */
using System;

namespace LanneDex.NextGen.Server.GalveLio
{
    [AttributeUsage(AttributeTargets.Class)]
    public class SqlCeTableAttribute : Attribute
    {
        public SqlCeTableAttribute(string tableName)
        {
            TableName = tableName;
        }

        public string TableName { get; set; }
    }
}
