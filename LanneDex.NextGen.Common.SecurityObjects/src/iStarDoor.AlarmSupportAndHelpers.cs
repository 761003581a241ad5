/*
 * Decides which alarm kinds an iStar door can raise and checks door settings before a save. The
 * Is... methods count the door's linked monitoring inputs by type through one query helper, and
 * some also test what kind of device the door switch is. Each Validate... method throws a
 * DataServiceException with reason FailedSaveValidationRules at the first rule that fails.
 * Conditional access validation also creates, retargets or marks for deletion an ActionItem that
 * raises the request event on a schedule. The monitoring-input rules may zero sensor change times
 * or switch inputs to AlwaysIgnored, adding each changed object to the door's Container.
 */
using System;
using System.Linq;
using System.Data;
using System.Globalization;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Server.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;


namespace LanneDex.NextGen.Common.SecurityObjects
{
	    public partial class iStarDoor : CC8xDoor, IiStarDoor
	    {

		    #region Public Members

		    /// <summary>
		    /// Will be true if there are either door switches or Door Position inputs configured on
		    /// the door and the doorswitch is not an Aperio or PIM485 reader
		    /// </summary>
		    /// <returns></returns>
		    public bool IsSupportDoorHeldAlarms()
		    {
			    //if there is no doorswitch
			    if (DoorSwitchID < 1)
			    {
				    // With no door switch, the door needs at least one DoorPosition or
				    // OutReaderDoorPosition link. Each count is a separate collection query, and
				    // the second runs only if the first returns 0.
				    if (NumMonitoringInputsByType(InputTypes.DoorPosition) == 0 && NumMonitoringInputsByType(InputTypes.OutReaderDoorPosition) == 0)
				    {
					    return false;
				    }
			    }

			    //3. If there is doorswitch, please check if the door switch is aperio/PIM485 reader, 
			    if (DoorSwitchID > 0)
			    {
				    // A door switch on an Aperio or PIM485 device turns off held-door alarms,
				    // whatever inputs are linked.
				    if (IsAperioDevice(DoorSwitchObjectKey) || IsPIM485Device(DoorSwitchObjectKey))
				    {
					    return false;
				    }
			    }

			    // When this version supports the IPACM board type and the door switch is an IPACM
			    // device, the method returns true here. Any other door that passed the two checks
			    // above also returns true at the end.
			    if (DataUtilities.IsSupportedInVersion(typeof(iStarUltraIPACMBoard)))
			    {
				    if (DoorSwitchID > 0)
				    {
					    if (IsIPACMDevice(DoorSwitchObjectKey))
					    {
						    return true;
					    }
				    }
			    }

			    return true;
		    }

		    /// <summary>
		    /// Will be true if there are any lock tamper inputs on the 
		    /// door
		    /// </summary>
		    public bool IsSupportLockTamperAlarms()
		    {

			    // True when at least one lock tamper link exists, in plain, in-reader or
			    // out-reader form. The && chain stops querying at the first non-zero count.
			    if (NumMonitoringInputsByType(InputTypes.LockTamper) == 0 && 
				    NumMonitoringInputsByType(InputTypes.InReaderLockTamper) == 0 &&
				    NumMonitoringInputsByType(InputTypes.OutReaderLockTamper) == 0)
			    {
				    return false;
			    }

			    return true;
		    }

		    /// <summary>
		    /// Will be true if there are any lock tamper inputs on the 
		    /// door
		    /// </summary>
		    public bool IsSupportLockUnsecuredAlarms()
		    {

			    // Tests the same three lock-tamper link types as IsSupportLockTamperAlarms, so for
			    // the same stored links both methods give the same answer.
			    if (NumMonitoringInputsByType(InputTypes.LockTamper) == 0 &&
				    NumMonitoringInputsByType(InputTypes.InReaderLockTamper) == 0 &&
				    NumMonitoringInputsByType(InputTypes.OutReaderLockTamper) == 0)
			    {
				    return false;
			    }

			    return true;
		    }

