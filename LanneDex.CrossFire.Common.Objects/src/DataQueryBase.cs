using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

using DataRowVersion = System.Data.DataRowVersion;

namespace LanneDex.CrossFire.Common.Objects
{
	/// <summary>
	/// Contains base methods for the DataQuery classes.
	/// </summary>
	[Serializable]
	public class DataQueryBase : DataServiceObject
	{
		#region members

		#endregion

		#region constructors

		#endregion
		#region properties

		/// <summary>
		/// Gets a reference to the Crossfire server connection
		/// </summary>
		protected virtual ClientServerConnection ClientServerConnection
		{
			get
			{
				return ClientServerConnection.Instance;
			}
		}

		#endregion
		#region methods


		protected static DataFetcherOptionsAttribute GetOptionsAttribute(Type objectType)
		{
			DataFetcherOptionsAttribute options = null;

			object[] attributes = objectType.GetCustomAttributes(typeof(DataFetcherOptionsAttribute), true);
			if ((attributes != null) && (attributes.Length > 0))
			{
				options = attributes[attributes.Length - 1] as DataFetcherOptionsAttribute;
			}
			return options;
		}

		/// <summary>
		/// Checks if this type of the fecther is supported for the given object type
		/// </summary>
		/// <param name="primaryObjectType">Type of the object to check</param>
		/// <param name="fetcherTag">Fetcher type to check</param>
		/// <returns>true if supported, otherwise false</returns>
		protected bool IsTypeSupported(Type primaryObjectType, Object fetcherTag)
		{
			bool supported;
			DataFetcherOptionsAttribute options = GetOptionsAttribute(primaryObjectType);
			if (options == null)
			{
				supported = true;
			}
			else
			{
				supported = options.IsFectcherSupported(GetType(), fetcherTag);
			}
			return supported;
		}

		/// <summary>
		/// Update the fetching modes and query expression, if the configuration options are defined to do so
		/// </summary>
		/// <param name="descriptor">Data descriptor that is being used for selection;
		///							Type of this descriptor is used to retrieve a configuration option</param>
		/// <param name="queryExp">Query expression to be used (if not null) - will override the previous value;
		///							This expression is updated as well</param>
		/// <param name="options">Fetching options to be used -will override the previous value</param>
		protected void AdjustFetcherParameters(DataDescriptor descriptor, ref QueryExpression queryExp, ref DataFetchingOptions options)
		{
			DataFetcherOptionsAttribute fetcherOptions = GetOptionsAttribute(descriptor.GetMainTable().ClassType);
			if (fetcherOptions != null)
			{
				if (queryExp == null)
					//Create an empty criteria for the adjustements down the line
					queryExp = new QueryExpression(descriptor, null);
				//
				options = fetcherOptions.AdjustFetchingOptions(descriptor, options);
				queryExp = fetcherOptions.AdjustQueryExpression(queryExp);
			}
		}

		/// <summary>
		/// Adds all owner table addtibutes (adding them to the QName table descriptor) to the query, if this descriptor uses the qname tables
		/// </summary>
		/// <param name="descriptor"></param>
		/// <param name="queryExp"></param>
		protected QueryExpression AdjustQueryTableNames(DataDescriptor descriptor, QueryExpression queryExp)
		{
			if ((queryExp != null) && descriptor.GetMainTable().UseQName)
			{
				//Get owner attributes for all the child tables
				IEnumerable<ExtendedDataTable> ownerTables = descriptor.GetMainTable().GetChildTables(ChildCollectionAccess.All);
				foreach (var ownerTable in ownerTables)
				{
					foreach (CriteriaExpression criteriaItem in queryExp.Criteria)
					{
						if ((criteriaItem.TableName == criteriaItem.CriteriaType) && (criteriaItem.TableName == ownerTable.ClassType.FullName))
						{
							criteriaItem.TableName = DataDescriptor.MakeTableQName(descriptor.MainTable, criteriaItem.TableName);
						}
					}
				}
			}
			return queryExp;
		}

		/// <summary>
		/// Gets the default fetcher that should be used to fetch the collection (the one ignoring the user roles etc)
		/// </summary>
		/// <returns></returns>
		protected IDataFetcher GetDefaultFetcher()
		{
			return Activator.CreateInstance(TypeManager.Instance["LanneDex.CrossFire.Common.Objects.DataQuery"]) as IDataFetcher;
		}

		/// <summary>
		/// Generates a label for the fetcher and object types
		/// </summary>
		/// <param name="format">Format where {0} is the first placeholder for the fetcher name and {1} is for the object type</param>
		/// <param name="fetcherTypeName">Type name of the fetcher</param>
		/// <param name="objectTypeName">Type name of the object</param>
		/// <returns>Translated string, if possible</returns>
		protected string GetFetcherLabel(string format, string fetcherTypeName, string objectTypeName)
		{
			string label = fetcherTypeName;
			if (!string.IsNullOrEmpty(label))
			{
				Type fetcherType = TypeManager.Instance[fetcherTypeName]; //Attempt to get the human-readable representation
				Type objectType = TypeManager.Instance[objectTypeName]; //Attempt to get the human-readable representation
				string fetcherLabel = fetcherType != null ? CoreUtilities.GetTranslatedNameFromType(fetcherType) : fetcherTypeName;
				string objectLabel = objectType != null ? CoreUtilities.GetTranslatedNameFromType(objectType) : objectTypeName;
				label = string.Format(format, fetcherLabel, objectLabel);
			}
			return label;
		}

