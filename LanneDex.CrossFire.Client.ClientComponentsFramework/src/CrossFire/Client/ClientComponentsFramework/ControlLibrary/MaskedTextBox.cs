namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Interfaces;

    /// <summary>
    /// The edit forms' masked text box: loads its text from the property of the edited object that its first data
    /// binding names, and writes a changed text back to it when the form saves. Derived boxes (UDFMaskedTextBox)
    /// refine the loading through the virtual DataObject and Initialized.
    /// </summary>
    [ToolboxBitmap(typeof(System.Windows.Forms.MaskedTextBox))]
    public class MaskedTextBox : System.Windows.Forms.MaskedTextBox, ICrossfireUserControl
    {
        private IDataServiceObject _dataObject;
        private bool _controlChanged;
        private bool _loading;

        public MaskedTextBox()
        {
            this.TextChanged += new EventHandler(this.MaskedTextBox_TextChanged);
            this.MaskInputRejected += new MaskInputRejectedEventHandler(this.MaskedTextBox_MaskInputRejected);
        }

        /// <summary>
        /// Whether the text has changed since it was loaded.
        /// </summary>
        [Browsable(false)]
        public bool ControlChanged
        {
            get { return _controlChanged; }
            set { _controlChanged = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual IDataServiceObject DataObject
        {
            get { return _dataObject; }
            set
            {
                _dataObject = value;
                if (_dataObject != null && this.DataBindings.Count > 0)
                {
                    // The control loads itself and writes back only in Saving.
                    this.DataBindings[0].ControlUpdateMode = ControlUpdateMode.Never;
                }
            }
        }

        /// <summary>
        /// The input mask shown to the operator (for example "9999": up to four digits).
        /// </summary>
        [Category("Behavior")]
        [DefaultValue("")]
        public string DisplayMask
        {
            get { return this.Mask; }
            set { this.Mask = value; }
        }

        /// <summary>
        /// The text the box holds with nothing entered (its mask's blank form); a user defined field's value
        /// equal to it counts as blank.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue("")]
        public string BlankDefaultValue { get; set; } = string.Empty;

        [Browsable(false)]
        public ErrorProvider FormErrorProvider { get; set; }

        [Browsable(false)]
        public HelpProvider FormHelpProvider { get; set; }

        [Browsable(false)]
        public ToolTip FormToolTip { get; set; }

        // The text put in the error provider when the mask rejects a typed character (107's
        // output screen); as with TextBox, null or empty input is ignored.
        private string _invalidValueText = string.Empty;

        [Localizable(true)]
        public string InvalidValueText
        {
            get { return _invalidValueText; }
            set
            {
                if (value != null && value.Length > 0)
                {
                    _invalidValueText = value;
                }
            }
        }

        private void MaskedTextBox_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {
            if (this.FormErrorProvider != null && _invalidValueText.Length > 0)
            {
                this.FormErrorProvider.SetError(this, _invalidValueText);
            }
        }

        [Browsable(false)]
        public bool IsChanged
        {
            get { return _controlChanged; }
        }

        /// <summary>
        /// Loads the text of the bound property of the edited object.
        /// </summary>
        public virtual void Initialized()
        {
            BindingSource bindingSource = this.DataBindings.Count > 0 ? this.DataBindings[0].DataSource as BindingSource : null;
            if (bindingSource != null && bindingSource.Count > 0 && _dataObject == null)
            {
                this.DataObject = bindingSource.DataSource as IDataServiceObject;
            }
            string property = this.BoundProperty;
            if (_dataObject != null && property != null && _dataObject.Property.Contains(property))
            {
                object value = _dataObject.Property[property];
                _loading = true;
                try
                {
                    this.Text = value == null ? string.Empty : value.ToString();
                }
                finally
                {
                    _loading = false;
                }
            }
            if (this.FormErrorProvider != null)
            {
                this.FormErrorProvider.SetError(this, string.Empty);
            }
            _controlChanged = false;
        }

        /// <summary>
        /// Writes a changed text back to the bound property; false when the object refuses it and an error provider shows why.
        /// </summary>
        public virtual bool Saving()
        {
            string property = this.BoundProperty;
            if (!this.ReadOnly && this.Enabled && _dataObject != null && property != null && _controlChanged)
            {
                try
                {
                    _dataObject.Property[property] = this.Text;
                }
                catch (Exception ex)
                {
                    if (this.FormErrorProvider == null)
                    {
                        throw;
                    }
                    this.FormErrorProvider.SetError(this, ex.Message);
                    return false;
                }
            }
            return true;
        }

        public virtual void Cancel()
        {
            if (this.FormErrorProvider != null)
            {
                this.FormErrorProvider.SetError(this, string.Empty);
            }
        }

        public virtual void Reset()
        {
            this.Initialized();
        }

        private string BoundProperty
        {
            get { return this.DataBindings.Count > 0 ? this.DataBindings[0].BindingMemberInfo.BindingField : null; }
        }

        private void MaskedTextBox_TextChanged(object sender, EventArgs e)
        {
            if (!_loading)
            {
                _controlChanged = true;
            }
        }
    }
}
