/*
 * Shows and edits one digital certificate object, bound field by field through
 * DigitalCertificateBindingSource. Setting DataObject stores the certificate and calls
 * ResetDataObject, which switches the controls between an editable layout for new objects and a
 * mostly read-only layout for existing ones. The Load handler filters the controller picker, names
 * a new certificate, and wires the type, controller, expiry and parent name-box handlers. While
 * default naming stays on, each type or controller change renames the certificate and copies the
 * name into the parent's nameTextBox. Saving rejects a controller certificate with no controller
 * or an expiry before creation, then copies the generate check box into the object. DataObject
 * must be set before the control loads, because the Load handler reads the certificate's state.
 */
namespace LanneDex.NextGen.Client.ClientComponents.DigitalCertificateComponent
{
    using System;
    using System.Windows.Forms;
    using System.Diagnostics;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.NextGen.Client.ClientComponents.Properties;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using LanneDex.NextGen.Common.SecurityObjects;
    using CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.Misc;
    using LanneDex.CrossFire.Common.DataServiceLayer;

    /// <summary>
    ///     The DigitalCertificateEditControl provides the edit display for a DigitalCertificate
    /// </summary>
    public partial class DigitalCertificateEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        /// <summary>
        /// Static, so one switch is shared by every instance of this control for its trace calls.
        /// </summary>
        private static System.Diagnostics.TraceSwitch _traceSwitch = new TraceSwitch("DigitalCertificateComponent", "DigitalCertificateEdit Trace Switch");
        /// <summary>
        /// Name base for a controller certificate whose ControllerID is still 0; SetDefaultName
        /// appends the next index to it.
        /// </summary>
        private string _defaultControllerCertificateName;
        /// <summary>
        /// Starts true. The name box Validated handler sets it false, after which SetDefaultName
        /// returns without renaming.
        /// </summary>
        private bool _useDefaultName;
        /// <summary>
        /// Name given to a new certificate in the Load handler; it is assigned only there and is
        /// what the name box text is compared against.
        /// </summary>
        private string _cachedName;
        /// <summary>
        /// Holds DataObject cast with as, so it is null when the assigned object is not an
        /// IDigitalCertificate.
        /// </summary>
        private IDigitalCertificate _digitalCertificate;

        /// <summary>
        ///     Initializes a new instance of the DigitalCertificateEditControl class
        /// </summary>
        public DigitalCertificateEditControl()
        {
            this._useDefaultName = true;
            // Prefix, default MAC resource and suffix joined with no separator; with prefix "P",
            // MAC "M" and suffix "S" the result is "PMS".
            this._defaultControllerCertificateName = string.Format("{0}{1}{2}", Resources.CertificateNamePrefix, Resources.CertificateDefaultMac, Resources.CertificateNameSuffix);
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In DigitalCertificateEditControl constructor"); 
            this.InitializeComponent();

            // When DesignMode reports true, the constructor stops here, so no Load handler, help
            // setup or right-to-left change is applied.
            if (this.DesignMode)
                return;

            // The Load handler reads _digitalCertificate.State, so a data object has to be
            // assigned before Load fires.
            this.Load += new System.EventHandler(this.DigitalCertificateEditControl_Load);
            // The namespace is set on helpProvider1 before SetupHelpProvider is given the topic
            // and a reference to the same provider.
            this.helpProvider1.HelpNamespace = Utility.GetHelpNameSpace("help\\MainHelp.chm");
            Utilities.SetupHelpProvider(this, "Options.chm::/Encryption_Options.htm", ref this.helpProvider1);
            // Only the date picker gets RightToLeftLayout here; the other controls keep the layout
            // set by the designer.
            if (this.RightToLeft == RightToLeft.Yes)
            {
                this.dateTimePickerExpire.RightToLeftLayout = true;
            }
        }

        /// <summary>
        ///     Gets the value for the help file location
        /// </summary>
        public string HelpNameSpace
        {
            get
            {
                // Same help file path as the one given to helpProvider1 in the constructor.
                return Utility.GetHelpNameSpace("help\\MainHelp.chm");
            }
        }