		/// <summary>
		/// Fetch the data for the given descriptor with respect to the given query expression and the result columns
		/// </summary>
		/// <param name="descriptor">Data descriptor that describes the base structure of the object to retrieve</param>
		/// <param name="queryExp">Query expression to select the object(s)</param>
		/// <param name="columns">Columns to be returned</param>
		/// <returns>Collection of the data objects;May be an empty collection (but not null)</returns>
		protected IDataServiceCollection FetchQueryData(DataDescriptor descriptor, QueryExpression queryExp, string[] columns)
		{
			IDataServiceCollection returnValue = null;
			try
			{
				Type primaryObjectType = TypeManager.Instance[descriptor.MainTable];

				//Get the query tables
				IEnumerable<string> queryTables = this.AdjustQueryTableNames(descriptor, queryExp).GetQueryTables(null);

				#region Pre-filter the columns
				// Only entries ending in " ASC" or " DESC" are sort instructions; they set
				// SortOrder on the main-table column and are removed from the returned column
				// list. The rest pass through unchanged.
				if ((columns != null) && (columns.Length > 0))
				{
					List<String> columnsList = new List<string>(columns.Length);
					//This is to store the index of sorting columns
					Int32 sortColIndex = 0;
					//Calculate the sorting order of the all columns
					foreach (string column in columns)
					{
						if (column.EndsWith(" DESC") || column.EndsWith(" ASC"))
						{
							// Split() with no arguments splits on whitespace, so "Name DESC" gives
							// ["Name", "DESC"]. A column name that itself holds a space would
							// shift the direction token out of index 1.
							string[] ColumnSortOrder = column.Split();

							ExtendedDataColumn sortColumn = descriptor.GetColumn(descriptor.MainTable, ColumnSortOrder[0]);
							if (sortColumn == null)
								throw new ArgumentException("This column for sorting: " + column + " is not a valid column in the main table.");

							if (ColumnSortOrder[1].Equals("DESC", StringComparison.InvariantCultureIgnoreCase))
							{
								//Updated the sorting order on the column
								sortColumn.SortOrder = (sortColIndex++) + " 1";
							}
							else
							{
								sortColumn.SortOrder = (sortColIndex++) + " 0";
							}
						}
						else
						{
							columnsList.Add(column);
						}
					}

					//-Update the columns if any sorting is required based on the columns
					if (sortColIndex > 0)
					{
						//If there are no columns to return for selection, set it to null
						if (columnsList.Count == 0)
						{
							columns = null;
						}
						else
						{
							columns = columnsList.ToArray();
						}
					}
				}
				#endregion

				//Make sure at least the main object is selected, possible all others
				descriptor.GetMainTable().IsSelected = true;
				foreach (ExtendedDataTable table in queryTables.Select<string, ExtendedDataTable>(name => descriptor.GetTable(name)).Where(tabel => tabel != null))
				{
					table.IsSelected = true;
				}


				//The calls to this method are typically around collections, so skip the check
				descriptor.CheckForColumns = false;

				if (columns == null)
				{
					//Internal collection method still does not understand special selection UDFs, so select all the properties in all the tables
					columns = GetTableColumns(descriptor, descriptor.GetMainTable(), DataDescriptor.ExtendedColumnFlags.PersistentUserSelectable | DataDescriptor.ExtendedColumnFlags.IsObjectKey);
				}

				//Attempt to fetch it on the server, the object collections are not accessible from this point
				bool fetchExternally = (queryTables.Count() == 1) && queryTables.Contains(descriptor.MainTable);

				if (fetchExternally) //It may become false during the try
				{
					//We don't need the fetching options, but we have to use them...
					DataFetchingOptions options = DataFetchingOptions.LoadAllChildren |
						 DataFetchingOptions.NoIndirectChildrenSelection;

					//Now, we can select only columns for this table (as we have to change the primary type to the final one)
					foreach (string name in columns)
					{
						// Columns are selected on the main table before AdjustFetcherParameters
						// runs, so the fetcher options attribute sees the selection. The final
						// column list is then read back from the descriptor.
						descriptor.SelectColumn(descriptor.MainTable, name);
					}
					AdjustFetcherParameters(descriptor, ref queryExp, ref options);

					//Build a query
					columns = descriptor.GetSelectedColumns(descriptor.MainTable).Select(column => column.ColumnName).ToArray();
					Dictionary<Type, Type> typesToConvert = new Dictionary<Type, Type>();
					// Enum values are converted to strings on the server for this flat fetch. The
					// complex path also converts TimeSpan.
					typesToConvert.Add(typeof(Enum), typeof(string));

					WhereClauseBuilder whereClause = new WhereClauseBuilder();
					whereClause = queryExp.BuildWhereClause(whereClause);
					// The flat CollectionCriteria can carry only a plain where clause. Special
					// syntax falls through to the complex fetch by clearing fetchExternally.
					if (!whereClause.IsSpecialSyntaxUsed)
					{
						//Try to fetch the collection (no complex collection is needed)
						CollectionCriteria collCriteria = new CollectionCriteria(primaryObjectType.FullName, whereClause.WhereClause,
							whereClause.WhereClauseArgs.ToArray(), columns,
							CollectionOptions.EstimateKeyCount | CollectionOptions.IncludeKeys | CollectionOptions.NoReadOnlyInKeys | CollectionOptions.IncludeRowVersions);
						collCriteria.TransactionTimeout = queryExp.QueryTimeout;
						returnValue = DataUtilities.Downcast<IDataServiceCollection>(this.ClientServerConnection.FindCollection(collCriteria, typesToConvert));
					}
					else
					{
						//Drop down to the metaqueries...
						fetchExternally = false;
					}
				}

				if (!fetchExternally)
				{
					if (columns != null)
					{
						foreach (string propName in columns)
						{
							descriptor.SelectColumn(primaryObjectType.FullName, propName);
						}
					}

					IComplexDataServiceCollection resultCollection = this.FetchQueryComplexData(descriptor, DataDescriptor.ExtendedColumnFlags.PersistentUserSelectable, queryExp,
						CultureInfo.CurrentCulture, DataFetchingOptions.LoadAllChildren | DataFetchingOptions.NoIndirectChildrenSelection, true, true);

					if (resultCollection != null)
					{
						returnValue = resultCollection.GetCollection(primaryObjectType);
					}
				}
			}
			catch (DataServiceException) { }//Just catch the service exceptions

			return returnValue;
		}

		/// <summary>
		/// Creates descriptor for this object with the given primary object type
		/// </summary>
		/// <param name="primaryObjectType"></param>
		/// <returns></returns>
		protected DataDescriptor CreateDescriptor(string primaryObjectType)
		{
			DataDescriptor descriptor = null;
			Type infoType = TypeManager.Instance[primaryObjectType];
			if (infoType != null)
			{
				descriptor = CreateDescriptor(infoType);
			}
			return descriptor;
		}

		/// <summary>
		/// Creates descriptor for this object with the given primary object type
		/// </summary>
		/// <param name="primaryObjectType"></param>
		/// <returns></returns>
		protected DataDescriptor CreateDescriptor(Type primaryObjectType)
		{
			DataSet ds = new DataSet();
			ExtendedDataTable table = CreateTable(primaryObjectType, null);
			ds.Tables.Add(table);
			this.CreateDataSet(primaryObjectType, ref ds);

			return new DataDescriptor(primaryObjectType.FullName, this.GetType().FullName, null, ds, ds.Tables[0].TableName);
		}

