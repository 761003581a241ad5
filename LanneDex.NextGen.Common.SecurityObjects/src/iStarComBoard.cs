/*
 * Models an iSTAR communications board, an RS-485 port board that belongs to an iSTAR controller
 * and owns input, output, PIM485 and Aperio hub boards plus readers. Initialize gives new boards
 * RS-485 defaults, and for stored boards it can fill Container with their children from the data
 * service. Validate then walks that Container before saving. It fixes up reader types and board
 * type, and enforces the OSDP address, Aperio hub, Aperio reader and baud-rate rules.
 * HowManyReadersAllowed derives a reader limit from the protocol and parent board type.
 * ObjectAuditInfo rewrites the journal entry so it is filed under the owning controller, with the
 * board kept as the secondary object.
 */
namespace LanneDex.NextGen.Common.SecurityObjects
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using System.Security.AccessControl;
    using System.Security.Principal;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.LogMessageFormats;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;

    /// <summary>
    /// iStarComBoard class
    /// </summary>
    [Serializable]
    [Guid("AEEE3625-495C-4b28-B2BD-05BBE688D844")]
    [ClassDescription(typeof(iStarComBoard), "iStarComBoardDescription")]
    [global::System.CLSCompliant(false)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.iStarInputBoard", "ObjectID,ClassType", "ParentID,ParentClassType", 35, ChildOrder = 1)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.iStarOutputBoard", "ObjectID,ClassType", "ParentID,ParentClassType", 36, ChildOrder = 2)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.iStarReader", "ObjectID,ClassType", "BoardID,BoardClassType", 37, ChildOrder = 3)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.iStarPIM485Board", "ObjectID,ClassType", "ParentID,ParentClassType", 38, ChildOrder = 4)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.iStarAperioHubBoard", "ObjectID,ClassType", "ParentID,ParentClassType", 39, ChildOrder = 5)]
    [LookUpID("HwParentObjectKey", "ParentID", "ParentClassType", "ObjectID", "Name", false, new string[] { "LanneDex.NextGen.Common.SecurityObjects.iStarController" })]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [CanMonitor(false, AllowChildMonitoring = true)]
    public class iStarComBoard : iStarBoard
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="iStarComBoard"/> class.
        /// </summary>
        public iStarComBoard()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="iStarComBoard"/> class.
        /// </summary>
        /// <param name="objectID">Object ID used to initialize</param>
        public iStarComBoard(int objectID)
            : base(objectID)
        {
        }

        /// <summary>
        /// Gets or sets Baudrate property
        /// </summary>
        /// <remarks>Stored in database column index BAUDRATE</remarks>
        [PersistentProperty("Baudrate", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(iStarComBoard), "iStarComBoardBaudrateToolTipText")]
        [UserSelectable(UserSelectableParams.MustSpecifyViaSearch)]
        [Configurable(ConfigurableParams.DefaultConfigurable)]
        public virtual int Baudrate
        {
            get
            {
                // The indexer yields null when no value is stored, so the getter maps a missing
                // baud rate to 0 instead of failing on the unboxing cast.
                object baudrate = this["Baudrate"];

                return baudrate != null ? (int)baudrate : 0;
            }

            set
            {
                this["Baudrate"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the DataServiceObject this object is embedded in
        /// </summary>
        [PropertyCacheEnabled("ParentID,ParentClassType")]
        [UserSelectable(UserSelectableParams.CanSetViaGUI)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations", Justification = "Exception is not thrown in case of set.", Scope = "member", Target = "LanneDex.NextGen.Common.SecurityObjects.iStarComBoard.HwParentObjectKey.#set")]
        [Configurable(ConfigurableParams.ConfigurableWorksInVerificationMode)]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations", Justification = "Read only properties doesn't allow us to throw exception.", Scope = "member", Target = "LanneDex.NextGen.Common.SecurityObjects.iStarComBoard.HwParentObjectKey.#set")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DoNotPrintValue)]
        public override ObjectKey HwParentObjectKey
        {
            get
            {
                // A board with no ObjectKey yet is logged as id 0 so the trace call never
                // dereferences a null key.
                Utilities.XFFormattedTrace(iStarBoard.traceSwitch, TraceLevel.Verbose, "In iStarComBoard HwParentObjectKey get. {0}", this.ObjectKey == null ? 0 : this.ObjectKey.Values[0]);
                // Both halves of the key are needed. A cleared parent (ParentID 0) or a missing
                // class type reports no parent rather than a half-built key.
                if (this.ParentClassType == null || this.ParentID <= 0)
                {
                    return null;
                }

                return new ObjectKey(this.ParentClassType, this.ParentID);
            }

            set
            {
                // Clearing only sets ParentID to 0 and leaves ParentClassType as it was; the
                // getter still returns null because it checks ParentID <= 0.
                if (value == null)
                {
                    this.ParentID = 0;
                    return;
                }

                // The first key value is cast straight to int, so a key whose first value is not a
                // boxed int throws InvalidCastException here.
                this.ParentID = (int)value.Values[0];
                this.ParentClassType = value.ClassType;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this board holds PIM485 boards
        /// in its container.
        /// </summary>
        public bool HasPIMBoards
        {
            get
            {
                // Scans the whole loaded Container; it only sees children already added to it, for
                // example by Initialize with loadContainer true.
                bool hasPIM = false;
                foreach (object o in this.Container)
                {
                    if (o is iStarPIM485Board)
                    {
                        hasPIM = true;
                    }
                }

                return hasPIM;
            }
        }

        /// <summary>
        /// Gets or sets available protocols
        /// </summary>
        public iStarComBoardProtocol[] AvailableProtocols { get; set; }

        /// <summary>
        /// Initializes the board and optionally loads its child objects.
        /// </summary>
        /// <param name="loadContainer">Optional: For Child collection object joined in  </param>
        protected override void Initialize(bool loadContainer)
        {
            // Same null-key guard as the other traces, logging 0 for an unsaved board.
            Utilities.XFFormattedTrace(iStarBoard.traceSwitch, TraceLevel.Verbose, "In iStarComBoard.Initialize Id: {0} ; State: {1}", this.ObjectKey == null ? 0 : this.ObjectKey.Values[0], this.State.ToString());
            // A brand-new board has nothing stored to load, so it only gets its defaults: an
            // RS-485 readers board running plain RS-485. Validate may later change the board type.
            if (this.State == ObjectState.New)
            {
                this.BoardType = iSTARBoardTypes.ReadersBoardRs485;
                this.Protocol = iStarComBoardProtocol.Rs485;
            }
            else
            {
                // Children are only fetched when the caller asks for them; otherwise Container is
                // left as it is.
                if (loadContainer)
                {
                    //// Load iStarInputBoard
                    string predicate = "ParentID = ?";
                    // Input, output, PIM485 and Aperio hub boards are matched on ParentID alone,
                    // using this board's ObjectID and the same predicate for each query.
                    object[] parameters = new object[] { this.ObjectID };
                    // Each query's results are copied into Container and the collection is
                    // disposed straight after, so Container holds the only remaining references.
                    IDataServiceCollection iStarInputBoardCollection = ClientServerConnection.Instance.FindCollection(typeof(iStarInputBoard), predicate, parameters) as IDataServiceCollection;

                    foreach (IDataServiceObject currentItem in iStarInputBoardCollection)
                    {
                        this.Container.Add(currentItem);
                    }

                    iStarInputBoardCollection.Dispose();

                    //// Load iStarOutputBoard
                    parameters = new object[] { this.ObjectID };
                    // The parameter array is rebuilt before each query with the same single
                    // ObjectID value.
                    IDataServiceCollection iStarOutputBoardCollection = ClientServerConnection.Instance.FindCollection(typeof(iStarOutputBoard), predicate, parameters) as IDataServiceCollection;

                    foreach (IDataServiceObject currentItem in iStarOutputBoardCollection)
                    {
                        this.Container.Add(currentItem);
                    }

                    iStarOutputBoardCollection.Dispose();

                    //// Load PIMBoards
                    parameters = new object[] { this.ObjectID };
                    // PIM485 boards loaded here are what HasPIMBoards later detects.
                    IDataServiceCollection PIMCollection = ClientServerConnection.Instance.FindCollection(typeof(iStarPIM485Board), predicate, parameters) as IDataServiceCollection;

                    foreach (IDataServiceObject currentItem in PIMCollection)
                    {
                        this.Container.Add(currentItem);
                    }

                    PIMCollection.Dispose();

                    //// Load AperioBoard
                    parameters = new object[] { this.ObjectID };
                    // Aperio hub boards loaded here are counted against the per-port hub and
                    // Aperio reader limits in Validate.
                    IDataServiceCollection AperioCollection = ClientServerConnection.Instance.FindCollection(typeof(iStarAperioHubBoard), predicate, parameters) as IDataServiceCollection;

                    foreach (IDataServiceObject currentItem in AperioCollection)
                    {
                        this.Container.Add(currentItem);
                    }

                    AperioCollection.Dispose();

                    //// Load iStarReader - iStarReader has special parent ID'S to join with
                    parameters = new object[] { this.ObjectKey.Values[0], this.ObjectKey.ClassType.ToString() };
                    // Readers are joined on BoardID plus BoardClassType, matching this board's key
                    // value and class type name, because their link columns differ from the
                    // ParentID used above.
                    predicate = "BoardID = ? and BoardClassType = ?";
                    IDataServiceCollection iStarReaderCollection = ClientServerConnection.Instance.FindCollection(typeof(iStarReader), predicate, parameters) as IDataServiceCollection;

                    foreach (IDataServiceObject currentItem in iStarReaderCollection)
                    {
                        // Readers are added last, after all four board kinds, so Container order
                        // follows the query order here.
                        this.Container.Add(currentItem);
                    }

                    iStarReaderCollection.Dispose();
                }
            }
        }

        /// <summary>
        /// Validates the data before saving to the database
        /// </summary>
        /// <exception cref="DataServiceException">Thrown when validation fails</exception>
        protected override void Validate()
        {
            // Validation both normalises data (board type, name, reader types, controller links,
            // baud rate) and throws DataServiceException with RuleViolationException when a rule
            // fails.
            Utilities.XFFormattedTrace(iStarBoard.traceSwitch, TraceLevel.Verbose, "In iStarComBoard.Validate. Key {0}", this.ObjectKey == null ? 0 : this.ObjectKey.Values[0]);

            // disableOfflineMode can be set from the new board's aggregate here and then
            // overwritten by the parent check below; supportOfflineMode is only ever set for a new
            // board under an Ultra IP ACM aggregate.
            bool disableOfflineMode = false;
            bool supportOfflineMode = false;

            if (this.State == ObjectState.New)
            {
                // A new board must already be attached to an aggregate, since the board type and
                // name logic below read it.
                if (this.Aggregate == null)
                {
                    Utilities.XFTrace(iStarBoard.traceSwitch, TraceLevel.Error, "Aggregate not set for iSTAR Com board.");
                    DataServiceException ex = new DataServiceException("NullAggregate", this.ClassType);
                    ex.ReasonCode = DataServiceLayerExceptionCode.RuleViolationException;
                    throw ex;
                }

                // The base rules run here for new boards, before the type and name fix-ups, and
                // again at the end of this method.
                base.Validate();
                //// This may be an upgrade
                if (DataUtilities.IsSupportedInVersion(typeof(iStarUltraIPACMBoard)))
                {
                    if (this.Aggregate.GetType().Equals(typeof(iStarUltraIPACMBoard)))
                    {
                        iStarUltraIPACMBoard ipBoard = this.Aggregate as iStarUltraIPACMBoard;
                        if (ipBoard != null)
                        {
                            // Takes the aggregate's offline-mode setting. The OSDP address rule
                            // below only applies while this stays false.
                            disableOfflineMode = ipBoard.DisableOfflineMode;
                        }

                        this.BoardType = iSTARBoardTypes.UltraReadersBoardRs485;
                        // Only a new board under an Ultra IP ACM aggregate enables the OSDP
                        // offline-mode address check below.
                        supportOfflineMode = true;
                    }
                    else if (this.Aggregate.GetType().Equals(typeof(iStarUltraACMBoard)))
                    {
                        this.BoardType = iSTARBoardTypes.UltraReadersBoardRs485;
                    }
                }
                else
                {
                    if (this.Aggregate.GetType().Equals(typeof(iStarUltraACMBoard)))
                    {
                        this.BoardType = iSTARBoardTypes.UltraReadersBoardRs485;
                    }
                }

                if (this.Name == null || this.Name == string.Empty)
                {
                    // A missing name is built from the resource text, the slot index and the
                    // parent's name. For example, slot 2 under a parent named "North" gives the
                    // resource text, then "2 North".
                    this.Name = string.Format("{0}{1} {2}", Properties.Resources.iStarComBoard, this.SlotIndex, this.Parent.Property["Name"]);
                }
            }

            // The partition is copied from the aggregate on every save, not only for new boards.
            this.SetPartitionToAggregatePartition();

            iStarUltraIPACMBoard parentIPBoard = this.Parent as iStarUltraIPACMBoard;
            if (parentIPBoard != null)
            {
                // When the direct parent is an Ultra IP ACM board, its setting wins over the
                // aggregate's, for new and existing boards alike.
                disableOfflineMode = parentIPBoard.DisableOfflineMode;
            }

            // These counters are kept across the whole Container. The Aperio limits apply per
            // board (per RS-485 port), not per hub.
            int aperioReaders = 0;
            int aperio = 0;
            int osdpCount = 0;
            var osdpAddresses = new List<int>();

            for (int i = 0; i < this.Container.Count; i++)
            {
                if (this.Container[i] is iStarReader)
                {
                    iStarReader reader = this.Container[i] as iStarReader;
                    if (reader.MarkForDeletion == false)
                    {
                        // Counts every reader not marked for deletion, whatever its type or
                        // protocol.
                        osdpCount++;
                    }

                    if (reader.State == ObjectState.New)
                    {
                        // New readers inherit this board's controller so they are linked before
                        // they are saved.
                        reader.Controller = this.Controller;
                    }

                    // A reader still typed OSDP is re-typed from the board protocol: AperioRs485
                    // gives Aperio, AperioDirectRs485 gives AperioDirect, and any other protocol,
                    // OsdpRs485 included, gives Wiegand.
                    if (reader.ReaderType == ReaderTypes.Osdp)
                    {
                        switch (this.Protocol)
                        {
                            case iStarComBoardProtocol.AperioRs485:
                                reader.ReaderType = ReaderTypes.Aperio;
                                break;

                            case iStarComBoardProtocol.AperioDirectRs485:
                                reader.ReaderType = ReaderTypes.AperioDirect;
                                break;

                            default:
                                reader.ReaderType = ReaderTypes.Wiegand;
                                break;
                        }
                    }

                    if (this.Protocol == iStarComBoardProtocol.OsdpRs485)
                    {
                        // With offline mode supported and not disabled, every reader on an OSDP
                        // port must use address 0; any other address throws
                        // InvalidAddressReaderOSDP.
                        if (supportOfflineMode && reader.Address != 0 && !disableOfflineMode) 
                        {
                            DataServiceException ex = new DataServiceException("InvalidAddressReaderOSDP", this.ClassType);
                            ex.ReasonCode = DataServiceLayerExceptionCode.RuleViolationException;

                            throw ex;
                        }

                        // Addresses must be unique across all readers in Container, including
                        // those marked for deletion. For example, addresses 0, 1, 1 throw on the
                        // third reader.
                        if (osdpAddresses.Contains(reader.Address))
                        {
                            DataServiceException ex = new DataServiceException("UniquenessAddressReaderOSDP", this.ClassType);
                            ex.ReasonCode = DataServiceLayerExceptionCode.RuleViolationException;

                            throw ex;
                        }

                        osdpAddresses.Add(reader.Address);
                    }
                }
                else if (this.Container[i] is iStarAperioHubBoard)
                {
                    iStarAperioHubBoard hubBoard = this.Container[i] as iStarAperioHubBoard;

                    if (hubBoard.MarkForDeletion == false)
                    {
                        aperio++;
                    }

                    // The check runs after each hub, so the sixteenth hub not marked for deletion
                    // throws. At most 15 hubs per port pass.
                    if (aperio > 15)
                    {
                        DataServiceException ex = new DataServiceException("TooManyAperioHubBoardsPerrs485Port", this.ClassType);
                        ex.ReasonCode = DataServiceLayerExceptionCode.RuleViolationException;

                        throw ex;
                    }

                    foreach (IDataServiceObject hubBoardReader in hubBoard.Container)
                    {
                        // Only Aperio readers not marked for deletion count, and they are totalled
                        // across all hubs on this board, including readers of a hub that is itself
                        // marked for deletion.
                        if (hubBoardReader is iSTARAperioReader && hubBoardReader.MarkForDeletion == false)
                        {
                            aperioReaders++;

                            // Up to 16 Aperio readers per port pass; the seventeenth across all
                            // hubs throws.
                            if (aperioReaders > 16)
                            {
                                DataServiceException ex = new DataServiceException("TooManyAperioReadersPerrs485Port", this.ClassType);
                                ex.ReasonCode = DataServiceLayerExceptionCode.RuleViolationException;

                                throw ex;
                            }
                        }
                    }
                }
            }

            if (osdpCount > this.HowManyReadersAllowed())
            {
                DataServiceException ex = new DataServiceException("TooManyReadersForiSTARComBoard", this.ClassType);
                ex.ReasonCode = DataServiceLayerExceptionCode.RuleViolationException;
            }

            // Baud rate is checked after the reader loop, so reader and hub rule failures are
            // reported first.
            this.ValidateBaudrate();

            // The final base pass runs after all of this class's fix-ups, so base rules see the
            // normalised values.
            base.Validate();
        }

        /// <summary>
        /// Validates the baud rate of an OSDP board and clears it for other protocols
        /// </summary>
        private void ValidateBaudrate()
        {
            // Only OSDP ports keep a baud rate. Every other protocol has it reset to 0, so a stale
            // value never persists.
            if (this.Protocol != iStarComBoardProtocol.OsdpRs485)
            {
                this.Baudrate = 0;
                return;
            }

            // An OSDP port must use 9600, 38400 or 115200. The default 0 fails, so an OSDP board
            // needs its baud rate set explicitly.
            if (this.Baudrate != 9600 && this.Baudrate != 38400 && this.Baudrate != 115200)
            {
                DataServiceException ex = new DataServiceException("BadBaudRate", this.ClassType);
                ex.ReasonCode = DataServiceLayerExceptionCode.RuleViolationException;
                throw ex;
            }
        }

        /// <summary>
        /// Default audit info formatting
        /// </summary>
        /// <param name="messageType">The type of operation taking place on this record</param>
        /// <param name="args">Properties and their values</param>
        /// <param name="noAuditDetailList">Properties which should not be audited</param>
        /// <param name="auditProperties">Properties and their configured names used by lookup id resolution</param>
        /// <param name="enableFieldAudit">Whether field level audit is enabled/disabled</param>
        /// <param name="enableNoDetailAudit">Whether NoDetailAudit is enabled/disabled</param>
        /// <param name="reserved">For future use</param>
        /// <returns>an object[] per JournalFormatObjects.xml specs or returns null if auditing is not required.  Return null if not required</returns>
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // Id-to-name conversion only runs for field-level audits of ObjectChanged messages
            // that have both property args and lookup names; args is replaced by reference before
            // the base call sees it.
            if (enableFieldAudit && messageType.Equals("ObjectChanged") && args != null && auditProperties != null)
            {
                LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
            }

            object[] baseArray = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);

            // A null from the base means no audit is wanted, and nothing below changes that.
            if (baseArray == null)
            {
                return null;
            }

            // A board whose aggregate is being deleted writes no journal entry of its own.
            if (this.Aggregate != null && this.Aggregate.MarkForDeletion)
            {
                return null;
            }

            try
            {
                string objectName = string.Empty;
                ObjectKey iStarControllerKey = null;
                iStarController iStarController = null;
                int partitionId = 0;
                if (this.Aggregate != null)
                {
                    // Only an iStarController aggregate is used; any other aggregate type leaves
                    // the controller key null and the base array is returned unchanged.
                    iStarController = this.Aggregate as iStarController;
                }

                if (iStarController != null)
                {
                    objectName = iStarController.Name;
                    iStarControllerKey = iStarController.ObjectKey;
                    partitionId = iStarController.PartitionID;
                }

                // Without a saved controller with a non-empty name, the entry stays under the
                // board itself.
                if (iStarControllerKey == null || objectName.Length == 0)
                {
                    return baseArray;
                }

                // The board's own name, class type, guid and partition are moved into the
                // secondary-object slots before the primary slots are overwritten; the order
                // matters, since the writes below replace the originals.
                baseArray[16] = baseArray[13];      /// Copy object name
                baseArray[14] = baseArray[11];      /// Copy ClassType
                baseArray[15] = baseArray[12];      /// Copy guid

                baseArray[20] = baseArray[19];      /// Copy partition

                // The primary object becomes the controller, so the journal entry is filed under
                // it.
                baseArray[11] = iStarControllerKey.ClassType.FullName;                  /// ClassType
                baseArray[12] = iStarControllerKey.Guid;            /// Guid
                baseArray[13] = objectName;

                // A controller partition of 0 or less keeps the board's partition values in the
                // primary partition slots.
                if (partitionId > 0)
                {
                    baseArray[19] = partitionId;        /// Partition
                    baseArray[18] = partitionId;        /// Aggregate partition
                }

                // The journal format depends on whether the board had a name to show as the
                // secondary object; slot 16 is cast to string, so it must hold a string or null.
                if (baseArray[16] != null && ((string)baseArray[16]).Length > 0)
                {
                    baseArray[5] = JournalFormatObjects.FormatId(messageType, 1000100);
                }
                else
                {
                    baseArray[5] = JournalFormatObjects.FormatId(messageType, 1000101);
                }

                // The slot at index 9 is cleared to an empty guid on every rewritten entry.
                baseArray[9] = Guid.Empty;
            }
            catch (DataServiceException)
            {
                // On a data service failure the base is called again and its result returned,
                // rather than the partly rewritten array.
                return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
            }
            catch (System.Xml.XmlException)
            {
                // XML, invalid-operation and argument errors (including ArgumentException
                // subclasses) suppress the audit entry entirely by returning null.
                return null;
            }
            catch (System.InvalidOperationException)
            {
                return null;
            }
            catch (ArgumentException)
            {
                return null;
            }

            return baseArray;
        }

        /// <summary>
        /// Gets or sets a value indicating whether DisableOfflineMode is enabled
        /// </summary>
        [PersistentProperty("DisableOfflineMode", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(iStarBoard), "iStarBoardDisableOfflineModeToolTipText")]
        [UserSelectable(UserSelectableParams.CanSetViaGUI)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [Configurable(ConfigurableParams.ConfigurableAndPrintableJournalEnabled)]
        public override bool DisableOfflineMode
        {
            get
            {
                // Storage is left to the base; the override only adds the persistence, tooltip, UI
                // and journal attributes for this class. Validate reads this value on an Ultra IP
                // ACM board.
                return base.DisableOfflineMode;
            }

            set
            {
                base.DisableOfflineMode = value;
            }
        }

        /// <summary>
        /// Gets or sets the MACAddress of the Fixed Function Board
        /// </summary>
        /// <remarks>Stored in database column index MACADDRESS</remarks>
        [PersistentProperty("MACAddress", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(iStarBoard), "iStarBoardMACAddressToolTipText")]
        [UserSelectable(UserSelectableParams.CanSetViaGUI)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [Configurable(ConfigurableParams.ConfigurableAndPrintableJournalEnabled)]
        public override string MACAddress
        {
            get
            {
                // Same pattern as DisableOfflineMode: the base value is used as is, with
                // attributes redeclared for this class.
                return base.MACAddress;
            }

            set
            {
                base.MACAddress = value;
            }
        }

        /// <summary>
        /// Gets or sets the IPAddress of the Fixed Function Board
        /// </summary>
        /// <remarks>Stored in database column index IPADDRESS</remarks>
        [PersistentProperty("IPAddress", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(iStarBoard), "iStarBoardIPAddressToolTipText")]
        [UserSelectable(UserSelectableParams.CanSetViaGUI)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [Configurable(ConfigurableParams.ConfigurableAndPrintableJournalEnabled)]
        public override string IPAddress
        {
            get
            {
                // Unlike MACAddress, this reads the indexer directly rather than the base
                // property, and maps a missing value to an empty string instead of null.
                object address = this["IPAddress"];

                return address != null ? (string)address : string.Empty;
            }

            set
            {
                this["IPAddress"] = value;
            }
        }

        /// <summary>
        /// Gets the number of readers allowed on an iStarComboard,
        /// depending on its protocol and the board it belongs to
        /// </summary>
        /// <returns>The number of readers allowed</returns>
        public int HowManyReadersAllowed()
        {
            // Any protocol or board combination not matched below allows 0 readers.
            int allowed = 0;

            switch (this.Protocol)
            {
                case iStarComBoardProtocol.OsdpRs485:
                case iStarComBoardProtocol.AperioDirectRs485:
                    // OSDP and direct Aperio ports take a single reader.
                    allowed = 1;
                    break;

                case iStarComBoardProtocol.Rs485:
                    // A saved board decides from its parent's class type name; a new board decides
                    // from its parent's or its own BoardType instead.
                    if (this.State != ObjectState.New)
                    {
                        // Ultra IP ACM parents allow 2 and Ultra ACM parents 8; any other saved
                        // parent allows 0.
                        if (this.Parent.ObjectKey != null && this.Parent.ObjectKey.ClassType.FullName == typeof(iStarUltraIPACMBoard).FullName)
                        {
                            allowed = 2;
                        }
                        else if (this.Parent.ObjectKey != null && this.Parent.ObjectKey.ClassType.FullName == typeof(iStarUltraACMBoard).FullName)
                        {
                            allowed = 8;
                        }
                    }
                    else if (this.Parent is iStarBoard)
                    {
                        // For a new board under a board, ACM and expansion ACM types allow 8, FF
                        // and SFF types allow 2, and others 0.
                        switch (((iStarBoard)this.Parent).BoardType)
                        {
                            case iSTARBoardTypes.AcmBoard:
                            case iSTARBoardTypes.ExpAcmBoard:
                                allowed = 8;
                                break;
                            case iSTARBoardTypes.FfBoard:
                            case iSTARBoardTypes.SFfBoard:
                                allowed = 2;
                                break;
                        }
                    }
                    else
                    {
                        // With no board parent, this board's own BoardType is used with the same
                        // mapping. After Initialize that type is the RS-485 readers board, which
                        // maps to 0.
                        switch (this.BoardType)
                        {
                            case iSTARBoardTypes.AcmBoard:
                            case iSTARBoardTypes.ExpAcmBoard:
                                allowed = 8;
                                break;
                            case iSTARBoardTypes.FfBoard:
                            case iSTARBoardTypes.SFfBoard:
                                allowed = 2;
                                break;
                        }
                    }

                    break;

                case iStarComBoardProtocol.OsdpPimRs485:
                    // PIM OSDP ports allow 8 only under an Ultra ACM parent or when this board's
                    // type is AcmBoard; otherwise 0.
                    if ((this.Parent.ObjectKey != null && this.Parent.ObjectKey.ClassType.FullName == typeof(iStarUltraACMBoard).FullName) || this.BoardType == iSTARBoardTypes.AcmBoard)
                    {
                        allowed = 8;
                    }

                    break;

                case iStarComBoardProtocol.AperioRs485:
                    // A hub-based Aperio port allows 2 readers directly on the board; hub readers
                    // are limited separately in Validate.
                    allowed = 2;
                    break;

                case iStarComBoardProtocol.Unknown:
                    break;
            }

            return allowed;
        }
    }
}
