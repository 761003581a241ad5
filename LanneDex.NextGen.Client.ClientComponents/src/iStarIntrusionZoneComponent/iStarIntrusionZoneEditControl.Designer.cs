using System;
using System.Windows.Forms;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using ControlLibrary = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;

namespace LanneDex.NextGen.Client.ClientComponents.iStarIntrusionZoneComponent
{
    partial class iStarIntrusionZoneEditControl
    {
        private void dataGridViewExitDoors_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ControlLibrary.DataGridView datagrid = (ControlLibrary.DataGridView)sender;
            if (datagrid != null)
            {
                datagrid.CurrentRow.ErrorText = string.Empty;
                int col = datagrid.CurrentCell.ColumnIndex;
                if (col == 0)
                {
                    ControlLibrary.SelectionControl el = (ControlLibrary.SelectionControl)e.Control;
                    if (el != null)
                    {
                        el.WhereClause = string.Format("ClassType = {0}", typeof(iStarDoor).FullName);
                        el.GroupsShown = false;
                        el.AcceptHandler -= this.selectionControlEntranceDoor_AcceptHandler;
                        el.AcceptHandler -= this.selectionControlExitDor_AcceptHandler;
                        el.AcceptHandler += this.selectionControlExitDor_AcceptHandler;
                    }
                }
                else if (col == 1)
                {
                    ComboBox comboBox = (ComboBox)e.Control;
                    if (comboBox != null)
                    {
                        comboBox.SelectionChangeCommitted -= comboBoxEntranceArm_SelectionChangeCommitted;
                        comboBox.SelectionChangeCommitted -= comboBoxExitDisarm_SelectionChangeCommitted;
                        comboBox.SelectionChangeCommitted -= comboBoxEntranceDisarm_SelectionChangeCommitted;
                        comboBox.SelectionChangeCommitted -= comboBoxExitArm_SelectionChangeCommitted;
                        comboBox.SelectionChangeCommitted -= comboBoxEntranceDisplayMode_SelectionChangeCommitted;
                        comboBox.SelectionChangeCommitted -= comboBoxExitDisplayMode_SelectionChangeCommitted;
                        comboBox.SelectionChangeCommitted += comboBoxExitArm_SelectionChangeCommitted;
                    }
                }
                else if (col == 2)
                {
                    ComboBox comboBox = (ComboBox)e.Control;
                    if (comboBox != null)
                    {
                        comboBox.SelectionChangeCommitted -= comboBoxEntranceArm_SelectionChangeCommitted;
                        comboBox.SelectionChangeCommitted -= comboBoxExitDisarm_SelectionChangeCommitted;
                        comboBox.SelectionChangeCommitted -= comboBoxEntranceDisarm_SelectionChangeCommitted;
                        comboBox.SelectionChangeCommitted -= comboBoxExitArm_SelectionChangeCommitted;
                        comboBox.SelectionChangeCommitted -= comboBoxEntranceDisplayMode_SelectionChangeCommitted;
                        comboBox.SelectionChangeCommitted -= comboBoxExitDisplayMode_SelectionChangeCommitted;
                        comboBox.SelectionChangeCommitted += comboBoxExitDisarm_SelectionChangeCommitted;
                    }
                }
                else if (col == 4)
                {
                    ComboBox comboBox = (ComboBox)e.Control;
                    if (comboBox != null)
                    {
                        comboBox.SelectionChangeCommitted -= comboBoxEntranceArm_SelectionChangeCommitted;
                        comboBox.SelectionChangeCommitted -= comboBoxExitDisarm_SelectionChangeCommitted;
                        comboBox.SelectionChangeCommitted -= comboBoxEntranceDisarm_SelectionChangeCommitted;
                        comboBox.SelectionChangeCommitted -= comboBoxExitArm_SelectionChangeCommitted;
                        comboBox.SelectionChangeCommitted -= comboBoxEntranceDisplayMode_SelectionChangeCommitted;
                        comboBox.SelectionChangeCommitted -= comboBoxExitDisplayMode_SelectionChangeCommitted;
                        comboBox.SelectionChangeCommitted += comboBoxExitDisplayMode_SelectionChangeCommitted;
                    }
                }
            }

        }

