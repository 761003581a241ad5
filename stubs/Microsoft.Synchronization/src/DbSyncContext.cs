// Stand-in for Microsoft Sync Framework (Microsoft.Synchronization.Data.DbSyncContext): not served by any registry.
using System.Data;

namespace Microsoft.Synchronization.Data
{
    /// <summary>The changes of one synchronization batch, one table per synchronized table.</summary>
    public class DbSyncContext
    {
        public DbSyncContext()
        {
            DataSet = new DataSet();
        }

        public DataSet DataSet { get; set; }

        public string ScopeName { get; set; }
    }
}
