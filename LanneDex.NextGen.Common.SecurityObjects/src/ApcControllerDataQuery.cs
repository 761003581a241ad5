using System;
using System.Collections.Generic;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using System.Globalization;
using System.Data;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Common.SecurityObjects.Properties;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// Fetches controllers together with their scheduled actions for reports and task lists.
    /// Online-only criteria are relaxed before the query runs.
    /// </summary>
    [Serializable()]
    [PersistentClass("apCControllerFetcher")]
    public class ApcControllerDataQuery : DataQueryBase, IDataQuery
    {
        #region Instance Members

        #region IDataQuery Members

        public IDataServiceCollection FetchQueryData(QueryExpression queryExp)
        {
            // Call the intenal method.
            return FetchQueryData(queryExp, null);
        }

        /// <summary>
        /// A null columns argument is passed through unchanged to the base fetch.
        /// </summary>
        public IDataServiceCollection FetchQueryData(QueryExpression queryExp, string[] columns)
        {
            IDataServiceCollection result = null;

            // Create a descriptor.
            var descriptor = CreateDescriptorInternal();

            // The query is relaxed before the fetch, so online-only criteria never restrict these
            // results.
            result = base.FetchQueryData(descriptor, AdjustQueryExpression(queryExp), columns);

            return result;
        }

        #endregion


        #region IDataFetcher Members

        public string GetFetcherLabel(IDataFetcherReference fetcherReference)
        {
            // The same label is returned whatever fetcher reference is passed.
            return Resources.ApcControllerActionSubType;
        }

        #endregion


        #region IDataDescriptorFactory Members

        /// <summary>
        /// This query never supplies a default descriptor, so callers receive null for any type.
        /// </summary>
        public DataDescriptor CreateDefaultDescriptor(Type primaryObjectType)
        {
            // No default descriptors.
            return null;
        }

        public DataDescriptor CreateDescriptor(IDataFetcherReference fetcherReference)
        {
            return CreateDescriptorExternal();
        }

        public bool IsTypeSupported(Type primaryObjectType)
        {
            // Only the exact ApcController type matches, so a derived type is not supported.
            return primaryObjectType == typeof(ApcController);
        }

        public ICollection<DataDescriptor> CreateDescriptors(Type primaryObjectType)
        {
            // An unsupported type yields an empty array rather than null.
            if (!IsTypeSupported(primaryObjectType))
                return new DataDescriptor[0];

            return new DataDescriptor[] { CreateDescriptorExternal() };
        }

        #endregion


        #region ISaveDataFetcher Members

        public ICollection<DataSource> FetchData(ICollection<DataDescriptor> descriptors, CultureInfo culture, ICollection<QueryExpression> queries, DataFetchingOptions options)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The descriptor passed in is modified in place, because these columns are selected on it,
        /// and the same descriptor is then wrapped in the returned source.
        /// </summary>
        public DataSource FetchData(DataDescriptor descriptor, CultureInfo culture, QueryExpression query, DataFetchingOptions options)
        {
            // Get the default data fetcher.
            IDataFetcher fetcher = base.GetDefaultFetcher();

            string actionViewTypeName = typeof(ControllerActionView).FullName;

            // Ensure that the computed columns are selected.
            ExtendedDataColumn aiColumn = descriptor.GetColumn(actionViewTypeName, AITimeZoneIDColumnName);
            // Each of these six columns is selected only when the descriptor already defines it on
            // the action view table. A missing column is skipped silently rather than added. A
            // column that is already selected is left as it is.
            if (aiColumn != null && !aiColumn.IsSelected)
            {
                // Make sure it is selected or it won't be available for the task group.
                descriptor.SelectColumn(actionViewTypeName, AITimeZoneIDColumnName);
            }

            ExtendedDataColumn timeZoneColumn = descriptor.GetColumn(actionViewTypeName, TimeZoneIDColumnName);
            if (timeZoneColumn != null && !timeZoneColumn.IsSelected)
            {
                // Make sure it is selected or it won't be available for the task group.
                descriptor.SelectColumn(actionViewTypeName, TimeZoneIDColumnName);
            }

            ExtendedDataColumn propertyNameColumn = descriptor.GetColumn(actionViewTypeName, PropertyNameColumnName);
            if (propertyNameColumn != null && !propertyNameColumn.IsSelected)
            {
                // Make sure it is selected or it won't be available for the task group.
                descriptor.SelectColumn(actionViewTypeName, PropertyNameColumnName);
            }

            ExtendedDataColumn propertyValueColumn = descriptor.GetColumn(actionViewTypeName, PropertyValueColumnName);
            if (propertyValueColumn != null && !propertyValueColumn.IsSelected)
            {
                // Make sure it is selected or it won't be available for the task group.
                descriptor.SelectColumn(actionViewTypeName, PropertyValueColumnName);
            }

            ExtendedDataColumn onlineColumn = descriptor.GetColumn(actionViewTypeName, OnlineOnlyColumnName);
            if (onlineColumn != null && !onlineColumn.IsSelected)
            {
                // Make sure it is selected or it won't be available for the task group.
                descriptor.SelectColumn(actionViewTypeName, OnlineOnlyColumnName);
            }

            ExtendedDataColumn onlineReasonColumn = descriptor.GetColumn(actionViewTypeName, OnlineOnlyReasonColumnName);
            if (onlineReasonColumn != null && !onlineReasonColumn.IsSelected)
            {
                // Make sure it is selected or it won't be available for the task group.
                descriptor.SelectColumn(actionViewTypeName, OnlineOnlyReasonColumnName);
            }

            // Adjust the query expression.
            QueryExpression originalQuery = query;
            // The adjusted query is a new copy, so originalQuery still holds the caller's
            // online-only criteria. That original query, not the adjusted one, is handed to the
            // action enumerator below, while the database fetch uses the relaxed copy.
            QueryExpression adjustedQuery = AdjustQueryExpression(query);

            // Actually call the default data fetcher.
            DataSource source = fetcher.FetchData(descriptor, culture, adjustedQuery, options);

            bool useControllerActionView = false;
            if (adjustedQuery != originalQuery)
                useControllerActionView = true;

            // Convert the enumerator into our controller action mapping.
            apcControllerActionEnumerator newEnumerator = new apcControllerActionEnumerator(source.DataEnumerator, originalQuery, useControllerActionView);

            // Create a new data source..
            DataSource newSource = new DataSource(descriptor, newEnumerator);

            return newSource;
        }

        public ICollection<DataSource> FetchSampleData(ICollection<DataDescriptor> descriptors, CultureInfo culture, int fetchLimit)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataSource FetchSampleData(DataDescriptor descriptor, CultureInfo culture, int fetchingLimit)
        {
            // Sample data comes straight from the descriptor. It skips the column selection and
            // query adjustment done in FetchData.
            return descriptor.FetchSampleData(culture, fetchingLimit);
        }

        public DataDescriptor UpdateDescriptor(DataDescriptor descriptor)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #endregion


        #region Implementation

        /// <summary>
        /// Builds a fresh data set for each call, holding the controller table and the action view
        /// table linked by a relation. It is used for descriptors handed out through the factory
        /// methods.
        /// </summary>
        private DataDescriptor CreateDescriptorExternal()
        {
            // Get the type for which we are creating a descriptor.
            Type apcControllerType = typeof(ApcController);
            DataTable controllerTable = (DataTable)this.CreateTable(apcControllerType, null);
            DataTable actionViewTable = (DataTable)this.CreateTable(typeof(ControllerActionView), null);

            // Create the data set.
            DataSet dataSet = new DataSet();
            dataSet.Tables.Add(controllerTable);
            // The controller table is added first so that Tables[0], used as the main table below,
            // is the controller table.
            DataDescriptor.AppendTable(dataSet, actionViewTable, true);

            // Setup the relationship between the parent and child tables.
            string parentChildRelationName = DataDescriptor.MakeRelationName(controllerTable.TableName, actionViewTable.TableName);
            // Links each controller row to its action rows through GUID and ControllerGUID. Both
            // tables must expose these column names, or the relation cannot be built.
            DataColumn[] primaryKeyColumns = new DataColumn[] { controllerTable.Columns["GUID"] };
            DataColumn[] foreignKeyColumns = new DataColumn[] { actionViewTable.Columns["ControllerGUID"] };
            DataRelation parentChildRelation = new DataRelation(parentChildRelationName, primaryKeyColumns, foreignKeyColumns);
            dataSet.Relations.Add(parentChildRelation);

            // Create the external descriptor.
            DataDescriptor descriptor;
            // The main table name is taken from Tables[0], so it depends on the order in which the
            // tables were added above.
            descriptor = new DataDescriptor(apcControllerType.ToString(), this.GetType().FullName, null, dataSet, dataSet.Tables[0].TableName);
            return descriptor;
        }

        /// <summary>
        /// Starts from the base descriptor for ApcController and adds the action view table and its
        /// relation to that schema. It is used only by FetchQueryData.
        /// </summary>
        private DataDescriptor CreateDescriptorInternal()
        {
            // Create the descriptor.
            Type apcControllerType = typeof(ApcController);
            DataDescriptor descriptor = base.CreateDescriptor(apcControllerType);

            DataTable actionViewTable = (DataTable)this.CreateTable(typeof(ControllerActionView), null);

            // Add the additional table.
            descriptor.DataSchema.Tables.Add(actionViewTable);

            // Add the relationship.
            descriptor.DataSchema.Relations.Add(new DataRelation(this.MakeRelationName(typeof(ApcController), typeof(ControllerActionView)),
                descriptor.GetMainTable().Table.Columns["GUID"],
                actionViewTable.Columns["ControllerGUID"]));

            return descriptor;
        }

        /// <summary>
        /// Returns null for a null query, otherwise a copy with every OnlineOnly and
        /// OnlineOnlyReason criterion relaxed. Criteria on other fields are copied unchanged. The
        /// caller's expression is never modified here.
        /// </summary>
        private QueryExpression AdjustQueryExpression(QueryExpression queryExp)
        {
            QueryExpression result = null;

            // If something was given.
            if (queryExp != null)
            {
                // Make a copy of the query to avoid tampering with the original query.
                result = new QueryExpression(queryExp);

                // Walk through the structure of the query.
                foreach (CriteriaExpression expr in result.Criteria)
                {
                    // If this field was a online only, set the required value to false and remove the operand.
                    if (expr.FieldName == OnlineOnlyColumnName)
                    {
                        // Clearing the operand and dropping Required keeps the OnlineOnly field in
                        // the query but stops it from filtering rows. Controllers are then fetched
                        // whatever their online-only state.
                        expr.Operand = null;
                        expr.Required = false;
                    }
                    // If this field was a online only reason, set the required value to false and remove the operand.
                    else if (expr.FieldName == OnlineOnlyReasonColumnName)
                    {
                        expr.Operand = null;
                        expr.Required = false;
                    }
                }
            }

            return result;
        }

        #endregion


        #region Private Constants

        private const string ControllerActionViewTableName = "LanneDex.NextGen.Common.SecurityObjects.ControllerActionView";
        
        private const string AITimeZoneIDColumnName = "AITimeZoneID";
        private const string TimeZoneIDColumnName = "TimeZoneID";
        private const string OnlineOnlyColumnName = "OnlineOnly";
        private const string OnlineOnlyReasonColumnName = "OnlineOnlyReason";

        private const string PropertyNameColumnName = "PropertyName";
        private const string PropertyValueColumnName = "PropertyValue";

        private const string ActionTypeColumnName = "ActionType";
        
        #endregion
    }
}
