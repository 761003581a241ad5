using System;
using System.Collections.Generic;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Objects.Properties;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Collections;
using System.Data;
using System.ComponentModel;
using System.Reflection;
using System.Globalization;
using System.Data.SqlClient;
namespace LanneDex.CrossFire.Common.Objects
{
    /// ------------------------------------------------------------------
    /// <summary>
    /// Provides a data fetcher that integrates the Group system objects.
    /// </summary>
    /// ------------------------------------------------------------------
    [PersistentClass("GroupFetcher")]
    [Serializable]
    public class GroupDataQuery : DataQueryBase, IDataQuery
    {
        #region Local Attributes
        private DataTable _groupTable;
        private DataTable _groupMemberTable;
        /// <summary>
        /// Only groups with ObjectID at or above this value are read for the type list; lower IDs
        /// are left out.
        /// </summary>
        private static int _minGroupID = 5000;
        #endregion

        #region Local Constants

        #endregion

        #region Local Properties

        #endregion

        #region Constructors

        public GroupDataQuery()
            : base()
        {

        }


        #endregion

        #region IDataFetcher members Implementations
        /// ------------------------------------------------------------------
        /// <summary>
        /// Executes the nested query and fetches the corresponding data for the
        /// given collection criteria.  Returns the results as a collection of
        /// the same type as specified for the QueryExpression.
        /// </summary>
        /// <param name="queryExp">A description of the query object to be fetched.</param>
        /// <returns>An IDataServiceCollection as specified by the PrimaryObjectType
        /// of the QueryExpression, or DataQueryReference, which contains the collection and
        /// any nested collections loaded with data.</returns>
        /// ------------------------------------------------------------------
        public IDataServiceCollection FetchQueryData(QueryExpression queryExp)
        {
            return FetchQueryData(queryExp, null);
        }

        /// ------------------------------------------------------------------
        /// <summary>
        /// Executes the query for the specified columns, adjusted for the group type.
        /// </summary>
        /// <param name="queryExp">A description of the query object to be fetched.</param>
        /// <param name="columns">The columns to fetch.</param>
        /// <returns>The fetched collection, or null if no descriptor could be created.</returns>
        /// ------------------------------------------------------------------
        public IDataServiceCollection FetchQueryData(QueryExpression queryExp, string[] columns)
        {
            IDataServiceCollection returnValue = null;

            DataDescriptor descriptor = CreateDescriptor(queryExp);
            if (descriptor != null)
            {
                // The adjusted query is a copy, so adding the group-type criterion never changes
                // the caller's query.
                returnValue = FetchQueryData(descriptor, this.AdjustQueryExpression(queryExp, queryExp.DataFetcherTag as string), columns);
            }

            return returnValue;
        }

        /// <summary>
        /// Returns the label to use for the specified fetcher reference.  This is a description of the same.
        /// </summary>
        public string GetFetcherLabel(IDataFetcherReference fetcherReference)
        {
            // For a Group fetcher the tag is the member type; otherwise the primary type is the
            // member, so the label arguments swap order.
            string fetcherLabel = "";

            // Determine whether or not the child is the Group itself, or some object related to it
            if (this.IsGroupFetcher(fetcherReference))
            {
                // Mapper from the Group to some member
                fetcherLabel = base.GetFetcherLabel(Resources.GroupDataQueryLabel, fetcherReference.DataFetcherTag as string, fetcherReference.PrimaryObjectType);
            }
            else
            {
                // Mapper from some member to its groups
                fetcherLabel = base.GetFetcherLabel(Resources.GroupDataQueryLabel, fetcherReference.PrimaryObjectType, fetcherReference.DataFetcherTag as string);
            }

            return fetcherLabel;
        }

        /// <summary>
        /// Creates the default descriptor for the specified type. None is provided by this fetcher.
        /// </summary>
        /// <param name="primaryObjectType">A type.</param>
        /// <returns>Always null.</returns>
        public DataDescriptor CreateDefaultDescriptor(Type primaryObjectType)
        {
            return null;
        }

