using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Globalization;

using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    /// <summary>
    /// DomainUpDown box which also contains the property for Enumerations.
    /// </summary>
    [ToolboxBitmap( typeof( System.Windows.Forms.DomainUpDown ) )]
    public sealed class DomainUpDown : System.Windows.Forms.DomainUpDown, ICrossfireUserControl
    {
        /// <summary>
        /// An empty string means not set. LookupAttributes then fills in the resource text. The
        /// setters ignore null or empty, so a text can be replaced but not cleared.
        /// </summary>
        private string _outOfRangeErrorText = "";

        private string _invalidValueText = "";

        /// <summary>
        /// Set only by SelectedItemChanged. Saving writes back only while this is true and clears
        /// it afterwards.
        /// </summary>
        private bool _controlChanged = false;

        private ToolTip _formToolTip = null;

        private HelpProvider _formHelpProvider = null;

        private IDataServiceObject _dataObject = null;

        private bool _enableCancel = false;

        private ErrorProvider _formErrorProvider = null;

        /// <summary>
        /// Holds the range attribute found on the bound property. Once it is non-null,
        /// LookupAttributes skips its lookup, so items, tooltip and help are only read while it is
        /// still null.
        /// </summary>
        private object _validityAttribute = null;
        
        private string _tag = null;

        /// <summary>
        /// Non-null only when the bound property is an enumeration. Saving then parses Text back
        /// into that type.
        /// </summary>
        private Type _propertyType = null;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// CTOR
        /// </summary>
        public DomainUpDown()
        {
            // Disposed is hooked here so the client callback is unregistered whenever the control
            // is disposed.
            InitializeComponent();
            // Add listener for dispose - this will be called from the complex types only
            Disposed += new EventHandler( this.DomainUpDown_Disposed );
        }

        #region Events

        /// <summary>
        /// Local Validation Event Handler. If this event is called then NO CONTROL SPECIFIC event will be
        /// called. All validation is up to the listeners.
        /// </summary>
        public delegate void OnLocalValidationEventHandler( object sender, CancelEventArgs e );
        /// <summary>
        /// Event.
        /// </summary>
        public event OnLocalValidationEventHandler OnLocalValidation;


        #endregion

        #region Properties

        /// <summary>
        /// Implementation of the ControlChanged interface member
        /// </summary>
        [ Description("true if the control has changed content"),
         Browsable(false), Bindable(true), DefaultValue(false), Category("Misc") ]
        public bool ControlChanged
        {
            get
            {
                return _controlChanged;
            }
            set
            {
                _controlChanged = value;
            }
        }

        /// <summary>
        /// Implementation of the FormToolTip interface member
        /// </summary>
        [ Description("This is the tool tip object for the parent form"),
         Browsable(false), Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden ),
         Category("Misc") ]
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

        /// <summary>
        /// Implementation of the FormHelpProvider interface member
        /// </summary>
        [ Description("This is the help provider used to display help"),
         Browsable(false), Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden ),
         Category("Misc") ]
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

        /// <summary>
        /// Implementation of DataObject interface member
        /// </summary>
        [ Description("This is the object which is bound to the control and will be used to save"),
        Browsable(false), Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden ),
         Category("Misc") ]
        public IDataServiceObject DataObject
        {
            get
            {
                return _dataObject;
            }
            set
            {
                _dataObject = value;
                // Try to turn off the databindings from the designer 
                if ( _dataObject != null && this.DataBindings.Count > 0 )
                {
                    // Once a data object is assigned, the designer binding no longer pushes values
                    // into the control. The control then reads and writes the data object itself.
                    this.DataBindings[ 0 ].ControlUpdateMode = ControlUpdateMode.Never;
                }
            }
        }

        /// <summary>
        /// sets or gets the text of a range error message from the control
        /// </summary>
        [ Description("This is the string which will be displayed in the error provider in the case of an out of range error"),
        Category("Focus"), Localizable( true ), DefaultValue( "" ) ]
        public string OutOfRangeErrorText
        {
            get
            {
                return _outOfRangeErrorText;
            }
            set
            {
                if ( value != null && value.Length > 0 )
                {
                    _outOfRangeErrorText = value;
                }
            }
        }

        /// <summary>
        /// Sets or gets the text for the invalid value dialog
        /// </summary>
        [ Description("The text to place in the errorprovider in the case of invalid input"),
        Category("Focus"), Localizable( true ), DefaultValue( "" ) ]
        public string InvalidValueText
        {
            get
            {
                return _invalidValueText;
            }
            set
            {
                if ( value != null && value.Length > 0 )
                {
                    _invalidValueText = value;
                }
            }
        }

        /// <summary>
        /// sets or gets the enablecancel property. Indicates whether the validation should toggle the cancel property
        /// </summary>
        [ Description("Set to true to enable validation to toggle the cancel property."),
        Category("Focus"), Bindable( true ), DefaultValue( false ) ]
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
        /// Implementation of FormErrorProvider interface member 
        /// </summary>
        [ Browsable(false), Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden )  ]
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

        #endregion
        #region Methods

        #region Interface Implementations

        #region ICrossfireUserControl Members

        #region Public interface methods

        /// <summary>
        /// Called by the parent form to allow the control to save. The return value indicates if the form was saved ok
        /// indeed it will not save and return false if there is overlapping data in the form. If it returns true
        /// then the calling form may require a refresh.
        /// </summary>
        bool ICrossfireUserControl.Saving()
        {
            return Saving();
        }

        /// <summary>
        /// Called by the parent form in order for the control to perform additional initialisation property
        /// this happens just after the top level load event on the form.
        /// </summary>
        void ICrossfireUserControl.Initialized()
        {
            Initialized();
        }

        /// <summary>
        /// view refreshed with data object in its original state
        /// </summary>
        void ICrossfireUserControl.Cancel()
        {
            Cancel();
        }

        /// <summary>
        /// true if the control has changed
        /// </summary>
        [ Browsable(false) ]
        bool ICrossfireUserControl.IsChanged
        {
            get
            {
                return ControlChanged;
            }
        }

        /// <summary>
        /// view refreshed and all changes discarded
        /// </summary>
        void ICrossfireUserControl.Reset()
        {
            Reset();
        }

        #endregion

        #endregion
        #endregion

        /// <summary>
        /// Interface implementation for ICrossfireUserControl.Saving
        /// </summary>
        /// <returns></returns>
        public bool Saving()
        {
            // If Enabled and changed
            if ( this.Enabled && this.DataObject != null &&
                _tag != null && _tag.Length > 0 && _controlChanged )
            {
                // Writes only when enabled, bound to a data object and a tag, and changed. Enum
                // properties get Enum.Parse of the shown text, so the text must name a member.
                // Other properties are written only when no data binding remains to do it.
                try
                {
                    if ( _propertyType != null )
                    {
                        _dataObject.Property[ _tag ] = Enum.Parse( _propertyType, this.Text );
                    }
                    else
                    {
                        if ( this.DataBindings.Count == 0 )
                        {
                            _dataObject.Property[ _tag ] = this.Text;
                        }
                    }
                }
                catch ( Exception pEx )
                {
                    // A failed write is shown on the error provider, and Saving returns false
                    // with the changed flag kept. Without an error provider the exception
                    // propagates.
                    if ( _formErrorProvider != null )
                    {
                        _formErrorProvider.SetError( this, pEx.Message );
                        return false;
                    }
                    else // if no form error provider then force upper layers to handle it.
                    {
                        throw pEx;
                    }
                }
            }
            // Cleared even when nothing was written.
            _controlChanged = false;
            return true;
        }

        /// <summary>
        /// Interface implementation for ICrossfireUserControl.Initialized</summary>
        public void Initialized()
        {
            // LookupAttributes sets SelectedIndex from the data object. The handler is attached
            // after that, so the initial load is not counted as a user change.
            this.LookupAttributes();

            if ( _formErrorProvider != null )
            {
                _formErrorProvider.SetError( this, "" );
            }

            SelectedItemChanged += new EventHandler( this.DomainUpDown_SelectedItemChanged );
            // succesfully initialized the control cannot have been saved or changed at this point
            // This fuction is called when we first load this UI from the tree.  During the load we need
            // to make sure that we detect any changes in the object that we are displaying
            _controlChanged = false;
        }

        /// <summary>
        /// Interface implementation for ICrossfireUserControl.Cancel
        /// </summary>
        public void Cancel()
        {
            // Going to reload so remove error indicator
            _enableCancel = false;
            // After Cancel, out-of-range input no longer cancels validation until EnableCancel is
            // set again.
            if ( _formErrorProvider != null )
            {
                _formErrorProvider.SetError( this, string.Empty );
            }
        }

        /// <summary>
        /// Interface implementation for ICrossfireUserControl.Reset
        /// </summary>
        public void Reset()
        {
            ( ( ICrossfireUserControl )this ).Initialized();
        }
        #endregion
        #region Private

        #region database reading methods

        // Screen things
        private void LookupAttributes()
        {
            // Defaults are used only when no text was given at design time.
            if ( _outOfRangeErrorText == null || _outOfRangeErrorText.Length == 0 )
            {
                _outOfRangeErrorText = Resources.ControlInvalidRange;
            }
            if ( _invalidValueText == null || _invalidValueText.Length == 0 )
            {
                _invalidValueText = Resources.ControlInvalidValue;
            }
            if ( _validityAttribute == null )
            {
                BindingSource bs = null;
                if ( this.DataBindings.Count > 0 )
                {
                    bs = this.DataBindings[ 0 ].DataSource as BindingSource;
                }
                // Only a BindingSource holding at least one item is used. Otherwise tag, data
                // object and items stay unset.
                if ( bs != null && bs.Count > 0 )
                {
                    _tag = this.DataBindings[ 0 ].BindingMemberInfo.BindingField;
                    // Null when the source's DataSource is not an IDataServiceObject. The
                    // SelectedIndex read below uses it.
                    DataObject = bs.DataSource as IDataServiceObject;

                    // Establish the property being used
                    MemberInfo[] member = bs.Current.GetType().GetMember( _tag, BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.IgnoreCase );
                    // The member is found ignoring case on the current item's type. The enum test
                    // below uses this same property. The first match is taken.
                    PropertyInfo propInfo = member[ 0 ] as PropertyInfo;

                    #region Lookup enumeration information for this property ***
                    // Check if the bound property is an enumeration
                    if ( propInfo != null && propInfo.PropertyType.IsEnum )
                    {
                        _propertyType = propInfo.PropertyType;
                        string[] propertyNames = Enum.GetNames( _propertyType );

                        // count walks Enum.GetValues in step with Enum.GetNames. Both return the
                        // same order, so each name pairs with its value. For enum E { A = 0, B = 5
                        // }, the items get "E_A" with 0 and "E_B" with 5.
                        int count = 0;

                        foreach ( string s in propertyNames )
                        {
                            // add the enumeration, validate the crossfire value
                            EnumerationItemAttribute prop = new EnumerationItemAttribute( bs.DataSource.GetType(), _propertyType.Name + "_" + s, Convert.ToInt32( Enum.GetValues( _propertyType ).GetValue( count++ ), CultureInfo.CurrentCulture ) );
                            // SelectedIndex is later set from the stored value's position in
                            // Enum.GetValues.
                            if ( !Items.Contains( prop ) )
                            {
                                Items.Add( prop );
                            }
                        }
                    }
                    #endregion

                    // Look the property up
                    if ( _tag != null )
                    {
                        // Search for the attributes
                        object[] attributes = member[ 0 ].GetCustomAttributes( false );
                        foreach ( object attr in attributes )
                        {
                            if ( attr.GetType() == typeof( EnumerationItemAttribute ) )
                            {
                                // Enumeration attributes on the property are appended after any
                                // items built from the enum.
                                if ( !Items.Contains( attr ) )
                                {
                                    Items.Add( attr );
                                }
                            }
                            else if ( attr.GetType() == typeof( ToolTipTextAttribute ) )
                            {
                                ToolTipTextAttribute tooltip = attr as ToolTipTextAttribute;
                                // Tooltip and help apply only if the form set its provider before
                                // Initialized runs.
                                if ( _formToolTip != null )
                                {
                                    _formToolTip.SetToolTip( this, tooltip.Text );
                                }
                            }
                            else if ( attr.GetType() == typeof( ControlIntegerRangeValidationAttribute ) )
                            {
                                // If several range attributes are present, the last one read is
                                // kept.
                                _validityAttribute = attr;
                            }
                            else if ( attr.GetType() == typeof( HelpProviderTextAttribute ) )
                            {
                                HelpProviderTextAttribute helpAttr = attr as HelpProviderTextAttribute;
                                if ( _formHelpProvider != null )
                                {
                                    _formHelpProvider.SetHelpKeyword( this, helpAttr.Keyword );
                                    _formHelpProvider.SetHelpNavigator( this, helpAttr.HelpNavigator );
                                    _formHelpProvider.SetHelpString( this, helpAttr.HelpString );
                                    _formHelpProvider.SetShowHelp( this, true );
                                }
                            }
                            else if ( attr.GetType() == typeof( EnableImeAttribute ) )
                            {
                                // When both IME attributes are present, whichever is read last
                                // decides the mode.
                                this.ImeMode = ( attr as EnableImeAttribute ).Mode;
                            }
                            else if ( attr.GetType() == typeof( DisableImeAttribute ) )
                            {
                                this.ImeMode = ImeMode.Off;
                            }
                        }

                        // Get the value from database
                        if ( _dataObject != null )
                        {
                            ShowStoredValue();
                        }
                    }
                }
            }
        }
        private void ShowStoredValue()
        {
            object value = _dataObject.Property[ _tag ];
            if ( value == null )
            {
                return;
            }
            if ( _propertyType != null )
            {
                SelectedIndex = Array.IndexOf( Enum.GetValues( _propertyType ), Enum.ToObject( _propertyType, value ) );
            }
            else if ( value is int )
            {
                SelectedIndex = ( int )value;
            }
            else
            {
                Text = value.ToString();
            }
        }
        #endregion

        #region Events / Delegates / Invoked Methodes

        /// <summary>
        /// Description : The control is validated against its range nothing else can be done
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DomainUpDown_Validating( object sender, CancelEventArgs e )
        {
            // Cleared first so a passing validation leaves no stale message.
            if ( _formErrorProvider != null )
            {
                _formErrorProvider.SetError( this, "" );
            }

            // A local handler replaces the built-in range check completely, including the error
            // texts.
            if ( OnLocalValidation != null )
            {
                OnLocalValidation( sender, e );
            }
            else
            {
                if ( _validityAttribute != null && _validityAttribute.GetType() == typeof( ControlIntegerRangeValidationAttribute ) )
                {
                    ControlIntegerRangeValidationAttribute validity = _validityAttribute as ControlIntegerRangeValidationAttribute;
                    long l = 0;

                    // The range is inclusive. With Minimum 1 and Maximum 10, "10" passes and "11"
                    // shows the out-of-range text. "abc" shows the invalid-value text.
                    if ( long.TryParse( this.Text, out l ) )
                    {
                        if ( ( l < validity.Minimum ) || ( l > validity.Maximum ) )
                        {
                            // Focus is held only with EnableCancel. Otherwise the error is only
                            // marked.
                            if ( _enableCancel )
                            {
                                e.Cancel = true;
                            }
                            if ( _formErrorProvider != null )
                            {
                                _formErrorProvider.SetError( this, _outOfRangeErrorText );
                            }
                        }
                    }
                    else
                    {
                        if ( _formErrorProvider != null )
                        {
                            _formErrorProvider.SetError( this, _invalidValueText );
                        }
                        // Non-numeric text never sets Cancel, even with EnableCancel.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Event handler for text value changed event on domain up down control
        /// </summary>
        private void DomainUpDown_SelectedItemChanged( object sender, EventArgs e )
        {
            _controlChanged = true;
        }

        /// <summary>
        /// Invoked if the data object has changed up near
        /// </summary>
        private void _dataObject_ObjectChanged( object sender, EventArgs e )
        {
            // The callback can arrive after disposal or off the UI thread. BeginInvoke queues the
            // work on the UI thread. Its exceptions, such as no window handle yet, are swallowed
            // here.
            if ( this.IsDisposed ) return;
            try
            {
                if ( e is ObjectChangedEventArgs )
                {
                    this.BeginInvoke( new ObjectChangedDelegate( this.ObjectChanged ),
                        new object[] { sender, ( ObjectChangedEventArgs )e } );
                }
            }
            catch ( Exception )
            {
            }
        }

        private delegate void ObjectChangedDelegate( object sender, ObjectChangedEventArgs e );
        /// <summary>
        /// Invoked if the data object has changed
        /// </summary>
        private void ObjectChanged( object sender, ObjectChangedEventArgs e )
        {
            for ( int iter = 0; iter < e.ChangedProperties.Length; iter++ )
            {
                // Checked on each pass because the control can be disposed between queuing and
                // running.
                if ( this.IsDisposed ) return;
                LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs args = e.ChangedProperties.GetValue( iter ) as LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs;
                // Only changes to the bound property update the control. The new value is stored
                // first, then shown as its string form.
                if ( args.Property == _tag )
                {
                    // Store here - a transient DomainUpDown will NOT have its DataObject assigned AND it will not
                    // have a Bind to the control because it is perhaps not visible (i.e. in a subpanel.
                    this.DataObject.Property[ _tag ] = args.NewValue;
                    this.Text = DataObject.Property[ _tag ].ToString();
                }
            }
        }

        /// <summary>
        /// private handler for disposing this ctrl
        /// </summary>
        private void DomainUpDown_Disposed( object sender, EventArgs e )
        {
            // Unregistered only for read-only controls.
            if ( this.ReadOnly )
            {
                ClientServerConnection.Instance.UnregisterClientCallback( typeof( ObjectChangedEventArgs ), new System.EventHandler( this._dataObject_ObjectChanged ) );
            }
        }

        #endregion

        #endregion

        #region Overrides

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Windows codes

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.Validating += new CancelEventHandler( this.DomainUpDown_Validating );
        }
        #endregion
    }
}
