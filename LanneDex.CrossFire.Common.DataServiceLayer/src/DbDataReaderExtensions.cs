using System;
using System.Data;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// Represents the DbDataReaderExtensions class.
    /// </summary>
    public static class DbDataReaderExtensions
    {
        /// <summary>
        /// To check whether list contains any one of the column.
        /// </summary>
        /// <param name="reader">instance of reader.</param>
        /// <param name="column">Database column.</param>
        /// <returns>return existence of column.</returns>
        public static bool DoesColumnExist(this IDataReader reader, string column)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            // An empty column name is rejected the same way as a null one, so the loop always has
            // a real name to compare.
            if (string.IsNullOrEmpty(column))
            {
                throw new ArgumentNullException("column");
            }

            for (int index = 0; index < reader.FieldCount; index++)
            {
                // The comparison is ordinal and case-sensitive, so a column reported as "name"
                // does not match "Name".
                if (reader.GetName(index).Equals(column))
                {
                    return true;
                }
            }

            // A reader with no fields returns false without throwing.
            return false;
        }
    }
}
