/*
 * Edits an APC add-on board inside a host editor form, with tabs of grids for the input, output,
 * logical-device and star-coupler boards attached to it. The host sets DataObject, which binds the
 * board and keeps it in _board. The Load handler then finds the name and enabled controls on the
 * parent form, resolves the parent controller, builds the grids and removes the tabs that do not
 * fit the controller type. It also wires the toolbar and rename handlers. Renaming the board
 * rewrites the name column of untagged grid rows, and choosing one star-coupler grid disables and
 * greys the other two. Saving copies the maintenance-mode checkbox back to the board only when
 * Load filled that checkbox.
 */
namespace LanneDex.NextGen.Client.ClientComponents.ApcAddOnBoardComponent
{
    using CheckBox = System.Windows.Forms.CheckBox;
    using GroupBox = System.Windows.Forms.GroupBox;
    using TextBox = System.Windows.Forms.TextBox;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Misc;
    using LanneDex.NextGen.Client.ClientComponents.ApcShared;
    using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
    using LanneDex.NextGen.Client.ClientComponents.Properties;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using LanneDex.NextGen.Common.SecurityObjects;
    using DataGridView = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;

    /// <summary>
    /// Provides CM support for the APC Add-On Board component.
    /// </summary>
    public partial class ApcAddOnBoardEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
        {
            // the longest board object name kept whole; a longer one is cut to this length
            internal const int DefaultLengthNameColumn = 149;
            #region Private Static TraceSwitches

            /// <summary>
            /// Trace for this control.
            /// </summary>
            private static TraceSwitch _traceSwitch = new TraceSwitch("ApcAddOnBoardComponent", "ApcAddOnBoardEdit Trace Switch");

            /// <summary>
            /// True when the maintenance checkbox was loaded from the board.
            /// </summary>
            private bool _maintenanceModeLoaded;

            #endregion

            /// <summary>   
            /// Initializes a new instance of the ApcAddOnBoardEdit class.   
            /// </summary>
            public ApcAddOnBoardEditControl()
            {
                // The designer-built controls must exist before anything below uses them; the
                // grids, tab pages and toolbar buttons that the Load handler reaches are all
                // created here.
                this.InitializeComponent();

                // In design mode the constructor stops here, so the designer never runs
                // LayoutControl and never gets the Load handler, which reads the parent form and
                // the bound board.
                if (this.DesignMode)
                {
                    return;
                }

                // LayoutControl has an empty body, so the layout stays as InitializeComponent set
                // it.
                this.LayoutControl();

                // All setup that depends on data waits for Load, because the Load handler reads
                // _board and ParentForm, which the host supplies only after construction.
                this.Load += new EventHandler(this.ApcAddOnBoardEditControl_Load);
            }
            #region IClientComponentControlBuilder Members

            #region Public Properties

            /// <summary>
            /// Gets the help namespace.
            /// </summary>
            public string HelpNameSpace
            {
                get
                {
                    // Resolves the help namespace from a relative help file path through the
                    // shared utility; it is worked out again on each read.
                    return Utility.GetHelpNameSpace("help\\MainHelp.chm");
                }
            }

            /// <summary>
            /// Gets the help key word.
            /// </summary>
            public string HelpKeyWord
            {
                get
                {
                    // A fixed topic inside a compiled help file, used together with HelpNameSpace
                    // to open this editor's help page.
                    return "Hardware.chm::/apC_Add-On_Board_Editor.htm";
                }
            }

            /// <summary>
            /// Gets or sets the DataObject property.  
            /// </summary>
            public IDataServiceObject DataObject
            {  
                get
                {
                    // Returns the typed board, not the binding source content, so a value that is
                    // not an ApcAddOnBoard reads back as null.
                    return _board;
                }

                set
                {
                    // The binding source takes the value as given, before the type check below.
                    this.ApcAddOnBoardBindingSource.DataSource = value;
                    // The as-cast gives null for anything that is not an ApcAddOnBoard; Load,
                    // Saving and the rename handler all dereference _board, so a board must be
                    // assigned before Load runs.
                    _board = value as ApcAddOnBoard;
                }
            }

            /// <summary>
            /// Gets the error provider for database restriction support.
            /// </summary>
            public ErrorProvider ComponentErrorProvider
            {
                get
                {
                    return this.ApcAddOnBoardErrorProvider;
                }
            }

            /// <summary>
            /// Gets the data binding source for database restriction support.
            /// </summary>
            public BindingSource ComponentBindingSource
            {
                get
                {
                    // This is the same binding source that the DataObject setter fills, so the
                    // host sees the board currently being edited.
                    return this.ApcAddOnBoardBindingSource;
                }
            }

            /// <summary>
            /// Gets the help provider for database restriction support.
            /// </summary>
            public HelpProvider ComponentHelpProvider
            {
                get
                {
                    return this.ApcAddOnBoardHelpProvider;
                }
            }

            /// <summary>
            /// Gets the tool tip for database restriction support.
            /// </summary>
            public ToolTip ComponentToolTip
            {
                get
                {
                    return this.ApcAddOnBoardToolTip;
                }
            }
                
            /// <summary>
            /// Gets the behavior.
            /// </summary>
            public ClientComponentFormBehavior Behavior  
            {  
                get  
                {  
                    // A new behavior object is built on each read, so changes a caller makes to
                    // one instance are not seen on the next read; partition support and the
                    // maintenance-mode control are both switched on.
                    ClientComponentFormBehavior cb = new ClientComponentFormBehavior();  
                    cb.PartitionEnabled = true;  
                    cb.ShowMaintenanceMode = true;  
                    return cb;  
                }  
            } 

            #endregion

            #region Public methods (From IClientComponentControlEvents interface)

            /// <summary>
            /// Occurs after the save of the DataObject is complete.  
            /// </summary>
            /// <param name="sender">The sender.</param>
            /// <param name="args">The <see cref="LanneDex.CrossFire.Client.Core.SaveObjectEventArgs"/> instance containing the event data.</param>
            public void Saved(object sender, SaveObjectEventArgs args)
            {
            }

            /// <summary>
            /// Allows the component to receive notification that the DataObject is about to be saved.
            /// </summary>
            /// <param name="sender">The sender.</param>
            /// <param name="args">The <see cref="LanneDex.CrossFire.Client.Core.SaveObjectEventArgs"/> instance containing the event data.</param>
            public void Saving(object sender, SaveObjectEventArgs args)
            {
                // Both arguments are checked even though neither is used afterwards; a null throws
                // before the board is touched.
                if (sender == null)
                {
                    throw new ArgumentNullException("sender");
                }

                if (args == null)
                {
                    throw new ArgumentNullException("args");
                }

                // Load sets the flag only when the operator holds both maintenance permissions and
                // the host checkbox was found; otherwise the board's MaintenanceMode keeps its
                // loaded value, whatever the checkbox shows.
                if (this._maintenanceModeLoaded)
                {
                    _board.MaintenanceMode = this.maintenanceModeCheckBox.Checked;
                }
            }

            /// <summary> 
            /// Allows the component to receive notification that the Object editing is being canceled.  
            /// </summary>
            /// <param name="sender">The sender.</param>
            /// <param name="args">The <see cref="System.EventArgs"/> instance containing the event data.</param>
            public void Canceled(object sender, EventArgs args)
            {
            }

            #endregion

            /// <summary>
            /// Prevents the InvalidateEvent from calling eFrame Invalidate
            /// Causing problems when dds moving from one tab page to another.
            /// </summary>
            /// <param name="e">Empty arguments</param>
            protected override void OnInvalidated(InvalidateEventArgs e)
            {
                // Not implemented.
            }

            #endregion

            #region Private methods

            /// <summary>
            /// Layouts this control.
            /// </summary>
            private void LayoutControl()
            {
                // Not implemented.
            }

            /// <summary>
            /// Initializes the input boards page.
            /// </summary>
            private void InitializeInputBoardsPage()
            {
                // Entering the page makes the first cell of each grid current (see
                // DataGridViewPage_Enter); this and the other page initializers read
                // _controller.PartitionID, so Load assigns _controller before calling them.
                this.tabPageInputBoards.Enter += new EventHandler(this.DataGridViewPage_Enter);

                // Create the grid for I32 Board
                this.dataGridViewInputI32Board.GridType = typeof(ApcI32InputBoard);
                // Each grid gets its board type through GridType before InitDataGridView, which
                // also receives the owning board.
                ApcUtilities.InitDataGridView(this.dataGridViewInputI32Board, 1, false, _board);

                // Create the grid for I8 Board
                this.dataGridViewInputI8Boards.GridType = typeof(ApcI8InputBoard);
                ApcUtilities.InitDataGridView(this.dataGridViewInputI8Boards, 8, false, _board);

                // Disable the button based on roles true->Enable or False->Disable or Hide 
                this.toolStripBtnI32Create.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(ApcI32InputBoard), this._controller.PartitionID);
                this.toolStripBtnI8CreateAll.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(ApcI8InputBoard), this._controller.PartitionID);

