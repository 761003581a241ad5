// Stand-in for Microsoft Sync Framework (Microsoft.Synchronization.Data.DbSyncException): not served by any registry.
using System;

namespace Microsoft.Synchronization.Data
{
    /// <summary>An error of a database synchronization provider.</summary>
    [Serializable]
    public class DbSyncException : Exception
    {
        public DbSyncException()
        {
        }

        public DbSyncException(string message)
            : base(message)
        {
        }

        public DbSyncException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