		/// <summary>
		/// Create COllectionCriteria that represents the descriptor, 
		///		field mask used in the derived descriptor classes and the query expression
		/// </summary>
		/// <param name="descriptor"></param>
		/// <param name="fieldMask"></param>
		/// <param name="queryExp"></param>
		/// <param name="options"></param>
		/// <returns></returns>
		protected ComplexCollectionCriteria CreateCollectionCriteria(DataDescriptor descriptor,
					DataDescriptor.ExtendedColumnFlags fieldMask, QueryExpression queryExp, DataFetchingOptions options)
		{
			ComplexCollectionCriteria colCriteria = new ComplexCollectionCriteria();
			colCriteria.Cleanup = ComplexCollectionCleanup.None;
			//No paging to be used
			colCriteria.CollectionCriteria.PageNumber = 1; //This will skip the paging

			// Criteria that apply to child tables need extended selection options on the server.
			// The flag is added before the fetcher attribute can adjust the options further.
			if ((queryExp != null) && queryExp.ApplyCriteriaToChildTables)
				options |= DataFetchingOptions.IncludeExtendedSelectionOptions;

			AdjustFetcherParameters(descriptor, ref queryExp, ref options);

			//Add linkProperties to the descriptor
			Dictionary<string, string[]> typeDictionary = MakeTypeDictionary(descriptor, fieldMask);

			//Define the primary type for descriptor
			colCriteria.PrimaryType = descriptor.PrimaryObjectType;
			// Types and Properties are parallel arrays: Properties[i] holds the columns of
			// Types[i]. Both come from the same key order of typeDictionary.
			colCriteria.Types = new List<string>(typeDictionary.Keys).ToArray(); ;
			colCriteria.Properties = new string[typeDictionary.Keys.Count][];
			for (int index = 0; index < colCriteria.Properties.Length; index++)
			{
				string[] tableProperties = typeDictionary[colCriteria.Types[index]];
				colCriteria.Properties[index] = tableProperties;
			}

			// create the mapping dictionary.
			Dictionary<string, DataServiceCollectionMapping> mapDictionary = new Dictionary<string, DataServiceCollectionMapping>();
			if (queryExp != null)
			{
				foreach (string tableName in queryExp.GetQueryTables(null))
				{
					// Each queried table maps up its parent chain to the primary table, so the
					// server can join criteria on child tables.
					GetMapping(tableName, descriptor, mapDictionary, typeDictionary);
				}

				colCriteria.CollectionCriteria.TransactionTimeout = queryExp.QueryTimeout;
			}

			// Link columns are added to the type dictionary after the queried tables' mappings
			// exist; the property lists were copied above, and the server adds each mapping's
			// link columns when it joins the tables.
			UpdateTypeDictionaryWithLinkFields(mapDictionary, typeDictionary);

			//Add mapping for all the tables that are actually selected for response
			UpdateDictionariesWithSelectedTables(mapDictionary, typeDictionary, descriptor);

			colCriteria.Mappings = new List<DataServiceCollectionMapping>(mapDictionary.Values).ToArray();

			if (queryExp != null)
			{
				//Build the child criteria based on this condition
				WhereClauseBuilder criteriaBuilder = new WhereClauseBuilder(false, false); //Use Database culture and complex atributes
				IEnumerable<CriteriaExpression> expressions = queryExp.GetFinalExpression();
				criteriaBuilder.BuildWhereClause(expressions);

				if (!criteriaBuilder.IsEmpty)
				{
					colCriteria.CollectionCriteria.WhereClause = criteriaBuilder.WhereClause;
					colCriteria.CollectionCriteria.Arguments = criteriaBuilder.WhereClauseArgs.ToArray();
				}
				
				//Parse all criteria that have the nested form, i.e. a query expression as Operand and HasCondition operator.
				//We skip those that have no conditions specified.
				IEnumerable<CriteriaExpression> expressionsSubstqueries =
						WhereClauseBuilder.SubstituteExpression(expressions)
						.Where(ce => ce.Operand is QueryExpression && ce.Operator == QueryOperator.HasCondition)
						.Where(ce => ((QueryExpression)ce.Operand).Criteria != null
							&& ((QueryExpression)ce.Operand).Criteria.Count() > 0);
							
				//Append mappings extended with subqueries' mappings (only the first level expressions).
				colCriteria.Mappings = colCriteria.Mappings
					.Union(expressionsSubstqueries.Select(
						ce => new DataServiceCollectionMapping
							(
								ce.CriteriaType,
								WhereClauseBuilder.SubstituteTableName(
											((ce.Operand as QueryExpression).PrimaryObjectType),
											WhereClauseBuilder.GetTablePrefix(ce, null)),
								ce.FieldName,
								"GUID",
								false //Select all properties (the subqueries can't provide field mask)
							)
					))
					.ToArray();
			}

			//Add soritng definition
			colCriteria.CollectionCriteria.Sort = descriptor.GetSortingExpression(descriptor.MainTable);

			//Update options with the options passed in
			CollectionOptions options1 = CollectionOptions.EstimateKeyCount | CollectionOptions.IncludeKeys | CollectionOptions.NoReadOnlyInKeys;
			// These option flags mirror those in FetchQueryComplexData. Change both places
			// together.
			if ((options & DataFetchingOptions.IncludeRowVersions) == DataFetchingOptions.IncludeRowVersions) options1 |= CollectionOptions.IncludeRowVersions;
			if ((options & DataFetchingOptions.IncludeExtendedSelectionOptions) == DataFetchingOptions.IncludeExtendedSelectionOptions) options1 |= CollectionOptions.IncludeExtendedSelectionOptions;
			if ((options & DataFetchingOptions.NoLockCollection) == DataFetchingOptions.NoLockCollection) options1 |= CollectionOptions.NoLockCollection;
			colCriteria.CollectionCriteria.CollectionOptions = options1;
			return colCriteria;
		}

