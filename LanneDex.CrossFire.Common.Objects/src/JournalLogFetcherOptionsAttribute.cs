/*
 * Adds the primary and secondary object type, identity and partition ID columns of the main table
 * to the data descriptor before a fetch, so they are selected in addition to the requested ones.
 */
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.Objects
{
    public class JournalLogFetcherOptionsAttribute : DataFetcherOptionsAttribute
    {
        public override DataFetchingOptions AdjustFetchingOptions(DataDescriptor descriptor, DataFetchingOptions options)
        {
            descriptor.SelectColumn(descriptor.MainTable, "PrimaryObjectType");
            descriptor.SelectColumn(descriptor.MainTable, "PrimaryObjectIdentity");
            descriptor.SelectColumn(descriptor.MainTable, "PrimaryPartitionID");
            descriptor.SelectColumn(descriptor.MainTable, "SecondaryObjectType");
            descriptor.SelectColumn(descriptor.MainTable, "SecondaryObjectIdentity");
            descriptor.SelectColumn(descriptor.MainTable, "SecondaryPartitionID");


            // Only the descriptor is changed; the options come back untouched.
            return options;
        }
    }
}
