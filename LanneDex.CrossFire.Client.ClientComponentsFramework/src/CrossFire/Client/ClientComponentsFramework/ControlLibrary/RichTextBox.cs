using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    /// <summary>
    /// Control library is base control for crossfire controls.
    /// </summary>
    public class RichTextBox : System.Windows.Forms.RichTextBox, ICrossfireUserControl, ICrossfireReadOnly
    {
        // functional variables
        private bool _liveData = false;
        private bool _controlChanged = false;
        private bool _enableCancel = false;

        // form references
        private ErrorProvider _formErrorProvider;
        private ToolTip _formToolTip;
        private HelpProvider _formHelpProvider;

        // object being edited
        private IDataServiceObject _dataObject;

        // designer boilerplate
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// RichTextBox constructor
        /// </summary>
        public RichTextBox()
        {
            // Wires up the Validating handler, so it must run in every constructor.
            InitializeComponent();
        }

        /// <summary>
        /// Validating event of the RichTextBox.
        /// </summary>
        /// <param name="sender">Object that triggered the event.</param>
        /// <param name="e">Event arguments.</param>
        private void RichTextBoxValidating(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// LiveData property.
        /// </summary>
        [Description("true to enable detection of object changed events")]
        [Category("Misc")]
        [DefaultValue(false)]
        [Bindable(true)]
        public bool LiveData
        {
            get { return _liveData; }
            set { _liveData = value; }
        }

        /// <summary>
        /// ControlChanged property
        /// </summary>
        [Description("true if the control has changed content")]
        [Category("Misc")]
        [DefaultValue(false)]
        [Bindable(true)]
        [Browsable(false)]
        public bool ControlChanged
        {
            // Reports a change only while the control is editable. A read-only or disabled control
            // always reads false, but the stored flag is kept and shows again once the control is
            // editable.
            get { return !ReadOnly && Enabled && _controlChanged; }
            set { _controlChanged = value; }
        }

        /// <summary>
        /// EnableCancel property.
        /// </summary>
        [Description("Set to true to enable validation to toggle the cancel property.")]
        [Category("Focus")]
        [DefaultValue(false)]
        public bool EnableCancel
        {
            get { return _enableCancel; }
            set { _enableCancel = value; }
        }

        /// <summary>
        /// The Form's error provider (used to record errors which are not necessarily correctable by the user).
        /// </summary>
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

        /// <summary>
        /// The tooltip object.
        /// </summary>
        [Description("This is the tool tip object for the parent form")]
        [Category("Misc")]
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
        /// The help provider object.
        /// </summary>
        [Description("This is the help provider used to display help")]
        [Category("Misc")]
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
        /// DataObject property.
        /// </summary>
        [Description("This is the object which is bound to the control")]
        [Category("Misc")]
        [Browsable(false)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDataServiceObject DataObject
        {
            get { return _dataObject; }
            set { _dataObject = value; }
        }

        /// <summary>
        /// Triggered by a form when it is about to save data.
        /// </summary>
        /// <returns>True if valid and ready to save.</returns>
        bool ICrossfireUserControl.Saving()
        {
            // This control never blocks a save; it always reports itself as ready.
            return true;
        }

        /// <summary>
        /// Called by the form when all controls are initialized.
        /// </summary>
        void ICrossfireUserControl.Initialized()
        {
            // The explicit interface members forward to the public methods, so the form and direct
            // callers get the same behaviour.
            Initialized();
        }

        /// <summary>
        /// Called by the form when all controls are initialized.
        /// </summary>
        public void Initialized()
        {
            // Clears the change flag once the form has finished loading its controls, so anything
            // set during setup is not counted as a user edit.
            _controlChanged = false;
        }

        /// <summary>
        /// Triggered by a form when it cancels editing.
        /// </summary>
        void ICrossfireUserControl.Cancel()
        {
            Cancel();
        }

        /// <summary>
        /// Triggered by a form when it cancels editing.
        /// </summary>
        public void Cancel()
        {
            // Cancel turns off EnableCancel only; the change flag and the text are left untouched.
            _enableCancel = false;
        }

        /// <summary>
        /// IsChanged indicator.
        /// </summary>
        [Browsable(false)]
        bool ICrossfireUserControl.IsChanged
        {
            get
            {
                return IsChanged();
            }
        }

        /// <summary>
        /// IsChanged indicator.
        /// </summary>
        [Browsable(false)]
        public bool IsChanged()
        {
            // Goes through ControlChanged rather than the field, so the ReadOnly and Enabled
            // masking also applies to the form's change check.
            return ControlChanged;
        }

        /// <summary>
        /// Reset indicator.
        /// </summary>
        void ICrossfireUserControl.Reset()
        {
            Reset();
        }

        /// <summary>
        /// Reset indicator.
        /// </summary>
        public void Reset()
        {
            // Reset only clears the change flag through Initialized; it leaves the text as it is.
            Initialized();
        }

        /// <summary>
        /// ReadOnly mode switch.
        /// </summary>
        public void MakeReadOnly()
        {
            // Once read-only, IsChanged returns false no matter what the change flag holds.
            ReadOnly = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components stays null unless designer code creates it, hence the check; the base
            // Dispose must run either way to release the window handle.
            if (disposing && components != null)
            {
                components.Dispose();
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
            Validating += new CancelEventHandler(RichTextBoxValidating);
        }
        #endregion
    }
}
