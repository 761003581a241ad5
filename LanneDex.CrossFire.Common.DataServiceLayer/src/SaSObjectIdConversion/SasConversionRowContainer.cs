/*
 * Holds named column values for a row, where each column records whether its value was assigned
 * after construction, and the row finds columns by position or by name. A column starts with or
 * without a value, and only later assignments through Value mark it as changed.
 */
using System;
using System.Linq;
using System.Collections;

namespace LanneDex.CrossFire.Common.DataServiceLayer.SaSObjectIdConversion
{
    public class SasConversionDataColumn
    {
        private object _value;

        public SasConversionDataColumn(string columnName)
        {
            ColumnName = columnName;
            // Changed starts false here, so a column built without a value is not reported as
            // changed.
            Changed = false;

        }

        public SasConversionDataColumn(string columnName, object value)
        {
            ColumnName = columnName;
            this._value = value;
            Changed = false;
        }


        public string ColumnName { get; private set; }

        public object Value
        {
            get { return _value; }
            set
            {
                // Any assignment sets Changed, even when it writes back the value that was already
                // stored.
                _value = value;
                Changed = true;
            }
        }

        public bool Changed { get; private set; }
    }

    public class SasConversionDataRow : CollectionBase
    {
        public SasConversionDataColumn this[int index]
        {
            get { return ((SasConversionDataColumn)List[index]); }
        }

        public SasConversionDataColumn this[string columnName]
        {
            // The name match ignores case ordinally, so "ID" finds "id"; with duplicate names the
            // first added wins, and First throws InvalidOperationException when no column matches.
            get { return List.Cast<SasConversionDataColumn>().First((c => c.ColumnName.Equals(columnName, StringComparison.OrdinalIgnoreCase))); }
        }

        public SasConversionDataColumn[] Columns
        {
            // ToArray builds a new array on each read, so adding to or replacing entries in it
            // leaves the row unchanged.
            get { return List.Cast<SasConversionDataColumn>().ToArray(); }
        }

        public int Add(SasConversionDataColumn dataColumn)
        {
            // A null column is not stored and gives -1 instead of a list index.
            if (dataColumn != null)
                return List.Add(dataColumn);

            return -1;
        }
    }
}
