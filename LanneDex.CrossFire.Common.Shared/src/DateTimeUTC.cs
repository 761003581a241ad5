using System;
using System.ComponentModel;
using System.Data;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Wraps a DateTime that is always held in UTC; local time appears only when formatting with an
    /// "L" prefixed format or through the converter.
    /// </summary>
    [DataContract(Namespace="LanneDex.CrossFire.Common.Shared")]
    [TypeConverter(typeof(DateTimeUTCConverter))]
    public struct DateTimeUTC : IFormattable, IConvertible
    {
        /// <summary>
        /// Runs once before first use of the type, so DataTables holding DateTimeUTC columns can be
        /// read back by the data contract serializer.
        /// </summary>
        static DateTimeUTC()
        {
            //inject the known type definition into the DataTable, so that it will be
            // deserializeable by the data contract serializer
            Attribute[] attrs = new Attribute[] { new KnownTypeAttribute(typeof(DateTimeUTC)) };
            TypeDescriptor.AddAttributes(typeof(DataTable), attrs);
        }

        public DateTimeUTC(DateTime dateTime)
        {
            // Normalises on entry: a Local or Unspecified input is shifted to UTC, so the stored
            // value never carries local time.
            _dateTime = dateTime.ToUniversalTime();
        }

        public static implicit operator DateTimeUTC(DateTime dateTime)
        {
            return new DateTimeUTC(dateTime);
        }

        public static implicit operator DateTime(DateTimeUTC dateTimeUTC)
        {
            // Returns the stored UTC value unchanged; callers wanting local time must call
            // ToLocalTime themselves.
            return dateTimeUTC._dateTime;
        }
        
        [DataMember] private DateTime _dateTime;

        /// <summary>
        /// Replaces every column whose DateTimeMode is Utc with a DateTimeUTC column of the same
        /// name; the column's position in the table is not kept, since the new column is appended.
        /// </summary>
        public static void ConvertColumnType(DataTable table)
        {
            // We are going to convert Utc date/time columns to be DateTimeUTC type, this is
            // required for the Object Query to be able to do the datetime conversion on the client
            // side, which is required to get around the lack of support for DateTime.Kind feature.
            //Because we cannot change the column type of an existing column we must first
            // create a new column of type DateTimeUTC and then replace the Utc datetime column with the
            // new column.

            // Find all Utc columns
            IList<DataColumn> dcl = new List<DataColumn>();
            // Collected into a list first because the columns collection cannot be changed while
            // it is enumerated.
            foreach (DataColumn dc in table.Columns)
                if (dc.DateTimeMode == DataSetDateTime.Utc)
                    dcl.Add(dc);
            // Any found?
            if (dcl.Count > 0)
            {
                // For each utc datetime column, create a place holder for the new column
                foreach (DataColumn dc in dcl)
                {
                    // The ".TMP." prefix keeps the placeholder from clashing with an existing
                    // column name until the old column is removed.
                    DataColumn tmp = new DataColumn(".TMP."+dc.ColumnName, typeof(DateTimeUTC));
                    table.Columns.Add(tmp);
                }
                // For each row in table, convert the date/time column and set it to the new column
                foreach (DataRow drow in table.Rows)
                {
                    foreach (DataColumn dcol in dcl)
                    {
                        object value = drow[dcol];
                        // DBNull and other non-DateTime values are skipped, leaving the new cell
                        // at its default.
                        if (value is DateTime)
                        {
                            drow[".TMP."+dcol.ColumnName] = (DateTimeUTC)(DateTime)value;
                        }
                    }
                }
                // Now remove the old datetime columns and rename new
                foreach (DataColumn dc in dcl)
                {
                    // The old column must be removed before the rename, or the rename fails on a
                    // duplicate name.
                    table.Columns.Remove(dc);
                    table.Columns[".TMP." + dc.ColumnName].ColumnName = dc.ColumnName;
                }
            }

        }
        public string ToString(string format, IFormatProvider formatProvider)
        {
            // A null, empty or plain "L" format means local general format: "Lg" becomes
            // ToLocalTime formatted with "g".
            if (format == null || format == "" || format == "L") format = "Lg";
            // The "L" prefix requests local time; the rest of the string is the DateTime format,
            // e.g. "Ld" gives the local short date. Without it the UTC value is formatted as is.
            if (format.StartsWith("L"))
            {
                DateTime datetime = _dateTime.ToLocalTime();
                return datetime.ToString(format.Substring(1), formatProvider);
            }
            else
            {
                return _dateTime.ToString(format, formatProvider);
            }
        }

        #region IConvertible 

        public TypeCode GetTypeCode()
        {
            // Reports DateTime's type code, so code that checks the type code treats this value as
            // a DateTime.
            return _dateTime.GetTypeCode();
        }

        public bool ToBoolean(IFormatProvider provider)
        {
            throw new Exception("Conversion to the type 'Boolean' from the the type 'DateTimeUTC' is not supported");
        }

        public byte ToByte(IFormatProvider provider)
        {
            throw new Exception("Conversion to the type 'Byte' from the the type 'DateTimeUTC' is not supported");
        }

        public char ToChar(IFormatProvider provider)
        {
            throw new Exception("Conversion to the type 'Char' from the the type 'DateTimeUTC' is not supported");
        }

        public DateTime ToDateTime(IFormatProvider provider)
        {
            return (DateTime)this;
        }

        public decimal ToDecimal(IFormatProvider provider)
        {
            throw new Exception("Conversion to the type 'Decimal' from the the type 'DateTimeUTC' is not supported");
        }

        public double ToDouble(IFormatProvider provider)
        {
            throw new Exception("Conversion to the type 'Double' from the the type 'DateTimeUTC' is not supported");
        }

        public short ToInt16(IFormatProvider provider)
        {
            throw new Exception("Conversion to the type 'Int16' from the the type 'DateTimeUTC' is not supported");
        }

        public int ToInt32(IFormatProvider provider)
        {
            throw new Exception("Conversion to the type 'Int32' from the the type 'DateTimeUTC' is not supported");
        }

        public long ToInt64(IFormatProvider provider)
        {
            throw new Exception("Conversion to the type 'Int64' from the the type 'DateTimeUTC' is not supported");
        }

        [CLSCompliant(false)]
        public sbyte ToSByte(IFormatProvider provider)
        {
            throw new Exception("Conversion to the type 'SByte' from the the type 'DateTimeUTC' is not supported");
        }

        public float ToSingle(IFormatProvider provider)
        {
            throw new Exception("Conversion to the type 'Single' from the the type 'DateTimeUTC' is not supported");
        }

        /// <summary>
        /// Uses "g" without the "L" prefix, so this text shows the UTC time, unlike ToString with a
        /// null format.
        /// </summary>
        public string ToString(IFormatProvider provider)
        {
            return this.ToString("g", provider);
        }

        /// <summary>
        /// Only DateTimeUTC, DateTime and String are supported; every other target throws.
        /// </summary>
        public object ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(DateTimeUTC))
            {
                return this;
            }

            if (conversionType == typeof(DateTime))
            {
                return ToDateTime(provider);
            }
            if (conversionType == typeof(String))
            {
                return ToString(provider);
            }

            throw new Exception("Conversion to the type '" + conversionType.FullName + "' from the type 'DAteTimeUTC' is not supported");
        }

        [CLSCompliant(false)]
        public ushort ToUInt16(IFormatProvider provider)
        {
            throw new Exception("Conversion to the type 'UInt16' from the the type 'DateTimeUTC' is not supported");
        }

        [CLSCompliant(false)]
        public uint ToUInt32(IFormatProvider provider)
        {
            throw new Exception("Conversion to the type 'UInt32' from the the type 'DateTimeUTC' is not supported");
        }

        [CLSCompliant(false)]
        public ulong ToUInt64(IFormatProvider provider)
        {
            throw new Exception("Conversion to the type 'UInt64' from the the type 'DateTimeUTC' is not supported");
        }



        #endregion

    }
}
