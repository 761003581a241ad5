using System;
using System.ComponentModel;
using System.Globalization;
using System.Security;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponents.UdfFieldDefs
{
    public partial class UdfFieldDefEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        #region IClientComponentControlEvents Members

        public void Saving(object sender, SaveObjectEventArgs args)
        {
            // leave this control so data validation is executed
            textBoxCustomLabel.Focus();
            // Set before any check so that handlers raised during save can tell a save is under
            // way; it stays set even when the save is cancelled.
            _saving = true;

            // Earlier errors are cleared first so a fixed field does not keep its marker after a
            // later successful save.
            ComponentErrorProvider.SetError(textBoxDefaultValueChar, null);
            ComponentErrorProvider.SetError(textBoxMask, null);
            ComponentErrorProvider.SetError(comboFieldType, null);

            // Runs before the type switch because the numeric and character checks read Uniqueness
            // and IsMandatory from _fieldDef.
            SaveUniquenessMandatory();

            // With no type selected nothing below runs, labels are not re-encoded and the save is
            // not cancelled.
            if (comboFieldType.SelectedIndex != -1)
            {
                UdfFieldType fieldType = (UdfFieldType)((EnumerationItemAttribute)comboFieldType.SelectedItem).EnumValue;
                _fieldDef.FieldType = fieldType;

                switch (_fieldDef.FieldType)
                {
                    case UdfFieldType.Character:

                        bool maskExists = !String.IsNullOrEmpty(textBoxMask.Text);
                        // if the mask does not exist then don't bother getting the test mask because it will be old

                        string maskMaskedValue = String.Empty;

                        if (maskExists)
                        {
                            //validate the mask first to make sure that we are pulling a masked value
                            //on a correct mask
                            ValidateMask();
                            
                            //if there is an error with the mask don't bother testing the masked value
                            if (_maskError)
                            {
                                tabControlUDF.SelectedTab = tabPageCharacterRestrictions;
                                ComponentErrorProvider.SetError(textBoxDefaultValueChar, Resources.InvalidMaskValueForDefault);
                                args.CancelArgs.Cancel = true;
                                return;
                            }

                            //make sure that the masked value is not picked up later on save
                            maskedTextBoxTestMask.Text = "";
                            maskMaskedValue = maskedTextBoxTestMask.Text;

                            //if this item is a unique field then leave the default value empty
                            if (_fieldDef.Uniqueness == UdfUniqueness.NotUnique)
                            {
                                _fieldDef.DefaultValue = textBoxDefaultValueChar.Text;
                            }
                            else
                            {
                                _fieldDef.DefaultValue = "";
                            }
                        }
                        else
                        {
                            //then display mask doesn't exist so just get the default value of the field and
                            //leave the masked attributes empty because no masks have been entered
                            _fieldDef.DefaultValue = textBoxDefaultValueChar.Text;
                        }

                        _fieldDef.MinLength = (int)numericUpDownMinCharLength.Value;
                        _fieldDef.MaxLength = (int)numericUpDownMaxCharLength.Value;

                        //if there is a min or max value entered make sure that the db entered value follows the rules
                        if (!String.IsNullOrEmpty(_fieldDef.DefaultValue))
                        {
                            // An empty default skips the length check, so a blank default is
                            // accepted whatever MinLength is.
                            if (_fieldDef.DefaultValue.Length > _fieldDef.MaxLength 
                                || _fieldDef.DefaultValue.Length < _fieldDef.MinLength)
                            {
                                tabControlUDF.SelectedTab = tabPageCharacterRestrictions;
                                ComponentErrorProvider.SetError(textBoxDefaultValueChar, Resources.UDFValidationError_DefaultValueInvalidLength);
                                args.CancelArgs.Cancel = true;
                                return;
                            }
                        }

                        //place values in miscXML
                        string xmlUiMisc = _fieldDef.XmlUIMiscellaneous;
                        string maskValue = String.Empty;
                        // The mask is escaped before it goes into the misc XML, so later checks on
                        // DisplayMask see the escaped form, which is why the length check below
                        // tests both escaped and plain prefixes.
                        maskValue = System.Security.SecurityElement.Escape(textBoxMask.Text);
                        bool success = UdfFieldDef.UpdateFieldInXml(ref xmlUiMisc, UdfFieldDef.XmlUdfRoot, "DisplayMask", maskValue);
                        string allowSpaces = "0";
                        if (checkBoxSpaces.Checked)
                            allowSpaces = "1";
                        success = UdfFieldDef.UpdateFieldInXml(ref xmlUiMisc, UdfFieldDef.XmlUdfRoot, "AllowSpaces", allowSpaces);
                        success = UdfFieldDef.UpdateFieldInXml(ref xmlUiMisc, UdfFieldDef.XmlUdfRoot, "BlankDefaultValue", maskMaskedValue);

                        _fieldDef.XmlUIMiscellaneous = xmlUiMisc;

                        //make sure that the mask is within the bounds of the number of characters allowed
                        if (!string.IsNullOrEmpty(_fieldDef.DisplayMask))
                        {
                            string lowerCaseMarker = "<";
                            string upperCaseMarker = ">";

                            //If the mask starts with <,>,\< or \>, the length of the mask string will be+4 with the backslashes/< /> characters
                            if (_fieldDef.DisplayMask.StartsWith(SecurityElement.Escape(lowerCaseMarker)) || _fieldDef.DisplayMask.StartsWith(SecurityElement.Escape(upperCaseMarker)) || _fieldDef.DisplayMask.StartsWith(lowerCaseMarker) || _fieldDef.DisplayMask.StartsWith(upperCaseMarker))
                            {
                                // The allowance of 4 matches the existing note: a mask starting
                                // with a case marker is stored escaped, so "<" becomes "&lt;" and
                                // adds characters that are not input positions. MinLength is still
                                // compared against the raw stored length.
                                if (_fieldDef.DisplayMask.Length > _fieldDef.MaxLength + 4 || _fieldDef.DisplayMask.Length < _fieldDef.MinLength)
                                {
                                    tabControlUDF.SelectedTab = tabPageCharacterRestrictions;
                                    tabControlCharRestrictions.SelectedTab = tabPageCharMask;
                                    textBoxMask.FormErrorProvider.SetError(textBoxMask, Resources.InvalidMaskLength);
                                    args.CancelArgs.Cancel = true;
                                    return;
                                }
                            }
                            else
                            {
                                if (_fieldDef.DisplayMask.Length > _fieldDef.MaxLength || _fieldDef.DisplayMask.Length < _fieldDef.MinLength)
                                {
                                    tabControlUDF.SelectedTab = tabPageCharacterRestrictions;
                                    tabControlCharRestrictions.SelectedTab = tabPageCharMask;
                                    textBoxMask.FormErrorProvider.SetError(textBoxMask, Resources.InvalidMaskLength);
                                    args.CancelArgs.Cancel = true;
                                    return;
                                }
                            }
                        }

                        break;

                    case UdfFieldType.Decimal:
                        { 
                            // A fixed culture keeps "." as the decimal separator in stored strings
                            // whatever the user's locale is.
                            CultureInfo ci = new CultureInfo("en-us");
                            int iDigitsToRight = (int)numericUpDownDigitsToRight.Value;
                            decimal maxPossibleBigValue = _fieldDef.GetMaxDecimalValue(iDigitsToRight);
                            // Values are rounded to the chosen precision before comparing, so with
                            // 2 digits a max of 9.999 becomes 10.00 and is checked as 10.00.
                            decimal minValue = Math.Round(numericUpDownMinDecimal.Value, iDigitsToRight);
                            decimal bigValue = Math.Round(numericUpDownMaxDecimal.Value, iDigitsToRight);
                            decimal defaultValue = Math.Round(numericUpDownDefaultDecimal.Value, iDigitsToRight);

                            // The rounded values are stored before validation, so _fieldDef holds
                            // them even when the save is cancelled below.
                            _fieldDef.MinValue = minValue.ToString("G", ci);
                            _fieldDef.MaxValue = bigValue.ToString("G", ci);
                            _fieldDef.DefaultValue = defaultValue.ToString("G", ci);
                            _fieldDef.FieldDetails = (int)numericUpDownDigitsToRight.Value;

                            if (bigValue > maxPossibleBigValue)
                            {
                                tabControlUDF.SelectedTab = tabPageDecimalRestrictions;
                                ComponentErrorProvider.SetError(numericUpDownMaxDecimal, Resources.UDFValidationError_InvalidDecimalMax);
                                args.CancelArgs.Cancel = true;
                                return;
                            }
                            // Max must be strictly greater than min; equal values are rejected.
                            if (bigValue <= minValue)
                            {
                                tabControlUDF.SelectedTab = tabPageDecimalRestrictions;
                                ComponentErrorProvider.SetError(numericUpDownMaxDecimal, Resources.UDFValidationError_InvalidMinMax);
                                args.CancelArgs.Cancel = true;
                                return;
                            }
                            //is the default set greater that the min and less than the smallBig
                            if (defaultValue != 0)
                            {
                                if( defaultValue < minValue || defaultValue > bigValue)
                                {
                                    tabControlUDF.SelectedTab = tabPageDecimalRestrictions;
                                    ComponentErrorProvider.SetError(numericUpDownDefaultDecimal, Resources.UDFValidationError_DefaultValueTooBigOrSmall);
                                    // No return here, so the mandatory check below can also flag
                                    // the same control; the last SetError message is the one
                                    // shown.
                                    args.CancelArgs.Cancel = true;
                                }
                            }
                            //if the field is mandatory then the Default can not be negative
                            //this only applies if uniqueness is set to UdfUniqueness.NotUnique
                            if (_fieldDef.IsMandatory
                                && defaultValue < 0
                                && _fieldDef.Uniqueness == UdfUniqueness.NotUnique)
                            {
                                tabControlUDF.SelectedTab = tabPageDecimalRestrictions;
                                ComponentErrorProvider.SetError(numericUpDownDefaultDecimal, Resources.UDFValidationError_MandatoryDecimalInitialValueMustBeGreaterThanZero);
                                args.CancelArgs.Cancel = true;
                            }
                        }   
                        break;

                    case UdfFieldType.Integer:

                        // Stored as strings before validation, matching the decimal case; a
                        // cancelled save leaves these values on _fieldDef.
                        _fieldDef.MinValue = numericUpDownMinValue.Value.ToString();
                        _fieldDef.MaxValue = numericUpDownMaxValue.Value.ToString();
                        _fieldDef.DefaultValue = numericUpDownDefaultIntValue.Value.ToString();

                        // The casts to int throw if a spin box allows values outside the Int32
                        // range.
                        int minValues = (int)numericUpDownMinValue.Value;
                        int maxValues = (int)numericUpDownMaxValue.Value;
                        int defaultValues = (int)numericUpDownDefaultIntValue.Value;

                        if (minValues >= maxValues)
                        {
                            tabControlUDF.SelectedTab = tabPageIntegerRestrictions;
                            ComponentErrorProvider.SetError(numericUpDownMinValue, Resources.UDFValidationError_InvalidMinMax);
                            args.CancelArgs.Cancel = true;
                            return;
                        }
                        //is the default set greater that the min and less than the max
                        if (defaultValues != 0)
                        {
                            if (defaultValues < minValues || defaultValues > maxValues)
                            {
                                tabControlUDF.SelectedTab = tabPageIntegerRestrictions;
                                ComponentErrorProvider.SetError(numericUpDownDefaultIntValue, Resources.UDFValidationError_DefaultValueTooBigOrSmall);
                                args.CancelArgs.Cancel = true;
                            }
                        }
                        //if the field is mandatory then the Default can not be negative
                        //this only applies if uniqueness is set to UdfUniqueness.NotUnique
                        if (_fieldDef.IsMandatory 
                            && defaultValues < 0
                            && _fieldDef.Uniqueness == UdfUniqueness.NotUnique)
                        {
                            tabControlUDF.SelectedTab = tabPageIntegerRestrictions;
                            ComponentErrorProvider.SetError(numericUpDownDefaultIntValue, Resources.UDFValidationError_MandatoryIntegerDefaultValueMustBeGreaterThanZero);
                            args.CancelArgs.Cancel = true;
                        }
                        
                        break;

                    case UdfFieldType.Logical:
                        // Logical defaults are stored as "0" or "1", not as true/false text.
                        _fieldDef.DefaultValue = "0";      // false
                        if (radioButtonDefaultLogcalChecked.Checked)
                        {
                            _fieldDef.DefaultValue = "1";   // true
                        }
                        break;

                    case UdfFieldType.MultiLine:
                        // Multi-line text has no min length or mask; only max length and default
                        // are stored.
                        _fieldDef.MaxLength = (int)numericUpDownMaxLengthMulti.Value;
                        _fieldDef.DefaultValue = textBoxDefaultMulti.Text;
                        break;

                    case UdfFieldType.Date:
                        SaveDates();
                        break;

                    case UdfFieldType.DateTime:
                        SaveDateTimes();
                        break;

                    case UdfFieldType.Time:
                        SaveTimes();
                        break;

                    case UdfFieldType.Custom:
                        // The custom control type is set elsewhere; save is refused until one has
                        // been chosen.
                        if (string.IsNullOrEmpty(_fieldDef.CustomControlType))
                        {
                            ComponentErrorProvider.SetError(comboBoxCustomControl, Resources.UDFValidationError_InvalidCustomControl);
                            args.CancelArgs.Cancel = true;
                            return;
                        }       
                        break;
                }
                // Labels are re-encoded on every save so the XML always matches the current name
                // and label text.
                _fieldDef.TransLateableLabels.Name = _fieldDef.Name;
                UpdateLabel();
                _fieldDef.XmlEncodedLabels = TranslateableLabel.XmlEncode(_fieldDef.TransLateableLabels);

                // also for field def items ( and EnumValues )
                foreach (object obj in _fieldDef.Container)
                {
                    UdfEnumValue enumValue = obj as UdfEnumValue;

                    // make sure that marked for deletion items are not encoded
                    if ( enumValue!=null && !enumValue.MarkForDeletion )
                    {
                        enumValue.XmlEncodedLabels = TranslateableLabel.XmlEncode(enumValue.TransLateableLabels);
                    }
                }
            }
        }

        /// <summary>
        /// Saves the UDF time values for this udf field def
        /// </summary>
        private void SaveTimes()
        {
            // Times store no range; min and max are always cleared below.
            DateTime pickedTime;

            CultureInfo usCulture = new CultureInfo("en-US");
            string sqlFormat = UdfFieldDef.UDF_DATE_FORMAT;

            //if now is checked then display ::now in the default time
            //so that each time that the form loads and is filled with rows it will
            //display the date and time in now format.  The server will then understand
            //how to display the actual time for ::now
            if (checkBoxNowTime.Checked)
            {
                // Storing the marker instead of a time makes the default resolve to the current
                // time each time it is applied.
                _fieldDef.DefaultValue = UdfFieldDef.UDF_NOW;
            }
            else
            {
                pickedTime = dateTimePickerDefaultTime.Value;
                // The picker's minimum date stands for "no value" and is stored as an empty
                // string.
                if (pickedTime == PlatformValues.MicrosoftMinDate)
                {
                    _fieldDef.DefaultValue = "";
                }
                else
                {
                    _fieldDef.DefaultValue = pickedTime.ToString(UdfFieldDef.UDF_TIME_FORMAT, usCulture);
                }
            }

            //times have no min and max values
            _fieldDef.MinValue = "";
            _fieldDef.MaxValue = "";
        }

        /// <summary>
        /// Saves the UDF dates for this udf field def
        /// </summary>
        private void SaveDates()
        {
            // Dates use the same marker for now and the same empty-string rule for the minimum
            // picker date as times.
            DateTime pickedDate;

            CultureInfo usCulture = new CultureInfo("en-US");
            string sqlFormat = UdfFieldDef.UDF_DATE_FORMAT;

            //if now is checked then display ::now in the default date
            //so that each time that the form loads and is filled with rows it will
            //display the date and time in now format.  The server will then understand
            //how to display the actual time for ::now
            if (checkBoxNowDate.Checked)
            {
                _fieldDef.DefaultValue = UdfFieldDef.UDF_NOW;
            }
            else
            {
                pickedDate = dateTimePickerDefaultDate.Value;
                if (pickedDate == PlatformValues.MicrosoftMinDate)
                {
                    _fieldDef.DefaultValue = "";
                }
                else
                {
                    // The invariant-style US culture keeps the stored format independent of the
                    // user's locale.
                    _fieldDef.DefaultValue = pickedDate.ToString(sqlFormat, usCulture);
                }
            }

            pickedDate = dateTimePickerMinDate.Value;
            if (pickedDate == PlatformValues.MicrosoftMinDate)
            {
                _fieldDef.MinValue = "";
            }
            else
            {
                _fieldDef.MinValue = pickedDate.ToString(sqlFormat, usCulture);
            }

            pickedDate = dateTimePickerMaxDate.Value;
            if (pickedDate == PlatformValues.MicrosoftMinDate)
            {
                _fieldDef.MaxValue = "";
            }
            else
            {
                _fieldDef.MaxValue = pickedDate.ToString(sqlFormat, usCulture);
            }
        }

        /// <summary>
        /// Saves the UDF date time values for this date time udf
        /// This follows the same logic as saving dates with the exception of the
        /// formats used for saving data
        /// </summary>
        private void SaveDateTimes()
        {
            // Unlike dates, date-time values are converted to UTC before formatting, so the stored
            // strings are UTC while the pickers show local time.
            DateTime pickedDateTime;

            CultureInfo usCulture = new CultureInfo("en-US");
            string sqlFormat = UdfFieldDef.UDF_DATE_TIME_FORMAT;

            //if now is checked then display ::now in the default time
            //so that each time that the form loads and is filled with rows it will
            //display the date and time in now format.  The server will then understand
            //how to display the actual time for ::now
            if (checkBoxNowDateTime.Checked)
            {
                _fieldDef.DefaultValue = UdfFieldDef.UDF_NOW;
            }
            else
            {
                pickedDateTime = dateTimePickerDefaultDateTime.Value;
                if (pickedDateTime == PlatformValues.MicrosoftMinDate)
                {
                    _fieldDef.DefaultValue = "";
                }
                else
                {
                    // ToUniversalTime treats the picker value as local time; a value near the
                    // calendar edges can shift across a day boundary.
                    _fieldDef.DefaultValue = pickedDateTime.ToUniversalTime().ToString(sqlFormat, usCulture);
                }
            }

            pickedDateTime = dateTimePickerMinDateTime.Value;
            if (pickedDateTime == PlatformValues.MicrosoftMinDate)
            {
                _fieldDef.MinValue = "";
            }
            else
            {
                _fieldDef.MinValue = pickedDateTime.ToUniversalTime().ToString(sqlFormat, usCulture);
            }

            pickedDateTime = dateTimePickerMaxDateTime.Value;
            if (pickedDateTime == PlatformValues.MicrosoftMinDate)
            {
                _fieldDef.MaxValue = "";
            }
            else
            {
                _fieldDef.MaxValue = pickedDateTime.ToUniversalTime().ToString(sqlFormat, usCulture);
            }
        }

        private void SaveUniquenessMandatory()
        {

            // On a non-partitioned system the partition options fall back to their system-wide
            // equivalents.
            bool isPartitioned = LanneDex.CrossFire.Common.Misc.Utility.IsPartitionedSystem();
            // Reset first so choosing the not-unique option saves as not unique, as Mandatory below.
            _fieldDef.Uniqueness = UdfUniqueness.NotUnique;
            if (radUniquePartition.Checked)
            {

                if (isPartitioned == true)
                {
                    _fieldDef.Uniqueness = UdfUniqueness.UniqueInPartition;
                }
                else
                {
                    _fieldDef.Uniqueness = UdfUniqueness.UniqueInSystem;
                }
            }
            else if (radUniqueSystem.Checked)
            {
                _fieldDef.Uniqueness = UdfUniqueness.UniqueInSystem;
            }


            // Reset first so clearing both mandatory options saves as not mandatory.
            _fieldDef.Mandatory = UdfMandatory.NotMandatory;
            if (radioButtonMandatoryPartition.Checked)
            {
                if (isPartitioned == false)
                {
                    _fieldDef.Mandatory = UdfMandatory.MandatoryInSystem;
                }
                else
                {
                    _fieldDef.Mandatory = UdfMandatory.MandatoryInPartition;
                }
            }
            else if (radioButtonMandatorySystem.Checked)
            {
                _fieldDef.Mandatory = UdfMandatory.MandatoryInSystem;
            }
        }

        private void LoadUniquenessMandatory()
        {
            // Unknown stored values fall back to the "not" options so some radio button is always
            // checked.
            switch (_fieldDef.Uniqueness)
            {
                case UdfUniqueness.UniqueInSystem:
                    radUniqueSystem.Checked = true;
                    break;
                case UdfUniqueness.UniqueInPartition:
                    radUniquePartition.Checked = true;
                    break;
                case UdfUniqueness.NotUnique:
                    radNotUnique.Checked = true;
                    break;
                default:           // set as NotUnique if no valid item selected
                    radNotUnique.Checked = true;
                    break;
            }

            switch (_fieldDef.Mandatory)
            {
                case UdfMandatory.MandatoryInSystem:
                    radioButtonMandatorySystem.Checked = true;
                    break;
                case UdfMandatory.MandatoryInPartition:
                    radioButtonMandatoryPartition.Checked = true;
                    break;
                case UdfMandatory.NotMandatory:
                    radioButtonNotMandatory.Checked = true;
                    break;
                default:           // set as NotMandatory if no valid item selected
                    radioButtonNotMandatory.Checked = true;
                    break;
            }
        }
        #endregion

        #region IClientComponentControlBuilder Members

        /// <summary>
        /// An ErrorProvider bound to this UserControl.
        /// This member must not return null. If ErrorProvider functionality is not required, then
        /// return an instance of an ErrorProvider that is NOT bound to any controls.
        /// </summary>
        public ErrorProvider ComponentErrorProvider
        {
            get
            {
                return UdfFieldDefErrorProvider;
            }
        }

        /// <summary>
        /// A Binding Source bound to this UserControl.
        /// This member must not return null. If BindingSource functionality is not required, then
        /// return an instance of a BindingSource that is NOT bound to any controls.
        /// </summary>
        public BindingSource ComponentBindingSource
        {
            get
            {
                return UdfFieldDefBindingSource;
            }
        }

        public HelpProvider ComponentHelpProvider
        {
            get
            {
                return UdfFieldDefHelpProvider;
            }
        }

        public ToolTip ComponentToolTip
        {
            get
            {
                return UdfFieldDefToolTip;
            }
        }

        #endregion

        /// <summary>
        /// gets the <see cref="ClientComponentFormBehavior">Behavior</see> of the Component.
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                // Only these three settings differ from a fresh behavior; a new instance is built
                // on every read.
                behavior.PartitionEnabled= true; // This defaults to true
                behavior.Sizable = true; // This defaults to false
                behavior.ShowSave = true; // This defaults to false
                return behavior;
            }
        }

        /// <summary>
        /// Left empty so invalidation does not run the base handling or raise the Invalidated event
        /// for this control.
        /// </summary>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
        }
    }
}
