using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    #region UDFMaskedTextBoxDocumentation
    /// <summary>
    /// Name: UDFMaskedTextBox
    /// 
    /// Summary: A crossfire implementation of the .Net framework MaskedTextbox
    /// 
    /// </summary>   
    /// 
    /// Implements the UDF version of the MaskedTextbox. List all the attributes used inPropertyEditors. 
    /// 
    /// <property propertyname="DisplayMask" tagname="CF-Miscstring">
    /// Input the DisplayMask for the Property, this is the Mask that will be applied after invalid characters are entered and rejected
    /// </property>
    /// 
    /// <property propertyname="AllowSpaces" tagname="CF-Miscbool">
    /// Input the boolean for AllowSpaces for the Property, this does what you think it does, allow spaces.
    /// </property>

    #endregion
    [ToolboxBitmap(typeof(System.Windows.Forms.MaskedTextBox))]
    public class UDFMaskedTextBox : MaskedTextBox, ICrossfireUserControl, IPropertyEditorControl
    {
        private bool _designMode = false;
        private string _textCopy;
        private int _count;
        private bool _AllowSpaces = true;
        private string _MaskCopy = "";

        public UDFMaskedTextBox()
        {
            InitializeComponent();
            this.MaskInputRejected += new MaskInputRejectedEventHandler(UDFMaskedTextBox_MaskInputRejected);
        }

        /// <summary>
        /// This is the object which is bound to the control and will be used to save
        /// </summary>
        [Description("This is the object which is bound to the control and will be used to save")]
        [Category("Misc")]
        [Browsable(false)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override IDataServiceObject DataObject
        {
            get { return base.DataObject; }
            set
            {
                base.DataObject = value;
                // The text is reloaded every time the record changes, not only once at
                // initialization.
                OnBindingChanged();
            }
        }

        /// <summary>
        /// Post Constructor on the control which is executed once the control and its properties are initialized. Safe to do
        /// widget casting on it here. Needs to be virtual as sometimes control implementers will need to do initialization logic before
        /// calling base class logic.  We will not access the DataObject property in case it is set after control construction.
        /// </summary>
        public override void Initialized()
        {
            base.Initialized();
            // The binding is read again after initialization because the bindings may only be
            // complete at this point.
            this.OnBindingChanged();
        }

        #region Misc code

        ///<summary>
        /// The Text box mask can get munged from unusual characters so this holds the real mask which we resore at certain times (e.g control enter)
        ///</summary>
        public string MaskCopy
        {
            get { return _MaskCopy; }
            set { _MaskCopy = value; }
        }

        #region BindingStuff

        private void OnBindingChanged()
        {
            // Any failure while reading the binding, for example a null DataObject before it is
            // set, is swallowed so loading never throws.
            try
            {
                if (this.DataBindings != null && this.DataBindings.Count > 0)
                {
                    if (this.DataBindings[0] != null)
                    {
                        string propID = this.DataBindings[0].BindingMemberInfo.BindingField;
                        // ControlUpdateMode.Never stops the binding from pushing the source value
                        // into the control, so Text is only set here from the property and from
                        // the rejection handling.
                        this.DataBindings[0].ControlUpdateMode = ControlUpdateMode.Never;
                        // A property missing from the record leaves TextCopy and Text as they
                        // were, but ControlChanged is still cleared.
                        if (this.DataObject.Property.Contains(propID))
                        {
                            // A value that is not a string becomes null here, and the rejection
                            // handler then leaves Text as it is.
                            TextCopy = this.DataObject.Property[propID] as string;
                            this.Text = TextCopy;
                        }

                        this.ControlChanged = false;
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        #endregion


        public bool AllowSpaces
        {
            get { return _AllowSpaces; }
            set { _AllowSpaces = value; }
        }

        public bool UDFDesignMode
        {
            get { return _designMode; }
            set { _designMode = value; }
        }

        /// <summary>
        /// Internal copy of the XML Value, used to check if value has changed on exit from the control
        /// </summary>
        public string TextCopy
        {
            get { return _textCopy; }
            set { _textCopy = value; }
        }

        /// <summary>
        /// Keeps track of how many times an error happens - therfore allowing us to disallow lost data.
        /// </summary>
        public int ErrorCount
        {
            get { return _count; }
            set { _count = value; }
        }

        /// <summary>
        /// Controls the errorprovider
        /// </summary>
        public ErrorProvider ComponentErrorProvider
        {
            get { return errorProviderMaskedUDF; }
        }
        #endregion

        /// <summary>
        /// Only the first rejection after the field is entered gets past the ErrorCount check:
        /// OnEnter sets ErrorCount to 1 and nothing shown resets it to 0, so the warning is set at
        /// most while ErrorCount is still at its starting value of 0.
        /// </summary>
        void UDFMaskedTextBox_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {
            if (!UDFDesignMode)
            {
                if (ErrorCount == 0)
                {
                    try
                    {
                        // The mask is saved before it is cleared so that OnEnter can put it back
                        // if the user accepts the warning.
                        MaskCopy = this.Mask;
                        // The mask is cleared before the text is restored, otherwise the mask
                        // would alter or reject the stored value as it is written back.
                        this.Mask = "";
                        if (TextCopy != null)
                        {
                            this.Text = TextCopy;
                        }
                        // The error text carries both the stored value and the saved mask; OnEnter
                        // treats any non-empty error text as the cue to show the warning dialog.
                        errorProviderMaskedUDF.SetError(this, string.Format(Resources.UDFMaskedTextInvalid, TextCopy, MaskCopy));
                    }
                    catch
                    {
                        //Error message at property change.                       
                        //The likely error could be attempting to access a null object, or the value changes before the PIM may be expecting
                    }
                }
            }
        }

        protected override void OnEnter(System.EventArgs e)
        {
            base.OnEnter(e);

            if (!UDFDesignMode)
            {
                // Setting ErrorCount here means that, once the field has been entered, a later
                // rejection no longer clears the mask or sets the error.
                ErrorCount = 1;
                // The dialog is only shown when an earlier rejection left both a stored value and
                // an error message.
                if (TextCopy != null && TextCopy != "" && errorProviderMaskedUDF.GetError(this) != "" &&
                    errorProviderMaskedUDF.GetError(this) != null)
                {
                    DialogResult result = MessageBox.Show(string.Format(Resources.UDFMaskedTextWarning, TextCopy),
                        Resources.Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    if (result == DialogResult.Cancel)
                    {
                        //The control has a field masker applied which munges input text (so avoid when we change text)
                        this.Mask = "";
                        // Cancel keeps the mask cleared and writes back the stored value
                        // unchanged.
                        this.Text = TextCopy;
                    }
                    else
                    {
                        //The control has a field masker all applied which munges input text so we reset it it has been removed (it flicks from 
                        //Nothing back to the opposite as we type as the masker sort of guesses what mask it should be based on initial chars.
                        this.Mask = MaskCopy;
                    }
                    // Clearing TextCopy and the error together means the warning is shown at most
                    // once for each rejection.
                    TextCopy = "";
                    errorProviderMaskedUDF.SetError(this, "");
                }
                
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!this.AllowSpaces && e.KeyChar == ' ')
            {
                //Reject the space!
                e.KeyChar = (char) 0;
            }
            base.OnKeyPress(e);
        }

        #region PropertyEditorMethods

        /// <summary>
        /// Called by the property grid dialog's PropertyValueChanged event in order to adjust the ui control based on 
        /// the browser object property being edited
        /// </summary>
        /// <param name="property">UserInterfaceProperty</param>
        void IPropertyEditorControl.AdjustControl(PropertyDescriptor property)
        {
            // A null descriptor, or one without a UserInterfaceProperty attribute, keeps the
            // current DisplayMask and AllowSpaces.
            UserInterfaceProperty templateProp = (property == null) ? null : (property.Attributes[typeof(UserInterfaceProperty)] as UserInterfaceProperty);

            if (templateProp != null)
            {
                DisplayMask = templateProp.MiscString;
                AllowSpaces = templateProp.MiscBool;              
            }

            //Sets the masked text box to keep the valid text and reset to original if the mask isn't abided by.
            RejectInputOnFirstFailure = true;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Only _components is disposed here; the ErrorProvider is created in the separate
            // components container.
            if (disposing && (_components != null))
            {
                _components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows designer generated
        private IContainer _components = null;
        private System.Windows.Forms.ErrorProvider errorProviderMaskedUDF;
        private System.ComponentModel.IContainer components;

        #region Designer Generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UDFMaskedTextBox));
            this.errorProviderMaskedUDF = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderMaskedUDF)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProviderMaskedUDF
            // 
            this.errorProviderMaskedUDF.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            resources.ApplyResources(this.errorProviderMaskedUDF, "errorProviderMaskedUDF");
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderMaskedUDF)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
