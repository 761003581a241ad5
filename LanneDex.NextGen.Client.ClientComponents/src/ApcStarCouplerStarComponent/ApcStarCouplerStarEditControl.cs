/*
 * Edits an APC board object in a tabbed Windows Forms control hosted by a client component form.
 * The host must set DataObject before the control loads: the setter feeds the binding source and
 * keeps the board as an IApcBoard, and the Load handler dereferences that board throughout. Load
 * reads the name text box and enabled check box from the parent form, fills the read-only
 * controller, board and slot fields, sets maintenance-mode access from the operator's permissions,
 * and prepares the readers, inputs and outputs grids. After that, validating a new name renames
 * existing reader rows, and entering the Readers page checks which reader rows can be selected.
 * Two static helpers write to a trace switch only when its level allows it.
 */
using LanneDex.CrossFire.Client.ClientComponents.GroupsUtilities;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.ClientComponents.ApcShared;
using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace LanneDex.NextGen.Client.ClientComponents.ApcStarCouplerStarComponent
{
    /// <summary>
    /// This is the class to bind to the editing control that shows the details of
    /// a/n APC Star Coupler.
    /// </summary>
    public partial class ApcStarCouplerStarEditControl : UserControl, IClientComponentControlBuilder
    {
        // the longest board object name kept whole; a longer one is cut to this length
        internal const int DefaultLengthNameColumn = 149;
        #region Class-level variable

        /// <summary>
        /// Trace switch used by this control.
        /// </summary>
        private static TraceSwitch _traceSwitch =
            new TraceSwitch("ApcStarCouplerStarComponent", "ApcStarCouplerStarEdit Trace Switch");

        #endregion

        /// <summary>
        /// ApcStarCouplerStarEditControl constructor.
        /// </summary>
        public ApcStarCouplerStarEditControl()
        {
            // Traced before InitializeComponent, so this message is written even if building the
            // child controls throws.
            ApcStarCouplerStarEditControl.XFTrace(TraceLevel.Verbose, "In ApcStarCouplerStarEditControl constructor");
            this.InitializeComponent();
            // The Load handler needs ParentForm and _boardObj. Both exist only after the control
            // is placed on a form and DataObject is set, so that work is deferred to Load.
            this.Load += new System.EventHandler(this.ApcStarCouplerStarEditControl_Load);
        }

        public string HelpNameSpace
        {
            get
            {
                // Resolves the namespace from a help file path relative to the application.
                // HelpKeyWord then names a page inside a compiled help file.
                return Utility.GetHelpNameSpace("help\\MainHelp.chm");
            }
        }

        public string HelpKeyWord
        {
            get
            {
                return "Hardware.chm::/apC_Star_Coupler_Editor.htm";
            }
        }

        /// <summary>
        /// Gets or sets the data object used by the component
        /// and the binding source. The get returns the object
        /// </summary>
        public IDataServiceObject DataObject
        {
            get
            {
                // Returns the board exactly as the setter stored it. This is null if the assigned
                // value was not an IApcBoard.
                return this._boardObj;
            }

            set
            {
                ApcStarCouplerStarEditControl.XFTrace(TraceLevel.Verbose, "New ApcStarCouplerStar DataObject Set");
                // The binding source receives the raw value, while _boardObj gets the IApcBoard
                // cast. A value of any other type still binds, but it leaves _boardObj null, and
                // Load then fails on its first use.
                ApcStarCouplerStarBindingSource.DataSource = value;
                this._boardObj = value as IApcBoard;
            }
        }

        /// <summary>
        /// Gets the ErrorProvider used by the control.
        /// </summary>
        public ErrorProvider ComponentErrorProvider
        {
            get
            {
                return ApcStarCouplerStarErrorProvider;
            }
        }

        /// <summary>
        /// Gets the BindingSource used by the control.
        /// </summary>
        public BindingSource ComponentBindingSource
        {
            get
            {
                return ApcStarCouplerStarBindingSource;
            }
        }

        /// <summary>
        /// Gets the HelpProvider used by the control.
        /// </summary>
        public HelpProvider ComponentHelpProvider
        {
            get
            {
                return ApcStarCouplerStarHelpProvider;
            }
        }

        /// <summary>
        /// Gets the ToolTip used by the control.
        /// </summary>
        public ToolTip ComponentToolTip
        {
            get
            {
                return ApcStarCouplerStarToolTip;
            }
        }

        /// <summary>
        /// Gets the ClientComponentFormBehavior of this control.
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // A new behavior object is built on every get, so changes a caller makes to it are
                // not kept by the control.
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                behavior.Sizable = false;
                behavior.ShowDefaultControls = true;
                behavior.ShowToolBar = true;
                behavior.ShowSaveAndNew = false;
                behavior.PartitionEnabled = true;

                // Turns on the host form's maintenance-mode check box, which Load later looks up
                // by name and enables or disables.
                behavior.ShowMaintenanceMode = true;
                return behavior;
            }
        }

        /// <summary>
        /// Overridden so that the Invalidated event is not raised.
        /// </summary>
        /// <param name="invalidatedEventArguments">InvalidateEvents</param>
        protected override void OnInvalidated(InvalidateEventArgs invalidatedEventArguments)
        {
        }
        #region Helper method

        /// <summary>
        /// This method will reset Name Column....
        /// </summary>
        /// <param name="dataGridView">DataGridView.</param>
        /// <param name="strName">Board name.</param>
        private static void ResetNameColumn(LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridView, string strName)
        {
            // Visits every row, including rows with a non-null Tag. Only rows whose Tag is null
            // are rewritten.
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                DataGridViewRow dataGridViewRow = dataGridView.Rows[i];

                // Not new row.
                if (dataGridViewRow.Tag == null)
                {
                    // Row Tag is null for rows that already exist on the board. The name in column
                    // 3 is "<prefix>-<board name>"; everything before the first '-' is kept and
                    // the board name after it is replaced. For example, "Rdr1-OldBoard" becomes
                    // "Rdr1-NewBoard" when the board is renamed to "NewBoard". A value with no '-'
                    // is kept whole; a null cell value throws on ToString.
                    string strDv = dataGridViewRow.Cells[3].Value.ToString();
                    int dashIndex = strDv.IndexOf('-');
                    if (dashIndex >= 0)
                    {
                        strDv = strDv.Substring(0, dashIndex);
                    }

                    // Example: a cell holding "Rdr1-OldBoard" with strName "NewBoard" yields
                    // "Rdr1-NewBoard", which is 13 characters and well under the limit.
                    string strNewName = string.Format(CultureInfo.InvariantCulture, "{0}-{1}", strDv, strName);
                    if (strNewName.Length <= ApcStarCouplerStarEditControl.DefaultLengthNameColumn)
                    {
                        dataGridViewRow.Cells[3].Value = strNewName;
                    }
                    else
                    {
                        // Keeps the first 149 characters, the same limit as
                        // DefaultLengthNameColumn. For example, a 160-character result loses its
                        // last 11 characters.
                        dataGridViewRow.Cells[3].Value =
                            strNewName.Substring(0, 149);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// This event is triggered when the user clicks the Hardwares group page. This
        /// event retrieve all groups available and check those which ApcStarCoupler
        /// belongs to.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The instance containing the event data.</param>
        private void GroupPage_Enter(object sender, EventArgs e)
        {
            // Groups are loaded only for a board that is not in the New state. The ApcController
            // type name is passed as the class whose groups are listed.
            if (null != groupBoxGroups && _boardObj.State != ObjectState.New)
            {
                GroupsPage.InitializeGroups(_boardObj.ObjectID, groupBoxGroups, typeof(ApcController).FullName);
            }
        }

        /// <summary>
        /// This event is triggered when ApcStarCouplerStar edit control is being
        /// loaded. We will attach some events to readers/inputs/outputs.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The instance containing the event data.</param>
        private void ApcStarCouplerStarEditControl_Load(object sender, EventArgs e)
        {
            // Only the direct children of the parent form are searched. If either control is
            // absent, its field keeps its old value, and later steps in this method read both of
            // them.
            foreach (Control control in this.ParentForm.Controls)
            {
                if ("nameTextBox" == control.Name)
                {
                    nameTextBox = control as System.Windows.Forms.TextBox;
                }
                else if ("enabledCheckBox" == control.Name)
                {
                    enabledCheckBox = control as CheckBox;
                }
            }

            ApcController apcController = null;
            // The controller is found only when the board sits under an ApcAddOnBoard whose parent
            // is a controller, and the board takes the controller's partition. In every other case
            // apcController stays null and the board is shown as not enabled.
            if (_boardObj.Parent is ApcAddOnBoard)
            {
                ApcAddOnBoard apcSmBoard = _boardObj.Parent as ApcAddOnBoard;
                apcController = apcSmBoard.Parent as ApcController;
                // The board field shows the name of the add-on board that holds this board.
                textBoxBoard.Text = (string)apcSmBoard.Property["Name"];
            }

            if (null != apcController)
            {
                textBoxController.Text = (string)apcController.Property["Name"];
                _boardObj.PartitionID = apcController.PartitionID;
            }

            // The slot index is formatted with the invariant culture, so the digits do not depend
            // on the operator's locale.
            textBoxBoardIndex.Text = _boardObj.SlotIndex.ToString(CultureInfo.InvariantCulture);

            // The check box mirrors the controller's Enabled flag and is made read-only here. With
            // no controller, it shows unchecked.
            enabledCheckBox.Checked = apcController != null && apcController.Enabled;
            enabledCheckBox.Enabled = false;

            IClientComponent clientComponent = ClientComponentsManager.GetComponent(_boardObj.ClassType);
            // The operator needs both the maintenance-on and the maintenance-off permission for
            // this object. Having only one of them takes the disabling branch.
            if (ClientComponentsManager.TheCurrentOperator.CanDo(
                                         clientComponent.GetType().ToString(),
                                         MaintenanceModeOnExecutor.MenuID,
                                         _boardObj.ObjectKey) &&
                ClientComponentsManager.TheCurrentOperator.CanDo(
                                         clientComponent.GetType().ToString(),
                                         MaintenanceModeOffExecutor.MenuID,
                                         _boardObj.ObjectKey))
            {
                // The check box is found by its key in the parent form's controls. If the key is
                // not there, the cast yields null and the check box is left untouched.
                maintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                if (null != maintenanceModeCheckBox)
                {
                    MaintenanceModeUtilities.EnableCheckBox(maintenanceModeCheckBox);
                    ApcStarCouplerStarToolTip.SetToolTip(maintenanceModeCheckBox, Resources.ApcStarCouplerStarMaintenanceModeToolTipText);
                    // The check box starts from the board's stored maintenance flag.
                    maintenanceModeCheckBox.Checked = _boardObj.MaintenanceMode;
                }
            }
            else
            {
                // If don't have permission to modify maintenance mode,
                // then disable this checkbox control.
                maintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                MaintenanceModeUtilities.DisableCheckBox(maintenanceModeCheckBox);
            }

            string parentName = nameTextBox.Text;
            // Passes the form's current name text to ApcUtilities before the grids are initialized
            // below.
            ApcUtilities.ParentNameChanged(parentName);

            dataGridViewReaders.GridType = typeof(ApcReader);
            dataGridViewReaders.DataObject = _boardObj;
            // Every grid is set up with 8 rows, matching GridRows in InitializeComponent. The
            // inputs and outputs grids also pass a fifth argument of 9.
            ApcUtilities.InitDataGridView(dataGridViewReaders, 8, true, _boardObj);

            dataGridViewInputs.GridType = typeof(ApcInput);
            dataGridViewInputs.DataObject = _boardObj;
            ApcUtilities.InitDataGridView(dataGridViewInputs, 8, true, _boardObj, 9);

            dataGridViewOutputs.GridType = typeof(Output);
            dataGridViewOutputs.DataObject = _boardObj;
            ApcUtilities.InitDataGridView(dataGridViewOutputs, 8, true, _boardObj, 9);

            // Attach event
            System.Windows.Forms.TextBox nameControl = nameTextBox;
            // Rows are renamed on Validated, not on every keystroke, so ApcBoardNameChanged runs
            // once after the name text box passes validation.
            nameControl.Validated += ApcBoardNameChanged;
            // The General page's Enter event runs the grid-page handler, which looks only inside
            // group boxes for DataGridView children.
            GeneralPage.Enter += DataGridViewPage_Enter;
            // All three Create buttons share the ApcUtilities select-all handler, and all three
            // Delete buttons share its deselect handler.
            this.toolStripButtonCreateReaders.Click += ApcUtilities.toolStripButtonSelectAll_Click;
            this.toolStripButtonDeleteReaders.Click += ApcUtilities.toolStripButtonDeselect_Click;
            this.toolStripButtonCreateInputs.Click += ApcUtilities.toolStripButtonSelectAll_Click;
            this.toolStripButtonDeleteInputs.Click += ApcUtilities.toolStripButtonDeselect_Click;
            this.toolStripButtonCreateOutputs.Click += ApcUtilities.toolStripButtonSelectAll_Click;
            this.toolStripButtonDeleteOutputs.Click += ApcUtilities.toolStripButtonDeselect_Click;

            // The Groups page is built by InitializeComponent but taken out of the tab control
            // here, so it does not appear in this editor.
            this.TabControl.TabPages.Remove(GroupPage);

            // This runs after the controller's partition has been copied to the board, so the Add
            // All state is checked against that partition.
            this.toolStripButtonCreateReaders.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(ApcReader), _boardObj.PartitionID);
            this.toolStripButtonCreateOutputs.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(Output), _boardObj.PartitionID);
            this.toolStripButtonCreateInputs.Enabled = CommonObjectUtilities.InitializeAddAllButton(
                                        typeof(ApcInput), _boardObj.PartitionID);
        }

        /// <summary>
        /// This method updates the reader names when the board name changes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The instance containing the event data.</param>
        private void ApcBoardNameChanged(object sender, EventArgs e)
        {
            string strName = nameTextBox.Text;
            // The board's Name is updated before the grid, so the object and the reader rows
            // change together. Only the readers grid is renamed; the inputs and outputs rows are
            // left unchanged.
            _boardObj.Name = strName;
            ResetNameColumn(dataGridViewReaders, strName);
        }

        private void DataGridViewPage_Enter(object sender, EventArgs e)
        {
            TabPage tabPage = sender as TabPage;
            if (null != tabPage)
            {
                foreach (Control control in tabPage.Controls)
                {
                    System.Windows.Forms.GroupBox groupBox = control as System.Windows.Forms.GroupBox;
                    if (null != groupBox)
                    {
                        foreach (Control groupBoxChild in groupBox.Controls)
                        {
                            LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridView =
                                groupBoxChild as LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;
                            if (null != dataGridView)
                            {
                                // An empty grid is skipped, because Rows[0] would throw. For a
                                // non-empty grid, the first cell becomes current, and then the
                                // configure column is initialized for the grid's row type in the
                                // board's partition, with 2 as the last argument.
                                if (dataGridView.Rows.Count > 0)
                                {
                                    dataGridView.CurrentCell = dataGridView.Rows[0].Cells[0];
                                    CommonObjectUtilities.InitializeConfigureColumn(
                                        dataGridView.Rows,
                                        dataGridView.GridType,
                                        _boardObj.PartitionID,
                                        2);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This event is triggered when the it's Readers tabpage.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The instance containing the event data.</param>
        private void Readers_Enter(object sender, EventArgs e)
        {
            // find which field readers that are hooked up to a field board not the current item has been
            // defined in and disable them if that is the case.
            for (int i = 0; i < dataGridViewReaders.RowCount; i++)
            {
                // Rows that are already read-only are deselected before the controller's readers
                // are checked.
                if (dataGridViewReaders.Rows[i].ReadOnly)
                {
                    ApcUtilities.SetRowSelection(dataGridViewReaders.Rows[i], false);
                }
            }

            ApcController apcController = null;
            apcController = _boardObj.Controller as ApcController;
            // A board without an ApcController stops here, after the read-only rows have been
            // deselected.
            if (null == apcController)
            {
                return;
            }

            // For a board that has already been saved, the controller is fetched again through the
            // client-server connection by its ObjectID. Its container then comes from that fetched
            // object rather than the in-memory parent.
            if (ObjectState.New != _boardObj.State)
            {
                apcController = DataUtilities.Downcast<ApcController>(
                    ClientServerConnection.Instance.FindObject(typeof(ApcController), apcController.ObjectID, true));
            }

            // Only ApcReader objects that sit directly on an ApcMainBoard in the controller are
            // checked against the readers grid. Other boards and other object types are ignored.
            foreach (var item in apcController.Container)
            {
                if (item is ApcMainBoard)
                {
                    ApcMainBoard mainBoard = item as ApcMainBoard;
                    foreach (var board in mainBoard.Container)
                    {
                        if (board is ApcReader)
                        {
                            ApcUtilities
                                .CheckReaderAndDisableDataGridViewRow(board, dataGridViewReaders);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends a formatted string to the trace switch (use this method when there
        /// is a number of parameters - avoids a StringBuilder/Join).
        /// </summary>
        /// <param name="level">Severity level.</param>
        /// <param name="format">Formatted string.</param>
        /// <param name="args">Arguments for formatted string.</param>
        private static void XFFormattedTrace(TraceLevel level, string format, params object[] args)
        {
            bool shouldOutput = false;

            // Each level maps to its switch flag. TraceLevel.Off matches no case, so shouldOutput
            // stays false and nothing is written.
            switch (level)
            {
                case TraceLevel.Info:
                    shouldOutput = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    shouldOutput = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    shouldOutput = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    shouldOutput = _traceSwitch.TraceVerbose;
                    break;
            }

            if (shouldOutput)
            {
                // The string is formatted only when the switch allows output, so a filtered call
                // costs just the switch lookup. The invariant culture keeps numbers and dates the
                // same on every locale.
                string displayString = string.Format(CultureInfo.InvariantCulture, format, args);
                Trace.WriteLine(displayString);
            }
        }

        /// <summary>
        /// Sends a parameter number of parameters (using StringBuilder) to
        /// the trace switch.
        /// </summary>
        /// <param name="level">Severity level.</param>
        /// <param name="source">A source object that
        /// some type has had ToString() called on it.</param>
        private static void XFTrace(TraceLevel level, params object[] source)
        {
            bool shouldOutput = false;

            switch (level)
            {
                case TraceLevel.Info:
                    shouldOutput = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    shouldOutput = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    shouldOutput = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    shouldOutput = _traceSwitch.TraceVerbose;
                    break;
            }

            if (shouldOutput)
            {
                // The parts are joined with no separator, so "a" and "b" are written as "ab". A
                // null element throws on ToString.
                StringBuilder traceMessage = new StringBuilder();

                foreach (var item in source)
                {
                    traceMessage.Append(item.ToString());
                }

                Trace.WriteLine(traceMessage.ToString());
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Determines if unmanaged should be disposed as well.</param>
        protected override void Dispose(bool disposing)
        {
            ApcStarCouplerStarEditControl.XFTrace(TraceLevel.Verbose, "In ApcStarCouplerStarEditControl Dispose");
            // The designer container, and the binding source, error provider and tool tip created
            // with it, are disposed only on an explicit dispose, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            // The base class always runs its own cleanup, whatever the value of disposing.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the components.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApcStarCouplerStarEditControl));
            this.leftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.rightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.topToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.bottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.ApcStarCouplerStarBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ApcStarCouplerStarErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.ApcStarCouplerStarHelpProvider = new System.Windows.Forms.HelpProvider();
            this.groupBoxGroups = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.toolStripReaders = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonCreateReaders = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteReaders = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewReaders = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.toolStripInputs = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonCreateInputs = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteInputs = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewInputs = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.toolStripOutputs = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonCreateOutputs = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteOutputs = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewOutputs = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.TabControl = new System.Windows.Forms.TabControl();
            this.GeneralPage = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textBoxBoardIndex = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxBoard = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxController = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelBoardIndex = new System.Windows.Forms.Label();
            this.labelBoard = new System.Windows.Forms.Label();
            this.labelController = new System.Windows.Forms.Label();
            this.Readers = new System.Windows.Forms.TabPage();
            this.Inputs = new System.Windows.Forms.TabPage();
            this.Outputs = new System.Windows.Forms.TabPage();
            this.GroupPage = new System.Windows.Forms.TabPage();
            this.ApcStarCouplerStarToolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ApcStarCouplerStarBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ApcStarCouplerStarErrorProvider)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.toolStripReaders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReaders)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.toolStripInputs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewInputs)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.toolStripOutputs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOutputs)).BeginInit();
            this.TabControl.SuspendLayout();
            this.GeneralPage.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.Readers.SuspendLayout();
            this.Inputs.SuspendLayout();
            this.Outputs.SuspendLayout();
            this.GroupPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // leftToolStripPanel
            // 
            resources.ApplyResources(this.leftToolStripPanel, "leftToolStripPanel");
            this.leftToolStripPanel.Name = "leftToolStripPanel";
            this.leftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.leftToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            // 
            // rightToolStripPanel
            // 
            resources.ApplyResources(this.rightToolStripPanel, "rightToolStripPanel");
            this.rightToolStripPanel.Name = "rightToolStripPanel";
            this.rightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.rightToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            // 
            // topToolStripPanel
            // 
            resources.ApplyResources(this.topToolStripPanel, "topToolStripPanel");
            this.topToolStripPanel.Name = "topToolStripPanel";
            this.topToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.topToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            // 
            // bottomToolStripPanel
            // 
            resources.ApplyResources(this.bottomToolStripPanel, "bottomToolStripPanel");
            this.bottomToolStripPanel.Name = "bottomToolStripPanel";
            this.bottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.bottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            // 
            // ApcStarCouplerStarErrorProvider
            // 
            this.ApcStarCouplerStarErrorProvider.ContainerControl = this;
            // 
            // groupBoxGroups
            // 
            this.groupBoxGroups.ExtValue = 0;
            resources.ApplyResources(this.groupBoxGroups, "groupBoxGroups");
            this.groupBoxGroups.Name = "groupBoxGroups";
            this.ApcStarCouplerStarHelpProvider.SetShowHelp(this.groupBoxGroups, ((bool)(resources.GetObject("groupBoxGroups.ShowHelp"))));
            this.groupBoxGroups.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.toolStripReaders);
            this.groupBox1.Controls.Add(this.dataGridViewReaders);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.ApcStarCouplerStarHelpProvider.SetShowHelp(this.groupBox1, ((bool)(resources.GetObject("groupBox1.ShowHelp"))));
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "";
            // 
            // toolStripReaders
            // 
            this.toolStripReaders.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripReaders.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonCreateReaders,
            this.toolStripButtonDeleteReaders});
            resources.ApplyResources(this.toolStripReaders, "toolStripReaders");
            this.toolStripReaders.Name = "toolStripReaders";
            this.ApcStarCouplerStarHelpProvider.SetShowHelp(this.toolStripReaders, ((bool)(resources.GetObject("toolStripReaders.ShowHelp"))));
            this.toolStripReaders.TabStop = true;
            // 
            // toolStripButtonCreateReaders
            // 
            resources.ApplyResources(this.toolStripButtonCreateReaders, "toolStripButtonCreateReaders");
            this.toolStripButtonCreateReaders.Name = "toolStripButtonCreateReaders";
            // 
            // toolStripButtonDeleteReaders
            // 
            resources.ApplyResources(this.toolStripButtonDeleteReaders, "toolStripButtonDeleteReaders");
            this.toolStripButtonDeleteReaders.Name = "toolStripButtonDeleteReaders";
            // 
            // dataGridViewReaders
            // 
            this.dataGridViewReaders.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewReaders.GridRows = 8;
            this.dataGridViewReaders.InvalidValueText = null;
            resources.ApplyResources(this.dataGridViewReaders, "dataGridViewReaders");
            this.dataGridViewReaders.Name = "dataGridViewReaders";
            this.dataGridViewReaders.OutOfRangeErrorText = null;
            this.ApcStarCouplerStarHelpProvider.SetShowHelp(this.dataGridViewReaders, ((bool)(resources.GetObject("dataGridViewReaders.ShowHelp"))));
            this.dataGridViewReaders.Tag = "apCStarCoupler";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.toolStripInputs);
            this.groupBox2.Controls.Add(this.dataGridViewInputs);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.ApcStarCouplerStarHelpProvider.SetShowHelp(this.groupBox2, ((bool)(resources.GetObject("groupBox2.ShowHelp"))));
            this.groupBox2.TabStop = false;
            this.groupBox2.Tag = "";
            // 
            // toolStripInputs
            // 
            this.toolStripInputs.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripInputs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonCreateInputs,
            this.toolStripButtonDeleteInputs});
            resources.ApplyResources(this.toolStripInputs, "toolStripInputs");
            this.toolStripInputs.Name = "toolStripInputs";
            this.ApcStarCouplerStarHelpProvider.SetShowHelp(this.toolStripInputs, ((bool)(resources.GetObject("toolStripInputs.ShowHelp"))));
            this.toolStripInputs.TabStop = true;
            // 
            // toolStripButtonCreateInputs
            // 
            resources.ApplyResources(this.toolStripButtonCreateInputs, "toolStripButtonCreateInputs");
            this.toolStripButtonCreateInputs.Name = "toolStripButtonCreateInputs";
            // 
            // toolStripButtonDeleteInputs
            // 
            resources.ApplyResources(this.toolStripButtonDeleteInputs, "toolStripButtonDeleteInputs");
            this.toolStripButtonDeleteInputs.Name = "toolStripButtonDeleteInputs";
            // 
            // dataGridViewInputs
            // 
            this.dataGridViewInputs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewInputs.GridRows = 8;
            this.dataGridViewInputs.InvalidValueText = null;
            resources.ApplyResources(this.dataGridViewInputs, "dataGridViewInputs");
            this.dataGridViewInputs.Name = "dataGridViewInputs";
            this.dataGridViewInputs.OutOfRangeErrorText = null;
            this.ApcStarCouplerStarHelpProvider.SetShowHelp(this.dataGridViewInputs, ((bool)(resources.GetObject("dataGridViewInputs.ShowHelp"))));
            this.dataGridViewInputs.Tag = "apCStarCoupler";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.toolStripOutputs);
            this.groupBox4.Controls.Add(this.dataGridViewOutputs);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.ApcStarCouplerStarHelpProvider.SetShowHelp(this.groupBox4, ((bool)(resources.GetObject("groupBox4.ShowHelp"))));
            this.groupBox4.TabStop = false;
            this.groupBox4.Tag = "";
            // 
            // toolStripOutputs
            // 
            this.toolStripOutputs.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripOutputs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonCreateOutputs,
            this.toolStripButtonDeleteOutputs});
            resources.ApplyResources(this.toolStripOutputs, "toolStripOutputs");
            this.toolStripOutputs.Name = "toolStripOutputs";
            this.ApcStarCouplerStarHelpProvider.SetShowHelp(this.toolStripOutputs, ((bool)(resources.GetObject("toolStripOutputs.ShowHelp"))));
            this.toolStripOutputs.TabStop = true;
            // 
            // toolStripButtonCreateOutputs
            // 
            resources.ApplyResources(this.toolStripButtonCreateOutputs, "toolStripButtonCreateOutputs");
            this.toolStripButtonCreateOutputs.Name = "toolStripButtonCreateOutputs";
            // 
            // toolStripButtonDeleteOutputs
            // 
            resources.ApplyResources(this.toolStripButtonDeleteOutputs, "toolStripButtonDeleteOutputs");
            this.toolStripButtonDeleteOutputs.Name = "toolStripButtonDeleteOutputs";
            // 
            // dataGridViewOutputs
            // 
            this.dataGridViewOutputs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewOutputs.GridRows = 8;
            this.dataGridViewOutputs.InvalidValueText = null;
            resources.ApplyResources(this.dataGridViewOutputs, "dataGridViewOutputs");
            this.dataGridViewOutputs.Name = "dataGridViewOutputs";
            this.dataGridViewOutputs.OutOfRangeErrorText = null;
            this.ApcStarCouplerStarHelpProvider.SetShowHelp(this.dataGridViewOutputs, ((bool)(resources.GetObject("dataGridViewOutputs.ShowHelp"))));
            this.dataGridViewOutputs.Tag = "apCStarCoupler";
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.GeneralPage);
            this.TabControl.Controls.Add(this.Readers);
            this.TabControl.Controls.Add(this.Inputs);
            this.TabControl.Controls.Add(this.Outputs);
            this.TabControl.Controls.Add(this.GroupPage);
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            this.TabControl.Tag = "";
            // 
            // GeneralPage
            // 
            this.GeneralPage.BackColor = System.Drawing.Color.Transparent;
            this.GeneralPage.Controls.Add(this.groupBox3);
            resources.ApplyResources(this.GeneralPage, "GeneralPage");
            this.GeneralPage.Name = "GeneralPage";
            this.GeneralPage.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.textBoxBoardIndex);
            this.groupBox3.Controls.Add(this.textBoxBoard);
            this.groupBox3.Controls.Add(this.textBoxController);
            this.groupBox3.Controls.Add(this.labelBoardIndex);
            this.groupBox3.Controls.Add(this.labelBoard);
            this.groupBox3.Controls.Add(this.labelController);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // textBoxBoardIndex
            // 
            this.textBoxBoardIndex.ControlChanged = true;
            resources.ApplyResources(this.textBoxBoardIndex, "textBoxBoardIndex");
            this.textBoxBoardIndex.Name = "textBoxBoardIndex";
            this.textBoxBoardIndex.ReadOnly = true;
            // 
            // textBoxBoard
            // 
            this.textBoxBoard.ControlChanged = true;
            resources.ApplyResources(this.textBoxBoard, "textBoxBoard");
            this.textBoxBoard.Name = "textBoxBoard";
            this.textBoxBoard.ReadOnly = true;
            // 
            // textBoxController
            // 
            this.textBoxController.ControlChanged = true;
            resources.ApplyResources(this.textBoxController, "textBoxController");
            this.textBoxController.Name = "textBoxController";
            this.textBoxController.ReadOnly = true;
            // 
            // labelBoardIndex
            // 
            resources.ApplyResources(this.labelBoardIndex, "labelBoardIndex");
            this.labelBoardIndex.Name = "labelBoardIndex";
            // 
            // labelBoard
            // 
            resources.ApplyResources(this.labelBoard, "labelBoard");
            this.labelBoard.Name = "labelBoard";
            // 
            // labelController
            // 
            resources.ApplyResources(this.labelController, "labelController");
            this.labelController.Name = "labelController";
            // 
            // Readers
            // 
            this.Readers.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.Readers, "Readers");
            this.Readers.Name = "Readers";
            this.Readers.UseVisualStyleBackColor = true;
            this.Readers.Enter += new System.EventHandler(this.Readers_Enter);
            // 
            // Inputs
            // 
            this.Inputs.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.Inputs, "Inputs");
            this.Inputs.Name = "Inputs";
            this.Inputs.UseVisualStyleBackColor = true;
            // 
            // Outputs
            // 
            this.Outputs.Controls.Add(this.groupBox4);
            resources.ApplyResources(this.Outputs, "Outputs");
            this.Outputs.Name = "Outputs";
            this.Outputs.UseVisualStyleBackColor = true;
            // 
            // GroupPage
            // 
            this.GroupPage.BackColor = System.Drawing.Color.Transparent;
            this.GroupPage.Controls.Add(this.groupBoxGroups);
            resources.ApplyResources(this.GroupPage, "GroupPage");
            this.GroupPage.Name = "GroupPage";
            this.GroupPage.UseVisualStyleBackColor = true;
            this.GroupPage.Enter += new System.EventHandler(this.GroupPage_Enter);
            // 
            // ApcStarCouplerStarEditControl
            // 
            this.Controls.Add(this.TabControl);
            this.Name = "ApcStarCouplerStarEditControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.ApcStarCouplerStarBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ApcStarCouplerStarErrorProvider)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStripReaders.ResumeLayout(false);
            this.toolStripReaders.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReaders)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.toolStripInputs.ResumeLayout(false);
            this.toolStripInputs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewInputs)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.toolStripOutputs.ResumeLayout(false);
            this.toolStripOutputs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOutputs)).EndInit();
            this.TabControl.ResumeLayout(false);
            this.GeneralPage.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.Readers.ResumeLayout(false);
            this.Inputs.ResumeLayout(false);
            this.Outputs.ResumeLayout(false);
            this.GroupPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
