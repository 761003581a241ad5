namespace LanneDex.CrossFire.Common.Objects
{
    using System;
    using System.Data;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Shared;

    /// <summary>
    /// Represents the ActionItem TimeZone enumerator.
    /// </summary>
    public class ActionItemTimeZoneEnumerator : FilteredCollectionEnumerator
    {
        /// <summary>
        /// The view table name is kept here for reference; the filter below does not read it.
        /// </summary>
        private const string ActionItemTimeZoneViewTableName = "LanneDex.CrossFire.Common.Objects.ActionItemTimeZoneView";

        /// <summary>
        /// Initializes a new instance of the <see cref="ActionItemTimeZoneEnumerator"/> class.
        /// </summary>
        /// <param name="collectionEnumerator">
        /// Represents the ActionItems collection enumerator.
        /// </param>
        public ActionItemTimeZoneEnumerator(IDataCollectionEnumerator collectionEnumerator)
            : base(collectionEnumerator)
        {
        }

        /// <inheritdoc />
        protected override DataTable ApplyFilter(DataTable currentPage)
        {
            // Pages pass through unchanged, so this enumerator only wraps the default fetcher's
            // rows.
            return currentPage;
        }
    }
}
