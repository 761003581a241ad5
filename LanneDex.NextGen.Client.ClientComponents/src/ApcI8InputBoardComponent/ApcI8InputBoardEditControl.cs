/*
 * Edits one input board object inside a host form, through the IClientComponentControlBuilder
 * members that the host reads. The host hands the board in through DataObject. The Load handler
 * then picks up the name text box and enabled check box from the parent form and fills the
 * read-only controller, board and slot fields. It sets up the maintenance-mode check box from the
 * operator's rights and builds two grids: eight regular inputs, and two status inputs for tamper
 * and comm fail. A validated name edit is written to the board and copied into the name column of
 * both grids. Trace output from every method goes through one static TraceSwitch.
 */
using LanneDex.CrossFire.Client.ClientComponents.GroupsUtilities;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.ClientComponents.ApcShared;
using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using ControlLibrary = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;

namespace LanneDex.NextGen.Client.ClientComponents.ApcI8InputBoardComponent
{
	/// <summary>
	/// The ApcI8InputBoard Edit UserControl.
	/// </summary>
	public partial class ApcI8InputBoardEditControl : UserControl, IClientComponentControlBuilder
	{
	    // the longest board object name kept whole; a longer one is cut to this length
	    internal const int DefaultLengthNameColumn = 149;
		/// <summary>
		/// Initializes a new instance of the ApcI8InputBoardEditControl class.
		/// </summary>	
		public ApcI8InputBoardEditControl()
		{
			// The TraceSwitch is static, so it already exists here, before InitializeComponent.
			// The setup that needs ParentForm and _boardObj is left to the Load handler, because
			// it runs later, once the control is shown.
			XFTrace(TraceLevel.Verbose, "In ApcI8InputBoardEditControl constructor");
			InitializeComponent();
			Load += ApcI8InputBoardEditControl_Load;
		}

		#region IControlBuilder Members

		/// <summary>
		/// Property used to control Help Namespace.
		/// </summary>
		public string HelpNameSpace
		{
			get
			{
				// The help file path is relative and is resolved by the shared utility. The
				// keyword below names a topic inside another compiled help file.
				return LanneDex.CrossFire.Common.Misc.Utility.GetHelpNameSpace(@"help\MainHelp.chm");
			}
		}

		/// <summary>
		/// Property used to control Help Keyword.
		/// </summary>
		public string HelpKeyWord
		{
			get
			{
				return @"Hardware.chm::/apC_Input_Board_Editor.htm";
			}
		}

		/// <summary>
		/// DataObject for the controller.
		/// </summary>
		public IDataServiceObject DataObject
		{
			get
			{
				return _boardObj;
			}
			set
			{
				XFTrace(TraceLevel.Verbose, "New ApcI8InputBoard DataObject Set");
				// The binding source takes any object. _boardObj is set only when the value
				// implements IApcBoard and is null otherwise, and the Load handler and the grids
				// dereference it.
				ApcI8InputBoardBindingSource.DataSource = value;
				_boardObj = value as IApcBoard;
			}
		}

		/// <summary>
		/// ComponentErrorProvider for the controller.
		/// </summary>
		public ErrorProvider ComponentErrorProvider
		{
			get
			{
				return ApcI8InputBoardErrorProvider;
			}
		}

		/// <summary>
		/// ComponentBindingSource for the controller.
		/// </summary>
		public BindingSource ComponentBindingSource
		{
			get
			{
				return ApcI8InputBoardBindingSource;
			}
		}

		/// <summary>
		/// ComponentHelpProvider for the controller.
		/// </summary>
		public HelpProvider ComponentHelpProvider
		{
			get
			{
				return ApcI8InputBoardHelpProvider;
			}
		}

		/// <summary>
		/// ToolTip for the controller.
		/// </summary>
		public ToolTip ComponentToolTip
		{
			get
			{
				return ApcI8InputBoardToolTip;
			}
		}

