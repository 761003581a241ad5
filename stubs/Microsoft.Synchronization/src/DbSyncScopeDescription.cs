// Stand-in for Microsoft Sync Framework (Microsoft.Synchronization.Data.DbSyncScopeDescription): not served by any registry.
using System.Collections.ObjectModel;

namespace Microsoft.Synchronization.Data
{
    /// <summary>A synchronization scope: its name and the tables it holds.</summary>
    public class DbSyncScopeDescription
    {
        public DbSyncScopeDescription(string scopeName)
        {
            ScopeName = scopeName;
            Tables = new Collection<DbSyncTableDescription>();
        }

        public string ScopeName { get; set; }

        public Collection<DbSyncTableDescription> Tables { get; private set; }
    }
}
