using System;

namespace LanneDex.NextGen.Client.ClientComponents
{
    /// <summary>
    /// Marks an edit control with the table of the object data source that it edits.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ObjectDataSourceClientComponentTypeAttribute : Attribute
    {
        public ObjectDataSourceClientComponentTypeAttribute(ObjectDataSource.Table table)
        {
            Table = table;
        }

        public ObjectDataSource.Table Table { get; private set; }
    }

    /// <summary>
    /// The object data sources' tables that the edit controls name.
    /// </summary>
    public static class ObjectDataSource
    {
        public enum Table
        {
            AppLicense,
            SecurityPersonnelView
        }
    }
}
