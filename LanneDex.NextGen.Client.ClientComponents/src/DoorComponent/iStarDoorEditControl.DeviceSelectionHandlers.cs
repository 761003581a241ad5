using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Client.ClientComponents;
using ASProt = LanneDex.CrossFire.Common.Actions;
using SSOObj = LanneDex.NextGen.Common.SecurityObjects;
using SSOObjDef = LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    /// <summary>
    /// The window class providing interface to the CC8xDoor class 
    /// </summary>
    public partial class iStarDoorEditControl : LanneDex.NextGen.Client.ClientComponents.DoorComponent.CC8xDoorEditControl
    {
       #region Event handlers
       /// <summary>
       /// The row's Tag holds the link object; only a change in column 1 (the input-type combobox)
       /// is written back, as an InputTypes value.
       /// </summary>
       private void dgvDoorInputLink_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvDoorInputLink.CurrentCell.ColumnIndex == 1) // Combobox change
            {
                SSOObjDef.IiStarDoorInputLink doorInputLink = dgvDoorInputLink.Rows[e.RowIndex].Tag as SSOObjDef.IiStarDoorInputLink;
                // Rows whose Tag is not an IiStarDoorInputLink are ignored, so a value change
                // there updates nothing.
                if (doorInputLink != null)
                {
                    doorInputLink.LinkType = (SSOObjDef.InputTypes)dgvDoorInputLink.Rows[e.RowIndex].Cells[1].Value;
                }
            }
        }
       private void _triggers_SelectedPropertyChanged(object sender, ActionControlEventArgs e)
        {
            // These four admit statuses are added as enum filter values only when the AdmitStatus
            // property is the one selected in the triggers control.
            if (e.PropertyName.Equals("AdmitStatus"))
            {
                _triggers.AddEnumFilterValue(SSOObjDef.DoorAdmitStatus.ElevatorFloorOverride);
                _triggers.AddEnumFilterValue(SSOObjDef.DoorAdmitStatus.InterlockOverride);
                _triggers.AddEnumFilterValue(SSOObjDef.DoorAdmitStatus.SinglePersonOverride);
                _triggers.AddEnumFilterValue(SSOObjDef.DoorAdmitStatus.LockDown);
            }
        }

       /// <summary>
       /// Chooses the door switch input filter from three things: the controller model, whether it
       /// has IPACM boards in offline mode, and whether the door is new or being edited. Any
       /// exception makes it return false; otherwise it returns true.
       /// </summary>
       private bool selectionControlDSM_SPH()
       {
          try
          {
             // Non-Ultra controllers always get the regular filter, with no offline-mode handling.
             if (!_iStarDoor.IsControllerUltra()) // not an ultra controller don't care about offline mode IPACMS
             {
                SetupDSMSelectionControlWithoutIPACMBoards();
             }
             else if (_controllerHasIPACMBoardsinOfflineModeOn)
             {
                if (_iStarDoor.State == ObjectState.New)
                {
                   // A _BoardID of 0 means no offline IPACM board has been tied to this door yet.
                   if (_BoardID == 0) // Not an IPACM nothing to do as per normal
                   {
                      SetupDSMSelectionControlWithoutIPACMBoards();
                   }
                   else
                   {
                      // The board filter is built only while no clause is set, so a filter already
                      // in place survives later presses.
                      if (selectionControlDSM.WhereClause == null)
                      {
                         // Controller and board IDs are formatted straight into the clause, which
                         // is why the collection args are emptied on the next lines.
                         string clause = string.Format(_OfflineModeDSMWhereClause, _iStarDoor.ControllerID, _BoardID);
                         selectionControlDSM.WhereClause = clause;
                         selectionControlDSM.SetCollectionArgs(new object[] { });
                      }
                   }
                }
                else // Editing an existing door
                {
                   if (_BoardID == 0) // Not an IPACM nothing to do as per normal
                   {
                      SetupDSMSelectionControlWithoutIPACMBoards();
                   }
                   else // It is editing the door with an IPACM board
                   {
                      if (_IsValidOfflineIPACMDoor) // This can happend when the editing of a door start as first time and we need to find if there is a DSM with same IPACM
                      {
                         // With the switch cleared, the list widens back to the whole IPACM board;
                         // otherwise it shows only the current selection.
                         if (_dsmInputId == 0) // we clear selection lookup and we need to undo all changes - we need to filter by entire IPACM
                         {
                            SetWhereClauseDSMForOfflineModeDoor(); // This is going to set up the filter using a lookup functionality in the Client.Components.ControlLibrary.SelectionControl
                         }
                         else // Selection lookup is not clear still part of the same IPACM, it can not be a different one because it is filtered
                         {
                            // The list is restricted to the input already chosen.
                            selectionControlDSM.WhereClause = string.Format(_OfflineModeCurrentSelection, _dsmInputId);
                         }
                      }
                   }
                }
             }
             else // Not controller with IPACMs offline -> Controller could have aperio or 485 iSTARS
             {
                SetupDSMSelectionControlWithoutIPACMBoards();
             }
          }
          catch
          {
             return false;
          }

          return true;
       }

       /// <summary>
       /// Runs the base handler first so its "already used" filter and user alerts still apply,
       /// then narrows the list to monitoring inputs.
       /// </summary>
       private void SetupDSMSelectionControlWithoutIPACMBoards()
       {

          // Invokes the base class handler so that we have the regular filter "Input is already being used as ..." and the corresponding user alerts
          selectionControlDSM_SelectionPressedHandler();
          // In addition now we need to add the monitoring inputs not the entire list

          string whereClause = _inputWhereClause + GetWhereClauseForMonitoringInputs();
          // This is important if a controller has both "regular readers" and PIM485,
          // PIMReader ids are different to CRLId so we have to take this into account
          selectionControlDSM.WhereClause = whereClause;
          // The args array grows by one value for each "?" appended, in the same order. With n
          // base args, ParentClassType goes at index n and BoardID at index n+1.
          if (ContainsPIM485())
          {
             // in the first case, select the PIM485 readers
             selectionControlDSM.WhereClause = whereClause + " AND ParentClassType = ? ";

             // Copies into a new array so _args itself keeps only the base values.
             object[] newArgs = new object[_args.Length + 1];
             _args.CopyTo(newArgs, 0);
             newArgs[_args.Length] = typeof(SSOObj.iStarPIM485Reader).ToString();
             selectionControlDSM.SetCollectionArgs(newArgs);

             // in the second case
             if (_inReaderId > 0)
             {
                // Only inputs on the selected PIM485 reader's board are kept, since _inReaderId is
                // used as the BoardID.
                selectionControlDSM.WhereClause += " AND BoardID = ?";

                object[] moreArgs = new object[newArgs.Length + 1];
                newArgs.CopyTo(moreArgs, 0);
                moreArgs[newArgs.Length] = _inReaderId;

                selectionControlDSM.SetCollectionArgs(moreArgs);
             }
          }
       }

       /// <summary>
       /// Runs the base accept handler first. Aperio doors then fill in devices and dim controls,
       /// wireless PIM485 doors try to guess the other devices, and only non-Aperio doors reach
       /// offline-mode processing.
       /// </summary>
       private void selectionControlDSM_AH(object sender, EventArgs e)
        {
          selectionControlDSM_AcceptHandler(sender, e);
          if (ContainsAperio485())
             {
             // Aperio auto-fill happens at most once, on a new door, and only while no RTE input
             // and no reader are set.
             if (_CC8xDoor.State == ObjectState.New && !_createdAutoFillAperioDoor)
             {
                // Nothing has been set
                if (_rteInputId == 0 && _inReaderId == 0)
                {
                   _createdAutoFillAperioDoor = AutoFillAperioDevices(new ObjectKey(typeof(SSOObj.iStarInput), _dsmInputId));
                }
            }

            // Function call removes Input/Reader/Lock combos that do not apply to Aperio
            DimControlsForAperio();
            // Returning here skips offline IPACM processing for Aperio doors.
            return;
          }
          else if (DimControlsIfPIM485Wireless())
          {
             // Also let's try to guess the reader and the PIM
             if (_doorLockId == 0 && _inReaderId == 0 && _rteInputId == 0)
             {
                // Guessing starts from the chosen input only when lock, reader and RTE are all
                // empty, so nothing the user picked is overwritten.
                AutoFillDevices(new ObjectKey(typeof(SSOObj.iStarInput), _dsmInputId));
             }
          }
          if (_controllerHasIPACMBoardsinOfflineModeOn)
          {
             ProcessDSMSelectionOfflineMode();
          }
       }

       private void ProcessDSMSelectionOfflineMode()
       {
          // A positive ID is a selection; 0 means the selection was cleared.
          if (_dsmInputId > 0) // Selection
          {
             ProcessSelectingDSMOfflineMode();
          }
          else
          {
             ProcessClearingDSMOfflineMode();
          }
       }

       /// <summary>
       /// Handles a cleared door switch. It drops the offline flag, releases the input the door
       /// held, and re-filters the list if the door still uses offline IPACM parts.
       /// </summary>
       private void ProcessClearingDSMOfflineMode()
       {
          _hasOfflineDSM = false;
          // If no Input selected and the one selected was an Input Ultra
          if (_dsmInputId == 0 && _dsmInputId != _door.DoorSwitchID)
          {
             foreach (SSOObj.iStarInput input in _door.Container.OfType<SSOObj.iStarInput>()) // Find the input to update
             {
                if (input.ObjectID == _door.DoorSwitchID)
                {
                   // The released input in the door's container loses its owner and is set to
                   // MaskedOut.
                   input.OwnerID = 0;
                   input.Owner = null;
                   input.InputType = SSOObjDef.InputTypes.MaskedOut;
                }
             }
          }

          // The list is re-filtered only while another component of this door still comes from an
          // offline IPACM.
          if (_hasOfflineDLR || _hasOfflineETR || _hasOfflineEXT || _hasOfflineRTE)
          {
             // Both shunt IDs at 0 means the door is not a shunt door. Shunt doors fall back to
             // the regular filter.
             if (_altShuntId == 0 && _shuntExpireId == 0) // Not a Shunt door
             {
                SetWhereClauseDSMForOfflineModeDoor();
             }
             else
             {
                SetupDSMSelectionControlWithoutIPACMBoards();
            }
          }
       }
       /// <summary>
       /// Classifies a newly selected switch input by its board and slot. Nothing happens once the
       /// door is already a valid offline IPACM door.
       /// </summary>
       private void ProcessSelectingDSMOfflineMode()
       {
          // Different InputId may be the same IPACM
          if (!_IsValidOfflineIPACMDoor)
          {
             int boardID = 0;
             string boardClassType = String.Empty;
             int slotID = 0;
             // If the input is not found, boardID and slotID stay 0, and 0 matches neither an
             // offline board nor slot 1.
             ObjectKey objectKey = new ObjectKey(typeof(SSOObj.Input), _dsmInputId);
             SSOObj.Input iStarInput = ClientServerConnection.Instance.FindObject(objectKey, false) as SSOObj.Input;
             if (iStarInput != null)
             {
                boardID = iStarInput.BoardID;
                boardClassType = iStarInput.BoardClassType.FullName;
                slotID = iStarInput.SlotIndex;
                // The looked-up object is used only to read board and slot, then disposed.
                iStarInput.Dispose();
             }

             if (_altShuntId == 0 && _shuntExpireId == 0) // Not a shunt door
             {
                // This is an offline mode IPACM we do not need to check anything else if it is from another board class type automatically is not valid
                if (_IPACMBoardsInOfflineModeOnForThisController.Contains(boardID))
                {
                   // Only slot 1 of an offline IPACM board is treated as the door switch.
                   if (slotID == 1)
                   {
                      _iStarDoor.DoorSwitchID = _dsmInputId;
                      // The first IPACM used sets _BoardID and spreads the board filter to the
                      // other selections. Later picks only lock the list to the current input.
                      if (_usedIPACMBoardsInOfflineModeInThisDoor.Count == 0) // No IPACM used yet, bear in mind this IPACM has never been used, it is a new IPACM
                      {
                         _BoardID = boardID;
                         _hasOfflineDSM = true;
                         SetupOtherSelectionsofIPACMDoor(_BoardID, SSOObjDef.IPACMDoorComponentType.DoorSwitch);

                      }
                      else // An IPACM has been used try to use the same one no matter what. We remember it but will never send in propagation
                      {
                         _hasOfflineDSM = true;
                         selectionControlDSM.WhereClause = string.Format(_OfflineModeCurrentSelection, _dsmInputId);
                      }
                   }
                   else // If slot is not DSM -> Slot = DLR
                   {
                      // Both branches clear the flag. The regular filter is restored only when no
                      // other component came from an IPACM.
                      if (_hasOfflineDLR || _hasOfflineETR || _hasOfflineEXT || _hasOfflineRTE)
                      {
                         _hasOfflineDSM = false;
                      }
                      else // No component during this edit has been selected from an IPACM yet
                      {
                         _hasOfflineDSM = false;
                         SetupDSMSelectionControlWithoutIPACMBoards();
                      }
                   }
                }
                // Not offline IPACM.
                else
                {
                   if (_hasOfflineDLR || _hasOfflineETR || _hasOfflineEXT || _hasOfflineRTE)
                   {
                      _hasOfflineDSM = false;
                   }
                }
             }
             else // Is a shunt door
             {
                // A shunt door never takes part in offline IPACM propagation.
                _hasOfflineDSM = false;
                //Clear propagation we don't want to cross things shunt / not shunt
                _IsValidOfflineIPACMDoor = false;
             }
          }
       }

       /// <summary>
       /// Same decision as the door switch version, applied to the door lock output list. It
       /// returns false on any exception.
       /// </summary>
       private bool selectionControlDLR_SPH()
       {
          try
          {
             if (!_iStarDoor.IsControllerUltra()) // not an ultra controller don't care about offline mode IPACMS
             {
                SetupDLRSelectionControlWithoutIPACMBoards();
             }
             else if (_controllerHasIPACMBoardsinOfflineModeOn)
             {
                if (_iStarDoor.State == ObjectState.New)
                {
                   if (_BoardID == 0) // Not an IPACM nothing to do as per normal
                   {
                      SetupDLRSelectionControlWithoutIPACMBoards();
                   }
                   else
                   {
                      // The filter is set only while empty, with the IDs inline and no args.
                      if (selectionControlDoorLock.WhereClause == null)
                      {
                          string clause = string.Format(_OfflineModeDLRWhereClause, _iStarDoor.ControllerID, _BoardID);
                          selectionControlDoorLock.WhereClause = clause;
                          selectionControlDoorLock.SetCollectionArgs(new object[] { });
                      }
                   }
                }
                else // Editing an existing door
                {
                   if (_BoardID == 0) // Not an IPACM nothing to do as per normal
                   {
                      SetupDLRSelectionControlWithoutIPACMBoards();
                    }
                   else // It is editing the door with an IPACM board
                   {
                      if (_IsValidOfflineIPACMDoor) // This can happend when the editing of a door start as first time and we need to find if there is a DLR with same IPACM
                      {
                         if (_doorLockId == 0) // we clear selection lookup and we need to undo all changes - we need to filter by entire IPACM
                         {
                            SetWhereClauseDLRForOfflineModeDoor(); // This is going to set up the filter using a lookup functionality in the Client.Components.ControlLibrary.SelectionControl
                         }
                         else // Selection lookup is not clear still part of the same IPACM, it can not be a different one because it is filtered
                         {
                            selectionControlDoorLock.WhereClause = string.Format(_OfflineModeCurrentSelection,_doorLockId);
                         }
                      }
                   }
                }
             }
             else // Not controller with IPACMs offline -> It may have aperio or 485 iSTARS
             {
                SetupDLRSelectionControlWithoutIPACMBoards();
             }
          }
          catch
          {
             return false;
          }

          return true;
       }

       /// <summary>
       /// Base handler first, then for PIM485 or Aperio controllers the outputs are limited to
       /// ports under that reader type. The args are extended the same way as for inputs.
       /// </summary>
       private void SetupDLRSelectionControlWithoutIPACMBoards()
       {
          selectionControlDoorLock_SelectionPressedHandler();

          // PIM485 is checked before Aperio, so a controller matching both gets the PIM485 filter.
          if (ContainsPIM485())
          {
             selectionControlDoorLock.WhereClause = _outputWhereClause + " AND ParentClassType = ? ";

             object[] newArgs = new object[_args.Length + 1];
             _args.CopyTo(newArgs, 0);
             newArgs[_args.Length] = typeof(SSOObj.iStarPIM485Reader).ToString();

             selectionControlDoorLock.SetCollectionArgs(newArgs);
             if (_inReaderId > 0)
             {
                // The selected reader's ID is used as the BoardID to keep only its outputs.
                selectionControlDoorLock.WhereClause += " AND BoardID = ?";

                object[] moreArgs = new object[newArgs.Length + 1];
                newArgs.CopyTo(moreArgs, 0);
                moreArgs[newArgs.Length] = _inReaderId;

                selectionControlDoorLock.SetCollectionArgs(moreArgs);
             }
          }
          else if (ContainsAperio485())
          {
             // Limit the output to the ports that are connected to the reader
             selectionControlDoorLock.WhereClause = _outputWhereClause + " AND ParentClassType = ? ";

             object[] newArgs = new object[_args.Length + 1];
             _args.CopyTo(newArgs, 0);
             newArgs[_args.Length] = typeof(SSOObj.iSTARAperioReader).ToString();

             selectionControlDoorLock.SetCollectionArgs(newArgs);
             if (_inReaderId > 0)
             {
                selectionControlDoorLock.WhereClause += " AND BoardID = ?";

                object[] moreArgs = new object[newArgs.Length + 1];
                newArgs.CopyTo(moreArgs, 0);
                moreArgs[newArgs.Length] = _inReaderId;

                selectionControlDoorLock.SetCollectionArgs(moreArgs);
             }
          }
       }

        private void selectionControlDLR_AH(object sender, EventArgs e)
        {
          selectionControlDoorLock_AcceptHandler(sender, e);
          // Devices are guessed from the lock only when switch, reader and RTE are all empty.
          if (DimControlsIfPIM485Wireless())
          {
             // Also let's try to guess the reader and the PIM
             if (_dsmInputId == 0 && _inReaderId == 0 && _rteInputId == 0)
             {
                AutoFillDevices(new ObjectKey(typeof(SSOObj.Output), _doorLockId));
             }
          }

          if (ContainsAperio485())
          {
             DimControlsForAperio();
             // Forces a repaint after dimming the Aperio controls.
             this.Update();
          }
          // Offline lock processing is skipped once the door is already a valid offline IPACM
          // door.
          if (_controllerHasIPACMBoardsinOfflineModeOn && !_IsValidOfflineIPACMDoor)
          {
             ProcessDLRSelectionOfflineMode();
          }
       }
       private void ProcessDLRSelectionOfflineMode()
       {
          if (_doorLockId > 0) // Selection
          {
             ProcessSelectingDLROfflineMode();
          }
          else
          {
             ProcessClearingDLROfflineMode();
          }
       }

       /// <summary>
       /// Mirrors the switch logic: slot 1 of an offline IPACM board becomes the door lock, and the
       /// first board used sets _BoardID.
       /// </summary>
       private void ProcessSelectingDLROfflineMode()
       {
          // Different DLRId may be the same IPACM
          if (!_IsValidOfflineIPACMDoor)
          {
             int boardID = 0;
             string boardClassType = String.Empty;
             int slotID = 0;
             ObjectKey objectKey = new ObjectKey(typeof(SSOObj.Output), _doorLockId);
             // If the output is not found, board and slot stay 0, so the output is treated as not
             // an offline IPACM output.
             SSOObj.Output iStarOutput = ClientServerConnection.Instance.FindObject(objectKey, false) as SSOObj.Output;
             if (iStarOutput != null)
             {
                boardID = iStarOutput.BoardID;
                boardClassType = iStarOutput.BoardClassType.FullName;
                slotID = iStarOutput.SlotIndex;
                iStarOutput.Dispose();
             }

             if (_altShuntId == 0 && _shuntExpireId == 0) // Not a shunt door
             {
                // This is an offline mode IPACM we do not need to check anything else if it is from another board class type automatically is not valid
                if (_IPACMBoardsInOfflineModeOnForThisController.Contains(boardID))
                {
                   if (slotID == 1)
                   {
                      _iStarDoor.DoorLockID = _doorLockId;
                      if (_usedIPACMBoardsInOfflineModeInThisDoor.Count == 0) // No IPACM used yet, bear in mind this IPACM has never been used
                      {
                         _BoardID = boardID;
                         _hasOfflineDLR = true;
                         SetupOtherSelectionsofIPACMDoor(_BoardID, SSOObjDef.IPACMDoorComponentType.DoorLock);

                      }
                      else // An IPACM has been used try to use the same one no matter what. We remember it but will never send in propagation
                      {
                         _hasOfflineDLR = true;
                         selectionControlDoorLock.WhereClause = string.Format(_OfflineModeCurrentSelection, _doorLockId); ;
                      }
                   }
                   else // If slot is not DSM -> Slot = DLR
                   {
                      if (_hasOfflineDSM || _hasOfflineETR || _hasOfflineEXT || _hasOfflineRTE)
                      {
                         _hasOfflineDLR = false;
                      }
                      else // No component during this edit has been selected from an IPACM yet
                      {
                         _hasOfflineDLR = false;
                         SetupDLRSelectionControlWithoutIPACMBoards();
                      }
                   }
                }
                // Not offline IPACM.
                else
                {
                   if (_hasOfflineDSM || _hasOfflineETR || _hasOfflineEXT || _hasOfflineRTE)
                   {
                      _hasOfflineDLR = false;
                   }
                }
             }
             else // Is a shunt door
             {
                _hasOfflineDLR = false;
                //Clear propagation we don't want to cross things shunt / not shunt
                _IsValidOfflineIPACMDoor = false;
             }
          }
       }
       /// <summary>
       /// Handles a cleared RTE input: it releases the input the door held, as MaskedOut with no
       /// owner, and re-filters if other offline parts remain.
       /// </summary>
       private void ProcessClearingRTEOfflineMode()
       {
          _hasOfflineRTE = false;
          // If no Input selected and the one previously selected was an Input Ultra
          if (_rteInputId == 0 && _rteInputId != _door.RTEID)
          {
             foreach (SSOObj.iStarInput input in _door.Container.OfType<SSOObj.iStarInput>()) // Find the input to update
             {
                if (input.ObjectID == _door.RTEID)
                {
                   input.OwnerID = 0;
                   input.Owner = null;
                   input.InputType = SSOObjDef.InputTypes.MaskedOut;
                }
             }
          }
          if (_hasOfflineDSM || _hasOfflineETR || _hasOfflineEXT || _hasOfflineDLR)
          {
             if (_altShuntId == 0 && _shuntExpireId == 0) // Not a Shunt door
             {
                SetWhereClauseRTEForOfflineModeDoor();
             }
             else
             {
                SetupRTESelectionControlWithoutIPACMBoards();
          }
             }
          }
       /// <summary>
       /// Clearing the lock only drops the flag and re-filters. No output is released here.
       /// </summary>
       private void ProcessClearingDLROfflineMode()
          {
          _hasOfflineDLR = false;
          if (_hasOfflineDSM || _hasOfflineETR || _hasOfflineEXT || _hasOfflineRTE)
          {
             if (_altShuntId == 0 && _shuntExpireId == 0) // Not a Shunt door
             {
                SetWhereClauseDLRForOfflineModeDoor();
             }
             else
             {
                SetupDLRSelectionControlWithoutIPACMBoards();
             }
          }
       }
       /// <summary>
       /// Unlike the switch and lock versions, this has no try/catch and always returns true.
       /// </summary>
       private bool selectionControlETR_SPH()
          {
          if (!_iStarDoor.IsControllerUltra()) // not an ultra controller don't care about offline mode IPACMS
          {
             SetupETRSelectionControlWithoutIPACMBoards();
          }
          else if (_controllerHasIPACMBoardsinOfflineModeOn)
          {
             if (_iStarDoor.State == ObjectState.New)
             {
                if (_BoardID == 0) // Not an IPACM nothing to do as per normal
                {
                   SetupETRSelectionControlWithoutIPACMBoards();
             }
             else
             {
                string clause = string.Empty;
                   // The entrance reader filter depends on the reader type. Entrance readers come
                   // from the door's IPACM board; other reader types leave the clause as it is.
                   if (_inReaderType == SSOObjDef.ReaderTypes.Entrance)
                   {
                      clause = string.Format(_OfflineModeENTIPACMBoardWhereClause, _iStarDoor.ControllerID, typeof(SSOObj.iStarReader).FullName, (int)SSOObjDef.ReaderTypes.Entrance, _BoardID);
                      selectionControlEntranceReader.WhereClause = clause;
                      selectionControlEntranceReader.SetCollectionArgs(new object[] { });
                   }
                   else if (_inReaderType == SSOObjDef.ReaderTypes.Primary)
                   {
                      // Primary readers come from the com board at Address 0, and only from boards
                      // other than the door's IPACM board.
                      clause = "ControllerID = {0} and BoardClassType = 'LanneDex.NextGen.Common.SecurityObjects.iStarComBoard' AND  ClassType = '{1}' AND Address = 0 and ReaderType = {2} and BoardID <> {3}";
                      clause = string.Format(clause, _iStarDoor.ControllerID, typeof(SSOObj.iStarReader).FullName, (int)SSOObjDef.ReaderTypes.Primary, _BoardID);
                      selectionControlEntranceReader.WhereClause = clause;
                      selectionControlEntranceReader.SetCollectionArgs(new object[] { });
                   }
                }
             }
             else // Editing an existing door
             {
                if (_BoardID == 0) // Not an IPACM nothing to do as per normal
                {
                   SetupETRSelectionControlWithoutIPACMBoards();
                }
             else // It is editing the door with an IPACM board
                   {
                      // With the reader cleared, the list widens to the whole IPACM board;
                      // otherwise it shows only the current reader.
                      if (_inReaderId == 0) // we clear selection lookup and we need to undo all changes - we need to filter by entire IPACM
                      {
                         SetWhereClauseETRForOfflineModeDoor();
                      }
                      else // Selection lookup is not clear still part of the same IPACM, it can not be a different one because it is filtered
                      {
                      selectionControlEntranceReader.WhereClause = string.Format(_OfflineModeCurrentSelection, _inReaderId);  
                      }
                   }
                }
          }
          else // Not controller with IPACMs offline -> It may have aperio or 485 iSTARS
          {
             SetupETRSelectionControlWithoutIPACMBoards();
          }
          return true;
       }

       private void SetupETRSelectionControlWithoutIPACMBoards()
       {
          selectionControlEntranceReader_SelectionPressedHandler();
       }

       /// <summary>
       /// Exit reader counterpart of the entrance reader logic. It always returns true.
       /// </summary>
       private bool selectionControlEXR_SPH()
       {
          if (!_iStarDoor.IsControllerUltra()) // not an ultra controller don't care about offline mode IPACMS
          {
             SetupEXTSelectionControlWithoutIPACMBoards();
          }
          else if (_controllerHasIPACMBoardsinOfflineModeOn)
          {
             if (_iStarDoor.State == ObjectState.New)
             {
                if (_BoardID == 0) // Not an IPACM nothing to do as per normal
                {
                   SetupEXTSelectionControlWithoutIPACMBoards();
                }
                else
                {
                   string clause = string.Empty;
                   if (_outReaderType == SSOObjDef.ReaderTypes.Entrance)
                   {
                      // Entrance-type exit readers must be at SlotIndex 2 on the door's own IPACM
                      // board.
                      clause = "ControllerID = {0} and BoardClassType = 'LanneDex.NextGen.Common.SecurityObjects.iStarUltraIPACMBoard' AND  ClassType = '{1}' AND SlotIndex = 2 and ReaderType = {2} and BoardID = {3}";
                      clause = string.Format(clause, _iStarDoor.ControllerID, typeof(SSOObj.iStarReader).FullName, (int)SSOObjDef.ReaderTypes.Entrance, _BoardID);
                      selectionControlExitReader.WhereClause = clause;
                      selectionControlExitReader.SetCollectionArgs(new object[] { });

                   }
                   else if (_outReaderType == SSOObjDef.ReaderTypes.Primary)
                   {
                      // Primary exit readers come from the com board at Address 0 and never from
                      // the door's IPACM board.
                      clause = "ControllerID = {0} and BoardClassType = 'LanneDex.NextGen.Common.SecurityObjects.iStarComBoard' AND  ClassType = '{1}' AND Address = 0 and ReaderType = {2} and BoardID <> {3}";
                      clause = string.Format(clause, _iStarDoor.ControllerID, typeof(SSOObj.iStarReader).FullName, (int)SSOObjDef.ReaderTypes.Primary, _BoardID);
                      selectionControlExitReader.WhereClause = clause;
                      selectionControlExitReader.SetCollectionArgs(new object[] { });
                   }
                }
             }
             else // Editing an existing door
             {
                if (_BoardID == 0) // Not an IPACM nothing to do as per normal
                {
                   SetupEXTSelectionControlWithoutIPACMBoards();
                }
                else // It is editing the door with an IPACM board
                {
                   if (_outReaderId == 0) // we clear selection lookup and we need to undo all changes - we need to filter by entire IPACM
                   {
                      SetWhereClauseEXTForOfflineModeDoor();
                   }
                   else // Selection lookup is not clear still part of the same IPACM, it can not be a different one because it is filtered
                   {
                      selectionControlExitReader.WhereClause = string.Format(_OfflineModeCurrentSelection, _outReaderId);
                   }
                }
             }
          }
          else // Not controller with IPACMs offline -> It may have aperio or 485 iSTARS
          {
             SetupEXTSelectionControlWithoutIPACMBoards();
          }
          return true;
       }

       private void SetupEXTSelectionControlWithoutIPACMBoards()
       {
          selectionControlExitReader_SelectionPressedHandler();
       }
       #endregion
    }
}