        private void comboBoxExitDisplayMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox combo = (ComboBox)sender;
            if (combo != null)
            {
                IntrusionZoneDisplayModeValues value = (IntrusionZoneDisplayModeValues)combo.SelectedValue;
                DoorIntrusionZoneLink link = dataGridViewExitDoors.CurrentRow.Tag as DoorIntrusionZoneLink;

                if (link != null)
                {
                    link.InstrusionZoneDisplay = value;
                    dataGridViewExitDoors.CurrentRow.Tag = link;

                    if (_intrusionZone.Container.Contains(link))
                    {
                        _intrusionZone.Container.Remove(link);
                        _intrusionZone.Container.Add(link);
                    }
                }
            }
        }

        private void comboBoxExitDisarm_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox combo = (ComboBox)sender;
            if (combo != null)
            {
                IntrusionZoneDoorModeValues value = (IntrusionZoneDoorModeValues)combo.SelectedValue;
                DoorIntrusionZoneLink link = dataGridViewExitDoors.CurrentRow.Tag as DoorIntrusionZoneLink;

                if (link != null)
                {
                    link.IntrusionZoneDisarmState = value;
                    dataGridViewExitDoors.CurrentRow.Tag = link;

                    if (_intrusionZone.Container.Contains(link))
                    {
                        _intrusionZone.Container.Remove(link);
                        _intrusionZone.Container.Add(link);
                    }
                }
            }
        }

        private void comboBoxExitArm_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox combo = (ComboBox)sender;
            if (combo != null)
            {
                IntrusionZoneDoorModeValues value = (IntrusionZoneDoorModeValues)combo.SelectedValue;
                DoorIntrusionZoneLink link = dataGridViewExitDoors.CurrentRow.Tag as DoorIntrusionZoneLink;

                if (link != null)
                {
                    link.IntrusionZoneArmState = value;
                    dataGridViewExitDoors.CurrentRow.Tag = link;

                    if (_intrusionZone.Container.Contains(link))
                    {
                        _intrusionZone.Container.Remove(link);
                        _intrusionZone.Container.Add(link);
                    }
                }
            }
        }

        private void dataGridViewEntranceDoors_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ControlLibrary.DataGridView datagrid = (ControlLibrary.DataGridView)sender;
            if (datagrid != null)
            {
                datagrid.CurrentRow.ErrorText = string.Empty;
                int col = datagrid.CurrentCell.ColumnIndex;
                if (col == 0)
                {
                    ControlLibrary.SelectionControl el = (ControlLibrary.SelectionControl)e.Control;
                    if (el != null)
                    {
                        el.WhereClause = string.Format("ClassType = {0}", typeof(iStarDoor).FullName);
                        el.GroupsShown = false;
                        el.AcceptHandler -= this.selectionControlEntranceDoor_AcceptHandler;
                        el.AcceptHandler -= this.selectionControlExitDor_AcceptHandler;
                        el.AcceptHandler += this.selectionControlEntranceDoor_AcceptHandler;
                    }
                }
                else if (col == 1)
                {
                    ComboBox comboBox = (ComboBox)e.Control;
                    if (comboBox != null)
                    {
                        comboBox.SelectionChangeCommitted -= comboBoxEntranceArm_SelectionChangeCommitted;
                        comboBox.SelectionChangeCommitted -= comboBoxExitDisarm_SelectionChangeCommitted;
                        comboBox.SelectionChangeCommitted -= comboBoxEntranceDisarm_SelectionChangeCommitted;
                        comboBox.SelectionChangeCommitted -= comboBoxExitArm_SelectionChangeCommitted;
                        comboBox.SelectionChangeCommitted -= comboBoxEntranceDisplayMode_SelectionChangeCommitted;
                        comboBox.SelectionChangeCommitted -= comboBoxExitDisplayMode_SelectionChangeCommitted;
                        comboBox.SelectionChangeCommitted += comboBoxEntranceArm_SelectionChangeCommitted;
                    }
                }
                else if (col == 2)
                {
                    ComboBox comboBox = (ComboBox)e.Control;
                    if (comboBox != null)
                    {
                        comboBox.SelectionChangeCommitted -= comboBoxEntranceArm_SelectionChangeCommitted;
                        comboBox.SelectionChangeCommitted -= comboBoxExitDisarm_SelectionChangeCommitted;
                        comboBox.SelectionChangeCommitted -= comboBoxEntranceDisarm_SelectionChangeCommitted;
                        comboBox.SelectionChangeCommitted -= comboBoxExitArm_SelectionChangeCommitted;
                        comboBox.SelectionChangeCommitted -= comboBoxEntranceDisplayMode_SelectionChangeCommitted;
                        comboBox.SelectionChangeCommitted -= comboBoxExitDisplayMode_SelectionChangeCommitted;
                        comboBox.SelectionChangeCommitted += comboBoxEntranceDisarm_SelectionChangeCommitted;
                    }
                }
                else if (col == 4)
                {
                    ComboBox comboBox = (ComboBox)e.Control;
                    if (comboBox != null)
                    {
                        comboBox.SelectionChangeCommitted -= comboBoxEntranceArm_SelectionChangeCommitted;
                        comboBox.SelectionChangeCommitted -= comboBoxExitDisarm_SelectionChangeCommitted;
                        comboBox.SelectionChangeCommitted -= comboBoxEntranceDisarm_SelectionChangeCommitted;
                        comboBox.SelectionChangeCommitted -= comboBoxExitArm_SelectionChangeCommitted;
                        comboBox.SelectionChangeCommitted -= comboBoxEntranceDisplayMode_SelectionChangeCommitted;
                        comboBox.SelectionChangeCommitted -= comboBoxExitDisplayMode_SelectionChangeCommitted;
                        comboBox.SelectionChangeCommitted += comboBoxEntranceDisplayMode_SelectionChangeCommitted;
                    }
                }
            }
        }

        private void selectionControlExitDor_AcceptHandler(object sender, EventArgs e)
        {
            ControlLibrary.SelectionControl selectionControl;
            // check if the sender is SelectionControl or TextBox
            if (sender is ControlLibrary.SelectionControl)
            {
                // if it's SelectionControl, is can carry it's SelectionValue
                selectionControl = sender as ControlLibrary.SelectionControl;
            }
            else
            {
                // if it's TextBox, get its parent and cast it SelectionControl so you can access its SelectionValue
                selectionControl = (sender as TextBox).Parent as ControlLibrary.SelectionControl;
            }

            if (selectionControl != null)
            {
                Cursor.Current = Cursors.WaitCursor;

                CrossFire.Common.Core.ObjectKey value = (CrossFire.Common.Core.ObjectKey)selectionControl.Value;
                if (value != (CrossFire.Common.Core.ObjectKey)null)
                {
                    iStarDoor selectDoor = CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(value, false) as iStarDoor;
                    if (selectDoor != null)
                    {
                        DoorIntrusionZoneLink link = CreateDoorIntrusionZoneLinkFromExitSelection(selectDoor);

                        dataGridViewExitDoors.CurrentRow.Cells[0].Tag = selectDoor;
                        dataGridViewExitDoors.CurrentRow.Cells[0].ReadOnly = true;
                        dataGridViewExitDoors.CurrentRow.Cells[5].Value = selectDoor.InstrusionZoneDisplayName;
                        dataGridViewExitDoors.CurrentRow.Cells[3].Value = link.IntrusionZoneCardControl;

                        if (!_intrusionZone.Container.Contains(selectDoor))
                        {
                            _intrusionZone.Container.Add(selectDoor);
                        }
                        if (!unavailableDoors.ContainsKey(selectDoor.ObjectID))
                        {
                            unavailableDoors.Add(selectDoor.ObjectID, selectDoor);
                        }

                        SetDataGridViewRowFromExitDoorSelection(link);

                        string filter = SetUnassignedDoorWhereClause();
                        columnDoorOut.WhereClause = filter;
                        columnDoorIn.WhereClause = filter;

                        //After a row is created, go check to see if we need input values.
                        DetermineEnabledValueController();
                        RedoMonitoredInputs(false);
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
        }

        private void dataGridViewExitDoors_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            int col = e.ColumnIndex;
            if (e.RowIndex >= 0)
            {
                DataGridViewRow row = dataGridViewExitDoors.Rows[e.RowIndex];

                if (col == 5)
                {
                    string value = (string)row.Cells[col].Value;
                    IiStarDoor door = dataGridViewExitDoors.CurrentRow.Cells[0].Tag as IiStarDoor;
                    if (door != null)
                    {
                        door.InstrusionZoneDisplayName = value;
                        dataGridViewExitDoors.CurrentRow.Cells[0].Tag = door;
                        dataGridViewExitDoors.CurrentRow.Cells[3].Selected = row.Cells[3].Selected;
                        if (_intrusionZone.Container.Contains(door) && door != null)
                        {
                            _intrusionZone.Container.Remove(door);
                            _intrusionZone.Container.Add(door);

                            DoorIntrusionZoneLink exLink = null;

                            foreach (CrossFire.Common.DataServiceLayer.IDataServiceObject i in _intrusionZone.Container)
                            {
                                if (i is DoorIntrusionZoneLink)
                                {
                                    exLink = i as DoorIntrusionZoneLink;
                                    if (exLink.DoorID == door.ObjectID && exLink != null)
                                    {
                                        if (exLink.IntrusionZoneDirection == IntrusionZoneDirectionValues.ExitAndEntrance)
                                        {
                                            exLink.IntrusionZoneDirection = IntrusionZoneDirectionValues.Out;
                                        }
                                        exLink.MarkForDeletion = false;
                                    }
                                }

                            }
                        }
                    }

                    DoorIntrusionZoneLink link = dataGridViewExitDoors.CurrentRow.Tag as DoorIntrusionZoneLink;

                    if (link != null)
                    {
                        link.InstrusionZoneDisplayName = value;
                        dataGridViewExitDoors.CurrentRow.Tag = link;

                        if (_intrusionZone.Container.Contains(link))
                        {
                            _intrusionZone.Container.Remove(link);
                            _intrusionZone.Container.Add(link);
                        }
                    }
                }

                if (col == 3)
                {
                    bool value = (bool)row.Cells[col].Value;
                    DoorIntrusionZoneLink link = row.Tag as DoorIntrusionZoneLink;
                    if (link != null)
                    {
                        link.IntrusionZoneCardControl = value;
                        row.Tag = link;

                        IiStarDoor door = dataGridViewExitDoors.CurrentRow.Cells[0].Tag as IiStarDoor;
                        DoorIntrusionZoneLink exLink = null;

                        foreach (CrossFire.Common.DataServiceLayer.IDataServiceObject i in _intrusionZone.Container)
                        {
                            if (i is DoorIntrusionZoneLink)
                            {
                                exLink = i as DoorIntrusionZoneLink;
                                if (exLink.DoorID == door.ObjectID && exLink != null)
                                {
                                    exLink.IntrusionZoneCardControl = value;
                                    break;
                                }
                            }
                        }

                        if (_intrusionZone.Container.Contains(link))
                        {
                            _intrusionZone.Container.Remove(link);
                            _intrusionZone.Container.Add(link);
                        }
                    }
                }

                if (col == 1)
                {
                    int value = (int)row.Cells[col].Value;
                    DoorIntrusionZoneLink link = row.Tag as DoorIntrusionZoneLink;

                    if (link != null)
                    {
                        link.IntrusionZoneArmState = (IntrusionZoneDoorModeValues)row.Cells[col].Value;
                        row.Tag = link;

                        IiStarDoor door = dataGridViewExitDoors.CurrentRow.Cells[0].Tag as IiStarDoor;
                        DoorIntrusionZoneLink exLink = null;

                        foreach (CrossFire.Common.DataServiceLayer.IDataServiceObject i in _intrusionZone.Container)
                        {
                            if (i is DoorIntrusionZoneLink)
                            {
                                exLink = i as DoorIntrusionZoneLink;
                                if (exLink.DoorID == door.ObjectID && exLink != null)
                                {
                                    exLink.IntrusionZoneArmState = link.IntrusionZoneArmState;
                                    break;
                                }
                            }
                        }

                        if (_intrusionZone.Container.Contains(link))
                        {
                            _intrusionZone.Container.Remove(link);
                            _intrusionZone.Container.Add(link);
                        }
                    }
                }

                if (col == 2)
                {
                    int value = (int)row.Cells[col].Value;
                    DoorIntrusionZoneLink link = row.Tag as DoorIntrusionZoneLink;


                    if (link != null)
                    {
                        link.IntrusionZoneDisarmState = (IntrusionZoneDoorModeValues)row.Cells[col].Value;
                        row.Tag = link;

                        IiStarDoor door = dataGridViewExitDoors.CurrentRow.Cells[0].Tag as IiStarDoor;
                        DoorIntrusionZoneLink exLink = null;

                        foreach (CrossFire.Common.DataServiceLayer.IDataServiceObject i in _intrusionZone.Container)
                        {
                            if (i is DoorIntrusionZoneLink)
                            {
                                exLink = i as DoorIntrusionZoneLink;
                                if (exLink.DoorID == door.ObjectID && exLink != null)
                                {
                                    exLink.IntrusionZoneDisarmState = link.IntrusionZoneDisarmState;
                                    break;
                                }
                            }
                        }

                        if (_intrusionZone.Container.Contains(link))
                        {
                            _intrusionZone.Container.Remove(link);
                            _intrusionZone.Container.Add(link);
                        }
                    }
                }

                if (col == 4)
                {
                    int value = (int)row.Cells[col].Value;
                    DoorIntrusionZoneLink link = row.Tag as DoorIntrusionZoneLink;

                    if (link != null)
                    {
                        link.InstrusionZoneDisplay = (IntrusionZoneDisplayModeValues)row.Cells[col].Value;
                        row.Tag = link;

                        IiStarDoor door = dataGridViewExitDoors.CurrentRow.Cells[0].Tag as IiStarDoor;
                        DoorIntrusionZoneLink exLink = null;

                        foreach (CrossFire.Common.DataServiceLayer.IDataServiceObject i in _intrusionZone.Container)
                        {
                            if (i is DoorIntrusionZoneLink)
                            {
                                exLink = i as DoorIntrusionZoneLink;
                                if (exLink.DoorID == door.ObjectID && exLink != null)
                                {
                                    exLink.InstrusionZoneDisplay = link.InstrusionZoneDisplay;
                                    break;
                                }
                            }
                        }

                        if (_intrusionZone.Container.Contains(link))
                        {
                            _intrusionZone.Container.Remove(link);
                            _intrusionZone.Container.Add(link);
                        }
                    }
                }
            }
        }
    }
}
