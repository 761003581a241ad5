/*
 * Edits one APC R48 output board through a tabbed user control that a host form embeds. Setting
 * DataObject binds the board to the binding source and keeps it as the IApcBoard that every
 * handler reads, so it must be set before Load runs. On Load the control takes the name text box,
 * enabled check box and maintenance-mode check box from the parent form. It then fills the
 * read-only general fields from the board's parent add-on board and controller, and sets up three
 * output grids with start values 1, 17 and 33. After that, validating the name box renames the
 * board and rewrites the name column of each grid, entering the general page refreshes the grids
 * and add-all buttons, and entering the group page loads group membership for a board that is not
 * new.
 */
namespace LanneDex.NextGen.Client.ClientComponents.ApcR48OutputBoardComponent
{
    using LanneDex.CrossFire.Client.ClientComponents.GroupsUtilities;
    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.Misc;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.NextGen.Client.ClientComponents.ApcShared;
    using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
    using LanneDex.NextGen.Common.SecurityObjects;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using System;
    using System.Diagnostics;
    using System.Globalization;
    using System.Windows.Forms;

    /// <summary>
    /// Edit form controller for APC R48 Output Board
    /// </summary>
    public partial class ApcR48OutputBoardEditControl : UserControl, IClientComponentControlBuilder
    {
        // the longest board object name kept whole; a longer one is cut to this length
        internal const int DefaultLengthNameColumn = 149;
        /// <summary>
        /// Initializes a new instance of the ApcR48OutputBoardEditControl class
        /// </summary>
        public ApcR48OutputBoardEditControl()
        {
            // Trace output appears only when the static switch allows verbose output; the static
            // constructor creates that switch before any instance exists.
            XFTrace(TraceLevel.Verbose, "In ApcR48OutputBoardEditControl constructor");
            this.InitializeComponent();
            // The Load handler needs the designer controls, so it is attached after
            // InitializeComponent. It also reads ParentForm, which is set only once this control
            // sits on a form.
            this.Load += new EventHandler(this.ApcR48OutputBoardEditControl_Load);
        }

        /// <summary>
        /// Gets the help namespace.
        /// </summary>
        /// <value>The help namespace.</value>
        public string HelpNameSpace
        {
            get
            {
                // The help file path is resolved by the shared utility from a relative path.
                return Utility.GetHelpNameSpace("help\\MainHelp.chm");
            }
        }

        /// <summary>
        /// Gets the help keyword.
        /// </summary>
        /// <value>The help keyword.</value>
        public string HelpKeyWord
        {
            get
            {
                return "Hardware.chm::/apC_Output_Board_Editor.htm";
            }
        }

        /// <summary>
        /// Gets or sets the data object.
        /// </summary>
        /// <value>The data object.</value>
        public IDataServiceObject DataObject
        {
            get
            {
                // Returns the board as cast in the setter, so it is null when the assigned object
                // was not an IApcBoard, even though the binding source still holds that object.
                return this._boardObj;
            }

            set
            {
                XFTrace(TraceLevel.Verbose, "New ApcR48OutputBoard DataObject Set");
                // The binding source takes the object exactly as assigned, whatever its type.
                this.ApcR48OutputBoardBindingSource.DataSource = value;
                this._boardObj = value as IApcBoard;                
            }
        }

        /// <summary>
        /// Gets the component error provider
        /// </summary>
        /// <value>The component error provider.</value>
        public ErrorProvider ComponentErrorProvider
        {
            get
            {
                return this.ApcR48OutputBoardErrorProvider;
            }
        }

        /// <summary>
        /// Gets the component binding source.
        /// </summary>
        /// <value>The component binding source.</value>
        public BindingSource ComponentBindingSource
        {
            get
            {
                return this.ApcR48OutputBoardBindingSource;
            }
        }

        /// <summary>
        /// Gets the component help provider
        /// </summary>
        /// <value>The component help provider.</value>
        public HelpProvider ComponentHelpProvider
        {
            get
            {
                return this.ApcR48OutputBoardHelpProvider;
            }
        }

