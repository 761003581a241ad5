/*
 * Filters the door editor's selection controls for iSTAR Ultra IPACM boards in offline mode, and
 * handles RTE selection and Aperio autofill. When a door component on an offline IPACM board is
 * picked, ProcessSelectingRTEOfflineMode and the SetupOtherSelections methods restrict that
 * component's selector to its current choice through _OfflineModeCurrentSelection. They then
 * rewrite the WhereClause of the other selectors, through the SetWhereClause helpers, so that
 * those selectors are filtered by controller and board ID. Doors without offline IPACM boards use
 * the standard input list built by SetupRTESelectionControlWithoutIPACMBoards. State is shared
 * through fields: the selected IDs, the _hasOffline flags, _BoardID and the list of boards this
 * door uses. The _hasOffline flags gate the SetupOtherSelections methods, so at least one flag
 * must be set before those methods are called.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;

using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.NextGen.Common.Actions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Common.LogMessageFormats;
using LanneDex.NextGen.Client.Actions;
using LanneDex.CrossFire.Client.VideoClientComponents;
using LanneDex.CrossFire.Common.DataServiceLayer;
using EnableKeypadCommand = LanneDex.NextGen.Client.Actions.EnableKeypadCommand;
using DisableKeypadCommand = LanneDex.NextGen.Client.Actions.DisableKeypadCommand;

namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    public partial class iStarDoorEditControl : CC8xDoorEditControl
    {
        /// <summary>
        /// Runs when a reader on an IPACM board is picked, and does nothing unless at least one
        /// _hasOffline flag is set. For ExitReader with an entrance reader already chosen, the
        /// entrance selector is restricted to that choice. The DSM, lock and RTE selectors are then
        /// filtered by IPACMParentBoardID when cameFromDevicePort is true, or else by BoardID when
        /// cameFromIPACM is true; with neither flag set, those three are left as they are.
        /// EntranceReader mirrors this with the two readers swapped.
        /// </summary>
        private void SetupOtherSelectionsofIPACMDoorForReaders(bool cameFromIPACM, bool cameFromDevicePort, int BoardID, string boardType, int IPACMParentBoardID, string IPACMParentClassTypeName, IPACMDoorComponentType component)
        {
            if (_hasOfflineDSM || _hasOfflineDLR || _hasOfflineETR ||
                _hasOfflineETR || _hasOfflineEXT || _hasOfflineRTE)
            {
                // Adding door input links is turned off while the door is being built from offline
                // IPACM components.
                toolStripButtonAddDoorInputLink.Enabled = false;

                switch (component)
                {
                    case IPACMDoorComponentType.ExitReader:
                    {
                        // The other reader is already chosen, so its selector is restricted to
                        // that choice and the remaining door components are narrowed.
                        if (_inReaderId > 0)
                        {
                            this.selectionControlEntranceReader.WhereClause = string.Format(_OfflineModeCurrentSelection, _inReaderId);

                            if (cameFromDevicePort)
                            {
                                this.SetWhereClauseDSMForOfflineModeDoorForReader(IPACMParentBoardID);
                                this.SetWhereClauseDLRForOfflineModeDoorForReader(IPACMParentBoardID);
                                this.SetWhereClauseRTEForOfflineModeDoorForReader(IPACMParentBoardID);
                            }
                            else if (cameFromIPACM)
                            {
                                this.SetWhereClauseDSMForOfflineModeDoorForReader(BoardID);
                                this.SetWhereClauseDLRForOfflineModeDoorForReader(BoardID);
                                this.SetWhereClauseRTEForOfflineModeDoorForReader(BoardID);
                            }

                            // Refreshes the exit reader selector from _outReaderId, then disables
                            // the shunt selectors.
                            this.SetWhereClauseEXTForOfflineModeDoor();
                            this.SetEnableStateOfShuntSelectionControl(false);

                        }
                        else if (_outReaderId > 0)
                        {
                            // An RRP or PDR exit reader pairs with a board reader on board
                            // BoardID. A PIM485 exit reader pairs with a PIM485 reader at Address
                            // 0 on any board other than IPACMParentBoardID; any other type leaves
                            // the clause unchanged.
                            if (_outReaderType == ReaderTypes.RRP || _outReaderType == ReaderTypes.PDR)
                            {
                                this.selectionControlEntranceReader.WhereClause = string.Format(_OfflineModeENTIPACMBoardWhereClause, _iStarDoor.ControllerID, typeof(iStarReader).FullName, (int)ReaderTypes.iStarBoardReader, BoardID);
                                // This clause has its values formatted in, so the positional
                                // collection args are emptied.
                                this.selectionControlEntranceReader.SetCollectionArgs(new object[0]);
                            }
                            else if (_outReaderType == ReaderTypes.PIM485)
                            {
                                this.selectionControlEntranceReader.WhereClause = string.Format("ControllerID = {0} and BoardClassType = 'LanneDex.NextGen.Common.SecurityObjects.iStarComBoard' AND  ClassType = '{1}' AND Address = 0 and ReaderType = {2} and BoardID <> {3}",
                                    _iStarDoor.ControllerID, typeof(iStarReader).FullName, (int)ReaderTypes.PIM485, IPACMParentBoardID);
                                this.selectionControlEntranceReader.SetCollectionArgs(new object[0]);
                            }
                        }

                        break;
                    }
                    // Mirror of the ExitReader case, with the entrance and exit readers swapped.
                    case IPACMDoorComponentType.EntranceReader:
                    {
                        if (_outReaderId > 0)
                        {
                            this.selectionControlExitReader.WhereClause = string.Format(_OfflineModeCurrentSelection, _outReaderId);

                            if (cameFromDevicePort)
                            {
                                this.SetWhereClauseDSMForOfflineModeDoorForReader(IPACMParentBoardID);
                                this.SetWhereClauseDLRForOfflineModeDoorForReader(IPACMParentBoardID);
                                this.SetWhereClauseRTEForOfflineModeDoorForReader(IPACMParentBoardID);
                            }
                            else if (cameFromIPACM)
                            {
                                this.SetWhereClauseDSMForOfflineModeDoorForReader(BoardID);
                                this.SetWhereClauseDLRForOfflineModeDoorForReader(BoardID);
                                this.SetWhereClauseRTEForOfflineModeDoorForReader(BoardID);
                            }

                            this.SetWhereClauseETRForOfflineModeDoor();
                            this.SetEnableStateOfShuntSelectionControl(false);

                        }
                        else if (_inReaderId > 0)
                        {
                            if (_inReaderType == ReaderTypes.RRP || _inReaderType == ReaderTypes.PDR)
                            {
                                // Same query that SetWhereClauseEXTForOfflineModeDoor uses for
                                // RRP: board readers in slot 2 of IPACM board BoardID.
                                this.selectionControlExitReader.WhereClause = string.Format("ControllerID = {0} and BoardClassType = 'LanneDex.NextGen.Common.SecurityObjects.iStarUltraIPACMBoard' AND  ClassType = '{1}' AND SlotIndex = 2 and ReaderType = {2} and BoardID = {3}",
                                    _iStarDoor.ControllerID, typeof(iStarReader).FullName, (int)ReaderTypes.iStarBoardReader, BoardID);
                                this.selectionControlExitReader.SetCollectionArgs(new object[0]);
                            }
                            else if (_inReaderType == ReaderTypes.PIM485)
                            {
                                this.selectionControlExitReader.WhereClause = string.Format("ControllerID = {0} and BoardClassType = 'LanneDex.NextGen.Common.SecurityObjects.iStarComBoard' AND  ClassType = '{1}' AND Address = 0 and ReaderType = {2} and BoardID <> {3}",
                                    _iStarDoor.ControllerID, typeof(iStarReader).FullName, (int)ReaderTypes.PIM485, IPACMParentBoardID);
                                this.selectionControlExitReader.SetCollectionArgs(new object[0]);
                            }
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Records boardID as used by this door and, while any _hasOffline flag is set, narrows the
        /// selectors around the DoorLock, DoorSwitch or RequestToExit component just picked. If
        /// that component has an ID, its selector is restricted to the current selection, the other
        /// four components are filtered to the same board, and the shunts are disabled. With no ID,
        /// only that component's own selector is filtered. The filters read the _BoardID field, not
        /// the boardID argument; ProcessSelectingRTEOfflineMode sets _BoardID to the same value
        /// before calling.
        /// </summary>
        private void SetupOtherSelectionsofIPACMDoor(int boardID, IPACMDoorComponentType component)
        {
            if (_hasOfflineDSM || _hasOfflineDLR || _hasOfflineETR ||
                _hasOfflineETR || _hasOfflineEXT || _hasOfflineRTE)
            {
                // The list holds each board only once, and its Count tells
                // ProcessSelectingRTEOfflineMode whether this door already has a board.
                if (!_usedIPACMBoardsInOfflineModeInThisDoor.Contains(boardID))
                {
                    _usedIPACMBoardsInOfflineModeInThisDoor.Add(boardID);
                }
                toolStripButtonAddDoorInputLink.Enabled = false;

                switch (component)
                {
                    case IPACMDoorComponentType.DoorLock:
                        {
                            if (_doorLockId > 0)
                            {
                                this.selectionControlDoorLock.WhereClause = string.Format(_OfflineModeCurrentSelection, _doorLockId);
                                this.SetWhereClauseDSMForOfflineModeDoor();
                                this.SetWhereClauseRTEForOfflineModeDoor();
                                this.SetWhereClauseETRForOfflineModeDoor();
                                this.SetWhereClauseEXTForOfflineModeDoor();
                                this.SetEnableStateOfShuntSelectionControl(false);
                            }
                            else
                            {
                                // No lock is chosen yet, so the selector offers locks on this
                                // controller's board _BoardID.
                                this.selectionControlDoorLock.WhereClause = string.Format(_OfflineModeDLRWhereClause, _iStarDoor.ControllerID, _BoardID);
                            }

                            break;
                        }
                    case IPACMDoorComponentType.DoorSwitch:
                        {
                            if (_dsmInputId > 0)
                            {
                                this.selectionControlDSM.WhereClause = string.Format(_OfflineModeCurrentSelection, _dsmInputId);
                                this.SetWhereClauseDLRForOfflineModeDoor();
                                this.SetWhereClauseRTEForOfflineModeDoor();
                                this.SetWhereClauseETRForOfflineModeDoor();
                                this.SetWhereClauseEXTForOfflineModeDoor();
                                this.SetEnableStateOfShuntSelectionControl(false);
                            }
                            else
                            {
                                this.selectionControlDSM.WhereClause = string.Format(_OfflineModeDSMWhereClause, _iStarDoor.ControllerID, _BoardID);
                            }

                            break;
                        }
                    case IPACMDoorComponentType.RequestToExit:
                        {
                            if (_rteInputId > 0)
                            {
                                this.selectionControlRTE.WhereClause = string.Format(_OfflineModeCurrentSelection, _rteInputId);
                                this.SetWhereClauseDSMForOfflineModeDoor();
                                this.SetWhereClauseDLRForOfflineModeDoor();
                                this.SetWhereClauseETRForOfflineModeDoor();
                                this.SetWhereClauseEXTForOfflineModeDoor();
                                this.SetEnableStateOfShuntSelectionControl(false);

                            }
                            else
                            {
                                this.selectionControlRTE.WhereClause = string.Format(_OfflineModeRTEWhereClause, _iStarDoor.ControllerID, _BoardID);
                            }

                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Only the alternate shunt selector follows value; the shunt expiration selector is
        /// disabled whatever is passed. Every caller in this code passes false.
        /// </summary>
        private void SetEnableStateOfShuntSelectionControl(bool value)
        {
            this.selectionControlAltShunt.Enabled = value;
            this.selectionControlShuntExpiration.Enabled = false;
        }

        /// <summary>
        /// With no DSM chosen, the selector offers door switches on board _BoardID of this
        /// controller through _OfflineModeDSMWhereClause. With a DSM chosen, the selector is
        /// restricted to it, and _hasOfflineDSM is raised only when the door's State is not
        /// Unchanged. The shunt selectors are disabled in both cases.
        /// </summary>
        private void SetWhereClauseDSMForOfflineModeDoor()
        {
            if (_dsmInputId == 0)
            {
                this.selectionControlDSM.WhereClause = string.Format(_OfflineModeDSMWhereClause, _iStarDoor.ControllerID, _BoardID);
            }
            else
            {
                this.selectionControlDSM.WhereClause = string.Format(_OfflineModeCurrentSelection, _dsmInputId);

                if (_iStarDoor.State != ObjectState.Unchanged && !_hasOfflineDSM)
                {
                    _hasOfflineDSM = true;
                }
            }

            this.SetEnableStateOfShuntSelectionControl(false);
        }

        /// <summary>
        /// Works like SetWhereClauseDSMForOfflineModeDoor, but filters by the given board, empties
        /// the collection args because the values are formatted into the clause, and leaves the
        /// shunt selectors alone.
        /// </summary>
        private void SetWhereClauseDSMForOfflineModeDoorForReader(int IPACMParentBoardID)
        {
            if (_dsmInputId == 0)
            {
                this.selectionControlDSM.WhereClause = string.Format(_OfflineModeDSMWhereClause, _iStarDoor.ControllerID, IPACMParentBoardID);
                this.selectionControlDSM.SetCollectionArgs(new object[0]);
            }
            else
            {
                this.selectionControlDSM.WhereClause = string.Format(_OfflineModeCurrentSelection, _dsmInputId);
                this.selectionControlDSM.SetCollectionArgs(new object[0]);

                if (_iStarDoor.State != ObjectState.Unchanged && !_hasOfflineDSM)
                {
                    _hasOfflineDSM = true;
                }
            }
        }

        /// <summary>
        /// With no exit reader chosen, the exit choices depend on the entrance reader's type. An
        /// RRP entrance reader allows only slot 2 board readers on _BoardID; a PIM485 one allows
        /// PIM485 readers at Address 0 on any other board; any other type leaves the clause
        /// unchanged. With an exit reader chosen, the selector is restricted to it, and
        /// _hasOfflineEXT is raised if the door's State is not Unchanged.
        /// </summary>
        private void SetWhereClauseEXTForOfflineModeDoor()
        {
            if (_outReaderId == 0)
            {
                if (_inReaderType == ReaderTypes.RRP)
                {
                    this.selectionControlExitReader.WhereClause = string.Format("ControllerID = {0} and BoardClassType = 'LanneDex.NextGen.Common.SecurityObjects.iStarUltraIPACMBoard' AND  ClassType = '{1}' AND SlotIndex = 2 and ReaderType = {2} and BoardID = {3}",
                        _iStarDoor.ControllerID, typeof(iStarReader).FullName, (int)ReaderTypes.iStarBoardReader, _BoardID);
                }
                else if (_inReaderType == ReaderTypes.PIM485)
                {
                    this.selectionControlExitReader.WhereClause = string.Format("ControllerID = {0} and BoardClassType = 'LanneDex.NextGen.Common.SecurityObjects.iStarComBoard' AND  ClassType = '{1}' AND Address = 0 and ReaderType = {2} and BoardID <> {3}",
                        _iStarDoor.ControllerID, typeof(iStarReader).FullName, (int)ReaderTypes.PIM485, _BoardID);
                }
            }
            else
            {
                this.selectionControlExitReader.WhereClause = string.Format(_OfflineModeCurrentSelection, _outReaderId);

                if (_iStarDoor.State != ObjectState.Unchanged && !_hasOfflineEXT)
                {
                    _hasOfflineEXT = true;
                }
            }
        }

        /// <summary>
        /// Mirror of SetWhereClauseEXTForOfflineModeDoor for the entrance reader. It is keyed on
        /// the exit reader's type and uses _OfflineModeENTIPACMBoardWhereClause for RRP.
        /// </summary>
        private void SetWhereClauseETRForOfflineModeDoor()
        {
            if (_inReaderId == 0)
            {
                if (_outReaderType == ReaderTypes.RRP)
                {
                    this.selectionControlEntranceReader.WhereClause = string.Format(_OfflineModeENTIPACMBoardWhereClause, _iStarDoor.ControllerID, typeof(iStarReader).FullName, (int)ReaderTypes.iStarBoardReader, _BoardID);
                }
                else if (_outReaderType == ReaderTypes.PIM485)
                {
                    this.selectionControlEntranceReader.WhereClause = string.Format("ControllerID = {0} and BoardClassType = 'LanneDex.NextGen.Common.SecurityObjects.iStarComBoard' AND  ClassType = '{1}' AND Address = 0 and ReaderType = {2} and BoardID <> {3}",
                        _iStarDoor.ControllerID, typeof(iStarReader).FullName, (int)ReaderTypes.PIM485, _BoardID);
                }
            }
            else
            {
                this.selectionControlEntranceReader.WhereClause = string.Format(_OfflineModeCurrentSelection, _inReaderId);

                if (_iStarDoor.State != ObjectState.Unchanged && !_hasOfflineETR)
                {
                    _hasOfflineETR = true;
                }
            }
        }

        /// <summary>
        /// Same pattern as the DSM helper, applied to the RTE input, and it also disables the shunt
        /// selectors.
        /// </summary>
        private void SetWhereClauseRTEForOfflineModeDoor()
        {
            if (_rteInputId == 0)
            {
                this.selectionControlRTE.WhereClause = string.Format(_OfflineModeRTEWhereClause, _iStarDoor.ControllerID, _BoardID);
            }
            else
            {
                this.selectionControlRTE.WhereClause = string.Format(_OfflineModeCurrentSelection, _rteInputId);

                if (_iStarDoor.State != ObjectState.Unchanged && !_hasOfflineRTE)
                {
                    _hasOfflineRTE = true;
                }
            }

            this.SetEnableStateOfShuntSelectionControl(false);
        }

        /// <summary>
        /// Board-parameter variant that empties the collection args and, unlike
        /// SetWhereClauseRTEForOfflineModeDoor, leaves the shunt selectors alone.
        /// </summary>
        private void SetWhereClauseRTEForOfflineModeDoorForReader(int IPACMParentBoardID)
        {
            if (_rteInputId == 0)
            {
                this.selectionControlRTE.WhereClause = string.Format(_OfflineModeRTEWhereClause, _iStarDoor.ControllerID, IPACMParentBoardID);
                this.selectionControlRTE.SetCollectionArgs(new object[0]);
            }
            else
            {
                this.selectionControlRTE.WhereClause = string.Format(_OfflineModeCurrentSelection, _rteInputId);
                this.selectionControlRTE.SetCollectionArgs(new object[0]);

                if (_iStarDoor.State != ObjectState.Unchanged && !_hasOfflineRTE)
                {
                    _hasOfflineRTE = true;
                }
            }
        }

        /// <summary>
        /// Door lock counterpart of the DSM helper; it does not touch the shunt selectors, while
        /// the ForReader variant below does.
        /// </summary>
        private void SetWhereClauseDLRForOfflineModeDoor()
        {
            if (_doorLockId == 0)
            {
                this.selectionControlDoorLock.WhereClause = string.Format(_OfflineModeDLRWhereClause, _iStarDoor.ControllerID, _BoardID);
            }
            else
            {
                this.selectionControlDoorLock.WhereClause = string.Format(_OfflineModeCurrentSelection, _doorLockId);

                if (_iStarDoor.State != ObjectState.Unchanged && !_hasOfflineDLR)
                {
                    _hasOfflineDLR = true;
                }
            }
        }

        private void SetWhereClauseDLRForOfflineModeDoorForReader(int IPACMParentBoardID)
        {
            if (_doorLockId == 0)
            {
                this.selectionControlDoorLock.WhereClause = string.Format(_OfflineModeDLRWhereClause, _iStarDoor.ControllerID, IPACMParentBoardID);
                this.selectionControlDoorLock.SetCollectionArgs(new object[0]);
            }
            else
            {
                this.selectionControlDoorLock.WhereClause = string.Format(_OfflineModeCurrentSelection, _doorLockId);
                this.selectionControlDoorLock.SetCollectionArgs(new object[0]);

                if (_iStarDoor.State != ObjectState.Unchanged && !_hasOfflineDLR)
                {
                    _hasOfflineDLR = true;
                }
            }

            this.SetEnableStateOfShuntSelectionControl(false);
        }

        /// <summary>
        /// Prepares the RTE selector and returns false if any step throws. Non-Ultra controllers,
        /// and Ultra controllers with no IPACM board in offline mode, get the standard input list.
        /// Otherwise a _BoardID of 0 also gives the standard list. With a board set, an unchanged
        /// door gets the board filter only if no WhereClause exists yet. An edited door is filtered
        /// or restricted to its current RTE only when _IsValidOfflineIPACMDoor is true; otherwise
        /// the selector keeps its clause.
        /// </summary>
        private bool selectionControlRTE_SPH()
        {
            try
            {
                if (_iStarDoor.IsControllerUltra() == false)
                {
                    this.SetupRTESelectionControlWithoutIPACMBoards();
                }
                else
                {
                    if (_controllerHasIPACMBoardsinOfflineModeOn == true)
                    {
                        if (_iStarDoor.State == ObjectState.Unchanged)
                        {
                            if (_BoardID == 0)
                            {
                                this.SetupRTESelectionControlWithoutIPACMBoards();
                            }
                            else
                            {
                                // An existing clause is kept, so a restriction set earlier is not
                                // overwritten when the selector reopens.
                                if (this.selectionControlRTE.WhereClause == null)
                                {
                                    string whereclause = string.Format(_OfflineModeRTEWhereClause, _iStarDoor.ControllerID, this._BoardID);
                                    
                                    this.selectionControlRTE.WhereClause = whereclause;
                                    this.selectionControlRTE.SetCollectionArgs(new object[0]);
                                }
                            }
                        }
                        else
                        {
                            if (_BoardID == 0)
                            {
                                this.SetupRTESelectionControlWithoutIPACMBoards();
                            }
                            else
                            {
                                if (_IsValidOfflineIPACMDoor == true)
                                {
                                    if (this._rteInputId == 0)
                                    {
                                        this.SetWhereClauseRTEForOfflineModeDoor();
                                    }
                                    else
                                    {
                                        this.selectionControlRTE.WhereClause = string.Format(_OfflineModeCurrentSelection, _rteInputId);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        this.SetupRTESelectionControlWithoutIPACMBoards();
                    }
                }
            }
            catch (System.Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs the base selection handler first, then replaces its WhereClause with
        /// _inputWhereClause plus the monitoring-inputs filter. For PIM485 or Aperio doors, the
        /// clause gains a ParentClassType placeholder bound to the reader class name. Once an
        /// entrance reader is chosen, it also gains a BoardID placeholder bound to _inReaderId.
        /// Each placeholder adds one arg to a new array copied from _args: with two base args,
        /// newArgs holds 3 and boardArgs holds 4.
        /// </summary>
        private void SetupRTESelectionControlWithoutIPACMBoards()
        {
            selectionControlRTE_SelectionPressedHandler();

            string actualWhereClause = _inputWhereClause + GetWhereClauseForMonitoringInputs();

            selectionControlRTE.WhereClause = actualWhereClause;

            if (ContainsPIM485() == true)
            {
                // Placeholders and args are matched by position, so the ParentClassType arg goes
                // right after the base args and before the BoardID arg.
                selectionControlRTE.WhereClause = actualWhereClause + " AND ParentClassType = ? ";
                object[] newArgs = new object[_args.Length + 1];
                _args.CopyTo(newArgs, 0);
                newArgs[_args.Length] = typeof(iStarPIM485Reader).ToString();
                selectionControlRTE.SetCollectionArgs(newArgs);

                if (_inReaderId > 0)
                {
                    // The entrance reader's object ID is bound as the board ID. This matches
                    // AutoFillAperioDevices, which finds a reader by an input's BoardID.
                    selectionControlRTE.WhereClause += " AND BoardID = ?";
                    object[] boardArgs = new object[newArgs.Length + 1];
                    newArgs.CopyTo(boardArgs, 0);
                    boardArgs[newArgs.Length] = _inReaderId;
                    selectionControlRTE.SetCollectionArgs(boardArgs);
                }
            }
            else if (ContainsAperio485() == true)
            {
                selectionControlRTE.WhereClause = actualWhereClause + " AND ParentClassType = ? ";
                object[] newArgs = new object[_args.Length + 1];
                _args.CopyTo(newArgs, 0);
                newArgs[_args.Length] = typeof(iSTARAperioReader).ToString();

                selectionControlRTE.SetCollectionArgs(newArgs);

                if (_inReaderId > 0)
                {
                    selectionControlRTE.WhereClause += " AND BoardID = ?";
                    object[] boardArgs = new object[newArgs.Length + 1];
                    newArgs.CopyTo(boardArgs, 0);
                    boardArgs[newArgs.Length] = _inReaderId;
                    selectionControlRTE.SetCollectionArgs(boardArgs);
                }
            }
        }

        /// <summary>
        /// After the base accept handler runs, an Aperio door may offer to autofill from the chosen
        /// RTE, then dims its controls and returns early, so offline IPACM processing never runs
        /// for it. The prompt appears only for a door in Unchanged state that has no DSM or
        /// entrance reader and has not yet been autofilled. _createdAutoFillAperioDoor stores the
        /// prompt's result, so a Yes stops later prompts. Otherwise, a PIM485 wireless door with no
        /// DSM, entrance reader or lock is passed to AutoFillDevices.
        /// </summary>
        private void selectionControlRTE_AH(object sender, EventArgs e)
        {
            selectionControlRTE_AcceptHandler(sender, e);

            if (ContainsAperio485() == true)
            {
                if (this._CC8xDoor.State == ObjectState.Unchanged && !_createdAutoFillAperioDoor && _dsmInputId == 0 && _inReaderId == 0)
                {
                    this._createdAutoFillAperioDoor = this.AutoFillAperioDevices(new ObjectKey(typeof(iStarInput),_rteInputId));
                }

                DimControlsForAperio();

                this.Update();
                return;
            }
            else
            {
                if (DimControlsIfPIM485Wireless() == true)
                {
                    if (_dsmInputId == 0 && _inReaderId == 0 && _doorLockId == 0)
                    {
                        this.AutoFillDevices(new ObjectKey(typeof(iStarInput),_rteInputId));
                    }
                }
            }

            // The offline flags and board are tracked only for controllers that have IPACM boards
            // in offline mode.
            if (_controllerHasIPACMBoardsinOfflineModeOn == true)
            {
                this.ProcessRTESelectionOfflineMode();
            }
        }

        /// <summary>
        /// A positive _rteInputId means an RTE was picked; otherwise the RTE was cleared.
        /// </summary>
        private void ProcessRTESelectionOfflineMode()
        {
            if (_rteInputId > 0)
            {
                this.ProcessSelectingRTEOfflineMode();
            }
            else
            {
                ProcessClearingRTEOfflineMode();
            }
        }

        /// <summary>
        /// Decides whether the picked RTE makes this an offline IPACM door, and is skipped once the
        /// door is already marked valid. The RTE input is looked up to get its board and slot. If
        /// the input is not found, boardID and slotIndex both stay 0.
        /// </summary>
        private void ProcessSelectingRTEOfflineMode()
        {
            if ( _IsValidOfflineIPACMDoor == false)
            {
                int boardID = 0;
                string boardType = string.Empty;
                int slotIndex = 0;

                ObjectKey key = new ObjectKey(typeof(Input), _rteInputId);
                Input i = ClientServerConnection.Instance.FindObject(key, false) as Input;
                if (i != null)
                {
                    boardID = i.BoardID;
                    boardType = i.BoardClassType.FullName;
                    slotIndex = i.SlotIndex;
                    // The looked-up object is disposed right after its board and slot fields are
                    // copied.
                    i.Dispose();
                }

                // Offline IPACM handling applies only when there is no alternate shunt and no
                // shunt expiration. Otherwise both the RTE flag and _IsValidOfflineIPACMDoor are
                // cleared.
                if (_altShuntId == 0 && _shuntExpireId == 0)
                {
                    if (this._IPACMBoardsInOfflineModeOnForThisController.Contains(boardID))
                    {
                        // Only an input in the built-in IPACM reader slot qualifies. The first
                        // such board becomes this door's board. _hasOfflineRTE is set before
                        // SetupOtherSelectionsofIPACMDoor is called, because that method's flag
                        // test would otherwise skip all of its work. If this door already uses a
                        // board, only the RTE selector is restricted to its choice.
                        if (slotIndex == (int)SlotIndex.BuiltInIPACMReader)
                        {
                            this._iStarDoor.RTEID = this._rteInputId;

                            if (_usedIPACMBoardsInOfflineModeInThisDoor.Count == 0)
                            {
                                _BoardID = boardID;

                                _hasOfflineRTE = true;
                                this.SetupOtherSelectionsofIPACMDoor(_BoardID, IPACMDoorComponentType.RequestToExit);
                            }
                            else
                            {
                                _hasOfflineRTE = true;
                                this.selectionControlRTE.WhereClause = string.Format(_OfflineModeCurrentSelection, _rteInputId);
                            }
                        }
                        else
                        {
                            // An input in any other slot is not offline. The RTE selector returns
                            // to the standard list only if no other component keeps the door in
                            // offline mode.
                            if (_hasOfflineDLR || _hasOfflineETR || _hasOfflineEXT || _hasOfflineDSM)
                            {
                                _hasOfflineRTE = false;
                            }
                            else
                            {
                                _hasOfflineRTE = false;
                                this.SetupRTESelectionControlWithoutIPACMBoards();
                            }
                        }
                    }
                    else if (_hasOfflineDLR || _hasOfflineETR || _hasOfflineEXT || _hasOfflineDSM)
                    {
                        _hasOfflineRTE = false;
                    }
                }
                else
                {
                    _hasOfflineRTE = false;
                    this._IsValidOfflineIPACMDoor = false;
                }

            }
        }

        /// <summary>
        /// Clears the validation error on the personnel group selector once a value is accepted;
        /// the null checks cover a missing control or a missing error provider.
        /// </summary>
        private void selectionControlPersonnelGroup_AcceptHandler(object sender, EventArgs e)
        {
            if (this.selectionControlPersonnelGroup != null
                && this.selectionControlPersonnelGroup.FormErrorProvider != null)
            {
                this.selectionControlPersonnelGroup.FormErrorProvider.SetError(this.selectionControlPersonnelGroup, null);
            }
        }

        /// <summary>
        /// Same handling as above, for the second personnel group selector.
        /// </summary>
        private void personnelGroup2_AcceptHandler(object sender, EventArgs e)
        {
            if (this.personnelGroup2 != null
                && this.personnelGroup2.FormErrorProvider != null)
            {
                this.personnelGroup2.FormErrorProvider.SetError(this.personnelGroup2, null);
            }
        }

        /// <summary>
        /// Determines if door monitoring option is licensed for current client
        /// </summary>
        private bool IsDoorMonitoringOptionLicensed()
        {
            // A call that returns an exception or fault counts as unlicensed, while a successful
            // call with a null result counts as licensed.
            ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IConsentAuthority).FullName, "IsOptionLicensed", new object[] { new Guid("cb236c99-ef12-4694-ac50-eb2a1842895d") });
            if (result.Exception == null && result.Fault == null)
            {
                return ((bool?)result.OperationResult) ?? true;
            }

            return false;
        }

        /// <summary>
        /// Offers to fill the entrance reader, DSM and RTE from an Aperio reader, starting from an
        /// input, an output or the reader's own key. The double swipe trigger property and the
        /// keypad and PIN action constraints are removed before the prompt, so they are removed
        /// whatever the user answers. Returns true on Yes, even when no reader is found, and false
        /// on No.
        /// </summary>
        private bool AutoFillAperioDevices(ObjectKey objectKey)
        {
            bool retValue = false;

            this._triggerPropertyList.Remove("DoubleSwipeStatus");
            this._triggers.RemoveActionConstraint(typeof(EnableKeypadCommand));
            this._triggers.RemoveActionConstraint(typeof(DisableKeypadCommand));
            this._triggers.RemoveActionConstraint(typeof(EnablePin));
            this._triggers.RemoveActionConstraint(typeof(DisablePin));

            DialogResult result = MessageBox.Show(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.AUTOFILL_REMAINING_DEVICES, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.AUTOFILL_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (result == DialogResult.Yes)
            {

                ObjectKey aperioKey = null;

                // An input or output points to its reader through BoardID, which is used as the
                // reader's object ID; any other key is taken to be the reader's own key.
                if (objectKey.ClassType == typeof(iStarInput))
                {
                    iStarInput input = ClientServerConnection.Instance.FindObject(objectKey, false) as iStarInput;
                    if (input != null)
                    {
                        aperioKey = new ObjectKey(typeof(iSTARAperioReader), input.BoardID);

                    }
                }
                else if (objectKey.ClassType == typeof(Output))
                {
                    Output output = ClientServerConnection.Instance.FindObject(objectKey, false) as Output;
                    if (output != null)
                    {
                        aperioKey = new ObjectKey(typeof(iSTARAperioReader), output.BoardID);
                    }
                }
                else
                {
                    aperioKey = objectKey;
                }

                iSTARAperioReader aperio = ClientServerConnection.Instance.FindObject(aperioKey, true) as iSTARAperioReader;
                if (aperio != null)
                {
                    // Each selector's text is set alongside its ID field, so the form shows the
                    // devices that were filled in.
                    _inReaderId = aperio.ObjectID;
                    this.selectionControlEntranceReader.Text = aperio.Name;

                    // Walks the reader's child objects and fills in the DSM and RTE from the
                    // Aperio door switch and reader-to-exit inputs. Any other inputs are ignored.
                    foreach (object obj in aperio.Container)
                    {
                        if (obj is iStarInput)
                        {
                            iStarInput input = obj as iStarInput;

                            if (input.InputType == InputTypes.DoorSwitch)
                            {
                                this._dsmInputId = input.ObjectID;
                                this.selectionControlDSM.Text = input.Name;
                            }
                            else if (input.InputType == InputTypes.READER_TO_EXIT)
                            {
                                this._rteInputId = input.ObjectID;
                                this.selectionControlRTE.Text = input.Name;
                            }
                        }
                    }

                    // Controls are dimmed and refreshed here only when a reader was found.
                    DimControlsForAperio();
                    this.Update();
                }

                retValue = true;
            }

            return retValue;
        }
    }
}
