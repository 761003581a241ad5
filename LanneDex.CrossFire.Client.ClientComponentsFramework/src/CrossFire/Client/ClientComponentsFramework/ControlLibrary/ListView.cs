using System;
using System.Drawing;
using System.ComponentModel;

using System.Windows.Forms; 

using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    /// <summary>
    /// Subclassed list view. The frameworks assign objects of type ICrossfireUserControl to the object. 
    /// The apply these interfaces automatically.
    /// </summary>
    [ToolboxBitmap(typeof(System.Windows.Forms.ListBox))]
    public sealed class ListView : System.Windows.Forms.ListView, ICrossfireUserControl
    {
        #region Public Members

        /// <summary>
        /// There is no setter, so this always reads false.
        /// </summary>
        [Description("true to enable detection of object changed events")]
        [Category("Misc")]
        [Bindable(true)]
        [DefaultValue(false)]
        public bool LiveData
        {
            get { return _liveData; }
        }

        /// <summary>
        /// Nothing in this class sets this to true. Only the setter does, and Saving and
        /// Initialized clear it.
        /// </summary>
        [Description("true if the control has changed content")]
        [Category("Misc")]
        [Bindable(true)]
        [DefaultValue(false)]
        [Browsable(false)]
        public bool ControlChanged
        {
            get { return _controlChanged; }
            set { _controlChanged = value; }
        }

        [Description("This is the tool tip object for the parent form")]
        [Category("Misc")]
        [Browsable(false)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public System.Windows.Forms.ToolTip FormToolTip
        {
            get { return _formToolTip; }
            set { _formToolTip = value; }
        }

        [Description("This is the help provider used to display help")]
        [Category("Misc")]
        [Browsable(false)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public System.Windows.Forms.HelpProvider FormHelpProvider
        {
            get { return _formHelpProvider; }
            set { _formHelpProvider = value; }

        }

        [Description("This is the object which is bound to the control and will be used to save")]
        [Category("Misc")]
        [Browsable(false)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDataServiceObject DataObject
        {
            get { return _dataObject; }
            set { _dataObject = value; }
        }

        [Description("This is the string which will be displayed in the error provider in the case of an out of range error")]
        [Category("Focus")]
        [DefaultValue("")]
        [Localizable(true)]
        public string OutOfRangeErrorText
        {
            get { return _outOfRangeErrorText; }
            // Null or empty input is ignored and the previous text is kept, so this text cannot be
            // cleared through the property.
            set
            {
                if (value != null && value.Length > 0)
                {
                    _outOfRangeErrorText = value;
                }
            }
        }
        [Description("The text to place in the errorprovider in the case of invalid input")]
        [Category("Focus")]
        [DefaultValue("")]
        [Localizable(true)]
        public string InvalidValueText
        {
            get { return _invalidValueText; }
            // Null or empty input is ignored. The field starts empty and is filled from resources
            // by Initialized if no text was assigned.
            set
            {
                if (value != null && value.Length > 0)
                {
                    _invalidValueText = value;
                }
            }
        }

        [Description("Set to true to enable validation to toggle the cancel property.")]
        [Category("Focus")]
        [Bindable(true)]
        [DefaultValue(false)]
        public bool EnableCancel
        {
            get { return _enableCancel; }
            set { _enableCancel = value; }
        }

        [Browsable(false)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ErrorProvider FormErrorProvider
        {
            get { return _formErrorProvider; }
            set { _formErrorProvider = value; }
        }
        #endregion 

        #region Private Members 

        /// <summary>
        /// True if the control will be live bound using the object monitor and the form helper class, otherwise false
        /// </summary>
        private bool _liveData = false;

        /// <summary>
        /// This is set to true if a user has manually changed the text in the box
        /// </summary>
        private bool _controlChanged = false;

        /// <summary>
        /// Tool tip used when binding context with session manager
        /// </summary>
        private ToolTip _formToolTip;

        /// <summary>
        /// Help provider when binding context with session manager
        /// </summary>
        private HelpProvider _formHelpProvider;

        /// <summary>
        /// Object the control is bound to
        /// </summary>
        private IDataServiceObject _dataObject = null;

        /// <summary>
        /// String to display in an out of range error
        /// </summary>
        private string _outOfRangeErrorText = Resources.ControlInvalidRange;

        /// <summary>
        /// String to display in an invalid value error
        /// </summary>
        private string _invalidValueText = string.Empty;

        /// <summary>
        /// indicates that cancel property should be turned on if validation goes wrong. 
        /// </summary>
        private bool _enableCancel = false;

        /// <summary>
        /// Reference to the error provider for this control
        /// </summary>
        private ErrorProvider _formErrorProvider = null;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion
        #region ICrossfireUserControl Interface

        #region Saving
        /// <summary>
        /// Called when the data is being saved normally, so that the control can indicate to the framework
        /// that the data is valid and that the save operation can proceed
        /// </summary>
        /// <returns>True if the control is happy with the data held, otherwise false</returns>
        bool ICrossfireUserControl.Saving()
        {
            // The explicit interface members only forward to the public methods, so the framework
            // and direct callers get the same behaviour.
            return this.Saving();
        }

        /// <summary>
        /// Called when the data is being saved normally, so that the control can indicate to the framework
        /// that the data is valid and that the save operation can proceed
        /// </summary>
        /// <returns>True if the control is happy with the data held, otherwise false</returns>
        public bool Saving()
        {
            // Nothing is validated, so this never vetoes a save. It only marks the content as
            // unchanged.
            _controlChanged = false;
            return true;
        }
        #endregion

        #region Initialized
        /// <summary>
        /// Called when all the controls attached to the form have been initialized by the framework
        /// </summary>
        void ICrossfireUserControl.Initialized()
        {
            this.Initialized();
        }

        /// <summary>
        /// Called when all the controls attached to the form have been initialized by the framework
        /// </summary>
        public void Initialized()
        {
            // Fill the error texts with resource defaults before clearing the error, so later
            // validation has text to show.
            LookupAttributes();

            if (_formErrorProvider != null)
            {
                // An empty string removes the error icon from this control.
                _formErrorProvider.SetError(this, "");
            }

            // Clearing the flag here makes the state just after initialisation the baseline for
            // IsChanged.
            _controlChanged = false;
        }
        #endregion

        #region Cancel
        /// <summary>
        /// Called when the control should cancel any changes made since the last save or
        /// initialisation operation
        /// </summary>
        void ICrossfireUserControl.Cancel()
        {
            this.Cancel();
        }

        /// <summary>
        /// Called when the control should cancel any changes made since the last save or
        /// initialisation operation
        /// </summary>
        public void Cancel()
        {
            // Cancel also switches EnableCancel off. It stays off until set again. ControlChanged
            // is left as it was, so IsChanged keeps its value across a cancel.
            _enableCancel = false;

            if (_formErrorProvider != null)
            {
                _formErrorProvider.SetError(this, string.Empty);
            }
        }
        #endregion

        #region IsChanged
        /// <summary>
        /// Property indicating whether any changes have been made by the user
        /// </summary>
        [Browsable(false)]
        bool ICrossfireUserControl.IsChanged
        {
            // Reports the flag held by ControlChanged, which only the setter raises.
            get { return ControlChanged; }
        }

        #endregion

        #region Reset
        /// <summary>
        /// Called when a user must be coerced to accept changes
        /// </summary>
        void ICrossfireUserControl.Reset()
        {
            this.Reset();
        }
        /// <summary>
        /// Called when a user must be coerced to accept changes
        /// </summary>
        public void Reset()
        {
            // Reset is the same as a fresh initialisation: defaults, cleared error and cleared
            // change flag.
            this.Initialized();
        }
        #endregion
        #endregion

        #region Public Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public ListView()
		{
			InitializeComponent();
		}
		#endregion

        #region Private Methods

        /// <summary>
        /// Only empty texts are replaced, so texts set through the properties survive repeated
        /// Initialized and Reset calls.
        /// </summary>
        private void LookupAttributes()
        {
            if (_outOfRangeErrorText == null || _outOfRangeErrorText.Length == 0)
            {
                _outOfRangeErrorText = Resources.ControlInvalidRange;
            }

            if (_invalidValueText == null || _invalidValueText.Length == 0)
            {
                _invalidValueText = Resources.ControlInvalidValue;
            }
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
