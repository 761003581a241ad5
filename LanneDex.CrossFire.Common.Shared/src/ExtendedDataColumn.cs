///////////////////////////////////////////////////////////////////////////
//
// ExtendedDataColumn.cs
//
///////////////////////////////////////////////////////////////////////////
//
// Description:
//      Extended properties for a DataColumn representing a DataDescriptor schema object.
//
using System.Data;
using System.Globalization;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Wraps one DataColumn and exposes its schema settings as typed properties. Every getter and
    /// setter reads or writes the column's ExtendedProperties directly, so the wrapper keeps no
    /// state beyond the column reference, and a change made through one wrapper is seen by any
    /// other wrapper of the same column. Because Column has a setter, one instance can be moved
    /// from column to column, as DataSelector.CopyFrom does inside its loop.
    /// </summary>
    public class ExtendedDataColumn
    {
        DataColumn _column = null;
        public ExtendedDataColumn(DataColumn column)
        {
            _column = column;
        }

        /// <summary>
        /// A null wrapper converts to a null DataColumn instead of throwing.
        /// </summary>
        public static implicit operator DataColumn(ExtendedDataColumn column)
        {
            if (column != null)
                return column.Column;
            else
                return null;
        }

        /// <summary>
        /// Copies only the selection flag and the tab order; sort order and the other entries are
        /// left as they were. If either column is null, nothing happens. A key absent on the source
        /// reads as null, so it is written to the destination as a null entry.
        /// </summary>
        public static void CopyEditableProperties(DataColumn columnDst, DataColumn columnSrc)
        {
            if (columnDst != null && columnSrc != null)
            {
                columnDst.ExtendedProperties[DataDescriptor.PROP_IS_SELECTED] = columnSrc.ExtendedProperties[DataDescriptor.PROP_IS_SELECTED];
                columnDst.ExtendedProperties[DataDescriptor.PROP_TAB_ORDER] = columnSrc.ExtendedProperties[DataDescriptor.PROP_TAB_ORDER];
            }
        }

        /// <summary>
        /// A wrapper with no column equals only another empty wrapper or null. Otherwise the
        /// wrapped column's Equals decides, whether the argument is another wrapper (converted
        /// through the implicit operator) or a bare DataColumn. So a wrapper compares equal to the
        /// very column it wraps.
        /// </summary>
        public override bool Equals(object obj)
        {
            ExtendedDataColumn _obj = obj as ExtendedDataColumn;
            if (Column == null)
                return ((_obj != null && _obj.Column == null) || obj == null);
            else if (_obj != null)
                return (Column.Equals((DataColumn)_obj));
            else
                return Column.Equals(obj as DataColumn);
        }

        /// <summary>
        /// Returns 0 for an empty wrapper and the column's own hash otherwise. This matches Equals,
        /// so wrappers of the same column fall into the same hash bucket.
        /// </summary>
        public override int GetHashCode()
        {
            if (_column == null)
                return 0;
            else
                return _column.GetHashCode();
        }

        public DataColumn Column 
        { 
            get { return _column; }
            set { _column = value; }
        }
        /// <summary>
        /// Builds a new ExtendedDataTable on every read, so two reads are different objects;
        /// compare them with Equals, which looks at the wrapped table. This getter and all the
        /// accessors below dereference the column without a null check, so Column must be set
        /// first.
        /// </summary>
        public ExtendedDataTable Table
        {
            get { return new ExtendedDataTable(_column.Table); }
        }
        public bool IsSelected
        {
            get { return DataDescriptor.GetPropertyBool(_column.ExtendedProperties, DataDescriptor.PROP_IS_SELECTED); }
            set { _column.ExtendedProperties[DataDescriptor.PROP_IS_SELECTED] = value; }
        }
        public bool IsUserSelectable
        {
            get { return DataDescriptor.GetPropertyBool(_column.ExtendedProperties, DataDescriptor.PROP_IS_USER_SELECTABLE); }
            set { _column.ExtendedProperties[DataDescriptor.PROP_IS_USER_SELECTABLE] = value; }
        }
        public bool IsObjectKey
        {
            get { return DataDescriptor.GetPropertyBool(_column.ExtendedProperties, DataDescriptor.PROP_IS_OBJECTKEY); }
            set { _column.ExtendedProperties[DataDescriptor.PROP_IS_OBJECTKEY] = value; }
        }
        public bool IsHidden
        {
            get { return DataDescriptor.GetPropertyBool(_column.ExtendedProperties, DataDescriptor.PROP_IS_HIDDEN); }
            set { _column.ExtendedProperties[DataDescriptor.PROP_IS_HIDDEN] = value; }
        }
        public bool IsPersistent
        {
            get { return DataDescriptor.GetPropertyBool(_column.ExtendedProperties, DataDescriptor.PROP_IS_PERSISTENT); }
            set { _column.ExtendedProperties[DataDescriptor.PROP_IS_PERSISTENT] = value; }
        }
        public bool IsPrimaryKey
        {
            get { return DataDescriptor.GetPropertyBool(_column.ExtendedProperties, DataDescriptor.PROP_IS_PRIMARY_KEY); }
            set { _column.ExtendedProperties[DataDescriptor.PROP_IS_PRIMARY_KEY] = value; }
        }
        public bool IsReadOnly
        {
            get { return DataDescriptor.GetPropertyBool(_column.ExtendedProperties, DataDescriptor.PROP_IS_READ_ONLY); }
            set { _column.ExtendedProperties[DataDescriptor.PROP_IS_READ_ONLY] = value; }
        }
        public bool IsNoAccess
        {
            get { return DataDescriptor.GetPropertyBool(_column.ExtendedProperties, DataDescriptor.PROP_IS_NO_ACCESS); }
            set { _column.ExtendedProperties[DataDescriptor.PROP_IS_NO_ACCESS] = value; }
        }
        
        public bool IsMerge
        {
            get { return DataDescriptor.GetPropertyBool(_column.ExtendedProperties, DataDescriptor.PROP_MERGE); }
            set { _column.ExtendedProperties[DataDescriptor.PROP_MERGE] = value; }
        }
        public bool IsExportable
        {
            get { return DataDescriptor.GetPropertyBool(_column.ExtendedProperties, DataDescriptor.PROP_IS_EXPORTABLE); }
            set { _column.ExtendedProperties[DataDescriptor.PROP_IS_EXPORTABLE] = value; }
        }
        public bool IsImportable
        {
            get { return DataDescriptor.GetPropertyBool(_column.ExtendedProperties, DataDescriptor.PROP_IS_IMPORTABLE); }
            set { _column.ExtendedProperties[DataDescriptor.PROP_IS_IMPORTABLE] = value; }
        }
        public bool IsMatchable
        {
            get { return DataDescriptor.GetPropertyBool(_column.ExtendedProperties, DataDescriptor.PROP_IS_MATCHABLE); }
            set { _column.ExtendedProperties[DataDescriptor.PROP_IS_MATCHABLE] = value; }
        }
        public bool IsTranslatable 
        {
            get { return DataDescriptor.GetPropertyBool(_column.ExtendedProperties, DataDescriptor.PROP_IS_TRANSLATABLE); }
            set { _column.ExtendedProperties[DataDescriptor.PROP_IS_TRANSLATABLE] = value; }
        }

        public bool IsSortable
        {
            get { return DataDescriptor.GetPropertyBool(_column.ExtendedProperties, DataDescriptor.PROP_IS_SORTABLE); }
            set { _column.ExtendedProperties[DataDescriptor.PROP_IS_SORTABLE] = value; }
        }
        public bool IsQueryable
        {
            get { return DataDescriptor.GetPropertyBool(_column.ExtendedProperties, DataDescriptor.PROP_IS_QUERYABLE); }
            set { _column.ExtendedProperties[DataDescriptor.PROP_IS_QUERYABLE] = value; }
        }

        /// <summary>
        /// Stored as an integer extended property. DataSelector.CopyTo first sets every column to
        /// -1 to mark it unplaced. It then numbers the remaining columns after the highest tab it
        /// assigned.
        /// </summary>
        public int TabOrder { 
            get { return DataDescriptor.GetPropertyInt(_column.ExtendedProperties, DataDescriptor.PROP_TAB_ORDER); }
            set { _column.ExtendedProperties[DataDescriptor.PROP_TAB_ORDER] = value; }
        }
        /// <summary>
        /// Description and SortOrder are cast straight to string, so a missing entry reads as null.
        /// </summary>
        public string Description 
        { 
            get { return (string)_column.ExtendedProperties[DataDescriptor.PROP_DESCRIPTION]; }
            set { _column.ExtendedProperties[DataDescriptor.PROP_DESCRIPTION] = value; }
        }
        /// <summary>
        /// Holds the sort key as "index direction" text, which FieldSelector splits on a space. For
        /// example, "2 1" gives SortIndex 2 and SortOrder 1. An empty or null value means the
        /// column takes no part in sorting.
        /// </summary>
        public string SortOrder 
        {
            get { return (string)_column.ExtendedProperties[DataDescriptor.PROP_SORT_ORDER]; }
            set { _column.ExtendedProperties[DataDescriptor.PROP_SORT_ORDER] = value; }
        }
        /// <summary>
        /// The entry is unboxed as a nullable DbType. An absent entry yields null, while an entry
        /// of any other type throws InvalidCastException on read.
        /// </summary>
        public DbType? DbType
        {
            get { return (DbType?)_column.ExtendedProperties[DataDescriptor.PROP_DB_TYPE]; }
            set { _column.ExtendedProperties[DataDescriptor.PROP_DB_TYPE] = value; }
        }
        /// <summary>
        /// Only Time and Date columns get a default: the current culture's short time or short date
        /// pattern. Every other type, including DateTime, and a column with no DbType returns null.
        /// The pattern is looked up on each call, so it follows whatever culture is current at that
        /// moment.
        /// </summary>
        public string DefaultFormat
        {
            get {
                string defaultFormat = null;
                if (DbType != null)
                {
                    if (DbType == System.Data.DbType.Time)
                        defaultFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
                    else if (DbType == System.Data.DbType.Date)
                        defaultFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
                }

                return defaultFormat;
            }
        }

        /// <summary>
        /// Stored as a plain string entry with no validation, like Description.
        /// </summary>
        public string QueryEditorAdapter 
        { 
            get { return (string)_column.ExtendedProperties[DataDescriptor.PROP_QUERY_ADAPTER_TYPE]; }
            set { _column.ExtendedProperties[DataDescriptor.PROP_QUERY_ADAPTER_TYPE] = value; }
        }
    };
}
