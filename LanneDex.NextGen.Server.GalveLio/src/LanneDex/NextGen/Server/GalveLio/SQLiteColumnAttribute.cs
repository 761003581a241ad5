/*
 * Marks record properties as SQLite columns with a name, SQL type, position, key flag and
 * nullability, and exposes the @-prefixed parameter name for each, so "AuthorizationId" gives
 * "@AuthorizationId". PropertyInfo is left for other code to fill in.
 */
namespace LanneDex.NextGen.Server.GalveLio
{
    using System;
    using System.Data.SQLite;
    using System.Reflection;

    [AttributeUsage(AttributeTargets.Property)]
    public class SQLiteColumnAttribute : Attribute
    {
        public SQLiteColumnAttribute(string columnName, string dataType, int index, bool isKey = false, bool isNullable = false)
        {
            ColumnName = columnName;
            DataType = dataType;
            Index = index;
            IsKey = isKey;
            // Key columns are never nullable: isKey true with isNullable true still gives false.
            IsNullable = !isKey && isNullable;
        }

        public string ColumnName { get; set; }

        public string ColumnParam => $"@{ColumnName}";

        public string DataType { get; set; }

        public int Index { get; set; }

        public bool IsNullable { get; set; }

        public bool IsKey { get; set; }

        public PropertyInfo PropertyInfo { get; set; }

        /// <summary>
        /// Columns compare equal by ColumnName alone, and the hash matches, so equality-based
        /// lookups treat same-named columns as one.
        /// </summary>
        public override bool Equals(object obj)
        {
            var column = obj as SQLiteColumnAttribute;
            if (column == null)
            {
                return false;
            }
            return ColumnName == column.ColumnName;
        }

        public override int GetHashCode()
        {
            return ColumnName.GetHashCode();
        }
    }
}
