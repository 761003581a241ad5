using TORLEVO.Enterprise.Common.Journal;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Client.Actions;

namespace LanneDex.NextGen.Client.ClientComponents.iStarIntrusionZoneComponent
{
    /// <summary>
    /// Represents the DataBindingControl control class that is an edit control for the iStar intrusion zone.
    /// </summary>
    public partial class iStarIntrusionZoneEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
    {
        #region Private methods

        /// <summary>
        /// Setup the different datagridview columns.
        /// </summary>
        private void SetupDataGridViewColumns()
        {
            // Set the columns so the user can search for entrance doors and select those doors.
            columnDoorIn.ObjectType = typeof(LanneDex.NextGen.Common.SecurityObjects.iStarDoor);
            columnDoorIn.DialogType = SelectionControlType.SelectionControl;

            // Set the columns so the user can search for exit doors and select those doors.
            columnDoorOut.ObjectType = typeof(LanneDex.NextGen.Common.SecurityObjects.iStarDoor);
            columnDoorOut.DialogType = SelectionControlType.SelectionControl;

            // Set the columns so the user can search for controlled inputs and select inputs.
            columnInput.ObjectType = typeof(LanneDex.NextGen.Common.SecurityObjects.iStarInput);
            columnInput.DialogType = SelectionControlType.SelectionControl;

            // Get the DoorModeValues enum values and descriptions to insert into the datagridview columns.
            ArrayList doorModes = new ArrayList();
            string translatedString = string.Empty;
            foreach (IntrusionZoneDoorModeValues doorModeValue in Enum.GetValues(typeof(IntrusionZoneDoorModeValues)))
            {
                // Each display text is looked up with the key "<EnumTypeName>_<ValueName>" from
                // the IntrusionZone resources, so renaming an enum value also changes its resource
                // key.
                doorModes.Add(new ComboBoxEnum(doorModeValue, CoreUtilities.GetTranslatedStringFromResourceId(typeof(LanneDex.NextGen.Common.SecurityObjects.IntrusionZone), string.Format("{0}_{1}", typeof(IntrusionZoneDoorModeValues).Name, doorModeValue.ToString()))));
            }

            // All four door mode columns share one list, so the list must not be changed for a
            // single column.
            columnArmStateIn.DataSource = doorModes;
            columnArmStateIn.DisplayMember = "DisplayObject";
            columnArmStateIn.ValueMember = "ValueObject";

            columnArmStateOut.DataSource = doorModes;
            columnArmStateOut.DisplayMember = "DisplayObject";
            columnArmStateOut.ValueMember = "ValueObject";

            columnDisarmStateIn.DataSource = doorModes;
            columnDisarmStateIn.DisplayMember = "DisplayObject";
            columnDisarmStateIn.ValueMember = "ValueObject";

            columnDisarmStateOut.DataSource = doorModes;
            columnDisarmStateOut.DisplayMember = "DisplayObject";
            columnDisarmStateOut.ValueMember = "ValueObject";

            // Get the DisplayModeValues enum values and descriptions to insert into the datagridview columns.
            ArrayList displayModes = new ArrayList();
            foreach (IntrusionZoneDisplayModeValues displayModeValue in Enum.GetValues(typeof(IntrusionZoneDisplayModeValues)))
            {
                // Display mode texts use the same key scheme as door modes,
                // "<EnumTypeName>_<ValueName>".
                displayModes.Add(new ComboBoxEnum(displayModeValue, CoreUtilities.GetTranslatedStringFromResourceId(typeof(LanneDex.NextGen.Common.SecurityObjects.IntrusionZone), string.Format("{0}_{1}", typeof(IntrusionZoneDisplayModeValues).Name, displayModeValue.ToString()))));
            }

            // Both display columns share the same list.
            columnDisplayIn.DataSource = displayModes;
            columnDisplayIn.DisplayMember = "DisplayObject";
            columnDisplayIn.ValueMember = "ValueObject";

            columnDisplayOut.DataSource = displayModes;
            columnDisplayOut.DisplayMember = "DisplayObject";
            columnDisplayOut.ValueMember = "ValueObject";
        }

        /// <summary>
        /// Sets the base door where clause for this intrusion zone based on type and system id.
        /// </summary>
        /// <param name="doorType">Type of the door to show in the DoorSelectionControl when a selection dialog button is pressed.</param>
        /// <param name="controllerID">The system identifier.</param>
        /// <returns>The door where clause.</returns>
        private string SetBaseDoorWhereClause(string doorType, int controllerID)
        {
            StringBuilder doorWhereClause = new StringBuilder();
            // The base clause takes the door type as its first placeholder and the controller ID
            // as its second. The current culture is used for formatting.
            doorWhereClause.AppendFormat(CultureInfo.CurrentCulture, _baseWhereClause, doorType, controllerID);
            return doorWhereClause.ToString();
        }

