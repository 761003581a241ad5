/*
 * Converts column values read from a data row into plain .NET values, mapping DBNull to a fixed
 * default for each type: null for byte arrays and strings, MinValue for double and int, false for
 * bool and an all-empty Guid.
 */
using System;

namespace UtilityLibrary.Database
{
    public class DataCleaner
    {
        public static byte[] CleanDSRowByteArrayColumn(object value)
        {
            // The as cast gives null, not an exception, when the value is some other type.
            return value == DBNull.Value ? null : value as byte[];
        }

        public static string CleanDSRowStringColumn(object value)
        {
            return value == DBNull.Value ? null : value as string;
        }

        public static double CleanDSRowDoubleColumn(object value)
        {
            // A value that is not DBNull must be a boxed double; a boxed float or decimal throws
            // InvalidCastException, since unboxing needs the exact type.
            return value == DBNull.Value ? double.MinValue : (double) value;
        }

        public static int CleanDSRowIntColumn(object value)
        {
            return value == DBNull.Value ? int.MinValue : (int) value;
        }

        public static bool CleanDSRowBoolColumn(object value)
        {
            return value != DBNull.Value && (bool) value;
        }

        public static Guid CleanDSRowGUIDColumn(object value)
        {
            return value == DBNull.Value ? new Guid() : (Guid) value;
        }
    }
}
