using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Security.Authentication;

using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Linq;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.Objects
{
    public class DataQueryService : IDataQueryService
    {
        #region Static fields

        private static bool _isInitialized = false;
        private static IDataQuery _defaultFetcher = null;
        private static IDictionary<string, IDataQuery> _fetchers = null;

        private static IDictionary<string, IList<DataDescriptor>> _typeDescriptors;
        private static IDictionary<string, DataDescriptor> _defaultDescriptors;

        #endregion Static fields

        #region Constructor

        static DataQueryService()
        {
            _typeDescriptors = new Dictionary<string, IList<DataDescriptor>>();
            _defaultDescriptors = new Dictionary<string, DataDescriptor>();

            // Nothing is subscribed at design time. Outside design time, the caches are cleared on
            // every type-descriptor refresh.
            if (!Utilities.DesignMode)
            {
                TypeDescriptor.Refreshed += OnTypeRefreshed;
                // The privilege hook is attached only for a connected client type with a current
                // operator. A privilege refresh then clears the descriptor caches as well.
                if (ClientServerConnection.Instance.ClientInfo.ClientType != ClientType.None)
                {
                    Operator currentOperator = Operator.GetCurrentOperator() as Operator;
                    if (currentOperator != null)
                    {
                        currentOperator.PrivilegeCacheRefresh += new Operator.PrivilegeCacheEventHandler(OnPrivilegeCacheRefresh);
                    }
                }
            }
        }

        public DataQueryService()
        {
            // The flag is set inside the lock, before registration runs. The check happens outside
            // the lock, so concurrent first constructions may each enter, but registration is
            // intended to run once per process.
            if (!_isInitialized)
            {
                lock (DataTypeService.Instance)
                {
                    _isInitialized = true;
                    DataTypeService.Instance.RegisterTypeDescriptors();
                }
            }
        }

        #endregion Constructor

        #region Event handlers

        /// <summary>
        /// On privilege cache refresh handler.
        /// </summary>
        /// <param name="sender">Sending object.</param>
        /// <param name="e">Event information.</param>
        static void OnPrivilegeCacheRefresh(object sender, EventArgs e)
        {
            // The event arguments are ignored, so a null argument is accepted.
            OnTypeRefreshed(null);
        }

        /// <summary>
        /// Type refresh event handler.
        /// </summary>
        /// <param name="e">Refresh event arguments.</param>
        static void OnTypeRefreshed(RefreshEventArgs e)
        {
            // Both caches are cleared under the same lock used to insert into them. The next
            // CreateDescriptors or CreateDefaultDescriptor call rebuilds entries from the
            // fetchers.
            lock (_typeDescriptors)
            {
                _typeDescriptors.Clear();
                _defaultDescriptors.Clear();
            }
        }

        #endregion Event handlers

        #region IDataFetcher members

        /// <summary>
        /// Gets the name of the fetcher. Displayed usualy in UI.
        /// </summary>
        /// <returns>Creates a new string indicating current Fetcher</returns>
        public string GetFetcherLabel(IDataFetcherReference fetcherReference)
        {
            IDataQuery fetcher = GetDataFetcher(fetcherReference, false);

            // When no registered fetcher matches, the raw fetcher type string is used as the
            // label.
            return fetcher == null
                ? fetcherReference.DataFetcherType
                : fetcher.GetFetcherLabel(fetcherReference);
        }

        /// <summary>
        /// Determines whether the specified type is supported as primary object within query.
        /// DataQueryService supports all types.
        /// </summary>
        /// <param name="primaryObjectType">Type of the primary object.</param>
        /// <returns>Returns enabled (<c>true</c>).</returns>
        public bool IsTypeSupported(Type primaryObjectType)
        {
            // Every type is accepted here. Per-type filtering happens in each registered fetcher's
            // IsTypeSupported.
            return true;
        }

        /// <summary>
        /// Creates the cross fire data descriptor.
        /// </summary>
        /// <param name="fetcherReference">Fetcher reference.</param>
        /// <returns>Data descriptor.</returns>
        public DataDescriptor CreateDescriptor(IDataFetcherReference fetcherReference)
        {
            DataDescriptor dataDescriptor = null;
            // Unlike GetDataFetcher, this resolves the type through TypeManager directly and does
            // not need the type to be in the registry. It returns null if the type is unknown or
            // does not implement IDataQuery.
            System.Type type = TypeManager.Instance[fetcherReference.DataFetcherType];
            if (type != null)
            {
                IDataQuery fetcher = Activator.CreateInstance(type) as IDataQuery;
                if (fetcher != null)
                {
                    dataDescriptor = fetcher.CreateDescriptor(fetcherReference);
                }
            }

            return dataDescriptor;
        }

        /// <summary>
        /// Creates the data descriptors for the specified type.
        /// </summary>
        /// <remarks>
        /// This implementation combines results from all registered DataFetchers
        /// and caches the results.
        /// </remarks>
        /// <param name="primaryObjectType">Primary object type.</param>
        /// <returns>Collection of data descriptors.</returns>
        public ICollection<DataDescriptor> CreateDescriptors(Type primaryObjectType)
        {
            IList<DataDescriptor> typeDescriptors = null;
            // Cached lists are keyed by the type's full name and cleared by OnTypeRefreshed. The
            // list is built outside the lock, so two callers may both build one; only the first
            // one stored is kept.
            if (!_typeDescriptors.TryGetValue(primaryObjectType.FullName, out typeDescriptors))
            {
                typeDescriptors = new List<DataDescriptor>();
                foreach (IDataQuery fetcher in this.GetAllFetchers().Values)
                {
                    if (fetcher.IsTypeSupported(primaryObjectType))
                    {
                        foreach (DataDescriptor item in fetcher.CreateDescriptors(primaryObjectType))
                        {
                            typeDescriptors.Add(item);
                        }
                    }
                }

                // The lock covers only the insert, and ContainsKey is checked again inside it
                // because another caller may have stored its list after this caller's TryGetValue
                // missed.
                lock (_typeDescriptors)
                {
                    if (!_typeDescriptors.ContainsKey(primaryObjectType.FullName))
                    {
                        _typeDescriptors.Add(primaryObjectType.FullName, typeDescriptors);
                    }
                }
            }

            // A filtered and sorted copy is returned, so callers never hold or change the cached
            // list. Null entries from fetchers are dropped here rather than when the list is
            // built.
            return (typeDescriptors == null)
                ? null
                : typeDescriptors.Where(descriptor => (descriptor != null)).OrderBy(descriptor => descriptor.DescriptorListOrder).ToList();
        }

        /// <summary>
        /// Fetches the query data.
        /// </summary>
        /// <param name="queryExp">Query expression.</param>
        /// <param name="columns">Columns to fetch.</param>
        /// <returns>Binding list of objects.</returns>
        public IDataServiceCollection FetchQueryData(QueryExpression queryExp, string[] columns)
        {
            // The fetcher is a fresh instance and is disposed when the call returns, so the
            // returned collection must not depend on the fetcher staying alive.
            using (IDataQuery fetcher = this.GetDataFetcher(queryExp, true))
            {
                return (fetcher == null) ? null : fetcher.FetchQueryData(queryExp, columns);
            }
        }

        /// <summary>
        /// Fetches the query data.
        /// </summary>
        /// <param name="queryExp">Query expression.</param>
        /// <param name="columns">Columns to fetch.</param>
        /// <param name="columnsToSort">Columns to sort by.</param>
        /// <returns>Binding list of objects.</returns>
        public IDataServiceCollection FetchQueryData(QueryExpression queryExp, string[] columns, string[] columnsToSort)
        {
            using (IDataQuery fetcher = this.GetDataFetcher(queryExp, true))
            {
                if (columnsToSort != null && columnsToSort.Length > 0)
                {
                    if (columns == null || columns.Length == 0)
                    {
                        // With no requested columns, only the sort columns are fetched.
                        columns = columnsToSort;
                    }
                    else
                    {
                        // Sort columns are appended after the requested columns so the fetcher
                        // returns the values it sorts on. For example, columns {"Name","Id"} with
                        // sort {"Date"} become {"Name","Id","Date"}. Duplicates are not removed.
                        int sortColumns = columns.Length;
                        Array.Resize<string>(ref columns, columns.Length + columnsToSort.Length);
                        columnsToSort.CopyTo(columns, sortColumns);
                    }
                }

                return (fetcher == null) ? null : fetcher.FetchQueryData(queryExp, columns);
            }
        }

        /// <summary>
        /// Fetches the query data.
        /// </summary>
        /// <param name="queryExp">Query expression.</param>
        /// <returns>Binding list of objects.</returns>
        public IDataServiceCollection FetchQueryData(QueryExpression queryExp)
        {
            using (IDataQuery fetcher = this.GetDataFetcher(queryExp, true))
            {
                return (fetcher == null) ? null : fetcher.FetchQueryData(queryExp, null);
            }
        }

        /// <summary>
        /// Updates the descriptor.
        /// </summary>
        /// <param name="descriptor">Data descriptor.</param>
        /// <returns>Updatged data descriptor.</returns>
        public DataDescriptor UpdateDescriptor(DataDescriptor descriptor)
        {
            using (IDataFetcher fetcher = this.GetDataFetcher(descriptor, true))
            {
                return fetcher.UpdateDescriptor(descriptor);
            }
        }

        #region Sample data methods

        /// <summary>
        /// Fetches the sample data.
        /// </summary>
        /// <param name="culture">Culture information.</param>
        /// <returns>Collection of designer data sources.</returns>
        public ICollection<DataSource> FetchSampleData(ICollection<DataDescriptor> descriptors, CultureInfo culture, int fetchLimit)
        {
            List<DataSource> sources = new List<DataSource>();
            foreach (DataDescriptor descriptor in descriptors)
            {
                // Each descriptor gets its own fresh fetcher instance, disposed before the next
                // descriptor is handled.
                using (IDataFetcher fetcher = this.GetDataFetcher(descriptor, true))
                {
                    sources.Add(fetcher.FetchSampleData(descriptor, culture, fetchLimit));
                }
            }

            return sources;
        }

        /// <summary>
        /// Fetches the sample data.
        /// </summary>
        /// <param name="descriptor">Data descriptor.</param>
        /// <param name="culture">Culture information.</param>
        /// <param name="fetchingLimit">Fetch limit.</param>
        /// <returns>Designer data source.</returns>
        public DataSource FetchSampleData(DataDescriptor descriptor, CultureInfo culture, int fetchingLimit)
        {
            using (IDataFetcher fetcher = this.GetDataFetcher(descriptor, true))
            {
                return fetcher.FetchSampleData(descriptor, culture, fetchingLimit);
            }
        }

        #endregion Sample data methods

        #region Fetch data methods

        /// <summary>
        /// Fetches the data.
        /// </summary>
        /// <param name="descriptor">Data descriptor.</param>
        /// <param name="culture">Culture information.</param>
        /// <param name="query">Query object.</param>
        /// <param name="options">Options.</param>
        /// <returns>Data source.</returns>
        public DataSource FetchData(DataDescriptor descriptor, CultureInfo culture, QueryExpression query, DataFetchingOptions options)
        {
            using (IDataFetcher fetcher = this.GetDataFetcher(descriptor, true))
            {
                return fetcher.FetchData(descriptor, culture, query, options);
            }
        }

        /// <summary>
        /// Fetches the data.
        /// </summary>
        /// <param name="descriptors">Collection of data descriptors.</param>
        /// <param name="culture">Culture information.</param>
        /// <param name="queries">Collection of query objects.</param>
        /// <param name="options">Options.</param>
        /// <returns>Collection of data sources.</returns>
        public ICollection<DataSource> FetchData(ICollection<DataDescriptor> descriptors, CultureInfo culture, ICollection<QueryExpression> queries, DataFetchingOptions options)
        {
            List<DataSource> sources = new List<DataSource>();
            List<QueryExpression> queryList = new List<QueryExpression>();

            if (queries != null)
            {
                queryList.AddRange(queries);
            }

            // Queries are matched to descriptors by position. Descriptors past the end of the
            // query list get a null query, and extra queries are ignored.
            int queryIndex = 0;
            foreach (DataDescriptor descriptor in descriptors)
            {
                QueryExpression query = null;
                if (queryIndex < queryList.Count)
                {
                    query = queryList[queryIndex++];
                }

                using (IDataFetcher fetcher = this.GetDataFetcher(descriptor, true))
                {
                    sources.Add(fetcher.FetchData(descriptor, culture, query, options));
                }
            }

            // Raised once after all descriptors are fetched, not once per table. It is not raised
            // if any fetch throws.
            this.RaiseEvent(TableFetched);

            return sources;
        }

        #endregion Fetch data methods

        #endregion IDataFetcher members

        #region Public events

        /// <summary>
        /// Occurs when [table fetched].
        /// </summary>
        public event EventHandler TableFetched;

        /// <summary>
        /// Raises the specified event.
        /// </summary>
        /// <param name="handler">Event handler.</param>
        private void RaiseEvent(EventHandler handler)
        {
            // The handler arrives as a parameter copy, so a subscriber removed after the call
            // cannot make it null between the check and the invoke.
            if (handler != null)
            {
                handler(this, new EventArgs());
            }
        }

        #endregion Public events

        #region Public methods

        /// <summary>
        /// Creates the default data descriptor.
        /// </summary>
        /// <param name="primaryObjectType">Type of the primary object.</param>
        /// <returns>Data descriptor object.</returns>
        public DataDescriptor CreateDefaultDescriptor(Type primaryObjectType)
        {
            DataDescriptor defaultDescriptor = null;
            if (!_defaultDescriptors.TryGetValue(primaryObjectType.FullName, out defaultDescriptor))
            {
                defaultDescriptor = null;
                // The default fetcher is tried first. Only when it does not support the type, or
                // returns null, are the registered fetchers asked in dictionary order.
                if (this.GetDefaultDataFetcher().IsTypeSupported(primaryObjectType))
                {
                    defaultDescriptor = this.GetDefaultDataFetcher().CreateDefaultDescriptor(primaryObjectType);
                }

                if (defaultDescriptor == null)
                {
                    foreach (IDataQuery fetcher in this.GetAllFetchers().Values)
                    {
                        if (fetcher.IsTypeSupported(primaryObjectType))
                        {
                            defaultDescriptor = fetcher.CreateDefaultDescriptor(primaryObjectType);
                        }

                        // The first non-null descriptor wins. A descriptor left from an earlier
                        // fetcher also stops the loop, even if the current fetcher does not
                        // support the type.
                        if (defaultDescriptor != null)
                        {
                            break;
                        }
                    }
                }

                // A null result is not cached, so every call for an unsupported type asks all
                // fetchers again.
                if (defaultDescriptor != null)
                {
                    lock (_typeDescriptors)
                    {
                        // This is checked again under the lock because another caller may have
                        // stored a descriptor first. That descriptor is kept, but this call still
                        // returns its own.
                        if (!_defaultDescriptors.ContainsKey(primaryObjectType.FullName))
                        {
                            _defaultDescriptors.Add(primaryObjectType.FullName, defaultDescriptor);
                        }
                    }
                }
            }

            return defaultDescriptor;
        }

        #endregion Public methods

        #region IDataDescriptorSerializer members

        /// <summary>
        /// Encodes the descriptor.
        /// </summary>
        /// <param name="descriptor">Data descriptor.</param>
        /// <returns>New buffer with encoded descriptor.</returns>
        public byte[] EncodeDescriptor(DataDescriptor descriptor)
        {
            DataSelector selector = new DataSelector(descriptor);

            return DataSelector.Encode(selector);
        }

        /// <summary>
        /// Decodes the descriptor.
        /// </summary>
        /// <param name="encodedDescriptor">Buffer with encoded descriptor.</param>
        /// <returns>Data descriptor</returns>
        public DataDescriptor DecodeDescriptor(byte[] encodedDescriptor)
        {
            DataDescriptor descriptor = null;
            try
            {
                // If decoding throws before a descriptor exists, the input is decoded again with
                // DataDescriptor.Decode. If the throw comes after the descriptor was created, for
                // example in CopyTo, it is rethrown.
                DataSelector selector = DataSelector.Decode(encodedDescriptor);
                if (selector != null)
                {
                    // The selector is passed as the fetcher reference, so the descriptor's
                    // concrete type comes from the fetcher named in the encoded data.
                    descriptor = CreateDescriptor(selector);
                    selector.CopyTo(descriptor);
                }
            }
            catch (Exception)
            {
                // fallback
                if (descriptor == null)
                {
                    descriptor = DataDescriptor.Decode(encodedDescriptor);
                }
                else
                {
                    throw;
                }
            }

            return descriptor;
        }

        /// <summary>
        /// Encodes the collection of descriptors into byte array.
        /// </summary>
        /// <param name="descriptors">Collection of data descriptors.</param>
        /// <returns>New buffer containing encoded information.</returns>
        public byte[] EncodeDescriptors(ICollection<DataDescriptor> descriptors)
        {

            List<DataSelector> selectors = new List<DataSelector>();
            foreach (DataDescriptor descriptor in descriptors)
            {
                selectors.Add(new DataSelector(descriptor));
            }

            return DataSelector.EncodeCollection(selectors);

        }

        /// <summary>
        /// Decodes collection of descriptors from byte array.
        /// </summary>
        /// <param name="encodedDescriptors">Buffer with encoded collection of data descriptors.</param>
        /// <returns>Decoded data descriptors.</returns>
        public ICollection<DataDescriptor> DecodeDescriptors(byte[] encodedDescriptors)
        {

            ICollection<DataDescriptor> descriptors = null;
            try
            {
                // The result list is assigned only after DecodeCollection succeeds. A throw while
                // reading the buffer therefore falls back to DataDescriptor.DecodeCollection, and
                // a throw inside the loop is rethrown.
                ICollection<DataSelector> selectors = DataSelector.DecodeCollection(encodedDescriptors);
                descriptors = new List<DataDescriptor>();

                if (selectors != null)
                {
                    foreach (DataSelector item in selectors)
                    {
                        DataDescriptor descriptor = CreateDescriptor(item);
                        item.CopyTo(descriptor);
                        descriptors.Add(descriptor);

                    }
                }
            }
            catch (Exception)
            {
                // fallback
                if (descriptors == null)
                {
                    descriptors = DataDescriptor.DecodeCollection(encodedDescriptors);
                }
                else
                {
                    throw;
                }
            }

            return descriptors;
        }

        /// <summary>
        /// Encodes the descriptor as XML encoded string.
        /// </summary>
        /// <param name="descriptor">Data descriptor.</param>
        /// <returns>New string with encoded descriptors.</returns>
        public string XmlEncodeDescriptor(DataDescriptor descriptor)
        {
            DataSelector selector = new DataSelector(descriptor);

            return DataSelector.XmlEncode(selector);
        }

        /// <summary>
        /// Decodes the descriptor from XML string.
        /// </summary>
        /// <param name="encodedDescriptor">Encoded descriptor.</param>
        /// <returns>Data descriptor.</returns>
        public DataDescriptor XmlDecodeDescriptor(string encodedDescriptor)
        {
            DataDescriptor descriptor = null;
            try
            {
                // A failure in XmlDecode itself falls back to DataDescriptor.XmlDecode. A failure
                // after the descriptor exists is rethrown.
                DataSelector selector = DataSelector.XmlDecode(encodedDescriptor);
                if (selector != null)
                {
                    descriptor = CreateDescriptor(selector);
                    selector.CopyTo(descriptor);
                }
            }
            catch (Exception)
            {
                // fallback
                if (descriptor == null)
                {
                    descriptor = DataDescriptor.XmlDecode(encodedDescriptor);
                }
                else
                {
                    throw;
                }
            }

            return descriptor;
        }

        /// <summary>
        /// Encodes the collection of descriptors into XML encoded string.
        /// </summary>
        /// <param name="descriptors">Data descriptor.</param>
        /// <returns>New string with encoded descriptors.</returns>
        public string XmlEncodeDescriptors(ICollection<DataDescriptor> descriptors)
        {

            List<DataSelector> selectors = new List<DataSelector>();
            foreach (DataDescriptor descriptor in descriptors)
            {
                selectors.Add(new DataSelector(descriptor));
            }

            return DataSelector.XmlEncodeCollection(selectors);

        }

        /// <summary>
        /// Decodes collection of descriptors from XML string.
        /// </summary>
        /// <param name="encodedDescriptors">Encoded collection of data descriptors.</param>
        /// <returns>Decoded collection of data descriptors.</returns>
        public ICollection<DataDescriptor> XmlDecodeDescriptors(string encodedDescriptors)
        {

            ICollection<DataDescriptor> descriptors = null;
            try
            {
                // Same order as the binary version: a failure in XmlDecodeCollection falls back to
                // DataDescriptor.XmlDecodeCollection, and a failure while building descriptors is
                // rethrown.
                ICollection<DataSelector> selectors = DataSelector.XmlDecodeCollection(encodedDescriptors);
                descriptors = new List<DataDescriptor>();

                if (selectors != null)
                {
                    foreach (DataSelector item in selectors)
                    {
                        DataDescriptor descriptor = CreateDescriptor(item);
                        item.CopyTo(descriptor);
                        descriptors.Add(descriptor);

                    }
                }
            }
            catch (Exception)
            {
                // fallback
                if (descriptors == null)
                {
                    descriptors = DataDescriptor.XmlDecodeCollection(encodedDescriptors);
                }
                else
                {
                    throw;
                }
            }

            return descriptors;
        }

        #endregion IDataDescriptorSerializer members

        #region IDisposable members

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        void IDisposable.Dispose()
        {
        }

        #endregion IDisposable members

        #region Private members

        /// <summary>
        /// Gets the data fetcher.
        /// </summary>
        /// <param name="newInstance">if set to <c>true</c> creates new instance of fetcher.</param>
        /// <returns>Instance of fetcher.</returns>
        private IDataQuery GetDataFetcher(IDataFetcherReference fethcerReference, bool newInstance)
        {
            System.Type type = TypeManager.Instance[fethcerReference.DataFetcherType];

            IDataQuery fetcher = null;
            // The lookup key is the registered type's full name, so DataFetcherType must hold that
            // exact name. The result is null when no fetcher is registered under it.
            if (this.GetAllFetchers().TryGetValue(fethcerReference.DataFetcherType, out fetcher))
            {
                if (newInstance)
                {
                    // With newInstance set, a fresh object of the registered fetcher's type is
                    // returned. Callers dispose it with using, and the shared instance in the
                    // registry is never disposed.
                    fetcher = Activator.CreateInstance(fetcher.GetType()) as IDataQuery;
                }
            }

            return fetcher;
        }

        /// <summary>
        /// Retrieves the default data fetcher intance.
        /// </summary>
        /// <returns>Instance of default data fetcher.</returns>
        private IDataQuery GetDefaultDataFetcher()
        {
            if (_defaultFetcher == null)
            {
                // This lock object is shared with the descriptor caches and the fetcher registry.
                // The null check is repeated inside it so only one default fetcher is created.
                lock (_typeDescriptors)
                {
                    if (_defaultFetcher == null)
                    {
                        System.Type type = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.DataQuery"];
                        _defaultFetcher = Activator.CreateInstance(type) as IDataQuery;
                    }
                }
            }

            return _defaultFetcher;
        }

        /// <summary>
        /// Gets collection of all registered fetchers.
        /// </summary>
        /// <returns>Collection of registered fetchers.</returns>
        private IDictionary<string, IDataQuery> GetAllFetchers()
        {
            if (_fetchers == null)
            {
                lock (_typeDescriptors)
                {
                    if (_fetchers == null)
                    {
                        // The dictionary is filled in a local and published only when complete, so
                        // a reader outside the lock never sees a partly filled registry.
                        IDictionary<string, IDataQuery> fetchers = new Dictionary<string, IDataQuery>();
                        System.Type[] dataQueryTypes = TypeManager.Instance.FindTypesByInterface(typeof(IDataQuery));
                        foreach (System.Type type in dataQueryTypes)
                        {
                            // If types share a full name, only the first is instantiated and
                            // registered.
                            if (!fetchers.ContainsKey(type.FullName))
                            {
                                IDataQuery fetcher = Activator.CreateInstance(type) as IDataQuery;
                                fetchers.Add(type.FullName, fetcher);
                            }
                        }

                        // The registry is built once and never cleared. Type refreshes reset only
                        // the descriptor caches.
                        _fetchers = fetchers;
                    }
                }
            }

            return _fetchers;
        }

        #endregion Private members
    }
}