        /// <summary>
        /// Sets the base input where clause for this intrusion zone based on type and system id.
        /// </summary>
        /// <param name="controllerID">The system identifier.</param>
        /// <returns>The input where clause.</returns>
        private string SetBaseInputWhereClause(int controllerID)
        {
            StringBuilder inputWhereClause = new StringBuilder();
            // The input type is passed as an integer string, so the base clause must place it as a
            // number, followed by the controller ID.
            inputWhereClause.AppendFormat(CultureInfo.CurrentCulture, _baseInputWhereClause, Convert.ToString((int)InputTypes.General), controllerID);
            return inputWhereClause.ToString();
        }

        /// <summary>
        /// Creates the door intrusion zone link record from entrance door selection.
        /// </summary>
        /// <param name="selectedDoor">The selected door.</param>
        /// <returns>The new DoorIntrusionZoneLink.</returns>
        private DoorIntrusionZoneLink CreateDoorIntrusionZoneLinkFromEntranceSelection(iStarDoor selectedDoor)
        {
            DoorIntrusionZoneLink intrusionZoneLink = null;
            intrusionZoneLink = ClientServerConnection.Instance.CreateObject(typeof(DoorIntrusionZoneLink)) as DoorIntrusionZoneLink;
            if (intrusionZoneLink != null)
            {
                intrusionZoneLink.DoorID = selectedDoor.ObjectID;
                intrusionZoneLink.IntrusionZoneDirection = IntrusionZoneDirectionValues.In;

                // Make sure we don't add a link for a specific door more than once.
                DoorIntrusionZoneLink pending = null;
                bool linkToDoorAlreadyExists = false;
                // A link is only added to the container if no door link for this door exists yet,
                // in either direction. The new link is still returned and tagged on the row when
                // the door is already linked, so the row and the container may then hold different
                // link objects.
                foreach (IDataServiceObject childObject in _intrusionZone.Container)
                {
                    if (childObject is DoorIntrusionZoneLink)
                    {
                        pending = childObject as DoorIntrusionZoneLink;
                        if (pending.DoorID == selectedDoor.ObjectID)
                        {
                            linkToDoorAlreadyExists = true;
                            break;
                        }
                    }
                }

                if (!linkToDoorAlreadyExists)
                {
                    _intrusionZone.Container.Add(intrusionZoneLink);
                }

                // The row tag ties the grid row to its link, and it is set whether or not the link
                // was added. The entrance grid must have a current row at this point.
                dataGridViewEntranceDoors.CurrentRow.Tag = intrusionZoneLink;
            }

            return intrusionZoneLink;
        }

        /// <summary>
        /// Creates the door intrusion zone link record from exit door selection.
        /// </summary>
        /// <param name="selectedDoor">The selected door.</param>
        /// <returns>The new DoorIntrusionZoneLink.</returns>
        private DoorIntrusionZoneLink CreateDoorIntrusionZoneLinkFromExitSelection(iStarDoor selectedDoor)
        {
            DoorIntrusionZoneLink intrusionZoneLink = ClientServerConnection.Instance.CreateObject(typeof(DoorIntrusionZoneLink)) as DoorIntrusionZoneLink;
            if (intrusionZoneLink != null)
            {
                intrusionZoneLink.DoorID = selectedDoor.ObjectID;
                intrusionZoneLink.IntrusionZoneDirection = IntrusionZoneDirectionValues.Out;

                // Make sure we don't add a link for a specific door more than once.
                DoorIntrusionZoneLink pending = null;
                bool linkToDoorAlreadyExists = false;
                // The duplicate check matches on DoorID alone, so a door already linked as an
                // entrance counts as already linked when it is chosen as an exit.
                foreach (IDataServiceObject childObject in _intrusionZone.Container)
                {
                    if (childObject is DoorIntrusionZoneLink)
                    {
                        pending = childObject as DoorIntrusionZoneLink;
                        if (pending.DoorID == selectedDoor.ObjectID)
                        {
                            linkToDoorAlreadyExists = true;
                            break;
                        }
                    }
                }

                if (!linkToDoorAlreadyExists)
                {
                    _intrusionZone.Container.Add(intrusionZoneLink);
                }

                // The exit grid must have a current row at this point; the tag is set whether or
                // not the link was added.
                dataGridViewExitDoors.CurrentRow.Tag = intrusionZoneLink;
            }

            return intrusionZoneLink;
        }

