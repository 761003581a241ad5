/*
 * Validates a door's components for offline IPACM operation, using objects and parent rows fetched
 * through the shared client-server connection. The two reader checks inspect the inbound or
 * outbound reader, record the reader type and the parent board IDs in lists the caller passes in,
 * and report problems through ref error codes and flags. When both checks get the same two lists,
 * the second can see boards the first recorded. IsIPACMOfflineDevice resolves any component key to
 * its parent board and asks IsIPACMBoardOffline whether that board has offline mode enabled. The
 * door-level checks walk the component keys in a fixed order and stop at the first one that
 * qualifies.
 */
using System;
using System.Collections.Generic;

using System.Data;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.NextGen.Common.LogMessageFormats;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

// ----------------------------------------
// Door class for iStar panel
// ----------------------------------------
namespace LanneDex.NextGen.Common.SecurityObjects
{
    public partial class iStarDoor : CC8xDoor, LanneDex.NextGen.Common.SecurityObjectDefinitions.IiStarDoor, LanneDex.CrossFire.Common.ObjectDefinitions.IProcessActionable, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportableEntity, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable
    {
        #region CheckInboundReaderForIPACMOffline

        /// <summary>
        /// Validates the outbound reader for offline IPACM mode, updating the caller's error code,
        /// flag, reader type and the shared board-ID lists. A reader that is not found leaves every
        /// ref argument and list unchanged. Several paths write no error code, so the caller's
        /// value carries through.
        /// </summary>
        private void CheckOutboundReaderForIPACMOffline(ref LanneDex.NextGen.Common.SecurityObjectDefinitions.OfflineIPACMDoorValidationErrorTypes errorCode, ref bool IsIPACMOutReader, List<int> parentIPACMBoards, List<int> parentDevicePortBoards, ref LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes _outReaderType)
        {
            // The reader object is loaded here and disposed once all checks have run.
            iStarReader reader = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(OutReaderObjectKey, false) as LanneDex.NextGen.Common.SecurityObjects.iStarReader;

            if (reader != null)
            {
                // Board class is matched by full type name, which picks one of three paths: on an
                // IPACM board directly, on a device-port com board, or under any other board.
                if (string.Compare(reader.BoardClassType.FullName, typeof(LanneDex.NextGen.Common.SecurityObjects.iStarUltraIPACMBoard).FullName) == 0)
                {
                    // Only the two non-Suprema raw QR types pass on an IPACM board; any other type
                    // gets the board-type error.
                    if ((reader.ReaderType == ReaderTypes.QR_65_Bit_Raw) ||
                        (reader.ReaderType == ReaderTypes.OSDP_QR_65_Bit_Raw))
                    {
                        // The type is recorded before the board is verified, so the caller gets it
                        // even if a later check fails.
                        _outReaderType = reader.ReaderType;

                        // A missing board gives the cannot-verify error.
                        iStarUltraIPACMBoard board = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(reader.BoardObjectKey, false) as LanneDex.NextGen.Common.SecurityObjects.iStarUltraIPACMBoard;
                        if (board != null)
                        {
                            // Offline mode enabled: the reader must also be in slot 2 to count as
                            // an IPACM out reader.
                            if (board.DisableOfflineMode == false)
                            {
                                if (reader.SlotIndex == 2)
                                {
                                    // The board ID is added only once, so the inbound and outbound
                                    // readers on the same board leave a single entry.
                                    if (parentIPACMBoards.Contains(reader.BoardID) == false) parentIPACMBoards.Add(reader.BoardID);
                                    IsIPACMOutReader = true;

                                    // The board is disposed only in this success path.
                                    board.Dispose();
                                    board = null;
                                }
                                else
                                {
                                    errorCode = LanneDex.NextGen.Common.SecurityObjectDefinitions.OfflineIPACMDoorValidationErrorTypes.OutboundReaderMustBeInSlot2;
                                    IsIPACMOutReader = false;
                                }
                            }
                            else
                            {
                                // Offline mode disabled: this is an error only when an earlier
                                // check already put an offline IPACM board in the list. With an
                                // empty list nothing is set and the flag keeps its prior value.
                                if (parentIPACMBoards.Count != 0)
                                {
                                    errorCode = LanneDex.NextGen.Common.SecurityObjectDefinitions.OfflineIPACMDoorValidationErrorTypes.OnlyOneOfflineIPACMBoardIsRequiredForOfflineModel;
                                    IsIPACMOutReader = false;
                                }
                            }
                        }
                        else
                        {
                            errorCode = LanneDex.NextGen.Common.SecurityObjectDefinitions.OfflineIPACMDoorValidationErrorTypes.CanNotVerifyIPACMComponent;
                            IsIPACMOutReader = false;
                        }
                    }
                    else
                    {
                        errorCode = LanneDex.NextGen.Common.SecurityObjectDefinitions.OfflineIPACMDoorValidationErrorTypes.BoardTypeNotSupported;
                        IsIPACMOutReader = false;
                    }
                }
                else if (string.Compare(reader.BoardClassType.FullName, typeof(LanneDex.NextGen.Common.SecurityObjects.iStarComBoard).FullName) == 0)
                {
                    // A reader whose parent is not an IPACM device is marked as not IPACM with no
                    // error code.
                    if (IsIPACMDevice(new LanneDex.CrossFire.Common.Core.ObjectKey(reader.ParentClassType, reader.ParentObjectID)) == false)
                        IsIPACMOutReader = false;
                    else if (reader.ReaderType == LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.QR_65_Bit_Raw_Suprema)
                    {
                        // Only a reader address of 0 continues to the board checks; any other
                        // address stops here with the address error.
                        int deviceID = reader.Address;
                        if (deviceID != 0)
                        {
                            errorCode = LanneDex.NextGen.Common.SecurityObjectDefinitions.OfflineIPACMDoorValidationErrorTypes.ReaderAddressCannotBeZero;
                            IsIPACMOutReader = false;
                        }
                        else
                        {
                            // If this com board is not found, no flag or error is written.
                            iStarComBoard board = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(reader.BoardObjectKey, false) as LanneDex.NextGen.Common.SecurityObjects.iStarComBoard;
                            if (board != null)
                            {
                                // The outbound reader's com board must sit in slot 2 of its
                                // parent.
                                if (board.SlotIndex != 2)
                                {
                                    errorCode = LanneDex.NextGen.Common.SecurityObjectDefinitions.OfflineIPACMDoorValidationErrorTypes.OutReaderBoardMustAssignedToDevicePortSlot2;
                                    IsIPACMOutReader = false;
                                }
                                else
                                {
                                    _outReaderType = LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.QR_65_Bit_Raw_Suprema;

                                    // The parent of the com board is the device port. Adding it to
                                    // the shared list lets a second port be detected. For example,
                                    // inbound recorded port 7 and this reader is on port 9, so the
                                    // count becomes 2 and the single-port error is set.
                                    if (parentDevicePortBoards.Contains(board.ParentID) == false) parentDevicePortBoards.Add(board.ParentID);

                                    if (parentDevicePortBoards.Count > 1)
                                    {
                                        errorCode = LanneDex.NextGen.Common.SecurityObjectDefinitions.OfflineIPACMDoorValidationErrorTypes.OnlyOneDevicePortIsAllowedForOfflineMode;
                                        IsIPACMOutReader = false;
                                    }
                                    else if (parentDevicePortBoards.Count == 1)
                                        IsIPACMOutReader = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // On a com board, any type other than the Suprema raw type is rejected.
                        errorCode = LanneDex.NextGen.Common.SecurityObjectDefinitions.OfflineIPACMDoorValidationErrorTypes.InvalidDevicePortReaderSelected;
                        IsIPACMOutReader = false;
                    }
                }
                else
                {

                    // Both terms are list sizes, so this condition holds whenever the branch is
                    // reached, and a reader under any other board class always gets this error.
                    if ((parentIPACMBoards.Count + parentDevicePortBoards.Count) >= 0)
                    {
                        errorCode = LanneDex.NextGen.Common.SecurityObjectDefinitions.OfflineIPACMDoorValidationErrorTypes.OutboundReaderCannotBeTheComponentOfOtherController;
                        IsIPACMOutReader = false;
                    }


                }

                // The reader is disposed on every path once it was found.
                reader.Dispose();
                reader = null;
            }
        }
        /// <summary>
        /// Validates the inbound reader for offline IPACM mode, with the same ref and list contract
        /// as the outbound check. The rules differ in three ways: the address check runs first for
        /// every board type, the IPACM board also accepts the Suprema raw type, and slot 1 is
        /// required instead of slot 2.
        /// </summary>
        private void CheckInboundReaderForIPACMOfflineMode(ref LanneDex.NextGen.Common.SecurityObjectDefinitions.OfflineIPACMDoorValidationErrorTypes errorCode, ref bool IsIPACMInReader, List<int> parentIPACMBoards, List<int> parentDevicePortBoards, ref LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes _inReaderType)
        {

            iStarReader reader = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(InReaderObjectKey, false) as LanneDex.NextGen.Common.SecurityObjects.iStarReader;
            if (reader != null)
            {

           
                // Any nonzero address stops the check with the address error before the board
                // class is examined.
                int readerAddress = reader.Address;

                if (readerAddress != 0)
                {
                    errorCode = LanneDex.NextGen.Common.SecurityObjectDefinitions.OfflineIPACMDoorValidationErrorTypes.InReaderAddressCannotBeZero;
                    IsIPACMInReader = false;
                }

                else if (string.Compare(reader.BoardClassType.FullName, typeof(LanneDex.NextGen.Common.SecurityObjects.iStarUltraIPACMBoard).FullName) == 0)
                {
                    // All three raw QR types are accepted here, unlike the outbound path, which
                    // takes two.
                    if ((reader.ReaderType == ReaderTypes.QR_65_Bit_Raw) ||
                      (reader.ReaderType == ReaderTypes.OSDP_QR_65_Bit_Raw) ||
                       (reader.ReaderType == ReaderTypes.QR_65_Bit_Raw_Suprema))
                    {

                        iStarUltraIPACMBoard board = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(reader.BoardObjectKey, false) as LanneDex.NextGen.Common.SecurityObjects.iStarUltraIPACMBoard;

                        if (board != null)
                        {
                            if (board.DisableOfflineMode == false)
                            {
                                // Offline mode enabled: the reader must be in slot 1, and only
                                // then are the board ID and reader type recorded.
                                if (reader.SlotIndex == 1)
                                {
                                    if (parentIPACMBoards.Contains(reader.BoardID) == false) parentIPACMBoards.Add(reader.BoardID);

                                    // Unlike the outbound check, the type is stored only after the
                                    // board and slot checks pass.
                                    _inReaderType = reader.ReaderType;


                                    IsIPACMInReader = true;
                                }
                                else
                                {
                                    errorCode = LanneDex.NextGen.Common.SecurityObjectDefinitions.OfflineIPACMDoorValidationErrorTypes.InboundReaderMustBeInSlot1;
                                    IsIPACMInReader = false;
                                }
                            }
                            else
                            {
                                // Offline mode disabled: this is an error only if an earlier check
                                // already recorded an offline IPACM board in the list.
                                if (parentIPACMBoards.Count != 0)
                                {
                                    errorCode = LanneDex.NextGen.Common.SecurityObjectDefinitions.OfflineIPACMDoorValidationErrorTypes.InboundReaderOnlyOneOfflineIPACMBoardIsRequiredForOfflineModel;
                                    IsIPACMInReader = false;
                                }
                            }

                            // Here the board is disposed whether offline mode is enabled or
                            // disabled.
                            board.Dispose();
                            board = null;
                        }
                        else
                        {
                            // A board key that does not resolve to an IPACM board gives the
                            // cannot-verify error.
                            errorCode = LanneDex.NextGen.Common.SecurityObjectDefinitions.OfflineIPACMDoorValidationErrorTypes.InboundReaderCanNotVerifyIPACMComponent;
                            IsIPACMInReader = false;
                        }
                    }
                    else
                    {
                        errorCode = LanneDex.NextGen.Common.SecurityObjectDefinitions.OfflineIPACMDoorValidationErrorTypes.InboundReaderTypeNotSupported;
                        IsIPACMInReader = false;
                    }
                }
                else if (string.Compare(reader.BoardClassType.FullName, typeof(LanneDex.NextGen.Common.SecurityObjects.iStarComBoard).FullName) == 0)
                {
                    // A parent that is not an IPACM device clears the flag and writes no error
                    // code.
                    if (IsIPACMDevice(new LanneDex.CrossFire.Common.Core.ObjectKey(reader.ParentClassType, reader.ParentObjectID)) == false)
                    {
                        IsIPACMInReader = false;

                    }
                    else if (reader.ReaderType == LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.QR_65_Bit_Raw_Suprema)
                    {
                        // If this com board is not found, nothing is written and the flag keeps
                        // its value.
                        iStarComBoard board = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(reader.BoardObjectKey, false) as LanneDex.NextGen.Common.SecurityObjects.iStarComBoard;
                        if (board != null)
                        {
                            // The inbound reader's com board must sit in slot 1 of its parent.
                            if (board.SlotIndex != 1)
                            {
                                errorCode = LanneDex.NextGen.Common.SecurityObjectDefinitions.OfflineIPACMDoorValidationErrorTypes.InReaderBoardMustAssignedToDevicePortSlot1;
                                IsIPACMInReader = false;
                            }
                            else
                            {
                                _inReaderType = LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.QR_65_Bit_Raw_Suprema;

                                // The device-port ID is shared with the outbound check. If the two
                                // readers sit on ports 4 and 5, the count reaches 2 and the
                                // single-port error replaces success.
                                if (parentDevicePortBoards.Contains(board.ParentID) == false) parentDevicePortBoards.Add(board.ParentID);

                                if (parentDevicePortBoards.Count > 1)
                                {
                                    errorCode = LanneDex.NextGen.Common.SecurityObjectDefinitions.OfflineIPACMDoorValidationErrorTypes.OnlyOneDevicePortIsAllowedForOfflineMode;
                                    IsIPACMInReader = false;
                                }
                                else if (parentDevicePortBoards.Count == 1)
                                    IsIPACMInReader = true;
                            }
                        }
                    }
                    else
                    {
                        // Non-Suprema types on a com board reuse the inbound type-not-supported
                        // error.
                        errorCode = LanneDex.NextGen.Common.SecurityObjectDefinitions.OfflineIPACMDoorValidationErrorTypes.InboundReaderTypeNotSupported;
                        IsIPACMInReader = false;
                    }
                }

                else
                {
                    // Ignore other types of readers to allow saving of the door, in that case filter result will show no record
                    if ((parentIPACMBoards.Count + parentDevicePortBoards.Count) >= 0)
                    {
                        // The sum of two list sizes is never negative, so this error is recorded
                        // every time this branch runs.
                        errorCode = LanneDex.NextGen.Common.SecurityObjectDefinitions.OfflineIPACMDoorValidationErrorTypes.InboundReaderCannotBeTheComponentOfOtherController;
                        IsIPACMInReader = false;
                    }

                }

                // The reader is disposed after every path that found it.
                reader.Dispose();
                reader = null;
            }
        }


        #endregion CheckInboundReaderForIPACMOffline

        #region ValidateControollerSettings
    
        /// <summary>
        /// Returns true as soon as any one assigned component is an offline-IPACM device, checking
        /// in this order: door switch, RTE, lock, in reader, out reader, then the secondary parts.
        /// A component whose first key value is 0 or less is skipped without a lookup.
        /// </summary>
        public bool AreAllDoorComponentFromIPACMOfflineMode()
        {
            // Stays false when no checked component qualifies. In the else-if chain, a component
            // that is assigned but not offline falls through to the next one.
            bool result = false;

            //validate subcomponents of door (readers, max l/r, door switch, rte)
            if ((int)DoorSwitchObjectKey.Values[0] > 0 && IsIPACMOfflineDevice(DoorSwitchObjectKey))
            {
                result = true;
            }

            else if ((int)RTEObjectKey.Values[0] > 0 && IsIPACMOfflineDevice(RTEObjectKey))
            {
                result = true;
            }

            else if ((int)DoorLockObjectKey.Values[0] > 0 && IsIPACMOfflineDevice(DoorLockObjectKey))
            {
                result = true;
            }

            else if ((int)InReaderObjectKey.Values[0] > 0 && IsIPACMOfflineDevice(InReaderObjectKey))
            {
                result = true;
            }

            else if ((int)OutReaderObjectKey.Values[0] > 0 && IsIPACMOfflineDevice(OutReaderObjectKey))
            {
                result = true;

            }
            else if (SupportSecondaryReader())
            {
                // Secondary readers and the secondary relay are checked only when none of the
                // primary components qualified and the door supports a secondary reader.
                if ((int)SecondaryInReaderObjectKey.Values[0] > 0 && IsIPACMOfflineDevice(SecondaryInReaderObjectKey))
                {
                    result = true;
                }
                else if ((int)SecondaryOutReaderObjectKey.Values[0] > 0 && IsIPACMOfflineDevice(SecondaryOutReaderObjectKey))
                {
                    result = true;
                }
                else
                {
                    // The secondary relay has no stored key here, so one is built as an Output key
                    // from SecondaryRelayID; an ID of 0 is skipped.
                    ObjectKey tempObjectKey = new ObjectKey(typeof(Output), this.SecondaryRelayID);
                    if ((int)tempObjectKey.Values[0] > 0 && IsIPACMOfflineDevice(tempObjectKey))
                    {
                        result = true;
                    }
                }

            }

            // Returns false when no component qualified.
            return result;
        }

        /// <summary>
        /// Same first-match walk as the offline check, but it uses IsIPACMDevice and does not
        /// include the secondary relay. So it reports whether any component belongs to IPACM
        /// hardware, whatever its offline setting.
        /// </summary>
        public bool IsIPACMDoor()
        {
            bool result = false;
            //validate subcomponents of door (readers, max l/r, door switch, rte)
            if ((int)DoorSwitchObjectKey.Values[0] > 0 && IsIPACMDevice(DoorSwitchObjectKey))
            {
                result = true;
            }

            else if ((int)RTEObjectKey.Values[0] > 0 && IsIPACMDevice(RTEObjectKey))
            {
                result = true;
            }

            else if ((int)DoorLockObjectKey.Values[0] > 0 && IsIPACMDevice(DoorLockObjectKey))
            {
                result = true;
            }

            else if ((int)InReaderObjectKey.Values[0] > 0 && IsIPACMDevice(InReaderObjectKey))
            {
                result = true;
            }

            else if ((int)OutReaderObjectKey.Values[0] > 0 && IsIPACMDevice(OutReaderObjectKey))
            {
                result = true;

            }
            else if (SupportSecondaryReader())
            {
                // Reached only when no primary component matched and a secondary reader is
                // supported.
                if ((int)SecondaryInReaderObjectKey.Values[0] > 0 && IsIPACMDevice(SecondaryInReaderObjectKey))
                {
                    result = true;
                }
                else if ((int)SecondaryOutReaderObjectKey.Values[0] > 0 && IsIPACMDevice(SecondaryOutReaderObjectKey))
                {
                    result = true;
                }
            }

        
            // Returns false when no component matched.
            return result;
        }

   
        /// <summary>
        /// Returns true only when the key resolves to an iStarUltraIPACMBoard whose
        /// DisableOfflineMode is false. A missing board, a different type or any exception gives
        /// false.
        /// </summary>
        public bool IsIPACMBoardOffline(ObjectKey objectKey)
        {
            bool result = false;

            try
            {
                // The as-cast yields null for any other object type, which the null check below
                // turns into false.
                iStarUltraIPACMBoard board = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(objectKey, false) as LanneDex.NextGen.Common.SecurityObjects.iStarUltraIPACMBoard;
                // A using statement accepts a null resource and simply skips disposal, so a failed
                // lookup still reaches the null check.
                using (board)
                {
                    if (board != null && board.DisableOfflineMode == false)
                        {
                            result = true;
                        }
                    else
                    {
                        result = false;
                    }
                }
            }
            catch
            {
                // Any failure during lookup or disposal is reported as not offline.
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Decides whether a component key belongs to an IPACM board running in offline mode,
        /// storing the answer in the nullable field _IsIPACMOfflineDeviceType before returning it.
        /// Inputs and outputs, readers, and all other classes each take their own path to the
        /// parent board. A null key fails on the class lookup and ends in the catch, giving false.
        /// </summary>
        public bool IsIPACMOfflineDevice(ObjectKey objectKey)
        {
            try
            {
                #region validate port or subcomponent of iStarUltraIPACMBoard
                // A key that names an IPACM board is accepted outright, without checking its
                // offline setting.
                if (objectKey != null && objectKey.ClassType.Equals(typeof(iStarUltraIPACMBoard)))
                {

                    // Not all paths write the field, so an earlier value can carry over to the
                    // return below.
                    _IsIPACMOfflineDeviceType = true;

                }
                else
                {
                    // Class names are compared as full type-name strings, matching the ClassType
                    // strings used in the queries below.
                    string classType = objectKey.ClassType.FullName;
                    // Inputs and outputs are resolved through their parent row rather than by
                    // loading the full object.
                    if ((string.Compare(classType, typeof(iStarInput).FullName) == 0) || (string.Compare(classType, typeof(Output).FullName) == 0))
                    {
                        //Get parent info
                        CollectionCriteria collectionCriterea = new CollectionCriteria(objectKey.ClassType.ToString(), "ObjectID = ?", new object[] { (objectKey.Values)[0] });
                        // Only the parent columns are requested, and the first key value is used
                        // as the ObjectID filter.
                        collectionCriterea.Properties = new string[] { "ParentClassType", "ParentID" };
                        DataServiceCollection parentCollection = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(collectionCriterea) as DataServiceCollection;

                        // With no matching row the field is not assigned here, so the result is
                        // whatever it last held, or false if it is still null.
                        if (parentCollection.DataTable.Rows.Count > 0)
                        {
                            DataRow resultRow = parentCollection.DataTable.Rows[0];
                            // Casting a missing (DBNull) column throws, and the catch turns that
                            // into false.
                            string ParentClassType = (string)resultRow["ParentClassType"];
                            int ParentID = (int)resultRow["ParentID"];
                            LanneDex.CrossFire.Common.Core.ObjectKey ParentObjectKey = new ObjectKey(ParentClassType, ParentID);
                            // Only a direct IPACM parent can qualify; the parent's offline setting
                            // then decides the result.
                            if (ParentClassType != null && ParentClassType.Equals(typeof(iStarUltraIPACMBoard).ToString()))
                            {
                                _IsIPACMOfflineDeviceType = IsIPACMBoardOffline(ParentObjectKey);
                            }
                            else
                            {
                                _IsIPACMOfflineDeviceType = false;
                            }
                        }
                        // The collection is disposed whether or not a row was found.
                        parentCollection.Dispose();

                    }

                    #endregion validate port or subcomponent of iStarUltraIPACMBoard and validate if it belong to offline or online mode

                    #region validate for reader
                    else if (string.Compare(classType, typeof(iStarReader).FullName) == 0)
                    {
                        //Get parent info for reader
                        CollectionCriteria collectionCriterea = new CollectionCriteria(objectKey.ClassType.ToString(), "ObjectID = ?", new object[] { (objectKey.Values)[0] });
                        // ReaderType is fetched as well, because a reader qualifies only with one
                        // of the raw QR types.
                        collectionCriterea.Properties = new string[] { "ParentClassType", "ParentID", "ReaderType" };
                        DataServiceCollection parentCollection = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(collectionCriterea) as DataServiceCollection;

                        if (parentCollection.DataTable.Rows.Count > 0)
                        {
                            DataRow resultRow = parentCollection.DataTable.Rows[0];
                            string ParentClassType = (string)resultRow["ParentClassType"];
                            int ParentID = (int)resultRow["ParentID"];
                           
                         
                            LanneDex.CrossFire.Common.Core.ObjectKey ParentObjectKey = new ObjectKey(ParentClassType, ParentID);
                            if (ParentClassType != null && ParentClassType.Equals(typeof(iStarUltraIPACMBoard).ToString()))
                            {
                                // The stored column value is unboxed straight into the enum; a
                                // value of another boxed type would throw and end in the catch.
                                LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes readerType = (LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes)resultRow["ReaderType"];

                                // All three raw QR types are accepted here, matching the inbound
                                // reader rule.
                                if ((readerType == ReaderTypes.QR_65_Bit_Raw) || 
                                    (readerType == ReaderTypes.OSDP_QR_65_Bit_Raw) || 
                                        (readerType == ReaderTypes.QR_65_Bit_Raw_Suprema))
                                {
                             
                                    // With a matching type, the parent board's offline setting
                                    // decides the result.
                                    _IsIPACMOfflineDeviceType = IsIPACMBoardOffline(ParentObjectKey);


                                }
                                else
                                {
                                    _IsIPACMOfflineDeviceType = false;
                                }
                            }
                            else
                            {
                                _IsIPACMOfflineDeviceType = false;
                            }
                        }
                        parentCollection.Dispose();



                    }

                    #endregion validate for reader
                    else
                    {

                        //Get parent info
                        CollectionCriteria collectionCriterea = new CollectionCriteria(objectKey.ClassType.ToString(), "ObjectID = ?", new object[] { (objectKey.Values)[0] });
                        // Any other component class follows a two-level search: a direct IPACM
                        // parent, or a com board whose own parent is an IPACM board.
                        collectionCriterea.Properties = new string[] { "ParentClassType", "ParentID" };
                        DataServiceCollection parentCollection = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(collectionCriterea) as DataServiceCollection;

                        if (parentCollection.DataTable.Rows.Count > 0)
                        {
                            DataRow resultRow = parentCollection.DataTable.Rows[0];
                            string ParentClassType = (string)resultRow["ParentClassType"];
                            int ParentID = (int)resultRow["ParentID"];

                            LanneDex.CrossFire.Common.Core.ObjectKey ParentObjectKey = new ObjectKey(ParentClassType, ParentID);

                            //Validate port or subcomponent of iStarUltraIPACMBoard and validate if it belong to offline or online mode
                            if (ParentClassType != null && ParentClassType.Equals(typeof(iStarUltraIPACMBoard).ToString()))
                            {
                                // Direct child of an IPACM board: the board's offline setting
                                // decides.
                                _IsIPACMOfflineDeviceType = IsIPACMBoardOffline(ParentObjectKey);
                            }
                            else
                            {
                                //Validate port of reader who belongs to subcomponent, in this case it is Device port.
                                iStarComBoard subcomponent = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(ParentObjectKey, false) as iStarComBoard;
                                
                                // A parent that is not a com board, or that cannot be found, gives
                                // false.
                                if (subcomponent != null)
                                {
                                    //Validating parent of device port board which shoud be IPACM board.
                                    if (subcomponent.ParentClassType.FullName.Equals(typeof(iStarUltraIPACMBoard).ToString()))
                                    {
                                        //Get parent of device port
                                        iStarUltraIPACMBoard ultraIpacmBoard = subcomponent.Parent as iStarUltraIPACMBoard;
                                        if (ultraIpacmBoard != null)
                                        {
                                            //Validating instance and gets if the offline mode is activated.
                                            _IsIPACMOfflineDeviceType = !ultraIpacmBoard.DisableOfflineMode;
                                        }
                                        else
                                        {
                                            _IsIPACMOfflineDeviceType = false;
                                        }
                                    }
                                    else
                                    {
                                        //This mean that device port it is not mounted in IPACM and required to be on offline mode.
                                        _IsIPACMOfflineDeviceType = false;
                                    }
                                    // The com board is disposed after its parent has been
                                    // inspected; the IPACM board taken from its Parent property is
                                    // not disposed here.
                                    subcomponent.Dispose();
                                }
                                else
                                {
                                    _IsIPACMOfflineDeviceType = false;
                                }
                            }

                        }
                        parentCollection.Dispose();
                    }
                }
            }
            catch
            {
                // Any exception from the queries, casts or lookups sets false.
                _IsIPACMOfflineDeviceType = false;
            }

            // A field that is still null, because no path assigned it, is reported as false.
            if (_IsIPACMOfflineDeviceType == null)
            {
                return false;
            }
            else
            {
                return _IsIPACMOfflineDeviceType.Value;
            }
        }

        #endregion ValidateControollerSettings
    }
}