        /// <summary>
        ///     Gets the value defining HelpKeyword for this component
        /// </summary>
        public string HelpKeyWord
        {
            get
            {
                return "Digital_Certificate.htm";
            }
        }

        #region IClientComponentControlBuilder Members

        /// <summary>
        ///     Gets or sets the value for the current data object for this control
        /// </summary>
        public IDataServiceObject DataObject
        {
            // Returns the cast field, so it is null if the last value set was not an
            // IDigitalCertificate.
            get { return this._digitalCertificate; }

            set
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "New DigitalCertificate DataObject Set");
                // The field is assigned before ResetDataObject runs, because that method reads it;
                // the binding source gets the uncast value.
                this._digitalCertificate = value as IDigitalCertificate;
                this.DigitalCertificateBindingSource.DataSource = value;
                this.ResetDataObject();
            }
        }

        /// <summary>
        ///     Gets the value for the ClientComponentErrorProvider for this control
        /// </summary>
        public ErrorProvider ComponentErrorProvider
        {
            get { return this.DigitalCertificateErrorProvider; }
        }

        /// <summary>
        ///     Gets the value for the ClientComponentBindingSource for this control
        /// </summary>
        public BindingSource ComponentBindingSource
        {
            get { return this.DigitalCertificateBindingSource; }
        }

        /// <summary>
        ///     Gets the value for the ClientComponentHelpProvider for this control
        /// </summary>
        public HelpProvider ComponentHelpProvider
        {
            get { return this.DigitalCertificateHelpProvider; }
        }

        /// <summary>
        ///     Gets the value for the ClientComponentToolTip for this control
        /// </summary>
        public ToolTip ComponentToolTip
        {
            get { return this.DigitalCertificateToolTip; }
        }

        /// <summary>
        ///     Gets the ClientComponentFormBehavior object for this this component
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get 
            {
                // A new default behavior object is built on every read; nothing is stored between
                // calls.
                return new ClientComponentFormBehavior(); 
            }
        }

        #endregion

        #region IClientComponentControlEvents Members

        /// <summary>
        /// Occurs immediately after this object is saved.
        /// </summary>
        /// <param name="sender">The object where the event handler is attached</param>
        /// <param name="args">An instance of the SaveObjectEventArgs class that contains the event data</param>
        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        /// <summary>
        /// Occurs before this object is saved.
        /// </summary>
        /// <param name="sender">The object where the event handler is attached</param>
        /// <param name="args">An instance of the SaveObjectEventArgs class that contains the event data</param>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            // ControllerID 0 stands for no controller; ResetDataObject and the type and controller
            // handlers all fall back to 0. The error icon goes on the picker and the save is
            // cancelled.
            if ((this._digitalCertificate.CertificateType == CertificateTypes.Controller) && (this._digitalCertificate.ControllerID==0))
            {
                this.selectionControlController.FormErrorProvider.SetError(this.selectionControlController, Resources.CertificateBadController);
                args.CancelArgs.Cancel = true;
                return;
            }

            // An expiry earlier than creation sets an error icon on the picker and cancels the
            // save.
            if (this._digitalCertificate.CreationTime > this._digitalCertificate.ExpirationTime)
            {
                this.dateTimePickerExpire.FormErrorProvider.SetError(this.dateTimePickerExpire, Resources.BadCertificateExpirationTime);
                args.CancelArgs.Cancel = true;
                return;
            }
            // Reached only when both checks pass, so a cancelled save leaves
            // GenerateCertificateFlag unchanged.
            this._digitalCertificate.GenerateCertificateFlag = this.checkBoxGenerate.Checked;
        }

        /// <summary>
        /// Occurs when this object is cancelled. 
        /// </summary>
        /// <param name="sender">The object where the event handler is attached</param>
        /// <param name="args">An instance of the EventArgs class that contains the event data</param>
        public void Canceled(object sender, EventArgs args)
        { 
        }

        #endregion

        /// <summary>
        /// The base method is not called, so this control does not raise its own Invalidated event
        /// from here.
        /// </summary>
        protected override void OnInvalidated(InvalidateEventArgs args)
        {
        }

        /// <summary>
        /// Switches the controls between the new-object layout and the existing-object layout, then
        /// fills the time fields and the generate check box from the certificate.
        /// </summary>
        private void ResetDataObject()
        {
            if (this._digitalCertificate.State == ObjectState.New)
            {
                this.comboBoxType.Enabled = true;
                this.selectionControlController.Visible = true;
                this.labelController.Visible = true;

                this.checkBoxGenerate.Visible = true;
                this.dateTimePickerExpire.Visible = true;
                this.labelSetExpire.Visible = true;

                this.textBoxCity.ReadOnly = false;
                this.textBoxCountry.ReadOnly = false;
                this.textBoxEmail.ReadOnly = false;
                this.textBoxOrganization.ReadOnly = false;
                this.textBoxState.ReadOnly = false;
                this.textBoxUnit.ReadOnly = false;

                // Clears the picker to the key with ID 0, the no-controller value checked in
                // Saving.
                this.selectionControlController.Value = new ObjectKey(typeof(iStarController), 0);
                // Naming here runs only when this control already has focus; otherwise the Load
                // handler names the new certificate.
                if(this.ContainsFocus)
                    this.SetDefaultName();
            }
            else
            {
                // An existing certificate with no certificate bytes still offers generating; one
                // that already has bytes hides the check box.
                if (this._digitalCertificate.Certificate.Length == 0)
                    this.checkBoxGenerate.Visible = true;
                else
                    this.checkBoxGenerate.Visible = false;

                // The type cannot change once the object exists; a controller certificate shows
                // its controller but locks the picker.
                this.comboBoxType.Enabled = false;
                if (this._digitalCertificate.CertificateType == CertificateTypes.Controller)
                {
                    this.selectionControlController.Value = new ObjectKey(typeof(iStarController), this._digitalCertificate.ControllerID);
                    this.selectionControlController.Visible = true;
                    this.labelController.Visible = true;
                    this.selectionControlController.Enabled = false;
                }
                else
                {
                    this.selectionControlController.Visible = false;
                    this.labelController.Visible = false;
                }

                // Existing objects cannot change their expiry, so the picker and its label are
                // hidden and only the read-only text remains.
                this.dateTimePickerExpire.Visible = false;
                this.labelSetExpire.Visible = false;

                this.textBoxCity.ReadOnly = true;
                this.textBoxCountry.ReadOnly = true;
                this.textBoxEmail.ReadOnly = true;
                this.textBoxOrganization.ReadOnly = true;
                this.textBoxState.ReadOnly = true;
                this.textBoxUnit.ReadOnly = true;
            }

            this.textBoxCreation.Text = this._digitalCertificate.CreationTimeDisplay;
            this.textBoxExpires.Text = this._digitalCertificate.ExpirationTimeDisplay;
            this.dateTimePickerExpire.Value = this._digitalCertificate.ExpirationTime;
            // The check box is reset to checked only when generating is offered. Saving copies it
            // into GenerateCertificateFlag, so the default is to generate in that case.
            this.checkBoxGenerate.Checked = (this._digitalCertificate.State == ObjectState.New) || (this._digitalCertificate.Certificate.Length == 0);
        }

        /// <summary>
        /// Builds a name as a per-type label plus one more than the number of certificates found on
        /// the server for that type; with two CA certificates already stored, a new one becomes
        /// CACertificateName followed by "3". Does nothing for existing objects or once the user
        /// has changed the name.
        /// </summary>
        private void SetDefaultName()
        {
            if ((this._digitalCertificate.State != ObjectState.New) || (!this._useDefaultName))
                return;

            switch (this._digitalCertificate.CertificateType)
            {
                case CertificateTypes.CertificateAuthority:
                    IDataServiceCollection caCertificates = DataUtilities.Downcast<IDataServiceCollection>(ClientServerConnection.Instance.FindCollection(typeof(DigitalCertificate), "CertificateType = ?", new object[] { CertificateTypes.CertificateAuthority }));
                    int index = caCertificates.Count + 1;
                    this._digitalCertificate.Name = string.Format("{0}{1}", Resources.CACertificateName, index.ToString());
                    break;
                case CertificateTypes.Controller:
                    // Controller certificates are counted per ControllerID, so each controller has
                    // its own numbering.
                    IDataServiceCollection controllerCertificates = DataUtilities.Downcast<IDataServiceCollection>(ClientServerConnection.Instance.FindCollection(typeof(DigitalCertificate), "CertificateType = ? AND ControllerID = ?", new object[] { CertificateTypes.Controller, this._digitalCertificate.ControllerID }));
                    index = controllerCertificates.Count + 1;
                    // With no controller chosen the stored default name is used; otherwise the
                    // controller's MAC address sits between prefix and suffix.
                    if (this._digitalCertificate.ControllerID == 0)
                        this._digitalCertificate.Name = string.Format("{0}{1}", this._defaultControllerCertificateName, index.ToString());
                    else
                    {
                        // Get the controller's name
                        iStarController controller = ClientServerConnection.Instance.FindObject(typeof(iStarController), this._digitalCertificate.ControllerID, false) as iStarController;
                        // If the controller is not found, the certificate keeps its previous name.
                        if (controller != null)
                            this._digitalCertificate.Name = string.Format("{0}{1}{2}{3}", Resources.CertificateNamePrefix, controller.MACAddress, Resources.CertificateNameSuffix, index.ToString());
                    }
                    break;
                case CertificateTypes.Host:
                    IDataServiceCollection hostCertificates = DataUtilities.Downcast<IDataServiceCollection>(ClientServerConnection.Instance.FindCollection(typeof(DigitalCertificate), "CertificateType = ?", new object[] { CertificateTypes.Host }));
                    index = hostCertificates.Count + 1;
                    this._digitalCertificate.Name = string.Format("{0}{1}", Resources.HostCertificateName, index.ToString());
                    break;
                default:
                    // A type outside the three handled cases gets an empty name.
                    this._digitalCertificate.Name = string.Empty;
                    break;
            }

            // Set the dialog's namebox
            foreach (Control control in this.Parent.Controls)
                if (control.Name == "nameTextBox")
                {
                    // The new name is copied only into a sibling named nameTextBox that is a
                    // TextBox.
                    TextBox t = control as TextBox;
                    if (t != null)
                        t.Text = this._digitalCertificate.Name;
                }
        }

        /// <summary>
        /// Runs once the control loads: sets the controller filter, names a new certificate and
        /// caches that name, then attaches the change handlers.
        /// </summary>
        void DigitalCertificateEditControl_Load(object sender, System.EventArgs e)
        {
            // The picker lists only the six controller types named here, matched by their integer
            // values.
            this.selectionControlController.WhereClause = String.Format(System.Globalization.CultureInfo.CurrentCulture, "ControllerType={0} OR ControllerType={1} OR ControllerType={2} OR ControllerType={3} OR ControllerType={4} OR ControllerType={5}", (int)LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes.iStar,
                                                                                                                                                                                                                  (int)LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes.IX400,
                                                                                                                                                                                                                  (int)LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes.IR40C,
                                                                                                                                                                                                                  (int)LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes.IR32C,
                                                                                                                                                                                                                  (int)LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes.IR80CEF,
                                                                                                                                                                                                                  (int)LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes.IR80CML);
            this.selectionControlController.SetCollectionArgs(new object[] { });

            // Default naming happens before the handlers are attached, and its result becomes the
            // reference name for the Validated check.
            if (this._digitalCertificate.State == ObjectState.New)
            {
                this.SetDefaultName();
                this._cachedName = this._digitalCertificate.Name;
            }

            // Attaching these only at load means that the values ResetDataObject sets before
            // loading do not run these handlers.
            this.selectionControlController.AcceptHandler += new System.EventHandler(this.selectionControlController_AcceptHandler);
            this.comboBoxType.SelectedIndexChanged += new System.EventHandler(this.comboBoxType_SelectedIndexChanged);
            this.dateTimePickerExpire.ValueChanged += new System.EventHandler(this.dateTimePickerExpire_ValueChanged);

            // Hooks the parent's name box so a user edit can switch default naming off; Dispose
            // removes this handler.
            foreach (Control control in this.Parent.Controls)
                if (control.Name == "nameTextBox")
                {
                    TextBox t = control as TextBox;
                    if (t != null)
                        t.Validated += new System.EventHandler(this.DigitalCertificateEditControl_Validated);
                }
        }

        /// <summary>
        /// Any difference from the cached name turns default naming off for the rest of this
        /// control's life; it is never turned back on.
        /// </summary>
        void DigitalCertificateEditControl_Validated(object sender, System.EventArgs e)
        {
            if (String.Compare(this.Parent.Controls["nameTextBox"].Text, this._cachedName) != 0)
                this._useDefaultName = false;
        }

        /// <summary>
        /// Clears the error icon that Saving may have set, writes the picked time to the object,
        /// and refreshes the read-only expiry text.
        /// </summary>
        void dateTimePickerExpire_ValueChanged(object sender, System.EventArgs e)
        {
            this.dateTimePickerExpire.FormErrorProvider.Clear();
            this._digitalCertificate.ExpirationTime = this.dateTimePickerExpire.Value;
            this.textBoxExpires.Text = this._digitalCertificate.ExpirationTimeDisplay;
        }

        void comboBoxType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The selected index is mapped to the enum value at the same position in
            // Enum.GetValues, which orders values by their underlying number; index 1 gives the
            // second value, so the combo items must be listed in that order.
            CertificateTypes t = (CertificateTypes)Enum.GetValues(typeof(CertificateTypes)).GetValue(this.comboBoxType.SelectedIndex);
            if (t == CertificateTypes.Controller)
            {
                this.selectionControlController.Visible = true;
                this.labelController.Visible = true;
            }
            else
            {
                // Any type other than Controller drops the controller choice, so Saving's
                // controller check cannot fail for it.
                this.selectionControlController.Visible = false;
                this.labelController.Visible = false;
                this.selectionControlController.Text = string.Empty;
                this._digitalCertificate.ControllerID = 0;
            }

            // The type is stored before SetDefaultName, which picks its naming rule from it.
            this._digitalCertificate.CertificateType = t;
            this.SetDefaultName();
        }

        void selectionControlController_AcceptHandler(object sender, System.EventArgs e)
        {
            // Clears an earlier error from Saving, then takes the first value of the selected key
            // as the controller ID.
            this.selectionControlController.FormErrorProvider.Clear();
            if (this.selectionControlController.Value != null)
            {
                LanneDex.CrossFire.Common.Core.ObjectKey k = (ObjectKey)this.selectionControlController.Value;
                this._digitalCertificate.ControllerID = (int)k.Values[0];
            }

            // Emptied picker text overrides any key value and sets the ID back to 0, the
            // no-controller value.
            if (string.IsNullOrEmpty(this.selectionControlController.Text))
                this._digitalCertificate.ControllerID = 0;

            // Renames with the new controller's MAC address and per-controller index, unless
            // default naming is off.
            this.SetDefaultName();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The Validated handler is removed only on the disposing path and only if components
            // was created.
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In DigitalCertificateEditControl Dispose");
            if (disposing && (this.components != null))
            {
                // Remove the event handler we added to the namebox
                if (this.Parent != null)
                {
                    // Removing a newly built delegate works because delegates for the same target
                    // and method compare as equal.
                    foreach (Control control in this.Parent.Controls)
                        if (control.Name == "nameTextBox")
                        {
                            TextBox t = control as TextBox;
                            if (t != null)
                                t.Validated -= new System.EventHandler(this.DigitalCertificateEditControl_Validated);
                        }
                }

                this.components.Dispose();
            }
            // Base disposal runs on every path, whether or not the cleanup above ran.
            base.Dispose(disposing);
        }
    }
}
