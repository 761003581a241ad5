/*
 * Reacts to a new entrance or exit reader choice on the iStar door edit form and adjusts the
 * dependent selections. Each handler first runs the base accept handler and only then reads
 * _inReaderId or _outReaderId. Depending on the controller it either autofills Aperio or PIM485
 * devices (entrance only), claims an offline-mode iPACM board or device port for the door, or
 * offers a secondary BLE reader. The secondary reader helpers share a cached _BLEReaders list, a
 * _countBLEPrimaryReaders counter and the _args array bound to the selection controls' query
 * placeholders. The GetBLEReadersFromPrimaryReader and GetDoorCountForIPACMBoard helpers run
 * stored procedures on the server and report failures in a message box.
 */
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    public partial class iStarDoorEditControl : CC8xDoorEditControl
    {
        #region Methods 
        /// <summary>
        /// Entrance reader accept handler. The Aperio branch returns early, so for Aperio readers
        /// the offline iPACM logic, the secondary reader setup and the reader direction reset at
        /// the end never run.
        /// </summary>
        private void selectionControlETR_AH(object sender, EventArgs e)
        {
            this.selectionControlEntranceReader_AcceptHandler(sender, e);

            // Aperio autofill is attempted only for a new door with no DSM or RTE input chosen
            // yet. _createdAutoFillAperioDoor keeps the AutoFillAperioDevices result, so a later
            // reader change tries again only if the previous attempt returned false.
            if (this.ContainsAperio485())
            {
                if (this._CC8xDoor.State == ObjectState.New && _createdAutoFillAperioDoor == false && _dsmInputId == 0 && _rteInputId == 0)
                {
                    _createdAutoFillAperioDoor = this.AutoFillAperioDevices(new ObjectKey(typeof(iSTARAperioReader), _inReaderId));
                }
                this.DimControlsForAperio();
                this.Update();
                return;
            }

            // The PIM485 autofill runs only while DSM input, door lock and RTE input are all still
            // 0. There is no return here, so processing continues into the offline iPACM or
            // secondary reader checks below.
            if (this.DimControlsIfPIM485Wireless())
            {
                if (_dsmInputId == 0 && _doorLockId == 0 && _rteInputId == 0)
                {
                    this.AutoFillDevices(new ObjectKey(typeof(iStarPIM485Reader), _inReaderId));
                }
            }
            #region Reader offline IPACM code : existing door
            // The offline iPACM path and the plain secondary reader path exclude each other: the
            // else after the region runs only when the controller has no boards in offline mode.
            if (_controllerHasIPACMBoardsinOfflineModeOn)
            {
                // A non-zero reader ID means a reader was picked; a cleared entrance reader (ID 0)
                // on an already valid offline door takes the else-if branch instead.
                if (_inReaderId > 0)
                {
                    if (_controllerHasIPACMBoardsinOfflineModeOn && !_IsValidOfflineIPACMDoor)
                    {
                        ObjectKey objKeyETR = new ObjectKey(typeof(iStarReader), _inReaderId);
                        // If the reader is not found, boardID stays 0, slotIndex 0, the class type
                        // empty and the type ReaderPIMWiegand, so none of the offline slot checks
                        // below can match.
                        iStarReader reader = ClientServerConnection.Instance.FindObject(objKeyETR) as iStarReader;
                        int boardID = 0;          //boardID = iPACM boardID and comboardID                    
                        int slotIndex = 0;        //input port position on IPACM device board 
                        string boardClassType = string.Empty; //BoardClassType = comBoard or 	iStarUltraIPACMBoard          
                        ReaderTypes readerType = ReaderTypes.ReaderPIMWiegand;
                        if (reader != null)
                        {
                            boardID = reader.BoardID;
                            slotIndex = reader.SlotIndex;   //input port 
                            boardClassType = reader.BoardClassType.FullName; //BoardClassType = comBoard or 	iStarUltraIPACMBoard
                            readerType = reader.ReaderType;
                            _inReaderType = readerType;
                        }
                        // This runs before the board classification, so every entrance reader
                        // accepted in this branch updates the shared BLE counter and the secondary
                        // reader list.
                        DetermineSecondaryReaderSetup(objKeyETR, reader.ParentID, readerType);
                        bool isIPACMReader = false;
                        bool isComBoardReader = false;
                        int comBoardParentID = 0;
                        // Board class types are compared by full type name. At most one of
                        // isIPACMReader and isComBoardReader becomes true; readers on any other
                        // board type leave both false.
                        if (string.Compare(boardClassType, typeof(iStarUltraIPACMBoard).FullName) == 0)
                        {
                            isIPACMReader = true;
                        }
                        else if (string.Compare(boardClassType, typeof(iStarComBoard).FullName) == 0)
                        {
                            isComBoardReader = true;

                            // For a com board reader, the board itself is loaded only to read its
                            // parent ID, and the loaded object is then disposed.
                            ObjectKey objKeyIStarComBoard = new ObjectKey(typeof(iStarComBoard), reader.BoardID);
                            iStarComBoard comBoard = ClientServerConnection.Instance.FindObject(objKeyIStarComBoard) as iStarComBoard;
                            if (comBoard != null)
                            {
                                comBoardParentID = comBoard.ParentID;
                                comBoard.Dispose();
                            }
                        }
                        // An entrance reader counts as offline only in slot 1 of an iPACM board
                        // that is in offline mode; the exit handler uses slot 2. For example, a
                        // reader in slot 2 of such a board skips this block.
                        if (_IPACMBoardsInOfflineModeOnForThisController.Contains(boardID) && isIPACMReader && slotIndex == 1)
                        {
                            // Only the first offline selection of the door claims a board. With an
                            // empty used list, the board is recorded and the door's other
                            // selections are set up around it. If a board is already claimed, the
                            // reader list is narrowed instead.
                            if (_usedIPACMBoardsInOfflineModeInThisDoor.Count == 0)
                            {
                                _hasOfflineETR = true;
                                _BoardID = boardID;
                                if (!_usedIPACMBoardsInOfflineModeInThisDoor.Contains(_BoardID))
                                {
                                    _usedIPACMBoardsInOfflineModeInThisDoor.Add(_BoardID);
                                }
                                // For iPACM readers, the board ID and the board's class type name
                                // are passed as the owner of the door's other components.
                                SetupOtherSelectionsofIPACMDoorForReaders(isIPACMReader, isComBoardReader, _BoardID, boardClassType, comBoardParentID,
                                typeof(iStarUltraIPACMBoard).FullName, IPACMDoorComponentType.EntranceReader);
                                this.Update();
                            }
                            else //already other selections were made so do not create a new iPACM door in offline mode
                            {
                                // _OfflineModeCurrentSelection is used as a format string with the
                                // reader ID as its only argument.
                                this.selectionControlEntranceReader.WhereClause = (string.Format(_OfflineModeCurrentSelection, _inReaderId));
                            }


                        }
                        // This is a separate if, but it cannot overlap the block above, because
                        // isIPACMReader and isComBoardReader are never both true. Device port
                        // entrance readers must be in slot 0; the exit handler uses slot 1.
                        if (_DevicePortsInOfflineModeOnForThisController.Contains(boardID) && isComBoardReader && slotIndex == 0)
                        {
                            if (_usedDevicePortsInOfflineModeInThisDoor.Count == 0)
                            {
                                _hasOfflineETR = true;
                                _BoardID = boardID;
                                if (!_usedDevicePortsInOfflineModeInThisDoor.Contains(boardID))
                                {
                                    _usedDevicePortsInOfflineModeInThisDoor.Add(boardID);
                                }
                                // Unlike the iPACM case, the reader's own parent ID and parent
                                // class type name are passed, together with the com board's parent
                                // ID.
                                SetupOtherSelectionsofIPACMDoorForReaders(isIPACMReader, isComBoardReader, reader.ParentID, reader.ParentClassType.FullName, comBoardParentID,
                                typeof(iStarUltraIPACMBoard).FullName, IPACMDoorComponentType.EntranceReader);
                                this.Update();
                            }
                            else //already other selections were made so do not create a new iPACM door in offline mode
                            {
                                this.selectionControlEntranceReader.WhereClause = (string.Format(_OfflineModeCurrentSelection, _inReaderId));
                            }
                        }
                    }
                }
                else if (_IsValidOfflineIPACMDoor)
                {
                    // Clearing the entrance reader of a valid offline door drops its offline
                    // entrance flag. If other offline components remain, the entrance list is
                    // rebuilt: for offline mode when neither shunt relay is assigned (both IDs 0),
                    // otherwise without iPACM boards. If none remain, the list is left as it is.
                    _hasOfflineETR = false;
                    if (_hasOfflineDLR || _hasOfflineDSM || _hasOfflineEXT || _hasOfflineRTE)
                    {
                        //no shunt relay
                        if (_altShuntId == 0 && _shuntExpireId == 0)
                        {
                            this.SetWhereClauseETRForOfflineModeDoor();
                        }
                        else
                        {
                            this.SetupETRSelectionControlWithoutIPACMBoards();
                        }
                    }
                }
            }
            #endregion
            else
            {
                // Outside offline mode, a secondary inbound reader is offered only if the door
                // supports one, a reader is chosen, and that reader is neither a PIM485 device nor
                // BLE.
                ObjectKey objKeyETR = (ObjectKey)this.selectionControlEntranceReader.Value;
                //check reader model - if slot is 0 and board is comboard then it is a device port, not relevant for 2 readers
                if (_door.SupportSecondaryReader() && _inReaderId > 0 && !_iStarDoor.IsPIM485Device(objKeyETR) && !_iStarDoor.InReaderIsBLE(objKeyETR))
                {
                    this.SetupSecondayInboundReaderSelectionControl();
                }
                else
                {
                    // The secondary inbound reader is cleared in both the field and the door
                    // object. Both secondary static lists are also emptied, including the outbound
                    // one.
                    _secondaryInReaderID = 0;
                    _iStarDoor.SecondaryInReaderID = 0;
                    this.SetupSecondaryInboundReaderVisibility(false);
                    this.selectionControlSecondaryInboundReader.StaticDisplayList = null;
                    this.selectionControlSecondaryOutboundReader.StaticDisplayList = null;
                }
            }
            #region clear door's inReader direction
            // When the entrance reader was cleared but the door still names its previous in
            // reader, that reader in the door's container gets direction None.
            if (_inReaderId == 0 && _door.InReaderID != _inReaderId)
            {
                foreach (iStarReader tempReader in _door.Container.OfType<iStarReader>())// to make sure Virtual Reader disappear from the reader tree
                {
                    if (tempReader.ObjectID == _door.InReaderID)
                    {
                        tempReader.ReaderDirection = ReaderDirectionValue.None;
                    }
                }
            }
            #endregion
        }

        #region Methods
        /// <summary>
        /// Fill in _BLEReaders and _countBLEPrimaryReaders fields
        /// </summary>
        /// <param name="ETRKey">Inbound reader container in question</param>
        /// <param name="readerParentID">Board parent object ID that inbound reader belongs to</param>
        /// <param name="readerType">Inbound reader type</param>
        private void DetermineSecondaryReaderSetup(ObjectKey ETRKey, int readerParentID, ReaderTypes readerType)
        {
            // Each BLE primary reader increments a counter that the exit reader path shares, and
            // it is never decremented here. For example, a BLE entrance reader followed by a BLE
            // exit reader gives 2 and hides the secondary inbound control. The test is for exactly
            // 2.
            if (readerType == ReaderTypes.BLE)
            {
                _countBLEPrimaryReaders++;
                if (_countBLEPrimaryReaders == 2)//We don't support 3 readers for any door
                {
                    this.SetupSecondaryInboundReaderVisibility(false);
                }
            }
            else if (!_iStarDoor.FromOfflineModeIPACM(ETRKey))
            {
                //if the container is a BLE-enabled SLIM and has other BLE reader on it
                //open secondary reader selection control
                this.SetupSecondaryInboundReaderVisibility(true);

                // _BLEReaders is a cache for all secondary reader setups and is fetched only while
                // empty. An empty server result is therefore fetched again on the next call.
                if (_BLEReaders.Count == 0)
                {
                    _BLEReaders = GetBLEReadersFromPrimaryReader(readerParentID);
                }
                if (_BLEReaders.Count > 0)
                {
                    this.selectionControlSecondaryInboundReader.StaticDisplayList = _BLEReaders;
                }
            }
        }
        /// <summary>
        /// Makes the secondary inbound BLE list visible and restricts it by a where clause whose ?
        /// placeholders are bound, in order, to the door's own reader IDs.
        /// </summary>
        private void SetupSecondayInboundReaderSelectionControl()
        {
            ObjectKey objKeyETR = new ObjectKey(typeof(iStarReader), _inReaderId);
            iStarReader reader = ClientServerConnection.Instance.FindObject(objKeyETR) as iStarReader;
            if (reader != null)
            {
                // The two variants differ only in whether the exit reader is excluded too: two
                // placeholders with the exit ID first, or one placeholder with the entrance ID.
                if (_outReaderId > 0) //with both readers assigned
                {
                    if (_BLEReaders.Count == 0)
                    {
                        _BLEReaders = GetBLEReadersFromPrimaryReader(reader.ParentID);
                    }

                    // With ControllerID 5 and class type C, this yields "(ControllerID = 5 AND
                    // ControllerClassType='C') AND (ReaderDirection = 1  OR (ObjectID <> ? AND
                    // ObjectID <> ?)) AND ReaderType = " followed by the numeric BLE enum value.
                    _secondaryreaderWhereClause = string.Format(CultureInfo.CurrentCulture,
                        "(ControllerID = {0} AND ControllerClassType='{1}') AND (ReaderDirection = {2}  OR (ObjectID <> ? AND ObjectID <> ?)) AND ReaderType = {3}",//ObjectID <> ? to exclude both Readers assigned to the door.
                        _iStarDoor.ControllerID, _iStarDoor.ControllerClassType, 1, (int)ReaderTypes.BLE);

                    this.selectionControlSecondaryInboundReader.WhereClause = _secondaryreaderWhereClause;
                    // _args is shared with the outbound setup and is replaced on each call. Its
                    // order must match the placeholders: the exit reader ID first, then the
                    // entrance reader ID.
                    _args = new object[2] { _outReaderId, _inReaderId };
                    selectionControlSecondaryInboundReader.SetCollectionArgs(_args);
                    this.SetupSecondaryInboundReaderVisibility(true);

                    if (_BLEReaders.Count > 0)
                    {
                        this.selectionControlSecondaryInboundReader.StaticDisplayList = _BLEReaders;
                        this.selectionControlSecondaryOutboundReader.StaticDisplayList = _BLEReaders;
                    }
                }
                else
                {
                    if (_BLEReaders.Count == 0)
                    {
                        _BLEReaders = GetBLEReadersFromPrimaryReader(reader.ParentID);
                    }

                    _secondaryreaderWhereClause = string.Format(CultureInfo.CurrentCulture,
                        "(ControllerID = {0} AND ControllerClassType='{1}') AND (ReaderDirection = {2}  OR ObjectID <> ?) AND ReaderType = {3}",
                        _iStarDoor.ControllerID, _iStarDoor.ControllerClassType, 1, (int)ReaderTypes.BLE);

                    this.selectionControlSecondaryInboundReader.WhereClause = _secondaryreaderWhereClause;
                    _args = new object[1] { _inReaderId };
                    selectionControlSecondaryInboundReader.SetCollectionArgs(_args);
                    this.SetupSecondaryInboundReaderVisibility(true);

                    if (_BLEReaders.Count > 0)
                    {
                        this.selectionControlSecondaryInboundReader.StaticDisplayList = _BLEReaders;
                        this.selectionControlSecondaryOutboundReader.StaticDisplayList = _BLEReaders;
                    }
                }
            }
        }

        /// <summary>
        /// Executes store procedure - GetDoorCountForIPACMBoard and gets a count of doors for an iPACM board
        /// </summary>
        /// <param name="controllerID">iPACM's parent object ID</param>
        /// <param name="boardID">iPACM's object ID</param>
        private bool GetDoorCountForIPACMBoard(int controllerID, int boardID)
        {
            //Call store procedure(SP) : dbo.GetDoorCountForIPACMBoard in SecurityEngine Namespace and get results.
            bool canUseBoard = false;

            // Sends the stored procedure object to the data service engine and reads the returned
            // object's Result. The board counts as usable only when Result is exactly 1.
            GetDoorCountForIPACMBoard_SP sp = new GetDoorCountForIPACMBoard_SP(controllerID, boardID);
            try
            {
                ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IDataServiceEngine).FullName, "ExecuteStoredProcedure", sp);
                sp = (result.OperationResult as GetDoorCountForIPACMBoard_SP);
                canUseBoard = (int)sp.Result == 1;
                return canUseBoard;
            }
            catch (Exception exc)
            {
                string message = (string.Format(CultureInfo.CurrentCulture, Properties.Resources.GetDoorCountForIPACMBoardErr, exc.Message));
                MessageBox.Show(message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Executes store procedure - GetBLEReadersFromInOutReaderChoice in SecurityEngine namespace and get results of available BLE readers
        /// to assign to the door as 2nd inbound reader
        /// </summary>
        /// <param name="readerParentID">Parent object ID of the primary reader</param>
        private List<DataServiceObject> GetBLEReadersFromPrimaryReader(int readerParentID)
        {
            // Starting with an empty list means callers get an empty list on failure or when no
            // data comes back, which makes them fetch again next time.
            List<DataServiceObject> dsoList = new List<DataServiceObject>();

            GetBLEReadersFromInOutReaderChoice_SP sp = new GetBLEReadersFromInOutReaderChoice_SP(readerParentID);
            try
            {
                ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IDataServiceEngine).FullName, "ExecuteStoredProcedure", sp);
                sp = (result.OperationResult as GetBLEReadersFromInOutReaderChoice_SP);
                if (sp.DataReturn != null)
                {
                    // Each returned row is converted with ToDataServiceObject so that the list can
                    // be used directly as a selection control's static display list.
                    dsoList = (sp.DataReturn.Select(t => t.ToDataServiceObject()).ToList());
                }
            }
            catch (Exception exc)
            {
                string message = (string.Format(CultureInfo.CurrentCulture, Properties.Resources.GetBLEReadersFromInboundReaderErr, exc.Message));
                MessageBox.Show(message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return dsoList;
        }

        /// <summary>
        /// Exit reader accept handler. It mirrors the entrance handler but has no Aperio or PIM485
        /// checks, uses slot 2 for iPACM boards and slot 1 for device ports, and chains the two
        /// board checks with else if.
        /// </summary>
        private void selectionControlEXR_AH(object sender, EventArgs e)
        {
            this.selectionControlExitReader_AcceptHandler(sender, e);
            #region Reader offline IPACM code : existing door
            if (_controllerHasIPACMBoardsinOfflineModeOn)
            {
                if (_outReaderId > 0)
                {
                    if (!_IsValidOfflineIPACMDoor)
                    {
                        int boardID = 0;         //boardID = iPACM boardID and comboardID                    
                        int slotIndex = 0;       //input port position on IPACM device board 
                        ReaderTypes readerType = ReaderTypes.ReaderPIMWiegand;
                        string boardClassType = string.Empty; //BoardClassType = comBoard or 	iStarUltraIPACMBoard
                        ObjectKey objKeyEXR = new ObjectKey(typeof(iStarReader), _outReaderId);
                        iStarReader reader = ClientServerConnection.Instance.FindObject(objKeyEXR) as iStarReader;
                        if (reader != null)
                        {
                            boardID = reader.BoardID;
                            slotIndex = reader.SlotIndex;
                            boardClassType = reader.BoardClassType.FullName; //BoardClassType = comBoard or 	iStarUltraIPACMBoard
                            readerType = reader.ReaderType;
                            _outReaderType = readerType;
                        }
                        // The parameter order differs from the entrance helper: the reader type
                        // comes first. The shared BLE counter is updated here too.
                        DetermineSecondaryOutboundReaderSetup(readerType, objKeyEXR, reader.ParentID);

                        bool isComBoardReader = false;
                        bool isIPACMReader = false;
                        int comBoardParentID = 0;
                        if (string.Compare(boardClassType, typeof(iStarUltraIPACMBoard).FullName) == 0)
                        {
                            isIPACMReader = true;

                        }
                        else if (string.Compare(boardClassType, typeof(iStarComBoard).FullName) == 0)
                        {
                            isComBoardReader = true;
                            ObjectKey objKeyIStarComBoard = new ObjectKey(typeof(iStarComBoard), reader.BoardID);
                            iStarComBoard comBoard = ClientServerConnection.Instance.FindObject(objKeyIStarComBoard) as iStarComBoard;
                            if (comBoard != null)
                            {
                                comBoardParentID = comBoard.ParentID;
                                comBoard.Dispose();
                            }

                        }
                        // Only slot 2 of an offline iPACM board qualifies as an offline exit
                        // reader, and only if the door has not yet claimed an iPACM board.
                        if (_IPACMBoardsInOfflineModeOnForThisController.Contains(boardID) && isIPACMReader && slotIndex == 2)
                        {
                            if (_usedIPACMBoardsInOfflineModeInThisDoor.Count == 0)//no other selections were made yet
                            {
                                _BoardID = boardID;
                                _hasOfflineEXT = true;
                                if (!_usedIPACMBoardsInOfflineModeInThisDoor.Contains(_BoardID))
                                {
                                    _usedIPACMBoardsInOfflineModeInThisDoor.Add(_BoardID);
                                }
                                SetupOtherSelectionsofIPACMDoorForReaders(isIPACMReader, isComBoardReader, _BoardID, boardClassType, comBoardParentID,
                                typeof(iStarUltraIPACMBoard).FullName, IPACMDoorComponentType.ExitReader);
                                this.Update();
                            }
                            else//already other selections were made so do not create a new iPACM door in offline mode
                            {
                                this.selectionControlExitReader.WhereClause = (string.Format(_OfflineModeCurrentSelection, _outReaderId));
                            }
                        }
                        else if (_DevicePortsInOfflineModeOnForThisController.Contains(boardID) && isComBoardReader && slotIndex == 1)
                        {
                            // Only slot 1 of an offline com board device port qualifies as an
                            // offline exit reader; any earlier claim on a device port narrows the
                            // list instead.
                            if (_usedDevicePortsInOfflineModeInThisDoor.Count == 0)//no other selections were made yet
                            {
                                _hasOfflineEXT = true;
                                _BoardID = boardID;
                                if (!_usedDevicePortsInOfflineModeInThisDoor.Contains(boardID))
                                {
                                    _usedDevicePortsInOfflineModeInThisDoor.Add(boardID);
                                }
                                SetupOtherSelectionsofIPACMDoorForReaders(isIPACMReader, isComBoardReader, reader.ParentID, reader.ParentClassType.FullName, comBoardParentID,
                                typeof(iStarUltraIPACMBoard).FullName, IPACMDoorComponentType.ExitReader);
                                this.Update();
                            }
                            else//already other selections were made so do not create a new iPACM door in offline mode
                            {
                                this.selectionControlExitReader.WhereClause = (string.Format(_OfflineModeCurrentSelection, _outReaderId));
                            }
                        }
                    }
                }
                else if (_IsValidOfflineIPACMDoor)
                {
                        // Clearing the exit reader of a valid offline door drops its offline
                        // exit flag.
                        _hasOfflineEXT = false;
                        // The previous out reader's direction is reset to None here. The block at
                        // the end of the method can reset it again when the door's OutReaderID is
                        // still set.
                        foreach (iStarReader tempReader in _door.Container.OfType<iStarReader>())// to make sure Virtual Reader disappear from the reader tree
                        {
                            if (tempReader.ObjectID == _door.OutReaderID)
                            {
                                tempReader.ReaderDirection = ReaderDirectionValue.None;
                            }
                        }
                        // The exit list is rebuilt only while another offline component remains:
                        // for offline mode when neither shunt relay is assigned, otherwise without
                        // iPACM boards.
                        if (_hasOfflineDLR || _hasOfflineDSM || _hasOfflineETR || _hasOfflineRTE)
                        {

                            //no shunt relay
                            if (_altShuntId == 0 && _shuntExpireId == 0)
                            {
                                this.SetWhereClauseEXTForOfflineModeDoor();
                            }
                            else
                            {
                                this.SetupEXTSelectionControlWithoutIPACMBoards();
                            }
                        }
                }
            }
                #endregion
            else
            {
                // Unlike the entrance path, there is no PIM485 check here; only a BLE exit reader
                // prevents a secondary outbound reader.
                if (_door.SupportSecondaryReader() && _outReaderId > 0 && !_iStarDoor.OutReaderIsBLE(new ObjectKey(typeof(iStarReader), _outReaderId)))
                {
                    this.SetupSecondaryOutboundReaderSelectionControl();
                }
                else
                {
                    // The secondary outbound reader is cleared in both the field and the door
                    // object. Both secondary static lists are emptied, the inbound one too.
                    _secondaryOutReaderID = 0;
                    _iStarDoor.SecondaryOutReaderID = 0;
                    this.SetupSecondaryOutboundReaderVisibility(false);
                    this.selectionControlSecondaryInboundReader.StaticDisplayList = null;
                    this.selectionControlSecondaryOutboundReader.StaticDisplayList = null;
                }
            }
            #region clear door's OutReader direction
            // Same reset as for the entrance reader: a cleared exit reader leaves the door's
            // previous out reader with direction None.
            if (_outReaderId == 0 && _door.OutReaderID != _outReaderId)
            {
                foreach (iStarReader tempReader in _door.Container.OfType<iStarReader>())// to make sure Virtual Reader disappear from the reader tree
                {
                    if (tempReader.ObjectID == _door.OutReaderID)
                    {
                        tempReader.ReaderDirection = ReaderDirectionValue.None;
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// Shows the secondary outbound control and fills both secondary lists from the cache
        /// before building the where clause. It then disposes the reader it loaded.
        /// </summary>
        private void SetupSecondaryOutboundReaderSelectionControl()
        {
            ObjectKey objKeyEXR = new ObjectKey(typeof(iStarReader), _outReaderId);
            iStarReader reader = ClientServerConnection.Instance.FindObject(objKeyEXR) as iStarReader;
            if (reader != null)
            {
                if (_BLEReaders.Count == 0)
                {
                    _BLEReaders = GetBLEReadersFromPrimaryReader(reader.ParentID);
                }

                SetupSecondaryOutboundReaderVisibility(true);

                if (_BLEReaders.Count > 0)
                {
                    this.selectionControlSecondaryInboundReader.StaticDisplayList = _BLEReaders;
                    this.selectionControlSecondaryOutboundReader.StaticDisplayList = _BLEReaders;
                }

                if (_inReaderId > 0)
                {
                    // With an entrance reader set, both door readers are excluded: the
                    // placeholders are bound to the exit reader ID, then the entrance reader ID.
                    _secondaryreaderWhereClause = string.Format(CultureInfo.CurrentCulture,
                        "(ControllerID = {0} AND ControllerClassType='{1}') AND (ReaderDirection = {2}  OR (ObjectID <> ? AND ObjectID <> ?)) AND ReaderType = {3}",//ObjectID <> ? to exclude both Readers assigned to the door.
                        _iStarDoor.ControllerID, _iStarDoor.ControllerClassType, 1, (int)ReaderTypes.BLE);

                    this.selectionControlSecondaryOutboundReader.WhereClause = _secondaryreaderWhereClause;
                    _args = new object[2] { _outReaderId, _inReaderId };
                    this.selectionControlSecondaryOutboundReader.SetCollectionArgs(_args);
                }
                else
                {
                    // Without an entrance reader, only the exit reader is excluded through the
                    // single placeholder.
                    _secondaryreaderWhereClause = string.Format(CultureInfo.CurrentCulture,
                       "(ControllerID = {0} AND ControllerClassType='{1}') AND (ReaderDirection = {2}  OR ObjectID <> ?) AND ReaderType = {3}",
                       _iStarDoor.ControllerID, _iStarDoor.ControllerClassType, 1, (int)ReaderTypes.BLE);

                    this.selectionControlSecondaryOutboundReader.WhereClause = _secondaryreaderWhereClause;
                    _args = new object[1] { _outReaderId };
                    this.selectionControlSecondaryOutboundReader.SetCollectionArgs(_args);
                }

                reader.Dispose();
            }
        }
        /// <summary>
        /// Determine whether primary exit reader is secondary reader capable or not.
        /// </summary>
        /// <param name="readerType">the primary exit reader type to be examined.</param>
        /// <param name="EXRKey">the primary exit reader's key to access parent object.</param>
        /// <param name="parentID">the primary exit reader's container ID to retrieve the available BLE readers.</param>
        private void DetermineSecondaryOutboundReaderSetup(ReaderTypes readerType, ObjectKey EXRKey, int parentID)
        {
            // The same counter as in the entrance helper, so one BLE reader on each side adds up
            // to 2 and hides the secondary outbound control.
            if (readerType == ReaderTypes.BLE)
            {
                _countBLEPrimaryReaders++; //SLIM can have max. 2 readers.
                if (_countBLEPrimaryReaders == 2)//We don't support 3 readers for any door
                {
                    this.SetupSecondaryOutboundReaderVisibility(false);
                }
            }
            else if (!_iStarDoor.FromOfflineModeIPACM(EXRKey))
            {
                //if the container is a BLE - enabled SLIM and has other BLE reader on it
                //open secondary reader selection control
                this.SetupSecondaryOutboundReaderVisibility(true);
                // An empty cache is refilled from the exit reader's parent. Only the outbound
                // static list is set here, while SetupSecondaryOutboundReaderSelectionControl sets
                // both.
                if (_BLEReaders.Count == 0)
                {
                    _BLEReaders = GetBLEReadersFromPrimaryReader(parentID);
                }

                if (_BLEReaders.Count > 0)
                {
                    this.selectionControlSecondaryOutboundReader.StaticDisplayList = _BLEReaders;
                }
            }
        }
        #endregion
        #endregion
    }
}