		    /// <summary>
		    /// Will be true if the controller supports conditional access
		    /// </summary>
		    public bool IsControllerSupportConditionalAccess()
		    {
			    // A door with no controller (ControllerID 0 or less) cannot use conditional
			    // access.
			    if (ControllerID > 0)
			    {
				    // The controller is looked up by its key. A missing object, or one that is not
				    // an iStarController, becomes null and so gives false.
				    iStarController controller = ClientServerConnection.Instance.FindObject
					    (ControllerObjectKey, false) as iStarController;
                    // The controller's DownloadCardWOClearance flag alone decides support.
                    // ValidateConditionalAccess rejects conditional access settings when this
                    // method returns false.
                    if (controller!=null && controller.DownloadCardWOClearance)
				    {
					    return true;
				    }
				    else
				    {
					    return false;
				    }
			    }
                else
                    return false;
		    }

		    /// <summary>
		    /// IsSupportDoorOpenTamperAlarms
		    /// Will be true if there are there are door switches or Door Position inputs configured on
		    /// the door and as well as door open too long or door open too long//Inreader or not
		    /// </summary>
		    /// <returns></returns>
		    public bool IsSupportDoorOpenTamperAlarms()
		    {
			    //if there is no doorswitch
			    if (DoorSwitchID < 1)
			    {
				    // Same position rule as IsSupportDoorHeldAlarms: without a door switch, a
				    // DoorPosition or OutReaderDoorPosition link is needed. The device kind of the
				    // switch is not checked here.
				    if (NumMonitoringInputsByType(InputTypes.DoorPosition) == 0 && NumMonitoringInputsByType(InputTypes.OutReaderDoorPosition) == 0)
				    {
					    return false;
				    }
			    }

			    // At least one of five open-too-long link types must also exist. For example, a
			    // door with a door switch and a single DoorOpenedTooLongInReader link returns true
			    // after five count queries, because the first four each return 0.
			    if (NumMonitoringInputsByType(InputTypes.SecondaryDoorOpenTooLong) == 0 &&
				    NumMonitoringInputsByType(InputTypes.SecondaryDoorOpenTooLongInReader) == 0 &&
				    NumMonitoringInputsByType(InputTypes.SecondaryDoorOpenTooLongOutReader) == 0 &&
				    NumMonitoringInputsByType(InputTypes.DoorOpenedTooLong) == 0 &&
				    NumMonitoringInputsByType(InputTypes.DoorOpenedTooLongInReader) == 0)
			    {
				    return false;
			    }

			    return true;
		    }
		    #endregion

