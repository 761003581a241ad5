using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using System.Globalization;
using ControlLibrary = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;


namespace LanneDex.NextGen.Client.ClientComponents.IStarPIM485BoardComponent
{
    using Validation = LanneDex.NextGen.Common.SecurityObjects.Validation;
	public partial class IStarPIM485BoardEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
	{
	    // the longest board object name kept whole; a longer one is cut to this length
	    internal const int DefaultLengthNameColumn = 199;
		/// <summary>
		/// Combo box entry pairing a translated display name with its board type. ToString supplies
		/// the shown text.
		/// </summary>
		private class PIMBoardTypeComboBoxItem
		{
			private string _name;
			private iSTARBoardTypes _boardType;

			public string Name
			{
				get { return _name; }
				set { _name = value; }
			}

			public iSTARBoardTypes BoardType
			{
				get { return _boardType; }
				set { _boardType = value; }
			}

			public PIMBoardTypeComboBoxItem(string Name, iSTARBoardTypes t)
			{
				_name = Name;
				_boardType = t;
			}

			public override string ToString()
			{
				return _name;
			}
		}

		#region Fields

		private IContainer components;
		private TabControl _tabControl;
		private TabPage _generalPage;
		private Label labelPimWarning;
		private GroupBox _groupBoxGeneral;
		private ComboBox _comboBoxPIMType;
		private Label _labelPIMType;
		private ControlLibrary.TextBox _pimNumber;
		private ControlLibrary.TextBox _controllerObject;
		private Label labelPIMNumber;
		private Label _labelController;
		private TabPage _inputPage;
		private GroupBox _groupBoxInputs;
		private ToolStrip _toolStripInputs;
		private ToolStripButton _toolStripButtonAllInputs;
		private ToolStripButton _toolStripButtonDeleteInputs;
		private ControlLibrary.DataGridView _inputsDataGridView;
		private TabPage _readerPage;
		private GroupBox _groupBoxReaders;
		private ToolStrip _toolStripReaders;
		private ToolStripButton _toolStripButtonAllReaders;
		private ToolStripButton _toolStripButtonDeleteReaders;
		private ControlLibrary.DataGridView _readerDataGridView;
		private BindingSource _iStarPIM485BoardBindingSource;
		private ErrorProvider _iStarPIM485BoardErrorProvider;
		private HelpProvider _iStarPIM485BoardHelpProvider;
		private ToolTip _iStarPIM485BoardToolTip;
		private Label label1;
		private CheckBox _checkBoxWakeOnRadio;

		private iStarPIM485Board _boardObj;
		private iStarController _controller;
		private TextBox _nameTextBox;
		private CheckBox _enabledCheckBox;
		private CheckBox maintenanceModeCheckBox;

		#endregion Fields

		#region Constructor

		public IStarPIM485BoardEditControl()
		{
			InitializeComponent();

			if (!DesignMode)
			{
				Load += IStarPIM485BoardEditControl_Load;
			}
		}

		#endregion Constructor

		#region IClientComponentControlBuilder Members

