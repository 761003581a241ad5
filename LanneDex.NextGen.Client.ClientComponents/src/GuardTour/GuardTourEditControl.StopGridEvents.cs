/*
 * Event handlers for the guard tour stop grid. They add stops chosen from doors, elevators and
 * inputs, remove stops, edit cell values and load the grid from the guard tour object. Each grid
 * row carries its GuardTourStop in row.Tag, and the handlers change that object directly. The same
 * objects sit in _guardTourObject.Container, so grid edits and the container stay in step.
 * Handlers rely on fixed column indexes: 2 is the description, 3 the device type combo, 4 the
 * device name selection, 5 and 6 the minimum and maximum stop times, 7 the duress device combo and
 * 8 the notification count. _totalStops counts the stops shown and caps additions at
 * TOTAL_NUMBER_OF_STOPS.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ComboBox = System.Windows.Forms.ComboBox;
using TextBox = System.Windows.Forms.TextBox;

namespace LanneDex.NextGen.Client.ClientComponents.GuardTour
{
    public partial class GuardTourEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ICrossfireUserControl, ISupportedCommonTabs
    {
        /// <summary>
        /// Opens a multi-select picker for doors, elevators and inputs, each type filtered by its
        /// own where clause and ID list. Each chosen key becomes a new GuardTourStop, appended as a
        /// grid row and to the guard tour container. Stops are added until the stop limit is hit.
        /// </summary>
        private void btnAddGuardTourStops_Click(object sender, EventArgs e)
        {
            // With no client component registered for GuardTourStop, the click does nothing.
            IClientComponent component = ClientComponentsManager.GetComponent(typeof(GuardTourStop));
            if (component == null)
            {
                return;
            }
            var cpType = component.GetType().ToString();
            // The operator must be allowed the NewExecutor verb on the component's type. Otherwise
            // the click returns silently, before any picker is shown.
            if (!ClientComponentsManager.TheCurrentOperator.CanDo(cpType, cpType, "LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor"))
            {
                return;
            }
            var selection = new ObjectSelectionControl();
            if (selection != null)
            {
                // The wait cursor set here is restored by the finally block, including on the
                // early return when the stop limit is reached.
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    selection.AllowMultiSelect = true;
                    selection.GlobalOnlyOverride = false;
                    selection.LocalOnly = false;
                    selection.ObjectsButtonEnabled = true;

                    // The returned int IDs are boxed one by one into an object array, which is the
                    // form the InStatementInfo is given here.
                    List<int> availableDoorIDs = GetReader1IDs(GuardTourStopDeviceType.Reader1AntiTimeout, GuardTourStopDeviceType.Reader2Timeout);
                    object[] avDoorIDs = new object[availableDoorIDs.Count];
                    for (int index = 0; index < availableDoorIDs.Count; index++)
                        avDoorIDs[index] = availableDoorIDs[index];

                    // With the In operator, Door objects are offered only if their ObjectID is in
                    // the list; BaseDoorWhereClause applies on top. Door is the type shown first.
                    var doorInStatement = new InStatementInfo(typeof(Door).FullName, "ObjectID", avDoorIDs, InStatementInfo.InStatmentOperator.In);
                    selection.WhereClause = BaseDoorWhereClause;
                    selection.Info = doorInStatement;
                    selection.SelectedType = typeof(Door);
                    selection.SetValidTypes(new[] { typeof(Door), typeof(Elevator), typeof(Input) });

                    // Elevators are filtered the same way as doors, but through a SelectionParam
                    // registered for the Elevator type, not through the default WhereClause and
                    // Info.
                    List<int> availableElevatorIDs = GetReader1IDs(GuardTourStopDeviceType.Elevator1AntiTimeout, GuardTourStopDeviceType.Elevator2AfterGuardTourPressed);

                    object[] avElevatorIDs = new object[availableElevatorIDs.Count];
                    for (int index = 0; index < availableElevatorIDs.Count; index++)
                        avElevatorIDs[index] = availableElevatorIDs[index];

                    var elevatorInStatement = new InStatementInfo(typeof(Elevator).FullName, "ObjectID", avElevatorIDs, InStatementInfo.InStatmentOperator.In);
                    var elevatorParams = new ObjectSelectionControl.SelectionParam(BaseElevatorWhereClause, null, elevatorInStatement);
                    selection.SetSelectionParam(typeof(Elevator), elevatorParams);

                    var inputObjects = GetGuardTourStopInputs();
                    // Inputs use NotIn, so any input whose ObjectID is among the values from
                    // GetGuardTourStopInputs is hidden from the picker.
                    InStatementInfo inputInStatement = new InStatementInfo(typeof(Input).FullName, "ObjectID", inputObjects, InStatementInfo.InStatmentOperator.NotIn);
                    var inputParams = new ObjectSelectionControl.SelectionParam(BaseInputWhereClause, null, inputInStatement);
                    selection.SetSelectionParam(typeof(Input), inputParams);

                    var key = selection.ShowObjectSelectionForm(null);
                    // A null or empty key list means nothing was chosen, and no stops are created.
                    if (key != null && key.Count > 0)
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        ObjectKey objKey = null;
                        GuardTourStop guardTourStop = null;
                        var tempStopName = "";

                        for (int n = 0; n < key.Count; n++)
                        {
                            // The limit is checked before each key. For example, if two slots
                            // remain and five keys were picked, the first two become stops. On the
                            // third key the error is shown and the method returns, dropping the
                            // rest.
                            if(this._totalStops >= TOTAL_NUMBER_OF_STOPS)
                            {
                                // The error is attached to the parent form's control named
                                // NameTextBox, not to the grid.
                                GuardTourErrorProvider.SetError(ParentForm.Controls["NameTextBox"], Resources.GuardTourStopMaxReached);
                                CheckControls();
                                return;
                            }

                            objKey = key[n];
                            // If CreateObject gives back something that isn't a GuardTourStop, the
                            // key is skipped, and no row or count is added.
                            guardTourStop = ClientServerConnection.Instance.CreateObject(typeof(GuardTourStop)) as GuardTourStop;
                            if (guardTourStop != null)
                            {
                                guardTourStop.GUID = Guid.NewGuid();
                                // The row is added first so its zero-based index gives the
                                // one-based check-in order. The third row, at index 2, gets
                                // CheckInOrder 3 and a name ending in "-3".
                                int index = dataGridViewTourStops.Rows.Add();
                                
                                guardTourStop.CheckInOrder = index + 1;
                                guardTourStop.Description = "";
                                guardTourStop.DeviceClassType = objKey.ClassType;
                                // The first value of the picked key is taken as the device's
                                // integer ID.
                                guardTourStop.DeviceID = (int)objKey.Values[0];
                                guardTourStop.MinStopTime = 0;
                                // The new stop starts with a window from 0 seconds to 86340
                                // seconds, which is 23*3600 + 59*60.
                                guardTourStop.MaxStopTime = 86340; // 23:59
                                // The device-specific helper sets DeviceType and fills
                                // tempStopName by ref. tempStopName is declared outside the loop,
                                // so a key matching none of the three types keeps the name from
                                // the previous key, or "" for the first.
                                if(typeof(Input).IsAssignableFrom(objKey.ClassType))
                                {
                                    guardTourStop.DeviceType = GetInputType(objKey, ref tempStopName);
                                }
                                else if (typeof(Door).IsAssignableFrom(objKey.ClassType))
                                {
                                    guardTourStop.DeviceType = GetDoorType(objKey, ref tempStopName);
                                }else if(typeof(Elevator).IsAssignableFrom(objKey.ClassType))
                                {
                                    guardTourStop.DeviceType = GetElevatorType(objKey, ref tempStopName);
                                }

                                guardTourStop.Name = tempStopName + "-" + (index + 1).ToString();
                                // After CopyDataToRow, the other handlers read the stop back from
                                // the row's Tag.
                                CopyDataToRow(guardTourStop, index);
                                // Adding the stop to the container is what lets the remove
                                // renumbering and FillGuardTourStopDataGrid see it.
                                _guardTourObject.Container.Add(guardTourStop);
                                _totalStops++;
                                dataGridViewTourStops.Refresh();
                            }
                        }
                        Cursor.Current = Cursors.Arrow;
                        CheckControls();
                    }
                }
                finally
                {
                    Cursor.Current = Cursors.Arrow;
                }
            }
        }

        /// <summary>
        /// Removes the current row and marks its stop for deletion rather than taking it out of the
        /// container. Then the remaining stops are renumbered. For example, stops 1, 2 and 3 with 2
        /// removed leave the old 1 and 3, which become CheckInOrder 1 and 2 and are rewritten into
        /// rows 0 and 1.
        /// </summary>
        private void btnRemoveGuardTourStops_Click(object sender, EventArgs e)
        {
            if (dataGridViewTourStops.CurrentRow == null)
            {
                return;
            }
            (dataGridViewTourStops.Rows[dataGridViewTourStops.CurrentRow.Index].Tag as GuardTourStop).MarkForDeletion = true;
            dataGridViewTourStops.Rows.Remove(dataGridViewTourStops.CurrentRow);
            // Decrementing keeps the count equal to the rows shown, freeing a slot for the add
            // button's limit check.
            _totalStops--;
            // Clears any error shown earlier, such as the maximum-stops message.
            GuardTourErrorProvider.Clear();
            int lIndex = 0;
            Cursor.Current = Cursors.WaitCursor;
            // Ordering by the old CheckInOrder keeps the relative order of the survivors. The
            // MarkForDeletion filter drops the stop just removed and any removed before.
            foreach (GuardTourStop current in from gts in _guardTourObject.Container.OfType<GuardTourStop>()
                                              orderby gts.CheckInOrder
                                              where !gts.MarkForDeletion
                                              select gts)
            {
                current.CheckInOrder = 1 + lIndex;
                // Row lIndex is overwritten with the lIndex-th surviving stop. This rewrites the
                // whole grid in check-in order and assumes it holds one row per undeleted stop.
                CopyDataToRow(current, lIndex++);
            }
            CheckControls();
            Cursor.Current = Cursors.Arrow;
        }

        private void btnUpGuardTourStops_Click(object sender, EventArgs e)
        {
            // The up button passes true to MoveCurrentStop; the down button below passes false.
            MoveCurrentStop(true);
        }

        private void btnDownGuardTourStops_Click(object sender, EventArgs e)
        {
            MoveCurrentStop(false);
        }

        /// <summary>
        /// The grid reuses one editing control per kind of cell, so handlers are rewired each time
        /// editing starts. The combo for column 3 gets the device type handler, the combo for
        /// column 7 the duress handler, and the selection control for column 4 is configured for
        /// choosing the device.
        /// </summary>
        private void dataGridViewTourStops_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Starting an edit clears the error text left on the last cell that was flagged.
            if (this._lastErrorCell != null)
            {
                this._lastErrorCell.ErrorText = string.Empty;
                this._lastErrorCell = null;
            }
            if (this.dataGridViewTourStops.CurrentCell.ColumnIndex == 3)
            {
                ComboBox comboBox = (ComboBox)e.Control;
                // Remove the existing event-handlers, if present, to avoid adding multiple
                // handlers when the editing control is reused by both combo box columns.
                comboBox.SelectedIndexChanged -= new EventHandler(DeviceType_SelectedIndexChanged);
                comboBox.SelectedIndexChanged -= new EventHandler(DuressDevice_SelectedIndexChanged);

                // Add the event handler. 
                comboBox.SelectedIndexChanged += new EventHandler(DeviceType_SelectedIndexChanged);
            }
            else if (this.dataGridViewTourStops.CurrentCell.ColumnIndex == 7)
            {
                ComboBox comboBox = (ComboBox)e.Control;
                // Remove the existing event-handlers, if present, to avoid adding multiple
                // handlers when the editing control is reused by both combo box columns.
                comboBox.SelectedIndexChanged -= new EventHandler(DeviceType_SelectedIndexChanged);
                comboBox.SelectedIndexChanged -= new EventHandler(DuressDevice_SelectedIndexChanged);

                // Add the event handler. 
                comboBox.SelectedIndexChanged += new EventHandler(DuressDevice_SelectedIndexChanged);
            }
            else if(dataGridViewTourStops.CurrentCell.ColumnIndex == 4)
            {
                var sc = (SelectionControl)e.Control;
                if (sc != null)
                {
                    // Setup a dynamic where clause for the selection control 
                    sc.AcceptHandler -= TourStopDeviceNameSelection_AcceptHandler;
                    sc.ObjectsShown = true;       // set the control to show Objects 
                    sc.EnableObjectsButton = true;
                    sc.EnableGroupButton = false;
                    sc.EnableToolbar = true;      // Display toolbar 

                    // Set the Base Object Type and Object Where clauses for the grid column as well 
                    ColumnStopDeviceName.ObjectType = sc.ObjectType;
                    ColumnStopDeviceName.WhereClause = sc.WhereClause;

                    // Builds one OR-joined condition per constructable Door-derived type. For two
                    // types A and B this gives "GroupeType = 'A' OR GroupeType = 'B'". It is empty
                    // when no such type is found.
                    var types = TypeManager.Instance.FindConstructableDerivations(typeof(Door));
                    var groupClause = new StringBuilder();
                    foreach (var ut in types)
                    {
                        if (groupClause.Length > 0)
                        {
                            groupClause.Append(" OR ");
                        }
                        groupClause.AppendFormat(string.Format("GroupeType = '{0}'", ut.FullName));
                    }
                    sc.GroupWhereClause = groupClause.ToString();

                    // Because the handler was detached at the start of this block, it is attached
                    // here exactly once, however often editing starts.
                    sc.AcceptHandler += TourStopDeviceNameSelection_AcceptHandler;
                }
            }
        }

        /// <summary>
        /// A click on the notification column opens the GuardTourStop component's edit executor as
        /// a modal form on the row's stop. It then rewrites the cell's count text, for example "2
        /// •••" for two notifications.
        /// </summary>
        private void dataGridViewTourStops_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != 8)
            {
                return;
            }
            // A row index below zero is the column header and is ignored.
            if (e.RowIndex < 0)
            {
                return;
            }

            var row = dataGridViewTourStops.Rows[e.RowIndex];

            if (row.Tag != null)
            {
                var gtsTag = row.Tag as GuardTourStop;
                if (gtsTag == null) return;

                IClientComponent clientComponent = ClientComponentsManager.GetComponent(typeof(GuardTourStop));

                if (clientComponent == null)
                {
                    return;
                }

                clientComponent.DataObjects.Add(gtsTag);
                var eventArgs = new ExecutorEventArgs();
                // The form is modal and doesn't save on close, so its changes stay on the
                // in-memory stop held in the row's Tag.
                eventArgs.ModelessForm = false;
                eventArgs.SaveObjectOnClose = false;
                var result = clientComponent.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", eventArgs);
                // A null verb result leaves the cell text as it was.
                if (result == null) return;
                var dialogResult = (DialogResult)result;
                int count = 0;
                // On any result other than OK, RemoveEmptyStopNotifications supplies the count. On
                // OK, the existing notifications are only counted.
                if (dialogResult != DialogResult.OK)
                {
                    count = RemoveEmptyStopNotifications(gtsTag);
                }
                else
                {
                    count = CountStopNotifications(gtsTag);
                }

                var text = count.ToString() + "  •••";
                row.Cells[8].Value = text;
            }
        }

        /// <summary>
        /// When the user leaves the time or description cells, the edited text is written back to
        /// the row's stop. Other columns are ignored here.
        /// </summary>
        private void dataGridViewTourStops_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 5 || e.ColumnIndex == 6 || e.ColumnIndex == 2)
            {
                var row = dataGridViewTourStops.Rows[e.RowIndex];

                if (row.Tag != null)
                {
                    var gtsTag = row.Tag as GuardTourStop;
                    if (gtsTag == null)
                    {
                        return;
                    }

                    if (e.ColumnIndex == 5)
                    {
                        // The edited text is read as a time of day, and only hours and minutes are
                        // kept. For example, "01:30" gives 3600 + 1800 = 5400 seconds, and any
                        // seconds part is dropped. Text Convert.ToDateTime cannot read makes it
                        // throw.
                        var value = (string)row.Cells[5].EditedFormattedValue;
                        var dt = Convert.ToDateTime(value);
                        var minutes = dt.Minute;
                        var hours = dt.Hour;
                        long seconds = hours * 3600 + minutes * 60;
                        // The property is assigned only when the value differs, so leaving an
                        // unchanged cell doesn't touch the stop.
                        if (gtsTag.MinStopTime != seconds)
                        {
                            gtsTag.MinStopTime = seconds;
                        }
                    }
                    else if (e.ColumnIndex == 6)
                    {
                        // Parsed the same way as the minimum time, for example "23:59" gives 86340
                        // seconds.
                        var value = (string)row.Cells[6].EditedFormattedValue;
                        var dt = Convert.ToDateTime(value);
                        var minutes = dt.Minute;
                        var hours = dt.Hour;
                        long seconds = hours * 3600 + minutes * 60;
                        if (gtsTag.MaxStopTime != seconds)
                        {
                            gtsTag.MaxStopTime = seconds;
                        }
                    }
                    else if (e.ColumnIndex == 2)
                    {
                        // The description is taken from the cell's displayed text as is.
                        var value = (string)row.Cells[2].EditedFormattedValue;
                        gtsTag.Description = value;
                    }
                }
            }
        }

        /// <summary>
        /// Checking the box enables the schedule selector. If the selector is empty, the user is
        /// asked for one non-template TimeSpec or RecurringSchedule. Unchecking clears and disables
        /// it.
        /// </summary>
        private void checkBoxTourStopReaderOneInitiates_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxTourStopReaderOneInitiates.Checked) // enabled, so set up for Reader Call Timer timings
            {
                this.selectionControl1stStopActive.Enabled = true;
                if(this.selectionControl1stStopActive.Text == string.Empty)
                {
                    // set default value for TimeSpec entry
                    ObjectKey preSelectedSchedule = new ObjectKey(typeof(TimeSpec), 2);

                    // open up the where clause for selecting schedules, currently time spec's are within, so template must be 0
                    var selection = new ObjectSelectionControl();
                    if (selection != null)
                    {
                        selection.AllowMultiSelect = false;                                 // single selection only
                        selection.GlobalOnlyOverride = true;                                // so child sites can see
                        selection.SelectedType = typeof(ScheduleBase);                      // as can see all Schedules
                        selection.SetValidTypes(new[] { typeof(TimeSpec), typeof(RecurringSchedule) });

                        selection.WhereClause = "Template = 0"; // Only Schedules that are not Templates

                        var key = selection.ShowObjectSelectionForm(null);
                        // Only the first key is used, since the picker is single-select.
                        if (key != null && key.Count >= 1)
                        {
                            preSelectedSchedule = key[0]; // make this the new preselect value
                        }
                    }
                    // This runs whether the dialog returned a key or not, so the selector is never
                    // left empty once the box is checked.
                    selectionControl1stStopActive.Value = preSelectedSchedule; // set selectioncontrol
                }
            }
            else // disable Reader Call Timer timings
            {
                this.selectionControl1stStopActive.ResetText(); // Clear Val and text
                selectionControl1stStopActive.Enabled = false;
            }
        }

        /// <summary>
        /// Runs when a device is accepted in the device name cell. Depending on where the event
        /// comes from, sender is the SelectionControl itself or its inner TextBox, whose Parent is
        /// the control. The key is stored on the current cell, the stop's device is updated, and
        /// the duress choices are rebuilt.
        /// </summary>
        private void TourStopDeviceNameSelection_AcceptHandler(object sender, EventArgs e)
        {
            SelectionControl selectionControl = null;
            if (sender is SelectionControl)
            {
                selectionControl = sender as SelectionControl;
            }
            else
            {
                selectionControl = (sender as TextBox).Parent as SelectionControl;
            }
            // When the control's value isn't an ObjectKey, nothing is changed.
            ObjectKey selectedKey = selectionControl.Value as ObjectKey;
            if (selectedKey != null)
            {
                this.dataGridViewTourStops.CurrentCell.Tag = selectedKey;
                DataGridViewRow row = this.dataGridViewTourStops.CurrentRow;
                var gts = row.Tag as GuardTourStop;
                // Device class, ID and duress pairing change only when the accept came from the
                // device name column 4.
                if (gts != null && this.dataGridViewTourStops.CurrentCell.ColumnIndex == 4)
                {
                    gts.DeviceClassType = selectedKey.ClassType;
                    gts.DeviceID = (int)selectedKey.Values[0];
                    gts.DuressDeviceID = GetInputDuressPairValue(gts.DeviceID); // get setting of Response input - if set for this input already as either device or response
                }

                // If the column wasn't 4, this tests the stop's earlier DuressDeviceID. A zero
                // clears the duress cell's Tag and Value.
                if (gts.DuressDeviceID == 0)   // no duress pairing for this input
                {
                    gts.DuressDeviceID = 0;
                    row.Cells[7].Tag = 0;
                    row.Cells[7].Value = null; // ensure no left over duress responses setup for device
                }
                SetupDuressSelection2(gts, row);
            }
        }

        /// <summary>
        /// The combo's selected index is cast straight to GuardTourStopDeviceType, so combo items
        /// must be in enum order. A change either swaps between paired reader types and keeps the
        /// device, or keeps the device only if it still suits the new type.
        /// </summary>
        private void DeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selectionCellsCbo = (ComboBox)sender;
            if (selectionCellsCbo == null)
            {
                return;
            }
            var value = selectionCellsCbo.SelectedIndex;
            var row = dataGridViewTourStops.CurrentRow;
            var gts = row.Tag as GuardTourStop;
            // Choosing the index the stop already has does nothing.
            if ((int)gts.DeviceType != value)
            {
                bool checkType = true;
                // These pairs only swap the type and keep the device: Reader1AntiTimeout with
                // index 2, Reader2AntiTimeout with 3, Reader1Timeout with 0 and Reader2Timeout
                // with 1. Other changes go on to the compatibility check.
                switch (gts.DeviceType)
                {
                    case GuardTourStopDeviceType.Reader1AntiTimeout:
                        checkType = (value != 2);
                        break;
                    case GuardTourStopDeviceType.Reader2AntiTimeout:
                        checkType = (value != 3);
                        break;
                    case GuardTourStopDeviceType.Reader1Timeout:
                        checkType = (value != 0);
                        break;
                    case GuardTourStopDeviceType.Reader2Timeout:
                        checkType = (value != 1);
                        break;
                    default:
                        checkType = true;
                        break;
                }

                if (!checkType)
                {
                    gts.DeviceType = (GuardTourStopDeviceType)value;
                    row.Tag = gts;
                    return;
                }

                //store a where clause that matches the selected deviceclass
                var tempWhereClause = "(Template = 0) AND (ClassType = '" + gts.DeviceClassType.FullName + "')";
                Type cpConstructType = null;

                // The switch uses the old DeviceType, because the new value is only assigned after
                // it.
                switch (gts.DeviceType)
                {
                    case GuardTourStopDeviceType.Reader1AntiTimeout:
                    case GuardTourStopDeviceType.Reader1Timeout:
                        // Moving from a reader 1 type to index 1 or 3 keeps the door only if it
                        // has an out reader. A door with OutReaderID 5 is kept, and one with 0 is
                        // cleared.
                        if (value == 1 || value == 3)
                        {
                            cpConstructType = typeof(Door);
                            tempWhereClause += " AND OutReaderID > 0";
                        }
                        break;

                    case GuardTourStopDeviceType.Reader2AntiTimeout:
                    case GuardTourStopDeviceType.Reader2Timeout:
                        if (value == 0 || value == 2)
                        {
                            cpConstructType = typeof(Door);
                            tempWhereClause += " AND InReaderID > 0";
                        }
                        break;

                    case GuardTourStopDeviceType.Elevator1AntiTimeout:
                        if (value == 5)
                        {
                            cpConstructType = typeof(Elevator);
                            tempWhereClause += " AND InputsUsed > 1";
                        }
                        break;

                    case GuardTourStopDeviceType.Elevator2AfterGuardTourPressed:
                        if (value == 4)
                        {
                            cpConstructType = typeof(Elevator);
                        }
                        break;

                    default:
                        break;
                }
                // The new type is stored before the device name and duress selectors are rebuilt,
                // so they are set up for it.
                gts.DeviceType = (GuardTourStopDeviceType)value;
                row.Tag = gts;
                this.SetupDeviceNameSelection(gts, row);  // now set up device name selection control
                this.SetupDuressSelection(gts, row); // setup possible duress selections

                // With no combination to check, the code falls through and the device name cell is
                // always cleared.
                if (cpConstructType != null)
                {
                    tempWhereClause += " AND ObjectID = ?";
                    var tempParameters = new object[] { gts.DeviceID };
                    // The "?" placeholder is bound to the stop's current DeviceID. Finding at
                    // least one match means the device still fits, and the method returns with the
                    // cell kept.
                    var dsc = ClientServerConnection.Instance.FindCollection(cpConstructType, tempWhereClause, tempParameters) as IDataServiceCollection;
                    if (dsc != null)
                    {
                        if (dsc.Count > 0)
                        {
                            return;
                        }
                    }
                }

                // Only the cell's value, typed value and Tag are cleared; gts.DeviceID keeps the
                // old device.
                row.Cells[4].Value = null;
                (row.Cells[4] as LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionCell).Value = null;
                row.Cells[4].Tag = null;
            }
        }

        /// <summary>
        /// For the duress column, the cell's current Value is put back as the parsed value instead
        /// of converting the combo's display text. That Value is the ComboBoxItem set by
        /// DuressDevice_SelectedIndexChanged.
        /// </summary>
        private void dataGridViewTourStops_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            if (e.ColumnIndex == 7 && e != null && e.Value != null)
            {
                try
                {

                    var row = this.dataGridViewTourStops.CurrentRow;
                    var deviceCell = row.Cells[7] as DataGridViewComboBoxCell;
                    e.Value = deviceCell.Value;
                    e.ParsingApplied = true;
                }
                catch (FormatException)
                {
                    e.ParsingApplied = false;
                }
            }
        }

        /// <summary>
        /// Maps the combo's selected index onto the cell's Items and stores that item's integer
        /// Value as the stop's DuressDeviceID. When the ID changes, the input where clauses and the
        /// input duress pairing are updated.
        /// </summary>
        private void DuressDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            var cbo = sender as ComboBox;
            if (cbo == null) return;

            int selectedIndex = cbo.SelectedIndex;

            // Both start at zero, so when the chosen ID equals the current one they stay equal and
            // no updates run.
            int oldForbiddenIndex = 0;
            int newForbiddenIndex = 0;
            var row = dataGridViewTourStops.CurrentRow;
            var dgvCell = row.Cells[7] as DataGridViewComboBoxCell;
            var Gts = row.Tag as GuardTourStop;
            var dispValue = Gts.DuressDeviceName;
            if (dgvCell.Items != null && dgvCell.Items.Count > 0)
            {
                var value = dgvCell.Items[selectedIndex] as ComboBoxItem;
                if (Gts.DuressDeviceID != (int)value.Value)
                {

                    oldForbiddenIndex = Gts.DuressDeviceID;
                    dgvCell.Value = value;
                    Gts.DuressDeviceID = (int)value.Value;
                    newForbiddenIndex = Gts.DuressDeviceID;
                    row.Tag = Gts;
                }
                // For example, moving from duress input 12 to 15 calls UpdateGridWhereClauses(12,
                // 15), passing 12 as now available and 15 as no longer available.
                if(oldForbiddenIndex != newForbiddenIndex)
                {
                    UpdateGridWhereClauses(oldForbiddenIndex, newForbiddenIndex);
                    UpdateInputDuressPair(Gts);
                }
            }
        }

        /// <summary>
        /// Loads the grid from the container only once. Later calls return the current row count.
        /// Each undeleted stop gets a row with its notification count, and the rows are then sorted
        /// by the stop order column.
        /// </summary>
        private int FillGuardTourStopDataGrid()
        {
            if (this._stopsLoaded)
            {
                return dataGridViewTourStops.Rows.Count;
            }
            Refresh();
            dataGridViewTourStops.Rows.Clear();
            GuardTourStop gts = null;
            int rows = 0;
            Cursor.Current = Cursors.WaitCursor;
            foreach (object current in _guardTourObject.Container)
            {
                // Stops marked for deletion are skipped, so removed stops don't return on reload.
                if (current is GuardTourStop && !((DataServiceObject)current).MarkForDeletion)
                {
                    int index = dataGridViewTourStops.Rows.Add();

                    gts = (GuardTourStop)(current);
                    CopyDataToRow(gts, index);
                    // _totalStops is incremented here, not reset, so it adds to any value it held
                    // before loading.
                    _totalStops++;
                    var stopCount = CountStopNotifications(gts);
                    var suffix = stopCount.ToString() + "  •••";
                    dataGridViewTourStops.Rows[index].Cells[8].Value = suffix;
                    rows++;
                    dataGridViewTourStops.Refresh();
                }
            }
            // Sorting puts rows in check-in order even when the container holds the stops in a
            // different order.
            dataGridViewTourStops.Sort(dataGridViewTourStops.Columns[ColumnStopOrder.Name], ListSortDirection.Ascending);
            CheckControls();
            // ControlChanged is cleared after loading, so filling the grid doesn't count as a
            // change.
            dataGridViewTourStops.ControlChanged = false;
            _stopsLoaded = true;
            Cursor.Current = Cursors.Arrow;
            return rows;
        }

        /// <summary>
        /// Sets a new where clause on the device cell of every Input-type row after a duress input
        /// changes. The clause comes from BuildInputSelection with the ID that became available and
        /// the ID that was taken.
        /// </summary>
        private void UpdateGridWhereClauses(int nowAvailableID, int noLongerAvailableID)
        {
            GuardTourStop gtsTemp = null;
            var buildWhereClause = "";
            foreach (DataGridViewRow row in this.dataGridViewTourStops.Rows)
            {
                gtsTemp = row.Tag as GuardTourStop;
                if (gtsTemp != null && gtsTemp.DeviceType == GuardTourStopDeviceType.Input)
                {
                    DataGridViewSelectionCell inputCell = null;
                    inputCell = row.Cells[4] as DataGridViewSelectionCell;
                    // The clause is built once, from the first Input row's stop, and reused for
                    // all later Input rows. It is rebuilt only while the result is empty.
                    if (string.IsNullOrEmpty(buildWhereClause)) buildWhereClause = this.BuildInputSelection(gtsTemp, nowAvailableID, noLongerAvailableID);
                    inputCell.WhereClause = buildWhereClause;
                }
            }
        }
    }
}
