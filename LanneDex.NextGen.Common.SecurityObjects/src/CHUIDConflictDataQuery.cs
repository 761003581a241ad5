using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Security.Permissions;
using System.Security;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Server.DataServiceLayer;
using LanneDex.CrossFire.Common.Extensions;
using LanneDex.NextGen.Common.SecurityObjects.Properties;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// Lists credentials whose CHUID clashes with another credential's; the persistent name differs
    /// from the class name and is what gets stored.
    /// </summary>
    [Serializable]
    [PersistentClass("CHUIDConflictFetcher")]
    public class CHUIDConflictDataQuery : DataQueryBase, IDataQuery, IDataFetcher, IDataDescriptorFactory, IDisposable
    {
        /// <summary>
        /// Field name shared by the synthetic descriptor column, the criteria rewrite and the
        /// appended IsNotNull filter; all three must agree.
        /// </summary>
        private static string _isConflictPropertyName = "IsConflict";

        public CHUIDConflictDataQuery()
            : base()
        {
        }

        /// <summary>
        /// Fetches the data query data.
        /// </summary>
        /// <param name="queryExp">The query exp.</param>
        /// <returns></returns>
        public new IDataServiceCollection FetchQueryData( QueryExpression queryExp )
        {
            // Passing null columns leaves column choice to the base fetch.
            return FetchQueryData(queryExp, null);
        }

        /// <summary>
        /// Fetches the data query data.
        /// </summary>
        /// <param name="queryExp">The query exp.</param>
        /// <param name="columns">The columns.</param>
        /// <returns></returns>
        public new IDataServiceCollection FetchQueryData(QueryExpression queryExp, string[] columns)
        {
            IDataServiceCollection returnVal = null;

            DataDescriptor descriptor = CreateDescriptorInternal();
            // The internal descriptor carrying the conflict view is used here, while
            // CreateDescriptor returns the external one; the query's IsConflict criteria are moved
            // onto the view to match.
            returnVal = base.FetchQueryData(descriptor, AdjustQueryExpression(queryExp), columns);

            return returnVal;
        }

        /// <summary>
        /// Gets the fetcher label.
        /// </summary>
        /// <param name="fetcherReference">The fetcher reference.</param>
        /// <returns></returns>
        public new string GetFetcherLabel(IDataFetcherReference fetcherReference)
        {
            string returnVal = null;

            returnVal = Resources.CHUIDConflictDataQueryLabel;

            return returnVal;
        }

        /// <summary>
        /// Creates the default descriptor.
        /// </summary>
        /// <param name="primaryObjectType">Type of the primary object.</param>
        /// <returns></returns>
        public new DataDescriptor CreateDefaultDescriptor(System.Type primaryObjectType)
        {
            // Returns null for every type; descriptors are obtained through CreateDescriptor or
            // CreateDescriptors.
            return null;
        }

        /// <summary>
        /// Creates the descriptor.
        /// </summary>
        /// <param name="fetcherReference">The fetcher reference.</param>
        /// <returns></returns>
        public new DataDescriptor CreateDescriptor(IDataFetcherReference fetcherReference)
        {
            return CreateDescriptorExternal();
        }

        /// <summary>
        /// Determines whether type is supported.
        /// </summary>
        /// <param name="primaryObjectType">Type of the primary object.</param>
        /// <returns>
        /// 	<c>true</c> if [is type supported] [the specified primary object type]; otherwise, <c>false</c>.
        /// </returns>
        public new bool IsTypeSupported(System.Type primaryObjectType)
        {
            bool returnVal = false;

            if (primaryObjectType == typeof(Credential))
            {
                // Credential is the only supported type, and even then only on the master
                // application server; on any other server CreateDescriptors returns an empty
                // array.
                returnVal = RouterUtilities.PrimaryApplicationServer.IsMasterApplicationServer;
            }

            return returnVal;
        }

        /// <summary>
        /// Creates the descriptors.
        /// </summary>
        /// <param name="primaryObjectType">Type of the primary object.</param>
        /// <returns></returns>
        public new ICollection<DataDescriptor> CreateDescriptors(System.Type primaryObjectType)
        {
            if (IsTypeSupported(primaryObjectType))
            {
                return new DataDescriptor[] { CreateDescriptorExternal() };
            }
            else
            {
                return new DataDescriptor[0];
            }
        }

        /// <summary>
        /// Fetches the data.
        /// </summary>
        /// <param name="descriptors">The descriptors.</param>
        /// <param name="culture">The culture.</param>
        /// <param name="queries">The queries.</param>
        /// <param name="options">The options.</param>
        /// <returns></returns>
        public new ICollection<LanneDex.CrossFire.Common.Shared.DataSource> FetchData(ICollection<DataDescriptor> descriptors, CultureInfo culture, ICollection<QueryExpression> queries, DataFetchingOptions options)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Fetches the data.
        /// </summary>
        /// <param name="descriptor">The descriptor.</param>
        /// <param name="culture">The culture.</param>
        /// <param name="query">The query.</param>
        /// <param name="options">The options.</param>
        /// <returns></returns>
        public new LanneDex.CrossFire.Common.Shared.DataSource FetchData(DataDescriptor descriptor, CultureInfo culture, QueryExpression query, DataFetchingOptions options)
        {
            string fetcherTag = descriptor.DataFetcherTag as string;
            IDataFetcher adaptiveFetcher = base.GetDefaultFetcher();
            // The query is adjusted before it reaches the default fetcher, so the conflict filter
            // applies on this path as well as in FetchQueryData. A copy of the caller's descriptor,
            // with its selected columns and sorting, gets the conflict view that the adjusted
            // criteria name.
            return adaptiveFetcher.FetchData(AddConflictView(new DataDescriptor(descriptor)), culture, AdjustQueryExpression(query), options);
        }

        /// <summary>
        /// Fetches the sample data.
        /// </summary>
        /// <param name="descriptors">The descriptors.</param>
        /// <param name="culture">The culture.</param>
        /// <param name="fetchLimit">The fetch limit.</param>
        /// <returns></returns>
        public ICollection<LanneDex.CrossFire.Common.Shared.DataSource> FetchSampleData(ICollection<DataDescriptor> descriptors, CultureInfo culture, int fetchLimit)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Fetches the sample data.
        /// </summary>
        /// <param name="descriptor">The descriptor.</param>
        /// <param name="culture">The culture.</param>
        /// <param name="fetchingLimit">The fetching limit.</param>
        /// <returns></returns>
        public LanneDex.CrossFire.Common.Shared.DataSource FetchSampleData(DataDescriptor descriptor, CultureInfo culture, int fetchingLimit)
        {
            return descriptor.FetchSampleData(culture, fetchingLimit);
        }

        /// <summary>
        /// Updates the descriptor.
        /// </summary>
        /// <param name="descriptor">The descriptor.</param>
        /// <returns></returns>
        public new DataDescriptor UpdateDescriptor(DataDescriptor descriptor)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Creates the descriptor external.
        /// </summary>
        /// <returns></returns>
        private DataDescriptor CreateDescriptorExternal()
        {
            Type type = typeof(Credential);
            DataDescriptor mainDescriptor = base.CreateDescriptor(type);
            ExtendedDataTable mainTable = mainDescriptor.GetMainTable();
            // IsConflict is added as a bool column so users can filter on it; it is queryable but
            // read-only and hidden from column selection.
            mainTable.Table.Columns.Add(new DataColumn(_isConflictPropertyName, typeof(bool)));
            ExtendedDataColumn extendedDataColumn = mainDescriptor.GetColumn(mainDescriptor.MainTable, _isConflictPropertyName);
            extendedDataColumn.IsQueryable = true;
            extendedDataColumn.IsUserSelectable = false;
            extendedDataColumn.IsReadOnly = true;

            return mainDescriptor;
        }

        /// <summary>
        /// Creates the descriptor internal.
        /// Descriptor to fetch CHUID conflicts.
        /// </summary>
        /// <returns></returns>
        private DataDescriptor CreateDescriptorInternal()
        {
            Type type = typeof(Credential);
            return AddConflictView(base.CreateDescriptor(type));
        }

        private DataDescriptor AddConflictView(DataDescriptor descriptor)
        {
            // The conflict view table is added only to the descriptors used for fetching, not to
            // the one handed out by CreateDescriptor.
            DataTable view = (DataTable)CreateTable(typeof(CHUIDConflictView), null);
            descriptor.DataSchema.Tables.Add(view);

            // The relation joins Credential to the conflict view on CHUID; both tables must expose
            // a column named exactly "CHUID" or the column lookups fail.
            descriptor.DataSchema.Relations.Add(new DataRelation(
                MakeRelationName(typeof(Credential), typeof(CHUIDConflictView)),
                descriptor.GetMainTable().Table.Columns["CHUID"],
                view.Columns["CHUID"]));

            return descriptor;
        }

        private QueryExpression AdjustQueryExpression(QueryExpression queryExp)
        {
            QueryExpression returnVal = null;
            // A null query stays null and gets no conflict criterion appended.
            if (queryExp != null)
            {
                // Criteria are rewritten on a copy made from the caller's expression, so the query
                // the caller passed in is not edited through this method.
                returnVal = new QueryExpression(queryExp);
                foreach (var item in returnVal.Criteria)
                {
                    if (item.FieldName == _isConflictPropertyName)
                    {
                        // IsConflict is a column added to the Credential main table only for the
                        // external descriptor; pointing the criterion at the conflict view lets
                        // the internal descriptor resolve it.
                        item.TableName = typeof(CHUIDConflictView).FullName;
                    }
                }

                // Every adjusted query gains an And criterion requiring IsConflict on the conflict
                // view to be non-null, so only credentials with a clashing CHUID are returned even
                // when the caller sets no IsConflict filter.
                returnVal.AppendCriteria(new CriteriaExpression(CriteriaOperator.And, typeof(CHUIDConflictView), _isConflictPropertyName, QueryOperator.IsNotNULL, null), true);
            }
            return returnVal;
        }
    }
}
