/*
 * Loads the default-value, minimum and maximum editors of the user-defined field editor from
 * `_fieldDef`, with one initializer each for decimal, date, date-time and time fields. It also
 * sets the default-value caption from the mandatory radio buttons. Each initializer branches on
 * whether the definition is new and not made from a template: if so it writes fixed starting
 * values, otherwise it parses the stored strings with an en-US culture. A value that fails to
 * parse leaves a blank picker or a fallback limit. The date and time pickers get focus handlers
 * that fill a blank default for new fields, and `SetBindings` binds only the character default.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.VideoObjects;

namespace LanneDex.CrossFire.Client.ClientComponents.UdfFieldDefs
{
	public partial class UdfFieldDefEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
	{
		/// <summary>
		/// Picks the caption control for the given field type. Enumerated updates two captions. A
		/// type not listed leaves every caption unchanged.
		/// </summary>
		private void UpdateDefaultValueLabel(UdfFieldType udfFieldType)
		{
			switch (udfFieldType)
			{
				case UdfFieldType.Character:
					UpdateDefaultValueLabels(labelDefaultChar);
					break;
				case UdfFieldType.Integer:
					UpdateDefaultValueLabels(labelDefaultValueInt);
					break;
				case UdfFieldType.Decimal:
					UpdateDefaultValueLabels(labelDefaultValueDecimal);
					break;
				case UdfFieldType.Logical:
					// Logical fields have no separate label, so the check box's own Text carries
					// the caption.
					UpdateDefaultValueLabels(checkBoxDefaultLogicalValue);
					break;
				case UdfFieldType.Date:
					UpdateDefaultValueLabels(labelDefaultDate);
					break;
				case UdfFieldType.Enumerated:
					UpdateDefaultValueLabels(labelDefaultEnum);
					UpdateDefaultValueLabels(labelDefaultValueEnum);
					break;
				case UdfFieldType.DateTime:
					UpdateDefaultValueLabels(labelDefaultDateTime);
					break;
				case UdfFieldType.Time:
					UpdateDefaultValueLabels(labelDefaultTime);
					break;
				case UdfFieldType.MultiLine:
					UpdateDefaultValueLabels(labelDefaultMulti);
					break;
			}
		}

		private void UpdateDefaultValueLabels(Control defaultValueLabel)
		{
			// Either mandatory radio button (partition or system) switches the caption from the
			// default-value text to the initial-value text.
			var mandatory = radioButtonMandatoryPartition.Checked || radioButtonMandatorySystem.Checked;
			if (mandatory)
			{
				defaultValueLabel.Text = Properties.Resources.InitialValue;
			}
			else
			{
				defaultValueLabel.Text = Properties.Resources.DefaultValue;
			}
		}

		private void InitializeDecimalValues()
		{
			// Stored min, max and default strings use en-US formatting, so "1.5" parses the same
			// whatever the user's locale is.
			var idCulture = new CultureInfo("en-us");

			if (_fieldDef.State == ObjectState.New && !_isCreatedFromTemplate)
			{
				_fieldDef.MinValue = "0";
				// A new definition starts with two digits to the right (set below), so its maximum
				// is `UDF_MAX_DECIMAL` scaled down by 100 and written as an en-US string.
				_fieldDef.MaxValue = (UdfFieldDef.UDF_MAX_DECIMAL/100.00m).ToString(idCulture);
				_fieldDef.DefaultValue = "0";

				// reset max length
				_fieldDef.MaxLength = 0;
				// reset fieldDetails - digits on the right
				_fieldDef.FieldDetails = 2;
			}

			// 0 instead of empty strings
			if (_fieldDef.MinValue == "")
			{
				// Only empty strings are replaced here. A null passes through, and
				// `Convert.ToDecimal` turns a null string into 0 further down.
				_fieldDef.MinValue = "0";
			}

			// max decimal instead of empty strings
			if (_fieldDef.MaxValue == "")
			{
				_fieldDef.MaxValue = UdfFieldDef.UDF_MAX_DECIMAL.ToString(idCulture);
			}

			// 0 instead of empty strings
			if (_fieldDef.DefaultValue == "")
			{
				_fieldDef.DefaultValue = "0";
			}

			try
			{
				// Assigning `NumericUpDown.Value` outside the control's Minimum..Maximum throws,
				// and the catch then falls back to 2 digits.
				numericUpDownDigitsToRight.Value = _fieldDef.FieldDetails;
			}
			catch
			{
				// invalid value (is 0) for some reason - set default
				numericUpDownDigitsToRight.Value = 2;
			}

			// `maxDecimal` is used only as the fallback when the stored maximum cannot be loaded.
			int decimalPoints = (int) numericUpDownDigitsToRight.Value;
			decimal maxDecimal = _fieldDef.GetMaxDecimalValue(decimalPoints);

			decimal increment = CalculateIncrement(decimalPoints);

			// DecimalPlaces, Increment and Maximum are set before any Value is assigned, so the
			// parsed values are checked against the final range. The min control gets no Maximum
			// here.
			numericUpDownDefaultDecimal.DecimalPlaces = decimalPoints;
			numericUpDownDefaultDecimal.Increment = increment;
			numericUpDownDefaultDecimal.Maximum = UdfFieldDef.UDF_MAX_DECIMAL;

			numericUpDownMaxDecimal.DecimalPlaces = decimalPoints;
			numericUpDownMaxDecimal.Maximum = UdfFieldDef.UDF_MAX_DECIMAL;
			numericUpDownMaxDecimal.Increment = increment;

			numericUpDownMinDecimal.DecimalPlaces = decimalPoints;
			numericUpDownMinDecimal.Increment = increment;

			// All three editors reject negatives. A stored negative value makes the Value setter
			// throw and falls back in the catch.
			numericUpDownDefaultDecimal.Minimum = decimal.Zero;
			numericUpDownMaxDecimal.Minimum = decimal.Zero;
			numericUpDownMinDecimal.Minimum = decimal.Zero;

			try
			{
				// The catch covers both a string that `Convert.ToDecimal` cannot parse and a
				// parsed value that is out of the control's range. Either way the minimum becomes
				// 0.
				numericUpDownMinDecimal.Value = Convert.ToDecimal(_fieldDef.MinValue, idCulture);
			}
			catch
			{
				numericUpDownMinDecimal.Value = decimal.Zero;
			}

			try
			{
				numericUpDownMaxDecimal.Value = Convert.ToDecimal(_fieldDef.MaxValue, idCulture);
			}
			catch
			{
				numericUpDownMaxDecimal.Value = maxDecimal;
			}

			try
			{
				numericUpDownDefaultDecimal.Value = Convert.ToDecimal(_fieldDef.DefaultValue, idCulture);
			}
			catch
			{
				numericUpDownDefaultDecimal.Value = decimal.Zero;
			}

			// Resets ControlChanged on all three editors after their values were set in code
			// above.
			numericUpDownDefaultDecimal.ControlChanged = false;
			numericUpDownMaxDecimal.ControlChanged = false;
			numericUpDownMinDecimal.ControlChanged = false;
		}

		private void InitializeDates()
		{
			dateTimePickerDefaultDate.Enter += DateTimePickerDefaultDate_Enter;

			string dateFormat = Application.CurrentCulture.DateTimeFormat.ShortDatePattern;
			DateTime dateTime;
			// New, non-template fields get a fixed range of 1753-01-02 to 9998-12-31 and return
			// early at the end, so the ControlChanged resets at the bottom are not reached on this
			// path.
			if (_fieldDef.State == ObjectState.New && !_isCreatedFromTemplate)
			{
				// always in Gregorian calendar
				dateTime = new DateTime(9998, 12, 31);
				dateTimePickerMaxDate.Value = dateTime;
				dateTime = PlatformValues.MicrosoftMinDate;
				dateTimePickerDefaultDate.Value = dateTime;
				dateTime = new DateTime(1753, 1, 2);
				dateTimePickerMinDate.Value = dateTime;

				var idCulture = new CultureInfo("en-US");
				// The `UDF_NOW` marker ticks the now check box and blanks the picker with the
				// custom format " ".
				if (string.Equals(_fieldDef.DefaultValue, UdfFieldDef.UDF_NOW))
				{
					checkBoxNowDate.Checked = true;
					dateTime = PlatformValues.MicrosoftMinDate;
					dateTimePickerDefaultDate.CustomFormat = " ";
					dateTimePickerDefaultDate.Format = DateTimePickerFormat.Custom;
				}
				else
				{
					try
					{
						// A string without an offset parses to Kind Unspecified, and `ToLocalTime`
						// treats that as UTC. For example, "1/2/2000" at UTC+1 becomes 1:00 local
						// time.
						dateTime = DateTime.Parse(_fieldDef.DefaultValue, idCulture);
						dateTimePickerDefaultDate.CustomFormat = dateFormat;
						dateTimePickerDefaultDate.Format = DateTimePickerFormat.Custom;
						dateTime = dateTime.ToLocalTime();
					}
					catch
					{
						// In case of errors on parsing last result is shown - change to clear result
						// so user can see that something went wrong
						dateTimePickerDefaultDate.Format = DateTimePickerFormat.Custom;
						// The single-space format is the blank marker that
						// `DateTimePickerDefaultDate_Enter` tests for.
						dateTimePickerDefaultDate.CustomFormat = " ";
						dateTime = PlatformValues.MicrosoftMinDate;
					}
				}

				dateTimePickerDefaultDate.Value = dateTime;
				return;
			}
			else
			{
				// Existing or template-based fields parse the default, min and max independently,
				// so one bad string blanks only its own picker.
				var idCulture = new CultureInfo("en-US");
				if (string.Equals(_fieldDef.DefaultValue, UdfFieldDef.UDF_NOW))
				{
					checkBoxNowDate.Checked = true;
					dateTime = PlatformValues.MicrosoftMinDate;
				}
				else
				{
					try
					{
						// The format is set before parsing so that a successful parse shows the
						// short date pattern. The `UDF_NOW` branch leaves the format as it was.
						dateTimePickerDefaultDate.Format = DateTimePickerFormat.Custom;
						dateTimePickerDefaultDate.CustomFormat = dateFormat;
						dateTime = DateTime.Parse(_fieldDef.DefaultValue, idCulture);
						dateTime = dateTime.ToLocalTime();
					}
					catch
					{
						dateTimePickerDefaultDate.Format = DateTimePickerFormat.Custom;
						dateTimePickerDefaultDate.CustomFormat = " ";
						dateTime = PlatformValues.MicrosoftMinDate;
					}
				}
				dateTimePickerDefaultDate.Value = dateTime;

				try
				{
					dateTime = DateTime.Parse(_fieldDef.MinValue, idCulture);
					dateTime = dateTime.ToLocalTime();
				}
				catch
				{
					dateTimePickerMinDate.Format = DateTimePickerFormat.Custom;
					dateTimePickerMinDate.CustomFormat = " ";
					dateTime = PlatformValues.MicrosoftMinDate;
				}
				dateTimePickerMinDate.Value = dateTime;

				try
				{
					dateTime = DateTime.Parse(_fieldDef.MaxValue, idCulture);
					dateTime = dateTime.ToLocalTime();
				}
				catch
				{
					dateTimePickerMaxDate.Format = DateTimePickerFormat.Custom;
					dateTimePickerMaxDate.CustomFormat = " ";
					dateTime = DateTime.MaxValue;
				}
				// Assigning a Value above the picker's MaxDate throws, so the value is clamped. An
				// unparseable max falls back to `DateTime.MaxValue`, which is greater than
				// MaxDate, so MaxDate is shown.
				dateTimePickerMaxDate.Value = (dateTime > dateTimePickerMaxDate.MaxDate) ? dateTimePickerMaxDate.MaxDate : dateTime;
			}
			dateTimePickerDefaultDate.ControlChanged = false;
			dateTimePickerMaxDate.ControlChanged = false;
			dateTimePickerMinDate.ControlChanged = false;
		}

		/// <summary>
		/// Runs on each focus of the default date picker but changes something only for a new,
		/// non-template field whose picker is still blank and whose now box is unticked.
		/// </summary>
		private void DateTimePickerDefaultDate_Enter(object sender, EventArgs e)
		{
			// Set current date on focus only for creating new udf,
			// if there was no date value set in MC before, otherwise leave everything unchanged
			if (_fieldDef.State == ObjectState.New
				&& !_isCreatedFromTemplate
				&& dateTimePickerDefaultDate.CustomFormat == " "
				&& !checkBoxNowDate.Checked)
			{
				dateTimePickerDefaultDate.CustomFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
				// Filling in today's date clears the blank marker, and `checkBoxNowDate` is
				// disabled so it cannot be ticked alongside a concrete date.
				dateTimePickerDefaultDate.Value = DateTime.Now;
				checkBoxNowDate.Enabled = false;
			}
		}

		private void InitializeDateTimes()
		{
			var timeFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
			// Date-time pickers show the short date, two spaces, then the short time. The same
			// pattern goes to both CustomFormat and CustomFormatNonNullDate.
			var dateTimeFormat = Application.CurrentCulture.DateTimeFormat.ShortDatePattern + "  " + timeFormat;

			dateTimePickerDefaultDateTime.CustomFormat = dateTimeFormat;
			dateTimePickerMaxDateTime.CustomFormat = dateTimeFormat;
			dateTimePickerMinDateTime.CustomFormat = dateTimeFormat;
			dateTimePickerMaxDateTime.CustomFormatNonNullDate = dateTimeFormat;
			dateTimePickerMinDateTime.CustomFormatNonNullDate = dateTimeFormat;
			dateTimePickerDefaultDateTime.CustomFormatNonNullDate = dateTimeFormat;

			DateTime dateTime;
			// New, non-template fields get the same fixed range as dates and a blank default, then
			// return before the ControlChanged resets.
			if (_fieldDef.State == ObjectState.New && !_isCreatedFromTemplate)
			{
				// always in Gregorian calendar
				dateTime = new DateTime(9998, 12, 31, 0, 0, 0);
				dateTimePickerMaxDateTime.Value = dateTime;
				dateTime = PlatformValues.MicrosoftMinDate;
				dateTimePickerDefaultDateTime.Format = DateTimePickerFormat.Custom;
				dateTimePickerDefaultDateTime.CustomFormat = " ";
				dateTimePickerDefaultDateTime.Value = dateTime;
				dateTime = new DateTime(1753, 1, 2);
				dateTimePickerMinDateTime.Value = dateTime;
				return;
			}
			else
			{
				// Stored date-time strings must match `UDF_DATE_TIME_FORMAT` exactly. Any other
				// layout throws in `ParseExact` and falls to the catch.
				string udfDateTimeFormat = UdfFieldDef.UDF_DATE_TIME_FORMAT;
				var idCulture = new CultureInfo("en-US");
				if (string.Equals(_fieldDef.DefaultValue, UdfFieldDef.UDF_NOW))
				{
					checkBoxNowDateTime.Checked = true;
					dateTime = PlatformValues.MicrosoftMinDate;
				}
				else
				{
					try
					{
						dateTime = DateTime.ParseExact(_fieldDef.DefaultValue, udfDateTimeFormat, idCulture);
						dateTime = dateTime.ToLocalTime();
					}
					catch
					{
						dateTimePickerDefaultDateTime.Format = DateTimePickerFormat.Custom;
						dateTimePickerDefaultDateTime.CustomFormat = " ";
						dateTime = PlatformValues.MicrosoftMinDate;
					}
				}
				dateTimePickerDefaultDateTime.Value = dateTime;

				try
				{
					dateTime = DateTime.ParseExact(_fieldDef.MinValue, udfDateTimeFormat, idCulture);
					dateTime = dateTime.ToLocalTime();
				}
				catch
				{
					dateTimePickerMinDateTime.Format = DateTimePickerFormat.Custom;
					dateTimePickerMinDateTime.CustomFormat = " ";
					dateTime = PlatformValues.MicrosoftMinDate;
				}
				dateTimePickerMinDateTime.Value = dateTime;

				try
				{
					dateTime = DateTime.ParseExact(_fieldDef.MaxValue, udfDateTimeFormat, idCulture);
					dateTime = dateTime.ToLocalTime();
				}
				catch
				{
					dateTimePickerMaxDateTime.Format = DateTimePickerFormat.Custom;
					dateTimePickerMaxDateTime.CustomFormat = " ";
					dateTime = DateTime.MaxValue;
				}
				// Same clamp as for dates: a value above the picker's MaxDate, including the
				// `DateTime.MaxValue` fallback, is replaced by MaxDate.
				dateTimePickerMaxDateTime.Value = (dateTime > dateTimePickerMaxDateTime.MaxDate) ? dateTimePickerMaxDateTime.MaxDate : dateTime;
			}
			dateTimePickerDefaultDateTime.ControlChanged = false;
			dateTimePickerMaxDateTime.ControlChanged = false;
			dateTimePickerMinDateTime.ControlChanged = false;
		}

		/// <summary>
		/// Time fields have only a default picker, with no min or max editors.
		/// </summary>
		private void InitializeTimes()
		{
			dateTimePickerDefaultTime.Enter += DateTimePickerDefaultTime_Enter;

			dateTimePickerDefaultTime.Format = DateTimePickerFormat.Custom;
			var timeFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
			dateTimePickerDefaultTime.CustomFormatNonNullDate = timeFormat;
			dateTimePickerDefaultTime.CustomFormat = timeFormat;

			DateTime date;
			if (_fieldDef.State == ObjectState.New && !_isCreatedFromTemplate)
			{
				dateTimePickerDefaultTime.Enabled = true;
				// Midnight on 1753-01-01 is the placeholder behind the blank " " format for new
				// fields.
				date = new DateTime(1753, 1, 1, 0, 0, 0, DateTimeKind.Unspecified);
				dateTimePickerDefaultTime.CustomFormat = " ";
				dateTimePickerDefaultTime.Format = DateTimePickerFormat.Custom;
				dateTimePickerDefaultTime.Value = date;
				return;
			}
			else
			{
				var idCulture = new CultureInfo("en-US");
				if (string.Equals(_fieldDef.DefaultValue, UdfFieldDef.UDF_NOW))
				{
					checkBoxNowTime.Checked = true;
					date = new DateTime(1753, 1, 1, 0, 0, 0, DateTimeKind.Unspecified);
					dateTimePickerDefaultTime.CustomFormat = " ";
					dateTimePickerDefaultTime.Format = DateTimePickerFormat.Custom;
				}
				else
				{
					try
					{
						// Unlike the date paths, the parsed time is not converted with
						// `ToLocalTime`. On failure the format is not blanked, so the picker shows
						// the `MicrosoftMinDate` time.
						date = DateTime.Parse(_fieldDef.DefaultValue, idCulture);
					}
					catch
					{
						// In case of errors on parsing last result is shown - change to clear result
						// so user can see that something went wrong
						date = PlatformValues.MicrosoftMinDate;
					}
				}
				dateTimePickerDefaultTime.Value = date;
			}
			dateTimePickerDefaultTime.ControlChanged = false;
		}

		/// <summary>
		/// Mirrors the date focus handler: for a new, non-template field with a blank picker and
		/// the now box unticked, it shows the current time and disables `checkBoxNowTime`.
		/// </summary>
		private void DateTimePickerDefaultTime_Enter(object sender, EventArgs e)
		{
			// Set current date on focus only for creating new udf,
			// if there was no date value set in MC before, otherwise leave everything unchanged
			if (_fieldDef.State == ObjectState.New
				&& !_isCreatedFromTemplate
				&& dateTimePickerDefaultTime.CustomFormat == " "
				&& !checkBoxNowTime.Checked)
			{
				dateTimePickerDefaultTime.CustomFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
				dateTimePickerDefaultTime.Value = DateTime.Now;
				checkBoxNowTime.Enabled = false;
			}
		}
		/// <summary>
		/// Only Character fields get a data binding here. Every other listed type leaves its
		/// controls unbound.
		/// </summary>
		private void SetBindings(UdfFieldType fieldType)
		{
			switch (fieldType)
			{
				case UdfFieldType.Character:
					{
						// Clearing first prevents a second "Text" binding on repeated calls, since
						// adding a duplicate property binding throws.
						textBoxDefaultValueChar.DataBindings.Clear();
						textBoxDefaultValueChar.DataBindings.Add(new Binding("Text", UdfFieldDefBindingSource, "DefaultValue", true));
						// The DataSource is set after the binding is added. With formatting
						// enabled, the text box then shows `_fieldDef.DefaultValue` and writes
						// edits back to it.
						UdfFieldDefBindingSource.DataSource = _fieldDef;
						break;
					}
				case UdfFieldType.Integer:
					break;
				case UdfFieldType.Logical:
					break;
				case UdfFieldType.DateTime:
					break;
				case UdfFieldType.Date:
					break;
				case UdfFieldType.Time:
					break;
				case UdfFieldType.Enumerated:
					break;
				case UdfFieldType.Decimal:
					break;
			}
		}
	}
}
