/*
 * Defines a persisted input point tied to an ISC controller and board, exposing typed accessors
 * over the object's keyed property bag, a derived monitor state, and hooks for initialization,
 * validation, deletion, auditing and copying. Getters read the indexer and fall back to a fixed
 * default when the stored value is null, while enum setters store plain ints. Initialize stamps
 * controller and board class types on new objects. Validate rejects new objects, aligns the
 * partition with the aggregate, runs base and ISC-specific checks of debounce (0 to 60) and slot
 * index per board type, then links board, controller and owner keys. Delete detaches the input
 * from an owning door, elevator or button, and ObjectAuditInfo registers an owner id-to-name
 * lookup before auditing changes.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.LogMessageFormats;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
namespace LanneDex.NextGen.Common.SecurityObjects
{
	[CLSCompliant(false)]
	[LookUpIDAttribute(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
	[LookUpIDAttribute("ControllerObjectKey", "ControllerID", "ControllerClassType", "ObjectID", "Name", false, new string[]
	{
		"LanneDex.NextGen.Common.SecurityObjects.ISCController"
	})]
	[LookUpIDAttribute("BoardObjectKey", "BoardID", "BoardClassType", "ObjectID", "Name", false, new string[]
	{
		"LanneDex.NextGen.Common.SecurityObjects.ISCBoard"
	})]
	[Guid("64ba825c-4f34-46c7-b8e0-c37832d4c55b")]
	[DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
	[UserSelectable(UserSelectableParams.ShortClassname)]
	[PanelAction(PanelActionType.ReaderTamper)]
	[PanelAction(PanelActionType.InputModes)]
	[ObjectKeyTagProperties(new string[]
	{
		"OwnerID",
		"ControllerClassType",
		"InputType",
		"Template"
	})]
	[ClassDescription(typeof(ISCInput), "ISCInputDescription")]
	public class ISCInput : Input, IISCInput, IInput, IObject, IDataServiceObject, ITimeZoneAware, IControllerReference, IMaintenanceMode, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable, IActionable
	{
		public ISCInput()
		{
		}

		// Reports ISCController as the controller class this input kind attaches to, matching the
		// controller type Initialize sets on new objects.
		public override Type InputControllerClassType
		{
			get
			{
				return typeof(ISCController);
			}
		}

		[UserSelectable]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
		[PersistentProperty("IsAlarmed", DbType.Boolean, IsIndex = false, Nullable = true, DefaultValue = false)]
		[ToolTipText(typeof(ISCInput), "ISCInputIsAlarmedToolTipText")]
		public virtual bool IsAlarmed
		{
			get
			{
				// A missing value reads as false, so an unset flag and an explicit false look the
				// same to callers.
				object obj = this["IsAlarmed"];
				return obj != null && (bool)obj;
			}
			set
			{
				this["IsAlarmed"] = value;
			}
		}

		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.All)]
		[Configurable]
		[UserSelectable]
		[PersistentProperty("ISCInputHWStatus", DbType.Int32, IsIndex = false, Nullable = true, DefaultValue = 0)]
		[ToolTipText(typeof(ISCInput), "ISCInputISCInputHWStatusToolTipText")]
		public virtual ISCInputHWStatusValue ISCInputHWStatus
		{
			get
			{
				// The setter stores an int; unboxing that int straight to the enum works because
				// the enum's underlying type is int. Null reads as Unknown, independently of the
				// attribute's default of 0.
				object obj = this["ISCInputHWStatus"];
				if (obj == null)
				{
					return ISCInputHWStatusValue.Unknown;
				}
				return (ISCInputHWStatusValue)obj;
			}
			set
			{
				this["ISCInputHWStatus"] = (int)value;
			}
		}

		[PersistentProperty("ShuntedStatus", DbType.Int32, IsIndex = false, Nullable = true)]
		[ToolTipText(typeof(ISCInput), "ISCInputShuntedStatusToolTipText")]
		[UserSelectable]
		[Configurable]
		[NoAuditDetail(NoAuditDetailAttributeOptions.All)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
		public virtual InputShuntedStatus ShuntedStatus
		{
			get
			{
				// Null reads as Active; a stored int is unboxed directly to the enum, as with the
				// hardware status above.
				object obj = this["ShuntedStatus"];
				if (obj == null)
				{
					return InputShuntedStatus.Active;
				}
				return (InputShuntedStatus)obj;
			}
			set
			{
				this["ShuntedStatus"] = (int)value;
			}
		}

		[UserSelectable]
		[ToolTipText(typeof(ISCInput), "ISCInputArmedStatusToolTipText")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.All)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
		[PersistentProperty("ArmedStatus", DbType.Int32, IsIndex = false, Nullable = true, DefaultValue = 1)]
		[Configurable]
		public virtual InputArmedStatus ArmedStatus
		{
			get
			{
				// Null reads as Armed, in line with the attribute default of 1 and the "1"
				// GetDefaultCauseListValue returns for this property.
				object obj = this["ArmedStatus"];
				if (obj == null)
				{
					return InputArmedStatus.Armed;
				}
				return (InputArmedStatus)obj;
			}
			set
			{
				this["ArmedStatus"] = (int)value;
			}
		}

		[NoAuditDetail(NoAuditDetailAttributeOptions.All)]
		[UserSelectable]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[MonitorState]
		[ToolTipText(typeof(ISCInput), "ISCInputMonitorStateToolTipText")]
		[PropertyCacheEnabled("ActiveStatus,Enabled,ISCInputHWStatus,ShuntedStatus")]
		public ISCInputMonitorState MonitorState
		{
			get
			{
				// Checks run in a fixed priority: pending reset, then disabled, then hardware
				// status, then shunt status. For example, an enabled input whose hardware status
				// is Tamper and which is also Shunted reports HardwareFault, because hardware
				// status is tested first.
				InputStateStatus activeStatus = base.ActiveStatus;
				if (activeStatus == InputStateStatus.InputMonitorPendingReset)
				{
					return ISCInputMonitorState.Pending;
				}
				if (!base.Enabled)
				{
					return ISCInputMonitorState.Disabled;
				}
				switch (this.ISCInputHWStatus)
				{
				case ISCInputHWStatusValue.ConfigMismatch:
				case ISCInputHWStatusValue.Tamper:
					return ISCInputMonitorState.HardwareFault;
				// A hardware-disabled input reports Pending, the same result as a pending reset.
				case ISCInputHWStatusValue.Disabled:
					return ISCInputMonitorState.Pending;
				default:
					switch (this.ShuntedStatus)
					{
					case InputShuntedStatus.Shunted:
					case InputShuntedStatus.TimedShunted:
						return ISCInputMonitorState.Shunted;
					case InputShuntedStatus.ShuntedFault:
					case InputShuntedStatus.TimedShuntedFault:
						return ISCInputMonitorState.ShuntedFaulted;
					// An input that is neither faulted nor shunted, such as an armed Active one,
					// falls through to Unknown.
					default:
						return ISCInputMonitorState.Unknown;
					}
				}
			}
		}

		protected override void Delete()
		{
			// Owner cleanup runs only when an owner is set; an OwnerID of 0 or less deletes the
			// input with no side effects.
			if (base.OwnerID > 0)
			{
				if (base.OwnerClassType == typeof(ISCDoor))
				{
					ISCDoor iscdoor = ClientServerConnection.Instance.FindObject(base.OwnerObjectKey, false) as ISCDoor;
					if (iscdoor != null)
					{
						// Door switch and bond sensor inputs may only go away as part of deleting
						// their aggregate; deleting one alone throws ObjectReferenceViolation. A
						// request-to-exit input is unlinked without that check.
						if (base.InputType == InputTypes.DoorSwitch)
						{
							if (!base.Aggregate.MarkForDeletion)
							{
								throw new DataServiceException("ISCInputDoor", typeof(ISCInput))
								{
									ReasonCode = DataServiceLayerExceptionCode.ObjectReferenceViolation
								};
							}
							iscdoor.DoorSwitchObjectKey = null;
						}
						else if (base.InputType == InputTypes.BondSensor)
						{
							if (!base.Aggregate.MarkForDeletion)
							{
								throw new DataServiceException("ISCInputDoor", typeof(ISCInput))
								{
									ReasonCode = DataServiceLayerExceptionCode.ObjectReferenceViolation
								};
							}
							iscdoor.BondSensorObjectKey = null;
						}
						else if (base.InputType == InputTypes.RequestToExit)
						{
							iscdoor.RTEObjectKey = null;
						}
						// The door goes into the container whenever it was found, even when this
						// input's type cleared none of its references.
						base.Container.Add(iscdoor);
					}
				}
				if (base.OwnerClassType == typeof(Elevator))
				{
					Elevator elevator = ClientServerConnection.Instance.FindObject(base.OwnerObjectKey, false) as Elevator;
					if (elevator != null)
					{
						// Only an elevator input on an AnyFloorSelect elevator detaches it: the
						// elevator loses its input, falls back to NoAccess and is disabled.
						if (base.InputType == InputTypes.Elevator && elevator.InputsUsed == ElevatorInputsChoices.AnyFloorSelect)
						{
							elevator.InputID = 0;
							elevator.InputsUsed = ElevatorInputsChoices.NoAccess;
							elevator.Enabled = false;
						}
						base.Container.Add(elevator);
					}
				}
				if (base.OwnerClassType == typeof(Button))
				{
					Button button = ClientServerConnection.Instance.FindObject(base.OwnerObjectKey, false) as Button;
					if (button != null)
					{
						// Counts the buttons that share this button's elevator; a count of exactly
						// 1 means this button is the only one left, so the elevator is disabled.
						string filter = "ElevatorID = ? ";
						object[] parameters = new object[]
						{
							button.ElevatorID
						};
						using (IDataServiceCollection dataServiceCollection = ClientServerConnection.Instance.FindCollection(typeof(Button), filter, parameters) as IDataServiceCollection)
						{
							if (dataServiceCollection != null)
							{
								if (dataServiceCollection.Count == 1)
								{
									Elevator elevator2 = ClientServerConnection.Instance.FindObject(typeof(Elevator), button.ElevatorID, false) as Elevator;
									elevator2.Enabled = false;
									base.Container.Add(elevator2);
								}
							}
						}
						// Only a floor-button input marks its owning button for deletion; other
						// input types leave the button in place.
						if (base.InputType == InputTypes.FloorButton)
						{
							button.MarkForDeletion = true;
							base.Container.Add(button);
						}
					}
				}
			}
		}

		protected override void Validate()
		{
			// Traces the first key value, or 0 when the object has no key yet.
			Utilities.XFFormattedTrace(ISCInput._traceSwitch, TraceLevel.Verbose, "In Input Validate. ID: {0}", new object[]
			{
				(base.ObjectKey == null) ? 0 : base.ObjectKey.Values[0]
			});
			// Any object in the New state fails here with NoNewISC, so this class refuses creation
			// of inputs through validation.
			if (base.State == ObjectState.New)
			{
				try
				{
					throw new DataServiceException("NoNewISC", typeof(ISCInput))
					{
						ReasonCode = DataServiceLayerExceptionCode.ObjectValidationError
					};
				}
				catch (DataServiceException)
				{
					throw;
				}
			}
			if (base.Aggregate == null && base.State == ObjectState.New && !base.Template)
			{
				throw new DataServiceException("NullAggregate", typeof(ISCInput))
				{
					ReasonCode = DataServiceLayerExceptionCode.ObjectValidationError
				};
			}
			// The partition is copied from the aggregate before base validation runs.
			if (base.Aggregate != null)
			{
				this.SetPartitionToAggregatePartition();
			}
			base.Validate();
			this.ISCValidation();
			// Templates have no parent and skip board, controller and owner linking.
			if (base.Template)
			{
				base.ParentID = 0;
				return;
			}
			if (base.State == ObjectState.New)
			{
				// SetRelatedObjects fills the cached board and controller; it is called again
				// before the controller is read if the first call left it unset.
				if (this._board == null)
				{
					this.SetRelatedObjects();
				}
				base.BoardObjectKey = this._board.ObjectKey;
				if (this._controller == null)
				{
					this.SetRelatedObjects();
				}
				base.ControllerObjectKey = this._controller.ObjectKey;
				base.ParentID = base.BoardID;
				base.ParentClassType = base.BoardClassType;
				if (this._owner == null)
				{
					base.OwnerObjectKey = null;
				}
				else
				{
					base.OwnerObjectKey = this._owner.ObjectKey;
				}
			}
			// A cached owner with a key always overwrites OwnerObjectKey, whatever the state.
			if (this._owner != null && this._owner.ObjectKey != null)
			{
				base.OwnerObjectKey = this._owner.ObjectKey;
			}
			// Sending to the monitor station forces journaling on, so an event sent to the station
			// is never left out of the journal.
			if (this.SendToMonitorStation && !this.SendToJournal)
			{
				this.SendToJournal = true;
			}
			AppServerValidationHelper.ValidateLocalOnlyObject(this);
		}

		protected override void Initialize(bool loadContainer)
		{
			Utilities.XFFormattedTrace(ISCInput._traceSwitch, TraceLevel.Verbose, "In ISCInput Initialize. ID: {0}", new object[]
			{
				(base.ObjectKey == null) ? 0 : base.ObjectKey.Values[0]
			});
			// Base initialization runs first so the defaults below are applied last on new
			// objects.
			base.Initialize(loadContainer);
			if (base.State == ObjectState.New)
			{
				base.NormalMode = InputModes.Open;
				base.ControllerClassType = typeof(ISCController);
				base.BoardClassType = typeof(ISCBoard);
			}
		}

		protected override void PostSave()
		{
			base.PostSave();
		}

		protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
		{
			// The owner lookup map is registered once per class. Its referenced type is left null
			// and OwnerClassType is named instead, because an owner can be a door, elevator or
			// button and the type is read per object.
			if (!LookupNameWithID.LookupMapExists(base.ObjectKey.ClassType.FullName))
			{
				AuditLookupIdToNameInfo[] lookupInfoObjects = new AuditLookupIdToNameInfo[]
				{
					default(AuditLookupIdToNameInfo)
				};
				lookupInfoObjects[0].referencedType = null;
				lookupInfoObjects[0].referencedTypeProperty = "OwnerClassType";
				lookupInfoObjects[0].referenceProperty = "OwnerID";
				lookupInfoObjects[0].lookupProperty = "ObjectID";
				lookupInfoObjects[0].nameProperty = "Name";
				LookupNameWithID.AppendLookupMap(base.ObjectKey.ClassType, lookupInfoObjects);
			}
			// IDs are turned into names only for field-level audits of changes; other message
			// types pass straight to the base.
			if (enableFieldAudit && messageType.Equals("ObjectChanged") && args != null && auditProperties != null)
			{
				LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
			}
			return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
		}

		public override void CopyTo(IDataServiceObject newObject)
		{
			// Only configuration fields and state images are copied; keys, owner, board, slot and
			// name are not. A target that is not an ISCInput makes the cast yield null, and the
			// first assignment then throws a NullReferenceException.
			ISCInput iscinput = newObject as ISCInput;
			iscinput.Debounce = base.Debounce;
			iscinput.InputType = base.InputType;
			iscinput.ActivateOnSupervision = base.ActivateOnSupervision;
			iscinput.NormalMode = base.NormalMode;
			iscinput.Enabled = base.Enabled;
			iscinput.Supervised = base.Supervised;
			iscinput.Description = this.Description;
			ObjectUtils.CopyStateImages(this, newObject);
		}

		private void ISCValidation()
		{
			// New objects have every rule checked; modified ones are checked only for properties
			// listed as changed; other states are not checked here.
			if (base.State == ObjectState.New)
			{
				if (!ISCInput.ValidateISCDebounce(this.Debounce.ToString()))
				{
					throw new DataServiceException("ISCDebounceInvalid", typeof(ISCInput))
					{
						ReasonCode = DataServiceLayerExceptionCode.ObjectValidationError
					};
				}
				// Templates skip the slot-index check, since they have no board.
				if (!base.Template && !this.ValidateISCSlotIndex(this.SlotIndex))
				{
					throw new DataServiceException("ISCSlotIndexInvalid", typeof(ISCInput))
					{
						ReasonCode = DataServiceLayerExceptionCode.ObjectValidationError
					};
				}
			}
			else if (base.State == ObjectState.Modified)
			{
				try
				{
					if (base.ChangedPropertyDictionary.ContainsKey("Debounce") && !ISCInput.ValidateISCDebounce(this.Debounce.ToString()))
					{
						throw new DataServiceException("ISCDebounceInvalid", typeof(ISCInput))
						{
							ReasonCode = DataServiceLayerExceptionCode.ObjectValidationError
						};
					}
					if (base.ChangedPropertyDictionary.ContainsKey("SlotIndex") && !base.Template && !this.ValidateISCSlotIndex(this.SlotIndex))
					{
						throw new DataServiceException("ISCSlotIndexInvalid", typeof(ISCInput))
						{
							ReasonCode = DataServiceLayerExceptionCode.ObjectValidationError
						};
					}
				}
				catch (DataServiceException)
				{
					throw;
				}
			}
		}

		public bool ValidateISCSlotIndex(int indexToValidate)
		{
			// The board must be an ISCBoard or the cast throws. Valid ranges depend on board type:
			// ISC2Reader accepts -3 to 4, ISC8Reader 0 to 16, and ISC5RQE and ISC4R8IQR 0 to 8.
			// For example, 5 fails on an ISC2Reader but passes on an ISC8Reader. Any other board
			// type rejects every index.
			if (((ISCBoard)base.Board).BoardType == ISCBoardTypes.ISC2Reader)
			{
				ISC2ReaderInputs isc2ReaderInputs = (ISC2ReaderInputs)indexToValidate;
				return (int)isc2ReaderInputs >= -3 && (int)isc2ReaderInputs <= 4;
			}
			if (((ISCBoard)base.Board).BoardType == ISCBoardTypes.ISC8Reader)
			{
				return indexToValidate >= 0 && indexToValidate <= 16;
			}
			return (((ISCBoard)base.Board).BoardType == ISCBoardTypes.ISC5RQE || ((ISCBoard)base.Board).BoardType == ISCBoardTypes.ISC4R8IQR) && indexToValidate >= 0 && indexToValidate <= 8;
		}

		public static bool ValidateISCDebounce(string currentValue)
		{
			bool isValid = true;
			try
			{
				// Parsing uses the current culture. The method returns true or throws; it never
				// returns false. For example, "45" returns true, while "61", "abc", an overflowing
				// number or null all throw InvalidDebounceValue with 60 as its argument.
				long debounce = long.Parse(currentValue, CultureInfo.CurrentCulture);
				if (debounce >= 0L && debounce <= 60L)
				{
					return true;
				}
				isValid = false;
			}
			catch (ArgumentException)
			{
				isValid = false;
			}
			catch (FormatException)
			{
				isValid = false;
			}
			catch (OverflowException)
			{
				isValid = false;
			}
			if (!isValid)
			{
				throw new DataServiceException("InvalidDebounceValue", typeof(ISCInput), new object[]
				{
					60
				})
				{
					ReasonCode = DataServiceLayerExceptionCode.ObjectValidationError
				};
			}
			return isValid;
		}

		private void ValidateController()
		{
			if (base.Template)
			{
				return;
			}
			// A non-template input must reference a controller; an id of 0 throws
			// InvalidControllerId.
			if (base.ControllerID == 0)
			{
				throw new DataServiceException("InvalidControllerId", typeof(ISCInput))
				{
					ReasonCode = DataServiceLayerExceptionCode.ObjectValidationError
				};
			}
		}

		public bool CauseListManagedByDevice
		{
			get
			{
				return true;
			}
		}

		public string GetDefaultCauseListValue(string listId)
		{
			// Every list defaults to "2" except the ArmedStatus list, which defaults to "1".
			string defaultValue = 2.ToString();
			if (listId == ISCInput._armedStatusProperty)
			{
				defaultValue = 1.ToString();
			}
			return defaultValue;
		}

		public void CleanContainerforMaintenanceModeView()
		{
		}

		// Property name that GetDefaultCauseListValue compares list ids against.
		internal static string _armedStatusProperty = "ArmedStatus";

		// Switch controlling the verbose traces written by Validate and Initialize.
		private static TraceSwitch _traceSwitch = new TraceSwitch("ISCInput", "Input Trace Switch");
	}
}