        /// <summary>
        /// Gets the component tool tip
        /// </summary>
        /// <value>The component tool tip.</value>
        public ToolTip ComponentToolTip
        {
            get
            {
                return this.ApcR48OutputBoardToolTip;
            }
        }

        /// <summary>
        /// Gets the control form behaviour
        /// </summary>
        /// <value>The behavior.</value>
        public ClientComponentFormBehavior Behavior
        {
            // A new behaviour object is built on every get, so changes a caller makes to a
            // returned object are not kept.
            get
            {
                // Create default behaviour object.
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

        /// <summary>
        /// Handle invalidated control event
        /// </summary>
        /// <param name="e">An Invalidated Event event</param>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            // Only forwards to the base class.
            base.OnInvalidated(e);
        }

        /// <summary>
        /// Rewrites column 3 of every untagged row so that output names follow the board name.
        /// Example: "Out5-OldBoard" with strName "NewBoard" is cut to "Out5" and becomes
        /// "Out5-NewBoard". A plain "Out5" also becomes "Out5-NewBoard".
        /// </summary>
        private static void ResetNameColumn(DataGridView dataGridView, string strName)
        {
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                DataGridViewRow objDataGridViewRow = dataGridView.Rows[i];
                if (objDataGridViewRow.Tag == null)
                {
                    // Only rows with no Tag are renamed. Each name is cut at its first '-' and
                    // rebuilt as "<prefix>-<board name>"; a name with no '-' is kept whole.
                    string name = objDataGridViewRow.Cells[3].Value.ToString();
                    int dashIndex = name.IndexOf('-');
                    if (dashIndex >= 0)
                    {
                        name = name.Substring(0, dashIndex);
                    }
                    string newName = string.Format(CultureInfo.InvariantCulture, "{0}-{1}", name, strName);

                    // A result of up to 149 characters is stored as is. A longer one keeps its
                    // first 149 characters, so a 160-character name loses its last 11. The literal
                    // cut length equals DefaultLengthNameColumn.
                    if (newName.Length <= DefaultLengthNameColumn)
                    {
                        objDataGridViewRow.Cells[3].Value = newName;                        
                    }
                    else
                    {
                        objDataGridViewRow.Cells[3].Value = newName.Substring(0, 149);
                    }
                }
            }
        }

        /// <summary>
        /// Groups are reloaded on every entry to the page. A board still in the New state is
        /// skipped, and Load removes this page for such a board anyway.
        /// </summary>
        private void GroupPage_Enter(object sender, EventArgs e)
        {
            if ((this.groupBoxGroups != null) && (this._boardObj.State != ObjectState.New))
            {
                GroupsPage.InitializeGroups(this._boardObj.ObjectID, this.groupBoxGroups, typeof(ApcR48OutputBoard).FullName);
            }
        }

