/*
 * Validates an iStarDoor before it is saved and answers capability questions about the door.
 * Validate is the entry point. After the base checks it runs a fixed set of checks for a New
 * object, and for a Modified object only the checks whose watched property names appear in
 * ChangedPropertyDictionary. In any state it then checks ClusterID if that key is present, calls
 * ValidateSecondaryReaders, and recomputes IsExpiringClearanceSupported when ControllerID changed.
 * A failing check throws a DataServiceException with ReasonCode FailureValidatingObjectMember,
 * which stops the remaining checks. The IPACM limits chain ValidateIpACMDoor into
 * CheckConfiguredReaderForExistingDoors, and both query the server through
 * ClientServerConnection.Instance.
 */
using System;

using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    public partial class iStarDoor : CC8xDoor, IiStarDoor
    {
        /// <summary>
        /// Checks the seven monitoring change-time properties in a fixed order, and each one has
        /// its own message key. The first value out of range throws, so later timers go unchecked.
        /// For example, if CamSensorChangeTime is -1 and RTEChangeTime is 10000, only
        /// InvalidCamSensorChangeTimeValue is reported.
        /// </summary>
        protected void ValidateDoorMonitoringTimers()
        {
            int value = BondSensorChangeTime;
            TimerValidation(value, "InvalidBondSensorChangeTimeValue");

            value = CamSensorChangeTime;
            TimerValidation(value, "InvalidCamSensorChangeTimeValue");

            value = CrashBarChangeTime;
            TimerValidation(value, "InvalidCrashBarChangeTimeValue");

            value = DSMSideAChangeTime;
            TimerValidation(value, "InvalidDSMSideAChangeTimeValue");

            value = DSMSideBChangeTime;
            TimerValidation(value, "InvalidDSMSideBChangeTimeValue");

            value = LatchBoltChangeTime;
            TimerValidation(value, "InvalidLatchBoltChangeTimeValue");

            value = RTEChangeTime;
            TimerValidation(value, "InvalidRTEChangeTimeValue");
        }

        /// <summary>
        /// The accepted range is 0 to 9999, both ends included. So 0 and 9999 pass, while -1 and
        /// 10000 throw. The msg argument becomes the exception message, which is how the caller
        /// tells which timer failed.
        /// </summary>
        protected void TimerValidation(int value, string msg)
        {
            if (value < 0 || value > 9999)
            {
                var ex = new DataServiceException(msg, typeof(iStarDoor));
                // This is the same reason code every validation failure in this file uses, so
                // callers can tell a member-validation failure from other data-service errors.
                ex.ReasonCode = DataServiceLayerExceptionCode.FailureValidatingObjectMember;

                throw ex;
            }
        }

        /// <summary>
        /// Only InstrusionZoneDisplayName is checked here. The shared helper receives this type so
        /// that any error it raises names iStarDoor.
        /// </summary>
        protected void ValidateDisplayName()
        {
            //Validation - using static method for maintainability
            Validation.ValidateDeviceDisplayName(InstrusionZoneDisplayName, typeof(iStarDoor));
        }

        /// <summary>
        /// Runs only when both secondary reader IDs are positive; if either is 0 or negative,
        /// nothing happens. It resolves each reader and that reader's board. The method itself
        /// neither throws its own exception nor assigns any property.
        /// </summary>
        protected void ValidateSecondaryReaders()
        {
            if (SecondaryInReaderID > 0 && SecondaryOutReaderID > 0)
            {
                iStarComBoard inReaderBoard = null;
                iStarComBoard outReaderBoard = null;

                // The as cast yields null when the lookup finds nothing or the object is not an
                // iStarReader. In that case inReaderBoard stays null, which stops the comparison
                // below.
                iStarReader inReader = ClientServerConnection.Instance.FindObject(SecondaryInReaderObjectKey, false) as iStarReader;
                if (inReader != null)
                {
                    inReaderBoard = inReader.Board as iStarComBoard;
                }

                iStarReader outReader = ClientServerConnection.Instance.FindObject(SecondaryOutReaderObjectKey, false) as iStarReader;
                if (outReader != null)
                {
                    outReaderBoard = outReader.Board as iStarComBoard;
                }

                // The parent comparison is reached only when both boards resolved as iStarComBoard
                // and share one ParentID.
                if (inReaderBoard != null && outReaderBoard != null && outReaderBoard.ParentID == inReaderBoard.ParentID)
                {
                    string.Compare(outReaderBoard.ParentClassType.FullName, inReaderBoard.ParentClassType.FullName);
                }
            }
        }

        /// <summary>
        /// Inherited checks run first, so a base failure stops validation before any iStar-specific
        /// query is made. A state other than New or Modified skips both branches but still reaches
        /// the shared checks after them.
        /// </summary>
        protected override void Validate()
        {
            base.Validate();

            try
            {
                if (State == ObjectState.New)
                {
                    // These checks do not depend on a controller, so they run for templates too,
                    // before any controller identity is copied onto the door.
                    ValidateDoubleSwipe();
                    ValidateUnlockGraceTime();
                    ValidateDisplayName();
                    ValidateConditionalAccess();
                    ValidateTwoFactorMobileAuthenticationDoorNew();

                    // If this is a Template there will not yet be a Controller
                    if (!Template)
                    {
                        // Prefers the Aggregate as the controller and falls back to Controller.
                        // That fallback uses a hard cast, which throws InvalidCastException if
                        // Controller is set but is not an iStarController.
                        iStarController iStarController = Aggregate as iStarController;

                        if (iStarController == null)
                        {
                            iStarController = (iStarController)Controller;
                        }

                        if (iStarController != null)
                        {
                            // ControllerID and ParentID both get the controller's ObjectID. These
                            // assignments must come before ValidateIpACMDoor, because its queries
                            // filter by ControllerID.
                            ClusterID = iStarController.ClusterID;
                            ControllerID = iStarController.ObjectID;
                            ParentID = iStarController.ObjectID;

                            // Only these six controller types enforce the IPACM per-board door
                            // limits; a door on any other controller type skips them.
                            if (iStarController.ControllerType == ControllerTypes.IpAcmIStarUltra ||
                                iStarController.ControllerType == ControllerTypes.IpAcmIStarEdgeG2 ||
                                iStarController.ControllerType == ControllerTypes.IpAcmColumbine ||
                                iStarController.ControllerType == ControllerTypes.IpAcmIStarEdgeEliteG2 ||
                                iStarController.ControllerType == ControllerTypes.IpAcmIStarEdgeEvo ||
                                iStarController.ControllerType == ControllerTypes.IpAcmIStarEdgeEliteEvo)
                            {
                                ValidateIpACMDoor();
                            }

                            // For a new door the flag is only ever raised here, never cleared. The
                            // ControllerID handling at the end of Validate may recompute it.
                            if (IsControllerUltra())
                                IsExpiringClearanceSupported = true;
                        }
                    }

                    // Monitoring inputs are validated before their timers, and this order is
                    // repeated in the Modified branch.
                    ValidatePIM485Wireless();

                    ValidateDoorMonitoringInputs();

                    ValidateDoorMonitoringTimers();
                }
                else if (State == ObjectState.Modified)
                {
                    // Double swipe and conditional access are rechecked together whenever any of
                    // these five properties changes.
                    if (ChangedPropertyDictionary.ContainsKey("DoubleSwipePriority") ||
                        ChangedPropertyDictionary.ContainsKey("DoubleSwipePermission") ||
                        ChangedPropertyDictionary.ContainsKey("ConditionalAccessRequestEventID") ||
                        ChangedPropertyDictionary.ContainsKey("ConditionalAccessScheduleID") ||
                        ChangedPropertyDictionary.ContainsKey("ConditionalAccessDelay"))
                    {
                        ValidateDoubleSwipe();
                        ValidateConditionalAccess();
                    }

                    if (ChangedPropertyDictionary.ContainsKey("UnlockGraceTime"))
                    {
                        ValidateUnlockGraceTime();
                    }

                    if (ChangedPropertyDictionary.ContainsKey("InstrusionZoneDisplayName"))
                    {
                        ValidateDisplayName();
                    }

                    // A change to the door switch, RTE, in-reader or lock reruns the PIM485
                    // wireless check and the conditional access check.
                    if (ChangedPropertyDictionary.ContainsKey("DoorSwitchID") ||
                        ChangedPropertyDictionary.ContainsKey("RTEID") ||
                        ChangedPropertyDictionary.ContainsKey("InReaderID") ||
                        ChangedPropertyDictionary.ContainsKey("DoorLockID"))
                    {
                        ValidatePIM485Wireless();
                        ValidateConditionalAccess();
                    }

                    // InReaderID is also in this list, so changing the in-reader triggers three
                    // groups: the PIM485 and conditional access checks, the monitoring input and
                    // timer checks, and the two-factor check.
                    if (ChangedPropertyDictionary.ContainsKey("BondSensorChangeTime") ||
                        ChangedPropertyDictionary.ContainsKey("CamSensorChangeTime") ||
                        ChangedPropertyDictionary.ContainsKey("CrashBarChangeTime") ||
                        ChangedPropertyDictionary.ContainsKey("DSMSideAChangeTime") ||
                        ChangedPropertyDictionary.ContainsKey("DSMSideBChangeTime") ||
                        ChangedPropertyDictionary.ContainsKey("RTEChangeTime") ||
                        ChangedPropertyDictionary.ContainsKey("LatchBoltChangeTime") ||
                        ChangedPropertyDictionary.ContainsKey("InReaderID"))
                    {
                        ValidateDoorMonitoringInputs();
                        ValidateDoorMonitoringTimers();
                    }

                    // LoadContainer reruns the input check even with no watched property changed.
                    // If a timer also changed, the inputs are validated twice.
                    if (LoadContainer)
                    {
                        ValidateDoorMonitoringInputs();
                    }

                    // A ReportNonAlarms change updates the monitoring inputs' active status rather
                    // than validating anything.
                    if (ChangedPropertyDictionary.ContainsKey("ReportNonAlarms"))
                    {
                        SetActiveStatusValueToMonitoringInputs();
                    }

                    if (ChangedPropertyDictionary.ContainsKey("InReaderID") || ChangedPropertyDictionary.ContainsKey("OutReaderID"))
                    {
                        ValidateTwoFactorMobileAuthenticationDoorChanged();
                    }
                }

                // This test applies to both New and Modified objects and runs whenever the
                // ClusterID key is present.
                if (ChangedPropertyDictionary.ContainsKey("ClusterID"))
                {
                    ValidateClusterID();
                }

                ValidateSecondaryReaders();

                // The flag is reset to false and then raised only if a controller is present and
                // is an Ultra. For example, moving a door from an Ultra to another controller type
                // clears it.
                if (ChangedPropertyDictionary.ContainsKey("ControllerID"))
                {
                    IsExpiringClearanceSupported = false;
                    if (Controller != null && IsControllerUltra())
                        IsExpiringClearanceSupported = true;
                }
            }
            catch (DataServiceException)
            {
                throw;
            }
        }

        /// <summary>
        /// Does nothing unless the option is licensed. It scans Container for iStarReader items
        /// with DualAuthenticationEnabled and ignores every other item. The first such reader found
        /// while the license cannot take another two-factor door throws
        /// iStarDoorDualAuthenticationLicenseOverage.
        /// </summary>
        private void ValidateTwoFactorMobileAuthenticationDoorNew()
        {
            // The Changed variant below tests the same option id.
            if (IsOptionLicensed(new Guid("0308ea3a-a682-44c7-a369-dedd06da6f36")))
            {
                foreach (object o in Container)
                {
                    if (o is iStarReader)
                    {
                        iStarReader reader = o as iStarReader;
                        if (reader != null && reader.DualAuthenticationEnabled && CurrentProductLicense.CanAddTwoFactorDoor() == false)
                        {
                            var ex = new DataServiceException("iStarDoorDualAuthenticationLicenseOverage", typeof(iStarDoor));
                            ex.ReasonCode = DataServiceLayerExceptionCode.FailureValidatingObjectMember;

                            throw ex;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Runs when an existing door changes its in or out reader. It looks up TwoFactoriStarDoor
        /// records carrying this door's ObjectID, excluding containers and templates. If at least
        /// one exists and the license cannot take another two-factor door, it throws. If the lookup
        /// returns null, nothing is checked.
        /// </summary>
        private void ValidateTwoFactorMobileAuthenticationDoorChanged()
        {
            if (IsOptionLicensed(new Guid("0308ea3a-a682-44c7-a369-dedd06da6f36")))
            {
                IDataServiceCollection dataServiceCollection = ClientServerConnection.Instance.FindCollection(typeof(TwoFactoriStarDoor), "ObjectID = ?", new object[] { ObjectID }, null,
                        CollectionOptions.NoContainer | CollectionOptions.NoTemplates) as IDataServiceCollection;
                if (dataServiceCollection != null)
                {
                    if (dataServiceCollection.Count > 0)
                    {
                        if (CurrentProductLicense.CanAddTwoFactorDoor() == false)
                        {
                            // The collection is disposed before throwing so the error path
                            // releases it as the normal path does below.
                            dataServiceCollection.Dispose();
                            var ex = new DataServiceException("iStarDoorDualAuthenticationLicenseOverage", typeof(iStarDoor));
                            ex.ReasonCode = DataServiceLayerExceptionCode.FailureValidatingObjectMember;

                            throw ex;
                        }
                    }

                    dataServiceCollection.Dispose();
                }
            }
        }

        /// <summary>
        /// Asks the server's IConsentAuthority service whether the option is licensed. Any
        /// exception or fault in the result counts as not licensed. The bool cast assumes
        /// OperationResult holds a boolean whenever no error is reported.
        /// </summary>
        private bool IsOptionLicensed(Guid guid)
        {
            bool result = false;

            ServerResult res = ClientServerConnection.Instance.ServiceRequest(typeof(CrossFire.Common.Shared.IConsentAuthority).FullName, "IsOptionLicensed", guid);

            if (res.Exception == null && res.Fault == null && (bool)res.OperationResult)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Makes two passes, one for the in-reader and one for the out-reader. For each reader that
        /// sits on an IPACM-capable board, it enumerates that board's readers. For each of those
        /// readers it counts the doors on this controller that use it as in or out reader. A count
        /// of two or more throws OverLimitofDoorPerIPACMBoard. For example, if doors D1 and D2 both
        /// list reader R1 on the board, the count is 2 and the save is rejected.
        /// </summary>
        private void CheckConfiguredReaderForExistingDoors()
        {
            using (iStarReader reader = ClientServerConnection.Instance.FindObject(this.InReaderObjectKey, false) as iStarReader)
            {
                if (reader != null)
                {
                    // Board kinds are matched by comparing full type names of the board class, not
                    // by type instances.
                    if (reader.BoardClassType.FullName == typeof(iStarUltraIPACMBoard).FullName)
                    {
                        int boardId = reader.BoardID;

                        // int.MinValue marks an unset BoardID. Only the in-reader pass fills it,
                        // and ValidateIpACMDoor reads it right after this method returns.
                        if (this.BoardID == int.MinValue)
                        {
                            this.BoardID = reader.BoardID;
                        }

                        // Out-direction readers are excluded, so only readers in any other
                        // direction are counted against the limit.
                        using (IDataServiceCollection ipacmUltraDoorCollection = ClientServerConnection.Instance.FindCollection(
                            typeof(iStarReader),
                            "BoardID = ? and ReaderDirection <> ?", boardId, (int)ReaderDirectionValue.Out) as IDataServiceCollection)
                        {
                            if (ipacmUltraDoorCollection != null)
                            {
                                ipacmUltraDoorCollection.LoadContainerOnEnumeration = false;
                                foreach (iStarReader reader2 in ipacmUltraDoorCollection)
                                {
                                    int readerId = reader2.ObjectID;

                                    using (IDataServiceCollection doorsCollection = ClientServerConnection.Instance.FindCollection(
                                        typeof(Door),
                                        "ControllerID =? and (InReaderID = ? or OutReaderID = ?)", this.ControllerID, readerId, readerId) as IDataServiceCollection)
                                    {
                                        if (doorsCollection != null && doorsCollection.Count >= 2)
                                        {
                                            var ex = new DataServiceException("OverLimitofDoorPerIPACMBoard", typeof(iStarDoor));
                                            ex.ReasonCode = DataServiceLayerExceptionCode.FailureValidatingObjectMember;

                                            throw ex;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (string.Compare(reader.BoardClassType.FullName, typeof(iStarComBoard).FullName) == 0)
                    {
                        int boardId = reader.BoardID;

                        if (this.BoardID == int.MinValue)
                        {
                            this.BoardID = reader.BoardID;
                        }

                        // On an iStarComBoard the limit applies only to IpAcm and
                        // IpAcmUltraWireless readers; any other reader type on that board skips
                        // the check.
                        if (reader.ReaderType == ReaderTypes.IpAcm)
                        {
                            using (
                                IDataServiceCollection ipacmUltraDoorCollection =
                                    ClientServerConnection.Instance.FindCollection(
                                        typeof (iStarReader),
                                        "BoardID = ? and ReaderDirection <> ?",
                                        boardId, (int) ReaderDirectionValue.Out) as IDataServiceCollection)
                            {
                                if (ipacmUltraDoorCollection != null)
                                {
                                    ipacmUltraDoorCollection.LoadContainerOnEnumeration = false;
                                    foreach (iStarReader reader2 in ipacmUltraDoorCollection)
                                    {
                                        int readerId = reader2.ObjectID;

                                        using (
                                            IDataServiceCollection doorsCollection =
                                                ClientServerConnection.Instance.FindCollection(
                                                    typeof (Door),
                                                    "ControllerID =? and (InReaderID = ? or OutReaderID = ?)",
                                                    new object[] { this.ControllerID, readerId, readerId },
                                                    new string[0], CollectionOptions.NoContainer) as IDataServiceCollection)
                                        {
                                            if (doorsCollection != null && doorsCollection.Count >= 2)
                                            {
                                                var ex = new DataServiceException("OverLimitofDoorPerIPACMBoard",
                                                    typeof (iStarDoor));
                                                ex.ReasonCode =
                                                    DataServiceLayerExceptionCode.FailureValidatingObjectMember;

                                                throw ex;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (reader.ReaderType == ReaderTypes.IpAcmUltraWireless)
                        {
                            // Unlike the IpAcm branch, this query includes every reader on the
                            // board, out readers too, and leaves LoadContainerOnEnumeration at its
                            // default.
                            using (
                                IDataServiceCollection ipacmCollection =
                                    ClientServerConnection.Instance.FindCollection(
                                        typeof (iStarReader), "BoardID = ?", boardId) as IDataServiceCollection)
                            {
                                if (ipacmCollection != null)
                                {
                                    foreach (iStarReader reader2 in ipacmCollection)
                                    {
                                        int readerId = reader2.ObjectID;

                                        using (
                                            IDataServiceCollection doorsCollection =
                                                ClientServerConnection.Instance.FindCollection(
                                                    typeof (Door),
                                                    "ControllerID =? and (InReaderID = ? or OutReaderID = ?)",
                                                    new object[] { this.ControllerID, readerId, readerId },
                                                    new string[0], CollectionOptions.NoContainer) as IDataServiceCollection)
                                        {
                                            if (doorsCollection != null && doorsCollection.Count >= 2)
                                            {
                                                var ex = new DataServiceException("OverLimitofDoorPerIPACMBoard",
                                                    typeof (iStarDoor));
                                                ex.ReasonCode =
                                                    DataServiceLayerExceptionCode.FailureValidatingObjectMember;

                                                throw ex;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The out-reader pass accepts either board class without looking at reader type,
            // always excludes out-direction readers, and never sets BoardID.
            using (iStarReader reader = ClientServerConnection.Instance.FindObject(this.OutReaderObjectKey, false) as iStarReader)
            {
                if (reader != null && ((reader.BoardClassType.FullName == typeof(iStarUltraIPACMBoard).FullName)
                    || (reader.BoardClassType.FullName == typeof(iStarComBoard).FullName)))
                {
                    int boardId = reader.BoardID;

                    using (IDataServiceCollection ipacmUltraDoorCollection = ClientServerConnection.Instance.FindCollection(
                        typeof(iStarReader),
                        "BoardID = ? and ReaderDirection <> ?", boardId, (int)ReaderDirectionValue.Out) as IDataServiceCollection)
                    {
                        if (ipacmUltraDoorCollection != null)
                        {
                            ipacmUltraDoorCollection.LoadContainerOnEnumeration = false;
                            foreach (iStarReader reader2 in ipacmUltraDoorCollection)
                            {
                                int readerId = reader2.ObjectID;

                                using (IDataServiceCollection doorsCollection = ClientServerConnection.Instance.FindCollection(
                                    typeof(Door),
                                    "ControllerID =? and (InReaderID = ? or OutReaderID = ?) ", new object[] { this.ControllerID, readerId, readerId },
                                    new string[0], CollectionOptions.NoContainer) as IDataServiceCollection)
                                {
                                    if (doorsCollection != null && doorsCollection.Count >= 2)
                                    {
                                        var ex = new DataServiceException("OverLimitofDoorPerIPACMBoard", typeof(iStarDoor));
                                        ex.ReasonCode = DataServiceLayerExceptionCode.FailureValidatingObjectMember;

                                        throw ex;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing unless the controller has at least one board of type Ultra24IPACM or
        /// WirelessUltra24IPACM. Otherwise it first enforces the per-reader limit, then allows at
        /// most one IPACM door per board. Re-validating the door already recorded for that board
        /// passes, because MatchesIPACMDoor accepts it.
        /// </summary>
        private void ValidateIpACMDoor()
        {
            string whereClause = "ControllerID = ? and (BoardType = ? or BoardType = ?)";
            object[] whereParams = new object[] { ControllerID, (int)BoardTypes.Ultra24IPACM, (int)BoardTypes.WirelessUltra24IPACM };

            // Is there and IPACM Board or Wireless IPACM door on the controller
            using (IDataServiceCollection dsc = ClientServerConnection.Instance.FindCollection(typeof(iStarBoard), whereClause,
                whereParams, null, CollectionOptions.NoContainer) as IDataServiceCollection)
            {
                if (dsc != null && dsc.Count > 0)
                {
                    // Must run first, because it may fill BoardID from the in-reader before the
                    // BoardID test below.
                    CheckConfiguredReaderForExistingDoors();
                    // An unset BoardID (int.MinValue) or 0 skips the one-door-per-board check.
                    if (BoardID > 0)
                    {
                        // Do we already have a door on this board?
                        using (IDataServiceCollection doorDsc = ClientServerConnection.Instance.FindCollection(typeof(Door), "ControllerID =? and BoardID =? and (BoardType = ? or BoardType = ? or BoardType = ? or BoardType = ?)",
                            ControllerID, BoardID, (int)BoardTypes.Ultra24IPACM, (int)BoardTypes.WirelessUltra24IPACM, (int)BoardTypes.IpAcmColumbineWireless, (int)BoardTypes.IpAcmColumbine) as IDataServiceCollection)
                        {
                            bool foundOne = false;
                            iStarDoor foundIpacmDoor = null;

                            if (doorDsc != null && doorDsc.Count >= 1)
                            {
                                // Only the first door for which IsIPACMDoor is true is compared;
                                // any later IPACM doors in the collection are not examined.
                                foreach (iStarDoor door in doorDsc)
                                {
                                    if (door.IsIPACMDoor())
                                    {
                                        foundOne = true;
                                        foundIpacmDoor = door;
                                        break;
                                    }
                                }

                                // If it is an IPACM Door and it is not one of the existing IPACM Doors reject it
                                if (foundOne && !MatchesIPACMDoor(foundIpacmDoor))
                                {
                                    var ex = new DataServiceException("NoMorethan1IPACMDoorForThisIPACMBoard", typeof(iStarDoor));
                                    ex.ReasonCode = DataServiceLayerExceptionCode.FailureValidatingObjectMember;

                                    throw ex;
                                }
                            }
                        }
                    }
                }
            }
        }

        #region IMonitorInputListProvider methods

        /// <summary>
        /// Always reports that the door manages its own cause lists.
        /// </summary>
        public bool CauseListManagedByDevice
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The listId match is exact and case-sensitive. "ModeStatus" yields the string "2", and
        /// any other id, including null, yields an empty string.
        /// </summary>
        public string GetDefaultCauseListValue(string listId)
        {
            string result = string.Empty;

            if(listId == "ModeStatus")
            {
                result = 2.ToString();
            }

            return result;
        }

        #endregion

        #region IDoor methods

        /// <summary>
        /// Returns false when there is no door switch (ID below 1) and no DSM side A or side B
        /// monitoring inputs. With a door switch, it returns false only if the system is known to
        /// have Aperio or Schlage devices and the switch itself is an Aperio or PIM485 device; an
        /// unknown flag (null) counts as none. Every other path returns true, including the IPACM
        /// test. For example, DoorSwitchID 0 with one side A input gives true.
        /// </summary>
        public bool IsSupportRTEFunctions()
        {
            if (DoorSwitchID < 1 && NumMonitoringInputsByType(InputTypes.DoorSideACircuit) == 0 && NumMonitoringInputsByType(InputTypes.DoorSideBCircuit) == 0)
            {
                return false;
            }

            //If door switch, AND door switch device is present, AND aperio/pim485 both present, then return false//
            if (DoorSwitchID > 0)
            {
                if (DoesSystemHaveAperioOrSchlageDevices.HasValue)
                {
                    if (DoesSystemHaveAperioOrSchlageDevices.Value)
                    {
                        if (IsAperioDevice(DoorSwitchObjectKey) || IsPIM485Device(DoorSwitchObjectKey))
                        {
                            return false;
                        }
                    }
                }
            }

            if (DataUtilities.IsSupportedInVersion(typeof(iStarUltraIPACMBoard)) && DoorSwitchID > 0)
            {
                if (IsIPACMDevice(DoorSwitchObjectKey))
                    return true;
            }

            return true;           
        }

        /// <summary>
        /// Follows the same decision as IsSupportRTEFunctions. For example, DoorSwitchID 0 with no
        /// DSM inputs gives false, while a door switch that is not an Aperio or PIM485 device gives
        /// true.
        /// </summary>
        public bool IsSupportDoorForcedAlarms()
        {
            if (DoorSwitchID < 1 && NumMonitoringInputsByType(InputTypes.DoorSideACircuit) == 0 && NumMonitoringInputsByType(InputTypes.DoorSideBCircuit) == 0)
            {
                return false;
            }

            //If door switch, AND door switch device is present, AND aperio/pim485 both present, then return false//
            if (DoorSwitchID > 0)
            {
                if (DoesSystemHaveAperioOrSchlageDevices.HasValue)
                {
                    if (DoesSystemHaveAperioOrSchlageDevices.Value)
                    {
                        if (IsAperioDevice(DoorSwitchObjectKey) || IsPIM485Device(DoorSwitchObjectKey))
                        {
                            return false;
                        }
                    }
                }
            }

            if (DataUtilities.IsSupportedInVersion(typeof(iStarUltraIPACMBoard)) && DoorSwitchID > 0)
            {
                if (IsIPACMDevice(DoorSwitchObjectKey))
                    return true;
            }

            return true;
        }

        /// <summary>
        /// Returns true when a door switch exists together with at least one side A input, or when
        /// either side has two or more inputs. Failing that, it returns true only if the version
        /// supports the Ultra IPACM board and the door switch is an IPACM device. For example,
        /// DoorSwitchID 0 with one side A and one side B input gives counts of 1 and 1, and the
        /// result is false.
        /// </summary>
        public bool IsSupportDSMTamperAlarms()
        {
            int monitoringInputCount = NumMonitoringInputsByType(InputTypes.DoorSideACircuit);
            int monitoringInput2Count = NumMonitoringInputsByType(InputTypes.DoorSideBCircuit);

            //If door switch, OR 2 or more DSM A, OR 2 or more DSM B are present, then return true//
            if ((DoorSwitchID > 0 && monitoringInputCount > 0) || monitoringInputCount > 1 || monitoringInput2Count > 1)
            {
                return true;
            }

            //If door switch, AND door switch device is present, AND main board version is greater than required, and the door switch is on IPACM Board, then return true//
            if (DataUtilities.IsSupportedInVersion(typeof(iStarUltraIPACMBoard)) && DoorSwitchID > 0)
            {
                if(IsIPACMDevice(DoorSwitchObjectKey))
                    return true;
            }

            return false;
        }

        #endregion
    }
}