                // Initialize configure button
                CommonObjectUtilities.InitializeConfigureColumn(this.dataGridViewInputI8Boards.Rows, typeof(ApcI8InputBoard), this._controller.PartitionID, 2);
                // The configure-column setup works on each grid's Rows collection, so it runs
                // after InitDataGridView has built the grids; both grids use column index 2.
                CommonObjectUtilities.InitializeConfigureColumn(this.dataGridViewInputI32Board.Rows, typeof(ApcI32InputBoard), this._controller.PartitionID, 2);
            }

            /// <summary>
            /// Initializes the Input boards logical devices page.
            /// </summary>
            private void InitializeInputBoardsLPage()
            {
                // The logical-device input page shares the same Enter handler, so its grid also
                // gets its first cell made current when the page is entered.
                this.tabPageInputBoardsL.Enter += new EventHandler(this.DataGridViewPage_Enter);

                // Create the grid for I8 Board
                this.dataGridViewInputI8LBoards.GridType = typeof(ApcI8InputBoard);
                // This grid holds I8 input boards like the physical I8 grid, but it is a separate
                // control on the logical-device page.
                ApcUtilities.InitDataGridView(this.dataGridViewInputI8LBoards, 4, false, _board);

                // Disable the button based on roles true->Enable or False->Disable or Hide 
                this.toolStripBtnI8LCreateAll.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(ApcI8InputBoard), this._controller.PartitionID);
            }

            /// <summary>
            /// Initializes the output boards page.
            /// </summary>
            private void InitializeOutputBoardsPage()
            {
                // Follows the same pattern as the input page: the Enter handler, the typed grids,
                // then the role-based create buttons, here for R48 and R8 output boards.
                this.tabPageOutputBoards.Enter += new EventHandler(this.DataGridViewPage_Enter);

                // Create the grid for R48 Board
                this.dataGridViewOutputR48Boards.GridType = typeof(ApcR48OutputBoard);
                ApcUtilities.InitDataGridView(this.dataGridViewOutputR48Boards, 2, false, _board);

                // Create the grid for R8 Board
                this.dataGridViewOutputR8Boards.GridType = typeof(ApcR8OutputBoard);
                ApcUtilities.InitDataGridView(this.dataGridViewOutputR8Boards, 8, false, _board);

                // Disable the button based on roles true->Enable or False->Disable or Hide 
                this.toolStripBtnR48CreateAll.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(ApcR48OutputBoard), this._controller.PartitionID);
                this.toolStripBtnR8CreateAll.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(ApcR8OutputBoard), this._controller.PartitionID);
            }
            
            /// <summary>
            /// Initializes the output boards logical devices page.
            /// </summary>
            private void InitializeOutputBoardsLPage()
            {
                // The logical-device output page has one R8 grid and its create button, with no
                // configure-column setup.
                this.tabPageOutputBoardsL.Enter += new EventHandler(this.DataGridViewPage_Enter);

                // Create the grid for R8 Board
                this.dataGridViewOutputR8LBoards.GridType = typeof(ApcR8OutputBoard);
                ApcUtilities.InitDataGridView(this.dataGridViewOutputR8LBoards, 4, false, _board);

                // Disable the button based on roles true->Enable or False->Disable or Hide 
                this.toolStripBtnR8LCreateAll.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(ApcR8OutputBoard), this._controller.PartitionID);
            }
            
            /// <summary>
            /// Initializes the Star coupler boards page.
            /// </summary>
            private void InitializeStarCouplerBoardsPage()
            {
                // Create the grid for Star Controller Coupler
                this.dataGridViewStarCouplerStar.GridType = typeof(ApcStarCouplerStar);
                // The star-coupler grids get no page Enter handler; their default selection is
                // handled on VisibleChanged instead, wired below once all three grids are built.
                ApcUtilities.InitDataGridView(this.dataGridViewStarCouplerStar, 1, false, _board, true, 2, 0);

                // Create the grid for mini star Controller Coupler
                this.dataGridViewStarCouplerMiniStar.GridType = typeof(ApcStarCouplerMiniStar);
                ApcUtilities.InitDataGridView(this.dataGridViewStarCouplerMiniStar, 1, false, _board, true, 3, 0);

                // Create the grid for WPSC Controller Coupler
                this.dataGridViewStarCouplerWPSC.GridType = typeof(ApcStarCouplerWPSC);
                ApcUtilities.InitDataGridView(this.dataGridViewStarCouplerWPSC, 1, false, _board, true, 4, 0);

                // One handler serves all three grids and finds its grid through sender.
                this.dataGridViewStarCouplerMiniStar.VisibleChanged += new EventHandler(this.dataGridViewStarCoupler_VisibleChanged);
                this.dataGridViewStarCouplerStar.VisibleChanged += new EventHandler(this.dataGridViewStarCoupler_VisibleChanged);
                this.dataGridViewStarCouplerWPSC.VisibleChanged += new EventHandler(this.dataGridViewStarCoupler_VisibleChanged);
            }

            /// <summary>
            /// datas the grid star coupler_ visible changed.
            /// Implementation for the selection dedect the Standard selection for star coupler grid.
            /// </summary>
            /// <param name="sender">The sender.</param>
            /// <param name="e">The EventArgs instance containing the event data.</param>
            private void dataGridViewStarCoupler_VisibleChanged(object sender, System.EventArgs e)
            {
                // Only the three star-coupler grids have this handler attached, so the cast yields
                // one of them.
                DataGridView dataGridView = sender as DataGridView;

                // Clear all selection in the grids
                dataGridView.ClearSelection();

                // Select all the board that are Standard selection
                if (dataGridView.Rows.Count == 1 && dataGridView.Rows[0].Tag != null && dataGridView.Rows[0].Tag is DataServiceObject && (dataGridView.Rows[0].Tag as DataServiceObject).State != ObjectState.NewMarkedForDeletion)
                {
                    // The first cell is selected only when the grid has exactly one row, tagged
                    // with a data object whose state is not NewMarkedForDeletion; in every other
                    // case the grid is left with no selection after ClearSelection.
                    dataGridView.Rows[0].Cells[0].Selected = true;
                }
            }

            /// <summary>
            /// Callback method. Occurs when name of board and controller are changed.
            /// </summary>
            /// <param name="sender">The sender.</param>
            /// <param name="e">The EventArgs instance containing the event data.</param>
            private void ApcBoardNameChanged(object sender, EventArgs e)
            {
                // Runs on the name box's Validated event; the board name is set first, then each
                // grid's name column is rewritten with the same text.
                string name = this.nameTextBox.Text;
                _board.Name = name;

                // reset the name column in all datagrid
                ApcAddOnBoardEditControl.ResetNameColumn(this.dataGridViewInputI32Board, name);
                ApcAddOnBoardEditControl.ResetNameColumn(this.dataGridViewInputI8Boards, name);
                ApcAddOnBoardEditControl.ResetNameColumn(this.dataGridViewOutputR48Boards, name);
                ApcAddOnBoardEditControl.ResetNameColumn(this.dataGridViewOutputR8Boards, name);
                ApcAddOnBoardEditControl.ResetNameColumn(this.dataGridViewStarCouplerStar, name);
                ApcAddOnBoardEditControl.ResetNameColumn(this.dataGridViewStarCouplerMiniStar, name);
                ApcAddOnBoardEditControl.ResetNameColumn(this.dataGridViewStarCouplerWPSC, name);
                ApcAddOnBoardEditControl.ResetNameColumn(this.dataGridViewInputI8LBoards, name);
                // All nine grids, including the two logical-device grids, have their name column
                // rewritten.
                ApcAddOnBoardEditControl.ResetNameColumn(this.dataGridViewOutputR8LBoards, name);

                // Disable the button based on roles true->Enable or False->Disable or Hide 
                CommonObjectUtilities.InitializeConfigureColumn(this.dataGridViewInputI32Board.Rows, typeof(ApcI32InputBoard), this._controller.PartitionID, 2);
                // Configure columns are rebuilt after the rename for seven grids; the two
                // logical-device grids are renamed above but not rebuilt here.
                CommonObjectUtilities.InitializeConfigureColumn(this.dataGridViewInputI8Boards.Rows, typeof(ApcI8InputBoard), this._controller.PartitionID, 2);
                CommonObjectUtilities.InitializeConfigureColumn(this.dataGridViewOutputR48Boards.Rows, typeof(ApcR48OutputBoard), this._controller.PartitionID, 2);
                CommonObjectUtilities.InitializeConfigureColumn(this.dataGridViewOutputR8Boards.Rows, typeof(ApcR8OutputBoard), this._controller.PartitionID, 2);
                // The three star-coupler grids are checked against the ApcAddOnBoard type rather
                // than their own coupler types.
                CommonObjectUtilities.InitializeConfigureColumn(this.dataGridViewStarCouplerStar.Rows, typeof(ApcAddOnBoard), this._controller.PartitionID, 2);
                CommonObjectUtilities.InitializeConfigureColumn(this.dataGridViewStarCouplerMiniStar.Rows, typeof(ApcAddOnBoard), this._controller.PartitionID, 2);
                CommonObjectUtilities.InitializeConfigureColumn(this.dataGridViewStarCouplerWPSC.Rows, typeof(ApcAddOnBoard), this._controller.PartitionID, 2);
            }

            /// <summary>
            /// Callback that gets called when page is entered.
            /// Implementation for the selection of standard component when tab page change.
            /// </summary>
            /// <param name="sender">The sender.</param>
            /// <param name="e">The EventArgs instance containing the event data.</param>
            private void DataGridViewPage_Enter(object sender, EventArgs e)
            {
                // Select the standard element when user click on tab Page
                TabPage tabPage = sender as TabPage;
                // The handler is attached only to tab pages; any other sender gives null and is
                // ignored.
                if (tabPage != null)
                {
                    // Get all groupbox in the tabPage
                    foreach (Control control in tabPage.Controls)
                    {
                        // Only grids placed directly in a group box that sits directly on the page
                        // are reached; controls nested deeper are not searched.
                        GroupBox groupBox = control as GroupBox;
                        if (groupBox != null)
                        {
                            // Loop every DataGridView
                            foreach (Control controlGrid in groupBox.Controls)
                            {
                                DataGridView dataGridView = controlGrid as DataGridView;
                                if (dataGridView != null && dataGridView.Rows.Count > 0)
                                {
                                    // Makes the top-left cell current; empty grids are skipped
                                    // because Rows[0] would throw.
                                    dataGridView.CurrentCell = dataGridView.Rows[0].Cells[0];
                                }
                            }
                        }
                    }
                }
            }
        
            /// <summary>
            /// Change name camputure in all Datagrid
            /// </summary>
            /// <param name="dataGridView">datagird to Modify</param>
            /// <param name="strName">strName</param>
            private static void ResetNameColumn(DataGridView dataGridView, string strName)
            {
                // loop for all rows in datagrid
                for (int i = 0; i < dataGridView.Rows.Count; i++)
                {
                    // Get the row
                    DataGridViewRow objRow = dataGridView.Rows[i];
                    // Only rows whose Tag is null are renamed; rows that carry an object in Tag
                    // keep their name column.
                    if (objRow.Tag == null)
                    {
                        // Read the current name
                        string name = objRow.Cells[3].Value.ToString();
                        // The prefix is the text before the first '-'. With "I8-Old" and strName
                        // "Board2" the prefix is "I8", giving "I8-Board2", and "A-B-C" keeps only
                        // "A". With no '-', IndexOf returns -1, Substring throws, and the prefix
                        // becomes empty, giving "-Board2".
                        try
                        {
                            // Rename by splitting name by "-"
                            name = name.Substring(0, name.IndexOf('-'));
                        }
                        catch (ArgumentOutOfRangeException)
                        {
                            name = string.Empty;
                        }

                        // Create new name by joining strname(first part) and name (second part)
                        string newName = string.Format(CultureInfo.InvariantCulture, "{0}-{1}", name, strName);

                        // Check the size of the new name if strName is too long camputro cut from last to max 149
                        if (newName.Length <= ApcAddOnBoardEditControl.DefaultLengthNameColumn)
                        {
                            // Names of up to DefaultLengthNameColumn (149) characters are stored
                            // whole.
                            objRow.Cells[3].Value = newName;
                        }
                        else
                        {
                            // Longer names keep their first 149 characters, which drops the tail
                            // of strName: prefix "I8" plus a 200-character board name makes 203
                            // characters, cut to 149.
                            objRow.Cells[3].Value = newName.Substring(0, 149);
                        }
                    }
                }
            }

            /// <summary>
            /// Apcs the add on board edit control_ load.
            /// </summary>
            /// <param name="sender">The sender.</param>
            /// <param name="e">The e.</param>
            private void ApcAddOnBoardEditControl_Load(object sender, EventArgs e)
            {
                // Read-only mode applies only when the parent is a FormTemplate that asks for
                // disabled controls; MakeReadOnly receives the parent form and the grid type.
                FormTemplate formTemplate = this.Parent as FormTemplate;
                if (formTemplate != null)
                {
                    if (formTemplate.ShouldControlsBeDisabled)
                    {
                        formTemplate.MakeReadOnly(this.ParentForm, typeof(DataGridView));
                    }
                }
                
                // Get the textbox name from the Editor form
                foreach (Control control in this.ParentForm.Controls)
                {
                    // Controls are matched by name among the parent form's direct children; both
                    // controls belong to the host form, not to this control, and must exist there
                    // because they are read below.
                    if (control.Name == "nameTextBox")
                    {
                        this.nameTextBox = control as TextBox;
                    }
                    else if ("enabledCheckBox" == control.Name)
                    {
                        this.enabledCheckBox = control as CheckBox;
                    }
                }

                // Set text of boardName column in gridviews to parent name on load
                string parentName = this.nameTextBox.Text;
                // The parent name is handed to the shared utility before the grid initializers
                // below run.
                ApcUtilities.ParentNameChanged(parentName);

                // Get the controller for this board
                this._controller = _board.Parent as ApcController;
                // _controller stays null when the board's parent is not an ApcController; the
                // controller name, the board partition and the enabled box are then left
                // unchanged.
                if (this._controller != null)
                {
                    this.textBoxController.Text = this._controller.Name;
                    // The board is given the controller's partition ID.
                    _board.PartitionID = this._controller.PartitionID;
                }

                // The enabled checkbox shows the controller's Enabled value, not the board's.
                if (this._controller != null)
                {
                    // Get the Enabled propertie for the Controller to Enabled the CB or disable it.
                    this.enabledCheckBox.Checked = this._controller.Enabled;
                }

                // The box is disabled afterwards, so here it only displays the controller state
                // and cannot be edited.
                this.enabledCheckBox.Enabled = false;
                // The board's client component is looked up by the board's class type; that
                // component's type name is the permission key for the checks below.
                IClientComponent theComponent = ClientComponentsManager.GetComponent(_board.ClassType);
                string permission = theComponent.GetType().ToString();

                // The operator must hold both the maintenance-on and the maintenance-off
                // permission for this board's object key; holding only one leads to the else
                // branch.
                if (ClientComponentsManager.TheCurrentOperator.CanDo(
                    theComponent.GetType().ToString(), MaintenanceModeOnExecutor.MenuID, _board.ObjectKey) &&
                    ClientComponentsManager.TheCurrentOperator.CanDo(
                    theComponent.GetType().ToString(), MaintenanceModeOffExecutor.MenuID, _board.ObjectKey))
                {
                    // The maintenance checkbox is looked up by key among the parent form's direct
                    // controls; if it is missing the result is null, nothing is loaded and
                    // _maintenanceModeLoaded stays false.
                    this.maintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                    if (this.maintenanceModeCheckBox != null)
                    {
                        MaintenanceModeUtilities.EnableCheckBox(this.maintenanceModeCheckBox);

                        // The tooltip is shown through this control's own ToolTip component, even
                        // though the checkbox belongs to the host form.
                        this.ApcAddOnBoardToolTip.SetToolTip(this.maintenanceModeCheckBox, Resources.ApcAddOnBoardMaintenanceModeToolTipText);
                        // The checkbox is loaded from the board only in this branch. Saving writes
                        // Checked back to the board only when it was loaded here.
                        this.maintenanceModeCheckBox.Checked = _board.MaintenanceMode;
                        this._maintenanceModeLoaded = true;
                    }
                }
                else
                {
                    // Without both permissions the same host checkbox is looked up and handed to
                    // the utility that disables it.
                    this.maintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                    MaintenanceModeUtilities.DisableCheckBox(this.maintenanceModeCheckBox);
                }

                // Initialize the grids
                // Initialize all boards page
                this.InitializeInputBoardsPage();
                // All five page initializers run before the tab pages are removed below, so grids
                // are set up even on pages that are then removed.
                this.InitializeOutputBoardsPage();
                this.InitializeInputBoardsLPage();
                this.InitializeOutputBoardsLPage();
                this.InitializeStarCouplerBoardsPage();

                // Remove unnecessary tabpage based on APC board type.
                if (this._controller.APCType == APCTypes.apC)
                {
                    // For apC controllers the star-coupler, input and output pages are removed,
                    // leaving General and the two logical-device pages.
                    this.tabControlApcAddOnBoard.TabPages.Remove(this.tabPageStarCoupler);
                    this.tabControlApcAddOnBoard.TabPages.Remove(this.tabPageInputBoards);
                    this.tabControlApcAddOnBoard.TabPages.Remove(this.tabPageOutputBoards);                
                }
                else
                {
                    // For any other controller type the two logical-device pages are removed,
                    // leaving General, input, output and star-coupler pages.
                    this.tabControlApcAddOnBoard.TabPages.Remove(this.tabPageInputBoardsL);
                    this.tabControlApcAddOnBoard.TabPages.Remove(this.tabPageOutputBoardsL);
                }

                // Look the aggregate collection
                AggregateCollection col = this.DataObject.Container;
                // Container is the board's aggregate collection; when it is present, each star
                // coupler found in it disables and greys the other two coupler grids.
                if (col != null)
                {
                    IApcBoard apcBoard = null;
                    for (int i = 0; i < col.Count; i++)
                    {
                        // Entries that are not IApcBoard become null and match no branch. For
                        // example, a collection holding a Star coupler and then a WPSC coupler
                        // first disables MiniStar and WPSC, then MiniStar and Star, so all three
                        // grids end up disabled; this loop never re-enables a grid.
                        apcBoard = col[i] as IApcBoard;
                        if (apcBoard is ApcStarCouplerStar)
                        {
                            // Disable the gridView Ministar and WPSC
                            this.dataGridViewStarCouplerMiniStar.Enabled = false;
                            this.dataGridViewStarCouplerWPSC.Enabled = false;
                            this.dataGridViewStarCouplerMiniStar.ForeColor = SystemColors.ControlLight;
                            this.dataGridViewStarCouplerWPSC.ForeColor = SystemColors.ControlLight;
                        }
                        else if (apcBoard is ApcStarCouplerWPSC)
                        {
                            // Disable the gridView Ministar and Star
                            this.dataGridViewStarCouplerMiniStar.Enabled = false;
                            this.dataGridViewStarCouplerStar.Enabled = false;
                            this.dataGridViewStarCouplerMiniStar.ForeColor = SystemColors.ControlLight;
                            this.dataGridViewStarCouplerStar.ForeColor = SystemColors.ControlLight;
                        }
                        else if (apcBoard is ApcStarCouplerMiniStar)
                        {
                            // Disable the gridView WPSC and Star
                            this.dataGridViewStarCouplerWPSC.Enabled = false;
                            this.dataGridViewStarCouplerStar.Enabled = false;
                            this.dataGridViewStarCouplerWPSC.ForeColor = SystemColors.ControlLight;
                            this.dataGridViewStarCouplerStar.ForeColor = SystemColors.ControlLight;
                        }
                    }
                }

                // eventhandler to change board name when the name changed
                TextBox txtbox = this.nameTextBox;
                // Validated fires only after the box passes validation, usually when focus leaves
                // it, so the grids are renamed once per committed edit rather than on every
                // keystroke.
                txtbox.Validated += new EventHandler(this.ApcBoardNameChanged);

                // Create all
                // Data grid for input
                this.toolStripBtnI32Create.Click += new EventHandler(ApcUtilities.toolStripButtonSelectAll_Click);
                this.toolStripBtnI32Delete.Click += new EventHandler(ApcUtilities.toolStripButtonDeselect_Click);
                this.toolStripBtnI8CreateAll.Click += new EventHandler(ApcUtilities.toolStripButtonSelectAll_Click);
                this.toolStripBtnI8DeleteAll.Click += new EventHandler(ApcUtilities.toolStripButtonDeselect_Click);

                // Data grid for output
                this.toolStripBtnR48CreateAll.Click += new EventHandler(ApcUtilities.toolStripButtonSelectAll_Click);
                this.toolStripBtnR48DeleteAll.Click += new EventHandler(ApcUtilities.toolStripButtonDeselect_Click);
                this.toolStripBtnR8CreateAll.Click += new EventHandler(ApcUtilities.toolStripButtonSelectAll_Click);
                this.toolStripBtnR8DeleteAll.Click += new EventHandler(ApcUtilities.toolStripButtonDeselect_Click);

                // Data grid for logical output
                this.toolStripBtnR8LCreateAll.Click += new EventHandler(ApcUtilities.toolStripButtonSelectAll_Click);
                this.toolStripBtnR8LDeleteAll.Click += new EventHandler(ApcUtilities.toolStripButtonDeselect_Click);

                // Data grid for logical input
                this.toolStripBtnI8LCreateAll.Click += new EventHandler(ApcUtilities.toolStripButtonSelectAll_Click);
                this.toolStripBtnI8LDeleteAll.Click += new EventHandler(ApcUtilities.toolStripButtonDeselect_Click);
            }

            /// <summary>
            /// Handles the CellClick event of the dataGridViewStarCouplerMiniStar control.
            /// </summary>
            /// <param name="sender">The sender.</param>
            /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellEventArgs"/> instance containing the event data.</param>
            private void dataGridViewStarCouplerMiniStar_CellClick(object sender, DataGridViewCellEventArgs e)
            {
                // Only clicks on column 2 of a data row are handled; RowIndex is -1 for the header
                // row.
                if (e.ColumnIndex != 2 || e.RowIndex < 0)
                {
                    return;
                }

                // End the editing mode in the datagridview
                this.dataGridViewStarCouplerMiniStar.EndEdit();

                // Get the cell and cell content the event requests.
                DataGridViewRow row = this.dataGridViewStarCouplerMiniStar.Rows[e.RowIndex];
                // EndEdit above commits any pending checkbox edit before the cell is read; column
                // 2 must be a checkbox cell, otherwise the cast throws.
                DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)row.Cells[2];

                // This handler tests EditedFormattedValue, which reflects the displayed checkbox
                // state including an edit still in progress, while the Star and WPSC handlers test
                // FormattedValue.
                if ((bool)cell.EditedFormattedValue)
                {
                    // A cell that reads as checked is cleared and focus moves to the group box;
                    // the other two grids are enabled again, with ControlText colour, only when
                    // the cell then reads as unchecked.
                    cell.Value = false;
                    this.gbxStarCoupler.Focus();

                    // Check if no Items is checked all are Unchecked
                    if (!(bool)cell.FormattedValue)
                    {
                        // Enabled the gridView Star and WPSC
                        this.dataGridViewStarCouplerStar.Enabled = true;
                        this.dataGridViewStarCouplerWPSC.Enabled = true;
                        this.dataGridViewStarCouplerWPSC.ForeColor = SystemColors.ControlText;
                        this.dataGridViewStarCouplerStar.ForeColor = SystemColors.ControlText;
                    }
                }
                else
                {
                    // Disable the gridView WPSC and Star
                    this.dataGridViewStarCouplerWPSC.Enabled = false;
                    // When the cell reads as unchecked, Star and WPSC are disabled and greyed with
                    // ControlLight, the same state Load sets when a MiniStar coupler already
                    // exists.
                    this.dataGridViewStarCouplerStar.Enabled = false;
                    this.dataGridViewStarCouplerWPSC.ForeColor = SystemColors.ControlLight;
                    this.dataGridViewStarCouplerStar.ForeColor = SystemColors.ControlLight;
                }

                // The cell is deselected on every handled click, in either branch.
                cell.Selected = false;
            }

            /// <summary>
            /// Handles the CellClick event of the dataGridViewStarCouplerStar control.
            /// </summary>
            /// <param name="sender">The sender.</param>
            /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellEventArgs"/> instance containing the event data.</param>
            private void dataGridViewStarCouplerStar_CellClick(object sender, DataGridViewCellEventArgs e)
            {
                // Uses the same column and row guard as the MiniStar handler.
                if (e.ColumnIndex != 2 || e.RowIndex < 0)
                {
                    return;
                }

                // End the editing mode in the datagridview
                this.dataGridViewStarCouplerStar.EndEdit();

                // Get the cell and cell content the event requests.
                DataGridViewRow row = this.dataGridViewStarCouplerStar.Rows[e.RowIndex];
                DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)row.Cells[2];

                // When the cell reads as checked it is cleared and MiniStar and WPSC are enabled
                // again; otherwise those two grids are disabled and greyed.
                if ((bool)cell.FormattedValue)
                {
                    cell.Value = false;
                    this.gbxStarCoupler.Focus();

                    // Check if no Items is checked all are Unchecked
                    if (!(bool)cell.FormattedValue)
                    {
                        // Enabled the gridView Ministar and WPSC
                        this.dataGridViewStarCouplerMiniStar.Enabled = true;
                        this.dataGridViewStarCouplerWPSC.Enabled = true;
                        this.dataGridViewStarCouplerMiniStar.ForeColor = SystemColors.ControlText;
                        this.dataGridViewStarCouplerWPSC.ForeColor = SystemColors.ControlText;
                    }
                }
                else
                {
                    // Disable the gridView Ministar and WPSC
                    this.dataGridViewStarCouplerMiniStar.Enabled = false;
                    this.dataGridViewStarCouplerWPSC.Enabled = false;
                    this.dataGridViewStarCouplerMiniStar.ForeColor = SystemColors.ControlLight;
                    this.dataGridViewStarCouplerWPSC.ForeColor = SystemColors.ControlLight;
                }

                cell.Selected = false;
            }

            /// <summary>
            /// Handles the CellClick event of the dataGridViewStarCouplerWPSC control.
            /// </summary>
            /// <param name="sender">The sender.</param>
            /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellEventArgs"/> instance containing the event data.</param>
            private void dataGridViewStarCouplerWPSC_CellClick(object sender, DataGridViewCellEventArgs e)
            {
                // Uses the same column and row guard as the other two coupler handlers.
                if (e.ColumnIndex != 2 || e.RowIndex < 0)
                {
                    return;
                }

                // End the editing mode in the datagridview
                this.dataGridViewStarCouplerWPSC.EndEdit();

                // Get the cell and cell content the system requests.
                DataGridViewRow row = this.dataGridViewStarCouplerWPSC.Rows[e.RowIndex];
                DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)row.Cells[2];

                // Follows the same pattern as the Star handler, with MiniStar and Star as the
                // other grids and one extra branch below.
                if ((bool)cell.FormattedValue)
                {
                    cell.Value = false;
                    this.gbxStarCoupler.Focus();

                    // Check if no Items is checked all are Unchecked
                    if (!(bool)cell.FormattedValue)
                    {
                        // Enabled the gridView Star and Ministar
                        this.dataGridViewStarCouplerMiniStar.Enabled = true;
                        this.dataGridViewStarCouplerStar.Enabled = true;
                        this.dataGridViewStarCouplerMiniStar.ForeColor = SystemColors.ControlText;
                        this.dataGridViewStarCouplerStar.ForeColor = SystemColors.ControlText;
                    }
                    else
                    {
                        // If the cell still reads as checked after being set to false, it is set
                        // back to true and focus moves to the MiniStar grid, and the enabled state
                        // of the other grids is left as it was.
                        cell.Value = true;
                        this.dataGridViewStarCouplerMiniStar.Focus();
                    }
                }
                else
                {
                    // Disable the gridView Ministar and Star
                    this.dataGridViewStarCouplerMiniStar.Enabled = false;
                    this.dataGridViewStarCouplerStar.Enabled = false;
                    this.dataGridViewStarCouplerMiniStar.ForeColor = SystemColors.ControlLight;
                    this.dataGridViewStarCouplerStar.ForeColor = SystemColors.ControlLight;
                }

                cell.Selected = false;
            }
            #endregion

            #region Component Designer generated code

            /// <summary>
            /// Clean up any resources being used.
            /// </summary>
            /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
            protected override void Dispose(bool disposing)
            {
                // components holds the error provider, binding source and tooltip created in
                // InitializeComponent; they are disposed only on an explicit Dispose, not from the
                // finalizer path.
                if (disposing && this.components != null)
                {
                    this.components.Dispose();
                }

                // The base call disposes the child controls added to this control.
                base.Dispose(disposing);
            }

            /// <summary>
            /// Required method for Designer support.
            /// </summary>
            private void InitializeComponent()
            {
                this.components = new System.ComponentModel.Container();
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApcAddOnBoardEditControl));
                this.leftToolStripPanel = new ToolStripPanel();
                this.rightToolStripPanel = new ToolStripPanel();
                this.topToolStripPanel = new ToolStripPanel();
                this.bottomToolStripPanel = new ToolStripPanel();
                this.ApcAddOnBoardErrorProvider = new ErrorProvider(this.components);
                this.ApcAddOnBoardHelpProvider = new HelpProvider();
                this.tabControlApcAddOnBoard = new TabControl();
                this.tabPageGeneral = new TabPage();
                this.groupBoxLocation = new GroupBox();
                this.textBoxController = new TextBox();
                this.label1 = new Label();
                this.tabPageInputBoards = new TabPage();
                this.gbxInputI8Boards = new GroupBox();
                this.toolStripInputI8Board = new ToolStrip();
                this.toolStripBtnI8CreateAll = new ToolStripButton();
                this.toolStripBtnI8DeleteAll = new ToolStripButton();
                this.dataGridViewInputI8Boards = new DataGridView();
                this.gbxInputI32Board = new GroupBox();
                this.toolStripInputI32Board = new ToolStrip();
                this.toolStripBtnI32Create = new ToolStripButton();
                this.toolStripBtnI32Delete = new ToolStripButton();
                this.dataGridViewInputI32Board = new DataGridView();
                this.tabPageInputBoardsL = new TabPage();
                this.gbxInputI8LBoards = new GroupBox();
                this.dataGridViewInputI8LBoards = new DataGridView();
                this.toolStripInputI8LBoard = new ToolStrip();
                this.toolStripBtnI8LCreateAll = new ToolStripButton();
                this.toolStripBtnI8LDeleteAll = new ToolStripButton();
                this.tabPageOutputBoards = new TabPage();
                this.gbxOutputR8Board = new GroupBox();
                this.toolStripR8 = new ToolStrip();
                this.toolStripBtnR8CreateAll = new ToolStripButton();
                this.toolStripBtnR8DeleteAll = new ToolStripButton();
                this.dataGridViewOutputR8Boards = new DataGridView();
                this.gbxOutputR48Board = new GroupBox();
                this.toolStripR48 = new ToolStrip();
                this.toolStripBtnR48CreateAll = new ToolStripButton();
                this.toolStripBtnR48DeleteAll = new ToolStripButton();
                this.dataGridViewOutputR48Boards = new DataGridView();
                this.tabPageOutputBoardsL = new TabPage();
                this.gbxOutputR8LBoard = new GroupBox();
                this.toolStrip3 = new ToolStrip();
                this.toolStripBtnR8LCreateAll = new ToolStripButton();
                this.toolStripBtnR8LDeleteAll = new ToolStripButton();
                this.dataGridViewOutputR8LBoards = new DataGridView();
                this.tabPageStarCoupler = new TabPage();
                this.gbxStarCoupler = new GroupBox();
                this.dataGridViewStarCouplerWPSC = new DataGridView();
                this.dataGridViewStarCouplerMiniStar = new DataGridView();
                this.dataGridViewStarCouplerStar = new DataGridView();
                this.toolStrip1 = new ToolStrip();
                this.toolStripButton1 = new ToolStripButton();
                this.toolStripButton2 = new ToolStripButton();
                this.dataGridView1 = new DataGridView();
                this.toolStrip2 = new ToolStrip();
                this.toolStripButton3 = new ToolStripButton();
                this.toolStripButton4 = new ToolStripButton();
                this.dataGridView2 = new DataGridView();
                this.ApcAddOnBoardBindingSource = new BindingSource(this.components);
                this.ApcAddOnBoardToolTip = new ToolTip(this.components);
                ((ISupportInitialize)this.ApcAddOnBoardErrorProvider).BeginInit();
                this.tabControlApcAddOnBoard.SuspendLayout();
                this.tabPageGeneral.SuspendLayout();
                this.groupBoxLocation.SuspendLayout();
                this.tabPageInputBoards.SuspendLayout();
                this.gbxInputI8Boards.SuspendLayout();
                this.toolStripInputI8Board.SuspendLayout();
                ((ISupportInitialize)this.dataGridViewInputI8Boards).BeginInit();
                this.gbxInputI32Board.SuspendLayout();
                this.toolStripInputI32Board.SuspendLayout();
                ((ISupportInitialize)this.dataGridViewInputI32Board).BeginInit();
                this.tabPageInputBoardsL.SuspendLayout();
                this.gbxInputI8LBoards.SuspendLayout();
                ((ISupportInitialize)this.dataGridViewInputI8LBoards).BeginInit();
                this.toolStripInputI8LBoard.SuspendLayout();
                this.tabPageOutputBoards.SuspendLayout();
                this.gbxOutputR8Board.SuspendLayout();
                this.toolStripR8.SuspendLayout();
                ((ISupportInitialize)this.dataGridViewOutputR8Boards).BeginInit();
                this.gbxOutputR48Board.SuspendLayout();
                this.toolStripR48.SuspendLayout();
                ((ISupportInitialize)this.dataGridViewOutputR48Boards).BeginInit();
                this.tabPageOutputBoardsL.SuspendLayout();
                this.gbxOutputR8LBoard.SuspendLayout();
                this.toolStrip3.SuspendLayout();
                ((ISupportInitialize)this.dataGridViewOutputR8LBoards).BeginInit();
                this.tabPageStarCoupler.SuspendLayout();
                this.gbxStarCoupler.SuspendLayout();
                ((ISupportInitialize)this.dataGridViewStarCouplerWPSC).BeginInit();
                ((ISupportInitialize)this.dataGridViewStarCouplerMiniStar).BeginInit();
                ((ISupportInitialize)this.dataGridViewStarCouplerStar).BeginInit();
                this.toolStrip1.SuspendLayout();
                ((ISupportInitialize)this.dataGridView1).BeginInit();
                this.toolStrip2.SuspendLayout();
                ((ISupportInitialize)this.dataGridView2).BeginInit();
                ((ISupportInitialize)this.ApcAddOnBoardBindingSource).BeginInit();
                this.SuspendLayout();

                // leftToolStripPanel
                resources.ApplyResources(this.leftToolStripPanel, "leftToolStripPanel");
                this.leftToolStripPanel.Name = "leftToolStripPanel";
                this.leftToolStripPanel.Orientation = Orientation.Horizontal;
                this.leftToolStripPanel.RowMargin = new Padding(0);
                this.ApcAddOnBoardHelpProvider.SetShowHelp(this.leftToolStripPanel, (bool)resources.GetObject("leftToolStripPanel.ShowHelp"));

                // rightToolStripPanel
                resources.ApplyResources(this.rightToolStripPanel, "rightToolStripPanel");
                this.rightToolStripPanel.Name = "rightToolStripPanel";
                this.rightToolStripPanel.Orientation = Orientation.Horizontal;
                this.rightToolStripPanel.RowMargin = new Padding(0);
                this.ApcAddOnBoardHelpProvider.SetShowHelp(this.rightToolStripPanel, (bool)resources.GetObject("rightToolStripPanel.ShowHelp"));

                // topToolStripPanel
                resources.ApplyResources(this.topToolStripPanel, "topToolStripPanel");
                this.topToolStripPanel.Name = "topToolStripPanel";
                this.topToolStripPanel.Orientation = Orientation.Horizontal;
                this.topToolStripPanel.RowMargin = new Padding(0);
                this.ApcAddOnBoardHelpProvider.SetShowHelp(this.topToolStripPanel, (bool)resources.GetObject("topToolStripPanel.ShowHelp"));

                // bottomToolStripPanel
                resources.ApplyResources(this.bottomToolStripPanel, "bottomToolStripPanel");
                this.bottomToolStripPanel.Name = "bottomToolStripPanel";
                this.bottomToolStripPanel.Orientation = Orientation.Horizontal;
                this.bottomToolStripPanel.RowMargin = new Padding(0);
                this.ApcAddOnBoardHelpProvider.SetShowHelp(this.bottomToolStripPanel, (bool)resources.GetObject("bottomToolStripPanel.ShowHelp"));

                // ApcAddOnBoardErrorProvider
                this.ApcAddOnBoardErrorProvider.ContainerControl = this;

                // tabControlApcAddOnBoard
                this.tabControlApcAddOnBoard.Controls.Add(this.tabPageGeneral);
                this.tabControlApcAddOnBoard.Controls.Add(this.tabPageInputBoards);
                this.tabControlApcAddOnBoard.Controls.Add(this.tabPageInputBoardsL);
                this.tabControlApcAddOnBoard.Controls.Add(this.tabPageOutputBoards);
                this.tabControlApcAddOnBoard.Controls.Add(this.tabPageOutputBoardsL);
                this.tabControlApcAddOnBoard.Controls.Add(this.tabPageStarCoupler);
                resources.ApplyResources(this.tabControlApcAddOnBoard, "tabControlApcAddOnBoard");
                this.tabControlApcAddOnBoard.Name = "tabControlApcAddOnBoard";
                this.tabControlApcAddOnBoard.SelectedIndex = 0;
                this.ApcAddOnBoardHelpProvider.SetShowHelp(this.tabControlApcAddOnBoard, (bool)resources.GetObject("tabControlApcAddOnBoard.ShowHelp"));

                // tabPageGeneral
                this.tabPageGeneral.Controls.Add(this.groupBoxLocation);
                resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
                this.tabPageGeneral.Name = "tabPageGeneral";
                this.ApcAddOnBoardHelpProvider.SetShowHelp(this.tabPageGeneral, (bool)resources.GetObject("tabPageGeneral.ShowHelp"));
                this.tabPageGeneral.UseVisualStyleBackColor = true;

                // groupBoxLocation
                this.groupBoxLocation.Controls.Add(this.textBoxController);
                this.groupBoxLocation.Controls.Add(this.label1);
                resources.ApplyResources(this.groupBoxLocation, "groupBoxLocation");
                this.groupBoxLocation.Name = "groupBoxLocation";
                this.ApcAddOnBoardHelpProvider.SetShowHelp(this.groupBoxLocation, (bool)resources.GetObject("groupBoxLocation.ShowHelp"));
                this.groupBoxLocation.TabStop = false;

                // textBoxController
                resources.ApplyResources(this.textBoxController, "textBoxController");
                this.textBoxController.Name = "textBoxController";
                this.ApcAddOnBoardHelpProvider.SetShowHelp(this.textBoxController, (bool)resources.GetObject("textBoxController.ShowHelp"));

                // label1
                resources.ApplyResources(this.label1, "label1");
                this.label1.Name = "label1";
                this.ApcAddOnBoardHelpProvider.SetShowHelp(this.label1, (bool)resources.GetObject("label1.ShowHelp"));

                // tabPageInputBoards
                this.tabPageInputBoards.Controls.Add(this.gbxInputI8Boards);
                this.tabPageInputBoards.Controls.Add(this.gbxInputI32Board);
                resources.ApplyResources(this.tabPageInputBoards, "tabPageInputBoards");
                this.tabPageInputBoards.Name = "tabPageInputBoards";
                this.tabPageInputBoards.UseVisualStyleBackColor = true;

                // gbxInputI8Boards
                this.gbxInputI8Boards.Controls.Add(this.toolStripInputI8Board);
                this.gbxInputI8Boards.Controls.Add(this.dataGridViewInputI8Boards);
                resources.ApplyResources(this.gbxInputI8Boards, "gbxInputI8Boards");
                this.gbxInputI8Boards.Name = "gbxInputI8Boards";
                this.ApcAddOnBoardHelpProvider.SetShowHelp(this.gbxInputI8Boards, (bool)resources.GetObject("gbxInputI8Boards.ShowHelp"));
                this.gbxInputI8Boards.TabStop = false;

                // toolStripInputI8Board
                this.toolStripInputI8Board.GripStyle = ToolStripGripStyle.Hidden;
                this.toolStripInputI8Board.Items.AddRange(new ToolStripItem[] { this.toolStripBtnI8CreateAll, this.toolStripBtnI8DeleteAll });
                resources.ApplyResources(this.toolStripInputI8Board, "toolStripInputI8Board");
                this.toolStripInputI8Board.Name = "toolStripInputI8Board";
                this.ApcAddOnBoardHelpProvider.SetShowHelp(this.toolStripInputI8Board, (bool)resources.GetObject("toolStripInputI8Board.ShowHelp"));
                this.toolStripInputI8Board.TabStop = true;

                // toolStripBtnI8CreateAll
                resources.ApplyResources(this.toolStripBtnI8CreateAll, "toolStripBtnI8CreateAll");
                this.toolStripBtnI8CreateAll.Name = "toolStripBtnI8CreateAll";

                // toolStripBtnI8DeleteAll
                resources.ApplyResources(this.toolStripBtnI8DeleteAll, "toolStripBtnI8DeleteAll");
                this.toolStripBtnI8DeleteAll.Name = "toolStripBtnI8DeleteAll";

                // dataGridViewInputI8Boards
                this.dataGridViewInputI8Boards.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                this.dataGridViewInputI8Boards.ControlChanged = true;
                this.dataGridViewInputI8Boards.GridRows = 8;
                this.dataGridViewInputI8Boards.InvalidValueText = null;
                resources.ApplyResources(this.dataGridViewInputI8Boards, "dataGridViewInputI8Boards");
                this.dataGridViewInputI8Boards.Name = "dataGridViewInputI8Boards";
                this.dataGridViewInputI8Boards.OutOfRangeErrorText = null;
                this.dataGridViewInputI8Boards.RowHeadersVisible = false;
                this.ApcAddOnBoardHelpProvider.SetShowHelp(this.dataGridViewInputI8Boards, (bool)resources.GetObject("dataGridViewInputI8Boards.ShowHelp"));

                // gbxInputI32Board
                this.gbxInputI32Board.Controls.Add(this.toolStripInputI32Board);
                this.gbxInputI32Board.Controls.Add(this.dataGridViewInputI32Board);
                resources.ApplyResources(this.gbxInputI32Board, "gbxInputI32Board");
                this.gbxInputI32Board.Name = "gbxInputI32Board";
                this.ApcAddOnBoardHelpProvider.SetShowHelp(this.gbxInputI32Board, (bool)resources.GetObject("gbxInputI32Board.ShowHelp"));
                this.gbxInputI32Board.TabStop = false;

                // toolStripInputI32Board
                this.toolStripInputI32Board.GripStyle = ToolStripGripStyle.Hidden;
                this.toolStripInputI32Board.Items.AddRange(new ToolStripItem[] { this.toolStripBtnI32Create, this.toolStripBtnI32Delete });
                resources.ApplyResources(this.toolStripInputI32Board, "toolStripInputI32Board");
                this.toolStripInputI32Board.Name = "toolStripInputI32Board";
                this.ApcAddOnBoardHelpProvider.SetShowHelp(this.toolStripInputI32Board, (bool)resources.GetObject("toolStripInputI32Board.ShowHelp"));
                this.toolStripInputI32Board.TabStop = true;

                // toolStripBtnI32Create
                resources.ApplyResources(this.toolStripBtnI32Create, "toolStripBtnI32Create");
                this.toolStripBtnI32Create.Name = "toolStripBtnI32Create";

                // toolStripBtnI32Delete
                resources.ApplyResources(this.toolStripBtnI32Delete, "toolStripBtnI32Delete");
                this.toolStripBtnI32Delete.Name = "toolStripBtnI32Delete";

                // dataGridViewInputI32Board
                this.dataGridViewInputI32Board.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                this.dataGridViewInputI32Board.ControlChanged = true;
                this.dataGridViewInputI32Board.GridRows = 1;
                this.dataGridViewInputI32Board.InvalidValueText = null;
                resources.ApplyResources(this.dataGridViewInputI32Board, "dataGridViewInputI32Board");
                this.dataGridViewInputI32Board.Name = "dataGridViewInputI32Board";
                this.dataGridViewInputI32Board.OutOfRangeErrorText = null;
                this.dataGridViewInputI32Board.RowHeadersVisible = false;
                this.ApcAddOnBoardHelpProvider.SetShowHelp(this.dataGridViewInputI32Board, (bool)resources.GetObject("dataGridViewInputI32Board.ShowHelp"));

                // tabPageInputBoardsL
                this.tabPageInputBoardsL.Controls.Add(this.gbxInputI8LBoards);
                resources.ApplyResources(this.tabPageInputBoardsL, "tabPageInputBoardsL");
                this.tabPageInputBoardsL.Name = "tabPageInputBoardsL";
                this.tabPageInputBoardsL.UseVisualStyleBackColor = true;

                // gbxInputI8LBoards
                this.gbxInputI8LBoards.Controls.Add(this.dataGridViewInputI8LBoards);
                this.gbxInputI8LBoards.Controls.Add(this.toolStripInputI8LBoard);
                resources.ApplyResources(this.gbxInputI8LBoards, "gbxInputI8LBoards");
                this.gbxInputI8LBoards.Name = "gbxInputI8LBoards";
                this.ApcAddOnBoardHelpProvider.SetShowHelp(this.gbxInputI8LBoards, (bool)resources.GetObject("gbxInputI8LBoards.ShowHelp"));
                this.gbxInputI8LBoards.TabStop = false;

                // dataGridViewInputI8LBoards
                this.dataGridViewInputI8LBoards.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                this.dataGridViewInputI8LBoards.ControlChanged = true;
                this.dataGridViewInputI8LBoards.GridRows = 8;
                this.dataGridViewInputI8LBoards.InvalidValueText = null;
                resources.ApplyResources(this.dataGridViewInputI8LBoards, "dataGridViewInputI8LBoards");
                this.dataGridViewInputI8LBoards.Name = "dataGridViewInputI8LBoards";
                this.dataGridViewInputI8LBoards.OutOfRangeErrorText = null;
                this.dataGridViewInputI8LBoards.RowHeadersVisible = false;
                this.ApcAddOnBoardHelpProvider.SetShowHelp(this.dataGridViewInputI8LBoards, (bool)resources.GetObject("dataGridViewInputI8LBoards.ShowHelp"));

                // toolStripInputI8LBoard
                this.toolStripInputI8LBoard.GripStyle = ToolStripGripStyle.Hidden;
                this.toolStripInputI8LBoard.Items.AddRange(new ToolStripItem[] { this.toolStripBtnI8LCreateAll, this.toolStripBtnI8LDeleteAll });
                resources.ApplyResources(this.toolStripInputI8LBoard, "toolStripInputI8LBoard");
                this.toolStripInputI8LBoard.Name = "toolStripInputI8LBoard";
                this.ApcAddOnBoardHelpProvider.SetShowHelp(this.toolStripInputI8LBoard, (bool)resources.GetObject("toolStripInputI8LBoard.ShowHelp"));
                this.toolStripInputI8LBoard.TabStop = true;

                // toolStripBtnI8LCreateAll
                resources.ApplyResources(this.toolStripBtnI8LCreateAll, "toolStripBtnI8LCreateAll");
                this.toolStripBtnI8LCreateAll.Name = "toolStripBtnI8LCreateAll";

                // toolStripBtnI8LDeleteAll
                resources.ApplyResources(this.toolStripBtnI8LDeleteAll, "toolStripBtnI8LDeleteAll");
                this.toolStripBtnI8LDeleteAll.Name = "toolStripBtnI8LDeleteAll";

                // tabPageOutputBoards
                this.tabPageOutputBoards.Controls.Add(this.gbxOutputR8Board);
                this.tabPageOutputBoards.Controls.Add(this.gbxOutputR48Board);
                resources.ApplyResources(this.tabPageOutputBoards, "tabPageOutputBoards");
                this.tabPageOutputBoards.Name = "tabPageOutputBoards";
                this.tabPageOutputBoards.UseVisualStyleBackColor = true;

                // gbxOutputR8Board
                this.gbxOutputR8Board.Controls.Add(this.toolStripR8);
                this.gbxOutputR8Board.Controls.Add(this.dataGridViewOutputR8Boards);
                resources.ApplyResources(this.gbxOutputR8Board, "gbxOutputR8Board");
                this.gbxOutputR8Board.Name = "gbxOutputR8Board";
                this.ApcAddOnBoardHelpProvider.SetShowHelp(this.gbxOutputR8Board, (bool)resources.GetObject("gbxOutputR8Board.ShowHelp"));
                this.gbxOutputR8Board.TabStop = false;

                // toolStripR8
                this.toolStripR8.GripStyle = ToolStripGripStyle.Hidden;
                this.toolStripR8.Items.AddRange(new ToolStripItem[] { this.toolStripBtnR8CreateAll, this.toolStripBtnR8DeleteAll });
                resources.ApplyResources(this.toolStripR8, "toolStripR8");
                this.toolStripR8.Name = "toolStripR8";
                this.ApcAddOnBoardHelpProvider.SetShowHelp(this.toolStripR8, (bool)resources.GetObject("toolStripR8.ShowHelp"));
                this.toolStripR8.TabStop = true;

                // toolStripBtnR8CreateAll
                resources.ApplyResources(this.toolStripBtnR8CreateAll, "toolStripBtnR8CreateAll");
                this.toolStripBtnR8CreateAll.Name = "toolStripBtnR8CreateAll";

                // toolStripBtnR8DeleteAll
                resources.ApplyResources(this.toolStripBtnR8DeleteAll, "toolStripBtnR8DeleteAll");
                this.toolStripBtnR8DeleteAll.Name = "toolStripBtnR8DeleteAll";

                // dataGridViewOutputR8Boards
                this.dataGridViewOutputR8Boards.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                this.dataGridViewOutputR8Boards.ControlChanged = true;
                this.dataGridViewOutputR8Boards.GridRows = 8;
                this.dataGridViewOutputR8Boards.InvalidValueText = null;
                resources.ApplyResources(this.dataGridViewOutputR8Boards, "dataGridViewOutputR8Boards");
                this.dataGridViewOutputR8Boards.Name = "dataGridViewOutputR8Boards";
                this.dataGridViewOutputR8Boards.OutOfRangeErrorText = null;
                this.dataGridViewOutputR8Boards.RowHeadersVisible = false;
                this.ApcAddOnBoardHelpProvider.SetShowHelp(this.dataGridViewOutputR8Boards, (bool)resources.GetObject("dataGridViewOutputR8Boards.ShowHelp"));

                // gbxOutputR48Board
                this.gbxOutputR48Board.Controls.Add(this.toolStripR48);
                this.gbxOutputR48Board.Controls.Add(this.dataGridViewOutputR48Boards);
                resources.ApplyResources(this.gbxOutputR48Board, "gbxOutputR48Board");
                this.gbxOutputR48Board.Name = "gbxOutputR48Board";
                this.ApcAddOnBoardHelpProvider.SetShowHelp(this.gbxOutputR48Board, (bool)resources.GetObject("gbxOutputR48Board.ShowHelp"));
                this.gbxOutputR48Board.TabStop = false;

                // toolStripR48
                this.toolStripR48.GripStyle = ToolStripGripStyle.Hidden;
                this.toolStripR48.Items.AddRange(new ToolStripItem[] { this.toolStripBtnR48CreateAll, this.toolStripBtnR48DeleteAll });
                resources.ApplyResources(this.toolStripR48, "toolStripR48");
                this.toolStripR48.Name = "toolStripR48";
                this.ApcAddOnBoardHelpProvider.SetShowHelp(this.toolStripR48, (bool)resources.GetObject("toolStripR48.ShowHelp"));
                this.toolStripR48.TabStop = true;

                // toolStripBtnR48CreateAll
                resources.ApplyResources(this.toolStripBtnR48CreateAll, "toolStripBtnR48CreateAll");
                this.toolStripBtnR48CreateAll.Name = "toolStripBtnR48CreateAll";

                // toolStripBtnR48DeleteAll
                resources.ApplyResources(this.toolStripBtnR48DeleteAll, "toolStripBtnR48DeleteAll");
                this.toolStripBtnR48DeleteAll.Name = "toolStripBtnR48DeleteAll";

                // dataGridViewOutputR48Boards
                this.dataGridViewOutputR48Boards.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                this.dataGridViewOutputR48Boards.ControlChanged = true;
                this.dataGridViewOutputR48Boards.GridRows = 2;
                this.dataGridViewOutputR48Boards.InvalidValueText = null;
                resources.ApplyResources(this.dataGridViewOutputR48Boards, "dataGridViewOutputR48Boards");
                this.dataGridViewOutputR48Boards.Name = "dataGridViewOutputR48Boards";
                this.dataGridViewOutputR48Boards.OutOfRangeErrorText = null;
                this.dataGridViewOutputR48Boards.RowHeadersVisible = false;
                this.ApcAddOnBoardHelpProvider.SetShowHelp(this.dataGridViewOutputR48Boards, (bool)resources.GetObject("dataGridViewOutputR48Boards.ShowHelp"));

                // tabPageOutputBoardsL
                this.tabPageOutputBoardsL.Controls.Add(this.gbxOutputR8LBoard);
                resources.ApplyResources(this.tabPageOutputBoardsL, "tabPageOutputBoardsL");
                this.tabPageOutputBoardsL.Name = "tabPageOutputBoardsL";
                this.tabPageOutputBoardsL.UseVisualStyleBackColor = true;

                // gbxOutputR8LBoard
                this.gbxOutputR8LBoard.Controls.Add(this.toolStrip3);
                this.gbxOutputR8LBoard.Controls.Add(this.dataGridViewOutputR8LBoards);
                resources.ApplyResources(this.gbxOutputR8LBoard, "gbxOutputR8LBoard");
                this.gbxOutputR8LBoard.Name = "gbxOutputR8LBoard";
                this.ApcAddOnBoardHelpProvider.SetShowHelp(this.gbxOutputR8LBoard, (bool)resources.GetObject("gbxOutputR8LBoard.ShowHelp"));
                this.gbxOutputR8LBoard.TabStop = false;

                // toolStrip3
                this.toolStrip3.GripStyle = ToolStripGripStyle.Hidden;
                this.toolStrip3.Items.AddRange(new ToolStripItem[] { this.toolStripBtnR8LCreateAll, this.toolStripBtnR8LDeleteAll });
                resources.ApplyResources(this.toolStrip3, "toolStrip3");
                this.toolStrip3.Name = "toolStrip3";
                this.ApcAddOnBoardHelpProvider.SetShowHelp(this.toolStrip3, (bool)resources.GetObject("toolStrip3.ShowHelp"));
                this.toolStrip3.TabStop = true;

                // toolStripBtnR8LCreateAll
                resources.ApplyResources(this.toolStripBtnR8LCreateAll, "toolStripBtnR8LCreateAll");
                this.toolStripBtnR8LCreateAll.Name = "toolStripBtnR8LCreateAll";

                // toolStripBtnR8LDeleteAll
                resources.ApplyResources(this.toolStripBtnR8LDeleteAll, "toolStripBtnR8LDeleteAll");
                this.toolStripBtnR8LDeleteAll.Name = "toolStripBtnR8LDeleteAll";

                // dataGridViewOutputR8LBoards
                this.dataGridViewOutputR8LBoards.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                this.dataGridViewOutputR8LBoards.ControlChanged = true;
                this.dataGridViewOutputR8LBoards.GridRows = 8;
                this.dataGridViewOutputR8LBoards.InvalidValueText = null;
                resources.ApplyResources(this.dataGridViewOutputR8LBoards, "dataGridViewOutputR8LBoards");
                this.dataGridViewOutputR8LBoards.Name = "dataGridViewOutputR8LBoards";
                this.dataGridViewOutputR8LBoards.OutOfRangeErrorText = null;
                this.dataGridViewOutputR8LBoards.RowHeadersVisible = false;
                this.ApcAddOnBoardHelpProvider.SetShowHelp(this.dataGridViewOutputR8LBoards, (bool)resources.GetObject("dataGridViewOutputR8LBoards.ShowHelp"));

                // tabPageStarCoupler
                this.tabPageStarCoupler.Controls.Add(this.gbxStarCoupler);
                resources.ApplyResources(this.tabPageStarCoupler, "tabPageStarCoupler");
                this.tabPageStarCoupler.Name = "tabPageStarCoupler";
                this.tabPageStarCoupler.UseVisualStyleBackColor = true;

                // gbxStarCoupler
                this.gbxStarCoupler.Controls.Add(this.dataGridViewStarCouplerWPSC);
                this.gbxStarCoupler.Controls.Add(this.dataGridViewStarCouplerMiniStar);
                this.gbxStarCoupler.Controls.Add(this.dataGridViewStarCouplerStar);
                resources.ApplyResources(this.gbxStarCoupler, "gbxStarCoupler");
                this.gbxStarCoupler.Name = "gbxStarCoupler";
                this.ApcAddOnBoardHelpProvider.SetShowHelp(this.gbxStarCoupler, (bool)resources.GetObject("gbxStarCoupler.ShowHelp"));
                this.gbxStarCoupler.TabStop = false;

                // dataGridViewStarCouplerWPSC
                this.dataGridViewStarCouplerWPSC.AllowUserToAddRows = false;
                this.dataGridViewStarCouplerWPSC.AllowUserToDeleteRows = false;
                this.dataGridViewStarCouplerWPSC.AllowUserToResizeRows = false;
                this.dataGridViewStarCouplerWPSC.BorderStyle = BorderStyle.None;
                resources.ApplyResources(this.dataGridViewStarCouplerWPSC, "dataGridViewStarCouplerWPSC");
                this.dataGridViewStarCouplerWPSC.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                this.dataGridViewStarCouplerWPSC.ColumnHeadersVisible = false;
                this.dataGridViewStarCouplerWPSC.ControlChanged = true;
                this.dataGridViewStarCouplerWPSC.GridRows = 1;
                this.dataGridViewStarCouplerWPSC.InvalidValueText = null;
                this.dataGridViewStarCouplerWPSC.Name = "dataGridViewStarCouplerWPSC";
                this.dataGridViewStarCouplerWPSC.OutOfRangeErrorText = null;
                this.dataGridViewStarCouplerWPSC.RowHeadersVisible = false;
                this.ApcAddOnBoardHelpProvider.SetShowHelp(this.dataGridViewStarCouplerWPSC, (bool)resources.GetObject("dataGridViewStarCouplerWPSC.ShowHelp"));
                this.dataGridViewStarCouplerWPSC.ShowRowErrors = false;
                this.dataGridViewStarCouplerWPSC.CellClick += new DataGridViewCellEventHandler(this.dataGridViewStarCouplerWPSC_CellClick);

                // dataGridViewStarCouplerMiniStar
                this.dataGridViewStarCouplerMiniStar.AllowUserToAddRows = false;
                this.dataGridViewStarCouplerMiniStar.AllowUserToDeleteRows = false;
                this.dataGridViewStarCouplerMiniStar.AllowUserToResizeRows = false;
                this.dataGridViewStarCouplerMiniStar.BorderStyle = BorderStyle.None;
                resources.ApplyResources(this.dataGridViewStarCouplerMiniStar, "dataGridViewStarCouplerMiniStar");
                this.dataGridViewStarCouplerMiniStar.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                this.dataGridViewStarCouplerMiniStar.ColumnHeadersVisible = false;
                this.dataGridViewStarCouplerMiniStar.ControlChanged = true;
                this.dataGridViewStarCouplerMiniStar.GridRows = 1;
                this.dataGridViewStarCouplerMiniStar.InvalidValueText = null;
                this.dataGridViewStarCouplerMiniStar.Name = "dataGridViewStarCouplerMiniStar";
                this.dataGridViewStarCouplerMiniStar.OutOfRangeErrorText = null;
                this.dataGridViewStarCouplerMiniStar.RowHeadersVisible = false;
                this.ApcAddOnBoardHelpProvider.SetShowHelp(this.dataGridViewStarCouplerMiniStar, (bool)resources.GetObject("dataGridViewStarCouplerMiniStar.ShowHelp"));
                this.dataGridViewStarCouplerMiniStar.CellClick += new DataGridViewCellEventHandler(this.dataGridViewStarCouplerMiniStar_CellClick);

                // dataGridViewStarCouplerStar
                this.dataGridViewStarCouplerStar.AllowUserToResizeRows = false;
                this.dataGridViewStarCouplerStar.BorderStyle = BorderStyle.None;
                this.dataGridViewStarCouplerStar.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                this.dataGridViewStarCouplerStar.ControlChanged = true;
                this.dataGridViewStarCouplerStar.GridRows = 1;
                this.dataGridViewStarCouplerStar.InvalidValueText = null;
                resources.ApplyResources(this.dataGridViewStarCouplerStar, "dataGridViewStarCouplerStar");
                this.dataGridViewStarCouplerStar.Name = "dataGridViewStarCouplerStar";
                this.dataGridViewStarCouplerStar.OutOfRangeErrorText = null;
                this.dataGridViewStarCouplerStar.RowHeadersVisible = false;
                this.ApcAddOnBoardHelpProvider.SetShowHelp(this.dataGridViewStarCouplerStar, (bool)resources.GetObject("dataGridViewStarCouplerStar.ShowHelp"));
                this.dataGridViewStarCouplerStar.CellClick += new DataGridViewCellEventHandler(this.dataGridViewStarCouplerStar_CellClick);

                // toolStrip1
                this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
                this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripButton1, this.toolStripButton2 });
                resources.ApplyResources(this.toolStrip1, "toolStrip1");
                this.toolStrip1.Name = "toolStrip1";
                this.ApcAddOnBoardHelpProvider.SetShowHelp(this.toolStrip1, (bool)resources.GetObject("toolStrip1.ShowHelp"));
                this.toolStrip1.TabStop = true;

                // toolStripButton1
                resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
                this.toolStripButton1.Name = "toolStripButton1";

                // toolStripButton2
                resources.ApplyResources(this.toolStripButton2, "toolStripButton2");
                this.toolStripButton2.Name = "toolStripButton2";

                // dataGridView1
                this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                this.dataGridView1.ControlChanged = true;
                this.dataGridView1.GridRows = 8;
                this.dataGridView1.InvalidValueText = null;
                resources.ApplyResources(this.dataGridView1, "dataGridView1");
                this.dataGridView1.Name = "dataGridView1";
                this.dataGridView1.OutOfRangeErrorText = null;
                this.dataGridView1.RowHeadersVisible = false;
                this.ApcAddOnBoardHelpProvider.SetShowHelp(this.dataGridView1, (bool)resources.GetObject("dataGridView1.ShowHelp"));

                // toolStrip2
                this.toolStrip2.GripStyle = ToolStripGripStyle.Hidden;
                this.toolStrip2.Items.AddRange(new ToolStripItem[] { this.toolStripButton3, this.toolStripButton4 });
                resources.ApplyResources(this.toolStrip2, "toolStrip2");
                this.toolStrip2.Name = "toolStrip2";
                this.ApcAddOnBoardHelpProvider.SetShowHelp(this.toolStrip2, (bool)resources.GetObject("toolStrip2.ShowHelp"));
                this.toolStrip2.TabStop = true;

                // toolStripButton3
                resources.ApplyResources(this.toolStripButton3, "toolStripButton3");
                this.toolStripButton3.Name = "toolStripButton3";

                // toolStripButton4
                resources.ApplyResources(this.toolStripButton4, "toolStripButton4");
                this.toolStripButton4.Name = "toolStripButton4";

                // dataGridView2
                this.dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                this.dataGridView2.ControlChanged = true;
                this.dataGridView2.GridRows = 8;
                this.dataGridView2.InvalidValueText = null;
                resources.ApplyResources(this.dataGridView2, "dataGridView2");
                this.dataGridView2.Name = "dataGridView2";
                this.dataGridView2.OutOfRangeErrorText = null;
                this.dataGridView2.RowHeadersVisible = false;
                this.ApcAddOnBoardHelpProvider.SetShowHelp(this.dataGridView2, (bool)resources.GetObject("dataGridView2.ShowHelp"));

                // ApcAddOnBoardEditControl
                this.Controls.Add(this.tabControlApcAddOnBoard);
                this.Name = "ApcAddOnBoardEditControl";
                this.ApcAddOnBoardHelpProvider.SetShowHelp(this, (bool)resources.GetObject("$this.ShowHelp"));
                resources.ApplyResources(this, "$this");
                ((ISupportInitialize)this.ApcAddOnBoardErrorProvider).EndInit();
                this.tabControlApcAddOnBoard.ResumeLayout(false);
                this.tabPageGeneral.ResumeLayout(false);
                this.groupBoxLocation.ResumeLayout(false);
                this.groupBoxLocation.PerformLayout();
                this.tabPageInputBoards.ResumeLayout(false);
                this.gbxInputI8Boards.ResumeLayout(false);
                this.gbxInputI8Boards.PerformLayout();
                this.toolStripInputI8Board.ResumeLayout(false);
                this.toolStripInputI8Board.PerformLayout();
                ((ISupportInitialize)this.dataGridViewInputI8Boards).EndInit();
                this.gbxInputI32Board.ResumeLayout(false);
                this.gbxInputI32Board.PerformLayout();
                this.toolStripInputI32Board.ResumeLayout(false);
                this.toolStripInputI32Board.PerformLayout();
                ((ISupportInitialize)this.dataGridViewInputI32Board).EndInit();
                this.tabPageInputBoardsL.ResumeLayout(false);
                this.gbxInputI8LBoards.ResumeLayout(false);
                this.gbxInputI8LBoards.PerformLayout();
                ((ISupportInitialize)this.dataGridViewInputI8LBoards).EndInit();
                this.toolStripInputI8LBoard.ResumeLayout(false);
                this.toolStripInputI8LBoard.PerformLayout();
                this.tabPageOutputBoards.ResumeLayout(false);
                this.gbxOutputR8Board.ResumeLayout(false);
                this.gbxOutputR8Board.PerformLayout();
                this.toolStripR8.ResumeLayout(false);
                this.toolStripR8.PerformLayout();
                ((ISupportInitialize)this.dataGridViewOutputR8Boards).EndInit();
                this.gbxOutputR48Board.ResumeLayout(false);
                this.gbxOutputR48Board.PerformLayout();
                this.toolStripR48.ResumeLayout(false);
                this.toolStripR48.PerformLayout();
                ((ISupportInitialize)this.dataGridViewOutputR48Boards).EndInit();
                this.tabPageOutputBoardsL.ResumeLayout(false);
                this.gbxOutputR8LBoard.ResumeLayout(false);
                this.gbxOutputR8LBoard.PerformLayout();
                this.toolStrip3.ResumeLayout(false);
                this.toolStrip3.PerformLayout();
                ((ISupportInitialize)this.dataGridViewOutputR8LBoards).EndInit();
                this.tabPageStarCoupler.ResumeLayout(false);
                this.gbxStarCoupler.ResumeLayout(false);
                ((ISupportInitialize)this.dataGridViewStarCouplerWPSC).EndInit();
                ((ISupportInitialize)this.dataGridViewStarCouplerMiniStar).EndInit();
                ((ISupportInitialize)this.dataGridViewStarCouplerStar).EndInit();
                this.toolStrip1.ResumeLayout(false);
                this.toolStrip1.PerformLayout();
                ((ISupportInitialize)this.dataGridView1).EndInit();
                this.toolStrip2.ResumeLayout(false);
                this.toolStrip2.PerformLayout();
                ((ISupportInitialize)this.dataGridView2).EndInit();
                ((ISupportInitialize)this.ApcAddOnBoardBindingSource).EndInit();
                this.ResumeLayout(false);
            }

            #endregion
        }
}
