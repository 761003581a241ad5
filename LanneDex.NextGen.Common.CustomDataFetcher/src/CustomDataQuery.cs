using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace LanneDex.NextGen.Common.CustomDataFetcher
{
    /// <summary>
    /// The abstract base class for all data query implementations.
    /// </summary>
    [Serializable]
    [PersistentClass("CustomDataQuery")]
    public abstract class CustomDataQuery : DataQueryBase
    {
        /// <summary>
        /// Returns the label for the data fetcher.
        /// </summary>
        /// <remarks>
        /// Fetchers which appear to the user directly, not just as part of some composite fetcher, must return properly localized labels.
        /// Fetchers which are only part of some composite queries do not have to provide the actual label but return empty string
        /// as their name is not supposed to be directly visible to the user.
        /// </remarks>
        /// <param name="fetcherReference">The reference of the actual fetcher.</param>
        /// <returns>The label for the fetcher.</returns>
        public abstract string GetFetcherLabel(IDataFetcherReference fetcherReference);

        /// <summary>
        /// Checks if the given data type is served by this API.
        /// </summary>
        /// <param name="primaryObjectType">The type to be checked.</param>
        /// <returns>True, if the data of the primary object type is served by this API.</returns>
        public abstract bool IsTypeSupported(Type primaryObjectType);

        public CustomDataQuery()
        {
        }

        /// <summary>
        /// Creates the default descriptor for a given type.
        /// </summary>
        /// <param name="primaryObjectType">The type for which to create a descriptor.</param>
        /// <returns>The best default descriptor for the primary type that could be created.</returns>
        public virtual DataDescriptor CreateDefaultDescriptor(Type primaryObjectType)
        {
            // The descriptor is copied into a new DataDescriptor so the fetcher type and tag set
            // below belong to this query and not to the service's default descriptor.
            DataDescriptor defaultDescriptor = new DataDescriptor(new DataQueryService().CreateDefaultDescriptor(primaryObjectType));
            defaultDescriptor.DataFetcherType = GetType().FullName;
            // An empty tag is stored rather than null, so FetchData looks up TypeManager with an
            // empty key for default descriptors.
            defaultDescriptor.DataFetcherTag = "";
            return defaultDescriptor;
        }

        /// <summary>
        /// Refreshes the database schema in the descriptor.
        /// </summary>
        /// <param name="fetcherReference">A reference of the actual data fetcher with the descriptor which is to be refreshed.</param>
        /// <returns>The refreshed descriptor.</returns>
        public virtual DataDescriptor CreateDescriptor(IDataFetcherReference fetcherReference)
        {
            // A null reference gives a null type name, which is passed on to FindTypeByName and
            // then to CreateDefaultDescriptor unchecked.
            Type type = DataUtilities.FindTypeByName(fetcherReference?.PrimaryObjectType);
            return CreateDefaultDescriptor(type);
        }

        /// <summary>
        /// Implements the list getter for the IDataDescriptorFactory interface. For this implementation simply wraps the output of the CreateDefaultDescriptor() in an array.
        /// </summary>
        /// <param name="primaryObjectType">Passed through to CreateDefaultDescriptor().</param>
        /// <returns>An array with only one element - the result of the CreateDefaultDescriptor() call.</returns>
        public ICollection<DataDescriptor> CreateDescriptors(Type primaryObjectType)
        {
            // Exactly one descriptor is returned for any type, so callers never get an empty
            // collection from this method.
            return new DataDescriptor[1] { CreateDefaultDescriptor(primaryObjectType) };
        }

        /// <summary>
        /// Fetches the data corresponding to a particular data descriptor.
        /// </summary>
        /// <param name="descriptor">The data descriptor of the data to fetch.</param>
        /// <param name="culture">The object describing the target culture for this query.</param>
        /// <param name="query">Filter for data query.</param>
        /// <param name="options">Data fetching options.</param>
        /// <returns>An object representing the fetched data, if successful; null otherwise.</returns>
        public virtual DataSource FetchData(DataDescriptor descriptor, CultureInfo culture, QueryExpression query, DataFetchingOptions options)
        {
            IDataFetcher defaultDataFetcher = GetDefaultFetcher();
            // The looked-up value is not used further; the actual fetch always goes through the
            // default fetcher.
            object dataSource = TypeManager.Instance[descriptor.DataFetcherTag as string];
            // The query is adjusted before fetching, so derived classes can add criteria or supply
            // an expression when none was given.
            return defaultDataFetcher.FetchData(descriptor, culture, AdjustQueryExpression(descriptor, query), options);
        }

        /// <summary>
        /// Fetches the data of each descriptor through FetchData(), pairing the queries with the descriptors by position.
        /// </summary>
        public ICollection<DataSource> FetchData(ICollection<DataDescriptor> descriptors, CultureInfo culture, ICollection<QueryExpression> queries, DataFetchingOptions options)
        {
            List<QueryExpression> queryList = new List<QueryExpression>(queries ?? new QueryExpression[0]);
            return descriptors.Select((descriptor, index) => FetchData(descriptor, culture, index < queryList.Count ? queryList[index] : null, options)).ToArray();
        }

        /// <summary>
        /// Fetches data using default data descriptor. All external fetchers must implement IDataQuery interface
        /// </summary>
        /// <param name="expression">Query expression</param>
        /// <returns>Fetched data</returns>
        public IDataServiceCollection FetchQueryData(QueryExpression expression)
        {
            return FetchQueryData(expression, null);
        }

        /// <summary>
        /// Fetches data using default data descriptor. All external fetchers must implement IDataQuery interface
        /// </summary>
        /// <param name="expression">Query expression</param>
        /// <param name="columns">Columns with which data should be retrieved</param>
        /// <returns>Fetched data</returns>
        public virtual IDataServiceCollection FetchQueryData(QueryExpression expression, string[] columns)
        {
            // The expression serves both as the fetcher reference for the descriptor and as the
            // query being adjusted.
            return base.FetchQueryData(CreateDescriptor(expression), AdjustQueryExpression(expression, expression), columns);
        }

        /// <summary>
        /// Fetches sample data for each given descriptor. By default it calls the overwritten FetchSampleData() for each descriptor and builds an array with output.
        /// </summary>
        /// <returns>List with output DataSources</returns>
        public ICollection<DataSource> FetchSampleData(ICollection<DataDescriptor> descriptors, CultureInfo culture, int fetchingLimit)
        {
            // The lambda calls the per-descriptor overload, so derived classes that override it
            // change the output of this method too; the result array keeps the order of the input
            // descriptors.
            return descriptors.Select<DataDescriptor, DataSource>(((DataDescriptor descriptor) => FetchSampleData(descriptor, culture, fetchingLimit))).ToArray();
        }

        /// <summary>
        /// Fetches sample data for a particular data descriptor. By default this implementation simply calls the foundation method DataDescriptor.FetchSampleData() to make things as simple as possible. Usually, however, when having access to the generic queries data and other static information, simply calling this is not enough. In certain special cases calling this implementation can even lead to bad results.Thus, in all derived classes you should overwrite this method with more appropriate implementation - based on the overwritten implementation of FetchData().
        /// </summary>
        /// <param name="descriptor">A data descriptor containing the requirements.</param>
        /// <param name="culture">The object describing the target culture for this query.</param>
        /// <param name="fetchingLimit">Maximum number of rows fetched by looping fetchers.</param>
        /// <returns>The main module where the specfied data was fetched, if successful; null otherwise.</returns>
        public virtual DataSource FetchSampleData(DataDescriptor descriptor, CultureInfo culture, int fetchingLimit)
        {
            return descriptor.FetchSampleData(culture, fetchingLimit);
        }

        /// <summary>
        /// Updates the schema of the specifed data descriptor.
        /// </summary>
        /// <param name="descriptor">The current descriptor.</param>
        /// <returns>The updated descriptor.</returns>
        public virtual DataDescriptor UpdateDescriptor(DataDescriptor descriptor)
        {
            return descriptor;
        }

        /// <summary>
        /// Updates or replaces the given Query Expression.
        /// </summary>
        protected virtual QueryExpression AdjustQueryExpression(DataFetcherReference descriptor, QueryExpression expression)
        {
            // The base implementation returns the expression unchanged, including null.
            return expression;
        }

        /// <summary>
        /// Appends the child table to the parent table using a data relation.
        /// </summary>
        /// <param name="descriptor">The target descriptor.</param>
        /// <param name="parentTableName">The parent table to append the child to..</param>
        /// <param name="childTable">The child table to append.</param>
        /// <param name="parentColumnName">Name of the column in the parent table.</param>
        /// <param name="childColumnName">Name of the column in the child table.</param>
        protected void AppendChildTable(DataDescriptor descriptor, string parentTableName, DataTable childTable, string parentColumnName, string childColumnName)
        {
            DataTable parentTable = descriptor.DataSchema.Tables[parentTableName];
            // A name clash with an existing table gets the child a name qualified by the parent,
            // so the same type can be joined more than once.
            if (descriptor.DataSchema.Tables.Contains(childTable.TableName))
            {
                // The child table is renamed in place, so callers must read the final name from
                // childTable after this call.
                childTable.TableName = DataDescriptor.MakeTableQName(parentTable, childTable.TableName);
            }
            descriptor.DataSchema.Tables.Add(childTable);
            // The relation needs both columns to exist; a missing column name yields null here and
            // the DataRelation constructor rejects it.
            DataRelation relation = new DataRelation(MakeRelationName(parentTableName, childTable.TableName), parentTable.Columns[parentColumnName], childTable.Columns[childColumnName]);
            descriptor.DataSchema.Relations.Add(relation);
        }
    }
}
