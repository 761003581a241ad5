/*
 * Configures the date and time pickers used to edit query criteria and normalises entered date
 * values before a search. AdjustEditControl takes a display format from the property's
 * DynamicViewAttribute when there is one, otherwise from the column's DbType. It expands the
 * standard "G" and "g" specifiers into explicit culture patterns and applies the result to
 * whichever picker type the control is. ConvertValueType trims single DateTime values and
 * CustomDateRange values to their date or time part for Date and Time columns. It then shifts them
 * to UTC when the column stores UTC.
 */
using System;
using System.Data;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;

namespace LanneDex.CrossFire.Client.ClientComponents.Query
{
    /// <summary>
    /// Edit support for date time type properties
    /// </summary>
    class DateTimeEditorAdapter: CustomEditorAdapter
    {
        /// <summary>
        /// Initializes a new instance of the DateTimeEditorAdapter class
        /// </summary>
        internal DateTimeEditorAdapter(UserInterfaceProperty userInterface)
            : base(QueryOperator.NotSet, userInterface, typeof(LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker), "Value")
        {
        }

        /// <summary>
        /// Adjust the edit controls properties so that it will display the operand correctly
        /// in read mode and make it possible for the user to update the operand if the
        /// edit control is in edit mode
        /// </summary>
        /// <param name="editControl">The edit control to adjust</param>
        /// <param name="queryPropertyInfo">Information about the query property</param>
        public override void AdjustEditControl(Control editControl, IQueryPropertyInfo queryPropertyInfo)
        {
            // Only one of these casts can succeed for a given control; the others stay null, and
            // their blocks below are skipped.
            System.Windows.Forms.DateTimePicker dateTimePicker = editControl as System.Windows.Forms.DateTimePicker;
            DateTimeRangePicker dateTimeRangePicker = editControl as DateTimeRangePicker;
            TimeSpanPicker timeSpanPicker = editControl as TimeSpanPicker;
            
            DynamicViewAttribute viewAttribute = DataUtilities.FindAttribute<DynamicViewAttribute>(queryPropertyInfo.Attributes);
            string format = Application.CurrentCulture.DateTimeFormat.ShortDatePattern;

            if (viewAttribute != null)
            {
                format = viewAttribute.FormatString;
            }
            else
            {
                // Without a view attribute the default shows both date and time, for example
                // "M/d/yyyy h:mm:ss tt" under a US English culture.
                format = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " +
                    System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;

                // The column's DbType narrows the default: Date columns show only the date and
                // Time columns only the time; any other type keeps date plus time.
                if (queryPropertyInfo != null && queryPropertyInfo.ExtendedInfo != null)
                {
                    ExtendedDataColumn extendedInfoType = queryPropertyInfo.ExtendedInfo;

                    if (extendedInfoType != null && extendedInfoType.DbType != null && extendedInfoType.DbType == System.Data.DbType.Date)
                    {
                        format = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
                    }
                    else if (extendedInfoType != null && extendedInfoType.DbType != null && extendedInfoType.DbType == System.Data.DbType.Time)
                    {
                        format = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
                    }

                }
            }
            


            bool showUpDown = false;

            if (viewAttribute != null)
            {
                // An attribute with no format string falls back to a culture format chosen by its
                // column type.
                if (string.IsNullOrEmpty(format) == true)
                {
                    format = Utilities.CurrentCultureDateFormat(viewAttribute.ColumnType);
                }

                // Time-only view columns use the spin-button style instead of the drop-down
                // calendar.
                showUpDown = (viewAttribute.ColumnType == DynamicViewColumnType.Time);
            }

            // "G" and "g" are standard specifiers, but CustomFormat takes literal patterns, so
            // they are expanded here; "g" differs from "G" only by using the short time pattern.
            if (format == "G")
            {
                format = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " +
                    System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            }
            else if (format == "g")
            {
                format = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " +
                    System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
            }

            if (dateTimePicker != null)
            {
                // Format must be Custom for the picker to use CustomFormat.
                dateTimePicker.Format = DateTimePickerFormat.Custom;
                dateTimePicker.CustomFormat = format;
                dateTimePicker.ShowUpDown = showUpDown;
            }

            if (dateTimeRangePicker != null)
            {
                dateTimeRangePicker.Format = DateTimePickerFormat.Custom;
                dateTimeRangePicker.CustomFormat = format;
                dateTimeRangePicker.ShowUpDown = showUpDown;
            }
        }

        /// <summary>
        /// Adjust the criteria expression before used in a search
        /// </summary>
        /// <param name="expression">The criteria expression to adjust</param>
        /// <param name="queryPropertyInfo">Information about the query property</param>
        public override void AdjustExpression(CriteriaExpression expression, IQueryPropertyInfo queryPropertyInfo)
        {
            base.AdjustExpression(expression, queryPropertyInfo);
        }

        /// <summary>
        /// Adjust the value 
        /// </summary>
        /// <param name="queryPropertyInfo">Information about the query property</param>
        /// <param name="value">The value to convert</param>
        /// <returns>Adjusted value</returns>
        public override object ConvertValueType(IQueryPropertyInfo queryPropertyInfo, object value)
        {
            // A CustomDateRange skips base conversion and is kept as is; any other value is
            // converted by the base first.
            if (value is CustomDateRange == false)
            {
                value = base.ConvertValueType(queryPropertyInfo, value);
            }

            if (value is CustomDateRange || value is DateTime)
            {
                ExtendedDataColumn edc = queryPropertyInfo.ExtendedInfo;
                // Without extended column info or a DbType, both flags stay false and only the UTC
                // step can change a DateTime.
                bool neededDateOnly = edc != null && edc.DbType != null && edc.DbType.Value == DbType.Date;
                bool neededTimeOnly = edc != null && edc.DbType != null && edc.DbType.Value == DbType.Time;


                if (value is DateTime)
                {
                    DateTime dt = (DateTime)value;
                    if (neededDateOnly == true)
                    {
                        // Trimming happens before the UTC shift, so a date-only value is shifted
                        // from its local midnight.
                        dt = Utilities.ConvertToDateOnly(dt);
                    }
                    else if (neededTimeOnly == true)
                    {
                        dt = Utilities.ConvertToTimeOnly(dt);
                    }
                    
                    // Columns whose DataTable DateTimeMode is Utc get the value converted from
                    // local time to UTC.
                    if (edc != null && edc.Column.DateTimeMode == DataSetDateTime.Utc)
                    {
                        dt = dt.ToUniversalTime();
                    }
                    value = dt;
                }
                else if (value is CustomDateRange)
                {
                    CustomDateRange cdr = (CustomDateRange)value;
                    

                    if (neededDateOnly == true)
                    {
                        // The trimmed range goes into value while cdr still holds the untrimmed
                        // one.
                        value = cdr.ToDateOnly();
                    }
                    else if (neededTimeOnly == true)
                    {
                        value = cdr.ToTimeOnly();
                    }

                    // The order check runs on the range as entered, before any trimming or UTC
                    // shift; a start later than the end stops the conversion with a localized
                    // error.
                    if (cdr.MinDate > cdr.MaxDate)
                    {
                        throw new Exception(Resources.QryDateRangeError);
                    }
                    if (edc != null && edc.Column.DateTimeMode == DataSetDateTime.Utc)
                    {
                        // For UTC columns this converts the range held in value, so any date-only
                        // or time-only trimming set above is kept.
                        value = ((CustomDateRange)value).ToUnversalTime();
                    }
                }
            }
            // Values that are neither DateTime nor CustomDateRange after base conversion come back
            // unchanged.
            return value;
        }
    }
}