		/// <summary>
		/// Fetches the actual complex data according to the current complex columns
		/// </summary>
		/// <param name="descriptor">Descriptor defining the fetching structure</param>
		/// <param name="fieldMask"></param>
		/// <param name="queryExp"></param>
		/// <param name="culture"></param>
		/// <param name="allowAsync"></param>
		/// <param name="primaryOnly">If true, no other objects in the complex collection will be fetched, regardless of the descriptor</param>
		/// <returns></returns>
		protected IComplexDataServiceCollection FetchQueryComplexData(DataDescriptor descriptor,
		DataDescriptor.ExtendedColumnFlags fieldMask, QueryExpression queryExp,
			CultureInfo culture, DataFetchingOptions options, Boolean allowAsync, Boolean primaryOnly = false)
		{
			ComplexDataServiceCollection resultCollection = null;
			try
			{
				IEnumerable<string> queryTables = null;
				ArrayList where = null;

				//Update options with the options passed in
				CollectionOptions options1 = CollectionOptions.EstimateKeyCount | CollectionOptions.IncludeKeys | CollectionOptions.NoReadOnlyInKeys;

				// This is the same child-criteria flag adjustment as in CreateCollectionCriteria;
				// that method receives the updated options.
				if ((queryExp != null) && queryExp.ApplyCriteriaToChildTables)
					options |= DataFetchingOptions.IncludeExtendedSelectionOptions;

				AdjustFetcherParameters(descriptor, ref queryExp, ref options);

				//Set the types to be converted on the server
				string mainTableName = descriptor.MainTable;
				if (queryExp != null)
				{
					queryTables = queryExp.GetQueryTables(null);
					where = queryExp.WhereArgs;
				}
				else
				{
					// With no query, a bare expression holding only the primary type is created,
					// so primaryOnly below can still name the primary type.
					queryExp = new QueryExpression();
					queryExp.PrimaryObjectType = descriptor.PrimaryObjectType;
					where = new ArrayList();
				}

				//Set the types that has to be converted to string
				Dictionary<System.Type, System.Type> typesToConvert = new Dictionary<System.Type, System.Type>();
				typesToConvert.Add(typeof(Enum), typeof(string));
				typesToConvert.Add(typeof(TimeSpan), typeof(string));

				if ((options & DataFetchingOptions.IncludeRowVersions) == DataFetchingOptions.IncludeRowVersions) options1 |= CollectionOptions.IncludeRowVersions;
				if ((options & DataFetchingOptions.IncludeExtendedSelectionOptions) == DataFetchingOptions.IncludeExtendedSelectionOptions) options1 |= CollectionOptions.IncludeExtendedSelectionOptions;
				if ((options & DataFetchingOptions.NoLockCollection) == DataFetchingOptions.NoLockCollection) options1 |= CollectionOptions.NoLockCollection;

				ComplexCollectionCriteria colCriteria = CreateCollectionCriteria(descriptor, fieldMask, queryExp, options);
				// primaryOnly cuts the requested types down to the primary type alone. The
				// mappings built for the other types are left in the criteria.
				if ((colCriteria.Types != null) && primaryOnly && (colCriteria.Types.Length > 1))
				{
					colCriteria.Types = new string[] { queryExp.PrimaryObjectType };
				}

				//No paging to be used
				colCriteria.CollectionCriteria.PageNumber = 0; //This will skip the paging

				//Try and fetch the complex collection
				resultCollection = this.ClientServerConnection.FindComplexCollection(colCriteria, typesToConvert,
						new LocalizationInfo(culture, System.TimeZone.CurrentTimeZone)) as ComplexDataServiceCollection;

				// When async is not allowed, the calling thread blocks, polling every 50 ms until
				// the server marks the collection complete. There is no timeout, so this waits
				// forever if the server never sets the flag.
				if ((resultCollection != null) && !allowAsync)
				{
					//Check for the search complete flag .. 
					while (!resultCollection.CompleteComplexCollection)
					{
						Thread.Sleep(50);
					}
				}
			}
			catch (DataServiceException) { } //Just catch the service exceptions

			return resultCollection;
		}

		/// <summary>
		/// Builds a chain of mapping to the parents from the given type
		/// </summary>
		/// <param name="mainType">Type of the table to start with</param>
		/// <param name="desc">Descriptor to read all the necessary info from</param>
		/// <param name="mapDictionary">Descriptor is placed here</param>
		private void GetMapping(string mainType, DataDescriptor desc, Dictionary<string, DataServiceCollectionMapping> mapDictionary, Dictionary<string, String[]> typeDictionary)
		{
			List<string> propertyNameList = new List<string>();

			// This recurses upward one parent at a time. It stops at the root, or when
			// AppendMapping finds the relation already mapped or missing.
			ExtendedDataTable parentExtTable = desc.FindParentTableName(mainType);
			if (parentExtTable != null)
			{
				string parentName = parentExtTable.Table.TableName;
				if (this.AppendMapping(mainType, parentName, desc, mapDictionary))
				{
					GetMapping(parentName, desc, mapDictionary, typeDictionary);
				}
			}
		}

		/// <summary>
		/// Appends mapping description to the given dictionaries
		/// </summary>
		/// <param name="mainType">Name of the child</param>
		/// <param name="parentType">Name of the parent.</param>
		/// <param name="desc">Descriptor to read the data from</param>
		/// <param name="mapDictionary">Mapping dictionary to append</param>
		/// <returns>true if appended, otherwise false</returns>
		private bool AppendMapping(string mainType, string parentType, DataDescriptor desc,
			Dictionary<string, DataServiceCollectionMapping> mapDictionary)
		{
			bool appended = false;
			if ((mainType != null) && (parentType != null))
			{
				string name = this.MakeRelationName(parentType, mainType);
				DataRelation relation = desc.DataSchema.Relations[name];
				// The relation name is used as the dictionary key, so each parent-child pair is
				// mapped once. This also ends the recursion in GetMapping when the chain loops.
				if ((relation != null) && !mapDictionary.ContainsKey(name))//Prevent endless loops
				{
					string childLinkProperties = "";
					string parentLinkProperties = "";
					for (int index = 0; index < relation.ChildColumns.Length; index++)
					{
						// Link columns are joined with commas in relation order. For example,
						// columns A and B give "A,B"; the child and parent lists must line up by
						// position.
						childLinkProperties = childLinkProperties + (index > 0 ? "," : "") + relation.ChildColumns[index].ColumnName;
					}
					for (int index = 0; index < relation.ParentColumns.Length; index++)
					{
						parentLinkProperties = parentLinkProperties + (index > 0 ? "," : "") + relation.ParentColumns[index].ColumnName;
					}
					DataServiceCollectionMapping map = new DataServiceCollectionMapping(parentType, mainType, parentLinkProperties, childLinkProperties, false);//parent, child, link properties ...

					mapDictionary.Add(name, map);
					appended = true;
				}
			}
			return appended;
		}

