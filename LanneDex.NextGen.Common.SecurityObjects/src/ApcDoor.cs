/*
 * Models a door for one controller family as a data-service object. It extends the shared door
 * type with inbound and outbound inputs, their activation durations, asset readers and a
 * maintenance flag, all kept in the object's keyed property bag. Integer getters return
 * int.MinValue when the bag holds null, and the object-key wrappers turn any ID below 1 into key
 * value 0. Validate runs the base checks, then the input and duration checks that apply to the
 * object's state, then the trigger checks; input checks move ownership of an input from its old
 * value to this door through Container. The DataRow constructor fills every column, using defaults
 * where a column is DBNull.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;

using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;

using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;

using System.Runtime.InteropServices;
using ActionItem = LanneDex.CrossFire.Common.Objects.ActionItem;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	#region ApcDoor class definition

	/// <summary>
	///  ApcDoor class:  Derived from CC8xDoor
	/// </summary>
	[CLSCompliant(false)]
	[ObjectKeyTagProperties("ControllerClassType", "MaintenanceMode", "RequireManualActionInstructions")]
    [LookUpID("ControllerObjectKey", "ControllerID", "ControllerClassType", "ObjectID", "Name", false, new string[] { "LanneDex.NextGen.Common.SecurityObjects.ApcController" })]
    [LookUpID(typeof(ApcReader), "InReaderObjectKey", "InReaderID", "ObjectID", "Name")]
    [LookUpID(typeof(ApcReader), "OutReaderObjectKey", "OutReaderID", "ObjectID", "Name")]
    [LookUpID(typeof(ApcInput), "DoorSwitchObjectKey", "DoorSwitchID", "ObjectID", "Name")]
	[LookUpID(typeof(ApcInput), "RTEObjectKey", "RTEID", "ObjectID", "Name")]
	[LookUpID(typeof(ApcInput), "InboundInputObjectKey", "InboundInput", "ObjectID", "Name")]
	[LookUpID(typeof(ApcInput), "OutboundInputObjectKey", "OutboundInput", "ObjectID", "Name")]
	[LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
	[ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ClearanceItem", "ObjectID", "DoorID", ChildCollectionAccess.All, 49, ChildOrder=1)]
	[ChildCollection("LanneDex.NextGen.Common.SecurityObjects.DoorActionItem", "ObjectID", "DoorID", 50, ChildOrder=2)]
	[MonitorLookUpId(typeof(ApcController), "ObjectID", "ParentID", "ParentClassType")]
	[Guid("38714316-47a3-4069-ae1b-6c7f0a36370b")]
	[ClassDescription(typeof(ApcDoor), "ApcDoorDescription")]
	[UserSelectable(Availability=UserSelectableParams.False)]
    [DataContract(Namespace="LanneDex.NextGen.Common.SecurityObjects")]
	public class ApcDoor : CC8xDoor,IApcDoor
	{	
		#region Public Const's
		// Overrides the base limit with a fixed value of 999, the same for every instance.
		public override int MaxShuntTime
		{
			get
			{
				const int MaxShuntTime = 999;
				return MaxShuntTime;
			}
		}

		// Overrides the base limit with a fixed value of 240.
		public override int MaxShuntExpireTime
		{
			get
			{
				const int maxShuntExpireTime = 240;
				return maxShuntExpireTime;
			}
		}
		#endregion

		#region Generated sub-classed shadow Foreign Keys

        [PersistentProperty("InAssetReader", DbType.Int32, IsIndex = false, Nullable = true, DefaultValue = 0)]
        [ToolTipText(typeof(ApcDoor), "ApcDoorInAssetReaderToolTipText")]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int InAssetReader
        {
            get
            {
                // Like every integer property here, a null bag entry reads as int.MinValue rather
                // than the declared default of 0, so callers can tell an unset value from a stored
                // zero.
                var val = this["InAssetReader"];
                return val != null ? (int)val : int.MinValue;
            }
            set { this["InAssetReader"] = value; }
        }

        [PersistentProperty("OutAssetReader", DbType.Int32, IsIndex = false, Nullable = true, DefaultValue = 0)]
        [ToolTipText(typeof(ApcDoor), "ApcDoorOutAssetReaderToolTipText")]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int OutAssetReader
        {
            get
            {
                var val = this["OutAssetReader"];
                return val != null ? (int)val : int.MinValue;
            }
            set { this["OutAssetReader"] = value; }
        }

		// Holds the ID of the Input used for the inbound direction. ValidateInboundInput claims
		// only positive IDs, so 0 and int.MinValue both mean no input.
		[PersistentProperty("InboundInput", DbType.Int32, IsIndex = false, Nullable = true, DefaultValue = 0)]
		[ToolTipText(typeof(ApcDoor), "ApcDoorInboundInputToolTipText")]
		[ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
		public virtual int InboundInput
		{
			get
			{
				var val = this["InboundInput"];
				return val != null ? (int)val : int.MinValue;
			}
			set { this["InboundInput"] = value;}
		}

		[PersistentProperty("OutboundInput", DbType.Int32, IsIndex = false, Nullable = true, DefaultValue = 0)]
		[ToolTipText(typeof(ApcDoor), "ApcDoorOutboundInputToolTipText")]
		[ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
		public virtual int OutboundInput
		{
			get
			{
				var val = this["OutboundInput"];
				return val != null ? (int)val : int.MinValue;
			}
			set { this["OutboundInput"] = value;}
		}

		// The attribute allows any int, but ValidateInboundDuration rejects values outside 0 to
		// 9999 when the object is new or this property changed.
		[PersistentProperty("InboundDuration", System.Data.DbType.Int32, IsIndex=false, Nullable=true, DefaultValue=0)]
		[ToolTipText(typeof (ApcDoor), "ApcDoorInboundDurationToolTipText")]
		[ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
		[UserInterfaceProperty(ControlType = UIControlType.NumericUpDown, QuickSearch = false)]
		[UserSelectable(Availability = UserSelectableParams.False)]
		public virtual int InboundDuration
		{
			get
			{
				var o = this["InboundDuration"];
				return o == null ? int.MinValue : (int) o;
			}
			set { this["InboundDuration"] = value; }
		}

		[PersistentProperty("OutboundDuration", System.Data.DbType.Int32, IsIndex=false, Nullable=true, DefaultValue=0)]
		[ToolTipText(typeof (ApcDoor), "ApcDoorOutboundDurationToolTipText")]
		[ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
		[UserInterfaceProperty(ControlType = UIControlType.NumericUpDown, QuickSearch = false)]
		[UserSelectable(Availability = UserSelectableParams.False)]
		public virtual int OutboundDuration
		{
			get
			{
				var o = this["OutboundDuration"];
				return o == null ? int.MinValue : (int) o;
			}
			set { this["OutboundDuration"] = value; }
		}

		#region MaintenanceMode
		[PersistentProperty("MaintenanceMode", System.Data.DbType.Boolean, IsIndex=false, Nullable=true, DefaultValue=false)]
		[ToolTipText(typeof(ApcDoor), "ApcDoorMaintenanceModeToolTipText")]
		[UserInterfaceProperty(ControlType = UIControlType.CheckBox, QuickSearch = false)]
		[UserSelectable(Availability = UserSelectableParams.ReadOnly)]
		public virtual bool MaintenanceMode
		{
			get
			{
				var o = this["MaintenanceMode"];
				// A missing entry reads as false.
				return o != null && ((bool)o);
			}
			set{this["MaintenanceMode"] = value;}
		}
		#endregion

		#region InReaderObjectKey
		[PropertyCacheEnabled("InReaderID")]
		[ToolTipText(typeof(Door), "DoorInReaderObjectKeyToolTipText")]
		[UserSelectable(Availability = UserSelectableParams.ReadOnly)]
		[UserInterfaceProperty(ControlType = UIControlType.SelectionControl)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.NoPrimaryViewChange | NoAuditDetailAttributeOptions.NoUpdates)]
		public override ObjectKey InReaderObjectKey
		{
			get
			{
				// Any ID below 1, including the int.MinValue set for a DBNull column, gives a key
				// of 0. For example, InReaderID = int.MinValue yields ObjectKey(ApcReader, 0), so
				// callers never see a negative key.
				if (InReaderID < 1)
					return new ObjectKey(typeof(ApcReader), 0);
				
				return new ObjectKey(typeof(ApcReader), InReaderID);
			}
			set
			{
				// Null clears the reader to 0. Otherwise the first key value is cast to int, so a
				// key whose first value is not a boxed int throws InvalidCastException.
				if (value != null)
					InReaderID = (int) value.Values[0];
				else
					InReaderID = 0;
			}
		}
		#endregion


		#region OutReaderObjectKey
		[PropertyCacheEnabled(nameof(OutReaderID))]
		[ToolTipText(typeof(Door), "DoorOutReaderObjectKeyToolTipText")]
		[UserSelectable(Availability = UserSelectableParams.ReadOnly)]
		[UserInterfaceProperty(ControlType = UIControlType.SelectionControl)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.NoPrimaryViewChange | NoAuditDetailAttributeOptions.NoUpdates)]
		public virtual ObjectKey OutReaderObjectKey
		{
			get
			{
				// Same rule as the inbound reader key: IDs below 1 map to key value 0.
				if (OutReaderID < 1)
					return new ObjectKey(typeof(ApcReader), 0);
				
				return new ObjectKey(typeof(ApcReader), OutReaderID);
			}
			set
			{
				// Null stores 0; otherwise the first key value is unboxed as int.
				if (value != null)
					OutReaderID = (int) value.Values[0];
				else
					OutReaderID = 0;
			}
		}
		#endregion
		#region InboundInputObjectKey

		[PropertyCacheEnabled("InboundInput")]
		[ToolTipText(typeof(ApcDoor), "ApcDoorInboundInputToolTipText")]
		[UserSelectable(Availability = UserSelectableParams.ReadOnly)]
		[UserInterfaceProperty(ControlType = UIControlType.SelectionControl)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.NoPrimaryViewChange | NoAuditDetailAttributeOptions.NoUpdates)]
		public ObjectKey InboundInputObjectKey
		{
			get
			{
				// The key is typed as Input, matching the type the validation methods use to look
				// the input up.
				if (InboundInput < 1)
					return new ObjectKey(typeof(Input), 0);

				return new ObjectKey(typeof(Input), InboundInput);
			}
			set
			{
				// Setting a key writes straight through to InboundInput; the claim on the input is
				// only made later, in Validate.
				if (value != null)
					InboundInput = (int)value.Values[0];
				else
					InboundInput = 0;
			}
		}
		#endregion

		#region OutboundInputObjectKey
		[PropertyCacheEnabled("OutboundInput")]
		[ToolTipText(typeof(ApcDoor), "ApcDoorOutboundInputToolTipText")]
		[UserSelectable(Availability = UserSelectableParams.ReadOnly)]
		[UserInterfaceProperty(ControlType = UIControlType.SelectionControl)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.NoPrimaryViewChange | NoAuditDetailAttributeOptions.NoUpdates)]
		public ObjectKey OutboundInputObjectKey
		{
			get
			{
				if (OutboundInput < 1)
					return new ObjectKey(typeof(Input), 0);

				return new ObjectKey(typeof(Input), OutboundInput);
			}
			set
			{
				if (value != null)
					OutboundInput = (int)value.Values[0];
				else
					OutboundInput = 0;
			}
		}
		#endregion

		#endregion


		#region class specific validate

		/// <summary>
		/// Validates the inbound input of a new door.
		/// </summary>
		protected void ValidateInboundInput()
		{
			// A null old value becomes old ID 0, so nothing is released and only the current input
			// is claimed.
			ValidateInboundInput(null);

		}
		/// <summary>
		/// Releases the previous inbound input and claims the current one.
		/// </summary>
		protected virtual void ValidateInboundInput(object oldVal)
		{
			// The old value is converted with invariant formatting, so a boxed 12 or the string
			// "12" both give 12. When it equals the current ID nothing is done, so saving an
			// unchanged door leaves the input alone.
			var oldID = oldVal == null ? 0 : Convert.ToInt32(oldVal, CultureInfo.InvariantCulture.NumberFormat);
			if (InboundInput != oldID)
			{
				//Clear the assigned input, if necessary.
				if (oldID != 0)
				{
					// The released input is looked up by its old ID. If it is no longer found, the
					// release is skipped without error.
					var oldInput = ClientServerConnection.Instance.FindObject(typeof(Input), oldID, false) as
						IInput;
					if (oldInput != null)
					{
						if (!Container.Contains(oldInput))
							Container.Add(oldInput);
						else
						{
							// Uses the instance Container already holds when there is one, so the
							// Owner change is made on that instance rather than on a separately
							// fetched copy.
							oldInput = Container[Container.IndexOf(oldInput)] as IInput;
						}
						oldInput.Owner = null;
					}
				}

				// Only positive IDs are claimed. Clearing the input to 0 just releases the old
				// one.
				if (InboundInput > 0)
				{
					var input = ClientServerConnection.Instance.FindObject(typeof(Input), InboundInput, false) as
						IInput;
					if (input != null)
					{
						if (!Container.Contains(input))
							Container.Add(input);
						else
						{
							input = Container[Container.IndexOf(input)] as IInput;
						}

						// Claiming sets this door as owner and tags the input with the inbound
						// direction.
						input.Owner = this;
						input.InputType = InputTypes.InboundInput;
					}
					else
					{
						// A positive ID with no matching Input is an error. It is raised after the
						// old input was already released, and the door name goes into the message
						// parameters.
						object[] parms = {Name};
						var dse = new DataServiceException("InvalidInboundInput", ClassType, parms)
						{
							ReasonCode = DataServiceLayerExceptionCode.NotInitialised
						};
						throw dse;
					}
				}
			}
		}

		/// <summary>
		/// Validates the outbound input of a new door.
		/// </summary>
		protected void ValidateOutboundInput()
		{
			ValidateOutboundInput(null);
		}

		/// <summary>
		/// Releases the previous outbound input and claims the current one.
		/// </summary>
		protected virtual void ValidateOutboundInput(object oldVal)
		{
			// Mirrors ValidateOutboundInput's inbound twin: same release-then-claim steps, but on
			// OutboundInput, with the OutboundInput type tag and the InvalidOutboundInput error.
			var oldID = oldVal == null ? 0 : Convert.ToInt32(oldVal, CultureInfo.InvariantCulture.NumberFormat);
			if (OutboundInput != oldID)
			{
				//Clear the assigned input, if necessary.
				if (oldID != 0)
				{
					var oldInput = ClientServerConnection.Instance.FindObject(typeof(Input), oldID, false) as
						IInput;
					if (oldInput != null)
					{
						if (!Container.Contains(oldInput))
							Container.Add(oldInput);
						else
						{
							oldInput = Container[Container.IndexOf(oldInput)] as IInput;
						}
						oldInput.Owner = null;
					}
				}

				if (OutboundInput > 0)
				{
					// The outbound input is found and added to Container in the same way as the
					// inbound one.
					var input = ClientServerConnection.Instance.FindObject(typeof(Input), OutboundInput, false) as
						IInput;
					if (input != null)
					{
						if (!Container.Contains(input))
							Container.Add(input);
						else
						{
							input = Container[Container.IndexOf(input)] as IInput;
						}

						// The outbound claim differs from the inbound one only in the InputType
						// value.
						input.Owner = this;
						input.InputType = InputTypes.OutboundInput;
					}
					else
					{
						object[] parms = {Name};
						var dse = new DataServiceException("InvalidOutboundInput", ClassType, parms)
						{
							ReasonCode = DataServiceLayerExceptionCode.NotInitialised
						};
						throw dse;
					}
				}
			}
		}

		protected virtual void ValidateTriggers()
		{
			try
			{
				// Only ActionItems in Container that are not marked for deletion are checked.
				var triggerList =
					Container.OfType<ActionItem>()
						.Where(a => !a.MarkForDeletion);
				foreach (var trigger in triggerList)
				{
					var actionObj = trigger.ActionObject as ActivateEvent;
					if (actionObj == null) continue;

					// A trigger is checked only if its action is an ActivateEvent whose target
					// type is XFEvent and whose source type is exactly ApcDoor; all others are
					// skipped.
					if (!actionObj.TargetType.Equals(typeof(XFEvent).FullName) ||
						trigger.SourceType != typeof(ApcDoor))
					{
						// We must have a Door for which our action targets an event using an ActivateEvent.
						continue;
					}

					// Obtain the actual Door object.
					var dateSourceId = trigger.SourceID;
					// The source is looked up under the Door type, and ValidateDoorTrigger then
					// requires it to be an ApcDoor.
					var triggerSourceKey = new ObjectKey(typeof (Door), dateSourceId);
					var oSourceObject = ClientServerConnection.Instance.FindObject(triggerSourceKey, false) as Door;

					// When a source door can't be found, the method returns, and any later
					// triggers in the list are not checked.
					if (oSourceObject == null)
					{
						// Failed to find the source object.
						return;
					}

					var eventKey = new ObjectKey(typeof(XFEvent), actionObj.TargetId);

					// Obtain the target event.
					var oTargetObject = ClientServerConnection.Instance.FindObject(eventKey, false) as XFEvent;

					ValidateDoorTrigger(triggerSourceKey, eventKey, ClassType, Name, oSourceObject, oTargetObject);
				}
			}
			catch (DataServiceException)
			{
				// Validation errors pass through unchanged.
				throw;
			}
			catch (Exception)
			{
				// Any other failure while checking triggers is turned into an
				// ApcDoorDataProcessError DataServiceException carrying this door's name.
				object[] passBack = { Name };
				var dexp = new DataServiceException("ApcDoorDataProcessError", ClassType, passBack)
				{
					ReasonCode = DataServiceLayerExceptionCode.NotInitialised
				};
				throw dexp;
			}
		}

		/// <summary>
		/// Validates a door trigger relationship.
		/// </summary>
		/// <param name="doorKey">The door object key.</param>
		/// <param name="eventKey">The event object key.</param>
		/// <param name="triggerSourceType">Type of the trigger source.</param>
		/// <param name="triggerSourceName">(Optional) Name of the trigger source.</param>
		/// <param name="theDoor">(Optional) The actual door object. If this isn't set, the door will be retrieved through the object key.</param>
		/// <param name="theEvent">(Optional) The actual event object. If this isn't set, the event will be retrieved through the object key.</param>
		/// <param name="checkForActions">If true, checks for existing actions which would indicate an unsupported mode. If false, don't check for actions.</param>
		public override void ValidateDoorTrigger(ObjectKey doorKey, ObjectKey eventKey, Type triggerSourceType,
			string triggerSourceName = null, Door theDoor = null, XFEvent theEvent = null, bool checkForActions = true)
		{
			// Throws only when all of these hold: the door resolves to an ApcDoor, the event
			// resolves with MinActiveTime below 4, and, if checkForActions is set, some
			// non-template SecureDoor action from that event targets a different ApcDoor. Example:
			// an event with MinActiveTime 2 and one such action on door 7, checked for door 5,
			// throws; the same event with MinActiveTime 4 returns.
			var secureDoor = theDoor as ApcDoor;

			// A door object of another type is not covered by this rule.
			if (theDoor != null && secureDoor == null)
				return;

			// The door is loaded from its key only when no object was passed in.
			if (theDoor == null)
				secureDoor = ClientServerConnection.Instance.FindObject(doorKey, false) as ApcDoor;

			if (secureDoor == null)
				return;

			if (theEvent == null)
				theEvent = ClientServerConnection.Instance.FindObject(eventKey, false) as XFEvent;

			if (theEvent == null || theEvent.MinActiveTime >= 4)
				return;

			if (checkForActions)
			{
				// Placeholders bind in order to the values below; TargetID <> excludes actions
				// aimed at this same door.
				string filter = "SourceType = ? and SourceID = ? and ActionType = ? and TargetType = ? and TargetID <> ? and Template = 0";
				object[] filterParams =
				{
						typeof (XFEvent).FullName,
						eventKey.Values[0],
						"LanneDex.NextGen.Common.Actions.SecureDoor",
						typeof (ApcDoor).FullName,
						doorKey.Values[0]
					};

				var relatedActions = ClientServerConnection.Instance.FindCollection(typeof (ActionItem), filter,
					filterParams) as DataServiceCollection;

				// Without any such action on another door there is nothing to report.
				if (relatedActions == null || relatedActions.Count == 0)
					return;
			}

			// The message uses the given source name, or the event's name when none was passed.
			var dExp = new DataServiceException("InvalidApcDoorSecureDoorTriggerNoMinActivationTime", triggerSourceType,
				new object[] {triggerSourceName ?? theEvent.Name})
			{
				ReasonCode = DataServiceLayerExceptionCode.InvalidActionParameters
			};

			throw dExp;
		}
		#endregion

		// Copying is left entirely to the base class; no ApcDoor-only properties are copied here.
		public override void CopyTo(IDataServiceObject newObject)
		{
			var stcNewobject = newObject as IApcDoor;
			base.CopyTo(stcNewobject);
		}

		#region Validate Durations

		private void ValidateInboundDuration()
		{
			// Valid range is 0 to 9999 inclusive. An int.MinValue loaded from a DBNull column
			// fails this check.
			if (InboundDuration < 0 || InboundDuration > 9999)
			{
				var exp = new DataServiceException("InvalidInputActivateDuration", typeof(Door))
				{
					ReasonCode = DataServiceLayerExceptionCode.NotInitialised
				};
				throw exp;
			}

		}

		private void ValidateOutboundDuration()
		{
			if (OutboundDuration < 0 || OutboundDuration > 9999)
			{
				// Both duration checks raise the same message, tied to the Door type.
				var exp = new DataServiceException("InvalidInputActivateDuration", typeof(Door))
				{
					ReasonCode = DataServiceLayerExceptionCode.NotInitialised
				};
				throw exp;
			}
		}

		
		#endregion


		/// <summary>
		/// Validates the data properties according to their assigned validation rules.
		/// </summary>
       protected override void Validate()
        {
			// Base validation runs first, so its failures stop the checks below from running.
			base.Validate();

            try
            {
                
                // A new object gets all four checks, with no old input to release. A modified
                // object checks only the properties it changed, passing the recorded old value so
                // that the previous input is released. Other states skip straight to the trigger
                // checks.
                if( State == ObjectState.New)
                {
                    ValidateInboundInput();
					ValidateOutboundInput();
					ValidateInboundDuration();
					ValidateOutboundDuration();
                }
				else if (State == ObjectState.Modified)
				{
					PropertyChangedEventArgs eArgs = null;
					// ChangedPropertyDictionary is keyed by property name and holds the value
					// before the change.
					if (ChangedPropertyDictionary.ContainsKey("InboundInput"))
					{
						eArgs = ChangedPropertyDictionary["InboundInput"];
						ValidateInboundInput(eArgs.OldValue);
					}
					if (ChangedPropertyDictionary.ContainsKey("OutboundInput"))
					{
						eArgs = ChangedPropertyDictionary["OutboundInput"];
						ValidateOutboundInput(eArgs.OldValue);
					}
					if (ChangedPropertyDictionary.ContainsKey("InboundDuration"))
					{
						ValidateInboundDuration();
					}
					if (ChangedPropertyDictionary.ContainsKey("OutboundDuration"))
					{
						ValidateOutboundDuration();
					}
				}

				// Trigger checks run in every state, after the input and duration checks.
				ValidateTriggers();
            }
            catch (DataServiceException )
            {
                throw;
            }
		}

		#region Constructors


		/// <summary>
		/// Create from a data row
		/// </summary>
        public ApcDoor(DataRow row):this()
		{
			// ObjectID and Name are cast without a DBNull check, so a null in either column
			// throws.
			var tempObjectId = (int) row["ObjectID"];
			this["ObjectID"] = tempObjectId;
			this.GUID = ( DBNull.Value ==  row["GUID"] ) ? new System.Guid("00000000000000000000000000000000") : (System.Guid) row["GUID"];
			this.Name = (string) row["Name"];
			this.Description = ( DBNull.Value ==  row["Description"] ) ? "" : (string) row["Description"];
			this.Protected = ( DBNull.Value ==  row["Protected"] )?false:(bool)row["Protected"];
			this.PartitionID = ( DBNull.Value ==  row["PartitionID"] ) ? int.MinValue : (int) row["PartitionID"];
			this.LastModifiedTime = ( DBNull.Value ==  row["LastModifiedTime"] ) ? LanneDex.CrossFire.Common.ObjectDefinitions.PlatformValues.MinDate : (System.DateTime) row["LastModifiedTime"];
			this.LastModifiedByID = ( DBNull.Value ==  row["LastModifiedByID"] ) ? int.MinValue : (int) row["LastModifiedByID"];

			// The object key is set from the row's GUID and ObjectID so that key lookups match the
			// loaded record.
			base.ObjectKey.Guid  = this.GUID;
			base.ObjectKey.Values = new object[1] {tempObjectId};
			this.ControllerID = ( DBNull.Value ==  row["ControllerID"] ) ? int.MinValue : (int) row["ControllerID"];
			this.ParentID = ( DBNull.Value ==  row["ParentID"] ) ? int.MinValue : (int) row["ParentID"];
			this.InReaderID = ( DBNull.Value ==  row["InReaderID"] ) ? int.MinValue : (int) row["InReaderID"];
			this.OutReaderID = ( DBNull.Value ==  row["OutReaderID"] ) ? int.MinValue : (int) row["OutReaderID"];
			this.BoardID = ( DBNull.Value ==  row["BoardID"] ) ? int.MinValue : (int) row["BoardID"];
			this.DoorSwitchID = ( DBNull.Value ==  row["DoorSwitchID"] ) ? int.MinValue : (int) row["DoorSwitchID"];
			this.DoorLockID = ( DBNull.Value ==  row["DoorLockID"] ) ? int.MinValue : (int) row["DoorLockID"];
			this.RTEID = ( DBNull.Value ==  row["RTEID"] ) ? int.MinValue : (int) row["RTEID"];
			string tempControllerClassType = ( DBNull.Value ==  row["ControllerClassType"] ) ? "" : (string) row["ControllerClassType"];
			// Class-type strings are resolved through TypeManager, with an empty string used when
			// the column is DBNull.
			this.ControllerClassType = TypeManager.Instance[tempControllerClassType];
			this.UnlockDoorOnRTE = ( DBNull.Value ==  row["UnlockDoorOnRTE"] )?false:(bool)row["UnlockDoorOnRTE"];
			this.ShuntDSMOnRTE = ( DBNull.Value ==  row["ShuntDSMOnRTE"] )?false:(bool)row["ShuntDSMOnRTE"];
			this.ContinuouslyActive = ( DBNull.Value ==  row["ContinuouslyActive"] )?false:(bool)row["ContinuouslyActive"];
			this.ShuntCancelDisable = ( DBNull.Value ==  row["ShuntCancelDisable"] )?false:(bool)row["ShuntCancelDisable"];
			this.RelockExpiration = ( DBNull.Value ==  row["RelockExpiration"] )?false:(bool)row["RelockExpiration"];
			this.SecondaryRelayID = ( DBNull.Value ==  row["SecondaryRelayID"] ) ? int.MinValue : (int) row["SecondaryRelayID"];
			this.ShuntExpirationRelayID = ( DBNull.Value ==  row["ShuntExpirationRelayID"] ) ? int.MinValue : (int) row["ShuntExpirationRelayID"];
			// Template is always false for a row-loaded door, whatever the row holds.
			this.Template = false;
			this.RelockAfterOpen = ( DBNull.Value ==  row["RelockAfterOpen"] )?false:(bool)row["RelockAfterOpen"];
			this.DelayRelockTime = ( DBNull.Value ==  row["DelayRelockTime"] ) ? int.MinValue : (int) row["DelayRelockTime"];
			this.UnlockTime = ( DBNull.Value ==  row["UnlockTime"] ) ? int.MinValue : (int) row["UnlockTime"];
			this.ShuntTime = ( DBNull.Value ==  row["ShuntTime"] ) ? int.MinValue : (int) row["ShuntTime"];
			this.InDirectionalLinkTime = ( DBNull.Value ==  row["InDirectionalLinkTime"] ) ? int.MinValue : (int) row["InDirectionalLinkTime"];
			this.OutDirectionalLinkTime = ( DBNull.Value ==  row["OutDirectionalLinkTime"] ) ? int.MinValue : (int) row["OutDirectionalLinkTime"];
			this.AlternateShuntTime = ( DBNull.Value ==  row["AlternateShuntTime"] ) ? int.MinValue : (int) row["AlternateShuntTime"];
			this.ShuntExpRelayTime = ( DBNull.Value ==  row["ShuntExpRelayTime"] ) ? int.MinValue : (int) row["ShuntExpRelayTime"];
			this.UnlockGraceTime = ( DBNull.Value ==  row["UnlockGraceTime"] ) ? int.MinValue : (int) row["UnlockGraceTime"];
			this.OpenGraceTime = ( DBNull.Value ==  row["OpenGraceTime"] ) ? int.MinValue : (int) row["OpenGraceTime"];
			this.CloseDebounceTime = ( DBNull.Value ==  row["CloseDebounceTime"] ) ? int.MinValue : (int) row["CloseDebounceTime"];
			// Status enums fall back to 0 when the column is DBNull.
			this.ModeStatus = ( DBNull.Value ==  row["ModeStatus"] ) ? 0 : (DoorModeStatus) row["ModeStatus"];
			this.AlarmStateStatus = ( DBNull.Value ==  row["AlarmStateStatus"] ) ? 0 : (DoorAlarmStateStatus) row["AlarmStateStatus"];
			this.OpenStatus = ( DBNull.Value ==  row["OpenStatus"] ) ? 0 : (DoorOpenStatus) row["OpenStatus"];
			this.MomentaryUnlockStatus = ( DBNull.Value ==  row["MomentaryUnlockStatus"] ) ? 0 : (DoorMomentaryUnlockStatus) row["MomentaryUnlockStatus"];
			this.AdmitStatus = ( DBNull.Value ==  row["AdmitStatus"] ) ? 0 : (DoorAdmitStatus) row["AdmitStatus"];
			string tempParentClassType = ( DBNull.Value ==  row["ParentClassType"] ) ? "" : (string) row["ParentClassType"];
			this.ParentClassType = TypeManager.Instance[tempParentClassType];
			this.AlwaysUseShuntExpire = ( DBNull.Value ==  row["AlwaysUseShuntExpire"] )?false:(bool)row["AlwaysUseShuntExpire"];
			this.SendToMonitorStation = ( DBNull.Value ==  row["SendToMonitorStation"] )?false:(bool)row["SendToMonitorStation"];
			this.SendToJournal = ( DBNull.Value ==  row["SendToJournal"] )?false:(bool)row["SendToJournal"];
			// DBNull integer columns become int.MinValue, which the key wrappers show as 0 and the
			// input checks treat as no input.
			this.InboundInput = ( DBNull.Value ==  row["InboundInput"] ) ? int.MinValue : (int) row["InboundInput"];
			this.InboundDuration = ( DBNull.Value ==  row["InboundDuration"] ) ? int.MinValue : (int) row["InboundDuration"];
			this.OutboundInput = ( DBNull.Value ==  row["OutboundInput"] ) ? int.MinValue : (int) row["OutboundInput"];
			this.OutboundDuration = ( DBNull.Value ==  row["OutboundDuration"] ) ? int.MinValue : (int) row["OutboundDuration"];
			this.InAssetReader = (DBNull.Value == row["InAssetReader"]) ? int.MinValue : (int)row["InAssetReader"];
			this.OutAssetReader = (DBNull.Value == row["OutAssetReader"]) ? int.MinValue : (int)row["OutAssetReader"];
			this.ClearanceFilterStatus = (DBNull.Value == row["ClearanceFilterStatus"]) ? "" : (string)row["ClearanceFilterStatus"];
		}

		// Reports that the cause lists are not managed by the device.
		public bool CauseListManagedByDevice => false;
		// Only the "ModeStatus" list has a default: the numeric value of DoorModeStatus.Normal as
		// a string. Any other id, including null, gives an empty string.
		public string GetDefaultCauseListValue(string listId)
        {
            string result = "";

		    if (listId == "ModeStatus")
            {
                result = ((int)DoorModeStatus.Normal).ToString();
            }

            return result;
        }

        // Reports that direct execution is not available for this door.
        public bool CanDirectExecute => false;

        // The DataRow constructor runs this one first, before it fills the properties from the
        // row.
        public ApcDoor() 
		{

		}
		#endregion



    }	
	#endregion
}
