/*
 * Builds the intrusion zone's monitored-input grid from the hardware the zone depends on: the
 * controller's cabinet tamper, the arm and disarm inputs, the inputs listed in the inputs grid,
 * and every entrance and exit door. For each of these it climbs the hardware tree through the
 * object's parent reader and parent boards, and adds each level's tamper and communication-failure
 * inputs. Every addition goes through LoadMonitoredInput, which skips a name already shown in the
 * grid, links the input to `_intrusionZone.Container`, and tracks reader display names in
 * `_monitoredInputDisplayNames`. A separate loader resolves the zone's stored input and door links
 * and sets the tool strip buttons.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Client.NavigationFramework;

using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.ResourceUtility;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.NextGen.Client.Actions;
using LanneDex.NextGen.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Client.ClientComponents.Properties;

namespace LanneDex.NextGen.Client.ClientComponents.iStarIntrusionZoneComponent
{
    public partial class iStarIntrusionZoneEditControl : UserControl, ISupportedCommonTabs, IClientComponentControlEvents, IClientComponentControlBuilder
    {
        private void LoadMonitoredInputsIntoDataGridView(int controllerID, bool firstTime)
        {
            string filter = String.Empty;
            object[] filterFields = new object[] { };

            // The cabinet tamper is loaded first, so it is the first row when it exists. Later
            // rows are skipped when their displayed name is already in the grid, so this call
            // order decides which row each name keeps.
            LoadMainTamper(controllerID, firstTime);

            // load arm and input related monitored inputs
            if ((_currentArmInputKey != null) && (((int)(_currentArmInputKey.Values[0])) != 0))
            {
                // A key whose first value is 0 is treated as "no arm input" and is never looked
                // up. Only the tamper and comm-fail inputs of the arm input's hardware are added
                // here, not the arm input itself.
                iStarInput input = ClientServerConnection.Instance.FindObject(_currentArmInputKey, false) as iStarInput;
                if (input != null)
                {
                    ProcessInputForTamperCommFail(input, firstTime);
                    input.Dispose();
                }
            }

            // load disarm monitored inputs (if they are different than arm inputs)
            if ((_currentDisarmInputKey != null) && (_currentArmInputKey != _currentDisarmInputKey) && (((int)(_currentDisarmInputKey.Values[0])) != 0))
            {
                // The disarm input is skipped when its key is the same reference as the arm key,
                // so that board chain is not walked twice. A disarm input is loaded whether or not
                // an arm input is set.
                iStarInput input = ClientServerConnection.Instance.FindObject(_currentDisarmInputKey, false) as iStarInput;
                if (input != null)
                {
                    ProcessInputForTamperCommFail(input, firstTime);
                    input.Dispose();
                }
            }

            // the rest in the inputs data grid
            foreach (DataGridViewRow row in dataGridViewInputs.Rows)
            {
                // Rows without an iStarInput tag are skipped. These inputs stay owned by their
                // grid rows, so unlike the looked-up inputs above they are not disposed.
                iStarInput loopInput = row.Cells[0].Tag as iStarInput;
                if (loopInput != null)
                {
                    ProcessInputForTamperCommFail(loopInput, firstTime);
                }
            }

            // now do all the doors
            foreach (DataGridViewRow row in dataGridViewEntranceDoors.Rows)
            {
                iStarDoor door = row.Cells[0].Tag as iStarDoor;
                if (door != null)
                {
                    // Entrance doors and exit doors go through the same processing. A door listed
                    // in both grids is processed twice, and the duplicate rows are dropped by the
                    // name check.
                    ProcessDoorForMonitoredInputs(controllerID, door, firstTime);
                }
            }

            foreach (DataGridViewRow row in dataGridViewExitDoors.Rows)
            {
                iStarDoor door = row.Cells[0].Tag as iStarDoor;
                if (door != null)
                {
                    ProcessDoorForMonitoredInputs(controllerID, door, firstTime);
                }
            }
        }
        /// <summary>
        /// Resolves each hardware ID set on a door into its object on the same controller. An ID of
        /// 0 means the door has none of that item. RTE and door switch inputs are added to the grid
        /// themselves, along with their hardware's tamper and comm-fail inputs. The three relays
        /// add only the tamper and comm-fail inputs of the board or reader that hosts them. The in
        /// and out readers add their own tamper and comm-fail inputs plus those of every parent
        /// board.
        /// </summary>
        private void ProcessDoorForMonitoredInputs(int controllerID, LanneDex.NextGen.Common.SecurityObjects.iStarDoor door, bool firstTime)
        {
            // Every lookup below uses this one filter and changes only its two parameters, the
            // controller ID and the object ID of the item.
            string filter = "ControllerID = ? and ObjectID = ?";
            object[] filterFields = new object[] { };

            if (door.RTEID != 0)
            {
                filterFields = new object[] { controllerID, door.RTEID };
                iStarInput input = ClientServerConnection.Instance.FindObject(typeof(iStarInput), filter, filterFields, false) as iStarInput;
                if (input != null)
                {
                    LoadMonitoredInput(input, firstTime);
                    ProcessInputForTamperCommFail(input, firstTime);
                    input.Dispose();
                }
            }

            if (door.DoorSwitchID != 0)
            {
                filterFields = new object[] { controllerID, door.DoorSwitchID };
                iStarInput input = ClientServerConnection.Instance.FindObject(typeof(iStarInput), filter, filterFields, false) as iStarInput;
                if (input != null)
                {
                    LoadMonitoredInput(input, firstTime);
                    ProcessInputForTamperCommFail(input, firstTime);
                    input.Dispose();
                }
            }

            if (door.ShuntExpirationRelayID != 0)
            {
                filterFields = new object[] { controllerID, door.ShuntExpirationRelayID };
                Output output = ClientServerConnection.Instance.FindObject(typeof(Output), filter, filterFields, false) as Output;
                if (output != null)
                {
                    ProcessOutputForTamperCommFail(output, firstTime);
                    output.Dispose();
                }
            }

            if (door.SecondaryRelayID != 0)
            {
                filterFields = new object[] { controllerID, door.SecondaryRelayID };
                Output output = ClientServerConnection.Instance.FindObject(typeof(Output), filter, filterFields, false) as Output;
                if (output != null)
                {
                    ProcessOutputForTamperCommFail(output, firstTime);
                    output.Dispose();
                }
            }

            if (door.DoorLockID != 0)
            {
                filterFields = new object[] { controllerID, door.DoorLockID };
                Output output = ClientServerConnection.Instance.FindObject(typeof(Output), filter, filterFields, false) as Output;
                if (output != null)
                {
                    ProcessOutputForTamperCommFail(output, firstTime);
                    output.Dispose();
                }
            }

            if (door.InReaderID != 0)
            {
                filterFields = new object[] { controllerID, door.InReaderID };
                iStarReader reader = ClientServerConnection.Instance.FindObject(typeof(iStarReader), filter, filterFields, false) as iStarReader;
                if (reader != null)
                {
                    // The reader is matched on its own ObjectID and ClassType, because reader
                    // tamper and comm-fail inputs are stored with the reader as their board. The
                    // reader object is not disposed here.
                    PutTamperCommFailOnList(controllerID, reader.ObjectID, reader.ClassType, firstTime);
                    AddParentMonitoredInputs(reader, firstTime);
                }
            }

            if (door.OutReaderID != 0)
            {
                filterFields = new object[] { controllerID, door.OutReaderID };
                iStarReader reader = ClientServerConnection.Instance.FindObject(typeof(iStarReader), filter, filterFields, false) as iStarReader;
                if (reader != null)
                {
                    PutTamperCommFailOnList(controllerID, reader.ObjectID, reader.ClassType, firstTime);
                    AddParentMonitoredInputs(reader, firstTime);
                }
            }
        }
        /// <summary>
        /// Adds the controller's cabinet tamper: the brdTamper input on the controller's
        /// iStarGCBoard. It is skipped when the IStarDriver system variable
        /// DisableIZCabinetTamperUse is true, and that variable defaults to false when unset. If no
        /// match is found, nothing is added.
        /// </summary>
        private void LoadMainTamper(int controllerID, bool firstTime)
        {
            if (!CCureSystemVariables.GetSystemVariableBool("IStarDriver", "DisableIZCabinetTamperUse", false))
            {
                string filter = "ControllerID = ? and ControllerClassType = ? and ClassType = ? and InputType = ? and BoardClassType = ?";
                // Type names are compared as strings. The controller and board types use ToString,
                // and the input class uses FullName.
                object[] filterFields = new object[] { controllerID, (typeof(iStarController).ToString()), typeof(iStarInput).FullName.ToString(), InputTypes.brdTamper, typeof(iStarGCBoard).ToString() };

                iStarInput input = ClientServerConnection.Instance.FindObject(typeof(iStarInput), filter, filterFields, false) as iStarInput;
                if (input != null)
                {
                    LoadMonitoredInput(input, firstTime);
                    input.Dispose();
                }
            }
        }

        #region process stuff
        /// <summary>
        /// Chooses where an output's tamper and comm-fail inputs come from by its host. An output
        /// on an ACM board adds nothing. An output on a GC board adds the cabinet tamper of the
        /// zone's own controller, not of the output's controller. An output on another board adds
        /// that board and its parents, but only when BoardID is non-zero. An output on a reader
        /// adds the reader and its parents. Any other host shows a message box and adds nothing.
        /// </summary>
        private void ProcessOutputForTamperCommFail(LanneDex.NextGen.Common.SecurityObjects.Output output, bool firstTime)
        {
            Type outputBoardType = output.BoardClassType;

            if (outputBoardType == typeof(iStarACMBoard)) // just ignore it, self-monitors
            {
                //do nothing
            }
            else if (outputBoardType == typeof(iStarGCBoard))
            {
                // LoadMainTamper applies the DisableIZCabinetTamperUse check itself, so an output
                // on a GC board can add nothing.
                LoadMainTamper(_intrusionZone.ControllerID, firstTime);
            }
            else if (output.Parent is iStarBoard)
            {
                if (output.BoardID != 0)
                {
                    PutTamperCommFailOnList(output.ControllerID, output.BoardID, output.BoardClassType, firstTime);
                    AddParentMonitoredInputs(output.Parent, firstTime);
                }
            }
            else if (output.Parent is iStarReader)
            {
                iStarReader reader = output.Parent as iStarReader;
                if (reader != null)
                {
                    PutTamperCommFailOnList(reader.ControllerID, reader.ObjectID, reader.ClassType, firstTime);
                    AddParentMonitoredInputs(reader, firstTime);
                    reader.Dispose();
                }

            }
            else
            {
                MessageBox.Show(string.Format("Got an unknown boardtype {0}", new object[] { outputBoardType.ToString() }));
            }
        }
        /// <summary>
        /// Adds the tamper and comm-fail inputs of the hardware that hosts an input. Reader, ACM,
        /// dual-reader, ioSTAR and Link boards add their own inputs directly. GCAAC8 and CAC8
        /// boards are added only when the board is an iStarGCBoard and cabinet tamper use is not
        /// disabled. Any other board type adds nothing for itself. Whatever the board type, the
        /// parent boards above it are still walked.
        /// </summary>
        private void ProcessInputForTamperCommFail(LanneDex.NextGen.Common.SecurityObjects.iStarInput input, bool firstTime)
        {
            if (input.Parent is iStarBoard)
            {
                iStarBoard board = input.Parent as iStarBoard;
                if (board != null)
                {
                    switch (board.BoardType)
                    {
                        case iSTARBoardTypes.RdrACM:
                        case iSTARBoardTypes.ACAAC8:
                        case iSTARBoardTypes.RdrDual:
                        case iSTARBoardTypes.ioSTAR:
                        case iSTARBoardTypes.LinkP:
                        case iSTARBoardTypes.LinkS:
                            PutTamperCommFailOnList(board.ControllerID, board.ObjectID, board.ClassType, firstTime);
                            break;


                        case iSTARBoardTypes.GCAAC8:
                        case iSTARBoardTypes.CAC8:
                            iStarGCBoard gcBoard = board as iStarGCBoard;
                            if ((gcBoard != null) && (!CCureSystemVariables.GetSystemVariableBool("IStarDriver", "DisableIZCabinetTamperUse", false)))
                            {
                                PutTamperCommFailOnList(gcBoard.ControllerID, gcBoard.ObjectID, gcBoard.ClassType, firstTime);
                                // gcBoard is the same object as board, so it has been disposed
                                // once by the time board.Dispose runs below.
                                gcBoard.Dispose();
                            }
                            break;
                    }

                    AddParentMonitoredInputs(board, firstTime);
                    board.Dispose();
                }
            }
            else if (input.Parent is iStarReader)
            {
                iStarReader loopReader = input.Parent as iStarReader;
                if (loopReader != null)
                {
                    PutTamperCommFailOnList(loopReader.ControllerID, loopReader.ObjectID, loopReader.ClassType, firstTime);
                    AddParentMonitoredInputs(loopReader, firstTime);
                    loopReader.Dispose();
                }

            }
            else
            {
                // An input whose parent is neither a board nor a reader shows a message box with
                // its parent class type, and no inputs are added for it.
                MessageBox.Show(string.Format("Got an unknown parent type {0} ", new object[] { (input.ParentClassType) }));
            }
        }
        #endregion

        /// <summary>
        /// Walks up the Parent property chain as long as each parent is an iStarBoard, adding each
        /// board's tamper and comm-fail inputs. The walk stops at the first null or non-board
        /// parent. Example: for a reader on board A, which sits on board B, which has no board
        /// parent, A is added and then B, and the recursion ends at B. The object passed in is not
        /// itself added; callers add it before calling.
        /// </summary>
        private void AddParentMonitoredInputs(IDataServiceObject objectToCheck, bool firstTime)
        {
            if ((objectToCheck.Property["Parent"] != null) && (objectToCheck.Property["Parent"] is iStarBoard))
            {
                iStarBoard parent = (objectToCheck.Property["Parent"]) as iStarBoard;
                // The parent is matched on its own ControllerID, ObjectID and ClassType, the same
                // key that PutTamperCommFailOnList uses for boards.
                PutTamperCommFailOnList(parent.ControllerID, parent.ObjectID, parent.ClassType, firstTime);

                // recursive call
                AddParentMonitoredInputs(parent, firstTime);
                parent.Dispose();
            }
        }
        /// <summary>
        /// Queries every iStarInput under the given controller whose board matches boardID and
        /// boardType and whose InputType is brdTamper or CommFail. So one board can add zero, one
        /// or both kinds, and more than one of a kind. Each result goes through LoadMonitoredInput,
        /// which drops names already shown. A null collection adds nothing. The collection is
        /// disposed after the loop, while the found inputs stay referenced by their grid rows.
        /// </summary>
        private void PutTamperCommFailOnList(int controllerID, int boardID, Type boardType, bool firstTime)
        {
            string filter = "ControllerID = ? and ControllerClassType = ? and ClassType = ? and (InputType = ? or InputType = ?)" +
                            "and BoardClassType = ? and BoardID = ?";

            object[] filterFields = new object[] { controllerID, typeof(iStarController).ToString(), typeof(iStarInput).FullName.ToString(), 
                                                   LanneDex.NextGen.Common.SecurityObjectDefinitions.InputTypes.brdTamper,
                                                   LanneDex.NextGen.Common.SecurityObjectDefinitions.InputTypes.CommFail,
                                                   boardType.ToString(), boardID };

            IDataServiceCollection boardTamperAndCommFailCol = ClientServerConnection.Instance.FindCollection(typeof(iStarInput), filter, filterFields) as IDataServiceCollection;

            if (boardTamperAndCommFailCol != null)
            {
                foreach (iStarInput foundInput in boardTamperAndCommFailCol)
                {
                    LoadMonitoredInput(foundInput, firstTime);
                }
                boardTamperAndCommFailCol.Dispose();
            }
        }
        /// <summary>
        /// Finds duplicates by display text, not by object identity, comparing against the value in
        /// the first column of each monitored-input row. On a partitioned system the text is the
        /// NameAndPartition format of the name and partition name, which is the same text
        /// LoadMonitoredInput writes. If the partition is not found, the name stays empty.
        /// </summary>
        private bool InputAlreadyInMonitoredInputView(LanneDex.NextGen.Common.SecurityObjects.iStarInput input)
        {
            bool alreadyInView = false;
            string name = string.Empty;

            if (Utility.IsPartitionedSystem())
            {
                LanneDex.CrossFire.Common.Objects.Partition partition = ClientServerConnection.Instance.FindObject(typeof(LanneDex.CrossFire.Common.Objects.Partition),
                                                                                                                        (int)input.Property["PartitionID"]) as LanneDex.CrossFire.Common.Objects.Partition;
                if (partition != null)
                {
                    string formatedString = String.Format(Resources.NameAndPartition, (string)input.Property["Name"], partition.Name);
                    name = formatedString;
                }
            }
            else
            {
                name = input.Name;
            }

            foreach (DataGridViewRow row in dataGridViewMonitoredInputs.Rows)
            {
                string value = (string)row.Cells[0].Value;
                // String.Compare is case-sensitive here, so names that differ only in letter case
                // count as different inputs.
                if (String.Compare(name, value) == 0)
                {
                    alreadyInView = true;
                    break;
                }
            }

            return alreadyInView;
        }
        /// <summary>
        /// Adds one input row unless its display text is already present. On a partitioned system
        /// whose partition lookup fails, the first cell is left unset. The row's tag keeps the
        /// input object.
        /// </summary>
        private void LoadMonitoredInput(LanneDex.NextGen.Common.SecurityObjects.iStarInput input, bool firstTime)
        {
            if (!InputAlreadyInMonitoredInputView(input))
            {
                int index = dataGridViewMonitoredInputs.Rows.Add();
                DataGridViewRow row = dataGridViewMonitoredInputs.Rows[index];

                if (!Utility.IsPartitionedSystem())
                {
                    row.Cells[0].Value = input.Name;
                }
                else
                {
                    // get the partition and insert it into the input name
                    LanneDex.CrossFire.Common.Objects.Partition partition = ClientServerConnection.Instance.FindObject(typeof(LanneDex.CrossFire.Common.Objects.Partition),
                                                                                                                            (int)input.Property["PartitionID"]) as LanneDex.CrossFire.Common.Objects.Partition;
                    if (partition != null)
                    {
                        string formatedString = String.Format(Resources.NameAndPartition, (string)input.Property["Name"], partition.Name);
                        row.Cells[0].Value = formatedString;
                    }

                }
                row.Cells[0].ReadOnly = true;
                row.Cells[0].Tag = input;

                // get reader name
                if (firstTime)
                {
                    // On the first load the reader column shows the input's ReaderDisplayName.
                    // Later loads take the name stored for that row text in
                    // `_monitoredInputDisplayNames`, so a stored name is kept across reloads of
                    // the grid.
                    row.Cells[1].Value = input.ReaderDisplayName;
                }
                else
                {
                    string name = (string)row.Cells[0].Value;

                    if (_monitoredInputDisplayNames.ContainsKey(name))
                    {
                        string displayName;
                        _monitoredInputDisplayNames.TryGetValue(name, out displayName);
                        row.Cells[1].Value = displayName;
                    }
                    else
                    {
                        // On a later load, a name not yet in the dictionary is added with the
                        // input's current reader display name. This keeps the dictionary in step
                        // with the rows.
                        _monitoredInputDisplayNames.Add(name, input.ReaderDisplayName);
                        row.Cells[1].Value = input.ReaderDisplayName;
                    }
                }

                // Add the link
                _intrusionZone.Container.Add(input);

                // Add to monitored input dictionary for click counter
                if (firstTime)
                {
                    string name = (string)row.Cells[0].Value;
                    string displayName = input.ReaderDisplayName;
                    if (!_monitoredInputDisplayNames.ContainsKey(name))
                    {
                        // ContainsKey guards the Add call, because Dictionary.Add throws on a
                        // duplicate key. This is possible when two rows share text that the
                        // duplicate check did not catch.
                        _monitoredInputDisplayNames.Add(name, displayName);
                    }
                }
            }
        }

        #region Loading up the Monitored inputs
        /// <summary>
        /// Goes through each link in the zone container and resolves each IntrusionZoneInputLink to
        /// its input and each DoorIntrusionZoneLink to its door. Links of any other type, and links
        /// that resolve to null, are ignored. The exact type is compared, so subclasses of these
        /// link types are skipped as well.
        /// </summary>
        private void LoadInputAndDoorIntrusionZoneLinksIntoDataGridViews()
        {
            List<iStarInput> inputsToBeAdded = new List<iStarInput>();
            List<iStarDoor> doorsToBeAdded = new List<iStarDoor>();
            foreach (IDataServiceObject link in _intrusionZone.Container)
            {
                if (link != null)
                {
                    if (link.GetType() == typeof(IntrusionZoneInputLink))
                    {
                        iStarInput input = LoadInputLink(link);
                        if (input != null)
                        {
                            inputsToBeAdded.Add(input);
                        }
                    }
                    else if (link.GetType() == typeof(DoorIntrusionZoneLink))
                    {
                        iStarDoor door = LoadDoorLink(link);
                        if (door != null)
                        {
                            doorsToBeAdded.Add(door);
                        }
                    }
                }
            }
            // The resolved objects are added only after the loop finishes, because the loop above
            // is still enumerating this same container.
            foreach (iStarInput input in inputsToBeAdded)
            {
                _intrusionZone.Container.Add(input);
            }
            foreach (iStarDoor door in doorsToBeAdded)
            {
                _intrusionZone.Container.Add(door);
            }
            doorsToBeAdded.Clear();
            inputsToBeAdded.Clear();

            EnableToolStripButtonsInputGrid();
            EnabledToolStripButtonsDoorGrids();
            // Loading resets the changed flag on the three grids to false.
            dataGridViewEntranceDoors.ControlChanged = false;
            dataGridViewExitDoors.ControlChanged = false;
            dataGridViewInputs.ControlChanged = false;
        }
        /// <summary>
        /// Add is enabled in both cases, and Remove is enabled only when the grid has rows. Neither
        /// button is disabled here, and a row count is never negative, so the second branch covers
        /// every remaining case.
        /// </summary>
        private void EnableToolStripButtonsInputGrid()
        {
            if (dataGridViewInputs.Rows.Count > 0)
            {
                toolStripButtonAddInput.Enabled = true;
                toolStripButtonRemoveInput.Enabled = true;
            }
            else if (dataGridViewInputs.Rows.Count == 0)
            {
                toolStripButtonAddInput.Enabled = true;
            }
        }
        /// <summary>
        /// Applies the same rule as the input grid to the entrance and exit door grids, each
        /// separately: Add is always enabled, and Remove is enabled only when that grid has rows.
        /// </summary>
        private void EnabledToolStripButtonsDoorGrids()
        {
            if (dataGridViewEntranceDoors.Rows.Count > 0)
            {
                toolStripButtonAddIn.Enabled = true;
                toolStripButtonRemoveIn.Enabled = true;
            }
            else if (dataGridViewEntranceDoors.Rows.Count == 0)
            {
                toolStripButtonAddIn.Enabled = true;
            }

            if (dataGridViewExitDoors.Rows.Count > 0)
            {
                toolStripButtonAddOut.Enabled = true;
                toolStripButtonRemoveOut.Enabled = true;
            }
            else if (dataGridViewExitDoors.Rows.Count == 0)
            {
                toolStripButtonAddOut.Enabled = true;
            }
        }
        #endregion
    }
}
