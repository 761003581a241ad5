/*
 * Shows the restriction controls on the field-definition editor that fit the type of the field
 * being edited, and fills them from the definition held in _fieldDef. ShowRestrictionsTab is the
 * hub: it strips every restriction tab, resets the uniqueness, mandatory and auto-increment
 * controls, and then, by field type, adds one page, binds it, loads values and clears the
 * ControlChanged flags. UpdateDefaultValueControl and EnableMandatoryButtons read the current
 * radio-button state, so those buttons must already show the definition's values when they run.
 * Separate helpers collect the label languages used by the definition and its enum values into
 * _languageList and the language dropdown, set tooltips, and adjust the radio buttons for systems
 * without partitions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using System.Globalization;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Tools.ResEditor;
using Res = LanneDex.CrossFire.Client.ClientComponents.Properties.Resources;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;

namespace LanneDex.CrossFire.Client.ClientComponents.UdfFieldDefs
{
    // ReSharper disable once InconsistentNaming
    public partial class UdfFieldDefEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        /// <summary>
        /// Adds to _languageList and comboBoxLanguage every culture named in the field's own labels
        /// and in the labels of its enum values. For a null or new definition nothing is added,
        /// because listFromLabels stays an empty list. A name that is not a known culture makes the
        /// CultureInfo constructor throw CultureNotFoundException, and nothing here catches it.
        /// </summary>
        private void UpdateLanguageListForCurrentUDF()
        {
            // add any languages used for udf field name and labels to the dropdown
            IEnumerable<string> listFromLabels = new List<string>();
            if (null != _fieldDef && _fieldDef.State != ObjectState.New)
            {
                var cultures = UdfFieldDef.GetLanguageListFromXml(_fieldDef.XmlEncodedLabels);
                if (cultures.Count > 0)
                {
                    // In this first pass a dropdown item is added only when the culture is not yet
                    // in _languageList, so the list and the dropdown grow together.
                    foreach (string t in cultures)
                    {
                        CultureInfo lang = new CultureInfo(t);
                        if (!_languageList.Contains(lang))
                        {
                            _languageList.Add(lang);
                            comboBoxLanguage.Items.Add(new LabeledItem(lang.DisplayName, lang));
                        }
                    }
                }
                // Union removes duplicate names, so a language used by several enum values is
                // handled once in the loop below.
                listFromLabels = listFromLabels.Union(LanguagessForUdfEnums(_fieldDef));


            }


            // foundItem is set back to false for each culture, so a match on an earlier culture
            // does not stop a later one from being added.
            bool foundItem = false;
            foreach (string t in listFromLabels)
            {
                CultureInfo culture = new CultureInfo(t);
                if (!_languageList.Contains(culture))
                {
                    _languageList.Add(culture);
                }
                // added check to see if value is in the dropdown since some languages actually happen to exist
                foundItem = false;
                // Matches dropdown items by display label, not by culture object. A culture
                // already in _languageList but missing from the dropdown still gets an item, and
                // one whose display name is already listed gets no second item.
                foreach (object s in comboBoxLanguage.Items)
                {
                    var labeledItem = s as LabeledItem;
                    if (labeledItem != null)
                    {
                        if ((labeledItem).ItemLabel == culture.DisplayName)
                            foundItem = true;
                    }
                    if (foundItem)
                        break;
                }
                if (!foundItem)
                    comboBoxLanguage.Items.Add(new LabeledItem(culture.DisplayName, culture));
            }
        }

        /// <summary>
        /// Builds the union of label languages across the enum values in the definition's
        /// container, skipping nulls, non-enum items and values marked for deletion. Starting from
        /// null avoids a union with an empty seed. With no such values the result is an empty list,
        /// and ToList runs the deferred Union chain once.
        /// </summary>
        private List<string> LanguagessForUdfEnums(UdfFieldDef fieldDef)
        {
            IEnumerable<string> unionList = null;
            var list = fieldDef.Container.OfType<UdfEnumValue>().Where(c => c != null && !c.MarkForDeletion);
            foreach (UdfEnumValue value in list)
            {
                unionList = unionList != null ? unionList.Union(UdfFieldDef.GetLanguageListFromXml(value.XmlEncodedLabels)) : UdfFieldDef.GetLanguageListFromXml(value.XmlEncodedLabels);
            }
            return unionList != null ? unionList.ToList() : new List<string>();
        }


        /// <summary>
        /// Sets the hover help for the restriction controls that have no data binding. It only
        /// assigns resource strings and does not depend on the field type.
        /// </summary>
        private void LoadUnboundControlToolTips()
        {
            UdfFieldDefToolTip.SetToolTip(numericUpDownMinCharLength, Res.UdfFieldDefMinLengthToolTip);
            UdfFieldDefToolTip.SetToolTip(numericUpDownMaxCharLength, Res.UdfFieldDefMaxLengthToolTip);
            UdfFieldDefToolTip.SetToolTip(checkBoxNowDate, Res.UdfFieldDefNowDateToolTip);
            UdfFieldDefToolTip.SetToolTip(dateTimePickerDefaultDate, Res.UdfFieldDefDefaultDateToolTip);
            UdfFieldDefToolTip.SetToolTip(dateTimePickerMinDate, Res.UdfFieldDefMinDateToolTip);
            UdfFieldDefToolTip.SetToolTip(dateTimePickerMaxDate, Res.UdfFieldDefMaxDateToolTip);
            UdfFieldDefToolTip.SetToolTip(checkBoxNowDateTime, Res.UdfFieldDefNowDateTimeToolTip);
            UdfFieldDefToolTip.SetToolTip(dateTimePickerDefaultDateTime, Res.UdfFieldDefDefaultDateTimeToolTip);
            UdfFieldDefToolTip.SetToolTip(dateTimePickerMinDateTime, Res.UdfFieldDefMinDateTimeToolTip);
            UdfFieldDefToolTip.SetToolTip(dateTimePickerMaxDateTime, Res.UdfFieldDefMaxDateTimeToolTip);
            UdfFieldDefToolTip.SetToolTip(dateTimePickerDefaultTime, Res.UdfFieldDefDefaultTimeToolTip);
            UdfFieldDefToolTip.SetToolTip(dateTimePickerMinTime, Res.UdfFieldDefMinTimeToolTip);
            UdfFieldDefToolTip.SetToolTip(dateTimePickerMaxTime, Res.UdfFieldDefMaxTimeToolTip);
            UdfFieldDefToolTip.SetToolTip(numericUpDownMaxValue, Res.UdfFieldDefIntegerMaxValueToolTip);
            UdfFieldDefToolTip.SetToolTip(numericUpDownDefaultIntValue, Res.UdfFieldDefIntegerDefaultValueToolTip);
            UdfFieldDefToolTip.SetToolTip(numericUpDownMinValue, Res.UdfFieldDefIntegerMinValueToolTip);
            UdfFieldDefToolTip.SetToolTip(numericUpDownDefaultDecimal, Res.UdfFieldDefDefaultDecimalToolTip);
            UdfFieldDefToolTip.SetToolTip(numericUpDownMinDecimal, Res.UdfFieldDefMinDecimalToolTip);
            UdfFieldDefToolTip.SetToolTip(numericUpDownMaxDecimal, Res.UdfFieldDefMaxDecimalToolTip);
            UdfFieldDefToolTip.SetToolTip(numericUpDownDigitsToRight, Res.UdfFieldDefDecimalDigitsToolTip);
            UdfFieldDefToolTip.SetToolTip(radioButtonDefaultLogcalChecked, Res.UdfFieldDefLogicalCheckedToolTip);
            UdfFieldDefToolTip.SetToolTip(radioButtonDefaultLogicalUnchecked, Res.UdfFieldDefLogicalUncheckedToolTip);
            UdfFieldDefToolTip.SetToolTip(numericUpDownMaxLengthMulti, Res.UDfFieldDefMaxLengthMultiToolTip);
            UdfFieldDefToolTip.SetToolTip(textBoxDefaultMulti, Res.UdfFieldDefDefaultValueMultiToolTip);
            UdfFieldDefToolTip.SetToolTip(textBoxEnumValueToAdd, Res.UdfFieldDefEnumValueToolTip);
            UdfFieldDefToolTip.SetToolTip(textBoxCustomLabel, Res.UdfFieldDefCustomerLabelToolTip);
            UdfFieldDefToolTip.SetToolTip(comboBoxLanguage, Res.UdfFieldDefLanguageToolTip);
            UdfFieldDefToolTip.SetToolTip(cboRelatedTable, Res.UdfFieldDefRelatedTableToolTip);
            UdfFieldDefToolTip.SetToolTip(radioButtonMandatoryPartition, Res.UdfFieldDefMandatoryPartitionToolTip);
            UdfFieldDefToolTip.SetToolTip(maskedTextBoxTestMask, Res.UdfFieldDefTestMaskToolTip);
            UdfFieldDefToolTip.SetToolTip(radioButtonMandatorySystem, Res.UdfFieldDefMandatorySystemToolTip);
            UdfFieldDefToolTip.SetToolTip(radioButtonNotMandatory, Res.UdfFieldDefNotMandatoryToolTip);
            UdfFieldDefToolTip.SetToolTip(radNotUnique, Res.UdfFieldDefNotUniqueToolTip);
            UdfFieldDefToolTip.SetToolTip(radUniquePartition, Res.UdfFieldDefUniquePartitionToolTip);
            UdfFieldDefToolTip.SetToolTip(radUniqueSystem, Res.UdfFieldDefUniqueSystemToolTip);
            UdfFieldDefToolTip.SetToolTip(textBoxDefaultValueChar, Res.UdfFieldDefDefaultValueCharToolTip);
            UdfFieldDefToolTip.SetToolTip(checkBoxSpaces, Res.UdfFieldDefAllowSpacesToolTip);
            UdfFieldDefToolTip.SetToolTip(comboBoxDefaultEnum, Res.UdfFieldDefDefaultValueEnumToolTip);
        }

        /// <summary>
        /// On a system without partitions, hides the partition-level uniqueness and mandatory
        /// choices and gives the system-level buttons plain labels. On a partitioned system all
        /// four buttons stay as designed.
        /// </summary>
        private void SetMandatoryAndUnqiueRadButtons()
        {
            if (!Utility.IsPartitionedSystem())
            {
                radUniquePartition.Visible = false;
                radUniqueSystem.Text = Res.Unique;
                radioButtonMandatorySystem.Text = Res.Mandatory;
                radioButtonMandatoryPartition.Visible = false;
            }

        }

        // Show the corect udfFieldDef Type
        private void ShowRestrictionsTab(UdfFieldType udfFieldType)
        {

            // Every restriction page is removed first so that only the page for udfFieldType is
            // added back below. Removing a page that is not in the collection has no effect, so
            // the order of these calls does not matter.
            tabControlUDF.TabPages.Remove(tabPageEnumeration);
            tabControlUDF.TabPages.Remove(tabPageEnumerationRestrictions);
            tabControlUDF.TabPages.Remove(tabPageDateRestrictions);
            tabControlUDF.TabPages.Remove(tabPageDateTimeRestictions);
            tabControlUDF.TabPages.Remove(tabPageDecimalRestrictions);
            tabControlUDF.TabPages.Remove(tabPageIntegerRestrictions);
            tabControlUDF.TabPages.Remove(tabPageTimeRestrictions);
            tabControlUDF.TabPages.Remove(tabPageCharacterRestrictions);
            tabControlUDF.TabPages.Remove(tabPageDecimalRestrictions);
            tabControlUDF.TabPages.Remove(tabPageLogicalRestrictions);
            tabControlUDF.TabPages.Remove(tabPageMultiLineRestrictions);

            //start by disabling radio buttons, Unqiue Button will be enabled for character/integer/decimal fields
            EnableUniqueRadioButtons(false);
            // These defaults are applied before the switch. Uniqueness stays off except for
            // character, integer and decimal fields, and auto-increment stays off except for
            // integer and decimal, where the cases turn them back on.
            EnableMandatoryButtons(true);
            EnableAutoIncrement(false);
            switch (udfFieldType)
            {
                case UdfFieldType.Character:
                    tabControlUDF.TabPages.Add(tabPageCharacterRestrictions);
                    UpdateDefaultValueLabels(labelDefaultChar);
                    EnableUniqueRadioButtons(true);
                    UpdateDefaultValueControl(UdfFieldType.Character);

                    SetBindings(UdfFieldType.Character);

                    // A MaxLength of 0 counts as unset and becomes 50 on the definition itself,
                    // before the value reaches the control.
                    if (_fieldDef.MaxLength == 0)
                    {
                        _fieldDef.MaxLength = 50;
                    }
                    // Setting NumericUpDown.Value outside the control's Minimum–Maximum range
                    // throws, so each load falls back to a fixed value instead of failing the
                    // whole tab setup.
                    try
                    {
                        //have issues with invalid cast exceptions
                        numericUpDownMinCharLength.Value = _fieldDef.MinLength;
                    }
                    catch
                    {
                        numericUpDownMinCharLength.Value = 0;
                    }
                    try
                    {
                        numericUpDownMaxCharLength.Value = _fieldDef.MaxLength;
                    }
                    catch
                    {
                        numericUpDownMaxCharLength.Value = int.MaxValue;
                    }

                    // check if need to disable/enable default value controls
                    bool maskEntered = ((textBoxMask.Text.Length > 1) || ((textBoxMask.Text.Length == 1) && (string.Compare(textBoxMask.Text, " ") != 0)));
                    // maskEntered is true for a mask longer than one character or a single
                    // character other than a space. For example, "9" counts as a mask but " " does
                    // not. A unique field disables both the default textbox and the
                    // use-test-as-default button. A non-unique field with a mask disables only the
                    // textbox.
                    if (_fieldDef.Uniqueness != UdfUniqueness.NotUnique)
                    {
                        buttonUseTestAsDefault.Enabled = false;
                        textBoxDefaultValueChar.Enabled = false;
                    }
                    else if (maskEntered)
                    {
                        textBoxDefaultValueChar.Enabled = false;
                    }

                    // With a display mask the test box takes the mask and shows the stored default
                    // through it. When _maskError is set, the error is shown on the default
                    // textbox and focus moves to the mask tab.
                    if (!string.IsNullOrEmpty(_fieldDef.DisplayMask))
                    {
                        maskedTextBoxTestMask.Mask = _fieldDef.DisplayMask;
                        maskedTextBoxTestMask.Text = _fieldDef.DefaultValue;
                        if (_maskError)
                        {
                            ComponentErrorProvider.SetError(textBoxDefaultValueChar, Res.InvalidMaskValueForDefault);
                            SetFocusOnMaskTab();
                        }
                        checkBoxSpaces.Checked = _fieldDef.AllowSpaces;
                    }

                    // Clears the change flags after the programmatic loads above, so values just
                    // copied from the definition are not treated as edits.
                    numericUpDownMaxCharLength.ControlChanged = false;
                    numericUpDownMinCharLength.ControlChanged = false;
                    maskedTextBoxTestMask.ControlChanged = false;

                    break;
                case UdfFieldType.Integer:

                    UpdateDefaultValueLabels(labelDefaultValueInt);
                    EnableUniqueRadioButtons(true);
                    UpdateDefaultValueControl(UdfFieldType.Integer);
                    EnableAutoIncrement(true);
                    SetBindings(UdfFieldType.Integer);
                    // Empty strings are replaced on the definition itself: minimum "0", maximum
                    // "2147483647" (int.MaxValue) and default "0". Each is then parsed with the
                    // current culture, and a text that fails to parse or is out of the control's
                    // range falls back in its catch.
                    if (_fieldDef.MinValue == "")
                    {
                        _fieldDef.MinValue = "0";
                    }
                    if (_fieldDef.MaxValue == "")
                    {
                        _fieldDef.MaxValue = "2147483647";
                    }
                    if (_fieldDef.DefaultValue == "")
                    {
                        _fieldDef.DefaultValue = "0";
                    }
                    try
                    {
                        //have issues with invalid cast exceptions
                        numericUpDownMinValue.Value = Convert.ToInt32(_fieldDef.MinValue, CultureInfo.CurrentCulture);
                    }
                    catch
                    {
                        numericUpDownMinValue.Value = 0;
                    }
                    try
                    {
                        numericUpDownMaxValue.Value = Convert.ToInt32(_fieldDef.MaxValue,CultureInfo.CurrentCulture);
                    }
                    catch
                    {
                        numericUpDownMaxValue.Value = int.MaxValue;
                    }
                    try
                    {
                        //have issues with invalid cast exceptions
                        numericUpDownDefaultIntValue.Value = Convert.ToInt32(_fieldDef.DefaultValue, CultureInfo.CurrentCulture);
                    }
                    catch
                    {
                        numericUpDownDefaultIntValue.Value = 0;
                    }
                    
                    // Here the integer page is added after its values are loaded, while the
                    // character page above is added before loading.
                    tabControlUDF.TabPages.Add(tabPageIntegerRestrictions);

                    // reset ControlChanged flags
                    numericUpDownDefaultIntValue.ControlChanged = false;
                    numericUpDownMaxValue.ControlChanged = false;
                    numericUpDownMinValue.ControlChanged = false;
                    break;
                case UdfFieldType.Decimal:

                    UpdateDefaultValueLabels(labelDefaultValueDecimal);
                    //need to enable so that the uniqeness fields are available
                    EnableUniqueRadioButtons(true);
                    UpdateDefaultValueControl(UdfFieldType.Decimal);
                    EnableAutoIncrement(true);
	                // The number of decimal digits can be changed only while the definition is
	                // new. For a saved definition the control is disabled.
	                if (_fieldDef.State == ObjectState.New)
	                {
		                this.numericUpDownDigitsToRight.Enabled = true;
	                }
	                else
	                {
		                this.numericUpDownDigitsToRight.Enabled = false;
	                }

                    SetBindings(UdfFieldType.Decimal);

                    InitializeDecimalValues();
                  
                    tabControlUDF.TabPages.Add(tabPageDecimalRestrictions);
                    break;
                case UdfFieldType.Logical:

                    UpdateDefaultValueLabels(groupBoxDefaultValueLogical);
                    tabControlUDF.TabPages.Add(tabPageLogicalRestrictions);
                    SetBindings(UdfFieldType.Logical);
                    // The logical default is checked only when the stored value is exactly "1".
                    // Any other text, including an empty string, shows as unchecked. The checkbox
                    // and the matching radio button are both set so the two stay in step.
                    if (_fieldDef.DefaultValue == "1")
                    {
                        checkBoxDefaultLogicalValue.Checked = true;
                        radioButtonDefaultLogcalChecked.Checked = true;
                    }
                    else
                    {
                        checkBoxDefaultLogicalValue.Checked = false;
                        radioButtonDefaultLogicalUnchecked.Checked = true;
                    }

                    // reset ControlChanged flags
                    radioButtonDefaultLogcalChecked.ControlChanged = false;
                    checkBoxDefaultLogicalValue.ControlChanged = false;
                    break;
                case UdfFieldType.MultiLine:

                    UpdateDefaultValueLabels(labelDefaultMulti);
                    tabControlUDF.TabPages.Add(tabPageMultiLineRestrictions);
                    textBoxDefaultMulti.Text = _fieldDef.DefaultValue;
                    // Only a new definition that was not created from a template gets the
                    // 1000-character default. A template-based one keeps the length it came with.
                    // The value is then pushed without a try/catch, unlike the character case.
                    if (_fieldDef.State == ObjectState.New && !_isCreatedFromTemplate)
                    {

                        _fieldDef.MaxLength = 1000;

                    }
                    numericUpDownMaxLengthMulti.Value = _fieldDef.MaxLength;

                    // reset ControlChanged flags
                    numericUpDownMaxLengthMulti.ControlChanged = false;
                    textBoxDefaultMulti.ControlChanged = false;
                    break;
                case UdfFieldType.Date:

                    UpdateDefaultValueLabels(labelDefaultDate);
                    tabControlUDF.TabPages.Add(tabPageDateRestrictions);
                    SetBindings(UdfFieldType.Date);
                    InitializeDates();
                    break;
                case UdfFieldType.Enumerated:
                    UpdateDefaultValueLabels(labelDefaultEnum);
                    UpdateDefaultValueLabels(labelDefaultValueEnum);
                    tabControlUDF.TabPages.Add(tabPageEnumeration);
                    // The add and bulk-create buttons start disabled, and the bulk-create button
                    // is hidden. Remove is enabled only when the freshly loaded grid already has a
                    // selected row.
                    btnAddEnum.Enabled = false;
                    toolStripButtonCreate1000EnumerationValues.Enabled = false;
                    toolStripButtonCreate1000EnumerationValues.Visible = false;
                    // The enum list is loaded for _languageID, which must be set before this tab
                    // is shown.
                    LoadEnumList(_languageID);
                    if (dgvEnums.SelectedRows.Count > 0)
                        btnRemoveEnum.Enabled = true;

                    // Assigns a new LabeledItem that carries the stored default value as its
                    // value. Whether the combo box selects an existing item depends on how
                    // LabeledItem compares itself with the loaded items.
                    comboBoxDefaultEnum.SelectedItem = new LabeledItem("xxx", _fieldDef.DefaultValue);
                    break;
                case UdfFieldType.DateTime:

                    UpdateDefaultValueLabels(labelDefaultDateTime);
                    tabControlUDF.TabPages.Add(tabPageDateTimeRestictions);
                    SetBindings(UdfFieldType.DateTime);
                    InitializeDateTimes();
                    break;
                case UdfFieldType.Time:

                    UpdateDefaultValueLabels(labelDefaultTime);
                    tabControlUDF.TabPages.Add(tabPageTimeRestrictions);

                    SetBindings(UdfFieldType.Time);
                    InitializeTimes();

                    break;
                // Picture fields get bindings only. No restriction page is added, so none of the
                // removed pages comes back.
                case UdfFieldType.Picture:
                    SetBindings(UdfFieldType.Picture);
                    break;
            }

        }
        /// <summary>
        /// For a new or template definition all three mandatory buttons follow enable. For a saved
        /// one, system-level mandatory is always disabled, and partition-level mandatory follows
        /// enable only while system-level is checked. For example, a saved field that is mandatory
        /// system-wide can be relaxed to partition-level or not mandatory, but a field not
        /// mandatory system-wide cannot be made so.
        /// </summary>
        private void EnableMandatoryButtons(bool enable)
        {
            if (_fieldDef.State == ObjectState.New || _fieldDef.Template)
            {
                radioButtonNotMandatory.Enabled = enable;
                radioButtonMandatorySystem.Enabled = enable;
                radioButtonMandatoryPartition.Enabled = enable;
            }
            else
            {
                radioButtonNotMandatory.Enabled = enable;
                if (radioButtonMandatorySystem.Checked)
                {
                    radioButtonMandatoryPartition.Enabled = enable;
                }
                else
                {
                    radioButtonMandatoryPartition.Enabled = false;
                }
                radioButtonMandatorySystem.Enabled = false;
            }
        }

        /// <summary>
        /// Turns the default-value control for the given type on only when neither uniqueness
        /// button is checked and the editor is not read-only. A unique field also has its
        /// character, integer or decimal default cleared, so a single default cannot be reused
        /// across records. For example, with radUniqueSystem checked, textBoxDefaultValueChar
        /// becomes disabled and empty. Logical, multi-line, enumerated and picture types are left
        /// untouched.
        /// </summary>
        private void UpdateDefaultValueControl(UdfFieldType udfFieldType)
        {
            // Despite its name, partitionedUnique is true for system-wide uniqueness as well as
            // partition-level uniqueness.
            bool partitionedUnique = radUniquePartition.Checked || radUniqueSystem.Checked;
            bool mandatory = radioButtonMandatoryPartition.Checked || radioButtonMandatorySystem.Checked;
            bool enable = (!partitionedUnique && !_makeReadOnly);

            switch (udfFieldType)
            {
                case UdfFieldType.Character:
                    this.textBoxDefaultValueChar.Enabled = enable;
                    if (partitionedUnique) { this.textBoxDefaultValueChar.Text = ""; }
                    break;
                case UdfFieldType.Integer:
                    this.numericUpDownDefaultIntValue.Enabled = enable;
                    if (partitionedUnique) { this.numericUpDownDefaultIntValue.Value = 0; }
                    break;
                case UdfFieldType.Decimal:
                    this.numericUpDownDefaultDecimal.Enabled = enable;
                    if (partitionedUnique) { this.numericUpDownDefaultDecimal.Value = 0; }
                    break;
                // Date, date-time and time defaults are enabled or disabled but never cleared,
                // because the value clearing above applies only to the character, integer and
                // decimal cases.
                case UdfFieldType.Date:
                    this.dateTimePickerDefaultDate.Enabled = enable;
                    break;
                case UdfFieldType.DateTime:
                    this.dateTimePickerDefaultDateTime.Enabled = enable;
                    break;
                case UdfFieldType.Logical:
                    break;
                case UdfFieldType.Time:
                    this.dateTimePickerDefaultTime.Enabled = enable;
                    break;
            }

        }
    }


}
