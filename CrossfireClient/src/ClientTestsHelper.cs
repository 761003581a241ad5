/*
 * Test-support operations that drive a client session against the server: they rebuild a
 * schedule's time intervals, create and remove throwaway partitions, switch a controller's online
 * state, acknowledge events, and start or stop events through manual actions. Instance methods
 * reach data either through the injected client helper or through the shared
 * ClientServerConnection singleton. Schedule and partition work runs under one static lock that
 * every instance shares. Each visible step adds a timestamped line to an internal list, which
 * callers read back through TestMessages. ActivateEvent stores the key of the manual action it
 * creates, so DeactivateEvent only has an effect after ActivateEvent has run on the same instance.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Security.Principal;

using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Server.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Client.ClientComponents;
using LanneDex.CrossFire.Common.VideoObjects;
using TORLEVO.Enterprise.Common.Services;

namespace CrossfireClient
{
    public class ClientTestsHelper : IClientTestsHelper
    {
        /// <summary>
        /// Used for every timestamp in the test messages. The single-letter fields print without
        /// padding: a minute of 7 prints as "7" rather than "07", and the year prints only its last
        /// two digits. Fractional seconds always print to six digits.
        /// </summary>
        public const string DateTimeFormat = "M/d/y h:m:s.ffffff tt";
        /// <summary>
        /// Holds the progress lines that the TestMessages property exposes.
        /// </summary>
        private TestMessages _testMessages = new TestMessages();
        private IClientHelper _clientHelper;

        /// <summary>
        /// Key of the manual action most recently created by ActivateEvent. DeactivateEvent cancels
        /// that action and then resets this field to null.
        /// </summary>
        private ObjectKey manualActionObjectKey;


        public ClientTestsHelper(IClientHelper clientHelper)
        {
            // Fails at construction, because the schedule, controller and event lookups all go
            // through this helper.
            if (clientHelper == null)
            {
                throw new ArgumentNullException("The client helper must not be null!");
            }

            _clientHelper = clientHelper;
        }

        /// <summary>
        /// Static, so schedule and partition changes made from any instance run one at a time. The
        /// controller and event methods do not take this lock.
        /// </summary>
        public static Object synchronizer = new Object();

        public void RemoveAndAddScheduleTimeIntervals(string scheduleType, int objectId)
        {
            lock (synchronizer)
            {
                TimeSpec timeSpec =
                    (TimeSpec)_clientHelper.GetObject(TypeManager.Instance[scheduleType], objectId);
                // Only intervals with no holiday group (HolidayGroupId equal to int.MinValue) are
                // marked for deletion. Holiday intervals stay as they are.
                foreach (TimeInterval timeInterval in timeSpec.Container)
                {
                    if (timeInterval != null && timeInterval.HolidayGroupId == int.MinValue)
                    {
                        timeInterval.MarkForDeletion = true;
                    }
                }
                // The first persist commits the deletions before the new intervals are built on
                // the same spec.
                _clientHelper.PersistObject(timeSpec);

                // The first new interval starts one minute from now, in local time.
                DateTime now = DateTime.Now.AddMinutes(1);
                // Builds five one-minute intervals with a one-minute gap between each. Counting
                // from now, they cover +1 to +2, +3 to +4, +5 to +6, +7 to +8 and +9 to +10
                // minutes. Every interval is active on all seven days.
                for (int i = 0; i < 5; i++)
                {
                    ITimeInterval timeInterval = timeSpec.CreateTimeInterval;
                    timeInterval.GUID = Guid.NewGuid();
                    timeInterval.Monday = timeInterval.Tuesday = timeInterval.Wednesday = timeInterval.Thursday = timeInterval.Friday = timeInterval.Saturday = timeInterval.Sunday = true;
                    timeInterval.Protected = false;
                    timeInterval.StartTimeAsDateTime = now;
                    timeInterval.EndTimeAsDateTime = timeInterval.StartTimeAsDateTime.AddMinutes(1);
                    if (timeInterval.StartTimeAsDateTime >= timeInterval.EndTimeAsDateTime)
                    {
                        throw new InvalidOperationException("StartTime must be greater than endtime");
                    }

                    // The next start is one minute after this end, which leaves the gap.
                    now = timeInterval.EndTimeAsDateTime.AddMinutes(1);
                    // Ties the interval to the schedule's ID before the second persist saves the
                    // new intervals.
                    timeInterval.ScheduleID = timeSpec.ObjectID;
                }
                _clientHelper.PersistObject(timeSpec);
            }
        }

        public IList<string> TestMessages
        {
            get
            {
                return _testMessages.Get();
            }
        }

        /// <summary>
        /// Asks the data service layer helper to find a collection for the named type, with no
        /// filter. On failure, error receives the helper's ErrorMessage; on success it stays null.
        /// </summary>
        public void CreateSQLStatementForType(string type, out string error)
        {
            DataServiceCollection collection = null;
            error = null;
            if (!DataServiceLayerHelper.FindCollection(type, null, null, false, null, out collection))
            {
                error = DataServiceLayerHelper.ErrorMessage;
            }
        }

        #region partitions

        /// <summary>
        /// Each partition gets the fixed test prefix followed by a new GUID, so the names never
        /// collide and CleanupPartitions can find them later. A number of zero or less creates
        /// nothing.
        /// </summary>
        public void CreatePartition(int number)
        {
            lock (synchronizer)
            {
                for (int i = 0; i < number; i++)
                {
                    createPartition("KimsTestPartition" + Guid.NewGuid().ToString());
                }
            }
        }

        public void CleanupPartitions()
        {
            lock (synchronizer)
            {
                IDataServiceCollection DSCCameras = ClientServerConnection.Instance.FindCollection(typeof(Partition), null, null) as IDataServiceCollection;
                DSCCameras.LoadContainerOnEnumeration = false;
                foreach (Partition cam in DSCCameras)
                {
                    // Only partitions whose name starts with the test prefix are removed. The
                    // first value of the object key is taken as the partition ID.
                    if (cam.Property["Name"].ToString().StartsWith("KimsTestPartition"))
                    {
                        cleanUpPartition((int)cam.ObjectKey.Values[0]);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the ID of an existing partition that already has this name. Otherwise it creates
        /// and persists a new partition, then looks it up again by name to get the ID the server
        /// assigned. A null or faulted persist result, or a failed lookup, returns 0 instead of an
        /// ID.
        /// </summary>
        public int createPartition(string newName)
        {
            Partition theNewPartition = ClientServerConnection.Instance.FindObject(typeof(Partition), "Name = ? ", newName) as Partition;
            if (theNewPartition == null)
            {
                theNewPartition = (Partition)ClientServerConnection.Instance.CreateObject(typeof(Partition));
                theNewPartition.Name = newName;
                ServerResult result = ClientServerConnection.Instance.PersistObject(theNewPartition, null);
                if (result == null) { return 0; }
                if (result.Fault != null) { return 0; }
                theNewPartition = ClientServerConnection.Instance.FindObject(typeof(Partition), "Name = ? ", newName) as Partition;
            }
            if (theNewPartition == null) { return 0; }
            return theNewPartition.ObjectID;
        }

        /// <summary>
        /// Marks the partition for deletion and adds its dependent hardware folders, video folders
        /// and operator-privilege pairs to its container, each also marked for deletion. All of
        /// these go to the server in a single persist of the partition. Returns false when no
        /// partition has this ID. Otherwise it returns true only if the persist result is non-null
        /// and has no fault.
        /// </summary>
        public bool cleanUpPartition(int partitionID)
        {
            var CurrentPartition = ClientServerConnection.Instance.FindObject(typeof(Partition), "ObjectID = ? ", partitionID) as Partition;
            if (CurrentPartition != null)
            {
                CurrentPartition.MarkForDeletion = true;

                foreach (LanneDex.CrossFire.Common.Objects.HardwareFolder HF in (IDataServiceCollection)ClientServerConnection.Instance.FindCollection(typeof(LanneDex.CrossFire.Common.Objects.HardwareFolder), "PartitionID = ?", partitionID))
                {
                    HF.MarkForDeletion = true;
                    CurrentPartition.Container.Add(HF);
                }

                foreach (VideoFolder VF in (IDataServiceCollection)ClientServerConnection.Instance.FindCollection(typeof(VideoFolder), "PartitionID = ?", partitionID))
                {
                    VF.MarkForDeletion = true;
                    CurrentPartition.Container.Add(VF);
                }

                string query = "PartitionID  = ?";
                object[] parms = new object[] { partitionID };
                var priviCollection = ClientServerConnection.Instance.FindCollection(typeof(Privilege), query, parms) as IDataServiceCollection;
                if (priviCollection != null)
                {
                    foreach (Privilege privilege in priviCollection)
                    {
                        query = "PrivilegeId  = ?";
                        parms = new object[] { privilege.ObjectID };

                        // don't try to delete protected privileges
                        if (!privilege.Protected)
                            privilege.MarkForDeletion = true;

                        // Pairs are marked for deletion for every privilege of the partition,
                        // including protected privileges that are themselves kept.
                        foreach (OperatorPrivilegePair OPP in ClientServerConnection.Instance.FindCollection(typeof(OperatorPrivilegePair), query, parms) as IDataServiceCollection)
                        {
                            OPP.MarkForDeletion = true;
                            CurrentPartition.Container.Add(OPP);
                        }
                    }
                }

                var theResult = ClientServerConnection.Instance.PersistObject(CurrentPartition, null);
                return theResult != null && theResult.Fault == null;
            }

            return false;
        }
        #endregion

        #region events and online state

        /// <summary>
        /// Any status other than Online, including unknown states, switches the controller online.
        /// </summary>
        public void ToggleIStarControllerOnlineState(int objectID)
        {
            iStarController neededController = (iStarController)_clientHelper.GetObject(typeof(iStarController), objectID);
            if (neededController.OnlineStatus == OnlineStatus.Online)
            {
                SetIStarOffLine(neededController);
            }
            else
            {
                SetIStarOnLine(neededController);
            }
        }

        /// <summary>
        /// Writes a state-change journal entry first, with the code labelled by the comment below.
        /// It then logs the change and bulk-updates OnlineStatus to 0; SetIStarOnLine writes 1.
        /// </summary>
        public void SetIStarOffLine(iStarController controller)
        {
            // Device Offline code
            JournalStateChanged(controller, 2555904, 0);

            _testMessages.Add(string.Format("iStar Controller {0} going OffLine @ {1}", controller.ObjectID, DateTime.Now.ToString(DateTimeFormat)));
            var updateList = new List<object[]>();
            // Each update entry holds the key, then the property names, then the values, with
            // names and values in matching order.
            updateList.Add(new object[] { controller.ObjectKey, new[] { "OnlineStatus" }, new object[] { 0 } });
            ClientServerConnection.Instance.BulkUpdateObject(updateList.ToArray(), true);
        }

        public void SetIStarOnLine(iStarController controller)
        {
            // Device Online code
            JournalStateChanged(controller, 2621440, 0);

            _testMessages.Add(string.Format("iStar Controller {0} going OnLine @ {1}", controller.ObjectID, DateTime.Now.ToString(DateTimeFormat)));
            var updateList = new List<object[]>();
            updateList.Add(new object[] { controller.ObjectKey, new[] { "OnlineStatus" }, new object[] { 1 } });
            ClientServerConnection.Instance.BulkUpdateObject(updateList.ToArray(), true);
        }

        /// <summary>
        /// Does nothing, and logs nothing, if the event is not found or no client component exists
        /// for XFEvent. The event key is added to the component's DataObjectKeys before the
        /// acknowledgement is processed.
        /// </summary>
        public void AcknowledgeEvent(int objectID)
        {
            XFEvent neededEvent = (XFEvent)_clientHelper.GetObject(typeof(XFEvent), objectID);
            if (neededEvent != null)
            {
                IClientComponent eventClientComponent = ClientComponentsManager.GetComponent(typeof(XFEvent), true);
                if (eventClientComponent != null)
                {
                    eventClientComponent.DataObjectKeys.Add(neededEvent.ObjectKey);
                    EventUtilities.ProcessAckEvent(neededEvent);
                    _testMessages.Add(string.Format("Acknowledged event {0} @ {1}", neededEvent.ObjectID, DateTime.Now.ToString(DateTimeFormat)));
                }
            }
        }

        /// <summary>
        /// Builds a ManualAction in Scheduled status that holds one ActionItem, with the given
        /// action aimed at objectKey. It persists the manual action and returns the key from the
        /// server's operation result. A fault in the result is thrown as a CrossFireException.
        /// </summary>
        public static ObjectKey ExecuteManualAction(ClientServerConnection connection, ObjectKey objectKey, ICauseListAction action, DateTime? startDate = null, DateTime? endDate = null, int priority = 75, string instructions = null)
        {
            var manualAction = connection.CreateObject(typeof(ManualAction)).Downcast<IManualAction>();
            var actionData = new PropertyIndexer(action);

            var current = DateTime.UtcNow;

            manualAction.StartTime = startDate ?? current;
            manualAction.EndTime = endDate ?? current.AddMinutes(5);
            // A priority of zero or less falls back to 75. For example, 0 or -3 become 75, while
            // 90 stays 90.
            manualAction.Priority = priority <= 0 ? 75 : priority;
            manualAction.Instructions = "Execute the thing.";

            // Moves the window forward so it never starts in the past. For example, a start ten
            // minutes ago with no end becomes start = now and end = now + 5 minutes. An end that
            // falls before the adjusted start is also reset to now + 5 minutes.
            if (manualAction.StartTime < current)
                manualAction.StartTime = current;
            if (manualAction.EndTime < manualAction.StartTime)
                manualAction.EndTime = current.AddMinutes(5);

            // Stamps the operator on the manual action, or on failure uses the fallback Operator
            // with ID 1 named SYSTEM. The action's OperatorKey is set only if the action exposes
            // that property.
            CoreOperator currentOperator = GetCurrentOperator(connection);
            if (currentOperator != null)
            {
                manualAction.OperatorID = GetObjectID(currentOperator.ObjectKey);
                manualAction.OperatorType = currentOperator.ObjectKey.ClassType;
                manualAction.OperatorName = currentOperator.Property["Name"] as string;
                if (actionData.Contains("OperatorKey"))
                    actionData["OperatorKey"] = currentOperator.ObjectKey;
            }
            else
            {
                manualAction.OperatorID = 1;
                manualAction.OperatorType = typeof(Operator);
                manualAction.OperatorName = "SYSTEM";
                if (actionData.Contains("OperatorKey"))
                    actionData["OperatorKey"] = new ObjectKey(typeof(Operator), 1);
            }

            manualAction.Status = ManualActionStatus.Scheduled;

            var actionItem = connection.CreateObject(typeof(ActionItem)).Downcast<IActionItem>();
            actionItem.PropertyName = "Status";
            // The item names the Status property and carries the integer value of Active as an
            // invariant-culture string.
            var enumValue = Convert.ToInt32(Enum.Parse(typeof(ManualActionStatus), ManualActionStatus.Active.ToString()), CultureInfo.InvariantCulture);
            actionItem.PropertyValue = enumValue.ToString(CultureInfo.InvariantCulture);

            // assign the action to the action item
            ((ITargetAction)action).TargetId = GetObjectID(objectKey);
            ((ITargetAction)action).TargetType = objectKey.ClassType.ToString();
            actionItem.ActionObject = action;
            actionItem.SourceType = typeof(ManualAction);
            actionItem.TargetID = GetObjectID(objectKey);
            actionItem.TargetType = objectKey.ClassType;

            // The item reaches the server only as part of the manual action's container.
            manualAction.Container.Add(actionItem);

            var result = connection.PersistObject(manualAction, null);
            if (result != null && result.Fault != null)
                throw new CrossFireException(result.Fault);
            
            return result.OperationResult as ObjectKey;
        }

        /// <summary>
        /// Returns the operator cached on ClientInfo. If none is cached, it asks the server's data
        /// service engine for the CoreOperator matching the session's Windows principal and caches
        /// the result on ClientInfo, so later calls skip the request. Returns null if the server
        /// finds no operator.
        /// </summary>
        public static CoreOperator GetCurrentOperator(ClientServerConnection connection)
        {
            CoreOperator currentOperator = connection.ClientInfo.Operator as CoreOperator;
            if (currentOperator == null)
            {
                currentOperator = connection.ServiceRequest("LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceEngine", "Find", new object[] { typeof(CoreOperator).FullName, "WindowsPrincipal=?", new object[] { connection.ClientInfo.WindowsPrincipal }, false }).Downcast<CoreOperator>();
                if (currentOperator != null)
                {
                    connection.ClientInfo.Operator = currentOperator;
                    connection.ClientInfo.OperatorName = currentOperator.Name;
                    // if this operator is also an IOperator, cache the ActivePrivileges to enable edit controls
                    if (currentOperator is LanneDex.CrossFire.Common.ObjectDefinitions.IOperator)
                    {
                        // Gives the operator the active application GUID before caching its
                        // privileges.
                        var appGuid = CallerContext.ActiveApplicationID;
                        ((LanneDex.CrossFire.Common.ObjectDefinitions.IOperator)currentOperator).CurrentClientApplicationGuid = appGuid;
                        ((LanneDex.CrossFire.Common.ObjectDefinitions.IOperator)currentOperator).CacheActivePrivileges();
                    }
                }
            }
            return currentOperator;
        }

        public static int GetObjectID(ObjectKey objectKey)
        {
            // int.Parse would throw "Input string was not in a correct format" on bad values,
            // so parse with TryParse and leave objectID at 0 if that fails
            int objectID = 0;
            object[] values = objectKey.Values;
            if (values != null && values.Length > 0 && values[0] != null)
                int.TryParse(values[0].ToString(), out objectID);
            // For example, a first key value of "17" gives 17, and a value of "abc", or a key with
            // no values, gives 0.
            return objectID;
        }

        /// <summary>
        /// Sets the action to CancellationPending and persists it; returns null when the key is not found.
        /// </summary>
        public static IManualAction CancelManualAction(ClientServerConnection connection, ObjectKey manualActionKey)
        {
            // We do not delete the manual action from the system, we move its status to cancellation pending and let the system do the cleaning up.
            var manualAction = connection.FindObject(manualActionKey).Downcast<IManualAction>();

            if (manualAction != null)
            {
                manualAction.Status = ManualActionStatus.CancellationPending;
                connection.PersistObject(manualAction, null);
            }

            return manualAction;
        }

        /// <summary>
        /// Builds the event key from the ID and starts an ActivateEvent manual action on it. Only
        /// the newest manual action key is kept, so a second call replaces the first key. Does
        /// nothing if the event does not exist.
        /// </summary>
        public void ActivateEvent(int objectID)
        {
            XFEvent neededEvent = (XFEvent)_clientHelper.GetObject(typeof(XFEvent), objectID);
            if (neededEvent != null)
            {
                var eventObjectKey = new ObjectKey(typeof(XFEvent), objectID);

                ActivateEvent eventAction = new ActivateEvent();
                manualActionObjectKey = ExecuteManualAction(ClientServerConnection.Instance, eventObjectKey, eventAction);
                _testMessages.Add(string.Format("Activated event {0} @ {1}", neededEvent.ObjectID, DateTime.Now.ToString(DateTimeFormat)));
            }
        }

        /// <summary>
        /// Acts on the key stored by the last ActivateEvent. When no key is stored it does nothing
        /// and logs nothing.
        /// </summary>
        public void DeactivateEvent(int objectID)
        {
            if (manualActionObjectKey != null)
            {
                CancelManualAction(ClientServerConnection.Instance, manualActionObjectKey);
                manualActionObjectKey = null;
                _testMessages.Add(string.Format("Deactivated event by cancelling the assoicated Manual Action @ {0}", DateTime.Now.ToString(DateTimeFormat)));
            }
        }

        /// <summary>
        /// Builds and sends a journal message through reflection, resolving the message type by
        /// name through TypeManager. If that type does not resolve, nothing is sent. obj must
        /// expose a Name property, because it supplies the primary object name.
        /// </summary>
        public void JournalStateChanged(DataServiceObject obj,
                                        int code,
                                        int messageCode)
        {
            Type journalMessageType = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.Journaling3"];
            if (journalMessageType != null)
            {
                // Creates the message through its parameterless constructor, whether that
                // constructor is public or not.
                object message = journalMessageType.InvokeMember(null, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.CreateInstance, null, null, null);

                message.GetType().InvokeMember("PartitionIDRule", BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty, null, message, new object[] { Enum.ToObject(TypeManager.Instance["LanneDex.CrossFire.Common.ObjectDefinitions.JournalPartitionRule"], 2) });

                message.GetType().InvokeMember("MessageType", BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty, null, message, new object[] { "ObjectChangedState" });
                // The UTC and local timestamps come from separate DateTime.Now reads, so they can
                // differ by a few ticks.
                message.GetType().InvokeMember("MessageUTC", BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty, null, message, new object[] { DateTime.Now.ToUniversalTime() });
                message.GetType().InvokeMember("MessageDateTime", BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty, null, message, new object[] { DateTime.Now });
                message.GetType().InvokeMember("ServerUTC", BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty, null, message, new object[] { DateTime.Now.ToUniversalTime() });
                message.GetType().InvokeMember("ServerDateTime", BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty, null, message, new object[] { DateTime.Now });
                message.GetType().InvokeMember("MessageLocaleOffset", BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty, null, message, new object[] { 240 });
                message.GetType().InvokeMember("PrimaryObject", BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty, null, message, new object[] { obj });
                message.GetType().InvokeMember("PrimaryObjectName", BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty, null, message, new object[] { obj.Property["Name"] });
                message.GetType().InvokeMember("AddMessageItem", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, message, new object[] { "MethodCode", "Event" });

                // add optional message
                if (messageCode != 0)
                {
                    // The number is converted to the message-code enum and its name is sent. If no
                    // member matches, ToString gives the number itself.
                    message.GetType().InvokeMember("AddMessageItem", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, message, new object[] { "Message", Enum.ToObject(TypeManager.Instance["LanneDex.CrossFire.Common.Shared.JournalLogStateChangeMessageCode"], messageCode).ToString() });
                }

                message.GetType().InvokeMember("ApplicationServer", BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty, null, message, new object[] { CoreEnvironment.MachineName });

                message.GetType().InvokeMember("AddObjectType", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, message, new object[] { "ObjectType", obj.GetType() });
                // Sends the state code both as its enum member name (or the bare number if no
                // member matches) and as the raw integer.
                message.GetType().InvokeMember("SetMessageCode", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, message, new object[] { "StateCode", Enum.ToObject(TypeManager.Instance["LanneDex.CrossFire.Common.Shared.JournalLogStateCode"], code).ToString(), code });


                // Nothing reaches the journal until Send is called, after all fields and items are
                // set.
                message.GetType().InvokeMember("Send", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, message, null);
            }
        }
        #endregion
    }
}
