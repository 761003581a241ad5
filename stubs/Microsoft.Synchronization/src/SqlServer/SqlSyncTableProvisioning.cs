// Stand-in for Microsoft Sync Framework (Microsoft.Synchronization.Data.SqlServer.SqlSyncTableProvisioning): not served
// by any registry.
using System.Collections.ObjectModel;

namespace Microsoft.Synchronization.Data.SqlServer
{
    /// <summary>How one table of a scope is provisioned: its filter columns and filter clause.</summary>
    public class SqlSyncTableProvisioning
    {
        public SqlSyncTableProvisioning(DbSyncTableDescription description)
        {
            Description = description;
            FilterColumns = new Collection<DbSyncColumnDescription>();
        }

        public DbSyncTableDescription Description { get; private set; }

        public string UnquotedLocalName
        {
            get { return Description.UnquotedLocalName; }
        }

        /// <summary>Prefix of the tracking table, triggers and procedures made for the table.</summary>
        public string ObjectPrefix { get; set; }

        /// <summary>Where clause over the tracking table ("[side]") that selects the rows sent.</summary>
        public string FilterClause { get; set; }

        public Collection<DbSyncColumnDescription> FilterColumns { get; private set; }

        /// <summary>Adds the table's column of that name to the columns the filter clause reads.</summary>
        public void AddFilterColumn(string columnName)
        {
            var column = Description.Columns[columnName];
            if (column == null)
            {
                throw new DbProvisioningException(string.Format("Column {0} is not part of table {1}.", columnName, UnquotedLocalName));
            }
            if (!FilterColumns.Contains(column))
            {
                FilterColumns.Add(column);
            }
        }
    }
}