        /// <summary>
        /// Creates the intrusion zone input link record from the input selection.
        /// </summary>
        /// <param name="selectedInput">The selected input.</param>
        /// <returns>The new IntrusionZoneInputLink.</returns>
        private IntrusionZoneInputLink CreateIntrusionZoneInputLinkFromSelection(iStarInput selectedInput)
        {
            IntrusionZoneInputLink intrusionZoneLink = null;
            intrusionZoneLink = ClientServerConnection.Instance.CreateObject(typeof(IntrusionZoneInputLink)) as IntrusionZoneInputLink;
            if (intrusionZoneLink != null)
            {
                intrusionZoneLink.InputID = selectedInput.ObjectID;
                // Unlike the door links, input links are added without a duplicate check, so
                // choosing the same input twice adds two links to the container.
                _intrusionZone.Container.Add(intrusionZoneLink);
                dataGridViewInputs.CurrentRow.Tag = intrusionZoneLink;
            }

            return intrusionZoneLink;
        }

        /// <summary>
        /// Creates the newly available input where clause.
        /// </summary>
        /// <returns>The where clause to show the availableInput records.</returns>
        private string CreateNewlyAvailableInputWhereClause()
        {
            StringBuilder clause = new StringBuilder();
            if (availableInputs.Count > 0)
            {
                // The result begins with " OR (" so it can be appended straight after another
                // where clause and widen it. For inputs 12 and 15 it gives " OR ( ObjectID = 12 OR
                // ObjectID = 15)". With no available inputs it returns an empty string, which
                // leaves the clause it is appended to unchanged.
                clause.Append(" OR (");

                bool firstTime = true;

                foreach (iStarInput input in availableInputs.Values)
                {
                    // The first ID is written without a leading OR so the group stays well formed.
                    if (firstTime)
                    {
                        clause.AppendFormat(" ObjectID = {0}", input.ObjectID);
                        firstTime = false;
                    }
                    else
                    {
                        clause.AppendFormat(" OR ObjectID = {0}", input.ObjectID);
                    }
                }

                clause.Append(")");
            }
            return clause.ToString();
        }

        /// <summary>
        /// Sets the unassigned input where clause, used by all input selection dialogs.
        /// </summary>
        /// <returns>The input where clause.</returns>
        private string SetUnassignedInputWhereClause()
        {
            int controllerID = _intrusionZone.ControllerID;
            StringBuilder tempBaseInputWhereClause = new StringBuilder();
            tempBaseInputWhereClause.Append(string.Format(CultureInfo.CurrentCulture, _baseInputWhereClause, Convert.ToString((int)InputTypes.General), controllerID));
            // Each unavailable input appends one exclusion for its ObjectID, so the dialog only
            // offers inputs not already used by an intrusion zone. An empty unavailable list
            // leaves just the base clause.
            foreach (iStarInput unavailableInput in unavailableInputs.Values)
            {
                tempBaseInputWhereClause.AppendFormat(CultureInfo.CurrentCulture, _excluseWhereClause, unavailableInput.ObjectID);
            }

            return tempBaseInputWhereClause.ToString();
        }

        /// <summary>
        /// Excludes gc inputs if intrusion zone controller is ultra.
        /// </summary>
        private void ExcludeGCInputsIfUltra()
        {
            // No GC inputs on ultra controllers
            iStarController ultraController = _intrusionZone.Controller as iStarController;
            if (ultraController != null)
            {
                // Only Ultra and UltraLE controllers drop GC board inputs; any other controller
                // type, or a controller that is not an iStarController, leaves the clauses
                // unchanged.
                if ((ultraController.ControllerType == ControllerTypes.Ultra) || (ultraController.ControllerType == ControllerTypes.UltraLE))
                {
                    // These clauses are extended in place rather than rebuilt, so every later
                    // where clause built from them carries the GC board exclusion. Calling this
                    // more than once appends the same condition again.
                    _baseControlledInputWhereClause += " AND (BoardClassType <> 'LanneDex.NextGen.Common.SecurityObjects.iStarGCBoard') ";
                    _baseInputWhereClause += " AND (BoardClassType <> 'LanneDex.NextGen.Common.SecurityObjects.iStarGCBoard') ";
                }
            }
        }

