/*
 * Fills an iStar controller's Container with its child objects, checks that an operator may move
 * the controller and its children between partitions, copies controller settings onto another
 * controller object, sets up new or loaded controllers, and validates them. Initialize either
 * gives a new controller default statuses and four boards or loads boards and action items for a
 * stored one. LoadContainerWithChildren and ValidateChangePartition query the data service by
 * controller ID, and some of those queries also match a class type string naming iStarController.
 * The Container is state shared by these methods: LoadContainerWithChildren clears it, while the
 * others only add to it. Validate skips templates, runs the common and communication checks, and
 * then passes control to one type-specific check chosen by ControllerType.
 */
using System;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using TraceLevel = System.Diagnostics.TraceLevel;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    public partial class iStarController:Controller, IiStarController
    {
        #region methods

        #region LoadContainerWithChildren
        /// <summary>
        /// Rebuilds the Container from the database, with each flag switching on one group of
        /// queries. Boards are fetched once and filtered by subtype, so with only
        /// loadGCandACMBoards set, an iStarInputBoard in the result is skipped. A board that
        /// matches neither pair of types is never added.
        /// </summary>
        public void LoadContainerWithChildren(bool loadGCandACMBoards, bool loadInputOutputBoards, bool loadInputsOutputsReaders, bool loadDoorsAndElevators)
        {
            // Clearing first means each call replaces the earlier contents instead of adding to
            // them.
            Container.Clear();
            string whereClause = "ControllerId = ?";
            object[] parameters = { ObjectID };
            parameters = new object[] { this.ObjectID };

            // The as cast gives null when the result is not an IDataServiceCollection, which is
            // why the null check follows.
            IDataServiceCollection boards = ClientServerConnection.Instance.FindCollection(typeof(iStarBoard), whereClause, parameters) as IDataServiceCollection;

            if (boards != null)
            {
                foreach (IDataServiceObject dsObject in boards)
                {
                    // The two flags are tested separately for each board, so setting both loads
                    // all four board kinds in a single pass.
                    if (loadInputOutputBoards)
                    {
                        if (dsObject is iStarInputBoard || dsObject is iStarOutputBoard)
                            Container.Add(dsObject);
                    }
                    if (loadGCandACMBoards)
                    {
                        if (dsObject is iStarGCBoard || dsObject is iStarACMBoard)
                            Container.Add(dsObject);
                    }
                }
            }
            if (loadInputsOutputsReaders)
            {
                parameters = new object[] { this.ObjectID};
                whereClause = "ControllerId = ? ";

                // Readers and inputs are matched on ControllerId alone and share the parameters
                // built just above.
                IDataServiceCollection readers = ClientServerConnection.Instance.FindCollection(typeof(iStarReader), whereClause, parameters) as IDataServiceCollection;
                
                if (readers != null)
                {
                    foreach (IDataServiceObject dsObject in readers)
                    {
                        Container.Add(dsObject);
                    }
                    readers.Dispose();
                }

                IDataServiceCollection inputs = ClientServerConnection.Instance.FindCollection(typeof(iStarInput), whereClause, parameters) as IDataServiceCollection;

                if (inputs != null)
                {
                    foreach (IDataServiceObject dsObject in inputs)
                    {
                        Container.Add(dsObject);
                    }
                    inputs.Dispose();
                }

                // Outputs, unlike readers and inputs, must also match ControllerClassType, which
                // is the namespace-qualified name that typeof(iStarController).ToString() returns.
                whereClause = "ControllerID = ? AND ControllerClassType = ?";
                parameters = new object[] { this.ObjectID, typeof(iStarController).ToString() };
                IDataServiceCollection outputs = ClientServerConnection.Instance.FindCollection(typeof(Output), whereClause, parameters) as IDataServiceCollection;

                if (outputs != null)
                {
                    foreach (IDataServiceObject dsObject in outputs)
                    {
                        Container.Add(dsObject);
                    }
                    outputs.Dispose();
                }
            }

            if (loadDoorsAndElevators)
            {
                whereClause = "ControllerID = ? AND ControllerClassType = ?";
                parameters = new object[] { this.ObjectID, typeof(iStarController).ToString() };
                // The foreach below casts each element to Door, so an element of any other type
                // would throw InvalidCastException.
                DataServiceCollection doors = ClientServerConnection.Instance.FindCollection(typeof(Door), whereClause, parameters) as DataServiceCollection;

                if (doors != null)
                {
                    foreach (Door dsObject in doors)
                    {
                        Container.Add(dsObject);
                    }
                    doors.Dispose();
                }

                whereClause = "ControllerID = ? AND ControllerClassType = ?";
                parameters = new object[] { this.ObjectID, typeof(iStarController).ToString() };
                // Elevators use the same two-part filter as doors, and each element is cast to
                // Elevator in the loop.
                DataServiceCollection elevators = ClientServerConnection.Instance.FindCollection(typeof(Elevator), whereClause, parameters) as DataServiceCollection;

                if (elevators != null)
                {
                    foreach (Elevator dsObject in elevators)
                    {
                        Container.Add(dsObject);
                    }
                    elevators.Dispose();
                }

            }
        }
        #endregion (LoadContainerWithChildren)
        #endregion (finctions)

        #region partition functions
        /// <summary>
        /// Works in two privilege passes before moving any children. First the operator needs edit
        /// rights for all nine child types in the old partition. Then the controller's doors,
        /// elevators, intrusion zones and boards are fetched, and the operator needs rights in the
        /// new partition for six types always and for the other three only when such children
        /// exist. For example, a controller with no elevators passes even when the operator has no
        /// Elevator rights in the new partition. A failed check throws a DataServiceException with
        /// ReasonCode ValidationFailed.
        /// </summary>
        public void ValidateChangePartition(IDataServiceObject currentOperator, int oldPartitionID, int newPartitionID)
        {
            string executor = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor";
            bool canDo = false;
            DataServiceCollection elevators = null;
            DataServiceCollection doors = null;
            DataServiceCollection boards = null;
            DataServiceCollection intrusionzones = null;
            string whereClause = "ControllerID = ? AND ControllerClassType = ?";
            // This initial array is replaced before any query or exception uses it.
            object[] parameters = {ClassType.Name};
            // With a null operator, both checks and all four queries are skipped, so every
            // collection passed to the final steps stays null.
            if (currentOperator != null)
            {
                // currentOperator must be an Operator, because the as cast otherwise yields null
                // and the CanDoType call throws NullReferenceException.
                canDo = (currentOperator as Operator).CanDoType(executor, typeof(iStarACMBoard).ToString(), oldPartitionID);
                // Each later check runs only while the earlier ones passed, so the first denied
                // type decides the result.
                if (canDo)
                    canDo = (currentOperator as Operator).CanDoType(executor, typeof(iStarInputBoard).ToString(), oldPartitionID);
                if (canDo)
                    canDo = (currentOperator as Operator).CanDoType(executor, typeof(iStarOutputBoard).ToString(), oldPartitionID);
                if (canDo)
                    canDo = (currentOperator as Operator).CanDoType(executor, typeof(iStarReader).ToString(), oldPartitionID);
                if (canDo)
                    canDo = (currentOperator as Operator).CanDoType(executor, typeof(iStarInput).ToString(), oldPartitionID);
                if (canDo)
                    canDo = (currentOperator as Operator).CanDoType(executor, typeof(Output).ToString(), oldPartitionID);
                if (canDo)
                    canDo = (currentOperator as Operator).CanDoType(executor, typeof(Elevator).ToString(), oldPartitionID);
                if (canDo)
                    canDo = (currentOperator as Operator).CanDoType(executor, typeof(iStarDoor).ToString(), oldPartitionID);
                if (canDo)
                    canDo = (currentOperator as Operator).CanDoType(executor, typeof(iStarIntrusionZone).ToString(), oldPartitionID);

                if (!canDo)
                {
                    parameters = new object[] { ClassType.Name };
                    // The message key names the old partition, so a caller can tell this failure
                    // apart from the one for the new partition.
                    DataServiceException dsEx = new DataServiceException("NoPrivToChangeFromPartition", ClassType, parameters);
                    dsEx.ReasonCode = DataServiceLayerExceptionCode.ValidationFailed;
                    throw dsEx;
                }

                // Doors, elevators and intrusion zones are fetched with the controller ID plus the
                // iStarController type name, and that parameter array is reused for the board
                // query.
                parameters = new object[] { this.ObjectID, typeof(iStarController).ToString() };
                doors = ClientServerConnection.Instance.FindCollection(typeof(Door), whereClause, parameters) as DataServiceCollection;
                elevators = ClientServerConnection.Instance.FindCollection(typeof(Elevator), whereClause, parameters) as DataServiceCollection;
                intrusionzones = ClientServerConnection.Instance.FindCollection(typeof(iStarIntrusionZone), whereClause, parameters) as DataServiceCollection;

                // Boards match ParentClassType rather than ControllerClassType, and they take the
                // same two parameter values.
                whereClause = "ControllerID = ? AND ParentClassType = ?";
                boards = ClientServerConnection.Instance.FindCollection(typeof(iStarBoard), whereClause, parameters) as DataServiceCollection;

                canDo = (currentOperator as Operator).CanDoType(executor, typeof(iStarACMBoard).ToString(), newPartitionID);
                if (canDo)
                    canDo = (currentOperator as Operator).CanDoType(executor, typeof(iStarInputBoard).ToString(), newPartitionID);
                if (canDo)
                    canDo = (currentOperator as Operator).CanDoType(executor, typeof(iStarOutputBoard).ToString(), newPartitionID);
                if (canDo)
                    canDo = (currentOperator as Operator).CanDoType(executor, typeof(iStarReader).ToString(), newPartitionID);
                if (canDo)
                    canDo = (currentOperator as Operator).CanDoType(executor, typeof(iStarInput).ToString(), newPartitionID);
                if (canDo)
                    canDo = (currentOperator as Operator).CanDoType(executor, typeof(Output).ToString(), newPartitionID);
                // The Count guards mean that a child type the controller does not have never needs
                // a privilege in the new partition.
                if (canDo && doors != null && doors.Count > 0)
                    canDo = (currentOperator as Operator).CanDoType(executor, typeof(iStarDoor).ToString(), newPartitionID);
                if (canDo && elevators != null && elevators.Count > 0)
                    canDo = (currentOperator as Operator).CanDoType(executor, typeof(Elevator).ToString(), newPartitionID);
                if (canDo && intrusionzones != null && intrusionzones.Count > 0)
                    canDo = (currentOperator as Operator).CanDoType(executor, typeof(iStarIntrusionZone).ToString(), newPartitionID);

                if (!canDo)
                {
                    parameters = new object[] { ClassType.Name };
                    DataServiceException dsEx = new DataServiceException("NoPrivToChangeToPartition", ClassType, parameters);
                    dsEx.ReasonCode = DataServiceLayerExceptionCode.ValidationFailed;
                    throw dsEx;
                }
            }

            // Doors are handed to AddToContainer without the new partition, whereas elevators,
            // boards and intrusion zones below are given newPartitionID.
            AddToContainer(doors);
            if (elevators != null)
            {
                // Each elevator is pointed back at this controller and moved to the new partition.
                // The Contains test stops one that is already in the Container from being added a
                // second time.
                foreach (IDataServiceObject dsObject in elevators)
                {
                    (dsObject as Elevator).Controller = this;
                    (dsObject as Elevator).PartitionID = newPartitionID;
                    if(!Container.Contains(dsObject))
                        Container.Add(dsObject);
                }
                elevators.Dispose();
            }
            // Boards and intrusion zones get the new partition through the same helper, which runs
            // after the elevator loop.
            UpdatePartitionAndAddToContainer(boards, newPartitionID);
            UpdatePartitionAndAddToContainer(intrusionzones, newPartitionID);
        }

        #endregion

        #region IDataServiceObject methods

        /// <summary>
        /// newObject must implement IiStarController, because otherwise copiedObject is null and
        /// the first assignment throws NullReferenceException. The copy covers network, display,
        /// maintenance, offline-mode and Bluetooth settings, as well as the state images.
        /// </summary>
        public override void CopyTo(IDataServiceObject newObject)
        {
            IiStarController copiedObject = newObject as IiStarController;

            copiedObject.IPAddress = this.IPAddress;
            copiedObject.IPAddress2 = this.IPAddress2;
           
            copiedObject.ControllerType = this.ControllerType;
            copiedObject.MACAddress = this.MACAddress;
            copiedObject.UseDHCP = this.UseDHCP;
            copiedObject.UseDHCP2 = this.UseDHCP2;
            copiedObject.PCMCIAUseDHCP = this.PCMCIAUseDHCP;
            copiedObject.PCMCIAInstalled = this.PCMCIAInstalled;
            copiedObject.PCMCIAIPAddress = this.PCMCIAIPAddress;
            copiedObject.PrimaryEthernet = this.PrimaryEthernet;

            copiedObject.TimeZone = this.TimeZone;
            copiedObject.Description = this.Description;
            copiedObject.Enabled = this.Enabled;

            copiedObject.PrimaryEthernet = this.PrimaryEthernet;
            copiedObject.FipsMode = this.FipsMode;
            copiedObject.ResistorConfig = this.ResistorConfig;

            copiedObject.ReaderSecurityKeyStatus = this.ReaderSecurityKeyStatus;
            copiedObject.EdgeModelStatus = this.EdgeModelStatus;
            copiedObject.RMLCDMessageSetID = this.RMLCDMessageSetID;
            copiedObject.LEDLCDPowerOff = this.LEDLCDPowerOff;
            copiedObject.OnBoardReaderLEDControl = this.OnBoardReaderLEDControl;

            copiedObject.MaintenanceMode = this.MaintenanceMode;

            copiedObject.DownloadCardWOClearance = this.DownloadCardWOClearance;
            copiedObject.OfflineModeNumberOfAdmittedCards = this.OfflineModeNumberOfAdmittedCards;
            // The personnel group is copied only when it is positive, so a source value of 0
            // leaves the target's existing value unchanged.
            if(this.OfflineModePersonnelGroupID > 0)
                copiedObject.OfflineModePersonnelGroupID = this.OfflineModePersonnelGroupID;
            copiedObject.OfflineModeWaitTime = this.OfflineModeWaitTime;
            copiedObject.OfflineModeDaysToKeepCredential = this.OfflineModeDaysToKeepCredential;

            copiedObject.BluetoothEnabled = this.BluetoothEnabled;
            copiedObject.AutomaticDoorUnlockControl = this.AutomaticDoorUnlockControl;


            // State images are copied last, after every scalar property has been set.
            ObjectUtils.CopyStateImages(this, copiedObject);

        }

        #region Initialize
        /// <summary>
        /// Saves the loadContainer flag in _loadContainer and then splits on State. A New
        /// controller gets zeroed memory statuses, Unknown communication statuses, default hardware
        /// settings and, when loading is requested, its default boards. A stored controller loads
        /// its boards and action items into the Container only when loadContainer is true.
        /// </summary>
        protected override void Initialize(bool loadContainer)
        {
            _loadContainer = loadContainer;

            // The trace writes 0 as the ID when there is no ObjectKey yet.
            Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Verbose, "In iStarController.Initialize; Id: {0}",
                            null == ObjectKey ? 0 : ObjectKey.Values[0]);

            if (this.State == ObjectState.New)
            {
                this.AvailableDatabaseRAMSizeStatus = 0;
                this.ProgramRAMSizeStatus = 0;
                this.DatabaseRAMSizeStatus = 0;
                this.RAMSizeStatus = 0;
                this.AvailableProgramRAMSizeStatus = 0;
                this.AvailableRAMSizeStatus = 0;

                this.OnlineStatus = OnlineStatus.Unknown;
                this.PrimaryCommunicationStatus = OnlineStatus.Unknown;
                this.SecondaryCommunicationStatus = OnlineStatus.Unknown;
                this.FirmwareVersionStatus = string.Empty;
                this.ControllerTypeStatus = iStarControllerType.iUnknown;
                this.ConnectionPathStatus = iStarConnType.Unknown;
                this.CommunicationStateStatus = iStarCommState.Unknown;
                this.CommunicationsPathStatus = iStarCommPath.Primary;
                this.CertificateSigningStatus = CertificateSigningRequest.None;
                this.ClusterID = 0;
                this.ResistorConfig = ResistorConfiguration.OnePointFourKEnd;
                this.ControllerType = ControllerTypes.iStarEX;
                // This assigns a fixed six-character prefix as the starting MAC address value.
                this.MACAddress = "0050F9";
                this.BluetoothEnabled = false;

                if (loadContainer)
                {
                    CreateObjectsForNewController();
                }
            }
            else
            {
                if (loadContainer)
                {
                    // Unlike LoadContainerWithChildren, this board query matches ParentId and
                    // ParentClassType, and it uses FullName for the type string.
                    string whereClause = "ParentId = ? AND ParentClassType = ?";
                    object[] parameters = { this.ObjectID, typeof(iStarController).FullName };
                    IDataServiceCollection boards = ClientServerConnection.Instance.FindCollection(typeof(iStarBoard), whereClause, parameters) as IDataServiceCollection;

                    foreach (IDataServiceObject dataServiceObject in boards)
                    {
                        Container.Add(dataServiceObject);
                    }
                    boards.Dispose();


                    whereClause = "SourceID = ? and SourceType = ?";
                    // The (int) unboxing requires the key's first value to be a boxed int, and
                    // SourceType is matched against the key's class type name.
                    parameters = new object[] { (int)ObjectKey.Values[0], ObjectKey.ClassType.FullName };
                    IDataServiceCollection dataservice = ClientServerConnection.Instance.FindCollection(typeof(ActionItem), whereClause, parameters) as IDataServiceCollection;

                    foreach (IDataServiceObject dataServiceObject in dataservice)
                    {
                        Container.Add(dataServiceObject);
                    }
                    dataservice.Dispose();
                }
            }
            
        }
        #endregion

        #region CreateObjectsForNewController
        /// <summary>
        /// Creates one GC board and three COM boards with SlotIndex 1, 2 and 3, and adds all four
        /// only to this controller's Container.
        /// </summary>
        private void CreateObjectsForNewController()
        {
            iStarGCBoard gcBoard = (iStarGCBoard)ClientServerConnection.Instance.CreateObject(typeof(iStarGCBoard));
            iStarComBoard slot1COM = (iStarComBoard)ClientServerConnection.Instance.CreateObject(typeof(iStarComBoard));
            iStarComBoard slot2COM = (iStarComBoard)ClientServerConnection.Instance.CreateObject(typeof(iStarComBoard));
            iStarComBoard slot3COM = (iStarComBoard)ClientServerConnection.Instance.CreateObject(typeof(iStarComBoard));
            slot1COM.SlotIndex = 1;
            slot2COM.SlotIndex = 2;
            slot3COM.SlotIndex = 3;

            this.Container.Add(gcBoard);
            this.Container.Add(slot1COM);
            this.Container.Add(slot2COM);
            this.Container.Add(slot3COM);
        }
        #endregion

        #region Validate
        /// <summary>
        /// Templates skip every check. Otherwise CommonValidation and the communication-mode checks
        /// run first, and then at most one type-specific check runs. For example, iStarCX goes to
        /// ValidateOriginaliStarTypes and iStarEDGEV goes to ValidateIstarVideo. A ControllerType
        /// found in none of the four lists gets only the first two checks.
        /// </summary>
        protected override void Validate(IDataServiceObject currentOperator)
        {
            Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Verbose, "In iStarController.Validate; ID: {0}",
                            null == ObjectKey ? 0 : ObjectKey.Values[0]);

            if (this.Template)
            {
                return;
            }

            CommonValidation();
            // This runs before the type-specific checks because, for a new controller, it may
            // change CommunicationMode.
            ValidateSetCommuncationMode();

            if (ControllerType == ControllerTypes.iStarEX ||
                ControllerType == ControllerTypes.iStarUltraLE ||
                ControllerType == ControllerTypes.iStarCX ||
                ControllerType == ControllerTypes.iStarPX ||
                ControllerType == ControllerTypes.iStarReXplus)
            {
                ValidateOriginaliStarTypes(currentOperator);
                return;
            }

            if (ControllerType == ControllerTypes.iStarEdge ||
                ControllerType == ControllerTypes.iStarUltra ||
                ControllerType == ControllerTypes.iStarEDGEE)
            {
                ValidateIstarUltra(currentOperator);
                return;
            }

            if (ControllerType == ControllerTypes.iStarEDGEV ||
                ControllerType == ControllerTypes.iStarEDGEEV)
            {
                ValidateIstarVideo(currentOperator);
                return;
            }

            if (ControllerType == ControllerTypes.iStarULE ||
                ControllerType == ControllerTypes.iStarDX)
            {
                ValidateiStarUltraLite(currentOperator);
            }
        }

        /// <summary>
        /// Only a New controller has its mode derived here, and an existing one keeps its stored
        /// mode. An Unknown mode first becomes IPV4, and a non-empty IPAddress then decides the
        /// final mode: IPV6 when IpType reports InterNetworkV6, and IPV4 for any other family. The
        /// two consistency checks run for every state.
        /// </summary>
        private void ValidateSetCommuncationMode()
        {
            if (this.State == ObjectState.New)
            {
                if (this.CommunicationMode == IPAddressFamily.Unknown)
                {
                    this.CommunicationMode = IPAddressFamily.IPV4;
                }
                if (!string.IsNullOrEmpty(this.IPAddress)) //If an ip is available, base the comm mode on it.
                {
                    if (IpType(this.IPAddress) == AddressFamily.InterNetworkV6)
                    {
                        this.CommunicationMode = IPAddressFamily.IPV6;
                    }
                    else
                    {
                        this.CommunicationMode = IPAddressFamily.IPV4;
                    }
                }
            }
            CheckConsistentStaticIPAddresses();
            CheckControllerMatchesAddressFamilyOfCluster();
        }


        /// <summary>
        /// The check applies only when both static addresses are non-empty, so leaving either one
        /// blank skips it. Both addresses must belong to the same family, and that family must
        /// equal CommunicationMode. For example, two IPv4 addresses with CommunicationMode set to
        /// IPV6 still throw MismatchedIPAddressFamilies.
        /// </summary>
        private void CheckConsistentStaticIPAddresses()
        {
            if (!string.IsNullOrEmpty(IPAddress) && !string.IsNullOrEmpty(IPAddress2))
            {
                if (IpType(IPAddress) != IpType(IPAddress2))
                {
                    DataServiceException ex = new DataServiceException("MismatchedIPAddressFamilies", typeof(iStarController));
                    ex.ReasonCode = DataServiceLayerExceptionCode.ValidationFailed;
                    throw ex;
                }

                // The same message key is used as for the mismatch above, so a caller cannot tell
                // from the key alone which of the two rules failed.
                if (IPAddressFamilyFromAddressFamily(IpType(IPAddress)) != CommunicationMode)
                {
                    DataServiceException ex = new DataServiceException("MismatchedIPAddressFamilies", typeof(iStarController));
                    ex.ReasonCode = DataServiceLayerExceptionCode.ValidationFailed;
                    throw ex;
                }
            }
        }
        #endregion

        #endregion
    }


}
