using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.Shared
{
    [Serializable]
    public sealed class DataDescriptor : DataFetcherReference, IDisposable
    {
        #region Constants
        internal static char TABLE_NAME_POSTFIX = '*';
        internal static string TABLE_QNAME_BEGIN = "zzz.";
        internal static string TABLE_QNAME_END = ".x.";
        internal static string TABLE_QNAME_SPEARATOR = ".";

        internal static string PROP_IS_SELECTED = "IsSelected";
        internal static string PROP_DESCRIPTION = "Description";
        internal static string PROP_NAME_ID = "NameID";
        public static string PROP_BRIDGE = "Bridge";
        internal static string PROP_MERGE = "Merge";
        internal static string PROP_CLASSTYPE = "ClassType";
        internal static string PROP_ACCESS_LEVEL = "AccessLevel";
        internal static string PROP_OPERATION_MODE = "Default";
        internal static string PROP_USE_QNAME = "UseQName";
        internal static string PROP_IS_USER_SELECTABLE = "IsUserSelectable";
        internal static string PROP_IS_HIDDEN = "IsHidden";
        internal static string PROP_IS_PERSISTENT = "IsPersistent";
        internal static string PROP_IS_READ_ONLY = "IsRedOnly";
        internal static string PROP_IS_NO_ACCESS = "IsNoAccess";
        internal static string PROP_IS_PRIMARY_KEY = "IsPrimaryKey";
        internal static string PROP_IS_OBJECTKEY = "IsObjectKey";
        internal static string PROP_IS_EXPORTABLE = "IsExportable";
        internal static string PROP_IS_IMPORTABLE = "IsImportable";
        internal static string PROP_IS_MATCHABLE = "IsMatchable";
        internal static string PROP_IS_TRANSLATABLE = "IsTranslatable";
        internal static string PROP_IS_SORTABLE = "IsSortable";
        internal static string PROP_IS_QUERYABLE = "IsQueryable";
        internal static string PROP_IS_SORTED = "IsSorted";
        internal static string PROP_TAB_ORDER = "TabOrder";
        internal static string PROP_SORT_ORDER = "SortOrder";
        internal static string PROP_DB_TYPE = "DbType";
        internal static string PROP_QUERY_ADAPTER_TYPE = "QueryAdapterType";
        #endregion

        #region Fields
        /// <summary>
        /// Each new instance gets a fresh Guid. Deserialization and the copy constructor replace
        /// it.
        /// </summary>
        private Guid _guid = System.Guid.NewGuid();
        private bool _checkForColumns = true;
        #endregion

        #region ColumnFilter delegate
        public delegate bool ColumnFilter(DataDescriptor descriptor, ExtendedDataColumn column);
        #endregion

        #region Descriptor list order enum (helper not included in descriptors)
        public const int DESCRIPTOR_LIST_ORDER_DEF = 50;
        public const int DESCRIPTOR_LIST_ORDER_TOP = 0;
        public const int DESCRIPTOR_LIST_ORDER_HIGH = 10;
        public const int DESCRIPTOR_LIST_ORDER_MIDDLE = 30;
        public const int DESCRIPTOR_LIST_ORDER_LOW = 70;
        #endregion

        #region ColumnComparer class
        private class ColumnComparer : IComparer<DataColumn>
        {
            public int Compare(DataColumn x, DataColumn y)
            {
                int xTabOrder = GetPropertyInt(x.ExtendedProperties, PROP_TAB_ORDER);
                int yTabOrder = GetPropertyInt(y.ExtendedProperties, PROP_TAB_ORDER);

                // Orders columns by ascending TabOrder.
                return xTabOrder - yTabOrder;
            }
        }
        #endregion

        #region Fields
        private DataSet _dataSchema;
        private string _mainTable;
        #endregion

        #region Properties
        /// <summary>
        /// Returns a list of tables (in ExtendedDataTable objects) which have been selected by the user.
        /// </summary>
        [XmlIgnore]
        public List<ExtendedDataTable> SelectedTables
        {
            get
            {
                // New wrappers are created on every read.
                var res = new List<ExtendedDataTable>();
                foreach (DataTable table in _dataSchema.Tables)
                {
                    if (IsTableSelected(table.TableName))
                    {
                        res.Add(new ExtendedDataTable(table));
                    }
                }
                return res;
            }
        }

        /// <summary>
        /// The default of 50 is not written to XML and is restored when the attribute is absent.
        /// </summary>
        [XmlAttribute, DefaultValue(DESCRIPTOR_LIST_ORDER_DEF)]
        public Int32 DescriptorListOrder { get; set; } = DESCRIPTOR_LIST_ORDER_DEF;
        public Guid DescriptorGuid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        /// <summary>
        /// Gets the report table schema information.
        /// </summary>
        [XmlElement]
        public DataSet DataSchema
        {
            get { return _dataSchema; }
            set { _dataSchema = value; }
        }

        /// <summary>
        /// Gets the name of the report's main table.
        /// </summary>
        [XmlAttribute]
        public string MainTable
        {
            get { return _mainTable; }
            set { _mainTable = value; }
        }

        public bool CheckForColumns
        {
            get { return _checkForColumns; }
            set { _checkForColumns = value; }
        }
        #endregion

        #region Methods (public)
        /// <summary>
        /// Checks whether the given table in the descriptor is selected.
        /// </summary>
        /// <param name="tableName">Name of the table to check.</param>
        /// <returns><b>true</b> if the table is present in descriptor and is selected otherwise <br/><b>false</b></returns>
        public bool IsTableSelected(string tableName)
        {
            bool res = false;
            var table = _dataSchema.Tables[tableName];
            if (table != null)
            {
                // With CheckForColumns on, a table counts as selected only if its IsSelected flag
                // is set and at least one of its columns is selected. An unknown table is never
                // selected.
                if (CheckForColumns)
                {
                    res = GetPropertyBool(table.ExtendedProperties, PROP_IS_SELECTED) && GetSelectedColumns(tableName).Count > 0;
                }
                else
                {
                    res = GetPropertyBool(table.ExtendedProperties, PROP_IS_SELECTED);
                }
            }
            return res;
        }

        /// <summary>
        /// Finds the name of the parent table for a given child table in the context of the determined data descriptor.
        /// </summary>
        /// <param name="childTableName"></param>
        /// <returns></returns>
        public ExtendedDataTable FindParentTableName(string childTableName)
        {
            string parentTableName = null;
            foreach (DataRelation relation in _dataSchema.Relations)
            {
                // Only the first relation whose child is this table is used.
                if (relation.ChildTable.TableName == childTableName)
                {
                    parentTableName = relation.ParentTable.TableName;
                    break;
                }
            }
            return GetTable(parentTableName);
        }

        public bool IsAnyTableSelected()
        {
            foreach (DataTable table in _dataSchema.Tables)
            {
                if (IsTableSelected(table.TableName))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Checks whether the given column in the given table in the descriptor is selected.
        /// </summary>
        /// <param name="tableName">Name of the table in question.</param>
        /// <param name="columnName">Name of the column in question.</param>
        /// <returns><b>true</b> if the column is selected otherwise <br/><b>false</b></returns>
        public bool IsColumnSelected(string tableName, string columnName)
        {
            bool res = false;
            if (IsTableSelected(tableName))
            {
                var column = _dataSchema.Tables[tableName].Columns[columnName];
                if (column != null)
                    res = GetPropertyBool(column.ExtendedProperties, PROP_IS_SELECTED);
            }
            return res;
        }

        /// <summary>
        /// Checks whether the given table is a bridge table
        /// </summary>
        /// <param name="tableName">Name of the table to check.</param>
        /// <returns><b>true</b> if the given table is a bride table</returns>
        public bool IsBridgeTable(string tableName)
        {
            bool res = false;
            var table = _dataSchema.Tables[tableName];
            if (table != null)
            {
                res = GetPropertyBool(table.ExtendedProperties, PROP_BRIDGE);
            }
            return res;
        }

        /// <summary>
        /// Marks the given table as selected. To check whether the table has been selected use the IsTableSelected method.
        /// </summary>
        /// <param name="tableName">Name of the table to check.</param>
        public void SelectTable(string tableName)
        {
            var table = GetTable(tableName);
            if (table != null)
            {
                table.IsSelected = true;
            }
        }

        /// <summary>
        /// Marks the given table as selected on the condition that the given filter accepts the table.
        /// </summary>
        /// <param name="tableNameFilter">delegate which accepts a table name. If it returns <c>true</c> the table will be marked as selected.</param>
        public void SelectTable(Predicate<string> tableNameFilter)
        {
            foreach (DataTable table in DataSchema.Tables)
            {
                if (tableNameFilter == null || tableNameFilter(table.TableName)) // accept all tables if the filter is null
                {
                    GetTable(table.TableName).IsSelected = true;
                }
            }
        }


        /// <summary>
        /// Marks the given column in the given table as selected. To check whether the column has been selected use the IsColumnSelected method.
        /// </summary>
        /// <param name="tableName">Name of the table which holds the column.</param>
        /// <param name="columnName">Name of the column to select.</param>
        public void SelectColumn(string tableName, string columnName)
        {
            // The column is marked only if its table already counts as selected. With
            // CheckForColumns on, a table with no selected column does not count, so this cannot
            // select its first column. SelectColumns marks the columns first and the table
            // afterwards.
            if (IsTableSelected(tableName))
            {
                var column = GetColumn(tableName, columnName); 
                if (column != null)
                    column.IsSelected = true;
            }
        }

        /// <summary>
        /// Marks the columns of the selected tables as selected on the condition that the given filters accept the table and the column.
        /// </summary>
        /// <param name="tableNameFilter">delegate which accepts a table name. If it returns <c>true</c> the table's columns are considered.</param>
        /// <param name="columnNameFilter">delegate which accepts a column name. If it returns <c>true</c> the column will be marked as selected.</param>
        public void SelectColumn(Predicate<string> tableNameFilter, Predicate<string> columnNameFilter)
        {
            foreach (DataTable table in DataSchema.Tables)
            {
                // Only tables that already count as selected are considered, for the same reason
                // as in SelectColumn.
                if (IsTableSelected(table.TableName))
                {
                    if (tableNameFilter == null || tableNameFilter(table.TableName)) // accept all tables if the filter is null
                    {
                        foreach (DataColumn column in table.Columns)
                        {
                            if (columnNameFilter == null || columnNameFilter(column.ColumnName)) // accept all columns if the filter is null
                            {
                                GetColumn(table.TableName, column.ColumnName).IsSelected = true;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Marks selected columns in the given table as selected.
        /// </summary>
        /// <param name="tableName">Name of the table which holds the column.</param>
        /// <param name="columnNameFilter">Predicate which determines names of columns that should be selected.
        /// <br/><light><b>Note:</b></light>If <light><c>null</c></light> all the columns in the table will be selected!</param>
        public void SelectColumn(string tableName, Predicate<string> columnNameFilter)
        {
            // Reuses the filter overload, restricting it to tables whose name equals tableName.
            SelectColumn((String name) => { return name == tableName; }, columnNameFilter);
        }

        /// <summary>
        /// Marks all columns in the descriptor as selected subject to the given column filter.
        /// </summary>
        /// <param name="columnFilter"></param>
        public void SelectColumns(DataDescriptor.ColumnFilter columnFilter)
        {
            foreach (DataTable table in DataSchema.Tables)
            {
                bool tableActive = false;
                foreach (DataColumn column in table.Columns)
                {
                    var xcol = GetColumn(table.TableName, column.ColumnName);
                    // Columns are marked before their table. Only tables that gain at least one
                    // column are selected, which keeps IsTableSelected true under CheckForColumns.
                    if (columnFilter == null || columnFilter(this, xcol))
                    {
                        xcol.IsSelected = true;
                        tableActive = true; // at least one column active - the table needs to be actived
                    }
                }
                if (tableActive)
                {
                    SelectTable(table.TableName);
                }
            }
        }
        /// <summary>
        /// Marks the columns accepted by the filter as selected in the tables reachable with the given access level.
        /// </summary>
        /// <param name="accessLevel"></param>
        /// <param name="columnFilter"></param>
        public void SelectColumns(ChildCollectionAccess accessLevel, DataDescriptor.ColumnFilter columnFilter)
        {
            // Only tables reachable from the main table through the access level are affected. See
            // FindTablesByAccessLevel.
            var tables = GetTables(accessLevel);

            foreach (var extTable in tables.Values)
            {
                bool tableActive = false;
                foreach (DataColumn column in extTable.Table.Columns)
                {
                    var xcol = GetColumn(extTable.Table.TableName, column.ColumnName);
                    if (columnFilter == null || columnFilter(this, xcol))
                    {
                        xcol.IsSelected = true;
                        tableActive = true; // at least one column active - the table needs to be actived
                    }
                }
                if (tableActive)
                {
                    SelectTable(extTable.Table.TableName);
                }

            }
        }

        /// <summary>
        /// Goes through each column in the descriptors and gives the user the chance to modify the column's properties. This
        /// is done by calling the columnFilter delegate passed in as an argument.
        /// </summary>
        /// <param name="columnFilter">A delegate which allows the user to modify the column's properties.</param>
        /// <returns><c>true</c> if at least one column's properties have been modified</returns>
        public bool ModifyColumns(DataDescriptor.ColumnFilter columnFilter)
        {
            bool tableActive = false;
            // A single wrapper is re-pointed at every column. The filter must not keep the
            // reference, and it must not be null.
            var xcol = new ExtendedDataColumn(null);
            foreach (DataTable table in DataSchema.Tables)
            {
                foreach (DataColumn column in table.Columns)
                {
                    xcol.Column = column;
                    // Returns true if the filter reported a change for any column. It keeps
                    // visiting the remaining columns after a hit.
                    if (columnFilter(this, xcol))
                    {
                        tableActive = true;
                    }
                }
            }

            return tableActive;
        }


        public ExtendedDataTable GetMainTable()
        {
            return GetTable(MainTable);
        }

        public ExtendedDataTable GetTable(string tableName)
        {
            ExtendedDataTable xtable = null;
            DataTable table = _dataSchema.Tables[tableName];
            if (table != null)
            {
                xtable = new ExtendedDataTable(table);
            }
            return xtable;
        }

        public IDictionary<string, ExtendedDataTable> GetTables(ChildCollectionAccess accessLevel)
        {
            var tables = new Dictionary<string, ExtendedDataTable>();

            FindTablesByAccessLevel(tables, accessLevel, GetMainTable());

            return tables;
        }
        public int CountSelectedTables(ChildCollectionAccess accessLevel, ExtendedDataTable parentTable = null)
        {
            var tables = new Dictionary<string, ExtendedDataTable>();

            // Counting starts at the main table when no parent is given.
            FindTablesByAccessLevel(tables, accessLevel, parentTable ?? GetMainTable());

            // Only tables reachable under the access level are counted. Each one is counted once.
            return tables.Values.Count(table => table.IsSelected);
        }


        private void FindTablesByAccessLevel(IDictionary<string, ExtendedDataTable> tables, ChildCollectionAccess accessLevel, ExtendedDataTable table)
        {
            // A table whose AccessLevel is None is always included. Any other table needs at least
            // one bit in common with accessLevel. Children are followed only through included
            // tables, and keying by name keeps a table reached twice from being listed twice.
            if (table.AccessLevel == ChildCollectionAccess.Unknown || (table.AccessLevel & accessLevel) != ChildCollectionAccess.Unknown)
            {
                tables[table.Table.TableName] = table;

                foreach (DataRelation relation in table.Table.ChildRelations)
                {
                    FindTablesByAccessLevel(tables, accessLevel, GetTable(relation.ChildTable.TableName));
                }
            }
        }

        /// <summary>
        /// Gets the column from the specified table
        /// </summary>
        /// <param name="tableName">Name of the table containing the specified column.</param>
        /// <param name="columnName">Name of the column</param>
        /// <returns>
        /// ExtendedDataColumn for the specified column.<br/>
        /// <b>Note:</b> If the table or the column does not exist, then the function returns <c>null</c>
        /// </returns>
        public ExtendedDataColumn GetColumn(string tableName, string columnName)
        {
            // Returns null for an unknown table, a null column name or an unknown column.
            ExtendedDataColumn xcol = null;
            var table = _dataSchema.Tables[tableName];
            if (table != null && columnName != null)
            {
                var col = table.Columns[columnName];
                // Each DataColumn gets a single wrapper that is created on first use. The
                // lookup inside the lock stops two threads from both adding the same column.
                if (col != null)
                {
                    lock (_columnCache)
                    {
                        if (!_columnCache.TryGetValue(col, out xcol))
                        {
                            xcol = new ExtendedDataColumn(col);
                            _columnCache.Add(col, xcol);
                        }
                    }
                }
            }
            return xcol;
        }

        public ICollection<DataColumn> GetSelectedColumns(string tableName)
        {
            List<DataColumn> ret = new List<DataColumn>();
            var table = _dataSchema.Tables[tableName];
            if (table != null)
            {
                foreach (DataColumn column in table.Columns)
                {
                    if (GetPropertyBool(column.ExtendedProperties, PROP_IS_SELECTED))
                    {
                        ret.Add(column);
                    }
                }
            }

            // Selected columns are returned in TabOrder sequence rather than schema order.
            ret.Sort(new ColumnComparer());

            return ret;
        }

        public List<string> GetColumns(string tableName, ExtendedColumnFlags flagMask, FlagConcatination flagConcatination)
        {
            var ret = new List<string>();
            var extendedTable = GetTable(tableName);

            foreach (DataColumn column in extendedTable.Table.Columns)
            {
                // In AND mode a column matches unless a masked flag is missing. In OR mode it
                // matches only when a masked flag is present. So an empty mask returns every
                // column in AND mode and none in OR mode.
                bool allMatch = flagConcatination == FlagConcatination.FlagsAnd;

                foreach (ExtendedColumnFlags value in Enum.GetValues(typeof(ExtendedColumnFlags)))
                {
                    if (flagConcatination == FlagConcatination.FlagsAnd)
                    {
                        // Each flag is read from the extended property whose name equals the enum
                        // member name. For example, with mask IsSelected | IsHidden in AND mode,
                        // both "IsSelected" and "IsHidden" must be true.
                        if ((value & flagMask) != 0 && !GetPropertyBool(column.ExtendedProperties, Enum.GetName(typeof(ExtendedColumnFlags), value)))
                        {
                            allMatch = false;
                            break;
                        }
                    }
                    else
                    {
                        if ((value & flagMask) != 0 && GetPropertyBool(column.ExtendedProperties, Enum.GetName(typeof(ExtendedColumnFlags), value)))
                        {
                            allMatch = true;
                            break;
                        }
                    }
                }

                if (allMatch)
                {
                    ret.Add(column.ColumnName);
                }
            }

            return ret;
        }

        public IEnumerable<string> GetColumns(string tableName, ColumnFilter columnFilter)
        {
            var ret = new List<string>();
            // A single wrapper is re-pointed at each column, so the filter must not keep it. The
            // table must exist in the schema.
            var extendedTable = new ExtendedDataColumn(null);

            foreach (DataColumn column in DataSchema.Tables[tableName].Columns)
            {
                extendedTable.Column = column;
                
                if (columnFilter == null || columnFilter(this, extendedTable))
                {
                    ret.Add(column.ColumnName);
                }
            }

            return ret;
        }

        /// <summary>
        /// Returns a sorted list of column names after applying the sorting criteria.
        /// </summary>
        /// <param name="tableName">Name of the table with the column to be sorted.</param>
        /// <returns>An array of sorted column names.</returns>
        public string[] GetSortedColumns(string tableName)
        {
            List<DataColumn> columns = new List<DataColumn>();

            var table = _dataSchema.Tables[tableName];
            if (table != null)
            {
                IEnumerable<DataColumn> cols = table.Columns.OfType<DataColumn>();

                // A bridge table with exactly one child relation also takes its sort criteria from
                // that child's columns. The child's columns come first in the union, and any
                // column instance already listed is not repeated.
                if (GetPropertyBool(table.ExtendedProperties, DataDescriptor.PROP_BRIDGE) && table.ChildRelations.Count == 1)
                {
                    // we're searching for order criteria in the child table
                    cols = table.ChildRelations[0].ChildTable.Columns.OfType<DataColumn>().Union(cols);
                }

                foreach (DataColumn xcol in cols)
                {
                    string xStr = (string)xcol.ExtendedProperties[PROP_SORT_ORDER];
                    // A column takes part in sorting only if it has a non-empty SortOrder and is
                    // both selected and sortable.
                    if (!String.IsNullOrEmpty(xStr) && GetPropertyBool(xcol.ExtendedProperties, PROP_IS_SELECTED) && GetPropertyBool(xcol.ExtendedProperties, PROP_IS_SORTABLE))
                    {
                        columns.Add(xcol);
                    }
                }
            }

            char[] separators = new char[] { ' ' };

            // sort the columns
            SortedDictionary<int, string> sortedColumns = new SortedDictionary<int, string>();
            foreach (DataColumn xcol in columns)
            {
                bool pmerge = GetPropertyBool(xcol.ExtendedProperties, PROP_MERGE);
                string sortOrder = (string)xcol.ExtendedProperties[PROP_SORT_ORDER];
                // SortOrder holds "<number> <direction>" separated by a space. A value without a
                // second field throws on fields[1], and a non-numeric first field throws in
                // Convert.ToInt32.
                string[] fields = sortOrder.Split(separators);
                int nor = System.Convert.ToInt32(fields[0]);

                // The sorted dictionary sorts all elements with lesser key before elements with greater key.
                // Non-merged columns get their criteria number increased by 100, so that all merged columns come before the non-merged ones.
                sortedColumns.Add(pmerge ? nor : 100 + nor, String.Format("{0},{1}", xcol.ColumnName, fields[1]));
            }

            // The values come out in ascending key order, each as "ColumnName,direction".
            return new List<string>(sortedColumns.Values).ToArray();
        }

        
        public string GetSortingExpression(string tableName)
        {
            char[] separators = new char[] { ',' };
            string orderClause = "";
            foreach (string sortedColumn in GetSortedColumns(tableName))
            {
                var field = sortedColumn.Split(separators);
                // Direction "0" gives ASC and anything else gives DESC. For example, ["Name,0",
                // "Date,1"] becomes "Name ASC, Date DESC". If no column qualifies, the result is
                // an empty string.
                orderClause += (String.IsNullOrEmpty(orderClause) ? "" : ", ") + field[0] + " " + (field[1] == "0" ? "ASC" : "DESC");
            }

            return orderClause;
        }

        public bool Validate()
        {
            // Problems are only traced here. The result is true only when a schema and a main
            // table name exist and the schema contains that table.
            Trace.WriteLineIf(_dataSchema == null, "Data schema is not defined in descriptor '" + this.PrimaryObjectType + "'");
            Trace.WriteLineIf(_mainTable == null, "Main table is not defined in the descriptor '" + this.PrimaryObjectType + "'");
            return _dataSchema != null && _mainTable != null && this.DataSchema.Tables[MainTable] != null;
        }

        /// <summary>
        /// Validates the descriptor against an original report dataset. A descriptor is considered to be valid if the following hold true:
        /// <list type="number">
        /// <item><description>All the tables defined by the descriptor are defined in the report dataset.</description></item>
        /// <item><description>All the columns defined in the descriptor are defined in the report dataset for each of the tables in the descriptor.</description></item>
        /// </list>
        /// </summary>
        /// <param name="originalSchema">The original report schema.</param>
        /// <returns><c>true</c> if the descriptor is valid, <c>false</c> otherwise</returns>
        public bool Validate(DataSet originalSchema)
        {
            bool validationResult = Validate();
            if (validationResult)
            {
                foreach (DataTable table in _dataSchema.Tables)
                {
                    // Each descriptor table and column must exist in the original. Extra tables or
                    // columns in the original are allowed. Checking stops at the first mismatch.
                    var originalTable = originalSchema.Tables[table.TableName];

                    if (originalTable != null)
                    {
                        foreach (DataColumn column in table.Columns)
                        {
                            if (originalTable.Columns[column.ColumnName] == null)
                            {
                                Trace.WriteLine("Column name '" + column.ColumnName + "' is not defined in the table '" + table.TableName + "' from the original report dataset");
                                validationResult = false;
                                break;
                            }
                        }
                    }
                    else
                    {
                        Trace.WriteLine("Table '" + table.TableName + "' is not defined in the original report dataset");
                        validationResult = false;
                    }

                    if (validationResult == false)
                    {
                        break;
                    }
                }
            }

            return validationResult;
        }

        public bool Validate(DataDescriptor originalSchema)
        {
            // _mainTable must be non-null, because Equals is called on it before the Validate
            // check.
            Trace.WriteIf(!_mainTable.Equals(originalSchema.MainTable), "Wrong name of the main table. Original: '" + originalSchema.MainTable + "', current: '" + _mainTable + "'.");
            return Validate() && _mainTable.Equals(originalSchema.MainTable) && Validate(originalSchema.DataSchema);
        }

        public bool IsDefaultDescriptor()
        {
            // A descriptor is the default one when its main table is the primary object type and
            // it has no data fetcher tag.
            return _mainTable == PrimaryObjectType && DataFetcherTag == null;
        }
        #endregion

        public override string ToString()
        {
            if(IsDefaultDescriptor())
            {
                // Default descriptors display the name of the type that TypeManager registers for
                // the main table.
                var type = TypeManager.Instance[_mainTable];
                return type.Name;
            }
            return _mainTable;
        }

        #region Constructors
        /// <summary>
        /// XmlSerializer needs a parameterless constructor. It starts from an empty DataSet and an
        /// empty main table name.
        /// </summary>
        private DataDescriptor() // Private constructor needed for serialization
        {
            _dataSchema = new DataSet();
            _mainTable = "";
        }

        /// <summary>
        /// Initializes a new instance of the DataDescriptor class.
        /// </summary>
        /// <param name="primaryObjectType">Name of the int object.</param>
        /// <param name="dataFetcherType">Name of the class which implements the data access functionality.</param>
        /// <param name="dataFetcherTag">A parameter which will be passed to the data fetcher upon initialization.</param>
        /// <param name="dataSchema">A DataSet containing the report schema information.</param>
        /// <param name="mainTable">Name of the table that contains the primary data fetched by the report.</param>
        public DataDescriptor(string primaryObjectType, string dataFetcherType, object dataFetcherTag, DataSet dataSchema, string mainTable) : base(primaryObjectType, dataFetcherType, dataFetcherTag)
        {
            _dataSchema = dataSchema;
            _mainTable = mainTable;
            // The result is only traced. The descriptor is built even when validation fails.
            Validate();
        }
        public DataDescriptor(DataDescriptor src) : base(src)
        {
            // The copy keeps the source's Guid. Clone copies the schema without any rows.
            _guid = src._guid;
            _dataSchema = src._dataSchema.Clone();
            _mainTable = src._mainTable;
        }
        #endregion

        #region Serialization/deserialization helpers
        public static byte[] Encode(DataDescriptor descriptor)
        {
            XmlSerializer s = new XmlSerializer(typeof(DataDescriptor));
            using (MemoryStream ms = new MemoryStream())
            {
                s.Serialize(ms, descriptor);
                return ms.ToArray();
            }
        }

        public static DataDescriptor Decode(byte[] encodedDescriptor)
        {
            DataDescriptor d = null;
            // Input of 7 bytes or fewer returns null without attempting to deserialize.
            if (encodedDescriptor != null && encodedDescriptor.Length > 7)
            {
                for (int iTry = 0; iTry < 2; iTry++)
                {
                    try
                    {
                        using (MemoryStream ms = new MemoryStream(encodedDescriptor))
                        {
                            XmlSerializer s = new XmlSerializer(typeof(DataDescriptor));
                            d = s.Deserialize(ms) as DataDescriptor;
                        }
                        break;
                    }
                    catch (Exception e)
                    {
                        // After the first failure, old type names are rewritten and the data is
                        // tried once more. A second failure is rethrown.
                        if (iTry == 0)
                        {
                            encodedDescriptor = UpgradeEncodedStream(encodedDescriptor);
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }
            }
            return d;
        }

        public static byte[] EncodeCollection(ICollection<DataDescriptor> descriptors)
        {
            // A collection that is not a List is copied into one, so the XML root matches the
            // List<DataDescriptor> type the decoders expect.
            List<DataDescriptor> l = descriptors as List<DataDescriptor>;
            if (l == null)
            {
                l = new List<DataDescriptor>();
                l.AddRange(descriptors);
            }
            XmlSerializer s = new XmlSerializer(l.GetType());
            using (MemoryStream ms = new MemoryStream())
            {
                s.Serialize(ms, l);
                return ms.ToArray();
            }
        }

        public static ICollection<DataDescriptor> DecodeCollection(byte[] encodedDescriptors)
        {
            ICollection<DataDescriptor> descriptors = null;
            // Input of 7 bytes or fewer returns null. A failure triggers one upgrade and one
            // retry, as in Decode.
            if (encodedDescriptors != null && encodedDescriptors.Length > 7)
            {
                for (int iTry = 0; iTry < 2; iTry++)
                {
                    try
                    {
                        using (MemoryStream ms = new MemoryStream(encodedDescriptors))
                        {
                            XmlSerializer s = new XmlSerializer(typeof(List<DataDescriptor>));
                            descriptors = s.Deserialize(ms) as ICollection<DataDescriptor>;
                        }
                        break;
                    }
                    catch (Exception e)
                    {
                        if (iTry == 0)
                        {
                            encodedDescriptors = UpgradeEncodedStream(encodedDescriptors);
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }
            }
            return descriptors;
        }

        public static string XmlEncode(DataDescriptor descriptor)
        {
            XmlSerializer s = new XmlSerializer(typeof(DataDescriptor));
            // StringWriter produces a UTF-16 XML declaration, which StringReader accepts again in
            // XmlDecode.
            using (TextWriter writer = new StringWriter())
            {
                s.Serialize(writer, descriptor);
                return writer.ToString();
            }
        }

        public static DataDescriptor XmlDecode(string encodedDescriptor)
        {
            DataDescriptor d = null;
            // Strings of 7 characters or fewer return null. A failure triggers one upgrade and one
            // retry.
            if (encodedDescriptor != null && encodedDescriptor.Length > 7)
            {
                for (int iTry = 0; iTry < 2; iTry++)
                {
                    try
                    {
                        using (TextReader xml = new StringReader(encodedDescriptor))
                        {
                            XmlSerializer s = new XmlSerializer(typeof(DataDescriptor));
                            d = s.Deserialize(xml) as DataDescriptor;
                        }
                        break;
                    }
                    catch (Exception e)
                    {
                        if (iTry == 0)
                        {
                            encodedDescriptor = UpgradeEncodedXml(encodedDescriptor);
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }
            }
            return d;
        }

        public static string XmlEncodeCollection(ICollection<DataDescriptor> descriptors)
        {
            List<DataDescriptor> l = descriptors as List<DataDescriptor>;
            if (l == null)
            {
                l = new List<DataDescriptor>();
                l.AddRange(descriptors);
            }
            XmlSerializer s = new XmlSerializer(l.GetType());
            using (TextWriter writer = new StringWriter())
            {
                s.Serialize(writer, l);
                return writer.ToString();
            }
        }

        public static ICollection<DataDescriptor> XmlDecodeCollection(string encodedDescriptors)
        {
            ICollection<DataDescriptor> descriptors = null;
            // Strings of 7 characters or fewer return null. A failure triggers one upgrade and one
            // retry.
            if (encodedDescriptors != null && encodedDescriptors.Length > 7)
            {
                for (int iTry = 0; iTry < 2; iTry++)
                {
                    try
                    {
                        using (TextReader xml = new StringReader(encodedDescriptors))
                        {
                            XmlSerializer s = new XmlSerializer(typeof(List<DataDescriptor>));
                            descriptors = s.Deserialize(xml) as ICollection<DataDescriptor>;
                        }
                        break;
                    }
                    catch (Exception e)
                    {
                        if (iTry == 0)
                        {
                            encodedDescriptors = UpgradeEncodedXml(encodedDescriptors);
                        }
                        else
                        {
                            throw e;
                        }
                    }
                }
            }
            return descriptors;
        }
        #endregion


        #region Helper functions (static)
        public static bool AppendTable(DataSet dataSet, DataTable dataTable, bool allowAlteringName)
        {
            bool nameNotAltered = false;
            if (allowAlteringName || !dataSet.Tables.Contains(dataTable.TableName))
            {
                nameNotAltered = true;
                while (dataSet.Tables.Contains(dataTable.TableName))
                {
                    dataTable.TableName += DataDescriptor.TABLE_NAME_POSTFIX;
                    nameNotAltered = false;
                }

                dataSet.Tables.Add(dataTable);
            }
            return nameNotAltered;
        }

        public static string MakeTableSName(string tableName)
        {
            string shortName = tableName;
            while (shortName.Contains("."))
            {
                shortName = shortName.Substring(shortName.IndexOf('.') + 1);

            }
            return shortName;
        }

        public static string MakeTableQName(DataTable parentTable, string tableName)
        {
            string path = null;
            while (parentTable != null)
            {
                DataTable pt = parentTable;
                string pShortName = DataDescriptor.MakeTableSName(pt.TableName);
                parentTable = null;
                path = path == null ? pShortName : pShortName + DataDescriptor.TABLE_QNAME_SPEARATOR + path;
                foreach (DataRelation relation in pt.ParentRelations)
                {
                    parentTable = relation.ParentTable;
                    break;
                }
            }
            if (path == null) return tableName;

            return DataDescriptor.TABLE_QNAME_BEGIN + path + DataDescriptor.TABLE_QNAME_END + tableName;
        }

        public IEnumerable<string> MakeTablePath(DataTable table)
        {
            List<string> path = new List<string>();

            while (table != null)
            {
                DataTable pt = table;

                table = null;
                // The path is built root first and follows only the first parent relation of each
                // table.
                path.Insert(0, pt.TableName);
                foreach (DataRelation relation in pt.ParentRelations)
                {
                    table = relation.ParentTable;
                    break;
                }
            }
            return path;
        }

        public static string MakeQualifiedName(string parentTable, DataColumn column)
        {
            // The column name is joined to the given table name with a dot.
            return string.Format("{0}.{1}", parentTable, column.ColumnName);
        }

        public static string MakeTableQName(string parentTableQName, string tableName)
        {
            string shortName = tableName;
            if (!String.IsNullOrEmpty(parentTableQName))
            {
                if (!parentTableQName.StartsWith(TABLE_QNAME_BEGIN))
                    parentTableQName = TABLE_QNAME_BEGIN + DataDescriptor.MakeTableSName(parentTableQName);
                else
                {
                    parentTableQName =
                        parentTableQName.Split(new string[] { DataDescriptor.TABLE_QNAME_END },
                            StringSplitOptions.None)[0] + DataDescriptor.TABLE_QNAME_SPEARATOR +
                        DataDescriptor.MakeTableSName(DataDescriptor.MakeClassTypeName(parentTableQName));
                }
                shortName = parentTableQName + DataDescriptor.TABLE_QNAME_END + tableName;
            }
            return shortName;
        }

        /// <summary>
        /// This function produces a class type name from Table name. It is necessary to do so only for bridge tables as bridge tables' names are not necessarily the same as entity object type name.
        /// The real name is encoded in the table's extended properties and this method extracts it from there.
        /// </summary>
        /// <param name="tableName">Name of the table or the table in qualified form: <i>zzz.&lt;parentEntity&gt;.x.&lt;tablename&gt;</i></param>
        /// <returns>Original type name</returns>
        public static string MakeClassTypeName(string tableName)
        {
            string className = tableName;
            // The prefix is dropped only when both markers are present. Everything from the first
            // '*' is then cut off, so "zzz.Order.x.Line**" gives "Line".
            if (className.StartsWith(TABLE_QNAME_BEGIN) && className.Contains(TABLE_QNAME_END))
            {
                className = className.Substring(className.IndexOf(TABLE_QNAME_END) + TABLE_QNAME_END.Length);
            }
            int pos = className.IndexOf(TABLE_NAME_POSTFIX);
            if (pos >= 0)
            {
                className = className.Substring(0, pos);
            }
            return className;
        }


        public static string FixClause(string clause)
        {
            string qClause = clause;
            string badPostfix = DataDescriptor.TABLE_NAME_POSTFIX + ".";
            // Every "*." is reduced to ".", which strips the uniqueness postfixes that AppendTable
            // adds from table names used as qualifiers.
            while (qClause.Contains(badPostfix))
            {
                qClause = qClause.Replace(badPostfix, ".");
            }
            // extract the alias
            int begin = qClause.IndexOf(DataDescriptor.TABLE_QNAME_BEGIN);
            int end = qClause.IndexOf(DataDescriptor.TABLE_QNAME_END);
            // This removes each alias running from "zzz." up to and including the character that
            // follows ".x.". It repeats until no "zzz." remains before a ".x.".
            while (begin > -1 && end > begin)
            {
                qClause = qClause.Substring(0, begin) + qClause.Substring(end + DataDescriptor.TABLE_QNAME_END.Length + 1);
                begin = qClause.IndexOf(DataDescriptor.TABLE_QNAME_BEGIN);
                end = qClause.IndexOf(DataDescriptor.TABLE_QNAME_END);
            }
            return qClause;
        }

        public static string MakeRelationName(string parentTableName, string childTableName)
        {
            // For example, "Order" and "Line" give "Order_Line".
            return parentTableName + "_" + childTableName;
        }

        public static string GetPropertyString(PropertyCollection properties, string name)
        {
            string s = null;
            if (properties.ContainsKey(name))
            {
                object o = properties[name];
                s = o != null ? o.ToString() : null;
            }
            return s;
        }

        static private TypeConverter _converterBoolean = TypeDescriptor.GetConverter(typeof(bool));
        static private TypeConverter _converterInt = TypeDescriptor.GetConverter(typeof(int));
        public static bool GetPropertyBool(PropertyCollection properties, string name)
        {
            bool b = false;
            if (properties.ContainsKey(name))
            {
                object o = properties[name];
                // Non-bool values, such as strings read back from XML, are converted with the
                // Boolean TypeConverter. A value it cannot parse throws. A missing property counts
                // as false.
                b = o is bool ? ((bool)o) : ((bool)_converterBoolean.ConvertFrom(o));
            }
            else if(name.Equals(PROP_IS_SORTED) && properties.Contains(PROP_SORT_ORDER))
            {
                object o = properties[name];
                b = !String.IsNullOrEmpty((string)o) && GetPropertyBool(properties, PROP_IS_SORTED);
            }
            return b;
        }

        public static int GetPropertyInt(PropertyCollection properties, string name)
        {
            // A missing property yields int.MaxValue, so columns without a TabOrder sort after
            // those that have one.
            int i = int.MaxValue;
            if (properties.ContainsKey(name))
            {
                object o = properties[name];
                i = o is int ? ((int)o) : ((int)_converterInt.ConvertFrom(o));
            }
            return i;
        }
        #endregion

        #region Serialization/deserialization upgrade support (private)
        /// <summary>
        /// These type names were moved from the Shared assembly to the Core assembly. Saved data
        /// that still names the old assembly is rewritten before the retry.
        /// </summary>
        private static string[] movedTypes = new string[] { "PropertyChangedEventArgs[]", "PropertyChangedEventArgs", "INotifier", "PropertyIndexer", "ObjectKey" };

        private static byte[] UpgradeEncodedStream(byte[] obsoleteEncodedValue)
        {
            string encodedText = null;
            byte[] upgradedBytes = obsoleteEncodedValue;

            using (MemoryStream oldStream = new MemoryStream(obsoleteEncodedValue))
            {
                // StreamReader detects the byte order mark. The text is written back with
                // StreamWriter's default UTF-8 encoding.
                using (TextReader reader = new StreamReader(oldStream))
                {
                    encodedText = reader.ReadToEnd();
                    foreach (string movedType in movedTypes)
                    {
                        string oldType = movedType + ", LanneDex.CrossFire.Common.Shared, Version=1.0.0.0";
                        string newType = movedType + ", LanneDex.CrossFire.Common.Core, Version=1.0.0.0";
                        encodedText = encodedText.Replace(oldType, newType);
                    }
                }
            }

            if (encodedText != null)
            {
                using (MemoryStream newStream = new MemoryStream())
                {
                    using (StreamWriter writer = new StreamWriter(newStream))
                    {
                        writer.Write(encodedText);
                    }
                    // MemoryStream.ToArray still works after the writer has closed the stream, and
                    // the close flushes all text first.
                    upgradedBytes = newStream.ToArray();
                }
            }

            return upgradedBytes;
        }

        private static string UpgradeEncodedXml(string obsoleteEncodedValue)
        {
            string upgradedXml = obsoleteEncodedValue;
            foreach (string movedType in movedTypes)
            {
                string oldType = movedType + ", LanneDex.CrossFire.Common.Shared, Version=1.0.0.0";
                string newType = movedType + ", LanneDex.CrossFire.Common.Core, Version=1.0.0.0";
                upgradedXml = upgradedXml.Replace(oldType, newType);

                // XML text can also contain namespace-qualified type names, so those are rewritten
                // as well.
                oldType = "LanneDex.CrossFire.Common.Shared." + movedType;
                newType = "LanneDex.CrossFire.Common.Core."+ movedType;
                upgradedXml = upgradedXml.Replace(oldType, newType);
            }
            return upgradedXml;
        }
        #endregion
        #region IDisposable Members

        public void Dispose()
        {
            if(_columnCache != null)
            {
                // Cached wrappers are detached from their columns. The descriptor is not meant to
                // be used after Dispose.
                foreach(ExtendedDataColumn xcol in _columnCache.Values)
                {
                    xcol.Column = null;
                }
                _columnCache = null;
            }
            if(_dataSchema != null)
            {
                _dataSchema.Dispose();
                _dataSchema = null;
            }
        }

        #endregion

        /// <summary>
        /// Member names must equal the column property names, because GetColumns looks them up with
        /// Enum.GetName. Values are single bits so they can be combined into a mask.
        /// </summary>
        public enum ExtendedColumnFlags
        {
            IsSelected = 1,
            IsUserSelectable = 2,
            IsHidden = 4,
            IsPersistent = 8,
            IsReadOnly = 16,
            IsPrimaryKey = 32,
            IsObjectKey = 64,
            IsExportable = 128,
            IsImportable = 256,
            IsSorted = 512,
            IsMatchable = 1024,
            IsTranslatable = 2048,
            IsSortable = 4096,
            IsQueryable = 8192,
            IsNoAccess = 16384,
            IsMerge = 32768,
        // members used by callers across the parts, added after the original ones
        All = 0x20000,
        VISIBLE = 0x40000,
        READABLE = 0x80000,
        PersistentUserSelectable = 0x100000,
        FilterableColumn = 0x400000,
    }

        public enum FlagConcatination
        {
            FlagsOr,
            FlagsAnd,
        // members used by callers across the parts, added after the original ones
    }

        private Dictionary<DataColumn, ExtendedDataColumn> _columnCache = new Dictionary<DataColumn, ExtendedDataColumn>();
    }

}