        /// <summary>
        /// Sets the unassigned controlled input where clause for this intrusion zone based on a list of unavailable
        /// inputs and system id.
        /// </summary>
        /// <returns>The controlled input where clause.</returns>
        private string SetUnassignedControlledInputWhereClause()
        {
            int controllerID = _intrusionZone.ControllerID;
            StringBuilder tempBaseControlledInputWhereClause = new StringBuilder();
            tempBaseControlledInputWhereClause.Append(string.Format(CultureInfo.CurrentCulture, _baseControlledInputWhereClause, Convert.ToString((int)InputTypes.General), controllerID));
            // Each unavailable input appends one exclusion, the same as for plain inputs, but it
            // starts from the controlled input base clause.
            foreach (iStarInput unavailableInput in unavailableInputs.Values)
            {
                tempBaseControlledInputWhereClause.AppendFormat(CultureInfo.CurrentCulture, _excluseWhereClause, unavailableInput.ObjectID);
            }

            return tempBaseControlledInputWhereClause.ToString();
        }

        /// <summary>
        /// Sets the unassigned input where clause for arm disarm input housed on this controller.
        /// </summary>
        /// <returns>The input where clause.</returns>
        private string SetUnassignedInputWhereClauseForArmDisarmInput()
        {
            int controllerID = _intrusionZone.ControllerID;
            StringBuilder tempBaseInputWhereClause = new StringBuilder();
            tempBaseInputWhereClause.Append(string.Format(CultureInfo.CurrentCulture, _baseInputWhereClause, Convert.ToString((int)InputTypes.General), controllerID));
            foreach (iStarInput unavailableInput in unavailableInputs.Values)
            {
                // Make sure the input on the dialog is not excluded so that we can still see the input selected.
                if ((unavailableInput.ObjectID != (int)_currentArmInputKey.Values[0])
                    && (unavailableInput.ObjectID != (int)_currentDisarmInputKey.Values[0]))
                {
                    tempBaseInputWhereClause.AppendFormat(CultureInfo.CurrentCulture, _excluseWhereClause, unavailableInput.ObjectID);
                }
            }

            return tempBaseInputWhereClause.ToString();
        }

        /// <summary>
        /// Sets the unassigned door where clause, used by all door selection dialogs.
        /// </summary>
        /// <returns>The door where clause.</returns>
        private string SetUnassignedDoorWhereClause()
        {
            int controllerID = _intrusionZone.ControllerID;
            StringBuilder tempBaseWhereClause = new StringBuilder();
            tempBaseWhereClause.Append(string.Format(CultureInfo.CurrentCulture, _baseWhereClause, typeof(iStarDoor).FullName, controllerID));
            // Each door already linked to an intrusion zone is excluded by its ObjectID, so a door
            // can be offered only while no zone uses it.
            foreach (iStarDoor unavailableDoor in unavailableDoors.Values)
            {
                tempBaseWhereClause.AppendFormat(CultureInfo.CurrentCulture, _excluseWhereClause, unavailableDoor.ObjectID);
            }

            return tempBaseWhereClause.ToString();
        }

        /// <summary>
        /// Enables the add tool strip buttons.
        /// </summary>
        /// <param name="state">if set to <c>true</c> [state].</param>
        private void EnableAddToolStripButtons(bool state)
        {
            // Template zones never enable the add buttons, whatever state is passed in.
            if (_intrusionZone.Template)
            {
                state = false;
            }

            toolStripButtonAddOut.Enabled = state;
            toolStripButtonAddIn.Enabled = state;
            toolStripButtonAddInput.Enabled = state;
        }

        /// <summary>
        /// Enables the remove tool strip buttons.
        /// </summary>
        /// <param name="state">if set to <c>true</c> [state].</param>
        private void EnableRemoveToolStripButtons(bool state)
        {
            toolStripButtonRemoveIn.Enabled = state;
            toolStripButtonRemoveOut.Enabled = state;
            toolStripButtonRemoveInput.Enabled = state;
        }
        
        /// <summary>
        /// Sets the default values on a new door row.
        /// Valid set to Secure for entrance and exit door arm and disarm mode states.
        /// Valid set to Early Warning for entrance and exit door display mode states.
        /// </summary>
        /// <param name="newRow">The new row.</param>
        private static void SetDefaultValuesDoorRow(DataGridViewRow newRow)
        {
            // Cells are set by index, so this depends on the column order of the door grids:
            // columns 1 and 2 take the door mode default and column 4 takes the display mode
            // default. Column 3 is left unset.
            newRow.Cells[1].Value = IntrusionZoneDoorModeValues.Secured;
            newRow.Cells[2].Value = IntrusionZoneDoorModeValues.Secured;
            newRow.Cells[4].Value = IntrusionZoneDisplayModeValues.EarlyWarning;
        }