        #region IActionableProperties Members
        /// <summary>
        /// Fixed at false for this door type.
        /// </summary>
        public bool CanDirectExecute
        {
            get { return false; }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Counts this door's iStarDoorInputLink rows with the given link type. Every call runs a
        /// fresh query, so the Is... methods cost one query for each type they test.
        /// </summary>
        private int NumMonitoringInputsByType(InputTypes inputType)
		    {
			    int numInputs = 0;
			    // The query passes the SkipClearances and Hidden options. The using block disposes
			    // the collection on every path, including the return inside it.
			    using (IDataServiceCollection inputColl =
				    ClientServerConnection.Instance.FindCollection(typeof(iStarDoorInputLink),
					    "DoorID = ? AND LinkType = ?", new object[] { ObjectID, inputType }, null,
					    (CollectionOptions.SkipClearances | CollectionOptions.Hidden)) as IDataServiceCollection)
			    {
				    // A null result (the lookup returned nothing, or the as-cast failed) counts as
				    // zero links.
				    if (inputColl != null && inputColl.Count > 0)
					    numInputs = inputColl.Count;
				    return numInputs;
			    }
		    }

		    private void ValidateClusterID()
		    {
            
			    // Fails when the controller is not an iStarController or its ClusterID differs
			    // from the door's. The direct cast after || runs only when the first test found an
			    // iStarController, so it cannot throw.
			    if ((this.Controller as iStarController == null) || (this.ClusterID != ((iStarController)this.Controller).ClusterID))
			    {
				    // Every validator here follows this pattern: resource key and type, reason
				    // FailedSaveValidationRules, then throw. The first broken rule therefore ends
				    // the method.
				    DataServiceException dataServiceException = new DataServiceException("InvalidClusterIdDoor", typeof(Door));
				    dataServiceException.ReasonCode = DataServiceLayerExceptionCode.FailedSaveValidationRules;
				    throw dataServiceException;
			    }
		    }

		    private void ValidateDoubleSwipe()
		    {

			    // Rejects permission values outside the enum range NotSet through
			    // ManualDoubleSwipe, such as an integer cast into the enum.
			    if (DoubleSwipePermission < DoubleSwipePermission.NotSet || DoubleSwipePermission > DoubleSwipePermission.ManualDoubleSwipe)
			    {
				    DataServiceException dataServiceException = new DataServiceException("InvalidDoubleSwipePermission", typeof(Door));
				    dataServiceException.ReasonCode = DataServiceLayerExceptionCode.FailedSaveValidationRules;
				    throw dataServiceException;
			    }

                // Priority is valid from 0 to 200 inclusive; -1 or 201 throws.
                if (this.DoubleSwipePriority < 0 || this.DoubleSwipePriority > 200)
                {
                    DataServiceException dataServiceException = new DataServiceException("InvalidDoubleSwipePriority", typeof(Door));
                    dataServiceException.ReasonCode = DataServiceLayerExceptionCode.FailedSaveValidationRules;
                    throw dataServiceException;
                }
		    }

            /// <summary>
            ///1.The controller must support conditional access
            ///2.When one of the above setting is set, please disable double swipe setting.
            ///3.Delay Time can be 0 – No delay option or 5 ~ 120
            ///4.Two cases. 
            ///          Case 1. When the request action/ schedule information is present, please create a action and make sure set the random action type, schedule ID and request event ID accordingly.
            ///          Case 2: If the request action/schedule information is cleared, please delete the conditional access action item
            ///5.Doesn’t support Aperio/PIM485 Device.
            /// </summary>
            private void ValidateConditionalAccess()
		    {
			    // These rule checks run when either the request event or the schedule is set. The
			    // action item below, however, is only created when both are set.
			    if (ConditionalAccessRequestEventID > 0 || ConditionalAccessScheduleID > 0)
			    {
				    //if controller does not support conditional access
				    if (!IsControllerSupportConditionalAccess())
				    {
					    DataServiceException e = new DataServiceException("ConditionalAccessController", typeof(iStarDoor));
					    e.ReasonCode = DataServiceLayerExceptionCode.FailedSaveValidationRules;
					    throw e;
				    }

				    //double swipe enable
				    if (DoubleSwipePermission > DoubleSwipePermission.None)
				    {
					    // Any double swipe permission above None conflicts with conditional
					    // access, so double swipe must be off for the door to pass.
					    DataServiceException e = new DataServiceException("ConditionalAccessDoubleSwipe", typeof(iStarDoor));
					    e.ReasonCode = DataServiceLayerExceptionCode.FailedSaveValidationRules;
					    throw e;
				    }

				    //delay time out of range
				    if ((ConditionalAccessDelay > 0 && (ConditionalAccessDelay > 120 || ConditionalAccessDelay < 5)) || (ConditionalAccessDelay < 0))
				    {
					    // Delay must be 0 (no delay) or between 5 and 120. For example, 3 throws
					    // because it is above 0 and below 5, 121 throws as too large, and -1
					    // throws through the last test.
					    DataServiceException e = new DataServiceException("ConditionalAccessInvalidDelayTime", typeof(iStarDoor));
					    e.ReasonCode = DataServiceLayerExceptionCode.FailedSaveValidationRules;
					    throw e;
				    }

				    //Aperio or PIM485 Device
				    if ((InReaderID > 0 && (IsPIM485Device(InReaderObjectKey) || IsAperioDevice(InReaderObjectKey))) ||
					    (DoorSwitchID >0 && (IsAperioDevice(DoorSwitchObjectKey) || IsPIM485Device(DoorSwitchObjectKey))))
				    {
					    // Fails when the in-reader or the door switch is an Aperio or PIM485
					    // device. Each side is tested only when its ID is above 0.
					    DataServiceException e = new DataServiceException("ConditionalAccessAperioSchlageDoors", typeof(iStarDoor));
					    e.ReasonCode = DataServiceLayerExceptionCode.FailedSaveValidationRules;
					    throw e;
				    }
			    }

			    // Manage the Action Item that sets the output 
			    if (State == ObjectState.New)
			    {
				    // A new door gets an action item only when both the event and the schedule are
				    // set. With only one of them set, the checks above still ran but nothing is
				    // created.
				    if (ConditionalAccessRequestEventID > 0 && ConditionalAccessScheduleID > 0)
				    {
					    CreateConditionalAccessActionItem();
				    }
			    }
			    else
			    {
				    // For a stored door, the action item is looked up only when one of the two IDs
				    // changed in this edit, so other saves skip the query.
				    if (ChangedPropertyDictionary.ContainsKey("ConditionalAccessRequestEventID") ||
					    ChangedPropertyDictionary.ContainsKey("ConditionalAccessScheduleID"))
				    {
					    // Check to see if there is an existing Action configured
					    string filterString = "SourceType = ? and SourceID = ? and ActionType = ? and PropertyName= ?";
					    // The match uses the door's ClassType text and first key value, plus the
					    // ActivateEvent action type and the ConditionalAccessStatus property name.
					    // CreateConditionalAccessActionItem sets that same action type and
					    // property name.
					    object[] parameterValues = { this.ClassType.ToString(), ObjectKey.Values[0], "LanneDex.CrossFire.Common.Actions.ActivateEvent", "ConditionalAccessStatus" };
					    ActionItem actionItem = ClientServerConnection.Instance.FindObject(typeof(ActionItem), filterString, parameterValues, false) as ActionItem;

					    // With no existing action, one is created only if both IDs are now set.
					    if (actionItem == null)
					    {
						    if (ConditionalAccessRequestEventID > 0 && ConditionalAccessScheduleID > 0)
						    {
							    CreateConditionalAccessActionItem();
						    }
					    }
					    else
					    {
						    if (ConditionalAccessRequestEventID > 0 && ConditionalAccessScheduleID > 0)
						    {
							    // An existing action is kept and pointed at the new schedule and
							    // event instead of being replaced.
							    actionItem.ScheduleID = ConditionalAccessScheduleID;
							    actionItem.TargetID = ConditionalAccessRequestEventID;
						    }
						    else
						    {
							    // Clearing either ID marks the existing action for deletion
							    // instead of removing it here.
							    actionItem.MarkForDeletion = true;
						    }
    						
						    // The found action is placed in the door's Container with the door's
						    // other changes. The Contains test stops it from being added twice.
						    if (!Container.Contains(actionItem))
						    {
							    Container.Add(actionItem);
						    }
					    }
				    }
			    }
		    }
    		
		    private void CreateConditionalAccessActionItem()
		    {
			    // Builds an ActivateEvent action whose source is this door and whose target is the
			    // XFEvent given by ConditionalAccessRequestEventID.
			    ActionItem newActionItem = (ActionItem)ClientServerConnection.Instance.CreateObject(typeof(ActionItem));
			    newActionItem.ActionType = "LanneDex.CrossFire.Common.Actions.ActivateEvent";
			    newActionItem.SourceType = typeof(iStarDoor);
			    newActionItem.SourceID = this.ObjectID;
			    newActionItem.TargetType = typeof(XFEvent);
			    newActionItem.TargetID = this.ConditionalAccessRequestEventID;
				newActionItem.Resettable = false;
			    // The action follows the conditional access schedule in the door's time zone, and
			    // Resettable is off.
			    newActionItem.ScheduleID = ConditionalAccessScheduleID;
			    newActionItem.TimeZoneID = TimeZoneID;
			    newActionItem.PropertyName = "ConditionalAccessStatus";

                // Parsing the enum member's own name returns that same member, so this yields the
                // integer value of ConditionalAccessRequested, read with the invariant culture.
                int conditionalAccessRequested = Convert.ToInt32(Enum.Parse(typeof(ConditionalAccessStatus), ConditionalAccessStatus.ConditionalAccessRequested.ToString()), CultureInfo.InvariantCulture);

                // The property value is stored as text: the decimal form of that integer.
                newActionItem.PropertyValue = conditionalAccessRequested.ToString();

			    if (!Container.Contains(newActionItem))
			    {
				    Container.Add(newActionItem);
			    }
		    }

		    private void SetActiveStatusValueToMonitoringInputs()
		    {
			    // When ReportNonAlarms unchecked, 
			    // the door's monitoring inputs (with status 
			    // active, active with supervision, active on/off, active on/off with supervision) 
			    // will be change to Always Ignored. 
			    // When OK button clicked on Door form
			    if (!ReportNonAlarms && State != ObjectState.New && !LoadContainer)
			    {
				    // Inputs are matched by the owner class name as text and by owner ID. Only
				    // inputs owned by an iStarDoor with this door's key are returned.
				    string filterString = "OwnerClassType = 'LanneDex.NextGen.Common.SecurityObjects.iStarDoor' AND OwnerID = ?";

				    // The key's first value must be a boxed int for this unboxing cast to succeed.
				    object[] parameterValues = { (int)ObjectKey.Values[0] };

				    IDataServiceCollection inputColl = ClientServerConnection.Instance.FindCollection(typeof(Input),
					    filterString, parameterValues) as IDataServiceCollection;

				    if (inputColl != null)
				    {
					    inputColl.LoadContainerOnEnumeration = true;
					    foreach (IDataServiceObject input in inputColl)
					    {
						    iStarInput iStarInput = input as iStarInput;
						    if (iStarInput != null)
						    {
							    // Only seven input types are switched: the lock tamper, door
							    // position and REX variants. Other inputs owned by the door keep
							    // their status.
							    if (iStarInput.InputType == InputTypes.LockTamper ||
								    iStarInput.InputType == InputTypes.OutReaderLockTamper ||
								    iStarInput.InputType == InputTypes.DoorPosition ||
								    iStarInput.InputType == InputTypes.OutReaderDoorPosition ||
								    iStarInput.InputType == InputTypes.InReaderLockTamper ||
								    iStarInput.InputType == InputTypes.InReaderREX ||
								    iStarInput.InputType == InputTypes.REX)
							    {
								    iStarInput.ActiveStatus = InputStateStatus.AlwaysIgnored;
								    // Each switched input is added to the door's Container along
								    // with the status change.
								    Container.Add(iStarInput);
							    }
						    }
					    }
					    // The collection is disposed once the loop finishes.
					    inputColl.Dispose();
				    }
			    }
		    }

		    private void ValidateDoorMonitoringInputs()
		    {
			    int monitoringInputCount = 0;
			    // Counts the door's input links held in the Container, skipping any marked for
			    // deletion, so links being removed do not count toward the limit.
			    foreach (var obj in Container)
			    {
				    var iStarDoorInputLink = obj as iStarDoorInputLink;
				    if (iStarDoorInputLink != null && !iStarDoorInputLink.MarkForDeletion)
				    {
					    // A link to the input already used as the door's RTE or door switch is
					    // rejected. The input name and link type are passed as message parameters.
					    if (iStarDoorInputLink.InputID == RTEID || iStarDoorInputLink.InputID == DoorSwitchID)
					    {
						    object[] parameters = { iStarDoorInputLink.InputName, iStarDoorInputLink.LinkType.ToString() };

						    DataServiceException dataServiceException = new DataServiceException("DoorInputsDuplicate",
							    typeof(iStarDoorInputLink), parameters);
						    dataServiceException.ReasonCode = DataServiceLayerExceptionCode.FailedSaveValidationRules;
						    throw dataServiceException;
					    }

					    monitoringInputCount++;
				    }
			    }
			    // Any monitoring link is refused when the in-reader is a PIM485 or Aperio device.
			    if (monitoringInputCount > 0 && InReaderID > 0)
			    {
				    if (IsPIM485Device(InReaderObjectKey) || IsAperioDevice(InReaderObjectKey))
				    {
					    DataServiceException dataServiceException = new DataServiceException
						    ("DoorMonitoringIsNotSupported", typeof(Door));
					    dataServiceException.ReasonCode = DataServiceLayerExceptionCode.FailedSaveValidationRules;
					    throw dataServiceException;
				    }
			    }

			    // At most 14 links: 14 passes, and 15 throws with "14" as the message parameter.
			    if (monitoringInputCount > 14)
			    {
				    object[] parameters = { "14" };
				    DataServiceException dataServiceException = new DataServiceException("DoorMonitoringInputsLimit",
					    typeof(iStarDoorInputLink), parameters);
				    dataServiceException.ReasonCode = DataServiceLayerExceptionCode.FailedSaveValidationRules;
				    throw dataServiceException;
			    }

			    // With no monitoring links left, all seven sensor change times are reset to 0.
			    if (monitoringInputCount == 0)
			    {
				    CrashBarChangeTime = 0;
				    BondSensorChangeTime = 0;
				    LatchBoltChangeTime = 0;
				    CamSensorChangeTime = 0;
				    DSMSideAChangeTime = 0;
				    DSMSideBChangeTime = 0;
				    RTEChangeTime = 0;
			    }
		    }

		    /// <summary>
		    /// Valid if PIM485 wireless reader has all all locks/input/output and reader in the same board, and lock reader on same ports
		    /// 1. Input and reader in same PIM485 board
		    /// 2. Output and reader in same PIM485 board
		    /// 3. Reader and input are in same board, but not set SlotIndex to -10.(Hardware requirement)
		    /// 4. Reader and output are in same board, but not set SlotIndex to -1.(Hardware requirement)
		    /// </summary>
		    private void ValidatePIM485Wireless()
		    {
			    // Runs only when the in-reader exists and is a PIM485 device. The door switch,
			    // lock and RTE are each checked only when their ID is above 0.
			    if (InReaderID > 0)
			    {
				    if (IsPIM485Device(InReaderObjectKey))
				    {
					    //validate input
					    if (DoorSwitchID > 0)
					    {
						    // The door switch input must sit on the board whose ID equals
						    // InReaderID, on port PortInReader. An object that is missing or not
						    // an iStarInput skips both checks.
						    iStarInput input = ClientServerConnection.Instance.FindObject(DoorSwitchObjectKey, false) as iStarInput;

						    if (input != null && input.BoardID != InReaderID)
						    {
							    DataServiceException dataServiceException = new DataServiceException("iStarDOOR_DSM_PIM485",
								    typeof(Door));
							    dataServiceException.ReasonCode = DataServiceLayerExceptionCode.FailedSaveValidationRules;
							    throw dataServiceException;
						    }

						    if (input != null && input.SlotIndex != (int)PIM485Port.PortInReader)
						    {
							    DataServiceException dataServiceException = new DataServiceException("iStarDOOR_DSM_PIM485_SLOT_INDEX",
								    typeof(Door));
							    dataServiceException.ReasonCode = DataServiceLayerExceptionCode.FailedSaveValidationRules;
							    throw dataServiceException;
						    }
					    }

					    if (DoorLockID > 0)
					    {
						    //validate output
						    Output output = ClientServerConnection.Instance.FindObject(DoorLockObjectKey, false) as Output;

						    // The lock output must likewise be on the reader's board, on port
						    // PortOutReader. The board is checked first, so a wrong board reports
						    // the board error even if the port is also wrong.
						    if (output != null && output.BoardID != InReaderID)
						    {
							    DataServiceException dataServiceException = new DataServiceException("iStarDOOR_DLR_PIM485",
								    typeof(Door));
							    dataServiceException.ReasonCode = DataServiceLayerExceptionCode.FailedSaveValidationRules;
							    throw dataServiceException;
						    }

						    if (output != null && output.SlotIndex != (int)PIM485Port.PortOutReader)
						    {
							    DataServiceException dataServiceException = new DataServiceException("iStarDOOR_DLR_PIM485_SLOT_INDEX",
								    typeof(Door));
							    dataServiceException.ReasonCode = DataServiceLayerExceptionCode.FailedSaveValidationRules;
							    throw dataServiceException;
						    }
					    }

					    if (RTEID > 0)
					    {
						    //validate rte
						    iStarInput input = ClientServerConnection.Instance.FindObject(RTEObjectKey, false) as iStarInput;

						    // The RTE input must be on the reader's board, on port PortREX.
						    if (input != null && input.BoardID != InReaderID)
						    {
							    DataServiceException dataServiceException = new DataServiceException("iStarDOOR_RTE_PIM485",
								    typeof(Door));
							    dataServiceException.ReasonCode = DataServiceLayerExceptionCode.FailedSaveValidationRules;
							    throw dataServiceException;
						    }

						    if (input != null && input.SlotIndex != (int)PIM485Port.PortREX)
						    {
							    DataServiceException dataServiceException = new DataServiceException("iStarDOOR_RTE_PIM485_SLOT_INDEX",
								    typeof(Door));
							    dataServiceException.ReasonCode = DataServiceLayerExceptionCode.FailedSaveValidationRules;
							    throw dataServiceException;
						    }
					    }
				    }
			    }
		    }
		    #endregion

		    #region Properties
		    /// <summary>
		    /// Private switch read by SetActiveStatusValueToMonitoringInputs. While it is true,
		    /// that method leaves inputs unchanged.
		    /// </summary>
		    bool LoadContainer
		    {
			    get { return _loadContainer; }
			    set { _loadContainer = value; }
		    }
		    #endregion

		    #region Constructor
		    /// <summary>
		    ///   iStarDoor constructor
		    /// </summary>
		    public iStarDoor()
		    {

		    }

		    #endregion

            #region CC85User

            /// <summary>
            /// These four settings are persisted as nullable columns and edited through the given
            /// UI controls.
            /// </summary>
            [PersistentProperty("ShuntCancelDisable", DbType.Boolean, Nullable=true, IsIndex=false, DefaultValue = false)]
            [ToolTipText(typeof (iStarDoor), "iStarDoorShuntCancelDisableToolTipText")]
            [LanneDex.CrossFire.Common.Shared.UserSelectable]
            [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",QuickSearch = false)]
            public virtual bool ShuntCancelDisable
            {
                get
                {
                    // Each property reads the object's indexer by its persisted name. A null value
                    // reads as false.
                    object objectValue = this["ShuntCancelDisable"];
                    if (objectValue == null)
                    {
                        return false;
                    }
                    return (bool) objectValue;
                }
                set
                {
                    this["ShuntCancelDisable"] = value;
                }
            }

            [PersistentProperty("RelockExpiration", DbType.Boolean, Nullable=true, IsIndex=false, DefaultValue = false)]
            [ToolTipText(typeof (iStarDoor), "iStarDoorRelockExpirationToolTipText")]
            [LanneDex.CrossFire.Common.Shared.UserSelectable]
            [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",QuickSearch = false)]
            public virtual bool RelockExpiration
            {
                get
                {
                    object objectValue = this["RelockExpiration"];
                    if (objectValue == null)
                    {
                        return false;
                    }
                    return (bool) objectValue;
                }
                set
                {
                    this["RelockExpiration"] = value;
                }
            }

            [PersistentProperty("AlwaysUseShuntExpire", DbType.Boolean, Nullable=true, IsIndex=false, DefaultValue = false)]
            [ToolTipText(typeof (iStarDoor), "iStarDoorAlwaysUseShuntExpireToolTipText")]
            [LanneDex.CrossFire.Common.Shared.UserSelectable]
            [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",QuickSearch = false)]
            public virtual bool AlwaysUseShuntExpire
            {
                get
                {
                    object objectValue = this["AlwaysUseShuntExpire"];
                    if (objectValue == null)
                    {
                        return false;
                    }
                    return (bool) objectValue;
                }
                set
                {
                    this["AlwaysUseShuntExpire"] = value;
                }
            }

            [PersistentProperty("UnlockGraceTime", DbType.Int32, Nullable=true, IsIndex=false, DefaultValue = 0)]
            [ToolTipText(typeof (iStarDoor), "iStarDoorUnlockGraceTimeToolTipText")]
            [LanneDex.CrossFire.Common.Shared.UserSelectable]
            [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox",QuickSearch = false)]
            [ControlIntegerRangeValidation(0, 1000)]
            public virtual int UnlockGraceTime
            {
                get
                {
                    object objectValue = this["UnlockGraceTime"];
                    if (objectValue == null)
                    {
                        // Unlike the flags above, an unset grace time reads as int.MinValue rather
                        // than the declared default of 0, so callers must handle that value. The
                        // attribute limits entry to 0 to 1000.
                        return int.MinValue;
                    }
                    return (int) objectValue;
                }
                set
                {
                    // The value is stored through the indexer under the persisted name.
                    this["UnlockGraceTime"] = value;
                }
            }


            #endregion
		}
}
