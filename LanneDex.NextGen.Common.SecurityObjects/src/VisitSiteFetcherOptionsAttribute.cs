using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// Provides options for fetching the Visit site host entries.
    /// This allows a user to choose between just reading the list of host site entries for a given visit based on a site or getting a list host site entries in both the visit and the site.
    /// 'Host' in this case would be any user assigned to a site or a Cardholder assigned to a Visit
    /// </summary>
    public class VisitSiteFetcherOptionsAttribute : DataFetcherOptionsAttribute
    {
        /// <summary>
        /// The column name is shared by the selection check and the related type name column.
        /// </summary>
        private const string FIELD_ITEM_KEY = "ItemKey";

        /// <summary>
        /// This function will be called just before the object is fetched.
        /// It will allow final adjustments to the data fetching options.
        /// </summary>
        /// <param name="descriptor">Data descriptor.</param>
        /// <param name="options">Current data fetching options.</param>
        /// <returns>Adjusted data fetching options.</returns>
        public override DataFetchingOptions AdjustFetchingOptions(DataDescriptor descriptor, DataFetchingOptions options)
        {
            // When the item key or item type is selected, the matching type name column is also
            // selected so a readable name comes back with the row.
            if (descriptor.IsColumnSelected(typeof(VisitSiteHostPair).FullName, FIELD_ITEM_KEY) ||
                descriptor.IsColumnSelected(typeof(VisitSiteHostPair).FullName, "ItemType"))
            {
                // also fetch name which is not an actual visit site alternatehost property
                descriptor.SelectColumn(typeof(VisitSiteHostPair).FullName, "ItemTypeName");
            }

            // The options are returned unchanged; only the descriptor's column selection is
            // adjusted.
            return options;
        }
    }
}
