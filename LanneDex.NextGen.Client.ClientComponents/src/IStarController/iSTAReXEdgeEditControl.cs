/*
 * Runs the edit control for iSTAR controllers of type Edge or Ex8, built on iSTAREditControlBase.
 * When it loads, it runs the base load, copies the LED/LCD power flag into its check box, and then
 * does one of two things: it sets up the template editor, or it inserts the inputs, outputs,
 * readers and COM tab pages (COM3 only for Ex8). The inputs, outputs and readers pages are built
 * lazily, the first time each one is entered, guarded by per-page flags. Saving checks the enabled
 * state against the parent cluster's communication methods, then the second Ethernet port
 * settings, IP address distinctness and the resistor choice. Each failing check sets an error and
 * cancels the save. Only after those checks does it write the board type, mark COM board 3 for
 * deletion on Edge, and copy the LED flag.
 */
using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using ControllerType = LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes;
using iSTARBoard = LanneDex.NextGen.Common.SecurityObjects.iStarBoard;
using Resources = LanneDex.NextGen.Client.ClientComponents.Properties.Resources;
using TextBox = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox;
using CheckBox = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox;
using ComboBox = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox;
using Label = System.Windows.Forms.Label;
using GroupBox = System.Windows.Forms.GroupBox;
using TabPage = System.Windows.Forms.TabPage;
using ToolStrip = System.Windows.Forms.ToolStrip;
using ToolStripButton = System.Windows.Forms.ToolStripButton;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using System.ComponentModel;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Misc;
using System.Globalization;

namespace LanneDex.NextGen.Client.ClientComponents.IStarController
{
    [System.CLSCompliant(false)]
    public partial class iSTAReXEdgeEditControl : iSTAREditControlBase
    {
        /// <summary>
        /// Each flag starts false and is set once its tab page has been built, so later entries to
        /// that page skip the initialisation.
        /// </summary>
        private bool _initCOM1Page = false;
        private bool _initCOM2Page = false;
        private bool _initCOM3Page = false;
        private bool _initInputPage = false;
        private bool _initOutputPage = false;
        private bool _initReaderPage = false;
        private const int MAINBOARDINPUTS_TAB_INDEX = 1;
        private const int RELAYOUTPUTS_TAB_INDEX = 2;
        private const int READERS_TAB_INDEX = 3;
        private const int COM1_IN_BOARDS_TAB_INDEX = 4;
        private const int COM2_IN_BOARDS_TAB_INDEX = 5;
        private const int COM3_IN_BOARDS_TAB_INDEX = 6;

        /// <summary>
        /// Created in iSTAREditControlBase_Load before the base load runs, so it exists for
        /// anything the base load does afterwards.
        /// </summary>
        private System.ComponentModel.ComponentResourceManager _resources;
        private IContainer components;

