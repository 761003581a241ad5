/*
 * Two data-bound WinForms controls. NumericUpDown edits one numeric property of a bound data
 * service object. Initialized reads the first binding, applies the validation, tooltip, help and
 * IME attributes found on that property, and loads the value. Edits set a changed flag, Validating
 * reports range errors through the form's error provider, and Saving writes the value back. When
 * read-only with LiveData it also follows server change callbacks, which are marshalled to the UI
 * thread. ObjectDropdownList fills itself from a collection query and, while LiveData is on,
 * rebuilds the list on server create, change and delete notifications.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Globalization;

using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Common.Misc;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    /// <summary>
    /// Numeric editor that loads from and saves to one property of an IDataServiceObject. Its
    /// lifecycle is: the form sets its providers, then calls Initialized, then later calls Saving,
    /// Cancel or Reset through ICrossfireUserControl.
    /// </summary>
    [ToolboxBitmap(typeof(System.Windows.Forms.NumericUpDown))]
    public class NumericUpDown : System.Windows.Forms.NumericUpDown, ICrossfireUserControl, IPropertyEditorControl, ICrossfireReadOnly
    {
        /// <summary>
        /// Read only when DataObject is assigned and when the control is disposed, so it must be
        /// set before DataObject to have any effect on callback registration.
        /// </summary>
        private bool _liveData;
        /// <summary>
        /// The base control's default 0..100 range would clamp or reject most stored values. The
        /// Int32 bounds leave range checking to the validation attributes in
        /// NumericUpDown_Validating.
        /// </summary>
        public NumericUpDown()
        {
            this.InitializeComponent();

            // Replaces a lone "-" left in the box when focus moves away.
            this.Leave += new EventHandler(NumericUpDown_Leave);
            
            // Removes the server callback registered by the DataObject setter.
            this.Disposed += new EventHandler(NumericUpDown_Disposed);

            this.Minimum = Int32.MinValue;
            this.Maximum = Int32.MaxValue;
        }

        /// <summary>
        /// Changing this after DataObject has been assigned neither registers nor unregisters the
        /// callback. Only the next DataObject assignment and disposal look at it.
        /// </summary>
        [Description("true to enable detection of object changed events")]
        [Category("Misc")]
        [DefaultValue(false)]
        [Bindable(true)]
        public bool LiveData
        {
            get
            {
                return _liveData;
            }
            set
            {
                _liveData = value;
            }
        }

        /// <summary>
        /// This is the string which will be displayed in the error provider in the case of an out of range error
        /// </summary>
        string _outOfRangeErrorText = "";

        /// <summary>
        /// The text to place in the errorprovider in the case of invalid input
        /// </summary>
        string _invalidValueText = "";

        /// <summary>
        /// This is a reference provided by the parent form to the error provider on that form
        /// </summary>
        private ErrorProvider _formErrorProvider = null;

        /// <summary>
        /// This is a reference provided by the parent form to the error provider on that form
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ErrorProvider FormErrorProvider
        {
            get
            {
                return _formErrorProvider;
            }
            set
            {
                _formErrorProvider = value;
            }
        }

        /// <summary>
        /// true if the content of the control has changed since it was initialized or saved
        /// </summary>
        [Description("true if the control has changed content")]
        [Category("Misc")]
        [DefaultValue(false)]
        [Bindable(true)]
        [System.ComponentModel.Browsable(false)]
        public bool ControlChanged
        {
            get { return _controlChanged; }
            set { _controlChanged = value; }
        }
        private bool _controlChanged;

        // <SUMMARY>
        // This is a reference provided by the parent form to the
        // tool tip on that form
        // </SUMMARY>
        private ToolTip _formToolTip = null;

        /// <SUMMARY>
        /// This is a reference provided by the parent form to the
        /// tool tip on that form
        // </SUMMARY>
        [System.ComponentModel.Browsable(false)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("This is the tool tip object for the parent form")]
        [Category("Misc")]
        public ToolTip FormToolTip
        {
            get
            {
                return _formToolTip;
            }
            set
            {
                _formToolTip = value;
            }
        }


        //<SUMMARY>
        // This is a reference provided by the parent form to the
        // help provider on that form
        // </SUMMARY>
        private HelpProvider _formHelpProvider = null;

        /// <SUMMARY>
        /// This is a reference provided by the parent form to the
        /// help provider on that form
        // </SUMMARY>
        [System.ComponentModel.Browsable(false)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("This is the help provider used to display help")]
        [Category("Misc")]
        public HelpProvider FormHelpProvider
        {
            get
            {
                return _formHelpProvider;
            }
            set
            {
                _formHelpProvider = value;
            }
        }

        // <summary>
        // This is the IDataServiceObject that is bound to this control
        // </summary>
        private IDataServiceObject _dataObject = null;

        /// <SUMMARY>
        /// This is the IDataServiceObject which is bound to the control
        /// It will be used to save the contents of this control to the data object
        // </SUMMARY>
        [System.ComponentModel.Browsable(false)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("This is the object which is bound to the control and will be used to save")]
        [Category("Misc")]
        public IDataServiceObject DataObject
        {
            get { return _dataObject; }
            set
            {
                // Because LookupAttributes assigns this property, this logic runs again on every
                // Initialized or Reset where a binding source with items exists.
                _dataObject = value;

                if (_dataObject != null)
                {
                    // Stops the first binding from pushing source values into the control, so the
                    // displayed value comes only from SetTheValue and user edits are not
                    // overwritten by binding refreshes.
                    if (this.DataBindings.Count > 0)
                    {
                        this.DataBindings[0].ControlUpdateMode = ControlUpdateMode.Never;
                    }

                    // Live updates are registered only when the control is already ReadOnly and
                    // LiveData is true at the moment of assignment. The filter is the first
                    // binding's field name, or null when there is no binding.
                    if (this.ReadOnly && _liveData)
                    {
                        ClientServerConnection.Instance.RegisterObjectKeyClientCallback(
                            typeof(ObjectChangedEventArgs),
                            _dataObject.ObjectKey,
                            new EventHandler(_dataObject_ObjectChanged),
                            NotificationReturn.ReturnEvenIfChanged,
                            this.DataBindings != null && this.DataBindings.Count > 0 ?
                                new string[] { this.DataBindings[0].BindingMemberInfo.BindingField } : null);
                    }
                }
            }
        }

        /// <summary>
        /// Empty or null assignments are ignored, so this text cannot be cleared once set. If it is
        /// still empty, LookupAttributes fills it with the resource default on Initialized.
        /// </summary>
        [Description("This is the string which will be displayed in the error provider in the case of an out of range error")]
        [Category("Focus")]
        [Localizable(true)]
        [DefaultValue("")]
        public string OutOfRangeErrorText
        {
            get
            {
                return _outOfRangeErrorText;
            }
            set
            {
                if ((value != null) && (value.Length > 0))
                {
                    _outOfRangeErrorText = value;
                }
            }
        }

        /// <summary>
        /// Same rule as OutOfRangeErrorText: null or empty values are dropped, and a resource
        /// default is supplied when it is empty at Initialized.
        /// </summary>
        [Description("The text to place in the errorprovider in the case of invalid input")]
        [Category("Focus")]
        [Localizable(true)]
        [DefaultValue("")]
        public string InvalidValueText
        {
            get
            {
                return _invalidValueText;
            }
            set
            {
                if ((value != null) && (value.Length > 0))
                {
                    _invalidValueText = value;
                }
            }
        }

        /// <summary>
        /// When true, a failed check sets e.Cancel in Validating, which keeps focus in the control.
        /// Cancel() turns it off again and AdjustControl turns it on.
        /// </summary>
        [Description("Set to true to enable validation to toggle the cancel property.")]
        [Category("Focus")]
        [DefaultValue(false)]
        [Bindable(true)]
        public bool EnableCancel
        {
            get
            {
                return _enableCancel;
            }
            set
            {
                _enableCancel = value;
            }
        }

        /// <summary>
        /// Example: with a range attribute of 1..10 and AllowZero true, a value of 0 passes, while
        /// -3 and 11 still fail. With AllowZero false, 0 fails like any other out-of-range value.
        /// </summary>
        [Description("Set to true to allow validation to ignore min/max if value is 0.")]
        [Category("Focus")]
        [DefaultValue(false)]
        public bool AllowZero
        {
            get { return _allowZero; }
            set { _allowZero = value; }
        }

        /// <summary>
        /// Interface members forward to the public methods so the form can drive this control like
        /// its other editors.
        /// </summary>
        bool ICrossfireUserControl.Saving()
        {
            return Saving();
        }

        /// <summary>
        /// Returns false only when the write fails and an error provider is present. Every other
        /// path returns true, including when nothing was written.
        /// </summary>
        public bool Saving()
        {
            // Moving focus to the parent lets typed text be committed to Value and the Validating
            // handler run before Value is read below.
            if (this.Parent != null)
            {
                this.Parent.Select();
            }
            // A write needs an enabled control, a bound object, a binding field name from
            // LookupAttributes, and an edit since the last load or save. A disabled control, for
            // example after MakeReadOnly, never writes.
            if (this.Enabled && DataObject != null && _tag != null && _tag.Length > 0 && ControlChanged)
            {
                try
                {
                    // THIS IS GOING TO USE CURRENT CULTURE - NO CONVERSION REQUIRED
                    DataObject.Property[_tag] = this.Value;
                }
                catch (Exception ex)
                {
                    // With an error provider the failure is shown on the control and Saving
                    // returns false, keeping the changed flag; without one the exception is
                    // thrown again to the caller.
                    if (FormErrorProvider != null)
                    {
                        FormErrorProvider.SetError(this, ex.Message);
                        return false;
                    }
                    else
                    {
                        throw ex;
                    }
                }
            }
            // Cleared only after a successful write or when nothing needed writing, so a failed
            // edit is retried on the next save.
            ControlChanged = false;
            return true;
        }

        void ICrossfireUserControl.Initialized()
        {
            Initialized();
        }

        /// <summary>
        /// The value is loaded by LookupAttributes before ValueChanged is hooked, and the flag is
        /// cleared last. This means that loading, including the text change it causes, does not
        /// count as a user edit.
        /// </summary>
        public void Initialized()
        {
            LookupAttributes();

            if (FormErrorProvider != null)
            {
                FormErrorProvider.SetError(this, "");
            }
            this.ValueChanged += new EventHandler(NumericUpDown_ValueChanged);
            _controlChanged = false;
        }

        void ICrossfireUserControl.Cancel()
        {
            Cancel();
        }

        /// <summary>
        /// After this, out-of-range input no longer blocks leaving the control. The range error is
        /// still shown on the next validation if a provider exists.
        /// </summary>
        public void Cancel()
        {
            EnableCancel = false;
            if (FormErrorProvider != null)
            {
                FormErrorProvider.SetError(this, string.Empty);
            }
        }

        /// <summary>
        /// Lets the form ask whether Saving would write anything.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        bool ICrossfireUserControl.IsChanged 
        {
            get { return ControlChanged; }
        }

        void ICrossfireUserControl.Reset()
        {
            Reset();
        }

        /// <summary>
        /// Reruns the whole initialization, which reloads the value from the data object and clears
        /// the changed flag, discarding unsaved edits.
        /// </summary>
        public void Reset()
        {
            this.Initialized();
        }

        // <SUMMARY>
        // This operation will determine if the control has a range
        // validation object attached and if it does it will do the
        // appropriate range validation of the value the control contains
        // </SUMMARY>
        private void LookupAttributes()
        {
            // Fallback messages are filled here rather than in the field initializers, so values
            // assigned in the designer or by the form before Initialized take precedence.
            if (_outOfRangeErrorText == null || _outOfRangeErrorText.Length == 0)
            {
                _outOfRangeErrorText = Resources.ControlInvalidRange;
            }
            if (_invalidValueText == null || _invalidValueText.Length == 0)
            {
                _invalidValueText = Resources.ControlInvalidValue;
            }

            // Only the first binding is examined, and only when its source is a BindingSource
            // holding at least one item. The item type of Current supplies the property
            // descriptor, while the DataObject is taken from the BindingSource's DataSource.
            BindingSource data = (this.DataBindings.Count != 0) ? (this.DataBindings[0].DataSource as BindingSource) : null;
            if (data != null && data.Count > 0)
            {
                _tag = this.DataBindings[0].BindingMemberInfo.BindingField;
                DataObject = data.DataSource as IDataServiceObject;
                _property = TypeDescriptor.GetProperties(data.Current.GetType())[_tag];

                if (_tag != null)
                {
                    // If both an integer and a decimal range attribute are present, whichever
                    // comes last in the attribute collection is kept. The field is not cleared
                    // first, so a range found by an earlier Initialized stays if none is found
                    // now.
                    foreach (Attribute attrib in _property.Attributes)
                    {
                        if (attrib.GetType() == typeof(ControlIntegerRangeValidationAttribute))
                        {
                            ControlIntegerRangeValidationAttribute valAttrib =
                                (ControlIntegerRangeValidationAttribute)attrib;

                            _validityAttribute = attrib;
                        }
                        else if (attrib.GetType() == typeof(ControlDecimalRangeValidationAttribute))
                        {
                            ControlDecimalRangeValidationAttribute valAttrib =
                                (ControlDecimalRangeValidationAttribute)attrib;

                            _validityAttribute = attrib;
                        }
                        else if (attrib.GetType() == typeof(ToolTipTextAttribute))
                        {
                            ToolTipTextAttribute toolTipAttrib =
                                (ToolTipTextAttribute)attrib;
                            // Tooltip and help text are applied only if the form has supplied its
                            // providers before Initialized runs.
                            if (_formToolTip != null)
                            {
                                _formToolTip.SetToolTip(this, toolTipAttrib.Text);
                            }
                        }
                        else if (attrib.GetType() == typeof(HelpProviderTextAttribute))
                        {
                            HelpProviderTextAttribute helpProviderAttrib =
                                (HelpProviderTextAttribute)attrib;
                            if (_formHelpProvider != null)
                            {
                                _formHelpProvider.SetHelpKeyword(this, helpProviderAttrib.Keyword);
                                _formHelpProvider.SetHelpNavigator(this, helpProviderAttrib.HelpNavigator);
                                _formHelpProvider.SetHelpString(this, helpProviderAttrib.HelpString);
                                _formHelpProvider.SetShowHelp(this, true);
                            }
                        }
                        else if (attrib.GetType() == typeof(EnableImeAttribute))
                        {
                            EnableImeAttribute imeProviderAttrib = (EnableImeAttribute)attrib;
                            this.ImeMode = imeProviderAttrib.Mode;
                        }
                        else if (attrib.GetType() == typeof(DisableImeAttribute))
                        {
                            this.ImeMode = ImeMode.Off;
                        }
                    }

                    // Loads the stored value only after the attribute pass, so ImeMode and the
                    // tooltip are already set when Value changes.
                    if (_dataObject != null)
                    {
                        SetTheValue(_tag);
                    }
                }
            }
        }

        /// <summary>
        /// A null stored value shows as 0. Other values are converted using the current culture,
        /// matching the culture-dependent write in Saving.
        /// </summary>
        private void SetTheValue(string _tag)
        {
            try
            {
                // THIS IS GOING TO USE CURRENT CULTURE
                if (_dataObject.Property[_tag] == null)
                {
                    Value = 0;
                }
                else
                {
                    Value = System.Convert.ToDecimal(_dataObject.Property[_tag], CultureInfo.CurrentCulture);
                }
            }
            catch (ArgumentOutOfRangeException)
            {
            }
        }

        /// <summary>
        /// Empty text is reported as invalid and ends the check. Otherwise the error is cleared and
        /// either the OnLocalValidation subscribers or the range attribute decide the result, never
        /// both.
        /// </summary>
        private void NumericUpDown_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.Text == "")
            {
                if (FormErrorProvider != null)
                {
                    FormErrorProvider.SetError(this, _invalidValueText);
                }
                if (EnableCancel)
                {
                    e.Cancel = true;
                }
                return;
            }

            if (FormErrorProvider != null)
            {
                FormErrorProvider.SetError(this, "");
            }

            // A subscribed handler replaces the attribute check entirely. It must set e.Cancel and
            // any error text itself, and EnableCancel is not consulted on this path.
            if (OnLocalValidation != null)
            {
                OnLocalValidation(sender, e);
            }
            else if (_validityAttribute != null)
            {
                if (_validityAttribute.GetType() == typeof(ControlIntegerRangeValidationAttribute))
                {
                    ControlIntegerRangeValidationAttribute valAttrib =
                        (ControlIntegerRangeValidationAttribute)_validityAttribute;

                    // Convert.ToInt64 rounds to the nearest integer, with halves going to the even
                    // number. For example, 10.5 becomes 10 and passes a range of 1..10, while 11.5
                    // becomes 12 and fails.
                    Int64 val = System.Convert.ToInt64(Value);
                    // Zero skips the range test only when AllowZero is true. For example, with a
                    // range of 1..10 and AllowZero false, 0 fails and 5 passes.
                    if ((val != 0 || !AllowZero) &&
                            (val < valAttrib.Minimum || val > valAttrib.Maximum))
                    {
                        if (EnableCancel)
                            e.Cancel = true;

                        if (FormErrorProvider != null)
                        {
                            FormErrorProvider.SetError(this, _outOfRangeErrorText);
                        }
                    }
                }
                else if (_validityAttribute.GetType() == typeof(ControlDecimalRangeValidationAttribute))
                {
                    ControlDecimalRangeValidationAttribute valAttrib =
                        (ControlDecimalRangeValidationAttribute)_validityAttribute;

                    // The decimal branch compares the exact value, so with a range of 0.5..2.0 an
                    // entry of 2.01 fails.
                    decimal val = System.Convert.ToDecimal(Value);
                    if ((val != 0 || !AllowZero) &&
                            (val < valAttrib.Minimum || val > valAttrib.Maximum))
                    {
                        if (EnableCancel)
                            e.Cancel = true;

                        if (FormErrorProvider != null)
                        {
                            FormErrorProvider.SetError(this, _outOfRangeErrorText);
                        }
                    }
                }
            }
            else if (string.IsNullOrEmpty(this.Text) && FormErrorProvider != null)     // PRB24770 default error if property not provided
            {
                FormErrorProvider.SetError(this, _invalidValueText);
            }
        }

        /// <summary>
        /// Custom validation hook raised from NumericUpDown_Validating with the original sender and
        /// CancelEventArgs.
        /// </summary>
        public event OnLocalValidationEventHandler OnLocalValidation;
        public delegate void OnLocalValidationEventHandler(object sender, System.ComponentModel.CancelEventArgs e);

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            base.OnValidating(e);
        }

        /// <summary>
        /// Any text change, including keystrokes not yet committed to Value, marks the control as
        /// edited.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            ControlChanged = true;
        }

        /// <summary>
        /// Hooked only by Initialized, so value changes made before initialization are not tracked
        /// through this path.
        /// </summary>
        private void NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            ControlChanged = true;
        }

        private delegate void ObjectChangedDelegate(object sender, ObjectChangedEventArgs e);

        /// <summary>
        /// The server raises this callback on a non-UI thread. It is queued with BeginInvoke rather
        /// than run directly, and it is dropped if the control is disposed, has no handle yet, or
        /// is no longer read-only with live data.
        /// </summary>
        void _dataObject_ObjectChanged(object sender, EventArgs e)
        {
            if (!this.IsDisposed && _liveData && this.ReadOnly && this.IsHandleCreated)
            {
                try
                {
                    // OnTextChanged can do things with the Form, and the ObjectChanged callback is called on another thread
                    // This means that invoke is required.
                    this.BeginInvoke(new ObjectChangedDelegate(ObjectChanged),
                        new object[] { sender, (ObjectChangedEventArgs)e });
                }
                catch (Exception) // this can happen if we are disposing
                {
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread. It stops as soon as the control is disposed, and for the bound
        /// field it copies the new value into the data object before reloading the display from it.
        /// Reloading raises ValueChanged when the number differs, which sets ControlChanged.
        /// </summary>
        void ObjectChanged(object sender, ObjectChangedEventArgs e)
        {
            for (int i = 0; i < e.ChangedProperties.Length; i++)
            {
                if (this.IsDisposed)
                {
                    return;
                }

                LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs property = e.ChangedProperties.GetValue(i) as LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs;
                if (property.Property == _tag)
                {
                    DataObject.Property[_tag] = property.NewValue;

                    SetTheValue(_tag);
                }
            }
        }

        void NumericUpDown_Disposed(object sender, EventArgs e)
        {
            // Unregistration is attempted only if the conditions used for registration still hold.
            // LiveData is cleared so a late callback is ignored by _dataObject_ObjectChanged.
            if (this.ReadOnly && _liveData)
            {
                _liveData = false;
                ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), new EventHandler(_dataObject_ObjectChanged));
            }
        }

        void NumericUpDown_Leave(object sender, EventArgs e)
        {
            // A lone minus sign is not a number. It is replaced with the text of Minimum, for
            // example "-1" after AdjustControl, and repainted at once with Invalidate and Update.
            if (string.Compare(this.Text, "-") == 0)
            {
                this.Text = this.Minimum.ToString();
                this.Invalidate();
                this.Update();
            }
        }

        // Lowers the minimum to -1 so that properties with a range of -1..# can be edited,
        // and allows zero for user defined fields
        public void AdjustControl(PropertyDescriptor property)
        {
            ControlIntegerRangeValidationAttribute controlIntegerRange =
                 (ControlIntegerRangeValidationAttribute)property.Attributes[typeof(ControlIntegerRangeValidationAttribute)];
            // With EnableCancel set next, any value outside the property's range attribute keeps
            // focus in the control until it is corrected or Cancel is called.
            Minimum = -1;
                
            EnableCancel = true;

            PersistentPropertyAttribute persistentProperty = (PersistentPropertyAttribute)
                property.Attributes[typeof(PersistentPropertyAttribute)];
            // Fields flagged as user defined may also hold 0 regardless of their range attribute.
            if (persistentProperty != null && persistentProperty.isUDF)
            {
                AllowZero = true;
            }
        }

        /// <summary>
        /// Disabling the control makes Saving skip the write even if ControlChanged is set.
        /// </summary>
        public void MakeReadOnly()
        {
            this.ReadOnly = false;
            this.Enabled = false;
        }

        /// <summary>
        /// Releases the component container, if one exists, before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (_components != null))
            {
                _components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hooks the Validating handler inside a BeginInit/EndInit pair, as designer-generated
        /// setup does.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.Validating += new System.ComponentModel.CancelEventHandler(NumericUpDown_Validating);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        private bool _enableCancel = false;
        private bool _allowZero = false;

        /// <summary>
        /// Holds either a ControlIntegerRangeValidationAttribute or a
        /// ControlDecimalRangeValidationAttribute. NumericUpDown_Validating dispatches on its exact
        /// runtime type.
        /// </summary>
        private object _validityAttribute = null;
        /// <summary>
        /// Binding field name from the first binding. It is the key into DataObject.Property for
        /// loading, saving and matching live changes.
        /// </summary>
        private string _tag;
        private System.ComponentModel.PropertyDescriptor _property = null;
        private System.ComponentModel.IContainer _components = null;
    }

    /// <summary>
    /// Drop-down list of data service objects of type ObjectListType. Each entry is wrapped in a
    /// LabeledItem whose label is the object's ToString. ObjectListType, WhereClause, WhereArgs and
    /// ObjectProperties should be set before InitializeData, which loads the list and subscribes to
    /// changes.
    /// </summary>
    [ToolboxBitmap(typeof(ToolStripComboBox))]
    public class ObjectDropdownList : ToolStripComboBox
    {
        public ObjectDropdownList()
        {
            InitializeComponent();
            // Setting true here does not register anything. Callbacks are registered only by
            // InitializeData.
            LiveData = true;
        }

        /// <summary>
        /// Initializes the combo box class
        /// Sets appropriate styles
        /// </summary>
        private void InitializeComponent()
        {
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.AutoSize = true;
        }

        /// <summary>
        /// Initializes data for the combobox control
        /// </summary>
        /// <param name="currentOperator">logged in user</param>
        public virtual void InitializeData(IOperator currentOperator)
        {
            // An operator that is not an Operator becomes null, and in that case privilege cache
            // refreshes do not rebuild the list.
            _currentOperator = currentOperator as Operator;
            RefreshObjectList(true);
            RegisterHandlers();
        }

        #region event ListRefreshed
        /// <summary>
        /// Backed by a private delegate raised in OnListRefreshed after every rebuild, before a
        /// default item is chosen.
        /// </summary>
        public event EventHandler ListRefreshed
        {
            add { _listRefreshedEvent += value; }
            remove { _listRefreshedEvent -= value; }
        }
        #endregion event ListRefreshed

        #region Properties
        [Category("Data")]
        public string ObjectListType { get; set; }

        /// <summary>
        /// A comma-separated list of property names whose changes trigger a rebuild. Null falls
        /// back to "Name", and the cached split is discarded so the next check splits again.
        /// </summary>
        [Category("Data")]
        [DefaultValue("Name")]
        public string ObjectProperties
        {
            get { return _objectProperties; }
            set
            {
                _objectProperties = value ?? "Name";
                _properties = null;
            }
        }

        [Category("Data")]
        public string WhereClause { get; set; }

        /// <summary>
        /// Turning this off unsubscribes immediately. Turning it on takes effect only on the next
        /// InitializeData.
        /// </summary>
        [Category("Data")]
        public bool LiveData
        {
            get
            {
                return _liveData;
            }
            set
            {
                _liveData = value;
                if (!_liveData)
                {
                    UnregisterHandlers();
                }
            }
        }

        [Browsable(false)]
        public object[] WhereArgs { get; set; }

        #endregion Properties 

        #region GetSelectedItem<TClass>
        /// <summary>
        /// Generic method used to return the currently active ComboBox item data
        /// </summary>
        /// <typeparam name="TClass"/>
        /// <returns/>
        public TClass GetSelectedItem<TClass>() where TClass : class
        {
            // Returns null when nothing is selected, when the entry is not a LabeledItem, or when
            // its data is not a TClass.
            LabeledItem labeledItem = SelectedItem as LabeledItem;
            return (labeledItem == null) ? null : labeledItem.ItemData as TClass;
        }
        #endregion GetSelectedItem<TClass> 

        #region GetItem
        /// <summary>
        /// Returns item from given index
        /// </summary>
        public TClass GetItem<TClass>(int itemIndex) where TClass : class
        {
            // Out-of-range indexes, including -1, return null instead of throwing.
            TClass item = null;
            if (itemIndex >= 0 && itemIndex < Items.Count)
            {
                LabeledItem labeledItem = Items[itemIndex] as LabeledItem;
                item = (labeledItem == null) ? null : labeledItem.ItemData as TClass;
            }

            return item;
        }
        #endregion GetItem

        #region RefreshObjectList
        /// <summary>
        /// Performs initial load or refresh of the list based on a criteria
        /// </summary>
        /// <param name="resetDefaultSelection"/>
        public virtual void RefreshObjectList(bool resetDefaultSelection)
        {
            // The previous selection is kept only for non-reset refreshes, such as those triggered
            // by server notifications.
            object selectedItem = resetDefaultSelection ? null : SelectedItem;

            Items.Clear();
            // A measuring surface is needed. Without a hosted ComboBox or a parent, the list is
            // cleared but not refilled.
            Control parent = (this.ComboBox == null) ? this.Parent : this.ComboBox;

            if (parent != null)
            {
                using (Graphics graphics = parent.CreateGraphics())
                {
                    float maxWidth = this.Size.Width;

                    BeginUpdate();

                    foreach (IDataServiceObject serviceObject in SelectedObjects())
                    {
                        // The width only grows, starting from the current size. The "WW" suffix
                        // adds padding to the measured label width.
                        maxWidth = Math.Max(maxWidth, graphics.MeasureString(serviceObject.ToString() + "WW", parent.Font).Width);
                        Items.Add(new LabeledItem(serviceObject.ToString(), serviceObject));
                        this.Size = new System.Drawing.Size((int)maxWidth, this.Size.Height);
                    }

                    EndUpdate();
                }
            }

            // The old selection is restored only when Items.Contains reports it present. Otherwise
            // OnListRefreshed falls back to the default item.
            if (selectedItem != null && Items.Contains(selectedItem))
            {
                SelectedItem = selectedItem;
            }

            OnListRefreshed();
        }
        #endregion RefreshObjectList

        #region OnListRefreshed
        /// <summary>
        /// This method is implemented to provide notification change after list in this control has been changed
        /// </summary>
        protected virtual void OnListRefreshed()
        {
            // Listeners run before the default selection, so a listener that selects an item
            // prevents SelectDefaultItem from overriding it.
            if (_listRefreshedEvent != null)
            {
                _listRefreshedEvent(this, EventArgs.Empty);
            }

            if (SelectedItem == null)
            {
                SelectDefaultItem();
            }
        }
        #endregion OnListRefreshed

        #region SetSortProperty
        /// <summary>
        /// This method is implemented to set an additional sort property value
        /// If a value is not provided, then default sort will be applied to the list
        /// </summary>
        protected virtual void SetSortProperty(string sortPropertyValue)
        {
            // Null or empty input is ignored, so a sort once set cannot be cleared through this
            // method.
            if (!string.IsNullOrEmpty(sortPropertyValue))
            {
                _sortString = sortPropertyValue;
            }
        }
        #endregion SetSortProperty

        #region SelectedObjects
        /// <summary>
        /// This method does a DataServiceLayer.FindCollection request for the list's type of object
        /// </summary>
        protected virtual IEnumerable<IDataServiceObject> SelectedObjects()
        {
            // The query uses the type name, where clause, arguments and sort string. Results are
            // copied to an array inside the using block, so they remain valid after the collection
            // is disposed. A null result yields an empty list.
            using (IDataServiceCollection collection = ClientServerConnection.Instance.FindCollection(
                new CollectionCriteria(ObjectListType, WhereClause, WhereArgs) { Sort = _sortString }) as IDataServiceCollection)
            {
                return collection == null ? new IDataServiceObject[0] : collection.Select(obj => obj).ToArray();
            }
        }
        #endregion SelectedObjects

        #region SelectDefaultItem
        /// <summary>
        /// By default, the first item will be selected.
        /// Developer can overwrite this method to select a different default item.
        /// </summary>
        protected virtual void SelectDefaultItem()
        {
            // An empty list leaves SelectedIndex untouched.
            if (Items.Count > 0)
            {
                this.SelectedIndex = 0;
            }
        }
        #endregion SelectDefaultItem

        #region Dispose
        /// <summary>
        /// Server and operator subscriptions are removed after the base disposal, but only when
        /// disposing through Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                UnregisterHandlers();
            }
        }
        #endregion Dispose

        #region private methods
        #region IsUpdateRequired
        /// <summary>
        /// Method to determine if update in the client is needed to refresh the list
        /// </summary>
        /// <param name="args">Object changed callback event args</param>
        /// <returns> determination of if the list needs to be repopulated</returns> 
        private bool IsUpdateRequired(ObjectChangedEventArgs args)
        {
            // Null arguments, which come from any event that does not cast to
            // ObjectChangedEventArgs, always require a refresh. A change notification requires one
            // only if it names a watched property.
            bool isUpdateRequired = (args == null);
            if (!isUpdateRequired)
            {
                string[] properties = GetObjectProperties();
                // The test runs in the increment, so the loop ends after the first match. For
                // example, with watched {"Name","Code"} and a change naming "Code", the first pass
                // finds false and the second finds true.
                for (int i = 0; !isUpdateRequired && i < properties.Length; isUpdateRequired = args.Contains(properties[i]), i++) ;
            }

            return isUpdateRequired;
        }
        #endregion IsUpdateRequired

        /// <summary>
        /// Method is being triggered when object list need to be refreshed 
        /// because of object creation/modification/removal.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2223:MembersShouldDifferByMoreThanReturnType", Justification = "Already defined, leave as is")]
        private void OnObjectListUpdated(object sender, EventArgs e)
        {
            if (IsUpdateRequired(e as ObjectChangedEventArgs))
            {
                // Notifications arrive off the UI thread. The handler calls itself synchronously
                // through the parent, rechecks the same arguments there, and then rebuilds the
                // list while keeping the selection.
                if (this.Parent != null && this.Parent.InvokeRequired)
                {
                    this.Parent.Invoke(new EventHandler(OnObjectListUpdated), sender, e);
                }
                else
                {
                    RefreshObjectList(false);
                }
            }
        }


        /// <summary>
        /// Splits on commas without trimming, so "Name, Code" yields " Code" with a leading space.
        /// </summary>
        private string[] GetObjectProperties()
        {
            if (_properties == null)
            {
                _properties = ObjectProperties.Split(',');
            }

            return _properties;
        }

        /// <summary>
        /// _isListening prevents duplicate subscriptions when InitializeData runs again. The type
        /// filter uses the current ObjectListType, so a later change of type is not followed.
        /// </summary>
        private void RegisterHandlers()
        {
            if (LiveData && !_isListening)
            {
                if (this.ComboBox != null)
                {
                    // When the hosted combo's window handle is destroyed, all subscriptions are
                    // dropped.
                    this.ComboBox.HandleDestroyed += this.OnHandleDestroyed;
                }

                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs),
                    new string[] { ObjectListType }, new EventHandler(OnObjectListUpdated), NotificationReturn.ReturnImmediately);

                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs),
                    new string[] { ObjectListType }, new EventHandler(OnObjectListUpdated));

                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs),
                    new string[] { ObjectListType }, new EventHandler(OnObjectListUpdated));

                if (_currentOperator != null)
                {
                    _currentOperator.PrivilegeCacheRefresh += this.OnObjectListUpdated;
                }

                _isListening = true;
            }
        }

        private void OnHandleDestroyed(object sender, EventArgs e)
        {
            UnregisterHandlers();
        }

        /// <summary>
        /// Mirrors RegisterHandlers. Clearing _isListening allows a later InitializeData to
        /// subscribe again.
        /// </summary>
        private void UnregisterHandlers()
        {
            if (_isListening)
            {
                ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectCreatedEventArgs), new EventHandler(OnObjectListUpdated));
                ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), new EventHandler(OnObjectListUpdated));
                ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectDeletedEventArgs), new EventHandler(OnObjectListUpdated));

                if (_currentOperator != null)
                {
                    _currentOperator.PrivilegeCacheRefresh -= this.OnObjectListUpdated;
                }

                if (this.ComboBox != null)
                {
                    this.ComboBox.HandleDestroyed -= this.OnHandleDestroyed;
                }

                _isListening = false;
            }
        }
        #endregion private methods

        private Operator _currentOperator;
        private EventHandler _listRefreshedEvent;

        /// <summary>
        /// True between RegisterHandlers and UnregisterHandlers, and guards both against running
        /// twice.
        /// </summary>
        private bool _isListening;
        /// <summary>
        /// Cached split of ObjectProperties. It is reset to null whenever ObjectProperties is
        /// assigned.
        /// </summary>
        private string[] _properties;
        private string _objectProperties = "Name";
        /// <summary>
        /// Passed as the Sort of each collection query. An empty string leaves ordering to the
        /// default sort.
        /// </summary>
        private string _sortString = string.Empty;
        private bool _liveData;
    }
}
