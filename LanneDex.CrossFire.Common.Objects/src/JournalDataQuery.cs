/*
 * Builds report data descriptors and queries that join a primary object type to a journal or audit
 * log type, and fetches data through them. The journal type's name travels as the fetcher tag and
 * is resolved through TypeManager in FetchQueryData, CreateDescriptor and FetchData. Each of these
 * builds its descriptor via CreateSubDescriptor, which starts from the base descriptor, reduces
 * child tables to read access and relates the journal table to the main table's GUID column.
 * Queries pass through AdjustQueryExpression before fetching, so a journal criterion is present
 * when none was given.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Objects.Properties;

namespace LanneDex.CrossFire.Common.Objects
{
    [Serializable]
    [PersistentClass("JournalDataQuery")]
    public class JournalDataQuery: DataQueryBase, IDataQuery
    {
        public JournalDataQuery()
        {
        }

        #region IDataQuery Members

        /// <summary>
        /// Returns null when either type name does not resolve, or when CreateSubDescriptor yields
        /// no descriptor, for example because the main table has no GUID column.
        /// </summary>
        public IDataServiceCollection FetchQueryData(QueryExpression queryExp, string[] columns)
        {
            IDataServiceCollection result = null;
            Type primaryType = TypeManager.Instance[queryExp.PrimaryObjectType];
            Type journalType = TypeManager.Instance[(queryExp.DataFetcherTag as string)];
            if ((primaryType != null) && (journalType != null))
            {
                DataDescriptor descriptor = CreateSubDescriptor(primaryType, journalType);
                if (descriptor != null)
                {
                    // No descriptor is passed to AdjustQueryExpression here, so the criteria come
                    // only from queryExp itself.
                    result = FetchQueryData(descriptor, AdjustQueryExpression(null, queryExp, journalType), columns);
                }
            }

            return result;
        }

        public IDataServiceCollection FetchQueryData(QueryExpression queryExp)
        {
            return FetchQueryData(queryExp, null);
        }

        #endregion

        #region IDataFetcher Members

        public string GetFetcherLabel(IDataFetcherReference fetcherReference)
        {
            return GetFetcherLabel(LabelFormat, fetcherReference.DataFetcherTag as string, fetcherReference.PrimaryObjectType);
        }
        
        protected virtual string LabelFormat
        {
            get { return Resources.JournalDataQueryLabel; }
        }

        #endregion      

        #region IDataDescriptorFactory Members

        public bool IsTypeSupported(Type primaryObjectType)
        {
            // A type qualifies only when it is neither AuditLog nor JournalLogBase nor a subclass
            // of them, and the base two-argument check accepts it for at least one of those two
            // log types.
            return !primaryObjectType.IsSubclassOf(typeof (AuditLog)) && !primaryObjectType.IsSubclassOf(typeof (JournalLogBase)) &&
                   (primaryObjectType != typeof (AuditLog)) && (primaryObjectType != typeof (JournalLogBase))
                && (IsTypeSupported(primaryObjectType, typeof(AuditLog)) || IsTypeSupported(primaryObjectType, typeof(JournalLogBase)));
        }

        public DataDescriptor CreateDefaultDescriptor(Type primaryObjectType)
        {
            return null;
        }

        public DataDescriptor CreateDescriptor(IDataFetcherReference fetcherReference)
        {
            DataDescriptor result = null;
            Type primaryType = TypeManager.Instance[fetcherReference.PrimaryObjectType];
            if (primaryType != null)
            {
                Type journalType = TypeManager.Instance[fetcherReference.DataFetcherTag as string];
                if (journalType != null)
                {
                    result = CreateSubDescriptor(primaryType, journalType);
                }
            }
            
            return result;
        }
        
        /// <summary>
        /// Yields at most two descriptors, one for AuditLog and one for JournalLogBase, each only
        /// if that pairing is supported and a descriptor could be built.
        /// </summary>
        public ICollection<DataDescriptor> CreateDescriptors(Type primaryObjectType)
        {
            var result = new List<DataDescriptor>();
            if (IsTypeSupported(primaryObjectType))
            {
                result.AddRange(CreateDescriptors(primaryObjectType, typeof(AuditLog)));
                result.AddRange(CreateDescriptors(primaryObjectType, typeof(JournalLogBase)));
            }

            return result;
        }

        private List<DataDescriptor> CreateDescriptors(Type primaryObjectType, Type journalType)
        {
            var result = new List<DataDescriptor>();
            if (IsTypeSupported(primaryObjectType, journalType))
            {
                DataDescriptor descriptor = CreateSubDescriptor(primaryObjectType, journalType);
                if (descriptor != null)
                {
                    result.Add(descriptor);
                }
            }

            return result;
        }
        #endregion

        #region IDataFetcher Members

        public ICollection<DataSource> FetchData(ICollection<DataDescriptor> descriptors, CultureInfo culture, ICollection<QueryExpression> queries, DataFetchingOptions options)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataSource FetchData(DataDescriptor descriptor, CultureInfo culture, QueryExpression query, DataFetchingOptions options)
        {
            IDataFetcher dataFetcher = GetDefaultFetcher();
            // The journal type is recovered from the descriptor's fetcher tag, the same name
            // CreateDescriptor resolves.
            var journalType = TypeManager.Instance[descriptor.DataFetcherTag as string];
            // SuppressRelationsFromSchema is OR-ed into whatever options the caller passed, so it
            // is set on every fetch made through this path.
            return dataFetcher.FetchData(descriptor, culture, AdjustQueryExpression(descriptor, query, journalType), options | DataFetchingOptions.SuppressRelationsFromSchema);
        }

        public ICollection<DataSource> FetchSampleData(ICollection<DataDescriptor> descriptors, CultureInfo culture, int fetchLimit)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataSource FetchSampleData(DataDescriptor descriptor, CultureInfo culture, int fetchingLimit)
        {
            return descriptor.FetchSampleData(culture, fetchingLimit);
        }

        public DataDescriptor UpdateDescriptor(DataDescriptor descriptor)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        /// <summary>
        /// Every table other than the main one whose access is Unknown, or includes the Read flag,
        /// ends up with exactly Read, so any other flags combined with Read are dropped. Tables
        /// whose access lacks Read and is not Unknown keep their level.
        /// </summary>
        protected virtual void SimplifyMainDataSchema(DataDescriptor descriptor)
        {
            DataSet schema = descriptor.DataSchema;
            foreach (DataTable table in schema.Tables)
            {
                if (table.TableName != descriptor.MainTable)
                {
                    if ((descriptor.GetTable(table.TableName).AccessLevel == ChildCollectionAccess.Unknown)
                        || ((descriptor.GetTable(table.TableName).AccessLevel & ChildCollectionAccess.Read) != 0))
                    {
                        descriptor.GetTable(table.TableName).AccessLevel = ChildCollectionAccess.Read;
                    }
                }
            }
        }

        /// <summary>
        /// Each name is a prefix for the journal property and table suffix used in
        /// AppendJournalTables; the default yields only "Primary", which matches the property
        /// PrimaryObjectIdentity.
        /// </summary>
        protected virtual IEnumerable<string> GetChildJournalNames()
        {
            return new string[] { "Primary"};
        }

        #region Helper Methods

        /// <summary>
        /// Builds the query from the descriptor when queryExp is null, otherwise from queryExp.
        /// </summary>
        private QueryExpression AdjustQueryExpression(DataDescriptor descriptor, QueryExpression queryExp, Type journalType)
        {
            QueryExpression result = null;
            if (queryExp == null)
            {
                result = new QueryExpression(descriptor, null); 
            }
            else
            {
                result = new QueryExpression(queryExp);
            }

            if (journalType != null)
            {
                // The flag is set once a criterion targets the journal type (full name, compared
                // case-insensitively) and has at least one where-clause argument; the default
                // criterion is added only when no such criterion exists.
                bool needToAppendJournalCriteria = false;
                foreach (CriteriaExpression item in result.Criteria)
                {
                    if (!string.IsNullOrWhiteSpace(item.CriteriaType) && item.CriteriaType.Equals(journalType.FullName, StringComparison.InvariantCultureIgnoreCase) && (item.WhereClauseArgs != null) && (item.WhereClauseArgs.Count > 0))
                    {
                        needToAppendJournalCriteria = true;
                        break;
                    }
                }

                if (!needToAppendJournalCriteria)
                {
                    // The added criterion requires the journal's PrimaryObjectType to be
                    // non-empty. For example, a query with only criteria on the primary type gets
                    // this extra criterion, while one already filtering the journal type with
                    // arguments does not.
                    result.AppendCriteria(new CriteriaExpression(CriteriaOperator.All, journalType, "PrimaryObjectType", QueryOperator.IsNotEmpty, string.Empty), true);
                }
            }

            return result;
        }
		
        protected virtual DataDescriptor CreateSubDescriptor(Type primaryObjectType, Type journalType)
        {
            DataDescriptor result = null;            
            // If the base schema already holds a table named after the journal type's full name,
            // the descriptor is used unchanged; otherwise child tables are reduced to read access
            // and journal tables are appended.
            DataDescriptor descriptor = base.CreateDescriptor(primaryObjectType);
            if (!descriptor.DataSchema.Tables.Contains(journalType.FullName))
            {
                SimplifyMainDataSchema(descriptor);
                result = AppendJournalTables(descriptor, journalType);
            }
            else
            {
                result = descriptor;
            }

            if (result != null)
            {
                // Set on any descriptor that comes back, whether reused or newly built; a null
                // result from AppendJournalTables is returned as null.
                result.DescriptorListOrder = 12;
            }

            return result;
        }

        /// <summary>
        /// Modifies the given descriptor's DataSet in place and then wraps that same schema in a
        /// new descriptor that carries this class's full name and the journal type's full name.
        /// Returns null when the main table has no GUID column, since the relations are keyed on
        /// it.
        /// </summary>
        private DataDescriptor AppendJournalTables(DataDescriptor descriptor, Type journalType)
        {
            DataDescriptor result = null;
            DataSet schema = descriptor.DataSchema;
            DataTable mainTable = descriptor.GetMainTable().Table;
            if (mainTable.Columns["GUID"] != null)
            {
                foreach (string label in GetChildJournalNames())
                {
                    string fieldName = label + "ObjectIdentity";
                    // Labels whose ObjectIdentity property the journal type does not have are
                    // skipped, so no table is added for them.
                    if (journalType.GetProperty(fieldName) != null)
                    {
                        try
                        {
                            DataTable table = (DataTable)CreateTable(journalType, null);
                            // The table's NameID is the journal type name followed by the label,
                            // e.g. a type named X with label Primary gives XPrimary.
                            new ExtendedDataTable(table).NameID = journalType.Name + label;
                            DataDescriptor.AppendTable(schema, table, true);
                            // The relation links the main table's GUID to the journal's
                            // label-prefixed identity column. The table is appended before the
                            // relation, so if the relation throws InvalidConstraintException the
                            // table stays in the schema and the loop moves on to the next label.
                            schema.Relations.Add(new DataRelation(MakeRelationName(descriptor.PrimaryObjectType, table.TableName), mainTable.Columns["GUID"], table.Columns[fieldName]));
                        }
                        catch (InvalidConstraintException )
                        {
                            // swallow it
                        }
                    }
                }
                result = new DataDescriptor(descriptor.PrimaryObjectType, this.GetType().FullName, journalType.FullName, schema, descriptor.MainTable);
            }

            return result;
        }
        #endregion
    }
}
