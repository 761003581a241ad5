/*
 * Adds the audit log's primary object type, identity and partition columns to the descriptor's
 * selection whenever fetching options are adjusted.
 */
namespace LanneDex.CrossFire.Common.Objects
{
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Shared;

    public class AuditLogFetcherOptionsAttribute : DataFetcherOptionsAttribute
    {
        public override DataFetchingOptions AdjustFetchingOptions(DataDescriptor descriptor, DataFetchingOptions options)
        {
            descriptor.SelectColumn(typeof(AuditLog).FullName, "PrimaryObjectType");
            descriptor.SelectColumn(typeof(AuditLog).FullName, "PrimaryObjectIdentity");
            descriptor.SelectColumn(typeof(AuditLog).FullName, "PrimaryPartitionID");
            // Only the descriptor is changed; the options object is handed back as received.
            return options;
        }
    }
}
