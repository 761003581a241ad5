namespace LanneDex.CrossFire.Common.Objects
{
    using TORLEVO.Enterprise.Common.Journal;
    using TORLEVO.Enterprise.Common.Services;
    using LogMessageFormats;

    using Microsoft.SqlServer.Types;

    using Properties;

    using LanneDex.CrossFire.Common;
    using LanneDex.CrossFire.Common.Actions;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Shared;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Data.SqlTypes;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Security.Principal;
    using System.Text;
    using System.Xml;

    using ClientServerConnection = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection;
    using Microsoft.Synchronization.Data;

    /// <summary>
    /// Represents a dynamic view.
    /// </summary>
    [PersistentClass("DynamicView", false)]
    [ClassDescription(typeof(DynamicView), "DynamicViewDescription")]
    [LookUpID("ViewObjectKey", "ViewObjectType", false, IsExportable = false, IsImportable = false)]
    [LookUpID(typeof(LanneDex.CrossFire.Common.Objects.Query), "DataQualifierObject", "DataQualifier", "ObjectID", "Name")]
    [UserSelectable]
    [LookUpID(typeof(LanneDex.CrossFire.Common.Objects.Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    [PredefinedIdImportHelper]
    [Guid("365E360B-8C20-45E2-90A6-A9AD5BCD02FB")]
    public class DynamicView : DataServiceObject, IDynamicView
    {
        #region Private Data


		private string _whereClause;
		private LanneDex.CrossFire.Common.Shared.QueryExpression _query;
		private object[] _whereArgs;
		private List<string> _savedColumnList;
        private DataContractSerializer _serializer = null;
		#endregion
		//---------------------------------------------------
		//---------------------------------------------------
		#region Cross Reference Types


		[PropertyCacheEnabled("PartitionID")]
		[ToolTipText(typeof(DynamicView), "PartitionToolTipText")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetail)]
		[UserSelectable(UserSelectableParams.Updateable)]
		[Configurable(ConfigurableParams.Importable
			| ConfigurableParams.Exportable)]
        [UserInterfaceProperty(
         ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl",
         QuickSearch = false)]
		public ObjectKey PartitionKey
		{
			get
			{
				if(this.PartitionID < 1)
					return new ObjectKey(typeof(Partition), 0);
				else
					return new ObjectKey(typeof(Partition), this.PartitionID);
			}
			set
			{
				if(	(value == null) ||
					(value.Values == null) ||
					(value.Values[0] == null))
				{
					this.PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
				}
				else
					this.PartitionID = (int)value.Values[0];
			}
		}

#endregion

		//---------------------------------------------------

		#region Public Properties


		/// <summary>
		/// Gets or sets a where clause.
		/// </summary>
		/// <value><c>string value:</c>
		/// Represents a text-based where clause that is applied to the dynamic view of object
		/// my specifying one or more criterion.</value>
	    [UserSelectable(UserSelectableParams.Insertable)]
		[ToolTipText(typeof(DynamicView), "DynamicViewWhereClauseToolTipText")]
		public string WhereClause
		{
			get { return _whereClause; } set {_whereClause = value;}
		}

		/// <summary>
		/// Gets or sets a query expression.
		/// </summary>
		/// <value><c>QueryExpression value:</c>
		/// Represents one or more criterion that are applied when finding the object, these
		/// use the index information to improve performance.  When specifying the class type the
		/// full name (including the namespace) has to be used.
		/// e.x.
		/// new QueryExpression(typeof(XYZ), new CriteriaExpression[] { new IntCriteriaExpression(XYZProperty, MatchExpressionType.Equal, 1, CombineExpression.None)});
		/// new QueryExpression(typeof(XYZ), new CriteriaExpression[] { new IntCriteriaExpression(XYZProperty, MatchExpressionType.GreaterThan, 1, CombineExpression.And)});
		///</value>
        [UserSelectable(UserSelectableParams.Insertable)]
		[ToolTipText(typeof(DynamicView), "DynamicViewQueryExpressionToolTipText")]
		public LanneDex.CrossFire.Common.Shared.QueryExpression QueryExpression
		{
			get { return _query; } set {_query = value;}
		}


		/// <summary>
		/// Gets or sets a where args.
		/// </summary>
		/// <value><c>object[] value:</c>
		/// Represents the values for the replaceable parameters of the WhereClause.</value>
		[UserSelectable(UserSelectableParams.Insertable)]
		[ToolTipText(typeof(DynamicView), "DynamicViewWhereArgsToolTipText")]
		public object[] WhereArgs
		{
			get { return _whereArgs; } set {_whereArgs = value;}
		}


		/// <summary>
		/// Gets or sets a saved column list.
		/// </summary>
		/// <value><c>List&lt;string&gt; value:</c>
		/// Represents the list of saved columns.</value>
		public List<string> SavedColumnList
		{
			get { return _savedColumnList; } set {_savedColumnList = value;}
		}

		#endregion
		//---------------------------------------------------
		#region Other


		/// <summary>
		/// Gets or sets a data qualifier object.
		/// </summary>
		/// <value><c>ObjectKey value:</c>
		/// Represents a query object whose expression will be evaluated when objects are returned
		/// in this view's list.  This filter will be evaluated in addition to any qualifying where clause
		/// specified in this view object.</value>
        [PropertyCacheEnabled("DataQualifier")]
		[UserSelectable(UserSelectableParams.Updateable)]
        [UserInterfaceProperty(
            ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetail)]
		[ToolTipText(typeof(DynamicView), "DynamicViewQueryObjectToolTipText")]
		public ObjectKey DataQualifierObject
		{
			get { return new ObjectKey(typeof(Query), this.DataQualifier); }
			set 
			{
				if(value.ClassType == typeof(Query))
					this.DataQualifier = (int)value.Values[0];
			}
		}

		
		/// <summary>
		/// Gets a viewable object type.
		/// </summary>
		/// <value><c>String value:</c>
		/// Represents the View Object Type</value>
		[ToolTipText(typeof(DynamicView), "ViewableObjectTypeToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetail)]
		[UserSelectable(UserSelectableParams.Insertable)]
        [PropertyCacheEnabled("ViewObjectType")]
        [UserInterfaceProperty(
            ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox",
            QuickSearch = false)]
		public string ViewableObjectType
		{
			get
			{
				string retVal = "";
				//find the Type that is being viewed
				if (this.ViewObjectType != null)
				{
					Type theType = TypeManager.Instance[this.ViewObjectType];
					if (theType != null)
						retVal = theType.Name;
				}
				return retVal;
			}
		}


		/// <summary>
		/// Gets or sets a selection columns.
		/// </summary>
		/// <value><c>SelectionColumn[] value:</c>
		/// Represents the columns to be datasplayed an information about where
		/// to obtain the column information.</value>
		public SelectionColumn[] SelectionColumns
		{
			get
			{
				//convert the xml into an object
				List<SelectionColumn> Columns = this.GetSerializedColumnsXml();
				if (Columns == null)
					Columns = new List<SelectionColumn>();
				return Columns.ToArray();
			}
			set
			{
				this.XmlEncodedColumns = WriteSerializedColumnsXml(value);
			}
		}

		#endregion

		//---------------------------------------------------


		#region IDynamicView Members

		 


		/// <summary>
		/// Copies the view settings to another dynamic view.
		/// </summary>
		/// <param name="newObject">The view that receives the settings.</param>
		public override void CopyTo(IDataServiceObject newObject)
		{
			DynamicView copyTo = newObject as DynamicView;
			if (copyTo != null)
			{
				copyTo.CardView = this.CardView;
				copyTo.Columns = this.Columns;
				copyTo.DataQualifier = this.DataQualifier;
				copyTo.Description = this.Description;
				copyTo.EnableContextMenus = this.EnableContextMenus;
				copyTo.EnableFilterMode = this.EnableFilterMode;
				copyTo.EnableGroupByMode = this.EnableGroupByMode;
				copyTo.HighLightQualifier = this.HighLightQualifier;
				copyTo.RefreshInterval = this.RefreshInterval;
				copyTo.ShowListHeaders = this.ShowListHeaders;
				copyTo.SortingOrder = this.SortingOrder;
				copyTo.ViewObjectType = this.ViewObjectType;
				copyTo.XmlEncodedColumns = this.XmlEncodedColumns;
			}
		}
        public IDataServiceCollection GetCollection(IObjectFilter objectFilter = null)
        {
            //find the object type for the collection and the view name
            IDataServiceCollection retVal = null;
            Type objectType = TypeManager.Instance[this.ViewObjectType];
            string[] viewColumns = GetViewColumns();

            if(Partition.IsPartitionedSystem())
            {
                //
                //make sure that there is a non-null value in the partition key field.  If there is not
                //then there is no way to get a valid partition ID value.
                //
                DataQueryService dataService = new DataQueryService();
                DataDescriptor descriptor = dataService.CreateDefaultDescriptor(objectType);
                ExtendedDataColumn pColumn = descriptor.GetColumn(descriptor.MainTable, "PartitionKey");
                if(pColumn != null)
                {
                    bool alreadyAdded = false;
                    for(int index = 0; index < viewColumns.Length; index++)
                    {
                        if(viewColumns[index] == "PartitionKey")
                        {
                            alreadyAdded = true;
                            break;
                        }
                    }

                    if(!alreadyAdded)
                    {
                        //
                        //Add it on
                        //
                        string[] newViewColumns = viewColumns;
                        viewColumns = new string[newViewColumns.Length + 1];
                        for(int index = 0; index < newViewColumns.Length; index++)
                        {
                            viewColumns[index] = newViewColumns[index];
                        }
                        viewColumns[newViewColumns.Length] = "PartitionKey";
                    }
                }
            }

            //
            //create the dictionary with what types are present on the Client side
            //
            Dictionary<Type, Type> typeMap = new Dictionary<Type, Type>();
            typeMap.Add(typeof(Enum), typeof(string));


            //
            //find all the objects we need to return
            //
            if (this.DataQualifier == 0)
            {
                if (this.QueryExpression != null)
                {
                    DataQueryService dataService = new DataQueryService();
                    retVal = dataService.FetchQueryData(ApplyFilter(this.QueryExpression, objectFilter), viewColumns);
                }
                else if (_whereClause == null ||
                    _whereClause.Length == 0)
                {
                    DataQueryService dataService = new DataQueryService();
                    LanneDex.CrossFire.Common.Shared.QueryExpression expression = new LanneDex.CrossFire.Common.Shared.QueryExpression(objectType, null);
                    retVal = dataService.FetchQueryData(ApplyFilter(expression, objectFilter), viewColumns);
                }
                else
                {
                    retVal = ClientServerConnection.Instance.FindCollection(objectType, this._whereClause, this._whereArgs, viewColumns, CollectionOptions.Unlocked | CollectionOptions.Updateable | CollectionOptions.Empty, typeMap) as DataServiceCollection;
                }

            }
            else
            {
				Query query = ClientServerConnection.Instance.FindObject(this.DataQualifierObject, true) as Query;
                if (query != null)
                {
                    DataQueryService dataService = new DataQueryService();
                    retVal = dataService.FetchQueryData(ApplyFilter(query.QueryExpression, objectFilter), viewColumns);
                }
            }

            return retVal;
        }

        private LanneDex.CrossFire.Common.Shared.QueryExpression ApplyFilter(LanneDex.CrossFire.Common.Shared.QueryExpression expression, IObjectFilter filter)
        {
            LanneDex.CrossFire.Common.Shared.QueryExpression retVal = expression;
            if (filter != null)
            {
                retVal = filter.AdjustQueryExpression(expression);
            }
            return retVal;
        }

		/// <summary>
		/// Returns a list of columns to display.
		/// </summary>
		/// <returns><c>List&lt;string&gt;</c>
		/// Return a list of column to display in hte GeneralView object.</returns>
		public List<string> GetViewColumnsList()
		{
			if (SavedColumnList != null)
				return SavedColumnList;

			Type objectType = TypeManager.Instance[this.ViewObjectType];
			List<string> columnList = new List<string>();
			//if there are no view columns specified then we should default to the first two columns
			if (XmlEncodedColumns == null ||
				XmlEncodedColumns.Length == 0)
			{
				if (objectType != typeof(JournalLogBase) && !objectType.IsSubclassOf(typeof(JournalLogBase)))
				{
					columnList.Add("Name");
					columnList.Add("Description");
				}
			}
			else
			{
				//
				//if this is a journal object, include the IncidentGUID automatically
				// if the PrimaryObjectType isnt included, the base PrimaryObject property  
				// can't be built correctly in the Journal query
				//
				if (objectType == typeof(JournalLogBase) || objectType.IsSubclassOf(typeof(JournalLogBase)))
				{
					if (!columnList.Contains("IncidentGUID"))
						columnList.Add("IncidentGUID");
					if (!columnList.Contains("PrimaryObjectType"))
						columnList.Add("PrimaryObjectType");
				}
				// get the required tables for this view
				DataQueryService dataService = new DataQueryService();
				Type theType = TypeManager.Instance[this.ViewObjectType];
				DataDescriptor descriptor = dataService.CreateDefaultDescriptor(theType);
				SelectionColumn[] selectedColumns = this.SelectionColumns;

				foreach (SelectionColumn SelectionColumnsRow in selectedColumns)
				{
					ExtendedDataColumn ddCol = descriptor.GetColumn(theType.FullName, SelectionColumnsRow.Tag);
					if (ddCol != null && !ddCol.IsNoAccess && !columnList.Contains(SelectionColumnsRow.Tag))
					{
						columnList.Add(SelectionColumnsRow.Tag);
					}
				}


			}
			//show only the columns that are initialized in Columns, Since we need to hide some default columns.
			if (!DisplayViewColumnsOnly())
			{
				//use the core table information to determine the availablecolumns that
				//are userselectable. Basically what will show up in the ColumnSelectorPopup
				//The selected columns were alredy added above and this will add all other columns.
				List<String> columns = GetTableUserselectableColumns();
				foreach (string col in columns)
				{
					if (!columnList.Contains(col))
						columnList.Add(col);
				}
			}

			SavedColumnList = columnList;

			return columnList;
		}
       
        /// <summary>
		/// Returns a list of columns to display.
		/// </summary>
		/// <returns><c>List&lt;string&gt;</c>
		/// Return a list of column to display in hte GeneralView object.</returns>
		public string[] GetViewColumns()
		{
           List<string> columnList = GetViewColumnsList();
			if (columnList != null)
				return columnList.ToArray();
			return null;
		}


		/// <summary>
		/// ReturnsAll Table Userselectable Columns.
		/// </summary>
		/// <returns>
		/// <c>Returns a list of Userselectable column for the ViewObjectType on the core table.</c></returns>
		public List<string> GetTableUserselectableColumns()
		{
			List<string> selectableColumns = null;

			Type theType = TypeManager.Instance[this.ViewObjectType];
			// get the required tables for this view
			DataQueryService dataService = new DataQueryService();
			DataDescriptor descriptor = dataService.CreateDefaultDescriptor(theType);
			descriptor = dataService.CreateDefaultDescriptor(theType);
			selectableColumns = descriptor.GetColumns(descriptor.MainTable, DataDescriptor.ExtendedColumnFlags.IsUserSelectable, DataDescriptor.FlagConcatination.FlagsAnd);
			if (selectableColumns != null)
			{
				List<string> tmpRemoveNoAccess = new List<string>();
				// It's possible that they may have NoAccess on columns due to property hiding and other rules.  Remove those entries.
				foreach (string columnKeyName in selectableColumns)
				{
					ExtendedDataColumn column = descriptor.GetColumn(theType.FullName, columnKeyName);
					if (column != null && !column.IsNoAccess)
						tmpRemoveNoAccess.Add(columnKeyName);
				}
				return tmpRemoveNoAccess;
			}
			return selectableColumns;
		}

		public bool DisplayViewColumnsOnly()
		{

			foreach (DefaultSelectionColumnsAttribute selectColAtt in TypeManager.Instance[this.ViewObjectType].GetCustomAttributes(typeof(DefaultSelectionColumnsAttribute), true))
			{
				if (selectColAtt.SelectedColumnsOnly)
					return true;
			}

			//if there are 28 or more columns in the table, display only the view columns.
			List<string> tableColumns = GetTableUserselectableColumns();
			bool retVal = false;
			if (tableColumns.Count >= 28)
			{
				retVal = true;
			}
			else
				retVal = false;
			return retVal;
		}
		//---------------------------------------------------

		public bool CanBeLive
		{
			get
			{
				foreach (DefaultSelectionColumnsAttribute selectColAtt in TypeManager.Instance[this.ViewObjectType].GetCustomAttributes(typeof(DefaultSelectionColumnsAttribute), true))
				{
					if (!selectColAtt.CanBeLive)
						return false;
				}
				return true;
			}
		}




		#endregion

		//-------
		#region Defaults

		/// <summary>
		/// Finds the default dynamic view for a class type, creating one if none is found.
		/// </summary>
		/// <param name="name">The name of the view.</param>
		/// <param name="classType">The class type.</param>
		/// <returns><c>DynamicView</c>
		/// </returns>
		public static DynamicView GetDefaultDynamicView(string name, string classType)
		{
			return GetDefaultDynamicView(name, classType, true);
		}

		/// <summary>
		/// Finds a dynamic view by its ViewObjectType.
		/// </summary>
		/// <param name="name">The name of the view.</param>
		/// <param name="classType">The class type.</param>
		/// <param name="createIfNotFound">Is true of a new view should be created.</param>
		/// <returns>A Dynamic view.</returns>
		public static DynamicView GetDefaultDynamicView(string name, string classType, bool createIfNotFound)
		{
			// find the default view
			DynamicView retVal = null;
			// Use a where clause to find the default views instead of iterating over all views.
			IDataServiceCollection returnedViews = ClientServerConnection.Instance.FindCollection(typeof(DynamicView), "ViewObjectType=? and DefaultView=1", new object[] { classType }) as IDataServiceCollection;
			if (returnedViews != null && returnedViews.Count > 0)
			{
				retVal = null;

				if (returnedViews.Count == 1)
				{
					retVal = returnedViews[0] as DynamicView;
				}
				else if (returnedViews.Count > 1)
				{
					// We now must iterate over the list to locate the correct Dynamic view.
					string currentWindowsPrincipal = WindowsIdentity.GetCurrent().Name;
					IOperator adminUser = ClientServerConnection.Instance.FindObject(TypeManager.Instance["LanneDex.CrossFire.Common.Objects.Operator"], "WindowsPrincipal=?", new object[] { currentWindowsPrincipal }) as IOperator;
					foreach (DynamicView aDynView in returnedViews)
					{
						//partition specific default view
						if (adminUser != null && aDynView.PartitionID == adminUser.PartitionID)
						{
							retVal = aDynView;
							break;
						}
						else if (aDynView.PartitionID == RouterUtilities.ProxyApplicationServer.DefaultPartitionId)
						{
							retVal = aDynView;
						}
						else if (retVal == null)
						{
							//assume that you're in default as systemUser doesn't have a global UI config like normal.
							retVal = aDynView;
						}
					}
				}
			}

			// see if this object type has any selected columns and make the view the default for it if so
			Type viewObjType = TypeManager.Instance[classType];

			//if the columns are not valid then throw away the dynamic view and get a 
			//new one
			if (retVal != null)
			{
				bool invalidProperties = retVal.CheckTypeForInvalidProperties(viewObjType);
				if (invalidProperties)
					retVal = null;
			}

			if (retVal == null && createIfNotFound && viewObjType != null)
			{
				object[] attrs = viewObjType.GetCustomAttributes(typeof(DefaultSelectionColumnsAttribute), true);
				for (int i = 0; i < attrs.Length; i++)
				{
					DefaultSelectionColumnsAttribute attr = attrs[i] as DefaultSelectionColumnsAttribute;

					// create the view and set the defaults
					retVal = ClientServerConnection.Instance.CreateObject(typeof(DynamicView)) as DynamicView;
					if (retVal == null)
						break;

					retVal.Name = name;
					retVal.ViewObjectType = classType;
					retVal.SelectionColumns = attr.GetSelectionColumns(viewObjType);
					break;

				}
			}

			if (retVal == null && createIfNotFound)
			{
				// create the view and set the defaults
				retVal = ClientServerConnection.Instance.CreateObject(typeof(DynamicView)) as DynamicView;
				if (retVal != null)
				{
					retVal.Name = name;
					retVal.ViewObjectType = classType;

					IDataQueryService dataService = new DataQueryService();
					DataFetcherReference reference = new DataFetcherReference(classType, "LanneDex.CrossFire.Common.Objects.DataQuery", null);
					DataDescriptor descriptor = dataService.CreateDescriptor(reference);

					string c1 = null;
					string c2 = null;
					string c1Text = null;
					string c2Text = null;

					List<SelectionColumn> defaultColumns = new List<SelectionColumn>();

					bool isPartitionedSystem = Partition.IsPartitionedSystem();

					foreach (string column in descriptor.GetColumns(descriptor.MainTable, DataDescriptor.ExtendedColumnFlags.IsUserSelectable, DataDescriptor.FlagConcatination.FlagsAnd))
					{
						ExtendedDataColumn ddCol = descriptor.GetColumn(descriptor.MainTable, column);
						string columnLabel = CoreUtilities.GetTranslatedStringFromResourceId(
                            descriptor.GetTable(descriptor.MainTable).ClassType, ddCol.Column.ColumnName);

						if (column == "Name")
						{
                            defaultColumns.Add(new SelectionColumn(Resources.Name, "Name", typeof(string)));
						}
						else if (column == "Description")
						{
                            defaultColumns.Add(new SelectionColumn(Resources.Description, "Description", typeof(string)));
						}
						else if (column == "PartitionKey" && isPartitionedSystem)
						{
                            defaultColumns.Add(new SelectionColumn(Resources.Partition, "PartitionKey", typeof(string)));
						}
						//
						//If two columns have been filled already use the others as backups
						//
						else if (c1 == null)
						{
							c1 = column;
							c1Text = columnLabel;
						}
						else if (c2 == null)
						{
							c2 = column;
							c2Text = columnLabel;
						}
					}
					if (defaultColumns.Count < 2)
						defaultColumns.Add(new SelectionColumn(c1Text, c1, typeof(string)));
					if (defaultColumns.Count < 2)
						defaultColumns.Add(new SelectionColumn(c2Text, c2, typeof(string)));
					if (defaultColumns.Count == 3)
						retVal.SelectionColumns = new SelectionColumn[] { defaultColumns[0], defaultColumns[1], defaultColumns[2] };
					else
						retVal.SelectionColumns = new SelectionColumn[] { defaultColumns[0], defaultColumns[1] };
				}
			}
			return retVal;
		}





		#endregion

		public static void DoTrace(string someText)
		{

			DateTime currentTime = DateTime.Now;
			Trace.WriteLine(
				string.Format("{0}:  {1}:{2}- {3}",
					someText,
					currentTime.Minute, currentTime.Second, currentTime.Millisecond));
		}




		// Return a List of SelectionColumsn representing the columns on teh current object.
		public List<SelectionColumn> GetSerializedColumnsXml()
		{
			List<SelectionColumn> deserializedObj = new List<SelectionColumn>();
			try
			{
				if (!string.IsNullOrEmpty(this.XmlEncodedColumns))
				{
					using (var reader = XmlReader.Create(new StringReader(XmlEncodedColumns)))
					{
						if (_serializer == null)
						{
							_serializer = new DataContractSerializer(typeof(List<SelectionColumn>));
						}

						deserializedObj = _serializer.ReadObject(reader) as List<SelectionColumn>;
						reader.Close();
					}
				}
			}
			catch
			{
			}

			return deserializedObj;
		}

		// Return a List of SelectionColumsn representing the columns on teh current object.
		public  List<SelectionColumn> GetSerializedColumns()
		{
			List<SelectionColumn> listToDeserialize = new List<SelectionColumn>();

			if (this.Columns == null)
				return null;
			try
			{
				MemoryStream inStream = new MemoryStream(this.Columns);
				if (_serializer == null)
				{
					_serializer = new DataContractSerializer(typeof(List<SelectionColumn>));
				}
				listToDeserialize = _serializer.ReadObject(inStream) as List<SelectionColumn>;

			}
			catch (Exception) //if object dont match and not deserializable
			{
                IFormatter deserializer = new BinaryFormatter();
                deserializer.Binder = new SelectionColumnBinder();
				MemoryStream inStream = new MemoryStream(this.Columns);
				int size = (int)deserializer.Deserialize(inStream);


				for (int i = 0; i < size; i++)
				{
					try
					{
                        SelectionColumn newCol = (SelectionColumn)deserializer.Deserialize(inStream);
						listToDeserialize.Add(newCol);
					}
					catch (SerializationException)
					{
						listToDeserialize = null;
					}

				}
			}

			return listToDeserialize;
		}


		// Limits binary column data to the types a selection column holds: the column, its grid
		// values, colour and font, lists and arrays of these, and simple values.
		private sealed class SelectionColumnBinder : SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				if (typeName == typeof(SelectionColumn).FullName)
					return typeof(SelectionColumn);
				Type type = Type.GetType(typeName + ", " + assemblyName, false);
				if (type != null && IsColumnType(type))
					return type;
				throw new SerializationException(typeName);
			}

			private static bool IsColumnType(Type type)
			{
				if (type.IsArray)
					return IsColumnType(type.GetElementType());
				if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
					return IsColumnType(type.GetGenericArguments()[0]);
				return type.IsPrimitive || type.IsEnum || type == typeof(object) || type == typeof(string)
					|| type == typeof(DateTime) || type == typeof(decimal) || type == typeof(Guid) || type == typeof(TimeSpan)
					|| type == typeof(SelectionColumn) || type == typeof(GridValue)
					|| type == typeof(System.Drawing.Color) || type == typeof(System.Drawing.Font)
					|| type.FullName == "System.UnitySerializationHolder";
			}
		}

		public SelectionColumn[] GetSelectonColumnsXml()
		{
			//convert the xml into an object
			List<SelectionColumn> Columns = this.GetSerializedColumnsXml();
			if (Columns == null)
				Columns = new List<SelectionColumn>();
			return Columns.ToArray();
		}

		private SelectionColumn[] GetSelectonColumnsXml(string xmlColumns)
		{
			//convert the xml into an object
			List<SelectionColumn> Columns = this.GetSerializedColumnsXml(xmlColumns);
			if (Columns == null)
				Columns = new List<SelectionColumn>();
			return Columns.ToArray();
		}


		public List<SelectionColumn> GetSerializedColumnsXml(string xmlColumns)
		{
			List<SelectionColumn> deserializedObj = new List<SelectionColumn>();
			try
			{
				if (!string.IsNullOrEmpty(xmlColumns))
				{
					using (var reader = XmlReader.Create(new StringReader(xmlColumns)))
					{
						DataContractSerializer _serializer = new DataContractSerializer(typeof(List<SelectionColumn>));
						deserializedObj = _serializer.ReadObject(reader) as List<SelectionColumn>;
						reader.Close();
					}
				}
			}
			catch
			{
			}
			return deserializedObj;
		}

		public SelectionColumn[] GetSelectonColumns()
		{
			//convert the xml into an object
			List<SelectionColumn> Columns = this.GetSerializedColumns();
			if (Columns == null)
				Columns = new List<SelectionColumn>();
			return Columns.ToArray();
		}
		

		public static string WriteSerializedColumnsXml(SelectionColumn[] value)
		{
			MemoryStream outStream = new MemoryStream();

			DataContractSerializer _serializer = new DataContractSerializer(typeof(List<SelectionColumn>));
			_serializer.WriteObject(outStream, value);
			outStream.Position = 0;
			StreamReader reader = new StreamReader(outStream);
			string columnXml = reader.ReadToEnd();

			return columnXml;
		}

		public static byte[] WriteSerializedColumns(SelectionColumn[] value)
		{
			XmlWriterSettings Deffs = new XmlWriterSettings();
			Deffs.OmitXmlDeclaration = true;
			Deffs.Indent = false;
			MemoryStream outStream = new MemoryStream();

			DataContractSerializer _serializer = new DataContractSerializer(typeof(List<SelectionColumn>));
			_serializer.WriteObject(outStream, value);

			return outStream.ToArray();
		}

        #region Public Members
        /// <summary>
        /// Lists the fields to be displayable, used for Showing name in audit logs
		/// </summary>
		/// <value>
		/// <c>string</c> containing the display named of each column seperated by commas.</value>
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetail)]
        [UserSelectable(UserSelectableParams.Updateable)]
        [PropertyCacheEnabled("XmlEncodedColumns,ViewObjectType")]
        [UserInterfaceProperty(
         ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox",
         QuickSearch = false)]
		public string DisplayableColumns
		{
			get
			{
				//
				//find the selected columns for this view and serialize displayable
				// names for the importer and exporter.
				//
				SelectionColumn[] columns = this.SelectionColumns;
				StringBuilder addOn = new StringBuilder();
				foreach (SelectionColumn col in columns)
				{
					Type viewType = TypeManager.Instance[this.ViewObjectType];
					if (viewType != null)
					{
						string labelFromResourceId = CoreUtilities.GetTranslatedStringFromResourceId(viewType, col.Tag);
						
						//
						//build the string to include comma seperated translated names
						//
						if (addOn.Length > 0)
							addOn.Append(", ");
						addOn.Append(labelFromResourceId);
					}
				}
				return addOn.ToString();
			}
			set
			{
				this["DisplayableColumns"] = value;
			}
		}
		#endregion
		protected override void Validate()
		{
			#region 2.2 Check For Only One View Per Partition For Pottential Oids
			if (this.DefaultView)
			{
				//
				//change default to false for all but who is doing the validation
				//
				Type viewObjType = TypeManager.Instance[this.ViewObjectType];
				using (IDataServiceCollection col = ClientServerConnection.Instance.FindCollection(typeof(DynamicView),
														   "ViewObjectType=? and DefaultView=? and PartitionID=?", new object[] { viewObjType.FullName, true, this.PartitionID }) as IDataServiceCollection)
				{
					for (int index = 0; index < col.Count; index++)
					{
						DynamicView view = col[index] as DynamicView;
						if (view != null && view.ObjectKey != this.ObjectKey)
						{
							view.DefaultView = false;
							this.Container.Add(view);
						}
					}
				}
			}
			#endregion
			if(this.ViewObjectType==string.Empty)
			{
				DataServiceException ex =new DataServiceException("DynamicViews_NoViewType", typeof(DynamicView));
				ex.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
				throw ex;
			}
			if (this.WhereArgs!=null && this.WhereArgs.GetLength(0)>0 && this.WhereClause=="")
			{
				DataServiceException noWhereClauseException = new DataServiceException("DynamicViews_invalidWhereClause", typeof(DynamicView));
				noWhereClauseException .ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
				throw noWhereClauseException;
			}


            //
            //make sure that a query object is where it is needed, or throw
            //
            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && DataQualifier > 0)
                AppServerReferenceValidationHelper.Instance.ValidateSingleLinkObjectPartition(this.PartitionID, typeof(Query).Name, this.DataQualifierObject);

            //
            // Null Selected Columns not allowed
            //
            try
            {
                if (this.SelectionColumns.GetLength(0) <= 0)
                {
                    var ex = new DataServiceException("DynamicViews_ColumnsInformationInvalid", typeof(DynamicView));
                    ex.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
                    throw ex;
                }
            }
            catch (DataServiceException)
            {
                throw;
            }
            catch (Exception except)
            {
                DataServiceException ex = new DataServiceException("DynamicViews_ColumnsInformationInvalid", typeof(DynamicView), except, 0);
                ex.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
                throw ex;
            }



			//Is this a LocalOnlyObject?  
			AppServerValidationHelper.ValidateLocalOnlyObject(this);
            
        }

		public override string ToString()
		{
			return this.Name;
		}


  #region Audit Section


		/// <summary>
		/// This will use our LookupNameWithID to translate all the incorrectly generated info
		/// in the DynamicView and persist the info to audit format.
		/// </summary>
		/// <param name="messageType">The type of message to be recorded in the audit log.</param>
		/// <param name="args">Arguments describing the changed properties in the message to be audited.</param>
		/// <param name="noAuditDetailList">A hashtable of properties on the object that have the Attribute, NoAuditDetail
		/// so their underlying values wont be recorded.</param>
		/// <param name="auditProperties">A hastable of account properties that need to be audited on property change</param>
		/// <param name="enableFieldAudit">Flag indicating whether or not the Attribute, EnableFieldAudit is being used.</param>
		/// <param name="enableNoDetailAudit">Flag indicating whether properties without audit details are recorded.</param>
		/// <param name="reserved">Reserved.  Use null.</param>
		/// <returns>An array containing one or more properties to record in audit details or null if no audit information is required.</returns>
		protected override Object[] ObjectAuditInfo(
			string messageType,
			PropertyChangedEventArgs[] args,
			Hashtable noAuditDetailList,
			Hashtable auditProperties,
			bool enableFieldAudit,
			bool enableNoDetailAudit,
			Object reserved)
		{
			//
			//Ensure ObjectIDs are in the correct format for the audit logs
			//
			if(enableFieldAudit && messageType.Equals("ObjectChanged"))
			{
				if(args != null && auditProperties != null)
				{
					LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
				}
			}
			
			var auditObjects = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, true, reserved);
			if (auditObjects == null)
				return null;

			//Raise this method is raised when the user aded or removed anything from the columns selection or,
			//when they change any columns in the exsisting selection.
			string newValue = "";
			string oldValue = "";
			//get the old and new values for the selection.
			SelectionColumn[] tempNewSelectionColumns = SelectionColumns;
			SelectionColumn[] oldValuSelectionColumnRow = null;
			bool columnsModified = false;
			bool allSame = false;
				StringBuilder oldSelections = new StringBuilder();
				StringBuilder newSelections = new StringBuilder();
				string customizedMessage = "";
				if (args != null)
				{
					for (int i = 0; i < args.Length; i++)
					{
						if (args[i].Property == "XmlEncodedColumns")
						{
							oldValue = (string)args[i].OldValue;
							newValue = (string)args[i].NewValue;
							
							oldValuSelectionColumnRow = GetSelectonColumnsXml(oldValue);
							string newTemp = WriteSerializedColumnsXml(oldValuSelectionColumnRow);
							int compareValue = newTemp.CompareTo(newValue);
							if (compareValue == 0)
							{
                                var originalMessage = (string)auditObjects[8];
                                var removeTags = originalMessage.Replace("<XmlEncodedColumns>", "");
                                removeTags = removeTags.Replace("</XmlEncodedColumns>", "");
                                auditObjects[8] = removeTags;
								allSame = false;
							}
							else
							{
								columnsModified = true;
								Type viewType = TypeManager.Instance[this.ViewObjectType];
								foreach (SelectionColumn SelectionColumnsRow in tempNewSelectionColumns)
								{
									string labelFromResourceId = CoreUtilities.GetTranslatedStringFromResourceId(viewType,
										SelectionColumnsRow.Tag,
										System.Globalization.CultureInfo.CurrentUICulture);
									if (oldSelections.Length > 0)
										oldSelections.Append(", ");
									oldSelections.Append(labelFromResourceId);
								}
								if (oldValuSelectionColumnRow != null)
								{
									foreach (SelectionColumn oldVal in oldValuSelectionColumnRow)
									{
										string labelFromResourceId = CoreUtilities.GetTranslatedStringFromResourceId(viewType,
											oldVal.Tag, System.Globalization.CultureInfo.CurrentUICulture);
										if (newSelections.Length > 0)
											newSelections.Append(", ");
										newSelections.Append(labelFromResourceId);
									}
								}
								if (newSelections.ToString() != oldSelections.ToString())
								{
									allSame = true;
								}
								else
								{
									allSame = false;
								}
							}
							
						}
						
					}
				}

			if (enableFieldAudit)
			{
				if (messageType.Equals("ObjectCreated")
					|| messageType.Equals("ObjectChanged"))
				{
					if (messageType.Equals("ObjectCreated"))
					{
						AuditLogMessageHelp.AddMessageItem(auditObjects, "XmlEncodedColumns", oldSelections.ToString(), false);
					}
					else if (allSame)
					{
						customizedMessage = string.Format("<OldValue>{0}</OldValue><NewValue>{1}</NewValue>", newSelections.ToString(), oldSelections.ToString());
						AuditLogMessageHelp.UpdateMessageItem(auditObjects, "XmlEncodedColumns", customizedMessage, true);
					}
					else if (columnsModified)
					{
						//
						// Show that the column settings have changed.
						//
						customizedMessage = Resources.ColumnSettingsChanged;
						AuditLogMessageHelp.UpdateMessageItem(auditObjects, "XmlEncodedColumns", customizedMessage, false);
					}
				}
			}
			return auditObjects;
		}

		public bool CheckTypeForInvalidProperties(Type theType)
		{
			List<SelectionColumn> cols = this.GetSerializedColumnsXml();

			DataQueryService dataService = new DataQueryService();
			DataDescriptor descriptor = dataService.CreateDefaultDescriptor(theType);

			if (cols != null)
			{
				int count = cols.Count;
				for (int i = 0; i < count; i++)
				{
					SelectionColumn col = cols[i];
					ExtendedDataColumn ddColumn = descriptor.GetColumn(theType.FullName, col.Tag);
					if (ddColumn == null)
						return true;
				}
			}
			return false;
		}

		public bool CheckForInvalidQuery(string theType)
    {
      if(this.DataQualifier == 0)
        return false;

      Query query = ClientServerConnection.Instance.FindObject(this.DataQualifierObject, true) as Query;
      bool retVal = false;
      if(query == null)
        return true;
      if(query.QueryTargetType != theType)
        retVal = true;

      return retVal;
    }
    #endregion

		#region Persistent Properties

		/// <summary>
		/// Gets the object id.
		/// </summary>
		[PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
		[ToolTipText(typeof(DynamicView), "DynamicViewObjectIDToolTipText")]
		[Configurable(ConfigurableParams.Exportable)]
		[ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
		public virtual int ObjectID
		{
			get
			{
				object value = this["ObjectID"];
				if (value == null)
					return int.MinValue;
				return (int)value;
			}
		}

		/// <summary>
		/// Gets or sets the binary encoded columns.
		/// </summary>
		[PersistentProperty("Columns", DbType.Binary, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(DynamicView), "DynamicViewColumnsToolTipText")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.ExcludeValue)]
		public virtual byte[] Columns
		{
			get { return (byte[])this["Columns"]; }
			set { this["Columns"] = value; }
		}

		/// <summary>
		/// Gets or sets the id of the query that qualifies the data.
		/// </summary>
		[PersistentProperty("DataQualifier", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(DynamicView), "DynamicViewDataQualifierToolTipText")]
		[Configurable(ConfigurableParams.Exportable)]
		[ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
		public virtual int DataQualifier
		{
			get
			{
				object value = this["DataQualifier"];
				if (value == null)
					return int.MinValue;
				return (int)value;
			}
			set { this["DataQualifier"] = value; }
		}

		/// <summary>
		/// Gets or sets the description.
		/// </summary>
		[PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(DynamicView), "DynamicViewDescriptionToolTipText")]
		[UserSelectable]
		[UserInterfaceProperty(
			ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBoxMultiLine",
			QuickSearch = true)]
		public virtual string Description
		{
			get
			{
				object value = this["Description"];
				if (value == null)
					return "";
				return (string)value;
			}
			set { this["Description"] = value; }
		}

		/// <summary>
		/// Gets or sets whether context menus are enabled.
		/// </summary>
		[PersistentProperty("EnableContextMenus", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = true)]
		[ToolTipText(typeof(DynamicView), "DynamicViewEnableContextMenusToolTipText")]
		[UserSelectable]
		[UserInterfaceProperty(
			ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",
			QuickSearch = false)]
		public virtual bool EnableContextMenus
		{
			get
			{
				object value = this["EnableContextMenus"];
				if (value == null)
					return false;
				return (bool)value;
			}
			set { this["EnableContextMenus"] = value; }
		}

		/// <summary>
		/// Gets or sets the GUID.
		/// </summary>
		[PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
		[ToolTipText(typeof(DynamicView), "DynamicViewGUIDToolTipText")]
		public virtual Guid GUID
		{
			get
			{
				object value = this["GUID"];
				if (value == null)
					return Guid.Empty;
				return (Guid)value;
			}
			set { this["GUID"] = value; }
		}

		/// <summary>
		/// Gets or sets the id of the query that highlights rows.
		/// </summary>
		[PersistentProperty("HighLightQualifier", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(DynamicView), "DynamicViewHighLightQualifierToolTipText")]
		[ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
		public virtual int HighLightQualifier
		{
			get
			{
				object value = this["HighLightQualifier"];
				if (value == null)
					return int.MinValue;
				return (int)value;
			}
			set { this["HighLightQualifier"] = value; }
		}

		/// <summary>
		/// Gets or sets the id of the operator who last modified the view.
		/// </summary>
		[PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 1)]
		[ToolTipText(typeof(DynamicView), "DynamicViewLastModifiedByIDToolTipText")]
		[Configurable(ConfigurableParams.Exportable)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetail)]
		[ControlIntegerRangeValidation(1, int.MaxValue)]
		public virtual int LastModifiedByID
		{
			get
			{
				object value = this["LastModifiedByID"];
				if (value == null)
					return int.MinValue;
				return (int)value;
			}
			set { this["LastModifiedByID"] = value; }
		}

		/// <summary>
		/// Gets or sets the time of the last modification, stored as UTC.
		/// </summary>
		[PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
		[ToolTipText(typeof(DynamicView), "DynamicViewLastModifiedTimeToolTipText")]
		[Configurable(ConfigurableParams.Exportable)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetail)]
		[DynamicViewAttribute(typeof(DynamicView), DynamicViewColumnType.DateTime, DateTimeKind = DateTimeKind.Local)]
		public virtual DateTime LastModifiedTime
		{
			get
			{
				object value = this["LastModifiedTime"];
				if (value == null)
					return PlatformValues.MinDate;
				return (DateTime)value;
			}
			set
			{
				value = value.ToUniversalTime();
				this["LastModifiedTime"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		[PersistentProperty("Name", DbType.String, Nullable = false, Size = 100, IsIndex = true)]
		[ToolTipText(typeof(DynamicView), "DynamicViewNameToolTipText")]
		[UserSelectable]
		[UserInterfaceProperty(
			ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox",
			QuickSearch = true)]
		public virtual string Name
		{
			get
			{
				object value = this["Name"];
				if (value == null)
					return "";
				return (string)value;
			}
			set { this["Name"] = value; }
		}

		/// <summary>
		/// Gets or sets whether the view is protected.
		/// </summary>
		[PersistentProperty("Protected", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(DynamicView), "DynamicViewProtectedToolTipText")]
		public virtual bool Protected
		{
			get
			{
				object value = this["Protected"];
				if (value == null)
					return false;
				return (bool)value;
			}
			set { this["Protected"] = value; }
		}

		/// <summary>
		/// Gets or sets the refresh interval.
		/// </summary>
		[PersistentProperty("RefreshInterval", DbType.Int64, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(DynamicView), "DynamicViewRefreshIntervalToolTipText")]
		[ControlIntegerRangeValidation(long.MinValue, long.MaxValue)]
		public virtual long RefreshInterval
		{
			get
			{
				object value = this["RefreshInterval"];
				if (value == null)
					return long.MinValue;
				return (long)value;
			}
			set { this["RefreshInterval"] = value; }
		}

		/// <summary>
		/// Gets or sets whether list headers are shown.
		/// </summary>
		[PersistentProperty("ShowListHeaders", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = true)]
		[ToolTipText(typeof(DynamicView), "DynamicViewShowListHeadersToolTipText")]
		[UserSelectable]
		[UserInterfaceProperty(
			ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",
			QuickSearch = false)]
		public virtual bool ShowListHeaders
		{
			get
			{
				object value = this["ShowListHeaders"];
				if (value == null)
					return false;
				return (bool)value;
			}
			set { this["ShowListHeaders"] = value; }
		}

		/// <summary>
		/// Gets or sets the sorting order.
		/// </summary>
		[PersistentProperty("SortingOrder", DbType.String, Size = 200, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(DynamicView), "DynamicViewSortingOrderToolTipText")]
		public virtual string SortingOrder
		{
			get
			{
				object value = this["SortingOrder"];
				if (value == null)
					return "";
				return (string)value;
			}
			set { this["SortingOrder"] = value; }
		}

		/// <summary>
		/// Gets or sets the full name of the type shown by the view.
		/// </summary>
		[PersistentProperty("ViewObjectType", DbType.String, Size = 300, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(DynamicView), "DynamicViewViewObjectTypeToolTipText")]
		public virtual string ViewObjectType
		{
			get
			{
				object value = this["ViewObjectType"];
				if (value == null)
					return "";
				return (string)value;
			}
			set { this["ViewObjectType"] = value; }
		}

		/// <summary>
		/// Gets or sets whether the view is shown as cards.
		/// </summary>
		[PersistentProperty("CardView", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[ToolTipText(typeof(DynamicView), "DynamicViewCardViewToolTipText")]
		public virtual bool CardView
		{
			get
			{
				object value = this["CardView"];
				if (value == null)
					return false;
				return (bool)value;
			}
			set { this["CardView"] = value; }
		}

		/// <summary>
		/// Gets or sets whether this is the default view for its type.
		/// </summary>
		[PersistentProperty("DefaultView", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[ToolTipText(typeof(DynamicView), "DynamicViewDefaultViewToolTipText")]
		[UserSelectable(UserSelectableParams.Updateable)]
		[UserInterfaceProperty(
			ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",
			QuickSearch = false)]
		public virtual bool DefaultView
		{
			get
			{
				object value = this["DefaultView"];
				if (value == null)
					return false;
				return (bool)value;
			}
			set { this["DefaultView"] = value; }
		}

		/// <summary>
		/// Gets or sets whether this is a default record.
		/// </summary>
		[PersistentProperty("DefaultRecord", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[ToolTipText(typeof(DynamicView), "DynamicViewDefaultRecordToolTipText")]
		public virtual bool DefaultRecord
		{
			get
			{
				object value = this["DefaultRecord"];
				if (value == null)
					return false;
				return (bool)value;
			}
			set { this["DefaultRecord"] = value; }
		}

		/// <summary>
		/// Gets or sets whether this view is a template.
		/// </summary>
		[PersistentProperty("Template", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[ToolTipText(typeof(DynamicView), "DynamicViewTemplateToolTipText")]
		[UserSelectable(UserSelectableParams.Updateable)]
		[UserInterfaceProperty(
			ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",
			QuickSearch = true)]
		public virtual bool Template
		{
			get
			{
				object value = this["Template"];
				if (value == null)
					return false;
				return (bool)value;
			}
			set { this["Template"] = value; }
		}

		/// <summary>
		/// Gets or sets whether filter mode is enabled.
		/// </summary>
		[PersistentProperty("EnableFilterMode", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[ToolTipText(typeof(DynamicView), "DynamicViewEnableFilterModeToolTipText")]
		[UserInterfaceProperty(
			ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",
			QuickSearch = false)]
		public virtual bool EnableFilterMode
		{
			get
			{
				object value = this["EnableFilterMode"];
				if (value == null)
					return false;
				return (bool)value;
			}
			set { this["EnableFilterMode"] = value; }
		}

		/// <summary>
		/// Gets or sets whether group by mode is enabled.
		/// </summary>
		[PersistentProperty("EnableGroupByMode", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[ToolTipText(typeof(DynamicView), "DynamicViewEnableGroupByModeToolTipText")]
		[UserInterfaceProperty(
			ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",
			QuickSearch = false)]
		public virtual bool EnableGroupByMode
		{
			get
			{
				object value = this["EnableGroupByMode"];
				if (value == null)
					return false;
				return (bool)value;
			}
			set { this["EnableGroupByMode"] = value; }
		}

		/// <summary>
		/// Gets or sets the partition id.
		/// </summary>
		[PersistentProperty("PartitionID", DbType.Int32, Nullable = true, IsIndex = true, DefaultValue = 1)]
		[ToolTipText(typeof(DynamicView), "DynamicViewPartitionIDToolTipText")]
		[Configurable(ConfigurableParams.Exportable)]
		[ControlIntegerRangeValidation(1, int.MaxValue)]
		public virtual int PartitionID
		{
			get
			{
				object value = this["PartitionID"];
				if (value == null)
					return int.MinValue;
				return (int)value;
			}
			set { this["PartitionID"] = value; }
		}

		/// <summary>
		/// Gets or sets the xml encoded columns.
		/// </summary>
		[PersistentProperty("XmlEncodedColumns", DbType.Xml, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(DynamicView), "DynamicViewXmlEncodedColumnsToolTipText")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.ExcludeValue)]
		public virtual string XmlEncodedColumns
		{
			get
			{
				object value = this["XmlEncodedColumns"];
				if (value == null)
					return "";
				return (string)value;
			}
			set { this["XmlEncodedColumns"] = value; }
		}

		/// <summary>
		/// Gets or sets whether special editing is required.
		/// </summary>
		[PersistentProperty("SpecialEditingRequired", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(DynamicView), "DynamicViewSpecialEditingRequiredToolTipText")]
		public virtual bool SpecialEditingRequired
		{
			get
			{
				object value = this["SpecialEditingRequired"];
				if (value == null)
					return false;
				return (bool)value;
			}
			set { this["SpecialEditingRequired"] = value; }
		}

		#endregion
    }
}
