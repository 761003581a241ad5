///////////////////////////////////////////////////////////////////////////
//
// ExtendedDataTable.cs
//
///////////////////////////////////////////////////////////////////////////
//
// Description:
//      Extended properties for a DataTable representing a DataDescriptor schema object.
//
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Wraps one DataTable and maps its ExtendedProperties entries to typed properties, keeping
    /// nothing but the table reference. Like the column wrapper, it can be moved to another table
    /// through Table. Every accessor dereferences the table, so it must be non-null.
    /// </summary>
    public class ExtendedDataTable
    {
        DataTable _table = null;
        public ExtendedDataTable(DataTable table)
        {
            _table = table;
        }

        /// <summary>
        /// A null wrapper converts to a null DataTable instead of throwing.
        /// </summary>
        public static implicit operator DataTable(ExtendedDataTable table)
        {
            if (table != null)
                return table.Table;
            else
                return null;
        }
        
        /// <summary>
        /// Copies only the selection flag between tables; nothing happens if either table is null.
        /// </summary>
        public static void CopyEditableProperties(DataTable tableDestination, DataTable tableSource)
        {
            if (tableDestination != null && tableSource != null)
                tableDestination.ExtendedProperties[DataDescriptor.PROP_IS_SELECTED] = tableSource.ExtendedProperties[DataDescriptor.PROP_IS_SELECTED];
        }

        /// <summary>
        /// Wraps the child table of each child relation and keeps those whose AccessLevel is
        /// Unknown or shares at least one flag with the requested level. A child with no stored
        /// access level reads as Unknown, so it is returned for any request. The query is lazy and
        /// is re-evaluated each time it is enumerated.
        /// </summary>
        public IEnumerable<ExtendedDataTable> GetChildTables(ChildCollectionAccess accessLevel = ChildCollectionAccess.All)
        {
            return Table.ChildRelations.OfType<DataRelation>().Select(x => new ExtendedDataTable(x.ChildTable))
                .Where(x => x.AccessLevel == ChildCollectionAccess.Unknown || ((x.AccessLevel & accessLevel) != 0));
        }

        /// <summary>
        /// Follows the same rules as ExtendedDataColumn.Equals: empty wrappers equal each other and
        /// null, and otherwise the wrapped table decides, against either a wrapper or a bare
        /// DataTable.
        /// </summary>
        public override bool Equals(object obj)
        {
            ExtendedDataTable _obj = obj as ExtendedDataTable;
            if (Table == null)
                return ((_obj != null && _obj.Table == null) || obj == null);
            else if (_obj != null)
                return (Table.Equals((DataTable)_obj));
            else
                return Table.Equals(obj as DataTable);
        }

        public override int GetHashCode()
        {
            if (_table == null)
                return 0;
            else
                return _table.GetHashCode();
        }

        public DataTable Table 
        {
            get { return _table; }
            set { _table = value; }
        }
        /// <summary>
        /// Without a NameID, the name is the translated name of ClassType, or the raw table name
        /// when ClassType is null. With a NameID, that value is treated as a resource id and
        /// resolved against ClassType.
        /// </summary>
        public string DisplayName 
        {
            get 
            {
                string displayName = NameID;
                if (string.IsNullOrEmpty(displayName))
                {
                    displayName = ClassType != null ? CoreUtilities.GetTranslatedNameFromType(ClassType) : Table.TableName;
                }
                else
                    displayName = CoreUtilities.GetTranslatedStringFromResourceId(ClassType, displayName);

                return displayName;
            }
        }

        public string NameID
        {
            get { return DataDescriptor.GetPropertyString(_table.ExtendedProperties, DataDescriptor.PROP_NAME_ID); }
            set { _table.ExtendedProperties[DataDescriptor.PROP_NAME_ID] = value; }
        }
        public bool IsSelected
        {
            get { return DataDescriptor.GetPropertyBool(_table.ExtendedProperties, DataDescriptor.PROP_IS_SELECTED); }
            set { _table.ExtendedProperties[DataDescriptor.PROP_IS_SELECTED] = value; }
        }
        public string Description
        {
            get { return (string)_table.ExtendedProperties[DataDescriptor.PROP_DESCRIPTION]; }
            set { _table.ExtendedProperties[DataDescriptor.PROP_DESCRIPTION] = value; }
        }
        /// <summary>
        /// An explicit class-type entry takes precedence. Otherwise the name is derived from the
        /// table name by DataDescriptor.MakeClassTypeName, so tables without the entry still
        /// produce a name.
        /// </summary>
        public string ClassTypeName
        {
            get 
            {
                string typeName = (string)_table.ExtendedProperties[DataDescriptor.PROP_CLASSTYPE];
                if (typeName == null)
                    typeName = DataDescriptor.MakeClassTypeName(_table.TableName);
                return typeName;
            }
            set { _table.ExtendedProperties[DataDescriptor.PROP_CLASSTYPE] = value; }
        }
        public Type ClassType
        {
            get { return TypeManager.Instance[ClassTypeName]; }
        }
        /// <summary>
        /// Null unless the table has a merged table name. That name goes through the same
        /// MakeClassTypeName derivation and is then resolved with DataUtilities.FindTypeByName.
        /// </summary>
        public Type MergedType
        {
            get
            {
                Type type = null;
                if(IsMerge)
                    type = DataUtilities.FindTypeByName(DataDescriptor.MakeClassTypeName(MergedTableName));

                return type;
            }
        }

        public bool IsBridge
        {
            get { return DataDescriptor.GetPropertyBool(_table.ExtendedProperties, DataDescriptor.PROP_BRIDGE); }
            set { _table.ExtendedProperties[DataDescriptor.PROP_BRIDGE] = value; }
        }

        /// <summary>
        /// There is no separate flag: a table counts as merged exactly when MergedTableName is
        /// non-empty, so clearing that name also clears IsMerge.
        /// </summary>
        public bool IsMerge
        {
            get { return !string.IsNullOrEmpty(MergedTableName); }
        }
        public string MergedTableName
        {
            get { return DataDescriptor.GetPropertyString(_table.ExtendedProperties, DataDescriptor.PROP_MERGE); }
            set { _table.ExtendedProperties[DataDescriptor.PROP_MERGE] = value; }
        }
		
        public bool UseQName
        {
            get { return DataDescriptor.GetPropertyBool(_table.ExtendedProperties, DataDescriptor.PROP_USE_QNAME); }
            set { _table.ExtendedProperties[DataDescriptor.PROP_USE_QNAME] = value; }
        }

        /// <summary>
        /// The entry may hold the enum itself, as the setter writes it, or its text form.
        /// Enum.Parse converts the text and throws when the name is unknown. A missing entry, or a
        /// value of any other type, reads as Unknown.
        /// </summary>
        public ChildCollectionAccess AccessLevel
        {
            get {
                ChildCollectionAccess access = ChildCollectionAccess.Unknown;
                object accessObj = _table.ExtendedProperties[DataDescriptor.PROP_ACCESS_LEVEL];
                if (accessObj != null)
                {
                    if (accessObj is string)
                        access = (ChildCollectionAccess)Enum.Parse(typeof(ChildCollectionAccess), accessObj as string);
                    else if (accessObj is ChildCollectionAccess)
                        access = (ChildCollectionAccess)accessObj;
                }
                return access;
            }

            set { _table.ExtendedProperties[DataDescriptor.PROP_ACCESS_LEVEL] = value; }
        }
    };
}
