/*
 * A Windows Forms text box that shows one property of a bound data-service object and writes edits
 * back to it on save. A container drives it through ICrossfireUserControl. Initialized (or Reset)
 * reads the first data binding, puts the property value into Text and applies attributes found on
 * the property: tooltip, help, IME mode, autocomplete and numeric range. TextChanged then marks
 * the control as edited, and Validating and Saving check range or IP-address input and report
 * through an optional ErrorProvider. Saving copies Text back into the object, matching translated
 * resource strings back to enum values. When LiveData and ReadOnly are both set, server change
 * notifications for the object are marshalled onto the UI thread to refresh Text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    [ToolboxBitmap(typeof(System.Windows.Forms.TextBox))]
    public class TextBox : System.Windows.Forms.TextBox, ICrossfireUserControl
    {
        /// <summary>
        /// Handler signature for OnLocalValidation; it receives the Validating event's
        /// CancelEventArgs, so a handler can set Cancel itself.
        /// </summary>
        public delegate void OnLocalValidationEventHandler(object sender, CancelEventArgs e);

        /// <summary>
        /// When any handler is attached, TextBox_Validating clears the error, calls the handlers
        /// and returns, skipping the built-in range and IP-address checks entirely.
        /// </summary>
        public event OnLocalValidationEventHandler OnLocalValidation;

        /// <summary>
        /// Only has an effect together with ReadOnly: the DataObject setter registers for server
        /// change notifications only when both are true, so both must be set before DataObject is
        /// assigned.
        /// </summary>
        private bool _liveData = false;
        private bool _controlChanged = false;
        private ToolTip _formToolTip;
        private HelpProvider _formHelpProvider;
        private bool _validateIPAddress;
        private IDataServiceObject _dataObject;
        private bool _enableCancel = false;
        private ErrorProvider _formErrorProvider;
        private string _outOfRangeErrorText = "";
        private string _invalidValueText = "";
        /// <summary>
        /// Set only when the bound property is an enum; Saving and ObjectChanged then translate
        /// between enum values and resource strings instead of using the raw text.
        /// </summary>
        private Type _BoundPropertyType = null;
        /// <summary>
        /// Created for enum properties from the data object's namespace plus
        /// ".Properties.Resources"; in the shown code it serves only as a precondition in
        /// InitializeEnumValue.
        /// </summary>
        private System.Resources.ResourceManager _propertyResourceManager = null;
        /// <summary>
        /// Holds the range attribute found on the bound property, of either the integer or the
        /// decimal kind; null means no range check on load or in Validating.
        /// </summary>
        private object _validityAttribute = null;
        /// <summary>
        /// Name of the bound field, taken from the first data binding; used as the key into the
        /// data object's Property indexer and to pick out matching changed properties in
        /// ObjectChanged.
        /// </summary>
        private string _tag = null;
        /// <summary>
        /// True when the bound property is int, short, long, double, float or decimal, which turns
        /// on the parse check in TextChanged.
        /// </summary>
        private bool _numeric;
        private PropertyDescriptor _property;
        /// <summary>
        /// Set only while the numeric parse check in TextChanged runs.
        /// </summary>
        private bool _working;
        private System.ComponentModel.IContainer components;

        public TextBox() : base()
        {
            // InitializeComponent hooks Validating; the Disposed handler unregisters the live-data
            // callback.
            this.InitializeComponent();
            this.Disposed += new System.EventHandler(this.TextBox_Disposed);
        }

        [Description("true to enable detection of object changed events")]
        [Category("Misc")]
        [DefaultValue(false)]
        [Bindable(true)]
        public bool LiveData
        {
            get { return this._liveData; }
            set { this._liveData = value; }
        }

        [Description("true if the control has changed content")]
        [Category("Misc")]
        [DefaultValue(false)]
        [Bindable(true)]
        [Browsable(false)]
        public bool ControlChanged
        {
            // Reports a change only for an editable, enabled control, so a read-only or disabled
            // box never counts as changed even after its text is set; the setter stores the raw
            // flag regardless.
            get { return this.ReadOnly == false && this.Enabled && this._controlChanged; }
            set { this._controlChanged = value;}
        }

        [Description("This is the tool tip object for the parent form")]
        [Category("Misc")]
        [Browsable(false)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ToolTip FormToolTip
        {
            get { return this._formToolTip; }
            set { this._formToolTip = value;}
        }

        [Description("This is the help provider used to display help")]
        [Category("Misc")]
        [Browsable(false)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public HelpProvider FormHelpProvider
        {
            get { return this._formHelpProvider; }
            set { this._formHelpProvider = value;}
        }

        [Description("true if the control is displaying an ipaddress")]
        [Category("Misc")]
        [DefaultValue(false)]
        [Bindable(true)]
        public bool ValidateIPAddress
        {
            get { return this._validateIPAddress; }
            set { this._validateIPAddress = value; }
        }

        [Description("This is the object which is bound to the control and will be used to save")]
        [Category("Misc")]
        [Browsable(false)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDataServiceObject DataObject
        {
            get { return this._dataObject; }
            set
            {
                this._dataObject = value;
                if (this._dataObject != null)
                {
                    // Stops the binding from pushing values into the control; Text is filled
                    // instead by LookupAttributes and, for live data, by ObjectChanged.
                    if (this.DataBindings.Count > 0)
                    {
                        this.DataBindings[0].ControlUpdateMode = ControlUpdateMode.Never;
                    }
                    // Registration happens only at assignment time, so ReadOnly and LiveData must
                    // already be true here; the first binding's field name is passed along, or
                    // null when there are no bindings.
                    if (this.ReadOnly && this._liveData)
                    {
                        Common.ClientInterfaceLayer.ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(ObjectChangedEventArgs), this._dataObject.ObjectKey, this._dataObject_ObjectChanged, NotificationReturn.DataRetrieved, (this.DataBindings != null && this.DataBindings.Count > 0) ? new string[] {this.DataBindings[0].BindingMemberInfo.BindingField } : null);
                    }

                }
            }
        }

        [Description("This is the string which will be displayed in the error provider in the case of an out of range error")]
        [Category("Focus")]
        [DefaultValue("")]
        [Localizable(true)]
        public string OutOfRangeErrorText
        {
            get { return this._outOfRangeErrorText; }
            set
            {
                // Null or empty values are ignored, so once set the text cannot be cleared; while
                // it is still empty, LookupAttributes fills in the ControlInvalidRange resource.
                if (value != null && value.Length > 0)
                {
                    this._outOfRangeErrorText = value;
                }
            }
        }

        [Description("The text to place in the errorprovider in the case of invalid input")]
        [Category("Focus")]
        [DefaultValue("")]
        [Localizable(true)]
        public string InvalidValueText
        {
            get { return this._invalidValueText; }
            set
            {
                // As with OutOfRangeErrorText, empty input is ignored, and LookupAttributes
                // supplies the ControlInvalidValue resource when none is set.
                if (value != null && value.Length > 0)
                {
                    this._invalidValueText = value;
                }
            }
        }

        /// <summary>
        /// Only decides whether a failed Validating check sets e.Cancel to hold focus; the error
        /// text is shown either way, and Cancel() turns this back off.
        /// </summary>
        [Description("Set to true to enable validation to toggle the cancel property.")]
        [Category("Focus")]
        [DefaultValue(false)]
        public bool EnableCancel
        {
            get { return this._enableCancel; }
            set { this._enableCancel = value; }
        }

        [Browsable(false)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ErrorProvider FormErrorProvider
        {
            get { return this._formErrorProvider; }
            set { this._formErrorProvider = value; }
        }


        #region ICrossfireUserControl

        /// <summary>
        /// Each explicit interface member forwards to the public method of the same name, so calls
        /// from the container and direct calls behave the same.
        /// </summary>
        bool ICrossfireUserControl.Saving()
        {
            return this.Saving();
        }

        /// <summary>
        /// This method is called by the container when 'Save' is pressed on the parnet form.
        /// This method is responsible for checking the integrity of what is in the control.
        /// If there is an error then GotFocus should be called to focus to the control and Saving should return false.
        /// If there are no errors then Saving should save the data back to the data object and return true.
        /// </summary>
        /// <returns>True if there are no error and the form can save otherwise False</returns>
        public bool Saving()
        {
            if (this._validateIPAddress)
            {
                try
                {
                    // Each assignment to Text that alters the value raises TextChanged, which
                    // marks the control as changed once LookupAttributes has attached that
                    // handler.
                    this.Text = this.Text.Trim();
                    while (this.Text.Contains(" "))
                    {
                        this.Text = this.Text.Remove(this.Text.IndexOf(" "), 1);
                    }
                    // Unlike Validating, empty text is parsed here too, so an empty IP field makes
                    // Saving return false with the parser's message.
                    IPAddress ip = IPAddress.Parse(this.Text);
                }
                catch (FormatException ex)
                {
                    if (this._formErrorProvider != null)
                    {
                        this._formErrorProvider.SetError(this, ex.Message);
                    }
                    return false;
                }
                catch (ArgumentNullException ex)
                {
                    if (this._formErrorProvider != null)
                    {
                        this._formErrorProvider.SetError(this, ex.Message);
                    }
                    return false;
                }
            }
            // Writes back only when the control is editable, enabled, bound to an object and a
            // field, and edited since the last Initialized; otherwise it reports success without
            // touching the object.
            if (this.ReadOnly == false && this.Enabled && this.DataObject != null && this._tag != null && this._tag.Length > 0 && this._controlChanged == true)
            {
                if (this._BoundPropertyType != null && this._BoundPropertyType.IsEnum)
                {
                    bool found = false;
                    // Matches the displayed text against each value's translated resource string,
                    // whose id is the enum type name, an underscore and the value name. Example:
                    // type Priority with value High looks up "Priority_High"; if that translation
                    // equals Text, High is stored.
                    foreach (object obj in Enum.GetValues(this._BoundPropertyType))
                    {
                        if (Common.Core.CoreUtilities.GetTranslatedStringFromResourceId(this.DataObject.GetType(), this._BoundPropertyType.Name + "_" + obj.ToString()) == this.Text)
                        {
                            this._dataObject.Property[this._tag] = obj;
                            found = true;
                            break;
                        }
                    }
                    // When no translation matches, the raw text is assigned and left to the
                    // object's Property indexer to interpret.
                    if(!found){
                         this._dataObject.Property[this._tag] = this.Text;
                    }
                }
                else
                {
                    try
                    {
                        // Any conversion of the text to the property's type happens inside the
                        // Property indexer; its exceptions are handled below.
                        this._dataObject.Property[this._tag] = this.Text;
                    }
                    catch (OverflowException oex)
                    {
                        // After either failure the message goes to the error provider, or to a
                        // message box for an overflow with no provider, and Saving returns
                        // false.
                        if (this._formErrorProvider != null)
                        {
                            this._formErrorProvider.SetError(this, oex.Message);
                        }
                        else
                        {
                            MessageBox.Show(Properties.Resources.ControlInvalidRange);
                        }
                        return false;
                    }
                    catch (Exception ex)
                    {
                        if (this._formErrorProvider != null)
                        {
                            this._formErrorProvider.SetError(this, ex.Message);
                        }
                        else
                        {
                            // Without an error provider, any failure other than overflow
                            // propagates to the caller.
                            throw ex;
                        }
                        return false;
                    }
                }
            }

            return true;
        }

        void ICrossfireUserControl.Initialized()
        {
            this.Initialized();
        }

        /// <summary>
        /// This method is called by the container after the control has been initialized with all data.
        /// This can also be called by child controls at run time and should perform any action to update
        /// display attributes for a given data object i.e. show or hide controls
        /// </summary>
        public void Initialized()
        {
            // Cleared so a range attribute from an earlier lookup does not linger;
            // LookupAttributes sets it again if the property still carries one.
            this._validityAttribute = null;
            this.LookupAttributes();
            if (this._formErrorProvider != null)
            {
                this._formErrorProvider.SetError(this, "");
            }
            // Cleared last because Text writes inside LookupAttributes fire TextChanged once an
            // earlier call has attached its handler, which would otherwise leave the control
            // marked as changed.
            this._controlChanged = false;
        }

        void ICrossfireUserControl.Cancel()
        {
            this.Cancel();
        }

        /// <summary>
        /// This method is called by the container when 'Cancel' is pressed on the parnet form.
        /// This method should reset the control back to the intiailized state. Such as setting the text
        /// back to th aload value.
        /// </summary>
        public void Cancel()
        {
            // Leaves Text as it is: EnableCancel is turned off, so later Validating failures no
            // longer set e.Cancel, and any error mark is cleared.
            this._enableCancel = false;
            if (this._formErrorProvider != null)
            {
                this._formErrorProvider.SetError(this, "");
            }
        }

        [Browsable(false)]
        bool ICrossfireUserControl.IsChanged
        {
            get { return this.IsChanged(); }
        }

        /// <summary>
        /// This method is called by the container when 'Saving' is being handled.
        /// This method is responsible to determine if a save needs to be sent to the database or do nothing.
        /// If it is not sent then when the form is closed then no prompt will be displayed.
        /// </summary>
        /// <returns>true if the control has suffered any changes which need saving</returns>
        [Browsable(false)]
        public bool IsChanged()
        {
            // Same result as ControlChanged: true only when the control is editable, enabled and
            // edited.
            return this.ControlChanged;
        }

        /// <summary>
        /// This method is called when returning back to a cached version of a form. It is up to the control
        /// to make sure that the control is restored back into a default state the way the Initialise worked.
        /// </summary>
        void ICrossfireUserControl.Reset()
        {
            this.Reset();
        }

        public void Reset()
        {
            // Runs the full Initialized sequence, rereading the bound value and clearing the error
            // and change state.
            this.Initialized();
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// This method deals with all the modifications to the control based on the attributes assigned to
        /// the control.
        /// </summary>
        private void LookupAttributes()
        {
            //set defaults
            if(this._outOfRangeErrorText == null || this._outOfRangeErrorText.Length == 0)
            {
                this._outOfRangeErrorText = Properties.Resources.ControlInvalidRange;
            }
            if(this._invalidValueText == null || this._invalidValueText.Length == 0)
            {
                this._invalidValueText = Properties.Resources.ControlInvalidValue;
            }
            
            // Cleared before any Text is written here; the TextChanged handler is attached at the
            // very end of this method, after all Text writes, on every call.
            this._controlChanged = false;
            BindingSource bindingSource = null;

            // Only a first binding whose data source is a BindingSource holding at least one item
            // is used; anything else falls through to the final else branch.
            if (this.DataBindings.Count > 0)
            {
                bindingSource = this.DataBindings[0].DataSource as BindingSource;
            }

            if (bindingSource != null && bindingSource.Count > 0)
            {
                this._tag = this.DataBindings[0].BindingMemberInfo.BindingField;
                // Going through the DataObject setter also sets ControlUpdateMode.Never on the
                // binding and may register the live-data callback.
                this.DataObject = bindingSource.DataSource as IDataServiceObject;

                // The descriptor comes from the type of the current item, while values are read
                // and written by the same field name through the DataObject's Property indexer.
                this._property = System.ComponentModel.TypeDescriptor.GetProperties(bindingSource.Current.GetType())[this._tag];

                if (this._property.PropertyType.IsEnum)
                {
                    this._BoundPropertyType = this._property.PropertyType;
                    this._propertyResourceManager = new System.Resources.ResourceManager(this.DataObject.GetType().Namespace + ".Properties.Resources", this.DataObject.GetType().Assembly);
                    // Removing the bindings leaves enum display and saving to this class. On later
                    // calls, such as Reset, no binding remains, so the else branch reuses the
                    // stored enum type and field name through InitializeEnumValue.
                    this.DataBindings.Clear();
                    InitializeEnumValue();
                }

                //if tag string is not null, there is something to work with
                if (this._tag != null)
                {
                    //for each piece of bound property info...
                    foreach (Attribute attribute in this._property.Attributes)
                    {
                        //...if it's an enumeration
                        if (attribute as EnumerationItemAttribute != null)
                        {
                            //...set up autocomplete
                            this.AutoCompleteMode = AutoCompleteMode.Suggest;
                            this.AutoCompleteSource = AutoCompleteSource.CustomSource;
                            EnumerationItemAttribute b = attribute as EnumerationItemAttribute;
                            // Each such attribute adds one name to the autocomplete list without
                            // clearing it first.
                            this.AutoCompleteCustomSource.Add(b.Name);
                        }
                        //...or a tooltip
                        else if (attribute as ToolTipTextAttribute != null)
                        {
                            //...set up tooltip, if it exists
                            ToolTipTextAttribute toolTip = attribute as ToolTipTextAttribute;

                            if (this._formToolTip != null)
                            {
                                this._formToolTip.SetToolTip(this, toolTip.Text);
                            }
                        }
                        //or integer/decimal range validator
                        else if (attribute as ControlIntegerRangeValidationAttribute != null || attribute as ControlDecimalRangeValidationAttribute != null)
                        {
                            // Only the last range attribute found is kept.
                            this._validityAttribute = attribute;
                        }
                        //or help string
                        else if (attribute as HelpProviderTextAttribute != null)
                        {
                            HelpProviderTextAttribute helpProvider = attribute as HelpProviderTextAttribute;

                            if (this._formHelpProvider != null)
                            {
                                this._formHelpProvider.SetHelpKeyword(this, helpProvider.Keyword);
                                this._formHelpProvider.SetHelpNavigator(this, helpProvider.HelpNavigator);
                                this._formHelpProvider.SetHelpString(this, helpProvider.HelpString);
                                this._formHelpProvider.SetShowHelp(this, true);
                            }
                        }
                        else if (attribute as EnableImeAttribute != null)
                        {
                            // The attribute supplies the IME mode to use; DisableImeAttribute
                            // below forces it off.
                            this.ImeMode = (attribute as EnableImeAttribute).Mode;
                        }
                        else if (attribute as DisableImeAttribute != null)
                        {
                            this.ImeMode = ImeMode.Off;
                        }
                        else if (attribute as DynamicViewAttribute != null)
                        {
                            DynamicViewAttribute dynamicViewAttribute = attribute as DynamicViewAttribute;
                            // Only a TimeSpan column marked as local time is formatted here; the
                            // non-numeric branch below skips DateTime properties, so they get no
                            // other text on load.
                            if (dynamicViewAttribute != null && dynamicViewAttribute.ColumnType == DynamicViewColumnType.TimeSpan && dynamicViewAttribute.DateTimeKind == DateTimeKind.Local)
                            {
                                // translate properties
                                DateTime translatedDateTime = Convert.ToDateTime(this.DataObject.Property[this._tag]);
                                // Values equal to PlatformValues.MinDate, or in 1970 or any
                                // earlier year, are treated as unset and shown as empty; a value
                                // in 1971 is displayed.
                                if (translatedDateTime == PlatformValues.MinDate || translatedDateTime.Year <= 1970)
                                {
                                    this.Text = string.Empty;
                                }
                                else
                                {
                                    // Only UTC values are converted; Local or Unspecified kinds
                                    // are displayed as stored.
                                    if (translatedDateTime.Kind == DateTimeKind.Utc)
                                    {
                                        translatedDateTime = translatedDateTime.ToLocalTime();
                                    }

                                    this.Text = translatedDateTime.ToString();
                                }
                            }
                        }
                    }
                }

                //if it's a numeric field
                if (this._property.PropertyType == typeof(int) ||
                    this._property.PropertyType == typeof(short) ||
                    this._property.PropertyType == typeof(long) ||
                    this._property.PropertyType == typeof(double) ||
                    this._property.PropertyType == typeof(float) ||
                    this._property.PropertyType == typeof(decimal))
                {
                    //...indicate as such...
                    this._numeric = true;

                    //...and if there is a value in the bound object
                    if (this.DataObject.Property[this._tag] != null)
                    {
                        //...validate the contents against the ranges
                        if (this._validityAttribute != null)
                        {
                            // A decimal property is checked against the decimal attribute's
                            // bounds, and every other numeric type against the integer attribute's
                            // bounds after conversion to long. Example: Minimum 0, Maximum 100 and
                            // a stored 150 leave the box empty instead of showing 150.
                            if (this._property.PropertyType == typeof(decimal))
                            {
                                // Conversion uses the application's current culture.
                                decimal currentValue = Convert.ToDecimal(this.DataObject.Property[this._tag], System.Windows.Forms.Application.CurrentCulture);
                                if ((this._validityAttribute as ControlDecimalRangeValidationAttribute).Minimum <= currentValue && (this._validityAttribute as ControlDecimalRangeValidationAttribute).Maximum >= currentValue)
                                {
                                    this.Text = this.DataObject.Property[this._tag].ToString();
                                }
                                else
                                {
                                    this.Text = "";
                                }
                            }
                            else
                            {
                                long currentValue = Convert.ToInt64(this.DataObject.Property[this._tag], System.Windows.Forms.Application.CurrentCulture);
                                if ((this._validityAttribute as ControlIntegerRangeValidationAttribute).Minimum <= currentValue && (this._validityAttribute as ControlIntegerRangeValidationAttribute).Maximum >= currentValue)
                                {
                                    this.Text = this.DataObject.Property[this._tag].ToString();
                                }
                                else
                                {
                                    this.Text = "";
                                }
                            }
                        }
                        //else just take it
                        else
                        {
                            this.Text = this.DataObject.Property[this._tag].ToString();
                        }
                    }
                }
                //else if it's not an enumeration or a DateTime (those already handled)
                else
                {
                    this._numeric = false;
                    // Enums were handled by InitializeEnumValue and DateTime only by the
                    // DynamicView case, so neither is overwritten here with ToString.
                    if (this._property.PropertyType.IsEnum == false &&
                        this._property.PropertyType != typeof(System.DateTime) &&
                        this.DataObject != null &&
                        this.DataObject.Property[this._tag] != null)
                    {
                        //..put the value into the box
                        this.Text = this.DataObject.Property[this._tag].ToString();
                    }
                }
            }
            else
            {
                //if datasource not instantiated, but this is an enumeration
                InitializeEnumValue();
            }

            //if this is a boolean with any text
            if (this._property != null &&
                this._property.PropertyType == typeof(System.Boolean) &&
                this.Text != "")
            {
                //...translate it...
                String sTranslatedString = Common.Core.CoreUtilities.GetTranslatedStringFromResourceId(this.DataObject.GetType(), this.Text);
                //...and put the translated value into the box.
                this.Text = sTranslatedString;
            }
            //attach the TextBox changed handler
            this.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
        }

        private void InitializeEnumValue()
        {
            // Does nothing until LookupAttributes has found an enum-typed bound property, so the
            // call in its final else branch is inert for a control that was never bound to an
            // enum.
            if (this._BoundPropertyType != null &&
                this._BoundPropertyType.IsEnum &&
                this._propertyResourceManager != null && this._tag != null)
            {
                //...set up autocomplete...
                this.AutoCompleteMode = AutoCompleteMode.Suggest;
                this.AutoCompleteSource = AutoCompleteSource.CustomSource;
                // Cleared so repeated calls, for example from Reset, rebuild the list rather than
                // append duplicates.
                this.AutoCompleteCustomSource.Clear();
                String[] EnumNames = Enum.GetNames(this._BoundPropertyType);

                //...add the translated enum names as an Autocomplete custom source...
                foreach (String sEnumName in EnumNames)
                {
                    String sTranslatedEnumName = Common.Core.CoreUtilities.GetTranslatedStringFromResourceId(this.DataObject.GetType(), this._BoundPropertyType.Name + "_" + sEnumName);
                    // A null translation falls back to the raw enum name, so every enum member
                    // appears in the suggestions.
                    if (sTranslatedEnumName == null)
                    {
                        this.AutoCompleteCustomSource.Add(sEnumName);
                    }
                    else
                    {
                        this.AutoCompleteCustomSource.Add(sTranslatedEnumName);
                    }
                }

                //...and parse the current enum, translating it...
                try
                {
                    // A defined member name or a numeric string parses; an undefined name throws
                    // ArgumentException, which is caught below and leaves Text unchanged.
                    String objEnumValue = Enum.Parse(this._BoundPropertyType, this._dataObject.Property[this._tag].ToString()).ToString();
                    String sTranslatedEnumValue = Common.Core.CoreUtilities.GetTranslatedStringFromResourceId(this.DataObject.GetType(), this._BoundPropertyType.Name + "_" + objEnumValue);
                        
                    //...putting it into the box.
                    this.Text = sTranslatedEnumValue;
                }
                catch (ArgumentException)
                {
                    // this means that the value we are trying to parse is a non existent enum value from a versioning perspective
                    // the control will be empty if new dialog of an older version, until the dialog is re saved
                }
            }
        }

        #endregion Helper Methods

        private void TextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Any previous error is cleared first, so only the outcome of this check stays
            // displayed.
            if (this._formErrorProvider != null)
            {
                this._formErrorProvider.SetError(this, "");
            }
            if(this.OnLocalValidation != null)
            {
                this.OnLocalValidation(sender, e);
                return;
            }
            // Range checks take precedence: a control with a range attribute never gets the IP
            // check here, although Saving still runs it.
            if (this._validityAttribute != null)
            {
                // Attribute kinds are compared by exact type.
                if (this._validityAttribute.GetType() == typeof(ControlIntegerRangeValidationAttribute))
                {
                    ControlIntegerRangeValidationAttribute tmpAttribute = this._validityAttribute as ControlIntegerRangeValidationAttribute;
                    long i;
                    // Example with Minimum 1, Maximum 10: "12" parses but is out of range, so it
                    // shows OutOfRangeErrorText and cancels only when EnableCancel is set; "abc"
                    // fails to parse and shows InvalidValueText without ever cancelling.
                    if (Int64.TryParse(this.Text, out i))
                    {
                        if (i < tmpAttribute.Minimum || i > tmpAttribute.Maximum)
                        {
                            //stop the form from exiting if enabled.
                            if (this._enableCancel)
                            {
                                e.Cancel = true;
                            }
                            if (this._formErrorProvider != null)
                            {
                                this._formErrorProvider.SetError(this, this._outOfRangeErrorText);
                            }
                        }
                    }
                    else
                    {
                        if (this._formErrorProvider != null)
                        {
                            this._formErrorProvider.SetError(this, this._invalidValueText);
                        }
                    }
                }
                if (this._validityAttribute.GetType() == typeof(ControlDecimalRangeValidationAttribute))
                {
                    ControlDecimalRangeValidationAttribute tmpAttribute = this._validityAttribute as ControlDecimalRangeValidationAttribute;
                    decimal i;
                    // Same rules as the integer case; decimal.TryParse here uses the current
                    // culture's number format.
                    if (decimal.TryParse(this.Text, out i))
                    {
                        if (i < tmpAttribute.Minimum || i > tmpAttribute.Maximum)
                        {
                            //stop the form from exiting if enabled.
                            if (this._enableCancel)
                            {
                                e.Cancel = true;
                            }
                            if (this._formErrorProvider != null)
                            {
                                this._formErrorProvider.SetError(this, this._outOfRangeErrorText);
                            }
                        }
                    }
                    else
                    {
                        if (this._formErrorProvider != null)
                        {
                            this._formErrorProvider.SetError(this, this._invalidValueText);
                        }
                    }
                }
            }
            else
            {
                if (this._validateIPAddress)
                {
                    try
                    {
                        this.Text = this.Text.Trim();
                        while (this.Text.Contains(" "))
                        {
                            this.Text = this.Text.Remove(this.Text.IndexOf(" "), 1);
                        }
                        // Empty text passes here, although Saving rejects it.
                        if (this.Text.Length > 0)
                        {
                            IPAddress.Parse(this.Text);
                        }

                    }
                    catch (System.FormatException ex)
                    {
                        if (this._enableCancel)
                        {
                            e.Cancel = true;
                        }
                        if (this._formErrorProvider != null)
                        {
                            this._formErrorProvider.SetError(this, ex.Message);
                        }
                    }
                    catch (System.ArgumentNullException ex)
                    {
                        if (this._enableCancel)
                        {
                            e.Cancel = true;
                        }
                        if (this._formErrorProvider != null)
                        {
                            this._formErrorProvider.SetError(this, ex.Message);
                        }
                    }
                }
            }
        }

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            // Any text change, including one made by code, marks the control as edited;
            // ControlChanged still reports it only for editable, enabled controls.
            this._controlChanged = true;
            if (this._formErrorProvider != null)
            {
                this._formErrorProvider.SetError(this, "");
            }
            // For numeric fields, text that does not parse as a double under the current culture
            // with any number style shows InvalidValueText at once; empty text is not checked.
            // Example: "12x" sets the error, while "12" leaves it cleared.
            if (this._numeric && !this._working && this.Text.Length > 0)
            {
                this._working = true;
                double d;
                if (!double.TryParse(this.Text, System.Globalization.NumberStyles.Any, null, out d))
                {
                    if (this._formErrorProvider != null)
                    {
                        this._formErrorProvider.SetError(this, this._invalidValueText);
                    }
                }
                this._working = false;
            }
        }

        /// <summary>
        /// Signature used to marshal change notifications onto the control's UI thread.
        /// </summary>
        private delegate void ObjectChangedDelegate(object sender, ObjectChangedEventArgs e);

        private void _dataObject_ObjectChanged(object sender, EventArgs e)
        {
            // Callbacks can arrive after disposal or before the window handle exists, and
            // BeginInvoke needs a handle, so those cases are ignored, as are controls that are not
            // both live and read-only.
            if (this.IsDisposed || this._liveData == false || this.ReadOnly == false || this.IsHandleCreated == false)
            {
                return;
            }
            try
            {
                // BeginInvoke queues ObjectChanged on the UI thread and returns at once; the cast
                // assumes the registered notification type ObjectChangedEventArgs.
                this.BeginInvoke(new ObjectChangedDelegate(this.ObjectChanged), new object[] { sender, (ObjectChangedEventArgs)e });
            }
            catch (Exception)
            {
                // Cannot do anything in this state - object has been disposed
            }
        }

        private void ObjectChanged(object sender, ObjectChangedEventArgs e)
        {
            if (this.IsHandleCreated == false)
            {
                return;
            }
            // Disposal is rechecked for each changed property because the queued call can run
            // after the control has gone away.
            for (int i = 0; i < e.ChangedProperties.Length; i++)
            {
                if (this.IsDisposed)
                {
                    return;
                }
                Common.Core.PropertyChangedEventArgs propertyEvent = e.ChangedProperties.GetValue(i) as Common.Core.PropertyChangedEventArgs;

                // Only a change to the bound field is applied: the new value is first stored in
                // the local data object, then Text is rebuilt from it.
                if (propertyEvent.Property == this._tag)
                {
                    this.DataObject.Property[this._tag] = propertyEvent.NewValue;
                    if (this._BoundPropertyType != null && this._BoundPropertyType.IsEnum)
                    {
                        //enum here
                        String sEnumValueName = Enum.Parse(this._BoundPropertyType, this.DataObject.Property[this._tag].ToString()).ToString();
                        // Example: value High of type Priority looks up "Priority_High". A
                        // translation that differs from the name is shown; otherwise the plain
                        // name is shown, and the last branch is reached only for an empty name.
                        String sEnumValue = Common.Core.CoreUtilities.GetTranslatedStringFromResourceId(this.DataObject.GetType(), this._BoundPropertyType.Name + "_" + sEnumValueName);
                        // Only translate if it is not
                        if (sEnumValue != sEnumValueName)
                        {
                            this.Text = sEnumValue;
                        }
                        else if (sEnumValueName.Length != 0)
                        {
                            this.Text = sEnumValueName;
                        }
                        else
                        {
                            // Fall back to default / initial value
                            this.Text = this.DataObject.Property[this._tag].ToString();
                        }
                    }
                    else
                    {
                        // DateTime values use the same 1970 cut-off as the load path but are
                        // always passed through ToLocalTime, whatever their Kind.
                        if (propertyEvent.NewValue is DateTime)
                        {
                            DateTime translatedTime = Convert.ToDateTime(this.DataObject.Property[this._tag]);
                            if (translatedTime == PlatformValues.MinDate || translatedTime.Year <= 1970)
                            {
                                this.Text = string.Empty;
                            }
                            else
                            {
                                this.Text = translatedTime.ToLocalTime().ToString();
                            }
                        }
                        else
                        {
                        this.Text = this.DataObject.Property[this._tag].ToString();
                    }
                }
            }
        }
        }
        private void TextBox_Disposed(object sender, System.EventArgs e)
        {
            // Mirrors the registration condition in the DataObject setter; LiveData is cleared
            // first so any notification still queued returns early in _dataObject_ObjectChanged.
            if (this.ReadOnly && this._liveData)
            {
                this._liveData = false;
                Common.ClientInterfaceLayer.ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), this._dataObject_ObjectChanged);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only wires the Validating handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.Validating += new System.ComponentModel.CancelEventHandler(this.TextBox_Validating);
        }

    }
}
