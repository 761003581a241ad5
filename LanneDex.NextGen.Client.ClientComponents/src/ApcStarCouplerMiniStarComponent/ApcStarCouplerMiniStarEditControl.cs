/*
 * Edits one star coupler mini-star board object inside a hosting form. The DataObject setter hands
 * the object to the binding source and keeps a typed IApcBoard reference. The Load handler then
 * takes the name text box and enabled check box from the parent form, fills the read-only
 * controller, board and slot boxes, and sets up the maintenance-mode box and the reader grid.
 * After the name box validates, ApcBoardNameChanged renames the board and rewrites the reader
 * names in the grid. Entering the reader page re-marks read-only rows and locks readers that
 * belong to the controller's main boards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using INT=LanneDex.NextGen.Common;
using C2=LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using ControlLibrary = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.NextGen.Client.ClientComponents.ApcShared;
using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;

namespace LanneDex.NextGen.Client.ClientComponents.ApcStarCouplerMiniStarComponent
{
    public partial class ApcStarCouplerMiniStarEditControl : UserControl, IClientComponentControlBuilder
    {
        // the longest board object name kept whole; a longer one is cut to this length
        internal const int DefaultLengthNameColumn = 149;
        /// <summary>
        /// Creates the one trace switch shared by XFTrace and XFFormattedTrace; TraceSwitch reads
        /// its level from the application configuration under the first name given.
        /// </summary>
        static ApcStarCouplerMiniStarEditControl()
        {
            _traceSwitch = new TraceSwitch("ApcStarCouplerMiniStarComponent", "ApcStarCouplerMiniStarEdit Trace Switch");
        }

        /// <summary>
        /// The designer layout is built first. Work that needs ParentForm and _boardObj is left to
        /// the Load handler, because neither is used here.
        /// </summary>
        public ApcStarCouplerMiniStarEditControl()
        {
            XFTrace(TraceLevel.Verbose, "In ApcStarCouplerMiniStarEditControl constructor");
            InitializeComponent();
            Load += ApcStarCouplerMiniStarEditControl_Load;
        }

        /// <summary>
        /// Builds the help namespace from the relative path of the main help file through the
        /// shared utility.
        /// </summary>
        public string HelpNameSpace
        {
            get
            {
                return LanneDex.CrossFire.Common.Misc.Utility.GetHelpNameSpace(@"help\MainHelp.chm");
            }
        }

        public string HelpKeyWord
        {
            get
            {
                return "Hardware.chm::/apC_Star_Coupler_Ministar_Editor.htm";
            }
        }

        /// <summary>
        /// The setter passes the raw value to the binding source but keeps only an IApcBoard cast,
        /// which is null for any other type. Load, the page handlers and ApcBoardNameChanged all
        /// read _boardObj, so an IApcBoard must be set before the control loads.
        /// </summary>
        public IDataServiceObject DataObject
        {
            get
            {
                return _boardObj;
            }
            set
            {
                XFTrace(TraceLevel.Verbose, "New ApcStarCouplerMiniStar DataObject Set");
                ApcStarCouplerMiniStarBindingSource.DataSource = value;
                _boardObj = value as IApcBoard;
            }
        }

        public ErrorProvider ComponentErrorProvider
        {
            get
            {
                return ApcStarCouplerMiniStarErrorProvider;
            }
        }

        public BindingSource ComponentBindingSource
        {
            get
            {
                return ApcStarCouplerMiniStarBindingSource;
            }
        }

        public HelpProvider ComponentHelpProvider
        {
            get
            {
                return ApcStarCouplerMiniStarHelpProvider;
            }
        }

        public ToolTip ComponentToolTip
        {
            get
            {
                return ApcStarCouplerMiniStarToolTip;
            }
        }

        /// <summary>
        /// Builds a new behavior object on each read: a fixed-size form with default controls and
        /// toolbar, no save-and-new, and the partition and maintenance-mode controls shown.
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                behavior.Sizable = false;
                behavior.ShowDefaultControls = true;
                behavior.ShowToolBar = true;
                behavior.ShowSaveAndNew = false;
                behavior.PartitionEnabled = true;
                behavior.ShowMaintenanceMode = true;
                return behavior;
            }
        }

        /// <remarks>nameTextBox is retrieved from BoardAndReaderForm and initialized as soon as its possible before the Invalidating/Validating event is sent
        /// Be aware that this method should not use the impacted IDataServiceObject or the implemented control because impacted
        /// control may be readonly (when invoking ViewLayoutController.SetOperatingMode and it would lead to NullReferenceException.
        /// Currently this method is used by both clientcomponents
        /// </remarks>
        protected override void OnInvalidated(System.Windows.Forms.InvalidateEventArgs e)
        {
            base.OnInvalidated(e);
            string name = nameTextBox.Text;
            // Runs on every invalidation, so the shared parent name follows the text box whenever
            // the control is redrawn, not only after validation.
            ApcUtilities.ParentNameChanged(name);

        }

        /// <summary>
        /// Only rows whose Tag is null are renamed, and column 3 holds the name. For example,
        /// "R1-Old-X" with strName "New" becomes "R1-New", because only the text before the first
        /// dash is kept.
        /// </summary>
        private static void ResetNameColumn(ControlLibrary.DataGridView dataGridView, string strName)
        {
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                DataGridViewRow row = dataGridView.Rows[i];
                if(row.Tag == null)
                {
                    // Reader names are held as "<prefix>-<board name>"; the text up to the first
                    // '-' is kept and the new board name is put after it. A name with no '-', or
                    // an empty name, is left as it is.
                    string oldName = Convert.ToString(row.Cells[3].Value, CultureInfo.InvariantCulture);
                    int dashIndex = oldName.IndexOf('-');
                    if (dashIndex < 0)
                    {
                        continue;
                    }
                    oldName = oldName.Substring(0, dashIndex);
                    string name = string.Format(CultureInfo.InvariantCulture, "{0}-{1}", oldName, strName);
                    // A 140-character prefix plus "-" plus a 20-character board name gives 161
                    // characters. That is over the 149 limit, so the first 149 are kept and the
                    // end of the board name is lost.
                    if(name.Length <= DefaultLengthNameColumn)
                    {
                        row.Cells[3].Value = name;
                    }
                    else
                    {
                        row.Cells[3].Value = name.Substring(0, 149);
                    }
                }
            }                            
        }

        /// <summary>
        /// Only the parent form's direct children are searched by name. If either control is
        /// absent, its field keeps whatever it held before.
        /// </summary>
        private void ApcStarCouplerMiniStarEditControl_Load(object sender, EventArgs e)
        {
            foreach (Control control in ParentForm.Controls)
            {
                if (control.Name == "nameTextBox")
                {
                    nameTextBox = control as TextBox;
                }
                else if (control.Name == "enabledCheckBox")
                {
                    enabledCheckBox = control as CheckBox;
                }
            }



			// The controller is taken from the parent add-on board's own parent when there is one,
			// and otherwise from the board's Controller. The board box is filled only in the
			// add-on case.
			ApcController controller = null;

			if (_boardObj.Parent is ApcAddOnBoard)
			{
				ApcAddOnBoard addOnBoard = _boardObj.Parent as ApcAddOnBoard;
				controller = addOnBoard.Parent as ApcController;
				
				textBoxBoard.Text = addOnBoard.Property["Name"] as string;
			}

			if (controller == null && _boardObj.Controller != null)
			{
				controller = _boardObj.Controller as ApcController;
			}
			if (controller != null)
			{
				textBoxController.Text = controller.Property["Name"] as string;
				// The board takes the controller's partition. The enabled box shows the
				// controller's state and is made read-only just below.
				_boardObj.PartitionID = controller.PartitionID;
				enabledCheckBox.Checked = controller.Enabled;
			}

			

			// The slot index is shown with invariant formatting so it reads the same in any
			// culture.
			textBoxBoardIndex.Text = _boardObj.SlotIndex.ToString(CultureInfo.InvariantCulture);
            enabledCheckBox.Enabled = false;
            // The runtime type name of the component registered for this board's class type is the
            // key for the permission checks that follow.
            IClientComponent editControl = ClientComponentsManager.GetComponent(_boardObj.ClassType);
            string classType = editControl.GetType().ToString();
            //Check for maintenance mode button
            if (ClientComponentsManager.TheCurrentOperator.CanDo(editControl.GetType().ToString(), MaintenanceModeOnExecutor.MenuID, _boardObj.ObjectKey) &&
            ClientComponentsManager.TheCurrentOperator.CanDo(editControl.GetType().ToString(), MaintenanceModeOffExecutor.MenuID, _boardObj.ObjectKey))
            {
                // This branch needs both the on and the off permission for this board's key. With
                // only one of them, the else branch disables the box.
                maintenanceModeCheckBox = ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                if (maintenanceModeCheckBox != null)
                {
                    MaintenanceModeUtilities.EnableCheckBox(maintenanceModeCheckBox);
                    ApcStarCouplerMiniStarToolTip.SetToolTip(maintenanceModeCheckBox, Properties.Resources.ApcStarCouplerMiniStarMaintenanceModeToolTipText);
                    maintenanceModeCheckBox.Checked = _boardObj.MaintenanceMode;
                }
            }
            else
            {
                maintenanceModeCheckBox = ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                MaintenanceModeUtilities.DisableCheckBox(maintenanceModeCheckBox);
            }
            
            // Same call as in OnInvalidated, made again now that nameTextBox has been taken from
            // the parent form.
            string name = nameTextBox.Text;
            LanneDex.NextGen.Client.ClientComponents.ApcShared.ApcUtilities.ParentNameChanged(name);

            // The grid lists ApcReader rows of this board. The 8 passed below matches the GridRows
            // value set in InitializeComponent.
            dataGridViewReaders.GridType = typeof(ApcReader);
            dataGridViewReaders.DataObject = _boardObj;
            LanneDex.NextGen.Client.ClientComponents.ApcShared.ApcUtilities.InitDataGridView(dataGridViewReaders, 8, true, _boardObj);

            TextBox textBox = nameTextBox;
            // Validated fires after focus leaves and validation succeeds, so the board and grid
            // names change only once the name has been accepted.
            textBox.Validated += ApcBoardNameChanged;

            // GeneralPage's Enter is wired here, while ReaderPage's Enter is wired in
            // InitializeComponent.
            GeneralPage.Enter += DataGridViewPage_Enter;

            toolStripButtonCreateReaders.Click += LanneDex.NextGen.Client.ClientComponents.ApcShared.ApcUtilities.toolStripButtonSelectAll_Click;
            toolStripButtonDeleteReaders.Click += LanneDex.NextGen.Client.ClientComponents.ApcShared.ApcUtilities.toolStripButtonDeselect_Click;
            // Runs after the partition copy above, so the add-all check uses the controller's
            // partition.
            toolStripButtonCreateReaders.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(ApcReader), _boardObj.PartitionID);
        }

        /// <summary>
        /// Writes the accepted text to the board, then rewrites the reader names in the grid with
        /// the same text.
        /// </summary>
        private void ApcBoardNameChanged(object sender, EventArgs e)
        {
            string name = nameTextBox.Text;
            _boardObj.Name = name;
            ResetNameColumn(dataGridViewReaders, name);
        }

        /// <summary>
        /// Looks one level deep: group boxes on the entered page, then framework grids inside them.
        /// Each non-empty grid gets its first cell as the current cell, and then column 2 is set up
        /// for the board's partition.
        /// </summary>
        private void DataGridViewPage_Enter(object sender, EventArgs e)
        {
            TabPage tabPage = sender as TabPage;
            if (tabPage != null)
            {
                foreach (Control control in tabPage.Controls)
                {
                    GroupBox gBox = control as GroupBox;
                    if (gBox != null)
                    {
                        foreach (Control ctlGridView in gBox.Controls)
                        {
                            ControlLibrary.DataGridView dataGridView = ctlGridView as ControlLibrary.DataGridView;
                            if (dataGridView != null && dataGridView.Rows.Count > 0)
                            {
                                dataGridView.CurrentCell = dataGridView.Rows[0].Cells[0];
                                CommonObjectUtilities.InitializeConfigureColumn(dataGridView.Rows, dataGridView.GridType, _boardObj.PartitionID, 2);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Two passes. First, every read-only row has its selection cleared through
        /// SetRowSelection. Then, if the board has an ApcController, every reader on that
        /// controller's main boards is passed to CheckReaderAndDisableDataGridViewRow.
        /// </summary>
        private void ReaderPage_Enter(object sender, System.EventArgs e)
        {
            ////This code make sure that if all the readers are added, but some of them had been deleted or added in 
            ////another component, there would be some empty rows whose read only property with value "true" 
            ////in the new instance of grid, the back-able rows should be checked.

            //Make sure the readers that should be checked are checked
            for (int i = 0; i < dataGridViewReaders.RowCount; ++i)
            {
                if (dataGridViewReaders.Rows[i].ReadOnly)
                {
                    LanneDex.NextGen.Client.ClientComponents.ApcShared.ApcUtilities.SetRowSelection(dataGridViewReaders.Rows[i], false);
                }
            }
            //Lock the readers those are added into other BoardAndReader component
            ApcController srcController = null;
            srcController = _boardObj.Controller as ApcController;
            if (srcController == null)
            {
                // Without a controller only the first pass runs.
                return;
            }
            if (_boardObj.State != ObjectState.New)
            {
                // A board that is not New gets its controller fetched again through
                // ClientServerConnection by ObjectID, so the walk below uses that instance and not
                // the one the board holds.
                srcController = DataUtilities.Downcast<ApcController>(ClientServerConnection.Instance.FindObject(typeof(ApcController), srcController.ObjectID, true));
            }
            foreach (object dataServiceObject in srcController.Container)
            {
                if (dataServiceObject is ApcMainBoard)
                {
                    ApcMainBoard mainBoard = dataServiceObject as ApcMainBoard;
                    foreach (object reader in mainBoard.Container)
                    {
                        if (reader is ApcReader)
                        {
                            ApcUtilities.CheckReaderAndDisableDataGridViewRow(reader, dataGridViewReaders);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The level selects the matching switch flag. Any level not listed, such as Off, leaves
        /// traceIt false and nothing is written. Formatting happens only when the message will be
        /// traced, and it uses the invariant culture.
        /// </summary>
        private static void XFFormattedTrace(System.Diagnostics.TraceLevel level, string format, params object[] args)
        {
            bool traceIt = false;

            switch (level)
            {
            case TraceLevel.Info:
                traceIt = _traceSwitch.TraceInfo;
                break;
            case TraceLevel.Warning:
                traceIt = _traceSwitch.TraceWarning;
                break;
            case TraceLevel.Error:
                traceIt = _traceSwitch.TraceError;
                break;
            case TraceLevel.Verbose:
                traceIt = _traceSwitch.TraceVerbose;
                break;
            }

            if (traceIt)
            {
                string text = string.Format(CultureInfo.InvariantCulture, format, args);
                Trace.WriteLine(text);
            }
        }

        /// <summary>
        /// Concatenates each argument's ToString with no separator. For example, XFTrace(Verbose,
        /// "a", 1) writes "a1" when verbose tracing is on.
        /// </summary>
        private static void XFTrace(System.Diagnostics.TraceLevel level, params object[] source)
        {
            bool traceIt = false;

            switch (level)
            {
            case TraceLevel.Info:
                traceIt = _traceSwitch.TraceInfo;
                break;
            case TraceLevel.Warning:
                traceIt = _traceSwitch.TraceWarning;
                break;
            case TraceLevel.Error:
                traceIt = _traceSwitch.TraceError;
                break;
            case TraceLevel.Verbose:
                traceIt = _traceSwitch.TraceVerbose;
                break;
            }


            if (traceIt)
            {
                StringBuilder result = new StringBuilder();
                foreach (object obj in source)
                {
                    result.Append(obj.ToString());
                }

                Trace.WriteLine(result.ToString());
            }
        }


        /// <summary>
        /// Disposing components releases the binding source, error provider and tooltip, which were
        /// created with that container. The help provider was created without it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            XFTrace(TraceLevel.Verbose, "In ApcStarCouplerMiniStarEditControl Dispose");
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Most sizes and texts come from the resource file through
        /// ApplyResources. The tab order puts GeneralPage before ReaderPage, and layout is
        /// suspended until every child has been added.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApcStarCouplerMiniStarEditControl));
            this.leftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.rightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.topToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.bottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.ApcStarCouplerMiniStarBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ApcStarCouplerMiniStarErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.ApcStarCouplerMiniStarHelpProvider = new System.Windows.Forms.HelpProvider();
            this.ReaderPage = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonCreateReaders = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteReaders = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewReaders = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.GeneralPage = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textBoxBoardIndex = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxBoard = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxController = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelBoardIndex = new System.Windows.Forms.Label();
            this.labelBoard = new System.Windows.Forms.Label();
            this.labelController = new System.Windows.Forms.Label();
            this.TabControl = new System.Windows.Forms.TabControl();
            this.ApcStarCouplerMiniStarToolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ApcStarCouplerMiniStarBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ApcStarCouplerMiniStarErrorProvider)).BeginInit();
            this.ReaderPage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReaders)).BeginInit();
            this.GeneralPage.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.TabControl.SuspendLayout();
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
            // ApcStarCouplerMiniStarErrorProvider
            // 
            this.ApcStarCouplerMiniStarErrorProvider.ContainerControl = this;
            // 
            // ReaderPage
            // 
            this.ReaderPage.BackColor = System.Drawing.Color.Transparent;
            this.ReaderPage.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.ReaderPage, "ReaderPage");
            this.ReaderPage.Name = "ReaderPage";
            this.ApcStarCouplerMiniStarHelpProvider.SetShowHelp(this.ReaderPage, ((bool)(resources.GetObject("ReaderPage.ShowHelp"))));
            this.ReaderPage.UseVisualStyleBackColor = true;
            this.ReaderPage.Enter += new System.EventHandler(this.ReaderPage_Enter);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.toolStrip1);
            this.groupBox1.Controls.Add(this.dataGridViewReaders);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.ApcStarCouplerMiniStarHelpProvider.SetShowHelp(this.groupBox1, ((bool)(resources.GetObject("groupBox1.ShowHelp"))));
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "";
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonCreateReaders,
            this.toolStripButtonDeleteReaders});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            this.ApcStarCouplerMiniStarHelpProvider.SetShowHelp(this.toolStrip1, ((bool)(resources.GetObject("toolStrip1.ShowHelp"))));
            this.toolStrip1.TabStop = true;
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
            this.ApcStarCouplerMiniStarHelpProvider.SetShowHelp(this.dataGridViewReaders, ((bool)(resources.GetObject("dataGridViewReaders.ShowHelp"))));
            this.dataGridViewReaders.Tag = "apCMiniStar";
            // 
            // GeneralPage
            // 
            this.GeneralPage.BackColor = System.Drawing.Color.Transparent;
            this.GeneralPage.Controls.Add(this.groupBox3);
            resources.ApplyResources(this.GeneralPage, "GeneralPage");
            this.GeneralPage.Name = "GeneralPage";
            this.ApcStarCouplerMiniStarHelpProvider.SetShowHelp(this.GeneralPage, ((bool)(resources.GetObject("GeneralPage.ShowHelp"))));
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
            this.ApcStarCouplerMiniStarHelpProvider.SetShowHelp(this.groupBox3, ((bool)(resources.GetObject("groupBox3.ShowHelp"))));
            this.groupBox3.TabStop = false;
            // 
            // textBoxBoardIndex
            // 
            this.textBoxBoardIndex.ControlChanged = true;
            resources.ApplyResources(this.textBoxBoardIndex, "textBoxBoardIndex");
            this.textBoxBoardIndex.Name = "textBoxBoardIndex";
            this.textBoxBoardIndex.ReadOnly = true;
            this.ApcStarCouplerMiniStarHelpProvider.SetShowHelp(this.textBoxBoardIndex, ((bool)(resources.GetObject("textBoxBoardIndex.ShowHelp"))));
            // 
            // textBoxBoard
            // 
            this.textBoxBoard.ControlChanged = true;
            resources.ApplyResources(this.textBoxBoard, "textBoxBoard");
            this.textBoxBoard.Name = "textBoxBoard";
            this.textBoxBoard.ReadOnly = true;
            this.ApcStarCouplerMiniStarHelpProvider.SetShowHelp(this.textBoxBoard, ((bool)(resources.GetObject("textBoxBoard.ShowHelp"))));
            // 
            // textBoxController
            // 
            this.textBoxController.ControlChanged = true;
            resources.ApplyResources(this.textBoxController, "textBoxController");
            this.textBoxController.Name = "textBoxController";
            this.textBoxController.ReadOnly = true;
            this.ApcStarCouplerMiniStarHelpProvider.SetShowHelp(this.textBoxController, ((bool)(resources.GetObject("textBoxController.ShowHelp"))));
            // 
            // labelBoardIndex
            // 
            resources.ApplyResources(this.labelBoardIndex, "labelBoardIndex");
            this.labelBoardIndex.Name = "labelBoardIndex";
            this.ApcStarCouplerMiniStarHelpProvider.SetShowHelp(this.labelBoardIndex, ((bool)(resources.GetObject("labelBoardIndex.ShowHelp"))));
            // 
            // labelBoard
            // 
            resources.ApplyResources(this.labelBoard, "labelBoard");
            this.labelBoard.Name = "labelBoard";
            this.ApcStarCouplerMiniStarHelpProvider.SetShowHelp(this.labelBoard, ((bool)(resources.GetObject("labelBoard.ShowHelp"))));
            // 
            // labelController
            // 
            resources.ApplyResources(this.labelController, "labelController");
            this.labelController.Name = "labelController";
            this.ApcStarCouplerMiniStarHelpProvider.SetShowHelp(this.labelController, ((bool)(resources.GetObject("labelController.ShowHelp"))));
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.GeneralPage);
            this.TabControl.Controls.Add(this.ReaderPage);
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            this.ApcStarCouplerMiniStarHelpProvider.SetShowHelp(this.TabControl, ((bool)(resources.GetObject("TabControl.ShowHelp"))));
            // 
            // ApcStarCouplerMiniStarEditControl
            // 
            this.Controls.Add(this.TabControl);
            this.Name = "ApcStarCouplerMiniStarEditControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.ApcStarCouplerMiniStarBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ApcStarCouplerMiniStarErrorProvider)).EndInit();
            this.ReaderPage.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReaders)).EndInit();
            this.GeneralPage.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.TabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
