/*
 * Provides the editor for CC8x-style, iStar and APC reader objects: it binds a reader to its tabs,
 * shapes the layout for each reader kind and checks the edits before they are saved. Setting
 * DataObject keeps two typed views of the same object, gives a new reader its default controller
 * class and points the binding sources at it. The Load handler, attached only at run time, records
 * the PIN schedule, then removes tabs and shows or hides controls by reader class, reader type,
 * high-assurance support and controller firmware, and finally wires handlers and fills the pages.
 * Template readers stop after the connection info is set up. Saving copies unbound UI state into
 * the reader, rejects bad trigger actions and too many card formats by cancelling through
 * args.CancelArgs, and then stores the PIN requirement. The touchscreen card-type grid enables its
 * move buttons from the current row's position and configured flag.
 */
namespace LanneDex.NextGen.Client.ClientComponents.ReaderComponent
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.ClientComponents;
    using LanneDex.CrossFire.Client.ClientComponents.GroupsUtilities;
    using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common;
    using LanneDex.CrossFire.Common.Actions;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Objects;    
    using LanneDex.NextGen.Client.ClientComponents.Properties;
    using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using LanneDex.NextGen.Common.SecurityObjects;

    /// <summary>
    /// CC8xReaderEditControl Control class
    /// </summary>
    public partial class CC8xReaderEditControl : ReaderEditControl, ISupportedCommonTabs
    {
        /// <summary>
        /// CC8 Reader object
        /// </summary>
        protected ICC8xReader _thisCC8xReader;

        /// <summary>
        /// iState Reader object
        /// </summary>
        protected IiStarReader _thisiStarReader;

        private const string _tamperStatus = "TamperStatus";

        /// <summary>
        /// PINTimeSpecID as it was when Load ran; SaveKeypadPinRequirements compares the current
        /// value with it and creates a schedule/time-zone pair action item only when the two
        /// differ.
        /// </summary>
        private int _oldPINTimeSpecID;
        private const string _tamperWhereClause = "(ObjectID = 2 or ObjectID >= 5000)";

        private Dictionary<string, string> LanguageDictionary = new Dictionary<string, string>();
        private Dictionary<int, string> dimValuesDictionary = new Dictionary<int, string>();

        /// <summary>
        /// Nullable, so an unset controller type stays distinct from every ControllerTypes value.
        /// </summary>
        private ControllerTypes? _iStarControllerType;

        private bool _readerAssociatedWithElevator;

        /// <summary>
        /// Maintenance Mode values translated into checkbox logic
        /// </summary>
        protected System.Windows.Forms.CheckBox maintenanceModeCheckBox;

        /// <summary>
        /// Row limit for dataGridViewCardTypes; UpdateTouchscreenButtonState only turns on move
        /// buttons when the row count is this value or one less.
        /// </summary>
        private const int MAXCARDTYPEROWS = 5;
        /// <summary>
        /// Column indexes into a card-type row; the CONFIGUREDCOLUMN cell holds an int, and the
        /// value 1 marks a row that may be moved.
        /// </summary>
        private const int CARDTYPECOLUMN = 0;
        private const int CONFIGUREDCOLUMN = 1;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBoxReaderOptions;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboBoxLEDControl;
        private System.Windows.Forms.Label labelLEDControl;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxBeepOnCardRead;
        private System.Windows.Forms.Label labelAddress;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxAddress;
        private System.Windows.Forms.TabPage tabPageAfterHours;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxAfterHours;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionControlAfterHoursSchedule;
        private System.Windows.Forms.Label labelAfterHoursSchedule;
        private System.Windows.Forms.Label labelAfterHoursGroup;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionControlAfterHoursGroup;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxEnablingReader;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxEnabledBy;
        private System.Windows.Forms.Label labelEnabledBy;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxScramble;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxBeepOnKeypress;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboBoxLanguage;
        private System.Windows.Forms.Label labelLanguage;
        private System.Windows.Forms.GroupBox groupBoxClearanceFilter;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboBoxDefaultClearanceFilterLevel;
        private System.Windows.Forms.Label labelClearanceFilter;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxDualAuthenticationEnabled;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboBoxDateFormat;
        private System.Windows.Forms.Label labelDateFormat;
        private System.Windows.Forms.Label labelTime;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboBoxTime;
        private System.Windows.Forms.Label labelHourClock;
        private System.Windows.Forms.TabPage tabHASettings;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxHAReaderSettings;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox _groupBoxHighAssuranceOperationMode;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox _groupBoxHASecureMode;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox _checkBoxHASecureBiometrics;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox _checkBoxHASecureCardPIN;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox _checkBoxHASecurePAK;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox _checkBoxHASecureCAK;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox _checkBoxHASecureCHUID;
        private System.Windows.Forms.GroupBox _groupBoxNormalMode;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox _checkBoxNormalBiometrics;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox _checkBoxNormalCardPIN;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox _checkBoxHANormalPAK;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox _checkBoxHANormalCAK;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox _checkBoxHANormalCHUID;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxEnableInstallMode;
        private System.Windows.Forms.TabPage tabPageTouchscreen;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxTouchscreen;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpDownBrightnessAutoDim;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboBoxAutoDimTimeout;
        private System.Windows.Forms.Label labelDimmerPercent;
        private System.Windows.Forms.Label labelShutdownTimeout;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxCardTypes;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewCardTypes;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnConfigured;
        private System.Windows.Forms.ToolStrip toolStripTouchscreenCardTypes;
        private System.Windows.Forms.ToolStripButton toolStripButtonCardTypeUp;
        private System.Windows.Forms.ToolStripButton toolStripButtonCardTypeMoveDown;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxOSDPSecureChannelEnabled;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxHAReader;

        /// <summary>
        /// CC8XReaderEditControl constructor
        /// </summary>
        public CC8xReaderEditControl()
        {
            // The switch is created before InitializeComponent, so it is named from this.Name as
            // it stands at that point; the DataObject setter writes trace output through it.
            _trace = new TraceSwitch(this.Name, "Reader Editor");
            this.InitializeComponent();
            // In the designer no reader is bound, and the Load handler dereferences
            // _thisCC8xReader without a null test, so the handler is hooked up only at run time.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                this.Load += new EventHandler(this.CC8xReaderEditControl_Load);
            }
        }

        /// <summary>
        /// Gets or sets the DataObject to bind to.
        /// </summary>
        public override IDataServiceObject DataObject
        {
            get
            {
                // Returns the ICC8xReader view, so an object that does not implement ICC8xReader
                // reads back as null even though it was passed on to the base class.
                return _thisCC8xReader;
            }

            set
            {
                Trace.WriteLineIf(_trace.TraceInfo, "New Reader DataObject Set");

                // Two views of one object: either can be null, and code elsewhere tests
                // _thisiStarReader != null to choose iStar-only behaviour; the next lines read
                // _thisCC8xReader.State without a null test, so the value has to implement
                // ICC8xReader.
                _thisCC8xReader = value as ICC8xReader;
                _thisiStarReader = value as IiStarReader;

                // Hold off data binding until after the base class has been initialized
                base.DataObject = value;

                // Saving later reads the ControllerOptionsAttribute of ControllerClassType to find
                // MaxCardFormats, so a new reader needs a class type before it is edited.
                if (_thisCC8xReader.State == ObjectState.New)
                {
                    // Use the default ControllerClassType to set the type ahead of binding
                    _thisCC8xReader.ControllerClassType = _thisCC8xReader.ControllerClassTypeDefault;
                }

                // The options group does not apply to APC readers; Load hides it again through
                // Visible for the same class.
                if (_thisCC8xReader.ClassType == typeof(ApcReader))
                {
                    this.groupBoxReaderOptions.Hide();
                }

                // Each typed binding source gets null when the reader is not that concrete class;
                // the OSDP checkboxes in Load bind through iStarReaderBindingSource.
                iStarReaderBindingSource.DataSource = _thisCC8xReader as iStarReader;
                iStarPIM485ReaderBindingSource.DataSource = _thisCC8xReader as iStarPIM485Reader;

                // The general binding source is set last, after the base class and the typed
                // sources are ready.
                ReaderBindingSource.DataSource = value;
            }
        }

        /// <summary>
        /// Saving event handler for the Reader
        /// </summary>
        /// <param name="sender">
        /// sender object
        /// </param>
        /// <param name="args">
        /// Save object event args
        /// </param>
        public override void Saving(object sender, SaveObjectEventArgs args)
        {
            // MaintenanceMode and ReaderType are not data-bound, so they are copied from the
            // controls here; the reader type combo holds ReaderTypeComboBoxItem wrappers, and the
            // selected item's ReaderType is stored.
            base.Saving(sender, args);
            _thisCC8xReader.MaintenanceMode = this.maintenanceModeCheckBox.Checked;

            _thisCC8xReader.ReaderType = ((ReaderTypeComboBoxItem)this.comboBoxReaderType.SelectedItem).ReaderType;

            // Checks every live action item in the reader's container, skipping nulls and items
            // marked for deletion; the first failure switches to the Triggers tab, flags the grid
            // row, cancels and returns, so the later checks and the PIN save are skipped.
            foreach (IDataServiceObject obj in (_thisCC8xReader).Container)
            {
                if ((obj != null) && (!obj.MarkForDeletion))
                {
                    ActionItem actionItem = obj as ActionItem;

                    if (actionItem is ActionItem)
                    {
                        // The action item names a property of the reader; for a non-Boolean
                        // property, Enum.Parse needs an enum type with a member called Unknown,
                        // and "{0:D}" formats that member as its number, so an item whose
                        // PropertyValue equals that number is refused, e.g. if Unknown were 0, a
                        // value of "0" cancels the save.
                        PropertyInfo pi = this.DataObject.GetType().GetProperty(actionItem.PropertyName);
                        if (pi != null)
                        {
                            if (pi.PropertyType != typeof(System.Boolean))
                            {
                                if (actionItem.PropertyValue.Equals(string.Format("{0:D}", Enum.Parse(pi.PropertyType, "Unknown"))))
                                {
                                    tabControlReader.SelectedTab = tabPageTriggers;
                                    this._triggers.SetErrorInGrid(actionItem, Resources.UnknownError);
                                    args.CancelArgs.Cancel = true;
                                    return;
                                }
                            }
                        }

                        // Only these two action types move on to the panel-event check, and the
                        // comparison is on the exact type, so subclasses of them are skipped.
                        if (!(actionItem.ActionObject.GetType() == typeof(ActivateEvent)
                            || actionItem.ActionObject.GetType() == typeof(ActivateEventOutsideTimespec)
                            ))
                        {
                            continue;
                        }

                        // An activate-event action whose target TriggerUtilities reports as a
                        // panel event is refused with the BadActionOnPanelEvent message.
                        if (LanneDex.NextGen.Client.Actions.TriggerUtilities.IsTargetPanelEvent(actionItem))
                        {
                            tabControlReader.SelectedTab = tabPageTriggers;
                            this._triggers.SetErrorInGrid(actionItem, Resources.BadActionOnPanelEvent);
                            args.CancelArgs.Cancel = true;
                            return;
                        }
                    }
                }
            }

            if (sender == null)
            {
                throw new ArgumentNullException("sender");
            }

            if (args == null)
            {
                throw new ArgumentNullException("args");
            }

            // A: Reader Class attribute : MaxCardFormats
            ControllerOptionsAttribute controllerOptions = _thisCC8xReader.ControllerClassType.GetCustomAttributes(typeof(ControllerOptionsAttribute), true).FirstOrDefault() as ControllerOptionsAttribute;
            // Takes the first ControllerOptionsAttribute, inherited ones included, from the
            // controller class; e.g. with MaxCardFormats of 8, nine rows in the card-format grid
            // cancel the save and eight pass.
            int maxCardFormats = controllerOptions.MaxCardFormats;
            if (this.dgvCardFormat.Rows.Count > maxCardFormats)
            {
                tabControlReader.SelectedTab = this.tabPageGeneral;
                this.groupBoxCardFormats.FormErrorProvider.SetError(this.groupBoxCardFormats, string.Format(CultureInfo.CurrentCulture, Resources.MaxCardFormats, maxCardFormats));
                args.CancelArgs.Cancel = true;
                return;
            }

            // The && chain stops early, so VerifyTotalCardFormatsForApc runs only for APC readers,
            // and a template reader is never blocked by its result.
            if (_thisCC8xReader.ClassType == typeof(ApcReader)
                && !VerifyTotalCardFormatsForApc()
                && !_thisCC8xReader.Template)
            {
                tabControlReader.SelectedTab = this.tabPageGeneral;
                this.groupBoxCardFormats.FormErrorProvider.SetError(this.groupBoxCardFormats, Resources.MaxCardFormatsForApcController);
                args.CancelArgs.Cancel = true;
                return;
            }

            // Runs only once every earlier check has passed, so a cancelled save leaves
            // PinRequirement and the schedule action item unchanged.
            this.SaveKeypadPinRequirements();

            // iStar readers get a final check of their own; a false result cancels the save, and
            // no further steps follow it.
            if (_thisiStarReader != null)
            {
                if (!this.SavingIstarReader())
                {
                    args.CancelArgs.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Save keypad pin requirements
        /// </summary>
        private void SaveKeypadPinRequirements()
        {
            // The first checked radio button in this order wins; if none is checked,
            // PinRequirement keeps its previous value.
            if (this.radioButtonPinNotRequired.Checked)
            {
                _thisCC8xReader.PinRequirement = ReaderPinRequirement.NotRequired;
            }
            else if (this.radioButtonPINOnly.Checked)
            {
                _thisCC8xReader.PinRequirement = ReaderPinRequirement.PINOnly;
            }
            else if (this.radioButtonCardandPinRequired.Checked)
            {
                _thisCC8xReader.PinRequirement = ReaderPinRequirement.CardAndPINRequired;
            }

            // Compared with the value recorded in Load, so choosing a schedule and then restoring
            // the original one adds no action item.
            if (_thisCC8xReader.PINTimeSpecID != _oldPINTimeSpecID)
            {
                this.CreateScheduleTZPairActionItem();
            }
        }

        /// <summary>
        /// Groups page enter event handler.
        /// </summary>
        /// <param name="sender">
        /// Sender object
        /// </param> 
        /// <param name="e">
        /// e EventArgs parameter.
        /// </param>
        protected override void tabPageGroups_Enter(object sender, EventArgs e)
        {
            // Readers on PIM485 and Aperio hub boards fill the groups page with their own reader
            // type name next to the base Reader type; other boards use the base behaviour, and
            // nothing happens when groupBoxGroups is null.
            if (this.groupBoxGroups != null)
            {
                if (this._thisReader.BoardClassType == typeof(iStarPIM485Board))
                {
                    GroupsPage.InitializeGroups(this._thisReader.ObjectID, this.groupBoxGroups, typeof(Reader).FullName, typeof(iStarPIM485Reader).FullName);
                }
                else if (this._thisReader.BoardClassType == typeof(iStarAperioHubBoard))
                {   
                    GroupsPage.InitializeGroups(this._thisReader.ObjectID, this.groupBoxGroups, typeof(Reader).FullName, typeof(iSTARAperioReader).FullName);
                }
                else
                {
                    base.tabPageGroups_Enter(sender, e);
                }                
            }
        }

        private void CC8xReaderEditControl_Load(object sender, EventArgs e)
        {
            // Recorded before any control or handler can change the schedule, so
            // SaveKeypadPinRequirements sees the value as it was loaded.
            this._oldPINTimeSpecID = this._thisCC8xReader.PINTimeSpecID;

            LoadGridView();

            // These two tabs are removed for every reader this control edits.
            this.tabControlReader.TabPages.Remove(tabPageKeypadISC);
            this.tabControlReader.TabPages.Remove(tabPageReaderControl);

            //reader touchscreen settings apply only to iSTAR pro CC8x and iSTAR Ultra FB8x
            if ((this._thisCC8xReader != null && _thisCC8xReader.ClassType == typeof(ApcReader))
                || (this._thisiStarReader != null && _thisiStarReader.ReaderType != ReaderTypes.UltraFASTParkingIStarTouchscreen))
            {
                // Removed for APC readers and for iStar readers of any type other than
                // UltraFASTParkingIStarTouchscreen; a reader that is neither keeps the tab.
                this.tabControlReader.TabPages.Remove(this.tabPageTouchscreen);
            }
            else
            {
                // The selection handler is attached after the grid is filled, so the button state
                // is not recomputed while the rows are first loaded.
                InitializeTouchscreenGrid();
                this.dataGridViewCardTypes.SelectionChanged += new EventHandler(DataGridViewCardTypes_SelectionChanged);
            }

            // OSDP PIM485 readers only: a new reader starts with secure channel and installer mode
            // on, and these are set before the bindings are added so the checkboxes start checked.
            if (this._thisiStarReader != null && _thisiStarReader.ReaderType == ReaderTypes.PIM485OSDPReader)
            {
                if (_thisiStarReader.State == ObjectState.New)
                {
                    _thisiStarReader.OSDPSecureChannel = true;
                    _thisiStarReader.InstallerModeControl = true;
                }

                //iStarPIM485Reader
                checkBoxEnableInstallMode.DataBindings.Add(new Binding("Checked", iStarReaderBindingSource, "InstallerModeControl", true));
                checkBoxOSDPSecureChannelEnabled.DataBindings.Add(new Binding("Checked", iStarReaderBindingSource, "OSDPSecureChannel", true));
                checkBoxEnableInstallMode.Visible = true;

                //High Assurance iStar Pim 485 Reader
                if (_thisiStarReader.SupportHA)
                {
                    // An HA-capable reader enables both mode groups; otherwise, when the
                    // controller's EnableFICAMHighAssurance property is false, the HA checkbox is
                    // disabled too, else it stays usable while the groups stay disabled. The
                    // property is cast straight to bool, so it must hold a boxed Boolean.
                    this._groupBoxNormalMode.Enabled = true;
                    this._groupBoxHASecureMode.Enabled = true;
                }
                else if (!(bool)_thisiStarReader.Controller.Property["EnableFICAMHighAssurance"])
                {
                    checkBoxHAReader.Enabled = false;                    
                    _groupBoxNormalMode.Enabled = false;
                    _groupBoxHASecureMode.Enabled = false;
                }
                else
                {
                    _groupBoxNormalMode.Enabled = false;
                    _groupBoxHASecureMode.Enabled = false;
                }

                // Installer mode depends on the secure channel, so with the secure channel off at
                // load the install-mode checkbox is disabled.
                if (!this.checkBoxOSDPSecureChannelEnabled.Checked)
                {
                    this.checkBoxEnableInstallMode.Enabled = false;
                }
            }
            else
            {
                // Readers other than OSDP PIM485 hide both OSDP checkboxes and drop the HA tab;
                // the Contains test guards the removal, as in the APC branch below.
                this.checkBoxEnableInstallMode.Visible = false;
                this.checkBoxOSDPSecureChannelEnabled.Visible = false;

                if (this.tabControlReader.TabPages.Contains(tabHASettings))
                {
                    tabControlReader.TabPages.Remove(tabHASettings);
                }
            }

            SetReaderToolTips();

            this.groupBoxFalseRead.Hide();

            if (this._thisiStarReader != null)
            {
                // For iStar readers the clearance-filter group moves from the IO tab to the
                // General tab, 6 pixels below the card-format group; other readers lose it from
                // the IO tab entirely.
                this.checkBoxDualAuthenticationEnabled.Visible = true;
                tabPageIO.Controls.Remove(this.groupBoxClearanceFilter);
                tabPageGeneral.Controls.Add(this.groupBoxClearanceFilter);
                this.groupBoxClearanceFilter.Location = new System.Drawing.Point(this.groupBoxCardFormats.Location.X, this.groupBoxCardFormats.Bottom + 6);
            }
            else
            {
                this.tabPageIO.Controls.Remove(this.groupBoxClearanceFilter);
                this.checkBoxDualAuthenticationEnabled.Visible = false;
            }
            // Hidden first and shown only by the firmware checks below; a controller that is not
            // an iStarController leaves it hidden.
            this.groupBoxClearanceFilter.Visible = false;
            // check firmware version number
            iStarController iStarController = _thisCC8xReader.Controller as iStarController;
            if (iStarController != null)
            {
                // A blank firmware status shows the group. Ultra-family controllers need 6.5.2 or
                // later. Others show it when a 5.2 status ranks at or above 5.2.D, or when any
                // status ranks at or above 6.2.6; the two tests are separate, so either one is
                // enough.
                if (string.IsNullOrWhiteSpace(iStarController.FirmwareVersionStatus))
                {
                    this.groupBoxClearanceFilter.Visible = true;
                }
                else if (iStarController.IsUltraFamily)
                {
                    if (iStarController.CompareFirmwareVersion(iStarController.FirmwareVersionStatus, "6.5.2") >= 0)
                    {
                        this.groupBoxClearanceFilter.Visible = true;
                    }
                }
                else
                {
                    if (iStarController.FirmwareVersionStatus.StartsWith("5.2") && iStarController.CompareFirmwareVersion(iStarController.FirmwareVersionStatus, "5.2.D") >= 0)
                    {
                        this.groupBoxClearanceFilter.Visible = true;
                    }
                    if (iStarController.CompareFirmwareVersion(iStarController.FirmwareVersionStatus, "6.2.6") >= 0)
                    {
                        this.groupBoxClearanceFilter.Visible = true;
                    }
                }
            }

            // Change and selection handlers are attached here, after the layout choices above,
            // ahead of the page set-up calls that follow.
            this.comboBoxReaderType.SelectedIndexChanged += new EventHandler(this.comboBoxReaderType_SelectedIndexChanged);

            this.selectionControlSchedule.AcceptHandler += new EventHandler(this.selectionControlSchedule_AcceptHandler);
            this.selectionControlSchedule.SelectionPressedHandler += new SelectionControl.SelectionControlPressed(selectionControlSchedule_SelectionPressedHandler);

            this.radioButtonPinNotRequired.CheckedChanged += new EventHandler(this.radioButtonPinNotRequired_CheckedChanged);
            this.radioButtonCardandPinRequired.Click += new EventHandler(this.radioButtonCardandPinRequired_Click);

            this.InitReaderTypesList();
            this.BindStatusTabControls();
            this.SetUpMaintenanceMode();
            this.InitializeInfoFields();

            this.InitiStarKeyPadPage();
            this.SetUpStatusInfo();

            if (_thisCC8xReader.ClassType == typeof(ApcReader))
            {
                // APC readers cannot use PIN-only mode, and the keypad options, ADA exemption,
                // reader options, install mode and HA tab are all withheld from them.
                this.radioButtonPINOnly.Enabled = false;
                this.groupBoxKPOptions.Visible = false;
                this.textBoxKeypadallowStatus.Visible = false;
                this.labelKeypadAllowStatus.Visible = false;
                this.checkBoxAllowPINExemptADA.Visible = false;
                this.groupBoxReaderOptions.Visible = false;
                this.checkBoxEnableInstallMode.Visible = false;

                //These are only applicable to FB85
                if (this.tabControlReader.TabPages.Contains(tabHASettings))
                {
                    tabControlReader.TabPages.Remove(tabHASettings);
                }
            }

            this.InitializeConnectionInfo();
            // A template reader stops after the connection info: triggers, options, event
            // handlers, the groups tab, input/output grids, Ultra specifics and after-hours
            // settings are not set up for it.
            if (_thisCC8xReader.Template)
            {
                this.LoadTemplateEditor();
                return;
            }

            this.InitializeTriggerProperties();
            this.InitializeReaderOptions();
            this.InitializeEventHandlers();

            if (_thisCC8xReader.State == ObjectState.New)
            {
                // The groups page is removed for a reader that is not yet saved.
                this.tabControlReader.TabPages.Remove(tabPageGroups);
            }

            if (_thisCC8xReader.ClassType == typeof(iStarReader) || _thisCC8xReader.ClassType == typeof(iStarPIM485Reader))
            {
                // The input grid's configure column and the add-all button use iStarInput for
                // iStar and PIM485 readers and ApcInput for APC readers; other classes leave the
                // input grid as it is, while outputs always use Output.
                CommonObjectUtilities.InitializeConfigureColumn(dataGridViewInputs.Rows, typeof(iStarInput), _thisCC8xReader.PartitionID, 2);
                toolStripButtonAllInputs.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(iStarInput), _thisCC8xReader.PartitionID);
            }
            else if (_thisCC8xReader.ClassType == typeof(ApcReader))
            {
                this.toolStripButtonAllInputs.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(ApcInput), _thisCC8xReader.PartitionID);
                CommonObjectUtilities.InitializeConfigureColumn(dataGridViewInputs.Rows, typeof(ApcInput), _thisCC8xReader.PartitionID, 2);
            }

            CommonObjectUtilities.InitializeConfigureColumn(dataGridViewOutputs.Rows, typeof(Output), _thisCC8xReader.PartitionID, 2);
            this.toolStripButtonAllOutputs.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(Output), _thisCC8xReader.PartitionID);

            // All six listed controller types fall through to the same Ultra set-up; any other
            // value, including an unset one, skips it.
            switch (this.IStarControllerType)
            {
                case ControllerTypes.UnlimitedDoor:                    
                case ControllerTypes.EliteDoor:                    
                case ControllerTypes.PivDoor:                    
                case ControllerTypes.UltraDoor:                    
                case ControllerTypes.UltraLiftController:
                case ControllerTypes.UltraElevatorController:
                    this.InitializeUltraSpecifics();
                    break;
                default:
                    break;
            }

            // After-hours set-up runs last, once the other pages are ready.
            this.InitializeAfterHoursUI();
        }       

        /// <summary>
        /// Update ToolStrip button when the selected card formats change.
        /// </summary>
        /// <param name="sender">
        /// sender element
        /// </param> 
        /// <param name="e">
        /// e EventArgs parameter.
        /// </param>
        private void DataGridViewCardTypes_SelectionChanged(object sender, EventArgs e)
        {
            // Each change of selection recomputes which move buttons are usable.
            UpdateTouchscreenButtonState();
        }

        private void UpdateTouchscreenButtonState()
        {
            // The move buttons are only evaluated when the grid holds MAXCARDTYPEROWS - 1 (4) or
            // MAXCARDTYPEROWS rows; any other count leaves both buttons disabled.
            if (this.dataGridViewCardTypes.Rows.Count == MAXCARDTYPEROWS - 1 || this.dataGridViewCardTypes.Rows.Count == MAXCARDTYPEROWS)
            {
                // With no current row the buttons keep their earlier state. The first row can only
                // move down, the last only up, a middle row both ways, and a row whose configured
                // cell is not 1 turns both off; e.g. with 5 rows, a configured row at index 4
                // enables Up and disables Down. The cell is cast straight to int, so it must hold
                // a boxed int.
                if (this.dataGridViewCardTypes.CurrentRow != null)
                {
                    if (this.dataGridViewCardTypes.CurrentRow.Index == 0)
                    {
                        if ((int)this.dataGridViewCardTypes.CurrentRow.Cells[CONFIGUREDCOLUMN].Value == 1)
                        {
                            this.toolStripButtonCardTypeMoveDown.Enabled = true;
                            this.toolStripButtonCardTypeUp.Enabled = false;
                        }
                        else
                        {
                            this.toolStripButtonCardTypeMoveDown.Enabled = false;
                            this.toolStripButtonCardTypeUp.Enabled = false;
                        }
                    }
                    else if (this.dataGridViewCardTypes.CurrentRow.Index == this.dataGridViewCardTypes.Rows.Count - 1)
                    {
                        if ((int)this.dataGridViewCardTypes.CurrentRow.Cells[CONFIGUREDCOLUMN].Value == 1)
                        {
                            this.toolStripButtonCardTypeMoveDown.Enabled = false;
                            this.toolStripButtonCardTypeUp.Enabled = true;
                        }
                        else
                        {
                            this.toolStripButtonCardTypeMoveDown.Enabled = false;
                            this.toolStripButtonCardTypeUp.Enabled = false;
                        }
                    }
                    else
                    {
                        if ((int)this.dataGridViewCardTypes.CurrentRow.Cells[CONFIGUREDCOLUMN].Value == 1)
                        {
                            this.toolStripButtonCardTypeUp.Enabled = true;
                            this.toolStripButtonCardTypeMoveDown.Enabled = true;
                        }
                        else
                        {
                            this.toolStripButtonCardTypeMoveDown.Enabled = false;
                            this.toolStripButtonCardTypeUp.Enabled = false;
                        }
                    }
                }
            }
            else
            {
                this.toolStripButtonCardTypeMoveDown.Enabled = false;
                this.toolStripButtonCardTypeUp.Enabled = false;
            }
        }
    }
}
