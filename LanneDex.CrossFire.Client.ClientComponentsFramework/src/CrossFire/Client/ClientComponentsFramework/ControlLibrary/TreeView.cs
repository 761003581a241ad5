/*
 * A WinForms tree view that takes part in a form's initialize, validate and save cycle through
 * ICrossfireUserControl. Initialized reads the control's first data binding to find a data object
 * and a bound field name. It then applies attributes found on that field: integer range
 * validation, tool tip, help and IME mode. Selecting a node marks the control changed, and Saving
 * writes the selected node's text into the data object's property of that name before clearing the
 * flag. On Validating, a subscriber to OnLocalValidation takes over; otherwise a range attribute
 * checks Text and sets the error provider. Initialized must run before Saving can write anything,
 * since it supplies the field name.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    /// <summary>
    /// A Simple Treeview
    /// </summary>
    [ToolboxBitmap(typeof(System.Windows.Forms.TreeView))]
    public sealed class TreeView : System.Windows.Forms.TreeView, ICrossfireUserControl
    {
        #region delegates

        /// <summary>
        /// Event handler declaration
        /// </summary>
        public delegate void OnLocalValidationEventHandler(object sender, System.ComponentModel.CancelEventArgs e);

        #endregion

        #region members
        /// <summary>
        /// Starts empty and is filled from the resources in LookupAttributes when nothing was
        /// assigned through OutOfRangeErrorText.
        /// </summary>
        private string _outOfRangeErrorText = "";
        private string _invalidValueText = "";
        /// <summary>
        /// Set by TreeView_AfterSelect and cleared by Saving and Initialized; the interface exposes
        /// it as IsChanged.
        /// </summary>
        private bool _controlChanged;
        private System.Windows.Forms.ToolTip _formToolTip;
        private System.Windows.Forms.HelpProvider _formHelpProvider;
        /// <summary>
        /// The object Saving writes into. LookupAttributes sets it from the binding source's
        /// DataSource, or it can be assigned through DataObject.
        /// </summary>
        private IDataServiceObject _dataObject;
        private bool _enableCancel;
        private System.Windows.Forms.ErrorProvider _formErrorProvider;
        /// <summary>
        /// Holds the last ControlIntegerRangeValidationAttribute found on the bound member;
        /// TreeView_Validating acts only on that type.
        /// </summary>
        private object _validityAttribute;
        /// <summary>
        /// Name of the bound field taken from the first data binding, used as the property key in
        /// Saving; unrelated to Control.Tag.
        /// </summary>
        private string _tag;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region constructor
        public TreeView()
        {
            // Only subscribes TreeView_Validating to Validating.
            InitializeComponent();
        }
        #endregion

        #region public properties

        /// <summary>
        /// determine if user has selected a different node
        /// </summary>
        [Description("true if the control has changed content"), Category("Misc"), Bindable(true), System.ComponentModel.DefaultValue(false), Browsable(false)]
        public bool ControlChanged
        {
            get { return _controlChanged; }
            set { _controlChanged = value; }
        }

        /// <summary>
        /// The form tool tip
        /// </summary>
        [Description("This is the tool tip object for the parent form"), Category("Misc"), Browsable(false), Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ToolTip FormToolTip
        {
            get { return _formToolTip; }
            set { _formToolTip = value; }
        }

        /// <summary>
        /// The form help provider
        /// </summary>
        [Description("This is the help provider used to display help"), Category("Misc"), Browsable(false), Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public HelpProvider FormHelpProvider
        {
            get { return _formHelpProvider; }
            set { _formHelpProvider = value; }
        }

        /// <summary>
        /// The associated data object, usually set by for instance a combo box
        /// </summary>
        [Description("This is the object which is bound to the control and will be used to save"), Category("Misc"), Browsable(false), Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDataServiceObject DataObject
        {
            get { return _dataObject; }
            set { _dataObject = value; }
        }

        /// <summary>
        /// The text to place in the errorprovider in the case of an out of range value
        /// </summary>
        [Description("This is the string which will be displayed in the error provider in the case of an out of range error"), Category("Focus"), DefaultValue(""), Localizable(true)]
        public string OutOfRangeErrorText
        {
            get { return _outOfRangeErrorText; }
            set
            {
                // Null and empty values are ignored, so once the text is set it cannot be cleared;
                // an unset text is later filled with the resource default.
                if (value != null && value.Length > 0)
                {
                    _outOfRangeErrorText = value;
                }
            }
        }


        /// <summary>
        /// The text to place in the errorprovider in the case of invalid input
        /// </summary>
        [Description("The text to place in the errorprovider in the case of invalid input"), Category("Focus"), DefaultValue(""), Localizable(true)]
        public string InvalidValueText
        {
            get { return _invalidValueText; }
            set
            {
                // Same rule as OutOfRangeErrorText: null or empty keeps the previous text.
                if (value != null && value.Length > 0)
                {
                    _invalidValueText = value;
                }
            }
        }

        /// <summary>
        /// when InvalidValueText or OutOfRangeErrorText has text EnableCancel will toggle Cancel
        /// </summary>
        [Description("Set to true to enable validation to toggle the cancel property."), Category("Focus"), Bindable(true), DefaultValue(false)]
        public bool EnableCancel
        {
            // Only the out-of-range branch of validation reads this; unparsable text never blocks
            // focus.
            get { return _enableCancel; }
            set { _enableCancel = value; }
        }

        /// <summary>
        /// the form error provider
        /// </summary>
        [Browsable(false), Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ErrorProvider FormErrorProvider
        {
            get { return _formErrorProvider; }
            set { _formErrorProvider = value; }
        }

        #endregion

        #region local interface implementation

        /// <summary>
        /// Local interface implementation, save changes
        /// </summary>
        bool ICrossfireUserControl.Saving()
        {
            return Saving();
        }

        public bool Saving()
        {
            // All six conditions must hold; for example a disabled control or no selected node
            // writes nothing, yet the flag is still cleared and true returned.
            if (Enabled && DataObject != null && _tag != null && _tag.Length > 0 && _controlChanged && SelectedNode != null)
            {
                // Stores the node's display text, not its Name or Tag.
                _dataObject.Property[_tag] = SelectedNode.Text;
            }
            _controlChanged = false;
            // Always true, so this control never stops the caller's save.
            return true;
        }

        /// <summary>
        /// Local interface implementation, initialize control
        /// </summary>
        void ICrossfireUserControl.Initialized()
        {
            Initialized();
        }

        public void Initialized()
        {
            // Runs first so the field name, data object and attribute settings exist before the
            // error is cleared and the flag reset.
            LookupAttributes();

            if (_formErrorProvider != null)
            {
                // Clears any error left from an earlier validation.
                _formErrorProvider.SetError(this, "");
            }
            // Subscribed here rather than in the constructor, so selections before Initialized do
            // not mark the control changed.
            AfterSelect += new TreeViewEventHandler(TreeView_AfterSelect);
            // Leaves the control reporting no change right after initialization.
            _controlChanged = false;
        }

        /// <summary>
        /// Local interface implementation, cancel validation
        /// </summary>
        void ICrossfireUserControl.Cancel()
        {
            Cancel();
        }

        public void Cancel()
        {
            // Turns off focus blocking for later validations until EnableCancel is set again; the
            // error text is also cleared.
            _enableCancel = false;
            if (_formErrorProvider != null)
            {
                _formErrorProvider.SetError(this, "");
            }
        }

        [Browsable(false)]
        bool ICrossfireUserControl.IsChanged { get { return ControlChanged; } }

        void ICrossfireUserControl.Reset()
        {
            Reset();
        }

        public void Reset()
        {
            // Reset reruns the whole initialization, including the attribute lookup.
            Initialized();
        }

        #endregion

        #region private helper methods

        private void LookupAttributes()
        {
            // Default texts come from the client resources only when none were given.
            if (_outOfRangeErrorText == null || _outOfRangeErrorText.Length == 0)
            {
                _outOfRangeErrorText = Properties.Resources.ControlInvalidRange;
            }
            if (_invalidValueText == null || _invalidValueText.Length == 0)
            {
                _invalidValueText = Properties.Resources.ControlInvalidValue;
            }

            BindingSource source = null;
            // Only the first binding is examined; any others are ignored.
            if (DataBindings.Count != 0)
            {
                // The as-cast yields null when the source is not a BindingSource, which skips the
                // rest.
                source = DataBindings[0].DataSource as System.Windows.Forms.BindingSource;
            }
            // A non-empty source is needed so that source.Current has an item whose type can be
            // inspected.
            if (source != null && source.Count != 0)
            {
                // The BindingSource's DataSource, not its current item, becomes the data object;
                // it is null if it does not implement IDataServiceObject.
                _dataObject = source.DataSource as IDataServiceObject;
                _tag = DataBindings[0].BindingMemberInfo.BindingField;

                // Looks the field up on the current item's runtime type ignoring case, so a
                // binding field "name" matches a member "Name"; the first match is used.
                MemberInfo mi = source.Current.GetType().GetMember(_tag, BindingFlags.Instance | BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase)[0];
                if (_tag != null)
                {
                    // Passing false leaves out inherited attributes.
                    object[] attrs = mi.GetCustomAttributes(false);
                    foreach (object o in attrs)
                    {
                        // Exact type comparisons, so subclasses of these attributes are not
                        // recognised; a later range attribute replaces an earlier one.
                        if(o.GetType() == typeof(ControlIntegerRangeValidationAttribute))
                        {
                            _validityAttribute = o;
                        }
                        else if (o.GetType() == typeof(ToolTipTextAttribute))
                        {
                            ToolTipTextAttribute tattr = o as ToolTipTextAttribute;
                            if (tattr != null)
                            {
                                if (_formToolTip != null)
                                {
                                    // The tool tip is applied only if FormToolTip was assigned
                                    // before Initialized.
                                    _formToolTip.SetToolTip(this, tattr.Text);
                                }
                            }
                        }
                        else if (o.GetType() == typeof(HelpProviderTextAttribute))
                        {
                            HelpProviderTextAttribute hattr = o as HelpProviderTextAttribute;
                            if (hattr != null)
                            {
                                if (_formHelpProvider != null)
                                {
                                    // Help is wired only if FormHelpProvider was assigned before
                                    // Initialized; keyword, navigator and string all come from the
                                    // attribute.
                                    _formHelpProvider.SetHelpKeyword(this, hattr.Keyword);
                                    _formHelpProvider.SetHelpNavigator(this, hattr.HelpNavigator);
                                    _formHelpProvider.SetHelpString(this, hattr.HelpString);
                                    _formHelpProvider.SetShowHelp(this, true);
                                }
                            }
                        }
                        else if (o.GetType() == typeof(EnableImeAttribute))
                        {
                            // EnableImeAttribute supplies the mode, while DisableImeAttribute
                            // below always switches IME off.
                            ImeMode = (o as EnableImeAttribute).Mode;
                        }
                        else if (o.GetType() == typeof(DisableImeAttribute))
                        {
                            ImeMode = ImeMode.Off;
                        }
                    }
                }
            }
        }

        #endregion

        #region events
        /// <summary>
        /// Event generated when the control needs to be validated by local logic(not the local validating event).
        /// An example when this is needed is when an Infragistics NumericEditor shall be validated because
        /// of that it is not well behaved concerning entered value/input format.
        /// 
        /// The event is absolutely optional to use for the library user
        /// </summary>
        public event OnLocalValidationEventHandler OnLocalValidation;

        #endregion event handlers
        /// <summary>
        /// Handles the control's own Validating event, wired in InitializeComponent.
        /// </summary>
        private void TreeView_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (_formErrorProvider != null)
            {
                // Clearing first means a value that passes leaves no stale error shown.
                _formErrorProvider.SetError(this, "");
            }
            if (OnLocalValidation != null)
            {
                // A subscriber replaces the built-in check entirely and may set Cancel on the same
                // arguments.
                OnLocalValidation.Invoke(sender, e);
            }
            else
            {
                if (_validityAttribute != null && _validityAttribute.GetType() == typeof(LanneDex.CrossFire.Common.Shared.ControlIntegerRangeValidationAttribute))
                {
                    LanneDex.CrossFire.Common.Shared.ControlIntegerRangeValidationAttribute ctrlIntegerRange = _validityAttribute as ControlIntegerRangeValidationAttribute;

                    int number;
                    // Checks the control's Text. With Minimum 1 and Maximum 10, "12" parses to 12
                    // > 10, giving the out-of-range text and cancelling if enabled; "abc" fails to
                    // parse and shows the invalid-value text without blocking focus.
                    if (int.TryParse(Text, out number))
                    {
                        if (number < ctrlIntegerRange.Minimum || number > ctrlIntegerRange.Maximum)
                        {
                            if (_enableCancel == true)
                            {
                                e.Cancel = true;         // block the focus change from happening 	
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
                            _formErrorProvider.SetError(this, _invalidValueText);
                        }
                    }
                }
            }
        }

        void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Any selection, including one set from code, marks the control changed.
            _controlChanged = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, not from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer Generated

        private void InitializeComponent()
        {
            this.Validating += new System.ComponentModel.CancelEventHandler(this.TreeView_Validating);
        }


        #endregion

    }
}
