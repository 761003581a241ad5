/*
 * Models an Ultra ACM board that hangs under an iStar controller, either directly or through com
 * boards, and keeps its child boards, inputs, outputs and readers in Container. Initialize fills
 * Container from the data service for stored boards, and new boards only get their board type.
 * Validate then applies its checks in a fixed order: name, the controller link for new boards,
 * total reader count, then RM/Wiegand reader and expansion board limits found by recursive walks
 * over Container, and finally base validation, partition and the FAI relay display text. Status
 * and configuration properties read the object's indexer and return a default when the stored
 * value is null. Parent and Controller climb the Aggregate chain to reach the owning
 * iStarController.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.LogMessageFormats;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects.Properties;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// Represents a iStarUltraACMBoard within the iSTAR hardware system
    /// </summary>
    [
        Guid("82FE3026-2C5F-4C79-BFF5-830DD2A776C1"),
        ClassDescription(typeof(iStarUltraACMBoard), "iStarUltraACMBoardDescription"),
        CLSCompliant(false),
        ChildCollection("LanneDex.NextGen.Common.SecurityObjects.iStarComBoard", "ObjectID,ClassType", "ParentID,ParentClassType", (int)Children.iStarComBoards, ChildOrder = 1),
        ChildCollection("LanneDex.NextGen.Common.SecurityObjects.iStarInputBoard", "ObjectID,ClassType", "ParentID,ParentClassType", (int)Children.iStarInputBoards, ChildOrder = 2),
        ChildCollection("LanneDex.NextGen.Common.SecurityObjects.iStarOutputBoard", "ObjectID,ClassType", "ParentID,ParentClassType", (int)Children.iStarOutputBoards, ChildOrder = 3),
        ChildCollection("LanneDex.NextGen.Common.SecurityObjects.iStarInput", "ObjectID,ClassType", "BoardID,BoardClassType", (int)Children.Inputs, ChildOrder = 4),
        ChildCollection("LanneDex.NextGen.Common.SecurityObjects.Output", "ObjectID,ClassType", "BoardID,BoardClassType", (int)Children.Outputs, ChildOrder = 5),
        ChildCollection("LanneDex.NextGen.Common.SecurityObjects.iStarReader", "ObjectID,ClassType", "BoardID,BoardClassType", (int)Children.Readers, ChildOrder = 6),
        LookUpID("HwParentObjectKey", "ParentID", "ParentClassType", "ObjectID", "Name", false, new string[] { "LanneDex.NextGen.Common.SecurityObjects.iStarController" }),        
        DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects"),
        UserSelectable(MinimumSupportedVersion = "2.20.0.0")
    ]

    public class iStarUltraACMBoard : iStarBoard, IiStarUltraACMBoard
    {
        /// <summary>The board's child collections, in the order its ChildCollection attributes give them.</summary>
        public enum Children
        {
            /// <summary>
            /// Each value is the id passed to the matching ChildCollection attribute above, so
            /// renumbering a member changes which collection that id refers to there.
            /// </summary>
            iStarComBoards = 1,
            iStarInputBoards = 2,
            iStarOutputBoards = 3,
            Inputs = 4,
            Outputs = 5,
            Readers = 6,
        }

        #region Construction
        /// <summary>
        /// Constructor
        /// </summary>
        public iStarUltraACMBoard()
            : base()
        {
        }
        /// <summary>
        /// Constructor with just ObjectID
        /// </summary>
        /// <param name="objectID">The objectID to be used for constructing this object</param>
        public iStarUltraACMBoard(int objectID)
            : base(objectID)
        {
        }

        /// <summary>
        /// Initialize the object when loading data
        /// </summary>
        /// <param name="loadContainer">If true then optional sub objects are loaded</param>
        protected override void Initialize(bool loadContainer)
        {
            // ObjectKey can be null before the object has a key, so the trace logs 0 in that case
            // rather than reading Values[0].
            Utilities.XFFormattedTrace(traceSwitch, TraceLevel.Verbose, "In iStarUltraACMBoard.Initialize Id: {0} ; State: {1}",
                base.ObjectKey == null ? 0 : base.ObjectKey.Values[0],
                base.State.ToString());
                        
            // A new board has nothing stored to load, so only its board type is set, and loading
            // is skipped even when loadContainer is true.
            if (State == ObjectState.New)
            {
                BoardType = iSTARBoardTypes.Combo0; // ultra combo board;
                return;
            }

            if (loadContainer)
            {
                // The first query finds child boards of any iStarBoard type whose
                // ParentID/ParentClassType point at this board, the same link columns the first
                // three ChildCollection attributes use.
                string filter = "ParentID = ? AND ParentClassType = ?";
                object[] args = new object[] { ObjectID, typeof(iStarUltraACMBoard).FullName };
                IDataServiceCollection collection = ClientServerConnection.Instance.FindCollection(typeof(iStarBoard), filter, args) as IDataServiceCollection;
                foreach (IDataServiceObject comboBoard in collection)
                {
                    Container.Add(comboBoard);
                }
                // The collection is disposed only after every item has been added to Container.
                collection.Dispose();

                // filter and args are replaced here and then shared by the three queries below,
                // for inputs, outputs and readers, which link by BoardID/BoardClassType like the
                // last three ChildCollection attributes.
                args = new object[] { base.ObjectKey.Values[0], base.ObjectKey.ClassType.ToString() };
                filter = "BoardID = ? and BoardClassType = ?";
                
                IDataServiceCollection iStarInputs = ClientServerConnection.Instance.FindCollection(typeof(Input), filter, args) as IDataServiceCollection;
                foreach (IDataServiceObject input in iStarInputs)
                {
                    Container.Add(input);
                }
                iStarInputs.Dispose();

                IDataServiceCollection iStarOutputs = ClientServerConnection.Instance.FindCollection(typeof(Output), filter, args) as IDataServiceCollection;
                foreach (IDataServiceObject output in iStarOutputs)
                {
                    Container.Add(output);
                }
                iStarOutputs.Dispose();

                IDataServiceCollection iStarReaders = ClientServerConnection.Instance.FindCollection(typeof(iStarReader), filter, args) as IDataServiceCollection;
                foreach (IDataServiceObject reader in iStarReaders)
                {
                    Container.Add(reader);
                }
                iStarReaders.Dispose();
            }
        }

        #endregion

        #region Validation

        /// <summary>
        /// Validates the assigned properties of this board
        /// </summary>
        protected override void Validate()
        {
            // As in Initialize, a null ObjectKey is traced as 0.
            Utilities.XFFormattedTrace(traceSwitch, TraceLevel.Verbose, "In iStarUltraACMBoard.Validate. Key {0}", 
                base.ObjectKey == null ? 0 : base.ObjectKey.Values[0]);

            // A blank name fails before anything else, so a new board with no name never gets
            // ControllerID or ParentID set below.
            if (Name.Length == 0)
            {
                DataServiceException exception = new DataServiceException("iStarUltraACMBoardNameIsBlank", ClassType) { ReasonCode = DataServiceLayerExceptionCode.ValidationFailed };
                throw exception;
            }

            // For a new board the owner comes from Aggregate. Its first key value becomes
            // ControllerID and then ParentID, and ParentClassType is fixed to iStarController. A
            // new board with no Aggregate fails with NullAggregate.
            if (State == ObjectState.New)
            {
                if (Aggregate != null)
                    ControllerID = (int)(Aggregate.ObjectKey).Values[0];
                else
                {
                    Utilities.XFTrace(traceSwitch, TraceLevel.Error, "Aggregate not set for ACM board.");
                    DataServiceException exception = new DataServiceException("NullAggregate", ClassType) { ReasonCode = DataServiceLayerExceptionCode.ValidationFailed };
                    throw exception;
                }

                // initialize the Aggregate to avoid recursive defect.
                ParentID = ControllerID;
                ParentClassType = typeof(iStarController);

                // 9108 FAI Relays
                SetFAIRelaysDisplayStatus();
            }
            else if (Aggregate == null)
            {
                // validate the total number of readers. The subordinate readers to this board count too, but are not yet saved to the repository, 
                // so they would not be loaded below in the ValidateAndCompileHardware call.

                iStarController controller = (iStarController)Controller;
                // This total check runs only for a stored board with no Aggregate. Stored boards
                // that have an Aggregate skip it. Example: the controller reports 30 configured
                // readers and this board's containers add 3 modified ones, so 33 > 32 throws
                // MaxUltraReadersExceeded with 32 and the controller name as message arguments.
                int readerCount = controller.ConfiguredReaderCount;
                readerCount += Validation.ModifiedConfiguredReadersInContainers(this);

                if (readerCount > 32) // total reader constraint.
                {
                    DataServiceException exception = new DataServiceException("MaxUltraReadersExceeded", typeof(iStarController), 32, controller.Name) { ReasonCode = DataServiceLayerExceptionCode.ValidationFailed };
                    throw exception;
                }
            }

            // validate the total number of readers connected directly this board. RM/Wiegand numbers
            ValidateACMReaderConstraints();

            // validate the total number of i8 and r8 expansion boards connected to this controller. 
            ValidateExpansionBoardConstraints();

            // Base validation runs only after this board's own limits pass, so a limit failure
            // throws before any base check.
            base.Validate();

            // The partition is set after base validation, which means it happens only for a board
            // that passed every check above.
            SetPartitionToAggregatePartition();

            // 9108 FAI Relays
            if (ChangedPropertyDictionary.ContainsKey("FAIEnabledRelaysStatus"))
            {
                // For a new board the text was already built above, so it can be rebuilt here a
                // second time when the mask is also in ChangedPropertyDictionary. The setter of
                // FAIEnabledRelaysStatus does not refresh the text itself, so this call keeps the
                // two in step on save.
                SetFAIRelaysDisplayStatus();
            }
        }

        // Counts iStarInputBoard and iStarOutputBoard boards separately, each through
        // ConfiguredExpansionBoardCount over this board, and throws on the first type that is over
        // 16. Example: 16 input boards and 16 output boards pass, while 17 input boards fail with
        // MaxUltraACMI8BoardsExceeded and this board's name as the message argument.
        private void ValidateExpansionBoardConstraints()
        {
            //16 is a magic number from channels allocation. We can have 10 devices
            //(2 readers 1 wiegand 5 i8 boards and 2 o8 boards) 32/10=3 channels +1(to have as much channels as possible.
            //though the Mxp miniglue still doesn;t support 5 channels, just in case)
            if (ConfiguredExpansionBoardCount(this, typeof(iStarInputBoard)) > 16)
            {
                DataServiceException exception = new DataServiceException("MaxUltraACMI8BoardsExceeded", typeof(iStarController), 16, Name) { ReasonCode = DataServiceLayerExceptionCode.ValidationFailed };
                throw exception;
            }
            if (ConfiguredExpansionBoardCount(this, typeof(iStarOutputBoard)) > 16)
            {
                DataServiceException exception = new DataServiceException("MaxUltraACMR8BoardsExceeded", typeof(iStarController), 16, Name) { ReasonCode = DataServiceLayerExceptionCode.ValidationFailed };
                throw exception;
            }
        }

        // Counts RM and Wiegand readers anywhere below this board, including those behind com
        // boards, and throws MaxUltraACMReadersExceeded once there are more than 8. Because the
        // method is virtual, a derived board can replace this limit.
        protected virtual void ValidateACMReaderConstraints()
        {
            if (RMAndWiegandReaderCount(this) > 8)
            {
                DataServiceException exception = new DataServiceException("MaxUltraACMReadersExceeded", typeof(iStarController), 8, Name) { ReasonCode = DataServiceLayerExceptionCode.ValidationFailed };
                throw exception;
            }
        }

        /// <summary>
        /// Recursive method to find and count the Wiegand readers attached to the specified hardware board.
        /// The count includes reader of types WiegandBuffered and WiegandUnbuffered
        /// </summary>
        /// <param name="parentObject">Parent hardware board object.</param>
        /// <returns></returns>
        public static int RMAndWiegandReaderCount(IDataServiceObject parentObject)
        {
            // Depth-first walk over Container. A reader that is not marked for deletion and whose
            // ReaderType is RM or Wiegand adds 1. Every other object adds whatever its own
            // Container holds.
            int count = 0;
            foreach (IDataServiceObject obj in parentObject.Container)
            {
                if (obj is iStarReader && (obj.MarkForDeletion == false))
                {
                    if (((iStarReader)(obj)).ReaderType == ReaderTypes.RM || ((iStarReader)(obj)).ReaderType == ReaderTypes.Wiegand)
                    {
                        count++;
                        // continue stops the walk below a counted reader. Readers of other types
                        // and readers marked for deletion still have their own Container searched.
                        // Example: a com board holding two Wiegand readers and one deleted RM
                        // reader gives 2.
                        continue;
                    }
                }
                count += RMAndWiegandReaderCount(obj);
            }
            return count;
        }

        /// <summary>
        /// Recursive method to find and count the boards of specific type that are attached to the specified board.
        /// The comboboard is resolved and only the configured boards are counted.
        /// </summary>
        /// <param name="parentBoard">Parent object.</param>
        /// <param name="countedBoardType">Type of board to count.</param>
        /// <returns></returns>
        public static int ConfiguredExpansionBoardCount(IDataServiceObject parentBoard, Type countedBoardType)
        {
            // The starting board itself is never compared against countedBoardType; only objects
            // in its Container, and in the Containers of nested com boards, are counted.
            int count = 0; //the comboboard itself is not countable
            foreach (IDataServiceObject obj in parentBoard.Container)
            {
                // GetType().Equals needs the exact runtime type, so a subclass of countedBoardType
                // is not counted. A matching board marked for deletion is skipped here and falls
                // through to the com board test.
                if (obj.GetType().Equals(countedBoardType) && obj.MarkForDeletion == false)
                {
                    count++;
                    continue;
                }
                // Only iStarComBoard children are descended into, and a com board marked for
                // deletion is still searched. Example: two input boards directly in Container plus
                // three inside a com board give 5 for typeof(iStarInputBoard).
                if (obj is iStarComBoard)
                {
                    count += ConfiguredExpansionBoardCount(obj, countedBoardType);
                }
            }
            return count;
        }

        // Turns the FAIEnabledRelaysStatus bit mask into the text kept in FAIRelaysDisplayStatus.
        // Validate calls it for new boards and whenever the mask changed.
        private void SetFAIRelaysDisplayStatus()
        {
            // A zero mask shows the localized None text instead of an empty list.
            if (this.FAIEnabledRelaysStatus == 0)
            {
                this.FAIRelaysDisplayStatus = Resources.None;
                return;
            }

            var builder = new StringBuilder(string.Empty);
            // Only bits 0 to 7 are read, and bit n becomes relay number n+1. Example: mask 5
            // (binary 101) gives "1,3". Mask 255 gives "1,2,3,4,5,6,7,8", 15 characters, within
            // the 20-character column. Bits above 7 are ignored.
            for (int count = 0; count < 8; count++)
            {
                if (((this.FAIEnabledRelaysStatus >> count) & 1) == 1)
                {
                    // A comma is added only when the builder already holds a number, so the text
                    // has no leading or trailing comma.
                    if (builder.ToString() != string.Empty)
                    {
                        builder.Append(",");
                    }
                    builder.Append(count + 1);
                }
            }

            // If none of the low eight bits is set, for example with int.MinValue (the getter's
            // result when the stored value is null), the loop adds nothing and the text is stored
            // as an empty string.
            this.FAIRelaysDisplayStatus = builder.ToString();
        }

        #endregion

        #region Properties
        /// <summary>
        /// Gets/Sets the aggregate parent object of this object
        /// </summary>
        public override IDataServiceObject Parent
        {
            // Only a getter is defined. It starts from base.Parent and climbs Aggregate links
            // until it reaches an iStarController or an object with no Aggregate. This lets a
            // board placed under a com board still report the controller.
            get
            {
                // if base.Parent is iStarController then it is ok. 
                // If it is a combo board then we need to move upwards in a loop.
                IDataServiceObject parentObject = base.Parent;
                while (!(parentObject is iStarController) && parentObject.Aggregate != null)
                {
                    parentObject = parentObject.Aggregate;
                }
                if(parentObject is iStarController)
                {
                    return parentObject;
                }
                else
                {
                    // The chain ended without reaching a controller, for example on a board not
                    // yet attached to one, so null is returned instead of the last object reached.
                    return null;                
                }
            }
        }

        /// <summary>
        /// Gets/Sets the controller of this object
        /// </summary>
        public override IDataServiceObject Controller
        {
            // When base.Controller is not an iStarController, this board sits below another board.
            // Parent is then used to climb to the real controller.
            get
            {
                IDataServiceObject p = base.Controller;
                if (p is iStarController == false)
                {
                    // this object is a slave board
                    // change base.Controller to the true ultra controller.
                    p = Parent;
                    // The resolved value is written back to base.Controller, so later reads return
                    // it directly without climbing again. If Parent returned null, null is stored
                    // and returned.
                    base.Controller = p;
                }
                return p;
            }
            set
            {
                // The setter stores the value unchanged. A non-controller value set here is
                // replaced on the next read by the getter above.
                base.Controller = value;
            }
        }

        /// <summary>
        /// Gets/Sets the DisableOfflineMode property value
        /// </summary>
        [
        PersistentProperty("DisableOfflineMode", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false),
        ToolTipText(typeof(iStarBoard), "iStarBoardDisableOfflineModeToolTipText"),
        UserSelectable(UserSelectableParams.Description),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false),
        Configurable(ConfigurableParams.Configuration)
        ]
        public override bool DisableOfflineMode
        {
            // The override only delegates to the base property. What it adds is the persistence,
            // tooltip and UI attribute set above. MACAddress and UseDHCP below follow the same
            // pattern.
            get
            {
                return base.DisableOfflineMode;
            }
            set
            {
                base.DisableOfflineMode = value;
            }
        }

        /// <summary>
        /// Gets/Sets the MACAddress of this board
        /// </summary>
        [
        PersistentProperty("MACAddress", DbType.String, Size = 100, Nullable = true, IsIndex = false),
        ToolTipText(typeof(iStarBoard), "iStarBoardMACAddressToolTipText"),
        UserSelectable(UserSelectableParams.Description),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false),
        Configurable(ConfigurableParams.Configuration)
        ]
        public override string MACAddress
        {
            get
            {
                return base.MACAddress;
            }
            set
            {
                base.MACAddress = value;
            }
        }

        /// <summary>
        /// Gets/Sets the UseDHCP property value
        /// </summary>
        [
        PersistentProperty("UseDHCP", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false),
        ToolTipText(typeof(iStarBoard), "iStarBoardUseDHCPToolTipText"),
        UserSelectable(UserSelectableParams.Description),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false),
        Configurable(ConfigurableParams.Configuration)
        ]
        public override bool UseDHCP        
        {
            get
            {
                return base.UseDHCP;
            }
            set
            {
                base.UseDHCP = value;
            }
        }

        /// <summary>
        /// Gets/Sets the IPAddress of this board
        /// </summary>
        [
        PersistentProperty("IPAddress", DbType.String, Size = 100, Nullable = true, IsIndex = false),
        ToolTipText(typeof(iStarBoard), "iStarBoardIPAddressToolTipText"),
        UserSelectable(UserSelectableParams.Description),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false),
        Configurable(ConfigurableParams.Configuration)
        ]
        public override string IPAddress
        {
            get
            {
                // Unlike the overrides above, this reads the indexer directly, and a null stored
                // value becomes an empty string, so callers never receive null.
                object ipAddr = this["IPAddress"];
                if (ipAddr == null)
                {
                    return "";
                }
                return (string)ipAddr;
            }
            set
            {
                this["IPAddress"] = value;
            }
        }

        /// <summary>
        /// Gets/Sets the SpiPort property value
        /// </summary>
        [
        PersistentProperty("SpiPort", DbType.Int32, Nullable = true, IsIndex = false),
        ToolTipText(typeof(iStarBoard), "iStarBoardSpiPortToolTipText"),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false),
        ControlIntegerRangeValidation(0, 4)
        ]
        public virtual int SpiPort
        {
            get
            {
                // A null stored value is reported as port 0. The 0 to 4 range comes from the
                // validation attribute; the setter itself stores any value.
                object spiPort = this["SpiPort"];
                if (spiPort == null)
                {
                    return 0;
                }
                return (int)spiPort;
            }
            set
            {
                this["SpiPort"] = value;
            }
        }

        /// <summary>
        /// Gets/sets the Processor1VersionStatus property value
        /// </summary>
        [
        PersistentProperty("Processor1VersionStatus", DbType.String, Size = 50, Nullable = true, IsIndex = false, DefaultValue = ""),
        ToolTipText(typeof(iStarUltraACMBoard), "iStarUltraACMBoardProcessor1VersionStatusToolTipText"),
        UserSelectable(UserSelectableParams.Status),
        Configurable(ConfigurableParams.DownLoadWithSchema),
        NoAuditDetail((NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Delete | NoAuditDetailAttributeOptions.Edit)),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)
        ]
        public virtual string Processor1VersionStatus
        {
            get
            {
                // Null becomes an empty string, the same as the column default, so an unset value
                // and a stored empty value read alike. Processor2VersionStatus works the same way.
                object proc1VersionStatus = this["Processor1VersionStatus"];
                if (proc1VersionStatus == null)
                {
                    return "";
                }
                return (string)proc1VersionStatus;
            }
            set
            {
                this["Processor1VersionStatus"] = value;
            }
        }

        /// <summary>
        /// Gets/sets the Processor2VersionStatus property value
        /// </summary>
        [
        PersistentProperty("Processor2VersionStatus", DbType.String, Size = 50, Nullable = true, IsIndex = false, DefaultValue = ""),
        ToolTipText(typeof(iStarUltraACMBoard), "iStarUltraACMBoardProcessor2VersionStatusToolTipText"),
        UserSelectable(UserSelectableParams.Status),
        Configurable(ConfigurableParams.DownLoadWithSchema),
        NoAuditDetail((NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Delete | NoAuditDetailAttributeOptions.Edit)),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)
        ]
        public virtual string Processor2VersionStatus
        {
            get
            {
                object proc2VersionStatus = this["Processor2VersionStatus"];
                if (proc2VersionStatus == null)
                {
                    return "";
                }
                return (string)proc2VersionStatus;
            }
            set
            {
                this["Processor2VersionStatus"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the Processor1CommOkStatus property value
        /// </summary>
        [
        PersistentProperty("Processor1CommOkStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = -1),
        ToolTipText(typeof(iStarBoard), "iStarControllerProcessor1CommOkStatusToolTipText"),
        UserSelectable(UserSelectableParams.Status),
        Configurable(ConfigurableParams.Powerups),
        NoAuditDetail((NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Delete | NoAuditDetailAttributeOptions.Edit)),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)
        ]
        public virtual OnlineStatus Processor1CommOkStatus
        {
            get
            {
                // The value is stored as an int and unboxed straight to OnlineStatus. Null reads
                // as OnlineStatus.Unknown, while the column default is -1.
                object obj = this["Processor1CommOkStatus"];
                if (obj == null)
                {
                    return OnlineStatus.Unknown;
                }

                return (OnlineStatus)obj;
            }
            set
            {
                // The setter casts the enum to int so the stored value matches the Int32 column.
                this["Processor1CommOkStatus"] = (int)value;
            }
        }

        /// <summary>
        /// Gets or sets the Processor2CommOkStatus property value
        /// </summary>
        [
        PersistentProperty("Processor2CommOkStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = -1),
        ToolTipText(typeof(iStarBoard), "iStarControllerProcessor2CommOkStatusToolTipText"),
        UserSelectable(UserSelectableParams.Status),
        Configurable(ConfigurableParams.Powerups),
        NoAuditDetail((NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Delete | NoAuditDetailAttributeOptions.Edit)),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)
        ]
        public virtual OnlineStatus Processor2CommOkStatus
        {
            get
            {
                // Same conversion as Processor1CommOkStatus: null reads as Unknown, and the setter
                // stores an int.
                object obj = this["Processor2CommOkStatus"];
                if (obj == null)
                {
                    return OnlineStatus.Unknown;
                }
                return (OnlineStatus)obj;
            }
            set
            {
                this["Processor2CommOkStatus"] = (int)value;
            }
        }

        /// <summary>
        /// Gets or sets the FAIKeyLatchEnabledStatus property value
        /// </summary>
        [
        PersistentProperty("FAIKeyLatchEnabledStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0),
        ToolTipText(typeof(iStarBoard), "iStarBoardFAIKeyLatchEnabledStatusToolTipText"),
        UserSelectable(UserSelectableParams.Status),
        Configurable(ConfigurableParams.DownLoadWithSchema),
        NoAuditDetail((NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Delete | NoAuditDetailAttributeOptions.Edit)),        
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)
        ]
        public virtual FAIKeyLatchEnabledValue FAIKeyLatchEnabledStatus
        {

            get
            {
                // Null reads as FAIKeyLatchEnabledValue.None. The setter stores the enum as an
                // int.
                object obj = this["FAIKeyLatchEnabledStatus"];
                if (obj == null)
                {
                    return FAIKeyLatchEnabledValue.None;
                }

                return (FAIKeyLatchEnabledValue)obj;
            }
            set
            {
                this["FAIKeyLatchEnabledStatus"] = (int)value;
            }
        }

        /// <summary>
        /// Gets/sets the Lock1PowerStatus property value
        /// </summary>
        [
        PersistentProperty("Lock1PowerStatus", DbType.String, Size = 10, Nullable = true, IsIndex = false, DefaultValue = ""),
        ToolTipText(typeof(iStarUltraACMBoard), "iStarUltraACMBoardLock1PowerStatusToolTipText"),
        UserSelectable(UserSelectableParams.Status),
        Configurable(ConfigurableParams.DownLoadWithSchema),
        NoAuditDetail((NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Delete | NoAuditDetailAttributeOptions.Edit)),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)
        ]
        public virtual string Lock1PowerStatus
        {
            get
            {
                // Null becomes an empty string. Lock2PowerStatus and ReaderPowerStatus below use
                // the same pattern and column size.
                object powerStatus = this["Lock1PowerStatus"];
                if (powerStatus == null)
                {
                    return "";
                }
                return (string)powerStatus;
            }
            set
            {
                this["Lock1PowerStatus"] = value;
            }
        }

        /// <summary>
        /// Gets/sets the Lock2PowerStatus property value
        /// </summary>
        [
        PersistentProperty("Lock2PowerStatus", DbType.String, Size = 10, Nullable = true, IsIndex = false, DefaultValue = ""),
        ToolTipText(typeof(iStarUltraACMBoard), "iStarUltraACMBoardLock2PowerStatusToolTipText"),
        UserSelectable(UserSelectableParams.Status),
        Configurable(ConfigurableParams.DownLoadWithSchema),
        NoAuditDetail((NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Delete | NoAuditDetailAttributeOptions.Edit)),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)
        ]
        public virtual string Lock2PowerStatus
        {
            get
            {
                object powerStatus = this["Lock2PowerStatus"];
                if (powerStatus == null)
                {
                    return "";
                }
                return (string)powerStatus;
            }
            set
            {
                this["Lock2PowerStatus"] = value;
            }
        }

        /// <summary> 
        /// Gets/sets the ReaderPowerStatus property value
        /// </summary>
        [
        PersistentProperty("ReaderPowerStatus", DbType.String, Size = 10, Nullable = true, IsIndex = false, DefaultValue = ""),
        ToolTipText(typeof(iStarUltraACMBoard), "iStarUltraACMBoardReaderPowerStatusToolTipText"),
        UserSelectable(UserSelectableParams.Status),
        Configurable(ConfigurableParams.DownLoadWithSchema),
        NoAuditDetail((NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Delete | NoAuditDetailAttributeOptions.Edit)),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)
        ]
        public virtual string ReaderPowerStatus
        {
            get
            {
                object powerStatus = this["ReaderPowerStatus"];
                if (powerStatus == null)
                {
                    return "";
                }
                return (string)powerStatus;
            }
            set
            {
                this["ReaderPowerStatus"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the FAIEnabledRelaysStatus property value
        /// </summary>
        [
        PersistentProperty("FAIEnabledRelaysStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0),
        UserSelectable(UserSelectableParams.Description),
        Configurable(ConfigurableParams.DownLoadWithSchema),
        NoAuditDetail((NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Delete | NoAuditDetailAttributeOptions.Edit)),
        ControlIntegerRangeValidation(0, 255)
        ]
        public virtual int FAIEnabledRelaysStatus
        {
            get
            {
                // This is the relay bit mask read by SetFAIRelaysDisplayStatus. A null value
                // returns int.MinValue rather than the column default 0, so the display text
                // becomes empty instead of the None text.
                object FaiRelaysStatus = this["FAIEnabledRelaysStatus"];
                if (FaiRelaysStatus == null)
                {
                    return int.MinValue;
                }

                return (int)FaiRelaysStatus;
            }
            set
            {
                // The setter does not rebuild FAIRelaysDisplayStatus. The text is refreshed only
                // during Validate, when this key is in ChangedPropertyDictionary. The 0 to 255
                // range matches the eight bits the formatter reads.
                this["FAIEnabledRelaysStatus"] = value;
            }
        }

        /// <summary>
        /// Gets/sets the DuplicateIDCountStatus property value
        /// </summary>
        [
        PersistentProperty("DuplicateIDCountStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0),
        UserSelectable(UserSelectableParams.Status),
        Configurable(ConfigurableParams.DownLoadWithSchema),
        ToolTipText(typeof(iStarUltraACMBoard), "iStarUltraACMBoardDuplicateIDCountStatusToolTipText"),
        Configurable(ConfigurableParams.DownLoadWithSchema),
        NoAuditDetail((NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Delete | NoAuditDetailAttributeOptions.Edit))
        ]
        public virtual int DuplicateIDCountStatus
        {
            get
            {
                // Null reads as 0, matching the column default.
                object dupIDCount = this["DuplicateIDCountStatus"];
                if (dupIDCount == null)
                {
                    return 0;
                }
                return (int)dupIDCount;
            }
            set
            {
                this["DuplicateIDCountStatus"] = value;
            }
        }

        /// <summary>
        /// Gets/sets the NodeTypeStatus property value
        /// </summary>
        [
        PersistentProperty("NodeTypeStatus", DbType.Int32, Nullable = true, IsIndex = false),
        ToolTipText(typeof(iStarUltraACMBoard), "iStarUltraACMBoardNodeTypeStatusToolTipText"),
        UserSelectable(UserSelectableParams.Status),
        Configurable(ConfigurableParams.DownLoadWithSchema),
        NoAuditDetail((NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Delete | NoAuditDetailAttributeOptions.Edit)),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)
        ]
        public virtual iSTARBoardTypes NodeTypeStatus
        {
            get
            {
                // The value is stored as an int and read back as iSTARBoardTypes, with null giving
                // None. It is separate from the BoardType that Initialize sets on new boards.
                object nodeType = this["NodeTypeStatus"];
                if (nodeType == null)
                {
                    return iSTARBoardTypes.None;
                }
                return (iSTARBoardTypes)nodeType;
            }
            set
            {
                this["NodeTypeStatus"] = (int)value;
            }
        }

        /// <summary>
        /// Gets/sets the FAIRelaysDisplayStatus property value
        /// </summary>
        [
        PersistentProperty("FAIRelaysDisplayStatus", DbType.String, Size = 20, Nullable = true, IsIndex = false, DefaultValue = ""),
        ToolTipText(typeof(iStarUltraACMBoard), "iStarUltraACMBoardFAIRelaysDisplayStatusToolTipText"),
        UserSelectable(UserSelectableParams.Status),
        Configurable(ConfigurableParams.DownLoadWithSchema),
        NoAuditDetail((NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Delete | NoAuditDetailAttributeOptions.Edit)),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)
        ]
        public virtual string FAIRelaysDisplayStatus
        {
            get
            {
                // Null reads as an empty string. The text is the one built by
                // SetFAIRelaysDisplayStatus from the relay mask.
                object FAIRelaysDisplayStatus = this["FAIRelaysDisplayStatus"];
                if (FAIRelaysDisplayStatus == null)
                {
                    return "";
                }
                return (string)FAIRelaysDisplayStatus;
            }
            protected set
            {
                // The setter is protected, so code outside the class hierarchy cannot assign the
                // text. In this class only SetFAIRelaysDisplayStatus writes it.
                this["FAIRelaysDisplayStatus"] = value;
            }
        }

        /// <summary>
        /// Gets/Sets the PoE status on the board
        /// </summary>
        [
        PersistentProperty("PoEInstalled", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = 0),
        ToolTipText(typeof(iStarBoard), "iStarBoardPOEStatusToolTipText"),
        UserSelectable(UserSelectableParams.Description),
        Configurable(ConfigurableParams.DownLoadWithSchema),
        NoAuditDetail((NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Delete | NoAuditDetailAttributeOptions.Edit)),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)
        ]
        public virtual bool PoEInstalled
        {
            get
            {
                // Null reads as false. The column is declared non-nullable with default 0.
                object isPoEInstalled = this["PoEInstalled"];
                if (isPoEInstalled == null)
                {
                    return false;
                }
                return (bool)isPoEInstalled;
            }
            set
            {
                this["PoEInstalled"] = value;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Filter the audit data so that you get friendly names instead of Ids for named searchable lookupIDs.
        /// </summary>
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // IDs are swapped for names only when field auditing is on, the message is
            // ObjectChanged, and both args and auditProperties are present. args is passed by ref,
            // so the converted array is what the base receives.
            if (enableFieldAudit && messageType.Equals("ObjectChanged") && args != null && auditProperties != null)
                LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);

            // The base builds the audit record in every case, whether or not the names were
            // converted above.
            return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
        }

        #endregion
    }
}
