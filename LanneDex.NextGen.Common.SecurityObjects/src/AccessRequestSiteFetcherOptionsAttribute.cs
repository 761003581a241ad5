/*
 * Makes a fetch that selects a requestor or clearance pair's item key or item type also select
 * that pair's item type name.
 */
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    public class AccessRequestSiteFetcherOptionsAttribute : DataFetcherOptionsAttribute
    {
        private const string FIELD_ITEM_KEY = "ItemKey";

        public override DataFetchingOptions AdjustFetchingOptions(DataDescriptor descriptor, DataFetchingOptions options)
        {
            // Because of the else, a descriptor selecting these columns on both pair types gets
            // the name added only for requestor pairs.
            if (descriptor.IsColumnSelected(typeof(AccessRequestSiteRequestorPair).FullName, AccessRequestSiteFetcherOptionsAttribute.FIELD_ITEM_KEY) || descriptor.IsColumnSelected(typeof(AccessRequestSiteRequestorPair).FullName, "ItemType"))
                descriptor.SelectColumn(typeof(AccessRequestSiteRequestorPair).FullName, "ItemTypeName");
            else if (descriptor.IsColumnSelected(typeof(AccessRequestSiteClearancePair).FullName, AccessRequestSiteFetcherOptionsAttribute.FIELD_ITEM_KEY) || descriptor.IsColumnSelected(typeof(AccessRequestSiteClearancePair).FullName, "ItemType"))
                descriptor.SelectColumn(typeof(AccessRequestSiteClearancePair).FullName, "ItemTypeName");
            // Options pass through unchanged; only the descriptor is mutated.
            return options;
        }
    }
}
