/*
 * Models one persisted controller whose fields live in a name-keyed property store read and
 * written through this[...], with typed properties that map an unset value to a sentinel such as
 * int.MinValue, an empty string or an Unknown member. When a new instance initializes it takes the
 * first free Ethernet node address from UnusedAddresses, the first Ethernet comm port and the
 * default time zone; an existing instance can instead load its boards and action items into
 * Container. Validate refuses objects still in the New state, returns early for templates, and
 * otherwise checks each changed field, routing folder and partition moves through
 * ValidateChangePartition. That method checks the operator's rights in both partitions and then
 * gathers boards, doors and elevators into Container. MonitorState collapses the stored status
 * fields into one display state by a fixed priority.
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
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.DataServiceLayer.Import;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.LogMessageFormats;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using LanneDex.CrossFire.Common.Actions;

    /// <summary>
    /// The ChildCollection attributes link boards, doors and elevators to this controller by
    /// matching their ControllerID against this object's ObjectID. Each LookUpID attribute pairs a
    /// key property with the id field it wraps, for example CommPortKey with CommPortID and
    /// HardwareFolderObjectKey with FolderID.
    /// </summary>
    [PersistentClass("ISCController", false)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ISCBoard", "ObjectID", "ControllerID", 37)]
    [CLSCompliant(false)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ISCDoor", "ObjectID", "ControllerID", ChildCollectionAccess.All, 40)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.Elevator", "ObjectID", "ControllerID", ChildCollectionAccess.All, 41)]
    [LookUpID(typeof(HardwareFolder), "HardwareFolderObjectKey", "FolderID", "ObjectID", "Name")]
    [LookUpID(typeof(CommPort), "CommPortKey", "CommPortID", "ObjectID", "Name")]
    [LookUpID(typeof(LanneDex.CrossFire.Common.Objects.TimeZone), "TimeZoneKey", "TimeZone", "ObjectID", "Name")]
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [Guid("bd2a1f4f-e240-4007-922e-69679cc45d13")]
    [ClassDescription(typeof(ISCController), "ISCControllerDescription")]
    [UserSelectable(UserSelectableParams.Class)]
    [OwnerActionBehavior(OwnerActionBehaviorAttribute.CauseListBehavior.IgnoreOtherCauses)]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    public class ISCController : Controller, IHardwareObject, IISCController, IObject, IDataServiceObject, IController, IMaintenanceMode,
        LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportableEntity,
        LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable,
        IActionable
    {

        #region Important Constants

        /// <summary>
        /// Minimum possible valid ethernet address
        /// </summary>
        public const int minimumEthernetAddress = 257;
        /// <summary>
        /// Maximum possible valid ethernet address
        /// </summary>
		public const int maximumEthernetAddress = 999; 

		/// <summary>
        ///  We are accepting a maximum of 6 service boards.
        /// </summary>
        public const int maximumBoards = 6; 

        #endregion

        #region Controller Overrides

        /// <summary>
        /// Gets the board type of this controller.
        /// </summary>
        public override Type BoardType
        {
            // Each of these Controller overrides returns a fixed ISC-specific type and reads no
            // instance state, so every instance reports the same board, input and reader classes.
            get { return typeof(ISCBoard); }
        }

        /// <summary>
        /// Gets the input type of this controller.
        /// </summary>
        public override Type InputType
        {
            get { return typeof(ISCInput); }
        }

        /// <summary>
        /// Gets the reader type of this controller.
        /// </summary>
        public override Type ReaderType
        {
            get { return typeof(ISCReader); }
        }

        /// <summary>
        /// Gets the board types whose comm fail and tamper inputs may not trigger outputs.
        /// </summary>
        public override Type[] BoardTypesThatDisallowOutputTriggersFromCommFail_TamperInputs
        {
            // An empty array means no board type of this controller is singled out, so this list
            // bars comm fail and tamper inputs on none of its boards from triggering outputs.
            get { return new Type[0]; }
        }

        /// <summary>
        /// Gets the display name of this controller type.
        /// </summary>
        public override string ControllerName
        {
            // The name is read from the resource file on each call rather than from a literal, so
            // it follows whatever resources are loaded.
            get { return Properties.Resources.ISCController; }
        }

        #endregion

        /// <summary>
        /// Gets or sets the comm port key.
        /// </summary>
        [PropertyCacheEnabled("CommPortID")]
        [UserSelectable(UserSelectableParams.Edit)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl")]
        [ToolTipText(typeof(ISCController), "ISCControllerCommPortKeyToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]
        public virtual ObjectKey CommPortKey
        {
            get
            {
                // Reads the raw store value rather than the CommPortID property, so an unset port
                // gives a key holding 0 instead of int.MinValue. Validate then rejects that key,
                // because it requires an id of at least 1. A fresh key object is built on every
                // call.
                return new ObjectKey(typeof(CommPort), new object[] { this["CommPortID"] ?? 0 });
            }
            set
            {
                // A null key is ignored and leaves CommPortID as it was. A non-null key must hold
                // an int in Values[0], otherwise the unboxing cast throws.
                if (value != null)
                {
                    CommPortID = (int)value.Values[0];
                }
            }
        }

        /// <summary>
        /// Gets the ethernet addresses that can be assigned to this controller.
        /// </summary>
        public int[] AvailableAddresses
        {
            get
            {
                // The list is built on the first read and kept in _availableAddresses for this
                // instance. Later reads reuse it without querying the data service again.
                if (_availableAddresses == null)
                {
                    // UnusedAddresses removes every address held by an Ethernet controller. Once
                    // this controller is saved, that includes its own address, which the block
                    // below puts back.
                    _availableAddresses = UnusedAddresses();

                    // keep the address of an existing controller selectable
                    if (State != ObjectState.New && NodeAddress <= maximumEthernetAddress && NodeAddress >= minimumEthernetAddress)
                    {
                        // Example: a saved controller at 300 has 300 removed by UnusedAddresses
                        // and appended here, so the address stays selectable but sits at the end
                        // of the list rather than in numeric order. A new object gets nothing
                        // added. So does an object whose NodeAddress is outside 257–999, such as a
                        // template's 0 or the int.MinValue of an unset value.
                        _availableAddresses.Add(NodeAddress);
                    }
                }

                // ToArray returns a new array, so callers cannot change the cached list through
                // the result.
                return _availableAddresses.ToArray();
            }
        }

        #region Life Cycle methods

		/// <summary>
		/// Default Constructor
		/// </summary>
		public ISCController()
		{
		}

		/// <summary>
		/// Initialize this instance.
		/// </summary>
		/// <param name="loadContainer">Indicates if container should be loadded.</param>
		protected override void Initialize( bool loadContainer)
		{
			// Verbose tracing is controlled by the class-wide _traceSwitch.
			Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In ISCController.Initialize" );
			
			// The try block only lets DataServiceException be traced on its way out; every branch
			// below runs inside it.
			try
			{
				// If this is a template then quit
				if ( Template )
				{
					// Templates skip all the defaults below. A new template only gets node address
					// 0. An existing template loads nothing, whatever loadContainer says, because
					// the else-if chain ends here.
					if (State == ObjectState.New) // If this is a new object, initialize the new object
					{
						NodeAddress = 0; // Template needs to have an impossible node address so that it doesn't violate
                                         // the unique node address constraint.
					}
				}
				else if (State == ObjectState.New) // If this is a new object, initialize the new object
				{
					// A freshly created controller starts with a zero crash code instead of the
					// store's unset value, which would read back as int.MinValue.
					CrashCodeStatus = 0;
					// Takes the lowest free address, because UnusedAddresses builds its list in
					// ascending order and a New object has no own address appended. With 257 and
					// 258 already taken this yields 259. At least one free address must exist; an
					// empty array makes this index throw.
					NodeAddress = AvailableAddresses[ 0 ];

					// Find an ethernet comm port and use it
					string strCriteria = "ConnectionType = ? ";
					// The ? placeholder in the criteria is filled positionally from the values
					// array, so the two must stay in step.
					object[] values = { ConnectionTypes.Ethernet };
					IDataServiceCollection collection = ClientServerConnection.Instance.FindCollection(typeof(CommPort), strCriteria, values) as IDataServiceCollection;
					// With no Ethernet comm port the key stays unset. The CommPortKey check in
					// Validate treats an unset key as missing.
					if (collection != null && collection.Count > 0)
					{
						// Only the first match is used when several Ethernet ports exist; the
						// order is whatever the query returns.
						CommPortKey = collection[ 0 ].ObjectKey;
						collection.Dispose();
					}

					// Find the default time zone
					values = new object[] {true};
					// Looks up the time zone record whose DefaultRecord flag is true and assigns
					// its key.
					IDataServiceCollection timezones = ClientServerConnection.Instance.FindCollection(typeof(LanneDex.CrossFire.Common.Objects.TimeZone), "DefaultRecord = ?",values) as IDataServiceCollection;
					if ( timezones != null )
					{
                        // With several defaults the first one returned wins and a warning is
                        // traced. With none, a fixed id is written to TimeZone instead. A null
                        // collection leaves the time zone untouched.
                        if ( timezones.Count > 0 ) 
						{
							TimeZoneKey = timezones[ 0 ].ObjectKey;

							if ( timezones.Count > 1 ) 
							{
								Utilities.XFTrace(_traceSwitch, TraceLevel.Warning, "There are multiple default timezones defined.");
							}
						}
						else
						{
							TimeZone = 26;
						}

						timezones.Dispose();
					}

					// Every non-template new controller is set to Ethernet here, matching the
					// Ethernet-only comm port search and address pool used above.
					ConnectionType = ConnectionTypes.Ethernet;

					// Put this object in root cabinet if not assigned
					if ( FolderID == 0 )
					{
						// FolderID defaults to 0 in the store, so a controller created without a
						// folder is placed in folder 1. Only 0 is replaced; a negative id such as
						// -1 is kept as it is.
						FolderID = 1;
					}
				}
				else // Otherwise, load the container
				{
					// Existing objects fill Container only when the caller passes true. Otherwise
					// Initialize does nothing further for them.
					if (true == loadContainer)
					{
						// Load ISCBoards 
						string strCriteria = "ControllerId = ?";
						// Boards are matched on ControllerId alone, without a class-type
						// condition.
						object[] values = { this.ObjectID };

						IDataServiceCollection boards = ClientServerConnection.Instance.FindCollection(typeof(ISCBoard), strCriteria, values) as IDataServiceCollection;
						if (boards != null && boards.Count != 0)
						{
							foreach (IDataServiceObject board in boards)
							{
								// Each board is added as returned; nothing checks whether
								// Container already holds it.
								this.Container.Add(board);
							}

							boards.Dispose();
						}

						// Load triggers
						strCriteria = "SourceID = ? and SourceType = ?";
                        // Action items are matched on this object's key id and its class's full
                        // name. This keeps triggers of another controller type that happens to
                        // share the same id from being loaded.
                        values = new object[] { (int)this.ObjectKey.Values[0], this.ObjectKey.ClassType.FullName };

						IDataServiceCollection triggers = ClientServerConnection.Instance.FindCollection(typeof(ActionItem), strCriteria, values) as IDataServiceCollection;
						if ( triggers != null && triggers.Count > 0 )
						{
							foreach (IDataServiceObject trigger in triggers)
							{
								// Triggers share Container with the boards loaded above, so
								// consumers see both kinds of child together.
								this.Container.Add(trigger);
							}

							triggers.Dispose();
						}
					}
				}
			}
            catch (DataServiceException ex)
			{
				// Only DataServiceException is traced here. The bare throw rethrows it with its
				// original stack trace, and other exception types pass through without a trace.
				Utilities.XFTrace(_traceSwitch, TraceLevel.Error, ex.Message);
				throw;
			}
		}

		/// <summary>
		/// Deletes object from data service.
		/// </summary>
		protected override void Delete()
		{
			// Load related objects
			string strCriteria = "ControllerID = ? AND ControllerClassType = ?";
			// Elevators are matched on both this controller's id and its class name, so elevators
			// belonging to a different controller type with the same id are excluded.
			object[] values = { this.ObjectID, typeof(ISCController).ToString() };

			DataServiceCollection elevators = ClientServerConnection.Instance.FindCollection(typeof(Elevator), strCriteria, values) as DataServiceCollection;
			elevators.LoadContainerOnEnumeration = true;

			if (elevators != null)
			{
				// Each elevator is flagged for deletion and held in Container. Delete itself
				// removes nothing else and does not call a base implementation.
				foreach (IDataServiceObject elevator in elevators)
				{
					((Elevator)elevator).MarkForDeletion = true;
					this.Container.Add(elevator);
				}

				elevators.Dispose();
			}
		}

		/// <summary>
		/// Validates object before saved. Throws exception in case of violation.
		/// </summary>
		/// <param name="currentOperator">Current operator</param>
		protected override void Validate(IDataServiceObject currentOperator)
		{
			// Validation runs in a fixed order: state, template, comm port, changed fields,
			// local-only check and then the base class.
			Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In ISCController.Validate");

			// Any object still in the New state is refused with a user-input validation error, so
			// creation through this path never reaches the checks below.
			if (State == ObjectState.New)
			{
				// The catch only rethrows, so the exception leaves Validate exactly as built, with
				// its reason code intact.
				try
				{
					// We don't support adding new objects through the SDK any more
					DataServiceException ex = new DataServiceException("NoNewISC", typeof(ISCController));
					ex.ReasonCode = DataServiceLayerExceptionCode.UserInputValidationError;
					throw ex;
				}
				catch (DataServiceException)
				{
					throw;
				}
			}

			// Templates get only the local-only check and then return. They skip the comm port,
			// field and base validations, which is why a template's node address 0 is never
			// range-checked here.
			if ( Template )
			{
				AppServerValidationHelperBase<AppServerValidationHelper>.ValidateLocalOnlyObject( this );
				return;
			}

			// CommPortKey's getter maps an unset port to 0, so both a missing port and any id
			// below 1 end here. Values[0] must hold an int for the cast.
			if (null == this.CommPortKey || (int)this.CommPortKey.Values[0] < 1)
			{
				throw new DataServiceException( "Must assign a CommPort." );
			}

			// Field checks run only for modified objects and only for properties recorded in
			// ChangedProperties. A field that did not change is not revalidated, even if it is
			// already out of range.
			if (State == ObjectState.Modified)
			{
				foreach (PropertyChangedEventArgs item in ChangedProperties)
				{
					try
					{
						// Each case validates one changed field. Properties not listed, such as
						// Name or Enabled, pass without a check here.
						switch (item.Property)
						{
							case "IPAddress":
								if (!Template)
								{
									// ValidateIPAddress trims and rewrites IPAddress before it
									// checks format and uniqueness.
									ValidateIPAddress();
								}
								break;

							case "NodeAddress":
								// Range and uniqueness of the node address are checked only when
								// it changed.
								ValidateNodeAddress();
								break;

						 	case "TimeZone":
								// Ensures the controller still has a time zone with an id of at
								// least 1.
								ValidateTimeZone();
								break;

							case "PartitionID":
								{
									// The old partition comes from the change record's OldValue,
									// cast to int, and the new one from the current PartitionID,
									// so the operator's rights are checked for leaving one and
									// entering the other.
									PropertyChangedEventArgs args = ChangedPropertyDictionary["PartitionID"];
									int oldPartitionID = (int)args.OldValue;

									ValidateChangePartition(currentOperator, oldPartitionID, this.PartitionID);

							    }
									
								
								break;

							case "FolderID":
						    {
						        // A folder move is judged by the partitions of the two folders,
						        // not by the folder ids. The old and new HardwareFolder records
						        // are both loaded and their PartitionID values compared.
						        PropertyChangedEventArgs folderchangedargs = ChangedPropertyDictionary["FolderID"];
						        int oldFolderID = (int)folderchangedargs.OldValue;

						        int oldPartitionID = 0;
						        int newPartitionID = 0;
						        string criteria = "ObjectID = ?";
						        object[] values = {oldFolderID};

						        IDataServiceObject tempFolder =
						            (IDataServiceObject)
						                ClientServerConnection.Instance.FindObject(typeof (HardwareFolder), criteria, values,
						                    false);
						        // A missing old folder is reported as a validation error rather
						        // than passed silently, so a folder move cannot be saved without
						        // both records.
						        if (tempFolder == null)
						        {
						            DataServiceException ex = new DataServiceException("HardwareFolderNotFound",
						                typeof (HardwareFolder));
						            ex.ReasonCode = DataServiceLayerExceptionCode.UserInputValidationError;
						            throw ex;
						        }

						        // Reads the partition that the old folder belongs to.
						        oldPartitionID = ((tempFolder as HardwareFolder).PartitionID);

						        values = new object[] {FolderID};

						        IDataServiceObject tempFolder2 =
						            (IDataServiceObject)
						                ClientServerConnection.Instance.FindObject(typeof(HardwareFolder), criteria, values,
						                    false);
						        // The same error is raised when the target folder does not exist.
						        if (tempFolder2 == null)
						        {
						            DataServiceException ex = new DataServiceException("HardwareFolderNotFound",
						                typeof (HardwareFolder));
						            ex.ReasonCode = DataServiceLayerExceptionCode.UserInputValidationError;
						            throw ex;
						        }

						        newPartitionID = ((tempFolder2 as HardwareFolder).PartitionID);

						        // Example: moving from a folder in partition 1 to one in partition
						        // 3 runs the privilege check from 1 to 3 and then sets PartitionID
						        // to 3. Moving between two folders of the same partition leaves
						        // PartitionID alone and checks no privileges.
						        if (oldPartitionID != newPartitionID)
						        {
						            ValidateChangePartition(currentOperator, oldPartitionID, newPartitionID);
						            // PartitionID is set only after ValidateChangePartition
						            // returns, so a refused move throws before the partition
						            // changes.
						            this.PartitionID = newPartitionID;
						        }
						    }
							break;
						}
					}
					catch (DataServiceException)
					{
						throw;
					}
				}
			} 
			// Non-template objects reach the local-only check and then the base validation, in
			// that order, after every changed field has passed.
			AppServerValidationHelperBase<AppServerValidationHelper>.ValidateLocalOnlyObject(this);

			base.Validate(currentOperator);

		}

		/// <summary>
		/// Loads the HardwareFolder for FolderID through GetFolder, copies its partition onto this
		/// controller and writes the folder's own ObjectID back into FolderID.
		/// </summary>
		private void ValidateFolder()
		{
			HardwareFolder folder = HardwareFolder.GetFolder<HardwareFolder>(this.FolderID);
			this.PartitionID = folder.PartitionID;
			this.FolderID = folder.ObjectID;
		}

		/// <summary>
		/// Validates if a partition change is allowed. Throws exception in case of violation.
		/// </summary>
		/// <param name="currentOperator">Current operator</param>
		/// <param name="oldPartitionID">The old partition ID</param>
		/// <param name="newPartitionID">The new partition</param>
		protected void ValidateChangePartition(IDataServiceObject currentOperator, int oldPartitionID, int newPartitionID)
		{
			// Every CanDoType call is scoped to this edit screen name, so the checks below concern
			// the rights to edit each type.
			string screenName = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor";
			bool bPriv = false;
			DataServiceCollection doors = null;
			DataServiceCollection elevators = null;
			DataServiceCollection boards = null;

			
			// With a null operator no privilege is checked and no child is loaded, so the method
			// returns without effect.
			if (currentOperator != null)
			{
                // In the old partition the operator needs edit rights on six types: input, output,
                // board, reader, door and elevator. Each later check runs only while bPriv is
                // still true, so the chain stops at the first refusal. currentOperator must be an
                // Operator, otherwise the as-cast yields null and the call throws.
                bPriv = (currentOperator as LanneDex.CrossFire.Common.Objects.Operator).CanDoType(screenName, typeof(ISCInput).ToString(), oldPartitionID);
				if (bPriv)
					bPriv = (currentOperator as LanneDex.CrossFire.Common.Objects.Operator).CanDoType(screenName, typeof(Output).ToString(), oldPartitionID);
				if (bPriv)
					bPriv = (currentOperator as LanneDex.CrossFire.Common.Objects.Operator).CanDoType(screenName, typeof(ISCBoard).ToString(), oldPartitionID);
				if (bPriv)
					bPriv = (currentOperator as LanneDex.CrossFire.Common.Objects.Operator).CanDoType(screenName, typeof(ISCReader).ToString(), oldPartitionID);
				if (bPriv)
					bPriv = (currentOperator as LanneDex.CrossFire.Common.Objects.Operator).CanDoType(screenName, typeof(ISCDoor).ToString(), oldPartitionID);
				if (bPriv)
					bPriv = (currentOperator as LanneDex.CrossFire.Common.Objects.Operator).CanDoType(screenName, typeof(Elevator).ToString(), oldPartitionID);
				
				
				// A refusal in the old partition raises NoPrivToChangeFromPartition with this
				// class's name as the message argument.
				if (bPriv == false)
				{
					object[] values = { this.ClassType.Name };
					DataServiceException ex = new DataServiceException("NoPrivToChangeFromPartition", this.ClassType, values);
					ex.ReasonCode = DataServiceLayerExceptionCode.UserInputValidationError;
					throw ex;
				}
		
				// Doors and elevators are fetched before the new-partition check, because whether
				// any exist decides if door and elevator rights are needed there.
				string strCriteria = "ControllerID = ? AND ControllerClassType = ?";
				object[] values1 = { this.ObjectID, typeof(ISCController).ToString() };
				
				doors = ClientServerConnection.Instance.FindCollection(typeof(Door), strCriteria, values1) as DataServiceCollection;
                elevators = ClientServerConnection.Instance.FindCollection(typeof(Elevator), strCriteria, values1) as DataServiceCollection;

            // load up child objects
				object[] values2 = { ObjectID };
				// Boards are matched on ControllerId alone, the same way Initialize loads them.
				strCriteria = "ControllerId = ? ";
				boards = ClientServerConnection.Instance.FindCollection(typeof(ISCBoard), strCriteria, values2) as DataServiceCollection;

                // new partition
				bPriv = (currentOperator as LanneDex.CrossFire.Common.Objects.Operator).CanDoType(screenName, typeof(ISCBoard).ToString(), newPartitionID);
				// In the new partition, board, reader, input and output rights are required in
				// every case, checked in that order with the same short-circuit as above.
				if (bPriv)
					bPriv = (currentOperator as LanneDex.CrossFire.Common.Objects.Operator).CanDoType(screenName, typeof(ISCReader).ToString(), newPartitionID);
				if (bPriv)
					bPriv = (currentOperator as LanneDex.CrossFire.Common.Objects.Operator).CanDoType(screenName, typeof(ISCInput).ToString(), newPartitionID);
				if (bPriv)
					bPriv = (currentOperator as LanneDex.CrossFire.Common.Objects.Operator).CanDoType(screenName, typeof(Output).ToString(), newPartitionID);

				// Door and elevator rights are asked only when such children exist. Example: an
				// operator without elevator rights in the new partition can still move a
				// controller that has no elevators.
				if (bPriv && doors != null && doors.Count > 0)
					bPriv = (currentOperator as LanneDex.CrossFire.Common.Objects.Operator).CanDoType(screenName, typeof(ISCDoor).ToString(), newPartitionID);
				if (bPriv && elevators != null && elevators.Count > 0)
					bPriv = (currentOperator as LanneDex.CrossFire.Common.Objects.Operator).CanDoType(screenName, typeof(Elevator).ToString(), newPartitionID);
				
				// A refusal here raises NoPrivToChangeToPartition, so the caller can tell which
				// partition blocked the move.
				if (bPriv == false)
				{
					object [] values = {this.ClassType.Name};
					DataServiceException ex = new DataServiceException("NoPrivToChangeToPartition", this.ClassType, values);
					ex.ReasonCode = DataServiceLayerExceptionCode.UserInputValidationError;
					throw ex;
				}
									
                // Once both checks pass, the children are added to Container. Items already
                // present are skipped, so repeated calls do not add duplicates.
                if (boards != null)
                {
                    foreach (IDataServiceObject board in boards)
                    {
                        if (!this.Container.Contains(board))
                        {
                            this.Container.Add(board);
                        }
                    }
                    // Each collection is disposed after its items have been copied into Container.
                    boards.Dispose();
                }
   
                if (doors != null)
                {
                    foreach (IDataServiceObject door in doors)
                    {
                        if (!this.Container.Contains(door))
                        {
                            this.Container.Add(door);
                        }
                    }
                    doors.Dispose();
                }

                if (elevators != null)
                {
                    // Each elevator gets this instance as its Controller before it is held, so it
                    // refers to the object being validated.
                    foreach (IDataServiceObject elevator in elevators)
                    {
                        ((Elevator)elevator).Controller = this;

                        if (!this.Container.Contains(elevator))
                        {
                            this.Container.Add(elevator);
                        }
                    }
                    elevators.Dispose();
                }
			}
		}

		#endregion

		#region IDataServiceObject Members

		/// <summary>
		/// With the object provided, Copy all the writable properties of this object to the new one
		/// </summary>
		/// <param name="newObject">Object the current object is to be copied to</param>
		public override void CopyTo(IDataServiceObject newObject)
		{
			// newObject must implement IISCController; otherwise isc is null and the first
			// assignment throws.
			IISCController isc = newObject as IISCController;

			// Only these settings are copied across. Name, node address, folder, partition and all
			// status fields keep the target's own values.
			isc.Description = this.Description;
			isc.IPAddress = this.IPAddress;
			// The key is copied by reference; the target's setter reads Values[0] from the same
			// key into its CommPortID.
			isc.CommPortKey = this.CommPortKey;
			isc.TimeZoneKey = this.TimeZoneKey;
			isc.Enabled = this.Enabled;
			isc.AutomaticDownloadFlag = this.AutomaticDownloadFlag;
			isc.BufferLimit = this.BufferLimit;
			isc.ConnectionType = this.ConnectionType;

			// State images are copied through the shared helper, after the scalar settings.
			LanneDex.CrossFire.Common.Objects.ObjectUtils.CopyStateImages(this, isc);
		}
		#endregion

		/// <summary>
		/// Provides an implementation of ToString suitable for displaying in list boxes etc.
		/// </summary>
		/// <returns>String version of this object</returns>
		public override string ToString()
		{
			// Returns the stored name, or an empty string when none is set, so list boxes never
			// receive null.
			return this.Name;
		}

		/// <summary>
		/// Builds the audit information, converting changed ids to names for field audits.
		/// </summary>
		protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
		{
			// Ids are converted to names only for ObjectChanged messages with field audit on and
			// both arrays present. args is passed by ref, so the base method receives the
			// converted entries.
			if (enableFieldAudit && messageType.Equals("ObjectChanged") && args != null && auditProperties != null)
			{
				LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
			}

			return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
		}

		/// <summary>
		/// Clears the container and loads the requested child objects of this controller into it.
		/// </summary>
		/// <param name="loadInputOutputBoards">Load the boards</param>
		/// <param name="loadInputsOutputsReaders">Load the readers, inputs and outputs</param>
		/// <param name="loadDoorsAndElevators">Load the doors and elevators</param>
		public void LoadContainerWithChildren(bool loadInputOutputBoards, bool loadInputsOutputsReaders, bool loadDoorsAndElevators)
		{
			// Clearing first means the container holds only what this call loads, dropping
			// anything Initialize or ValidateChangePartition added earlier.
			this.Container.Clear();

			string strCriteria = "ControllerId = ?";
			object[] values = { this.ObjectID };

			// Boards are queried even when loadInputOutputBoards is false; the flag only decides
			// whether they are added.
			IDataServiceCollection boards = ClientServerConnection.Instance.FindCollection(typeof(ISCBoard), strCriteria, values) as IDataServiceCollection;
			if (boards != null && boards.Count > 0)
			{
				foreach (IDataServiceObject board in boards)
				{
					if (loadInputOutputBoards)
					{
						this.Container.Add(board);
					}
				}
			}

			if (loadInputsOutputsReaders)
			{
				// Readers and inputs are matched on ControllerId alone.
				values = new object[] { this.ObjectID };
				strCriteria = "ControllerId = ? ";

				IDataServiceCollection readers = ClientServerConnection.Instance.FindCollection(typeof(ISCReader), strCriteria, values) as IDataServiceCollection;
				if (readers != null && readers.Count > 0)
				{
					foreach (IDataServiceObject reader in readers)
					{
						// Readers go in before inputs, and inputs before outputs, so Container
						// keeps that order.
						this.Container.Add(reader);
					}
					readers.Dispose();
				}

				IDataServiceCollection inputs = ClientServerConnection.Instance.FindCollection(typeof(ISCInput), strCriteria, values) as IDataServiceCollection;
				if (inputs != null && inputs.Count > 0)
				{
					foreach (IDataServiceObject input in inputs)
					{
						this.Container.Add(input);
					}
					inputs.Dispose();
				}

				// Outputs, doors and elevators are matched on both the controller id and this
				// class's full name.
				strCriteria = "ControllerID = ? AND ControllerClassType = ?";
				values = new object[] { this.ObjectID, typeof(ISCController).ToString() };

				IDataServiceCollection outputs = ClientServerConnection.Instance.FindCollection(typeof(Output), strCriteria, values) as IDataServiceCollection;
				if (outputs != null && outputs.Count > 0)
				{
					foreach (IDataServiceObject output in outputs)
					{
						this.Container.Add(output);
					}
					outputs.Dispose();
				}
			}

			if (loadDoorsAndElevators)
			{
				strCriteria = "ControllerID = ? AND ControllerClassType = ?";
				values = new object[] { this.ObjectID, typeof(ISCController).ToString() };

				// Doors are read through the general Door type, so every door row linked to this
				// controller is included. The foreach cast requires each item to be a Door.
				DataServiceCollection doors = ClientServerConnection.Instance.FindCollection(typeof(Door), strCriteria, values) as DataServiceCollection;
				if (doors != null)
				{
					foreach (Door door in doors)
					{
						this.Container.Add(door);
					}
					doors.Dispose();
				}

				strCriteria = "ControllerID = ? AND ControllerClassType = ?";
				values = new object[] { this.ObjectID, typeof(ISCController).ToString() };

				// Elevators use the same id and class-name criteria as doors, and each item must
				// be an Elevator for the foreach cast.
				DataServiceCollection elevators = ClientServerConnection.Instance.FindCollection(typeof(Elevator), strCriteria, values) as DataServiceCollection;
				if (elevators != null)
				{
					foreach (Elevator elevator in elevators)
					{
						this.Container.Add(elevator);
					}
					elevators.Dispose();
				}
			}
		}

		/// <summary>
		/// Gets or sets the parent object type.
		/// </summary>	
		[PropertyCacheEnabled("FolderID")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]
		public Type ParentObjectType
		{
			get 
			{
				// Only FolderID -1 reports no parent. A value of 0, the int.MinValue of an unset
				// value and any positive id all report HardwareFolder.
				if (FolderID != -1)
				{
					return typeof(HardwareFolder);
				}
				else
				{
					return null;
				}
			}
			// The setter ignores its value; the parent type depends only on FolderID.
			set
			{
				//do nothing
			}
		}

		/// <summary>
		/// Gets or sets the parent object key
		/// </summary>	
		[PropertyCacheEnabled("FolderID")]
		[UserSelectable(UserSelectableParams.Edit)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
		[ToolTipText(typeof(ISCController), "iStarControllerHardwareFolderObjectKeyToolTipText")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]
		public ObjectKey HardwareFolderObjectKey
		{
			get
			{
				// A non-positive FolderID, including the int.MinValue of an unset value, gives a
				// key holding 0, so the key never carries a negative id.
				if (FolderID > 0)
				{
					return new ObjectKey(typeof(HardwareFolder), FolderID);
				}
				else
				{
					return new ObjectKey(typeof(HardwareFolder), 0);
				}
			}
			set
			{
				// A null key, or a key with null Values, clears FolderID to 0. Otherwise Values[0]
				// must hold an int.
				if (value != null)
				{
					if (value.Values != null)
					{
						FolderID = (int)(value.Values[0]);
					}
					else
					{
						FolderID = 0;
					}
				}
				else
				{
					FolderID = 0;
				}
			}
		}
		/// <summary>
		/// Gets or sets the parent object id.
		/// </summary>
		[PropertyCacheEnabled( "FolderID" )]
		[NoAuditDetail( NoAuditDetailAttributeOptions.AllOff )]
		public int ParentObjectID
		{
			// Reads and writes FolderID directly, so writing -1 here also makes ParentObjectType
			// return null.
			get { return FolderID; }
			set	{ FolderID = value; }
		}

        #region Calculated Properties

        /// <summary>
        /// Gets the type of this controller.
        /// </summary>
        [PersistentProperty("ClassType", DbType.String, Size = 300, PrimaryKey = false, Nullable = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]		
		public override Type ClassType
        {
            // Returns the runtime type, so a subclass instance reports the subclass. Delete and
            // the child queries match on typeof(ISCController) by name instead.
            get { return GetType(); }
        }

        /// <summary>
        /// Gets the monitor state of ISC controller
        /// </summary>
        /// <returns>The monitor state</returns>
        [PropertyCacheEnabled("TamperTroubleStatus,ACFailTroubleStatus,DcfailTroubleStatus,BatteryChargerTroubleStatus,BatteryTroubleStatus,DownloadStatus,NetworkFailStatus,OnlineStatus,Enabled")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[UserSelectable(UserSelectableParams.Edit)]        
		[MonitorState]
        [ToolTipText(typeof(ISCController), "ISCControllerMonitorStateToolTipText")]		
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]
		public ISCControllerMonitorState MonitorState
        {
            // The first matching test wins, in this order: disabled, tamper, power, battery,
            // download pending, offline, online, and otherwise unknown. Example: an enabled
            // controller that is offline with AC failed reports PowerFail, because the power test
            // comes before the offline test.
            get
            {
                if (!Enabled ) 
                {
                    // Disabled outranks every hardware condition, so a disabled controller never
                    // shows tamper or offline.
                    return ISCControllerMonitorState.Disabled;
                }
                else if (TamperTroubleStatus == ISCTamperStatus.Abnormal)
                {
                    return ISCControllerMonitorState.Tamper;
                }
                else if (ACFailTroubleStatus == ISCACPowerStatus.Fail || DcfailTroubleStatus == ISCDCPowerStatus.Trouble)  
                {
                    // An AC failure or a DC trouble is enough on its own for PowerFail.
                    return ISCControllerMonitorState.PowerFail;
                }
                else if (BatteryChargerTroubleStatus == ISCBatteryChargerStatus.Trouble || BatteryTroubleStatus == ISCBatteryStatus.Trouble)
                {
                    // Either charger trouble or battery trouble gives BatteryTrouble.
                    return ISCControllerMonitorState.BatteryTrouble;
                }
                else if (DownloadStatus == IscDownloadStatus.DownloadPending)
                {
                    return ISCControllerMonitorState.DownloadPending;
                }
                else if (OnlineStatus == OnlineStatus.Offline || NetworkFailStatus == 1 || NodeMissingTroubleStatus == 1)
                {
                    // NetworkFailStatus and NodeMissingTroubleStatus count only when they equal 1.
                    // An unset value reads as int.MinValue and does not mark the controller
                    // offline.
                    return ISCControllerMonitorState.Offline;
                }                
                else if (OnlineStatus == OnlineStatus.Online )
                {
                    // Online is reported only when no earlier test matched. Any other OnlineStatus
                    // value falls through to Unknown.
                    return ISCControllerMonitorState.Online;
                }
                else
                {
                    return ISCControllerMonitorState.Unknown;
                }
            }
        }
		#endregion

		#region Validation helpers

		/// <summary>
		/// Validates the IP address of an enabled controller. Throws exception in case of violation.
		/// </summary>
		private void ValidateIPAddress()
		{
			// A disabled controller skips every IP check, so an empty or duplicate address passes
			// while Enabled is false.
			if (!Enabled)
			{
				return;
			}

			// The trimmed value is written back to the store, so surrounding spaces are removed
			// from the saved address. A value made only of spaces becomes empty and fails the next
			// test.
			IPAddress = IPAddress.Trim();

			if (IPAddress.Length == 0)
			{
				DataServiceException ex = new DataServiceException("IPAddressCannotBeEmpty", typeof(ISCController));
				ex.ReasonCode = DataServiceLayerExceptionCode.UserInputValidationError;
				throw ex;
			}

			// Format is checked before uniqueness, so a malformed address reports InvalidIPAddress
			// even if it is also in use.
			if (!Validation.VerifyIPAddress(IPAddress))
			{
				DataServiceException ex = new DataServiceException("InvalidIPAddress", typeof(ISCController));
				ex.ReasonCode = DataServiceLayerExceptionCode.UserInputValidationError;
				throw ex;
			}

			// Passing ObjectID lets the uniqueness check leave this controller's own record out of
			// the comparison.
			if (!Validation.VerifyIPAddressUnique(IPAddress, ObjectID))
			{
				DataServiceException ex = new DataServiceException("IPAddressNotUnique", typeof(ISCController));
				ex.ReasonCode = DataServiceLayerExceptionCode.UserInputValidationError;
				throw ex;
			}
		}

		/// <summary>
		/// Validates the node address range and uniqueness. Throws exception in case of violation.
		/// </summary>
		private void ValidateNodeAddress()
		{
			// Templates return at once, so their node address 0 is never range-checked.
			if (Template)
			{
				return;
			}

			// The range is inclusive: 257 and 999 pass, while 256 and 1000 fail. An unset
			// NodeAddress reads as int.MinValue and fails here.
			if (NodeAddress < minimumEthernetAddress || NodeAddress > maximumEthernetAddress)
			{
				DataServiceException ex = new DataServiceException("NodeAddressOutOfRange", typeof(ISCController));
				ex.ReasonCode = DataServiceLayerExceptionCode.UserInputValidationError;
				throw ex;
			}

			// Uniqueness is checked only after the range test passes, with ObjectID passed to
			// leave this record out of the comparison.
			if (!Validation.VerifyNodeAddressUnique(NodeAddress, ObjectID))
			{
				DataServiceException ex = new DataServiceException("NodeAddressNotUnique", typeof(ISCController));
				ex.ReasonCode = DataServiceLayerExceptionCode.UserInputValidationError;
				throw ex;
			}
		}

		/// <summary>
		/// Validates that a time zone is assigned. Throws exception in case of violation.
		/// </summary>
		private void ValidateTimeZone()
		{
			if (Template)
			{
				return;
			}

			// An unset key or an id below 1 fails. Values[0] must hold an int for the cast. The
			// exception is built with the tooltip resource key as its message key.
			if (TimeZoneKey == null || (int)TimeZoneKey.Values[0] < 1)
			{
				DataServiceException ex = new DataServiceException("ISCControllerTimeZoneKeyToolTipText", typeof(ISCController));
				ex.ReasonCode = DataServiceLayerExceptionCode.UserInputValidationError;
				throw ex;
			}
		}

		/// <summary>
		/// Throws if the database is Oracle, where this hardware is not supported.
		/// </summary>
		private void ValidateOracle()
		{
			// Throws a user-input validation error when the data layer reports an Oracle database.
			if (LanneDex.CrossFire.Common.Misc.Utility.IsOracle())
			{
				DataServiceException ex = new DataServiceException("HardwareNotSupportedInOracle", typeof(ApcController));
				ex.ReasonCode = DataServiceLayerExceptionCode.UserInputValidationError;
				throw ex;
			}
		}

		#endregion

		/// <summary>
		/// Builds the pool of free node addresses in ascending order from 257 to 999, which is 743
		/// entries, and then removes every address already claimed. Example: Ethernet controllers
		/// at 257 and 258 plus an Ethernet comm port at 300 leave 259 as the first entry, with 300
		/// missing.
		/// </summary>
		internal static List<int> UnusedAddresses()
		{
			// The capacity equals the exact size of the inclusive range, so filling the list needs
			// no reallocation.
			List<int> addresses = new List<int>(maximumEthernetAddress - minimumEthernetAddress + 1);
			for (int address = minimumEthernetAddress; address <= maximumEthernetAddress; address++)
			{
				addresses.Add(address);
			}

			// remove used ethernet addresses
			string Criteria = "ConnectionType = ?";
			object[] values = { ConnectionTypes.Ethernet };
			// Only Ethernet controllers are considered; a controller on another connection type
			// does not reserve its node address here.
			IDataServiceCollection iscs = ClientServerConnection.Instance.FindCollection(typeof(ISCController), Criteria, values) as IDataServiceCollection;
			iscs.LoadContainerOnEnumeration = false; // do not want to load as it is expensive 
			if (iscs != null && iscs.Count > 0)
			{
				foreach (ISCController isc in iscs)
				{
					// List.Remove drops the first match and ignores values not in the list, so a
					// template's 0, an unset int.MinValue or an address seen twice cause no error.
					addresses.Remove(isc.NodeAddress);
				}
				iscs.Dispose();
			}

			// remove ethernet addresses used by template controllers
			Criteria = "ConnectionType = ?";
			values = new object[] { ConnectionTypes.Ethernet };
			// Ethernet comm ports carry node addresses of their own, and those addresses are
			// removed from the pool as well.
			IDataServiceCollection commPorts = ClientServerConnection.Instance.FindCollection(typeof(CommPort), Criteria, values) as IDataServiceCollection;
			if (commPorts != null)
			{
				commPorts.LoadContainerOnEnumeration = false; // do not want to load as it is expensive 
				foreach (CommPort commport in commPorts)
				{
					// Each comm port's NodeAddress is removed in the same way as a controller's.
					addresses.Remove(commport.NodeAddress);
				}
				commPorts.Dispose();
			}

			// The caller receives the list itself; AvailableAddresses keeps it and may append the
			// controller's own address to it.
			return addresses;
		}

		/// <summary>
		/// Gets a Cause First flag that indicates whether the Cause List is managed by the device (iSTAR).
		/// </summary>
		public bool CauseListManagedByDevice
		{
			// Returns true on every call, so the cause list is reported as managed by the device
			// for every instance.
			get { return true; }
		}

		/// <summary>
		/// Gets the Cause List value that will initially be applied for an Event, with the indicated Event Id, received from the device.
		/// </summary>
		/// <param name="listId">Defines the event</param>
		/// <returns>The default value</returns>
		public string GetDefaultCauseListValue(string listId)
		{
			// Every listId, matched or not, yields the numeric string of OnlineStatus.Online. The
			// starting value and the single branch assign the same thing.
			string defaultValue = ((int)OnlineStatus.Online).ToString();
			// The comparison is an ordinal string equality against _onlineStatusProperty.
			if (listId == _onlineStatusProperty)
			{
				defaultValue = ((int)OnlineStatus.Online).ToString();
			}
			
			// More defaults can be added here when needed later.
			return defaultValue;
		}

		#region Persistent Properties

		/// <summary>
		/// Gets the object id.
		/// </summary>
		[PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
		[ToolTipText(typeof(ISCController), "ISCControllerObjectIDToolTipText")]
		[ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
		public virtual int ObjectID
		{
			get
			{
				// An unsaved object has no ObjectID and reads int.MinValue. The queries in
				// Initialize, Delete and LoadContainerWithChildren then search with that value.
				object propertyValue = this["ObjectID"];
				if (propertyValue == null)
				{
					return int.MinValue;
				}
				return (int)propertyValue;
			}
		}

		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		[PersistentProperty("Name", DbType.String, Nullable = false, Size = 100, IsIndex = true)]
		[ToolTipText(typeof(ISCController), "ISCControllerNameToolTipText")]
		[UserSelectable(UserSelectableParams.Edit)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
		public virtual string Name
		{
			get
			{
				// An unset name reads as an empty string, which ToString also returns.
				object propertyValue = this["Name"];
				if (propertyValue == null)
				{
					return "";
				}
				return (string)propertyValue;
			}
			// The value is stored as given; length and null are not checked here.
			set { this["Name"] = value; }
		}

		/// <summary>
		/// Gets or sets the description.
		/// </summary>
		[PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false, DefaultValue = "")]
		[ToolTipText(typeof(ISCController), "ISCControllerDescriptionToolTipText")]
		[UserSelectable(UserSelectableParams.NewAndEdit)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		public virtual string Description
		{
			get
			{
				// An unset description reads as an empty string, matching the declared default.
				object propertyValue = this["Description"];
				if (propertyValue == null)
				{
					return "";
				}
				return (string)propertyValue;
			}
			set { this["Description"] = value; }
		}

		/// <summary>
		/// Gets or sets the GUID.
		/// </summary>
		[PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
		[ToolTipText(typeof(ISCController), "ISCControllerGUIDToolTipText")]
		public virtual Guid GUID
		{
			get
			{
				// An unset GUID reads as Guid.Empty.
				object propertyValue = this["GUID"];
				if (propertyValue == null)
				{
					return Guid.Empty;
				}
				return (Guid)propertyValue;
			}
			set { this["GUID"] = value; }
		}

		/// <summary>
		/// Gets or sets the protected flag.
		/// </summary>
		[PersistentProperty("Protected", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
		[ToolTipText(typeof(ISCController), "ISCControllerProtectedToolTipText")]
		public virtual bool Protected
		{
			get
			{
				object propertyValue = this["Protected"];
				// An object is protected only when the flag was stored as true.
				if (propertyValue == null)
				{
					return false;
				}
				return (bool)propertyValue;
			}
			set { this["Protected"] = value; }
		}

		/// <summary>
		/// Gets or sets the last modified time (stored as UTC).
		/// </summary>
		[PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
		[ToolTipText(typeof(ISCController), "ISCControllerLastModifiedTimeToolTipText")]
		[Configurable(ConfigurableParams.NotConfigurable)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]
		[DynamicView(typeof(ISCController), DynamicViewColumnType.DateTime, DateTimeKind = DateTimeKind.Local)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		public virtual DateTime LastModifiedTime
		{
			get
			{
				object propertyValue = this["LastModifiedTime"];
				if (propertyValue == null)
				{
					// An unset time reads as PlatformValues.MinDate rather than DateTime.MinValue.
					return PlatformValues.MinDate;
				}
				return (DateTime)propertyValue;
			}
			set
			{
				// Conversion before storing keeps the column in UTC as declared. A Local or
				// Unspecified value is shifted by the machine's offset, while a Utc value is kept
				// as is.
				value = value.ToUniversalTime();
				this["LastModifiedTime"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the id of the operator who last modified this object.
		/// </summary>
		[PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
		[ToolTipText(typeof(ISCController), "ISCControllerLastModifiedByIDToolTipText")]
		[Configurable(ConfigurableParams.NotConfigurable)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]
		[ControlIntegerRangeValidation(1L, 2147483647L)]
		public virtual int LastModifiedByID
		{
			get
			{
				// An unset value reads as int.MinValue, which is below the declared range starting
				// at 1.
				object propertyValue = this["LastModifiedByID"];
				if (propertyValue == null)
				{
					return int.MinValue;
				}
				return (int)propertyValue;
			}
			set { this["LastModifiedByID"] = value; }
		}

		/// <summary>
		/// Gets or sets the partition id.
		/// </summary>
		[PersistentProperty("PartitionID", DbType.Int32, Nullable = true, IsIndex = true, DefaultValue = 1)]
		[ToolTipText(typeof(ISCController), "ISCControllerPartitionIDToolTipText")]
		[Configurable(ConfigurableParams.NotConfigurable)]
		[ControlIntegerRangeValidation(1L, 2147483647L)]
		public virtual int PartitionID
		{
			get
			{
				// Validate writes this directly when a folder move crosses partitions, and
				// ValidateChangePartition reads it as the target partition.
				object propertyValue = this["PartitionID"];
				if (propertyValue == null)
				{
					return int.MinValue;
				}
				return (int)propertyValue;
			}
			set { this["PartitionID"] = value; }
		}

		/// <summary>
		/// Gets or sets the template flag.
		/// </summary>
		[PersistentProperty("Template", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[ToolTipText(typeof(ISCController), "ISCControllerTemplateToolTipText")]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
		public virtual bool Template
		{
			get
			{
				// Template gates most of Initialize and Validate. An unset flag reads as false, so
				// an object counts as a template only when true was stored.
				object propertyValue = this["Template"];
				if (propertyValue == null)
				{
					return false;
				}
				return (bool)propertyValue;
			}
			set { this["Template"] = value; }
		}

		/// <summary>
		/// Gets or sets the automatic download flag.
		/// </summary>
		[PersistentProperty("AutomaticDownloadFlag", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[ToolTipText(typeof(ISCController), "ISCControllerAutomaticDownloadFlagToolTipText")]
		[UserSelectable(UserSelectableParams.NewAndEdit)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
		public virtual bool AutomaticDownloadFlag
		{
			get
			{
				// CopyTo copies this flag to the target.
				object propertyValue = this["AutomaticDownloadFlag"];
				if (propertyValue == null)
				{
					return false;
				}
				return (bool)propertyValue;
			}
			set { this["AutomaticDownloadFlag"] = value; }
		}

		/// <summary>
		/// Gets or sets the buffer limit.
		/// </summary>
		[PersistentProperty("BufferLimit", DbType.Int32, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(ISCController), "ISCControllerBufferLimitToolTipText")]
		[ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
		public virtual int BufferLimit
		{
			get
			{
				object propertyValue = this["BufferLimit"];
				// CopyTo copies this value; an unset limit reads as int.MinValue.
				if (propertyValue == null)
				{
					return int.MinValue;
				}
				return (int)propertyValue;
			}
			set { this["BufferLimit"] = value; }
		}

		/// <summary>
		/// Gets or sets the comm port id.
		/// </summary>
		[PersistentProperty("CommportID", DbType.Int32, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(ISCController), "ISCControllerCommPortIDToolTipText")]
		[Configurable(ConfigurableParams.NotConfigurable)]
		[ControlIntegerRangeValidation(1L, 2147483647L)]
		public virtual int CommPortID
		{
			get
			{
				// CommPortKey's setter writes here. This getter returns int.MinValue when unset,
				// while CommPortKey maps the same unset value to 0.
				object propertyValue = this["CommPortID"];
				if (propertyValue == null)
				{
					return int.MinValue;
				}
				return (int)propertyValue;
			}
			set { this["CommPortID"] = value; }
		}

		/// <summary>
		/// Gets or sets the connection type.
		/// </summary>
		[PersistentProperty("ConnectionType", DbType.Int32, Nullable = false, IsIndex = false)]
		[ToolTipText(typeof(ISCController), "ISCControllerConnectionTypeToolTipText")]
		[UserSelectable(UserSelectableParams.Edit)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
		public virtual ConnectionTypes ConnectionType
		{
			get
			{
				// The value is stored as an int and unboxed straight to the enum. An unset value
				// reads as the enum's default member.
				object propertyValue = this["ConnectionType"];
				if (propertyValue == null)
				{
					return default(ConnectionTypes);
				}
				return (ConnectionTypes)propertyValue;
			}
			// The setter casts to int so the store holds the underlying number rather than a boxed
			// enum.
			set { this["ConnectionType"] = (int)value; }
		}

		/// <summary>
		/// Gets or sets the enabled flag.
		/// </summary>
		[PersistentProperty("Enabled", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
		[ToolTipText(typeof(ISCController), "ISCControllerEnabledToolTipText")]
		[UserSelectable(UserSelectableParams.NewAndEdit)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
		public virtual bool Enabled
		{
			get
			{
				// When false, MonitorState reports Disabled and ValidateIPAddress skips all of its
				// checks.
				object propertyValue = this["Enabled"];
				if (propertyValue == null)
				{
					return false;
				}
				return (bool)propertyValue;
			}
			set { this["Enabled"] = value; }
		}

		/// <summary>
		/// Gets or sets the IP address.
		/// </summary>
		[PersistentProperty("IPAddress", DbType.String, Nullable = false, Size = 100, IsIndex = false, DefaultValue = "")]
		[ToolTipText(typeof(ISCController), "ISCControllerIPAddressToolTipText")]
		[UserSelectable(UserSelectableParams.NewAndEdit)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		public virtual string IPAddress
		{
			get
			{
				// ValidateIPAddress trims this value and writes it back before checking it.
				object propertyValue = this["IPAddress"];
				if (propertyValue == null)
				{
					return "";
				}
				return (string)propertyValue;
			}
			set { this["IPAddress"] = value; }
		}

		/// <summary>
		/// Gets or sets the left port ground fault status.
		/// </summary>
		[PersistentProperty("LeftPortGroundFaultStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(ISCController), "ISCControllerLeftPortGroundFaultStatusToolTipText")]
		[UserSelectable(UserSelectableParams.Edit)]
		[Configurable(ConfigurableParams.Hidden)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
		public virtual int LeftPortGroundFaultStatus
		{
			get
			{
				// An unset value reads as int.MinValue, the same sentinel used by the other
				// integer status fields.
				object propertyValue = this["LeftPortGroundFaultStatus"];
				if (propertyValue == null)
				{
					return int.MinValue;
				}
				return (int)propertyValue;
			}
			set { this["LeftPortGroundFaultStatus"] = value; }
		}

		/// <summary>
		/// Gets or sets the network fail status.
		/// </summary>
		[PersistentProperty("NetworkFailStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(ISCController), "ISCControllerNetworkFailStatusToolTipText")]
		[UserSelectable(UserSelectableParams.Edit)]
		[Configurable(ConfigurableParams.Hidden)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
		public virtual int NetworkFailStatus
		{
			get
			{
				// MonitorState reports Offline when this equals exactly 1.
				object propertyValue = this["NetworkFailStatus"];
				if (propertyValue == null)
				{
					return int.MinValue;
				}
				return (int)propertyValue;
			}
			set { this["NetworkFailStatus"] = value; }
		}

		/// <summary>
		/// Gets or sets the node address.
		/// </summary>
		[PersistentProperty("NodeAddress", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 257)]
		[ToolTipText(typeof(ISCController), "ISCControllerNodeAddressToolTipText")]
		[UserSelectable(UserSelectableParams.Edit)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
		[ControlIntegerRangeValidation(257L, 999L)]
		public virtual int NodeAddress
		{
			get
			{
				// An unset value reads as int.MinValue. That is outside 257–999, so it fails
				// ValidateNodeAddress and AvailableAddresses does not add it back.
				object propertyValue = this["NodeAddress"];
				if (propertyValue == null)
				{
					return int.MinValue;
				}
				return (int)propertyValue;
			}
			// A template stores 0 here, and UnusedAddresses quietly skips that value when removing
			// addresses.
			set { this["NodeAddress"] = value; }
		}

		/// <summary>
		/// Gets or sets the node init failure status.
		/// </summary>
		[PersistentProperty("NodeInitFailureStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(ISCController), "ISCControllerNodeInitFailureStatusToolTipText")]
		[UserSelectable(UserSelectableParams.Edit)]
		[Configurable(ConfigurableParams.Hidden)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
		public virtual int NodeInitFailureStatus
		{
			get
			{
				// An unset value reads as int.MinValue.
				object propertyValue = this["NodeInitFailureStatus"];
				if (propertyValue == null)
				{
					return int.MinValue;
				}
				return (int)propertyValue;
			}
			set { this["NodeInitFailureStatus"] = value; }
		}

		/// <summary>
		/// Gets or sets the trouble status.
		/// </summary>
		[PersistentProperty("TroubleStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(ISCController), "ISCControllerTroubleStatusToolTipText")]
		[UserSelectable(UserSelectableParams.Edit)]
		[Configurable(ConfigurableParams.NotConfigurable)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
		public virtual int TroubleStatus
		{
			get
			{
				// An unset value reads as int.MinValue; MonitorState does not read this field.
				object propertyValue = this["TroubleStatus"];
				if (propertyValue == null)
				{
					return int.MinValue;
				}
				return (int)propertyValue;
			}
			set { this["TroubleStatus"] = value; }
		}

		/// <summary>
		/// Gets or sets the AC fail trouble status.
		/// </summary>
		[PersistentProperty("ACFailTroubleStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = -1)]
		[ToolTipText(typeof(ISCController), "ISCControllerACFailTroubleStatusToolTipText")]
		[UserSelectable(UserSelectableParams.Edit)]
		[Configurable(ConfigurableParams.NotConfigurable)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
		public virtual ISCACPowerStatus ACFailTroubleStatus
		{
			get
			{
				// An unset value reads as Unknown, which MonitorState does not treat as a power
				// failure.
				object propertyValue = this["ACFailTroubleStatus"];
				if (propertyValue == null)
				{
					return ISCACPowerStatus.Unknown;
				}
				return (ISCACPowerStatus)propertyValue;
			}
			// Stored as the enum's underlying int, like the other enum-backed status fields.
			set { this["ACFailTroubleStatus"] = (int)value; }
		}

		/// <summary>
		/// Gets or sets the battery charger trouble status.
		/// </summary>
		[PersistentProperty("BatteryChargerTroubleStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = -1)]
		[ToolTipText(typeof(ISCController), "ISCControllerBatteryChargerTroubleStatusToolTipText")]
		[UserSelectable(UserSelectableParams.Edit)]
		[Configurable(ConfigurableParams.NotConfigurable)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
		public virtual ISCBatteryChargerStatus BatteryChargerTroubleStatus
		{
			get
			{
				// Charger trouble here feeds the BatteryTrouble state in MonitorState.
				object propertyValue = this["BatteryChargerTroubleStatus"];
				if (propertyValue == null)
				{
					return ISCBatteryChargerStatus.Unknown;
				}
				return (ISCBatteryChargerStatus)propertyValue;
			}
			set { this["BatteryChargerTroubleStatus"] = (int)value; }
		}

		/// <summary>
		/// Gets or sets the battery trouble status.
		/// </summary>
		[PersistentProperty("BatteryTroubleStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = -1)]
		[ToolTipText(typeof(ISCController), "ISCControllerBatteryTroubleStatusToolTipText")]
		[UserSelectable(UserSelectableParams.Edit)]
		[Configurable(ConfigurableParams.NotConfigurable)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
		public virtual ISCBatteryStatus BatteryTroubleStatus
		{
			get
			{
				// Battery trouble here also feeds BatteryTrouble, after the tamper and power
				// tests.
				object propertyValue = this["BatteryTroubleStatus"];
				if (propertyValue == null)
				{
					return ISCBatteryStatus.Unknown;
				}
				return (ISCBatteryStatus)propertyValue;
			}
			set { this["BatteryTroubleStatus"] = (int)value; }
		}

		/// <summary>
		/// Gets or sets the DC fail trouble status.
		/// </summary>
		[PersistentProperty("DcfailTroubleStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = -1)]
		[ToolTipText(typeof(ISCController), "ISCControllerDcfailTroubleStatusToolTipText")]
		[UserSelectable(UserSelectableParams.Edit)]
		[Configurable(ConfigurableParams.NotConfigurable)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
		public virtual ISCDCPowerStatus DcfailTroubleStatus
		{
			get
			{
				// DC trouble here leads to PowerFail in MonitorState, on a par with an AC failure.
				object propertyValue = this["DcfailTroubleStatus"];
				if (propertyValue == null)
				{
					return ISCDCPowerStatus.Unknown;
				}
				return (ISCDCPowerStatus)propertyValue;
			}
			set { this["DcfailTroubleStatus"] = (int)value; }
		}

		/// <summary>
		/// Gets or sets the event queue status.
		/// </summary>
		[PersistentProperty("EventQueueStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = -1)]
		[ToolTipText(typeof(ISCController), "ISCControllerEventQueueStatusToolTipText")]
		[UserSelectable(UserSelectableParams.Edit)]
		[Configurable(ConfigurableParams.NotConfigurable)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
		public virtual ISCEventQueueStatus EventQueueStatus
		{
			get
			{
				// An unset value reads as Unknown; MonitorState does not read this field.
				object propertyValue = this["EventQueueStatus"];
				if (propertyValue == null)
				{
					return ISCEventQueueStatus.Unknown;
				}
				return (ISCEventQueueStatus)propertyValue;
			}
			set { this["EventQueueStatus"] = (int)value; }
		}

		/// <summary>
		/// Gets or sets the tamper trouble status.
		/// </summary>
		[PersistentProperty("TamperTroubleStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = -1)]
		[ToolTipText(typeof(ISCController), "ISCControllerTamperTroubleStatusToolTipText")]
		[UserSelectable(UserSelectableParams.Edit)]
		[Configurable(ConfigurableParams.NotConfigurable)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
		public virtual ISCTamperStatus TamperTroubleStatus
		{
			get
			{
				// Abnormal here gives Tamper for an enabled controller, ahead of all other
				// hardware states.
				object propertyValue = this["TamperTroubleStatus"];
				if (propertyValue == null)
				{
					return ISCTamperStatus.Unknown;
				}
				return (ISCTamperStatus)propertyValue;
			}
			set { this["TamperTroubleStatus"] = (int)value; }
		}

		/// <summary>
		/// Gets or sets the card download time (stored as UTC).
		/// </summary>
		[PersistentProperty("CardDownloadTimeStatus", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
		[ToolTipText(typeof(ISCController), "ISCControllerCardDownloadTimeStatusToolTipText")]
		[Configurable(ConfigurableParams.NotConfigurable)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]
		public virtual DateTime CardDownloadTimeStatus
		{
			get
			{
				object propertyValue = this["CardDownloadTimeStatus"];
				if (propertyValue == null)
				{
					// An unset time reads as PlatformValues.MinDate.
					return PlatformValues.MinDate;
				}
				return (DateTime)propertyValue;
			}
			set
			{
				// A Local or Unspecified value is converted to UTC before storing, matching the
				// declared column kind.
				value = value.ToUniversalTime();
				this["CardDownloadTimeStatus"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the card troubles count.
		/// </summary>
		[PersistentProperty("CardTroublesCountStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(ISCController), "ISCControllerCardTroublesCountStatusToolTipText")]
		[UserSelectable(UserSelectableParams.Edit)]
		[Configurable(ConfigurableParams.NotConfigurable)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
		public virtual int CardTroublesCountStatus
		{
			get
			{
				// An unset count reads as int.MinValue, not 0.
				object propertyValue = this["CardTroublesCountStatus"];
				if (propertyValue == null)
				{
					return int.MinValue;
				}
				return (int)propertyValue;
			}
			set { this["CardTroublesCountStatus"] = value; }
		}

		/// <summary>
		/// Gets or sets the crash code status.
		/// </summary>
		[PersistentProperty("CrashCodeStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(ISCController), "ISCControllerCrashCodeStatusToolTipText")]
		[UserSelectable(UserSelectableParams.Edit)]
		[Configurable(ConfigurableParams.NotConfigurable)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
		public virtual int CrashCodeStatus
		{
			get
			{
				// Initialize sets this to 0 for a new non-template controller.
				object propertyValue = this["CrashCodeStatus"];
				if (propertyValue == null)
				{
					return int.MinValue;
				}
				return (int)propertyValue;
			}
			set { this["CrashCodeStatus"] = value; }
		}

		/// <summary>
		/// Gets or sets the data not available status.
		/// </summary>
		[PersistentProperty("DataNotAvailableStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(ISCController), "ISCControllerDataNotAvailableStatusToolTipText")]
		[UserSelectable(UserSelectableParams.Edit)]
		[Configurable(ConfigurableParams.NotConfigurable)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
		public virtual int DataNotAvailableStatus
		{
			get
			{
				// An unset value reads as int.MinValue.
				object propertyValue = this["DataNotAvailableStatus"];
				if (propertyValue == null)
				{
					return int.MinValue;
				}
				return (int)propertyValue;
			}
			set { this["DataNotAvailableStatus"] = value; }
		}

		/// <summary>
		/// Gets or sets the earth trouble status.
		/// </summary>
		[PersistentProperty("EarthTroubleStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(ISCController), "ISCControllerEarthTroubleStatusToolTipText")]
		[UserSelectable(UserSelectableParams.Edit)]
		[Configurable(ConfigurableParams.NotConfigurable)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
		public virtual int EarthTroubleStatus
		{
			get
			{
				object propertyValue = this["EarthTroubleStatus"];
				if (propertyValue == null)
				{
					return int.MinValue;
				}
				return (int)propertyValue;
			}
			set { this["EarthTroubleStatus"] = value; }
		}

		/// <summary>
		/// Gets or sets the initialization in progress status.
		/// </summary>
		[PersistentProperty("InitializationInProgressStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(ISCController), "ISCControllerInitializationInProgressStatusToolTipText")]
		[UserSelectable(UserSelectableParams.Edit)]
		[Configurable(ConfigurableParams.Hidden)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
		public virtual int InitializationInProgressStatus
		{
			get
			{
				// An unset value reads as int.MinValue.
				object propertyValue = this["InitializationInProgressStatus"];
				if (propertyValue == null)
				{
					return int.MinValue;
				}
				return (int)propertyValue;
			}
			set { this["InitializationInProgressStatus"] = value; }
		}

		/// <summary>
		/// Gets or sets the last result status.
		/// </summary>
		[PersistentProperty("LastResultStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(ISCController), "ISCControllerLastResultStatusToolTipText")]
		[UserSelectable(UserSelectableParams.Edit)]
		[Configurable(ConfigurableParams.NotConfigurable)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
		public virtual int LastResultStatus
		{
			get
			{
				object propertyValue = this["LastResultStatus"];
				if (propertyValue == null)
				{
					return int.MinValue;
				}
				return (int)propertyValue;
			}
			set { this["LastResultStatus"] = value; }
		}

		/// <summary>
		/// Gets or sets the major revision.
		/// </summary>
		[PersistentProperty("MajorRevStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(ISCController), "ISCControllerMajorRevStatusToolTipText")]
		[UserSelectable(UserSelectableParams.Edit)]
		[Configurable(ConfigurableParams.Hidden)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
		public virtual int MajorRevStatus
		{
			get
			{
				// Along with the minor and SQA revision fields, this reads as int.MinValue when
				// unset.
				object propertyValue = this["MajorRevStatus"];
				if (propertyValue == null)
				{
					return int.MinValue;
				}
				return (int)propertyValue;
			}
			set { this["MajorRevStatus"] = value; }
		}

		/// <summary>
		/// Gets or sets the maximum clearance group status.
		/// </summary>
		[PersistentProperty("MaxAclgrpStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(ISCController), "ISCControllerMaxAclgrpStatusToolTipText")]
		[UserSelectable(UserSelectableParams.Edit)]
		[Configurable(ConfigurableParams.Hidden)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
		public virtual int MaxAclgrpStatus
		{
			get
			{
				// An unset value reads as int.MinValue.
				object propertyValue = this["MaxAclgrpStatus"];
				if (propertyValue == null)
				{
					return int.MinValue;
				}
				return (int)propertyValue;
			}
			set { this["MaxAclgrpStatus"] = value; }
		}

		/// <summary>
		/// Gets or sets the minor revision.
		/// </summary>
		[PersistentProperty("MinorRevStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(ISCController), "ISCControllerMinorRevStatusToolTipText")]
		[UserSelectable(UserSelectableParams.Edit)]
		[Configurable(ConfigurableParams.Hidden)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
		public virtual int MinorRevStatus
		{
			get
			{
				object propertyValue = this["MinorRevStatus"];
				if (propertyValue == null)
				{
					return int.MinValue;
				}
				return (int)propertyValue;
			}
			set { this["MinorRevStatus"] = value; }
		}

		/// <summary>
		/// Gets or sets the miscellaneous troubles count.
		/// </summary>
		[PersistentProperty("MiscTroublesCountStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(ISCController), "ISCControllerMiscTroublesCountStatusToolTipText")]
		[UserSelectable(UserSelectableParams.Edit)]
		[Configurable(ConfigurableParams.NotConfigurable)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
		public virtual int MiscTroublesCountStatus
		{
			get
			{
				// An unset count reads as int.MinValue.
				object propertyValue = this["MiscTroublesCountStatus"];
				if (propertyValue == null)
				{
					return int.MinValue;
				}
				return (int)propertyValue;
			}
			set { this["MiscTroublesCountStatus"] = value; }
		}

		/// <summary>
		/// Gets or sets the miswired status.
		/// </summary>
		[PersistentProperty("MiswiredStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(ISCController), "ISCControllerMiswiredStatusToolTipText")]
		[UserSelectable(UserSelectableParams.Edit)]
		[Configurable(ConfigurableParams.Hidden)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
		public virtual int MiswiredStatus
		{
			get
			{
				object propertyValue = this["MiswiredStatus"];
				if (propertyValue == null)
				{
					return int.MinValue;
				}
				return (int)propertyValue;
			}
			set { this["MiswiredStatus"] = value; }
		}

		/// <summary>
		/// Gets or sets the network node troubles count.
		/// </summary>
		[PersistentProperty("NetworkNodeTroublesCountStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(ISCController), "ISCControllerNetworkNodeTroublesCountStatusToolTipText")]
		[UserSelectable(UserSelectableParams.Edit)]
		[Configurable(ConfigurableParams.Hidden)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
		public virtual int NetworkNodeTroublesCountStatus
		{
			get
			{
				// An unset count reads as int.MinValue.
				object propertyValue = this["NetworkNodeTroublesCountStatus"];
				if (propertyValue == null)
				{
					return int.MinValue;
				}
				return (int)propertyValue;
			}
			set { this["NetworkNodeTroublesCountStatus"] = value; }
		}

		/// <summary>
		/// Gets or sets the network style status.
		/// </summary>
		[PersistentProperty("NetworkStyle7Or4Status", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(ISCController), "ISCControllerNetworkStyle7Or4StatusToolTipText")]
		[Configurable(ConfigurableParams.Hidden)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
		public virtual int NetworkStyle7Or4Status
		{
			get
			{
				// An unset value reads as int.MinValue.
				object propertyValue = this["NetworkStyle7Or4Status"];
				if (propertyValue == null)
				{
					return int.MinValue;
				}
				return (int)propertyValue;
			}
			set { this["NetworkStyle7Or4Status"] = value; }
		}

		/// <summary>
		/// Gets or sets the node missing trouble status.
		/// </summary>
		[PersistentProperty("NodeMissingTroubleStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(ISCController), "ISCControllerNodeMissingTroubleStatusToolTipText")]
		[UserSelectable(UserSelectableParams.Edit)]
		[Configurable(ConfigurableParams.Hidden)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
		public virtual int NodeMissingTroubleStatus
		{
			get
			{
				// MonitorState reports Offline when this equals exactly 1.
				object propertyValue = this["NodeMissingTroubleStatus"];
				if (propertyValue == null)
				{
					return int.MinValue;
				}
				return (int)propertyValue;
			}
			set { this["NodeMissingTroubleStatus"] = value; }
		}

		/// <summary>
		/// Gets or sets the pseudo troubles count.
		/// </summary>
		[PersistentProperty("PseudoTroublesCountStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(ISCController), "ISCControllerPseudoTroublesCountStatusToolTipText")]
		[Configurable(ConfigurableParams.Hidden)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
		public virtual int PseudoTroublesCountStatus
		{
			get
			{
				// An unset count reads as int.MinValue.
				object propertyValue = this["PseudoTroublesCountStatus"];
				if (propertyValue == null)
				{
					return int.MinValue;
				}
				return (int)propertyValue;
			}
			set { this["PseudoTroublesCountStatus"] = value; }
		}

		/// <summary>
		/// Gets or sets the simplex service trouble status.
		/// </summary>
		[PersistentProperty("SimplexServiceTroubleStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(ISCController), "ISCControllerSimplexServiceTroubleStatusToolTipText")]
		[Configurable(ConfigurableParams.Hidden)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
		public virtual int SimplexServiceTroubleStatus
		{
			get
			{
				object propertyValue = this["SimplexServiceTroubleStatus"];
				if (propertyValue == null)
				{
					return int.MinValue;
				}
				return (int)propertyValue;
			}
			set { this["SimplexServiceTroubleStatus"] = value; }
		}

		/// <summary>
		/// Gets or sets the SQA revision.
		/// </summary>
		[PersistentProperty("SqaRevStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(ISCController), "ISCControllerSqaRevStatusToolTipText")]
		[UserSelectable(UserSelectableParams.Edit)]
		[Configurable(ConfigurableParams.Hidden)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
		public virtual int SqaRevStatus
		{
			get
			{
				object propertyValue = this["SqaRevStatus"];
				if (propertyValue == null)
				{
					return int.MinValue;
				}
				return (int)propertyValue;
			}
			set { this["SqaRevStatus"] = value; }
		}

		/// <summary>
		/// Gets or sets the total troubles count.
		/// </summary>
		[PersistentProperty("TotalTroublesCountStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(ISCController), "ISCControllerTotalTroublesCountStatusToolTipText")]
		[UserSelectable(UserSelectableParams.Edit)]
		[Configurable(ConfigurableParams.NotConfigurable)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
		public virtual int TotalTroublesCountStatus
		{
			get
			{
				// An unset count reads as int.MinValue, the same as the individual trouble counts.
				object propertyValue = this["TotalTroublesCountStatus"];
				if (propertyValue == null)
				{
					return int.MinValue;
				}
				return (int)propertyValue;
			}
			set { this["TotalTroublesCountStatus"] = value; }
		}

		/// <summary>
		/// Gets or sets the trouble acknowledged status.
		/// </summary>
		[PersistentProperty("TroubleAckedStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(ISCController), "ISCControllerTroubleAckedStatusToolTipText")]
		[UserSelectable(UserSelectableParams.Edit)]
		[Configurable(ConfigurableParams.NotConfigurable)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
		public virtual int TroubleAckedStatus
		{
			get
			{
				// An unset value reads as int.MinValue.
				object propertyValue = this["TroubleAckedStatus"];
				if (propertyValue == null)
				{
					return int.MinValue;
				}
				return (int)propertyValue;
			}
			set { this["TroubleAckedStatus"] = value; }
		}

		/// <summary>
		/// Gets or sets the voltage check trouble status.
		/// </summary>
		[PersistentProperty("VcheckTroubleStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(ISCController), "ISCControllerVcheckTroubleStatusToolTipText")]
		[UserSelectable(UserSelectableParams.Edit)]
		[Configurable(ConfigurableParams.NotConfigurable)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
		public virtual int VcheckTroubleStatus
		{
			get
			{
				object propertyValue = this["VcheckTroubleStatus"];
				if (propertyValue == null)
				{
					return int.MinValue;
				}
				return (int)propertyValue;
			}
			set { this["VcheckTroubleStatus"] = value; }
		}

		/// <summary>
		/// Gets or sets the version mismatch trouble status.
		/// </summary>
		[PersistentProperty("VersionMismatchTroubleStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(ISCController), "ISCControllerVersionMismatchTroubleStatusToolTipText")]
		[UserSelectable(UserSelectableParams.Edit)]
		[Configurable(ConfigurableParams.NotConfigurable)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
		public virtual int VersionMismatchTroubleStatus
		{
			get
			{
				object propertyValue = this["VersionMismatchTroubleStatus"];
				if (propertyValue == null)
				{
					return int.MinValue;
				}
				return (int)propertyValue;
			}
			set { this["VersionMismatchTroubleStatus"] = value; }
		}

		/// <summary>
		/// Gets or sets the enabled status reported by the controller.
		/// </summary>
		[PersistentProperty("EnabledStatus", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[ToolTipText(typeof(ISCController), "ISCControllerEnabledStatusToolTipText")]
		[UserSelectable(UserSelectableParams.Edit)]
		[Configurable(ConfigurableParams.NotConfigurable)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
		public virtual bool EnabledStatus
		{
			get
			{
				// This flag is separate from Enabled; MonitorState reads Enabled, not this one.
				object propertyValue = this["EnabledStatus"];
				if (propertyValue == null)
				{
					return false;
				}
				return (bool)propertyValue;
			}
			set { this["EnabledStatus"] = value; }
		}

		/// <summary>
		/// Gets or sets the folder id.
		/// </summary>
		[PersistentProperty("FolderID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(ISCController), "ISCControllerFolderIDToolTipText")]
		[Configurable(ConfigurableParams.NotConfigurable)]
		[ControlIntegerRangeValidation(1L, 2147483647L)]
		public virtual int FolderID
		{
			get
			{
				// ParentObjectType, HardwareFolderObjectKey and the folder case in Validate all
				// read this, and they treat -1, 0 and positive ids differently.
				object propertyValue = this["FolderID"];
				if (propertyValue == null)
				{
					return int.MinValue;
				}
				return (int)propertyValue;
			}
			set { this["FolderID"] = value; }
		}

		/// <summary>
		/// Gets or sets the download status.
		/// </summary>
		[PersistentProperty("DownloadStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = -1)]
		[ToolTipText(typeof(ISCController), "ISCControllerDownloadStatusToolTipText")]
		[UserSelectable(UserSelectableParams.Edit)]
		[Configurable(ConfigurableParams.NotConfigurable)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
		public virtual IscDownloadStatus DownloadStatus
		{
			get
			{
				// DownloadPending here makes MonitorState report DownloadPending once no tamper,
				// power or battery condition applies.
				object propertyValue = this["DownloadStatus"];
				if (propertyValue == null)
				{
					return IscDownloadStatus.Unknown;
				}
				return (IscDownloadStatus)propertyValue;
			}
			set { this["DownloadStatus"] = (int)value; }
		}

		/// <summary>
		/// Gets or sets the current download task.
		/// </summary>
		[PersistentProperty("CurrentDownloadTask", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = -1)]
		[ToolTipText(typeof(ISCController), "ISCControllerCurrentDownloadTaskToolTipText")]
		[UserSelectable(UserSelectableParams.Edit)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
		public virtual IscDownloadTasks CurrentDownloadTask
		{
			get
			{
				// An unset task reads as Unknown.
				object propertyValue = this["CurrentDownloadTask"];
				if (propertyValue == null)
				{
					return IscDownloadTasks.Unknown;
				}
				return (IscDownloadTasks)propertyValue;
			}
			set { this["CurrentDownloadTask"] = (int)value; }
		}

		/// <summary>
		/// Gets or sets the controller download time (stored as UTC).
		/// </summary>
		[PersistentProperty("ControllerDownloadTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
		[ToolTipText(typeof(ISCController), "ISCControllerControllerDownloadTimeToolTipText")]
		public virtual DateTime ControllerDownloadTime
		{
			get
			{
				object propertyValue = this["ControllerDownloadTime"];
				if (propertyValue == null)
				{
					return PlatformValues.MinDate;
				}
				return (DateTime)propertyValue;
			}
			set
			{
				// The value is converted to UTC before storing, so the column holds UTC whatever
				// kind the caller passes.
				value = value.ToUniversalTime();
				this["ControllerDownloadTime"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the certificate signing status.
		/// </summary>
		[PersistentProperty("CertificateSigningStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ToolTipText(typeof(ISCController), "ISCControllerCertificateSigningStatusToolTipText")]
		[Configurable(ConfigurableParams.NotConfigurable)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllOff)]
		public virtual CertificateSigningRequest CertificateSigningStatus
		{
			get
			{
				object propertyValue = this["CertificateSigningStatus"];
				if (propertyValue == null)
				{
					// An unset value reads as the enum's default member.
					return default(CertificateSigningRequest);
				}
				return (CertificateSigningRequest)propertyValue;
			}
			set { this["CertificateSigningStatus"] = (int)value; }
		}

		/// <summary>
		/// Gets or sets the maintenance mode flag.
		/// </summary>
		[PersistentProperty("MaintenanceMode", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[ToolTipText(typeof(ISCController), "ReaderMaintenanceModeToolTipText")]
		[UserSelectable(UserSelectableParams.Class)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
		public virtual bool MaintenanceMode
		{
			get
			{
				// An unset flag reads as false.
				object propertyValue = this["MaintenanceMode"];
				if (propertyValue == null)
				{
					return false;
				}
				return (bool)propertyValue;
			}
			set { this["MaintenanceMode"] = value; }
		}

		#endregion

		#region Private Data

		/// <summary>
		/// One static switch is shared by every instance and controls the trace output of
		/// Initialize and Validate.
		/// </summary>
		static TraceSwitch _traceSwitch = new TraceSwitch("ISCController", "ISCController Trace Switch");
		/// <summary>
		/// GetDefaultCauseListValue compares listId against this.
		/// </summary>
		internal static string _onlineStatusProperty = "OnlineStatus";
		/// <summary>
		/// Stays null until AvailableAddresses first runs; after that it holds this instance's
		/// address list.
		/// </summary>
		private List<int> _availableAddresses = null;
		#endregion
	}
}