		/// <summary>
		/// Adds the field names based on the linkProperties that are defined in the Mapping dictionary
		/// </summary>
		/// <param name="typeDictionary"></param>
		private void UpdateTypeDictionaryWithLinkFields(Dictionary<string, DataServiceCollectionMapping> mapDictionary, Dictionary<string, string[]> typeDictionary)
		{
			// The keys are copied first because typeDictionary is written to inside the loop, and
			// changing a dictionary while enumerating its Keys throws.
			List<string> keysList = new List<string>();

			foreach (string typeName in typeDictionary.Keys)
			{
				keysList.Add(typeName);
			}

			foreach (string keyString in keysList)
			{
				string[] valueString = typeDictionary[keyString];

				List<string> columnList = new List<string>(valueString);

				foreach (DataServiceCollectionMapping map in mapDictionary.Values)
				{
					if (map.ChildTypeFullName == keyString.ToString())
					{
						foreach (string uniqueName in map.ChildLinkProperties)
						{
							if (!columnList.Contains(uniqueName))
							{
								columnList.Add(uniqueName);
							}
						}
					}
					if (map.ParentTypeFullName == keyString.ToString())
					{
						foreach (string uniqueName in map.ParentLinkProperties)
						{
							if (!columnList.Contains(uniqueName))
							{
								columnList.Add(uniqueName);
							}
						}
					}
					// The entry is rewritten after each mapping; the final write holds the union
					// of all link columns for this type.
					typeDictionary[keyString] = columnList.ToArray();
				}
			}
		}

		/// <summary>
		/// Adds Any selected tables to the dictionaries, if they are not there (including all parents up to the primary table)
		/// </summary>
		/// <param name="mapDictionary"></param>
		/// <param name="typeDictionary"></param>
		/// <param name="desc"></param>
		private void UpdateDictionariesWithSelectedTables(Dictionary<string, DataServiceCollectionMapping> mapDictionary, Dictionary<string, string[]> typeDictionary, DataDescriptor desc)
		{
			List<ExtendedDataTable> selectedTables = desc.SelectedTables;
			foreach (var selectedTable in selectedTables)
			{
				ExtendedDataTable parentExtTable = desc.FindParentTableName(selectedTable.Table.TableName);
				if (parentExtTable != null)
				{
					this.AppendMapping(selectedTable.Table.TableName, parentExtTable.Table.TableName, desc, mapDictionary);
				}
			}
		}

		/// <summary>
		/// Makes a type dictionary - dictionary that describes what fields are to be converted for any given type
		/// </summary>
		/// <param name="descriptor">Descriptor to read data from</param>
		/// <param name="fieldMask">Field mask to filter the fields with</param>
		/// <returns>Dictionary that contains the names of the tables as keys and arrays of properties defined</returns>
		private Dictionary<string, string[]> MakeTypeDictionary(DataDescriptor descriptor, DataDescriptor.ExtendedColumnFlags fieldMask)
		{
			Dictionary<string, string[]> typeDictionary = new Dictionary<string, string[]>();

			foreach (ExtendedDataTable table in descriptor.SelectedTables)
			{
				string typeName = table.Table.TableName;
				if (!typeDictionary.ContainsKey(typeName))
				{
					string[] columnNames = GetTableColumns(descriptor, table, fieldMask);
					typeDictionary.Add(typeName, columnNames);
				}
			}
			return typeDictionary;
		}

		/// <summary>
		/// Gets the column string array of all the columns in the given table with the given flags and some adjustments
		/// </summary>
		/// <param name="descriptor"></param>
		/// <param name="table"></param>
		/// <param name="fieldMask"></param>
		/// <returns></returns>
		private string[] GetTableColumns(DataDescriptor descriptor, ExtendedDataTable table, DataDescriptor.ExtendedColumnFlags fieldMask)
		{
			List<string> columnNames = descriptor.GetColumns(table.Table.TableName, fieldMask, 0);

			//Add the persistent names for all lookupIds if the lookup ids are present
			foreach (LookUpIDAttribute lookupIdAttribute in table.ClassType.GetCustomAttributes(typeof(LookUpIDAttribute), true))
			{
				// Persist properties of a lookup ID are added only when the lookup property itself
				// was selected by the field mask.
				if (columnNames.Contains(lookupIdAttribute.PropertyName))
				{
					if (!String.IsNullOrEmpty(lookupIdAttribute.PersistProperty) && !columnNames.Contains(lookupIdAttribute.PersistProperty))
						columnNames.Add(lookupIdAttribute.PersistProperty);
					if (!String.IsNullOrEmpty(lookupIdAttribute.PersistentTypeProperty) && !columnNames.Contains(lookupIdAttribute.PersistentTypeProperty))
						columnNames.Add(lookupIdAttribute.PersistentTypeProperty);
				}
			}

			return columnNames.ToArray();
		}

		/// <summary>
		/// Adds a new DataTable from the IDataServiceObject with type defined by the paramter
		/// </summary>
		/// <param name="objectType"></param>
		/// <param name="ds"></param>		
		protected void CreateDataSet(Type objectType, ref DataSet ds)
		{
			//Empty the stack of the names
			Stack<string> loadedTypes = new Stack<string>(10);

			//Create (by the recursion) the dataset
			this.CreateDataSet(objectType, objectType.FullName, loadedTypes, ref ds);
		}

