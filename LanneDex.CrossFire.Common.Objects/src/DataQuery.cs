using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using System.Collections.ObjectModel;
using System.Data;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Represents a report query class instance.
    /// </summary>
    [Serializable]
    [PersistentClass(@"DataQuery")]
    public class DataQuery : DataQueryBase, IDataQuery, IDataFetcher
    {
        /// <summary>
        /// Creates a new DataQuery.
        /// </summary>
        public DataQuery()
        {
        }

        /// <summary>
        /// Fetches data based on the descriptor's (default) datafetcher (if the descriptor
        /// specifies another query type).
        /// </summary>
        public IDataServiceCollection FetchQueryData(QueryExpression queryExp, string[] columns)
        {
            // Returns null when descriptor creation or fetching throws a DataServiceException;
            // other exception types still propagate.
            IDataServiceCollection collection = null;
            try
            {
                DataDescriptor dd = base.CreateDescriptor(queryExp.PrimaryQueryType);
                collection = FetchQueryData(dd, queryExp, columns);
            }
            catch (DataServiceException)
            {
            }
            return collection;
        }

        /// <summary>
        /// Fetches data based on the descriptor's (default) datafetcher (if the descriptor
        /// specifies another query type).
        /// </summary>
        public IDataServiceCollection FetchQueryData(QueryExpression queryExp)
        {
            // A null column list is passed through to the overload that takes columns.
            return FetchQueryData(queryExp, null);
        }

        /// <summary>
        /// Interface: gets the Label for this data fetcher.
        /// </summary>
        public string GetFetcherLabel(IDataFetcherReference fetcherReference)
        {
            return Objects.Properties.Resources.DataQueryLabel;
        }

        /// <summary>
        /// Suggests a default descriptor for the specified primary object type.
        /// </summary>
        public DataDescriptor CreateDefaultDescriptor(Type primaryObjectType)
        {
            DataDescriptor dd = base.CreateDescriptor(primaryObjectType);
            // Order 0 places this descriptor first in descriptor lists.
            dd.DescriptorListOrder = 0;
            return dd;
        }

        #region IDataFetcher Members

        /// <summary>
        /// Creates a descriptor based on the specified fetcher reference. The fetcher's name is specified
        /// in the fetcher reference, thus allowing customer-specific fetching classes to be implemented
        /// on the client side to create modified versions of standard descriptors.
        /// </summary>
        public DataDescriptor CreateDescriptor(IDataFetcherReference fetcherReference)
        {
            return base.CreateDescriptor(fetcherReference.PrimaryObjectType);
        }

        /// <summary>
        /// Determines if the fetcher is supported for the specified primary object type. The primary
        /// object type generally ties in with a Type in the PersistentObjectMap instance.
        /// </summary>
        public bool IsTypeSupported(Type primaryObjectType)
        {
            return IsTypeSupported(primaryObjectType, null);
        }

        /// <summary>
        /// Creates a default descriptor for the specified primary object type, or none if no
        /// type is specified.
        /// </summary>
        public ICollection<DataDescriptor> CreateDescriptors(Type primaryObjectType)
        {
            IList<DataDescriptor> descriptors = new List<DataDescriptor>();
            // A null type yields an empty collection rather than an error.
            if (primaryObjectType != null)
            {
                DataDescriptor dd = base.CreateDescriptor(primaryObjectType);
                descriptors.Add(dd);
            }
            return descriptors;
        }

        /// <summary>
        /// Updates a descriptor for the fetcher. Flags for cardinality, group-level settings, and column
        /// settings need to be updated when the primary object type is changed.
        /// </summary>
        public DataDescriptor UpdateDescriptor(DataDescriptor descriptor)
        {
            // The descriptor is rebuilt from scratch for its primary type, then user-editable
            // settings are copied from the old descriptor onto matching tables and columns; tables
            // that no longer exist in the old schema keep their fresh defaults.
            DataDescriptor newdesc = base.CreateDescriptor(descriptor.PrimaryObjectType);
            // The cast to DataFetcherReference requires the descriptor to be one; another
            // descriptor type throws InvalidCastException.
            foreach (DataTable newdataTable in newdesc.DataSchema.Tables)
            {
                DataTable existDataTable = descriptor.DataSchema.Tables[newdataTable.TableName];
                if (existDataTable != null)
                {
                    ExtendedDataTable.CopyEditableProperties(newdataTable, existDataTable);
                    foreach (DataColumn newdataColumn in newdataTable.Columns)
                    {
                        DataColumn existDataColumn = existDataTable.Columns[newdataColumn.ColumnName];
                        ExtendedDataColumn.CopyEditableProperties(newdataColumn, existDataColumn);
                    }
                }
            }
            return newdesc;
        }

        /// <summary>
        /// Returns an unsorted, unfiltered sample sample of data, suitable for displaying for
        /// creating a descriptor object.
        /// </summary>
        public DataSource FetchSampleData(DataDescriptor descriptor,
            CultureInfo culture, int fetchingLimit)
        {
            return descriptor.FetchSampleData(culture, fetchingLimit);
        }

        /// <summary>
        /// Returns an unsorted, unfiltered sample sample of data for each descriptor, suitable
        /// for displaying for creating a descriptor object. Each returned DataSource corresponds
        /// to a provided descriptor in matched order.
        /// </summary>
        public ICollection<DataSource> FetchSampleData(
            ICollection<DataDescriptor> descriptors,
            CultureInfo culture, int fetchLimit)
        {
            // Descriptors that name a different fetcher type are skipped, so the result can be
            // shorter than the input and positions then no longer line up with it.
            List<DataSource> sources = new List<DataSource>();
            foreach (DataDescriptor descriptor in descriptors)
            {
                if (GetType().FullName.Equals(descriptor.DataFetcherType))
                {
                    sources.Add(FetchSampleData(descriptor, culture, fetchLimit));
                }
            }
            return sources;
        }

        /// <summary>
        /// Returns data based on the descriptors groups. Any query takes the place of the
        /// descriptor's default filter/order-by. CultureInfo is used as a fall-back, but
        /// if the descriptor specifies its own culture setting, it should be used
        /// instead. In addition, this method may apply an optional limit to the
        /// total amount of data fetched. This limit is equivalent to the "rows" properties
        /// in HTML controls, and, in effect, the limit of the number of objects or
        /// childObjects to fetch.
        /// </summary>
        public DataSource FetchData(DataDescriptor descriptor,
            CultureInfo culture, QueryExpression query,
            DataFetchingOptions options)
        {
            // make sure main table criteria are added
            ComplexCollectionCriteria criteria = CreateCollectionCriteria(
                descriptor, DataDescriptor.ExtendedColumnFlags.FilterableColumn,
                query, options);

            // build supported datatypes by converting other types:
            var dataConversions = new Dictionary<Type, Type>();
            // Enum and TimeSpan values are delivered as strings, since the enumerator converts
            // types listed here before handing out data.
            dataConversions.Add(typeof(Enum), typeof(string));
            dataConversions.Add(typeof(TimeSpan), typeof(string));

            // Localization combines the supplied culture with the machine's current time zone.
            IDataCollectionEnumerator collEnum = new ContextCollectionEnumerator(criteria,
                dataConversions, new LocalizationInfo(culture, System.TimeZone.CurrentTimeZone));

            // The filtering wrapper sits outside the context wrapper, so bridge tables are merged
            // into each page after it has been fetched under the captured contexts.
            collEnum = new StandardFilteredCollectionEnumerator(descriptor, collEnum);
            return new DataSource(descriptor, collEnum);
        }

        /// <summary>
        /// Returns data based on the descriptor groups. Since some queries might want to include
        /// a 'where' clause before the 'order by' query, a WHERE query object is passed (can be
        /// null). Since queries should be the exception (i.e. users don't do queries all the
        /// time), we don't take the query as a parameter, but thread it as a pseudo-context.
        /// CultureInfo is be used as a fall-back, and if the descriptor specifies a culture,
        /// it is used instead. This method may apply an optional limit to the total amount of data
        /// fetched. This may be equivalent to the "rows" properties in HTML controls, and, in
        /// effect, the limit of the number of objects or childObjects to fetch.
        /// </summary>
        public ICollection<DataSource> FetchData(ICollection<DataDescriptor> descriptors, CultureInfo culture, ICollection<QueryExpression> queries, DataFetchingOptions options)
        {
            List<DataSource> sources = new List<DataSource>();

            // A null query collection is treated as empty, so every descriptor is fetched with no
            // query.
            List<QueryExpression> qcol = new List<QueryExpression>();
            if (queries != null)
                qcol.AddRange(queries);

            int index = 0;
            foreach (DataDescriptor descriptor in descriptors)
            {
                // Queries are paired with descriptors by position; once the queries run out, the
                // remaining descriptors get a null query.
                QueryExpression query = null;
                // The index advances whenever a query is taken, even if the descriptor is then
                // skipped for naming another fetcher, so that query is consumed and not reused.
                if (index < qcol.Count)
                    query = qcol[index++];

                if (GetType().FullName.Equals(descriptor.DataFetcherType))
                {
                    sources.Add(FetchData(descriptor, culture, query, options));
                }
            }
            return sources;
        }

        /// <summary>
        /// This class overrides the Collection property in
        /// ComplexCollectionEnumerator so that the collection is fetched
        /// under the selection and router contexts captured at creation.
        /// </summary>
        private class ContextCollectionEnumerator : ComplexCollectionEnumerator
        {
            private ISelectedObjectContext _selectionContext;
            private IRouterSwitchContext _routerContext;

            /// <summary>
            /// Creates the collection.
            /// </summary>
            public ContextCollectionEnumerator(ComplexCollectionCriteria criteria,
                Dictionary<Type, Type> dataConversions,
                LocalizationInfo localizationInfo)
                : base (criteria, dataConversions, localizationInfo)
            {
                // The selection and router contexts are captured when the enumerator is built, so
                // a fetch that happens later still runs under the caller's contexts rather than
                // whatever is active at that time.
                _selectionContext = SelectedObjectContext.CloneActiveContext();
                _routerContext = new RouterSwitchContext(ContextManager.GetActiveContext<IRouterSwitchContext>());
            }

            protected override ComplexDataServiceCollection Collection
            {
                get
                {
                    // Both contexts are active only while the base collection is fetched and are
                    // released when the using blocks end.
                    using (new ContextActivator<IRouterSwitchContext>(_routerContext))
                    using (new ContextActivator<ISelectedObjectContext>(_selectionContext))
                        return base.Collection;
                }
            }
        }

        /// <summary>
        /// Defines a filtered collection enumerator that merges the bridge tables
        /// into each fetched page when the descriptor is bridged.
        /// </summary>
        private class StandardFilteredCollectionEnumerator : FilteredCollectionEnumerator
        {
            /// <summary>
            /// Creates a new enumerator to work with the provided data descriptor
            /// group and filter.
            /// </summary>
            public StandardFilteredCollectionEnumerator(DataDescriptor descriptor,
                IDataCollectionEnumerator collectionEnumerator)
                : base(collectionEnumerator)
            {
                // A merged descriptor is replaced with one rebuilt by DataQueryService, so the
                // bridge check and property copy below work from that rebuilt descriptor.
                this.OriginalDescriptor = (descriptor.IsMerged() ? new DataQueryService().CreateDescriptor(descriptor) : descriptor);
            }

            private DataDescriptor OriginalDescriptor { get; set; }

            protected override DataTable ApplyFilter(DataTable currentPage)
            {
                // Pages from descriptors without bridges are returned unchanged.
                var hasBridge = this.OriginalDescriptor.IsBridged();
                if (hasBridge)
                {
                    // Extended properties are copied onto the page's data set before merging,
                    // because the merge works on that data set.
                    this.OriginalDescriptor.CopyExtendedProperties(currentPage.DataSet);
                    currentPage.DataSet.MergeBridgeTables(currentPage.TableName);
                }
                return currentPage;
            }
        }

        #endregion
    }
}
