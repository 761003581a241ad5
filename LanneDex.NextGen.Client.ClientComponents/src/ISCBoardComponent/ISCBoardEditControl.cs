/*
 * Edits one ISC board object inside a client-component host. The DataObject setter binds the board
 * and keeps a typed reference that the handlers and Dispose read. The General tab picks the board
 * type, which is held in a field and written to the board only in Saving. Entering the Connections
 * tab rebuilds the reader, input and output grids for that type, sizes them and stacks their group
 * boxes. Grid clicks open a modal editor for a child object, connection or board-name changes
 * regenerate default child names, and Dispose drops children still in the New state; DataObject
 * must be set before Load, which finds the parent form's name box and wires the remaining
 * handlers.
 */
using Infragistics.Win.UltraWinExplorerBar;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
using System.Reflection;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Client.ClientComponents.GroupsUtilities;


namespace LanneDex.NextGen.Client.ClientComponents.ISCBoardComponent
{
	public partial class ISCBoardEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
	{
		/// <summary>
		/// Builds the designer controls, then subscribes the Load handler, which does the wiring
		/// that needs the parent form and the bound board.
		/// </summary>
		public ISCBoardEditControl()
		{
			Utilities.XFTrace( _traceSwitch, TraceLevel.Verbose, "In ISCBoardEditControl constructor");
			InitializeComponent();

			if ( !DesignMode )
			{
				Load += new EventHandler(ISCBoardEditControl_Load);
			}
		}

		#region Implementation Of IControlClientComponentBuilder

		public string HelpNameSpace
		{
			// The namespace resolves to the main help file, while HelpKeyWord names a topic inside
			// Hardware.chm.
			get{ return Utility.GetHelpNameSpace("help\\MainHelp.chm"); }
		}

		public string HelpKeyWord
		{
			get{ return "Hardware.chm::/ISC_Board.htm"; }
		}

		/// <summary>
		/// The setter feeds the binding source, so the slot box bound to SlotNumber follows the new
		/// object. It also keeps _board as the same object typed as IISCBoard. _board is null when
		/// the object is not a board, and Load, the tab handlers, Saving and Dispose all
		/// dereference it.
		/// </summary>
		public IDataServiceObject DataObject
		{
			get 
			{ 
				return _dataObject;
			}
			set  
			{
				Utilities.XFTrace( _traceSwitch, TraceLevel.Verbose, "New ISCBoard DataObject Set");
				_dataObject = value;
				ISCBoardBindingSource.DataSource = value;
				_board = _dataObject as IISCBoard;
			}
		}

		public System.Windows.Forms.ErrorProvider ComponentErrorProvider
		{
			get
			{
				return ISCBoardErrorProvider;
			}
		}

		/// <summary>
		/// Returns the form's BindingSource
		/// </summary>
		public System.Windows.Forms.BindingSource ComponentBindingSource
		{
			get
			{
				return ISCBoardBindingSource;
			}
		}

		/// <summary>
		/// Returns the form's help provider
		/// </summary>
		public System.Windows.Forms.HelpProvider ComponentHelpProvider
		{
			get
			{
				return ISCBoardHelpProvider;
			}
		}

		/// <summary>
		/// Returns the form's ToolTip
		/// </summary>
		public System.Windows.Forms.ToolTip ComponentToolTip
		{
			get
			{
				return ISCBoardToolTip;
			}
		}

		/// <summary>
		/// Returns a fresh behavior object on every read, with only PartitionEnabled set.
		/// </summary>
		public ClientComponentFormBehavior Behavior
		{
			get
			{
				ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
				// Some clients will require partition based aware controls (add, clone, edit, delete). 
				// Please note that PartitionEnable will only be read prior to first showing 
				// of a client component control.
				behavior.PartitionEnabled = true;	   
				return behavior;
			}
		}

		public void Saved(object sender, SaveObjectEventArgs args)
		{
		}

		/// <summary>
		/// The board-type combo is bound with DataSourceUpdateMode.Never, so the choice held in
		/// _selectedBoardType reaches the board object only here, just before saving.
		/// </summary>
		public void Saving(object sender, SaveObjectEventArgs args)
		{
			_board.BoardType = _selectedBoardType;
		}

		public void Canceled(object sender, System.EventArgs args)
		{
		}

		#endregion

		#region OnInvalidated
		/// <summary>
		/// Left empty and without a call to base.OnInvalidated, so this control's Invalidated event
		/// is not raised to subscribers.
		/// </summary>
		protected override void OnInvalidated(InvalidateEventArgs e)
		{
		}
		#endregion

		#region ConnectionsPage Layouts

