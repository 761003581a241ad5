using System.Collections.Generic;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    /// <summary>
    /// The input slot of an iSTAR Ultra IPACM board that an offline-mode door may use as its RTE
    /// (the board's "Input:2", as the offline RTE where clause and iStarDoor's validation take it).
    /// </summary>
    public enum SlotIndex
    {
        BuiltInIPACMReader = 2
    }

    public partial class iStarDoorEditControl
    {
        /// <summary>
        /// An Aperio lock is a 1x1 door that unlocks on RTE by itself: the controls that do not
        /// apply to it are dimmed.
        /// </summary>
        private void DimControlsForAperio()
        {
            checkBoxUnlockOnRTE.Checked = true;
            checkBoxUnlockOnRTE.Enabled = false;
            selectionControlExitReader.Enabled = false;
            checkBoxDelayRelockValid.Enabled = false;
            selectionControlAltShunt.Enabled = false;
            selectionControlShuntExpiration.Enabled = false;
            dateTimePickerAltShunt.Enabled = false;
            dateTimePickerShuntExp.Enabled = false;
            textBoxDelayRelock.Enabled = false;
        }

        /// <summary>
        /// A door on a controller with a PIM485 board takes its devices from a PIM485 wireless
        /// lock (as the RTE picker's filter does): a 1x1 door with no exit reader and no shunt
        /// outputs, whose controls are dimmed. Returns whether that is so.
        /// </summary>
        private bool DimControlsIfPIM485Wireless()
        {
            if (!ContainsPIM485())
            {
                return false;
            }
            selectionControlExitReader.Enabled = false;
            selectionControlAltShunt.Enabled = false;
            selectionControlShuntExpiration.Enabled = false;
            dateTimePickerAltShunt.Enabled = false;
            dateTimePickerShuntExp.Enabled = false;
            return true;
        }

        /// <summary>
        /// Offers to fill the door's other devices from the PIM485 wireless reader that the chosen
        /// input, output or reader belongs to (an input's or output's BoardID is its reader's ID):
        /// the reader, its door switch and RTE inputs and its lock output.
        /// </summary>
        private void AutoFillDevices(ObjectKey objectKey)
        {
            DialogResult result = MessageBox.Show(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.AUTOFILL_REMAINING_DEVICES, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.AUTOFILL_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (result != DialogResult.Yes)
            {
                return;
            }
            ObjectKey readerKey = objectKey;
            if (objectKey.ClassType == typeof(iStarInput) || objectKey.ClassType == typeof(Output))
            {
                int boardID = 0;
                IInput input = ClientServerConnection.Instance.FindObject(objectKey, false) as IInput;
                IOutput output = ClientServerConnection.Instance.FindObject(objectKey, false) as IOutput;
                if (input != null)
                {
                    boardID = input.BoardID;
                }
                else if (output != null)
                {
                    boardID = output.BoardID;
                }
                readerKey = new ObjectKey(typeof(iStarPIM485Reader), boardID);
            }
            iStarPIM485Reader reader = ClientServerConnection.Instance.FindObject(readerKey, true) as iStarPIM485Reader;
            if (reader == null)
            {
                return;
            }
            _inReaderId = reader.ObjectID;
            selectionControlEntranceReader.Text = reader.Name;
            foreach (object obj in reader.Container)
            {
                iStarInput input = obj as iStarInput;
                Output output = obj as Output;
                if (input != null && input.InputType == InputTypes.DoorSwitch && _dsmInputId == 0)
                {
                    _dsmInputId = input.ObjectID;
                    selectionControlDSM.Text = input.Name;
                }
                else if (input != null && input.InputType == InputTypes.READER_TO_EXIT && _rteInputId == 0)
                {
                    _rteInputId = input.ObjectID;
                    selectionControlRTE.Text = input.Name;
                }
                else if (output != null && _doorLockId == 0)
                {
                    _doorLockId = output.ObjectID;
                    selectionControlDoorLock.Text = output.Name;
                }
            }
            DimControlsIfPIM485Wireless();
            this.Update();
        }

        private void InitializeTimingOptionCheckBoxes()
        {
            checkBoxAlwaysShuntExpire.Checked = _iStarDoor.AlwaysUseShuntExpire;
            checkBoxShuntFullTime.Checked = _iStarDoor.ShuntCancelDisable;
            checkBoxDelayRelockValid.Checked = _iStarDoor.RelockExpiration;
            checkBoxReportNonAlarms.Checked = _iStarDoor.ReportNonAlarms;
        }

        /// <summary>
        /// Lists this controller's Ultra IPACM boards by offline mode (on or off), and the device
        /// ports (com boards) on the boards whose offline mode is on.
        /// </summary>
        private void ContainsIPACMBoardInOfflineModeOn()
        {
            _IPACMBoardsInOfflineModeOnForThisController.Clear();
            _IPACMBoardsInOnlineModeOnForThisController.Clear();
            _DevicePortsInOfflineModeOnForThisController.Clear();
            using (IDataServiceCollection boards = ClientServerConnection.Instance.FindCollection(typeof(iStarUltraIPACMBoard), "ControllerID = ?", new object[] { _iStarDoor.ControllerID }, null) as IDataServiceCollection)
            {
                if (boards != null)
                {
                    foreach (IDataServiceObject dso in boards)
                    {
                        iStarUltraIPACMBoard board = dso as iStarUltraIPACMBoard;
                        if (board != null)
                        {
                            (board.DisableOfflineMode ? _IPACMBoardsInOnlineModeOnForThisController : _IPACMBoardsInOfflineModeOnForThisController).Add(board.ObjectID);
                        }
                    }
                }
            }
            if (_IPACMBoardsInOfflineModeOnForThisController.Count == 0)
            {
                return;
            }
            using (IDataServiceCollection ports = ClientServerConnection.Instance.FindCollection(typeof(iStarComBoard), "ControllerID = ? AND ParentClassType = ?", new object[] { _iStarDoor.ControllerID, typeof(iStarUltraIPACMBoard).FullName }, null) as IDataServiceCollection)
            {
                if (ports != null)
                {
                    foreach (IDataServiceObject dso in ports)
                    {
                        iStarComBoard port = dso as iStarComBoard;
                        if (port != null && _IPACMBoardsInOfflineModeOnForThisController.Contains(port.ParentID))
                        {
                            _DevicePortsInOfflineModeOnForThisController.Add(port.ObjectID);
                        }
                    }
                }
            }
        }

        private void EnableConditionalAccessControls(bool enable)
        {
            selectionControlConditionalAccessEvent.Enabled = enable;
            selectionControlConditionalAccessSchedule.Enabled = enable;
            numericConditionalAccessResponseTime.Enabled = enable;
        }

        /// <summary>Caches the IDs of the door's devices, as the selection handlers compare against them.</summary>
        private void InitializeDoorComponentSettings()
        {
            _dsmInputId = _iStarDoor.DoorSwitchID;
            _rteInputId = _iStarDoor.RTEID;
            _doorLockId = _iStarDoor.DoorLockID;
            _shuntExpireId = _iStarDoor.ShuntExpirationRelayID;
            _altShuntId = _iStarDoor.SecondaryRelayID;
            _inReaderId = _iStarDoor.InReaderID;
            _outReaderId = _iStarDoor.OutReaderID;
        }

        /// <summary>
        /// Shows the door's double swipe permission on the mode buttons (none, toggle, two person)
        /// and the in group or clearance buttons.
        /// </summary>
        private void SetDoubleSwipePermissions()
        {
            switch (_iStarDoor.DoubleSwipePermission)
            {
                case DoubleSwipePermission.WithClearance:
                case DoubleSwipePermission.TwoCardWithClearance:
                    rbToggleMode.Checked = true;
                    radioButtonClearance.Checked = true;
                    break;
                case DoubleSwipePermission.InPersonnelGroupWithClearance:
                case DoubleSwipePermission.TwoCardInGroupWithClearance:
                    rbToggleMode.Checked = true;
                    radioButtonInGroup.Checked = true;
                    break;
                case DoubleSwipePermission.TwoPersonWithClearance:
                    rbTwoPersonMode.Checked = true;
                    radioButtonClearance.Checked = true;
                    break;
                case DoubleSwipePermission.TwoPersonInGroupWithClearance:
                case DoubleSwipePermission.TwoPersonInGroupsWithClearance:
                    rbTwoPersonMode.Checked = true;
                    radioButtonInGroup.Checked = true;
                    break;
                default:
                    radioButtonNone.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Writes the timing options and the double swipe permission back to the door, then the
        /// door input links; false (the save is cancelled) when a link row is not valid.
        /// </summary>
        private bool SavingiStarDoor()
        {
            if (!_iStarDoor.Template)
            {
                _iStarDoor.AlwaysUseShuntExpire = checkBoxAlwaysShuntExpire.Checked;
                _iStarDoor.ShuntCancelDisable = checkBoxShuntFullTime.Checked;
                _iStarDoor.RelockExpiration = checkBoxDelayRelockValid.Checked;
                _iStarDoor.ReportNonAlarms = checkBoxReportNonAlarms.Checked;
            }
            if (radioButtonNone.Checked)
            {
                _iStarDoor.DoubleSwipePermission = DoubleSwipePermission.None;
            }
            else if (rbTwoPersonMode.Checked)
            {
                _iStarDoor.DoubleSwipePermission = !radioButtonInGroup.Checked ? DoubleSwipePermission.TwoPersonWithClearance
                    : (!string.IsNullOrEmpty(personnelGroup2.Text) ? DoubleSwipePermission.TwoPersonInGroupsWithClearance : DoubleSwipePermission.TwoPersonInGroupWithClearance);
            }
            else
            {
                _iStarDoor.DoubleSwipePermission = radioButtonInGroup.Checked ? DoubleSwipePermission.InPersonnelGroupWithClearance : DoubleSwipePermission.WithClearance;
            }
            return SaveDoorInputLinkFromGrid();
        }

        /// <summary>
        /// Shows the door's intrusion zone (name, display name and the door's direction in it) and
        /// its entry and exit areas.
        /// </summary>
        private void InitializeZoneAndAreasTab()
        {
            textBoxIntrusionZoneName.DataBindings.Add(new Binding("Text", DoorBindingSource, "IntrusionZoneName", true));
            textBoxDisplayName.DataBindings.Add(new Binding("Text", DoorBindingSource, "InstrusionZoneDisplayName", true));
            textBoxEntryAreaName.DataBindings.Add(new Binding("Text", DoorBindingSource, "EntryAreaName", true));
            textBoxExitAreaName.DataBindings.Add(new Binding("Text", DoorBindingSource, "ExitAreaName", true));
            IDoorIntrusionZoneLink link = ClientServerConnection.Instance.FindObject(typeof(IDoorIntrusionZoneLink), "DoorID = ?", new object[] { _iStarDoor.ObjectID }) as IDoorIntrusionZoneLink;
            if (link != null)
            {
                textBoxZoneDirection.Text = link.IntrusionZoneDirection.ToString();
                link.Dispose();
            }
        }
    }
}