		/// <summary>
		/// Client Component Form Behavior.
		/// </summary>
		public ClientComponentFormBehavior Behavior
		{
			get
			{
				// A new behavior object is built on each get, so a caller that changes one cannot
				// affect later callers.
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
		/// The body is empty and base.OnInvalidated is not called, so the Invalidated event is not
		/// raised for this control.
		/// </summary>
		protected override void OnInvalidated(InvalidateEventArgs e)
		{
		}

		#endregion

		/// <summary>
		/// Rewrites the name column (index 3) of each row whose Tag is null, so it carries the new
		/// board name. Rows with a Tag are left unchanged.
		/// </summary>
		private static void ResetNameColumn(ControlLibrary.DataGridView dataGridView, string strName)
		{
			for (int i = 0; i < dataGridView.Rows.Count; i++)
			{
				DataGridViewRow row = dataGridView.Rows[i];

				if (row.Tag == null)
				{
					// Each name cell has the form "prefix-boardname". Only the text before the
					// first '-' is kept, and the new board name is put after it. For example,
					// "Input3-OldBoard" becomes "Input3-NewBoard". A cell value with no '-' is kept
					// whole.
					string parentName = row.Cells[3].Value.ToString();
					int dashIndex = parentName.IndexOf('-');
					if (dashIndex >= 0)
					{
						parentName = parentName.Substring(0, dashIndex);
					}
					string inputName = string.Format(CultureInfo.InvariantCulture, "{0}-{1}", parentName, strName);
					// The result is cut to DefaultLengthNameColumn characters. For example, prefix
					// "Input3" with a 200-character board name gives 207 characters, and only the
					// first 149 are kept.
					if (inputName.Length <= DefaultLengthNameColumn)
					{
						row.Cells[3].Value = inputName;
					}
					else
					{
						row.Cells[3].Value = inputName.Substring(0, 149);
					}
				}
			}
		}

		//
		///<summary>
		/// group tab enter event
		///</summary>
		//
		private void GroupPage_Enter(object sender, EventArgs e)
		{
			// Groups load only for a board that is already saved. This runs on every entry to the
			// tab, so the list is rebuilt each time.
			if (groupBoxGroups != null && _boardObj.State != ObjectState.New)
			{
				// The groups are keyed by the board's ObjectID and the full type name of
				// ApcI8InputBoard.
				GroupsPage.InitializeGroups(_boardObj.ObjectID, groupBoxGroups, typeof(ApcI8InputBoard).FullName);
			}
		}

		//
		///<summary>
		/// Control Load event
		///</summary>
		//
		private void ApcI8InputBoardEditControl_Load(object sender, EventArgs e)
		{
			// Only direct children of the parent form are searched, by control name. Both controls
			// are dereferenced below, so the host form must have them at its top level.
			foreach (Control control in ParentForm.Controls)
			{
				if (control.Name == "nameTextBox")
				{
					nameTextBox = control as TextBox;
				}
				else if ("enabledCheckBox" == control.Name)
				{
					enabledCheckBox = control as CheckBox;
				}
			}

			ApcController controller = null;

			// The board's parent is cast to the add-on board, and that board's parent to the
			// controller. Only the controller is null-checked.
			ApcAddOnBoard parentBoard = _boardObj.Parent as ApcAddOnBoard;
			controller = parentBoard.Parent as ApcController;
			textBoxBoard.Text = (string)parentBoard.Property["Name"];
			if (controller != null)
			{
				textBoxController.Text = (string)controller.Property["Name"];
				// The controller's partition is copied onto the board, so the partition-based
				// setup of the configured column and the add-all button below uses it.
				_boardObj.PartitionID = controller.PartitionID;
			}

			textBoxBoardIndex.Text = _boardObj.SlotIndex.ToString(CultureInfo.InvariantCulture);
			// The enabled box shows the controller's state, false when there is no controller, and
			// is locked so it cannot be edited here.
			enabledCheckBox.Checked = controller != null && controller.Enabled;
			enabledCheckBox.Enabled = false;

			IClientComponent component = ClientComponentsManager.GetComponent(_boardObj.ClassType);
			// Both the maintenance-on and maintenance-off rights are needed to enable the box.
			// Missing either one sends control to the disabling branch.
			if (ClientComponentsManager.TheCurrentOperator.CanDo(component.GetType().ToString(), MaintenanceModeOnExecutor.MenuID, _boardObj.ObjectKey) &&
				ClientComponentsManager.TheCurrentOperator.CanDo(component.GetType().ToString(), MaintenanceModeOffExecutor.MenuID, _boardObj.ObjectKey))
			{
				maintenanceModeCheckBox = ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
				if (maintenanceModeCheckBox != null)
				{
					MaintenanceModeUtilities.EnableCheckBox(maintenanceModeCheckBox);
					ApcI8InputBoardToolTip.SetToolTip(maintenanceModeCheckBox, NextGen.Client.ClientComponents.Properties.Resources.ApcI8InputBoardMaintenanceModeToolTipText);
					// The box starts out showing the controller's maintenance mode.
					maintenanceModeCheckBox.Checked = controller != null && controller.MaintenanceMode;
				}
			}
			else
			{
				// Here the lookup result goes to DisableCheckBox even if it is null.
				maintenanceModeCheckBox = ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
				MaintenanceModeUtilities.DisableCheckBox(maintenanceModeCheckBox);
			}

			dataGridViewInputs.GridType = typeof(ApcInput);
			dataGridViewInputs.DataObject = _boardObj;

			// GridType and DataObject are set before the init call, which builds the grid with
			// eight rows and the template column.
			ApcUtilities.InitDataGridView(dataGridViewInputs, 8, true, _boardObj);

			dataGridViewStatusInputs.GridType = typeof(ApcInput);
			// Two rows with a template column, and a type column that shows tamper and comm fail
			// labels instead of an index.
			InitSpecialInputDataGridView(dataGridViewStatusInputs, 2, true, true);

			// The RowsAdded handler names the tamper and comm-fail rows and selects them. Only
			// rows added after this line reach it.
			dataGridViewStatusInputs.RowsAdded += dataGridViewSpecialInputs_RowsAdded;
			dataGridViewStatusInputs.CellContentClick += ApcUtilities.dataGridView_CellContentClick;

			// Validated fires when focus leaves the box after validation, so the grids are renamed
			// once per edit, not on each keystroke.
			nameTextBox.Validated += new EventHandler(ApcBoardNameChanged);
			ApcUtilities.ParentNameChanged(nameTextBox.Text);

			GeneralPage.Enter += DataGridViewPage_Enter;
			toolStripButtonAllInputs.Click += ApcUtilities.toolStripButtonSelectAll_Click;
			toolStripButtonDeleteInputs.Click += ApcUtilities.toolStripButtonDeselect_Click;

			// A new board has no groups yet, so its tab is removed.
			if (_boardObj.State == ObjectState.New)
			{
				TabControl.TabPages.Remove(GroupPage);
			}

			// Column 2 is the configured column of the inputs grid.
			CommonObjectUtilities.InitializeConfigureColumn(this.dataGridViewInputs.Rows, typeof(ApcInput), _boardObj.PartitionID, 2);
			toolStripButtonAllInputs.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(ApcInput), _boardObj.PartitionID);
		}

		/// <summary>
		/// Initiate specific Input DataGrid
		/// </summary>
		/// <param name="dataGridView">The DataGridView.</param>
		/// <param name="numRows">The Row numbers for the DefgridView.</param>
		/// <param name="bShowTemplate">Whether show the template coumn.</param>
		/// <param name="specialInput">Special Input</param>
		private void InitSpecialInputDataGridView(ControlLibrary.DataGridView dataGridView, int numRows, 
			bool bShowTemplate, bool specialInput)
		{
			// Relative column widths for edit, type, configured, name and template. Both sets add
			// up to 20. Without a template column its 4 units go to type (+1) and name (+3).
			int[] widthColumns;
			if (bShowTemplate)
			{
				widthColumns = new int[5] { 2, 3, 3, 8, 4 };
			}
			else
			{
				widthColumns = new int[5] { 2, 4, 3, 11, 0 };
			}

			dataGridView.GridRows = numRows;
			dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dataGridView.RowHeadersVisible = false;

			// Add a column for row editing
			SelectionColumn selectionColumn = new SelectionColumn(SelectionColumnGridColType.Menu,
				NextGen.Client.ClientComponents.Properties.Resources.Edit, string.Empty, widthColumns[0], 20);
			dataGridView.DisplayColumns.Add(selectionColumn);

			// Alarm input type
			if (specialInput)
			{
				// The type column is bound to SlotIndex, and the status inputs are told apart by
				// the slot values -1 and -3.
				selectionColumn = new SelectionColumn(SelectionColumnGridColType.LabelList,
					NextGen.Client.ClientComponents.Properties.Resources.InputType, "SlotIndex", widthColumns[1], 20);
				selectionColumn.GridValues.Add(new GridValue(
					NextGen.Client.ClientComponents.Properties.Resources.Tamper, -1));
				selectionColumn.GridValues.Add(new GridValue(
					NextGen.Client.ClientComponents.Properties.Resources.CommFail, -3));
			}
			else
			{
				selectionColumn = new SelectionColumn(SelectionColumnGridColType.LabelIndex,
					NextGen.Client.ClientComponents.Properties.Resources.Index, "SlotIndex", widthColumns[1], 20);
				// Regular inputs show their slot index, counted from 0.
				selectionColumn.IndexStartingValue = 0;
			}

			dataGridView.DisplayColumns.Add(selectionColumn);

			// Add a "ok" column
			selectionColumn = new SelectionColumn(SelectionColumnGridColType.LabelOkFlag,
				NextGen.Client.ClientComponents.Properties.Resources.Configured, string.Empty, widthColumns[2], 20);
			dataGridView.DisplayColumns.Add(selectionColumn);

			// Name
			selectionColumn = new SelectionColumn(SelectionColumnGridColType.Label,
				NextGen.Client.ClientComponents.Properties.Resources.Name, "Name", widthColumns[3], 20);
			dataGridView.DisplayColumns.Add(selectionColumn);

			// Template
			if (bShowTemplate)
			{
				selectionColumn = new SelectionColumn(SelectionColumnGridColType.TextAndButton,
					NextGen.Client.ClientComponents.Properties.Resources.Template, string.Empty, widthColumns[4], 20);

				// only the controller template's inputs will be listed in the DataGridView
				selectionColumn.WhereClause = "ControllerClassType = ?";
				// The argument is the controller type's full name as a string, compared against
				// ControllerClassType.
				selectionColumn.WhereArgs = new object[] { typeof(ApcController).ToString() };
				dataGridView.DisplayColumns.Add(selectionColumn);
			}

			// The data object is assigned only when it differs, so the same board is not set on
			// the grid twice.
			if (dataGridView.DataObject != _boardObj)
			{
				dataGridView.DataObject = _boardObj;
			}
		}

		/// <summary>
		/// handle the RowsAdded event
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">DataGridView Rows added event arguments.</param>
		private void dataGridViewSpecialInputs_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			ControlLibrary.DataGridView dataGridView = sender as ControlLibrary.DataGridView;

			// This is a hard cast: the grid must sit directly in a GroupBox, and in this control
			// the status grid sits in groupBox2.
			GroupBox groupBox = (GroupBox)dataGridView.Parent;

			// Create a new element
			if ((dataGridView[3, e.RowIndex].Value == null) && (dataGridView.GridType != null))
			{
				// parent name
				string strParentName = string.Empty;
				if (groupBox != null && groupBox.Tag != null)
				{
					strParentName = groupBox.Tag as string;
				}

				// input name
				string name = string.Empty;
				InputTypes inputType = default(InputTypes);
				// Row 0 is tamper and row 1 is comm fail. Any other row keeps an empty name and
				// the default input type.
				switch (e.RowIndex)
				{
					case 0: // tamper
						name = NextGen.Client.ClientComponents.Properties.Resources.Tamper;
						inputType = InputTypes.Tamper;
						break;
					case 1: // comm fail
						name = NextGen.Client.ClientComponents.Properties.Resources.CommFail;
						inputType = InputTypes.CommFail;
						break;
				}

				dataGridView[1, e.RowIndex].Value = name;
				// No separator goes between the group box tag and the type name. With no tag, a
				// type name "Tamper" and board "B1" give "Tamper-B1", and ResetNameColumn later
				// keeps the "Tamper" part on rename.
				string inputName = string.Format(CultureInfo.InvariantCulture, "{0}{1}-{2}", strParentName, name, _boardObj.Name);
				dataGridView[3, e.RowIndex].Value = inputName;
				if (DataObject != null)
				{
					ApcInput objInput = null;
					// Only the first input of the matching type in the board's container is
					// considered. Its name is set only if it is still empty.
					for (int i = 0; i < DataObject.Container.Count; ++i)
					{
						objInput = DataObject.Container[i] as ApcInput;
						if (objInput != null && objInput.InputType == inputType)
						{
							if (!string.IsNullOrEmpty(objInput.Name))
							{
								break;
							}

							objInput.Name = inputName;
							break;
						}
					}
				}
			}

			// Every added row is selected, whether or not it was just named.
			ApcUtilities.SetRowSelection(dataGridView.Rows[e.RowIndex], true);
			if (dataGridView.DataObject != _boardObj)
			{
				dataGridView.DataObject = _boardObj;
			}
		}