		/// <summary>
		/// Builds the reader-board layout: two reader rows, eight inputs and four outputs. Here the
		/// Connection column lists named slots instead of plain numbers. The method then locks the
		/// Configured cell of any slot a door already owns.
		/// </summary>
		private void Initialize2RConnectionsPage()
		{
			Utilities.XFTrace( _traceSwitch, TraceLevel.Verbose, "In Initialize2RConnectionsPage");

			// Readers
			if (dataGridViewReaders.Rows.Count != 2)
			{
				// Rebuilt only when the grid does not hold exactly two rows, so re-entering the
				// tab keeps the reader rows. The input and output grids below are cleared and
				// rebuilt every time.
				SetupIORGrid(dataGridViewReaders, typeof(ISCReader), 2);
			}

			// Inputs
			dataGridViewInputs.Rows.Clear();
			// All three collections are cleared because this runs on each entry to the Connections
			// tab and the display columns are added again.
			dataGridViewInputs.Columns.Clear();
			dataGridViewInputs.DisplayColumns.Clear();

            // GridRows and GridType are set before any column is added, and Initialized() is
            // called only once all columns exist.
            dataGridViewInputs.GridRows = GRID_INPUT_COUNT;
			dataGridViewInputs.GridType = typeof(ISCInput);

			SelectionColumn col = new SelectionColumn(SelectionColumnGridColType.EditButton, Properties.Resources.Edit, "", 4, 44);
			dataGridViewInputs.DisplayColumns.Add(col);

			// The Int column stores the chosen slot as an int in SlotIndex. Each GridValue pairs a
			// resource label with its ISCInputIndex value, e.g. RTE1 stores 2.
			col = new SelectionColumn(SelectionColumnGridColType.Int, Properties.Resources.Connection, "SlotIndex", 7, 44);
			col.GridValues.Add(new GridValue(Properties.Resources.DoorSwitch1,(int)ISCInputIndex.DoorSwitch1));
			col.GridValues.Add(new GridValue(Properties.Resources.DoorSwitch2,(int)ISCInputIndex.DoorSwitch2));
			col.GridValues.Add(new GridValue(Properties.Resources.RTE1,(int)ISCInputIndex.RequestToExit1));
			col.GridValues.Add(new GridValue(Properties.Resources.RTE2,(int)ISCInputIndex.RequestToExit2));
			col.GridValues.Add(new GridValue(Properties.Resources.Input1,(int)ISCInputIndex.Input1));
			col.GridValues.Add(new GridValue(Properties.Resources.Input2,(int)ISCInputIndex.Input2));
			col.GridValues.Add(new GridValue(Properties.Resources.Input3,(int)ISCInputIndex.Input3));
			col.GridValues.Add(new GridValue(Properties.Resources.Input4,(int)ISCInputIndex.Input4));
			dataGridViewInputs.DisplayColumns.Add(col);

			// Column order is fixed: Edit 0, Connection 1, Configured 2, Name 3, Template 4. The
			// handlers below address cells by these indexes.
			col = new SelectionColumn(SelectionColumnGridColType.Configured, Properties.Resources.Configured, "", 5, 44);
			dataGridViewInputs.DisplayColumns.Add(col);

			col = new SelectionColumn(SelectionColumnGridColType.String, Properties.Resources.Name, "Name", GB_LEFT, 44);
			dataGridViewInputs.DisplayColumns.Add(col);
			// Template choices are filtered by TEMPLATE_CTRLLER_LABEL, whose ? placeholder takes
			// the ISCController type name from WhereArgs.
			col = new SelectionColumn(SelectionColumnGridColType.Template, Properties.Resources.Template, "", 13, 44);
			col.WhereClause = TEMPLATE_CTRLLER_LABEL;
			col.WhereArgs = new object[]{typeof(ISCController).ToString()};
			dataGridViewInputs.DisplayColumns.Add(col);

            // Fits the header and all eight rows plus 3 pixels. For example, a 20-pixel header
            // with 22-pixel rows gives 20 + 176 + 3 = 199. The header height here is taken from
            // the reader grid.
            dataGridViewInputs.Height = dataGridViewReaders.ColumnHeadersHeight + (GRID_INPUT_COUNT * dataGridViewInputs.RowTemplate.Height) + 3;
            // Placed directly under its tool strip; PositionGridBoxes sets this again.
            dataGridViewInputs.Top = toolStripInputs.Bottom;
			dataGridViewInputs.Initialized();

			// Outputs
			dataGridViewOutputs.Rows.Clear();
			dataGridViewOutputs.Columns.Clear();
			dataGridViewOutputs.DisplayColumns.Clear();

            dataGridViewOutputs.GridRows = GRID_OUTPUT_COUNT;
			dataGridViewOutputs.GridType = typeof(Output);

			col = new SelectionColumn(SelectionColumnGridColType.EditButton, Properties.Resources.Edit, "", 4, 44);
			dataGridViewOutputs.DisplayColumns.Add(col);

			// DoorLock1 and DoorLock2 store 0 and 1, and Output1 and Output2 store 2 and 3,
			// following OutputIndex.
			col = new SelectionColumn(SelectionColumnGridColType.Int, Properties.Resources.Connection, "SlotIndex", 7, 44);
			col.GridValues.Add(new GridValue(Properties.Resources.DoorLock1,(int)OutputIndex.DoorLock1));
			col.GridValues.Add(new GridValue(Properties.Resources.DoorLock2,(int)OutputIndex.DoorLock2));
			col.GridValues.Add(new GridValue(Properties.Resources.Output1,(int)OutputIndex.Output1));
			col.GridValues.Add(new GridValue(Properties.Resources.Output2,(int)OutputIndex.Output2));
			dataGridViewOutputs.DisplayColumns.Add(col);

			col = new SelectionColumn(SelectionColumnGridColType.Configured, Properties.Resources.Configured, "", 5, 44);
			dataGridViewOutputs.DisplayColumns.Add(col);

			col = new SelectionColumn(SelectionColumnGridColType.String, Properties.Resources.Name, "Name", GB_LEFT, 44);
			dataGridViewOutputs.DisplayColumns.Add(col);
			col = new SelectionColumn(SelectionColumnGridColType.Template, Properties.Resources.Template, "", 13, 44);
			col.WhereClause = TEMPLATE_CTRLLER_LABEL;
			col.WhereArgs = new object[]{typeof(ISCController).ToString()};
			dataGridViewOutputs.DisplayColumns.Add(col);

            // Four output rows: header plus four row heights plus 3.
            dataGridViewOutputs.Height = dataGridViewOutputs.ColumnHeadersHeight + (GRID_OUTPUT_COUNT * dataGridViewOutputs.RowTemplate.Height) + 3;
            dataGridViewOutputs.Top = toolStripOutputs.Bottom;
			dataGridViewOutputs.Initialized();

			// All three boxes are shown for this board type before PositionGridBoxes stacks them.
			groupBoxReaders.Show();
			groupBoxInputs.Show();
			groupBoxOutputs.Show();

			// Position the group boxes
			PositionGridBoxes();

			// Disable deselect buttons
			foreach (IDataServiceObject dso in _board.Container)
			{
				IISCInput iscDSInput = dso as IISCInput;
				if (iscDSInput != null)
				{
					if (iscDSInput.OwnerClassType == typeof(ISCDoor))
					{
						if (iscDSInput.InputType == InputTypes.DoorState || iscDSInput.InputType == InputTypes.DoorSwitch)
						{
							// The input row is the slot index plus 3, e.g. slot 2 lands on row 5.
							int index = iscDSInput.SlotIndex + 3;
							dataGridViewInputs.Rows[index].Cells[2].ReadOnly = true;
							toolStripButtonInputsDeselect.Enabled = false;
						}
					}
				}
				IOutput item = dso as IOutput;
				if (item != null && item.OutputType == OutputTypes.DoorLock 
					&& item.OwnerClassType == typeof(ISCDoor))
				{
					// The output row is the slot index plus 1, e.g. slot 0 lands on row 1.
					int index = item.SlotIndex + 1;
					dataGridViewOutputs.Rows[index].Cells[2].ReadOnly = true;
					toolStripButtonOutputsDeselect.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Eight inputs and eight outputs, both with plain numbered connections and no reader box.
		/// </summary>
		private void Initialize8In8OutConnectionsPage()
		{
			Utilities.XFTrace( _traceSwitch, TraceLevel.Verbose, "In Initialize8In8OutConnectionsPage");

			SetupIORGrid(dataGridViewInputs, typeof(ISCInput), 8);
			SetupIORGrid(dataGridViewOutputs, typeof(Output), 8);

			groupBoxReaders.Hide();
			groupBoxInputs.Show();
			groupBoxOutputs.Show();
			PositionGridBoxes();
		}

		/// <summary>
		/// Inputs only, eight rows.
		/// </summary>
		private void Initialize8InConnectionsPage()
		{
			Utilities.XFTrace( _traceSwitch, TraceLevel.Verbose, "In Initialize8InConnectionsPage");

			SetupIORGrid(dataGridViewInputs, typeof(ISCInput), 8);

			groupBoxReaders.Hide();
			groupBoxInputs.Show();
			groupBoxOutputs.Hide();
			PositionGridBoxes();
		}

		/// <summary>
		/// Inputs only, sixteen rows.
		/// </summary>
		private void Initialize16InConnectionsPage()
		{
			Utilities.XFTrace( _traceSwitch, TraceLevel.Verbose, "In Initialize16InConnectionsPage");

			SetupIORGrid(dataGridViewInputs, typeof(ISCInput), 16);

			groupBoxReaders.Hide();
			groupBoxInputs.Show();
			groupBoxOutputs.Hide();
			PositionGridBoxes();
		}

		/// <summary>
		/// Outputs only, eight rows. PositionGridBoxes puts the output box at the top-left because
		/// no input box is shown.
		/// </summary>
		private void Initialize8OutConnectionsPage()
		{
			Utilities.XFTrace( _traceSwitch, TraceLevel.Verbose, "In Initialize8OutConnectionsPage");

			SetupIORGrid(dataGridViewOutputs, typeof(Output), 8);

			groupBoxReaders.Hide();
			groupBoxInputs.Hide();
			groupBoxOutputs.Show();
			PositionGridBoxes();
		}

		/// <summary>
		/// Rebuilds a grid with childCount rows of childType and the same five columns as the
		/// reader-board layout. The Connection column here is an Index column starting at 1 rather
		/// than a list of named slots. The grid's Top is left to PositionGridBoxes.
		/// </summary>
		private void SetupIORGrid(LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dgv, Type childType, int childCount)
		{
			dgv.Rows.Clear();
			dgv.Columns.Clear();
			dgv.DisplayColumns.Clear();

			dgv.GridType = childType;
			dgv.GridRows = childCount;

			SelectionColumn col;

			// Edit
			col = new SelectionColumn(SelectionColumnGridColType.EditButton, Properties.Resources.Edit, "", 4, 44);
			dgv.DisplayColumns.Add(col);

			// Connection
			col = new SelectionColumn(SelectionColumnGridColType.Index, Properties.Resources.Connection, "SlotIndex", 7, 44);
			col.IndexStartingValue = 1;
			dgv.DisplayColumns.Add(col);

			// Configured
			col = new SelectionColumn(SelectionColumnGridColType.Configured, Properties.Resources.Configured, "", 5, 44);
			dgv.DisplayColumns.Add(col);

			// Name
			col = new SelectionColumn(SelectionColumnGridColType.String, Properties.Resources.Name, "Name", GB_LEFT, 44);
			dgv.DisplayColumns.Add(col);

			// Template
			col = new SelectionColumn(SelectionColumnGridColType.Template, Properties.Resources.Template, "", 13, 44);
			col.WhereClause = TEMPLATE_CTRLLER_LABEL;
			col.WhereArgs = new object[]{typeof(ISCController).ToString()};
			dgv.DisplayColumns.Add(col);

			// Height is header + childCount rows + 3. For example, 16 inputs with 22-pixel rows
			// and a 20-pixel header give 20 + 352 + 3 = 375.
			dgv.Height = dgv.ColumnHeadersHeight + (childCount * dgv.RowTemplate.Height) + 3;
			dgv.Initialized();
		}

		#endregion // ConnectionsPage Layouts

		#region Control Positioning

		/// <summary>
		/// Stacks the visible group boxes downward from (GB_LEFT, 2) with a 2-pixel gap, sizing
		/// each box to end 5 pixels below its grid. Order matters: the input box is placed from the
		/// reader box's Bottom and the output box from the input box's Bottom, so each box must be
		/// sized before the next is placed.
		/// </summary>
		private void PositionGridBoxes()
		{
			Point topLeft = new Point(GB_LEFT, 2);

			// The first box's bottom needs to be accounted for
			if (_selectedBoardType == ISCBoardTypes.ReaderBoard2In2Out)
			{
				dataGridViewReaders.Top = toolStripReaders.Bottom;
				groupBoxReaders.Location = topLeft;
				groupBoxReaders.Size = new Size(groupBoxReaders.Width, dataGridViewReaders.Bottom + 5);
			}

			// The output only board does not have inputs
			if (_selectedBoardType != ISCBoardTypes.DoorControlBoard4In4Out)
			{
				dataGridViewInputs.Top = toolStripInputs.Bottom;
				if (_selectedBoardType == ISCBoardTypes.ReaderBoard2In2Out)
				{
					// For example, a reader box ending at y 150 puts the input box at 152.
					groupBoxInputs.Top = groupBoxReaders.Bottom + 2;
				}
				else
				{
					groupBoxInputs.Location = topLeft;
				}
				// Height is the grid's Bottom inside the box plus 5, so the box wraps both tool
				// strip and grid.
				groupBoxInputs.Size = new Size(groupBoxInputs.Width, dataGridViewInputs.Bottom + 5);
			}

			// The input only boards do not have outputs
			if (_selectedBoardType != ISCBoardTypes.InputControlBoard4In4Out && _selectedBoardType != ISCBoardTypes.DoorControlBoard2In2Out)
			{
				dataGridViewOutputs.Top = toolStripOutputs.Bottom;
				// The door board with only outputs has no box above it, so its output box takes
				// the top-left spot; every other output box stacks under the input box.
				if (_selectedBoardType == ISCBoardTypes.DoorControlBoard4In4Out)
				{
					groupBoxOutputs.Location = topLeft;
				}
				else
				{
					groupBoxOutputs.Top = groupBoxInputs.Bottom + 2;
				}
				groupBoxOutputs.Size = new Size(groupBoxOutputs.Width, dataGridViewOutputs.Bottom + 5);
			}
		}
		
		#endregion // Control Positioning

		#region User Callbacks

		/// <summary>
		/// This handles the case where a child connection is changed resulting in a default child
		/// name being generated.
		///     * Make sure that the default name was not overridden by user
		///     * Generate name with user assigned Prefix
		/// </summary>
		/// <param name="dgv">The grid to work with</param>
		/// <param name="rowIndex">The row whos name should be generated</param>
		private void SetRowDefaultName(LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dgv, int rowIndex)
		{
			// User has changed the name by hand, don't overwrite it
			if (dgv.Rows[rowIndex].Tag != null)
			{
				// A non-null Tag is the row's data object, as the edit handler reads it, so
				// configured rows keep whatever name they have.
				return;
			}

			string name;

            // On a reader board, input and output rows are named from the label in their
            // Connection cell. Reader rows, and every grid on other board types, fall through to
            // the indexed format.
            if (_selectedBoardType == ISCBoardTypes.ReaderBoard2In2Out)
            {
                // With a leading prefix
                if (dgv == dataGridViewInputs || dgv == dataGridViewOutputs)
                {
                    // Format arguments are the Connection cell's displayed value and the board
                    // name from the parent form's text box; the format string comes from
                    // resources.
                    name = String.Format(CultureInfo.CurrentCulture, Properties.Resources.NamedChildNameFormat, dgv[1, rowIndex].Value.ToString(), nameTextBox.Text);
                    // Names longer than NAME_MAX_LEN are cut to their first 100 characters, e.g. a
                    // 130-character result keeps characters 0 to 99.
                    if (name.Length > NAME_MAX_LEN)
                    {
                        name = name.Substring(0, NAME_MAX_LEN);
                    }
                    // Setting the value will insure that the Active flag is set
                    dgv[3, rowIndex].Value = name;
                    return;
                }
            }

            // Indexed name with prefix
            name = String.Format(CultureInfo.CurrentCulture, Properties.Resources.IndexedChildNameFormat, CoreUtilities.GetTranslatedNameFromType(dgv.GridType), rowIndex + 1, nameTextBox.Text);
            // The indexed name uses rowIndex + 1, so row 0 becomes number 1. It combines that
            // number with the translated name of the grid's GridType and the board name, and is
            // cut to NAME_MAX_LEN the same way.
            if (name.Length > NAME_MAX_LEN)
            {
                name = name.Substring(0, NAME_MAX_LEN);
            }
            // Setting the value will insure that the Active flag is set
            dgv[3, rowIndex].Value = name;
		}
		#endregion //User Callbacks

		#region Events

		private void comboBoxBoardType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Maps the combo's position to the enum value at the same position in Enum.GetValues,
			// which lists values in ascending order of their underlying numbers. The combo's items
			// must therefore follow that order; index 2 picks the third-lowest ISCBoardTypes
			// value.
			_selectedBoardType = (ISCBoardTypes)(Enum.GetValues(typeof(ISCBoardTypes)).GetValue(comboBoxBoardType.SelectedIndex));
		}

		/// <summary>
		/// Runs once the control is loaded into its host; DataObject must already be set because
		/// _board is read throughout.
		/// </summary>
		private void ISCBoardEditControl_Load(object sender, EventArgs e)
		{
			Utilities.XFTrace( _traceSwitch, TraceLevel.Verbose, "In ISCBoard.LoadData");

            // Locate the Name TextBox on the parent form for this Board
            foreach (Control control in ParentForm.Controls)
            {
                if (control.Name == "nameTextBox")
                {
                    nameTextBox = control as System.Windows.Forms.TextBox;
                    break;
                }
            }

            // Partition information is derived from the controller
            if (_board.Controller != null)
            {
                // The controller is cast to ISCController for its PartitionID. The board takes the
                // controller's partition, which the Connections tab later passes to the
                // configure-column and add-all checks.
                textBoxController.Text = ((IISCController)_board.Controller).Name;
                _board.PartitionID = ((_board.Controller) as ISCController).PartitionID;
            }

			// If the Board alredy has children do not allow any changes to the configuration type
			if (_board.Container.Count > 0)
			{
				comboBoxBoardType.Enabled = false;
			}
			else
			{
				comboBoxBoardType.Enabled = true;
			}
			comboBoxBoardType.SelectedIndexChanged += new EventHandler(comboBoxBoardType_SelectedIndexChanged);
			
			// TabPages
			tabPageConnections.Enter += new EventHandler(tabPageConnections_Enter);

			// Datagridview delegates
			dataGridViewInputs.CellValueChanged += new DataGridViewCellEventHandler(dataGridViewAll_CellValueChanged);
			dataGridViewReaders.CellValueChanged += new DataGridViewCellEventHandler(dataGridViewAll_CellValueChanged);
			dataGridViewOutputs.CellValueChanged += new DataGridViewCellEventHandler(dataGridViewAll_CellValueChanged);

			// Each handler is shared by the three grids and reads the grid from sender.
			dataGridViewReaders.CellContentClick += new DataGridViewCellEventHandler(dataGridViewAll_CellContentClick);
			dataGridViewInputs.CellContentClick += new DataGridViewCellEventHandler(dataGridViewAll_CellContentClick);
			dataGridViewOutputs.CellContentClick += new DataGridViewCellEventHandler(dataGridViewAll_CellContentClick);

			// Name change of controller
			nameTextBox.Validated += new EventHandler(ISCBoardNameChanged);

			// Call selection, deselection handlers
			tabPageGeneral.Enter += new EventHandler(tabPageGeneral_Enter);
			// Select All and Deselect handlers are shared across the three tool strips and pick
			// the grid by comparing sender with each button.
			toolStripButtonInputsSelectAll.Click += new EventHandler(toolStripButtonSelectAll_Click);
			toolStripButtonOutputsSelectAll.Click += new EventHandler(toolStripButtonSelectAll_Click);
			toolStripButtonReadersSelectAll.Click += new EventHandler(toolStripButtonSelectAll_Click);
			toolStripButtonInputsDeselect.Click += new EventHandler(toolStripButtonDeselect_Click);
			toolStripButtonOutputsDeselect.Click += new EventHandler(toolStripButtonDeselect_Click);
			toolStripButtonReadersDeselect.Click += new EventHandler(toolStripButtonDeselect_Click);

			// Groups are only available for a board that has been saved
			if (_board.State == ObjectState.New)
			{
				// With the page removed, tabPageGroups_Enter cannot fire for a new board; its own
				// State check covers the page when present.
				tabControl1.TabPages.Remove(tabPageGroups);
			}
		}

		
		#region Connections Page Events

		/// <summary>
		/// Runs on every entry to the tab, so the grids are rebuilt from the current
		/// _selectedBoardType each time. A type changed on the General tab shows up here.
		/// </summary>
		private void tabPageConnections_Enter(object sender, System.EventArgs e)
		{
			Utilities.XFTrace( _traceSwitch, TraceLevel.Verbose, "In tabPageConnections_Enter");

			// This boardtype is selected on the general page and will determine
			// how the view of the connections is arranged.
			switch (_selectedBoardType)
			{
				// The type-to-layout mapping is fixed here. InputControlBoard4In4Out gets sixteen
				// inputs, InputControlOutputBoard4In4Out eight in and eight out,
				// DoorControlBoard2In2Out eight inputs, and DoorControlBoard4In4Out eight outputs.
				case ISCBoardTypes.ReaderBoard2In2Out:
					Initialize2RConnectionsPage();
					break;

				case ISCBoardTypes.InputControlBoard4In4Out:
					Initialize16InConnectionsPage();
					break;

				case ISCBoardTypes.InputControlOutputBoard4In4Out:
					Initialize8In8OutConnectionsPage();
					break;

				case ISCBoardTypes.DoorControlBoard2In2Out:
					Initialize8InConnectionsPage();
					break;

				case ISCBoardTypes.DoorControlBoard4In4Out:
					Initialize8OutConnectionsPage();
					break;

				default:
					// An unmatched type hides all three boxes and re-enables the combo so a type
					// can be chosen.
					comboBoxBoardType.Enabled = true;
					groupBoxReaders.Hide();
					groupBoxInputs.Hide();
					groupBoxOutputs.Hide();
					break;
			}

			// Set the 'Select' Checkcolums
			CommonObjectUtilities.InitializeConfigureColumn(dataGridViewReaders.Rows, typeof(ISCReader), _board.PartitionID, 2);
			// Hidden grids are initialized too. Each call passes the board's partition and column
			// index 2, the Configured column.
			CommonObjectUtilities.InitializeConfigureColumn(dataGridViewInputs.Rows, typeof(ISCInput), _board.PartitionID, 2);
			CommonObjectUtilities.InitializeConfigureColumn(dataGridViewOutputs.Rows, typeof(Output), _board.PartitionID, 2);

			// Add/Deselect Buttons
			toolStripButtonInputsSelectAll.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(ISCInput), _board.PartitionID);
			toolStripButtonOutputsSelectAll.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(Output), _board.PartitionID);
			toolStripButtonReadersSelectAll.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(ISCReader), _board.PartitionID);
			// The whole tool strip is enabled by the same per-type, per-partition check as its
			// Select All button, so a disabled strip also takes its Deselect button out of use.
			toolStripInputs.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(ISCInput), _board.PartitionID);
			toolStripOutputs.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(Output), _board.PartitionID);
			toolStripReaders.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(ISCReader), _board.PartitionID);
			
			return;
		}

		/// <summary>
		/// These are in response to the grids unique Edit column
		///		* Two paths, when in 'configure' mode and when not in configure mode
		///		* The tag property of the row contains the DataServiceObject
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dataGridViewAll_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// The edit button is in Column 0
			if (e.ColumnIndex != 0 || e.RowIndex < 0)
			{
				// Clicks on other columns and on the header row (RowIndex -1) are ignored.
				return;
			}

			LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dgv = sender as LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;
			// If the user hasnt configured the row yet, then they can't edit the row
			DataGridViewRow row = dgv.Rows[e.RowIndex];
			if (row.Tag == null)
			{
				return;
			}

			// The tag contains the dataserviceobject
			IDataServiceObject clickedDso = row.Tag as IDataServiceObject;
			if (clickedDso == null)
			{
				return;
			}

			// Children marked for deletion are not opened for editing.
			if (clickedDso.MarkForDeletion == true)
			{
				return;
			}

			// Since we are in configure mode we need to ensure the value gets set in the dso
			// before getting it to the client componment.
			if (clickedDso.State == ObjectState.New)
			{
				// A new child gets its controller and its type, derived from its slot, before the
				// editor opens; existing children are passed as they are.
				IInput input = clickedDso as IInput;
				IOutput output = clickedDso as IOutput;
				IReader reader = clickedDso as IReader;
				if (input != null)
				{
					// We need to pass the controller too because the client componment doesn't
					// have a property to get to this object from
					input.Controller = _board.Controller;

					// setup inputtype correctly
					switch (input.SlotIndex)
					{
						// Slots 0 and 1 become DoorState, slots 2 and 3 AccessRequest, and any
						// other slot Generic, e.g. slot 5.
						case (int)ISCInputIndex.DoorSwitch1:
						case (int)ISCInputIndex.DoorSwitch2:
							input.InputType = InputTypes.DoorState;
							break;
						case (int)ISCInputIndex.RequestToExit1:
						case (int)ISCInputIndex.RequestToExit2:
							input.InputType = InputTypes.AccessRequest;
							break;
						default:
							input.InputType = InputTypes.Generic;
							break;
					}
				}
				else if (output != null)
				{
					// We need to pass the controller too because the client componment doesn't
					// have a property to get to this object from
					output.Controller = _board.Controller;

					// setup OutputType correctly
					if (output.SlotIndex == (int)OutputIndex.DoorLock1 || output.SlotIndex == (int)OutputIndex.DoorLock2)
					{
						// Slots 0 and 1 give DoorLock; any other slot, e.g. 3, gives General.
						output.OutputType = OutputTypes.DoorLock;
					}
					else
					{
						output.OutputType = OutputTypes.General;
					}
				}
				else if (reader != null)
				{
					// We need to pass the controller too because the client componment doesn't
					// have a property to get to this object from
					reader.Controller = _board.Controller;
				}
				else
				{
					// Bad clickedDso!!
					throw new DataServiceException("Bad dataObject in hw grid.");
				}
			}

			// The editor is looked up by the child's runtime type. A type with no registered
			// component is traced as an error and the click does nothing.
			IClientComponent form = ClientComponentsManager.GetComponent(clickedDso.GetType());
			if (form == null)
			{
				Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "Missing component: ", clickedDso.GetType().ToString());
				return;
			}

			// The operator must be allowed to run the edit executor on this object's key;
			// otherwise the click returns without a message.
			if (!ClientComponentsManager.TheCurrentOperator.CanDo(form.GetType().ToString(), "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", clickedDso.ObjectKey))
			{
				return;
			}

			form.DataObjects.Add(clickedDso);

			// The edit runs modally and its return value is cast to DialogResult. Only OK
			// refreshes the row from the child object.
			ExecutorEventArgs eea = new ExecutorEventArgs();
			eea.ModelessForm = false;
			eea.SaveObjectOnClose = false;
			DialogResult result = (DialogResult)form.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", eea);

			if (DialogResult.OK == result)
			{
				dgv.SetDataServiceObject(clickedDso);
			}
		}

		/// <summary>
		/// Not interested in cell content changes, only the cell being edited
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dataGridViewAll_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Main Grid Col is 'TypeIndex'
			if (e.ColumnIndex == 1)
			{
				LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dgv = (LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView)sender;
				// Column 1 holds the connection. Changing it re-derives the row's default name,
				// which SetRowDefaultName skips for rows that already hold a data object.
				SetRowDefaultName(dgv, e.RowIndex);
			}
		}

		/// <summary>
		/// Cell changes will now cause a change in the default name of a child
		/// even after initialization of those defaults has occurred.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ISCBoardNameChanged(object sender, EventArgs e)
		{
			// Change the default names of the children
            // Only the names of non-configured children are changed
            if (_selectedBoardType == ISCBoardTypes.ReaderBoard2In2Out)
            {
                // The grids visited per board type match those PositionGridBoxes shows: readers
                // only on the reader board, inputs unless DoorControlBoard4In4Out, and outputs
                // unless DoorControlBoard2In2Out or InputControlBoard4In4Out.
                for (int index = 0; index < dataGridViewReaders.Rows.Count; index++)
                {
                    if (dataGridViewReaders.Rows[index].Tag == null)
                    {
                        SetRowDefaultName(dataGridViewReaders, index);
                    }
                }
            }
			if (_selectedBoardType != ISCBoardTypes.DoorControlBoard4In4Out)
			{
				for (int index = 0; index < dataGridViewInputs.Rows.Count; index++)
				{
                    if (dataGridViewInputs.Rows[index].Tag == null)
                    {
					    SetRowDefaultName(dataGridViewInputs, index);
				    }
                }
			}
			if (_selectedBoardType != ISCBoardTypes.DoorControlBoard2In2Out && _selectedBoardType != ISCBoardTypes.InputControlBoard4In4Out)
			{
				for (int index = 0; index < dataGridViewOutputs.Rows.Count; index++)
				{
                    if (dataGridViewOutputs.Rows[index].Tag == null)
                    {
					    SetRowDefaultName(dataGridViewOutputs, index);
				    }
                }
			}

			// Set the name in the dso as well as the screen
			if (_board.State == ObjectState.New)
			{
				// Only a new board takes the text box value here; this method does not copy the
				// name for an existing board.
				_board.Name = nameTextBox.Text;
			}
		}

		#endregion	// Connections Page Events


		/// <summary>
		/// If Children exists do not allow the configuration combo box to be changed.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tabPageGeneral_Enter(object sender, System.EventArgs e)
		{
			// The combo starts enabled and is disabled at the first child not marked for deletion.
			// With no children, or all of them marked, it stays enabled; three children with two
			// marked leave it disabled.
			comboBoxBoardType.Enabled = true;
			if (_board.Container.Count > 0)
			{
				// If the user has marked all the children for delete, then allow the
				// configuration drop down to be enabled 
				foreach(IDataServiceObject dso in _board.Container)
				{
					if (dso.MarkForDeletion == false)
					{
						comboBoxBoardType.Enabled = false;
						return;
					}
				}
			}
		}

		private void tabPageGroups_Enter(object sender, System.EventArgs e)
		{
            // Each entry reloads the groups of a saved board by its ObjectID and the ISCBoard type
            // name. This handler is subscribed only in InitializeComponent.
            if (groupBoxGroups != null && _board.State != ObjectState.New)
            {
                GroupsPage.InitializeGroups(_board.ObjectID, groupBoxGroups, typeof(ISCBoard).FullName);
            }
		}
		
		#endregion //Events

		#region ToolStrip Handlers

		private void toolStripButtonSelectAll_Click(object sender, System.EventArgs e)
		{
			// Any button other than the input and output ones falls through to the reader grid.
			ToolStripButton clickedButton = (ToolStripButton)sender;

			DataGridViewRowCollection rows;
			if (clickedButton == toolStripButtonInputsSelectAll)
			{
				rows = dataGridViewInputs.Rows;
			}
			else if (clickedButton == toolStripButtonOutputsSelectAll)
			{
				rows = dataGridViewOutputs.Rows;
			}
			else 
			{
				rows = dataGridViewReaders.Rows;
			}

			foreach(DataGridViewRow row in rows)
			{
				// Cell 2 is the Configured checkbox; only unchecked cells are set, so rows already
				// configured are left as they are.
				DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)row.Cells[2];
				if ((bool)cell.FormattedValue == false)
				{
					cell.Value =  true;
				}
			}

			// The cells dont trigger their events when set programatically, so force
			// and the dataservice object will be set, thus adding it to the container.
			dataGridViewInputs.RefreshEdit();
			dataGridViewOutputs.RefreshEdit();
			dataGridViewReaders.RefreshEdit();

		}

		private void toolStripButtonDeselect_Click(object sender, System.EventArgs e)
		{
			ToolStripButton clickedButton = (ToolStripButton)sender;

			DataGridViewRowCollection rows;
			if (clickedButton == toolStripButtonInputsDeselect)
			{
				rows = dataGridViewInputs.Rows;
			}
			else if (clickedButton == toolStripButtonOutputsDeselect)
			{
				rows = dataGridViewOutputs.Rows;
			}
			else 
			{
				rows = dataGridViewReaders.Rows;
			}

			foreach(DataGridViewRow row in rows)
			{
				// Only checked cells are changed. A Configured cell made read-only in
				// Initialize2RConnectionsPage does not stop this, since ReadOnly only blocks user
				// edits; the disabled Deselect button is what keeps door-owned points configured.
				DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)row.Cells[2];
				if ((bool)cell.FormattedValue == true)
				{
					cell.Value = false;
				}
			}

			// The cells dont trigger their events when set programatically, so force
			// and the dataservice object will be set, thus adding it to the container.
			dataGridViewInputs.RefreshEdit();
			dataGridViewOutputs.RefreshEdit();
			dataGridViewReaders.RefreshEdit();
		}
		#endregion // ToolStrip Handlers

		#region Resources

		/// <summary>
		/// Before disposing, children still in the New state are removed from the board's
		/// container. The loop runs backwards so RemoveAt does not shift unvisited items; with
		/// three children, indexes 2, 1 and 0 are each checked once. This runs whether disposing is
		/// true or false, and needs _board set.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Utilities.XFTrace( _traceSwitch, TraceLevel.Verbose, "In ISCBoardEditControl Dispose");
			for(int i = _board.Container.Count - 1; i >= 0 ; i--)
			{
				if (_board.Container[i].State == ObjectState.New)
				{
					_board.Container.RemoveAt(i);
				}
			}

			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion //Resources

		#region Component Designer generated code
		/// <summary>
		/// Builds the tabs: General holds the slot and controller boxes and the board-type combo,
		/// and Connections holds reader, input and output boxes, each a tool strip above a grid.
		/// The slot box is bound read-only to SlotNumber, and the combo's Text is bound to
		/// BoardType with source updates off. The binding source starts with the ISCBoard type
		/// until DataObject replaces it.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ISCBoardEditControl));
            this.leftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.rightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.topToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.bottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.GeneralPage = new System.Windows.Forms.TabPage();
            this.ISCBoardErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.ISCBoardHelpProvider = new System.Windows.Forms.HelpProvider();
            this.ISCBoardToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupBoxLocation = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxSlot = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.ISCBoardBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.comboBoxBoardType = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.textBoxController = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tabPageConnections = new System.Windows.Forms.TabPage();
            this.groupBoxInputs = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.toolStripInputs = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonInputsSelectAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonInputsDeselect = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewInputs = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.groupBoxOutputs = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.toolStripOutputs = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonOutputsSelectAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonOutputsDeselect = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewOutputs = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.groupBoxReaders = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.toolStripReaders = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonReadersSelectAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonReadersDeselect = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewReaders = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.tabPageGroups = new System.Windows.Forms.TabPage();
            this.groupBoxGroups = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.ISCBoardErrorProvider)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.groupBoxLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ISCBoardBindingSource)).BeginInit();
            this.tabPageConnections.SuspendLayout();
            this.groupBoxInputs.SuspendLayout();
            this.toolStripInputs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewInputs)).BeginInit();
            this.groupBoxOutputs.SuspendLayout();
            this.toolStripOutputs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOutputs)).BeginInit();
            this.groupBoxReaders.SuspendLayout();
            this.toolStripReaders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReaders)).BeginInit();
            this.tabPageGroups.SuspendLayout();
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
            // GeneralPage
            // 
            resources.ApplyResources(this.GeneralPage, "GeneralPage");
            this.GeneralPage.Name = "GeneralPage";
            // 
            // ISCBoardErrorProvider
            // 
            this.ISCBoardErrorProvider.ContainerControl = this;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageGeneral);
            this.tabControl1.Controls.Add(this.tabPageConnections);
            this.tabControl1.Controls.Add(this.tabPageGroups);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.groupBoxLocation);
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBoxLocation
            // 
            this.groupBoxLocation.Controls.Add(this.label1);
            this.groupBoxLocation.Controls.Add(this.textBoxSlot);
            this.groupBoxLocation.Controls.Add(this.comboBoxBoardType);
            this.groupBoxLocation.Controls.Add(this.textBoxController);
            this.groupBoxLocation.Controls.Add(this.label2);
            this.groupBoxLocation.Controls.Add(this.label3);
            this.groupBoxLocation.ExtValue = 0;
            resources.ApplyResources(this.groupBoxLocation, "groupBoxLocation");
            this.groupBoxLocation.Name = "groupBoxLocation";
            this.groupBoxLocation.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textBoxSlot
            // 
            this.textBoxSlot.ControlChanged = true;
            this.textBoxSlot.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ISCBoardBindingSource, "SlotNumber", true));
            resources.ApplyResources(this.textBoxSlot, "textBoxSlot");
            this.textBoxSlot.Name = "textBoxSlot";
            this.textBoxSlot.ReadOnly = true;
            // 
            // ISCBoardBindingSource
            // 
            this.ISCBoardBindingSource.AllowNew = true;
            this.ISCBoardBindingSource.DataSource = typeof(LanneDex.NextGen.Common.SecurityObjects.ISCBoard);
            // 
            // comboBoxBoardType
            // 
            this.comboBoxBoardType.AutoSetDropDownWidth = true;
            this.comboBoxBoardType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ISCBoardBindingSource, "BoardType", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.comboBoxBoardType.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxBoardType, "comboBoxBoardType");
            this.comboBoxBoardType.Name = "comboBoxBoardType";
            this.comboBoxBoardType.SelectedIndexChanged += new System.EventHandler(this.comboBoxBoardType_SelectedIndexChanged);
            // 
            // textBoxController
            // 
            this.textBoxController.ControlChanged = true;
            resources.ApplyResources(this.textBoxController, "textBoxController");
            this.textBoxController.Name = "textBoxController";
            this.textBoxController.ReadOnly = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // tabPageConnections
            // 
            this.tabPageConnections.Controls.Add(this.groupBoxInputs);
            this.tabPageConnections.Controls.Add(this.groupBoxOutputs);
            this.tabPageConnections.Controls.Add(this.groupBoxReaders);
            resources.ApplyResources(this.tabPageConnections, "tabPageConnections");
            this.tabPageConnections.Name = "tabPageConnections";
            this.tabPageConnections.UseVisualStyleBackColor = true;
            // 
            // groupBoxInputs
            // 
            this.groupBoxInputs.Controls.Add(this.toolStripInputs);
            this.groupBoxInputs.Controls.Add(this.dataGridViewInputs);
            this.groupBoxInputs.ExtValue = 0;
            resources.ApplyResources(this.groupBoxInputs, "groupBoxInputs");
            this.groupBoxInputs.Name = "groupBoxInputs";
            this.groupBoxInputs.TabStop = false;
            // 
            // toolStripInputs
            // 
            this.toolStripInputs.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripInputs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonInputsSelectAll,
            this.toolStripButtonInputsDeselect});
            resources.ApplyResources(this.toolStripInputs, "toolStripInputs");
            this.toolStripInputs.Name = "toolStripInputs";
            // 
            // toolStripButtonInputsSelectAll
            // 
            resources.ApplyResources(this.toolStripButtonInputsSelectAll, "toolStripButtonInputsSelectAll");
            this.toolStripButtonInputsSelectAll.Name = "toolStripButtonInputsSelectAll";
            // 
            // toolStripButtonInputsDeselect
            // 
            resources.ApplyResources(this.toolStripButtonInputsDeselect, "toolStripButtonInputsDeselect");
            this.toolStripButtonInputsDeselect.Name = "toolStripButtonInputsDeselect";
            // 
            // dataGridViewInputs
            // 
            resources.ApplyResources(this.dataGridViewInputs, "dataGridViewInputs");
            this.dataGridViewInputs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewInputs.InvalidValueText = null;
            this.dataGridViewInputs.Name = "dataGridViewInputs";
            this.dataGridViewInputs.OutOfRangeErrorText = null;
            this.dataGridViewInputs.RowHeadersVisible = false;
            // 
            // groupBoxOutputs
            // 
            this.groupBoxOutputs.Controls.Add(this.toolStripOutputs);
            this.groupBoxOutputs.Controls.Add(this.dataGridViewOutputs);
            this.groupBoxOutputs.ExtValue = 0;
            resources.ApplyResources(this.groupBoxOutputs, "groupBoxOutputs");
            this.groupBoxOutputs.Name = "groupBoxOutputs";
            this.groupBoxOutputs.TabStop = false;
            // 
            // toolStripOutputs
            // 
            this.toolStripOutputs.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripOutputs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonOutputsSelectAll,
            this.toolStripButtonOutputsDeselect});
            resources.ApplyResources(this.toolStripOutputs, "toolStripOutputs");
            this.toolStripOutputs.Name = "toolStripOutputs";
            // 
            // toolStripButtonOutputsSelectAll
            // 
            resources.ApplyResources(this.toolStripButtonOutputsSelectAll, "toolStripButtonOutputsSelectAll");
            this.toolStripButtonOutputsSelectAll.Name = "toolStripButtonOutputsSelectAll";
            // 
            // toolStripButtonOutputsDeselect
            // 
            resources.ApplyResources(this.toolStripButtonOutputsDeselect, "toolStripButtonOutputsDeselect");
            this.toolStripButtonOutputsDeselect.Name = "toolStripButtonOutputsDeselect";
            // 
            // dataGridViewOutputs
            // 
            resources.ApplyResources(this.dataGridViewOutputs, "dataGridViewOutputs");
            this.dataGridViewOutputs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewOutputs.InvalidValueText = null;
            this.dataGridViewOutputs.Name = "dataGridViewOutputs";
            this.dataGridViewOutputs.OutOfRangeErrorText = null;
            this.dataGridViewOutputs.RowHeadersVisible = false;
            // 
            // groupBoxReaders
            // 
            this.groupBoxReaders.Controls.Add(this.toolStripReaders);
            this.groupBoxReaders.Controls.Add(this.dataGridViewReaders);
            this.groupBoxReaders.ExtValue = 0;
            resources.ApplyResources(this.groupBoxReaders, "groupBoxReaders");
            this.groupBoxReaders.Name = "groupBoxReaders";
            this.groupBoxReaders.TabStop = false;
            // 
            // toolStripReaders
            // 
            this.toolStripReaders.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripReaders.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonReadersSelectAll,
            this.toolStripButtonReadersDeselect});
            resources.ApplyResources(this.toolStripReaders, "toolStripReaders");
            this.toolStripReaders.Name = "toolStripReaders";
            // 
            // toolStripButtonReadersSelectAll
            // 
            resources.ApplyResources(this.toolStripButtonReadersSelectAll, "toolStripButtonReadersSelectAll");
            this.toolStripButtonReadersSelectAll.Name = "toolStripButtonReadersSelectAll";
            // 
            // toolStripButtonReadersDeselect
            // 
            resources.ApplyResources(this.toolStripButtonReadersDeselect, "toolStripButtonReadersDeselect");
            this.toolStripButtonReadersDeselect.Name = "toolStripButtonReadersDeselect";
            // 
            // dataGridViewReaders
            // 
            resources.ApplyResources(this.dataGridViewReaders, "dataGridViewReaders");
            this.dataGridViewReaders.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewReaders.InvalidValueText = null;
            this.dataGridViewReaders.Name = "dataGridViewReaders";
            this.dataGridViewReaders.OutOfRangeErrorText = null;
            this.dataGridViewReaders.RowHeadersVisible = false;
            // 
            // tabPageGroups
            // 
            this.tabPageGroups.Controls.Add(this.groupBoxGroups);
            resources.ApplyResources(this.tabPageGroups, "tabPageGroups");
            this.tabPageGroups.Name = "tabPageGroups";
            this.tabPageGroups.UseVisualStyleBackColor = true;
            this.tabPageGroups.Enter += new System.EventHandler(this.tabPageGroups_Enter);
            // 
            // groupBoxGroups
            // 
            this.groupBoxGroups.ExtValue = 0;
            resources.ApplyResources(this.groupBoxGroups, "groupBoxGroups");
            this.groupBoxGroups.Name = "groupBoxGroups";
            this.groupBoxGroups.TabStop = false;
            // 
            // ISCBoardEditControl
            // 
            this.Controls.Add(this.tabControl1);
            this.Name = "ISCBoardEditControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.ISCBoardErrorProvider)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.groupBoxLocation.ResumeLayout(false);
            this.groupBoxLocation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ISCBoardBindingSource)).EndInit();
            this.tabPageConnections.ResumeLayout(false);
            this.groupBoxInputs.ResumeLayout(false);
            this.groupBoxInputs.PerformLayout();
            this.toolStripInputs.ResumeLayout(false);
            this.toolStripInputs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewInputs)).EndInit();
            this.groupBoxOutputs.ResumeLayout(false);
            this.groupBoxOutputs.PerformLayout();
            this.toolStripOutputs.ResumeLayout(false);
            this.toolStripOutputs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOutputs)).EndInit();
            this.groupBoxReaders.ResumeLayout(false);
            this.groupBoxReaders.PerformLayout();
            this.toolStripReaders.ResumeLayout(false);
            this.toolStripReaders.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReaders)).EndInit();
            this.tabPageGroups.ResumeLayout(false);
            this.ResumeLayout(false);

		}

        
		#endregion //Component Designer

		#region Member Variables

		/// <summary>
		/// Row counts for the reader-board input and output grids, equal to the eight ISCInputIndex
		/// and four OutputIndex members.
		/// </summary>
		private const int GRID_INPUT_COUNT = 8;
		private const int GRID_OUTPUT_COUNT = 4;
		// width of the name column: what the edit, connection, configured and template columns
		// (4 + 7 + 5 + 13) leave of the grid's 44
		private const int GB_LEFT = 15;

		// the ISC board's input and output slots, in the order the grids list them
		private enum ISCInputIndex { DoorSwitch1 = 0, DoorSwitch2, RequestToExit1, RequestToExit2, Input1, Input2, Input3, Input4 }
		/// <summary>
		/// Values 0 to 3 are the slot numbers the output grid stores and the edit handler maps to
		/// output types.
		/// </summary>
		private enum OutputIndex { DoorLock1 = 0, DoorLock2, Output1, Output2 }
		/// <summary>
		/// Upper bound on generated child names; longer names are cut to this length.
		/// </summary>
		private const int NAME_MAX_LEN = 100;
		/// <summary>
		/// Query filter for the Template columns; the ? is filled from WhereArgs with the
		/// ISCController type name.
		/// </summary>
		private const string TEMPLATE_CTRLLER_LABEL = "ControllerClassType = ?";

		/// <summary>
		/// One static switch shared by all instances. Its level is read from the application
		/// configuration under the name ISCBoardComponent and gates the XFTrace calls in this
		/// class.
		/// </summary>
		private static System.Diagnostics.TraceSwitch _traceSwitch = new System.Diagnostics.TraceSwitch("ISCBoardComponent", "ISCBoardEdit Trace Switch");

		/// <summary>
		/// The object as the host handed it in, returned unchanged by DataObject.
		/// </summary>
		private IDataServiceObject _dataObject;
		/// <summary>
		/// The same object typed as a board, null when it is not one.
		/// </summary>
		private IISCBoard _board;
		/// <summary>
		/// Board type chosen in the combo. It holds the enum's zero value until the selection
		/// changes, and it drives layout, naming and Saving.
		/// </summary>
		private ISCBoardTypes _selectedBoardType;
		/// <summary>
		/// Taken from the parent form in Load, not created here; null until Load finds it.
		/// </summary>
		private System.Windows.Forms.TextBox nameTextBox;

		/// <summary>
		/// Holds the designer components that Dispose releases.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStripPanel leftToolStripPanel;
		private System.Windows.Forms.ToolStripPanel rightToolStripPanel;
		private System.Windows.Forms.ToolStripPanel topToolStripPanel;
		private System.Windows.Forms.ToolStripPanel bottomToolStripPanel;
		private System.Windows.Forms.TabPage GeneralPage;
		private System.Windows.Forms.ErrorProvider ISCBoardErrorProvider;
		private System.Windows.Forms.HelpProvider ISCBoardHelpProvider;
		private System.Windows.Forms.ToolTip ISCBoardToolTip;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPageGeneral;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxLocation;
		private System.Windows.Forms.Label label1;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxSlot;
		private System.Windows.Forms.BindingSource ISCBoardBindingSource;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboBoxBoardType;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxController;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TabPage tabPageConnections;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxInputs;
		private System.Windows.Forms.ToolStrip toolStripInputs;
		private System.Windows.Forms.ToolStripButton toolStripButtonInputsSelectAll;
		private System.Windows.Forms.ToolStripButton toolStripButtonInputsDeselect;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewInputs;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxOutputs;
		private System.Windows.Forms.ToolStrip toolStripOutputs;
		private System.Windows.Forms.ToolStripButton toolStripButtonOutputsSelectAll;
		private System.Windows.Forms.ToolStripButton toolStripButtonOutputsDeselect;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewOutputs;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxReaders;
		private System.Windows.Forms.ToolStrip toolStripReaders;
		private System.Windows.Forms.ToolStripButton toolStripButtonReadersSelectAll;
		private System.Windows.Forms.ToolStripButton toolStripButtonReadersDeselect;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewReaders;
		private System.Windows.Forms.TabPage tabPageGroups;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxGroups;

		#endregion // Member Variables
	}
}
