// Stand-in for Microsoft Sync Framework (Microsoft.Synchronization.Data.DbSyncConflict): not served by any registry.
using System.Data;

namespace Microsoft.Synchronization.Data
{
    /// <summary>A conflict between the local and the remote version of a row.</summary>
    public class DbSyncConflict
    {
        public DbSyncConflict(DbConflictType type, DataTable localChange, DataTable remoteChange, string errorMessage)
        {
            Type = type;
            LocalChange = localChange;
            RemoteChange = remoteChange;
            ErrorMessage = errorMessage;
        }

        public DbConflictType Type { get; set; }

        /// <summary>The local rows in conflict.</summary>
        public DataTable LocalChange { get; set; }

        /// <summary>The remote rows in conflict.</summary>
        public DataTable RemoteChange { get; set; }

        public string ErrorMessage { get; set; }
    }
}