		/// <summary>
		/// Actual method that creates a recursive table structure
		/// </summary>
		/// <param name="objectType"></param>
		/// <param name="tableName"></param>
		/// <param name="loadedTypes"></param>
		/// <param name="ds"></param>
		private void CreateDataSet(Type objectType, string tableName, Stack<string> loadedTypes, ref DataSet ds)
		{
			Object[] attributes = objectType.GetCustomAttributes(true);
			IEnumerable<ChildCollectionAttribute> relations = attributes.OfType<ChildCollectionAttribute>();
			bool useQNameInChildTables =
				attributes.OfType<ConfigurableClassAttribute>().FirstOrDefault(attr => attr.UseQNameInChildTables) != null;
			loadedTypes.Push(objectType.FullName);
			//Make relations 
			foreach (ChildCollectionAttribute relation in relations.Select((attr, index) => { attr.ChildOrder = (attr.ChildOrder != 0 ? attr.ChildOrder : index * 1000); return attr; }).OrderBy(attr => attr.ChildOrder))
			{
				Type childType = TypeManager.Instance[relation.ChildObjectType];
				if (!loadedTypes.Contains(relation.ChildObjectType) && (childType != null))
				{
					bool parentsFound = true;
					ExtendedDataTable childTable = this.CreateTable(childType, relation);
					int parentIndex = 0;
					int childIndex = 0;
					DataColumn[] parentId = new DataColumn[relation.ParentObjectID.GetLength(0)];
					foreach (string propName in relation.ParentObjectID)
					{
						// A parent key property that is not yet a column is added from the parent
						// type's property descriptor.
						if (!ds.Tables[tableName].Columns.Contains(propName))
						//A special case: Tree nodes, they use direct parent assignment...
						{
							LocalDataProperty property = new LocalDataProperty();
							PropertyDescriptor descriptor = TypeDescriptor.GetProperties(objectType)[propName];
							if (descriptor != null)
							{
								property = new LocalDataProperty(descriptor, null);
							}
							if (property.PropertyType != null)
							{
								ExtendedDataColumn column = new ExtendedDataColumn(new DataColumn(property.Name, property.PropertyType));
								property.CopyTo(column);
								if (property.Size >= 0)
								{
									column.Column.MaxLength = property.Size;
								}
								if (!ds.Tables[tableName].Columns.Contains(column.Column.ColumnName))
								{
									ds.Tables[tableName].Columns.Add(column);
								}
							}
						}
						DataColumn parentIdColumn = ds.Tables[tableName].Columns[propName];
						if (parentIdColumn != null)
						{
							parentId[parentIndex++] = parentIdColumn;
						}
						else
						{
							// If any parent or child key column is missing, the child table and
							// its relation are skipped entirely.
							parentsFound = false;//Kill the processing for this tabke
						}
					}
					DataColumn[] childId = new DataColumn[relation.ChildObjectID.GetLength(0)];
					foreach (string propName in relation.ChildObjectID)
					{
						if (childTable.Table.Columns.Contains(propName))
						{
							childId[childIndex++] = childTable.Table.Columns[propName];
						}
						else
						{
							parentsFound = false;//Kill the processing for this tabke
						}
					}

					if (parentsFound)
					{
						// Child table names are qualified by the parent table when the parent type
						// asks for it. This lets the same child type sit under different parents
						// without name collisions.
						if (useQNameInChildTables && (parentId.Length > 0))
						{
							childTable.Table.TableName = DataDescriptor.MakeTableQName(parentId[0].Table, childTable.Table.TableName);
						}
						DataDescriptor.AppendTable(ds, childTable, true);
						string relationName = DataDescriptor.MakeRelationName(tableName, childTable.Table.TableName);
						DataRelation dataRelation = new DataRelation(relationName, parentId, childId);
						ds.Relations.Add(dataRelation);
						// Recursion uses the child table's final, possibly qualified name, so its
						// own children relate to the right table.
						this.CreateDataSet(childType, childTable.Table.TableName, loadedTypes, ref ds);
					}
				}
			}
			// Pop the type after its subtree is done so sibling branches may load it again.
			loadedTypes.Pop();
		}

		/// <summary>
		/// Makes a relation name from types
		/// </summary>
		/// <param name="parentType"></param>
		/// <param name="childType"></param>
		/// <returns></returns>
		protected string MakeRelationName(Type parentType, Type childType)
		{
			return this.MakeRelationName(parentType.FullName, childType.FullName);
		}

		/// <summary>
		/// Makes a relation name from types names
		/// </summary>
		/// <param name="parentType"></param>
		/// <param name="childType"></param>
		/// <returns></returns>
		protected string MakeRelationName(string parentType, string childType)
		{
			return DataDescriptor.MakeRelationName(parentType, childType);
		}

		protected ExtendedDataTable CreateTable(Type ObjectType, ChildCollectionAttribute childAttribute)
		{
			DataTable table = new DataTable();
			ExtendedDataTable edt = new ExtendedDataTable(table);
			// The QName flag is read from the type's own ConfigurableClassAttribute; CreateDataSet
			// later uses it to qualify child table names.
			edt.UseQName = ObjectType.GetCustomAttributes(true).OfType<ConfigurableClassAttribute>().FirstOrDefault(attr => attr.UseQNameInChildTables) != null;

			SpecialProperties specialProperties = new SpecialProperties();

			//Update SpecialProperties using the LookUpIDAttribute
			foreach (LookUpIDAttribute lookUpIDAttribute in ObjectType.GetCustomAttributes(typeof(LookUpIDAttribute), true))
			{
				if (lookUpIDAttribute.CreateVirtualProperty)
				{
					specialProperties[lookUpIDAttribute.PropertyName] = new LocalDataProperty(lookUpIDAttribute);
				}
			}

			//Update SpecialProperties using the ImportHelperPropertyAttribute
			foreach (ImportHelperPropertyAttribute importHelperPropertyAttribute in ObjectType.GetCustomAttributes(typeof(ImportHelperPropertyAttribute), true))
			{
				specialProperties[importHelperPropertyAttribute.PropertyName] = new LocalDataProperty(ObjectType, importHelperPropertyAttribute);
			}

			table.TableName = ObjectType.FullName;
			if (childAttribute != null)
			{
				edt.AccessLevel = childAttribute.Access;
			}
			ArrayList columns = new ArrayList();
			foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(ObjectType))
			{
				LocalDataProperty localProp = new LocalDataProperty(property, specialProperties);

				if (localProp.PropertyType != null)
				{
					columns.Add(localProp);
				}
				if (childAttribute != null)
				{
					foreach (string child in childAttribute.ChildObjectID)
					{
						if (property.Name == child)
						{
							LocalDataProperty childProp = new LocalDataProperty(property, specialProperties);

							if (childProp.PropertyType != null)
							{
								columns.Add(childProp);
							}
						}
					}
				}
			}
			foreach (LocalDataProperty property in specialProperties.Values)
			{
				// Special properties with no matching real property are added as virtual columns.
				// Equality is by name, so a real property of the same name wins.
				if (!columns.Contains(property))
				{
					columns.Add(property);
				}
			}
			// Sorting by the name weight puts Name, Description, GUID, then other *GUID* names
			// first, and the rest alphabetically. TabOrder follows this order from 1.
			columns.Sort();
			int tabOrder = 0;
			foreach (LocalDataProperty property in columns)
			{
				if (property.PropertyType != null)
				{
					ExtendedDataColumn column = new ExtendedDataColumn(new DataColumn(property.Name, property.PropertyType));
					property.CopyTo(column);
					column.TabOrder = (++tabOrder);
					if (property.Size >= 0)
					{
						column.Column.MaxLength = property.Size;
					}
					if (!table.Columns.Contains(column.Column.ColumnName))
					{
						table.Columns.Add(column);
					}
				}
			}

			return edt;
		}
		#endregion

		private class SpecialProperties : Dictionary<string, LocalDataProperty>
		{
		}

