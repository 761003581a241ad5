/*
 * Binds a WinForms track bar to one field of a data service object. Initialized calls
 * LookupAttributes, which reads the field name from the first binding, takes the range, tool tip
 * and help from attributes on that member, and loads the current value. Initialized then hooks
 * ValueChanged, so later moves mark the control dirty and copy Value into Text. Saving writes
 * Value back when the control is dirty, and Validating checks Text against the range attribute.
 * LiveData and the form's tool tip, help and error providers must be set before Initialized runs,
 * because both the registration and LookupAttributes read them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    [ToolboxBitmap(typeof(System.Windows.Forms.TrackBar))]
    public sealed class TrackBar : System.Windows.Forms.TrackBar, ICrossfireUserControl
    {
        #region Class Variables
        /// <summary>
        /// Dirty flag. TrackBar_ValueChanged sets it, while Initialized and a successful or skipped
        /// Saving clear it. Saving writes only while it is true.
        /// </summary>
        private bool _controlChanged;

        private ToolTip _formToolTip;
        private HelpProvider _formHelpProvider;

        /// <summary>
        /// Read only when DataObject is assigned, so turning it on later does not register for
        /// notifications. Disposal clears it so that late notifications are ignored.
        /// </summary>
        private bool _liveData;

        private IDataServiceObject _dataObject;
        private bool _enableCancel;
        /// <summary>
        /// Empty until LookupAttributes fills it from resources. The setter ignores null or empty
        /// input, so once set it cannot be cleared back to empty.
        /// </summary>
        private string _outOfRangeErrorText = "";
        private string _invalidValueText = "";
        private ErrorProvider _formErrorProvider;

        /// <summary>
        /// Holds the range attribute found on the bound member. While it is null, Validating makes
        /// no range check.
        /// </summary>
        private object _validityAttribute;

        /// <summary>
        /// Bound field name, used both as the key into DataObject.Property and to match incoming
        /// change notifications. While it is null or empty, Saving never writes.
        /// </summary>
        private string _tag;

        private IContainer components;

        /// <summary>
        /// Signature used to marshal change notifications onto the UI thread through BeginInvoke.
        /// </summary>
        private delegate void ObjectChangedDelegate(object sender, ObjectChangedEventArgs e);
        #endregion Class Variables

        public delegate void OnLocalValidationEventHandler(object sender, CancelEventArgs e);

        /// <summary>
        /// When anything subscribes, this event replaces the built-in range check in
        /// TrackBar_Validating entirely.
        /// </summary>
        public event OnLocalValidationEventHandler OnLocalValidation;

        public TrackBar()
        {
            // Starts with the widest int range so that any value is accepted until
            // LookupAttributes narrows it from the attribute.
            Minimum = int.MinValue;
            Maximum = int.MaxValue;
            InitializeComponent();
            // Hooked so that the live-data callback is unregistered when the control is disposed.
            Disposed += TrackBar_Disposed;
        }

        /// <summary>
        /// Indicates whether the control has had its data saved
        /// </summary>
        /// <returns>A bool value indicating whether the data saved sucessfully or not.</returns>
        bool ICrossfireUserControl.Saving()
        {
            return Saving();
        }

        /// <summary>
        /// Writes Value only when the control is enabled, bound to an object and a named field, and
        /// changed. A failed write goes to the error provider if one is set and is rethrown
        /// otherwise. A caught failure keeps the dirty flag and returns false; every other path
        /// that does not rethrow clears the dirty flag and returns true.
        /// </summary>
        public bool Saving()
        {
            if (Enabled && DataObject != null)
            {
                if (_tag != null && _tag.Length > 0)
                {
                    if (_controlChanged)
                    {
                        try
                        {
                            // Value goes in as a boxed int under the bound field name. Any
                            // exception thrown by the property setter is handled below.
                            DataObject.Property[_tag] = Value;
                        }
                        catch (Exception ex)
                        {
                            if (_formErrorProvider != null)
                            {
                                _formErrorProvider.SetError(this, ex.Message);
                                // Returns before the flag is cleared at the end, so the next
                                // Saving call tries the write again.
                                return false;
                            }
                            else
                            {
                                // A bare throw keeps the original stack trace for the caller.
                                throw;
                            }
                        }
                    }
                }
            }
            _controlChanged = false;
            return true;
        }

        void ICrossfireUserControl.Initialized()
        {
            Initialized();
        }

        /// <summary>
        /// Initializes the control. After initialization the ControlChanged property is reset to false
        /// </summary>
        public void Initialized()
        {
            // Runs first so that the range, the data object and Value are loaded before Text is
            // copied from Value.
            LookupAttributes();
            Text = Value.ToString();
            if (_formErrorProvider != null)
                _formErrorProvider.SetError(this, String.Empty);

            // Subscribed after LookupAttributes has set Value, so the first load does not mark the
            // control dirty.
            ValueChanged += TrackBar_ValueChanged;
            // Also clears any dirty mark caused when a repeated call, such as Reset, reloads Value
            // while the handler is already attached.
            _controlChanged = false;
        }

        void ICrossfireUserControl.Cancel()
        {
            Cancel();
        }

        public void Cancel()
        {
            // Turns off focus blocking for later validations. Value is not restored.
            _enableCancel = false;
            if (_formErrorProvider != null)
                _formErrorProvider.SetError(this, string.Empty);
        }
        /// <summary>
        /// true if the control has changed content
        /// </summary>
        [Category("Misc"),
        Description("true if the control has changed content"),
        Bindable(true),
        DefaultValue(false),
        Browsable(false)]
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
        /// This is the tool tip object for the parent form
        /// </summary>
        [Category("Misc")]
        [Description("This is the tool tip object for the parent form")]
        [Browsable(false)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        /// This is the help provider used to display help
        /// </summary>
        [Category("Misc")]
        [Description("This is the help provider used to display help")]
        [Browsable(false)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        /// true to enable detection of object changed events
        /// </summary>
        [Category("Misc"),
        Description("true to enable detection of object changed events"),
        Bindable(true),
        DefaultValue(false)]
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
        /// This is the object which is bound to the control and will be used to save
        /// </summary>
        [Category("Misc"),
        Description("This is the object which is bound to the control and will be used to save"),
        Bindable(true),
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDataServiceObject DataObject
        {
            get
            {
                return _dataObject;
            }
            set
            {
                _dataObject = value;
                if (_dataObject != null)
                {
                    if (DataBindings.Count > 0)
                    {
                        // With ControlUpdateMode.Never, the binding no longer pushes source values
                        // into the control. Value is loaded by LookupAttributes and ObjectChanged
                        // instead.
                        DataBindings[0].ControlUpdateMode = ControlUpdateMode.Never;
                    }
                    if (_liveData)
                    {
                        // Registers for ObjectChangedEventArgs on this object's key. The
                        // notifications are limited to the bound field when a binding exists and
                        // are unfiltered (null) otherwise. This runs on every assignment while
                        // LiveData is true.
                        ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(ObjectChangedEventArgs), _dataObject.ObjectKey, _dataObject_ObjectChanged, NotificationReturn.SentOnce, (DataBindings != null && DataBindings.Count > 0) ? new string[] { DataBindings[0].BindingMemberInfo.BindingField } : null);
                    }
                }
            }
        }

        /// <summary>
        /// This is the string which will be displayed in the error provider in the case of an out of range error
        /// </summary>
        [Category("Focus"),
        Description("This is the string which will be displayed in the error provider in the case of an out of range error"),
        DefaultValue(""),
        Localizable(true)]
        public string OutOfRangeErrorText
        {
            get
            {
                return _outOfRangeErrorText;
            }
            set
            {
                // Null or empty input leaves the previous text in place.
                if (value != null && value.Length > 0)
                {
                    _outOfRangeErrorText = value;
                }
            }
        }
        /// <summary>
        /// The text to place in the errorprovider in the case of invalid input
        /// </summary>
        [Category("Focus"),
        Description("The text to place in the errorprovider in the case of invalid input"),
        DefaultValue(""),
        Localizable(true)]
        public string InvalidValueText
        {
            get
            {
                return _invalidValueText;
            }
            set
            {
                if (value != null && value.Length > 0)
                {
                    _invalidValueText = value;
                }
            }
        }

        /// <summary>
        /// Set to true to enable validation to toggle the cancel property.
        /// </summary>
        [Category("Focus"),
         Description("Set to true to enable validation to toggle the cancel property."),
         Bindable(true),
         DefaultValue(false)]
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

        [Browsable(false)]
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

        [Browsable(false)]
        bool ICrossfireUserControl.IsChanged
        {
            get
            {
                return ControlChanged;
            }
        }

        void ICrossfireUserControl.Reset()
        {
            Reset();
        }

        public void Reset()
        {
            // Reloads from the data object, discards an unsaved position and clears the error and
            // the dirty flag.
            Initialized();
        }

        private void LookupAttributes()
        {
            // Falls back to the resource messages only when no text was set.
            if (_outOfRangeErrorText == null || _outOfRangeErrorText.Length == 0)
            {
                _outOfRangeErrorText = Properties.Resources.ControlInvalidRange;
            }

            if (_invalidValueText == null || _invalidValueText.Length == 0)
            {
                _invalidValueText = Properties.Resources.ControlInvalidValue;
            }

            BindingSource bs = null;
            // Only the first binding counts. Its source must be a BindingSource holding at least
            // one item, or nothing is loaded and _tag keeps its earlier value.
            if (DataBindings.Count > 0)
            {
                bs = DataBindings[0].DataSource as BindingSource;
            }

            if (bs != null && bs.Count > 0)
            {
                _tag = DataBindings[0].BindingMemberInfo.BindingField;

                // Goes through the DataObject property so that ControlUpdateMode and the live-data
                // registration apply. If DataSource is not an IDataServiceObject, the result is
                // null.
                DataObject = bs.DataSource as IDataServiceObject;
                // Looks the field up on the current item's type, ignoring case, among public
                // instance and static members, and takes the first match.
                var mp = bs.Current.GetType().GetMember(_tag, System.Reflection.BindingFlags.IgnoreCase | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static)[0];

                if (_tag != null)
                {
                    var attributes = mp.GetCustomAttributes(false);

                    foreach (var attribute in attributes)
                    {
                        // Uses exact type comparison, so subclasses of these attributes are not
                        // recognised.
                        if (attribute.GetType() == typeof(ControlIntegerRangeValidationAttribute))
                        {
                            var ca = attribute as ControlIntegerRangeValidationAttribute;
                            _validityAttribute = attribute;

                            // The attribute bounds are cast to int because TrackBar limits are
                            // int.
                            Minimum = (int)ca.Minimum;
                            Maximum = (int)ca.Maximum;
                            // Aims for ten ticks across the range. For example, 0..100 gives 10,
                            // while a span under 10, such as 0..5, gives 0 through integer
                            // division.
                            TickFrequency = (Maximum - Minimum) / 10;
                        }
                        else if (attribute.GetType() == typeof(ToolTipTextAttribute))
                        {
                            var ttt = attribute as ToolTipTextAttribute;
                            if (_formToolTip != null)
                            {
                                // Applied only if FormToolTip was set before Initialized; the help
                                // settings below likewise need FormHelpProvider.
                                _formToolTip.SetToolTip(this, ttt.Text);
                            }
                        }
                        else if (attribute.GetType() == typeof(HelpProviderTextAttribute))
                        {
                            var htp = attribute as HelpProviderTextAttribute;
                            if (_formHelpProvider != null)
                            {
                                _formHelpProvider.SetHelpKeyword(this, htp.Keyword);
                                _formHelpProvider.SetHelpNavigator(this, htp.HelpNavigator);
                                _formHelpProvider.SetHelpString(this, htp.HelpString);
                                _formHelpProvider.SetShowHelp(this, true);
                            }
                        }
                    }
                    // An unboxing cast, so the stored value must be a boxed int.
                    Value = (int)_dataObject.Property[_tag];
                }
            }
        }

        private void TrackBar_Validating(object sender, CancelEventArgs e)
        {
            // Clears the previous message before checking again.
            if (_formErrorProvider != null)
            {
                _formErrorProvider.SetError(this, string.Empty);
            }

            if (OnLocalValidation != null)
            {
                // Passes e on so that the subscriber can cancel the focus change itself.
                OnLocalValidation(sender, e);
                return;
            }

            if (_validityAttribute != null)
            {
                if (_validityAttribute.GetType() == typeof(ControlIntegerRangeValidationAttribute))
                {
                    var ca = _validityAttribute as ControlIntegerRangeValidationAttribute;
                    long number;

                    // Text holds Value as written by Initialized and TrackBar_ValueChanged. The bounds come from
                    // the attribute, not from Minimum and Maximum.
                    if (long.TryParse(Text, out number))
                    {
                        // For example, with an attribute range of 0..100, Text "150" is out of
                        // range. Focus is held only when EnableCancel is true, but the message is
                        // shown either way.
                        if (number < ca.Minimum || number > ca.Maximum)
                        {
                            if (_enableCancel)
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
                        if (_formErrorProvider != null)
                        {
                            // A parse failure only shows a message and never cancels.
                            _formErrorProvider.SetError(this, _invalidValueText);
                        }
                    }
                }
            }
        }

        private void _dataObject_ObjectChanged(object sender, EventArgs e)
        {
            // The notification may arrive off the UI thread. BeginInvoke needs a window handle,
            // and this check skips the call when there is none.
            if (!IsDisposed && _liveData && IsHandleCreated)
            {
                try
                {
                    // Any exception, including from the cast of e, is swallowed, so the
                    // notification is dropped silently.
                    BeginInvoke(new ObjectChangedDelegate(ObjectChanged), new object[] { sender, (ObjectChangedEventArgs)e });
                }
                catch (Exception)
                {
                }
            }
        }

        private void ObjectChanged(object sender, ObjectChangedEventArgs e)
        {
            for (int i = 0; i < e.ChangedProperties.Length; i++)
            {
                // Checked on each pass because the control may be disposed between posting and
                // running.
                if (IsDisposed)
                {
                    return;
                }

                var ca = e.ChangedProperties.GetValue(i) as LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs;
                if (ca.Property == _tag)
                {
                    // Stores the new value on the data object, then reads it back. Convert.ToInt32
                    // accepts any convertible value, unlike the unboxing in LookupAttributes.
                    // Setting Value raises ValueChanged, which marks the control dirty.
                    DataObject.Property[_tag] = ca.NewValue;
                    Value = Convert.ToInt32(_dataObject.Property[_tag], System.Globalization.CultureInfo.CurrentCulture);
                }
            }
        }

        /// <summary>
        /// Only attached by Initialized, so moves before that call are not tracked.
        /// </summary>
        private void TrackBar_ValueChanged(object sender, EventArgs e)
        {
            //Dirty the control
            _controlChanged = true;

            //Update the displayed textbox
            Text = Value.ToString();
        }

        private void TrackBar_Disposed(object sender, EventArgs e)
        {
            if (_liveData)
            {
                _liveData = false;
                // Removed by the same delegate that was registered in the DataObject setter.
                ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), _dataObject_ObjectChanged);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base Dispose raises Disposed, which runs TrackBar_Disposed.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.BeginInit();
            this.Validating += new System.ComponentModel.CancelEventHandler(this.TrackBar_Validating);
            this.EndInit();

        }
        #endregion
    }
}
