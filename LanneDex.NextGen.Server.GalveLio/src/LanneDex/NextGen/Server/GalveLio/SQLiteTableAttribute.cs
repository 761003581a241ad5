/*
 * Class-level attribute naming the SQLite table that a record type maps to.
 */
using System;

namespace LanneDex.NextGen.Server.GalveLio
{
    [AttributeUsage(AttributeTargets.Class)]
    public class SQLiteTableAttribute : Attribute
    {
        public SQLiteTableAttribute(string tableName)
        {
            TableName = tableName;
        }

        public string TableName { get; set; }
    }
}