		private class LocalDataProperty : IComparable
		{
			public readonly Type PropertyType;
			public readonly string Name = "";
			public readonly int Size = -1;
			public readonly bool IsPersistent;
			public readonly bool IsPrimaryKey;
			public readonly bool IsIndex;
			public readonly bool IsUserSelectable;
			public readonly bool IsReadOnly;
			public readonly bool IsNoAccess;
			public readonly bool IsHidden;
			public readonly bool IsObjectKey;
			public readonly bool IsExportable;
			public readonly bool IsImportable;
			public readonly bool IsMatchable;
			public readonly bool IsTranslatable;
			public readonly bool IsSortable;
			public readonly bool IsQueryable;
			public readonly DateTimeKind DatabaseDateTimeKind;
			public readonly DateTimeKind DysplayDateTimeKind;
			public readonly DbType? DbType;

			private static String _SUBSTRING_NAME = "Name";
			private static String _SUBSTRING_DESCRIPTION = "Description";
			private static String _SUBSTRING_GUID = "GUID";

			public int CompareTo(object obj)
			{
				int result = 0;
				LocalDataProperty param = obj as LocalDataProperty;
				if ((param != null) && (param.Name != null) && (Name != null))
				{
					// Weights run from 1 for "Name" to 5 for everything else. A lower weight sorts
					// first, and equal weights fall back to an ordinal-style string comparison.
					result = this.GetNameWaight(Name) - GetNameWaight(param.Name);
					if (result == 0)
					{
						result = Name.CompareTo(param.Name);
					}
				}
				return result;
			}

			public override bool Equals(object obj)
			{
				bool result = base.Equals(obj);
				LocalDataProperty param = obj as LocalDataProperty;
				if (!result && param != null)
				{
					// Two instances are equal when their names match. This drives the Contains
					// checks on the column list and matches GetHashCode.
					result = Equals(Name, param.Name);
				}
				return result; //We'll use the name to return equals here
			}

			public override int GetHashCode()
			{
				if (Name == null)
					return base.GetHashCode();
				return Name.GetHashCode(); //Just the name hash will do
			}

			private int GetNameWaight(string name)
			{
				int result = 5;
				if (name.Equals(_SUBSTRING_NAME))
				{
					result = 1;
				}
				else if (name.Equals(_SUBSTRING_DESCRIPTION))
				{
					result = 2;
				}
				else if (name.Equals(_SUBSTRING_GUID))
				{
					result = 3;
				}
				else if (name.Contains(_SUBSTRING_GUID))
				{
					result = 4;
				}
				return result;
			}

			public LocalDataProperty()
			{
			}

