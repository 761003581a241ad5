/*
 * Edits one output board object: the DataObject setter binds the board to the binding source and
 * keeps it as _boardObj, and the Load handler then builds the screen around it. Load takes the
 * name text box and the enabled and maintenance check boxes from the host form, fills the
 * read-only controller, board and slot fields, sets up the outputs grid and a two-row status
 * inputs grid, and wires the remaining handlers. A name edit goes through ApcBoardNameChanged into
 * the board and, through ResetNameColumn, into the Name column of both grids. DataObject must be
 * set before Load runs, because Load and the handlers use _boardObj without a null check.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.ClientComponents.ApcShared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;

using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
using IApcBoard = LanneDex.NextGen.Common.SecurityObjectDefinitions.IApcBoard;
using DataGridView = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;

namespace LanneDex.NextGen.Client.ClientComponents.ApcR8OutputBoardComponent
{
	public partial class ApcR8OutputBoardEditControl : UserControl, IClientComponentControlBuilder
	{
	    // the longest board object name kept whole; a longer one is cut to this length
	    internal const int DefaultLengthNameColumn = 149;
		/// <summary>
		/// Gates every XFTrace call; its level comes from the switch named
		/// "ApcR8OutputBoardComponent" in the application configuration.
		/// </summary>
		private static TraceSwitch _traceSwitch = new TraceSwitch("ApcR8OutputBoardComponent", "ApcR8OutputBoardEdit Trace Switch");

		public ApcR8OutputBoardEditControl()
		{
            XFTrace(TraceLevel.Verbose, "In ApcR8OutputBoardEditControl constructor");
			InitializeComponent();
			// Setup waits for Load because it reads controls from ParentForm, which is not yet
			// known while the constructor runs.
			Load += new EventHandler(ApcR8OutputBoardEditControl_Load);
		}

		#region IClientComponentControlBuilder Members

		public string HelpNameSpace
		{
			get
			{
				return Utility.GetHelpNameSpace("help\\MainHelp.chm");
			}
		}

		public string HelpKeyWord
		{
			get
			{
				return "Hardware.chm::/apC_Output_Board_Editor.htm";
			}
		}

		public IDataServiceObject DataObject
		{
			get
			{
				return _boardObj;
			}
			set
			{
                XFTrace(TraceLevel.Verbose, "New ApcR8OutputBoard DataObject Set");
				ApcR8OutputBoardBindingSource.DataSource = value;
				// A value that is not an IApcBoard leaves _boardObj null, while the binding source
				// still receives the value.
				_boardObj = value as IApcBoard;
			}
		}

		public ErrorProvider ComponentErrorProvider
		{
			get { return ApcR8OutputBoardErrorProvider; }
		}

		public BindingSource ComponentBindingSource
		{
			get { return ApcR8OutputBoardBindingSource; }
		}

		public HelpProvider ComponentHelpProvider
		{
			get { return ApcR8OutputBoardHelpProvider; }
		}

		public ToolTip ComponentToolTip
		{
			get { return ApcR8OutputBoardToolTip; }
		}

		public ClientComponentFormBehavior Behavior
		{
			get
			{
				// Each get builds a fresh behavior object, so a caller that changes one does not
				// affect later reads.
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
		#endregion

		#region GUI stuff

		/// <summary>
		/// The override does not call the base method, so the Invalidated event of this control is
		/// not raised.
		/// </summary>
		protected override void OnInvalidated(InvalidateEventArgs e)
		{
		}

		#endregion

		#region Helper methods

		/// <summary>
		/// For each row whose Tag is null, the text in the Name column (index 3) is cut at its
		/// first dash, and "-" plus the new board name is appended. For example, "Tamper-R8-1"
		/// renamed to "Lobby" becomes "Tamper-Lobby", and a value with no dash keeps its whole
		/// text. Rows with a Tag are left as they are. Column 3 of an untagged row must hold a
		/// value, or ToString fails.
		/// </summary>
		private static void ResetNameColumn(DataGridView dataGridView, string strName)
		{
			for (int i = 0; i < dataGridView.Rows.Count; i++)
			{
				DataGridViewRow row = dataGridView.Rows[i];
				if (row.Tag == null)
				{
					string strBoardName = row.Cells[3].Value.ToString();
					int dashIndex = strBoardName.IndexOf('-');
					if (dashIndex >= 0)
					{
						strBoardName = strBoardName.Substring(0, dashIndex);
					}
					string newName = string.Format(CultureInfo.InvariantCulture, "{0}-{1}", strBoardName, strName);

                    if (newName.Length <= DefaultLengthNameColumn)
					{
						row.Cells[3].Value = newName;
					}
					else
					{
                        // 149 is the same limit as DefaultLengthNameColumn, so a longer result
                        // keeps only its first 149 characters.
                        row.Cells[3].Value = newName.Substring(0, 149);
					}
				}
			}
		}
		#endregion

		#region Event handlers

		private void GroupPage_Enter(object sender, EventArgs e)
		{
			if (groupBoxGroups != null)
			{
				// The groups are loaded only for a board that is not marked for deletion; Load
				// removes this page for such a board.
				if (_boardObj.State != ObjectState.MarkedForDeletion)
				{

					LanneDex.CrossFire.Client.ClientComponents.GroupsUtilities.GroupsPage.InitializeGroups(_boardObj.ObjectID, groupBoxGroups, typeof(ApcR8OutputBoard).FullName);
				}
			}
		}
		private void ApcR8OutputBoardEditControl_Load(object sender, EventArgs e)
		{
			//find the text boxes and assign the headers explicitly
			foreach (Control ctl in this.ParentForm.Controls)
			{
				// Only the form's direct child controls are searched, matched by their exact Name.
				if (ctl.Name == "nameTextBox")
				{
					nameTextBox = ctl as TextBox;
				}
				else if ("enabledCheckBox" == ctl.Name)
				{
					enabledCheckBox = ctl as CheckBox;
				}
			}

			ApcController controller = null;

			// The controller is reached only through an ApcAddOnBoard parent. With any other
			// parent it stays null, and the controller and board text boxes keep their designer
			// values.
			if (_boardObj.Parent is ApcAddOnBoard)
			{
				ApcAddOnBoard addonBoard = _boardObj.Parent as ApcAddOnBoard;
				controller = addonBoard.Parent as ApcController;
				textBoxACMBoard.Text = (string)addonBoard.Property["Name"];
			}

			if (controller != null)
			{
				textBoxController.Text = (string)controller.Property["Name"];
				// The board takes the partition of its controller, and the later configured-column
				// and add-all checks use that partition.
				_boardObj.PartitionID = controller.PartitionID;
			}

			textBoxBoardIndex.Text = _boardObj.SlotIndex.ToString(CultureInfo.InvariantCulture);
			// The check box only shows whether the controller is enabled; the user cannot change
			// it here.
			enabledCheckBox.Checked = controller != null && controller.Enabled;
			enabledCheckBox.Enabled = false;

			IClientComponent clientComp = ClientComponentsManager.GetComponent(_boardObj.ClassType);

			// The maintenance mode check box is enabled only if the operator may run both the on
			// action and the off action for this board.
			if (ClientComponentsManager.TheCurrentOperator.CanDo(clientComp.GetType().ToString(), MaintenanceModeOnExecutor.MenuID, _boardObj.ObjectKey)
				 && ClientComponentsManager.TheCurrentOperator.CanDo(clientComp.GetType().ToString(), MaintenanceModeOffExecutor.MenuID, _boardObj.ObjectKey))
			{
				maintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;

				if (maintenanceModeCheckBox != null)
				{
					MaintenanceModeUtilities.EnableCheckBox(maintenanceModeCheckBox);
					ApcR8OutputBoardToolTip.SetToolTip(maintenanceModeCheckBox, Properties.Resources.ApcR8OutputBoardMaintenanceModeToolTipText);
					maintenanceModeCheckBox.Checked = _boardObj.MaintenanceMode;
				}
			}
			else
			{
				// In this branch the box is looked up again and disabled, with no null check
				// before DisableCheckBox.
				maintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
				MaintenanceModeUtilities.DisableCheckBox(maintenanceModeCheckBox);
			}

			dataGridViewOutputs.GridType = typeof(Output);
			dataGridViewOutputs.DataObject = _boardObj;
			// The outputs grid is set up with 8 rows.
			ApcUtilities.InitDataGridView(dataGridViewOutputs, 8, true, _boardObj);

			dataGridViewStatusInputs.GridType = typeof(ApcInput);
			// Two rows, tamper and comm fail, each with a template column and the input-type
			// combo.
			InitSpecialInputDataGridView(dataGridViewStatusInputs, 2, true, true);
			// Rows added from here on receive default names and are selected by
			// dataGridViewSpecialInputs_RowsAdded.
			dataGridViewStatusInputs.RowsAdded += new DataGridViewRowsAddedEventHandler(dataGridViewSpecialInputs_RowsAdded);
			dataGridViewStatusInputs.CellContentClick += new DataGridViewCellEventHandler(ApcUtilities.dataGridView_CellContentClick);

			nameTextBox.Validated += new EventHandler(ApcBoardNameChanged);
			ApcUtilities.ParentNameChanged(nameTextBox.Text);

			GeneralPage.Enter += new EventHandler(DataGridViewPage_Enter);

			toolStripButtonAllOutputs.Click += new EventHandler(ApcUtilities.toolStripButtonSelectAll_Click);
			toolStripButtonDeleteOutputs.Click += new EventHandler(ApcUtilities.toolStripButtonDeselect_Click);

			// A board marked for deletion gets no Groups page, which matches the check in
			// GroupPage_Enter.
			if (_boardObj.State == ObjectState.MarkedForDeletion)
			{
				TabControl.TabPages.Remove(GroupPage);
			}

			// Column index 2 is the Configured column.
			CommonObjectUtilities.InitializeConfigureColumn(dataGridViewOutputs.Rows, typeof(Output), _boardObj.PartitionID, 2);
			toolStripButtonAllOutputs.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(Output), _boardObj.PartitionID);
			// The whole outputs tool strip is enabled by the same check as the add-all button.
			toolStripOutputs.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(Output), _boardObj.PartitionID);

		}
		/// <summary>
		/// Builds the columns in this order: Edit, input type (or Index), Configured, Name and an
		/// optional Template. This puts Name at index 3 and Configured at index 2, which
		/// ResetNameColumn, RowsAdded and DataGridViewPage_Enter depend on.
		/// </summary>
		private void InitSpecialInputDataGridView(DataGridView dataGridView, int numRows, bool bShowTemplate, bool specialInput)
		{
			int[] widths;
			// Edit selection column
			if (bShowTemplate)
			{
				widths = new int[] { 2, 3, 3, 8, 4 };
			}
			else
			{
				// When the template column is hidden, its width slot of 0 is not used.
				widths = new int[] { 2, 4, 3, 11, 0 };
			}

			dataGridView.GridRows = numRows;
			dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dataGridView.RowHeadersVisible = false;

			SelectionColumn selCol = new SelectionColumn(SelectionColumnGridColType.EditButton, Properties.Resources.Edit, "", widths[0], 20);
			dataGridView.DisplayColumns.Add(selCol);

			if (specialInput)
			{
				// The combo writes -1 or -3 into SlotIndex, shown as the Tamper or CommFail text.
				selCol = new SelectionColumn(SelectionColumnGridColType.Combo, Properties.Resources.InputType, "SlotIndex", widths[1], 20);
				selCol.GridValues.Add(new GridValue(Properties.Resources.Tamper, -1));
				selCol.GridValues.Add(new GridValue(Properties.Resources.CommFail, -3));
			}
			else
			{
				selCol = new SelectionColumn(SelectionColumnGridColType.Index, Properties.Resources.Index, "SlotIndex", widths[1], 20);
				selCol.IndexStartingValue = 0;
			}

			dataGridView.DisplayColumns.Add(selCol);

			selCol = new SelectionColumn(SelectionColumnGridColType.Configured, Properties.Resources.Configured, "", widths[2], 20);
			dataGridView.DisplayColumns.Add(selCol);

			string nameCol = "Name";

			selCol = new SelectionColumn(SelectionColumnGridColType.Text, Properties.Resources.Name, nameCol, widths[3], 20);
			dataGridView.DisplayColumns.Add(selCol);

			if (bShowTemplate)
			{
				selCol = new SelectionColumn(SelectionColumnGridColType.EntityPicker, Properties.Resources.Template, "", widths[4], 20);
				// The template picker lists only entities whose ControllerClassType equals the
				// full type name of ApcController.
				selCol.WhereClause = "ControllerClassType = ?";
				object[] whereArgs = { typeof(ApcController).ToString() };
				selCol.WhereArgs = whereArgs;
				dataGridView.DisplayColumns.Add(selCol);
			}
            // The grid is rebound only when it holds a different object, so a repeat call does not
            // set the same object again.
            if (dataGridView.DataObject != _boardObj)
            {
                dataGridView.DataObject = _boardObj;
            }
        }

		private void dataGridViewSpecialInputs_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			DataGridView sourceDataGrid = sender as DataGridView;

			// The grid's parent must be a GroupBox, or the cast throws; the box's Tag, if it is a
			// string, becomes the name prefix.
			GroupBox parentGroupBox = (GroupBox)sourceDataGrid.Parent;
			// Only a row whose Name cell is empty gets defaults, so names already set are kept.
			if (sourceDataGrid[3, e.RowIndex].Value == null)
			{
				if (sourceDataGrid.GridType != null)
				{
					string strBoardName = string.Empty;

					if ((parentGroupBox != null) && (parentGroupBox.Tag != null))
					{
						strBoardName = parentGroupBox.Tag as string;
					}

					string strType = string.Empty;
					InputTypes inputType = InputTypes.Tamper;
					// Row 0 is the tamper input and row 1 is the comm fail input. Any other row
					// gets an empty type text and keeps InputTypes.Tamper.
					switch (e.RowIndex)
					{
						case 0:
							strType = Properties.Resources.Tamper;
							inputType = InputTypes.PanelTamper;
							break;
						case 1:
							strType = Properties.Resources.CommFail;
							inputType = InputTypes.BoardCommFail;
							break;
					}

					sourceDataGrid[1, e.RowIndex].Value = strType;

					// There is no separator between prefix and type. With an empty Tag, "Tamper"
					// text and board "R8-1", the name is "Tamper-R8-1".
					string localName = string.Format(CultureInfo.InvariantCulture, "{0}{1}-{2}", strBoardName, strType, _boardObj.Name);
					sourceDataGrid[3, e.RowIndex].Value = localName;

					if (this.DataObject != null)
					{
						ApcInput anInput = null;

						//Fill the first blank name, but do not change any filled ones
						for (int i = 0; i < this.DataObject.Container.Count; i++)
						{
							var o = this.DataObject.Container[i];
							anInput = o as ApcInput;
							// The search stops at the first input of the matching type, and that
							// input is named only if it has no name yet.
							if ((anInput != null) && (anInput.InputType == inputType))
							{
								if (string.IsNullOrEmpty(anInput.Name))
								{
									anInput.Name = localName;
								}
								break;
							}
						}
					}
				}
			}

			// Each handled row is marked selected, whether or not it received defaults.
			ApcUtilities.SetRowSelection(sourceDataGrid.Rows[e.RowIndex], true);

            if (sourceDataGrid.DataObject != _boardObj)
            {
                sourceDataGrid.DataObject = _boardObj;
            }
        }

		private void ApcBoardNameChanged(object sender, EventArgs e)
		{
			string name = nameTextBox.Text;
			// Runs on Validated, so the board and both grids change only after the name box passes
			// validation.
			_boardObj.Name = name;

			ResetNameColumn(dataGridViewOutputs, name);
			ResetNameColumn(dataGridViewStatusInputs, name);
		}


		private void DataGridViewPage_Enter(object sender, EventArgs e)
		{
			TabPage currentTabPage = sender as TabPage;

			CommonObjectUtilities.InitializeConfigureColumn(dataGridViewOutputs.Rows, typeof(Output), _boardObj.PartitionID, 2);

			foreach (DataGridViewRow row in dataGridViewStatusInputs.Rows)
			{
				// Column 2 (Configured) of the status inputs is locked each time the General page
				// is entered.
				row.Cells[2].ReadOnly = true;
			}

			if (currentTabPage != null)
			{
				foreach (Control groupControl in currentTabPage.Controls)
				{
					GroupBox groupBox = groupControl as GroupBox;
					if (groupBox != null)
					{
						foreach (Control dgvControl in groupBox.Controls)
						{
							DataGridView dataGridView = dgvControl as DataGridView;
							if ((dataGridView != null) && (dataGridView.Rows.Count > 0))
							{
								// Moves the current cell to the first cell of each non-empty grid
								// in the page's group boxes.
								dataGridView.CurrentCell = dataGridView.Rows[0].Cells[0];
							}
						}
					}
				}
			}
		}

		#endregion //Event handlers

		private static void XFTrace(TraceLevel level, params object[] source)
		{
			bool shouldTrace = false;
			// Info, Warning, Error and Verbose each map to the matching switch flag. Off or any
			// other level writes nothing.
			switch (level)
			{
				case TraceLevel.Info:
					shouldTrace = _traceSwitch.TraceInfo;
					break;
				case TraceLevel.Warning:
					shouldTrace = _traceSwitch.TraceWarning;
					break;
				case TraceLevel.Error:
					shouldTrace = _traceSwitch.TraceError;
					break;
				case TraceLevel.Verbose:
					shouldTrace = _traceSwitch.TraceVerbose;
					break;
				default:
					break;
			}

			if (shouldTrace)
			{
				StringBuilder outputMsg = new StringBuilder();
				foreach (object o in source)
				{
					// Arguments are joined with no separator.
					outputMsg.Append(o.ToString());
				}
				Trace.WriteLine(outputMsg.ToString());
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
            XFTrace(TraceLevel.Verbose, "In ApcR8OutputBoardEditControl Dispose");
			// The binding source, error provider and tooltip belong to components, so they are
			// disposed with it.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApcR8OutputBoardEditControl));
            this.leftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.rightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.topToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.bottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.TabControl = new System.Windows.Forms.TabControl();
            this.GeneralPage = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textBoxBoardIndex = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxACMBoard = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxController = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelBoardIndex = new System.Windows.Forms.Label();
            this.labelBoard = new System.Windows.Forms.Label();
            this.labelController = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.toolStripOutputs = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAllOutputs = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteOutputs = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewOutputs = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.GroupPage = new System.Windows.Forms.TabPage();
            this.groupBoxGroups = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.ApcR8OutputBoardBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ApcR8OutputBoardErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.ApcR8OutputBoardHelpProvider = new System.Windows.Forms.HelpProvider();
            this.ApcR8OutputBoardToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonCreateStatusInputs = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewStatusInputs = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.TabControl.SuspendLayout();
            this.GeneralPage.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.toolStripOutputs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOutputs)).BeginInit();
            this.GroupPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ApcR8OutputBoardBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ApcR8OutputBoardErrorProvider)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStatusInputs)).BeginInit();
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
            this.groupBox3.Controls.Add(this.textBoxACMBoard);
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
            // textBoxACMBoard
            // 
            this.textBoxACMBoard.ControlChanged = true;
            resources.ApplyResources(this.textBoxACMBoard, "textBoxACMBoard");
            this.textBoxACMBoard.Name = "textBoxACMBoard";
            this.textBoxACMBoard.ReadOnly = true;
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
            this.groupBox1.Controls.Add(this.toolStripOutputs);
            this.groupBox1.Controls.Add(this.dataGridViewOutputs);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // toolStripOutputs
            // 
            this.toolStripOutputs.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripOutputs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAllOutputs,
            this.toolStripButtonDeleteOutputs});
            resources.ApplyResources(this.toolStripOutputs, "toolStripOutputs");
            this.toolStripOutputs.Name = "toolStripOutputs";
            this.toolStripOutputs.TabStop = true;
            // 
            // toolStripButtonAllOutputs
            // 
            resources.ApplyResources(this.toolStripButtonAllOutputs, "toolStripButtonAllOutputs");
            this.toolStripButtonAllOutputs.Name = "toolStripButtonAllOutputs";
            // 
            // toolStripButtonDeleteOutputs
            // 
            resources.ApplyResources(this.toolStripButtonDeleteOutputs, "toolStripButtonDeleteOutputs");
            this.toolStripButtonDeleteOutputs.Name = "toolStripButtonDeleteOutputs";
            // 
            // dataGridViewOutputs
            // 
            this.dataGridViewOutputs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewOutputs.InvalidValueText = null;
            resources.ApplyResources(this.dataGridViewOutputs, "dataGridViewOutputs");
            this.dataGridViewOutputs.Name = "dataGridViewOutputs";
            this.dataGridViewOutputs.OutOfRangeErrorText = null;
            // 
            // GroupPage
            // 
            this.GroupPage.Controls.Add(this.groupBoxGroups);
            resources.ApplyResources(this.GroupPage, "GroupPage");
            this.GroupPage.Name = "GroupPage";
            this.GroupPage.UseVisualStyleBackColor = true;
            this.GroupPage.Enter += new System.EventHandler(this.GroupPage_Enter);
            // 
            // groupBoxGroups
            // 
            this.groupBoxGroups.ExtValue = 0;
            resources.ApplyResources(this.groupBoxGroups, "groupBoxGroups");
            this.groupBoxGroups.Name = "groupBoxGroups";
            this.ApcR8OutputBoardHelpProvider.SetShowHelp(this.groupBoxGroups, ((bool)(resources.GetObject("groupBoxGroups.ShowHelp"))));
            this.groupBoxGroups.TabStop = false;
            // 
            // ApcR8OutputBoardErrorProvider
            // 
            this.ApcR8OutputBoardErrorProvider.ContainerControl = this;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.toolStrip1);
            this.groupBox2.Controls.Add(this.dataGridViewStatusInputs);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.ApcR8OutputBoardHelpProvider.SetShowHelp(this.groupBox2, ((bool)(resources.GetObject("groupBox2.ShowHelp"))));
            this.groupBox2.TabStop = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonCreateStatusInputs});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            this.ApcR8OutputBoardHelpProvider.SetShowHelp(this.toolStrip1, ((bool)(resources.GetObject("toolStrip1.ShowHelp"))));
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
            this.ApcR8OutputBoardHelpProvider.SetShowHelp(this.dataGridViewStatusInputs, ((bool)(resources.GetObject("dataGridViewStatusInputs.ShowHelp"))));
            // 
            // ApcR8OutputBoardEditControl
            // 
            this.Controls.Add(this.TabControl);
            this.Name = "ApcR8OutputBoardEditControl";
            resources.ApplyResources(this, "$this");
            this.TabControl.ResumeLayout(false);
            this.GeneralPage.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStripOutputs.ResumeLayout(false);
            this.toolStripOutputs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOutputs)).EndInit();
            this.GroupPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ApcR8OutputBoardBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ApcR8OutputBoardErrorProvider)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStatusInputs)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion
	}
}
