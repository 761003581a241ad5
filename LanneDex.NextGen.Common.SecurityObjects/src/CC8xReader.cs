/*
 * Defines an abstract persistent reader object whose settings live in the base class's
 * string-keyed property store. Each getter turns a missing value into a fixed fallback, and enum
 * settings are stored as ints. The ObjectKey properties wrap a stored ID together with a class
 * type. On save, Validate rejects new orphans, runs the state-dependent field checks, and links a
 * new reader to its board and controller. It then walks the contained children to set defaults on
 * inputs and outputs, rejects card formats whose facility-code count is over the limit, and calls
 * base.Validate last. CopyTo copies the settings and rebuilds the card-format pairs on the target.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using LanneDex.CrossFire;
using LanneDex.CrossFire.Common;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

#pragma warning disable 1591

namespace LanneDex.NextGen.Common.SecurityObjects
{
	[
		Guid("4ce08f2b-0794-4846-be5f-d4b3618a2aea"),
		ClassDescription(typeof(CC8xReader), "CC8xReaderDescription"),
		LookUpID(typeof(TimeSpec), "PINTimeSpecKey", "PINTimeSpecID", "ObjectID", "Name"),
		LookUpID(typeof(TimeSpec), "KPCommandScheduleKey", "KPCommandScheduleID", "ObjectID", "Name"),
		CLSCompliant(false),
		DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects"),
		UserSelectable(UserSelectableParams.Default)
	]
	public abstract class CC8xReader : Reader, ICC8xReader
	{
		/// <summary>
		/// Control type name used by the enum-backed properties below, so the user interface shows
		/// them as drop-down lists.
		/// </summary>
		private const string ComboBoxControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox";

		#region Constructors
		public CC8xReader()
			: base()
		{

		}


		#endregion

		#region Properties

		[
		PersistentProperty("PINTimeSpecID", DbType.Int32, IsIndex = false, Nullable = true, DefaultValue = 1),
		ControlIntegerRangeValidation(Int32.MinValue,Int32.MaxValue),
		Configurable(ConfigurableParams.Writable),
		ToolTipText(typeof(CC8xReader), "PINTimeSpecKeyTipText")
		]
		public virtual Int32 PINTimeSpecID
		{
			get
			{
				// A null from the store, whether never set or a database null, becomes
				// Int32.MinValue rather than zero, so an unset ID stays apart from a real one;
				// PINTimeSpecKey passes this value straight into its key.
				object value = this["PINTimeSpecID"];
				if (value == null)
					return Int32.MinValue;
				return (Int32)value;
			}
			// Stores the int unchanged; any Int32 passes the range validation attribute above.
			set { this["PINTimeSpecID"] = value; }
		}

		[
		UserInterfaceProperty(ControlType=ComboBoxControlType,QuickSearch= false),
		PersistentProperty("ReaderType", DbType.Int32, IsIndex = false, Nullable = true, DefaultValue = 2),
		UserSelectable(UserSelectableParams.Writable),
		ToolTipText(typeof(CC8xReader), "CC8xReaderReaderTypeToolTipText")
		]
		public virtual ReaderTypes ReaderType
		{
			get
			{
				// The store holds an int (see the setter); a null gives default(ReaderTypes), the
				// enum's zero member.
				object value = this["ReaderType"];
				if (value == null)
					return default(ReaderTypes);
				return (ReaderTypes)value;
			}
			// Cast to int because the persisted column is DbType.Int32; the getter unboxes it back
			// into the enum.
			set { this["ReaderType"] = (int)value; }
		}

		[
		UserInterfaceProperty(ControlType = UIControlType.CheckBox, QuickSearch = false),
		PersistentProperty("CardNumsViaKP", DbType.Boolean, IsIndex = false, Nullable = true, DefaultValue = false),
		UserSelectable(UserSelectableParams.False),
		ToolTipText(typeof(CC8xReader), "CC8xReaderCardNumsViaKPToolTipText")
		]
		public virtual bool CardNumsViaKP
		{
			get
			{
				// Null reads as false, matching the attribute's DefaultValue.
				object value = this["CardNumsViaKP"];
				if (value == null)
					return false;
				return (bool)value;
			}
			set { this["CardNumsViaKP"] = value; }
		}

		[
		UserInterfaceProperty(ControlType=ComboBoxControlType, QuickSearch= false),
		PersistentProperty("PinRequiredStatus", DbType.Int32, IsIndex = false, Nullable = true),
		UserSelectable(UserSelectableParams.Writable),
		ToolTipText(typeof(CC8xReader), "CC8xReaderPinRequiredStatusToolTipText"),
		NoAuditDetail(NoAuditDetailAttributeOptions.NormalControlOnAudit | NoAuditDetailAttributeOptions.NormalControlOnMonitor)
		]
		public virtual ReaderPinRequirement PinRequiredStatus
		{
			get
			{
				// The attribute has no DefaultValue, so the Off fallback here is the only default
				// for an unset status.
				object value = this["PinRequiredStatus"];
				if (value == null)
					return ReaderPinRequirement.Off;
				return (ReaderPinRequirement)value;
			}
			set { this["PinRequiredStatus"] = (int)value; }
		}

		[
		UserInterfaceProperty(ControlType = ComboBoxControlType, QuickSearch = false),
		PersistentProperty("CommunicationOkStatus", DbType.Int32, IsIndex = false, Nullable = true),
		UserSelectable(UserSelectableParams.Writable),
		ToolTipText(typeof(CC8xReader), "CC8xReaderCommunicationOkStatusToolTipText"),
		NoAuditDetail(NoAuditDetailAttributeOptions.NormalControlOnAudit | NoAuditDetailAttributeOptions.NormalControlOnMonitor)
		]
		public virtual ReaderCommStatusType CommunicationOkStatus
		{
			get
			{
				// An unset status reads as Normal, so MonitorState reports Normal for a reader
				// with no stored communication status.
				object value = this["CommunicationOkStatus"];
				if (value == null)
					return ReaderCommStatusType.Normal;
				return (ReaderCommStatusType)value;
			}
			set { this["CommunicationOkStatus"] = (int)value; }
		}

		[
		UserInterfaceProperty(ControlType = UIControlType.CheckBox, QuickSearch = false),
		PersistentProperty("TamperStatus", DbType.Boolean, IsIndex = false, Nullable = true, DefaultValue = false),
		UserSelectable(UserSelectableParams.Writable),
		ToolTipText(typeof(CC8xReader), "CC8xReaderTamperStatusToolTipText"),
		NoAuditDetail(NoAuditDetailAttributeOptions.NormalControlOnAudit | NoAuditDetailAttributeOptions.NormalControlOnMonitor)
		]
		public virtual bool TamperStatus
		{
			get
			{
				// Null reads as false; MonitorState reads this flag second, after the offline
				// check.
				object value = this["TamperStatus"];
				if (value == null)
					return false;
				return (bool)value;
			}
			set { this["TamperStatus"] = value; }
		}

		#region Not implemented fields

		[
		UserInterfaceProperty(ControlType=ComboBoxControlType, QuickSearch= false),
		PersistentProperty("KeypadCommandAllowStatus", DbType.Int32, IsIndex = false, Nullable = true),
		UserSelectable(UserSelectableParams.Writable),
		ToolTipText(typeof(Reader), "ReaderKPCommandAllowStatusToolTipText"),
		NoAuditDetail(NoAuditDetailAttributeOptions.NormalControlOnAudit | NoAuditDetailAttributeOptions.NormalControlOnMonitor)
		]
		public virtual ReaderKeypadCommandAllowStatus KeypadCommandAllowStatus
		{
			get
			{
				// Null gives the enum's zero member.
				object value = this["KeypadCommandAllowStatus"];
				if (value == null)
					return default(ReaderKeypadCommandAllowStatus);
				return (ReaderKeypadCommandAllowStatus)value;
			}
			set { this["KeypadCommandAllowStatus"] = (int)value; }
		}

		[
		UserInterfaceProperty(ControlType=ComboBoxControlType, QuickSearch= false),
		PersistentProperty("KeypadCommandSelection", DbType.Int32, IsIndex = false, Nullable = false, DefaultValue = 0),
		UserSelectable(UserSelectableParams.Writable),
		ToolTipText(typeof(Reader), "ReaderKPCommandSelectionToolTipText")
		]
		public virtual ReaderKeypadCommandSelection KeypadCommandSelection
		{
			get
			{
				// The attribute marks this column as not nullable with default 0, but the getter
				// still guards against null and returns the zero member.
				object value = this["KeypadCommandSelection"];
				if (value == null)
					return default(ReaderKeypadCommandSelection);
				return (ReaderKeypadCommandSelection)value;
			}
			set { this["KeypadCommandSelection"] = (int)value; }
		}
		#endregion

		[
		UserInterfaceProperty(ControlType = UIControlType.CheckBox, QuickSearch = false),
		PersistentProperty("ReaderActiveStatus", DbType.Boolean, IsIndex = false, Nullable = true, DefaultValue = false),
		ToolTipText(typeof(CC8xReader), "CC8xReaderReaderActiveStatusToolTipText"),
		NoAuditDetail(NoAuditDetailAttributeOptions.NormalControlOnAudit | NoAuditDetailAttributeOptions.NormalControlOnMonitor)
		]
		public virtual bool ReaderActiveStatus
		{
			get
			{
				// Null reads as false.
				object value = this["ReaderActiveStatus"];
				if (value == null)
					return false;
				return (bool)value;
			}
			set { this["ReaderActiveStatus"] = value; }
		}

		[
		UserInterfaceProperty(ControlType=ComboBoxControlType, QuickSearch= false),
		PersistentProperty("PinRequirement", DbType.Int32, IsIndex = false, Nullable = true, DefaultValue = 1),
		UserSelectable(UserSelectableParams.Writable),
		ToolTipText(typeof(CC8xReader), "CC8xReaderPinRequirementToolTipText")
		]
		public virtual ReaderPinRequirement PinRequirement
		{
			get
			{
				// Null reads as Off, although the attribute's DefaultValue is 1;
				// ValidatePinRequirement later bounds this value to the range Off through On.
				object value = this["PinRequirement"];
				if (value == null)
					return ReaderPinRequirement.Off;
				return (ReaderPinRequirement)value;
			}
			set { this["PinRequirement"] = (int)value; }
		}

		[
		UserInterfaceProperty(ControlType = UIControlType.TextBox, QuickSearch = false),
		PersistentProperty("FirmwareVersionStatus", DbType.String, IsIndex = false, Nullable = true, Size = 50, DefaultValue = ""),
		UserSelectable(UserSelectableParams.Writable),
		Configurable(ConfigurableParams.Writable),
		ToolTipText(typeof(Reader), "ReaderFirmwareVersionStatusToolTipText"),
		NoAuditDetail(NoAuditDetailAttributeOptions.NormalControlOnAudit | NoAuditDetailAttributeOptions.NormalControlOnMonitor)
		]
		public virtual string FirmwareVersionStatus
		{
			get
			{
				// Null reads as an empty string; the column holds at most 50 characters.
				object value = this["FirmwareVersionStatus"];
				if (value == null)
					return "";
				return (string)value;
			}
			set { this["FirmwareVersionStatus"] = value; }
		}

		public void CleanContainerforMaintenanceModeView()
		{

		}

		[
		UserInterfaceProperty(ControlType = UIControlType.DynamicSelectionControl),
		PropertyCacheEnabled("PINTimeSpecID"),
		UserSelectable(UserSelectableParams.Writable),
		ToolTipText(typeof(CC8xReader), "PINTimeSpecKeyTipText"),
		NoAuditDetail(NoAuditDetailAttributeOptions.NormalControlOnAudit | NoAuditDetailAttributeOptions.NormalControlOnMonitor)
		]
		public virtual ObjectKey PINTimeSpecKey
		{
			get
			{
				// Built from PINTimeSpecID on each read, so an unset ID yields a TimeSpec key
				// holding Int32.MinValue.
				return new ObjectKey(typeof(TimeSpec), PINTimeSpecID);
			}
			set
			{
				// Takes only the first key value as the ID and ignores the key's class type; a
				// null key raises an exception here, unlike the controller and board key setters.
				this.PINTimeSpecID = (Int32)value.Values[0];
			}
		}


		/// <summary>
		/// Gets the maximum facility codes that are allowed per card format in this Reader.
		/// </summary>
		public virtual Int32 MaxFacilityCodesPerCardFormat
		{
			// Fixed limit that GetOversizedFacilityCounts compares each card format's
			// facility-code count against; subclasses can override it.
			get { return 450; }
		}

		public virtual ClearanceFilterTypes DefaultClearanceFilterLevel 
		{
			// The getter always returns All, and the setter discards any value it is given.
			get { return ClearanceFilterTypes.All; }
			set { }
		}

		public virtual Boolean DualAuthenticationEnabled 
		{
			// Always false, and assignments have no effect.
			get { return (false); }
			set { }
		}

		#endregion

		#region Each Method/Property must override this based on your readers monitor state definition.
		/// <summary>
		/// Return the current state of this reader.
		/// 
		/// The monitoring system then can return a reader states list
		/// 
		/// </summary>
		[
		UserInterfaceProperty(ControlType = UIControlType.TextBox, QuickSearch = false),
		PropertyCacheEnabled("TamperStatus,CommunicationOkStatus "),
		MonitorState(),
		UserSelectable(UserSelectableParams.Writable),
		ToolTipText(typeof(iStarReader), "ReaderMonitorStateToolTipText"),
		NoAuditDetail(NoAuditDetailAttributeOptions.NormalControlOnAudit | NoAuditDetailAttributeOptions.NormalControlOnMonitor)
		]
		public override ReaderMonitorState MonitorState
		{
			get
			{
				// The order of the checks sets the priority: offline beats tamper, and tamper
				// beats comm fail. For example, an offline reader that is also tampered reports
				// Inactive, and a tampered reader with CommFail reports Tampered.
				if (this.CommunicationOkStatus == ReaderCommStatusType.OfflineStatus)
					return ReaderMonitorState.Inactive;
				else if (TamperStatus == true)
					return ReaderMonitorState.Tampered;	// Tamper Status
				else if (this.CommunicationOkStatus == ReaderCommStatusType.CommFail)
					return ReaderMonitorState.CommFail;	// Comm Fail
				else
					return ReaderMonitorState.Normal;
			}
		}


		#endregion


        [
        UserInterfaceProperty(ControlType = UIControlType.DynamicSelectionControl),
        PropertyCacheEnabled("KPCommandScheduleID"),
        UserSelectable(UserSelectableParams.Writable),
        ToolTipText(typeof(Reader), "KPCommandScheduleID"),
        NoAuditDetail(NoAuditDetailAttributeOptions.NormalControlOnAudit | NoAuditDetailAttributeOptions.NormalControlOnMonitor)
        ]
        public virtual ObjectKey KPCommandScheduleKey
        {
            get
            {
                // Any ID of zero or below maps to the TimeSpec with ID 2, so the key never carries
                // an unset or negative schedule ID.
                if (KPCommandScheduleID <=0 )
                    return new ObjectKey(typeof(TimeSpec), 2);
                else
                    return new ObjectKey(typeof(TimeSpec), KPCommandScheduleID);
            }
            set
            {
                // Stores only the first key value; the key's class type is not kept.
                KPCommandScheduleID = (Int32)value.Values[0];
            }
        }

		#region BusReader specifc properties

		/// <summary>
		/// Gets or sets the Controller object key.
		/// </summary>
		[
		PropertyCacheEnabled("ControllerID,ControllerClassType"),
		UserSelectable(UserSelectableParams.Writable),
		UserInterfaceProperty(ControlType = UIControlType.DynamicSelectionControl),
		Configurable(ConfigurableParams.Writable),
		ToolTipText(typeof(CC8xReader), "CC8xReaderControllerToolTipText"),
		NoAuditDetail(NoAuditDetailAttributeOptions.NormalControlOnAudit | NoAuditDetailAttributeOptions.NormalControlOnMonitor)
		]
		public virtual ObjectKey ControllerObjectKey
		{
			get
			{
				// With no controller ID (below 1), the key carries ID 0 and uses the recorded
				// class type, falling back to iStarController when none is recorded.
				if(ControllerID < 1)
				{
					if( ControllerClassType == null )
						return new ObjectKey(typeof(iStarController), 0);
					else 
						return new ObjectKey(ControllerClassType, 0);
				}
				return new ObjectKey(ControllerClassType, ControllerID);
			}
			set
			{
				// A null key is ignored, so both the ID and the class type keep their previous
				// values.
				if(value != null)
				{
					ControllerID = (Int32)value.Values[0];
					ControllerClassType = value.ClassType;
				}
			}
		}

		/// <summary>
		/// Gets or sets the Board object key.
		/// </summary>
		[
		PropertyCacheEnabled("BoardID,BoardClassType"),
		UserSelectable(UserSelectableParams.Writable),
		UserInterfaceProperty(ControlType = UIControlType.DynamicSelectionControl),
		Configurable(ConfigurableParams.Writable),
		ToolTipText(typeof(Reader), "CC8xReaderBoardToolTipText"),
		NoAuditDetail(NoAuditDetailAttributeOptions.NormalControlOnAudit | NoAuditDetailAttributeOptions.NormalControlOnMonitor)
		]
		public virtual ObjectKey BoardObjectKey
		{
			get
			{
                // Same rule as ControllerObjectKey: a board ID below 1 gives a key with ID 0,
                // whose class falls back to iStarBoard when no board class is recorded.
                if (BoardID < 1)
                {
                    if (BoardClassType == null)
                    {
                        return new ObjectKey(typeof(iStarBoard), 0);
                    }
                    else
                    {
                        return new ObjectKey(BoardClassType, 0);
                    }
                }

                return new ObjectKey(BoardClassType, BoardID);
            }
			set
			{
				// Null is ignored; otherwise the ID and the class type are updated together so
				// they stay consistent.
				if(value != null)
				{
					BoardID = (Int32)value.Values[0];
					BoardClassType = value.ClassType;
				}
			}
		}

		#endregion

		#region DataServiceObject Members

		/// <summary>
		/// Runs the save-time checks in a fixed order: aggregate check, partition, field checks,
		/// the template exit, parent linking for new readers, the container walk, the local-only
		/// check, then base.Validate. Any step can throw DataServiceException and stop the save.
		/// </summary>
		protected override void Validate()
		{
			// Logs the ID as 0 when the object has no key yet.
			Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In Reader.Validate. ID: {0}", this.ObjectKey == null ? 0 : this.ObjectKey.Values[0]);

			// A new reader must belong to an aggregate unless it is a template; otherwise the save
			// fails with InvalidParameter.
			if (this.State == ObjectState.New && this.Aggregate == null && !this.Template)
			{
				DataServiceException dse = new DataServiceException("NullAggregate", typeof(iStarReader));
				dse.ReasonCode = DataServiceLayerExceptionCode.InvalidParameter;
				throw dse;
			}

			//This is a small area of code, where we will set up the Partition property for the child object, based upon the parent object's
			//partition value, if the child's partition value was not already explicitly set.
			if (this.Aggregate != null )
			{
				// The child takes its partition from the parent aggregate when it has one.
				SetPartitionToAggregatePartition();
			}

			//Valildate the below three properities for iStar readers
			IStarValidation();

			// A template gets a placeholder board key of the controller class with ID 0. It still
			// gets the local-only check but returns early, so it skips parent linking, the
			// container walk and base.Validate.
			if (Template == true)
			{
				ParentClassType = typeof(iStarController);
				// Because the key's class type is ParentClassType, this also sets BoardClassType
				// to iStarController and BoardID to 0.
				BoardObjectKey = new ObjectKey(ParentClassType, 0);
				//1. MayBe we don not need add paritition check ,because the paritioned user will not new templates
				AppServerValidationHelper.ValidateLocalOnlyObject(this);
				return;
			}

			//Videoserver needs those 3 properties when object persist in server side and save into thumbnail cache.
			if (this.State == ObjectState.New )
			{
				// The next key assignment dereferences _board, so it must be set by the time that
				// line runs.
				if (_board == null )
					SetRelatedObjects();

				//Save boardKey
				BoardObjectKey = _board.ObjectKey;

				// Checked separately because _controller can still be null after the board check;
				// SetRelatedObjects can therefore run up to twice.
				if (_controller == null) 
					SetRelatedObjects();
				
				//Save controllerKey
				ControllerObjectKey = _controller.ObjectKey;

				// Persist its relationship with the controller or board for legacy reasons.  Note that
				// we could use the above objectkeys, but this is faster and easier.
				BaseController controller = _controller as BaseController;

				// A reader on a GC board or an APC main board, or one whose controller reports
				// itself as the parent, is parented to the controller; all others are parented to
				// the board. Both branches read the IDs and class types set just above.
				if(BoardClassType == typeof(iStarGCBoard)
					|| BoardClassType == typeof(ApcMainBoard)
					|| (controller != null && controller.GetParentIsController(this) == true ))
				{
					ParentID = ControllerID;
					ParentClassType = ControllerClassType;
				}
				else
				{
					ParentID = this.BoardID;
					ParentClassType = this.BoardClassType;
				}
			}


			// The facility-code counts come from a stored procedure, so they are fetched at most
			// once per Validate call and only if the container holds a reader-format pair.
			bool getOversizedFacilityCounts = false;
			List<int> oversizedFacilityCounts = null;

			// Children are sorted by interface in this order, so an object that is both an
			// ICC8xInput and an IOutput is handled only as an input.
			foreach (IDataServiceObject childObject in this.Container)
			{
				if(childObject is ICC8xInput)
				{
					ValidateContainedInputs(childObject);
				}
				else if(childObject is IOutput)
				{
					ValidateContainedOutputs(childObject);
				}
				else if(childObject is IReaderFormatPair)
				{
					if (!getOversizedFacilityCounts)
					{
						oversizedFacilityCounts = GetOversizedFacilityCounts();
						getOversizedFacilityCounts = true;
					}

					ValidateContainedCardFormat(childObject, oversizedFacilityCounts);
				}
			}

			// Reached by non-template readers only, after every child has passed.
			AppServerValidationHelper.ValidateLocalOnlyObject(this);

			base.Validate();
		}

		/// <summary>
		/// Throws when the pair's card format is among the oversized ones. For example, with the
		/// list [7], a pair whose CardFormatID resolves to format 7 fails. A null or empty list
		/// returns before any lookup.
		/// </summary>
		private void ValidateContainedCardFormat(IDataServiceObject dataObject,List<int> oversizedFacilityCounts)
		{
			IReaderFormatPair readerFormatPair = dataObject as IReaderFormatPair;
			if (oversizedFacilityCounts == null || oversizedFacilityCounts.Count == 0)
				return;

			// If the format cannot be found, the result is null and no error is raised for this
			// pair.
			CardFormat cardFormat = ClientServerConnection.Instance.FindObject(typeof(CardFormat), readerFormatPair.CardFormatID, false) as CardFormat;
			if (cardFormat != null && oversizedFacilityCounts.Contains(cardFormat.ObjectID))
			{
				var tmrse1 = new DataServiceException("TooManyFacilityCodes", typeof(CardFormat));
				tmrse1.ReasonCode = DataServiceLayerExceptionCode.InvalidParameter;
				throw tmrse1;                
			}
		}

		/// <summary>
		/// Asks the server to run the count stored procedure and collects the ObjectID of each row
		/// whose fmtCount is strictly above the limit. With the default 450, a count of 451 is
		/// listed and 450 is not. A missing or empty result gives an empty list, so no format is
		/// rejected.
		/// </summary>
		private List<int> GetOversizedFacilityCounts()
		{
			List<int> retval = new List<int>();

			var getSP = new GetCountOfFacilityCodesForCardFormats_SP();
			ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IDataServiceEngine).FullName, "ExecuteStoredProcedure", new object[] { getSP });
			// Read once before the loop, so an overridden getter runs a single time.
			int maxFacilityCodesPerCardFormat = MaxFacilityCodesPerCardFormat;

			getSP = result.OperationResult as GetCountOfFacilityCodesForCardFormats_SP;
			if (getSP != null && getSP.DataReturn != null && getSP.DataReturn.Count > 0)
			{
				for (int i = 0; i < getSP.DataReturn.Count; ++i)
				{
					if ((int)getSP.DataReturn[i]["fmtCount"] > maxFacilityCodesPerCardFormat)
					{
						retval.Add((int)getSP.DataReturn[i]["ObjectID"]);
					}
				}
			}

			return retval;
		}

		/// <summary>
		/// New outputs inherit this reader's controller. An Unknown output type becomes General
		/// whatever the output's state, so existing outputs can change here too.
		/// </summary>
		private void ValidateContainedOutputs(IDataServiceObject dataObject)
		{
			IOutput output = (IOutput)dataObject;

			if (output.State == ObjectState.New)
			{
				output.Controller = this.Controller;
			}
			if (output.OutputType == OutputTypes.Unknown)
				output.OutputType = OutputTypes.General;

		}

		/// <summary>
		/// New inputs inherit this reader's controller and are enabled. The switch below gives each
		/// new input a type by its slot and, for the listed slots, arms it by default; existing
		/// inputs are never changed here.
		/// </summary>
		private void ValidateContainedInputs(IDataServiceObject dataObject)
		{
			ICC8xInput input = (ICC8xInput)dataObject;

			if (input.State == ObjectState.New)
			{
				input.Controller = this.Controller;
				input.Enabled = true;
			}


			// The int slot index is cast to the board-inputs enum; a value matching no case falls
			// to default.
			switch ((IStarBoardInputs)input.SlotIndex)
			{
				case IStarBoardInputs.SlotIndex_SasFIKey:
					if (input.State == ObjectState.New)
					{
						input.InputType = InputTypes.Tamper;
						input.ArmedByDefault = true;
					}
					break;
				case IStarBoardInputs.SlotIndex_SasBuSw:
					if (input.State == ObjectState.New)
					{
						input.InputType = InputTypes.Door;
						input.ArmedByDefault = true;
					}
					break;
				case IStarBoardInputs.SlotIndex_SasReqToLv1:
					if (input.State == ObjectState.New)
					{
						input.InputType = InputTypes.Reqtoexit;
						input.ArmedByDefault = true;
					}
					break;
				case IStarBoardInputs.SlotIndex_Alarm1:
					if (input.State == ObjectState.New)
					{
						input.InputType = InputTypes.Alarm;
						input.ArmedByDefault = true;
					}
					break;
				case IStarBoardInputs.SlotIndex_SasADA:
					if (input.State == ObjectState.New)
					{
						input.InputType = InputTypes.ADA;
						input.ArmedByDefault = true;
					}
					break;
                case IStarBoardInputs.SlotIndex_SasError:
                    if (input.State == ObjectState.New)
                    {
                        input.InputType = InputTypes.Error;
                        input.ArmedByDefault = true;
                    }
                    break;
				case IStarBoardInputs.SlotIndex_Alrm4FrCRdrFIKey:
					if (input.State == ObjectState.New)
					{
						input.InputType = InputTypes.CardReaderTamper;
						input.ArmedByDefault = true;
					}
					break;
				case IStarBoardInputs.SlotIndex_Alrm5FrCRdrBu2:
					if (input.State == ObjectState.New)
					{
						input.InputType = InputTypes.CardReaderDoor;
						input.ArmedByDefault = true;
					}
					break;
				case IStarBoardInputs.SlotIndex_Alrm6FrCRdrReq2:
					if (input.State == ObjectState.New)
					{
						input.InputType = InputTypes.CardReaderRequestToExit;
						input.ArmedByDefault = true;
					}
					break;
				case IStarBoardInputs.SlotIndex_Alarm2:
					if (input.State == ObjectState.New)
					{
						input.InputType = InputTypes.CardReaderAlarm;
						input.ArmedByDefault = true;
					}
					break;
				case IStarBoardInputs.SlotIndex_Alrm8FrCRdrADA2:
					if (input.State == ObjectState.New)
					{
						input.InputType = InputTypes.CardReaderADA;
						input.ArmedByDefault = true;
					}
					break;
                case IStarBoardInputs.SlotIndex_Alrm9FrCRdrError:
                    if (input.State == ObjectState.New)
                    {
                        input.InputType = InputTypes.CardReaderError;
                        input.ArmedByDefault = true;
                    }
                    break;
				// set the input type for the AUX inputs.  We will configure CBUS 3000 Board inputs as Tamper Inputs.  
				// If we are an 8x we configure auxiliary inputs that are added as switches by default.  If we are a board that supports TTL inputs the use can change the type using the input type property
				case (IStarBoardInputs)MercuryBoardInputs.SlotIndex_CBUSController:
					if (input.State == ObjectState.New)
					{
						input.InputType = InputTypes.Tamper;
						input.ArmedByDefault = true;
					}
					break;
				// Any other slot on a new input becomes a Switch and, unlike the cases above, is
				// not armed by default.
				default:
					if (input.State == ObjectState.New)	// Set up the defualt unconfigured input type
						input.InputType = InputTypes.Switch;
					break;
			}


		}

		/// <summary>
		/// Copies this reader's settings into newObject. If newObject is not an ICC8xReader, r is
		/// null and the first assignment throws. Card-format pairs are rebuilt on the target, and
		/// state images are copied last.
		/// </summary>
		public override void CopyTo(IDataServiceObject newObject)
		{

			ICC8xReader r = newObject as ICC8xReader;

			r.BoardObjectKey = this.BoardObjectKey;
			r.CardNumsViaKP = this.CardNumsViaKP;
			r.ControllerObjectKey = this.ControllerObjectKey;
			r.Description = this.Description;
			r.DisableTimeOut = this.DisableTimeOut;
			r.DuressCodeUsed = this.DuressCodeUsed;
			r.Enabled = this.Enabled;

			// Int32.MinValue marks an unset format ID, so in that case the target keeps its own
			// value.
			if (this.KeyPadCardFormatID != Int32.MinValue )
				r.KeyPadCardFormatID = this.KeyPadCardFormatID;
			r.KeyPadUsed = this.KeyPadUsed;
			r.PadDigit = this.PadDigit;
			r.PinRequirement = this.PinRequirement;
			r.PINTimeSpecID = this.PINTimeSpecID;
			r.ReaderType = this.ReaderType;
			r.TimeOut = this.TimeOut;
			r.MaintenanceMode = this.MaintenanceMode;

			// These two values are copied only when the target is an iStarReader.
			if (r is iStarReader)
			{
				((iStarReader)r).KeypadCommandSelection = this.KeypadCommandSelection;
				((iStarReader)r).KPCommandScheduleID = this.KPCommandScheduleID;
			}

			foreach (IDataServiceObject dataObject in this.Container)
			{
				IReaderFormatPair pair = dataObject as IReaderFormatPair;
				if (pair != null)
				{
					// A fresh pair is created for each source pair so the copy owns its children;
					// only CardFormatID is carried over.
					ReaderFormatPair newReaderFormatPair =
						(ReaderFormatPair)ClientServerConnection.Instance.CreateObject(typeof(ReaderFormatPair));
					newReaderFormatPair.CardFormatID = pair.CardFormatID;
					r.Container.Add(newReaderFormatPair);
				}
			}

			ObjectUtils.CopyStateImages(this, r);
		}

		#endregion


		/// <summary>
		/// Accepts slot indexes 1 through 8 inclusive; for example, 0 and 9 both return false. It
		/// reports the result and does not throw.
		/// </summary>
		public static bool ValidateIStarSlotIndex(int indexToValidate)
		{
			if(indexToValidate < 1 || indexToValidate > 8)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Static, so one switch controls the trace output in Validate for every instance.
		/// </summary>
		private static TraceSwitch _traceSwitch = new TraceSwitch("iStarReader", "iStarReader Trace Switch");

		/// <summary>
		/// A new reader runs all the field checks. A modified reader runs only the checks for the
		/// properties it changed. Any other state runs none.
		/// </summary>
		private void IStarValidation()
		{

			// iStar reader new/copy object only
			if (this.State == ObjectState.New)
			{
				ValidatePinRequirement();
				ValidateReaderDirection();
				ValidateReaderType();
				if(!Template)
					ValidateIStarSlotIndex(SlotIndex);
			}
				// iStar reader modified object only
			else if (this.State == ObjectState.Modified)
			{
				// Each changed property name selects the check for that field; names not listed in
				// the switch are ignored.
				foreach (PropertyChangedEventArgs property in this.ChangedProperties)
				{
					try
					{
						switch (property.Property)
						{                            
							case "AllowPINExemptADA":
								// Reads the new value from the change record, and the PIN conflict
								// check runs only when the flag is being turned on.
								PropertyChangedEventArgs e = this.ChangedPropertyDictionary["AllowPINExemptADA"];
								bool booleanEx = (bool)e.NewValue;
								if (booleanEx)
									ValidatePinExemptADA();                     
								break;
							case "PinRequirement":
							case "PinTimeSpecID":
								ValidatePinRequirement();                    
								break;
							case "ReaderDirection":
								ValidateReaderDirection();                    
								break;
							case "ReaderType":
								ValidateReaderType();                                        
								break;
							case "SlotIndex":
								if(!Template)
									ValidateIStarSlotIndex(SlotIndex);
								break;
						}
					}
					catch (DataServiceException)
					{
						throw;
					}
					catch (Exception)
					{
						throw;
					}
				}
			}
		}
		/// <summary>
		/// Exemption is refused while a PIN is required, that is, when the requirement is On or
		/// OffOn.
		/// </summary>
		private void ValidatePinExemptADA()
		{
			if (PinRequirement == ReaderPinRequirement.On ||
				PinRequirement == ReaderPinRequirement.OffOn)
			{
				DataServiceException dse = new DataServiceException("InvalidAllowPINExemptADA", typeof(iStarReader));
				dse.ReasonCode = DataServiceLayerExceptionCode.InvalidParameter;
				throw dse;
			}
		}
		/// <summary>
		/// The range test relies on the enum order from Off to On. It also changes data: a PIN-only
		/// reader has CardNumsViaKP cleared before the save.
		/// </summary>
		private void ValidatePinRequirement()
		{
			if (this.PinRequirement < ReaderPinRequirement.Off
				|| this.PinRequirement > ReaderPinRequirement.On)
			{
				DataServiceException dse = new DataServiceException("InvalidPinRequirementValue", typeof(Reader));
				dse.ReasonCode = DataServiceLayerExceptionCode.InvalidParameter;
				throw dse;
			}

			//For iStar reader pin mode, if "Pin only" , then KP Only Flag should set the flag false
			if (this.PinRequirement == ReaderPinRequirement.On)
			{
				this.CardNumsViaKP = false;
			}

		}
		/// <summary>
		/// A new reader is forced to In before the test, so it always passes; a modified reader
		/// must hold one of the four listed directions.
		/// </summary>
		private void ValidateReaderDirection()
		{
			if (this.State == ObjectState.New)
			{
				this.ReaderDirection = ReaderDirectionValue.In;
			}
			if (this.ReaderDirection != ReaderDirectionValue.InTTL &&
				this.ReaderDirection != ReaderDirectionValue.InRosslare &&
				this.ReaderDirection != ReaderDirectionValue.OutTTL &&
				this.ReaderDirection != ReaderDirectionValue.In)
			{
				DataServiceException dse = new DataServiceException("InvalidReaderDirection", typeof(Reader));
				dse.ReasonCode = DataServiceLayerExceptionCode.InvalidParameter;
				throw dse;
			}
		}
		/// <summary>
		/// The valid range is half-open: NoReader is allowed and EndReaderType is not, so
		/// EndReaderType marks the upper bound.
		/// </summary>
		private void ValidateReaderType()
		{
			if ((int)this.ReaderType < (int)ReaderTypes.NoReader ||
				(int)this.ReaderType >= (int)ReaderTypes.EndReaderType)
			{
				DataServiceException dse = new DataServiceException("InvalidReaderType", typeof(Reader));
				dse.ReasonCode = DataServiceLayerExceptionCode.InvalidParameter;
				throw dse;
			}
		}

		private void ShowNonIStarPropertyMessage()
		{
			DataServiceException dse = new DataServiceException("NotAniSTARProperty", typeof(Reader));
			dse.ReasonCode = DataServiceLayerExceptionCode.InvalidParameter;
			throw dse;
		}
	}
}