			public LocalDataProperty(PropertyDescriptor property, SpecialProperties specialProperties)
			{
				if (property != null)
				{
					this.Name = property.Name;
					this.PropertyType = property.PropertyType;

					if (property.PropertyType == typeof(ObjectKey))
					{
						IsObjectKey = true;
					}

					//Default is to do not assign, but export
					IsExportable = true;
					// Read-only properties start as not importable; UDF properties are the
					// exception.
					IsImportable = !property.IsReadOnly; //Don't survive the read-only properties

					//Make sure UDF properties are importable
					if (!IsImportable)
					{
						DataPropertyDescriptor descriptor = property as DataPropertyDescriptor;
						if ((descriptor != null) && descriptor.isUdf)
						{
							IsImportable = true;
						}
					}

					bool isMatchable = false;
					bool isConfImportable = false;
					bool isConfNonImportable = false;
					bool? confExportable = null;
					bool? confSortable = null;
					bool? confQueryable = null;
					bool hasPersistentAttr = false;

					IsUserSelectable = DataUtilities.IsUserSelectable(property) != UserSelectableParams.False;
					IsReadOnly = property.IsReadOnly || DataUtilities.IsUserSelectable(property) == UserSelectableParams.ReadOnly;

					//Take over the settings of the special property with the same name
					if (specialProperties != null)
					{
						LocalDataProperty specialProperty = null;
						// A lookup or import-helper virtual property with the same name supplies
						// defaults, which the attributes on the property can then override.
						if (specialProperties.TryGetValue(Name, out specialProperty))
						{
							isConfImportable = specialProperty.IsImportable;
							confExportable = specialProperty.IsExportable;
							confSortable = specialProperty.IsSortable;
							confQueryable = specialProperty.IsQueryable;
						}
					}

					foreach (Attribute attr in property.Attributes)
					{
						if (attr is ConfigurableAttribute)
						{
							ConfigurableAttribute confAttr = attr as ConfigurableAttribute;
							if (confAttr.ConfigurableParam == ConfigurableParams.NotExportable ||
								 confAttr.ConfigurableParam == ConfigurableParams.NonImportableAndMatchable)
							{
								confExportable = false; //Property definition overrides this
							}
							if (confAttr.ConfigurableParam == ConfigurableParams.Exportable ||
								 confAttr.ConfigurableParam == ConfigurableParams.ImportableAndMatchable)
							{
								confExportable = true; //Property definition overrides this
							}
							if (confAttr.ConfigurableParam == ConfigurableParams.NotImportable ||
								 confAttr.ConfigurableParam == ConfigurableParams.NonImportableAndMatchable)
							{
								isConfNonImportable = true;
							}
							if (confAttr.ConfigurableParam == ConfigurableParams.Importable ||
								 confAttr.ConfigurableParam == ConfigurableParams.ImportableAndMatchable)
							{
								isConfImportable = true;
							}
							if (confAttr.ConfigurableParam == ConfigurableParams.Matchable)
							{
								isMatchable = true;
							}
						}

						//Get Special parameters for the properties
						DynamicViewAttribute viewAttr = attr as DynamicViewAttribute;
						if (viewAttr != null)
						{
							//Keep the display kind here
							DysplayDateTimeKind = viewAttr.DateTimeKind;

							IsTranslatable = viewAttr.ColumnType == DynamicViewColumnType.Translatable;
							if (viewAttr.ColumnType == DynamicViewColumnType.Date)
							{
								DbType = System.Data.DbType.Date;
							}
							if (viewAttr.ColumnType == DynamicViewColumnType.Time)
							{
								DbType = System.Data.DbType.Time;
							}
						}

						//This can span for both mobile and non-mobile object - only selectable if the object is not managed
						PropertyCacheEnabledAttribute cachedPropAttr = attr as PropertyCacheEnabledAttribute;
						if ((cachedPropAttr != null) && (cachedPropAttr.RequiredProperties != null))
						{
							hasPersistentAttr = true;
							// A cached property becomes sortable when at least one of its required
							// properties is persistent and not a byte array. This is checked only
							// if nothing set the option earlier.
							if (confSortable == null)
							{
								//Use the attribute to determine the sortable option
								foreach (string reqPropName in cachedPropAttr.RequiredProperties)
								{
									PropertyInfo reqProp = property.ComponentType.GetProperty(reqPropName);
									bool isPersistent = (reqProp != null) && (reqProp.GetCustomAttributes(typeof(PersistentPropertyAttribute), true).Length > 0);
									if (isPersistent && (reqProp.PropertyType != typeof(byte[])))
									{
										confSortable = true;
										break;
									}
								}
							}
						}

						FieldPrivilegeAttribute privilegeAttr = attr as FieldPrivilegeAttribute;
						if (privilegeAttr != null)
						{
							FieldPrivilege privilege = privilegeAttr.Privilege;
							IsNoAccess = privilege == FieldPrivilege.FieldNoAccess;
							if (privilege == FieldPrivilege.FieldReadOnly)
							{
								IsReadOnly = true;
							}
						}

						if (attr is QueryValueAdapterAttribute)
						{
							confQueryable = true;
						}
					}

					//Check the override types defined in the parent types (aka inherited attributes...)
					for (Type type = property.ComponentType; !IsPersistent && !type.Equals(typeof(DataServiceObject).BaseType); type = type.BaseType)
					{
						PropertyDescriptor overrideProperty = TypeDescriptor.GetProperties(type)[property.Name];
						if (overrideProperty != null)
						{
							PersistentPropertyAttribute persistAttribute = overrideProperty.Attributes[typeof(PersistentPropertyAttribute)] as PersistentPropertyAttribute;
							if (persistAttribute != null)
							{
								confSortable = property.PropertyType != typeof(byte[]);
								if (confExportable == null)//It should be set to true by default
								{
									confExportable = true;
								}
								IsPersistent = true;
								IsPrimaryKey = persistAttribute.PrimaryKey;
								IsIndex = persistAttribute.IsIndex;
								if (property.PropertyType.Equals(typeof(string)))
								{
									this.Size = persistAttribute.Size;
								}

								this.DatabaseDateTimeKind = persistAttribute.DateTimeKind;
								if (!DbType.HasValue)
								{
									DbType = persistAttribute.DbType;
								}
							}
						}
					}

					//Apply configuration based on attributes
					IsExportable = IsExportable && (confExportable ?? IsUserSelectable);   //Exportable based on ConfigurableAttribute or User Selectable
					// Columns that are neither persistent nor cached, and ClassType, are never
					// exported, whatever the attributes say.
					if (!IsPersistent && !hasPersistentAttr || (property.Name == "ClassType"))
					{
						IsExportable = false;
					}
					IsMatchable = isMatchable;

					if (!IsReadOnly)
					{
						IsReadOnly = property.IsReadOnly;
					}
					if (IsNoAccess)
					{
						IsHidden = true;
					}
					// Matchable properties keep the importability worked out so far; only
					// non-matchable ones apply the configurable import overrides.
					if (IsImportable && !isMatchable)
					{
						if (isConfNonImportable)
						{
							IsImportable = false;
						}
						else if (!isConfImportable)
						{
							IsImportable = (IsPersistent || ((!IsReadOnly) && IsUserSelectable));
						}
					}

					//Get default property converter
					if (IsImportable &&
						  (property.PropertyType != typeof(Type)) &&
						  (property.PropertyType != typeof(ObjectKey)) &&
						  (property.PropertyType != typeof(byte[])) &&
						  !RuntimeEnum.IsRuntimeEnum(property.PropertyType))
					{
						TypeConverter p = TypeDescriptor.GetConverter(property.PropertyType);
						if ((p == null) || (!p.CanConvertFrom(typeof(string))))
						{
							IsImportable = false;
						}
					}


					this.IsSortable = confSortable ?? false;

					// Persistent, user-selectable and non-translatable properties are always
					// queryable. Others need a QueryValueAdapter or a special property to be.
					this.IsQueryable = ((IsPersistent && IsUserSelectable) && !this.IsTranslatable) ? true : (confQueryable ?? false);
				}
			}

			public LocalDataProperty(LookUpIDAttribute lookupProperty)
			{ 
				this.PropertyType = typeof(ObjectKey);
				this.Name = lookupProperty.PropertyName;
				this.IsUserSelectable = lookupProperty.IsUserSelectable;
				this.IsQueryable = lookupProperty.IsUserSelectable;
				this.IsReadOnly = true;
				this.IsObjectKey = true;
				this.IsSortable = true;
				this.IsExportable = lookupProperty.IsExportable;
				this.IsImportable = lookupProperty.IsImportable;
			}

			public LocalDataProperty(Type targetType, ImportHelperPropertyAttribute helperProperty)
			{
				this.PropertyType = helperProperty.PropertyType;
				this.Name = helperProperty.PropertyName;
				this.IsExportable = targetType.GetProperty(helperProperty.PropertyName) != null;
				this.IsImportable = true;
				this.IsHidden = helperProperty.IsHidden;
			}

			public void CopyTo(ExtendedDataColumn column)
			{
				column.IsPersistent = IsPersistent;
				column.IsPrimaryKey = IsPrimaryKey;
				column.IsUserSelectable = IsUserSelectable;
				column.IsReadOnly = IsReadOnly;
				column.IsNoAccess = IsNoAccess;
				column.IsObjectKey = IsObjectKey;
				column.IsHidden = IsHidden;
				column.IsExportable = IsExportable;
				column.IsImportable = IsImportable;
				// Besides an explicit Matchable flag, any importable index or Guid column counts
				// as matchable.
				column.IsMatchable = IsMatchable || (IsImportable && (IsIndex || column.Column.DataType == typeof(Guid)));
				column.IsTranslatable = IsTranslatable;
				column.IsSortable = IsSortable;
				column.IsQueryable = IsQueryable;
				column.DbType = DbType;

				//Set date time kind
				if (typeof(DateTime).IsAssignableFrom(column.Column.DataType))
				{
					column.Column.DateTimeMode = DatabaseDateTimeKind == DateTimeKind.Utc ? DataSetDateTime.Utc : DataSetDateTime.Unspecified;
					// UTC storage gives a UTC column, unless the display kind is the same; in that
					// case Unspecified is kept so no conversion happens.
					if (DatabaseDateTimeKind == DysplayDateTimeKind)
					{
						column.Column.DateTimeMode = DataSetDateTime.Unspecified;
					}
				}
			}
		}
	}
}