        /// <summary>
        /// Creates a descriptor for the specified reference. If necessary, it also updates
        /// the data source in function of the data fetcher's capabilities such as the
        /// user preferences and so on.
        /// </summary>
        /// <param name="fetcherReference">The fetcher reference.</param>
        /// <returns>A data descriptor for the specified reference.</returns>
        public DataDescriptor CreateDescriptor(IDataFetcherReference fetcherReference)
        {
            DataDescriptor returnValue = null;
            // An unresolved primary type yields a null descriptor, which FetchQueryData then
            // returns as null.
            System.Type primObjectType = TypeManager.Instance[fetcherReference.PrimaryObjectType];
            if (primObjectType != null)
            {
                // Determine whether or not the child is the Group itself, or some object related to it
                if (this.IsGroupFetcher(fetcherReference))
                {
                    // Mapper from the Group to some member
                    System.Type memberType = TypeManager.Instance[fetcherReference.DataFetcherTag as string];
                    // If the tag names an unknown type, memberType is null and no descriptor
                    // is created.
                    if (memberType != null)
                    {
                        returnValue = this.CreateGroupToObjectDescriptor(memberType);
                    }
                }
                else
                {
                    // Mapper from some member to its groups
                    returnValue = this.CreateObjectToGroupMemberDescriptor(primObjectType);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Gets a value indicating whether the type is supported by the current data fetcher.
        /// </summary>
        /// <param name="primaryObjectType">A type.</param>
        /// <returns>True if the type is supported, otherwise false.</returns>
        public bool IsTypeSupported(System.Type primaryObjectType)
        {
            // A group can always be under a Group
            if (primaryObjectType == typeof(Group)) return true;

            // Go on with the normal method
            bool returnValue = true;
            // Types without ConfigurableClassAttribute default to groupable; only the first such
            // attribute counts.
            foreach (System.Attribute attribute in primaryObjectType.GetCustomAttributes(false))
            {
                if (attribute is ConfigurableClassAttribute)
                {
                    ConfigurableClassAttribute configurableAttribute = attribute as ConfigurableClassAttribute;
                    returnValue = configurableAttribute.IsGroupable;
                    break;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Creates and returns data descriptors for all possible data descriptions that the specified type can have.
        /// </summary>
        /// <param name="primaryObjectType">A data source type.</param>
        /// <returns>Data descriptors for all possible descriptions the data source can have.</returns>
        public ICollection<DataDescriptor> CreateDescriptors(Type primaryObjectType)
        {
            // Keyed by translated name, so descriptors come back alphabetically; two types sharing
            // a name make Add throw.
            SortedList<string, DataDescriptor> descriptors = new SortedList<string, DataDescriptor>(); 
            
            // Determine the mapping depending of the type
            if (primaryObjectType == typeof(Group))
            {
                // Group -> GroupMembers
                ICollection<Type> groupTypes = this.ReadGroupTypes();
                foreach (Type t in groupTypes)
                {
                    // Excludes Group itself here, although IsTypeSupported lets a Group sit under
                    // a Group.
                    if (t != primaryObjectType && t.IsUserSelectable() && this.IsTypeSupported(t, null))
                    {
                        DataDescriptor descriptor = this.CreateGroupToObjectDescriptor(t);
                        if (descriptor != null)
                        {
                            // then add to the dictionary
                            descriptors.Add(t.GetTranslatedNameFromType(), descriptor);
                        }
                    }
                }
            }
            else
            {
                // The group's full name is passed so support is judged for the member-to-group
                // direction.
                if (primaryObjectType.IsUserSelectable() && this.IsTypeSupported(primaryObjectType, typeof(Group).FullName))
                {
                    DataDescriptor descriptor = this.CreateObjectToGroupMemberDescriptor(primaryObjectType);
                    if (descriptor != null)
                    {
                        // Then add to the dictionary
                        descriptors.Add(primaryObjectType.GetTranslatedNameFromType(), descriptor);
                    }
                }
            }

            return descriptors.Values;
        }

        /// <summary>
        /// Fetches a list of data sources corresponding to the specified descriptions.
        /// </summary>
        /// <param name="descriptors">A non-empty collection of data descriptions.</param>
        /// <param name="culture">The culture to be used to fetch data.</param>
        /// <param name="queries">The queries to apply to the data fetching.</param>
        /// <param name="options">The options to apply to the data fetching.</param>
        /// <returns>A corresponding list of data sources.</returns>
        public ICollection<DataSource> FetchData(ICollection<DataDescriptor> descriptors, System.Globalization.CultureInfo culture, ICollection<QueryExpression> queries, DataFetchingOptions options)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Fetches a data source corresponding to the specified description.
        /// </summary>
        /// <param name="descriptor">A data description.</param>
        /// <param name="culture">The culture to be used to fetch data.</param>
        /// <param name="query">The queries to apply to the data fetching.</param>
        /// <param name="options">The options to apply to the data fetching.</param>
        /// <returns>A corresponding data source.</returns>
        public DataSource FetchData(DataDescriptor descriptor, System.Globalization.CultureInfo culture, QueryExpression query, DataFetchingOptions options)
        {
            string groupType = descriptor.DataFetcherTag as string;

            //make sure that when creating the descriptor of timezones the group members timezone field will be replaced 
            //by the timezone's name instead of the timezone's id
            QueryExpression originalQuery = query;

            //Do the query expression adjustments
            IDataFetcher defaultFetcher = this.GetDefaultFetcher();
            // A null query is replaced by one built from the descriptor, so the group-type
            // criterion is still appended.
            DataSource dataSource = defaultFetcher.FetchData(descriptor, culture, AdjustQueryExpression(query == null ? new QueryExpression(descriptor,null) : query, groupType), options);
            // Wraps the results so that each page fetched has its time zone numbers turned into
            // names.
            GroupDataQueryEnumerator enumerator = new GroupDataQueryEnumerator(dataSource.DataEnumerator, originalQuery);
            DataSource returnValue = new DataSource(descriptor, enumerator);


            return returnValue;

        }

        /// <summary>
        /// Fetches a list of data sources with sample data.
        /// </summary>
        /// <param name="descriptors">The descriptors.</param>
        /// <param name="culture">A culture.</param>
        /// <param name="fetchLimit">The number of records to fetch.</param>
        /// <returns>A list of samples data.</returns>
        public ICollection<DataSource> FetchSampleData(ICollection<DataDescriptor> descriptors, System.Globalization.CultureInfo culture, int fetchLimit)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Fetches a data source with sample data.
        /// Note: You should really call the extension method DataDescriptorExtensions.FetchSampleData
        /// If a data source is not passed back, the UI will show no sample data.
        /// </summary>
        /// <param name="descriptor">The descriptor.</param>
        /// <param name="culture">Culture.</param>
        /// <param name="fetchingLimit">The number of records to fetch.</param>
        /// <returns>A sample data source.</returns>
        public DataSource FetchSampleData(DataDescriptor descriptor, System.Globalization.CultureInfo culture, int fetchingLimit)
        {
            return descriptor.FetchSampleData(culture, fetchingLimit);
        }

        /// <summary>
        /// Updates a descriptor by applying the user's preferences or any other type of customization.
        /// </summary>
        /// <param name="descriptor">The descriptor to update.</param>
        /// <returns>The updated descriptor.</returns>
        public DataDescriptor UpdateDescriptor(DataDescriptor descriptor)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region Local Methods

        private ICollection<System.Type> ReadGroupTypes()
        {
            IDictionary<string, System.Type> groupTypesLst = new SortedDictionary<string, System.Type>();

            // Reads only the GroupType column of the groups in use, so member types with no
            // existing group are not found here.
            IDataServiceCollection collection = ClientServerConnection.Instance.FindCollection(typeof(Group), "ObjectID>=?", new Object[] { _minGroupID }, new string[] { "GroupType" }) as IDataServiceCollection;
            if (collection != null)
            {
                if (collection.Count > 0)
                {
                    System.Data.DataTable groupTable = collection.DataTable;
                    foreach (System.Data.DataRow typeRow in groupTable.Rows)
                    {
                        // first remove any duplicated values
                        bool canAdd = true;
                        // Column 0 is GroupType; a type seen earlier is skipped so that Add never
                        // throws on a duplicate key.
                        if (groupTypesLst.ContainsKey((string)typeRow[0]))
                        {
                            canAdd = false;
                        }

                        if (canAdd)
                        {
                            // Type names that no longer resolve are dropped silently.
                            System.Type memberType = TypeManager.Instance[(string)typeRow[0]];
                            if (memberType != null)
                            {
                                groupTypesLst.Add(typeRow[0].ToString(), memberType);
                            }
                        }
                    }
                }
            }

            //Then add the group types of the reports that use this data query
            string where = "DataFetcherType = ?";
            // Adds the member types named in the DataFetcherTag of reports that use this fetcher,
            // so their types stay listed even with no matching groups.
            CollectionCriteria criteria = new CollectionCriteria(typeof(Report).FullName, where, new object[] { "LanneDex.CrossFire.Common.Objects.GroupDataQuery" }, new string[] { "DataFetcherType", "DataFetcherTag" });
            IDataServiceCollection subCollection = ClientServerConnection.Instance.FindCollection(criteria) as IDataServiceCollection;
            if (subCollection != null)
            {
                if (subCollection.Count > 0)
                {
                    System.Data.DataTable subTable = subCollection.DataTable;
                    foreach (System.Data.DataRow typeRow in subTable.Rows)
                    {
                        // first remove any duplicated values
                        bool canAdd = true;
                        // Column 1 is DataFetcherTag, as ordered in the requested column list
                        // above.
                        if (groupTypesLst.ContainsKey((string)typeRow[1]))
                        {
                            canAdd = false;
                        }

                        if (canAdd)
                        {
                            System.Type memberType = TypeManager.Instance[(string)typeRow[1]];
                            if (memberType != null)
                            {
                                groupTypesLst.Add(typeRow[1].ToString(), memberType);
                            }
                        }
                    }
                }
            }

            // SortedDictionary orders by type name, so the list is alphabetical by full name.
            return groupTypesLst.Values;
        }

        /// <summary>
        /// Adjusts the QueryExpression and appends the GroupType, if necessary.
        /// </summary>
        /// <param name="queryExp">The query to adjust.</param>
        /// <param name="groupType">The group type to append to the criteria.</param>
        /// <returns>A copy of the query with the group type criteria appended.</returns>

        private QueryExpression AdjustQueryExpression(QueryExpression queryExp, string groupType)
        {
            QueryExpression finalQuery = queryExp;
            if (queryExp != null)
            {
                // Copies the query so that appending criteria never changes the caller's object.
                finalQuery = new QueryExpression(queryExp);
            }
            else
            {
                // With no query, a plain Group query is used, which IsGroupFetcher then always
                // treats as a group fetch.
                finalQuery = new QueryExpression(typeof(Group), null);
            }

            if (this.IsGroupFetcher(finalQuery))
            {
                // This adds criteria to query the group type
                finalQuery.AppendCriteria(new CriteriaExpression(CriteriaOperator.And, typeof(Group), "GroupType", QueryOperator.Equals, groupType), true);
            }

            return finalQuery;
        }

        private DataDescriptor CreateGroupToObjectDescriptor(Type memberObjectType)
        {
            DataDescriptor returnValue = null;

            // Starts from the member type's schema, and the group tables are added to it.
            DataDescriptor memberDescriptor = base.CreateDescriptor(memberObjectType);
            DataSet schema = memberDescriptor.DataSchema;

            DataTable groupTable = this.CreateGroupTable();
            DataTable groupMemberTable = this.CreateGroupMemberTable();

            // Add all the tables
            schema.Tables.Add(groupTable);
            schema.Tables.Add(groupMemberTable);

            // TimeZones are special in a GroupMember because it is not defined in the actual GroupMember but in each table that can be subscribed to a group.
            // Here we have to find that field and make it user selectable
            if (typeof(ITimeZoneAware).IsAssignableFrom(memberObjectType))
            {
                // Controller types are excluded even when they are time zone aware.
                if (!memberObjectType.Name.Contains("Controller"))
                {
                    ExtendedDataColumn timeZoneColumn = memberDescriptor.GetColumn(typeof(GroupMember).FullName, "TimeZoneName");
                    if (timeZoneColumn != null)
                    {
                        timeZoneColumn.IsUserSelectable = true;
                    }
                }


            }
            // Add all the table relations that can be made
            DataTable memberTable = schema.Tables[memberObjectType.FullName];
            // The Group-to-GroupMember relation is added before the member relation, so if the
            // member relation is rejected the schema is left with that first relation and a null
            // result.
            try
            {
                schema.Relations.Add(new DataRelation(MakeRelationName(typeof(Group), typeof(GroupMember)), groupTable.Columns["ObjectID"], groupMemberTable.Columns["GroupID"]));
                if (memberTable.Columns.Contains("ObjectID"))
                {
                    // A relation needs both columns to have the same type; when they differ, the
                    // descriptor stays null and this member type is skipped.
                    if (memberTable.Columns["ObjectID"].DataType == groupMemberTable.Columns["TargetObjectID"].DataType)
                    {
                        schema.Relations.Add(new DataRelation(MakeRelationName(typeof(GroupMember), memberObjectType), groupMemberTable.Columns["TargetObjectID"], memberTable.Columns["ObjectID"]));
                        returnValue = new DataDescriptor(typeof(Group).FullName, this.GetType().FullName, memberObjectType.FullName, schema, groupTable.TableName);
                        // Member rows are read-only through a group descriptor.
                        returnValue.GetTable(memberObjectType.FullName).AccessLevel = ChildCollectionAccess.Read;
                    }
                }
            }
            catch (InvalidConstraintException)
            {
                //By doing this we reject the offending group member table but move onto
                //the next one.
            }

            // Set the correct ordering
            if (returnValue != null)
            {
                // The same ordering value is used in CreateObjectToGroupMemberDescriptor, so both
                // kinds of descriptor sort together.
                returnValue.DescriptorListOrder = 10;
            }

            return returnValue;
        }

        private DataDescriptor CreateObjectToGroupMemberDescriptor(Type primaryObjectType)
        {
            DataDescriptor returnValue = base.CreateDescriptor(primaryObjectType);
            DataSet schema = returnValue.DataSchema;

            DataTable groupMemberTable = this.CreateGroupMemberTable();

            // Add all the tables
            schema.Tables.Add(groupMemberTable);

            DataTable primaryTable = returnValue.GetMainTable().Table;
            try
            {
                // Add all the table relations that can be made
                if (primaryTable.Columns.Contains("ObjectID"))
                {
                    if (primaryTable.Columns["ObjectID"].DataType == groupMemberTable.Columns["TargetObjectID"].DataType)
                    {
                        // Matching ClassType to GroupType as well as the ID keeps objects of other
                        // types with the same ObjectID out of the join.
                        schema.Relations.Add(new DataRelation(MakeRelationName(primaryObjectType, typeof(GroupMember)), new DataColumn[] { primaryTable.Columns["ObjectID"], primaryTable.Columns["ClassType"] }, new DataColumn[] { groupMemberTable.Columns["TargetObjectID"], groupMemberTable.Columns["GroupType"] }));
                        returnValue.DataFetcherTag = typeof(Group).FullName;
                    }
                    else
                    {
                        // Without a compatible ObjectID column no group relation can be made, so
                        // this type gets no descriptor.
                        returnValue = null;
                    }
                }
                else
                {
                    returnValue = null;
                }
            }
            catch (InvalidConstraintException)
            {
                //By doing this we reject the offending group member table but move onto
                //the next one.
            }

            // Set the correct ordering
            if (returnValue != null)
            {
                returnValue.DescriptorListOrder = 10;
            }

            return returnValue;

        }

        private bool IsGroupFetcher(IDataFetcherReference fetcherReference)
        {
            // A null reference counts as a Group fetch, matching the default Group query in
            // AdjustQueryExpression.
            return (fetcherReference == null || fetcherReference.PrimaryObjectType == typeof(Group).FullName);
        }

        private DataTable CreateGroupTable()
        {
            if (_groupTable == null)
            {
                _groupTable = (DataTable)this.CreateTable(typeof(Group), null);
            }

            // A copy is returned each time because a DataTable can belong to only one DataSet; the
            // cached template stays free of any schema.
            return _groupTable.Copy();
        }

        private DataTable CreateGroupMemberTable()
        {
            if (_groupMemberTable == null)
            {
                _groupMemberTable = (DataTable)this.CreateTable(typeof(GroupMember), null);
            }

            return _groupMemberTable.Copy();
        }
        #endregion
    }
}
