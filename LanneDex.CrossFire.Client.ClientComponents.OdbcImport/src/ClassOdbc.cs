/*
 * Holds ODBC import settings as process-wide static state: each property reads and writes its own
 * private static field with no checks. Any code in the application sees and can overwrite the same
 * values.
 */
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Client.ClientComponents.OdbcImport
{
    public static class ClassOdbc
    {

        /// <summary>
        /// Like the other reference-typed fields, this stays null until a caller assigns it.
        /// </summary>
        static string _DBName;
        static  string _driver;
        static   string _tableName;
        static   string[,]_fields;
        static   Dictionary<string, string> _columnsForConversion;
        static Dictionary<string, string> _constraints;
        static List<string> _tables;
        static ObjectState _objectState;
        static bool _isSampleRecords;

        public static string DBName { get { return _DBName; } set { _DBName = value; } }
        public static string Driver { get { return _driver; } set { _driver = value; } }
        public static string TableName { get { return _tableName; } set { _tableName = value; } }

        /// <summary>
        /// Stores the assigned array reference itself, so later edits to that array show through
        /// this property.
        /// </summary>
        public static string[,] Fields { get { return _fields; } set { _fields = value; } }

        public static Dictionary<string, string> Constraints { get { return _constraints; } set { _constraints = value; } }

        public static Dictionary<string, string> ColumnsForConversion { get { return _columnsForConversion; } set { _columnsForConversion = value; } }

        public static List<string> Tables { get { return _tables; } set { _tables = value; } }

        public static ObjectState ObjectState { get { return _objectState; } set { _objectState = value; } }

        /// <summary>
        /// Defaults to false until set.
        /// </summary>
        public static bool IsSampleRecords { get { return _isSampleRecords; } set { _isSampleRecords = value; } }
    }
}
