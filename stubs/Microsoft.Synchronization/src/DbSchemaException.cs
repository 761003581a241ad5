// Stand-in for Microsoft Sync Framework (Microsoft.Synchronization.Data.DbSchemaException): not served by any registry.
using System;

namespace Microsoft.Synchronization.Data
{
    /// <summary>Thrown when the database schema does not match what a description or provisioning expects.</summary>
    [Serializable]
    public class DbSchemaException : DbSyncException
    {
        public DbSchemaException(string message)
            : base(message)
        {
        }

        public DbSchemaException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
