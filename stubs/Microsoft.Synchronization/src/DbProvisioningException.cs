// Stand-in for Microsoft Sync Framework (Microsoft.Synchronization.Data.DbProvisioningException): not served by any registry.
using System;

namespace Microsoft.Synchronization.Data
{
    /// <summary>Thrown when provisioning a scope or table failed.</summary>
    [Serializable]
    public class DbProvisioningException : DbSyncException
    {
        public DbProvisioningException(string message)
            : base(message)
        {
        }

        public DbProvisioningException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
