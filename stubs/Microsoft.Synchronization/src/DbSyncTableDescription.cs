// Stand-in for Microsoft Sync Framework (Microsoft.Synchronization.Data.DbSyncTableDescription and
// DbSyncColumnDescription): not served by any registry.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Microsoft.Synchronization.Data
{
    /// <summary>Describes a table of a synchronization scope and its columns.</summary>
    public class DbSyncTableDescription
    {
        public DbSyncTableDescription()
        {
            Columns = new DbSyncColumnDescriptionCollection();
        }

        public DbSyncTableDescription(string tableName)
            : this()
        {
            LocalName = tableName;
            GlobalName = tableName;
        }

        /// <summary>Name of the table in the local database, possibly quoted ("[Schema].[Table]").</summary>
        public string LocalName { get; set; }

        public string GlobalName { get; set; }

        public string UnquotedLocalName
        {
            get { return DbSyncColumnDescription.Unquote(LocalName); }
        }

        public string UnquotedGlobalName
        {
            get { return DbSyncColumnDescription.Unquote(GlobalName); }
        }

        public DbSyncColumnDescriptionCollection Columns { get; private set; }

        /// <summary>The columns of the table's primary key.</summary>
        public IEnumerable<DbSyncColumnDescription> PkColumns
        {
            get { return Columns.Where(c => c.IsPrimaryKey); }
        }
    }

    /// <summary>The columns of a table description, also found by their unquoted name.</summary>
    public class DbSyncColumnDescriptionCollection : Collection<DbSyncColumnDescription>
    {
        public DbSyncColumnDescription this[string name]
        {
            get
            {
                var unquoted = DbSyncColumnDescription.Unquote(name);
                return this.FirstOrDefault(c => string.Equals(c.UnquotedName, unquoted, StringComparison.OrdinalIgnoreCase));
            }
        }
    }

    /// <summary>Describes a column of a synchronized table.</summary>
    public class DbSyncColumnDescription
    {
        public DbSyncColumnDescription()
        {
        }

        public DbSyncColumnDescription(string name, string type)
        {
            Name = name;
            Type = type;
        }

        public string Name { get; set; }

        public string Type { get; set; }

        public bool IsPrimaryKey { get; set; }

        public bool IsNullable { get; set; }

        public string UnquotedName
        {
            get { return Unquote(Name); }
        }

        internal static string Unquote(string name)
        {
            return name == null ? null : name.Replace("[", string.Empty).Replace("]", string.Empty).Replace("\"", string.Empty);
        }
    }
}
