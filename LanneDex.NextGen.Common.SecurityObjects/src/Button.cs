namespace LanneDex.NextGen.Common.SecurityObjects
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections;
    using System.Data;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using System.Xml;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.DataServiceLayer.Import;
    using LanneDex.CrossFire.Common.LogMessageFormats;
    using LanneDex.CrossFire.Common.Misc;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using LanneDex.NextGen.Common.SecurityObjects.Properties;
    using TimeZone = LanneDex.CrossFire.Common.Objects.TimeZone;

    /// <summary>
    /// Represents a button in the system.
    /// </summary>
    [CLSCompliant(false)]
    [Guid("0af0c1d5-14e0-4dc4-ab46-9417d115391f")]
    [PersistentClass("Button", false)]
    [ClassDescription(typeof(Button), "ButtonDescription")]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [UserSelectable]
    [ObjectKeyTagProperties(new string[] { "ControllerClassType" })]
    [LookUpID(typeof(Elevator), "ElevatorKey", "ElevatorID", "ObjectID", "Name")]
    [LookUpID(typeof(Floor), "FloorKey", "FloorID", "ObjectID", "Name")]
    [LookUpID(typeof(Output), "OutputKey", "OutputID", "ObjectID", "Name")]
    [LookUpID(typeof(Input), "InputKey", "InputID", "ObjectID", "Name")]
    [LookUpID(typeof(TimeZone), "TimeZoneKey", "TimeZoneID", "ObjectID", "Name")]
    public class Button : DataServiceObject, IButton, ITimeZoneAware
    {
        /// <summary>
        /// The parent elevator of this button.
        /// </summary>
        private IElevator _elevator;
        
        /// <summary>
        /// The key to the parent of this button object.
        /// </summary>
        [DataMemberAttribute]
        private ObjectKey _elevatorKey;

        /// <summary>
        /// Gets or sets the identity of elevator that the button is providing access to.
        /// </summary>
        [UserSelectable]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [PropertyCacheEnabled("ElevatorID")]
        [Configurable(ConfigurableParams.Read)]
        [ToolTipText(typeof(Button), "ButtonElevatorKeyToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Added | NoAuditDetailAttributeOptions.Deleted | NoAuditDetailAttributeOptions.Import)]
        public virtual ObjectKey ElevatorKey
        {
            get
            {
                // A missing ElevatorID becomes key value 0, while ElevatorID itself reads a
                // missing value as int.MinValue.
                return new ObjectKey(typeof(Elevator), new object[] { this["ElevatorID"] == null ? 0 : this["ElevatorID"] });
            }

            set
            {
                // The key's first value must be a boxed int; any other type throws
                // InvalidCastException, and a null key throws NullReferenceException.
                this.ElevatorID = (int)value.Values[0];
            }
        }

        /// <summary>
        /// Gets or sets the identity of floor that the button is providing access to.
        /// </summary>
        [UserSelectable]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [PropertyCacheEnabled("FloorID")]
        [ToolTipText(typeof(Button), "ButtonFloorKeyToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Added | NoAuditDetailAttributeOptions.Deleted | NoAuditDetailAttributeOptions.Import)]
        public virtual ObjectKey FloorKey
        {
            get
            {
                return new ObjectKey(typeof(Floor), new object[] { this["FloorID"] == null ? 0 : this["FloorID"] });
            }

            set
            {
                this.FloorID = (int)value.Values[0];
            }
        }

        /// <summary>
        /// Gets or sets the identity of this button's Time zone.
        /// </summary>
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl")]
        [PropertyCacheEnabled("TimeZoneID")]
        [UserSelectable(UserSelectableParams.WriteOnCreate)]
        [ToolTipText(typeof(Button), "ButtonTimeZoneKeyToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Added | NoAuditDetailAttributeOptions.Deleted | NoAuditDetailAttributeOptions.Import)]
        public ObjectKey TimeZoneKey
        {
            get
            {
                return new ObjectKey(typeof(TimeZone), this.TimeZoneID);
            }

            set
            {
                // Unlike the other key setters, this one rejects null and accepts any key value
                // convertible to int.
                if (value != null)
                {
                    this.TimeZoneID = Convert.ToInt32(value.Values[0], NumberFormatInfo.InvariantInfo);
                }
                else
                {
                    throw new ArgumentNullException();
                }
            }
        }

        /// <summary>
        /// Gets or sets the default output channel address for this elevator.
        /// </summary>
        [UserSelectable]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [PropertyCacheEnabled("OutputID")]
        [ToolTipText(typeof(Button), "ButtonOutputKeyToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Added | NoAuditDetailAttributeOptions.Deleted | NoAuditDetailAttributeOptions.Import)]
        public virtual ObjectKey OutputKey
        {
            get
            {
                return new ObjectKey(typeof(Output), new object[] { this["OutputID"] == null ? 0 : this["OutputID"] });
            }

            set
            {
                this.OutputID = (int)value.Values[0];
            }
        }

        /// <summary>
        /// Gets or sets the default input channel address for this elevator.
        /// </summary>
        [UserSelectable]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [PropertyCacheEnabled("InputID")]
        [ToolTipText(typeof(Button), "ButtonInputKeyToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Added | NoAuditDetailAttributeOptions.Deleted | NoAuditDetailAttributeOptions.Import)]
        public virtual ObjectKey InputKey
        {
            get
            {
                return new ObjectKey(typeof(Input), new object[] { this["InputID"] == null ? 0 : this["InputID"] });
            }

            set
            {
                this.InputID = (int)value.Values[0];
            }
        }

        /// <summary>
        /// Gets or sets the ID of the controller to which this item belongs.
        /// </summary>
        public virtual int ControllerID
        {
            get
            {
                // Throws NullReferenceException until the elevator has been cached by Parent or
                // Validate.
                return this._elevator.ControllerID;
            }

            set
            {
                // The controller always comes from the parent elevator, so any set is refused.
                DataServiceException exception = new DataServiceException("ElevatorButtonModifyNotAllowed", typeof(Button));
                exception.ReasonCode = DataServiceLayerExceptionCode.GeneralException;
                throw exception;
            }
        }

        /// <summary>
        /// Gets or sets the source object's object key, the object this object is a child of.
        /// </summary>
        public virtual ObjectKey SourceKey
        {
            get
            {
                return this._elevatorKey;
            }

            set
            {
                this._elevatorKey = value;
            }
        }

        /// <summary>
        /// Gets the parent elevator of this button.
        /// </summary>
        public IElevator Parent
        {
            get
            {
                // The parent is resolved once and cached. A Valid (new) button must come from its
                // aggregate, which must be an IElevator; any other state looks the elevator up by
                // ElevatorID, which must be positive.
                if (this._elevator == null)
                {
                    if (this.State == ObjectState.New)
                    {
                        if (this.Aggregate == null)
                        {
                            DataServiceException exception = new DataServiceException("NullAggregate", typeof(Button));
                            exception.ReasonCode = DataServiceLayerExceptionCode.GeneralException;
                            throw exception;
                        }

                        this._elevator = this.Aggregate as IElevator;
                        if (this._elevator == null)
                        {
                            DataServiceException exception = new DataServiceException("BadAggregate", typeof(Button));
                            exception.ReasonCode = DataServiceLayerExceptionCode.GeneralException;
                            throw exception;
                        }
                    }
                    else
                    {
                        if (this.ElevatorID > 0)
                        {
                            this._elevator = ClientServerConnection.Instance.FindObject(typeof(Elevator), new object[] { this.ElevatorID }, false) as IElevator;
                        }

                        // A non-positive ElevatorID skips the lookup, so _elevator stays null and
                        // this check throws for both cases.
                        if (this._elevator == null || this.ElevatorID <= 0)
                        {
                            DataServiceException exception = new DataServiceException("BadElevatorID", typeof(Button));
                            exception.ReasonCode = DataServiceLayerExceptionCode.GeneralException;
                            throw exception;
                        }
                    }
                }

                return this._elevator;
            }
        }

        /// <summary>
        /// Initialize the object.
        /// </summary>
        /// <param name="loadContainer">If true load the object's container.</param>
        protected override void Initialize(bool loadContainer)
        {
        }

        /// <summary>
        /// Validate an instance.
        /// </summary>
        protected override void Validate()
        {
            // New non-template buttons need an aggregate; templates are allowed to stand alone.
            if (this.Aggregate == null && this.State == ObjectState.New && !this.Template)
            {
                DataServiceException exception = new DataServiceException("NullAggregate", typeof(Button));
                exception.ReasonCode = DataServiceLayerExceptionCode.GeneralException;
                throw exception;
            }

            // Once created, only the elevator, floor, name, time stamp and status fields may
            // change; any other changed property rejects the whole modification.
            if (this.State == ObjectState.Modified)
            {
                foreach (PropertyChangedEventArgs arg in this.ChangedProperties)
                {
                    if (arg.Property != "ElevatorID" && arg.Property != "FloorID" && arg.Property != "LastModifiedTime" && arg.Property != "Name" && arg.Property != "OnlineStatus" && arg.Property != "ControlledAccessStatus" && arg.Property != "MonitorState")
                    {
                        DataServiceException exception = new DataServiceException("ElevatorButtonModifyNotAllowed", typeof(Button));
                        exception.ReasonCode = DataServiceLayerExceptionCode.GeneralException;
                        throw exception;
                    }
                }
            }

            // The rest of the checks run only for a new button, binding it to its elevator and
            // claiming its output and input.
            if (this.State == ObjectState.New)
            {
                if (this._elevator == null)
                {
                    this._elevator = this.Aggregate as IElevator;
                }

                if (this._elevator == null)
                {
                    object[] ids = { this.ObjectID };
                    DataServiceException exception = new DataServiceException("ButtonInvalidParent", typeof(Button), ids);
                    exception.ReasonCode = DataServiceLayerExceptionCode.GeneralException;
                    throw exception;
                }

                // ElevatorID and ControllerClassType are copied from the parent so later reads of
                // ControllerID and CauseListManagedByDevice match the elevator.
                this.ElevatorID = this._elevator.ObjectID;
                this.ControllerClassType = this._elevator.ControllerClassType;

                // Both a floor and an output are required; unset ids read as int.MinValue and fail
                // this test.
                if ((this.FloorID <= 0) || (this.OutputID <= 0))
                {
                    DataServiceException exception = new DataServiceException("ButtonNoFloorOROutputAssigned", typeof(Button), (object[])null);
                    exception.ReasonCode = DataServiceLayerExceptionCode.GeneralException;
                    throw exception;
                }

                // An input is required only when the elevator uses TwoPlusRequestToExit, and only
                // then is it validated and claimed below.
                if ((_elevator.InputsUsed == ElevatorInputsChoices.TwoPlusRequestToExit) && (this.InputID <= 0))
                {
                    DataServiceException exception = new DataServiceException("ButtonNoInputAssignedInInputsUsed", typeof(Button), (object[])null);
                    exception.ReasonCode = DataServiceLayerExceptionCode.GeneralException;
                    throw exception;
                }

                IDataServiceObject floor = ClientServerConnection.Instance.FindObject(typeof(Floor), this.FloorID, false) as IDataServiceObject;

                if (floor == null)
                {
                    DataServiceException exception = new DataServiceException("InvalidFloor", typeof(Button), (object[])null);
                    exception.ReasonCode = DataServiceLayerExceptionCode.GeneralException;
                    throw exception;
                }

                this.ValidateOutput();

                if (_elevator.InputsUsed == ElevatorInputsChoices.TwoPlusRequestToExit)
                {
                    this.ValidateInput();
                }
            }

            AppServerValidationHelper.ValidateLocalOnlyObject(this);

            // Runs for every state, after the parent checks, so the time zone follows the
            // aggregate.
            Utility.SetTimeZoneToAggregateTimeZone(this);
        }

        /// <summary>
        /// Ensures that the output is configured.
        /// </summary>
        private void ValidateOutput()
        {
            IOutput output = ClientServerConnection.Instance.FindObject(typeof(Output), this.OutputID, false) as IOutput;

            if (output == null)
            {
                DataServiceException exception = new DataServiceException("InvalidOutput", typeof(Button), (object[])null);
                exception.ReasonCode = DataServiceLayerExceptionCode.GeneralException;
                throw exception;
            }

            // If the output is already in the container, the container's instance is the one
            // updated, so changes are not made to a second copy that would not be saved.
            if (!this.Container.Contains(output))
            {
                this.Container.Add(output);
            }
            else
            {
                output = this.Container[this.Container.IndexOf(output)] as IOutput;
            }

            // The output becomes a control output owned by this button; Delete and PostDelete
            // reverse this to Regular with no owner.
            output.Owner = this;
            output.OutputType = OutputTypes.ElevatorButton;
        }

        /// <summary>
        /// Ensures that the input is configured.
        /// </summary>
        private void ValidateInput()
        {
            IInput input = ClientServerConnection.Instance.FindObject(typeof(Input), this.InputID, false) as IInput;

            if (input == null)
            {
                DataServiceException exception = new DataServiceException("InvalidInput", typeof(Button), (object[])null);
                exception.ReasonCode = DataServiceLayerExceptionCode.GeneralException;
                throw exception;
            }

            if (!this.Container.Contains(input))
            {
                this.Container.Add(input);
            }
            else
            {
                input = this.Container[this.Container.IndexOf(input)] as IInput;
            }

            // The input becomes an enabled request-to-leave input owned by this button; deletion
            // sets it back to Door with no owner, but Enabled is left as set here.
            input.Owner = this;
            input.InputType = InputTypes.RequestToLeave;
            input.Enabled = true;

            // Only CC8x inputs get armed by default; other input types keep their arming.
            if (input is CC8xInput)
            {
                CC8xInput ccInput = input as CC8xInput;
                ccInput.ArmedByDefault = true;
            }
        }

    /// <summary>
    /// peforms a shallow copy (field for field, reference 
    /// to reference with no instance object duplication) 
    /// from the target object to the specified new object.
    /// If newObject is null then it is created by the 
    /// data service layer.
    /// </summary>
    /// <param name="newObject">The object to copy the target to.</param>
    /// <exception cref="System.NotSupportedException">Thrown if copyTo 
    /// is not supported by the object.</exception>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "This follows standard implementation.")]
    public override void CopyTo(IDataServiceObject newObject)
    {
        IButton button = newObject as IButton;
            if (button == null)
            {
                throw new ArgumentException(Resources.CopyToNoIElevator);
            }

            // Unset ids read as int.MinValue and are not copied, so the target keeps its own
            // values for them.
            if (this.FloorID != int.MinValue)
            {
                button.FloorID = this.FloorID;
            }

            if (this.OutputID != int.MinValue)
            {
                button.OutputID = this.OutputID;
            }

            if (this.InputID != int.MinValue)
            {
                button.InputID = this.InputID;
            }
        }

        /// <summary>
        /// Deletes a Button object and disassociates any output channels from
        /// the aggregate object.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2140:TransparentMethodsMustNotReferenceCriticalCode", Justification = "This is reviewed.")]
        protected override void Delete()
        {
            // When the elevator, or the aggregate above it, is itself being deleted, channels are
            // not released here.
            if (this.Aggregate != null && this.Aggregate.MarkForDeletion || this.Aggregate != null && this.Aggregate.Aggregate != null && this.Aggregate.Aggregate.MarkForDeletion)
            {
               return;
            }

            // Released channels are added to the container so they are saved with this delete;
            // PostDelete releases them again and persists them directly.
            if (this.OutputID > 0)
            {
                IOutput output = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(Output), this.OutputID), false) as IOutput;

                if (output != null)
                {
                    output.Owner = null;
                    output.OutputType = OutputTypes.General;
                    this.Container.Add(output);
                }
            }

            if (this.InputID > 0)
            {
                IInput input = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(Input), this.InputID), false) as IInput;

                if (input != null)
                {
                    input.Owner = null;
                    input.InputType = InputTypes.Door;
                    this.Container.Add(input);
                }
            }
        }

        /// <summary>
        /// Post-Delete object operations.
        /// </summary>
        protected override void PostDelete()
        {
            if (this.OutputID > 0)
            {
                IOutput output = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(Output), this.OutputID), false) as IOutput;

                if (output != null)
                {
                    output.Owner = null;
                    output.OutputType = OutputTypes.General;
                    ClientServerConnection.Instance.PersistObject(output);
                }
            }

            if (this.InputID > 0)
            {
                IInput input = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(Input), this.InputID), false) as IInput;

                if (input != null)
                {
                    input.Owner = null;
                    input.InputType = InputTypes.Door;
                    ClientServerConnection.Instance.PersistObject(input);
                }
            }

            // Channels are released before the base post-delete step runs.
            base.PostDelete();
        }

        /// <summary>
        /// Creates a set of information for the audit log through the 
        /// MessageFormatObject() method. This information includes the 
        /// current object container, the most relevant name and guid 
        /// identifier, the message id (based on the AuditMessageType, 
        /// System.String), and message objects. This method is usually 
        /// overridden in derived classes, which call the base version 
        /// after preparing their data. It is not part of the defined 
        /// contract for enabling auditing, the Enabled property is, 
        /// and is required.
        /// </summary>
        /// <param name="messageType">The audit message message type
        /// (usually update, etc.).</param>
        /// <param name="args">A System.Object array of changes, four 
        /// elements in length, name (System.String), property (System.String),
        /// old and new values (System.Object).</param>
        /// <param name="noAuditDetailList">A String hashtable of field names to 
        /// audit if the detail auditing should be disabled.</param>
        /// <param name="auditProperties">A String hashtable of field names to 
        /// audit if the audit should be disabled.</param>
        /// <param name="enableFieldAudit">A value indicating whether or not to enable audit.</param>
        /// <param name="enableNoDetailAudit">A value indicating whether or not to enableNoDetailAudit.</param>
        /// <param name="reserved">For future use.</param>
        /// <returns>A System.Object array with countainer, name, objectID, 
        /// and guid, messageID, and message details.</returns>
        /// <exception cref="DataServiceException">Thrown if audit 
        /// data for this object instance is invalid.</exception>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "This follows standard implementation.")]
        [SuppressMessage("Microsoft.Security", "CA2140:TransparentMethodsMustNotReferenceCriticalCode", Justification = "This is reviewed.")]
        protected override object[] ObjectAuditInfo(
            string messageType, 
            PropertyChangedEventArgs[] args, 
            Hashtable noAuditDetailList,
            Hashtable auditProperties, 
            bool enableFieldAudit, 
            bool enableNoDetailAudit, 
            object reserved)
        {
            if (enableFieldAudit)
            {
                // Field ids are converted to display names only for change messages that carry
                // both the change list and the audit property table; args is passed by ref and
                // rewritten in place before the base call sees it.
                if (messageType.Equals("ObjectChanged") && (args != null && auditProperties != null))
                {
                    LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
                }
            }

            object[] result = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);

            // A null base result means nothing is to be audited, so no parent substitution is
            // attempted.
            if (result == null)
            {
                return null;
            }

            try
            {
                // Reading Parent can throw DataServiceException when there is no usable aggregate
                // or elevator id; the catch below then returns a fresh base result with no parent
                // substitution.
                string parentName = this.Parent.Name;

                if (parentName == null)
                {
                    parentName = string.Empty;
                }

                int parentPartitionId = 0;

                // When no source key is set or the parent name is empty, the parent is asked again
                // and the source key and partition are taken from it; if either is still missing
                // the base result is returned unchanged rather than pointing at an unnamed parent.
                if (this.SourceKey == null || parentName.Length == 0)
                {
                    if (this.Parent != null && this.Parent.ObjectID != 0)
                    {
                        parentName = this.Parent.Name;

                        if (parentName == null)
                        {
                            parentName = string.Empty;
                        }

                        this.SourceKey = this.Parent.ObjectKey;
                        parentPartitionId = this.Parent.PartitionID;
                    }

                    if (this.SourceKey == null || parentName.Length == 0)
                    {
                        return result;
                    }
                }
                else
                {
                    // A source key set earlier may carry the parent partition in its tag; without
                    // that tag entry the partition stays 0 and index 19 keeps the button's own
                    // partition.
                    if ((this.SourceKey != null) && (this.SourceKey.Tag.ContainsKey("PartitionID")))
                    {
                        parentPartitionId = (int)this.SourceKey.Tag["PartitionID"];
                    }
                }

                // The base audit array is used by fixed index: the button's own class, guid and
                // name (11, 12, 13) and partition (19) are copied to 14, 15, 16 and 20 before 11
                // to 13 and 19 are overwritten with the parent elevator, so the entry opens the
                // elevator while still naming the button. Reordering these copies loses the
                // button's values.
                result[16] = result[13];
                result[14] = result[11];
                result[15] = result[12];
                result[20] = result[19];

                // Replace the click-able item with the parent.
                result[11] = this._elevatorKey.ClassType.FullName;
                result[12] = this._elevatorKey.Guid;
                result[13] = parentName;
                // Only a positive partition replaces index 19; 0 means none was found.
                if (parentPartitionId > 0)
                {
                  result[19] = parentPartitionId;
                }

                // Message id 1000100 is used when the copied button name at index 16 is non-empty,
                // 1000101 otherwise; both are formatted against the same message type.
                if (result[16] != null && ((string)result[16]).Length > 0)
                {
                    result[5] = JournalFormatObjects.FormatId(messageType, 1000100);
                }
                else
                {
                    result[5] = JournalFormatObjects.FormatId(messageType, 1000101);
                }

                // Index 9 is cleared to an empty Guid after the parent swap; the base array's
                // meaning for that slot is not shown here, so keep the order relative to the
                // copies above.
                result[9] = Guid.Empty;
            }
            catch (DataServiceException)
            {
                // The base method is called a second time here, so any side effects it has run
                // twice on this path.
                return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
            }
            catch (XmlException)
            {
                return null;
            }
            catch (InvalidOperationException)
            {
                return null;
            }
            catch (ArgumentException)
            {
                return null;
            }

            return result;
        }

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        public override string ToString()
        {
            return this.Name;
        }
        
        /// <summary>
        /// Gets the monitor state for UI use.
        /// </summary>
        [PropertyCacheEnabled("ControlledAccessStatus, OnlineStatus")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [MonitorState]
        [ToolTipText(typeof(Button), "ButtonMonitorStateToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Added | NoAuditDetailAttributeOptions.Deleted | NoAuditDetailAttributeOptions.Import)]
        public ElevatorButtonMonitorState MonitorState
        {
            get
            {
                // Any status other than DisarmedGranted or DisarmedDenied, including the Armed
                // default, shows as Idle.
                if (this.ControlledAccessStatus == ButtonControlledAccessStatus.UncontrolledAccess)
                {
                    return ElevatorButtonMonitorState.UncontrolledAccess;
                }
                else if (this.ControlledAccessStatus == ButtonControlledAccessStatus.DisarmedDenied)
                {
                    return ElevatorButtonMonitorState.Denied;
                }
                else
                {
                    return ElevatorButtonMonitorState.ControlledAccess;
                }
            }
        }

        /// <summary>
        /// Gets the parent OCE object type
        /// </summary>
        [PropertyCacheEnabled("ElevatorID")]
        public Type ParentObjectType
        {
             get 
            { 
                return typeof(Elevator);
            }

            // Setting is ignored; the parent type is always Elevator.
            set
            { 
            }
        }

        /// <summary>
        /// Gets or sets the ID of the parent object
        /// </summary>
        [PropertyCacheEnabled("ElevatorID")]
        public int ParentObjectID
        {
            get
            {
                return this.ElevatorID;
            }

            set
            {
                this.ElevatorID = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance's cause list is managed by the device.
        /// </summary>
        public bool CauseListManagedByDevice
        {
            get
            {
                if (this.ControllerClassType == typeof(ApcController))
                {
                    return false;
                }
                else if (this.ControllerClassType == typeof(iStarController))
                {
                    return true;
                }

                // APC and iStar controller types are decided without a lookup; for others, a
                // controller that cannot be found counts as managing its own cause list.
                BaseController controller = ClientServerConnection.Instance.FindObject(this.ControllerClassType, this.ControllerID, false) as BaseController;
                if (controller == null)
                {
                    return true;
                }

                // The device manages the list exactly when the event server does not.
                return !controller.EventServerManagedCauseList;
            }
        }

        /// <summary>
        /// Gets the initial value for a given object cause list. Only required if the objects cause 
        /// list is not managed by the device.
        /// </summary>
        /// <param name="listId">The cause list ID for which to retrieve values.</param>
        /// <returns>The default value of a given cause list.</returns>
        public string GetDefaultCauseListValue(string listId)
        {
            string defaultValue = string.Empty;

            if (listId == "ControlledAccessStatus")
            {
                // Only ControlledAccessStatus has a default, DisarmedGranted as its integer text;
                // every other list id returns an empty string.
                defaultValue = ((int)ButtonControlledAccessStatus.UncontrolledAccess).ToString();
            }

            return defaultValue;
        }

        /// <summary>
        /// Gets a value indicating whether this object can be executed directly. If not
        /// it has to be associated with another object.
        /// </summary>
        public bool CanDirectExecute
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the identity of this button.
        /// </summary>
        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(Button), "ButtonObjectIDToolTipText")]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual int ObjectID
        {
            get
            {
                object value = this["ObjectID"];
                return value == null ? int.MinValue : (int)value;
            }
        }

        /// <summary>
        /// Gets or sets the name of this button.
        /// </summary>
        [PersistentProperty("Name", DbType.String, Size = 100, Nullable = true, IsIndex = false, DefaultValue = "")]
        [ToolTipText(typeof(Button), "ButtonNameToolTipText")]
        [UserSelectable(UserSelectableParams.WriteOnCreate)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        public virtual string Name
        {
            get
            {
                object value = this["Name"];
                return value == null ? string.Empty : (string)value;
            }

            set
            {
                this["Name"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the description of this button.
        /// </summary>
        [PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false, DefaultValue = "")]
        [ToolTipText(typeof(Button), "ButtonDescriptionToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string Description
        {
            get
            {
                object value = this["Description"];
                return value == null ? string.Empty : (string)value;
            }

            set
            {
                this["Description"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the unique identifier of this button.
        /// </summary>
        [PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(Button), "ButtonGUIDToolTipText")]
        public virtual Guid GUID
        {
            get
            {
                object value = this["GUID"];
                return value == null ? Guid.Empty : (Guid)value;
            }

            set
            {
                this["GUID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this button is protected.
        /// </summary>
        [PersistentProperty("Protected", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Button), "ButtonProtectedToolTipText")]
        public virtual bool Protected
        {
            get
            {
                object value = this["Protected"];
                return value == null ? false : (bool)value;
            }

            set
            {
                this["Protected"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the time this button was last modified, stored as UTC.
        /// </summary>
        [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(Button), "ButtonLastModifiedTimeToolTipText")]
        [Configurable(ConfigurableParams.Read)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Added | NoAuditDetailAttributeOptions.Deleted | NoAuditDetailAttributeOptions.Import)]
        [DynamicView(typeof(Button), DynamicViewColumnType.DateTime, DateTimeKind = DateTimeKind.Local)]
        public virtual DateTime LastModifiedTime
        {
            get
            {
                object value = this["LastModifiedTime"];
                return value == null ? PlatformValues.MinDate : (DateTime)value;
            }

            set
            {
                // Stored as UTC; a value with Unspecified kind is treated as local time by
                // ToUniversalTime.
                value = value.ToUniversalTime();
                this["LastModifiedTime"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the identity of the operator who last modified this button.
        /// </summary>
        [PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof(Button), "ButtonLastModifiedByIDToolTipText")]
        [Configurable(ConfigurableParams.Read)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Added | NoAuditDetailAttributeOptions.Deleted | NoAuditDetailAttributeOptions.Import)]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual int LastModifiedByID
        {
            get
            {
                object value = this["LastModifiedByID"];
                return value == null ? int.MinValue : (int)value;
            }

            set
            {
                this["LastModifiedByID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the identity of the partition this button belongs to.
        /// </summary>
        [PersistentProperty("PartitionID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof(Button), "ButtonPartitionIDToolTipText")]
        [Configurable(ConfigurableParams.Read)]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual int PartitionID
        {
            get
            {
                object value = this["PartitionID"];
                return value == null ? int.MinValue : (int)value;
            }

            set
            {
                this["PartitionID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this button is a template.
        /// </summary>
        [PersistentProperty("Template", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Button), "ButtonTemplateToolTipText")]
        public virtual bool Template
        {
            get
            {
                object value = this["Template"];
                return value == null ? false : (bool)value;
            }

            set
            {
                this["Template"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the identity of this button's time zone.
        /// </summary>
        [PersistentProperty("TimeZoneID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Button), "ISCControllerTimeZoneToolTipText")]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        [Configurable(ConfigurableParams.Read)]
        public virtual int TimeZoneID
        {
            get
            {
                object value = this["TimeZoneID"];
                return value == null ? int.MinValue : (int)value;
            }

            set
            {
                this["TimeZoneID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the identity of the parent elevator.
        /// </summary>
        [PersistentProperty("ElevatorID", DbType.Int32, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Button), "ButtonElevatorIDToolTipText")]
        [Configurable(ConfigurableParams.Read)]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual int ElevatorID
        {
            get
            {
                object value = this["ElevatorID"];
                return value == null ? int.MinValue : (int)value;
            }

            set
            {
                this["ElevatorID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the identity of the floor.
        /// </summary>
        [PersistentProperty("FloorID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Button), "ButtonFloorIDToolTipText")]
        [Configurable(ConfigurableParams.Read)]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual int FloorID
        {
            get
            {
                object value = this["FloorID"];
                return value == null ? int.MinValue : (int)value;
            }

            set
            {
                this["FloorID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the identity of the output.
        /// </summary>
        [PersistentProperty("OutputID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Button), "ButtonOutputIDToolTipText")]
        [Configurable(ConfigurableParams.Read)]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual int OutputID
        {
            get
            {
                object value = this["OutputID"];
                return value == null ? int.MinValue : (int)value;
            }

            set
            {
                this["OutputID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the identity of the input.
        /// </summary>
        [PersistentProperty("InputID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Button), "ButtonInputIDToolTipText")]
        [Configurable(ConfigurableParams.Read)]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual int InputID
        {
            get
            {
                object value = this["InputID"];
                return value == null ? int.MinValue : (int)value;
            }

            set
            {
                this["InputID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the controlled access status of this button.
        /// </summary>
        [PersistentProperty("ControlAccessStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof(Button), "ButtonControlledAccessStatusToolTipText")]
        [UserSelectable(UserSelectableParams.WriteOnCreate)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Added | NoAuditDetailAttributeOptions.Deleted | NoAuditDetailAttributeOptions.Import)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual ButtonControlledAccessStatus ControlledAccessStatus
        {
            get
            {
                object value = this["ControlledAccessStatus"];
                return value == null ? ButtonControlledAccessStatus.ControlledAccess : (ButtonControlledAccessStatus)value;
            }

            set
            {
                this["ControlledAccessStatus"] = (int)value;
            }
        }

        /// <summary>
        /// Gets or sets the online status of this button.
        /// </summary>
        [PersistentProperty("OnlineStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Button), "ButtonOnlineStatusToolTipText")]
        [Configurable(ConfigurableParams.Read)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Added | NoAuditDetailAttributeOptions.Deleted | NoAuditDetailAttributeOptions.Import)]
        [UserSelectable]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual OnlineStatus OnlineStatus
        {
            get
            {
                object value = this["OnlineStatus"];
                return value == null ? OnlineStatus.Unknown : (OnlineStatus)value;
            }

            set
            {
                this["OnlineStatus"] = (int)value;
            }
        }

        /// <summary>
        /// Gets or sets the class type of the controller this button belongs to.
        /// </summary>
        [PersistentProperty("ControllerClassType", DbType.String, Nullable = false, Size = 300, IsIndex = false)]
        [ToolTipText(typeof(Button), "ButtonControllerClassTypeToolTipText")]
        public virtual Type ControllerClassType
        {
            get
            {
                object value = this["ControllerClassType"];
                // Anything other than a stored type name yields null; names unknown to TypeManager
                // resolve as it decides.
                if (value == null || value.GetType() != typeof(string))
                {
                    return null;
                }

                return TypeManager.Instance[(string)value];
            }

            set
            {
                // A null type, or one with no full name, clears the stored name.
                if (value != null && value.FullName != null)
                {
                    this["ControllerClassType"] = value.FullName;
                }
                else
                {
                    this["ControllerClassType"] = null;
                }
            }
        }
    }
}