        private TextBox _textBoxPoEBoardInstalled;
        private Label _labelPoEBoardInstalled;
        private TextBox _textBoxReaderSecurityKeyStatus;
        private Label _labelReaderSecurityKeyStatus;
        private GroupBox _groupBoxOnboardEthernet2;
        private TextBox _textIPAddress2;
        private CheckBox _cbUseDHCP2;
        private Label _labelIPAddress2;
        private GroupBox _groupBoxOptions;
        private ComboBox _comboBoxResistor;
        private Label _labelSupervising;
        private GroupBox _groupBoxSuppressLEDS;
        private ComboBox _comboBoxOnBoardReaderLEDControl;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox _checkBoxLEDLCDPowerOff;
        private Label _labelLEDControl;
        private TabPage _tabPageInputs;
        private TabPage _tabPageOutputs;
        private TabPage _tabPageReaders;
        private TabPage _tabPageCOM1;
        private TabPage _tabPageCOM2;
        private TabPage _tabPageCOM3;
        private GroupBox _groupBoxGeneralInputs;
        private ToolStrip _toolStripGeneralInputs;
        private ToolStripButton _toolStripButtonAllGeneralInputs;
        private ToolStripButton _toolStripButtonDeleteGeneralInputs;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView _dataGridViewGeneralInputs;
        private GroupBox _groupMainBoardInputs;
        private ToolStrip _toolStripInputs;
        private ToolStripButton _toolStripButtonAllInputs;
        private ToolStripButton _toolStripButtonDeleteInputs;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView _dataGridMainBoardInputs;
        private GroupBox _groupBoxOpenOutputs;
        private ToolStrip _toolStripOpenOutputs;
        private ToolStripButton _toolStripButtonAllOpenOutputs;
        private ToolStripButton _toolStripButtonDeleteOpenOutputs;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView _dataGridViewOpenOutputs;
        private GroupBox _groupBoxRelayOutputs;
        private ToolStrip _toolStripRelayOutputs;
        private ToolStripButton _toolStripButtonAllRelayOutputs;
        private ToolStripButton _toolStripButtonDeleteRelayOutputs;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView _dataGridViewRelayOutputs;
        private GroupBox _groupBoxReaders;
        private ToolStrip _toolStripReaders;
        private ToolStripButton _toolStripButtonAllReaders;
        private ToolStripButton _toolStripButtonDeleteReaders;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView _dataGridViewReaders;
        private GroupBox _groupBoxCOM1Readers;
        private ToolStrip _toolStripCOM1Readers;
        private ToolStripButton _toolStripButtonAllCOM1Readers;
        private ToolStripButton _toolStripButtonDeleteCOM1Readers;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView _dataGridViewCOM1Readers;
        private GroupBox _groupCOM1OutputBoards;
        private ToolStrip _toolStripCOM1OutBoards;
        private ToolStripButton _toolStripButtonAllCOM1OutBoards;
        private ToolStripButton _toolStripButtonDeleteCOM1OutBoards;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView _dataGridViewCOM1OutBoards;
        private GroupBox _groupCOM1InputBoards;
        private ToolStrip _toolStripCOM1InBoards;
        private ToolStripButton _toolStripButtonAllCOM1InBoards;
        private ToolStripButton _toolStripButtonDeleteCOM1InBoards;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView _dataGridViewCOM1InBoards;
        private GroupBox _groupBoxCOM2Readers;
        private ToolStrip _toolStripCOM2Readers;
        private ToolStripButton _toolStripButtonAllCOM2Readers;
        private ToolStripButton _toolStripButtonDeleteCOM2Readers;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView _dataGridViewCOM2Readers;
        private GroupBox _groupCOM2OutputBoards;
        private ToolStrip _toolStripCOM2OutBoards;
        private ToolStripButton _toolStripButtonAllCOM2OutBoards;
        private ToolStripButton _toolStripButtonDeleteCOM2OutBoards;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView _dataGridViewCOM2OutBoards;
        private GroupBox _groupCOM2InputBoards;
        private ToolStrip _toolStripCOM2InBoards;
        private ToolStripButton _toolStripButtonAllCOM2InBoards;
        private ToolStripButton _toolStripButtonDeleteCOM2InBoards;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView _dataGridViewCOM2InBoards;
        private GroupBox _groupBoxCOM3Readers;
        private ToolStrip _toolStripCOM3Readers;
        private ToolStripButton _toolStripButtonAllCOM3Readers;
        private ToolStripButton _toolStripButtonDeleteCOM3Readers;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView _dataGridViewCOM3Readers;
        private GroupBox _groupCOM3OutputBoards;
        private ToolStrip _toolStripCOM3OutBoards;
        private ToolStripButton _toolStripButtonAllCOM3OutBoards;
        private ToolStripButton _toolStripButtonDeleteCOM3OutBoards;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView _dataGridViewCOM3OutBoards;
        private GroupBox _groupCOM3InputBoards;
        private ToolStrip _toolStripCOM3InBoards;
        private ToolStripButton _toolStripButtonAllCOM3InBoards;
        private ToolStripButton _toolStripButtonDeleteCOM3InBoards;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView _dataGridViewCOM3InBoards;
        private TextBox _textBoxEdgeModelStatus;
        private Label _labelEdgeModelStatus;
        private GroupBox _groupBoxComPortProtocol1;
        private System.Windows.Forms.ComboBox _comboBoxComPortProtocol1;
        private Label _labelComPortProtocol1;
        private GroupBox _groupBoxComPortProtocol3;
        private System.Windows.Forms.ComboBox _comboBoxComPortProtocol3;
        private Label _labelComPortProtocol3;
        private GroupBox _groupBoxComPortProtocol2;
        private System.Windows.Forms.ComboBox _comboBoxComPortProtocol2;
        private Label _labelComPortProtocol2;
        private GroupBox _groupBoxPIMCom1;
        private ToolStrip _toolStripPIMCom1;
        private ToolStripButton _toolStripButtonPIMCom1CreateAll;
        private ToolStripButton _toolStripButtonPIMCom1DeleteAll;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView _dataGridViewPIMCom1;
        private GroupBox _groupBoxPIMCom3;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView _dataGridViewPIMCom3;
        private ToolStrip _toolStripPIMCom3;
        private ToolStripButton _toolStripButtonPIMCom3CreateAll;
        private ToolStripButton _toolStripButtonPIMCom3DeleteAll;
        private GroupBox _groupBoxPIMCom2;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView _dataGridViewPIMCom2;
        private ToolStrip _toolStripPIMCom2;
        private ToolStripButton _toolStripButtonPIMCom2CreateAll;
        private ToolStripButton _toolStripButtonPIMCom2DeleteAll;
        private Label _labelPIMWarning1;
        private Label _labelPIMWarning2;
        private Label _labelPIMWarning3;
        /// <summary>
        /// Shown only when the controller type is Edge; the Load handler sets this, and its label5
        /// caption follows the same rule.
        /// </summary>
        protected TextBox ex8ReaderUSBKey;
        private Label label5;

