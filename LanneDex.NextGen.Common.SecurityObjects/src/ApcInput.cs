using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Microsoft.Win32;

using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects.Properties;
using LanneDex.CrossFire.Common.LogMessageFormats;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	/// <summary>
	/// Definition of ApcInput object.
	/// </summary>
	[Guid("300EF9F6-5EB2-4a50-8653-C8111A1A1687")]		// read only
	[UserSelectable(UserSelectableParams.False)]
	[ClassDescription(typeof(ApcInput), "ApcInputDescription")]
	[CLSCompliant(false)]
	[DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
	[PanelAction(PanelActions.INP_ARM)]
	[PanelAction(PanelActions.INP_DISARM)]
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
	[LookUpID("ControllerObjectKey", "ControllerID", "ControllerClassType", "ObjectID", "Name", false, new string[] { "LanneDex.NextGen.Common.SecurityObjects.ApcController" })]
	[LookUpID("BoardObjectKey", "BoardID", "BoardClassType", "ObjectID", "Name", false, new string[] { "LanneDex.NextGen.Common.SecurityObjects.ApcMainBoard", "LanneDex.NextGen.Common.SecurityObjects.ApcI32InputBoard", "LanneDex.NextGen.Common.SecurityObjects.ApcI8InputBoard", "LanneDex.NextGen.Common.SecurityObjects.ApcStarCouplerStar", "LanneDex.NextGen.Common.SecurityObjects.ApcStarCouplerWPSC", "LanneDex.NextGen.Common.SecurityObjects.ApcReader" })]
	[ObjectKeyTagProperties("Template", "MaintenanceMode")]
	[ConfigurableClass(ExistOnMAS = false)]
	[MonitorLookUpId(typeof(ApcDoor), "DoorSwitchID", "ObjectID")]
	[MonitorLookUpId(typeof(ApcDoor), "RTEID", "ObjectID")]
	public class ApcInput : CC8xInput, IApcInput
	{
		#region IInputProvider

        /// <summary>
		/// Gets the type of the controller object class type
		/// </summary>
		public override Type InputControllerClassType
		{
			get { return typeof(ApcController); }
		}
		#endregion

		#region Public properties

		/// <summary>
		/// Normal mode (Normally Open, or Normally Closed) for the input
		/// </summary>
        [PersistentProperty("NormalMode", DbType.Int32, IsIndex = false, Nullable = true)]
		[ToolTipText(typeof(Input), "InputNormalModeToolTipText")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AuditAdds | NoAuditDetailAttributeOptions.AuditDeletes)]
		public override InputModes NormalMode
		{
			get
			{
				return base.NormalMode;
			}
			set
			{
				base.NormalMode = value;
			}
		}
		#endregion

		#region Protected methods

		/// <summary>
		/// Validates the data
		/// </summary>
		protected override void Validate()
		{
			Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Verbose, "In Input Validate. ID: {0}",
				ObjectKey == null ? 0 : ObjectKey.Values[0]);

			// Input can be without a board if it's a template
			if (this.Aggregate == null && State == ObjectState.New && !this.Template)
			{
				DataServiceException ex = new DataServiceException("NullAggregate", typeof(ApcInput));
				ex.ReasonCode = DataServiceLayerExceptionCode.DALValidationError;
				throw ex;
			}

			if (this.Aggregate != null)
			{
				SetPartitionToAggregatePartition();
			}

			IStarValidation();
			Utility.SetTimeZoneToAggregateTimeZone(this);

			// An input owned by a door or elevator must be armed by default, so saving one that is
			// not armed by default is refused.
			if (this.OwnerID != 0)
			{
				if (this.OwnerClassType == typeof(Door) || this.OwnerClassType == typeof(Elevator))
				{
					if (!ArmedByDefault)
					{
						DataServiceException ex = new DataServiceException("InputCannotDisarmIfHasOwner", typeof(ApcInput));
						ex.ReasonCode = DataServiceLayerExceptionCode.DALValidationError;
						throw ex;
					}
				}
			}

			// special case validation for types
			if (InputType == InputTypes.AcFail)
			{
				// AC-fail inputs are never journaled or sent to the monitor station; this runs
				// before the template return, so templates get it too.
				SendToJournal = false;
				SendToMonitorStation = false;
			}

			if (this.Template)
			{
				// A template has no parent, and returns before board, controller and owner links
				// are set.
				this.ParentID = 0;
				return;
			}
			else
			{
				if (State == ObjectState.New)
				{
					if (_board == null)
					{
						// Board and controller are looked up on demand; the key assignments below
						// expect the lookup to fill them in.
						SetRelatedObjects();
					}

					this.BoardObjectKey = _board.ObjectKey;

					if (_controller == null)
					{
						SetRelatedObjects();
					}

					this.ControllerObjectKey = _controller.ObjectKey;

					// Inputs on a main board or a plain board hang under the controller itself;
					// inputs on any other board hang under that board.
					if (BoardClassType == typeof(ApcBoard) || BoardClassType == typeof(ApcMainBoard))
					{
						this.ParentID = ControllerID;
						this.ParentClassType = this.ControllerClassType;
					}
					else
					{
						this.ParentID = BoardID;
						this.ParentClassType = this.BoardClassType;
					}

					// By convention, slot indices above 0 are always supervised inputs, while
					// those indices below zero are always non-supervised
					if (this.SlotIndex > 0 && this.Parent.GetType() != typeof(ApcStarCouplerStar))
					{
						Supervised = true;
					}
					else
					{
						Supervised = false;
						ActivateOnSupervision = false;
					}

					if (this._owner == null)
					{
						OwnerObjectKey = null;
					}
					else
					{
						OwnerObjectKey = _owner.ObjectKey;
					}

					if (ArmedByDefault)
					{
						ArmedStatus = InputArmedStatus.Armed;
					}
				}
				else
				{
					// Low-battery inputs stop journaling and monitor-station reporting only when
					// the type has just changed to it, so later manual settings are kept.
					if (ChangedPropertyDictionary.ContainsKey("InputType"))
					{
						if (InputType == InputTypes.BatteryLow)
						{
							SendToJournal = false;
							SendToMonitorStation = false;
						}
					}
					//Synchronised ArmedStatus property with ArmedByDefault property
					//This synchronization was done in this stage because it takes cause list count to decide the whether armed status should update.
					if (ChangedPropertyDictionary.ContainsKey("ArmedByDefault"))
					{
						ICollection<CauseListItem> causeList = null;
						object[] rpcArguments = new object[] { ObjectKey, "ArmedStatus" };
						causeList = ClientServerConnection.Instance.ServiceRequest(typeof(IEventServer).FullName, "GetCauseList", rpcArguments).OperationResult as ICollection<CauseListItem>;
						// The armed status follows the new default only when the cause list holds
						// exactly one entry; with none or more than one, the current status is
						// left alone.
						if (causeList != null && causeList.Count == 1)
						{
							InputArmedStatus inputArmedStatus = ArmedByDefault ? InputArmedStatus.Armed : InputArmedStatus.Disarmed;
							if (inputArmedStatus != ArmedStatus)
							{
								ArmedStatus = inputArmedStatus;
							}
						}
					}
				}

				// Update owner reference
				if (_owner != null && _owner.ObjectKey != null)
				{
					OwnerObjectKey = _owner.ObjectKey;
				}
			}
			// Monitor-station reporting needs journaling, so turning on the first turns on the
			// second; it is skipped for templates, which return earlier.
			if (SendToMonitorStation && !SendToJournal)
			{
				SendToJournal = true;
			}
		}

		/// <summary>
		/// Validates the owner of the input
		/// </summary>
		protected override void ValidateOwner()
		{
			if (this.Template)
			{
				return;
			}

			// Inputs on subclasses of ApcBoard go through owner checks; a plain ApcBoard type is
			// no subclass and is refused in the last branch.
			if (this.BoardClassType.IsSubclassOf(typeof(ApcBoard)))
			{
				if (State == ObjectState.New)
				{
					// A new, non-general input on a positive slot needs an owner when it is
					// created.
					if (OwnerID == 0 && SlotIndex > 0 && InputType != InputTypes.General)
					{
						// This input should have owner (reader or output object)
						DataServiceException ex = new DataServiceException("InputHasInvalidOwnerObject", typeof(ApcInput));
						ex.ReasonCode = DataServiceLayerExceptionCode.DALValidationError;
						throw ex;
					}

					// The owner key is cleared on a new input once the check passes; Validate sets
					// it again from the owner object when there is one.
					OwnerObjectKey = null;

					if (InputType == InputTypes.Undefined)
					{
						InputType = InputTypes.General;
					}
				}
				else
				{
					if (OwnerID > 0 && InputType != InputTypes.General)
					{
						// Preform ownership type validation
						ValidateInputType();
					}
				}
			}
			else if (this.BoardClassType == typeof(ApcReader))
			{
				// Reader inputs never have an owner.
				this.OwnerID = 0;
			}
			else
			{
				DataServiceException ex = new DataServiceException("InputHasInvalidOwnerObject", typeof(ApcInput));
				ex.ReasonCode = DataServiceLayerExceptionCode.DALValidationError;
				throw ex;
			}
		}

		/// <summary>
		/// The ObjectAuditInfo is overriden to enable ID property translations into name properties.
		/// </summary>
		/// <param name="messageType">ObjectNew, ObjectDeleted or ObjectChanged</param>
		/// <param name="args">Array of all changed args (see DataServiceObject.PropertyChanged event)</param>
		/// <param name="noAuditDetailList">Collection of propeties that should be audited without detail</param>
		/// <param name="auditProperties">Collection of properites that need to be audited</param>
		/// <param name="enableFieldAudit">if set to <c>true</c>, the properties in auditProperties collection need to be audited.</param>
		/// <param name="enableNoDetailAudit">if set to <c>true</c>, the properties in noAuditDetailList collection need to be audited without any details.</param>
		/// <param name="reserved">There is no reserved information</param>
		/// <returns>Audit information</returns>
		/// <remarks>
        /// Overriden by <see cref="ApcInput"/> to enable ID property translations into name properties.
		/// </remarks>
		protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
		{
			// Names in place of IDs apply only to field audits of changes; other audits pass their
			// arguments on unchanged.
			if (enableFieldAudit && messageType.Equals("ObjectChanged") && args != null && auditProperties != null)
			{
				LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
			}
			return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
		}

		#endregion

		#region ICauseableDirectory Members

		/// <summary>
		/// Gets if the cause lists are managed by and represent the state of the device.
		/// </summary>
		/// <value><c>true</c> if [cause list managed by device]; otherwise, <c>false</c>.</value>
		public bool CauseListManagedByDevice
		{
			get { return false; }
		}

		/// <summary>
		/// Gets the default cause list value.
		/// </summary>
		/// <param name="listId">The id of the cause list.</param>
		/// <returns>The default value of a cause list if one is defined.</returns>
		public string GetDefaultCauseListValue(string listId)
		{
			// Any cause list other than the armed status defaults to disarmed; the armed status
			// defaults to the input's ArmedByDefault setting.
			string defaultCauseListValue = ((int)InputArmedStatus.Disarmed).ToString();

			if (listId == _armedStatusProperty)
			{
                if (ArmedByDefault)
                {
                    defaultCauseListValue = ((int)InputArmedStatus.Armed).ToString();
                }
                else
                {
                    defaultCauseListValue = ((int)InputArmedStatus.Disarmed).ToString();
                }
			}

            return defaultCauseListValue;
		}

		/// <summary>
		/// Can a direct execution be sent.
		/// </summary>
		public bool CanDirectExecute
		{
			get { return false; }
		}

		#endregion
		
		#region IApcInput Members

		/// <summary>
		/// Gets or sets the flag as to whether or not the device is to be in maintenance mode.
		/// </summary>
		[PersistentProperty("MaintenanceMode", DbType.Boolean, IsIndex = false, Nullable = true, DefaultValue = false)]
		[ToolTipText(typeof(ApcInput), "ApcInputMaintenanceModeToolTipText")]
		[UserSelectable(UserSelectableParams.AlwaysShow)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
		public virtual bool MaintenanceMode
		{
			get
			{
				object maintMode = this["MaintenanceMode"];

				if (maintMode == null)
				{
					// A stored null reads as not in maintenance mode, in line with the persisted
					// default of false.
					return false;
				}
				else
				{
					return (bool) maintMode;
				}
			}
			set
			{
				this["MaintenanceMode"] = value;
			}
		}
		#endregion
		#region Private Static Variables
		internal static string _armedStatusProperty = "ArmedStatus";
		private static TraceSwitch _traceSwitch = new TraceSwitch("ApcInput", "Input Trace Switch");
		#endregion
	}
}