        /// <summary>
        /// Sets the default values on a new input row (so far nothing).
        /// </summary>
        /// <param name="newRow">The new row.</param>
        private static void SetDefaultValuesInputRow(DataGridViewRow newRow)
        {
        }

        /// <summary>
        /// Checks for empty rows in the dataGridViewEntranceDoors.
        /// </summary>
        /// <returns>True if empty rows exist in the entrance doors datagridview.</returns>
        private bool CheckForEmptyEntranceDoorRows()
        {
            bool foundEmptyRows = false;
            foreach (DataGridViewRow row in dataGridViewEntranceDoors.Rows)
            {
                // Column 0 holds the selected door name, and a null or empty value marks a row
                // with no door chosen. Every such row gets its error text, not just the first one.
                if (string.IsNullOrEmpty((string)row.Cells[0].Value))
                {
                    string rowBeginning = string.Format(CultureInfo.CurrentCulture, Resources.InvalidEntranceRowNoDoorSelection);
                    row.ErrorText = rowBeginning;

                    if (!foundEmptyRows)
                    {
                        foundEmptyRows = true;
                    }
                }
            }

            return foundEmptyRows;
        }

        /// <summary>
        /// Checks for empty rows in the dataGridViewExitDoors.
        /// </summary>
        /// <returns>True if empty rows exist in the exit doors datagridview.</returns>
        private bool CheckForEmptyExitDoorRows()
        {
            bool foundEmptyRows = false;
            foreach (DataGridViewRow row in dataGridViewExitDoors.Rows)
            {
                // Column 0 holds the selected door name, and a null or empty value marks a row
                // with no door chosen. All such rows are flagged.
                if (string.IsNullOrEmpty((string)row.Cells[0].Value))
                {
                    string rowBeginning = string.Format(CultureInfo.CurrentCulture, Resources.InvalidExitRowNoDoorSelection);
                    row.ErrorText = rowBeginning;
                    if (!foundEmptyRows)
                    {
                        foundEmptyRows = true;
                    }
                }
            }

            return foundEmptyRows;
        }

        /// <summary>
        /// Checks for empty rows in the dataGridViewInputs.
        /// </summary>
        /// <returns>True if empty rows exist in the inputs datagridview.</returns>
        private bool CheckForEmptyInputRows()
        {
            bool foundEmptyRows = false;
            foreach (DataGridViewRow row in dataGridViewInputs.Rows)
            {
                // Column 0 holds the selected input name, and a null or empty value marks a row
                // with no input chosen. All such rows are flagged.
                if (string.IsNullOrEmpty((string)row.Cells[0].Value))
                {
                    string rowBeginning = string.Format(CultureInfo.CurrentCulture, Resources.InvalidInputRowNoInputSelection);
                    row.ErrorText = rowBeginning;

                    if (!foundEmptyRows)
                    {
                        foundEmptyRows = true;
                    }
                }
            }

            return foundEmptyRows;
        }

        /// <summary>
        /// Checks for conflicting flags on controlled input rows.
        /// </summary>
        /// <returns>True if conflicting rows exit in dataGrivViewInputs.</returns>
        private bool CheckForConflictingFlagsOnControlledInputRows()
        {
            bool foundConflictingRows = false;
            foreach (DataGridViewRow row in dataGridViewInputs.Rows)
            {
                // These casts require every row to hold a boolean in columns 1, 2 and 3. A null
                // cell would throw here.
                bool isProtected = (bool)row.Cells[3].Value;
                bool isEntrance = (bool)row.Cells[1].Value;
                bool isEntranceShunt = (bool)row.Cells[2].Value;
                // The rules are as follows. A protected input may be neither an entrance trigger
                // nor an entrance shunt. An unprotected entrance trigger must also be an entrance
                // shunt. When a protected row is both, only the entrance trigger error is shown.
                if (isProtected)
                {
                    if (isEntrance)
                    {
                        string rowBeginning = string.Format(CultureInfo.CurrentCulture, Resources.ControlledInputProtectedAndEntranceTriggerInvalid);
                        row.ErrorText = rowBeginning;

                        if (!foundConflictingRows)
                        {
                            foundConflictingRows = true;
                        }
                    }
                    else if (isEntranceShunt)
                    {
                        string rowBeginning = string.Format(CultureInfo.CurrentCulture, Resources.ControlledInputProtectedAndEntranceShuntInvalid);
                        row.ErrorText = rowBeginning;

                        if (!foundConflictingRows)
                        {
                            foundConflictingRows = true;
                        }
                    }
                }
                else if (isEntrance)
                {
                    if (!isEntranceShunt)
                    {
                        string rowBeginning = string.Format(CultureInfo.CurrentCulture, Resources.ControlledInputEntranceTriggerMustHaveEntranceShunt);
                        row.ErrorText = rowBeginning;

                        if (!foundConflictingRows)
                        {
                            foundConflictingRows = true;
                        }
                    }
                }
            }

            return foundConflictingRows;
        }

