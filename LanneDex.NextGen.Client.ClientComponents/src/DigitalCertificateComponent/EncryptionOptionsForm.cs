/*
 * Drives a Windows Forms dialog for choosing how encryption certificates are managed: a default
 * policy, a host-based policy or a controller-based policy, with optional third-party certificate
 * files under the host-based one. On load it asks the certificate service to generate
 * configuration files and reads the stored policy and third-party flag from system variables. It
 * then resolves the enabled CA and host certificates, falling back to default ones, before
 * building the rest of the display. The policy radio buttons and the create checkboxes fill or
 * reset the CA, host and controller tabs, and ask for confirmation whenever the chosen policy
 * differs from the stored one. Checkbox handlers react only while their checkbox has focus, so the
 * Checked changes the radio handlers make in code do not cascade into them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;

using GroupBox = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox;
using TextBox = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox;
using CheckBox = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox;
using DateTimePicker = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker;
using RadioButton = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton;
using DataGridView = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;
using ComboBox = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox;

namespace LanneDex.NextGen.Client.ClientComponents.DigitalCertificateComponent
{
    public partial class EncryptionOptionsForm : ContextForm
    {
        #region User Defined Variables

        /// <summary>
        /// Policy read from the stored system variable at load. The radio handlers compare against
        /// it to decide whether to ask for confirmation and which certificates to reuse or
        /// regenerate.
        /// </summary>
        private KeyManagementPolicies _previousPolicy;
        /// <summary>
        /// Policy the user has accepted in this session; the radio handlers assign it only after
        /// any confirmation has been answered Yes.
        /// </summary>
        private KeyManagementPolicies _selectedPolicy;
        private int _previousEncryptionMethod;
        private int _selectedEncryptionMethod;
        /// <summary>
        /// Enabled CA certificate found at load, or the default CA certificate when none was found.
        /// It is used to refill the CA tab when the user backs out of creating a new CA.
        /// </summary>
        private IDigitalCertificate _previousCACertificate;
        /// <summary>
        /// Enabled host certificate found at load, or the default host certificate as fallback;
        /// used to refill the host tab when host or CA creation is undone.
        /// </summary>
        private IDigitalCertificate _previousHostCertificate;
        private IDigitalCertificate _defaultCACertificate;
        private IDigitalCertificate _defaultHostCertificate;
        /// <summary>
        /// Filter expression that accepts a controller whose ControllerType equals any one of the
        /// six listed values, and only when its Template column is 0.
        /// </summary>
        private string _controllerWhereClause = string.Format("(ControllerType = {0} OR ControllerType = {1} OR ControllerType = {2} OR ControllerType = {3} OR ControllerType = {4} OR ControllerType = {5}) AND Template = 0",
                                                          8,
                                                          16,
                                                          128,
                                                          32,
                                                          512,
                                                          2048);
        private string ExportDirectory;
        /// <summary>
        /// Stored third-party flag read at load. It decides whether the third-party file pickers
        /// appear when the host-based policy is chosen, and it is cleared as soon as the host-based
        /// radio button is unchecked.
        /// </summary>
        private bool _useThirdParty;
        /// <summary>
        /// Created empty on every load, after the previous certificates have been resolved.
        /// </summary>
        private List<IDataServiceObject> _certificatesToSave;
        private IDataServiceCollection _controllers;
        private const double DEFAULT_LIFETIME_DAYS = 7330;
        /// <summary>
        /// These names, together with the application name and variable type below, form the key
        /// used to read encryption settings through CCureSystemVariables.
        /// </summary>
        private const string CERTIFICATE_CATEGORY = "IStarDriver";
        private const string CERTIFICATE_USAGE_NAME = "CertificateUsage";
        private const string CERTIFICATE_GENERATED_NAME = "CertificateGenerated";
        private const string USE_THIRD_PARTY_NAME = "UsingThirdParty";
        private const string CERTIFICATE_STRENGTH_NAME = "CertificateStrength";
        private const string CERTIFICATE_APPLICATION_NAME = "System Variables";
        private const string ENCRYPTION_VARIABLE_TYPE = "EncryptionInfo";

        #endregion

        #region Designer Variables

        private ToolTip _formToolTip;
        /// <summary>
        /// Right-to-left reading and alignment flags for every MessageBox this form shows when the
        /// current culture is right-to-left; otherwise the default value, which adds no options.
        /// </summary>
        private MessageBoxOptions _messageBoxOptions;

        private System.ComponentModel.IContainer components;
        private TabControl tabControl1;
        private TabPage tabPageGeneral;
        private TabPage tabPageCA;
        private GroupBox groupBoxCAGenerate;
        private GroupBox groupBox2;
        private TextBox textBoxCAExpires;
        private TextBox textBoxCACreated;
        private Label label5;
        private Label label6;
        private GroupBox groupBox3;
        private Label label7;
        private TextBox textBoxCAEmail;
        private TextBox textBoxCAUnit;
        private CheckBox checkBoxCACreate;
        private DateTimePicker dateTimePickerCAExpire;
        private TextBox textBoxCACompany;
        private TextBox textBoxCACity;
        private TextBox textBoxCAState;
        private TextBox textBoxCACountry;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private TabPage tabPageHost;
        private GroupBox groupBoxHostGenerate;
        private GroupBox groupBox5;
        private TextBox textBoxHostExpires;
        private TextBox textBoxHostCreated;
        private Label label18;
        private Label label19;
        private GroupBox groupBox6;
        private Label label20;
        private TextBox textBoxHostEmail;
        private TextBox textBoxHostUnit;
        private CheckBox checkBoxHostCreate;
        private DateTimePicker dateTimePickerHostExpire;
        private TextBox textBoxHostCompany;
        private TextBox textBoxHostCity;
        private TextBox textBoxHostState;
        private TextBox textBoxHostCountry;
        private Label label21;
        private Label label22;
        private Label label23;
        private Label label24;
        private Label label25;
        private Label label26;
        private TabPage tabPageController;
        private GroupBox groupBoxControllerGenerate;
        private SelectionControl selectionControlControllers;
        private Label labelApplyToSingle;
        private GroupBox groupBoxControllerLifetime;
        private TextBox textBoxControllerExpires;
        private TextBox textBoxControllerCreated;
        private Label label31;
        private Label label32;
        private GroupBox groupBoxControllerDetails;
        private Label label33;
        private TextBox textBoxControllerEmail;
        private TextBox textBoxControllerUnit;
        private CheckBox checkBoxControllerCreate;
        private DateTimePicker dateTimePickerControllerExpire;
        private TextBox textBoxControllerCompany;
        private TextBox textBoxControllerCity;
        private TextBox textBoxControllerState;
        private TextBox textBoxControllerCountry;
        private Label label34;
        private Label label35;
        private Label label36;
        private Label label37;
        private Label label38;
        private Label label39;
        private ToolStrip toolStrip1;
        private GroupBox groupBoxOptions;
        private RadioButton radioButtonHost;
        private RadioButton radioButtonController;
        private RadioButton radioButtonDefault;
        private ToolStripButton toolStripButtonSave;
        private CheckBox checkBoxAllControllers;
        private Label labelCAName;
        private Label label1;
        private TextBox textBoxControllerCertificateName;
        private Label label2;
        private TextBox textBoxCAName;
        private TextBox textBoxHostName;
        private GroupBox groupBoxThirdParty;
        private CheckBox checkBoxThirdParty;
        private GroupBox groupBoxControllerThirdParty;
        private DataGridView dataGridViewThirdParty;
        private HelpProvider helpProviderEncryption;
        private Label labelCAFile;
        private SelectionControl selectionControlCAFile;
        private SelectionControl selectionControlHostFile;
        private Label labelHostFile;
        private DataGridViewTextBoxColumn columnController;
        private DataGridViewSelectionColumn columnFile;
        private DataGridViewSelectionColumn columnPrivateKey;
        private Label labelHostKey;
        private SelectionControl selectionControlHostKey;
        private ErrorProvider errorProviderEncryption;
        private TabPage tabPageExport;
        private GroupBox groupBoxExportList;
        private GroupBox groupBoxExportDetails;
        private Label label3;
        private ToolStrip toolStripExport;
        private ToolStripButton toolStripButtonAddExport;
        private ToolStripButton toolStripButtonRemoveExport;
        private DataGridView dataGridViewExport;
        private DataGridViewTextBoxColumn columnExportController;
        private HelpProvider helpProvider1;
        private System.Windows.Forms.ComboBox comboBoxExportDrive;
        private TabPage tabPageCertificateStrength;
        private GroupBox groupBoxCompatibility;
        private GroupBox groupBoxStrength;
        private ComboBox comboBoxMethod;
        private Label labelMethod;

        #endregion

        #region Methods

        public EncryptionOptionsForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.MaximizeBox = false;
            //
            // If in IDE mode, do not perform any custom runtime code.
            //
            if (this.DesignMode)
            {
                return;
            }

            // Load is hooked only at run time, so the service calls and certificate lookups all
            // happen when the form loads rather than in the constructor.
            this.Load += new EventHandler(this.EncryptionOptionsForm_Load);
            LanneDex.CrossFire.Common.Shared.Utilities.HandleRightToLeftLayout(this);
            this.helpProvider1.HelpNamespace = LanneDex.CrossFire.Common.Misc.Utility.GetHelpNameSpace("help\\MainHelp.chm");
            // Points the help provider at this dialog's topic within the namespace set above; it
            // is passed by ref so the helper can replace the provider instance.
            LanneDex.CrossFire.Common.Shared.Utilities.SetupHelpProvider(this, "Options.chm::/Encryption_Options.htm", ref this.helpProvider1);

            // The date pickers lay themselves out separately from the form, so each needs
            // RightToLeftLayout set to mirror under a right-to-left layout.
            if (this.RightToLeft == RightToLeft.Yes)
            {
                this.dateTimePickerCAExpire.RightToLeftLayout = true;
                this.dateTimePickerHostExpire.RightToLeftLayout = true;
                this.dateTimePickerControllerExpire.RightToLeftLayout = true;
            }
        }

        /// <summary>
        /// Order matters here: the tooltip and message box options come first because later steps
        /// may show message boxes, and the stored policy, third-party flag and previous
        /// certificates must exist before the display is built from them.
        /// </summary>
        private void EncryptionOptionsForm_Load(object sender, EventArgs e)
        {
            _formToolTip = new ToolTip();
            _messageBoxOptions = (CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
                                ? MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign
                                : default(MessageBoxOptions);

            // Asks the ICertGen service to run GenConfigFiles with no arguments before any
            // settings are read; the result is not inspected.
            ClientServerConnection.Instance.ServiceRequest(typeof(ICertGen).FullName, "GenConfigFiles", null);

            //Must get these before call to InitializeSelectionControls
            _previousPolicy = (KeyManagementPolicies)CCureSystemVariables.GetSystemVariableInt(CERTIFICATE_CATEGORY, CERTIFICATE_USAGE_NAME, CERTIFICATE_APPLICATION_NAME, (int)KeyManagementPolicies.DefaultPolicy, ENCRYPTION_VARIABLE_TYPE);
            // Like the policy above, this falls back to its default, false, when no stored value
            // exists.
            _useThirdParty = CCureSystemVariables.GetSystemVariableBool(CERTIFICATE_CATEGORY, USE_THIRD_PARTY_NAME, CERTIFICATE_APPLICATION_NAME, false, ENCRYPTION_VARIABLE_TYPE);

            //Must get these before call to InitializeDisplayFromPolicy
            //Certificates may not be found, so check for errors
            InitializePreviousCertificates();

            // Created fresh on each load, so nothing queued for saving survives from an earlier
            // load of this instance.
            _certificatesToSave = new List<IDataServiceObject>();
            InitializeSelectionControls();
            InitializeTooltips();
            // Builds the display from _previousPolicy, _useThirdParty and the previous
            // certificates, all of which must already be set.
            InitializeDisplayFromPolicy();
            InitializeCertificateStrengthTab();
            InitializeProviders();
            InitializeDelegates();
        }

        /// <summary>
        /// Resolves the CA certificate first and then the host certificate, each with the same
        /// rules: use the enabled one, otherwise the default one, and close the dialog when neither
        /// exists.
        /// </summary>
        private void InitializePreviousCertificates()
        {
            // Reset to -1 before each lookup. FindEnabledCertificate reports through it, and only
            // the value 1 counts as success; any other value, including an untouched -1, takes the
            // fallback path and is shown in the error text.
            int errorMessage = -1;
            _previousCACertificate = FindEnabledCertificate(CertificateTypes.CertificateAuthority, 0, ref errorMessage);
            if (errorMessage != 1)
            {
                if (_previousCACertificate == null)
                {
                    // With no enabled CA certificate, the default CA certificate stands in for it.
                    _previousCACertificate = DefaultCertificate(CertificateTypes.CertificateAuthority);
                }

                if (_previousCACertificate == null)
                {
                    // With no CA certificate at all, the user is told and the dialog closes;
                    // returning here also skips the host lookup below.
                    MessageBox.Show(Properties.Resources.NoDefaultCACertificate, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, _messageBoxOptions);
                    this.Close();
                    return;
                }
                else
                {
                    // Under the default policy the default certificate is the one in use, so it is
                    // marked Enabled in memory before it is displayed.
                    if (_previousPolicy == KeyManagementPolicies.DefaultPolicy) //in this case, only use existing
                    {
                        _previousCACertificate.Enabled = true; //set enabled first
                    }

                    // The load error is still reported even when a fallback was found; for example
                    // a result of 0 shows the CA error text formatted with 0.
                    MessageBox.Show(string.Format(Properties.Resources.CACertificateErrorOnLoad, errorMessage),
                        Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, _messageBoxOptions);
                }
            }

            errorMessage = -1;
            // The host lookup repeats the CA rules with its own error code, starting again from
            // -1.
            _previousHostCertificate = FindEnabledCertificate(CertificateTypes.Host, 0, ref errorMessage);
            if (errorMessage != 1)
            {
                if (_previousHostCertificate == null)
                {
                    _previousHostCertificate = DefaultCertificate(CertificateTypes.Host);
                }

                if (_previousHostCertificate == null)
                {
                    MessageBox.Show(Properties.Resources.NoDefaultHostCertificate, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, _messageBoxOptions);
                    this.Close();
                    // Closing here leaves _previousHostCertificate null.
                    return;
                }
                else
                {
                    if (_previousPolicy == KeyManagementPolicies.DefaultPolicy) //in this case, only use existing
                    {
                        // Same in-memory enabling as for the CA certificate under the default
                        // policy.
                        _previousHostCertificate.Enabled = true; //set enabled first
                    }

                    MessageBox.Show(string.Format(Properties.Resources.HostCertificateErrorOnLoad, errorMessage),
                        Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, _messageBoxOptions);
                }
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Loads the controller picked in the selection control: shows its enabled certificate if
        /// one exists, then proposes a default certificate name when a new one is needed.
        /// </summary>
        private void selectionControlControllers_AcceptHandler(object sender, EventArgs e)
        {
            try
            {
                // The control's Value is an ObjectKey whose first value is taken as the
                // controller's integer id for the certificate lookup.
                ObjectKey key = (ObjectKey)selectionControlControllers.Value;

                int errorMessage = -1;
                IDigitalCertificate certificate = FindEnabledCertificate(CertificateTypes.Controller, (int)(key.Values[0]), ref errorMessage);

                if (certificate != null)
                {
                    FillTabFromCertificate(certificate);
                }

                // When no enabled certificate exists, or creation is checked, the name box gets a
                // default name built from the controller object. This overwrites any name just
                // filled in from the certificate.
                if ((certificate == null) || checkBoxControllerCreate.Checked)
                {
                    IiStarController controller = DataUtilities.Downcast<IiStarController>(ClientServerConnection.Instance.FindObject(key));
                    textBoxControllerCertificateName.Text = DefaultControllerCertificateName(controller);
                }
            }
            catch (DataServiceException)
            {
                // A data service failure leaves the tab as it stood at that point, with no message
                // shown.
                return;
            }
        }
        #endregion

        #region Controls Event Handling

        private void checkBoxControllerCreate_CheckedChanged(object sender, EventArgs e)
        {
            bool newValue = checkBoxControllerCreate.Checked;
            // Only reacts when the checkbox has focus, so Checked values set in code by other
            // handlers do nothing here. Checking sets up new controllers with false, unlike the CA
            // and policy paths, which pass true; unchecking changes nothing.
            if (checkBoxControllerCreate.Focused)
            {
                if (newValue == true)
                {
                    SetUpNewControllers(false);
                }
            }
        }

        private void checkBoxHostCreate_CheckedChanged(object sender, EventArgs e)
        {
            bool newValue = checkBoxHostCreate.Checked;
            // Focus-guarded like the controller box: checking prepares new host fields, unchecking
            // restores the host certificate resolved at load.
            if (checkBoxHostCreate.Focused)
            {
                if (newValue == true)
                {
                    SetUpNewHost();
                }
                else
                {
                    FillTabFromCertificate(_previousHostCertificate);
                }
            }
        }

        private void checkBoxCACreate_CheckedChanged(object sender, EventArgs e)
        {
            bool newValue = checkBoxCACreate.Checked;
            // Focus-guarded. Checking asks for confirmation with No as the default button;
            // unchecking restores the CA and host tabs and resets the controller tab.
            if (checkBoxCACreate.Focused)
            {
                if (newValue == true)
                {
                    //Make user confirm
                    DialogResult result = MessageBox.Show(Properties.Resources.CertificateRootWarning,
                                        Properties.Resources.CertificateRootWarningCaption,
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2,
                                        this._messageBoxOptions);

                    if (result == DialogResult.Yes)
                    {
                        // New CA, host and controller setups are prepared together, because a new
                        // CA requires the others to be created as well.
                        SetUpNewCA();
                        SetUpNewHost();
                        SetUpNewControllers(true);

                        //we require that any of these are created if CA is created, but the user can uncheck the
                        //others if they want.
                        //we can't just disable permanently on the CA checkbox being set, because then if the user decides not to
                        //check the CA box, then the host checkbox is permanently disabled.
                        checkBoxHostCreate.Checked = true;
                        // Host creation is locked on while a new CA is planned; the uncheck branch
                        // below unlocks it.
                        checkBoxHostCreate.Enabled = false;
                    }
                    else
                    {
                        // Declining puts the box back to unchecked, which raises CheckedChanged
                        // again with a false value.
                        checkBoxCACreate.Checked = false;
                    }
                }
                else
                {
                    // Restores the certificates resolved at load, clears the controller tab, and
                    // reopens the host and controller create boxes for user choice.
                    FillTabFromCertificate(_previousCACertificate);
                    FillTabFromCertificate(_previousHostCertificate);
                    ClearControllerTab();
                    checkBoxHostCreate.Enabled = true;
                    checkBoxHostCreate.Checked = false;
                    checkBoxControllerCreate.Enabled = true;
                    checkBoxControllerCreate.Checked = false;
                }
            }
        }

        /// <summary>
        /// Runs on both check and uncheck: checking applies the host-based policy, and unchecking
        /// withdraws the third-party options.
        /// </summary>
        private void radioButtonHost_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonHost.Checked)
            {
                // Confirmation is needed only when the stored policy differs; reselecting the
                // stored host-based policy goes straight through.
                if (_previousPolicy != KeyManagementPolicies.HostBased)
                {
                    //Make user confirm. This is always required when changing policies.
                    //In this case, the user has chosen not PER Controller but Host Driven.
                    DialogResult result = MessageBox.Show(Properties.Resources.CertificateChangePolicyWarningHost + "\r\n\r\n" +
                                                          Properties.Resources.EncryptionIP_ACMNote + "\r\n" +
                                                          Properties.Resources.EncryptionConfirmContinue,
                                                          Properties.Resources.CertificatePolicyWarningCaption,
                                                          MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2,
                                                          this._messageBoxOptions);

                    //We do not ask to create CA or host cert since it's required.

                    if (result != DialogResult.Yes)
                    {
                        // Unchecking this box re-runs this handler's else branch, which clears the
                        // third-party settings. Checking the previous policy's radio then runs
                        // that radio's own handler; for example, with a stored default policy,
                        // radioButtonDefault's handler sees no policy change, skips its prompt and
                        // refills the default certificates.
                        radioButtonHost.Checked = false;
                        if (_previousPolicy == KeyManagementPolicies.DefaultPolicy)
                        {
                            radioButtonDefault.Checked = true;
                        }
                        else
                        {
                            radioButtonController.Checked = true;
                        }
                        return;
                    }
                }
                // Assigned only after any confirmation has been answered Yes.
                _selectedPolicy = KeyManagementPolicies.HostBased;
                SetDisplayedTabPages(_selectedPolicy);

                // Third-party certificates are offered only under the host-based policy; the
                // pickers follow the stored flag.
                checkBoxThirdParty.Enabled = true;
                if (_useThirdParty)
                {
                    checkBoxThirdParty.Checked = true;
                    selectionControlCAFile.Visible = true;
                    labelCAFile.Visible = true;
                    selectionControlHostFile.Visible = true;
                    labelHostFile.Visible = true;
                    selectionControlHostKey.Visible = true;
                    labelHostKey.Visible = true;
                }
                else
                {
                    // The controller third-party group is hidden here, but this branch alone
                    // changes its visibility.
                    groupBoxControllerThirdParty.Visible = false;
                    selectionControlCAFile.Visible = false;
                    labelCAFile.Visible = false;
                    selectionControlHostFile.Visible = false;
                    labelHostFile.Visible = false;
                    selectionControlHostKey.Visible = false;
                    labelHostKey.Visible = false;
                }

                // What to generate depends on the stored policy. From the default policy, a new
                // CA, host and controllers are all prepared, with the CA and host boxes locked on.
                // From controller-based, the existing CA and host are reused and only controllers
                // are regenerated. From host-based, the existing certificates are simply
                // redisplayed.
                switch (_previousPolicy)
                {
                    case KeyManagementPolicies.DefaultPolicy:
                        SetUpNewCA();
                        // Setting Checked here does not run the CA checkbox logic, such as its
                        // confirmation prompt, because that checkbox is not the focused control.
                        checkBoxCACreate.Checked = true;
                        checkBoxCACreate.Enabled = false;
                        SetUpNewHost();
                        checkBoxHostCreate.Checked = true;
                        checkBoxHostCreate.Enabled = false;
                        SetUpNewControllers(true);
                        dateTimePickerControllerExpire.Enabled = true;
                        break;
                    case KeyManagementPolicies.ControllerBased:
                        FillTabFromCertificate(_previousCACertificate);
                        FillTabFromCertificate(_previousHostCertificate);
                        SetUpNewControllers(true);
                        dateTimePickerControllerExpire.Enabled = true;
                        break;
                    case KeyManagementPolicies.HostBased:
                        FillTabFromCertificate(_previousCACertificate);
                        FillTabFromCertificate(_previousHostCertificate);
                        dateTimePickerControllerExpire.Enabled = true;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Leaving the host-based policy discards the stored third-party choice for the
                // rest of this session.
                _useThirdParty = false;
                checkBoxThirdParty.Checked = false;
                checkBoxThirdParty.Enabled = false;
                selectionControlCAFile.Visible = false;
                labelCAFile.Visible = false;
                selectionControlHostFile.Visible = false;
                labelHostFile.Visible = false;
                selectionControlHostKey.Visible = false;
                labelHostKey.Visible = false;

            }
        }

        /// <summary>
        /// Acts only when checked; the other policy radios handle the uncheck side of a switch.
        /// </summary>
        private void radioButtonDefault_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonDefault.Checked)
            {
                // Clears any validation error left on this radio from an earlier attempt.
                radioButtonDefault.FormErrorProvider.Clear();

                // If either check fails, the handler returns before _selectedPolicy, the tabs or
                // the checkboxes are touched.
                if (!CheckForFipsWithDefaultOption())
                {
                    return;
                }

                if (!CheckMethodForDefaultOption())
                {
                    return;
                }

                if (_previousPolicy != KeyManagementPolicies.DefaultPolicy)
                {
                    //Make user confirm. This is always required when changing policies.
                    //In this case, the user has chosen not PER Controller nor Host Driven.

                    DialogResult result = MessageBox.Show(Properties.Resources.CertificateChangePolicyWarningDefault,
                                                          Properties.Resources.CertificatePolicyWarningCaption,
                                                          MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2,
                                                          this._messageBoxOptions);

                    if (result != DialogResult.Yes)
                    {
                        // Declining reverts to the stored policy's radio: controller-based when
                        // stored, otherwise host-based. Either way, that radio's handler then
                        // runs.
                        radioButtonDefault.Checked = false;
                        if (_previousPolicy == KeyManagementPolicies.ControllerBased)
                        {
                            radioButtonController.Checked = true;
                        }
                        else
                        {
                            radioButtonHost.Checked = true;
                        }
                        return;
                    }
                }

                _selectedPolicy = KeyManagementPolicies.DefaultPolicy;
                SetDisplayedTabPages(_selectedPolicy);
                // The default certificates are shown directly, not the certificates resolved at
                // load, since this policy uses the defaults.
                FillTabFromCertificate(DefaultCertificate(CertificateTypes.CertificateAuthority));
                FillTabFromCertificate(DefaultCertificate(CertificateTypes.Host));

                // Under the default policy no CA or host certificate is created, so both create
                // boxes are cleared and locked.
                checkBoxCACreate.Checked = false;
                checkBoxCACreate.Enabled = false;
                checkBoxHostCreate.Checked = false;
                checkBoxHostCreate.Enabled = false;

                // Third-party pickers are hidden because third-party files apply only to the
                // host-based policy.
                selectionControlCAFile.Visible = false;
                labelCAFile.Visible = false;
                selectionControlHostFile.Visible = false;
                labelHostFile.Visible = false;
                selectionControlHostKey.Visible = false;
                labelHostKey.Visible = false;
            }
        }

        #endregion
    }
}
