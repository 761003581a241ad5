/*
 * Handles status-changed events for manual actions: it journals them and hands the targeted DSR,
 * reader or door to the change notifier for download. StatusChanged resolves the ManualAction from
 * the event's object key and then runs three steps in order. The first journals based on the
 * status transition, the second dispatches the event's panel actions (expanding group targets into
 * per-member actions), and the third sets active momentary actions to Error. _manualActionStatus
 * remembers the last tracked status per action key so a repeated status is dropped. Stop clears
 * that map and resets DSRs left in discovery. A fixed table of ManualActionJournalInfo entries
 * decides which action types are journaled and which count as momentary.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Common.SecurityObjects;

using LanneDex.NextGen.Server.GalveLio.Properties;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class StatusChangedSubscriber : Subscriber
    {
        private readonly List<ManualActionJournalInfo> _manualActionJournalInfo;
        /// <summary>
        /// Caches group type names resolved by GetIntegrationTargetType. Failed resolutions are not
        /// cached, so they are searched again on every event.
        /// </summary>
        private readonly ConcurrentDictionary<string, Type> _groupTypeAndObjectTypeMapping = new ConcurrentDictionary<string, Type>();
        /// <summary>
        /// Last status seen per manual action key. Momentary actions are never added, and entries
        /// are removed when an action goes Inactive or Deleting.
        /// </summary>
        private readonly ConcurrentDictionary<ObjectKey, ManualActionStatus> _manualActionStatus;
        private readonly IChangeNotifier _changeNotifier;

        public StatusChangedSubscriber(IChangeNotifier changeNotifier)
        {
            _changeNotifier = changeNotifier;
            _manualActionStatus = new ConcurrentDictionary<ObjectKey, ManualActionStatus>();
            // Each entry ties an action type's full name to a journal action code and an
            // IsMomentaryAction flag, and may carry a BuildCustomJournal delegate. An action type
            // missing from this list is never journaled and never treated as momentary.
            _manualActionJournalInfo = new List<ManualActionJournalInfo>
            {
                new ManualActionJournalInfo(typeof(DiscoverReaderAction).FullName, CrossFireJournalLogActionCode.DiscoverReaderCommandManualAction, true, JournalingFactory.ManualActionDiscoverReaders),
                new ManualActionJournalInfo(typeof(ConfirmReaderAction).FullName, CrossFireJournalLogActionCode.ConfirmReaderCommandManualAction, true, JournalingFactory.ManualActionConfirmReader),
                new ManualActionJournalInfo("LanneDex.NextGen.Common.Actions.LockDoor", CrossFireJournalLogActionCode.Lock, false),
                new ManualActionJournalInfo("LanneDex.NextGen.Common.Actions.UnLockDoor", CrossFireJournalLogActionCode.Unlock, false),
                new ManualActionJournalInfo("LanneDex.NextGen.Common.Actions.MomentaryUnLockDoor", CrossFireJournalLogActionCode.MomentaryUnlock, true, JournalingFactory.ManualActionMomentaryUnlock),
                new ManualActionJournalInfo(typeof(ReloadAccessPointConfigurationDataAction).FullName, CrossFireJournalLogActionCode.ReloadAccessPointConfigurationDataCommandManualAction, true, JournalingFactory.ManualActionReloadAccessPointConfigurationData),
                new ManualActionJournalInfo(typeof(ReloadAccessPointProvisioningDataAction).FullName, CrossFireJournalLogActionCode.ReloadAccessPointProvisioningDataCommandManualAction, true, JournalingFactory.ManualActionReloadAccessPointProvisioningData),
                new ManualActionJournalInfo(typeof(AssaAbloyDSRDownloadAction).FullName, CrossFireJournalLogActionCode.DSRDownloadCommandManualAction, true, JournalingFactory.ManualActionDsrDownload),
            };
        }

        public void Stop()
        {
            _manualActionStatus.Clear();
            // Make sure we revert the state of the DSR if it was in the middle of discovering readers.
            // We might not receive the manual action 'COMPLETE', 'MARKEDFOR_COMPLETE' or 'ABORT' if the server were to crash.
            foreach (DoorServiceRouter item in CacheManager.Dsr.GetAll())
            {
                // Resetting to Unknown only rewrites the DSR object; UpdateDsrDiscoveryStatus
                // skips the journal for Unknown.
                if (item.DiscoveryStatus == DiscoverReaderStates.Pending || item.DiscoveryStatus == DiscoverReaderStates.InProgress)
                {
                    UpdateDsrDiscoveryStatus(item, DiscoverReaderStates.Unknown, string.Empty);
                }
            }
        }

        public override Type ObjectType
        {
            get { return null; }
        }

        public override bool SubscribeToCreatedEvent
        {
            get { return false; }
        }

        public override bool SubscribeToChangedEvent
        {
            get { return false; }
        }

        public override bool SubscribeToDeletedEvent
        {
            get { return false; }
        }

        /// <summary>
        /// Only status-changed events reach this subscriber; created, changed and deleted events
        /// are turned off, and ObjectType is null.
        /// </summary>
        public override bool SubscribeToStatusChangedEvent
        {
            get { return true; }
        }

        public override void StatusChanged(object obj, StatusChangedEventArgs e)
        {
            ObjectKey objectKey = obj as ObjectKey;
            ManualAction manualAction = null;
            // Only keys whose ClassType is ManualAction are looked up. For any other object,
            // manualAction stays null: the journaling and momentary steps then return at once, but
            // ProcessManualAction still dispatches the event's panel actions.
            if (objectKey?.ClassType == typeof(ManualAction))
            {
                manualAction = ClientServerConnection.Instance.FindObject(objectKey, true) as ManualAction;
            }

            // Order matters: journaling checks WillManualActionBeProcess against the DSR's current
            // discovery state before ProcessManualAction can mark that DSR Pending. Swapping the
            // calls would stop a first DiscoverReader action from being journaled.
            ProcessJournalManualAction(manualAction, e);
            ProcessManualAction(manualAction, e);
            UpdateActiveMomentaryManualActionStatus(manualAction, e);
        }

        private void ProcessJournalManualAction(ManualAction manualAction, StatusChangedEventArgs e)
        {
            if (manualAction == null)
            {
                return;
            }

            // Prefers the event's ManualActionActionItem value and otherwise takes the first
            // ActionConfigInfo among the panel actions. It may still be null, and later steps
            // handle that.
            ActionConfigInfo actionConfigInfo = e.ManualActionActionItem.Value as ActionConfigInfo ?? e.GetPanelActions().Values.OfType<ActionConfigInfo>().FirstOrDefault();
            // NOTE: The event server sets manual actions with the Momentary value to ManualComplete when it sends a journal to the cluster manager in - CppEventServer\RuleProcessingSubscriber.cpp
            // the StatusChanged function, and sets it back to ManualActive when it receives the journal back. We will probably never receive the ManualComplete event.
            bool isMomentaryAction = IsMomentaryAction(actionConfigInfo?.ActionTypeName);
            ObjectKey manualActionKey = manualAction.ObjectKey;
            ManualActionStatus newStatus = manualAction.Status;
            // Error statuses, which this class itself sets on failures, are neither journaled nor
            // tracked.
            if (newStatus == ManualActionStatus.Error)
            {
                return;
            }
            
            // When the key is missing, previousStatus holds default(ManualActionStatus). Recording
            // newStatus here does not change that local, so the comparison below still sees the
            // default on this first event.
            if (!_manualActionStatus.TryGetValue(manualActionKey, out ManualActionStatus previousStatus) && 
                newStatus != ManualActionStatus.Inactive && 
                newStatus != ManualActionStatus.Deleting && 
                !isMomentaryAction)
            {
                // Is already being processed. Happens when processing left over manual actions after the service restarts.
                _manualActionStatus[manualActionKey] = newStatus;
            }

            // A repeat of the tracked status stops here, so the same transition is not journaled
            // twice.
            if (previousStatus == newStatus)
            {
                return;
            }

            if (newStatus == ManualActionStatus.Active)
            {
                // Journal manual action.
                SendJournalManualAction(manualAction, actionConfigInfo);
            }
            else if (newStatus == ManualActionStatus.Inactive || newStatus == ManualActionStatus.Deleting)
            {
                // Removing the key lets a later event for the same action key start with no
                // tracked status.
                _manualActionStatus.TryRemove(manualActionKey, out _);

                // Journal manual action.
                SendJournalManualAction(manualAction, actionConfigInfo);

                // Update status in database or journal error if the target type is invalid.
                if (actionConfigInfo == null)
                {
                    // Falls back to the managed panel actions to learn the target type. A missing
                    // or non-Group target ends with the action set to Error, while a Group target
                    // leaves its status untouched.
                    ActionConfigInfo managedActionConfigInfo = e.GetManagedPanelActions().Values.OfType<ActionConfigInfo>().FirstOrDefault();
                    if (managedActionConfigInfo == null)
                    {
                        // We should never receive this because ProcessManualAction only gets called if we have panel actions
                        UpdateManualActionStatus(manualAction, ManualActionStatus.Error, $"'{manualAction.ActionType}'");

                    }
                    else if (managedActionConfigInfo.TargetKey?.ClassType != typeof(Group))
                    {
                        UpdateManualActionStatus(manualAction, ManualActionStatus.Error, $"'{managedActionConfigInfo.ActionTypeName}', '{managedActionConfigInfo.TargetKey?.ClassType?.Name}'");
                    }
                }
                else if (actionConfigInfo.TargetKey?.ClassType != typeof(Group))
                {
                    UpdateManualActionStatus(manualAction, ManualActionStatus.Error, $"'{actionConfigInfo.ActionTypeName}', '{manualAction.TargetType}', '{manualAction.TargetName}'");
                }
            }
            else
            {
                // Momentary actions are never stored, so each of their events compares against the
                // default status.
                if (!isMomentaryAction)
                {
                    _manualActionStatus[manualActionKey] = newStatus;
                }

                // Journaling of the Pending and Active state of manual actions will be done when the Clearance/Authorization changes are applied to the db.
                if (previousStatus != ManualActionStatus.Active)
                {
                    // Reached only when the previous status was not Active. With no single action,
                    // every panel action is journaled without the WillManualActionBeProcess check.
                    if (actionConfigInfo != null)
                    {
                        if (WillManualActionBeProcess(actionConfigInfo))
                        {
                            SendJournalManualAction(manualAction, actionConfigInfo);
                        }
                    }
                    else
                    {
                        foreach (ActionConfigInfo info in e.GetPanelActions().Values)
                        {
                            SendJournalManualAction(manualAction, info);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns false in four cases: a DiscoverReader on a DSR already Pending or InProgress, a
        /// reader missing from the cache, a ConfirmReader on a reader that is already confirmed,
        /// and a reload action on an unconfirmed reader. Anything else returns true, including a
        /// DSR missing from the cache.
        /// </summary>
        private bool WillManualActionBeProcess(ActionConfigInfo actionConfigInfo)
        {
            if (actionConfigInfo.TargetKey.ClassType == typeof(DoorServiceRouter) && actionConfigInfo.ActionTypeName == typeof(DiscoverReaderAction).FullName)
            {
                DoorServiceRouter dsr = CacheManager.Dsr.Get(actionConfigInfo.TargetKey);
                if (dsr != null)
                {
                    if (dsr.DiscoveryStatus == DiscoverReaderStates.Pending || dsr.DiscoveryStatus == DiscoverReaderStates.InProgress)
                    {
                        // We cannot discover readers on the DSR at this time. We will wait for the current discovery to finish before discovering readers.
                        return false;
                    }
                }
            }

            if (actionConfigInfo.TargetKey.ClassType == typeof(AssaAbloyReader))
            {
                AssaAbloyReader reader = CacheManager.Reader.Get(actionConfigInfo.TargetKey);
                if (reader == null)
                {
                    return false;
                }

                if (actionConfigInfo.ActionTypeName == typeof(ConfirmReaderAction).FullName && reader.Confirmed)
                {
                    return false;
                }

                if (actionConfigInfo.ActionTypeName == typeof(ReloadAccessPointConfigurationDataAction).FullName ||
                    actionConfigInfo.ActionTypeName == typeof(ReloadAccessPointProvisioningDataAction).FullName)
                {
                    if (!reader.Confirmed)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Managed panel actions are used only when the panel actions exist but are empty and the
        /// flags equal exactly ManualOverride. A null panel-action collection ends processing
        /// without that fallback.
        /// </summary>
        private void ProcessManualAction(ManualAction manualAction, StatusChangedEventArgs e)
        {
            ICollection actions = e.GetPanelActions()?.Values;
            if (actions != null && actions.Count == 0 && e.StatusChangeFlags == StatusChangeFlags.ManualOverride)
            {
                actions = e.GetManagedPanelActions()?.Values;
            }

            if (actions == null)
            {
                return;
            }

            foreach (object obj in actions)
            {
                // Entries that are not ActionConfigInfo are skipped.
                if (!(obj is ActionConfigInfo actionConfigInfo))
                {
                    continue;
                }

                if (Loggers.Driver.IsDebug)
                {
                    Loggers.Driver.Debug($"Received manual action '{actionConfigInfo.ActionTypeName}'");
                }

                // Group targets are expanded into one action per member; every other target is
                // dispatched by its class type.
                if (actionConfigInfo.TargetKey.ClassType == typeof(Group))
                {
                    ProcessGroupAction(actionConfigInfo, e);
                }
                else
                {
                    ProcessIndividualAction(actionConfigInfo, e);
                }
            }
        }

        /// <summary>
        /// Any momentary panel action on a manual action whose status is Active makes this method
        /// set that manual action to Error.
        /// </summary>
        private void UpdateActiveMomentaryManualActionStatus(ManualAction manualAction, StatusChangedEventArgs e)
        {
            if (manualAction == null)
            {
                return;
            }

            ICollection actions = e.GetPanelActions()?.Values;
            if (actions != null)
            {
                foreach (object obj in actions)
                {
                    if (!(obj is ActionConfigInfo actionConfigInfo))
                    {
                        continue;
                    }

                    if (IsMomentaryAction(actionConfigInfo.ActionTypeName) && manualAction.Status == ManualActionStatus.Active)
                    {
                        UpdateManualActionStatus(manualAction, ManualActionStatus.Error, $"'{actionConfigInfo.ActionTypeName}', '{manualAction.TargetType}', '{manualAction.TargetName}'");
                    }
                }
            }
        }

        private void ProcessGroupAction(ActionConfigInfo actionConfigInfo, StatusChangedEventArgs e)
        {
            // The group type name comes from the target key's "GroupType" tag. A missing tag, a
            // non-Group target or an unresolvable type ends processing silently.
            string groupTypeStr = actionConfigInfo?.TargetKey?.Tag["GroupType"]?.ToString();
            if (actionConfigInfo?.TargetKey?.ClassType != typeof(Group) || string.IsNullOrEmpty(groupTypeStr))
            {
                return;
            }

            Type integrationTargetType = GetIntegrationTargetType(groupTypeStr);
            if (integrationTargetType == null)
            {
                return;
            }

            // Only created panel actions are expanded. A null or empty map means there is nothing
            // to dispatch for the group.
            Hashtable actionsMap = e.GetCreatedPanelActions();
            if (actionsMap == null || actionsMap.Count < 1)
            {
                return;
            }

            foreach (DictionaryEntry actionHolder in actionsMap)
            {
                // Each map key must be an int object id of a member (the cast throws otherwise),
                // and it becomes the target key under the resolved type. The entry's value is
                // passed on as a string, while priority, schedule, property and code are copied
                // from the group action.
                ActionConfigInfo newActionConfigInfo = new ActionConfigInfo(new ObjectKey(integrationTargetType, (int)actionHolder.Key), actionConfigInfo.Priority, actionConfigInfo.ScheduleID, actionHolder.Value.ToString(), actionConfigInfo.TargetProperty, actionConfigInfo.ActionCode, actionConfigInfo.ActionType.ToString());
                ProcessIndividualAction(newActionConfigInfo, e);
            }
        }

        /// <summary>
        /// Targets of any other class type are ignored.
        /// </summary>
        private void ProcessIndividualAction(ActionConfigInfo actionConfigInfo, StatusChangedEventArgs e)
        {
            if (actionConfigInfo.TargetKey.ClassType == typeof(DoorServiceRouter))
            {
                ProcessDSRManualAction(actionConfigInfo, e);
            }
            else if (actionConfigInfo.TargetKey.ClassType == typeof(AssaAbloyReader))
            {
                ProcessReaderManualAction(actionConfigInfo, e);
            }
            else if (actionConfigInfo.TargetKey.ClassType == typeof(AssaAbloyDoor))
            {
                ProcessDoorManualAction(actionConfigInfo, e);
            }
        }

        private void ProcessDoorManualAction(ActionConfigInfo actionConfigInfo, StatusChangedEventArgs e)
        {
            // Both the door and its controlling DSR must be in the cache; otherwise the action is
            // logged at Info and dropped.
            AssaAbloyDoor door = CacheManager.Door.Get(actionConfigInfo.TargetKey);
            if (door == null)
            {
                Loggers.Driver.Info($"Could not find Door '{actionConfigInfo.TargetKey}'", false);
                return;
            }

            DoorServiceRouter dsr = CacheManager.Dsr.Get(door.ControllerObjectKey);
            if (dsr == null)
            {
                Loggers.Driver.Info($"Could not find DSR for door '{actionConfigInfo.TargetKey}'", false);
                return;
            }

            _changeNotifier.OnDownloadRequiredChange(dsr, door, e, actionConfigInfo);
        }

        private void ProcessReaderManualAction(ActionConfigInfo actionConfigInfo, StatusChangedEventArgs e)
        {
            // Reader manual action
            AssaAbloyReader reader = CacheManager.Reader.Get(actionConfigInfo.TargetKey);
            if (reader == null)
            {
                Loggers.Driver.Info($"Could not find Reader '{actionConfigInfo.TargetKey}'", false);
                return;
            }

            // These two checks match WillManualActionBeProcess: a confirm is dropped for a
            // confirmed reader, and a reload is dropped for an unconfirmed one.
            if (actionConfigInfo.ActionTypeName == typeof(ConfirmReaderAction).FullName && reader.Confirmed)
            {
                return;
            }

            if (actionConfigInfo.ActionTypeName == typeof(ReloadAccessPointConfigurationDataAction).FullName ||
                actionConfigInfo.ActionTypeName == typeof(ReloadAccessPointProvisioningDataAction).FullName)
            {
                if (!reader.Confirmed)
                {
                    return;
                }
            }

            // The reader's controller key finds the DSR that receives the download request.
            DoorServiceRouter dsr = CacheManager.Dsr.Get(reader.ControllerObjectKey);
            if (dsr == null)
            {
                Loggers.Driver.Info($"Could not find DSR for reader '{actionConfigInfo.TargetKey}'", false);
                return;
            }

            _changeNotifier.OnDownloadRequiredChange(dsr, reader, e, actionConfigInfo);
        }

        private void ProcessDSRManualAction(ActionConfigInfo actionConfigInfo, StatusChangedEventArgs e)
        {
            // Discover Reader or DSR Download manual action
            DoorServiceRouter dsr = CacheManager.Dsr.Get(actionConfigInfo.TargetKey);
            if (dsr == null)
            {
                Loggers.Driver.Info($"Could not find DSR '{actionConfigInfo.TargetKey}'", false);
                return;
            }

            // The DSR is marked Pending only if discovery is not already under way. The action is
            // still handed to the notifier either way.
            if (actionConfigInfo.ActionTypeName == typeof(DiscoverReaderAction).FullName && dsr.DiscoveryStatus != DiscoverReaderStates.Pending && dsr.DiscoveryStatus != DiscoverReaderStates.InProgress)
            {
                UpdateDsrDiscoveryStatus(dsr, DiscoverReaderStates.Pending, Resources.DSRDiscoverReaderPending);
            }

            if (actionConfigInfo.ActionTypeName == typeof(AssaAbloyDSRDownloadAction).FullName)
            {
                // A DSR download marks the DSR as resyncing before it is handed to the notifier.
                CacheManager.Dsr.SetResyncStatus(dsr.GUID, ResyncStatus.Resyncing);
            }

            // The DSR is passed as both the controller and the target of the download.
            _changeNotifier.OnDownloadRequiredChange(dsr, dsr, e, actionConfigInfo);
        }

        /// <summary>
        /// Sets the new state and a UTC timestamp on the DSR object, then writes just those two
        /// properties through UpdateObject. A state-change journal carrying resourceString follows
        /// for every state except Unknown.
        /// </summary>
        private void UpdateDsrDiscoveryStatus(DoorServiceRouter dsr, DiscoverReaderStates discoverReaderState, string resourceString)
        {
            dsr.DiscoveryStatus = discoverReaderState;
            dsr.LastDiscoveryStatusUpdatedDateTime = DateTime.UtcNow;
            ClientServerConnection.Instance.UpdateObject(dsr.ObjectKey, new[] { nameof(dsr.DiscoveryStatus), nameof(dsr.LastDiscoveryStatusUpdatedDateTime) }, new object[] { dsr.DiscoveryStatus, dsr.LastDiscoveryStatusUpdatedDateTime });

            if (discoverReaderState == DiscoverReaderStates.Unknown)
            {
                // We are only interested in Queued and Ready status
                return;
            }

            JournalingFactory.SendObjectChangedStateJournalMessage(dsr, JournalLogStateCode.ChangedObject, (int)dsr.MonitorState, DateTimeOffset.Now, resourceString);
        }

        /// <summary>
        /// Resolves a group type name in three steps. It first checks the cache, then asks for a
        /// type with that exact full name in the assembly holding AssaAbloyDoor. Failing that, it
        /// finds any known type with that name and takes the first type derived from it that lives
        /// in that assembly. Only successful resolutions are cached.
        /// </summary>
        private Type GetIntegrationTargetType(string groupTypeStr)
        {
            if (!_groupTypeAndObjectTypeMapping.TryGetValue(groupTypeStr, out Type type))
            {
                type = typeof(AssaAbloyDoor).Assembly.GetType(groupTypeStr);
                if (type != null)
                {
                    _groupTypeAndObjectTypeMapping[groupTypeStr] = type;
                }
            }

            if (type != null)
            {
                return type;
            }

            Type objectType = TypeManager.Instance.GetTypes().FirstOrDefault(x => x.FullName == groupTypeStr);
            if (objectType == null)
            {
                return null;
            }

            type = TypeManager.Instance.FindTypesByBase(objectType)?.FirstOrDefault(x => x.Assembly.Equals(typeof(AssaAbloyDoor).Assembly));
            if (type != null)
            {
                _groupTypeAndObjectTypeMapping[groupTypeStr] = type;
            }

            return type;
        }

        /// <summary>
        /// Takes the flag of the first table entry whose type name matches. A null, empty or
        /// unlisted name counts as not momentary.
        /// </summary>
        private bool IsMomentaryAction(string actionName)
        {
            if (string.IsNullOrEmpty(actionName))
            {
                return false;
            }

            foreach (ManualActionJournalInfo info in _manualActionJournalInfo)
            {
                if (info.ActionTypeName == actionName)
                {
                    return info.IsMomentaryAction;
                }
            }

            return false;
        }

        /// <summary>
        /// Writes only the Status property; a null manual action is ignored.
        /// </summary>
        private void UpdateManualActionStatus(ManualAction manualAction, ManualActionStatus manualActionStatus, string logInfo)
        {
            if (manualAction == null)
            {
                return;
            }

            ClientServerConnection.Instance.UpdateObject(manualAction.ObjectKey, new[] { nameof(manualAction.Status) }, new object[] { manualActionStatus });

            if (Loggers.Driver.IsDebug)
            {
                Loggers.Driver.Debug($"Updated manual action ({logInfo}) status from '{manualAction.Status}' to '{manualActionStatus}'.");
            }
        }

        /// <summary>
        /// A null argument returns the whole table. Otherwise the table is filtered by
        /// ActionType.FullName, so usually one entry matches, or none for unlisted types.
        /// </summary>
        private List<ManualActionJournalInfo> GetManualActionJournalInfo(ActionConfigInfo actionConfigInfo)
        {
            if (actionConfigInfo == null)
            {
                return _manualActionJournalInfo;
            }

            return _manualActionJournalInfo.Where(x => x.ActionTypeName == actionConfigInfo.ActionType.FullName).ToList();
        }

        private void SendJournalManualAction(ManualAction manualAction, ActionConfigInfo actionConfigInfo)
        {
            if (actionConfigInfo == null)
            {
                return;
            }

            List<ManualActionJournalInfo> journalInfoGroup = GetManualActionJournalInfo(actionConfigInfo);
            foreach (ManualActionJournalInfo journalInfo in journalInfoGroup)
            {
                // The target is looked up in the door cache, then the reader cache, then the DSR
                // cache, and the first hit wins.
                DataServiceObject target = CacheManager.Door.Get(actionConfigInfo.TargetKey);
                if (target == null)
                {
                    target = CacheManager.Reader.Get(actionConfigInfo.TargetKey);
                    if (target == null)
                    {
                        target = CacheManager.Dsr.Get(actionConfigInfo.TargetKey);
                    }
                }

                // A target unknown to all three caches produces no journal.
                if (target == null || !FilterJournalManualActions(manualAction, target, journalInfo))
                {
                    continue;
                }

                // A custom builder's journal is sent through SendJournal; other entries go through
                // the generic manual-action journal.
                if (journalInfo.BuildCustomJournal != null)
                {
                    JournalingFactory.SendJournal(journalInfo.BuildCustomJournal(manualAction, target), true);
                }
                else
                {
                    JournalingFactory.JournalManualAction(manualAction, target, journalInfo);
                }
            }
        }

        private bool FilterJournalManualActions(ManualAction manualAction, DataServiceObject target, ManualActionJournalInfo journalInfo)
        {
            return true;
        }
    }
}
