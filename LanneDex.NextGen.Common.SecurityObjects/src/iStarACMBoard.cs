/*
 * Models an ACM board that sits under an iStar controller and holds input boards, output boards,
 * inputs, outputs and readers as children in its Container. The parent link is stored as ParentID
 * plus ParentClassType, and HwParentObjectKey exposes that pair as one ObjectKey. Initialize
 * either marks a new object as an ACM board or, for a stored object, fills Container from five
 * data-service queries. Validate checks the name, binds a new board to its aggregate controller,
 * then gives new children that controller and fills in default types before base validation runs.
 * Audit records get ID-to-name conversion for changed fields, and several properties only forward
 * to the base class.
 */
namespace LanneDex.NextGen.Common.SecurityObjects
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.CrossFire.Common.Objects;
    using SO = LanneDex.NextGen.Common.SecurityObjects;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using System.Data;
    using LanneDex.CrossFire.Common.LogMessageFormats;
    using System.Diagnostics;
    using LanneDex.CrossFire.Common.ObjectDefinitions;

    /// <summary>
    /// ACM Board Class
    /// </summary>
    [Guid("00fe882a-0c01-452d-a568-48969adc4556")]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [ClassDescription(typeof(SO.iStarACMBoard), "iStarACMBoardDescription")]
    [LookUpID("HwParentObjectKey", "ParentID", "ParentClassType", "ObjectID", "Name", false, new string[] { "LanneDex.NextGen.Common.SecurityObjects.iStarController" })]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.iStarInputBoard", "ObjectID,ClassType", "ParentID,ParentClassType", 35, ChildOrder = 1)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.iStarOutputBoard", "ObjectID,ClassType", "ParentID,ParentClassType", 36, ChildOrder = 2)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.iStarInput", "ObjectID,ClassType", "BoardID,BoardClassType", 37, ChildOrder = 3)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.Output", "ObjectID,ClassType", "BoardID,BoardClassType", 38, ChildOrder = 4)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.iStarReader", "ObjectID,ClassType", "BoardID,BoardClassType", 39, ChildOrder = 5)]
    [CLSCompliant(false)]
    public class iStarACMBoard : iStarBoard
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public iStarACMBoard()
            : base()
        {
        }

        /// <summary>
        /// Constructor taking an object Id. 
        /// This is used when loading instances from 
        /// </summary>
        /// <param name="objectID">Object Id</param>
        public iStarACMBoard(int objectID)
            : base(objectID)
        {
        }

        /// <summary>
        /// Gets or sets iStar controller to which this board belongs.
        /// </summary>
        [UserSelectable(UserSelectableParams.UserCanSelect)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl")]
        [PropertyCacheEnabled("ParentID,ParentClassType")]
        [Configurable(ConfigurableParams.UserCanConfigure | ConfigurableParams.UserCanChangeNewValue)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditDetailCreate | NoAuditDetailAttributeOptions.NoAuditDetailModify)]
        public override ObjectKey HwParentObjectKey
        {
            get
            {
                // When ObjectKey is null the trace logs 0, so the getter can run before the object
                // has a key.
                Utilities.XFFormattedTrace(traceSwitch, TraceLevel.Verbose, "In iStarACMBoard HwParentObjectKey get. {0}", ObjectKey == null ? 0 : ObjectKey.Values[0]);
                // A missing class type or a non-positive ID counts as no parent. For example,
                // ParentID -1 returns an iStarController key with value 0, so callers never
                // receive a null key.
                if (this.ParentClassType == null || this.ParentID <= 0)
                {
                    return new ObjectKey(typeof(iStarController), 0);
                }

                // Rebuilds the key from the stored pair; the getter never caches it.
                return new ObjectKey(this.ParentClassType, this.ParentID);
            }

            set
            {
                // Only the first key value is used, and it must unbox to int.
                if (value != null)
                {
                    this.ParentID = (int)value.Values[0];
                    this.ParentClassType = value.ClassType;
                }
                else
                {
                    // A null key clears only ParentID and leaves ParentClassType unchanged. The
                    // getter still reports the iStarController/0 key because ParentID is now 0.
                    this.ParentID = 0;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to use DHCP.
        /// </summary>
        [PersistentProperty("UseDHCP", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(iStarBoard), "iStarBoardUseDHCPToolTipText")]
        [UserSelectable(UserSelectableParams.UserCanSelect)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [Configurable(ConfigurableParams.UserCanChangeSavedValue)]
        public override bool UseDHCP
        {
            get
            {
                // Adds no logic; this override only places the persistence, tooltip and UI
                // attributes on the member.
                return base.UseDHCP;
            }

            set
            {
                base.UseDHCP = value;
            }
        }

        /// <summary>
        /// Gets or sets IP address property.
        /// </summary>
        [PersistentProperty("IPAddress", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(iStarBoard), "iStarBoardIPAddressToolTipText")]
        [UserSelectable(UserSelectableParams.UserCanSelect)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [Configurable(ConfigurableParams.UserCanChangeSavedValue)]
        public override string IPAddress
        {
            get
            {
                // Reads the raw value through the object's indexer. A null is turned into an empty
                // string, so the getter never returns null. Any non-null stored value must be a
                // string or the cast throws.
                object ipAddress = this["IPAddress"];
                if (ipAddress == null)
                {
                    return String.Empty;
                }

                return (string)ipAddress;
            }

            set
            {
                // Stores null as given; the getter maps it back to an empty string.
                this["IPAddress"] = value;
            }
        }

        /// <summary>
        /// Initialize method called on creation of the object,
        /// loading from the Database and after an object is cloned
        /// </summary>
        /// <param name="loadContainer">True if loading container</param>
        protected override void Initialize(bool loadContainer)
        {
            // Logs the key's first value, or 0 when there is no key yet, together with the object
            // state.
            Utilities.XFFormattedTrace(traceSwitch, TraceLevel.Verbose, "In iStarACMBoard.Initialize Id: {0} ; State: {1}", this.ObjectKey == null ? 0 : ObjectKey.Values[0], State.ToString());
            // A new object only gets the ACM board type. No child queries run for it, whatever
            // loadContainer is.
            if (this.State == ObjectState.New)
            {
                this.BoardType = iSTARBoardTypes.ACM;
                return;
            }

            // When loadContainer is false, a stored board keeps whatever Container already holds.
            if (loadContainer)
            {
                // The first two queries match children on ParentID alone, using this board's
                // ObjectID.
                object[] keys = { this.ObjectID };
                string filter = "ParentID = ?";

                var inputBoards = ClientServerConnection.Instance.FindCollection(typeof(iStarInputBoard), filter, keys) as IDataServiceCollection;
                foreach (IDataServiceObject entity in inputBoards)
                {
                    this.Container.Add(entity);
                }

                // Each collection is disposed once its entities have been copied into Container.
                inputBoards.Dispose();

                var outputBoards = ClientServerConnection.Instance.FindCollection(typeof(iStarOutputBoard), filter, keys) as IDataServiceCollection;
                foreach (IDataServiceObject entity in outputBoards)
                {
                    this.Container.Add(entity);
                }

                outputBoards.Dispose();

                // The last three queries match on both the key value and the class type name. For
                // a board keyed (42, iStarACMBoard), the keys become {42, the full type name}, so
                // a different board type that also has ID 42 does not match.
                keys = new object[] { this.ObjectKey.Values[0], this.ObjectKey.ClassType.ToString() };
                filter = "BoardID = ? and BoardClassType = ?";

                var inputs = ClientServerConnection.Instance.FindCollection(typeof(Input), filter, keys) as IDataServiceCollection;
                foreach (IDataServiceObject entity in inputs)
                {
                    this.Container.Add(entity);
                }

                inputs.Dispose();

                var outputs = ClientServerConnection.Instance.FindCollection(typeof(Output), filter, keys) as IDataServiceCollection;
                foreach (IDataServiceObject entity in outputs)
                {
                    this.Container.Add(entity);
                }

                outputs.Dispose();

                // Readers are loaded last. Container order follows the query order: input boards,
                // output boards, inputs, outputs, readers.
                var currentReaders = ClientServerConnection.Instance.FindCollection(typeof(iStarReader), filter, keys) as IDataServiceCollection;
                foreach (IDataServiceObject entity in currentReaders)
                {
                    this.Container.Add(entity);
                }

                currentReaders.Dispose();
            }
        }

        /// <summary>
        /// Validate rule.  This rule ensures that the aggregate 
        /// is set correctly.
        /// </summary>
        protected override void Validate()
        {
            Utilities.XFFormattedTrace(traceSwitch, TraceLevel.Verbose, "In iStarACMBoard.Validate. Key {0}", this.ObjectKey == null ? 0 : ObjectKey.Values[0]);
            // A blank name is rejected first, with the validation-failed reason code, before any
            // state changes.
            if (this.Name.Length == 0)
            {
                DataServiceException exception = new DataServiceException("IStarACMBoardNameIsBlank", this.ClassType);
                exception.ReasonCode = DataServiceLayerExceptionCode.ValidatationRuleFailed;
                throw exception;
            }

            // Only new boards are bound to a controller here; a saved board keeps its stored
            // parent.
            if (this.State == ObjectState.New)
            {
                if (this.Aggregate != null)
                {
                    // The aggregate's first key value becomes both ControllerID and ParentID, and
                    // the parent type becomes iStarController. After this, HwParentObjectKey
                    // returns the controller key.
                    this.ControllerID = (int)this.Aggregate.ObjectKey.Values[0];
                    this.ParentID = this.ControllerID;
                    this.ParentClassType = typeof(iStarController);
                }
                else
                {
                    // A new board without an aggregate is logged and rejected with a NullAggregate
                    // exception.
                    Utilities.XFTrace(traceSwitch, TraceLevel.Error, "Aggregate not set for ACM board.");
                    DataServiceException exception = new DataServiceException("NullAggregate", this.ClassType);
                    exception.ReasonCode = DataServiceLayerExceptionCode.ValidatationRuleFailed;
                    throw exception;
                }
            }

            // The partition is copied from the aggregate after the parent link is set.
            this.SetPartitionToAggregatePartition();

            // The type tests run in a fixed order: Input, Output, iStarReader, then IiStarBoard. A
            // child that matches an earlier test never reaches a later branch.
            for (int i = 0; i < this.Container.Count; i++)
            {
                if (this.Container[i] is Input)
                {
                    var input = this.Container[i] as Input;
                    if (input.State == ObjectState.New)
                    {
                        // Only new inputs receive this board's Controller; saved inputs keep their
                        // own.
                        input.Controller = this.Controller;
                    }

                    // An input whose type is still Unknown defaults to Accepted.
                    if (input.InputType == InputTypes.Unknown)
                    {
                        input.InputType = InputTypes.Accepted;
                    }
                }
                else if (this.Container[i] is Output)
                {
                    var output = this.Container[i] as Output;
                    if (output.State == ObjectState.New)
                    {
                        output.Controller = this.Controller;
                    }

                    // An output whose type is still Unknown defaults to REX.
                    if (output.OutputType == OutputTypes.Unknown)
                    {
                        output.OutputType = OutputTypes.REX;
                    }
                }
                else if (this.Container[i] is iStarReader)
                {
                    SO.iStarReader reader = this.Container[i] as iStarReader;
                    if (reader.State == ObjectState.New)
                    {
                        // As with inputs, only new readers get the board's Controller.
                        reader.Controller = this.Controller;
                    }

                    // A reader whose type is still Unknown defaults to WiegandEntry.
                    if (reader.ReaderType == ReaderTypes.Unknown)
                    {
                        reader.ReaderType = ReaderTypes.WiegandEntry;
                    }
                }
                else if (this.Container[i] is IiStarBoard)
                {
                    IiStarBoard child = (this.Container[i] as IiStarBoard);
                    if (child.State == ObjectState.New)
                    {
                        child.Controller = this.Controller;
                    }
                }
            }

            // Base validation runs last, so it sees the parent, partition and child changes made
            // above.
            base.Validate();
        }

        /// <summary>
        /// Called by the server to get audit for an object 
        /// </summary>
        /// <param name="messageType">the AuditMessageType</param>
        /// <param name="args">Args indicating changed properties</param>
        /// <param name="noAuditDetailList">List of props that should not be shown in the audit detail</param>
        /// <param name="auditProperties">Properties that should be audited</param>
        /// <param name="enableFieldAudit">Whether the system field audit modifications is enabled</param>
        /// <param name="enableNoDetailAudit">True if the audit server is configured to show 'No Detail' in audit details.</param>
        /// <param name="reserved">For future use</param>
        /// <returns>Audit values to be included in the audit record</returns>
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // IDs are converted to names only when field audit is on, the message is
            // "ObjectChanged", and both args and auditProperties are non-null. Because args is
            // passed by ref, the base call receives the converted array.
            if (enableFieldAudit && messageType.Equals("ObjectChanged") && args != null && auditProperties != null)
            {
                LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);               
            }

            // All other cases pass the original arguments straight to the base audit.
            return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
        }

        /// <summary>
        /// Gets or sets disable offline mode flag.
        /// </summary>
        [PersistentProperty("DisableOfflineMode", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(iStarBoard), "iStarBoardDisableOfflineModeToolTipText")]
        [UserSelectable(UserSelectableParams.UserCanSelect)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [Configurable(ConfigurableParams.UserCanChangeSavedValue)]
        public override bool DisableOfflineMode
        {
            get
            {
                // Forwards to the base value; this override only carries the persistence and UI
                // attributes.
                return base.DisableOfflineMode;
            }

            set
            {
                // The value is stored unchanged; this column is declared non-nullable with a
                // default of false.
                base.DisableOfflineMode = value;
            }
        }

        /// <summary>
        /// Gets or sets the MAC Address property.
        /// </summary>
        [PersistentProperty("MACAddress", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(iStarBoard), "iStarBoardMACAddressToolTipText")]
        [UserSelectable(UserSelectableParams.UserCanSelect)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [Configurable(ConfigurableParams.UserCanChangeSavedValue)]
        public override string MACAddress
        {
            get 
            {
                // Forwards to the base value; this override only redeclares the persistence and UI
                // metadata.
                return base.MACAddress; 
            }

            set 
            {
                // The value goes to the base setter unchanged, with no format check on the MAC
                // string.
                base.MACAddress = value; 
            }
        }
    }
}
