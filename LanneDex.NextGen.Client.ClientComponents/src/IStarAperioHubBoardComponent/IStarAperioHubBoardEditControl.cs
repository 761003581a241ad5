namespace LanneDex.NextGen.Client.ClientComponents.IStarAperioHubBoardComponent
{
	using ClientUtilities;
	using LanneDex.CrossFire.Client.ClientComponentsFramework;
	using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
	using LanneDex.CrossFire.Common.Misc;
	using LanneDex.CrossFire.Common.Shared;
	using LanneDex.NextGen.Common.SecurityObjects;
	using LanneDex.NextGen.Common.SecurityObjectDefinitions;
	using System;
	using System.Globalization;
	using System.Resources;
	using System.Windows.Forms;

	/// <summary>
	/// Generated from IClientComponentEditControl class template.
	/// </summary>
	public partial class IStarAperioHubBoardEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="IStarAperioHubBoardEditControl" /> class.
		/// </summary>
		public IStarAperioHubBoardEditControl()
		{
			this.InitializeComponent();
			this.Load += this.IStarAperioHubBoardEditControl_Load;
		}

		private void IStarAperioHubBoardEditControl_Load(object sender, EventArgs e)
		{
			// The board's controller is read before the tabs are built because the partition
			// copied from it here is what ShouldGridBeReadOnly later receives for both grids.
			this._switch = this._boardObj.Controller as iStarController;

			if (this._switch != null)
			{
				this.textBoxController.Text = this._switch.Name;
				this._boardObj.PartitionID = this._switch.PartitionID;
			}

			this.textBoxCommunicationStatus.LiveData = true;

			this.InitializeGeneralTab();

			// The grid's DataObject must be set before its tab is initialized, because
			// InitializeHardwareGridColumns only calls Initialized() when DataObject is not null.
			this.dataGridViewReaders.DataObject = this._boardObj;

			this.InitializeReadersTab();

			this.dataGridViewInputs.DataObject = this._boardObj;

			this.InitializeInputsTab();
			
			this.comboBoxHUBType.SelectedIndexChanged += new EventHandler(this.comboBoxHUBType_SelectedIndexChanged);

			// Maintenance mode needs both the "on" and the "off" permission for this board;
			// holding only one of them leaves the checkbox disabled, so an operator can never
			// switch the mode one way and get stuck.
			var component = ClientComponentsManager.GetComponent(this._boardObj.ClassType);

			if (ClientComponentsManager.TheCurrentOperator.CanDo(component.GetType().ToString(), MaintenanceModeOnExecutor.MenuID, this._boardObj.ObjectKey) &&
				ClientComponentsManager.TheCurrentOperator.CanDo(component.GetType().ToString(), MaintenanceModeOffExecutor.MenuID, this._boardObj.ObjectKey))
			{
				// The checkbox lives on the parent form, not on this control, so the lookup needs
				// ParentForm to exist, which holds by the time Load runs. If it is not found, the
				// permitted branch skips it.
				this.maintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;

				if (this.maintenanceModeCheckBox != null)
				{
					MaintenanceModeUtilities.EnableCheckBox(this.maintenanceModeCheckBox);
					this.toolTip1.SetToolTip(this.maintenanceModeCheckBox, Properties.Resources.AperioHubMaintenanceModeToolTipText);
					this.maintenanceModeCheckBox.Checked = this._boardObj.MaintenanceMode;
				}
			}
			else
			{
				// Unlike the permitted branch, this path passes the lookup result on without a
				// null check.
				this.maintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
				MaintenanceModeUtilities.DisableCheckBox(this.maintenanceModeCheckBox);
				this.maintenanceModeCheckBox.Checked = this._boardObj.MaintenanceMode;
			}

			nameTextBox = this.ParentForm.Controls["nameTextBox"] as TextBox;
			// The name is limited to 85 characters. Validated then pushes the name into the
			// hub-name column of both grids, so child rows follow a rename before save.
			nameTextBox.MaxLength = 85;
			nameTextBox.Validated += this.AperioHubBoardNameChanged;
		}

		private void AperioHubBoardNameChanged(object sender, EventArgs e)
		{
			HardwareGridUtilities.ResetHubNameColumn(this.dataGridViewInputs, nameTextBox.Text);
			HardwareGridUtilities.ResetHubNameColumn(this.dataGridViewReaders, nameTextBox.Text);
		}

		private void comboBoxHUBType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Changing hub type only clears the flag; the reader grid keeps its current row count
			// until it is built again.
			if (this._readersInitialized)
			{
                this._readersInitialized = false;
			}
		}

		private void InitializeGeneralTab()
		{
			this.comboBoxHUBType.Items.Add(Utilities.GetEnumTranslatedValue(HubTypeValues.External));
			this.comboBoxHUBType.Items.Add(Utilities.GetEnumTranslatedValue(HubTypeValues.Aperio));

			if (this._boardObj.State == ObjectState.New)
			{
				// The combo items are added in the order External, Aperio, so the enum value
				// doubles as the item index. Adding, removing or reordering the items above breaks
				// this cast and the one in Saving.
				this.comboBoxHUBType.SelectedIndex = (int)HubTypeValues.Aperio;
			}
			else
			{
				this.comboBoxHUBType.SelectedIndex = (int)this._boardObj.HubType;
				// A saved hub keeps its type, so the combo is locked; only a new board can pick
				// External or Aperio.
				this.comboBoxHUBType.Enabled = false;
			}

			// set slot index as hub address
			this.textBoxHubAddress.Text = this._boardObj.SlotIndex.ToString();

			this.textBoxProductVersion.LiveData = true;
			this.textBoxFirmwareVersion.LiveData = true;
			this.textBoxCommunicationStatus.LiveData = true;
		}

		private void InitializeReadersTab()
		{
			// Reader slots depend on hub type: an Aperio hub gets a grid of 8 readers and an
			// External hub gets 1. This reads the index chosen in InitializeGeneralTab, so that
			// method must run first.
			if (this.comboBoxHUBType.SelectedIndex == (int)HubTypeValues.Aperio)
			{
				HardwareGridUtilities.InitializeHardwareGrid(this.dataGridViewReaders, typeof(iSTARAperioReader), 8, true, HardwareGridUtilities.DataGridView_RowsAdded, HardwareGridUtilities.DataGridView_CellContentClick);
			}
			else if (this.comboBoxHUBType.SelectedIndex == (int)HubTypeValues.External)
			{
				HardwareGridUtilities.InitializeHardwareGrid(this.dataGridViewReaders, typeof(iSTARAperioReader), 1, true, HardwareGridUtilities.DataGridView_RowsAdded, HardwareGridUtilities.DataGridView_CellContentClick);
			}

			HardwareGridUtilities.InitializeHardwareGridColumns(this.dataGridViewReaders, 1, false);
			HardwareGridUtilities.InitializeToolbarButtons(this.toolStripButtonCreateReaders, this.toolStripButtonDeleteReaders, this.dataGridViewReaders);
			HardwareGridUtilities.ShouldGridBeReadOnly(ref this.dataGridViewReaders, typeof(iSTARAperioReader), this._boardObj.PartitionID);
		}

		private void DataGridViewHubBoardSpecialInputs_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			DataGridView gridView = sender as DataGridView;
			string currentValue = string.Empty;

			const int RowIndex = 0;
			// Only the first row of the inputs grid is the special communication-failure input. It
			// gets the CommFail label, and every other row gets an empty label. Column 3 is then
			// named by the format resource from that label and the board name.
			bool isNewRow = e.RowIndex == RowIndex ? true : false;
			if (isNewRow)
			{
				currentValue = Properties.Resources.CommFail;
			}
			else
			{
				currentValue = string.Empty;
			}

			gridView[1, e.RowIndex].Value = currentValue;
			gridView[3, e.RowIndex].Value = string.Format(CultureInfo.InvariantCulture, Properties.Resources.IStarNamedChildNameFormat, currentValue, this._boardObj.Name);
		}

		/// <summary>
		/// Initializes the grid.
		/// </summary>
		/// <param name="dataGridView">Name of the data grid view.</param>
		/// <param name="startIndex">Start index either 0 or 1</param>
		/// <param name="bShowTemplate">True show Template, false don't show Template</param>
		private void InitializeHardwareGridColumns(LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridView, int startIndex, bool bShowTemplate)
		{
			int[] widths;

			// x, slot, temp, name
			if (bShowTemplate)
			{
				// The widths follow the column order edit, slot, configured, name, template.
				// Without the template column its share goes to the slot and name columns, which
				// keeps the total at 20 either way: 2+3+3+8+4 and 2+4+3+11+0.
				widths = new int[] { 2, 3, 3, 8, 4 };
			}
			else
			{
				widths = new int[] { 2, 4, 3, 11, 0 };
			}

			// Edit Column
			SelectionColumn selectionColumn = new SelectionColumn(SelectionColumnGridColType.Image, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Edit, string.Empty, widths[0], 20);
			dataGridView.DisplayColumns.Add(selectionColumn);

			// Index Column
			if (dataGridView == dataGridViewInputs)
			{
				selectionColumn = new SelectionColumn(SelectionColumnGridColType.Combo, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.InputType, "SlotIndex", widths[1], 20);
				// The inputs grid shows a type combo in place of a plain index. The special
				// CommFail input is stored with slot value -4.
				selectionColumn.GridValues.Add(new GridValue(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CommFail, -4));
			}
			else
			{
				selectionColumn = new SelectionColumn(SelectionColumnGridColType.Index, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Index, "SlotIndex", widths[1], 20);
				selectionColumn.IndexStartingValue = 1;
			}

			dataGridView.DisplayColumns.Add(selectionColumn);

			// Configured Column
			selectionColumn = new SelectionColumn(SelectionColumnGridColType.Configured, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Configured, string.Empty, widths[2], 20);
			dataGridView.DisplayColumns.Add(selectionColumn);

			// Name Column
			selectionColumn = new SelectionColumn(SelectionColumnGridColType.Text, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Name, "Name", widths[3], 20);
			dataGridView.DisplayColumns.Add(selectionColumn);

			// Template Column?
			if (bShowTemplate)
			{
				// Template Column
				selectionColumn = new SelectionColumn(SelectionColumnGridColType.ObjectCombo, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Template, string.Empty, widths[4], 20);
				// The template choices are limited to those whose controller class type is
				// iStarController.
				selectionColumn.WhereClause = "ControllerClassType = ?";
				var defaultArgs = new object[] { typeof(iStarController).ToString() };
				selectionColumn.WhereArgs = defaultArgs;
				dataGridView.DisplayColumns.Add(selectionColumn);
			}

			if (dataGridView.DataObject != null)
			{
				dataGridView.Initialized();
			}
		}

		private void InitializeInputsTab()
		{
			// Special Initialization to support 'Special' Inputs in Hub
			HardwareGridUtilities.InitializeHardwareGrid(this.dataGridViewInputs, typeof(iStarInput), 1, true, this.DataGridViewHubBoardSpecialInputs_RowsAdded, HardwareGridUtilities.DataGridView_CellContentClick);
			this.InitializeHardwareGridColumns(this.dataGridViewInputs, 1, false);
			HardwareGridUtilities.InitializeToolbarButtons(this.toolStripButtonCreateAllInputs, this.toolStripButtonDeleteAllInputs, this.dataGridViewInputs);
			HardwareGridUtilities.ShouldGridBeReadOnly(ref this.dataGridViewInputs, typeof(iStarInput), this._boardObj.PartitionID);

			// For a new hub, mark the first (special) input as configured.
			if (this._boardObj.State == ObjectState.New)
			{
				// Cells[2] is the Configured column. Row 0 is the special input, which a new hub
				// starts with already configured; this assumes the grid already holds at least one
				// row at this point.
				this.dataGridViewInputs.Rows[0].Cells[2].Value = true;
			}
		}

		private void tabPageReader_Enter(object sender, EventArgs e)
		{
		}

		private void tabPageInputs_Enter(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Gets HelpNameSpace.
		/// Help for this form.
		/// </summary>
		public string HelpNameSpace
		{
			get
			{
				return Utility.GetHelpNameSpace(@"help\MainHelp.chm");
			}
		}

		/// <summary>
		/// Gets HelpKeyWord.
		/// </summary>
		public string HelpKeyWord
		{
			get
			{
				return @"Hardware.chm::/iSTAR_Aperio_RS-485_Hub_Board_Editor.htm";
			}
		}

		#region IClientComponentControlBuilder implementation

		/// <summary>
		/// Gets or sets DataObject - associated with this object.
		/// </summary>
		public IDataServiceObject DataObject
		{
			get
			{
				return this._boardObj;
			}

			set
			{
				this.bindingSource1.DataSource = value;
				// Anything other than an iStarAperioHubBoard becomes null here, and the cast on
				// the next line then fails. The board type is forced to AperioHubBoard on every
				// assignment.
				this._boardObj = value as iStarAperioHubBoard;
				this._boardObj.BoardType = iSTARBoardTypes.AperioHubBoard;
			}
		}

		/// <summary>
		/// Gets the component type supported code.
		/// Maintenance Mode Flag.
		/// </summary>
		public ClientComponentFormBehavior Behavior
		{
			get
			{
				ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
				behavior.ShowMaintenanceMode = true;

				return behavior;
			}
		}

		/// <summary>
		/// Gets ComponentErrorProvider - associated with this object.
		/// </summary>
		public ErrorProvider ComponentErrorProvider
		{
			get
			{
				return this.errorProvider1;
			}
		}

		/// <summary>
		/// Gets ComponentBindingSource - associated with this object.
		/// </summary>
		public BindingSource ComponentBindingSource
		{
			get
			{
				return this.bindingSource1;
			}
		}

		/// <summary>
		/// Gets ComponentHelpProvider - associated with this object.
		/// </summary>
		public HelpProvider ComponentHelpProvider
		{
			get
			{
				return this.helpProvider1;
			}
		}

		/// <summary>
		/// Gets ComponentToolTip - associated with this object.
		/// </summary>
		public ToolTip ComponentToolTip
		{
			get
			{
				return this.toolTip1;
			}
		}

		/// <summary>
		/// Notifies the UserControl that one of the buttons was clicked and the object was canceled.
		/// </summary>
		/// <param name="sender">Event Sender object.</param>
		/// <param name="args">Event arguments.</param>
		public void Canceled(object sender, EventArgs args)
		{
		}

		/// <summary>
		/// Notifies the UserControl that after the save, the record was saved successfully.
		/// </summary>
		/// <param name="sender">Event Sender object.</param>
		/// <param name="args">Event arguments.</param>
		public void Saved(object sender, SaveObjectEventArgs args)
		{
		}

		/// <summary>
		/// Notifies the UserControl that a save was requested (by clicking OK).
		/// Copies the maintenance mode, hub type and hub address into the board object.
		/// </summary>
		/// <param name="sender">Event Sender object.</param>
		/// <param name="args">Event arguments.</param>
		public void Saving(object sender, SaveObjectEventArgs args)
		{
			args.CancelArgs.Cancel = false;
			this._boardObj.MaintenanceMode = this.maintenanceModeCheckBox.Checked;
			// This is the reverse of the index-to-enum mapping set up in InitializeGeneralTab.
			this._boardObj.HubType = (HubTypeValues)this.comboBoxHUBType.SelectedIndex;

			// The hub address saved is the text of the read-only box, which always shows the
			// board's SlotIndex.
			this._boardObj.HubAddress = this.textBoxHubAddress.Text;

        }
        #endregion IClientComponentControlBuilder implementation

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // This detaches from the parent form's name box, which can outlive this control;
            // without it the form would keep invoking the handler on a disposed control. It runs
            // whether or not disposing is set.
            if (this.nameTextBox != null)
            {
                this.nameTextBox.Validated -= this.AperioHubBoardNameChanged;
            }

            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
