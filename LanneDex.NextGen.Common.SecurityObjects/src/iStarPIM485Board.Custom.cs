/*
 * Models a PIM485 board as a persisted configuration object. Its values live in an indexed
 * property bag (this["..."]), and its attributes drive storage, UI controls and two child
 * collections: inputs and PIM485 readers. Initialize gives a new board its defaults, or, when
 * asked, fills Container with the inputs and readers whose BoardID and BoardClassType match this
 * board's key. Validate requires an aggregate on a new board, clears WakeOnRadio for two board
 * types, runs base validation, aligns partitions, and then pushes the controller and defaults into
 * each contained input and reader. Reading BoardType folds two compact sense types into Junior,
 * while PIM485LockType returns the stored value unchanged.
 */
using System;
using System.Data;
using System.Management;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;


namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// iStarPIM485Board – Hardware. To create the user documentation run XFObjectTool.exe with the correct arguments.This class inherits from <see cref="LanneDex.NextGen.Common.SecurityObjects.iStarBoard"/>.
    /// </summary>
    /// <remarks>
    /// This class represents an iSTAR PIM485 Boards.PIM485 boards will have the following types:
    ///                                                                     iSTARJrOP
    ///                                                                     iSTARJrMP
    /// 
    /// </remarks>

    [Guid("D11D8303-61DB-4455-8CC6-B8414885EE9D")]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [ClassDescription(typeof(iStarPIM485Board), "iStarPIM485BoardDescription")]
    [UserSelectable(MinimumSupportedVersion = "2.1.0.0")]
    [ConfigurableClass(UseQNameInChildTables = true)]
    [CLSCompliant(false)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.iStarInput", "ObjectID,ClassType", "BoardID,BoardClassType", RelationshipTypes.Aggregation, ChildOrder = 1)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.iStarPIM485Reader", "ObjectID,ClassType", "BoardID,BoardClassType", RelationshipTypes.Aggregation | RelationshipTypes.Composition, ChildOrder = 2)]
    //Define classes that will exclude their Parent Objects from being returned as look up options, where the parentclasstype should need not to be displayed
    [LookUpID("HwParentObjectKey", "ParentID","ParentClassType", "ObjectID","Name",false, new string[] {"LanneDex.NextGen.Common.SecurityObjects.iStarGCBoard", "LanneDex.NextGen.Common.SecurityObjects.iStarComBoard" })]
    public class iStarPIM485Board : iStarBoard
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the iStarPIM485Board class.
        /// </summary>
        public iStarPIM485Board()
        {
        }

        /// <summary>
        /// Initializes a new instance of the iStarPIM485Board class for the given object id.
        /// </summary>
        public iStarPIM485Board(int objectID)
            : base(objectID)
        {
        }

        #endregion

        #region Properties
        /// <summary>
        /// Gets the Hw Parent Object Key for iStarBoard.
        /// </summary>
        [UserSelectable(UserSelectableParams.DontPersistInDB)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl")]
        [Configurable(ConfigurableParams.DontConfigure|ConfigurableParams.DontPublish)]
        [PropertyCacheEnabled("ParentID,ParentClassType")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DontAuditCreate | NoAuditDetailAttributeOptions.DontAuditDelete)]
        public override ObjectKey HwParentObjectKey
        {
            get
            {
                // Traces the first key value, or 0 when ObjectKey is null, so a board with no key
                // can still be logged.
                Utilities.XFFormattedTrace(traceSwitch, System.Diagnostics.TraceLevel.Verbose, "In iStarPIM485Board HwParentObjectKey get. {0}",
                    ObjectKey == null ? 0 : ObjectKey.Values[0]);

                // A missing class type or a ParentID of zero or less gives a key for this class
                // with id 0 instead of null. For example, ParentID 0 yields
                // ObjectKey(typeof(iStarPIM485Board), 0), so callers always receive a key.
                if (ParentClassType == null || ParentID <= 0)
                    return new ObjectKey(typeof(iStarPIM485Board), 0);

                return new ObjectKey(ParentClassType, ParentID);
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether if true , it takes the board out of standby when there is communication on the RS485 channel.
        /// </summary>
        [PersistentProperty("WakeOnRadio", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [UserSelectable()]
        [Configurable(ConfigurableParams.DontConfigure|ConfigurableParams.AcceptsPoll)]
        [ToolTipText(typeof(iStarPIM485Board), "WakeOnRadioToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch=false)]
        public bool WakeOnRadio

        {
            get
            {
                // The bag returns null for a value that was never set, and null reads as false.
                // Any other value is unboxed as bool.
                object val = this["WakeOnRadio"];
                return (val == null) ? false : (bool)val;
            }
            set
            {
                // Stored under the same name as the PersistentProperty column, so the bag entry
                // and the database field stay paired.
                this["WakeOnRadio"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the iStarComBoardProtocol for Foot SwitchMappingFamily.
        /// </summary>       
        [PersistentProperty("Protocol", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue=0)]
        [UserSelectable(UserSelectableParams.DontPersistInDB)]
        [UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch=false)]
        [ToolTipText(typeof(iStarPIM485Board), "iStarPIM485BoardProtocolToolTipText")]
        public override iStarComBoardProtocol Protocol
        {
            get
            {
                // The override only re-declares this class's persistence, UI and tooltip
                // attributes; the value itself is held by the base class.
                return base.Protocol;
            }
            set
            {
                base.Protocol = value;
            }
        }

        /// <summary>
        /// Specifies the type of the board this class represents
        /// </summary>        
        [PersistentProperty("BoardType", DbType.Int32, Nullable = true, IsIndex = false)]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [ToolTipText(typeof(iStarBoard), "iStarBoardBoardTypeToolTipText")]
        public override iSTARBoardTypes BoardType
        {
            get
            {

                // Both this getter and PIM485LockType read the same "BoardType" entry. Only this
                // one rewrites the compact sense types.
                object val = this["BoardType"];
                // An unset type reads as Sixteen, even though Initialize gives new boards Junior.
                if (val == null)
                    return iSTARBoardTypes.Sixteen;
                //Map iSTARCompactCurrentSense and IsTARCompactVoltage Sense to IsTARJunior
                if ((iSTARBoardTypes) val == iSTARBoardTypes.CompactCurrentSense ||
                    (iSTARBoardTypes) val == iSTARBoardTypes.CompactVoltageSense)
                    return iSTARBoardTypes.Junior;
                // Every value other than the two compact sense types is returned as stored. For
                // example, a stored CompactVoltageSense reads here as Junior, but any other type
                // comes back unchanged.
                return   (iSTARBoardTypes) val ;
            }

            set
            {
                // Stored as an int to match the Int32 column; the getters cast it back to the
                // enum.
                this["BoardType"] = (int)value;
            }
        }

        ///<summary>
        /// Takes into account that some pim485 pass BoardType as 25 and 26, which represent the iSTARCompactCurrentSense and iSTARCompactVoltageSense
        /// so mapping those back to IsTARJunior iSTARBoardTypes sub type.
        /// </summary>
        public iSTARBoardTypes PIM485LockType
        {
            get
            {

                // Reads the raw entry without folding, so a stored CompactCurrentSense reads as
                // CompactCurrentSense here but as Junior through BoardType.
                object val = this["BoardType"];
                if (val == null)
                    return iSTARBoardTypes.Sixteen;
                return (iSTARBoardTypes)val;
            }
        }


        #endregion

        #region Methods

        /// <summary>
        /// Initializes the object.
        /// </summary>
        /// <param name="loadContainer">A flag that specifies whether this object will load the contained child objects.</param>
        protected override void Initialize(bool loadContainer)
        {
            // Logs the key, or 0 when there is none, together with the object state before any
            // branching.
            Utilities.XFFormattedTrace(traceSwitch, System.Diagnostics.TraceLevel.Verbose,
                "In iStarPIM485Board.Initialize Id: {0} ; State: {1}",
                ObjectKey == null ? 0 : ObjectKey.Values[0],
                State.ToString());

            // A new board is given defaults and returns early, so loadContainer is ignored and no
            // children are fetched for it.
            if (State == ObjectState.New)
            {
                BoardType = iSTARBoardTypes.Junior;
                // New boards start at slot 1.
                SlotIndex = 1;
                WakeOnRadio = false;
                return;
            }

            // When loadContainer is false, Container is left exactly as it is.
            if (loadContainer)
            {
                // The order must match the two placeholders in the filter: the board id first,
                // then the class type's full name.
                object[] parameters = { ObjectKey.Values[0], ObjectKey.ClassType.ToString() };
                string filter = "BoardID = ? and BoardClassType = ?";

                //Populate the container with iStarInput
                using (IDataServiceCollection inputCollection = ClientServerConnection.Instance.FindCollection(typeof(iStarInput),
                    filter, parameters) as IDataServiceCollection)
                {
                    // The Contains check keeps an object that is already in Container from being
                    // added a second time, for example when Initialize runs again.
                    foreach (IDataServiceObject inputobject in inputCollection)
                    {
                        if (!Container.Contains(inputobject))
                        {
                            Container.Add(inputobject);
                        }
                    }
                }

                // The same filter and parameters are reused for readers. Inputs are added before
                // readers, matching the ChildOrder values on the class.
                using (IDataServiceCollection readerCollection = ClientServerConnection.Instance.FindCollection(typeof(iStarPIM485Reader),
                    filter, parameters) as IDataServiceCollection)
                {
                    foreach (IDataServiceObject readerobject in readerCollection)
                    {
                        if (!Container.Contains(readerobject))
                        {
                            Container.Add(readerobject);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Provides an opportunity for the specific derived classes to perform pre-save validations.
        /// </summary>
        protected override void Validate()
        {
            // Trace only; 0 is logged when the board has no key yet.
            Utilities.XFFormattedTrace(traceSwitch, System.Diagnostics.TraceLevel.Verbose,
                "In iStarPIM485Board.Validate. Key {0}",
                ObjectKey == null ? 0 : ObjectKey.Values[0]);
            
            // The aggregate check applies only to a new board; a board that already exists is not
            // checked here.
            if (State == ObjectState.New)
            {
                // Check if Aggregate is set
                if (Aggregate == null)
                {
                    Utilities.XFTrace(traceSwitch, System.Diagnostics.TraceLevel.Error, "Aggregate not set for iStarPIM485Board board.");
                    // The NullAggregate reason code lets callers tell this failure apart, and the
                    // throw stops validation before any child is touched.
                    DataServiceException aggregateException = new DataServiceException("NullAggregate", this.ClassType);
                    aggregateException.ReasonCode = DataServiceLayerExceptionCode.NullAggregate;
                    throw aggregateException;
                }

            }

            // When board type is Normal Current Standard and Normal Volate Standard, the wake on Radio must be false
            if (BoardType == iSTARBoardTypes.NormalCurrentStandard || BoardType == iSTARBoardTypes.NormalVoltageStandard)
            {
                // This is done before base.Validate, so the base checks and the save both see
                // false. Compact sense boards read as Junior through BoardType and are not
                // affected.
                WakeOnRadio = false;
            }
            // Base validation runs only after the aggregate check and the WakeOnRadio correction.
            base.Validate();

            // Update the any Partition for any related Objects to reflect the current Partition of the Aggregate object
            SetPartitionToAggregatePartition();


            // Initialize input SO here if required by the controller concrete class
            for (int i = 0; i < this.Container.Count; i++)
            {
                // Each child is checked by type. Objects that are neither inputs nor PIM485
                // readers are left unchanged.
                if (this.Container[i] is iStarInput )
                {
                    iStarInput input = this.Container[i] as iStarInput;
                    if (input.State == ObjectState.New)
                    {
                        // Only new inputs take the board's controller; existing inputs keep the
                        // controller they already have.
                        input.Controller = this.Controller;
                        // A new input with a negative SlotIndex is also owned by the controller
                        // rather than keeping another owner.
                        if (input.SlotIndex < 0)
                        {
                            input.Owner = this.Controller;
                        }
                    }
                    // These two settings are applied to every input, new or existing, so any other
                    // value is overwritten each time the board is validated.
                    input.InputType = InputTypes.Supervised;
                    input.ArmedByDefault = true;
                }

                else if (this.Container[i] is iStarPIM485Reader)
                {
                    iStarPIM485Reader Pim485Reader = this.Container[i] as iStarPIM485Reader;
                    if (Pim485Reader.State == ObjectState.New)
                    {
                        // As with inputs, only a new reader inherits the board's controller.
                        Pim485Reader.Controller = this.Controller;
                    }
                    // Only NoReader is replaced, with Wiegand128BitPin; any reader type already
                    // chosen is kept.
                    if (Pim485Reader.ReaderType == ReaderTypes.NoReader)
                    {
                        //Default Reader type to be Weigand
                        Pim485Reader.ReaderType = ReaderTypes.Wiegand128BitPin;
                    }
                }
            }
        }

        /// <summary>
        /// Customize audit strings by labeling each field in the audit string.
        /// </summary>
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, System.Collections.Hashtable noAuditDetailList, System.Collections.Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // Ids are converted to names only for field-level audits of "ObjectChanged" messages,
            // and only when args and auditProperties are both present.
            if (enableFieldAudit && 
                messageType.Equals("ObjectChanged") &&
                args != null &&
                auditProperties != null)
            {
                // args is passed by reference, so the converted array, not the original, is what
                // goes to the base call below.
                LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
            }

            // Every message type ends here, whether or not args were converted.
            return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
        }
        #endregion

        #region overriden Properties

        // Like the overrides that follow, this one re-declares only the attributes for this class.
        // The value is kept by the base property.
        [PersistentProperty("DisableOfflineMode", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [UserSelectable(UserSelectableParams.DontPersistInDB)]
        [ToolTipText(typeof(iStarBoard), "iStarBoardDisableOfflineModeToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [Configurable(ConfigurableParams.AcceptsPoll)]
        public override bool DisableOfflineMode
        {
            get
            {
                return base.DisableOfflineMode;
            }
            set
            {
                base.DisableOfflineMode = value;
            }
        }

        // Both the getter and the setter pass straight through to the base. Only the attributes
        // differ, declaring a nullable string column of up to 100 characters.
        [PersistentProperty("MACAddress", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [UserSelectable(UserSelectableParams.DontPersistInDB)]
        [ToolTipText(typeof(iStarBoard), "iStarBoardMACAddressToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [Configurable(ConfigurableParams.AcceptsPoll)]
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

        // Passes through to the base, with a nullable Boolean column that defaults to false.
        [PersistentProperty("UseDHCP", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [UserSelectable(UserSelectableParams.DontPersistInDB)]
        [ToolTipText(typeof(iStarBoard), "iStarBoardUseDHCPToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [Configurable(ConfigurableParams.AcceptsPoll)]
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

        // Unlike the other overrides in this region, this one reads and writes the bag directly
        // instead of going through the base property.
        [PersistentProperty("IPAddress", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [UserSelectable(UserSelectableParams.DontPersistInDB)]
        [ToolTipText(typeof(iStarBoard), "iStarBoardIPAddressToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [Configurable(ConfigurableParams.AcceptsPoll)]
        public override string IPAddress
        {
            get
            {
                // An unset address reads as an empty string instead of null, so callers can use
                // the result without a null check.
                object val = this["IPAddress"];
                return ((string)(val == null ? "" : val));
            }

            set
            {
                // The value is written to the bag as given, so null is stored as null and reads
                // back as an empty string.
                this["IPAddress"] = value;
            }
        }


        #endregion


    }

}