		/// <summary>
		/// Gets the help name space.
		/// </summary>
		/// <value>The help name space.</value>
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
				return @"Hardware.chm::/iSTAR_PIM485.htm";
			}
		}

		#region Public Member functions

		/// <summary>
		/// Called when the client component manager wants to pass in the data
		/// for this control to use.
		/// </summary>
		public IDataServiceObject DataObject
		{
			get { return _boardObj; }
			set
			{
				_iStarPIM485BoardBindingSource.DataSource = value;
				_boardObj = value as iStarPIM485Board;
				// Assumes the data object is an iStarPIM485Board whose controller is an
				// iStarController. A different type fails here.
				_controller = (iStarController)_boardObj.Controller;
			}
		}

		/// <summary>
		/// Gets the component error provider. This allows the client component to pass back specific information
		/// </summary>
		/// <value>The component error provider.</value>
		public ErrorProvider ComponentErrorProvider
		{
			get { return _iStarPIM485BoardErrorProvider; }
		}

		/// <summary>
		/// Called when the client component manager wants to check if the component has any data to
		/// check for concurrency or if the data has been removed by someone else
		/// </summary>
		public BindingSource ComponentBindingSource
		{
			get { return _iStarPIM485BoardBindingSource; }
		}

		/// <summary>
		/// User Edit Control overrides to enable help.
		/// </summary>
		public HelpProvider ComponentHelpProvider
		{
			get { return _iStarPIM485BoardHelpProvider; }
		}

		/// <summary>
		/// User Edit Control overrides to enable tooltips.
		/// </summary>
		public ToolTip ComponentToolTip
		{
			get { return _iStarPIM485BoardToolTip; }
		}

		/// <summary>
		/// To change the default behavior of the Form. Override this property.
		/// </summary>
		public ClientComponentFormBehavior Behavior
		{
			get
			{
				ClientComponentFormBehavior formBehavior = new ClientComponentFormBehavior();
				formBehavior.Sizable = false;
				formBehavior.ShowDefaultControls = true;
				formBehavior.ShowToolBar = true;
				formBehavior.ShowSaveAndNew = false;
				formBehavior.PartitionEnabled = true;
				formBehavior.ShowMaintenanceMode = true;
				return formBehavior;
			}
		}

		#endregion Public Member functions

		#endregion IClientComponentControlBuilder Members

		#region IClientComponentControlEvents Members

		/// <summary>
		/// Saveds the specified sender.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="args">The <see cref="LanneDex.CrossFire.Client.Core.SaveObjectEventArgs"/> instance containing the event data.</param>
		public void Saved(object sender, SaveObjectEventArgs args)
		{
		}

		/// <summary>
		/// Canceleds the specified sender.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="args">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		public void Canceled(object sender, EventArgs args)
		{
		}

		/// <summary>
		/// Savings the specified sender.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="args">The <see cref="LanneDex.CrossFire.Client.Core.SaveObjectEventArgs"/> instance containing the event data.</param>
		public void Saving(object sender, SaveObjectEventArgs args)
		{
			// Cleared first because AreDeviceNamesValid reports failure only through this flag. A
			// stale true would block every save.
			args.CancelArgs.Cancel = false;

			// Save the maintenance mode field
			if (maintenanceModeCheckBox != null)
			{
				_boardObj.MaintenanceMode = maintenanceModeCheckBox.Checked;
			}

			// need to save the PIMType as it is determined by the controller object
			_boardObj.BoardType = ((PIMBoardTypeComboBoxItem)_comboBoxPIMType.SelectedItem).BoardType;

			_boardObj.WakeOnRadio = _checkBoxWakeOnRadio.Checked;

			// If the datagridviews are not NULL, make certain that any active editing has been
			// saved and the DataSource is current.
			#region EndEdit page 1.

			if (_inputsDataGridView != null)
			{
				_inputsDataGridView.EndEdit();
				// Any active cell edit must be committed before names are checked, or a name still
				// being typed would be read as empty.
				if (!AreDeviceNamesValid(args, _inputsDataGridView, 1))
				{
					return;
				}
			}

			#endregion EndEdit page 1.

			#region EndEdit page 2.

			if (_readerDataGridView != null)
			{
				_readerDataGridView.EndEdit();
				if (!AreDeviceNamesValid(args, _readerDataGridView, 2))
				{
					return;
				}
			}

			#endregion EndEdit page 2.

			iStarController controller = _boardObj.Controller as iStarController;
			if (controller != null)
			{
				if (_boardObj.BoardType == iSTARBoardTypes.DESFire)
				{
					int iReaderCount = 1;
					foreach (DataGridViewRow row in _readerDataGridView.Rows)
					{
						// Column 2 is the Configure toggle. A null value counts as not configured.
						if ((row.Cells[2].Value != null) && (bool)row.Cells[2].Value)
						{
							// Post-increment lets the first configured reader through (1 > 1 is
							// false) and rejects the second, so a DESFire board saves at most one
							// configured reader.
							if (iReaderCount++ > 1)
							{
								row.ErrorText = Properties.Resources.WIRELESS_AD300_ONE_READER;
								_readerDataGridView.FirstDisplayedScrollingRowIndex = row.Index;
								row.Selected = true;
								args.CancelArgs.Cancel = true;
								return;
							}
						}
					}
				}

				int[] aControllerReaderSettings = controller.iStarPIM485ReaderConfig;
				// The controller keeps one packed int per PIM slot: the low byte is the first
				// reader slot and the high byte is the last. For example, 0x0503 gives min 3 and
				// max 5. SlotIndex is 1-based, hence the -1.
				int iMinReader = aControllerReaderSettings[_boardObj.SlotIndex - 1] & 0x00ff;
				int iMaxReader = (aControllerReaderSettings[_boardObj.SlotIndex - 1] & 0xff00) >> 8;
				// Every reader on this board is re-pointed to the board's ObjectID, including
				// readers added in this session.
				foreach (DataServiceObject obj in _boardObj.Container)
				{
					// If this isn't an iStarPIM485Reader object continue processing.
					if (!(obj is iStarPIM485Reader)) continue;

					iStarPIM485Reader readerObj = obj as iStarPIM485Reader;
					readerObj.BoardID = _boardObj.ObjectID;
					if (readerObj.SlotIndex > iMaxReader)
					{
						iMaxReader = readerObj.SlotIndex;
					}

					// A min of 0 means the slot has no range yet, so the first reader found sets
					// it instead of being compared against 0.
					if ((readerObj.SlotIndex < iMinReader) || (iMinReader == 0))
					{
						iMinReader = readerObj.SlotIndex;
					}
				}

				// Repacks the widened range into the same layout it was read from. For example,
				// max 6 and min 2 give 0x0602. Masking with 0xff keeps each value within its byte.
				aControllerReaderSettings[_boardObj.SlotIndex - 1] = ((iMaxReader & 0xff) << 8) | (iMinReader & 0xff);
				// Assigned back through the property rather than relying only on the array having
				// been changed in place.
				controller.iStarPIM485ReaderConfig = aControllerReaderSettings;
			}
		}

		#endregion IClientComponentControlEvents Members

		#region Private Member functions

		protected override void OnInvalidated(InvalidateEventArgs e)
		{
		}

		private void IStarPIM485BoardEditControl_Load(object sender, EventArgs e)
		{
			// Try to find our controls on the form
			foreach (Control ctrl in ParentForm.Controls)
			{
				if (ctrl.Name == "nameTextBox")
				{
					_nameTextBox = ctrl as TextBox;
				}
				else if ("enabledCheckBox" == ctrl.Name)
				{
					_enabledCheckBox = ctrl as CheckBox;
				}
			}

			// Maintenance Mode
			#region Authorisation(OPERATE MODE)

			IClientComponent boardComponent = ClientComponentsManager.GetComponent(_boardObj.ClassType);
			string componentType = boardComponent.GetType().ToString();

			// authorized to do the maintenance mode
			if (
				ClientComponentsManager.TheCurrentOperator.CanDo(boardComponent.GetType().ToString(),
																 LanneDex.CrossFire.Client.ClientComponentsFramework.
																 	 MaintenanceModeOnExecutor.MenuID,
																 _boardObj.ObjectKey)
				&&
				ClientComponentsManager.TheCurrentOperator.CanDo(boardComponent.GetType().ToString(),
																 LanneDex.CrossFire.Client.ClientComponentsFramework.
																 	 MaintenanceModeOffExecutor.MenuID,
																 _boardObj.ObjectKey))
			{
				// The maintenance checkbox is set from the board only when the operator may turn
				// the mode both on and off.
				maintenanceModeCheckBox = ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;

				if (maintenanceModeCheckBox != null)
				{
					// Enable the checkbox
					MaintenanceModeUtilities.EnableCheckBox(maintenanceModeCheckBox);

					_iStarPIM485BoardToolTip.SetToolTip(maintenanceModeCheckBox,
													 Properties.Resources.iStarBoardMaintenanceModeToolTipText);

					maintenanceModeCheckBox.Checked = _boardObj.MaintenanceMode;
				}
			}
			else
			{
				maintenanceModeCheckBox = ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
				if (maintenanceModeCheckBox != null)
				{
					maintenanceModeCheckBox.Checked = _boardObj.MaintenanceMode;
				}
				MaintenanceModeUtilities.DisableCheckBox(maintenanceModeCheckBox);
			}

			#endregion

			// Now try to find the object that's our
			// gateway controller.
			iStarController controllerObj = _boardObj.Controller as iStarController;
			if (controllerObj != null)
			{
				_controllerObject.Text = controllerObj.Name;
				// The board takes the controller's partition.
				_boardObj.PartitionID = controllerObj.PartitionID;
			}

			// Fill in the PIM number.
			_pimNumber.Text = _boardObj.SlotIndex.ToString(CultureInfo.InvariantCulture);

			_checkBoxWakeOnRadio.Checked = _boardObj.WakeOnRadio;
			if (_boardObj.BoardType == iSTARBoardTypes.DESFire || _boardObj.BoardType == iSTARBoardTypes.CtPIM485E)
			{
				_checkBoxWakeOnRadio.Enabled = false;
			}

			// The form's enabled box is found only by name in the Load loop above. This line
			// assumes it exists.
			_enabledCheckBox.Enabled = false;

			FillComboBox();

			// Fill the input page.
			FillInputPage();

			// We need to process the data grid view events ourselves
			_inputsDataGridView.CellEndEdit += CellEndEdit;

			// Set up grid display columns.
			InitializeDataGridView(_inputsDataGridView, _toolStripInputs, 1, true);

			_inputsDataGridView.CellContentClick += DataGridView_CellContentClick;
			_inputPage.Enter += DataGridViewPage_Enter;

			_toolStripButtonAllInputs.Tag = _inputsDataGridView;
			_toolStripButtonAllInputs.Click += ToolStripButtonSelectAll_Click;
			_toolStripButtonDeleteInputs.Tag = _inputsDataGridView;
			_toolStripButtonDeleteInputs.Click += ToolStripButtonDeselect_Click;

			// Fill the reader page.
			FillReaderPage();

			// We need to process the data grid view events ourselves.
			_readerDataGridView.CellContentClick += DataGridView_CellContentClick;

			_readerDataGridView.CellEndEdit += CellEndEdit;
			_readerPage.Enter += DataGridViewPage_Enter;

			// The 28 pixels leave room for the group box caption and border.
			_groupBoxReaders.Height = _readerDataGridView.Height + _toolStripReaders.Height + 28;

			_toolStripButtonAllReaders.Tag = _readerDataGridView;
			_toolStripButtonAllReaders.Click += ToolStripButtonSelectAll_Click;
			_toolStripButtonDeleteReaders.Tag = _readerDataGridView;
			_toolStripButtonDeleteReaders.Click += ToolStripButtonDeselect_Click;

			// DESFire boards take a single reader, so the bulk select buttons stay off.
			if (_boardObj.BoardType == iSTARBoardTypes.DESFire)
			{
				_toolStripButtonAllReaders.Enabled = false;
				_toolStripButtonDeleteReaders.Enabled = false;
			}

			// Set up text box events.
			TextBox tbName = _nameTextBox;
			tbName.Validated += IStarPIM485BoardNameChanged;

			//Update to max name length as per DB
			tbName.MaxLength = DefaultLengthNameColumn;

			// Update the Add All buttons
			_tabControl.SelectedIndexChanged += TabControl_SelectedIndexChanged;

			//If any reader gets deleted then call the function to make r/w check boxes enable
			_readerDataGridView.CellEndEdit += _readerDataGridView_CellEndEdit;
		}

		private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			CommonObjectUtilities.InitializeConfigureColumn(_inputsDataGridView.Rows,
											typeof(iStarInput),
											_boardObj.PartitionID,
											2);

			CommonObjectUtilities.InitializeConfigureColumn(_readerDataGridView.Rows,
											typeof(iStarPIM485Reader),
											_boardObj.PartitionID,
											2);

			_toolStripButtonAllInputs.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof (iStarInput),
													_boardObj.PartitionID);
			// Add All for readers also depends on the board not being DESFire.
			_toolStripButtonAllReaders.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof (iStarPIM485Reader),
														_boardObj.PartitionID) &&
												(_boardObj.BoardType != iSTARBoardTypes.DESFire);
			// Eligibility is recomputed on entering the reader tab because another board's readers
			// may have changed.
			if (_tabControl.SelectedTab == _readerPage)
			{
				SetGridItemSelections();
			}
		}

		// If any reader gets deleted then call the function to make r/w check boxes'
		// readOnly property false 
		void _readerDataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			SetGridItemSelections();
		}

		#region Grid Processing Routines

		/// <summary>
		/// This function resets the grid index and the tracking object for each rows added to the grid.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.DataGridViewRowsAddedEventArgs"/> instance containing the event data.</param>
		/// <remarks>
		/// We're using a shared event handler to reduce code.
		/// </remarks>
		private void DataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			ControlLibrary.DataGridView dataGridView = sender as ControlLibrary.DataGridView;
			Debug.Assert(dataGridView != null);
			// Only rows without a name and with a grid type get a default name. Inputs get
			// "Tamper-board", readers get "TypeN-board" with N as the 1-based row.
			if (dataGridView[3, e.RowIndex].Value == null && dataGridView.GridType != null)
			{
				// set the name of the object in the grid
				if (dataGridView == _inputsDataGridView)
				{
					dataGridView[3, e.RowIndex].Value =
						string.Format(CultureInfo.InvariantCulture, "{0}-{1}", Properties.Resources.Tamper, _boardObj.Name);
				}
				else
				{
					dataGridView[3, e.RowIndex].Value =
						string.Format(CultureInfo.InvariantCulture, "{0}{1}-{2}",
											CoreUtilities.GetTranslatedNameFromType(dataGridView.GridType),
											e.RowIndex + 1,
											_boardObj.Name);
				}
			}

			// Rebinds the grid to this board only when needed, so adding a row never leaves it
			// pointing at another object.
			if (dataGridView.DataObject != _boardObj)
			{
				dataGridView.DataObject = _boardObj;
			}
		}

		private void CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			// The index of the Configure column is 2
			if (e.ColumnIndex == 2)
			{
				bool bEnabled = true;
				// Any child that is added, updated or dirty locks the board type selector.
				// Changing type rebuilds the reader grid and would discard those pending children.
				foreach (IDataServiceObject obj in _boardObj.Container)
				{
					if ((obj.State == ObjectState.New) || (obj.State == ObjectState.Modified) || (obj.State == ObjectState.Modified))
					{
						bEnabled = false;
					}
				}

				_comboBoxPIMType.Enabled = bEnabled;
			}
		}

		private void ComboBoxPIMType_SelectedIndexChanged(object sender, EventArgs e)
		{
			_boardObj.BoardType = ((PIMBoardTypeComboBoxItem)_comboBoxPIMType.SelectedItem).BoardType;

			// We need to completely REINIT the Reader side of the spreadsheet
			_readerDataGridView.Rows.Clear();
			_readerDataGridView.Columns.Clear();
			_readerDataGridView.DisplayColumns.Clear();

			FillReaderPage();

			// complete the grid init
			_readerDataGridView.Initialized();

			if (_boardObj.BoardType == iSTARBoardTypes.DESFire)
			{
				// Remove the input page as they are not available for a NXT Reader (we hide it)
				_tabControl.TabPages.RemoveAt(1);

				// unhook the events associated with a PIM 485 Board
				_inputsDataGridView.CellEndEdit -= CellEndEdit;
				_inputsDataGridView.CellContentClick -= DataGridView_CellContentClick;
				_inputPage.Enter -= DataGridViewPage_Enter;

				// Unhook the toolbar button handlers
				_toolStripButtonAllInputs.Click -= ToolStripButtonSelectAll_Click;
				_toolStripButtonDeleteInputs.Click -= ToolStripButtonDeselect_Click;

				// Disable the readers toolbar button handlers.
				_toolStripButtonAllReaders.Enabled = false;
				_toolStripButtonDeleteReaders.Enabled = false;

				// DESFire and CtPIM485E boards never keep wake-on-radio, so it is cleared as well
				// as disabled.
				_checkBoxWakeOnRadio.Checked = false;
				_checkBoxWakeOnRadio.Enabled = false;
			}
			else
			{
				// Enable the readers toolbar button handlers.
				_toolStripButtonAllReaders.Enabled = true;
				_toolStripButtonDeleteReaders.Enabled = true;

				if (_boardObj.BoardType == iSTARBoardTypes.CtPIM485E)
				{
					_checkBoxWakeOnRadio.Checked = false;
					_checkBoxWakeOnRadio.Enabled = false;
				}
				else
				{
					_checkBoxWakeOnRadio.Enabled = true;
				}

				// Check that the tab already exists
				if (_tabControl.TabPages.Contains(_inputPage) == false)
				{
					// Put back at index 1 so the tab indexes used by AreDeviceNamesValid stay
					// valid.
					_tabControl.TabPages.Insert(1, _inputPage);

					// We need to TOTALLY REINIT the Inputs side of the spreadsheet
					_inputsDataGridView.Rows.Clear();
					_inputsDataGridView.Columns.Clear();
					_inputsDataGridView.DisplayColumns.Clear();

					FillInputPage();

					// We need to process the data grid view events ourselves
					_inputsDataGridView.CellEndEdit += CellEndEdit;

					// Set up grid display columns.
					InitializeDataGridView(_inputsDataGridView, _toolStripInputs, 1, true);

					_inputsDataGridView.CellContentClick += DataGridView_CellContentClick;
					_inputPage.Enter += DataGridViewPage_Enter;

					_toolStripButtonAllInputs.Tag = _inputsDataGridView;
					_toolStripButtonAllInputs.Click += ToolStripButtonSelectAll_Click;
					_toolStripButtonDeleteInputs.Tag = _inputsDataGridView;
					_toolStripButtonDeleteInputs.Click += ToolStripButtonDeselect_Click;

					// Complete the grid init
					_inputsDataGridView.Initialized();
				}
			}
		}

		private void DataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// We only care about clicks out of the leftmost column.
			if (e.ColumnIndex == 0 && e.RowIndex >= 0)
			{
				// See if the row has an object associated with it.
				DataGridView dataGridView = (sender as DataGridView);
				DataGridViewRow row = dataGridView.Rows[e.RowIndex];
				if (row.Tag != null)
				{
					// This row is a tracking object
					IDataServiceObject trackingObject = row.Tag as IDataServiceObject;
					if(trackingObject == null)
					{
						return;
					}
					// Rows marked for deletion cannot be opened.
					if(trackingObject.MarkForDeletion)
					{
						return;
					}
					// get an editor object
					IClientComponent editingComponent = ClientComponentsManager.GetComponent(trackingObject.GetType());
					if(editingComponent == null)
					{
						// no assigned client component
						return;
					}
					// Make sure the user has edit permissions.
					if(!ClientComponentsManager.TheCurrentOperator.CanDo(editingComponent.GetType().ToString(),
					                                                     "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor",
					                                                     trackingObject.ObjectKey))
					{
						return;
					}
					// Set up the data objects for editing.
					//	This may be a new object in which we need to fill the Controller and partitionID data members.
					if (trackingObject.State == ObjectState.New)
					{

						IDataServiceObject parent = _boardObj.Controller;
						iStarInput data = trackingObject as iStarInput;
						if(data != null)
						{
							data.Controller = parent;
							data.InputType = InputTypes.Input;
						}

						iStarPIM485Reader reader = trackingObject as iStarPIM485Reader;
						if(reader != null)
						{
							reader.Controller = parent;
							reader.ControllerClassType = typeof(iStarController);
						}
					}
					editingComponent.DataObjects.Add(trackingObject);
					ExecutorEventArgs editArgs = new ExecutorEventArgs();

					editArgs.ModelessForm = false;
					// The async call will only save if the user hit the OK button
					editArgs.SaveObjectOnClose = false;
					object dialogResultObject = editingComponent.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", editArgs);

					// If the user hit OK, make sure the displayed data is
					//	in synch with the data object. If the user cancelled, get
					//	rid of any children we may have added.
					if (dialogResultObject != null && (DialogResult)dialogResultObject == DialogResult.OK)
					{
						row.Cells[3].Value = trackingObject.Property["Name"].ToString();
					}
					else
					{
						// Cancel editing.
						DoCancel(trackingObject);
					}
				}
			}
		}

		#endregion Grid Processing Routines

		#region TextBox Processing. Eventr Handling

		private void IStarPIM485BoardNameChanged(object sender, EventArgs e)
		{
			string strNameText = _nameTextBox.Text;
			_boardObj.Name = strNameText;
			// Freshen the names in the object grid
			if (_boardObj.BoardType != iSTARBoardTypes.DESFire)
			{
				ResetNameColumn(_inputsDataGridView, strNameText);
			}

			ResetNameColumn(_readerDataGridView, strNameText);
		}

		#endregion TextBox Processing.

		private void ToolStripButtonSelectAll_Click(object sender, EventArgs e)
		{
			ToolStripButton btn = (ToolStripButton)sender;
			DataGridView curgrid = (DataGridView)btn.Tag;

			foreach (DataGridViewRow row in curgrid.Rows)
			{
				DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)row.Cells[2];

				// FormattedValue is used because Value may still be null on untouched rows.
				// Read-only rows are ineligible and left as they are.
				if (!(bool) cell.FormattedValue && !row.Cells[2].ReadOnly)
				{
					cell.Value = true;
				}
			}

			curgrid.RefreshEdit();

			//Simulate CellEndEdit event
			CellEndEdit(new object(), new DataGridViewCellEventArgs(2, 0));
		}

		private void ToolStripButtonDeselect_Click(object sender, EventArgs e)
		{
			ToolStripButton btn = (ToolStripButton)sender;
			DataGridView curgrid = (DataGridView)btn.Tag;

			foreach (DataGridViewRow row in curgrid.Rows)
			{
				DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)row.Cells[2];

				if ((bool)cell.FormattedValue && !row.Cells[2].ReadOnly) 
				{
					cell.Value = false;
				}
			}

			curgrid.RefreshEdit();

			//Simulate CellEndEdit event
			CellEndEdit((DataGridView)btn.Tag, new DataGridViewCellEventArgs(2, 0));
		}

		#region Pages. Event Handling

		private void DataGridViewPage_Enter(object sender, EventArgs e)
		{
			TabPage tabPage = sender as TabPage;
			if (tabPage != null)
			{
				// We have to set the current cell since it
				//	will not automatically re-focus on itself.
				foreach (Control control in tabPage.Controls)
				{
					GroupBox box = control as GroupBox;
					if (box != null)
					{
						foreach (Control gridControl in box.Controls)
						{
							DataGridView dataGridView = gridControl as DataGridView;
							if (dataGridView != null && dataGridView.Rows.Count > 0)
							{
								// The grid does not restore its current cell after a tab switch,
								// so it is set to the first cell.
								dataGridView.CurrentCell = dataGridView.Rows[0].Cells[0];
							}
						}
					}
				}
			}
		}

		private void DataGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
		{
			DataGridView dataGridView = sender as DataGridView;
			Debug.Assert(dataGridView != null);
			// Remove error text on a cell enter. We'll revalidate anyway.
			foreach (DataGridViewRow row in dataGridView.Rows)
			{
				// All row errors are cleared on cell entry. The next save validates again.
				row.ErrorText = string.Empty;
			}
		}

		#endregion Page. Event Handling

		#region Grid Selection Functions

		/// <summary>
		/// This routine resets a grids read-only status by checking the data associated
		/// with the grid then setting the grid accordingly.
		/// </summary>
		private void SetGridItemSelections()
		{
			// We need to completely reset the grid selections here because the underlying items
			// have changed
			ResetGrid(_readerDataGridView);

			// On these controller types the ranges are rebuilt from the boards on this port, not
			// from the controller's stored config.
			if (_controller.ControllerType == ControllerTypes.iStarUltra ||
				_controller.ControllerType == ControllerTypes.iSTARUltraMicro ||
				_controller.ControllerType == ControllerTypes.iSTARUltraSE ||
				_controller.ControllerType == ControllerTypes.iSTARUltraSEMicro ||
				_controller.ControllerType == ControllerTypes.FlexUltraLE ||
				_controller.ControllerType == ControllerTypes.FlexUltra)
			{
				UpdateEligibleReadersIstarUltra();
			}
			else
			{
				int[] pimReaderConfiguration = _controller.iStarPIM485ReaderConfig;
				SetIneligibleGridRanges(pimReaderConfiguration);
			}
		}

		/// <summary>
		/// Updates the eligible readers.
		/// </summary>
		private void UpdateEligibleReadersIstarUltra()
		{
			// See if the reader count is maxed out.
			if (Validation.ReadersMaxedOutOniStar(_boardObj))
			{
				// Yes, nothing to do...
				HardwareGridUtilities.MakeAllUnusedGridRowsIneligible(_readerDataGridView);
				return;
			}
			int[] pimReaderConfiguration = GetPimReaderConfigurationOnPort();
			SetIneligibleGridRanges(pimReaderConfiguration);
		}

		private int[] GetPimReaderConfigurationOnPort()
		{
			// The board's aggregate is the port object. Its container holds every PIM board
			// sharing that port.
			IiStarBoard boardObject = _boardObj.Aggregate as IiStarBoard;
			// One entry per PIM slot (16). Slots whose boards have no readers stay 0, which
			// SetIneligibleGridRanges treats as empty.
			int[] pimReaderConfiguration = new int[16];
			// Get the boards on this port.
			foreach (IDataServiceObject obj in boardObject.Container)
			{
				// If this is a PIM485Board object...
				if (obj is iStarPIM485Board)
				{
					iStarPIM485Board boardObj = obj as iStarPIM485Board;
					// 17 is above any reader slot, so the first reader found always replaces it.
					int minReader = 17;
					int maxReader = 0;
					foreach (IDataServiceObject child in boardObj.Container)
					{
						if (child is iStarPIM485Reader)
						{
							iStarPIM485Reader reader = child as iStarPIM485Reader;
							if (reader.SlotIndex > maxReader)
							{
								maxReader = reader.SlotIndex;
							}
							if (reader.SlotIndex < minReader)
							{
								minReader = reader.SlotIndex;
							}
						}
					}
					// Still false when a board has no readers (17 > 0), which leaves its entry at
					// 0 rather than storing a bogus range.
					if (maxReader >= minReader)
					{
						pimReaderConfiguration[boardObj.SlotIndex - 1] = ((maxReader & 0xff) << 8) | (minReader & 0xff);
					}
				}
			}
			return pimReaderConfiguration;
		}

		/// <summary>
		/// Update the total reader range mapping. Use vars for clarity.
		/// </summary>
		private void SetIneligibleGridRanges(int[] pimReaderConfiguration)
		{
			// SlotIndex is 1-based and must be between 1 and the array length.
			int boardIndex = _boardObj.SlotIndex - 1;
			int boardConfig = pimReaderConfiguration[boardIndex];
			int minBoardReaderIndex = boardConfig & 0x00ff;
			int maxBoardReaderindex = (boardConfig & 0xff00) >> 8;

			// Get the other boards.
			for (int i = 0; i < pimReaderConfiguration.GetLength(0); i++)
			{
				if (boardIndex != i)
				{
					// Get max/min of active boards.
					int config = pimReaderConfiguration[i];
					// The low byte (first reader slot of the other board) is read into
					// maxReaderIndex and the high byte (last slot) into minReaderIndex. The loop
					// below runs from the first of these to the second.
					int maxReaderIndex = config & 0x00ff;
					int minReaderIndex = (config & 0xff00) >> 8;

					// A zero low byte marks a slot with no readers, so nothing is blocked for it.
					if (maxReaderIndex > 0)
					{
						// When this board has readers and its last slot lies below the other
						// board's first slot, everything from that first slot through 16 is
						// blocked. This board can then only grow downward.
						if (maxBoardReaderindex > 0 && maxBoardReaderindex < maxReaderIndex)
						{
							minReaderIndex = 16;
						}

						// When this board's first slot lies above the other board's last slot,
						// everything from 1 through that last slot is blocked. For example, if
						// this board starts at 9 and the other ends at 6, rows 1–6 become
						// ineligible.
						if (minBoardReaderIndex > minReaderIndex)
						{
							maxReaderIndex = 1;
						}

						// Capped at RowCount because the grid can have 8 or 10 rows while slots
						// run to 16. Slot numbers are 1-based, hence row - 1.
						for (int row = maxReaderIndex; row <= minReaderIndex && row <= _readerDataGridView.RowCount; row++)
						{
							HardwareGridUtilities.SetGridRowEligibilty(_readerDataGridView.Rows[row - 1], false);
						}
					}
				}
			}
		}

		/// <summary>
		/// Zeros out the grid
		/// </summary>
		/// <param name="dgv"> The data grid view.</param>
		private void ResetGrid(ControlLibrary.DataGridView dgv)
		{
			if (dgv != null)
			{
				if (dgv.Rows != null && dgv.Rows.Count > 0)
				{
					for (int x = 0; x < dgv.Rows.Count; x++)
					{
						HardwareGridUtilities.SetGridRowEligibilty(dgv.Rows[x], true);
					}
				}
			}
		}

		#endregion Grid Selection Functions

		#region Cell Processing Functions

		/// <summary>
		/// Reset the data grid view against the device name.
		/// </summary>
		/// <param name="dataGridView">The data grid view.</param>
		private void ResetNameColumn(ControlLibrary.DataGridView dataGridView, string strName)
		{
			DataGridViewRowCollection rows = dataGridView.Rows;

			string strObjectType = CoreUtilities.GetTranslatedNameFromType(dataGridView.GridType);
			// If the translated type name contains a dash, the search for the name separator
			// starts after the type name, so its own dash is not taken as the separator. Otherwise
			// the search starts at 0.
			int iDashIndex = strObjectType.IndexOf('-') > 0 ? strObjectType.Length : 0;

			for (int x = 0; x < rows.Count; x++)
			{
				// Don't mess with existing objects.
				DataGridViewRow row = rows[x];
				// Rows with a Tag are existing objects whose names the operator owns. Only
				// generated default names are rewritten.
				if (row.Tag != null)
				{
					continue;
				}
				if (row.Cells[3].Value == null)
				{
					continue;
				}
				string strText = row.Cells[3].Value.ToString();
				int iSeparator = strText.Length >= iDashIndex ? strText.IndexOf('-', iDashIndex) : -1;
				if (iSeparator < 0)
				{
					continue;
				}
				// Keeps the prefix before the separator dash, such as "Reader3", and swaps in the
				// new board name after it.
				string iLevel = strText.Substring(0, iSeparator);
				string strNewName = string.Format(CultureInfo.InvariantCulture, "{0}-{1}", iLevel, strName);
				if (strNewName.Length <= DefaultLengthNameColumn)
				{
					row.Cells[3].Value = strNewName;
				}
				else
				{
					// Overlong names are cut to 199 characters.
					row.Cells[3].Value = strNewName.Substring(0, 199);
				}
			}
		}

		#endregion Cell Processing Functions

		#region General Functions

		/// <summary>
		/// Removes new objects established by the CellContent.
		/// </summary>
		private void DoCancel(IDataServiceObject dataObject)
		{
			// Walks backwards so RemoveAt does not shift the indexes still to be visited.
			for (int x = dataObject.Container.Count - 1; x >= 0; x--)
			{
				// Only objects added in this session are removed. Saved children stay.
				if (dataObject.Container[x].State == ObjectState.New)
				{
					// Remove the data object.
					dataObject.Container.RemoveAt(x);
				}
			}
		}

		/// <summary>
		/// Validates that the valid names for I/O are present
		/// </summary>
		/// <param name="args">The EventArgs</param>
		/// <param name="dgv">The DataGridView</param>
		/// <param name="tabIndex">The tab index to where the control should be directed to if error</param>
		/// <returns>True, if the valid names for I/O are present, otherwise false</returns>
		private bool AreDeviceNamesValid(SaveObjectEventArgs args, ControlLibrary.DataGridView dgv, int tabIndex)
		{
			foreach (DataGridViewRow dr in dgv.Rows)
			{
				DataGridViewCell dgvCell = dr.Cells[3];

				// A whitespace-only name counts as missing.
				if (dgvCell.Value != null && ((string)dgvCell.Value).Trim().Length > 0)
				{
					dr.ErrorText = string.Empty;
				}
				else
				{
					DataGridViewCheckBoxCell dgvcCell = dr.Cells[2] as DataGridViewCheckBoxCell;
					if (dgvcCell != null)
					{
						bool cellValue = Convert.ToBoolean(dgvcCell.FormattedValue);
						if (cellValue)
						{
							dr.ErrorText = Properties.Resources.iSTARBoardEditControlDeviceName;
							// Jumps to the tab holding the offending grid so the row error is
							// visible. Index 1 is inputs and 2 is readers while all three tabs are
							// shown.
							_tabControl.SelectedIndex = tabIndex;
							args.CancelArgs.Cancel = true;
							// Stops at the first configured row with an empty name. Unconfigured
							// rows may keep empty names.
							break;
						}
					}
				}
			}

			// Reads the shared cancel flag, so a cancel set elsewhere before this call also makes
			// the method return false.
			return !args.CancelArgs.Cancel;
		}

		/// <summary>
		/// to initialize the gridview per board type
		/// </summary>
		private void InitializeDataGridView(ControlLibrary.DataGridView dataGridView, ToolStrip toolStrip, int numRows, bool bShowTemplate)
		{
			int[] widths;
			if (bShowTemplate)
			{
				// Relative column widths: edit, type or index, configure, name, template. The
				// reader grid has no template column, so its name column takes the extra space.
				widths = new int[] { 2, 3, 3, 8, 4 };
			}
			else
			{
				widths = new int[] { 2, 4, 3, 11, 0 };
			}
			// Set up grid display columns.
			dataGridView.GridRows = numRows;
			dataGridView.RowHeadersVisible = true;

			// Edit column
			SelectionColumn columnEdit = new SelectionColumn(SelectionColumnGridColType.mcgctEdit,
				Properties.Resources.Edit,
				 "",
				widths[0], 20);
			dataGridView.DisplayColumns.Add(columnEdit);

			// Input read name
			SelectionColumn column;
			if (dataGridView == _inputsDataGridView)
			{
				column = new SelectionColumn(SelectionColumnGridColType.mcgctEnum, Properties.Resources.InputType, "SlotIndex", widths[1], 20);
				// The input grid has a single Tamper row, which is given the value -1.
				column.GridValues.Add(new GridValue(Properties.Resources.Tamper, -1));
			}
			else
			{
				column = new SelectionColumn(SelectionColumnGridColType.mcgctIndex, Properties.Resources.Index, "SlotIndex", widths[1], 20);
				// Reader indexes are shown 1-based to match reader SlotIndex.
				column.IndexStartingValue = 1;
			}
			dataGridView.DisplayColumns.Add(column);

			// Configure column
			column = new SelectionColumn(SelectionColumnGridColType.mcgctToggle, Properties.Resources.Configured,
						   "", widths[2], 20);
			dataGridView.DisplayColumns.Add(column);

			// Device Name
			column = new SelectionColumn(SelectionColumnGridColType.mcgctString, Properties.Resources.Name, "Name", widths[3], 20);
			dataGridView.DisplayColumns.Add(column);
			// Template Library column
			if (bShowTemplate)
			{
				column = new SelectionColumn(SelectionColumnGridColType.mcgctTable, Properties.Resources.Template, "", widths[4], 20);
				// The template list is limited to templates for iStar controllers.
				column.WhereClause = "ControllerClassType = ?";
				object[] whereArgs = new object[1];
				whereArgs[0] = typeof(iStarController).ToString();
				column.WhereArgs = whereArgs;
				dataGridView.DisplayColumns.Add(column);
			}
			// This runs on every call, so each call adds another RowsAdded subscription.
			dataGridView.RowsAdded += DataGridView_RowsAdded;
		}

		private void FillComboBox()
		{
			_comboBoxPIMType.Items.Clear();

			_comboBoxPIMType.Items.Add(new PIMBoardTypeComboBoxItem(LanneDex.CrossFire.Common.Shared.Utilities.GetEnumTranslatedValue(iSTARBoardTypes.PIM485), iSTARBoardTypes.PIM485));
			_comboBoxPIMType.Items.Add(new PIMBoardTypeComboBoxItem(LanneDex.CrossFire.Common.Shared.Utilities.GetEnumTranslatedValue(iSTARBoardTypes.DESFire), iSTARBoardTypes.DESFire));
			_comboBoxPIMType.Items.Add(new PIMBoardTypeComboBoxItem(LanneDex.CrossFire.Common.Shared.Utilities.GetEnumTranslatedValue(iSTARBoardTypes.CtPIM485E), iSTARBoardTypes.CtPIM485E));
			_comboBoxPIMType.Items.Add(new PIMBoardTypeComboBoxItem(LanneDex.CrossFire.Common.Shared.Utilities.GetEnumTranslatedValue(iSTARBoardTypes.iStarDual), iSTARBoardTypes.iStarDual));

			// Set the PIM type selector to the current type
			switch (_boardObj.PIM485LockType)
			{
				case iSTARBoardTypes.PIM485:
					_comboBoxPIMType.SelectedIndex = 0;
					break;

				case iSTARBoardTypes.DESFire:
					_comboBoxPIMType.SelectedIndex = 1;
					break;

				case iSTARBoardTypes.CtPIM485E:
					_comboBoxPIMType.SelectedIndex = 2;
					break;

				case iSTARBoardTypes.iStarDual:
					_comboBoxPIMType.SelectedIndex = 3;
					break;

				default:
					_comboBoxPIMType.SelectedIndex = 0;
					break;
			}

			//Add the handler as late as possible to make sure that the GUI is completely loaded
			_comboBoxPIMType.SelectedIndexChanged += ComboBoxPIMType_SelectedIndexChanged;

			// A board with children cannot change type, because the grids depend on it.
			if (_boardObj.Container.Count > 0)
			{
				_comboBoxPIMType.Enabled = false;
			}
		}

		private void FillInputPage()
		{
			_inputsDataGridView.GridType = typeof(iStarInput);
			_inputsDataGridView.DataObject = _boardObj;

			// We don't need an input page for a NXT Reader (DESFire), remove it!
			if (_boardObj.BoardType == iSTARBoardTypes.DESFire)
			{
				// Assumes the input page still sits at index 1. Removing it again when it is
				// already gone would remove the reader page.
				_tabControl.TabPages.RemoveAt(1);
			}
		}

		private void FillReaderPage()
		{
			//By default we support 16 readers
			int iMaxReaders = 16;
			//We have to support 8 readers if the controller is an old F-Ultra or MICRO!
			if (_controller.ControllerType == ControllerTypes.FlexUltra ||
					_controller.ControllerType == ControllerTypes.FlexUltraLE)

			{
				// Older Flex Ultra controllers without 16-reader support take only 8 readers.
				if (_controller.Ultra16Reader == false)
				{
					iMaxReaders = 8;
					// Each row is 22 pixels, plus the header and a 3-pixel border. For example, 8
					// rows give 176 + header + 3.
					_readerDataGridView.Height = iMaxReaders * 22 + _readerDataGridView.ColumnHeadersHeight + 3;
				}
			}
			//Resize Datagridview if pim485NXT is selected
			if (_comboBoxPIMType.SelectedIndex == 3)
			{
				iMaxReaders = 10;
				_readerDataGridView.Height = iMaxReaders * 22 + _readerDataGridView.ColumnHeadersHeight + 3;
			}

			_readerDataGridView.GridType = typeof(iStarPIM485Reader);
			_readerDataGridView.DataObject = _boardObj;
			InitializeDataGridView(_readerDataGridView, _toolStripReaders, iMaxReaders, false);
		}
		#endregion General Functions

		#endregion Private Member functions

		#region IDisposable implementation

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			// Handlers are removed regardless of the disposing flag.
			_inputsDataGridView.CellEndEdit -= CellEndEdit;
			_inputsDataGridView.CellContentClick -= DataGridView_CellContentClick;
			_inputPage.Enter -= DataGridViewPage_Enter;

			_toolStripButtonAllInputs.Click -= ToolStripButtonSelectAll_Click;
			_toolStripButtonDeleteInputs.Click -= ToolStripButtonDeselect_Click;

			_readerDataGridView.CellContentClick -= DataGridView_CellContentClick;
			_readerDataGridView.CellEndEdit -= CellEndEdit;
			_readerPage.Enter -= DataGridViewPage_Enter;

			_toolStripButtonAllReaders.Click -= ToolStripButtonSelectAll_Click;
			_toolStripButtonDeleteReaders.Click -= ToolStripButtonDeselect_Click;

			base.Dispose(disposing);
		}

		#endregion IDisposable implementation

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IStarPIM485BoardEditControl));
			this._tabControl = new System.Windows.Forms.TabControl();
			this._generalPage = new System.Windows.Forms.TabPage();
			this.labelPimWarning = new System.Windows.Forms.Label();
			this._groupBoxGeneral = new System.Windows.Forms.GroupBox();
			this._comboBoxPIMType = new System.Windows.Forms.ComboBox();
			this._labelPIMType = new System.Windows.Forms.Label();
			this._pimNumber = new ControlLibrary.TextBox();
			this._controllerObject = new ControlLibrary.TextBox();
			this.labelPIMNumber = new System.Windows.Forms.Label();
			this._labelController = new System.Windows.Forms.Label();
			this._inputPage = new System.Windows.Forms.TabPage();
			this._groupBoxInputs = new System.Windows.Forms.GroupBox();
			this._toolStripInputs = new System.Windows.Forms.ToolStrip();
			this._toolStripButtonAllInputs = new System.Windows.Forms.ToolStripButton();
			this._toolStripButtonDeleteInputs = new System.Windows.Forms.ToolStripButton();
			this._inputsDataGridView = new ControlLibrary.DataGridView();
			this._readerPage = new System.Windows.Forms.TabPage();
			this._groupBoxReaders = new System.Windows.Forms.GroupBox();
			this._toolStripReaders = new System.Windows.Forms.ToolStrip();
			this._toolStripButtonAllReaders = new System.Windows.Forms.ToolStripButton();
			this._toolStripButtonDeleteReaders = new System.Windows.Forms.ToolStripButton();
			this._readerDataGridView = new ControlLibrary.DataGridView();
			this._iStarPIM485BoardBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this._iStarPIM485BoardErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this._iStarPIM485BoardHelpProvider = new System.Windows.Forms.HelpProvider();
			this._iStarPIM485BoardToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this._checkBoxWakeOnRadio = new System.Windows.Forms.CheckBox();
			this._tabControl.SuspendLayout();
			this._generalPage.SuspendLayout();
			this._groupBoxGeneral.SuspendLayout();
			this._inputPage.SuspendLayout();
			this._groupBoxInputs.SuspendLayout();
			this._toolStripInputs.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._inputsDataGridView)).BeginInit();
			this._readerPage.SuspendLayout();
			this._groupBoxReaders.SuspendLayout();
			this._toolStripReaders.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._readerDataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._iStarPIM485BoardBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._iStarPIM485BoardErrorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// _tabControl
			// 
			this._tabControl.Controls.Add(this._generalPage);
			this._tabControl.Controls.Add(this._inputPage);
			this._tabControl.Controls.Add(this._readerPage);
			resources.ApplyResources(this._tabControl, "_tabControl");
			this._tabControl.Name = "_tabControl";
			this._tabControl.SelectedIndex = 0;
			this._tabControl.SelectedIndexChanged += new System.EventHandler(this.TabControl_SelectedIndexChanged);
			// 
			// _generalPage
			// 
			this._generalPage.Controls.Add(this.labelPimWarning);
			this._generalPage.Controls.Add(this._groupBoxGeneral);
			resources.ApplyResources(this._generalPage, "_generalPage");
			this._generalPage.Name = "_generalPage";
			this._generalPage.UseVisualStyleBackColor = true;
			// 
			// labelPimWarning
			// 
			resources.ApplyResources(this.labelPimWarning, "labelPimWarning");
			this.labelPimWarning.Name = "labelPimWarning";
			// 
			// _groupBoxGeneral
			// 
			this._groupBoxGeneral.Controls.Add(this._checkBoxWakeOnRadio);
			this._groupBoxGeneral.Controls.Add(this.label1);
			this._groupBoxGeneral.Controls.Add(this._comboBoxPIMType);
			this._groupBoxGeneral.Controls.Add(this._labelPIMType);
			this._groupBoxGeneral.Controls.Add(this._pimNumber);
			this._groupBoxGeneral.Controls.Add(this._controllerObject);
			this._groupBoxGeneral.Controls.Add(this.labelPIMNumber);
			this._groupBoxGeneral.Controls.Add(this._labelController);
			resources.ApplyResources(this._groupBoxGeneral, "_groupBoxGeneral");
			this._groupBoxGeneral.Name = "_groupBoxGeneral";
			this._groupBoxGeneral.TabStop = false;
			// 
			// _comboBoxPIMType
			// 
			this._comboBoxPIMType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._comboBoxPIMType.FormattingEnabled = true;
			resources.ApplyResources(this._comboBoxPIMType, "_comboBoxPIMType");
			this._comboBoxPIMType.Name = "_comboBoxPIMType";
			this._iStarPIM485BoardToolTip.SetToolTip(this._comboBoxPIMType, resources.GetString("_comboBoxPIMType.ToolTip"));
			// 
			// _labelPIMType
			// 
			resources.ApplyResources(this._labelPIMType, "_labelPIMType");
			this._labelPIMType.Name = "_labelPIMType";
			this._iStarPIM485BoardHelpProvider.SetShowHelp(this._labelPIMType, ((bool)(resources.GetObject("_labelPIMType.ShowHelp"))));
			// 
			// _pimNumber
			// 
			resources.ApplyResources(this._pimNumber, "_pimNumber");
			this._pimNumber.Name = "_pimNumber";
			this._pimNumber.ReadOnly = true;
			// 
			// _controllerObject
			// 
			resources.ApplyResources(this._controllerObject, "_controllerObject");
			this._controllerObject.Name = "_controllerObject";
			this._controllerObject.ReadOnly = true;
			// 
			// labelPIMNumber
			// 
			resources.ApplyResources(this.labelPIMNumber, "labelPIMNumber");
			this.labelPIMNumber.Name = "labelPIMNumber";
			// 
			// _labelController
			// 
			resources.ApplyResources(this._labelController, "_labelController");
			this._labelController.Name = "_labelController";
			// 
			// _inputPage
			// 
			this._inputPage.BackColor = System.Drawing.Color.Transparent;
			this._inputPage.Controls.Add(this._groupBoxInputs);
			resources.ApplyResources(this._inputPage, "_inputPage");
			this._inputPage.Name = "_inputPage";
			this._inputPage.UseVisualStyleBackColor = true;
			// 
			// _groupBoxInputs
			// 
			this._groupBoxInputs.Controls.Add(this._toolStripInputs);
			this._groupBoxInputs.Controls.Add(this._inputsDataGridView);
			resources.ApplyResources(this._groupBoxInputs, "_groupBoxInputs");
			this._groupBoxInputs.Name = "_groupBoxInputs";
			this._groupBoxInputs.TabStop = false;
			// 
			// _toolStripInputs
			// 
			this._toolStripInputs.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this._toolStripInputs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this._toolStripButtonAllInputs,
			this._toolStripButtonDeleteInputs});
			resources.ApplyResources(this._toolStripInputs, "_toolStripInputs");
			this._toolStripInputs.Name = "_toolStripInputs";
			this._toolStripInputs.TabStop = true;
			// 
			// _toolStripButtonAllInputs
			// 
			resources.ApplyResources(this._toolStripButtonAllInputs, "_toolStripButtonAllInputs");
			this._toolStripButtonAllInputs.Name = "_toolStripButtonAllInputs";
			// 
			// _toolStripButtonDeleteInputs
			// 
			resources.ApplyResources(this._toolStripButtonDeleteInputs, "_toolStripButtonDeleteInputs");
			this._toolStripButtonDeleteInputs.Name = "_toolStripButtonDeleteInputs";
			// 
			// _inputsDataGridView
			// 
			this._inputsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			resources.ApplyResources(this._inputsDataGridView, "_inputsDataGridView");
			this._inputsDataGridView.Name = "_inputsDataGridView";
			// 
			// _readerPage
			// 
			this._readerPage.Controls.Add(this._groupBoxReaders);
			resources.ApplyResources(this._readerPage, "_readerPage");
			this._readerPage.Name = "_readerPage";
			this._readerPage.UseVisualStyleBackColor = true;
			// 
			// _groupBoxReaders
			// 
			this._groupBoxReaders.Controls.Add(this._toolStripReaders);
			this._groupBoxReaders.Controls.Add(this._readerDataGridView);
			resources.ApplyResources(this._groupBoxReaders, "_groupBoxReaders");
			this._groupBoxReaders.Name = "_groupBoxReaders";
			this._groupBoxReaders.TabStop = false;
			// 
			// _toolStripReaders
			// 
			this._toolStripReaders.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this._toolStripReaders.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this._toolStripButtonAllReaders,
			this._toolStripButtonDeleteReaders});
			resources.ApplyResources(this._toolStripReaders, "_toolStripReaders");
			this._toolStripReaders.Name = "_toolStripReaders";
			this._toolStripReaders.TabStop = true;
			// 
			// _toolStripButtonAllReaders
			// 
			resources.ApplyResources(this._toolStripButtonAllReaders, "_toolStripButtonAllReaders");
			this._toolStripButtonAllReaders.Name = "_toolStripButtonAllReaders";
			// 
			// _toolStripButtonDeleteReaders
			// 
			resources.ApplyResources(this._toolStripButtonDeleteReaders, "_toolStripButtonDeleteReaders");
			this._toolStripButtonDeleteReaders.Name = "_toolStripButtonDeleteReaders";
			// 
			// _readerDataGridView
			// 
			this._readerDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			resources.ApplyResources(this._readerDataGridView, "_readerDataGridView");
			this._readerDataGridView.Name = "_readerDataGridView";
			this._readerDataGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_CellEnter);
			// 
			// _iStarPIM485BoardErrorProvider
			// 
			this._iStarPIM485BoardErrorProvider.ContainerControl = this;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			this._iStarPIM485BoardHelpProvider.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
			// 
			// _checkBoxWakeOnRadio
			// 
			resources.ApplyResources(this._checkBoxWakeOnRadio, "_checkBoxWakeOnRadio");
			this._checkBoxWakeOnRadio.Name = "_checkBoxWakeOnRadio";
			this._checkBoxWakeOnRadio.UseVisualStyleBackColor = true;
			// 
			// IStarPIM485BoardEditControl
			// 
			this.Controls.Add(this._tabControl);
			this.Name = "IStarPIM485BoardEditControl";
			resources.ApplyResources(this, "$this");
			this._tabControl.ResumeLayout(false);
			this._generalPage.ResumeLayout(false);
			this._generalPage.PerformLayout();
			this._groupBoxGeneral.ResumeLayout(false);
			this._groupBoxGeneral.PerformLayout();
			this._inputPage.ResumeLayout(false);
			this._groupBoxInputs.ResumeLayout(false);
			this._groupBoxInputs.PerformLayout();
			this._toolStripInputs.ResumeLayout(false);
			this._toolStripInputs.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._inputsDataGridView)).EndInit();
			this._readerPage.ResumeLayout(false);
			this._groupBoxReaders.ResumeLayout(false);
			this._groupBoxReaders.PerformLayout();
			this._toolStripReaders.ResumeLayout(false);
			this._toolStripReaders.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._readerDataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._iStarPIM485BoardBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._iStarPIM485BoardErrorProvider)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion Component Designer generated code
	}
}
