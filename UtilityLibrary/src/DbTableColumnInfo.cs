/*
 * Describes one column of a DbTable: its name, size, type name, key and nullability flags, default
 * value, and whether it is indexed, with the indexed flag worked out lazily by the owning table.
 */
using System;

namespace UtilityLibrary
{
    public class DbTableColumnInfo
    {
        private bool _indexedColumn = false;

        public DbTable ParentTable { get; set; }

        public string ColumnName { get; set; }      
        public int ColumnSize { get; set; }

        public bool IsUnique { get; set; }
        public bool IsKey { get; set; }
        public bool AllowDBNull { get; set; }
        public bool IsIdentity { get; set; }
        public bool IsAutoIncrement { get; set; }

        public String DataTypeName { get; set; }

        public bool IsColumnIndexed
        {
            get {
                // The first read before the table has resolved runs ResolveIndexes, which fills
                // this column's value through the setter, so the getter does not recurse.
                if (ParentTable != null && !ParentTable.ResolvedIndexes)
                    ParentTable.ResolveIndexes();

                return _indexedColumn;
            }
            set {

                _indexedColumn = value;
            }
        }

        public Object DefaultValue { get; set; }

        public bool IsForeignKey { get; set; }

        public DbTableColumnInfo(DbTable dbTable)
        {
            if (dbTable == null)
            {
                throw new ArgumentNullException();
            }

            ParentTable = dbTable;
        }
    }
}
