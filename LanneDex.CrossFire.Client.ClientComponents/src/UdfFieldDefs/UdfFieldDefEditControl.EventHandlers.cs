/*
 * Event handlers and helpers for the form that edits a user-defined field definition held in
 * _fieldDef. ResetDataObject loads the field's translatable labels, picks the editing language and
 * locks the controls an existing definition may not change. The related-table combo sets
 * _supportedType, which filters the field-type list and limits the uniqueness options. The
 * field-type combo then rebuilds the tab pages and adjusts the mandatory, unique and
 * custom-control controls. The language combo sets _languageID, which every label read and write
 * uses, and the remaining handlers keep dependent controls and _fieldDef in step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using System.Security;

namespace LanneDex.CrossFire.Client.ClientComponents.UdfFieldDefs
{
    public partial class UdfFieldDefEditControl : System.Windows.Forms.UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        #region Methods

        /// <summary>
        /// Rebuilds the form state from _fieldDef: labels, language choice, control enablement,
        /// mask text and default values. Labels are decoded again from XmlEncodedLabels each time,
        /// so any label edits not yet encoded back are discarded.
        /// </summary>
        private void ResetDataObject()
        {
            // Despite its name, this holds the current culture, looked up by its own name.
            CultureInfo ukCulture = System.Globalization.CultureInfo.GetCultureInfo(System.Globalization.CultureInfo.CurrentCulture.Name);
            _fieldDef.TransLateableLabels = TranslateableLabel.XmlDecode(_fieldDef.XmlEncodedLabels);
            _fieldDef.TransLateableLabels.Name = _fieldDef.Name;

            // A definition with no base language takes the current culture, so GetLabel and
            // SetLabel always have a base to fall back on.
            if (string.IsNullOrEmpty(_fieldDef.TransLateableLabels.BaseLanguage))
            {
                _fieldDef.TransLateableLabels.BaseLanguage = ukCulture.Name;
            }

            this.LoadUniquenessMandatory();

            // A remembered index is reused, so a reset keeps the language the user last chose.
            // Setting SelectedIndex to a different value raises
            // comboBoxLanguage_SelectedIndexChanged, which updates _languageID.
            if (_cultureSelectedIx != -1)
            {
                comboBoxLanguage.SelectedIndex = _cultureSelectedIx;
            }
            else
            {
                // First looks for an exact match on the application culture name, for example
                // "fr-CA".
                for (int ix = 0; ix < comboBoxLanguage.Items.Count; ix++)
                {
                    LabeledItem li = comboBoxLanguage.Items[ix] as LabeledItem;

                    if (li.ItemData.ToString() == Application.CurrentCulture.ToString())
                    {
                        _cultureSelectedIx = ix;
                        comboBoxLanguage.SelectedIndex = _cultureSelectedIx;
                        break;
                    }
                }

                // If there is no exact match, it tries the parent culture, so "fr-CA" selects a
                // plain "fr" item. If neither is found, the index stays at -1 and no language is
                // selected.
                if (_cultureSelectedIx == -1)
                {
                    for (int ix = 0; ix < comboBoxLanguage.Items.Count; ix++)
                    {
                        LabeledItem li = comboBoxLanguage.Items[ix] as LabeledItem;

                        if (li.ItemData.ToString() == Application.CurrentCulture.Parent.ToString())
                        {
                            _cultureSelectedIx = ix;
                            comboBoxLanguage.SelectedIndex = _cultureSelectedIx;
                            break;
                        }
                    }
                }
            }

            // These change flags are cleared after the language selection above, so each load
            // starts with both flags false.
            comboBoxDefaultEnum.ControlChanged = false;
            dgvEnums.ControlChanged = false;

            // Field type and related table can only be chosen while the definition is new. Once it
            // is saved, both combos are locked.
            if (_fieldDef.State == ObjectState.New)
            {
                comboFieldType.Enabled = true;
                cboRelatedTable.Enabled = true;
            }
            else
            {
                comboFieldType.Enabled = false;
                cboRelatedTable.Enabled = false;
                // A saved field that is mandatory system-wide cannot have either mandatory option
                // changed.
                if(_fieldDef.Mandatory == UdfMandatory.MandatoryInSystem)
                {
                    radioButtonMandatorySystem.Enabled = false;
                    radioButtonMandatoryPartition.Enabled = false;
                }

                // The stored mask keeps a leading '>' or '<' in XML-escaped form ("&gt;" or
                // "&lt;"). Every escaped occurrence of that character is turned back into the
                // plain symbol for editing. A mask that starts with neither form is not written to
                // textBoxMask here.
                if (_fieldDef.DisplayMask.StartsWith((SecurityElement.Escape(">")))) {
                    textBoxMask.Text = _fieldDef.DisplayMask;
                    textBoxMask.Text = textBoxMask.Text.Replace(SecurityElement.Escape(">"), ">");
                }
                if (_fieldDef.DisplayMask.StartsWith((SecurityElement.Escape("<")))) {
                    textBoxMask.Text = _fieldDef.DisplayMask;
                    textBoxMask.Text = textBoxMask.Text.Replace((SecurityElement.Escape("<")), "<");
                }
            }

            // In a partitioned system the radio buttons keep the state set above and by
            // LoadUniquenessMandatory.
            if (!Utility.IsPartitionedSystem())
            {
                SetMandatoryAndUnqiueRadButtons();
            }

            // Shows the label for whichever language is current after the selection above.
            textBoxCustomLabel.Text = _fieldDef.TransLateableLabels.GetLabel(_languageID);

            if (_fieldDef.FieldType == UdfFieldType.Character)
            {
                textBoxDefaultValueChar.Text = _fieldDef.DefaultValue;
            }

            LoadUnboundControlToolTips();
        }

        /// <summary>
        /// Returns the smallest step for a value with the given number of decimal places,
        /// 10^-digits. For example, digits = 2 gives Math.Pow(.1, 2) = 0.01. If the decimal
        /// conversion throws OverflowException, the step falls back to 0.1, which is
        /// decimal(1,0,0,false,1), an unscaled 1 with scale 1.
        /// </summary>
        private decimal CalculateIncrement(int digits)
        {
            double increment = Math.Pow(.1, digits);
            decimal incrementDecimal = new decimal( 0,0,0,false,1);
           
            try
            {
                incrementDecimal = new decimal(increment);
            }
            catch (OverflowException) // if there are too many decimal digits
            {
                incrementDecimal = new decimal(1, 0, 0, false, 1);
            }

            return incrementDecimal;
        }

        /// <summary>
        /// Asks the server's IConsentAuthority whether the option with this GUID is licensed. A
        /// thrown exception, a reported exception or fault, or a result that is not a bool all
        /// count as not licensed.
        /// </summary>
        private static bool IsOptionLicensed(Guid guid)
        {
            try
            {
                ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IConsentAuthority).FullName,
                    "IsOptionLicensed", new object[] {guid});
                if ((result.Exception != null) || (result.Fault != null))
                {
                    return false;
                }
                
                return result.OperationResult as Nullable<bool> ?? false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Searches only the direct children of Parent, not nested containers. It returns the first
        /// control named "nameTextBox", or null when there is none.
        /// </summary>
        private Control GetNameControl(Control Parent)
        {
            Control nameControl = null;
            // loop through the controls on the parent that has been passed in
            foreach (Control c in Parent.Controls)
            {
                // when we find the nameTextBox on the parent
                if (c.Name == "nameTextBox")
                {
                    // assign it to the nameControl variable
                    nameControl = c;
                    break;
                }
            }
            return nameControl;
        }

        /// <summary>
        /// Shows the stored label for the given language. Edits made in the text box are not saved
        /// here.
        /// </summary>
        private void UpdateTextBoxWithLanguageLabel(string languageId)
        {
            // required when caption is set by the user
            textBoxCustomLabel.Text = _fieldDef.TransLateableLabels.GetLabel(languageId);
        }

        /// <summary>
        /// Stores the text box contents as the label for the language currently selected in
        /// _languageID.
        /// </summary>
        private void UpdateLabel()
        {
            // required when caption is set by the user
            _fieldDef.TransLateableLabels.SetLabel(_languageID, textBoxCustomLabel.Text); 
        }

        /// <summary>
        /// Formats the arguments with the current culture and writes them only if _traceSwitch
        /// enables the given level. Any level not listed, TraceLevel.Off included, is always
        /// written.
        /// </summary>
        private void XFFormattedTrace(TraceLevel level, string format, params object[] args)
        {
            bool bWriteTrace = true;
            switch (level)
            {
                case TraceLevel.Info:
                    bWriteTrace = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    bWriteTrace = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    bWriteTrace = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    bWriteTrace = _traceSwitch.TraceVerbose;
                    break;
                default:
                    // we don't know what this trace level is
                    bWriteTrace = true;
                    break;

            }
            if (bWriteTrace)
            {
                string message = string.Format(CultureInfo.CurrentCulture, format, args);
                Trace.WriteLine(message);
            }
        }

        // combines a bunch of strings together and outputs a trace
        private void XFTrace(TraceLevel level, params object[] source)
        {
            // Unlike XFFormattedTrace, a level not listed here (including Off) writes nothing.
            bool bWriteTrace = false;
            switch (level)
            {
                case TraceLevel.Info:
                    bWriteTrace = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    bWriteTrace = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    bWriteTrace = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    bWriteTrace = _traceSwitch.TraceVerbose;
                    break;
            }
            // if we found a switch for the trace level passed in
            if (bWriteTrace)
            {
                StringBuilder sb = new StringBuilder();
                // Each part is appended through ToString with no separator, so callers must supply
                // their own spacing.
                foreach (object i in source)
                {
                    sb.Append(i.ToString());
                }

                // output the trace to the trace window
                Trace.WriteLine(sb.ToString());
            }
        }

        #endregion Methods

        #region Event Handlers

        /// <summary>
        /// Check if we are within a template and if so disable our access to the controls to make read only mode
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // The flag is set before base.OnLoad, so Load event subscribers already see read-only
            // mode.
            if (this.Parent as FormTemplate != null && ((FormTemplate)this.Parent).ShouldControlsBeDisabled)
            {
                _makeReadOnly = true;
            }
            
            base.OnLoad(e);
        }

        /// <summary>
        /// sets the custom label to the same value as the udf name if not set already
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _nameControl_Leave(object sender, System.EventArgs e)
        {
            // A label that is only whitespace counts as empty and is replaced by the name.
            if ((_nameControl.Text.Length > 0) && (textBoxCustomLabel.Text.Trim().Length == 0))
            {
                // used as the default value in general tab
                textBoxCustomLabel.Text = _nameControl.Text;
            }
        }

        private void comboFieldType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // if the selected item is null then we dont want to be bothered as we
            // need the selected item to determine what fields to disable/enable
            if (comboFieldType.SelectedItem == null)
            {
                return;
            }
            // For a saved definition, a type change is ignored while any tab other than the first
            // is selected, which leaves the tab layout untouched.
            if ((_fieldDef.State == ObjectState.Unchanged || _fieldDef.State == ObjectState.Modified) && tabControlUDF.SelectedIndex > 0)
            {
                return;
            }

            // get the field type
            UdfFieldType fieldtype = (UdfFieldType)((EnumerationItemAttribute)comboFieldType.SelectedItem).EnumValue;
            // The type is written to _fieldDef before the helpers below run, because they and
            // later handlers read _fieldDef.FieldType.
            _fieldDef.FieldType = fieldtype;
       
            // The tab pages are cleared and rebuilt for each type. Only types other than
            // Picture and Custom get the General tab back. ShowRestrictionsTab may
            // add more tabs after it.
            this.tabControlUDF.TabPages.Clear();
            //show the general tab only for custom control type and not for others
            if (fieldtype != UdfFieldType.Picture && fieldtype != UdfFieldType.Custom)
            {
                // The General tab is restored only for types other than Picture and Custom.
                this.tabControlUDF.TabPages.Add(this.tabPageGeneral);
            }
            // update controls on the tab as required by the user
            this.UpdateDefaultValueControl(fieldtype);

            this.UpdateUniqueControl(fieldtype);

            this.ShowRestrictionsTab(fieldtype);

            // we have selected something like integer/decimal and therefore
            // if the object is new we need to disable the mandatory radio buttons
            if ((_fieldDef.FieldType == UdfFieldType.Logical) && (_fieldDef.State == ObjectState.New))
            {
                // A new Logical field is forced to not mandatory, and all three mandatory options
                // are locked.
                radioButtonNotMandatory.Checked = true;
                radioButtonNotMandatory.Enabled = false;
                radioButtonMandatorySystem.Enabled = false;
                radioButtonMandatoryPartition.Enabled = false;
            }
       
            // A Custom field hides the tab control and shows a combo of custom control editors to
            // pick from instead.
            if (_fieldDef.FieldType == UdfFieldType.Custom)
            {
                this.labelCustomControl.Visible = true;
                this.comboBoxCustomControl.Visible = true;
                this.tabControlUDF.Visible = false;

                this.comboBoxCustomControl.Items.Clear();
                ICollection<IClientComponent> ICC = ClientComponentsManager.ClientComponentsCollection;
                int i = 0;
                    
                foreach(ClientComponentBase ccb in ICC)
                {
                    // Only components whose immediate base type is named
                    // "CustomControlBaseClientComponent" qualify. Deeper subclasses are not
                    // listed.
                    if (ccb.GetType().BaseType.Name.Equals("CustomControlBaseClientComponent"))
                    {
                        Assembly currentAssembly = ccb.GetType().Assembly;
                        // The license key is the first GuidAttribute on the component's assembly.
                        // Each qualifying component costs one server request in IsOptionLicensed.
                        GuidAttribute attr =
                            (GuidAttribute) currentAssembly.GetCustomAttributes(typeof (GuidAttribute), true)[0];
                        Guid opGuid = new Guid(attr.Value);
                        if (!IsOptionLicensed(opGuid))
                        {
                            if (_traceSwitch.TraceError)
                            {
                                Trace.WriteLine(string.Format("Assembly is not licensed for use on this system:  {0}", ccb.GetType().Assembly.GetName()));
                            }
                        }
                        else
                        {
                            // Licensed components without an edit user interface are skipped. The
                            // item shows the editor's short type name and stores its full name as
                            // the value.
                            if (ccb.EditUserInterface != null)
                            {
                                CustomControlComboboxItem comboitem = new CustomControlComboboxItem();
                                comboitem.Text = ccb.EditUserInterface.GetType().Name;
                                comboitem.Value = ccb.EditUserInterface.GetType().FullName; 
                                this.comboBoxCustomControl.Items.Add(comboitem);
                                ++i;
                            }
                        }
                    }
                }

                // i counts the editors added. With none, the combo stays disabled.
                if (i > 0)
                {
                    // A new definition starts with nothing selected, so the user has to choose an
                    // editor.
                    if (_fieldDef.State == ObjectState.New)
                    {
                        this.comboBoxCustomControl.Enabled = true;
                        this.comboBoxCustomControl.SelectedIndex = -1;
                    }
                    else
                    {
                        // A saved definition cannot change its editor. The combo just shows the
                        // stored type's short name, and only when TypeManager resolves it.
                        this.comboBoxCustomControl.Enabled = false;
                        Type t = TypeManager.Instance[_fieldDef.CustomControlType];
                        if (t != null)
                        {
                            this.comboBoxCustomControl.Text = TypeManager.Instance[_fieldDef.CustomControlType].Name;
                        }
                    }
                }
                else
                {
                    this.comboBoxCustomControl.Enabled = false;
                }
            }
            else
            {
                // Any other type hides the custom-control combo, shows the tabs again and empties
                // the combo's list.
                this.labelCustomControl.Visible = false;
                this.comboBoxCustomControl.Visible = false;
                this.tabControlUDF.Visible = true;
                this.comboBoxCustomControl.Items.Clear();
            }
        }

        private void comboBoxCustomControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxCustomControl.SelectedItem != null)
            {
                // The stored value is the full type name, not the short name shown in the combo.
                _fieldDef.CustomControlType = (comboBoxCustomControl.SelectedItem as CustomControlComboboxItem).Value;
            }
        }
        
        
        /// <summary>
        /// For every listed type except Character, a checked unique-in-partition or
        /// unique-in-system option is reset to not unique. Character and any type not listed keep
        /// their current uniqueness choice.
        /// </summary>
        private void UpdateUniqueControl(UdfFieldType fieldType)
        {
            // Here enable means that one of the unique options is currently checked.
            bool enable = (this.radUniquePartition.Checked || this.radUniqueSystem.Checked);

            switch (fieldType)
            {
                case UdfFieldType.Character:
                    break;
                case UdfFieldType.Decimal:
                    if (enable == true)
                    {
                        this.radNotUnique.Checked = true;
                    }
                    break;
                case UdfFieldType.Logical:        
                    if (enable == true)
                    {
                        this.radNotUnique.Checked = true;
                    }            
                    break;
                case UdfFieldType.Enumerated:
                    if (enable == true)
                    {
                        this.radNotUnique.Checked = true;
                    }
                    break;
                case UdfFieldType.Picture:
                    if (enable == true)
                    {
                        this.radNotUnique.Checked = true;
                    }
                    break;
                case UdfFieldType.Date:
                    if (enable == true)
                    {
                        this.radNotUnique.Checked = true;
                    }
                    break;
                case UdfFieldType.DateTime:
                    if (enable == true)
                    {
                        // default to not unique
                        this.radNotUnique.Checked = true;
                    }
                    break;
            }
        }

        #region Auto Increment

        private void EnableAutoIncrement(bool enable)
        {
            this.cboAutoIncrement.Enabled = enable;
            this.textBoxSeed.Enabled = enable;
        }
        #endregion

        /// <summary>
        /// For a new definition or a template, the unique options follow the enable argument,
        /// limited by what _supportedType allows, and a null _supportedType allows both. For a
        /// saved definition, unique-in-system is always disabled. Unique-in-partition is enabled
        /// only while unique-in-system is checked, so uniqueness can only be narrowed from system
        /// to partition.
        /// </summary>
        private void EnableUniqueRadioButtons(bool enable)
        {
            if (_fieldDef.State == ObjectState.New || _fieldDef.Template)
            {
                radNotUnique.Enabled = enable;
                radUniquePartition.Enabled = enable && (_supportedType == null || _supportedType.uniqueAllowed(UdfUniqueness.UniqueInPartition));
                radUniqueSystem.Enabled = enable && (_supportedType == null || _supportedType.uniqueAllowed(UdfUniqueness.UniqueInSystem));
            }
            else
            {
                radNotUnique.Enabled = enable;
                if(radUniqueSystem.Checked)
                {
                    radUniquePartition.Enabled = enable;
                }
                else
                {
                    radUniquePartition.Enabled = false;
                }
                radUniqueSystem.Enabled = false;
            }
        }

        /// <summary>
        /// Both the default-value label and its control depend on the mandatory choice, so both are
        /// refreshed for the current type.
        /// </summary>
        private void radioButtonMandatory_CheckedChanged(object sender, EventArgs e)
        {
            UpdateDefaultValueLabel(_fieldDef.FieldType);
            UpdateDefaultValueControl(_fieldDef.FieldType);
        }
        #region English Text handlers

        private void textBoxCustomLabel_Validated(object sender, EventArgs e)
        {
            // Both Validated and Leave store the label, so the text is saved whichever event
            // fires.
            UpdateLabel();
        }

        private void textBoxCustomLabel_Leave(object sender, System.EventArgs e)
        {
            // Leaving the label box also clears every error shown by UdfFieldDefErrorProvider.
            UdfFieldDefErrorProvider.Clear();
            UpdateLabel();
        }

        #endregion English Text handlers

        #region Combo box language event handler

        private void comboBoxLanguage_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            LabeledItem selectedItem = comboBoxLanguage.SelectedItem as LabeledItem;
            if (selectedItem != null)
            {
                // For an enumerated field, the cached enum values and the grid rows are cleared
                // first. LoadEnumList below then refills them in the new language without
                // duplicating rows.
                if (_fieldDef.FieldType == UdfFieldType.Enumerated)
                {
                    _myEnumList2.Clear();
                    this.dgvEnums.Rows.Clear();
                }

                // Items whose data is not a CultureInfo leave _languageID unchanged, so the
                // previous language stays in effect.
                if (selectedItem.ItemData is CultureInfo)
                {
                    _languageID = (selectedItem.ItemData as CultureInfo).Name;
                }
            }

            // The label box and enum list are reloaded even when no item is selected, using the
            // existing _languageID.
            UpdateTextBoxWithLanguageLabel(_languageID); 
            if (_fieldDef.FieldType == UdfFieldType.Enumerated)
            {
                this.LoadEnumList(_languageID);
            }
        }

                #endregion Combo box language event handler

        #region Table Name Combo Box

        private void cboRelatedTable_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            LabeledItem selectedItem = this.cboRelatedTable.SelectedItem as LabeledItem;
            if (selectedItem != null)
            {
                _supportedType = selectedItem.ItemData as UdfSupportedType;
                if (_supportedType != null)
                {
                    // The supported type decides which field types and uniqueness options are
                    // offered, so everything below is recomputed for it.
                    _fieldDef.UdfSupportedTypeID = _supportedType.ObjectID;

                    // The combo's binding and items are cleared and the binding re-added, so Reset
                    // starts the list again from the full set of field types.
                    this.comboFieldType.DataBindings.Clear();
                    this.comboFieldType.Items.Clear();
                    this.comboFieldType.DataBindings.Add("SelectedItem", this.UdfFieldDefBindingSource, "FieldType", true);

                    comboFieldType.Reset();
                    // The loop runs backwards, so RemoveAt never shifts an item that has not been
                    // checked yet. For example, removing item 3 of 5 leaves items 0 to 2 where
                    // they were.
                    for (int ix = comboFieldType.Items.Count - 1; ix >= 0; ix--)
                    {
                        if (!_supportedType.typeAllowed((UdfFieldType)((EnumerationItemAttribute)this.comboFieldType.Items[ix]).EnumValue))
                        {
                            this.comboFieldType.Items.RemoveAt(ix);
                        }
                    }

                    // Uniqueness restarts as not unique for each table chosen.
                    this.EnableUniqueRadioButtons(true);
                    this.radNotUnique.Checked = true;
                    // Disable Unique and Mandatory for custom udfs of cardholder and visit group
                    const string ConstantAccessRequestCustomUDF = "AccessRequestCustomUDF";
                    // Both table-name checks are exact, case-sensitive comparisons.
                    bool isAccessRequestCustomUDF = String.Compare(ConstantAccessRequestCustomUDF, _supportedType.TableName) == 0;

                    const string ConstantVisitUDF = "VisitUDF";
                    bool isVisitUDF = String.Compare(ConstantVisitUDF, _supportedType.TableName) == 0;

                    this.gbUnique.Enabled = !isAccessRequestCustomUDF && !isVisitUDF;
                    this.groupBoxMandatory.Enabled = !isAccessRequestCustomUDF && !isVisitUDF;
                    // For these two tables the field is forced to not mandatory and not unique,
                    // and the character mask tab is removed. For any other table the mask tab is
                    // added back if it is missing.
                    if (isAccessRequestCustomUDF || isVisitUDF)
                    {
                        this.radioButtonNotMandatory.Checked = true;
                        this.radNotUnique.Checked = true;

                        if (this.tabControlCharRestrictions.TabPages.Contains(this.tabPageCharMask) == true)
                        {
                            this.tabControlCharRestrictions.TabPages.Remove(this.tabPageCharMask);
                        }
                    }
                    else
                    {
                        if (this.tabControlCharRestrictions.TabPages.Contains(this.tabPageCharMask) == false)
                        {
                            this.tabControlCharRestrictions.TabPages.Add(this.tabPageCharMask);
                        }
                    }
                }
            }

        }

        #endregion Table Name Combo Box

        #region Numeric Up Down Digits to the Right changed event handler

        /// <summary>
        /// Applies the new digit count to the max, min and default decimal controls. For example, 3
        /// digits gives DecimalPlaces 3 and an increment of 0.001.
        /// </summary>
        private void numericUpDownDigitsToRight_ValueChanged(object sender, System.EventArgs e)
        {
            // get the value entered
            int digits = (Int32)this.numericUpDownDigitsToRight.Value;
            // use this value to calculate the max allowed for the max control
            decimal maxDecimalValueAllowed = _fieldDef.GetMaxDecimalValue(digits);
            // assign this new value to the decimal places on the 3 controls
            this.numericUpDownMaxDecimal.DecimalPlaces = digits;
            // Min and default get the same precision as max.
            this.numericUpDownDefaultDecimal.DecimalPlaces = digits;
            this.numericUpDownMinDecimal.DecimalPlaces = digits;

            // now calculated the new increment for the same 3 decimal valued controls
            decimal increment = CalculateIncrement(digits);
            // increment on all three needs to change as the decimal places have been increased/decreased
            this.numericUpDownMaxDecimal.Increment = increment;
            // Only the maximum is clamped below. Min and default keep their values.
            this.numericUpDownMinDecimal.Increment = increment;
            this.numericUpDownDefaultDecimal.Increment = increment;

            // if the maximum allowed is less than what just got set in the max decimal place control
            if (this.numericUpDownMaxDecimal.Value > maxDecimalValueAllowed)
            {
                // update the control so it respects the maximum allowed decimal place setting
                this.numericUpDownMaxDecimal.Value = maxDecimalValueAllowed;
            }
        }

        #endregion Numeric Up Down Digits to the Right changed event handler

        #region Check Box Now Date checked changed event handler

        /// <summary>
        /// The checkbox is chosen from the field type, not from sender, so this handler serves
        /// Date, DateTime and any other type, which is treated as Time. Checking "now" disables the
        /// matching date or time picker.
        /// </summary>
        private void checkBoxNowDate_CheckedChanged(object sender, System.EventArgs e)
        {
            if (_fieldDef.FieldType == UdfFieldType.Date)
            {
                if (this.checkBoxNowDate.Checked == true)
                {
                    this.dateTimePickerDefaultDate.Enabled = false;
                }
                else
                {
                    this.dateTimePickerDefaultDate.Enabled = true;
                }
            }
            else if (_fieldDef.FieldType == UdfFieldType.DateTime)
            {
                if (this.checkBoxNowDateTime.Checked == true)
                {
                    this.dateTimePickerDefaultDateTime.Enabled = false;
                }
                else
                {
                    this.dateTimePickerDefaultDateTime.Enabled = true;
                }
            }
            else // Time
            {
                if (this.checkBoxNowTime.Checked == true)
                {
                    this.dateTimePickerDefaultTime.Enabled = false;
                    // A single-space custom format makes the picker show blank while "now" is
                    // chosen. Unchecking restores the short time pattern and sets the picker to
                    // the current time.
                    this.dateTimePickerDefaultTime.CustomFormat = " ";
                }
                else
                {
                    this.dateTimePickerDefaultTime.Enabled = true;
                    this.dateTimePickerDefaultTime.CustomFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
                    this.dateTimePickerDefaultTime.Value = DateTime.Now;
                }
            }
        }

        #endregion Check Box Now Date checked changed event handler

        #region Not Unique Check Box event handler

        /// <summary>
        /// Runs on both check and uncheck, and refreshes the default value control for the current
        /// type.
        /// </summary>
        private void radNotUnique_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateDefaultValueControl(_fieldDef.FieldType);
        }

        #endregion Not Unique Check Box event handler



        /// <summary>
        /// Creates enumeration values named "601" to "1000", which is 400 values, in the current
        /// language. A new object is created on the server for every number, even when the name is
        /// skipped because it is already in _myEnumList2.
        /// </summary>
        private void toolStripButtonCreate1000EnumerationValues_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            for (int i = 601; i <= 1000; ++i)
            {
                UdfEnumValue enumValue = (UdfEnumValue)ClientServerConnection.Instance.CreateObject(typeof(UdfEnumValue));

                enumValue.Name = i.ToString();
                enumValue.TransLateableLabels.SetLabel(_languageID, enumValue.Name);
                if (!_myEnumList2.Contains(enumValue.Name))
                {
                    // Each new value goes into the container, the grid and _myEnumList2, and the
                    // enum list and default combo are reloaded after every value rather than once
                    // at the end.
                    _fieldDef.Container.Add(enumValue);
                    AddRow(enumValue, _languageID);
                    _myEnumList2.Add(enumValue.Name, enumValue);
                    this.textBoxEnumValueToAdd.Text = "";
                    LoadEnumList(_languageID);
                    UpdateDefaultEnumCombo();
                }
                else
                {
                    continue;
                }
                
            } 
            Cursor.Current = Cursors.Default;
        }

        private void btnViewSampleMasks_Click(object sender, EventArgs e)
        {
            // The help file path is relative, so it resolves against the process's current
            // directory.
            Help.ShowHelp(this, "help\\MainHelp.chm", "Configuration.chm::/Mask_Symbols_Definitions.htm");
        }

        #endregion Event Handlers

        #region IClientComponentControl Members

        /// <summary>
        /// The Enter handlers of the two date pickers are detached only when components is not
        /// null. Base disposal always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            XFTrace(TraceLevel.Verbose, "In PersonnelFieldDefEditControl Dispose");
            if (disposing)
            {
                if (components != null)
                {
                    this.dateTimePickerDefaultTime.Enter -= new System.EventHandler(DateTimePickerDefaultTime_Enter);
                    this.dateTimePickerDefaultDate.Enter -= new System.EventHandler(DateTimePickerDefaultDate_Enter);
                   
                    components.Dispose();
                }
            }
            
            base.Dispose(disposing);
        }

        /// <summary>
        /// Saved and Canceled event handlers
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void Saved(object sender, SaveObjectEventArgs args)
        {    
            // Clears the in-progress save flag once the object manager reports that the save
            // finished.
            _saving = false;
        }

        ///<summary>
        /// The object manager calls this method when the user elects to cancel the
        /// operation the control is involved in i.e. creating or editing an object.
        /// </summary>
        public void Canceled(object sender, System.EventArgs args)
        {
        
        }

        #endregion
    }
}
