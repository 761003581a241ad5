/*
 * Extends the base door with fixed shunt limits, device-family checks and offline-mode validation
 * for doors wired to IPACM boards. A static nullable flag caches whether any board of four listed
 * board types exists. The static constructor fills that flag once and subscribes to create and
 * delete notifications for the iStarAperioHubBoard and iStarPIM485Board classes, whose callback
 * clears it so the next read queries the server again. IsPIM485Device and IsAperioDevice decide a
 * device's family from its own class or from the ParentClassType column fetched for its ObjectID.
 * CheckForValidOfflineModeIPACMDoor tests the secondary and shunt expiration relays first, then
 * runs the reader, door switch, RTE and door lock checks in turn. Each check shares two board ID
 * lists created by the method, and the collected flags and lists finally become a board ID, an
 * error code and a result.
 */
namespace LanneDex.NextGen.Common.SecurityObjects
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.CrossFire.Server.DataServiceLayer;
    using LanneDex.NextGen.Common;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;

    /// <summary>
    /// Defines a security door for the IStar.
    /// </summary>
    [Guid("7a3a74bb-d596-453a-80f2-50e1b694e78d")]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [ClassDescription(typeof(iStarDoor), "iStarDoorDescription")]
    [ConfigurableClass(ImportTopLevelAlways = true)]
    [ObjectKeyTagProperties("ControllerClassType", "MaintenanceMode", "RequireManualActionInstructions")]
    [CLSCompliant(false)]
    [LookUpID("ControllerObjectKey", "ControllerID", "ControllerClassType", "ObjectID", "Name", false, new string[] { "LanneDex.NextGen.Common.SecurityObjects.iStarController" })]
    [LookUpID(typeof(iStarReader), "InReaderObjectKey", "InReaderID", "ObjectID", "Name")]
    [LookUpID(typeof(iStarReader), "OutReaderObjectKey", "OutReaderID", "ObjectID", "Name")]
    [LookUpID(typeof(iStarInput), "DoorSwitchObjectKey", "DoorSwitchID", "ObjectID", "Name")]
    [LookUpID(typeof(iStarInput), "RTEObjectKey", "RTEID", "ObjectID", "Name")]
    [LookUpID(typeof(Group), "DoubleSwipePersonnelGroupKey", "DoubleSwipePersonnelGroupID", "ObjectID", "Name")]
    [LookUpID(typeof(Group), "DoubleSwipePersonnelGroup2Key", "DoubleSwipePersonnelGroup2ID", "ObjectID", "Name")]
    [LookUpID(typeof(TimeSpec), "DoubleSwipeScheduleObjectKey", "DoubleSwipeRelockScheduleID", "ObjectID", "Name")]
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [LookUpID(typeof(Cluster), "ClusterObjectKey", "ClusterID", "ObjectID", "Name")]
    [LookUpID(typeof(TimeSpec), "ConditionalAccessScheduleObjectKey", "ConditionalAccessScheduleID", "ObjectID", "Name")]
    [LookUpID(typeof(XFEvent), "ConditionalAccessEventObjectKey", "ConditionalAccessRequestEventID", "ObjectID", "Name")]
    [LookUpID(typeof(iStarReader), "SecondaryInReaderObjectKey", "SecondaryInReaderID", "ObjectID", "Name")]
    [LookUpID(typeof(iStarReader), "SecondaryOutReaderObjectKey", "SecondaryOutReaderID", "ObjectID", "Name")]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ClearanceItem", "ObjectID", "DoorID", ChildCollectionAccess.Read | ChildCollectionAccess.All, 39, ChildOrder = 1)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.iStarDoorInputLink", "ObjectID", "DoorID", 40, ChildOrder = 2)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.DoorActionItem", "ObjectID", "DoorID", 41, ChildOrder = 3)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.RandomScreening", "ObjectID", "ParentID", 42, ChildOrder = 4)]
    [ShowAssociation(typeof(iStarIntrusionZone), "ObjectID", "ObjectID", typeof(DoorIntrusionZoneLink), "IntrusionZoneID", "DoorID", null)]
    [MonitorLookUpId(typeof(iStarController), "ObjectID", "ParentID", "ParentClassType")]
    [UserSelectable]
    public partial class iStarDoor : CC8xDoor, IProcessActionable, IiStarDoor
    {
        private bool _loadContainer;

        private ObjectKey _inReaderObjectKey;
        private ReaderTypes _inReaderType;
        private ObjectKey _outReaderObjectKey;
        private ReaderTypes _outReaderType;

        private ObjectKey _clusterObjectKey;

        #region Fields Added for NGX
        // Tri-state cache shared by all door instances: null means not yet queried or cleared by a
        // board notification, while true or false holds the last stored answer.
        private static bool? _staticbDoesHaveAperioOrSchlage = null;
        private bool? _IsIPACMOfflineDeviceType = null;
        private bool? _IsIPACMDeviceType = null;

        #endregion

        #region IiStarDoor Members

        #endregion

        #region CC8xDoor Extended Properties

        /// <summary>
        /// The max time that can be applied when shunting a door in seconds.
        /// </summary>
        public override int MaxShuntTime
        {
            // Constant override of the base limit; it does not depend on which devices this door
            // uses.
            get { return 9999;}
        }

        /// <summary>
        /// The max shunt expire time
        /// </summary>
        public override int MaxShuntExpireTime
        {
            get { return 900; }
        }

        /// <summary>
        /// Static function to check if there is Aperio or Schlage lock is present
        /// </summary>
        public static bool? DoesSystemHaveAperioOrSchlageDevices
        {
            get
            {
                try
                {
                    // Only an unset cache triggers the server query; once true or false is stored,
                    // reads return it without contacting the server until BoardNeworDeleted sets
                    // it back to null.
                    if (_staticbDoesHaveAperioOrSchlage == null)
                    {
                        // Board type codes are boxed into an object array for the IN clause; a
                        // board of any one of these four types makes the flag true.
                        object[] schlageBoards = { (int)BoardTypes.Osdp485Board, (int)BoardTypes.TripleInputSingleOutputOsdpBoard, (int)BoardTypes.iNET485Board, (int)BoardTypes.AperioHub };
                        CollectionCriteria c = new CollectionCriteria(typeof(iStarBoard), null, null);
                        c.InStatementInfo = new InStatementInfo(typeof(iStarBoard).FullName, "BoardType", schlageBoards);
                        c.CollectionOptions = CollectionOptions.NoRelationships | CollectionOptions.AllowJoins | CollectionOptions.NoCollection;
                        // The result is cast with as, so a result of another type becomes null and
                        // is handled like an empty one.
                        IDataServiceCollection results = ClientServerConnection.Instance.FindCollection(c) as IDataServiceCollection;
                        // Only the row count matters here; no board data is read from the result.
                        if (results != null && results.Count > 0)
                        {
                            _staticbDoesHaveAperioOrSchlage = true;
                        }
                        else
                        {
                            _staticbDoesHaveAperioOrSchlage = false;
                        }
                        results.Dispose();
                    }
                }
                catch (Exception)
                {
                    // Any exception during the query stores false, and that false stays cached
                    // until the next board create or delete notification clears it.
                    _staticbDoesHaveAperioOrSchlage = false;
                }

                return _staticbDoesHaveAperioOrSchlage;
            }
        }
        
        //pre-loading and registering the aperio hub during application startup
        static iStarDoor()
        {                       
            // Pre-loading DoesSystemHaveAperioOrSchlageDevices for optimization
            bool? aperioOrSchlageOnSystem = DoesSystemHaveAperioOrSchlageDevices;

            // The static constructor runs once before the type is first used: the read above
            // primes the cache, and these two registrations route create and delete notifications
            // for iStarAperioHubBoard and iStarPIM485Board objects to BoardNeworDeleted.
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs), new string[] { typeof(iStarAperioHubBoard).FullName, typeof(iStarPIM485Board).FullName }, BoardNeworDeleted);
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs), new string[] { typeof(iStarAperioHubBoard).FullName, typeof(iStarPIM485Board).FullName }, BoardNeworDeleted);
        }

        // Sender and event data are ignored; clearing the cache is enough, because the next getter
        // read re-runs the query.
        private static void BoardNeworDeleted(object sender, EventArgs e)
        {
            _staticbDoesHaveAperioOrSchlage = null;
        }

        // Returns true when the key's own class is iStarPIM485Reader, or when the object with the
        // key's first value as ObjectID has a ParentClassType equal to that type's name. For
        // example, a device whose row stores that name as its parent counts, while one whose
        // parent is some other board does not. A null key, no matching row or any query error
        // gives false.
        public bool IsPIM485Device(ObjectKey objectKey)
        {
            bool rt = false;
            try
            {
                if (objectKey != null && objectKey.ClassType.Equals(typeof(iStarPIM485Reader)))
                {
                    rt = true;
                }
                else
                {
                    // Queries the object's own class by ObjectID, using the first key value as the
                    // ID, and asks only for the ParentClassType column; a null key throws here and
                    // ends in the catch.
                    CollectionCriteria cc = new CollectionCriteria(objectKey.ClassType.ToString(), "ObjectID = ?", new object[] { objectKey.Values[0] });
                    if (cc != null)
                    {
                        cc.Properties = new string[] { "ParentClassType" };
                        DataServiceCollection results = ClientServerConnection.Instance.FindCollection(cc) as DataServiceCollection;
                        if (results != null)
                        {
                            if (results.DataTable.Rows.Count > 0)
                            {
                                DataRow dr = results.DataTable.Rows[0];

                                // A database null in this column fails the string cast, so the
                                // catch turns it into false.
                                string ParentClassType = (string)dr["ParentClassType"];

                                // Type.ToString yields the full type name, and that is the form
                                // the stored ParentClassType is compared with.
                                if (ParentClassType != null && ParentClassType.Equals(typeof(iStarPIM485Reader).ToString()))
                                {
                                    rt = true;
                                }
                                else
                                {
                                    rt = false;
                                }
                            }
                            results.Dispose();
                        }
                    }
                }
            }
            catch
            {
                rt = false;
            }
            return rt;
        }

        // Applies the same two-step test as IsPIM485Device to the iStarAperioHubBoard class. A
        // null key, no matching row, or any exception, including one from a result that did not
        // cast to DataServiceCollection, returns false.
        public bool IsAperioDevice(ObjectKey objectKey)
        {
            bool rt = false;
            try
            {
                if (objectKey != null && objectKey.ClassType.Equals(typeof(iStarAperioHubBoard)))
                {
                    rt = true;
                }
                else
                {
                    CollectionCriteria cc = new CollectionCriteria(objectKey.ClassType.ToString(), "ObjectID = ?", new object[] { objectKey.Values[0] });
                    cc.Properties = new string[] { "ParentClassType" };
                    DataServiceCollection results = ClientServerConnection.Instance.FindCollection(cc) as DataServiceCollection;
                    if (results.DataTable.Rows.Count > 0)
                    {
                        DataRow dr = results.DataTable.Rows[0];

                        string parentClassType = (string)dr["ParentClassType"];

                        if (parentClassType != null && parentClassType.Equals(typeof(iStarAperioHubBoard).ToString()))
                        {
                            rt = true;
                        }
                        else
                        {
                            rt = false;
                        }
                    }
                    results.Dispose();
                }
            }
            catch
            {
                rt = false;
            }
            return rt;
        }

        /// <summary>
        /// Check if the door configuration is valid for Offline mode; Assume user has finished with configuring the door and 
        /// is about to save at this point
        /// </summary>
        public bool CheckForValidOfflineModeIPACMDoor(out int boardID, out OfflineIPACMDoorValidationErrorTypes errorCode, out ReaderTypes _inReaderType, out ReaderTypes _outReaderType)
        {
            // The out parameters _inReaderType and _outReaderType hide the instance fields of the
            // same names, so every assignment to them here reaches the caller's variables and
            // leaves the fields untouched. Each device flag below ends true when its device is
            // absent or passes its check, and all five must be true for the door to qualify.
            bool inReaderIPACMBoard = false;
            bool outReadrIPACMBoard = false;
            bool dslIPACMDevice = false;
            bool rteIPACMDevice = false;
            bool dlrlIPACMDevice = false;
            bool supervisedDoor = false;
            bool shuntExpirationIPACMDevice = false;
            bool bRetVal = false;

            // Lists to hold all the IPACM board's ID belong to the Door and the device port's IPACM parent baord
            List<int> listParentIPACMBoards = new List<int>();
            // Both lists start empty on each call and are filled through shared references by the
            // device checks. Each check compares against IDs added by the checks run before it, so
            // the order below decides which board causes an error.
            List<int> listParentDevicePortBoards = new List<int>();

            boardID = 0;
            errorCode = OfflineIPACMDoorValidationErrorTypes.None;
            _inReaderType = 0;
            _outReaderType = 0;
            // A door with no device and no relay assigned passes at once, with None and board ID
            // 0.
            if (InReaderID == 0 && OutReaderID == 0 && DoorSwitchID == 0 && RTEID == 0 && DoorLockID == 0 && SecondaryRelayID == 0 && ShuntExpirationRelayID == 0)
            {
                bRetVal = true;
                errorCode = OfflineIPACMDoorValidationErrorTypes.None;
                return bRetVal;
            }

            // The relay tests use else-if, so when both relays sit on offline-enabled IPACM
            // boards, only the secondary relay is flagged and reported.
            if (SecondaryRelayID > 0 && OutputParentIsIPACM(SecondaryRelayID))
            {
                supervisedDoor = true;
                errorCode = OfflineIPACMDoorValidationErrorTypes.SecondaryOutput;
            }
            else if (ShuntExpirationRelayID > 0 && OutputParentIsIPACM(ShuntExpirationRelayID))
            {
                shuntExpirationIPACMDevice = true;
                errorCode = OfflineIPACMDoorValidationErrorTypes.ShuntExpirationOutput;
            }

            // Reached with these five IDs all zero only when some relay is set. A flagged relay
            // then fails with its code, while an unflagged one returns false with None, because
            // bRetVal is still false.
            if (InReaderID == 0 && OutReaderID == 0 && DoorSwitchID == 0 && RTEID == 0 && DoorLockID == 0)
            {
                if (supervisedDoor || shuntExpirationIPACMDevice)
                {
                    return false;
                }
                else
                {
                    errorCode = OfflineIPACMDoorValidationErrorTypes.None;
                    return bRetVal;
                }
            }
            else
            {
                if (supervisedDoor || shuntExpirationIPACMDevice)
                {
                    // No board has been collected yet, so the list is empty and the code is
                    // cleared to None. This matters because the reader checks below treat any
                    // non-None code as failure, while the relay flag is kept for the final
                    // decision.
                    if (listParentIPACMBoards.Count > 0)
                    {
                        // Only supervised output and no other inputs configured, error 
                        return false;
                    }
                    else
                    {
                        errorCode = OfflineIPACMDoorValidationErrorTypes.None;
                    }
                }
            }
            // IN Reader validation
            if (InReaderID > 0)
            {
                // Any error from the inbound reader check ends the method at once with false, and
                // the remaining checks are skipped.
                CheckInboundReaderForIPACMOfflineMode(ref errorCode, ref inReaderIPACMBoard, listParentIPACMBoards, listParentDevicePortBoards, ref _inReaderType);

                if (errorCode != OfflineIPACMDoorValidationErrorTypes.None)
                {
                    return false;
                }
            }
            else
            {
                // An absent device counts as passing, so it never blocks the final all-flags test;
                // the same holds for each device below.
                inReaderIPACMBoard = true;
            }

            // OUt Reader validation
            if (OutReaderID > 0)
            {
                // Unlike the inbound reader, an error here does not return. The code is kept, the
                // later checks still run, and a later check may overwrite that code.
                CheckOutboundReaderForIPACMOffline(ref errorCode, ref outReadrIPACMBoard, listParentIPACMBoards, listParentDevicePortBoards, ref _outReaderType);

                // Both Readers connected to iPAMC boards, but different readers types, meaning OSDP and wiegand combination
                if (_outReaderType != ReaderTypes.None && _inReaderType != ReaderTypes.None && _outReaderType != _inReaderType) 
                {
                    errorCode = OfflineIPACMDoorValidationErrorTypes.InconstistantIPACMBoardReaderTypes;
                    outReadrIPACMBoard = false; // To result in false for the big if- else condition
                }
                else if (errorCode == OfflineIPACMDoorValidationErrorTypes.None)
                {
                    // The flag is forced true only when the outbound check left no error;
                    // otherwise it keeps whatever that check set.
                    outReadrIPACMBoard = true;
                }
            }
            else
            {
                outReadrIPACMBoard = true;
            }

            // DSM validation
            if (DoorSwitchID > 0)
            {
                // The door switch, RTE and lock checks leave their flag false without setting an
                // error in three cases: the device is not found, it is on a non-IPACM board with
                // no IPACM board collected, or it is on an offline-disabled IPACM board with none
                // collected. The method then returns false with whatever code is current.
                CheckDSMForIPACMOfflineMode(ref errorCode, ref dslIPACMDevice, listParentIPACMBoards, listParentDevicePortBoards);
            }
            else
            {
                dslIPACMDevice = true;
            }

            // RTE validation
            if (RTEID > 0)
            {
                CheckRTEforIPACMOfflineMode(ref errorCode, ref rteIPACMDevice, listParentIPACMBoards, listParentDevicePortBoards);
            }
            else
            {
                rteIPACMDevice = true;
            }

            // Door Lock validation
            if (DoorLockID > 0)
            {
                CheckDLRForIPACMOfflineMode(ref errorCode, ref dlrlIPACMDevice, listParentIPACMBoards, listParentDevicePortBoards);
            }
            else
            {
                dlrlIPACMDevice = true;
            }

            // With all five flags true, more than one collected IPACM board fails. Otherwise, with
            // no relay flag, an IPACM board ID takes precedence over a device port board ID.
            // Example: the switch on input 1, RTE on input 2 and lock on output 1 of
            // offline-enabled board 12, with no readers, leave the list as {12}, so boardID
            // becomes 12 with ValidOfflineIPACMDoor.
            if (rteIPACMDevice && outReadrIPACMBoard && inReaderIPACMBoard && dslIPACMDevice && dlrlIPACMDevice)
            {
                if (listParentIPACMBoards.Count > 1)
                {
                    errorCode = OfflineIPACMDoorValidationErrorTypes.MultipleIPACMBoardsOnDoor;
                    bRetVal = false;
                }
                else if (!supervisedDoor && !shuntExpirationIPACMDevice)
                {
                    if (listParentIPACMBoards.Count > 0)
                    {
                        boardID = listParentIPACMBoards[0];
                        bRetVal = true;
                        errorCode = OfflineIPACMDoorValidationErrorTypes.ValidOfflineIPACMDoor;
                        // Reader types are zeroed on the IPACM path but kept on the device port
                        // path below.
                        _inReaderType = 0;
                        _outReaderType = 0;
                    }
                    else if (listParentDevicePortBoards.Count > 0 && listParentIPACMBoards.Count == 0)
                    {
                        // Used when no IPACM board was collected but a device port board was, and
                        // its first ID is reported. If both lists are empty, neither branch runs
                        // and the method returns false with the code left by the checks.
                        boardID = listParentDevicePortBoards[0];
                        bRetVal = true;
                        errorCode = OfflineIPACMDoorValidationErrorTypes.ValidOfflineIPACMDoor;
                    }
                }
                // No IPACM boards configured but supervised output device
                else if (supervisedDoor)
                {
                    // A flagged relay fails here even when every device passed, replacing any
                    // earlier code and zeroing both reader types.
                    bRetVal = false;
                    errorCode = OfflineIPACMDoorValidationErrorTypes.SecondaryOutput;
                    _inReaderType = 0;
                    _outReaderType = 0;
                }
                // No IPACM boards configured but shunt expiration output device
                else if (shuntExpirationIPACMDevice)
                {
                    bRetVal = false;
                    errorCode = OfflineIPACMDoorValidationErrorTypes.ShuntExpirationOutput;
                    _inReaderType = 0;
                    _outReaderType = 0;
                }
            }
            // No IPACM boards configured but supervised output device
            else if (supervisedDoor)
            {
                // When some device failed, a flagged relay's code replaces the device's error.
                // Without a relay flag, the device's own code is returned with false.
                bRetVal = false;
                errorCode = OfflineIPACMDoorValidationErrorTypes.SecondaryOutput;
                _inReaderType = 0;
                _outReaderType = 0;
            }
            // No IPACM boards configured but shunt expiration output device
            else if (shuntExpirationIPACMDevice)
            {
                bRetVal = false;
                errorCode = OfflineIPACMDoorValidationErrorTypes.ShuntExpirationOutput;
                _inReaderType = 0;
                _outReaderType = 0;
            }
            return bRetVal;
        }

        /// <summary>
        /// Checks whether the output sits on an IPACM board with offline mode enabled
        /// </summary>
        private bool OutputParentIsIPACM(int outputID)
        {
            bool isIPACMOutput = false;
            // True only when the output exists, its BoardClassType name matches
            // iStarUltraIPACMBoard, its Board resolves to that class, and offline mode is not
            // disabled. The output is disposed in every case where it was found, but the board
            // only on the true path.
            Output outputObject = ClientServerConnection.Instance.FindObject(typeof(Output), outputID) as Output;
            if (outputObject != null)
            {
                iStarUltraIPACMBoard iStarUltraIpacm = outputObject.Board as iStarUltraIPACMBoard;
                if (string.Compare(outputObject.BoardClassType.FullName, typeof(iStarUltraIPACMBoard).FullName) == 0 && iStarUltraIpacm != null && !iStarUltraIpacm.DisableOfflineMode)
                {
                    iStarUltraIpacm.Dispose();
                    isIPACMOutput = true;
                }
                outputObject.Dispose();
            }
            return isIPACMOutput;
        }

        /// <summary>
        /// Door Lock validation
        /// </summary>
        private void CheckDLRForIPACMOfflineMode(ref OfflineIPACMDoorValidationErrorTypes errorCode, ref bool IsIPACMDoorLock, List<int> parentIPACMBoards, List<int> parentDevicePortBoards)
        {
            // The lock must be output 1 of an offline-enabled IPACM board. The lock check runs
            // after the door switch and RTE checks, so their board IDs are already in the lists.
            Output dLRLObject = ClientServerConnection.Instance.FindObject(DoorLockObjectKey, false) as Output;
            if (dLRLObject != null)
            {
                // For an IPACM board, the board object is loaded to read its offline setting
                // before the slot is checked.
                if (string.Compare(dLRLObject.BoardClassType.FullName, typeof(iStarUltraIPACMBoard).FullName) == 0)
                {
                    iStarUltraIPACMBoard iStarUltraIpacm = ClientServerConnection.Instance.FindObject(dLRLObject.BoardObjectKey, false) as iStarUltraIPACMBoard;
                    if (iStarUltraIpacm != null)
                    {
                        // Only the IPACM A Output:1 can be used as a DLR
                        if (!iStarUltraIpacm.DisableOfflineMode)
                        {
                            // Example: a lock on output 2 of an offline-enabled board fails with
                            // OfflineModeDoorLockOnWrongRelay. A lock on output 1 adds its board
                            // ID once, since Contains stops duplicates when an earlier device used
                            // the same board.
                            if (dLRLObject.SlotIndex == 1)
                            {
                                if (!parentIPACMBoards.Contains(dLRLObject.BoardID))
                                {
                                    parentIPACMBoards.Add(dLRLObject.BoardID);
                                }
                                // More than one board in total fails unless it is exactly one
                                // IPACM board and one device port board with the same ID. Example:
                                // lists {12} and {12} sum to 2 but pass, while {12} and {7} fail
                                // with MultipleIPACMBoardsOnDoor.
                                if ((parentIPACMBoards.Count + parentDevicePortBoards.Count) > 1)
                                {
                                    if (parentIPACMBoards.Count == 1 && parentDevicePortBoards.Count == 1 && parentDevicePortBoards[0] == parentIPACMBoards[0])
                                    {
                                        IsIPACMDoorLock = true;
                                    }
                                    else
                                    {
                                        IsIPACMDoorLock = false;
                                        errorCode = OfflineIPACMDoorValidationErrorTypes.MultipleIPACMBoardsOnDoor;
                                    }
                                }
                                else
                                {
                                    IsIPACMDoorLock = true;
                                }
                            }
                            else
                            {
                                // Error as Offline mode is enable on the board, but outpu:1 is not used as DLR.
                                errorCode = OfflineIPACMDoorValidationErrorTypes.OfflineModeDoorLockOnWrongRelay;
                                IsIPACMDoorLock = false;
                            }
                        }
                        else
                        {
                            // Non Offline Mode enabled IPACM board
                            if (parentIPACMBoards.Count != 0)
                            {
                                // Error only supported IPACM board can be used in  the door configuration
                                errorCode = OfflineIPACMDoorValidationErrorTypes.OtherNonOfflineModeEnableIPACMBoard;
                                // A lock on an offline-disabled IPACM board fails only if an IPACM
                                // board was already collected; otherwise the flag stays false with
                                // no error code.
                                IsIPACMDoorLock = false;
                            }
                        }
                        iStarUltraIpacm.Dispose();
                    }
                    else
                    {
                        // Unable to find the IPACM board error
                        errorCode = OfflineIPACMDoorValidationErrorTypes.UnableToFindIPACMBoard;
                        IsIPACMDoorLock = false;
                    }
                }
                else
                {
                    // A lock on a non-IPACM board is an error only when an earlier check already
                    // collected an IPACM board; otherwise the flag stays false without a code.
                    if (parentIPACMBoards.Count > 0)
                    {
                        // Device port board attached to a IPACM board error
                        errorCode = OfflineIPACMDoorValidationErrorTypes.DevicePortBoardAttachedToIPACMBoard;
                        IsIPACMDoorLock = false;
                    }
                }
                dLRLObject.Dispose();
            }
        }

        /// <summary>
        /// RTE validation
        /// </summary>
        private void CheckRTEforIPACMOfflineMode(ref OfflineIPACMDoorValidationErrorTypes errorCode, ref bool IsIPACMRTE, List<int> parentIPACMBoards, List<int> parentDevicePortBoards)
        {
            // Uses the same structure as the lock check, for the RTE input. The input must be
            // input 2 of an offline-enabled IPACM board, each failure has its own RTE code, and
            // the door switch board is already in the lists.
            Input rteObject = ClientServerConnection.Instance.FindObject(RTEObjectKey, false) as Input;
            if (rteObject != null)
            {
                if (string.Compare(rteObject.BoardClassType.FullName, typeof(iStarUltraIPACMBoard).FullName) == 0)
                {
                    iStarUltraIPACMBoard iStarUltraIpacm = ClientServerConnection.Instance.FindObject(rteObject.BoardObjectKey, false) as iStarUltraIPACMBoard;
                    if (iStarUltraIpacm != null)
                    {
                        if (!iStarUltraIpacm.DisableOfflineMode)
                        {
                            // Only the IPACM A Input:2 can be used as a RTE
                            if (rteObject.SlotIndex == 2)
                            {
                                if (!parentIPACMBoards.Contains(rteObject.BoardID))
                                {
                                    parentIPACMBoards.Add(rteObject.BoardID);
                                }
                                // Applies the same combined count rule as the lock check: a single
                                // IPACM board may share its ID with the one device port board, and
                                // any other mix of two or more boards fails.
                                if ((parentIPACMBoards.Count + parentDevicePortBoards.Count) > 1)
                                {
                                    if (parentIPACMBoards.Count == 1 && parentDevicePortBoards.Count == 1 && parentDevicePortBoards[0] == parentIPACMBoards[0])
                                    {
                                        IsIPACMRTE = true;
                                    }
                                    else
                                    {
                                        IsIPACMRTE = false;
                                        errorCode = OfflineIPACMDoorValidationErrorTypes.MultipleIPACMBoardsOnDoor;
                                    }
                                }
                                else
                                {
                                    IsIPACMRTE = true;
                                }
                            }
                            else
                            {
                                // Error as Offline mode is enable on the board, but inpu:2 is not used as RTE.
                                errorCode = OfflineIPACMDoorValidationErrorTypes.OfflineModeRTEOnWrongInput;
                                IsIPACMRTE = false;
                            }
                        }
                        else
                        {
                            // Non Offline Mode enabled IPACM board
                            if (parentIPACMBoards.Count != 0)
                            {
                                // Error only supported IPACM board can be used in  the door configuration
                                errorCode = OfflineIPACMDoorValidationErrorTypes.RTEOnNonOfflineModeEnableIPACMBoard;
                                // Fails only when an IPACM board was already collected by the
                                // readers or the door switch; otherwise the flag stays false with
                                // no code.
                                IsIPACMRTE = false;
                            }
                        }
                        iStarUltraIpacm.Dispose();
                    }
                    else
                    {
                        // Unable to find the IPACM board error
                        errorCode = OfflineIPACMDoorValidationErrorTypes.UnableToFindIPACMBoardForRTE;
                        IsIPACMRTE = false;
                    }
                }
                else
                {
                    // An RTE on a non-IPACM board is an error only after an IPACM board has been
                    // collected, so the outcome depends on the readers and door switch checked
                    // earlier.
                    if (parentIPACMBoards.Count > 0)
                    {
                        // Device port board attached to a IPACM board error
                        errorCode = OfflineIPACMDoorValidationErrorTypes.RTEOnDevicePortBoardAttachedToIPACMBoard;
                        IsIPACMRTE = false;
                    }
                }
                rteObject.Dispose();
            }
        }

        /// <summary>
        /// DSM Validation
        /// </summary>
        private void CheckDSMForIPACMOfflineMode(ref OfflineIPACMDoorValidationErrorTypes errorCode, ref bool IsIPACMDoorSwitch, List<int> parentIPACMBoards, List<int> parentDevicePortBoards)
        {
            // Uses the same structure for the door switch input, which must be input 1 of an
            // offline-enabled IPACM board. Reader boards are already in the lists, because the
            // reader checks run first.
            Input dSwitchObject = ClientServerConnection.Instance.FindObject(DoorSwitchObjectKey, false) as Input;
            if (dSwitchObject != null)
            {
                if (string.Compare(dSwitchObject.BoardClassType.FullName, typeof(iStarUltraIPACMBoard).FullName) == 0)
                {
                    iStarUltraIPACMBoard iStarUltraIpacm = ClientServerConnection.Instance.FindObject(dSwitchObject.BoardObjectKey, false) as iStarUltraIPACMBoard;
                    if (iStarUltraIpacm != null)
                    {
                        // Only the IPACM A Input:1 can be used as a DSW
                        if (!iStarUltraIpacm.DisableOfflineMode)
                        {
                            if (dSwitchObject.SlotIndex == 1)
                            {
                                if (!parentIPACMBoards.Contains(dSwitchObject.BoardID))
                                {
                                    parentIPACMBoards.Add(dSwitchObject.BoardID);
                                }
                                // Example: a reader on device port board 7 and this switch on
                                // IPACM board 7 pass together; the same switch on board 9 fails
                                // with MultipleIPACMBoardsOnDoor.
                                if ((parentIPACMBoards.Count + parentDevicePortBoards.Count) > 1)
                                {
                                    if (parentIPACMBoards.Count == 1 && parentDevicePortBoards.Count == 1 && parentDevicePortBoards[0] == parentIPACMBoards[0])
                                    {
                                        IsIPACMDoorSwitch = true;
                                    }
                                    else
                                    {
                                        IsIPACMDoorSwitch = false;
                                        errorCode = OfflineIPACMDoorValidationErrorTypes.MultipleIPACMBoardsOnDoor;
                                    }
                                }
                                else
                                {
                                    IsIPACMDoorSwitch = true;
                                }
                            }
                            else
                            {
                                // Error as Offline mode is enable on the board, but inpu:1 is not used as DSW.
                                errorCode = OfflineIPACMDoorValidationErrorTypes.OfflineModeDSWOnWrongInput;
                                IsIPACMDoorSwitch = false;
                            }
                        }
                        else
                        {
                            // Non Offline Mode enabled IPACM board
                            if (parentIPACMBoards.Count != 0)
                            {
                                // Error only supported IPACM board can be used in  the door configuration
                                errorCode = OfflineIPACMDoorValidationErrorTypes.DSWOnNonOfflineModeEnableIPACMBoard;
                                // Fails only when a reader already placed an IPACM board in the
                                // list; otherwise the flag stays false with no code.
                                IsIPACMDoorSwitch = false;
                            }
                        }
                        iStarUltraIpacm.Dispose();
                    }
                    else
                    {
                        // Unable to find the IPACM board error
                        errorCode = OfflineIPACMDoorValidationErrorTypes.UnableToFindIPACMBoardForDSW;
                        IsIPACMDoorSwitch = false;
                    }
                }
                else
                {
                    if (parentIPACMBoards.Count > 0)
                    {
                        // Device port board attached to a IPACM board error
                        errorCode = OfflineIPACMDoorValidationErrorTypes.DSWOnDevicePortBoardAttachedToIPACMBoard;
                        // A door switch on a non-IPACM board is an error only if a reader already
                        // collected an IPACM board.
                        IsIPACMDoorSwitch = false;
                    }
                }
                // The switch input is disposed whichever branch ran; the board object was disposed
                // inside the IPACM path.
                dSwitchObject.Dispose();
            }
        }
        #endregion

    }
}