        private void ApcR48OutputBoardEditControl_Load(object sender, EventArgs e)
        {
            // Only the parent form's top-level controls are searched by name. If several share a
            // name, the last one found wins.
            foreach (Control myControl in this.ParentForm.Controls)
            {
                if (myControl.Name == "nameTextBox")
                {
                    nameTextBox = (myControl as TextBox);
                }               
                else if ("enabledCheckBox" == myControl.Name)
                {
                    this.enabledCheckBox = (myControl as CheckBox);
                }
            }
            // The controller is reached only through an add-on board parent. With any other parent
            // it stays null, so the controller text and the board's partition are left as they
            // were.
            ApcController apcController = null;
            if (_boardObj.Parent is ApcAddOnBoard)
            {
                ApcAddOnBoard apcAddOnBoard = _boardObj.Parent as ApcAddOnBoard;
                apcController = apcAddOnBoard.Parent as ApcController;                
                this.textBoxACMBoard.Text = apcAddOnBoard.Property["Name"] as string;
            }            
            if (apcController != null)
            {
                this.textBoxController.Text = apcController.Property["Name"] as string;
                // The board takes the controller's partition. The add-all buttons at the end of
                // Load and in DataGridViewPage_Enter are computed from that partition.
                _boardObj.PartitionID = apcController.PartitionID;
            }            
            // The slot index is shown in invariant culture, so it looks the same under every
            // locale.
            this.textBoxBoardIndex.Text = _boardObj.SlotIndex.ToString(CultureInfo.InvariantCulture);
            // When the controller could not be resolved, the box is shown unchecked.
            this.enabledCheckBox.Checked = apcController != null && apcController.Enabled;
            // The box only mirrors the controller's state and can never be edited here.
            this.enabledCheckBox.Enabled = false;

            // Permission is checked by the component's type name and this board's key. The check
            // box is enabled only when the operator may switch maintenance mode both on and off;
            // if either right is missing, it is disabled.
            IClientComponent comp = ClientComponentsManager.GetComponent(_boardObj.ClassType);
            string maintenanceModeExecutor = comp.GetType().ToString();
            if (ClientComponentsManager.TheCurrentOperator.CanDo(comp.GetType().ToString(),
                                                                 MaintenanceModeOnExecutor.MenuID,
                                                                 _boardObj.ObjectKey)
                && ClientComponentsManager.TheCurrentOperator.CanDo(comp.GetType().ToString(),
                                                                    MaintenanceModeOffExecutor.MenuID,
                                                                    _boardObj.ObjectKey))
            {
                // Looked up by name among the parent form's direct controls; if no such check box
                // exists, this branch changes nothing.
                this.maintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                if (this.maintenanceModeCheckBox != null)
                {
                    MaintenanceModeUtilities.EnableCheckBox(this.maintenanceModeCheckBox);
                    this.ApcR48OutputBoardToolTip.SetToolTip(this.maintenanceModeCheckBox, Properties.Resources.ApcR48OutputBoardMaintenanceModeToolTipText);
                    // The initial check state comes from the board's own MaintenanceMode flag.
                    this.maintenanceModeCheckBox.Checked = _boardObj.MaintenanceMode;
                }
            }
            else
            {
                this.maintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                MaintenanceModeUtilities.DisableCheckBox(this.maintenanceModeCheckBox);
            }

            // The three grids are set up alike and differ only in start value 1, 17 or 33,
            // matching the tab pages named Output1_16, Output17_32 and Output33_48.
            this.dataGridViewOutputs1.GridType = typeof(Output);
            this.dataGridViewOutputs1.DataObject = this._boardObj;
            ApcUtilities.InitDataGridView(this.dataGridViewOutputs1, 16, true, this._boardObj, 1);

            this.dataGridViewOutputs2.GridType = typeof(Output);
            this.dataGridViewOutputs2.DataObject = this._boardObj;
            ApcUtilities.InitDataGridView(this.dataGridViewOutputs2, 16, true, this._boardObj, 17);

            this.dataGridViewOutputs3.GridType = typeof(Output);
            this.dataGridViewOutputs3.DataObject = this._boardObj;
            ApcUtilities.InitDataGridView(this.dataGridViewOutputs3, 16, true, this._boardObj, 33);

            // The rename runs on Validated, so it happens after the name box loses focus and
            // passes validation, not on each keystroke.
            this.nameTextBox.Validated += this.ApcBoardNameChanged;
            this.GeneralPage.Enter += this.DataGridViewPage_Enter;


            // Each Create button is wired to the shared select-all handler and each Delete button
            // to the shared deselect handler.
            this.toolStripButtonCreateOutputs1.Click += new EventHandler(ApcUtilities.toolStripButtonSelectAll_Click);
            this.toolStripButtonDeleteOutputs1.Click += new EventHandler(ApcUtilities.toolStripButtonDeselect_Click);

            this.toolStripButtonCreateOutputs2.Click += new EventHandler(ApcUtilities.toolStripButtonSelectAll_Click);
            this.toolStripButtonDeleteOutputs2.Click += new EventHandler(ApcUtilities.toolStripButtonDeselect_Click);

            this.toolStripButtonCreateOutputs3.Click += new EventHandler(ApcUtilities.toolStripButtonSelectAll_Click);
            this.toolStripButtonDeleteOutputs3.Click += new EventHandler(ApcUtilities.toolStripButtonDeselect_Click);

            // A new board loses its Groups tab, so GroupPage_Enter cannot fire for it.
            if (this._boardObj.State == ObjectState.New)
            {
                this.TabControl.TabPages.Remove(this.GroupPage);
            }

            // After loading we need to check if we can't add all object by default. In this case we disable button for make user feel better
            this.toolStripButtonCreateOutputs1.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(Output), this._boardObj.PartitionID);
            // Add-all availability depends only on the Output type and the board's partition, so
            // all three buttons always get the same value.
            this.toolStripButtonCreateOutputs2.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(Output), this._boardObj.PartitionID);
            this.toolStripButtonCreateOutputs3.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(Output), this._boardObj.PartitionID);
        }

        /// <summary>
        /// The board's Name is updated first, then each grid's untagged rows are renamed from the
        /// full text of the name box.
        /// </summary>
        private void ApcBoardNameChanged(object sender, EventArgs e)
        {
            string name = this.nameTextBox.Text;
            this._boardObj.Name = name;
            ResetNameColumn(this.dataGridViewOutputs1, name);
            ResetNameColumn(this.dataGridViewOutputs2, name);
            ResetNameColumn(this.dataGridViewOutputs3, name);
        }

        /// <summary>
        /// Runs on entering the general page. It refreshes column 2 of every grid row and
        /// recomputes the add-all buttons, since the partition or permissions may have changed. It
        /// then moves the current cell to the top left only in grids placed directly inside a group
        /// box on the entered page.
        /// </summary>
        private void DataGridViewPage_Enter(object sender, EventArgs e)
        {
            TabPage currentPage = sender as TabPage;
            CommonObjectUtilities.InitializeConfigureColumn(this.dataGridViewOutputs1.Rows, typeof(Output), this._boardObj.PartitionID, 2);            
            CommonObjectUtilities.InitializeConfigureColumn(this.dataGridViewOutputs2.Rows, typeof(Output), this._boardObj.PartitionID, 2);
            CommonObjectUtilities.InitializeConfigureColumn(this.dataGridViewOutputs3.Rows, typeof(Output), this._boardObj.PartitionID, 2);
            this.toolStripButtonCreateOutputs1.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(Output), this._boardObj.PartitionID);
            this.toolStripButtonCreateOutputs2.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(Output), this._boardObj.PartitionID);
            this.toolStripButtonCreateOutputs3.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(Output), this._boardObj.PartitionID);
            if (currentPage != null)
            {                
                foreach (Control control in currentPage.Controls)
                {
                    GroupBox groupBox = control as GroupBox;
                    if (groupBox != null)
                    {
                        foreach (Control grid in groupBox.Controls)
                        {
                            LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dgView = grid as LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;
                            if (dgView != null)
                            {
                                // Empty grids are skipped because they have no row 0 to select.
                                if (dgView.Rows.Count > 0)
                                {
                                    dgView.CurrentCell = dgView.Rows[0].Cells[0];
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps the level to the matching switch flag; TraceLevel.Off matches no case, so nothing
        /// is written for it. The parts are joined with no separator, so ("Count ", 5) writes
        /// "Count 5".
        /// </summary>
        private static void XFTrace(TraceLevel level, params object[] source)
        {
            bool outputTrace = false;
            switch (level)
            {
                case TraceLevel.Info:
                    outputTrace = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    outputTrace = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    outputTrace = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    outputTrace = _traceSwitch.TraceVerbose;
                    break;
            }
            if (outputTrace)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                foreach (object obj in source)
                {
                    sb.Append(obj.ToString());
                }
                System.Diagnostics.Trace.WriteLine(sb.ToString());
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            XFTrace(TraceLevel.Verbose, "In ApcR48OutputBoardEditControl Dispose");
            // The container holds the components created with it in InitializeComponent, such as
            // the binding source, error provider and tool tip.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        static ApcR48OutputBoardEditControl()
        {
            // One trace switch is shared by every instance; TraceSwitch reads its level from
            // configuration under the name "ApcR48OutputBoardComponent".
            _traceSwitch = new TraceSwitch("ApcR48OutputBoardComponent", "ApcR48OutputBoardEdit Trace Switch");
        }
    }
}
