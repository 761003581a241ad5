/*
 * A Windows Forms combo box that binds to one property of a data-service object, fills its list
 * from that property's enum or runtime-enum type, and writes the chosen value back when the form
 * saves. The parent form calls Initialized after setting up data binding. It reads the first
 * binding to find the property name, fills and selects items, applies the property's attributes
 * (tool tip, help, range check, IME), and then hooks change handlers that set the changed flag.
 * Saving converts the selection back to the property type while that flag is set, and Reset
 * unhooks the handlers and runs Initialized again. With LiveData on, assigning DataObject
 * registers a server callback, whose notifications are marshalled to the UI thread to update the
 * selection; disposal unregisters it. With deferred loading, only the current runtime-enum value
 * is listed until a key press or drop-down fills in the rest.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    /// <summary>
    /// Each ICrossfireUserControl member is implemented explicitly and forwards to the public
    /// method of the same name, so callers get the same behaviour through the control type and
    /// through the interface.
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(System.Windows.Forms.ComboBox))]
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.InheritanceDemand, Name = "FullTrust")]
    public class ComboBox : System.Windows.Forms.ComboBox, ICrossfireUserControl, IPropertyEditorControl
    {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public ComboBox()
        {
            // InitializeComponent creates the components container and hooks Validating. Dispose
            // unhooks the handlers only when that container exists.
            InitializeComponent();
            // The Disposed handler unregisters the live-data callback, so server notifications
            // stop reaching a control that is gone.
            this.Disposed += new EventHandler(ComboBox_Disposed);
        }

        #endregion

        #region Properties
        /// <summary>
        /// OnKeyDown lets Delete or Backspace clear the selection if progressive typing is on, if
        /// the style is DropDownList, or if this is true. AdjustControl turns it on.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool AllowDelete
        {
            get { return _allowDelete; }
            set { _allowDelete = value; }
        }

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            // The deferred values are filled in before the base class handles the key, so keyboard
            // navigation already sees the full list.
            if (_deferLoadOfEnumeratedTypes)
                DeferFillEnumValues();

            base.OnPreviewKeyDown(e);

            // On Tab, the typed text is committed to the first item that starts with it.
            // FindString returns -1 when nothing matches, so unmatched text clears the selection.
            if (_progressiveTyping && e.KeyCode == Keys.Tab)
            {
                SelectedIndex = FindString(Text);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (_deferLoadOfEnumeratedTypes)
                DeferFillEnumValues();

            base.OnKeyDown(e);

            // Without progressive typing, the clearing keys are honoured only if deletion is
            // allowed or the list is a closed DropDownList.
            if (!_progressiveTyping)
            {
                if (AllowDelete == false && this.DropDownStyle != ComboBoxStyle.DropDownList)
                    return;
            }

            // A cleared selection of -1 makes Saving write null to the bound property.
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                SelectedIndex = -1;
            }
            else if (_progressiveTyping && e.KeyCode == Keys.Return)
            {
                // Return commits the typed text the same way Tab does in OnPreviewKeyDown.
                SelectedIndex = FindString(Text);
            }
        }

        /// <summary>
        /// This must be set before Initialized. When it is true, LookupAttributes lists only the
        /// current runtime-enum value, and DeferFillEnumValues adds the rest on the first key press
        /// or drop-down.
        /// </summary>
        public bool DeferLoadofEnumeratedTypes
        {
            get { return _deferLoadOfEnumeratedTypes; }
            set { _deferLoadOfEnumeratedTypes = value; }
        }

        [Description("Set the width automatically"),
        Category("Misc"),
        Bindable(true),
        DefaultValue(false)]
        public bool AutoSetDropDownWidth
        {
            get
            {
                return _autoSetDropDownWidth;
            }
            set
            {
                _autoSetDropDownWidth = value;
            }
        }

        [Description("true to enable support of progressive typing"),
        Category("Misc"),
        Bindable(true)]
        public bool ProgressiveType
        {
            get { return _progressiveTyping; }
            set
            {
                // Turning this on allows free text with suggest-and-append completion from the
                // list items. Turning it off forces a closed list, which also stops free text.
                _progressiveTyping = value;
                if (_progressiveTyping)
                {
                    DropDownStyle = ComboBoxStyle.DropDown;
                    AutoCompleteSource = AutoCompleteSource.ListItems;
                    AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                }
                else
                {
                    DropDownStyle = ComboBoxStyle.DropDownList;
                }
            }
        }

        /// <summary>
        /// This must be true before DataObject is assigned (LookupAttributes assigns it during
        /// Initialized), because the setter registers the change callback only at that point.
        /// </summary>
        [Description("true to enable detection of object changed events"),
        Category("Misc"),
        Bindable(true),
        DefaultValueAttribute(false)]
        public bool LiveData
        {
            get { return _liveData; }
            set { _liveData = value; }
        }

        [Description("true if the control has changed content"),
        Category("Misc"),
        Bindable(true),
        DefaultValueAttribute(false),
        Browsable(false)]
        public bool ControlChanged
        {
            get { return _controlChanged; }
            set { _controlChanged = value; }
        }

        [Description("This is the tool tip object for the parent form"),
        Category("Misc"),
        Browsable(false),
        Bindable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ToolTip FormToolTip
        {
            get { return _formToolTip; }
            set { _formToolTip = value; }
        }

        [Description("This is the help provider used to display help"),
        Category("Misc"),
        Browsable(false),
        Bindable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public HelpProvider FormHelpProvider
        {
            get { return _formHelpProvider; }
            set { _formHelpProvider = value; }
        }

        [Description("This is the object which is bound to the control and will be used to save"),
        Category("Misc"),
        Browsable(false),
        Bindable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDataServiceObject DataObject
        {
            get { return _dataObject; }
            set
            {
                // The setter also runs when LookupAttributes assigns the object. Each non-null
                // assignment with LiveData on makes its own registration call.
                _dataObject = value;

                if (_dataObject != null)
                {
                    if (DataBindings.Count > 0)
                    {
                        // Setting Never stops the binding from pushing source values into the
                        // control. Live changes arrive through the callback instead, and the
                        // initial value is set by LookupAttributes.
                        DataBindings[0].ControlUpdateMode = ControlUpdateMode.Never;
                    }
                    if (_liveData)
                    {
                        // When a binding exists, the registration is narrowed to the bound field's
                        // name; otherwise null is passed.
                        ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(ObjectChangedEventArgs), _dataObject.ObjectKey, new EventHandler(_dataObject_ObjectChanged), NotificationReturn.Multiple, (DataBindings != null && DataBindings.Count > 0) ? new string[] { DataBindings[0].BindingMemberInfo.BindingField } : null);
                    }
                }
            }
        }

        [Description("This is the string which will be displayed in the error provider in the case of an out of range error"),
        Category("Focus"),
        DefaultValueAttribute(""),
        Localizable(true)]
        public string OutOfRangeErrorText
        {
            get { return _outOfRangeErrorText; }
            // A null or empty value is ignored and the previous text is kept. LookupAttributes
            // puts in the resource default if the text is still empty.
            set { if (value != null && value.Length > 0) { _outOfRangeErrorText = value; } }
        }

        [Description("The text to place in the errorprovider in the case of invalid input"),
        Category("Focus"),
        DefaultValueAttribute(""),
        Localizable(true)]
        public string InvalidValueText
        {
            get { return _invalidValueText; }
            set { if (value != null && value.Length > 0) { _invalidValueText = value; } }
        }

        [Description("Set to true to enable validation to toggle the cancel property."),
        Category("Focus"),
        Bindable(true),
        DefaultValueAttribute(false)]
        public bool EnableCancel
        {
            // Only when this is true does an out-of-range value cancel validation and hold focus.
            // Cancel() switches it off.
            get { return _enableCancel; }
            set { _enableCancel = value; }
        }

        /// <summary>
        /// Sets or Gets the error provider to use with this control
        /// </summary>
        [Browsable(false),
        Bindable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ErrorProvider FormErrorProvider
        {
            get { return _formErrorProvider; }
            set { _formErrorProvider = value; }
        }

        [DefaultValueAttribute(false)]
        public bool UseFilter
        {
            // When true, LookupAttributes drops enum members that Utilities.ShowThisEnumValue
            // rejects for the object's type name.
            get { return _useFilter; }
            set { _useFilter = value; }
        }
        #endregion

        #region Events

        /// <summary>
        /// When any handler is attached, it replaces the built-in range check in
        /// ComboBox_Validating entirely.
        /// </summary>
        public event OnLocalValidationEventHandler OnLocalValidation;

        public delegate void OnLocalValidationEventHandler(object sender, CancelEventArgs e);

        #endregion

        #region Public Methods

        bool ICrossfireUserControl.Saving()
        {
            return Saving();
        }
        /// <summary>
        /// Saving method must always be called when a form is saving.
        /// </summary>
        /// <returns></returns>
        public bool Saving()
        {
            // Nothing is written unless the control is enabled, has a DataObject and has a bound
            // property name in _tag. Unless the write fails, the changed flag is cleared and true
            // is returned, so a skipped save still counts as a success.
            if (this.Enabled && DataObject != null && _tag != null && _tag.Length > 0)
            {
                // Nothing is written unless a change handler has fired since Initialized or the
                // last successful save.
                if (_controlChanged)
                {
                    try
                    {
                        // _propertyType is set only for enum and runtime-enum properties. Any
                        // other property takes the text branch below.
                        if (_propertyType != null)
                        {
                            // The branches are checked in order. With no selection, null is
                            // written. A runtime enum converts the item's data. A LabeledItem on a
                            // plain enum treats ItemData as a position in Enum.GetValues. An
                            // EnumerationItemAttribute supplies its own EnumValue. Anything else
                            // uses SelectedIndex as that position. For example, with enum {A=1,
                            // B=5, C=9} and index 1 selected, B is written.
                            if (SelectedItem == null || SelectedIndex == -1)
                                DataObject.Property[_tag] = null;
                            else if (RuntimeEnum.IsRuntimeEnum(_propertyType))
                                DataObject.Property[_tag] = Utilities.ConvertValueType(_propertyType, ((LabeledItem)SelectedItem).ItemData);
                            else if (SelectedItem is LabeledItem)
                                DataObject.Property[_tag] = Enum.GetValues(_propertyType).GetValue((int)((LabeledItem)SelectedItem).ItemData);
                            else if (SelectedItem is EnumerationItemAttribute)
                                DataObject.Property[_tag] = ((EnumerationItemAttribute)SelectedItem).EnumValue;
                            else
                                DataObject.Property[_tag] = Enum.GetValues(_propertyType).GetValue(SelectedIndex);
                        }
                        else if (DataBindings.Count == 0)
                        {
                            // For a non-enum property, the binding stays in place and carries the
                            // value itself, so text is written here only when there is no binding.
                            DataObject.Property[_tag] = Text;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A conversion or store error is shown on the error provider when one
                        // exists and false is returned with the flag kept; otherwise it is
                        // rethrown.
                        if (_formErrorProvider != null)
                        {
                            _formErrorProvider.SetError(this, ex.Message);
                            return false;
                        }
                        else
                        {
                            throw ex;
                        }
                    }
                }
            }

            // The flag is cleared on every path except a caught failure, including when the
            // control was disabled or unbound and nothing was written.
            _controlChanged = false;
            return true;
        }

        void ICrossfireUserControl.Initialized()
        {
            Initialized();
        }

        /// <summary>
        /// This is a method which is normally called by the parent form in order to initialize the state of the control.
        /// This should be called after any data binding changes in the parent form
        /// </summary>
        public void Initialized()
        {
            // The list is filled and selected before the change handlers are hooked, so filling
            // does not by itself set the changed flag.
            LookupAttributes();

            if (_formErrorProvider != null)
            {
                _formErrorProvider.SetError(this, "");
            }

            // Each call adds one subscription. Reset removes the existing ones first, so
            // re-running Initialized through Reset keeps a single handler of each kind.
            this.SelectedValueChanged += new EventHandler(ComboBox_SelectedValueChanged);
            this.TextChanged += new EventHandler(ComboBox_TextChanged);

            _controlChanged = false;
        }

        void ICrossfireUserControl.Cancel()
        {
            Cancel();
        }
        /// <summary>
        /// This is a method which is normally called by the parent form in order to cancel
        /// </summary>
        public void Cancel()
        {
            // Switching off cancellation keeps the range check from holding focus while the form
            // is being cancelled. The error message is then cleared.
            _enableCancel = false;
            if (_formErrorProvider != null)
            {
                _formErrorProvider.SetError(this, string.Empty);
            }
        }

        /// <summary>
        /// Get the IsChanged flag
        /// </summary>
        [Browsable(false)]
        bool ICrossfireUserControl.IsChanged
        {
            get { return ControlChanged; }
        }

        void ICrossfireUserControl.Reset()
        {
            Reset();
        }

        /// <summary>
        /// This method resets the initial value of the control based on the new values in the relevant duty holder
        /// </summary>
        public void Reset()
        {
            // A fresh delegate instance still removes the earlier subscription, because delegates
            // compare equal when their target and method match.
            this.SelectedValueChanged -= new EventHandler(ComboBox_SelectedValueChanged);
            this.TextChanged -= new EventHandler(ComboBox_TextChanged);
            Initialized();
        }

        #endregion

        #region Private methods

        private void LookupAttributes()
        {
            // Empty error texts fall back to the localized resource strings, so validation always
            // has a message to show.
            if (_outOfRangeErrorText == null || _outOfRangeErrorText.Length == 0)
            {
                _outOfRangeErrorText = Resources.ControlInvalidRange;
            }
            if (_invalidValueText == null || _invalidValueText.Length == 0)
            {
                _invalidValueText = Resources.ControlInvalidValue;
            }

            BindingSource bindingSource = null;
            // Only the first binding is examined, and only when its data source is a
            // BindingSource.
            if (DataBindings.Count > 0)
                bindingSource = DataBindings[0].DataSource as BindingSource;

            // At least one item is needed so that Current holds an object whose type can describe
            // the bound property.
            if (bindingSource != null && bindingSource.Count > 0)
            {
                // _tag holds the bound property's name. It is the key for every later read and
                // write on DataObject and the filter for live notifications.
                _tag = DataBindings[0].BindingMemberInfo.BindingField;
                PropertyDescriptor descriptor = TypeDescriptor.GetProperties(bindingSource.Current.GetType())[_tag];
                // This assignment goes through the DataObject setter, which switches off binding
                // updates and registers live notifications when they are enabled.
                DataObject = bindingSource.DataSource as LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject;
                Type objectType = bindingSource.DataSource.GetType();

                if (descriptor.PropertyType.IsEnum)
                {
                    _propertyType = descriptor.PropertyType;
                    int enumIndex = 0;
                    // The current value is taken as an integer so it can be compared with each
                    // enum member's integer value below.
                    int selectedEnumValue = Convert.ToInt32(DataObject.Property[_tag], CultureInfo.CurrentCulture);

                    // A null DataSource means the list is built here from the enum. Otherwise the
                    // items come from the external source and only the selection is set.
                    if (DataSource == null)
                    {
                        Type dataObjectType = DataObject.GetType();

                        string objectTypeName = dataObjectType.Name;
                        if (_useFilter)
                        {
                            // With filtering on, the binding source's data type is searched for a
                            // public GetTypeName method. A new instance of the data object's type
                            // is created and the method is called with DataObject to get the name
                            // used for filtering. If there is no such method, or construction
                            // throws TargetInvocationException, the type's own Name is used.
                            MethodInfo methodGetTypeName = objectType.GetMethod("GetTypeName");
                            if (methodGetTypeName != null)
                            {
                                object dataObjectInstance = null;
                                try
                                {
                                    dataObjectInstance = Activator.CreateInstance(dataObjectType);
                                }
                                catch (TargetInvocationException)
                                {
                                }
                                if (dataObjectInstance != null)
                                {
                                    object[] paramGetTypeName = { DataObject };
                                    objectTypeName = (string)methodGetTypeName.Invoke(dataObjectInstance, paramGetTypeName);
                                }
                            }
                        }

                        // GetNames and GetValues list the members in the same order, so enumIndex
                        // pairs each name with its value.
                        string[] enumNames = System.Enum.GetNames(_propertyType);

                        foreach (string name in enumNames)
                        {
                            object enumValue = Enum.GetValues(_propertyType).GetValue(enumIndex++);
                            
                            bool addValue = true;
                            if (_useFilter)
                            {
                                addValue = Utilities.ShowThisEnumValue(_propertyType, objectTypeName, enumValue.ToString(), ObjectFiltersAttribute.FilterTarget.Control);
                            }
                            if (addValue)
                            {
                                // The item is keyed by the enum type name and the member name
                                // joined with an underscore. For example, a member Open of an enum
                                // Status gives Status_Open.
                                string cfName = _propertyType.Name + "_" + name;
                                int enumValueToInt32 = Convert.ToInt32(enumValue, CultureInfo.CurrentCulture);
                                int index = Items.Add(new EnumerationItemAttribute(dataObjectType, cfName, enumValueToInt32));
                                // Selection matches on integer value. With a stored value of 5 and
                                // members {A=1, B=5, C=9}, the item for B is selected.
                                if (selectedEnumValue == enumValueToInt32)
                                {
                                    SelectedIndex = index;
                                }
                            }
                        }

                        //Select First Item
                        if (SelectedIndex < 0)
                        {
                            SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        // With an external DataSource, the item equal to the stored property value
                        // is selected. If none is equal, the first item is selected below.
                        SelectedItem = DataObject.Property[_tag];

                        //Select First Item
                        if (SelectedIndex < 0)
                        {
                            SelectedIndex = 0;
                        }
                    }

                    // Clearing the bindings leaves Saving's enum branch as the only writer of the
                    // value. DropDownList rules out free text that would not map to a member.
                    DataBindings.Clear();
                    DropDownStyle = ComboBoxStyle.DropDownList;
                }
                else if (RuntimeEnum.IsRuntimeEnum(descriptor.PropertyType))
                {
                    // With validation switched off, ComboBox_Validating never runs for a
                    // runtime-enum property.
                    CausesValidation = false;
                    _propertyType = descriptor.PropertyType;
                    if (_deferLoadOfEnumeratedTypes)
                    {
                        // In deferred mode the current value is the only item. DeferFillEnumValues
                        // later relies on that single item to avoid listing it twice.
                        RuntimeEnum rte = DataObject.Property[_tag] as RuntimeEnum;
                        if (rte != null)
                        {
                            LabeledItem item = new LabeledItem(rte.TranslatedName, rte);
                            if (item != null)
                            {
                                if (!Items.Contains(item)) Items.Add(item);
                                SelectedItem = item;
                            }
                        }
                    }
                    else
                    {
                        // Every value of the runtime type is listed. Contains relies on
                        // LabeledItem equality to skip duplicates when Initialized runs again
                        // through Reset.
                        foreach (RuntimeEnum rte in RuntimeEnum.CreateConstant(descriptor.PropertyType, "").GetValues())
                        {
                            LabeledItem item = new LabeledItem(rte.TranslatedName, rte);
                            if (!Items.Contains(item)) Items.Add(item);
                        }
                        if (DataObject != null)
                        {
                            RuntimeEnum rte = DataObject.Property[_tag] as RuntimeEnum;
                            // The old selection is cleared first, so a null stored value leaves
                            // nothing selected. The new LabeledItem is selected only if it equals
                            // an item already in the list.
                            SelectedItem = null;
                            if (rte != null)
                            {
                                SelectedItem = new LabeledItem(rte.TranslatedName, rte);
                            }
                        }
                    }
                }

                if (_tag != null)
                {
                    // The descriptor's attributes add extra list items, set the tool tip and help
                    // entries, store a range rule for validation, close the list, or set IME mode.
                    // Attributes of any other type are ignored.
                    foreach (object attr in descriptor.Attributes)
                    {
                        if (attr is EnumerationItemAttribute)
                            Items.Add(attr);
                        else if (attr is ToolTipTextAttribute)
                        {
                            ToolTipTextAttribute toolTip = attr as ToolTipTextAttribute;
                            // The tool tip and the help entries apply only if the form has
                            // assigned its ToolTip and HelpProvider before calling Initialized.
                            if (_formToolTip != null)
                            {
                                _formToolTip.SetToolTip(this, toolTip.Text);
                            }
                        }
                        else if (attr is ControlIntegerRangeValidationAttribute)
                        {
                            // Only the most recent range attribute is kept, and
                            // ComboBox_Validating reads it.
                            _validityAttribute = attr;
                        }
                        else if (attr is HelpProviderTextAttribute)
                        {
                            HelpProviderTextAttribute helpTextAttribute = attr as HelpProviderTextAttribute;
                            if (_formHelpProvider != null)
                            {
                                _formHelpProvider.SetHelpKeyword(this, helpTextAttribute.Keyword);
                                _formHelpProvider.SetHelpNavigator(this, helpTextAttribute.HelpNavigator);
                                _formHelpProvider.SetHelpString(this, helpTextAttribute.HelpString);
                                _formHelpProvider.SetShowHelp(this, true);
                            }
                        }
                        else if (attr is ClosedEnumerationAttribute)
                        {
                            // A closed enumeration allows only the listed items, even when
                            // progressive typing has opened the list for free text.
                            DropDownStyle = ComboBoxStyle.DropDownList;
                        }
                        else if (attr is EnableImeAttribute)
                        {
                            ImeMode = (attr as EnableImeAttribute).Mode;
                        }
                        else if (attr is DisableImeAttribute)
                        {
                            ImeMode = ImeMode.Off;
                        }

                    }
                }

            }
        }

        private void DeferFillEnumValues()
        {
            // The fill runs only while the list holds at most the single placeholder. Once filled,
            // the count is above one and later calls do nothing. If the type has only the current
            // value, nothing is added and the check passes again harmlessly.
            if (Items.Count <= 1)
            {
                // The wait cursor covers fetching all values, which happens on the UI thread.
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                List<LabeledItem> deferLoad = new List<LabeledItem>();
                var item = Items.Count > 0 ? Items[0] as LabeledItem : null;
                // The current value is skipped only when the placeholder's data is a
                // UdfRuntimeEnum equal to it.
                var defItem = item?.ItemData as LanneDex.CrossFire.Common.Objects.UdfRuntimeEnum;
                foreach (RuntimeEnum rte in RuntimeEnum.CreateConstant(_propertyType, "").GetValues())
                {
                    // An exception while building one item is swallowed, so the remaining values
                    // are still added.
                    try
                    {
                        if (defItem != null && defItem.Equals(rte))
                        {
                            continue;
                        }

                        deferLoad.Add(new LabeledItem(rte.TranslatedName, rte));
                    }
                    catch
                    {
                    }
                }

                // The new items are appended after the placeholder, which keeps its index and
                // stays selected.
                Items.AddRange(deferLoad.ToArray());
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        protected override void OnDropDown(EventArgs e)
        {
            // The list is filled before measuring, so the width takes every item into account.
            if (_deferLoadOfEnumeratedTypes)
                DeferFillEnumValues();

            AdjustDropDownWidth();
            base.OnDropDown(e);
        }

        /// <summary>
        /// This function performs dropdown width adjustment - the logic based on KB 319911 (http://support.microsoft.com/default.aspx?scid=kb;en-us;319911).
        /// </summary>
        private void AdjustDropDownWidth()
        {
            // The width only ever grows. Each item needs its text width, rounded after adding 0.9,
            // plus the scroll bar width plus 35. For example, text measuring 120.3 with a 17-pixel
            // scroll bar gives 121 + 17 + 35 = 173.
            if (_autoSetDropDownWidth)
            {
                if (Font != null)
                {
                    var graphics = this.CreateGraphics();
                    if (graphics != null)
                    {
                        foreach (object item in Items)
                        {
                            // The displayed label is measured: Name for an
                            // EnumerationItemAttribute, ItemLabel for a LabeledItem, and ToString
                            // for anything else.
                            string itemText = item.ToString();
                            var ctlItem = item as EnumerationItemAttribute;
                            if (ctlItem != null)
                            {
                                itemText = ctlItem.Name;
                            }
                            else if (item is LabeledItem)
                            {
                                itemText = ((LabeledItem)item).ItemLabel;
                            }

                            int iTmpWidth = System.Convert.ToInt32(graphics.MeasureString(itemText, Font).Width + 0.9) + System.Windows.Forms.SystemInformation.VerticalScrollBarWidth + 35;
                            if (iTmpWidth > DropDownWidth)
                            {
                                DropDownWidth = iTmpWidth;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method handles any validation which needs to be done on this control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ComboBox_Validating(object sender, CancelEventArgs e)
        {
            // The old error is cleared first, so a corrected value removes the message.
            if (_formErrorProvider != null)
            {
                _formErrorProvider.SetError(this, "");
            }

            if (this.OnLocalValidation != null)
            {
                // A local handler replaces the built-in range check. It receives the same
                // arguments and may set Cancel itself.
                this.OnLocalValidation(sender, e);
            }
            else if (_validityAttribute != null && _validityAttribute.GetType() == typeof(ControlIntegerRangeValidationAttribute))
            {
                // The exact type comparison means a subclass of the range attribute does not
                // trigger this check.
                ControlIntegerRangeValidationAttribute rangeAttr = _validityAttribute as ControlIntegerRangeValidationAttribute;
                long val;
                // Numeric text is checked first. With Minimum 1 and Maximum 10, the text "12" is
                // out of range: validation is cancelled if EnableCancel is true, and the
                // out-of-range message is shown.
                if (long.TryParse(this.Text, out val))
                {
                    if (val < rangeAttr.Minimum || val > rangeAttr.Maximum)
                    {
                        if (this._enableCancel)
                        {
                            e.Cancel = true;
                        }
                        if (_formErrorProvider != null)
                        {
                            _formErrorProvider.SetError(this, _outOfRangeErrorText);
                        }
                    }
                }
                else
                {
                    if (this.SelectedValue != null)
                    {
                        // When the text is not numeric, the selected value is converted and
                        // checked against the same bounds.
                        val = Convert.ToInt64(this.SelectedValue);
                        if (val < rangeAttr.Minimum || val > rangeAttr.Maximum)
                        {
                            if (this._enableCancel)
                            {
                                e.Cancel = true;
                            }
                            if (_formErrorProvider != null)
                            {
                                _formErrorProvider.SetError(this, _outOfRangeErrorText);
                            }
                        }
                    }
                    else
                    {
                        // With neither a number nor a selected value, only the invalid-value
                        // message is set. Validation is never cancelled in this case.
                        if (_formErrorProvider != null)
                        {
                            _formErrorProvider.SetError(this, _invalidValueText);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method handles the setting of the control changed flag
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // Any selection change marks the control for writing on the next Saving.
            _controlChanged = true;
        }

        /// <summary>
        /// This method handles the setting of the control changed flag
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ComboBox_TextChanged(object sender, EventArgs e)
        {
            // Typed text also marks the control, which covers free-text styles where the selection
            // may not change.
            _controlChanged = true;
        }

        /// <summary>
        /// Event handler for when the data object has changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _dataObject_ObjectChanged(object sender, EventArgs e)
        {
            // The notification may arrive on another thread, after disposal, or before the window
            // handle exists. In those cases it is dropped.
            if (IsDisposed || !_liveData || !IsHandleCreated)
            {
                return;
            }
            try
            {
                // BeginInvoke queues the update on the UI thread without blocking the notifying
                // thread. Any exception it raises is ignored.
                this.BeginInvoke(new ObjectChangedDelegate(ObjectChanged), new object[] { sender, (ObjectChangedEventArgs)e });
            }
            catch (Exception)
            {
                // ignore
            }
        }

        private delegate void ObjectChangedDelegate(object sender, ObjectChangedEventArgs e);

        private void ObjectChanged(object sender, ObjectChangedEventArgs e)
        {
            // Disposal is checked on each pass because the control can be disposed while queued
            // updates are still running.
            for (int index = 0; index < e.ChangedProperties.Length; ++index)
            {
                if (IsDisposed)
                {
                    return;
                }
                LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs args = e.ChangedProperties.GetValue(index) as LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs;
                // Only the property bound through _tag is applied. Other changed properties in the
                // same notification are skipped.
                if (args.Property == _tag)
                {
                    // An enum value selects the item at its position in the enum; an Int32 value
                    // is applied as a list index. Any other value is shown as text.
                    if (DataObject.Property[_tag, true].IsEnum || DataObject.Property[_tag] is System.Int32)
                    {
                        if (_propertyType != null && _propertyType.IsEnum)
                        {
                            // The stored value is converted to its position in Enum.GetValues.
                            // With {A=1, B=5, C=9}, the value 5 selects index 1. This assumes the
                            // items are in that same order with no member filtered out.
                            this.SelectedIndex = Array.IndexOf(Enum.GetValues(_propertyType), Enum.ToObject(_propertyType, DataObject.Property[_tag]));
                        }
                        else
                        {
                            // For a non-enum integer, the value itself is used as the list index.
                            this.SelectedIndex = (int)DataObject.Property[_tag];
                        }
                    }
                    else
                    {
                        // Any other value replaces the text, which raises TextChanged and so sets
                        // the changed flag.
                        this.Text = DataObject.Property[_tag].ToString();
                    }
                }
            }
        }

        protected void ComboBox_Disposed(object sender, EventArgs e)
        {
            if (_liveData)
            {
                // Clearing the flag first makes any callback still in flight return early in
                // _dataObject_ObjectChanged.
                _liveData = false;
                // Unregistering with a fresh delegate matches the registered one by target and
                // method.
                ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), new EventHandler(_dataObject_ObjectChanged));
            }
        }

        public void AdjustControl(PropertyDescriptor property)
        {
            // As a property editor, the control always lets the user clear the value and keeps its
            // list sorted. The style follows the progressive typing setting.
            AllowDelete = true;
            if (_progressiveTyping)
            {
                DropDownStyle = ComboBoxStyle.DropDown;
            }
            else
            {
                DropDownStyle = ComboBoxStyle.DropDownList;
            }
            this.Sorted = true;
        }

        #endregion

        #region private member variables

        /// <summary>
        /// Set through DeferLoadofEnumeratedTypes. It is checked by every key, drop-down and lookup
        /// path.
        /// </summary>
        private bool _deferLoadOfEnumeratedTypes = false;
        private bool _progressiveTyping = false;
        private bool _liveData = false;
        /// <summary>
        /// The changed flag: set by the change handlers, cleared by Initialized and by each Saving
        /// except a failed one.
        /// </summary>
        private bool _controlChanged = false;
        private ToolTip _formToolTip = null;
        private HelpProvider _formHelpProvider = null;
        private IDataServiceObject _dataObject = null;
        private bool _enableCancel = false;
        private ErrorProvider _formErrorProvider = null;
        private bool _useFilter = false;
        private string _outOfRangeErrorText = "";
        private string _invalidValueText = "";
        /// <summary>
        /// The range attribute found on the bound property, or null when there is none. Only
        /// ComboBox_Validating reads it.
        /// </summary>
        private object _validityAttribute = null;
        /// <summary>
        /// The bound property's name, taken from the first binding. Saving writes nothing while it
        /// is null or empty.
        /// </summary>
        private string _tag = null;
        /// <summary>
        /// The bound property's type, set only for enum and runtime-enum properties. It selects the
        /// conversion in Saving and ObjectChanged.
        /// </summary>
        private Type _propertyType = null;
        private bool _allowDelete = false;
        /// <summary>
        /// This starts as true, so drop-downs widen to fit their items unless it is turned off.
        /// </summary>
        private bool _autoSetDropDownWidth = true;
        #endregion

        #region auto-generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The components container is created in InitializeComponent, so it is normally
                // present and the handlers are removed here.
                if (components != null)
                {
                    components.Dispose();
                    this.Validating -= new CancelEventHandler(ComboBox_Validating);
                    this.SelectedValueChanged -= new EventHandler(ComboBox_SelectedValueChanged);
                    this.TextChanged -= new EventHandler(ComboBox_TextChanged);
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Validating is hooked once here at construction. The change handlers are hooked later, in
        /// Initialized.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Validating += new System.ComponentModel.CancelEventHandler(this.ComboBox_Validating);
        }
        private System.ComponentModel.IContainer components;
        #endregion
    }
}