        /// <summary>
        /// Gets the unavailable inputs for this controller and readd them to the collection of inputs that are not available.
        /// Note that the given unavailable inputs will typically be unassigned door entrance shunt, exit shunt, arm input or
        /// disarm input.
        /// </summary>
        /// <param name="controllerID">The system id.</param>
        private void GetUnavailableInputsForThisController(int controllerID)
        {
            IDataServiceCollection inputs = null;
            // Only general inputs on this iStar controller are checked. Each one needs a separate
            // lookup for a link, so the cost grows with the number of inputs on the controller.
            string whereclause = "ControllerID = ? and ControllerClassType = ? and ClassType = ? and InputType = ?";
            object[] states = { controllerID, typeof(iStarController).ToString(), typeof(iStarInput).FullName.ToString(), InputTypes.General };
            inputs = ClientServerConnection.Instance.FindCollection(typeof(Input), whereclause, states) as IDataServiceCollection;

            if (inputs != null)
            {
                // The loop reads only the IDs and the input objects, so their containers are not
                // loaded while enumerating.
                inputs.LoadContainerOnEnumeration = false;
                foreach (iStarInput input in inputs)
                {
                    whereclause = "InputID = ?";
                    states = new object[] { input.ObjectID };

                    IntrusionZoneInputLink candidate = ClientServerConnection.Instance.FindObject(typeof(IntrusionZoneInputLink), whereclause, states) as IntrusionZoneInputLink;
                    if (candidate != null)
                    {
                        // This input is part of an intrusion zone, so add it to our managed list.
                        if (!unavailableInputs.ContainsKey(input.ObjectID))
                        {
                            unavailableInputs.Add(input.ObjectID, input);
                        }
                    }
                }

                // The collection is disposed here. It is not disposed if a lookup inside the loop
                // throws.
                inputs.Dispose();
            }
        }

        /// <summary>
        /// Gets the unavailable doors for this controller and readd them to the collection of doors that are not available.
        /// </summary>
        /// <param name="controllerID">The system id.</param>
        private void GetUnavailableDoorsForThisController(int controllerID)
        {
            IDataServiceCollection doors = null;
            // Only iStar doors on this controller are checked, with one link lookup per door.
            string whereclause = "ControllerID = ? and ControllerClassType = ? and ClassType = ?";
            object[] states = { controllerID, typeof(iStarController).ToString(), typeof(iStarDoor).FullName.ToString() };
            doors = ClientServerConnection.Instance.FindCollection(typeof(Door), whereclause, states) as IDataServiceCollection;

            if (doors != null)
            {
                doors.LoadContainerOnEnumeration = false;
                foreach (iStarDoor door in doors)
                {
                    whereclause = "DoorID = ?";
                    states = new object[] { door.ObjectID };

                    DoorIntrusionZoneLink candidate = ClientServerConnection.Instance.FindObject(typeof(DoorIntrusionZoneLink), whereclause, states) as DoorIntrusionZoneLink;
                    if (candidate != null)
                    {
                        // This door is part of an intrusion zone, so add it to our managed list.
                        if (!unavailableDoors.ContainsKey(door.ObjectID))
                        {
                            unavailableDoors.Add(door.ObjectID, door);
                        }
                    }
                }

                doors.Dispose();
            }
        }

        /// <summary>
        /// Clears the selection control error providers.
        /// </summary>
        private void ClearSelectionControlErrorProviders()
        {
            // The controller selector may have no error provider, so it is checked before the
            // error is cleared.
            if (selectionControliStarController.FormErrorProvider != null)
            {
                selectionControliStarController.FormErrorProvider.SetError(selectionControliStarController, null);
            }

            ClearArmSelectionControlErrorProviders();
            ClearDisarmSelectionControlErrorProviders();
        }