        /// <summary>
        /// The designer builds the child controls first. The Load handler is then attached only
        /// outside design mode, and the handler checks DesignMode again before doing any work.
        /// </summary>
        public iSTAReXEdgeEditControl()
            : base()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                Load += new EventHandler(iSTARExEdgeEditControl_Load);
            }
        }

        /// <summary>
        /// The checks run in a fixed order, and the first failure sets its error, cancels the save
        /// and returns. On that path the board type, COM3 deletion and LED flag below are not
        /// applied. Most of the cluster and Ethernet checks cancel only when their error provider
        /// exists; without a provider they neither flag nor cancel.
        /// </summary>
        public override void Saving(object sender, SaveObjectEventArgs args)
        {
            //Save check box values
            base.Saving(sender, args);

            // Copied after base.Saving, so the check box value is what ends up on the controller.
            _controller.MaintenanceMode = maintenanceModeCheckBox.Checked;

            // The cluster and Ethernet checks are skipped for templates, but the Ethernet 2, IP,
            // resistor and board steps further down still run for templates.
            if (!_controller.Template)
            {
                // Clears any earlier enabled-state error, so a save that now passes does not keep
                // showing a stale message.
                if (ComponentErrorProvider != null)
                {
                    ComponentErrorProvider.SetError(_enabledCheckBox, string.Empty);
                }

                LanneDex.NextGen.Common.SecurityObjects.CommMethod commMethodPrimary = null;
                LanneDex.NextGen.Common.SecurityObjects.CommMethod commMethodSecondary = null;
                // The two placeholders are bound in order: the parent cluster's ObjectID, then the
                // order qualifier, where 1 selects the primary method and 2 the secondary one.
                string commMethodFilter = "ClusterID = ? AND OrderQualifier = ?";

                // The lookups happen only when the controller belongs to a cluster and the parent
                // cluster is loaded; otherwise both comm methods stay null.
                if (_controller.ClusterID != 0 && _iParentCluster != null)
                {
                    commMethodPrimary = DataUtilities.Downcast<CommMethod>(ClientServerConnection.Instance.FindObject(
                        typeof(CommMethod),
                        commMethodFilter,
                        new object[] { _iParentCluster.ObjectID, 1 }, false));
                    commMethodSecondary = DataUtilities.Downcast<CommMethod>(ClientServerConnection.Instance.FindObject(
                        typeof(CommMethod),
                        commMethodFilter,
                        new object[] { _iParentCluster.ObjectID, 2 }, false));
                }

                // Taking a controller offline is refused when three things hold: the parent
                // cluster is enabled, the controller has been saved (ObjectID > 0), and it is the
                // controller of either the primary or the secondary comm method.
                if (!_enabledCheckBox.Checked)
                {
                    if (_controller.ClusterID != 0 && _iParentCluster != null)
                    {
                        if (_iParentCluster.Enabled && _controller.ObjectID > 0 &&
                            (commMethodPrimary.ControllerID == _controller.ObjectID || commMethodSecondary.ControllerID == _controller.ObjectID))
                        {
                            if (ComponentErrorProvider != null)
                            {
                                ComponentErrorProvider.SetError(_enabledCheckBox, Resources.ControllerCannotBeOffline);
                                args.CancelArgs.Cancel = true;
                                return;
                            }
                        }

                    }
                }
                else
                {
                    // Enabling a controller requires that it belongs to a cluster and that the
                    // parent cluster is available.
                    if (_controller.ClusterID == 0 || _iParentCluster == null)
                    {
                        if (ComponentErrorProvider != null)
                        {
                            ComponentErrorProvider.SetError(_enabledCheckBox, Resources.InvalidEnableController);
                            args.CancelArgs.Cancel = true;
                            return;
                        }
                    }

                    if (_controller.ControllerType == ControllerType.Edge)
                    {
                        if (_cbUseDHCP.FormErrorProvider != null)
                        {
                            _cbUseDHCP.FormErrorProvider.SetError(_cbUseDHCP, string.Empty);
                        }

                        // Ethernet 1 must use DHCP or have a static address; a static setup with
                        // an empty IPAddress is rejected.
                        if ((!_controller.UseDHCP) && string.IsNullOrEmpty(_controller.IPAddress))
                        {
                            if (_cbUseDHCP.FormErrorProvider != null)
                            {
                                _cbUseDHCP.FormErrorProvider.SetError(_cbUseDHCP, Resources.IllegalEthernet1IPAddress);
                                args.CancelArgs.Cancel = true;
                                return;
                            }
                        }

                        // Clears the Ethernet 2 error before it is re-evaluated below.
                        if (_cbUseDHCP2.FormErrorProvider != null)
                        {
                            _cbUseDHCP2.FormErrorProvider.SetError(_cbUseDHCP2, string.Empty);
                        }

                        // Example: the cluster is enabled, the primary method points at this
                        // controller (ID 10), and the secondary points at controller 12. Here
                        // Ethernet 2 must stay unconfigured, so DHCP2 on or any IPAddress2 is
                        // rejected. In every other case the else branch applies and Ethernet 2
                        // must have DHCP or an address.
                        if (_iParentCluster.Enabled && commMethodPrimary.ControllerID == _controller.ObjectID && commMethodPrimary.ControllerID != commMethodSecondary.ControllerID && commMethodSecondary.ControllerID > 0)
                        {                           
                            if ((_controller.UseDHCP2 || !string.IsNullOrEmpty(_controller.IPAddress2)) && _cbUseDHCP2.FormErrorProvider != null)
                            {
                                _cbUseDHCP2.FormErrorProvider.SetError(_cbUseDHCP2, Resources.IllegalEthernet2IPAddress2);
                                args.CancelArgs.Cancel = true;
                                return;
                            }
                        }
                        else
                        {
                            if ((!_controller.UseDHCP2) && string.IsNullOrEmpty(_controller.IPAddress2))
                            {
                                if (_cbUseDHCP2.FormErrorProvider != null)
                                {
                                    _cbUseDHCP2.FormErrorProvider.SetError(_cbUseDHCP2, Resources.IllegalEthernet2IPAddress);
                                    args.CancelArgs.Cancel = true;
                                    return;
                                }
                            }
                        }



                    }//end eDGE


                }
            }
            // Applies to Edge controllers whose Ethernet 2 is not on DHCP. The address is
            // validated only when the enabled box is checked.
            if (_controller.ControllerType == ControllerType.Edge && !_cbUseDHCP2.Checked)
            {
                if (_enabledCheckBox.Checked)
                {
                    _textIPAddress2.Text = _textIPAddress2.Text.Replace(" ", string.Empty);

                    bool bIPAddress1Valid = true;
                    bool bIPAddress2Valid = true;

                    // Suppose the cluster has a secondary controller and this controller is its
                    // primary or secondary. Then the format check is skipped, and the uniqueness
                    // check is skipped as well when the text is empty. Otherwise both checks run
                    // on the cleaned text.
                    if (_clusterSecondaryControllerID != 0)
                    {
                        if (_controller.ObjectID == _clusterPrimaryControllerID || _controller.ObjectID == _clusterSecondaryControllerID)
                        {
                            bIPAddress1Valid = false;

                            if (String.IsNullOrEmpty(_textIPAddress2.Text))
                            {
                                bIPAddress2Valid = false;
                            }
                        }
                    }

                    if (bIPAddress1Valid)
                    {
                        // A failed format check marks the field and cancels the save before
                        // uniqueness is tested.
                        if (!Validation.VerifyIPAddress(_textIPAddress2.Text))
                        {
                            SetIPError(_textIPAddress2, Resources.WrongIPAddress);
                            args.CancelArgs.Cancel = true;
                            return;
                        }
                    }

                    if (bIPAddress2Valid)
                    {
                        // Uniqueness is checked against other objects, passing this controller's
                        // ObjectID so its own stored address does not count as a duplicate.
                        if (!Validation.VerifyIPAddressUnique(_textIPAddress2.Text, _controller.ObjectID))
                        {
                            SetIPError(_textIPAddress2, Resources.DuplicateIPAddress);
                            args.CancelArgs.Cancel = true;
                            return;
                        }
                    }

                    // Reached only when both checks passed or were skipped, so any earlier IP
                    // error on the field is cleared.
                    _textIPAddress2.FormErrorProvider.SetError(_textIPAddress2, null);
                }
            }
            else
            {
                // Non-Edge controllers, and Edge controllers using DHCP on Ethernet 2, have
                // IPAddress2 cleared on the controller. The text box itself is left as it is.
                _controller.IPAddress2 = string.Empty;
            }

            // On Edge, two non-empty, identical address texts are rejected. The general tab is
            // selected first so that both flagged fields are visible to the user.
            if ((_controller.ControllerType == ControllerType.Edge) && !string.IsNullOrEmpty(_textIPAddress.Text) && !string.IsNullOrEmpty(_textIPAddress2.Text) && string.Compare(_textIPAddress.Text, _textIPAddress2.Text) == 0)
            {
                _tabControl.SelectedIndex = 0;
                args.CancelArgs.Cancel = true;
                _textIPAddress.FormErrorProvider.SetError(_textIPAddress, Resources.IPAddressesMustBeDifferent);
                _textIPAddress2.FormErrorProvider.SetError(_textIPAddress2, Resources.IPAddressesMustBeDifferent);
                return;
            }

            // Index 0 is not accepted as a resistor setting and blocks the save. With no selection
            // at all (-1), the else branch picks index 1 instead of failing.
            if (_comboBoxResistor.SelectedIndex == 0)
            {
                _tabControl.SelectedIndex = 0;
                _IStarErrorProvider.SetError(_comboBoxResistor, Resources.ResistorConfigKnown);
                args.CancelArgs.Cancel = true;
                return;
            }
            else if (_comboBoxResistor.SelectedIndex < 1)
            {
                _comboBoxResistor.SelectedIndex = 1;
            }

            //Save main board type,
            _mainBoard.BoardType = iSTARBoardTypes.Edge;

            // The board type defaults to Edge and is overwritten only for Ex8, so any other
            // controller type is saved as an Edge board.
            if (_controller.ControllerType == ControllerType.Ex8)
            {
                _mainBoard.BoardType = iSTARBoardTypes.Ex8;
            }

            // Edge gets no COM3 tab (see the load method), so a COM board 3 left over on the
            // controller is flagged for deletion rather than saved.
            if (_controller.ControllerType == ControllerType.Edge)
            {
                if (_comBoard3 != null)
                {
                    _comBoard3.MarkForDeletion = true;
                }
            }

            // The args are passed along to the device name check. The LED flag below is written
            // whatever that call does to args.
            ValidateAllDeviceNames(args);

            _controller.LEDLCDPowerOff = _checkBoxLEDLCDPowerOff.Checked;
        }

        /// <summary>
        /// The base builds the general tab first; the three extra group boxes are then added to it
        /// before UpdateGeneralPage runs.
        /// </summary>
        protected override void InitGeneralPage()
        {
            base.InitGeneralPage();

            _generalTabPage.Controls.Add(_groupBoxOptions);
            _generalTabPage.Controls.Add(_groupBoxOnboardEthernet2);
            _generalTabPage.Controls.Add(_groupBoxSuppressLEDS);

            UpdateGeneralPage();

            //if the controller already exists, the second ethernet settings can no longer be changed
            if (_controller.State != LanneDex.CrossFire.Common.DataServiceLayer.ObjectState.New && _controller.Enabled && !_controller.Template)
            {
                // Only saved, enabled, non-template controllers are locked here; new, disabled and
                // template controllers keep Ethernet 2 editable.
                _cbUseDHCP2.Enabled = false;
                _labelIPAddress2.Enabled = false;
                _textIPAddress2.Enabled = false;
            }
        }

        /// <summary>
        /// Each type shows its own live status fields on top of the base status page; other
        /// controller types are left exactly as the base set them.
        /// </summary>
        protected override void UpdateStatusPage()
        {
            base.UpdateStatusPage();

            switch (_controller.ControllerType)
            {
                case ControllerType.Edge:
                    _textBoxPoEBoardInstalled.Visible = false;
                    _labelPoEBoardInstalled.Visible = false;
                    _textBoxEdgeModelStatus.Visible = false;
                    _labelEdgeModelStatus.Visible = false;
                    _textBoxReaderSecurityKeyStatus.Visible = true;
                    _labelReaderSecurityKeyStatus.Visible = true;
                    _textBoxReaderSecurityKeyStatus.LiveData = true;
                    break;
                case ControllerType.Ex8:
                    _textBoxReaderSecurityKeyStatus.Visible = false;
                    _labelReaderSecurityKeyStatus.Visible = false;
                    _textBoxPoEBoardInstalled.Visible = true;
                    _labelPoEBoardInstalled.Visible = true;
                    _textBoxEdgeModelStatus.Visible = true;
                    _labelEdgeModelStatus.Visible = true;

                    // The Ex8 fields take the slot used by the reader security key fields on Edge.
                    // The model status pair is placed 15 pixels below the bottom of the PoE pair,
                    // so the layout has no gap.
                    _textBoxPoEBoardInstalled.Location = _textBoxReaderSecurityKeyStatus.Location;
                    _labelPoEBoardInstalled.Location = _labelReaderSecurityKeyStatus.Location;

                    _textBoxEdgeModelStatus.Location = new System.Drawing.Point(_textBoxPoEBoardInstalled.Location.X, _textBoxPoEBoardInstalled.Bottom + 15);
                    _labelEdgeModelStatus.Location = new System.Drawing.Point(_labelPoEBoardInstalled.Location.X, _labelPoEBoardInstalled.Bottom + 15);

                    _textBoxPoEBoardInstalled.LiveData = true;
                    _textBoxEdgeModelStatus.LiveData = true;
                    break;
            }
        }

        /// <summary>
        /// Only Edge templates are adjusted. The DHCP2 box is always editable, and the address
        /// field is enabled only while DHCP2 is off.
        /// </summary>
        private void InitializeTemplateEditor()
        {
            switch (_controller.ControllerType)
            {
                case ControllerType.Ex8:
                    break;
                case ControllerType.Edge:
                    if (_controller.UseDHCP2)
                    {
                        _labelIPAddress2.Enabled = false;
                        _textIPAddress2.Enabled = false;
                    }
                    else
                    {
                        _labelIPAddress2.Enabled = true;
                        _textIPAddress2.Enabled = true;
                    }
                    _cbUseDHCP2.Enabled = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The base handler is not called. Grid selections are refreshed only when the readers tab
        /// or a COM tab becomes the selected tab.
        /// </summary>
        protected override void _tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabPage tp = _tabControl.SelectedTab;
            if (tp == _tabPageReaders || tp == _tabPageCOM1 || tp == _tabPageCOM2 || tp == _tabPageCOM3)
            {
                SetGridItemSelections();
            }
        }

        /// <summary>
        /// Templates get only the template editor setup; the device tab pages are inserted only for
        /// real controllers.
        /// </summary>
        protected override void iSTAREditControlBase_Load(object sender, System.EventArgs e)
        {
            _resources = new System.ComponentModel.ComponentResourceManager(typeof(iSTAReXEdgeEditControl));

            base.iSTAREditControlBase_Load(sender, e);

            _checkBoxLEDLCDPowerOff.Checked = _controller.LEDLCDPowerOff;

            //Initialize things for edge and ex8 templates
            if (_controller.Template)
            {
                InitializeTemplateEditor();
            }
            else
            {
                _tabPageReaders.Text = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.WiegandName;

                // Each page is inserted at its own TabIndex, so the pages must go in ascending
                // order for the later positions to land correctly.
                _tabControl.TabPages.Insert(_tabPageInputs.TabIndex, _tabPageInputs);
                _tabControl.TabPages.Insert(_tabPageOutputs.TabIndex, _tabPageOutputs);
                _tabControl.TabPages.Insert(_tabPageReaders.TabIndex, _tabPageReaders);
                _tabControl.TabPages.Insert(_tabPageCOM1.TabIndex, _tabPageCOM1);
                _tabControl.TabPages.Insert(_tabPageCOM2.TabIndex, _tabPageCOM2);

                // Each call moves a page to the front of the child collection, so calling them in
                // reverse order leaves the children ordered Inputs, Outputs, Readers, COM1, COM2.
                _tabControl.Controls.SetChildIndex(_tabPageCOM2, 0);
                _tabControl.Controls.SetChildIndex(_tabPageCOM1, 0);
                _tabControl.Controls.SetChildIndex(_tabPageReaders, 0);
                _tabControl.Controls.SetChildIndex(_tabPageOutputs, 0);
                _tabControl.Controls.SetChildIndex(_tabPageInputs, 0);


                // Only Ex8 gets the third COM port page. Moving it to index 0 puts it ahead of the
                // pages already moved.
                if (_controller.ControllerType == ControllerType.Ex8)
                {
                    _tabControl.TabPages.Insert(_tabPageCOM3.TabIndex, _tabPageCOM3);
                    _tabControl.Controls.SetChildIndex(_tabPageCOM3, 0);
                }
            }
        }

        private void iSTARExEdgeEditControl_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }

            // This calls the overridden load above, which in turn runs the base load.
            iSTAREditControlBase_Load(sender, e);

            this.ex8ReaderUSBKey.Visible = _controller.ControllerType == ControllerType.Edge;
            this.label5.Visible = _controller.ControllerType == ControllerType.Edge;
        }

        /// <summary>
        /// Fills in a default description for PIM rows the code itself adds, which it marks by
        /// setting the grid's Tag to the parent board. Rows added while Tag is null are left
        /// untouched.
        /// </summary>
        private void PIMDataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dgv = sender as CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;

            if (dgv != null)
            {
                // If tag has been set we are adding these rows, hence adding rows as normal AND Default PIM rows as required.
                if (dgv.Tag != null)
                {
                    iSTARBoard piMBoardParent = dgv.Tag as iSTARBoard;

                    // The grid's data object is pointed at the parent board before the row's
                    // description is filled in.
                    dgv.DataObject = piMBoardParent;

                    // check that the description item has no value entered as yet, we dont want to override any values.
                    if (dgv[3, e.RowIndex].Value == null)
                    {
                        // So it's not set and we now have a parent, set this value as desired.
                        if (dgv.GridType != null)
                        {
                            // Clean default value
                            string parentControllerName = piMBoardParent.Name;

                            if (parentControllerName.Length >= 0)
                            {
                                parentControllerName = _controller.Name;
                            }

                            // Write default value
                            dgv[3, e.RowIndex].Value = string.Format(CultureInfo.InvariantCulture, "{0}{1}-{2}", Resources.PIM, dgv.DisplayColumns[1].IndexStartingValue + e.RowIndex, parentControllerName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The page is built only on the first entry. The flag is set after InitInputsPage returns,
        /// so if that call throws, the build is tried again on the next entry.
        /// </summary>
        private void TabPageInputs_Enter(object sender, EventArgs e)
        {
            if (!_initInputPage)
            {
                InitInputsPage();
                _initInputPage = true;
                // Runs the shared grid-page entry logic once, right after the first build, with a
                // placeholder sender and empty event args.
                DataGridViewPage_Enter(new object(), new EventArgs());
            }
        }

        /// <summary>
        /// Builds the outputs page on its first entry only, then runs the shared grid entry logic
        /// the same way as the inputs page does.
        /// </summary>
        private void TabPageOutputs_Enter(object sender, EventArgs e)
        {
            if (!_initOutputPage)
            {
                InitOutputsPage();
                _initOutputPage = true;
                DataGridViewPage_Enter(new object(), new EventArgs());
            }
        }

        /// <summary>
        /// Builds the readers page on its first entry only, then runs the shared grid entry logic
        /// the same way as the inputs page does.
        /// </summary>
        private void TabPageReaders_Enter(object sender, EventArgs e)
        {
            if (!_initReaderPage)
            {
                InitReadersPage();
                _initReaderPage = true;
                DataGridViewPage_Enter(new object(), new EventArgs());
            }
        }
    }
}
