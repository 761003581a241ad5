/*
 * Hosts the editor for an APC controller object, built from a tab control with pages for general
 * settings, communications, status, triggers, groups, holiday lists, input/output/reader board
 * grids and user-defined fields. Setting DataObject binds the controller to ApcBindingSource and
 * publishes it to the static ApcUtilities.apCController. The Initialize* helpers and
 * InitControlsRange read from _controller, so they depend on DataObject having been set first. On
 * save, Saving copies the name, maintenance mode and door-option checkboxes back into the
 * controller. It then runs a chain of validators, stops at the first one that sets
 * CancelArgs.Cancel, and finally rejects any trigger action whose value is its enum's Unknown
 * member.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.ClientComponents.ApcShared;
using LanneDex.CrossFire.Client.ClientComponents.UdfFieldDefs;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using ControlLibrary = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;

using Panel = System.Windows.Forms.Panel;
using ListView = System.Windows.Forms.ListView;
namespace LanneDex.NextGen.Client.ClientComponents.ApcComponent
{
    public partial class ApcEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
    {
        public const int DefaultLengthNameColumn = 100;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.CheckBox enabledCheckBox;
        private System.Windows.Forms.CheckBox maintenanceModeCheckBox;
        private IApcController _controller;
        private ApcMainBoard _mainBoard;
        private List<IGroup> _removedHolidayList;
        private string _strAddress4 = string.Empty;
        private string _strAddress5or1 = string.Empty;
        private string _strAddress3_8 = string.Empty;
        /// <summary>
        /// Name captured when the object was loaded; Saving compares the edited name against it to
        /// decide whether to raise the name-change handling.
        /// </summary>
        private string _oldName;
        private int _oldTimeZone;
        private int _intAddress4;
        private int _intAddress5or1;
        private int _intAddress3_8;
        private int _intAddress;
        private const int MaximumHolidayList = 8;
        private const int MaximumHolidays = 256;
        private int _totalHolidays;
        private int _portid;
        /// <summary>
        /// Trigger grid created by AddTriggers in the constructor; Saving uses it to flag an action
        /// item row whose value is Unknown.
        /// </summary>
        private ActionControl _triggers;
        private string _portWhereClause = string.Empty;
        private object[] _portArgs = new object[2];
        private List<string> _triggerPropertyList;
        private System.ComponentModel.IContainer components;
        private ErrorProvider ApcErrorProvider;
        private HelpProvider ApcHelpProvider;
        private ToolStripPanel leftToolStripPanel;
        private ToolStripPanel rightToolStripPanel;
        private ToolStripPanel topToolStripPanel;
        private ToolStripPanel bottomToolStripPanel;
        private ToolTip ApcToolTip;
        private BindingSource ApcBindingSource;
        private TabControl tabControlApc;
        private TabPage tabPageGeneral;
        private TabPage tabPageStatus;
        private TabPage tabPageTriggers;
        private ControlLibrary.GroupBox groupBoxTriggers;
        private TabPage tabPageGroups;
        private ControlLibrary.GroupBox gbxGeneral;
        private Label lblApcType;
        private ControlLibrary.ComboBox cmbApcType;
        private Label label1;
        private ControlLibrary.ComboBox cmbConnectionType;
        private Label lblSwitchDown;
        private Label lblSwitchUp;
        private ControlLibrary.GroupBox gbxConnectionType;
        private Label label2;
        private SelectionControl selectContrTimeZone;
        private Label lblRMLCDMsg;
        private Label lblPort;
        private SelectionControl selectContrPort;
        private TabPage tabCommunications;
        private ControlLibrary.GroupBox groupBox1;
        private Label lblHostCommFailDalay;
        private Label lblCommFailPollPeriod;
        private ControlLibrary.NumericUpDown numCommFailPollPeriod;
        private Label lblWaitTime;
        private ControlLibrary.NumericUpDown numWaitTime;
        private Label lblPollPeriod;
        private ControlLibrary.NumericUpDown numPollPeriod;
        private Label lblCommFailDelay;
        private ControlLibrary.NumericUpDown numCommFailDelay;
        private ControlLibrary.DateTimePicker dTimePickHostComm;
        private TabPage tabPageInputs;
        private System.Windows.Forms.GroupBox gbxPaneStatusInputs;
        private ToolStrip toolStripInputs;
        private ToolStripButton toolStripBtnPanelStatusInputsCreateAll;
        private ToolStripButton toolStripBtnPanelStatusInputsDeleteAll;
        private ControlLibrary.NumericUpDown numAddressHidden;
        private ControlLibrary.DataGridView dataGridViewPanelStatusInputs;
        private ControlLibrary.TextBox txtAddrSwitch5or1;
        private ControlLibrary.TextBox txtAddrSwitch4;
        private ControlLibrary.TextBox txtAddrSwitch3_8;
        private TabPage tabPageOutputs;
        private TabPage tabPageReaders;
        private TabPage tabPageAddOnBoard;
        private System.Windows.Forms.GroupBox gbxAddonBorad;
        private ControlLibrary.DataGridView dataGridViewAddOnBoard;
        private System.Windows.Forms.GroupBox groupBoxInputs;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripBtnInputsCreateAll;
        private ToolStripButton toolStripBtnInputsDeleteAll;
        private ControlLibrary.DataGridView dataGridViewInputs;
        private System.Windows.Forms.GroupBox groupBoxOutputs;
        private ToolStrip toolStrip4;
        private ToolStripButton toolStripBtnOutputsCreateAll;
        private ToolStripButton toolStripBtnOutputsDeleteAll;
        private ControlLibrary.DataGridView dataGridViewOutputs;
        private ToolStrip toolStrip3;
        private ToolStripButton toolStripButton5;
        private ToolStripButton toolStripButton6;
        private ControlLibrary.DataGridView dataGridView1;
        private System.Windows.Forms.GroupBox groupBoxReaders;
        private ToolStrip toolStrip5;
        private ToolStripButton toolStripBtnReadersCreateAll;
        private ToolStripButton toolStripBtnReadersDeleteAll;
        private ControlLibrary.DataGridView dataGridViewReaders;
        private ControlLibrary.GroupBox gbxGroups;
        private ControlLibrary.GroupBox gbxStatus;
        private ControlLibrary.TextBox textBoxCurrentPersonnalRecords;
        private Label label5;
        private ControlLibrary.TextBox textBoxBoardsStateStatus;
        private Label label6;
        private ControlLibrary.TextBox textBoxConnectionTypeStatus;
        private Label label7;
        private ControlLibrary.TextBox textBoxCommunicationStatus;
        private Label label9;
        private ControlLibrary.TextBox textBoxFirmwareVersion;
        private Label label10;
        private TabPage tabPageHolidayLists;
        private System.Windows.Forms.GroupBox groupBoxHolidayLists;
        private ListView listViewHolidayLists;
        private ColumnHeader columnName;
        private ColumnHeader columnDescription;
        private ToolStrip toolStripExceptionObjects;
        private ToolStripButton toolStripAddButton;
        private ToolStripButton toolStripRemoveButton;
        private ControlLibrary.GroupBox gbxEvent;
        private Label lblPanelNearFull;
        private ControlLibrary.NumericUpDown numPercentFull;
        private TabPage tabPageInputsL;
        private TabPage tabPageOutputsL;
        private TabPage tabPageReadersL;
        private System.Windows.Forms.GroupBox gbxPaneStatusInputsL;
        private ToolStrip toolStrip6;
        private ToolStripButton toolStripBtnPanelStatusInputsLCreateAll;
        private ToolStripButton toolStripBtnPanelStatusInputsLDeleteAll;
        private ControlLibrary.DataGridView dataGridViewPanelStatusInputsL;
        private System.Windows.Forms.GroupBox groupBox2;
        private ToolStrip toolStrip7;
        private ToolStripButton toolStripBtnOutputsLCreateAll;
        private ToolStripButton toolStripBtnOutputsLDeleteAll;
        private ControlLibrary.DataGridView dataGridViewOutputsL;
        private System.Windows.Forms.GroupBox groupBoxReadersL;
        private ToolStrip toolStrip8;
        private ToolStripButton toolStripBtnReadersLCreateAll;
        private ToolStripButton toolStripBtnReadersLDeleteAll;
        private ControlLibrary.DataGridView dataGridViewReadersL;
        private TabPage tabPageDialup;
        private System.Windows.Forms.GroupBox gBxDoorOption;
        private System.Windows.Forms.CheckBox checkBoxUseDuress;
        private System.Windows.Forms.CheckBox checkBoxEnterCardNumber;
        private ControlLibrary.CheckBox checkBoxAlwaysShuntExpire;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox5;
        private ControlLibrary.CheckBox checkBox6;
        private System.Windows.Forms.GroupBox groupBoxPriority;
        private Label labelPriority;
        private ControlLibrary.NumericUpDown numericUpDownPriority;
        private ControlLibrary.TextBox textBoxMaxPersonnalRecords;
        private Label label3;
        private ControlLibrary.TextBox textBoxTotalRAM;
        private Label labelTotalRam;
        private SelectionControl selectionControlReaderMessages;
        private TabPage udfTab;
        private Panel panel1;
        private TableLayoutControl tableUdfEditors;

        /// <summary>
        /// Builds the designer layout first, so every control referenced below already exists
        /// before it is configured.
        /// </summary>
        public ApcEditControl()
        {
            InitializeComponent();

            // The custom format makes the host communication picker show only minutes and seconds,
            // e.g. "02:30".
            dTimePickHostComm.CustomFormat = @"mm:ss";

            // In design mode the constructor stops here, so no trigger grid is created and the
            // status boxes keep their default LiveData setting.
            if (DesignMode) return;
            AddTriggers();

            // Flags the seven read-only status and capacity boxes as live data; none of them is
            // written by the code in this control.
            textBoxBoardsStateStatus.LiveData = true;
            textBoxCommunicationStatus.LiveData = true;
            textBoxConnectionTypeStatus.LiveData = true;
            textBoxCurrentPersonnalRecords.LiveData = true;
            textBoxFirmwareVersion.LiveData = true;
            textBoxMaxPersonnalRecords.LiveData = true;
            textBoxTotalRAM.LiveData = true;
        }

        #region IClientComponentControlBuilder

        public string HelpNameSpace => Utility.GetHelpNameSpace("help\\MainHelp.chm");

        public string HelpKeyWord => "Hardware.chm::/Apc.htm";

        /// <summary>
        /// The setter is the entry point that ties the control to its object. The value must be an
        /// ApcController or derived type, because the as-cast otherwise yields null and the State
        /// read below throws.
        /// </summary>
        public IDataServiceObject DataObject
        {
            get => _controller;
            set
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "New apC DataObject Set");
                _controller = value as ApcController;
                // Puts the same instance into the shared static, which Saving assigns again before
                // it runs validation.
                ApcUtilities.apCController = _controller;
                ApcBindingSource.DataSource = _controller;

                // A new controller has nothing saved yet to remove from, so the remove button of
                // the holiday list toolbar starts disabled.
                if (_controller.State == ObjectState.New)
                {
                    toolStripRemoveButton.Enabled = false;
                }
            }
        }

        public ErrorProvider ComponentErrorProvider => ApcErrorProvider;
        public BindingSource ComponentBindingSource => ApcBindingSource;
        public HelpProvider ComponentHelpProvider => ApcHelpProvider;
        public ToolTip ComponentToolTip => ApcToolTip;

        /// <summary>
        /// Each read returns a fresh behavior object: a fixed-size form with toolbar, partitions
        /// and maintenance-mode option shown, but no Save-and-New.
        /// </summary>
        public ClientComponentFormBehavior Behavior => new ClientComponentFormBehavior
        {
            Sizable = false,
            ShowDefaultControls = true,
            ShowToolBar = true,
            ShowSaveAndNew = false,
            PartitionEnabled = true,
            ShowMaintenanceMode = true
        };

        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        /// <summary>
        /// Writes the edited values into the controller, then validates in a fixed order. Each
        /// failing step sets args.CancelArgs.Cancel, and the method returns as soon as it sees that
        /// flag, so later checks are skipped.
        /// </summary>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            // Both arguments are required; either null raises ArgumentNullException before
            // anything is read or changed.
            if (sender == null) throw new ArgumentNullException("sender");
            if (args == null) throw new ArgumentNullException("args");

            // The name is read before focus moves so that the raw text box contents are what gets
            // compared and saved.
            var controllerName = nameTextBox.Text;

            // Moving focus between the parent's first two controls makes the control that held
            // focus lose it, which in WinForms lets its validation and binding commit before the
            // values are read. The parent needs at least two child controls, or the indexer
            // throws.
            Parent.Controls[0].Focus();
            Parent.Controls[1].Focus();

            _controller.MaintenanceMode = maintenanceModeCheckBox.Checked;

            // String.Equals returns false for a null _oldName, so a name that was never recorded
            // always counts as changed.
            if (!controllerName.Equals(_oldName))
            {
                ApcControllerNameChanged(sender, args);
            }

            _controller.Name = controllerName;
            _controller.AlwaysUseShuntExpireOutput = checkBoxAlwaysShuntExpire.Checked;
            _controller.CardNumsViaKP = checkBoxEnterCardNumber.Checked;
            _controller.DuressCodeUsed = checkBoxUseDuress.Checked;

            ApcShared.ApcUtilities.apCController = _controller;
            // Only a new controller renames its main board, e.g. the name "Lobby" gives
            // "Main-Lobby"; _mainBoard must be set in that case.
            if (_controller.State == ObjectState.New)
            {
                _mainBoard.Name = @"Main-" + controllerName;
            }
            // No cancel check follows the first validator; if it cancels, ValidateTypeAndAddress
            // still runs and the check after that call stops the save.
            ValidateActionItemTimeZones(sender, args);
            ValidateTypeAndAddress(sender, args);
            if (args.CancelArgs.Cancel) return;
            ValidateUnknown(sender, args);
            if (args.CancelArgs.Cancel) return;
            ValidatePercentFull(sender, args);
            if (args.CancelArgs.Cancel) return;
            ValidateCombinedPollPeroidAndCommFailDelay(sender, args);
            if (args.CancelArgs.Cancel) return;
            ValidateHostTime(sender, args);
            if (args.CancelArgs.Cancel) return;
            ValidateHostCommFailDelayLessThanPollPeriod(sender, args);
            if (args.CancelArgs.Cancel) return;
            ValidateEnabledApcPort(sender, args);
            if (args.CancelArgs.Cancel) return;
            ValidateSameAddressPort(sender, args);
            if (args.CancelArgs.Cancel) return;
            // Scans every live ActionItem in the controller's container, skipping null entries and
            // items marked for deletion. For each item, reflection finds the ApcController
            // property it targets, parses that property's enum member "Unknown", and formats it as
            // a decimal string, e.g. "0" if Unknown equals 0. The item's PropertyValue is compared
            // with that string. The property must exist and its type must be an enum with an
            // Unknown member; otherwise GetProperty returns null or Enum.Parse throws.
            foreach (IDataServiceObject dataServiceObject in _controller.Container)
            {
                if (dataServiceObject == null) continue;
                if (dataServiceObject.MarkForDeletion) continue;
                if (!(dataServiceObject is ActionItem actionItem)) continue;
                var property = typeof(ApcController).GetProperty(actionItem.PropertyName);
                if (actionItem.PropertyValue.Equals($"{string.Format("{0:D}", Enum.Parse(property.PropertyType, "Unknown"))}"))
                {
                    // The first match opens the Triggers tab, marks that row with the error and
                    // cancels the save; any later matches are not reported in this pass.
                    tabControlApc.SelectedTab = tabPageTriggers;

                    _triggers.SetErrorInGrid(actionItem, Resources.UnknownError);
                    args.CancelArgs.Cancel = true;
                    return;
                }
            }
        }

        public void Canceled(object sender, EventArgs args)
        {
        }

        /// <summary>
        /// The override is empty and never calls the base method, so handlers of this control's
        /// Invalidated event are not notified.
        /// </summary>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
        }

        #endregion

        #region ISupportedCommonTabs

        /// <summary>
        /// Each read builds a new array holding a single state-images tab.
        /// </summary>
        public ICommonTab[] CommonTabs => new ICommonTab[] { new StateImagesPage() };

        public TabControl CrossfireControlTabControl => tabControlApc;

        #endregion

        /// <summary>
        /// Creates the trigger grid, which fills the triggers group box. It lists all action types,
        /// shows the property-value columns and is not resettable.
        /// </summary>
        private void AddTriggers()
        {
            _triggers = new ActionControl();
            _triggers.Dock = DockStyle.Fill;
            _triggers.ActionFilterType = ActionFilterTypes.AllActions;
            _triggers.EnablePropertyValueColumns = true;
            _triggers.Resettable = false;
            groupBoxTriggers.Controls.Add(_triggers);
        }

        #region InitializeControl

        /// <summary>
        /// Sets the numeric ranges: poll period and comm-fail delay 0–850, wait time and comm-fail
        /// poll period 0–999, percent full 0–99, priority 0–255. It also replaces the int.MinValue
        /// "unset" marker on three controller values. Priority becomes 75, inside the 0–255 range,
        /// and total RAM and maximum personnel records become 0.
        /// </summary>
        private void InitControlsRange()
        {
            numPollPeriod.Minimum = 0;
            numPollPeriod.Maximum = 850;
            numWaitTime.Minimum = 0;
            numWaitTime.Maximum = 999;
            numCommFailDelay.Minimum = 0;
            numCommFailDelay.Maximum = 850;
            numCommFailPollPeriod.Minimum = 0;
            numCommFailPollPeriod.Maximum = 999;
            numPercentFull.Minimum = 0;
            numPercentFull.Maximum = 99;
            numericUpDownPriority.Minimum = 0;
            numericUpDownPriority.Maximum = 255;
            if (_controller.ControllerDefaultPriority == int.MinValue)
            {
                _controller.ControllerDefaultPriority = 75;
            }
            if (_controller.TotalRAM == int.MinValue)
            {
                _controller.TotalRAM = 0;
            }
            if (_controller.MaxPersonnelRecords == int.MinValue)
            {
                _controller.MaxPersonnelRecords = 0;
            }
        }

        /// <summary>
        /// Fills the address fields through InitAddress, sets tooltips and wires the port and
        /// reader-message selectors. It adds event handlers each time it runs, so a second call
        /// would subscribe them twice.
        /// </summary>
        private void InitializeGeneralPage()
        {
            InitAddress();
            ApcToolTip.SetToolTip(cmbConnectionType, Resources.ApcConnectionTypeTooltip);
            ApcToolTip.SetToolTip(cmbApcType, Resources.ApcTypeTooltip);
            ApcToolTip.SetToolTip(txtAddrSwitch4, Resources.ApcAddressTooltip);
            ApcToolTip.SetToolTip(txtAddrSwitch5or1, Resources.ApcAddressTooltip);
            ApcToolTip.SetToolTip(txtAddrSwitch3_8, Resources.ApcAddress38Tooltip);

            selectContrPort.SelectionPressedHandler += selectContrPort_SelectionPressedHandler;
            selectContrPort.AcceptHandler += selectContrPort_AcceptHandler;
            // The message-set picker lists only rows where Template is 0 and
            // SupportsOSDPLEDControl is 0.
            selectionControlReaderMessages.WhereClause = @"Template = 0 and SupportsOSDPLEDControl = 0";
            selectionControlReaderMessages.AcceptHandler += selectionControlReaderMessages_AcceptHandler;
            // An unset message set (int.MinValue) is shown as key 0 rather than the sentinel.
            if (_controller.RMLCDMessageSetID != int.MinValue)
            {
                selectionControlReaderMessages.Value = new ObjectKey(typeof(RMReaderLCDMessageSet), _controller.RMLCDMessageSetID);
            }
            else
            {
                selectionControlReaderMessages.Value = new ObjectKey(typeof(RMReaderLCDMessageSet), 0);
            }
        }

        private void InitializeCommunicationPage()
        {
            ApcToolTip.SetToolTip(dTimePickHostComm, Resources.ApcHostCommFailDelayTooltip);
        }

        /// <summary>
        /// Wires the Inputs page: both its grids hold ApcInput rows and share the page-enter and
        /// cell-click handlers. The panel-status grid gets the special-inputs RowsAdded handler,
        /// while the regular inputs grid uses the common one.
        /// </summary>
        private void InitializeInputsPage()
        {
            tabPageInputs.Enter += DataGridViewPage_Enter;
            dataGridViewPanelStatusInputs.GridType = typeof(ApcInput);
            // For AddOnBoards with special numbered inputs
            InitBoardDataGridView(dataGridViewPanelStatusInputs, 2, true, true, 1);
            dataGridViewPanelStatusInputs.RowsAdded += dataGridViewSpecialInputs_RowsAdded;
            dataGridViewPanelStatusInputs.CellContentClick += ApcUtilities.dataGridView_CellContentClick;

            dataGridViewInputs.GridType = typeof(ApcInput);
            InitBoardDataGridView(dataGridViewInputs, 8, true);
            dataGridViewInputs.RowsAdded += dataGridView_RowsAdded;
            dataGridViewInputs.CellContentClick += ApcUtilities.dataGridView_CellContentClick;
        }

        /// <summary>
        /// The L variant of the inputs page sets up only a panel-status inputs grid, with the same
        /// arguments and handlers as its counterpart on the Inputs page.
        /// </summary>
        private void InitializeInputsLPage()
        {
            tabPageInputsL.Enter += DataGridViewPage_Enter;
            dataGridViewPanelStatusInputsL.GridType = typeof(ApcInput);
            // For AddOnBoards with special numbered inputs
            InitBoardDataGridView(dataGridViewPanelStatusInputsL, 2, true, true, 1);
            dataGridViewPanelStatusInputsL.RowsAdded += dataGridViewSpecialInputs_RowsAdded;
            dataGridViewPanelStatusInputsL.CellContentClick += ApcUtilities.dataGridView_CellContentClick;
        }

        /// <summary>
        /// Sets up the Output grid with 8 as the second argument to InitBoardDataGridView, where
        /// the L page passes 2.
        /// </summary>
        private void InitializeOutputsPage()
        {
            tabPageOutputs.Enter += DataGridViewPage_Enter;

            // Outputs grid
            dataGridViewOutputs.GridType = typeof(Output);
            InitBoardDataGridView(dataGridViewOutputs, 8, true);
            dataGridViewOutputs.RowsAdded += dataGridView_RowsAdded;
            dataGridViewOutputs.CellContentClick += ApcUtilities.dataGridView_CellContentClick;
        }

        /// <summary>
        /// Same wiring as the Outputs page, except that InitBoardDataGridView receives 2 instead of
        /// 8.
        /// </summary>
        private void InitializeOutputsLPage()
        {
            tabPageOutputsL.Enter += DataGridViewPage_Enter;

            // Outputs grid
            dataGridViewOutputsL.GridType = typeof(Output);
            InitBoardDataGridView(dataGridViewOutputsL, 2, true);
            dataGridViewOutputsL.RowsAdded += dataGridView_RowsAdded;
            dataGridViewOutputsL.CellContentClick += ApcUtilities.dataGridView_CellContentClick;
        }

        /// <summary>
        /// Besides the reader grid, loads the three door-option checkboxes from the controller;
        /// Saving writes the same three properties back, so the values make a round trip.
        /// </summary>
        private void InitializeReadersPage()
        {
            tabPageReaders.Enter += DataGridViewPage_Enter;
            // Readers grid
            dataGridViewReaders.GridType = typeof(ApcReader);
            InitBoardDataGridView(dataGridViewReaders, 8, true);
            dataGridViewReaders.RowsAdded += dataGridView_RowsAdded;
            dataGridViewReaders.CellContentClick += ApcUtilities.dataGridView_CellContentClick;

            checkBoxAlwaysShuntExpire.Checked = _controller.AlwaysUseShuntExpireOutput;
            checkBoxEnterCardNumber.Checked = _controller.CardNumsViaKP;
            checkBoxUseDuress.Checked = _controller.DuressCodeUsed;
        }

        /// <summary>
        /// Reader grid for the L page; it matches the Readers page but passes 2 instead of 8 and
        /// loads no door options.
        /// </summary>
        private void InitializeReadersLPage()
        {
            tabPageReadersL.Enter += DataGridViewPage_Enter;
            // Readers grid
            dataGridViewReadersL.GridType = typeof(ApcReader);
            InitBoardDataGridView(dataGridViewReadersL, 2, true);
            dataGridViewReadersL.RowsAdded += dataGridView_RowsAdded;
            dataGridViewReadersL.CellContentClick += ApcUtilities.dataGridView_CellContentClick;
        }

        /// <summary>
        /// The enum value cache is initialized before PopulateControlTable builds the ApcController
        /// field editors, which are bound through ApcBindingSource into tableUdfEditors.
        /// </summary>
        private void InitializeUdfField()
        {
            UdfEnumValueCache.InitializeCache();

            UdfFieldDefEditControl.PopulateControlTable(tableUdfEditors, typeof(ApcController), ApcBindingSource, this, null);
        }
        #endregion
    }
}
