/*
 * Sets up the COM port protocol and PIM board grids of the controller edit view, and keeps rows
 * locked when their slot is already taken elsewhere. InitPIMControls lays out one port's protocol
 * group, PIM grid, toolbar and warning label, fills the protocol combo box with RM and Schlage
 * wireless entries, and wires the combo and grid events. A protocol change runs
 * ComPortProtocolComboBox_SelectedIndexChanged, which shows that port's reader, input and output
 * board groups or its PIM group, then calls SetGridItemSelections. That method clears every grid
 * through ResetGridItemSelection, then walks the main board and COM board containers and dims
 * matching slot rows in the other ports' grids.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.ResourceUtility;
using LanneDex.CrossFire.Client.VideoClientComponents;
using SecObjects = LanneDex.NextGen.Common.SecurityObjects;
using SecurityObjectDefinitions = LanneDex.NextGen.Common.SecurityObjectDefinitions;
using DataGridView = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;
using Resources = LanneDex.NextGen.Client.ClientComponents.Properties.Resources;

using GroupBox = System.Windows.Forms.GroupBox;
using ComboBox = System.Windows.Forms.ComboBox;
namespace LanneDex.NextGen.Client.ClientComponents.IStarController
{
	public partial class iSTAReXEdgeEditControl : iSTAREditControlBase
	{
		#region Event handlers


		/// <summary>
		/// Initializes Com485 and Pim boards in general view.
		/// Rex-Edge is slightly different compared to others as it will accept COM1 board definitions as well as iPIM 485 boards, OR both!
		/// Initialize method will also hide some controls to reflect this fiddling with port types.
		/// </summary>
		private void InitPIMControls(GroupBox groupBoxComPortProtocol,
			GroupBox groupBoxInput,
			GroupBox groupBoxPIMCom,
			ToolStrip toolStripPIMCom,
			ToolStripButton toolStripButtonPIMComCreateAll,
			ToolStripButton toolStripButtonPIMComDeleteAll,
			DataGridView dataGridViewPIMCom,
			SecObjects.iStarComBoard comBoard,
			Label labelWarning)
		{
			// Position the PIM panels - COM1 panels will not be visible so there won't be a big gap between header and PIM controls.
			groupBoxComPortProtocol.Location = new Point(6, 6);
			// The protocol group is enabled and shown here; ShowPIMControls can later disable and
			// hide it again.
			groupBoxComPortProtocol.Enabled = true;
			groupBoxComPortProtocol.Show();

			// Both group boxes get the same position, 6 pixels below the protocol group's bottom
			// edge. For example, a protocol group at Y 6 with height 50 puts both at Y 62.
			groupBoxInput.Location = groupBoxPIMCom.Location = new Point(groupBoxComPortProtocol.Location.X, groupBoxComPortProtocol.Bottom + 6);

			// The same row count is used to set up the grid and to add its default rows, so the
			// two stay in step.
			int rowCount = 16;

			// The grid height is set before the PIM group's height is derived from it further
			// down.
			dataGridViewPIMCom.Height = 378;

			// Initialize PIM controller com port protocol grid
			InitializeGrid(dataGridViewPIMCom, typeof(SecObjects.iStarPIM485Board), rowCount, this.PIMDataGridView_RowsAdded, this.DataGridView_CellContentClick);

			//Initialize action buttons for each grid.
			InitToolbarButtonsForDataGridView(toolStripButtonPIMComCreateAll, toolStripButtonPIMComDeleteAll, dataGridViewPIMCom);
			// Create-all and delete-all share one click handler. Each call of this method adds
			// another subscription to these events.
			toolStripButtonPIMComCreateAll.Click += new EventHandler(this.ToolStripButton_Click);
			toolStripButtonPIMComDeleteAll.Click += new EventHandler(this.ToolStripButton_Click);

			// Now we can add default PIM rows, 16 is normal.
			InitializeDataGridViewRows(dataGridViewPIMCom, rowCount, 1, false, true);

			// The com board is kept in the grid's Tag, which links the grid back to its board.
			dataGridViewPIMCom.Tag = comBoard;
			dataGridViewPIMCom.CellEndEdit += new DataGridViewCellEventHandler(this.CellEndEdit);
			// The read-only decision is made after the rows exist and the Tag is set, so it covers
			// the finished grid.
			this.ShouldGridBeReadOnly(ref dataGridViewPIMCom, typeof(SecObjects.iStarPIM485Board));

			// The group is sized to hold the grid, the toolbar and 25 pixels of padding. With a 25
			// pixel toolbar this gives 378 + 25 + 25 = 428.
			groupBoxPIMCom.Height = dataGridViewPIMCom.Height + toolStripPIMCom.Height + 25;
			labelWarning.Size = new Size(300, 16);
			labelWarning.Text = Resources.PIM485_WARNING;
			// The label is placed 6 pixels below the PIM group, so this must run after the group
			// height has been set.
			labelWarning.Location = new Point(groupBoxPIMCom.Location.X, groupBoxPIMCom.Bottom + 6);

			// Looks for the first ComboBox among the protocol group's child controls and
			// configures only that one.
			foreach (Control c in groupBoxComPortProtocol.Controls)
				if (c is ComboBox)
				{
					var cbox = c as ComboBox;
					// Configure combo box entries
					cbox.Items.Clear();
					// Item order matters: index 0 is RM and index 1 is Schlage wireless, which the
					// SelectedIndex assignment below relies on.
					cbox.Items.Add(new ComPortProtocolComboBoxItem(Resources.ISTAR_CONTROLLER_COM_PORT_PROTOCOL_RM, CommPortProtocols.RM));
					cbox.Items.Add(new ComPortProtocolComboBoxItem(Resources.ISTAR_CONTROLLER_COM_PORT_PROTOCOL_SCHLAGE_WIRELESS, CommPortProtocols.SCHLAGE_WIRELESS));
					// The handler is attached before SelectedIndex is set. After Items.Clear the
					// index is -1, so assigning 0 or 1 raises the event and applies the group
					// visibility and row locks at once.
					cbox.SelectedIndexChanged += new EventHandler(this.ComPortProtocolComboBox_SelectedIndexChanged);
					// A board with PIM boards starts on Schlage wireless (index 1); any other
					// board starts on RM (index 0).
					cbox.SelectedIndex = comBoard.HasPIMBoards ? 1 : 0;
					// Any object in the board's container locks the protocol choice, not only PIM
					// boards.
					if (comBoard.Container.Count > 0)
					{
						// Prevent changing item after board definitions exist
						cbox.Enabled = false;
					}
					break; // == there IS only one combo box located here, but still.
				}
			// The PIM group is hidden for boards without PIM boards. This runs after the selection
			// handler, so it also holds when the combo box is none of the three port fields or no
			// combo box was found.
			if (!comBoard.HasPIMBoards)
			    groupBoxPIMCom.Hide();
		}

		/// <summary>
		/// A single flag switches both Enabled and visibility on the protocol group, PIM group,
		/// toolbar and grid together.
		/// </summary>
		private void ShowPIMControls(bool p, GroupBox groupBoxComPortProtocol, GroupBox groupBoxPIMCom, ToolStrip toolStripPIMCom, DataGridView dataGridViewPIMCom)
		{
			groupBoxComPortProtocol.Enabled = p;
			groupBoxPIMCom.Enabled = p;
			toolStripPIMCom.Enabled = p;
			dataGridViewPIMCom.Enabled = p;
			if (p)
			{
				groupBoxComPortProtocol.Show();
				groupBoxPIMCom.Show();
				toolStripPIMCom.Show();
				dataGridViewPIMCom.Show();
			}
			else
			{
				groupBoxComPortProtocol.Hide();
				groupBoxPIMCom.Hide();
				toolStripPIMCom.Hide();
				dataGridViewPIMCom.Hide();
			}
		}


		/// <summary>
		/// Finds which of the three port combo boxes raised the event by comparing references, then
		/// swaps that port's groups between the RM layout and the PIM layout.
		/// </summary>
		private void ComPortProtocolComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (sender is ComboBox)
			{
				var cbox = sender as ComboBox;

				// An empty item list means SelectedIndex is -1, and indexing Items with it would
				// throw, so the handler returns here.
				if (cbox.Items.Count <= 0)
				{
					return;
				}

				if (cbox == _comboBoxComPortProtocol1)
				{
					// RM shows the reader, input and output board groups and hides the PIM group;
					// Schlage wireless does the reverse.
					var cpp = (ComPortProtocolComboBoxItem) cbox.Items[cbox.SelectedIndex];
					if (cpp != null && cpp.Protocol == CommPortProtocols.RM)
					{
						#region RM

						_groupBoxCOM1Readers.Show();
						_groupCOM1InputBoards.Show();
						_groupCOM1OutputBoards.Show();
						_dataGridViewCOM1InBoards.Initialized();
						_dataGridViewCOM1OutBoards.Initialized();
						_dataGridViewCOM1Readers.Initialized();
						// The PIM grid is not reinitialized in the RM branch; only the grids that
						// become visible are.
						_groupBoxPIMCom1.Hide();

						#endregion
					}
					else if (cpp != null && cpp.Protocol == CommPortProtocols.SCHLAGE_WIRELESS)
					{
						#region SCHLAGE_WIRELESS

						_groupBoxCOM1Readers.Hide();
						_groupCOM1InputBoards.Hide();
						_groupCOM1OutputBoards.Hide();
						_groupBoxPIMCom1.Show();
						_dataGridViewPIMCom1.Initialized();

						#endregion
					}
				}
				else if (cbox == _comboBoxComPortProtocol2)
				{
					// Port 2 follows the same pattern as port 1 with its own set of controls.
					var cpp = (ComPortProtocolComboBoxItem)cbox.Items[cbox.SelectedIndex];
					if (cpp != null && cpp.Protocol == CommPortProtocols.RM)
					{
						#region RM

						_groupBoxCOM2Readers.Show();
						_groupCOM2InputBoards.Show();
						_groupCOM2OutputBoards.Show();
						_dataGridViewCOM2InBoards.Initialized();
						_dataGridViewCOM2OutBoards.Initialized();
						_dataGridViewCOM2Readers.Initialized();
						_groupBoxPIMCom2.Hide();

						#endregion
					}
					else if (cpp != null && cpp.Protocol == CommPortProtocols.SCHLAGE_WIRELESS)
					{
						#region SCHLAGE_WIRELESS

						_groupBoxCOM2Readers.Hide();
						_groupCOM2InputBoards.Hide();
						_groupCOM2OutputBoards.Hide();
						_groupBoxPIMCom2.Show();
						_dataGridViewPIMCom2.Initialized();

						#endregion
					}
				}
				else if (cbox == _comboBoxComPortProtocol3)
				{
					var cpp = (ComPortProtocolComboBoxItem)cbox.Items[cbox.SelectedIndex];
					if (cpp != null && cpp.Protocol == CommPortProtocols.RM)
					{
						#region RM

						_groupBoxCOM3Readers.Show();
						_groupCOM3InputBoards.Show();
						_groupCOM3OutputBoards.Show();
						_dataGridViewCOM3InBoards.Initialized();
						_dataGridViewCOM3OutBoards.Initialized();
						_dataGridViewCOM3Readers.Initialized();
						_groupBoxPIMCom3.Hide();

						#endregion
					}
					else
					{
						#region SCHLAGE_WIRELESS

						// For port 3 this branch runs for every item that is not RM, including a
						// null item, not only for SCHLAGE_WIRELESS.
						_groupBoxCOM3Readers.Hide();
						_groupCOM3InputBoards.Hide();
						_groupCOM3OutputBoards.Hide();
						_groupBoxPIMCom3.Show();
						_dataGridViewPIMCom3.Initialized();

						#endregion
					}

				}
				// Slot locks are recomputed after every selection change, including from a combo
				// box that matches none of the three fields.
				SetGridItemSelections();
			}
		}

		/// <summary>
		/// Calls the corresponding method to initialize a data grid view control
		/// </summary>
		/// <param name="dgv">The <see cref="DataGridView"/> control to initialize</param>
		/// <param name="t">The type of definition used by the <see cref="DataGridView"/> control to initialize</param>
		/// <param name="rowCount">Number of rows.</param>
		/// <param name="addAll">Handler attached to the RowsAdded event.</param>
		/// <param name="cellClick">Handler attached to the CellContentClick event.</param>
		private void InitializeGrid(DataGridView dgv, Type t, int rowCount, DataGridViewRowsAddedEventHandler addAll, DataGridViewCellEventHandler cellClick)
		{
			// The base initialization runs first, and the RowsAdded and CellContentClick handlers
			// are attached after it.
			base.InitializeGrid(dgv, t, rowCount, true);
			dgv.RowsAdded += new DataGridViewRowsAddedEventHandler(addAll);
			dgv.CellContentClick += new DataGridViewCellEventHandler(cellClick);
		}

		/// <summary>
		/// Dims and locks the rows of every grid whose slot is already used by a reader or board
		/// defined on another port or on the main board
		/// </summary>
		private void SetGridItemSelections()
		{
			// All dimming is cleared first, so that slots freed by deleted or moved objects become
			// editable again before the current locks are applied.
			this.ResetGridItemSelection();

			// Catch all readers and boards and mark their container grids so that their respected items follow Board CHANGES while on the same view!
			// Readers on the Main Controller board
			foreach (IDataServiceObject ido in _mainBoard.Container)
			{
				// Readers on the main board lock their slots in the COM1 and COM2 reader grids,
				// and in the COM3 grid only on CcrIstar controllers. Objects marked for deletion
				// are skipped so that their slots show as free.
				if (ido is SecObjects.iStarReader)
				{
					SecObjects.iStarReader reader = ido as SecObjects.iStarReader;
					if (!reader.MarkForDeletion)
					{
						// SlotIndex is 1-based, so slot 3 dims row 2. Slots beyond a grid's row
						// count are skipped by the bounds checks.
						int index = reader.SlotIndex - 1;
						if (_dataGridViewCOM1Readers != null && _dataGridViewCOM1Readers.Rows.Count > 0  && index < _dataGridViewCOM1Readers.Rows.Count) this.SetRowSelection(this._dataGridViewCOM1Readers.Rows[index], true);
						if (_dataGridViewCOM2Readers != null && _dataGridViewCOM2Readers.Rows.Count > 0  && index < _dataGridViewCOM2Readers.Rows.Count) this.SetRowSelection(this._dataGridViewCOM2Readers.Rows[index], true);
						// COM3 grids are touched only when the controller type is CcrIstar, and
						// this condition repeats on every COM3 line below.
						if (_dataGridViewCOM3Readers != null && _dataGridViewCOM3Readers.Rows.Count > 0 && index < _dataGridViewCOM3Readers.Rows.Count && this._controller.ControllerType == SecurityObjectDefinitions.ControllerTypes.CcrIstar) this.SetRowSelection(this._dataGridViewCOM3Readers.Rows[index], true);
					}
				}
			}
			// Readers on COM1 board
			foreach (IDataServiceObject ido in _comBoard1.Container)
			{
				// Boards on COM1 board
				if (ido is SecObjects.iStarReader)
				{
					SecObjects.iStarReader reader = ido as SecObjects.iStarReader;
					if (reader.MarkForDeletion)
						continue;
					int index = reader.SlotIndex - 1;
					// A COM1 reader locks the main reader grid and the other ports' reader grids,
					// but never the COM1 reader grid itself.
					if (_dataGridViewReaders != null && _dataGridViewReaders.Rows.Count > 0 && index < _dataGridViewReaders.Rows.Count) this.SetRowSelection(this._dataGridViewReaders.Rows[index], true);
					if (_dataGridViewCOM2Readers != null && _dataGridViewCOM2Readers.Rows.Count > 0 && index < _dataGridViewCOM2Readers.Rows.Count) this.SetRowSelection(this._dataGridViewCOM2Readers.Rows[index], true);
					if (_dataGridViewCOM3Readers != null && _dataGridViewCOM3Readers.Rows.Count > 0 && index < _dataGridViewCOM3Readers.Rows.Count && this._controller.ControllerType == SecurityObjectDefinitions.ControllerTypes.CcrIstar) this.SetRowSelection(this._dataGridViewCOM3Readers.Rows[index], true);
				}

				if (ido is SecObjects.iStarInputBoard)
				{
					SecObjects.iStarInputBoard board = ido as SecObjects.iStarInputBoard;
					if (board.MarkForDeletion)
						continue;
					int index = board.SlotIndex - 1;
					// COM1 input boards lock only the COM2 and COM3 input grids; main board grids
					// are not involved for boards.
					if (_dataGridViewCOM2InBoards != null && _dataGridViewCOM2InBoards.Rows.Count > 0 && index < _dataGridViewCOM2InBoards.Rows.Count) this.SetRowSelection(this._dataGridViewCOM2InBoards.Rows[index], true);
					if (_dataGridViewCOM3InBoards != null && _dataGridViewCOM3InBoards.Rows.Count > 0 && index < _dataGridViewCOM3InBoards.Rows.Count && this._controller.ControllerType == SecurityObjectDefinitions.ControllerTypes.CcrIstar) this.SetRowSelection(this._dataGridViewCOM3InBoards.Rows[index], true);
				}

				if (ido is SecObjects.iStarOutputBoard)
				{
					SecObjects.iStarOutputBoard board = ido as SecObjects.iStarOutputBoard;
					if (board.MarkForDeletion)
						continue;
					int index = board.SlotIndex - 1;
					// Output boards follow the same rule as input boards, locking the same slot on
					// the other ports only.
					if (_dataGridViewCOM2OutBoards != null && _dataGridViewCOM2OutBoards.Rows.Count > 0 && index < _dataGridViewCOM2OutBoards.Rows.Count) this.SetRowSelection(this._dataGridViewCOM2OutBoards.Rows[index], true);
					if (_dataGridViewCOM3OutBoards != null && _dataGridViewCOM3OutBoards.Rows.Count > 0 && index < _dataGridViewCOM3OutBoards.Rows.Count && this._controller.ControllerType == SecurityObjectDefinitions.ControllerTypes.CcrIstar) this.SetRowSelection(this._dataGridViewCOM3OutBoards.Rows[index], true);
				}

				if (ido is SecObjects.iStarPIM485Board)
				{
					SecObjects.iStarPIM485Board board = ido as SecObjects.iStarPIM485Board;
					if (!board.MarkForDeletion)
					{
						int index = board.SlotIndex - 1;
						// A PIM board on COM1 locks only the port 2 PIM grid; no PIM grid for port
						// 3 is dimmed anywhere.
						if (_dataGridViewPIMCom2 != null && _dataGridViewPIMCom2.Rows.Count > 0 && index < _dataGridViewPIMCom2.Rows.Count) this.SetRowSelection(this._dataGridViewPIMCom2.Rows[index], true);
					}
				}
			}
			// Readers on COM2 board
			foreach (IDataServiceObject ido in _comBoard2.Container)
			{
				if (ido is SecObjects.iStarReader)
				{
					SecObjects.iStarReader reader = ido as SecObjects.iStarReader;
					if (reader.MarkForDeletion)
						continue;
					int index = reader.SlotIndex - 1;
					if (_dataGridViewReaders != null && _dataGridViewReaders.Rows.Count > 0 && index < _dataGridViewReaders.Rows.Count) this.SetRowSelection(this._dataGridViewReaders.Rows[index], true);
					if (_dataGridViewCOM1Readers != null && _dataGridViewCOM1Readers.Rows.Count > 0 && index < _dataGridViewCOM1Readers.Rows.Count) this.SetRowSelection(this._dataGridViewCOM1Readers.Rows[index], true);
					if (_dataGridViewCOM3Readers != null && _dataGridViewCOM3Readers.Rows.Count > 0 && index < _dataGridViewCOM3Readers.Rows.Count && this._controller.ControllerType == SecurityObjectDefinitions.ControllerTypes.CcrIstar) this.SetRowSelection(this._dataGridViewCOM3Readers.Rows[index], true);
				}

				if (ido is SecObjects.iStarInputBoard)
				{
					SecObjects.iStarInputBoard board = ido as SecObjects.iStarInputBoard;
					if (board.MarkForDeletion)
						continue;
					int index = board.SlotIndex - 1;
					if (_dataGridViewCOM1InBoards != null && _dataGridViewCOM1InBoards.Rows.Count > 0 && index < _dataGridViewCOM1InBoards.Rows.Count) this.SetRowSelection(this._dataGridViewCOM1InBoards.Rows[index], true);
					if (_dataGridViewCOM3InBoards != null && _dataGridViewCOM3InBoards.Rows.Count > 0 && index < _dataGridViewCOM3InBoards.Rows.Count && this._controller.ControllerType == SecurityObjectDefinitions.ControllerTypes.CcrIstar) this.SetRowSelection(this._dataGridViewCOM3InBoards.Rows[index], true);
				}

				if (ido is SecObjects.iStarOutputBoard)
				{
					SecObjects.iStarOutputBoard board = ido as SecObjects.iStarOutputBoard;
					if (board.MarkForDeletion)
						continue;
					int index = board.SlotIndex - 1;
					if (_dataGridViewCOM1OutBoards != null && _dataGridViewCOM1OutBoards.Rows.Count > 0 && index < _dataGridViewCOM1OutBoards.Rows.Count) this.SetRowSelection(this._dataGridViewCOM1OutBoards.Rows[index], true);
					if (_dataGridViewCOM3OutBoards != null && _dataGridViewCOM3OutBoards.Rows.Count > 0  && index < _dataGridViewCOM3OutBoards.Rows.Count && this._controller.ControllerType == SecurityObjectDefinitions.ControllerTypes.CcrIstar) this.SetRowSelection(this._dataGridViewCOM3OutBoards.Rows[index], true);
				}

				if (ido is SecObjects.iStarPIM485Board)
				{
					SecObjects.iStarPIM485Board board = ido as SecObjects.iStarPIM485Board;
					if (!board.MarkForDeletion)
					{
						int index = board.SlotIndex - 1;
						// A PIM board on COM2 locks only the port 1 PIM grid, mirroring the COM1
						// case.
						if (_dataGridViewPIMCom1 != null && _dataGridViewPIMCom1.Rows.Count > 0 && index < _dataGridViewPIMCom1.Rows.Count) this.SetRowSelection(this._dataGridViewPIMCom1.Rows[index], true);
					}
				}
			}
			// The COM3 board is scanned only on CcrIstar controllers and when it exists. Its PIM
			// boards are not checked, so they lock nothing.
			if (this._controller.ControllerType == SecurityObjectDefinitions.ControllerTypes.CcrIstar && _comBoard3 != null)
				foreach (IDataServiceObject ido in this._comBoard3.Container)
				{
					if (ido is SecObjects.iStarReader)
					{
						SecObjects.iStarReader reader = ido as SecObjects.iStarReader;
						if (reader.MarkForDeletion) continue;
						int index = reader.SlotIndex - 1;
						if (_dataGridViewReaders != null && _dataGridViewReaders.Rows.Count > 0 && index < _dataGridViewReaders.Rows.Count) this.SetRowSelection(this._dataGridViewReaders.Rows[index], true);
						if (_dataGridViewCOM1Readers != null && _dataGridViewCOM1Readers.Rows.Count > 0 && index < _dataGridViewCOM1Readers.Rows.Count) this.SetRowSelection(this._dataGridViewCOM1Readers.Rows[index], true);
						if (_dataGridViewCOM2Readers != null && _dataGridViewCOM2Readers.Rows.Count > 0 && index < _dataGridViewCOM2Readers.Rows.Count) this.SetRowSelection(this._dataGridViewCOM2Readers.Rows[index], true);
					}
					if (ido is SecObjects.iStarInputBoard)
					{
						SecObjects.iStarInputBoard board = ido as SecObjects.iStarInputBoard;
						if (board.MarkForDeletion) continue;
						int index = board.SlotIndex - 1;
						if (_dataGridViewCOM1InBoards != null && _dataGridViewCOM1InBoards.Rows.Count > 0 && index < _dataGridViewCOM1InBoards.Rows.Count) this.SetRowSelection(this._dataGridViewCOM1InBoards.Rows[index], true);
						if (_dataGridViewCOM2InBoards != null && _dataGridViewCOM2InBoards.Rows.Count > 0 && index < _dataGridViewCOM2InBoards.Rows.Count) this.SetRowSelection(this._dataGridViewCOM2InBoards.Rows[index], true);
					}
					if (ido is SecObjects.iStarOutputBoard)
					{
						SecObjects.iStarOutputBoard board = ido as SecObjects.iStarOutputBoard;
						if (board.MarkForDeletion)
							continue;
						int index = board.SlotIndex - 1;
						if (_dataGridViewCOM1OutBoards != null && _dataGridViewCOM1OutBoards.Rows.Count > 0 && index < _dataGridViewCOM1OutBoards.Rows.Count) this.SetRowSelection(this._dataGridViewCOM1OutBoards.Rows[index], true);
						if (_dataGridViewCOM2OutBoards != null && _dataGridViewCOM2OutBoards.Rows.Count > 0 && index < _dataGridViewCOM2OutBoards.Rows.Count) this.SetRowSelection(this._dataGridViewCOM2OutBoards.Rows[index], true);
					}
				}
		}

		/// <summary>
		/// Clears every grid that SetGridItemSelections can dim, plus the port 3 PIM grid. Each
		/// goes through ResetGrid, which accepts grids that are null.
		/// </summary>
		private void ResetGridItemSelection()
		{
			//Readers on the Main

			this.ResetGrid(this._dataGridViewReaders);


			this.ResetGrid(this._dataGridViewPIMCom1);
			this.ResetGrid(this._dataGridViewPIMCom2);
			this.ResetGrid(this._dataGridViewPIMCom3);
			this.ResetGrid(this._dataGridViewCOM1Readers);
			this.ResetGrid(this._dataGridViewCOM2Readers);
			this.ResetGrid(this._dataGridViewCOM3Readers);
			this.ResetGrid(this._dataGridViewCOM1InBoards);
			this.ResetGrid(this._dataGridViewCOM2InBoards);
			this.ResetGrid(this._dataGridViewCOM3InBoards);
			this.ResetGrid(this._dataGridViewCOM1OutBoards);
			this.ResetGrid(this._dataGridViewCOM2OutBoards);
			this.ResetGrid(this._dataGridViewCOM3OutBoards);
		}

		private void ResetGrid(DataGridView dgv)
		{
			// A null grid or a grid with no rows is left unchanged.
			if (dgv != null)
			{
				if (dgv.Rows != null && dgv.Rows.Count > 0)
				{
					for (int i = 0; i < dgv.Rows.Count; i++)
					{
						this.SetRowSelection(dgv.Rows[i], false);
					}
				}
			}
		}
		private void SetRowSelection(DataGridViewRow row, bool dim)
		{
			// Undimming sets the back color to Color.Empty, which leaves the row's BackColor unset
			// so the grid's normal cell style shows through, and makes the row editable again.
			Color backColor = Color.Empty;
			if (dim)
				backColor = Color.LightGray;
			row.DefaultCellStyle.BackColor = backColor;
			// A dimmed row is both gray and read-only, so a slot taken elsewhere cannot be edited
			// in this grid.
			row.ReadOnly = dim;
		}

		#endregion
	}
}