        /// <summary>
        /// Intialise the triggers user control.
        /// </summary>
        private void InitializeTriggers()
        {
            // Triggers start out restricted to non-template events, with no controller filter,
            // until a property or schedule choice narrows them.
            string constraintWhereClause = "Template = 0";
            // The constraint must be in place before the trigger control is used, because the
            // handlers below replace it rather than add to it.
            _triggers.AddActionConstraint(typeof(ActivateEvent), true, constraintWhereClause, new object[] { }, true);

            _triggerPropertyList = new List<string>();
            // These four names must match the names tested in the handlers below, because the
            // constraints are chosen by string comparison.
            _triggerPropertyList.Add("ViolationStateStatus");
            _triggerPropertyList.Add("ModeStatus");
            _triggerPropertyList.Add("ReadyToArmStatus");
            _triggerPropertyList.Add("ArmCheckStatus");

            _triggers.ValidProperties = _triggerPropertyList;
            _triggers.SelectedPropertyValueChanged += new ActionControl.SelectedPropertyValueChangedHandler(triggers_SelectedPropertyValueChanged);
            _triggers.SelectedPropertyChanged += new ActionControl.SelectedPropertyChangedHandler(triggers_SelectedPropertyChanged);
            _triggers.SelectedScheduleChanging += new ActionControl.SelectedScheduleChangingHandler(triggers_SelectedScheduleChanging);
        }

        /// <summary>
        /// Handles the SelectedScheduleChanging event of the triggers control.
        /// Note that we need to remove constraints when schedule changes and special
        /// constraints like armcheck status and readytoarm status only exist on host triggers.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ActionControlEventArgs"/> instance containing the event data.</param>
        void triggers_SelectedScheduleChanging(object sender, ActionControlEventArgs e)
        {
            // A schedule change with no action type leaves the constraints untouched.
            if (e.ActionType == null)
            {
                return;
            }

            if (e.ActionType.Equals(typeof(ActivateEvent)))
            {
                //// ActivateEvent
                _triggers.RemoveActionConstraint(e.ActionType);
                string constraintWhereClause;

                // Panel events are limited to ControllerID = 0. Both branches currently apply the
                // same clause, whatever the selected property is.
                if (TriggerUtilities.IsTargetPanelEvent(e.ActionItem as ActionItem))
                {
                    // this is panel event
                    if (e.PropertyName.Equals("ArmCheckStatus"))
                    {
                        constraintWhereClause = "Template = 0 AND ControllerID = 0";
                        _triggers.AddActionConstraint(typeof(ActivateEvent), true, constraintWhereClause, null, true);
                        return;
                    }
                    else
                    {
                        constraintWhereClause = "Template = 0 AND ControllerID = 0";
                        _triggers.AddActionConstraint(typeof(ActivateEvent), true, constraintWhereClause, null, true);
                        return;
                    }
                }
                else
                {
                    // this is a HOST event
                    constraintWhereClause = "Template = 0";
                    _triggers.AddActionConstraint(typeof(ActivateEvent), true, constraintWhereClause, null, true);
                    return;
                }
            }
        }

        /// <summary>
        /// Handles the SelectedPropertyChanged event of the triggers control.
        /// Note that we need to readd constraints when the property changes from something requiring that constraint to something else.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ActionControlEventArgs"/> instance containing the event data.</param>
        void triggers_SelectedPropertyChanged(object sender, ActionControlEventArgs e)
        {
            // Not all host event types work at panel but some do (like ViolationStateChanged)
            // Not all panel event types work at host but some do (like ModeChanged and ArmCheckStatus)
            if (e.PropertyName.Equals("ViolationStateStatus"))
            {
                // Violation state and ready to arm triggers default to host events only, until a
                // value choice widens them.
                MakeHostEventConstraint();
                return;
            }

            if (e.PropertyName.Equals("ReadyToArmStatus"))
            {
                MakeHostEventConstraint();
                return;
            }

            if (e.PropertyName.Equals("ModeStatus"))
            {
                // All event types are allowed because host to panel may be wanted.
                MakeHostOrPanelEventConstraint();
                return;
            }

            // Arm check status restricts events to the zone's own controller, or to any controller
            // when the zone has none.
            if (e.PropertyName.Equals("ArmCheckStatus"))
            {
                MakeArmCheckStatusConstraint();
                return;
            }
        }

