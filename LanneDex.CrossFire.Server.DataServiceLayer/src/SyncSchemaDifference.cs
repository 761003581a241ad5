/*
 * Describes one column-level schema difference by wrapping a SyncSchemaColumn and turning its SQL
 * data type and default-value text into a CLR type and a factory that yields the default value.
 * ClrType maps the SQL type name through a static table and falls back to object for names it does
 * not know. DefaultValueFunc builds and caches one factory per type and default text: (newid())
 * produces a fresh Guid on each call, while any other text is evaluated once through a shared
 * DataTable column expression and that result is returned from then on. The caches and the
 * expression table are static and shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LanneDex.CrossFire.Server.DataServiceLayer.Properties;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    internal class SyncSchemaDifference
    {
        //Maps type to common data types used in SCR schema in upper case
        private static readonly Dictionary<Type, string[]> _typeMap = new Dictionary<Type, string[]>
        {
            { typeof(bool), new[] { "BIT" } },
            { typeof(byte), new[] { "TINYINT" } },
            { typeof(short), new[] { "SMALLINT" } },
            { typeof(int), new[] { "INT" } },
            { typeof(long), new[] { "BIGINT" } },
            { typeof(decimal), new[] { "DECIMAL", "NUMERIC", "MONEY", "SMALLMONEY" } },
            { typeof(float), new[] { "FLOAT", "REAL" } },
            { typeof(Guid), new[] { "UNIQUEIDENTIFIER" } },
            { typeof(string), new[] { "CHAR", "NCHAR", "NTEXT", "NVARCHAR", "TEXT", "VARCHAR", "XML" } },
            { typeof(DateTime), new[] { "DATETIME", "SMALLDATETIME", "DATE", "TIME", "DATETIME2" } },
            { typeof(DateTimeOffset), new[] { "DATETIMEOFFSET" } },
            { typeof(object), new[] { "VARIANT", "UDT" } },
            { typeof(byte[]), new[] { "BINARY", "IMAGE", "TIMESTAMP", "VARBINARY" } }
        };

        /// <summary>
        /// Shared across all instances and keyed by the CLR type and the raw default text, so two
        /// columns share one factory only when both their types and default text match.
        /// </summary>
        private static readonly Dictionary<string, Func<object>> _expressionFunctions = new Dictionary<string, Func<object>>();

        /// <summary>
        /// Filled on the first read of ClrType and never cleared, so changing DataType afterwards
        /// leaves the earlier type in place.
        /// </summary>
        private Type _clrType;
        /// <summary>
        /// Single-row table created on first evaluation; each CLR type gets its own typed column
        /// whose Expression is overwritten for every evaluation.
        /// </summary>
        private static DataTable _expressionTable;

        /// <summary>
        /// With no column given, a new empty SyncSchemaColumn is used, so the forwarding properties
        /// have a column to read and write from construction on.
        /// </summary>
        internal SyncSchemaDifference(SyncSchemaColumn column = null)
        {
            Column = column ?? new SyncSchemaColumn();
        }

        #region Properties

        internal string ColumnName
        {
            get { return Column.ColumnName; }
            set { Column.ColumnName = value; }
        }
        internal string DataType
        {
            get { return Column.DataType; }
            set { Column.DataType = value; }
        }
        internal string DefaultValue
        {
            get { return Column.DefaultValue; }
            set { Column.DefaultValue = value; }
        }
        internal string DetectedVersion { get; set; }
        internal SyncSchemaColumn Column { get; set; }
        internal SyncSchemaDifferenceType DifferenceType { get; set; }
        internal Type ClrType
        {
            get { return _clrType ?? (_clrType = GetClrType(Column.DataType)); }
        }

        /// <summary>
        /// Expects a non-null name; matching is case-insensitive through upper-casing, so
        /// "nvarchar" becomes NVARCHAR and maps to string, while a sized name such as NVARCHAR(50)
        /// matches nothing.
        /// </summary>
        private static Type GetClrType(string sqlType)
        {
            sqlType = sqlType.ToUpperInvariant();

            // Each type name appears in exactly one array of the map, so the first match found is
            // the only match.
            if (_typeMap.Any(kvp => kvp.Value.Contains(sqlType)))
            {
                return _typeMap.First(kvp => kvp.Value.Contains(sqlType)).Key;
            }

            if (SqlSynchronizationServices.SyncOperationTraceSwitch.TraceError)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("GetClrType ... unknown sql type {0}", sqlType));
            }

            // Unknown names map to object, so their default text is later evaluated on an
            // object-typed expression column.
            return typeof(object);
        }

        internal Func<object> DefaultValueFunc
        {
            get
            {
                // Null, empty or whitespace default text yields a factory that returns null, and
                // nothing is cached for it.
                if (string.IsNullOrWhiteSpace(DefaultValue))
                {
                    return () => null;
                }

                // For example, an INT column with default text ((0)) is cached under the key
                // System.Int32|((0)).
                var key = ClrType.FullName + "|" + DefaultValue;

                if (_expressionFunctions.ContainsKey(key))
                {
                    return _expressionFunctions[key];
                }

                // Compared against the whole text with case ignored, so only (newid()) in any
                // casing matches; other spellings such as ( newid() ) go to expression evaluation.
                if (string.Compare(DefaultValue, "(newid())", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    _expressionFunctions[key] = () => Guid.NewGuid();
                }
                else
                {
                    // Evaluated once here, so the cached factory returns this same value on every
                    // call, including null when evaluation failed.
                    var constVal = GetDefaultValueFromString();
                    _expressionFunctions[key] = () => constVal;
                }

                return _expressionFunctions[key];
            }
        }


        /// <summary>
        /// Evaluates the default text as an expression typed to ClrType; any exception is traced
        /// when error tracing is on and becomes a null result.
        /// </summary>
        private object GetDefaultValueFromString()
        {
            Type bindingType = ClrType;

            try
            {
                // Bit defaults are numeric text such as ((1)), so they are evaluated as int and
                // then any non-zero result becomes true and zero becomes false.
                if (bindingType == typeof(bool))
                {
                    var convertBool = EvaluateExpression(typeof(int), DefaultValue);
                    return !0.Equals(convertBool) ? true : false;
                }

                return EvaluateExpression(bindingType, DefaultValue);
            }
            catch (Exception e)
            {
                if (SqlSynchronizationServices.SyncOperationTraceSwitch.TraceError)
                {
                    System.Diagnostics.Trace.WriteLine(string.Format("Can not assign default value '{0}' to column '{1}'.  {2}", DefaultValue, ColumnName, e));
                }
                return null;
            }
        }

        /// <summary>
        /// The SQL default text is used directly as a DataColumn expression; for example ((0)) on a
        /// System.Int32 column reads back as the int 0.
        /// </summary>
        private static object EvaluateExpression(Type t, string expression)
        {
            // The dummy column and its single row exist only so that Rows[0] is there for reading
            // the computed columns.
            if (_expressionTable == null)
            {
                _expressionTable = new DataTable();
                _expressionTable.Columns.Add("dummy");
                _expressionTable.Rows.Add(0);
            }

            if (!_expressionTable.Columns.Contains(t.FullName))
            {
                _expressionTable.Columns.Add(t.FullName, t);
            }

            // Assigning Expression recomputes the column for the row; text that cannot be parsed
            // or converted throws, and GetDefaultValueFromString catches that.
            _expressionTable.Columns[t.FullName].Expression = expression;

            return _expressionTable.Rows[0][t.FullName];
        }

        #endregion
    }
}
