/*
 * Serves ActionItem records joined one-to-one with ActionItemTimeZoneView rows through their GUID
 * columns. It builds two descriptor shapes. FetchQueryData uses the internal one: the base
 * ActionItem descriptor plus the full view. CreateDescriptor and CreateDescriptors hand out the
 * external one: a fresh DataSet holding the ActionItem table and a trimmed view. FetchData passes
 * the query to the default fetcher and wraps the result's enumerator in an
 * ActionItemTimeZoneEnumerator, which returns each page as it is.
 */
namespace LanneDex.CrossFire.Common.Objects
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Shared;

    /// <summary>
    /// Represents the DataQuery used to retrieve the ActionItems collection with their TimeZones.
    /// </summary>
    [Serializable]
    [PersistentClassAttribute("ActionItemTimeZoneFetcher")]
    public class ActionItemTimeZoneDataQuery : DataQueryBase, IDataQuery
    {
        /// <inheritdoc />
        public IDataServiceCollection FetchQueryData(QueryExpression queryExp)
        {
            // Null columns are passed on to the three-argument overload.
            return this.FetchQueryData(queryExp, null);
        }

        /// <inheritdoc />
        public IDataServiceCollection FetchQueryData(QueryExpression queryExp, string[] columns)
        {
            IDataServiceCollection result = null;
            DataDescriptor descriptor = this.CreateDescriptorInternal();
            // The query goes through AdjustQueryExpression before the base fetch, so a null query
            // stays null.
            result = this.FetchQueryData(descriptor, this.AdjustQueryExpression(queryExp), columns);

            return result;
        }

        /// <inheritdoc path="/doc/members/member[@name='M:IDataFetcher.GetFetcherLabel']/*" />
        public string GetFetcherLabel(IDataFetcherReference fetcherReference)
        {
            // The same resource label is returned whatever reference is passed.
            return Properties.Resources.ActionItemTimeZoneSubType;
        }

        /// <inheritdoc />
        public DataDescriptor CreateDefaultDescriptor(Type primaryObjectType)
        {
            // No default descriptor is offered, so callers of this method get null.
            return null;
        }

        /// <inheritdoc />
        public DataDescriptor CreateDescriptor(IDataFetcherReference fetcherReference)
        {
            return this.CreateDescriptorExternal();
        }

        /// <inheritdoc />
        public bool IsTypeSupported(Type primaryObjectType)
        {
            // This is an exact type match, so types derived from ActionItem are not supported.
            return primaryObjectType == typeof(ActionItem);
        }

        /// <inheritdoc />
        public ICollection<DataDescriptor> CreateDescriptors(Type primaryObjectType)
        {
            if (!this.IsTypeSupported(primaryObjectType))
            {
                // Unsupported types get an empty array, not null, so callers can iterate the
                // result without a check.
                return new DataDescriptor[0];
            }

            return new DataDescriptor[] { this.CreateDescriptorExternal() };
        }

        /// <inheritdoc />
        public ICollection<DataSource> FetchData(ICollection<DataDescriptor> descriptors, CultureInfo culture, ICollection<QueryExpression> queries, DataFetchingOptions options)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <inheritdoc />
        public DataSource FetchData(DataDescriptor descriptor, CultureInfo culture, QueryExpression query, DataFetchingOptions options)
        {
            string subtype = descriptor.DataFetcherTag as string;

            IDataFetcher defaultFetcher = this.GetDefaultFetcher();
            // The rows come from the default fetcher, and only the enumerator is replaced below.
            DataSource ds = defaultFetcher.FetchData(descriptor, culture, this.AdjustQueryExpression(query), options);

            ActionItemTimeZoneEnumerator enumerator = new ActionItemTimeZoneEnumerator(ds.DataEnumerator);
            return new DataSource(descriptor, enumerator);
        }

        /// <inheritdoc />
        public ICollection<DataSource> FetchSampleData(ICollection<DataDescriptor> descriptors, CultureInfo culture, int fetchLimit)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <inheritdoc />
        public DataSource FetchSampleData(DataDescriptor descriptor, CultureInfo culture, int fetchingLimit)
        {
            // Sample data comes from the descriptor itself, not from the default fetcher.
            return descriptor.FetchSampleData(culture, fetchingLimit);
        }

        /// <inheritdoc />
        public DataDescriptor UpdateDescriptor(DataDescriptor descriptor)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Builds the external descriptor: the ActionItem table plus the time-zone view with its
        /// ID, key and type columns removed, linked one-to-one on GUID.
        /// </summary>
        private DataDescriptor CreateDescriptorExternal()
        {
            Type primaryType = typeof(ActionItem);

            DataTable actionItemTable = (DataTable)CreateTable(primaryType, null);
            DataTable actionItemTimeZoneDescriptorView = (DataTable)CreateTable(typeof(ActionItemTimeZoneView), null);
            // DataColumnCollection.Remove throws ArgumentException if a named column is absent, so
            // every name below must exist in the view table.
            actionItemTimeZoneDescriptorView.Columns.Remove("ActionSourceType");
            actionItemTimeZoneDescriptorView.Columns.Remove("ActionTargetType");
            actionItemTimeZoneDescriptorView.Columns.Remove("ActionType");
            actionItemTimeZoneDescriptorView.Columns.Remove("ScheduleID");
            actionItemTimeZoneDescriptorView.Columns.Remove("ScheduleObjectKey");
            actionItemTimeZoneDescriptorView.Columns.Remove("Resettable");
            actionItemTimeZoneDescriptorView.Columns.Remove("TargetID");
            actionItemTimeZoneDescriptorView.Columns.Remove("TargetObjectKey");
            actionItemTimeZoneDescriptorView.Columns.Remove("SourceID");
            actionItemTimeZoneDescriptorView.Columns.Remove("SourceObjectKey");
            actionItemTimeZoneDescriptorView.Columns.Remove("TimeZoneID");
            actionItemTimeZoneDescriptorView.Columns.Remove("ActionTypeString");
            actionItemTimeZoneDescriptorView.Columns.Remove("OperatorID");
            actionItemTimeZoneDescriptorView.Columns.Remove("OperatorKey");
            actionItemTimeZoneDescriptorView.Columns.Remove("TimeZoneKey");

            DataSet queryDataSet = new DataSet();

            // Create a main table from the result.
            queryDataSet.Tables.Add(actionItemTable);
            // The view must be in the same DataSet as the ActionItem table before the relation
            // below is added, because a DataRelation can only join tables of one DataSet.
            DataDescriptor.AppendTable(queryDataSet, actionItemTimeZoneDescriptorView, true);

            // Store info that this is a one-to-one relation
            string modelAttributeRelationName = DataDescriptor.MakeRelationName(actionItemTable.TableName, actionItemTimeZoneDescriptorView.TableName);

            // GUID is kept in both tables because the relation joins on it. Adding the relation
            // also adds a unique constraint on the parent GUID and a foreign key on the child
            // GUID.
            DataColumn[] actionItemTableParentCols = { actionItemTable.Columns["GUID"] };
            DataColumn[] actionItemTimeZoneDescriptorViewChildCols = { actionItemTimeZoneDescriptorView.Columns["GUID"] };

            DataRelation modelAttributeRelation = new DataRelation(
                modelAttributeRelationName,
                actionItemTableParentCols,
                actionItemTimeZoneDescriptorViewChildCols);

            queryDataSet.Relations.Add(modelAttributeRelation);

            // Tables[0] is the ActionItem table because it was added first, so it becomes the main
            // table.
            return new DataDescriptor(primaryType.ToString(), GetType().FullName, null, queryDataSet, queryDataSet.Tables[0].TableName);
        }

        /// <summary>
        /// Builds the internal descriptor used by FetchQueryData: the base ActionItem descriptor
        /// plus the full, untrimmed view, related on GUID.
        /// </summary>
        private DataDescriptor CreateDescriptorInternal()
        {
            Type primaryType = typeof(ActionItem);

            DataDescriptor descriptor = base.CreateDescriptor(primaryType);
            DataTable alertDescriptorView = (DataTable)CreateTable(typeof(ActionItemTimeZoneView), null);

            descriptor.DataSchema.Tables.Add(alertDescriptorView);
            // The parent column is the GUID column of the descriptor's main table, and the child
            // column is the view's GUID column.
            descriptor.DataSchema.Relations.Add(new DataRelation(MakeRelationName(typeof(ActionItem), typeof(ActionItemTimeZoneView)), descriptor.GetMainTable().Table.Columns["GUID"], alertDescriptorView.Columns["GUID"]));

            return descriptor;
        }

        /// <summary>
        /// Returns a new QueryExpression built from the given one, or null when the input is null,
        /// so the fetchers never receive the caller's instance.
        /// </summary>
        private QueryExpression AdjustQueryExpression(QueryExpression queryExp)
        {
            QueryExpression result = null;

            if (queryExp != null)
            {
                result = new QueryExpression(queryExp);
            }

            return result;
        }
    }
}