        /// <summary>
        /// Handles the SelectedPropertyValueChanged event of the triggers control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ActionControlEventArgs"/> instance containing the event data.</param>
        void triggers_SelectedPropertyValueChanged(object sender, ActionControlEventArgs e)
        {
            // The property value is compared as an int against the enum values. A value that
            // cannot be converted throws here, before the property name is checked.
            int propertyValue = Convert.ToInt32(e.PropertyValue);
            if (e.PropertyName.Equals("ViolationStateStatus"))
            {
                // Only the Violation and Ready values change the constraint. Any other violation
                // value keeps the one already set.
                if (propertyValue == (int)ViolationStateStatus.Violated)
                {
                    // All event types are allowed because host to panel may be wanted.
                    MakeHostOrPanelEventConstraint();
                    return;
                }

                // Some violation state changes (From => To) work at the panel yet do not result in an alarm which one might want as global input, but not local output.
                if (propertyValue == (int)ViolationStateStatus.NotViolated)
                {
                    MakeHostEventConstraint();
                    return;
                }
            }
            else
            {
                if (e.PropertyName.Equals("ReadyToArmStatus"))
                {
                    switch (propertyValue)
                    {
                        case (int)ReadyToArmStateStatus.NotReadyToArm:
                            {
                                MakeHostEventConstraint();
                                return;
                            }

                        case (int)ReadyToArmStateStatus.ReadyToArm:
                            {
                                MakeHostOrPanelEventConstraint();
                                return;
                            }

                        // Any other ready to arm value keeps the current constraint.
                        default:
                            {
                                return;
                            }
                    }
                }
                else
                {
                    if (e.PropertyName.Equals("ModeStatus"))
                    {
                        // Only the Arm and Disarm values widen the constraint. Other mode values
                        // leave it as it is.
                        if ((propertyValue == (int)ModeStatus.Armed) || (propertyValue == (int)ModeStatus.Disarmed))
                        {
                            // All event types are allowed because host to panel may be wanted.
                            MakeHostOrPanelEventConstraint();
                            return;
                        }
                    }
                    else
                    {
                        if (e.PropertyName.Equals("ArmCheckStatus"))
                        {
                            // Only a Failed arm check re-applies the controller constraint.
                            if (propertyValue == (int)ArmCheckStatusValues.Failed)
                            {
                                MakeArmCheckStatusConstraint();
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Makes the host or panel event constraint.
        /// Note this removes all constraints first.
        /// </summary>
        private void MakeHostOrPanelEventConstraint()
        {
            // The existing constraint must be removed first, because adding another one for the
            // same action type would not replace it.
            _triggers.RemoveActionConstraint(typeof(ActivateEvent));
            string constraintWhereClause = "Template = 0";
            _triggers.AddActionConstraint(typeof(ActivateEvent), true, constraintWhereClause, null, true);
        }

        /// <summary>
        /// Makes the host event constraint.
        /// </summary>
        private void MakeHostEventConstraint()
        {
            _triggers.RemoveActionConstraint(typeof(ActivateEvent));
            // ControllerID = 0 limits the choice to events that are not bound to any controller.
            string constraintWhereClause = "Template = 0 and ControllerID = 0";
            _triggers.AddActionConstraint(typeof(ActivateEvent), true, constraintWhereClause, null, true);
        }

        /// <summary>
        /// Makes the arm check status constraint.
        /// </summary>
        private void MakeArmCheckStatusConstraint()
        {
            _triggers.RemoveActionConstraint(typeof(ActivateEvent));
            string constraintWhereClause;
            // A zone with ControllerID 0 has no controller yet, so any event that has a controller
            // is allowed. Otherwise only events on the zone's controller qualify, for example
            // "Template = 0 and ControllerID = 7".
            if (_intrusionZone.ControllerID == 0)
            {
                constraintWhereClause = "Template = 0 and ControllerID != 0";
            }
            else
            {
                constraintWhereClause = string.Format("Template = 0 and ControllerID = {0}", _intrusionZone.ControllerID);
            }

            _triggers.AddActionConstraint(typeof(ActivateEvent), true, constraintWhereClause, null, true);
        }

        /// <summary>
        /// Validates the arming delay entered in the arming delay picker.
        /// </summary>
        /// <returns>True if the arming delay is valid.</returns>
        private bool dateTimePickerArmingDelayValidation()
        {
            // The error is cleared first so that a value which is now valid does not keep a stale
            // message.
            dateTimePickerArmingDelay.FormErrorProvider.SetError(dateTimePickerArmingDelay, string.Empty);
            // Only the minute and second parts of the picker are checked, so hours are ignored.
            if (!LanneDex.NextGen.Common.SecurityObjects.IntrusionZone.ValidateArmingDelay(dateTimePickerArmingDelay.Value.Minute, dateTimePickerArmingDelay.Value.Second))
            {
                dateTimePickerArmingDelay.FormErrorProvider.SetError(dateTimePickerArmingDelay, Resources.InvalidArmingDelayValue);
                // The arm and disarm tab is brought to the front so the user can see the flagged
                // picker.
                tabControlIntrusionZone.SelectedTab = tabPageArmDisarm;
                return false;
            }

            return true;
        }

        #endregion
    }
}