		/// <summary>
		/// Function to handle the name changed event.
		/// </summary>
		/// <param name="sender">
		/// The source of the event.
		/// </param>		
		/// <param name="e">
		/// Event Arguments.
		/// </param>
		private void ApcBoardNameChanged(object sender, EventArgs e)
		{
			string strName = nameTextBox.Text;
			// The board name is set before the grids, and both grids get the same text.
			_boardObj.Name = strName;
			ResetNameColumn(dataGridViewInputs, strName);
			ResetNameColumn(dataGridViewStatusInputs, strName);
		}

		/// <summary>
		/// event for tab page switch
		/// </summary>
		/// <param name="sender">
		/// The source of the event.
		/// </param>		
		/// <param name="e">
		/// Event Arguments.
		/// </param>
		private void DataGridViewPage_Enter(object sender, EventArgs e)
		{
			// The configured column is rebuilt each time the General tab is entered.
			CommonObjectUtilities.InitializeConfigureColumn(this.dataGridViewInputs.Rows, typeof(ApcInput), _boardObj.PartitionID, 2);

			foreach (DataGridViewRow row in dataGridViewStatusInputs.Rows)
			{
				// The configured cell of the status inputs cannot be changed
				row.Cells[2].ReadOnly = true;
			}

			// The sender is the entered tab page. Grids are searched one level down, inside group
			// boxes only, and each grid that has rows gets its first cell as current.
			TabPage tabPage = sender as TabPage;

			if (tabPage != null)
			{
				foreach (Control control in tabPage.Controls)
				{
					GroupBox groupBox = control as GroupBox;
					if (groupBox != null)
					{
						foreach (Control c in groupBox.Controls)
						{
							ControlLibrary.DataGridView dataGridView = c as ControlLibrary.DataGridView;
							if (dataGridView != null && dataGridView.Rows.Count > 0)
							{
								dataGridView.CurrentCell = dataGridView.Rows[0].Cells[0];
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Trace function to appropriate trace level
		/// </summary>		
		/// <param name="level">TraceLevel</param>
		/// <param name="format">format string</param>
		/// <param name="args">arguments</param>
		private static void XFFormattedTrace(TraceLevel level, string format, params object[] args)
		{
			// Off, or a level with no case, leaves output false. The message is formatted with the
			// invariant culture only when the switch allows it.
			bool bOutput = false;
			switch (level)
			{
				case TraceLevel.Info:
					bOutput = _traceSwitch.TraceInfo;
					break;
				case TraceLevel.Warning:
					bOutput = _traceSwitch.TraceWarning;
					break;
				case TraceLevel.Error:
					bOutput = _traceSwitch.TraceError;
					break;
				case TraceLevel.Verbose:
					bOutput = _traceSwitch.TraceVerbose;
					break;
			}

			if (bOutput)
			{
				string strMsg = string.Format(CultureInfo.InvariantCulture, format, args);
				Trace.WriteLine(strMsg);
			}
		}

		/// <summary>
		/// Trace function to appropriate trace level
		/// </summary>
		/// <param name="level">TraceLevel</param>
		/// <param name="source">message</param>
		private static void XFTrace(TraceLevel level, params object[] source)
		{
			// Each argument's text is appended with no separator. The string is built only when
			// the switch allows output.
			bool bOutput = false;
			switch (level)
			{
				case TraceLevel.Info:
					bOutput = _traceSwitch.TraceInfo;
					break;
				case TraceLevel.Warning:
					bOutput = _traceSwitch.TraceWarning;
					break;
				case TraceLevel.Error:
					bOutput = _traceSwitch.TraceError;
					break;
				case TraceLevel.Verbose:
					bOutput = _traceSwitch.TraceVerbose;
					break;
			}

			if (bOutput)
			{
				System.Text.StringBuilder errMsg = new System.Text.StringBuilder();
				foreach (object msg in source)
				{
					errMsg.Append(msg.ToString());
				}

				Trace.WriteLine(errMsg.ToString());
			}
		}

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">if true, release managed and unmanaged resources; otherwise, release unmanaged resources only.</param>
		protected override void Dispose(bool disposing)
		{
			XFTrace(TraceLevel.Verbose, "In ApcI8InputBoardEditControl Dispose");
			// The components container holds the binding source, error provider and tool tip
			// created with it, so disposing it disposes them.
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ApcI8InputBoardEditControl));
			this.leftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
			this.rightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
			this.topToolStripPanel = new System.Windows.Forms.ToolStripPanel();
			this.bottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
			this.ApcI8InputBoardBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.ApcI8InputBoardErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.ApcI8InputBoardHelpProvider = new System.Windows.Forms.HelpProvider();
			this.groupBoxGroups = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonCreateStatusInputs = new System.Windows.Forms.ToolStripButton();
			this.dataGridViewStatusInputs = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
			this.ApcI8InputBoardToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.TabControl = new System.Windows.Forms.TabControl();
			this.GeneralPage = new System.Windows.Forms.TabPage();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.textBoxBoardIndex = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
			this.textBoxBoard = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
			this.textBoxController = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
			this.labelBoardIndex = new System.Windows.Forms.Label();
			this.labelBoard = new System.Windows.Forms.Label();
			this.labelController = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.toolStripInputs = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonAllInputs = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonDeleteInputs = new System.Windows.Forms.ToolStripButton();
			this.dataGridViewInputs = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
			this.GroupPage = new System.Windows.Forms.TabPage();
			((System.ComponentModel.ISupportInitialize)(this.ApcI8InputBoardBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ApcI8InputBoardErrorProvider)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewStatusInputs)).BeginInit();
			this.TabControl.SuspendLayout();
			this.GeneralPage.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.toolStripInputs.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewInputs)).BeginInit();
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
			// ApcI8InputBoardErrorProvider
			// 
			this.ApcI8InputBoardErrorProvider.ContainerControl = this;
			// 
			// groupBoxGroups
			// 
			this.groupBoxGroups.ExtValue = 0L;
			resources.ApplyResources(this.groupBoxGroups, "groupBoxGroups");
			this.groupBoxGroups.Name = "groupBoxGroups";
			this.ApcI8InputBoardHelpProvider.SetShowHelp(this.groupBoxGroups, ((bool)(resources.GetObject("groupBoxGroups.ShowHelp"))));
			this.groupBoxGroups.TabStop = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.toolStrip1);
			this.groupBox2.Controls.Add(this.dataGridViewStatusInputs);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.ApcI8InputBoardHelpProvider.SetShowHelp(this.groupBox2, ((bool)(resources.GetObject("groupBox2.ShowHelp"))));
			this.groupBox2.TabStop = false;
			// 
			// toolStrip1
			// 
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonCreateStatusInputs});
			resources.ApplyResources(this.toolStrip1, "toolStrip1");
			this.toolStrip1.Name = "toolStrip1";
			this.ApcI8InputBoardHelpProvider.SetShowHelp(this.toolStrip1, ((bool)(resources.GetObject("toolStrip1.ShowHelp"))));
			this.toolStrip1.TabStop = true;
			// 
			// toolStripButtonCreateStatusInputs
			// 
			resources.ApplyResources(this.toolStripButtonCreateStatusInputs, "toolStripButtonCreateStatusInputs");
			this.toolStripButtonCreateStatusInputs.Name = "toolStripButtonCreateStatusInputs";
			// 
			// dataGridViewStatusInputs
			// 
			this.dataGridViewStatusInputs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dataGridViewStatusInputs.InvalidValueText = null;
			resources.ApplyResources(this.dataGridViewStatusInputs, "dataGridViewStatusInputs");
			this.dataGridViewStatusInputs.Name = "dataGridViewStatusInputs";
			this.dataGridViewStatusInputs.OutOfRangeErrorText = null;
			this.ApcI8InputBoardHelpProvider.SetShowHelp(this.dataGridViewStatusInputs, ((bool)(resources.GetObject("dataGridViewStatusInputs.ShowHelp"))));
			// 
			// TabControl
			// 
			this.TabControl.Controls.Add(this.GeneralPage);
			this.TabControl.Controls.Add(this.GroupPage);
			resources.ApplyResources(this.TabControl, "TabControl");
			this.TabControl.Name = "TabControl";
			this.TabControl.SelectedIndex = 0;
			// 
			// GeneralPage
			// 
			this.GeneralPage.BackColor = System.Drawing.Color.Transparent;
			this.GeneralPage.Controls.Add(this.groupBox2);
			this.GeneralPage.Controls.Add(this.groupBox3);
			this.GeneralPage.Controls.Add(this.groupBox1);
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
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.toolStripInputs);
			this.groupBox1.Controls.Add(this.dataGridViewInputs);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// toolStripInputs
			// 
			this.toolStripInputs.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripInputs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAllInputs,
            this.toolStripButtonDeleteInputs});
			resources.ApplyResources(this.toolStripInputs, "toolStripInputs");
			this.toolStripInputs.Name = "toolStripInputs";
			this.toolStripInputs.TabStop = true;
			// 
			// toolStripButtonAllInputs
			// 
			resources.ApplyResources(this.toolStripButtonAllInputs, "toolStripButtonAllInputs");
			this.toolStripButtonAllInputs.Name = "toolStripButtonAllInputs";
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
			// ApcI8InputBoardEditControl
			// 
			this.Controls.Add(this.TabControl);
			this.Name = "ApcI8InputBoardEditControl";
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.ApcI8InputBoardBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ApcI8InputBoardErrorProvider)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewStatusInputs)).EndInit();
			this.TabControl.ResumeLayout(false);
			this.GeneralPage.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.toolStripInputs.ResumeLayout(false);
			this.toolStripInputs.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewInputs)).EndInit();
			this.GroupPage.ResumeLayout(false);
			this.ResumeLayout(false);

        }

        #endregion
        #region Trace Switch static import member

        /// <summary>
        /// TraceSwitch reads its level from the application configuration under the switch name
        /// "ApcI8InputBoardComponent". With no entry configured, the level is Off and nothing is
        /// written.
        /// </summary>
        private static readonly System.Diagnostics.TraceSwitch _traceSwitch = new System.Diagnostics.TraceSwitch("ApcI8InputBoardComponent", "ApcI8InputBoardEdit Trace Switch");
		#endregion
	}
}
