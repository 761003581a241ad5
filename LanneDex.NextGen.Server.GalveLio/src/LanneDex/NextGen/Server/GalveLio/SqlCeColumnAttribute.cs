/*
 * Marks a record property as a table column and holds its SQL name, type name, position and key
 * and nullability flags. Two attributes with the same column name compare equal.
 */
using System;
using System.Reflection;

namespace LanneDex.NextGen.Server.GalveLio
{
    [AttributeUsage(AttributeTargets.Property)]
    public class SqlCeColumnAttribute : Attribute
    {
        public SqlCeColumnAttribute(string columnName, string dataType, int index, bool isKey = false, bool isNullable = false)
        {
            ColumnName = columnName;
            DataType = dataType;
            Index = index;
            IsKey = isKey;
            // Key columns are never nullable. Passing isNullable true together with isKey true
            // still yields false.
            IsNullable = !isKey && isNullable;
        }

        /// <summary>
        /// Name of the column in the database Ex. "Id"
        /// </summary>
        public string ColumnName { get; set; }

        public string ColumnParam { get { return "@" + ColumnName; } }

        public string DataType { get; set; }

        public int Index { get; set; }

        public bool IsNullable { get; set; }

        public bool IsKey { get; set; }

        /// <summary>
        /// Not set by the constructor. It stays null until some code assigns it.
        /// </summary>
        public PropertyInfo PropertyInfo { get; set; }

        /// <summary>
        /// Equality and hashing use ColumnName only, so index, type and flags are ignored when
        /// comparing.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is SqlCeColumnAttribute colAttr))
            {
                return false;
            }
            return ColumnName == colAttr.ColumnName;
        }

        public override int GetHashCode()
        {
            return ColumnName.GetHashCode();
        }
    }
}
