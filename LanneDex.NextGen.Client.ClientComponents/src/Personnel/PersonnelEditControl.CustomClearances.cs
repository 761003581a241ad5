/*
 * Lets a user view, add and remove a personnel record's custom clearances in two grids: doors on
 * the first tab, and elevators with floors on the second. InitializeCustomClearanceControls
 * configures columns and hooks events; InitializeCustomClearanceItems rebuilds both grids from the
 * personnel object's Container and sets the Add and Remove buttons from privileges and per-person
 * limits. Each grid row carries its PersonnelCustomClearance in Row.Tag, which the add, remove and
 * selection handlers read and update while the same object stays in _ourPersonnelObject.Container.
 * Selection-control accept handlers write the chosen door or door group IDs into that object.
 * Check-box columns commit at once so their date cells can be greyed or darkened.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using TORLEVO.Enterprise.Common.Services;
using Infragistics.Win.UltraWinExplorerBar;
using LanneDex.CrossFire.Client.ClientComponents;
using LanneDex.CrossFire.Client.VideoClientComponents;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ResourceUtility;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.NextGen.Common.SecurityObjects;
using MessageBox = System.Windows.Forms.MessageBox;
using WindowsForm = System.Windows.Forms.Form;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using TORLEVO.Enterprise.Common.Journal;
using Resources = LanneDex.NextGen.Client.ClientComponents.Properties.Resources;
using TextBox = System.Windows.Forms.TextBox;

namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    public partial class PersonnelEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ICrossfireUserControl
    {
        /// <summary>
        /// Each call adds another subscription to every event below, so this should run once per
        /// control instance, before InitializeCustomClearanceItems fills the grids.
        /// </summary>
        private void InitializeCustomClearanceControls()
        {
            // With EditOnEnter, editing starts as soon as a cell becomes current, so
            // EditingControlShowing fires on a single click and the selection controls and date
            // cells react immediately.
            dataGridViewCustomDoors.EditMode = DataGridViewEditMode.EditOnEnter;
            dataGridViewCustomElevators.EditMode = DataGridViewEditMode.EditOnEnter;

            // The door name and schedule columns are bound to Door and TimeSpec, and the door
            // column's filter excludes templates and one fixed ObjectID.
            ColumnCustomDoorName.ObjectType = typeof(Door);
            ColumnCustomDoorSchedule.ObjectType = typeof(TimeSpec);
            ColumnCustomDoorName.WhereClause = "Template = 0 AND ObjectID <> 1663";

            ColumnCustomElevatorName.ObjectType = typeof(Elevator);
            ColumnCustomFloorName.ObjectType = typeof(Floor);
            ColumnCustomElevatorSchedule.ObjectType = typeof(TimeSpec);

            // Each constructable Controller derivation becomes one ControllerClassType clause, and
            // the clauses are OR-ed together; with two types X.A and Y.B the filter reads
            // "Template = 0 AND (ControllerClassType = 'X.A' OR ControllerClassType = 'Y.B')".
            IEnumerable<string> panelFullTypeNames = from panelType in TypeManager.Instance.FindConstructableDerivations(typeof(Controller)) 
                                                     select string.Format(@"ControllerClassType = '{0}'", panelType.FullName);
            ColumnCustomElevatorName.WhereClause = string.Format("Template = 0 AND ({0})", string.Join(" OR ", panelFullTypeNames));
            // The group filter is appended to whatever the column already holds and limits groups
            // to the Elevator group type.
            ColumnCustomElevatorName.GroupWhereClause += "GroupType = '" + typeof(Elevator).FullName + @"'";
            ColumnCustomFloorName.WhereClause = "Template = 0";

            // Every object and schedule column opens the same SelectionControl dialog type;
            // EditingControlShowing then tailors that control per column.
            ColumnCustomDoorName.DialogType = SelectionControlType.SelectionControl;
            ColumnCustomDoorSchedule.DialogType = SelectionControlType.SelectionControl;

            ColumnCustomElevatorName.DialogType = SelectionControlType.SelectionControl;
            ColumnCustomFloorName.DialogType = SelectionControlType.SelectionControl;
            ColumnCustomElevatorSchedule.DialogType = SelectionControlType.SelectionControl;

            //Hardcoded DateTimePicker value
            string userTimePattern = CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
            // Seconds are stripped from the short time pattern and the result is joined to the
            // short date pattern with two spaces; for a pattern "HH:mm:ss" and date "dd.MM.yyyy"
            // the cells show "dd.MM.yyyy  HH:mm".
            userTimePattern = userTimePattern.Replace(":ss", "");
            string dateTimeFormat = Application.CurrentCulture.DateTimeFormat.ShortDatePattern + "  " + userTimePattern;
            // All four activation and expiration columns share the same minute-precision format.
            ColumnCustomDoorActivation.CellFormat = Application.CurrentCulture.DateTimeFormat.ShortDatePattern + "  " + userTimePattern;
            ColumnCustomDoorExpiration.CellFormat = Application.CurrentCulture.DateTimeFormat.ShortDatePattern + "  " + userTimePattern;
            ColumnCustomElevatorActivation.CellFormat = Application.CurrentCulture.DateTimeFormat.ShortDatePattern + "  " + userTimePattern;
            ColumnCustomElevatorExpiration.CellFormat = Application.CurrentCulture.DateTimeFormat.ShortDatePattern + "  " + userTimePattern;

            btnAddCustomClearance.Click += new EventHandler(btnAddCustomClearance_Click);
            btnRemoveCustomClearance.Click += new EventHandler(btnRemoveCustomClearance_Click);

            // The dirty-state and value-changed handlers work as a pair: the first commits a
            // check-box click at once so that the second can recolor the matching date cell
            // without waiting for focus to leave the cell.
            dataGridViewCustomDoors.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dataGridViewCustomDoors_EditingControlShowing);
            dataGridViewCustomElevators.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dataGridViewCustomElevators_EditingControlShowing);
            dataGridViewCustomDoors.CurrentCellDirtyStateChanged += new EventHandler(dataGridViewCustomDoors_CurrentCellDirtyStateChanged);
            dataGridViewCustomDoors.CellValueChanged += new DataGridViewCellEventHandler(dataGridViewCustomDoors_CellValueChanged);
            dataGridViewCustomElevators.CurrentCellDirtyStateChanged += new EventHandler(dataGridViewCustomElevators_CurrentCellDirtyStateChanged);
            dataGridViewCustomElevators.CellValueChanged += new DataGridViewCellEventHandler(dataGridViewCustomElevators_CellValueChanged);
        }

        /// <summary>
        /// Clearing the rows first keeps a repeated call from adding the same clearances twice.
        /// </summary>
        private void InitializeCustomClearanceItems()
        {
            dataGridViewCustomDoors.Rows.Clear();
            dataGridViewCustomElevators.Rows.Clear();

            int numCustomClearances = 0;
            PersonnelCustomClearance c = null;
            // Only PersonnelCustomClearance items not flagged MarkForDeletion are shown, and
            // numCustomClearances counts them across both grids together.
            foreach (object obj in _ourPersonnelObject.Container)
            {
                if ((obj is PersonnelCustomClearance) && !((DataServiceObject)obj).MarkForDeletion)
                {
                    c = (PersonnelCustomClearance)obj;
                    FillCustomClearanceDataGrid(c);
                    numCustomClearances++;
                }
            }
            // In the Add rule below, a global master admin always gets the button; otherwise the
            // user needs the assign privilege and a non-template record, and must be under a
            // positive per-person maximum, with a maximum of 0 also enabling it. For example, with
            // a maximum of 3 and 3 loaded items the button is disabled. With a maximum of 0 the
            // click handler still refuses the add with a warning unless the user is a global
            // master admin.
            GetNumCustomClearances();

            //Add button is disabled if max number of custom clearances for system is reached
            btnAddCustomClearance.Enabled = ((_hasPrivAssignCustomClearance && !_ourPersonnelObject.Template
                                            && ((_maxCustomClearPerPerson > 0 && numCustomClearances < _maxCustomClearPerPerson)
                                                || _maxCustomClearPerPerson == 0))
                                                || _isGlobalMas) ? true : false;

            // Remove needs both the remove and delete privileges, a non-template record and at
            // least one loaded clearance.
            btnRemoveCustomClearance.Enabled = (_hasPrivRemoveCustomClearance && _hasPrivDeleteCustomClearance
                                                && !_ourPersonnelObject.Template && numCustomClearances > 0) ? true : false;
        }

        /// <summary>
        /// Checks run in order: a per-person maximum of 0 stops any non-global-master user, then
        /// the per-server count is checked, and only then is a new clearance created and a row
        /// added to the active tab's grid.
        /// </summary>
        void btnAddCustomClearance_Click(object sender, EventArgs e)
        {
            if (_maxCustomClearPerPerson == 0 && !_isGlobalMas)
            {
                string errorMsg = Resources.CustomClearanceButtonWarning;
                MessageBox.Show(errorMsg, Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The condition reduces to: no multi-server authorization, or multi-server with either
            // a non-master server or a user who is not a global master admin. Only a global master
            // admin on the master server of an authorized multi-server setup skips the local
            // per-server check.
            if ((!ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
                || (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized
                    && (!(ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer))
                    || (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && !_isGlobalMas)))
            {
                //Enforce the max number allowed per server here
                int numCustomClearanceObjectsAfterAdd = _numCustomClearances["local"] + 1;
                // The count after this add is compared with the maximum, so the add is refused
                // once the "local" entry already equals MAX_NUM_CUSTOM_CLEARANCE_PER_SERVER. The
                // lookup needs a "local" key in _numCustomClearances; a missing key throws
                // KeyNotFoundException.
                if (numCustomClearanceObjectsAfterAdd > MAX_NUM_CUSTOM_CLEARANCE_PER_SERVER)
                {
                    string errorMsg = string.Format(Resources.MaxCustomClearServerReached);
                    MessageBox.Show(errorMsg, Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }

            // The new clearance starts with Name and PersonnelName set to "xx"; the remove path
            // later overwrites Name with the name read from the grid row.
            PersonnelCustomClearance customClearance    = ClientServerConnection.Instance.CreateObject(typeof(PersonnelCustomClearance)) as PersonnelCustomClearance;
            customClearance.Name                        = "xx";
            customClearance.Description                 = null;
            customClearance.PersonnelName               = "xx";

            // Random.Next(1, int.MaxValue) returns a value from 1 to int.MaxValue - 1, so the
            // assigned PersonnelID is always positive.
            Random random                               = new Random();
            int personnelID                             = random.Next(1, int.MaxValue);
            customClearance.PersonnelID                 = personnelID;

            // Tab index 0 adds the row to the door grid and index 1 to the elevator grid.
            int rowIndex = 0;
            if (tabControlCustomClearance.SelectedIndex == 0)
            {
                // A new door row starts with column 0 (group flag) cleared, both dates set to now,
                // the activation and expiration check boxes in columns 3 and 5 cleared, and the
                // date cells in columns 4 and 6 greyed to show they are inactive. The clearance
                // goes in the row Tag for the later handlers.
                rowIndex                                = dataGridViewCustomDoors.Rows.Add();
                dataGridViewCustomDoors.Rows[rowIndex].Cells[0].Value = false;
                dataGridViewCustomDoors.Rows[rowIndex].Cells[4].Value = DateTime.Now;
                dataGridViewCustomDoors.Rows[rowIndex].Cells[6].Value = DateTime.Now;
                dataGridViewCustomDoors.Rows[rowIndex].Cells[3].Value = false;
                dataGridViewCustomDoors.Rows[rowIndex].Cells[5].Value = false;
                dataGridViewCustomDoors.Rows[rowIndex].Cells[4].Style.ForeColor = System.Drawing.Color.Gray;
                dataGridViewCustomDoors.Rows[rowIndex].Cells[6].Style.ForeColor = System.Drawing.Color.Gray;
                dataGridViewCustomDoors.Rows[rowIndex].Tag = customClearance;
            }
            else if (tabControlCustomClearance.SelectedIndex == 1)
            {
                // The elevator layout is offset: check boxes 5 and 7 control dates 6 and 8, and
                // columns 0 and 2 start cleared.
                rowIndex = dataGridViewCustomElevators.Rows.Add();
                dataGridViewCustomElevators.Rows[rowIndex].Cells[0].Value = false;
                dataGridViewCustomElevators.Rows[rowIndex].Cells[2].Value = false;
                dataGridViewCustomElevators.Rows[rowIndex].Cells[6].Value = DateTime.Now;
                dataGridViewCustomElevators.Rows[rowIndex].Cells[8].Value = DateTime.Now;
                dataGridViewCustomElevators.Rows[rowIndex].Cells[5].Value = false;
                dataGridViewCustomElevators.Rows[rowIndex].Cells[7].Value = false;
                dataGridViewCustomElevators.Rows[rowIndex].Cells[6].Style.ForeColor = System.Drawing.Color.Gray;
                dataGridViewCustomElevators.Rows[rowIndex].Cells[8].Style.ForeColor = System.Drawing.Color.Gray;
                dataGridViewCustomElevators.Rows[rowIndex].Tag = customClearance;
            }

            // Adding to the Container ties the clearance to the personnel object, so
            // InitializeCustomClearanceItems would show it again after a rebuild.
            _ourPersonnelObject.Container.Add(customClearance);

            // Remove is enabled when either grid has a row and the user holds both the remove and
            // delete privileges.
            if ((dataGridViewCustomDoors.Rows.Count > 0 || dataGridViewCustomElevators.Rows.Count > 0) && _hasPrivRemoveCustomClearance && _hasPrivDeleteCustomClearance)
            {
                btnRemoveCustomClearance.Enabled = true;
            }
            else
            {
                btnRemoveCustomClearance.Enabled = false;
            }

            // The count covers both grids. For example, with a per-person maximum of 3, adding the
            // third row disables Add. A global master admin's count is forced to 0 before the
            // comparison.
            int numCustomClearances = dataGridViewCustomDoors.Rows.Count + dataGridViewCustomElevators.Rows.Count;
            if (_isGlobalMas)  //If the user is a global master admin, the limit doesn't apply
            {
                numCustomClearances = 0;
            }
            if (numCustomClearances == _maxCustomClearPerPerson)
            {
                btnAddCustomClearance.Enabled = false;
            }
        }

        /// <summary>
        /// Works only on the active tab: index 0 means doors and any other index means elevators.
        /// With no selected rows it returns before any button state changes.
        /// </summary>
        void btnRemoveCustomClearance_Click(object sender, EventArgs e)
        {
            if (tabControlCustomClearance.SelectedIndex == 0)
            {
                if (dataGridViewCustomDoors.SelectedRows.Count == 0)
                {
                    return;
                }
                RemoveCustomClearanceDoors();
            }
            else
            {
                if (dataGridViewCustomElevators.SelectedRows.Count == 0)
                {
                    return;
                }
                RemoveCustomClearanceElevators();
            }

            // Remove is disabled only when both grids are empty.
            if (dataGridViewCustomDoors.Rows.Count == 0 && dataGridViewCustomElevators.Rows.Count == 0)
            {
                btnRemoveCustomClearance.Enabled = false;
            }

            // Add is re-enabled when the total is back below the maximum or the maximum is 0,
            // given the assign privilege. For example, with a maximum of 3, removing one of 3 rows
            // leaves 2 and enables it.
            int numCustomClearances = dataGridViewCustomDoors.Rows.Count + dataGridViewCustomElevators.Rows.Count;
            if ((_maxCustomClearPerPerson == 0 || numCustomClearances < _maxCustomClearPerPerson) && _hasPrivAssignCustomClearance)
            {
                btnAddCustomClearance.Enabled = true;
            }
        }

        /// <summary>
        /// Any edit start clears the row's error text. Columns 1 (door) and 2 (schedule) host a
        /// SelectionControl, while columns 4 and 6 (dates) arm their check boxes.
        /// </summary>
        private void dataGridViewCustomDoors_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            dataGridViewCustomDoors.CurrentRow.ErrorText = string.Empty;
            if (dataGridViewCustomDoors.CurrentCell.ColumnIndex == 1 || dataGridViewCustomDoors.CurrentCell.ColumnIndex == 2)
            {
                // Reference the selection control
                SelectionControl selectionControl = e.Control as SelectionControl;
                if (selectionControl != null)
                {
                    // Remove any previous subscriptions setup to respond to value selected events
                    selectionControl.AcceptHandler -= CustomDoorSelection_AcceptHandler;
                    // The grid reuses one editing control across cells, so both accept handlers
                    // are detached before the one for the current column is attached; otherwise
                    // one accept could run the door and schedule logic together.
                    selectionControl.AcceptHandler -= CustomScheduleSelection_AcceptHandler;
                    selectionControl.GlobalOnlyOverride = true;
                    // Attach our event handler to respond to value selected events
                    if (dataGridViewCustomDoors.CurrentCell.ColumnIndex == 1)
                    {
                        // The door column allows door groups, while the schedule column below
                        // disables the group button, so only a single schedule can be chosen.
                        selectionControl.ObjectsShown = true;
                        selectionControl.EnableObjectsButton = true;
                        selectionControl.EnableGroupButton = true;
                        selectionControl.EnableToolbar = true;
                        selectionControl.AcceptHandler += new EventHandler(CustomDoorSelection_AcceptHandler);
                    }
                    else if (dataGridViewCustomDoors.CurrentCell.ColumnIndex == 2)
                    {
                        selectionControl.ObjectsShown = true;
                        selectionControl.EnableObjectsButton = true;
                        selectionControl.EnableGroupButton = false;
                        selectionControl.EnableToolbar = true;
                        selectionControl.AcceptHandler += new EventHandler(CustomScheduleSelection_AcceptHandler);
                    }
                }
            }
            else if (dataGridViewCustomDoors.CurrentCell.ColumnIndex == 4)
            {
                // Entering the activation date ticks its check box in column 3 and shows the date
                // in black, so editing a date makes it active. Because the current cell is column
                // 4, the value-changed handler ignores this programmatic tick.
                dataGridViewCustomDoors.CurrentRow.Cells[3].Value = true;
                dataGridViewCustomDoors.CurrentRow.Cells[4].Style.ForeColor = System.Drawing.Color.Black;//Black
            }
            else if (dataGridViewCustomDoors.CurrentCell.ColumnIndex == 6)
            {
                // Entering the expiration date ticks column 5 and darkens column 6 in the same
                // way.
                dataGridViewCustomDoors.CurrentRow.Cells[5].Value = true;
                dataGridViewCustomDoors.CurrentRow.Cells[6].Style.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Columns 1 (elevator) and 3 (floor) share CustomElevatorAndFloorSelection_AcceptHandler,
        /// and column 4 (schedule) uses the schedule handler. Columns 6 and 8 are the dates.
        /// </summary>
        private void dataGridViewCustomElevators_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            dataGridViewCustomElevators.CurrentRow.ErrorText = string.Empty;
            if (dataGridViewCustomElevators.CurrentCell.ColumnIndex == 1 || dataGridViewCustomElevators.CurrentCell.ColumnIndex == 3 || dataGridViewCustomElevators.CurrentCell.ColumnIndex == 4)
            {
                // Reference the selection control
                SelectionControl selectionControl = e.Control as SelectionControl;

                if (selectionControl != null)
                {
                    // Remove any previous subscriptions setup to respond to value selected events
                    selectionControl.AcceptHandler -= CustomElevatorAndFloorSelection_AcceptHandler;
                    selectionControl.AcceptHandler -= CustomScheduleSelection_AcceptHandler;

                }
                selectionControl.GlobalOnlyOverride = true;
                // Attach our event handler to respond to value selected events
                if (dataGridViewCustomElevators.CurrentCell.ColumnIndex == 1)
                {
                    selectionControl.EnableObjectsButton = true;
                    selectionControl.EnableGroupButton = true;
                    selectionControl.EnableToolbar = true;
                    selectionControl.AcceptHandler += new EventHandler(CustomElevatorAndFloorSelection_AcceptHandler);
                }
                else if (dataGridViewCustomElevators.CurrentCell.ColumnIndex == 3)
                {
                    selectionControl.EnableObjectsButton = true;
                    selectionControl.EnableGroupButton = true;
                    selectionControl.EnableToolbar = true;
                    selectionControl.AcceptHandler += new EventHandler(CustomElevatorAndFloorSelection_AcceptHandler);
                }
                else if (dataGridViewCustomElevators.CurrentCell.ColumnIndex == 4)
                {
                    selectionControl.ObjectsShown = true;
                    selectionControl.EnableObjectsButton = true;
                    selectionControl.EnableGroupButton = false;
                    selectionControl.EnableToolbar = true;
                    selectionControl.AcceptHandler += new EventHandler(CustomScheduleSelection_AcceptHandler);
                }
            }
            else if (dataGridViewCustomElevators.CurrentCell.ColumnIndex == 6)
            {
                // Entering the activation date (6) ticks column 5, and entering the expiration
                // date (8) below ticks column 7, darkening each date.
                dataGridViewCustomElevators.CurrentRow.Cells[5].Value = true;
                dataGridViewCustomElevators.CurrentRow.Cells[6].Style.ForeColor = System.Drawing.Color.Black;
            }
            else if (dataGridViewCustomElevators.CurrentCell.ColumnIndex == 8)
            {
                dataGridViewCustomElevators.CurrentRow.Cells[7].Value = true;
                dataGridViewCustomElevators.CurrentRow.Cells[8].Style.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Keys on CurrentCell rather than e.ColumnIndex, so it acts only when the user is on a
        /// check-box column: 3 recolors date 4, and 5 recolors date 6, grey when unchecked and
        /// black when checked. The null check covers value changes raised while no cell is current.
        /// </summary>
        private void dataGridViewCustomDoors_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridViewCustomDoors.CurrentCell == null)
            {
                return;
            }
            if (dataGridViewCustomDoors.CurrentCell.ColumnIndex != 3 && dataGridViewCustomDoors.CurrentCell.ColumnIndex != 5)
            {
                return;
            }
            // Columns 3 and 5 must be check-box columns holding bool values, as both casts
            // require.
            DataGridViewCheckBoxCell checkBoxCell = (DataGridViewCheckBoxCell)(dataGridViewCustomDoors.CurrentCell);
            if (dataGridViewCustomDoors.CurrentCell.ColumnIndex == 3)
            {
                if (!((bool)checkBoxCell.Value))
                {
                    dataGridViewCustomDoors.CurrentRow.Cells[4].Style.ForeColor = System.Drawing.Color.Gray;
                }
                else
                {
                    dataGridViewCustomDoors.CurrentRow.Cells[4].Style.ForeColor = System.Drawing.Color.Black;
                }
            }
            else
            {
                if (!((bool)checkBoxCell.Value))
                {
                    dataGridViewCustomDoors.CurrentRow.Cells[6].Style.ForeColor = System.Drawing.Color.Gray;
                }
                else
                {
                    dataGridViewCustomDoors.CurrentRow.Cells[6].Style.ForeColor = System.Drawing.Color.Black;
                }
            }
        }

        /// <summary>
        /// A check-box click only marks the cell dirty. Committing here raises CellValueChanged at
        /// the click, so the date color changes immediately. Every dirty cell type is committed
        /// this way, not only check boxes.
        /// </summary>
        private void dataGridViewCustomDoors_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dataGridViewCustomDoors.IsCurrentCellDirty)
            {
                dataGridViewCustomDoors.CommitEdit(DataGridViewDataErrorContexts.Commit); // Raises ValueChanged and the CellValueChange event if value has been entered/reset by the user.
            }
        }

        /// <summary>
        /// Mirrors the door handler with the elevator offsets: check box 5 recolors date 6, and
        /// check box 7 recolors date 8.
        /// </summary>
        private void dataGridViewCustomElevators_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridViewCustomElevators.CurrentCell == null)
            {
                return;
            }
            if (dataGridViewCustomElevators.CurrentCell.ColumnIndex != 5 && dataGridViewCustomElevators.CurrentCell.ColumnIndex != 7)
            {
                return;
            }
            DataGridViewCheckBoxCell checkBoxCell = (DataGridViewCheckBoxCell)(dataGridViewCustomElevators.CurrentCell);
            if (dataGridViewCustomElevators.CurrentCell.ColumnIndex == 5)
            {
                if (!((bool)checkBoxCell.Value))
                {
                    dataGridViewCustomElevators.CurrentRow.Cells[6].Style.ForeColor = System.Drawing.Color.Gray;
                }
                else
                {
                    dataGridViewCustomElevators.CurrentRow.Cells[6].Style.ForeColor = System.Drawing.Color.Black;
                }
            }
            else
            {
                if (!((bool)checkBoxCell.Value))
                {
                    dataGridViewCustomElevators.CurrentRow.Cells[8].Style.ForeColor = System.Drawing.Color.Gray;
                }
                else
                {
                    dataGridViewCustomElevators.CurrentRow.Cells[8].Style.ForeColor = System.Drawing.Color.Black;
                }
            }
        }

        /// <summary>
        /// Commits dirty elevator cells at once for the same reason as the door grid.
        /// </summary>
        private void dataGridViewCustomElevators_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dataGridViewCustomElevators.IsCurrentCellDirty)
            {
                dataGridViewCustomElevators.CommitEdit(DataGridViewDataErrorContexts.Commit); // Raises ValueChanged and the CellValueChange event if value has been entered/reset by the user.
            }
        }

        /// <summary>
        /// For each selected row with a clearance in its Tag, the Name is refreshed from the row's
        /// door and recorded. A clearance that has been saved before (State not New) is flagged
        /// MarkForDeletion for the next save, and a never-saved one is taken out of the Container.
        /// The row itself is removed whether or not it has a Tag.
        /// </summary>
        private void RemoveCustomClearanceDoors()
        {
            List<string> objectNames = new List<string>();
            foreach (DataGridViewRow row in dataGridViewCustomDoors.SelectedRows)
            {
                if (row.Tag != null)
                {
                    PersonnelCustomClearance customClearance = row.Tag as PersonnelCustomClearance;
                    customClearance.Name = GetDoorNameFromRow(row);
                    objectNames.Add(customClearance.Name);
                    if (customClearance.State != ObjectState.New)
                    {
                        customClearance.MarkForDeletion = true;
                    }
                    else
                    {
                        _ourPersonnelObject.Container.Remove(customClearance);
                    }
                }

                dataGridViewCustomDoors.Rows.Remove(row);
            }

            //If there is any error row that has matching objectname, remove error
            if (objectNames.Count > 0)
            {
                // Remaining rows flagged as duplicates whose door name matches a removed name lose
                // that error, since their duplicate may be gone. ValidateDuplicateCustomDoorRows
                // then re-checks them. For example, with two rows for door A, removing one clears
                // the other's error. This runs only if a tagged row was removed.
                foreach (DataGridViewRow eachDgvRow in dataGridViewCustomDoors.Rows)
                {
                    if (eachDgvRow.ErrorText.CompareTo(Resources.ClearanceItemDuplicated) == 0)
                    {
                        string objectsName = GetDoorNameFromRow(eachDgvRow);
                        if (objectNames.Contains(objectsName))
                        {
                            eachDgvRow.ErrorText = string.Empty;
                        }
                    }
                }

                ValidateDuplicateCustomDoorRows();
            }
            
        }

        /// <summary>
        /// Same flow as the door removal, keyed by the elevator name from each row.
        /// </summary>
        private void RemoveCustomClearanceElevators()
        {
            List<string> objectNames = new List<string>();
            foreach (DataGridViewRow row in dataGridViewCustomElevators.SelectedRows)
            {
                if (row.Tag != null)
                {
                    PersonnelCustomClearance customClearance = row.Tag as PersonnelCustomClearance;
                    customClearance.Name = GetElevatorNameFromRow(row);
                    objectNames.Add(customClearance.Name);
                    if (customClearance.State != ObjectState.New)
                    {
                        customClearance.MarkForDeletion = true;
                    }
                    else
                    {
                        _ourPersonnelObject.Container.Remove(customClearance);
                    }
                }
                dataGridViewCustomElevators.Rows.Remove(row);
            }

            //If there is any error row that has matching objectname, remove error
            if (objectNames.Count > 0)
            {
                // Clears duplicate errors on elevator rows that match a removed name, then re-runs
                // the elevator duplicate check.
                foreach (DataGridViewRow eachDgvRow in dataGridViewCustomElevators.Rows)
                {
                    if (eachDgvRow.ErrorText.CompareTo(Resources.ClearanceItemDuplicated) == 0)
                    {
                        string objectsName = GetElevatorNameFromRow(eachDgvRow);
                        if (objectNames.Contains(objectsName))
                        {
                            eachDgvRow.ErrorText = string.Empty;
                        }
                    }
                }

                ValidateDuplicateCustomElevatorRows();
            }
        }

        /// <summary>
        /// The accept can come from the SelectionControl itself or from a TextBox inside it; in the
        /// latter case the TextBox's parent is used. A Value that is not an ObjectKey skips the
        /// clearance update, but the cell Tag is still set to null at the end.
        /// </summary>
        private void CustomDoorSelection_AcceptHandler(object sender, EventArgs e)
        {
            // Value selected event handling
            SelectionControl selectionControl = null;
            if (sender is SelectionControl)
            {
                selectionControl = sender as SelectionControl;
            }
            else
            {
                TextBox textBox = sender as TextBox;
                selectionControl = textBox.Parent as SelectionControl;
            }
            ObjectKey objectKey = selectionControl.Value as ObjectKey;

            if (objectKey != null)
            {
                #region CUSTOM_CLEARANCE_RESTRICTION
                // Global master admins face a per-server limit instead: the key's PartitionID
                // finds the responsible application server, and that server's MachineName indexes
                // _numCustomClearances. When the stored count exceeds the maximum, a warning names
                // the server, the selection is emptied, and the method returns before the
                // clearance or cell Tag change. If no server is found, the check is skipped.
                if(_isGlobalMas)
                {
                    ////Check partition from where the object belongs to
                    int partitionID = objectKey.GetTagProperty<int>("PartitionID");

                    ////Find the application server that owns the Object from which the clearance is assigned (it comes from the Object Key)
                    CoreApplicationServer applicationServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(partitionID);
                    if (applicationServer != null)
                    {
                        int numCustomClearances = _numCustomClearances[applicationServer.MachineName];

                        ////If it surpasses the maximum then show the message and not make the assignation
                        if (numCustomClearances > MAX_NUM_CUSTOM_CLEARANCE_PER_SERVER)
                        {
                            string errorMsg = string.Format(CultureInfo.CurrentCulture, Resources.MaxCustomClearPerServerReached, applicationServer.Name);
                            MessageBox.Show(errorMsg, Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            selectionControl.Text = "";
                            selectionControl.Value = null;
                            return;
                        }
                    }
                }
                #endregion
                // The row Tag holds the clearance. A Group key ticks column 0 and sets DoorGroupID
                // from the key's first value while nulling DoorID; a door key does the reverse, so
                // only one of the two IDs is ever set.
                PersonnelCustomClearance customClearance = (PersonnelCustomClearance)dataGridViewCustomDoors.CurrentRow.Tag;
                if (objectKey.ClassType.Equals(typeof(LanneDex.CrossFire.Common.Objects.Group)))
                {
                    dataGridViewCustomDoors.CurrentRow.Cells[0].Value = true;   //automatically select the group checkbox
                    customClearance.DoorGroupID = (int)objectKey.Values[0];
                    customClearance.SetNull("DoorID");
                }
                else
                {
                    dataGridViewCustomDoors.CurrentRow.Cells[0].Value = false;   //automatically select the object row instead
                    customClearance.DoorID = (int)objectKey.Values[0];
                    customClearance.SetNull("DoorGroupID");
                }
            }

            // The current cell's Tag keeps the accepted key, or null when the value was not an
            // ObjectKey.
            dataGridViewCustomDoors.CurrentCell.Tag = objectKey;
            
        }
    }
}
