/*
 * Holds the client-side view of one event as a bag of named, change-tracked property values and
 * derives from them whether the event is active and what the current operator may do with it. Both
 * keyed constructors first run the default constructor, then fill values through CopyFromObjectKey
 * or CopyFromObject. The event-object constructor then calls UpdateState, which recomputes
 * EventState, the Deleted flag and LastModifiedTick from the monitor, acknowledge, armed and
 * annunciate values. The cause-count setters and ClearImageCache also bump LastModifiedTick.
 * Permission checks pass a shared static event component's type name to the current operator's
 * CanDo, and StateImage locks that same component while building images it caches per EventState
 * value.
 */
using System;
using System.Collections.Generic;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Objects;
using System.Drawing;
using LanneDex.CrossFire.Client.ClientComponents.Event;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;

namespace LanneDex.CrossFire.Client.ClientComponents.EventViewer
{
    internal class XFEventInfo : SimplePropertyBag
    {
        #region Public properties indexer
        /// <summary>
        /// Each accessor reads the bag entry whose string key equals the property name, so renaming
        /// a property without its key string splits it from stored data; IsNull, IsModified and
        /// Value come from the returned wrapper.
        /// </summary>
        public IPropertyValue<ObjectKey> ObjectKey { get { return GetValue<ObjectKey>("ObjectKey"); } }
        public IPropertyValue<String> Name { get { return GetValue<String>("Name"); } }
        public IPropertyValue<Int32> PartitionID { get { return GetValue<Int32>("PartitionID"); } }
        public IPropertyValue<bool> Enabled { get { return GetValue<bool>("Enabled"); } }
        public IPropertyValue<bool> RequireAck { get { return GetValue<bool>("RequireAck"); } }
        public IPropertyValue<bool> AllowAckWhileActive { get { return GetValue<bool>("AllowAckWhileActive"); } }
        public IPropertyValue<bool> NeedMsgLog { get { return GetValue<bool>("NeedMsgLog"); } }
        public IPropertyValue<bool> AckAlwaysClears { get { return GetValue<bool>("AckAlwaysClears"); } }
        public IPropertyValue<bool> EventBreakthrough { get { return GetValue<bool>("EventBreakthrough"); } }
        public IPropertyValue<AcknowledgedStatus> Acknowledged { get { return GetValue<AcknowledgedStatus>("Acknowledged"); } }
        public IPropertyValue<bool> Annunciate { get { return GetValue<bool>("Annunciate"); } }
        public IPropertyValue<EventStateCode> ArmedStatus { get { return GetValue<EventStateCode>("ArmedStatus"); } }
        public IPropertyValue<EventStateCode> ActiveStatus { get { return GetValue<EventStateCode>("ActiveStatus"); } }
        public IPropertyValue<EventMonitorState> MonitorState { get { return GetValue<EventMonitorState>("MonitorState"); } }
        public IPropertyValue<DateTime> LastActiveCauseOn { get { return GetValue<DateTime>("LastActiveCauseOn"); } }
        public IPropertyValue<String> ActivateText { get { return GetValue<String>("ActivateText"); } }
        public IPropertyValue<Int32> Priority { get { return GetValue<Int32>("Priority"); } }
        public IPropertyValue<Int32> AcknowledgerID { get { return GetValue<Int32>("AcknowledgerID"); } }
        public IPropertyValue<Int32> EventState { get { return GetValue<Int32>("EventState"); } }
        public IPropertyValue<Int32> ActiveCauses { get { return GetValue<Int32>("ActiveCauses"); } }
        public IPropertyValue<bool> Deleted { get { return GetValue<bool>("Deleted"); } }

        public IPropertyValue<bool> RequireClear { get { return GetValue<bool>("RequireClear"); } }
        public IPropertyValue<bool> AllowClearWhileActive { get { return GetValue<bool>("AllowClearWhileActive"); } }
        public IPropertyValue<bool> MessageRequiredWhenCleared { get { return GetValue<bool>("MessageRequiredWhenCleared"); } }
        public IPropertyValue<bool> AckOperatorCannotClear { get { return GetValue<bool>("AckOperatorCannotClear"); } }
        public IPropertyValue<bool> RemainSilent { get { return GetValue<bool>("RemainSilent"); } }

        public IPropertyValue<Int32> ClearerID { get { return GetValue<Int32>("ClearerID"); } }
        public IPropertyValue<Int32> TimeZoneID { get { return GetValue<Int32>("TimeZoneID"); } }
        public IPropertyValue<bool> IsMonitoringActive { get { return GetValue<bool>("IsMonitoringActive"); } }
        #endregion

        #region Public properties
        public bool IsInitialized { get; private set; }
        public bool IsCauseListCountAccurate { get; private set; }
        public bool New { get; private set; }
        public Int64 LastModifiedTick { get; private set; }
        /// <summary>
        /// Returns the first element of the object key's values cast to int, or 0 when the key is
        /// null, as it is after the default constructor.
        /// </summary>
        public Int32 ObjectID
        {
            get
            {
                int ret = 0;
                if (!ObjectKey.IsNull)
                {
                    ret = (int)ObjectKey.Value.Values[0];
                }
                return ret;
            }
        }
        #endregion

        /// <summary>
        /// Static, so all instances share one component; its DataObjectKeys list is reset on each
        /// StateImage build, which is why that build locks on it.
        /// </summary>
        private static LanneDex.CrossFire.Client.Core.IClientComponent _eventComponent = new LanneDex.CrossFire.Client.ClientComponents.Event.EventClientComponent();
        /// <summary>
        /// Per-instance cache from an EventState value to its image; emptied only by
        /// ClearImageCache.
        /// </summary>
        private Dictionary<Int32, Image> _images = new Dictionary<int, Image>();
        /// <summary>
        /// Cause timestamps at or before this date, including DateTime.MinValue, are ignored by the
        /// SetCauseListCount overloads.
        /// </summary>
        private static DateTime minSQLDate = new DateTime(1971, 1, 1);

        /// <summary>
        /// Integer fields start at -1 and status enums at Unknown; ObjectKey starts null, so
        /// ObjectID returns 0 until a key is set.
        /// </summary>
        public XFEventInfo()
        {
            ObjectKey.Value = null;
            PartitionID.Value = 1;
            Name.Value = "";
            Enabled.Value = false;
            RequireAck.Value = false;
            AllowAckWhileActive.Value = false;
            NeedMsgLog.Value = false;
            AckAlwaysClears.Value = false;
            EventBreakthrough.Value = false;
            Acknowledged.Value = AcknowledgedStatus.Unknown;
            Annunciate.Value = false;
            ArmedStatus.Value = EventStateCode.Unknown;
            ActiveStatus.Value = EventStateCode.Unknown;
            MonitorState.Value = EventMonitorState.Unknown;
            LastActiveCauseOn.Value = DateTime.Now;
            ActivateText.Value = "";
            Priority.Value = -1;
            AcknowledgerID.Value = -1;
            EventState.Value = -1;
            ActiveCauses.Value = -1;
            Deleted.Value = false;
            // Marks the defaults above as the unmodified baseline; the clear-related defaults
            // below are assigned after this call.
            Data.AcceptChanges();

            RequireClear.Value = false;
            AllowClearWhileActive.Value = false;
            MessageRequiredWhenCleared.Value = false;
            AckOperatorCannotClear.Value = false;
            RemainSilent.Value = false;
            ClearerID.Value = -1;
            IsMonitoringActive.Value = false;
        }

        /// <summary>
        /// PartitionID is taken from the key after the copy, so it overrides any partition the copy
        /// set; the instance stays uninitialized and New.
        /// </summary>
        public XFEventInfo(ObjectKey eventKey)
            : this()
        {
            ObjectKey.Value = eventKey;
            New = true;
            IsInitialized = false;
            CopyFromObjectKey(eventKey);
            PartitionID.Value = eventKey.ExtractPartitionIdForSync();
        }

        /// <summary>
        /// Asks the application server client which server handles the partition and returns its
        /// machine name.
        /// </summary>
        private string GetAppServerName(int partID)
        {
            var sv = ApplicationServerClient.Instance.FindResponsibleApplicationServer(partID);
            return sv.MachineName;
        }

        #region Public methods
        /// <summary>
        /// Starts with zero active causes marked inaccurate, then accepts changes so that
        /// UpdateState's IsModified tests see only values changed after that point.
        /// </summary>
        public XFEventInfo(XFEvent eventObj)
            : this()
        {
            CopyFromObject(eventObj);
            SetCauseListCount(0, DateTime.Now, false);
            // Calls the bag's AcceptChanges directly rather than the override, so New is not reset
            // here; it is set explicitly on the next line anyway.
            Data.AcceptChanges();
            New = true;
            IsInitialized = true;
            PartitionID.Value = eventObj.PartitionID;
            UpdateState();
        }

        /// <summary>
        /// After the base accepts pending changes, the instance is no longer treated as New.
        /// </summary>
        public override void AcceptChanges()
        {
            base.AcceptChanges();
            New = false;
        }

        /// <summary>
        /// Leaves LastActiveCauseOn untouched; only the count, its accuracy flag and the tick
        /// change.
        /// </summary>
        public void SetCauseListCount(Int32 count, bool isAccurate)
        {
            ActiveCauses.Value = count;
            IsCauseListCountAccurate = isAccurate;
            LastModifiedTick = DateTime.Now.Ticks;
        }

        public void SetCauseListCount(Int32 count, DateTime lastActiveCauseOn, bool isAccurate)
        {
            ActiveCauses.Value = count;
            IsCauseListCountAccurate = isAccurate;
            LastModifiedTick = DateTime.Now.Ticks;
            // A timestamp is applied only when later than 1971-01-01, and is converted to local
            // time; passing DateTime.MinValue, as the event constructor's DateTime.Now path never
            // does, keeps the previous value.
            if (lastActiveCauseOn != System.DateTime.MinValue && lastActiveCauseOn > minSQLDate)
            {
                LastActiveCauseOn.Value = lastActiveCauseOn.ToLocalTime();
            }
        }

        public void SetCauseListCount(CauseListCountItem countInfo)
        {
            // A null item changes nothing, not even the tick.
            if (countInfo != null)
            {
                // Stores one less than the item's count: a Count of 3 gives ActiveCauses 2. The
                // timestamp below is stored without local-time conversion, and the count is always
                // marked accurate.
                ActiveCauses.Value = countInfo.Count - 1;

                if (countInfo.LastActivated != System.DateTime.MinValue && countInfo.LastActivated > minSQLDate)
                {
                    LastActiveCauseOn.Value = countInfo.LastActivated;
                }
                IsCauseListCountAccurate = true;
                LastModifiedTick = DateTime.Now.Ticks;
            }
        }

        public void ClearImageCache()
        {
            // After emptying the cache, Name is set to empty and back, so it ends with its
            // original value but has been assigned twice.
            _images.Clear();
            string tname = Name.Value;
            Name.Value = "";
            Name.Value = tname;

            LastModifiedTick = DateTime.Now.Ticks;
        }
        #endregion

        #region Business methods
        /// <summary>
        /// Requires the event to be monitoring-active or Armed, then requires ActiveStatus to be
        /// one of the four active codes. Example: Armed with ActiveAndSilenced gives true; Disarmed
        /// without active monitoring gives false whatever ActiveStatus is.
        /// </summary>
        public bool isActive()
        {
            bool ret = false;
            if (IsMonitoringActive.Value)
            {
                ret = true;
            }
            else
            {
                ret = ArmedStatus.Value == EventStateCode.Armed;
            }

            if (ret)
            {
                switch (ActiveStatus.Value)
                {
                    case EventStateCode.Active:
                    case EventStateCode.ActiveSendSilence:
                    case EventStateCode.ActiveAndSilenced:
                    case EventStateCode.ActiveAndRemainSilent:
                        ret = true;
                        break;
                    default:
                        ret = false;
                        break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Each permission check asks CanDo with the shared component's type name, a named executor
        /// or menu ID, and this event's key.
        /// </summary>
        public bool IsSilenceAllowed()
        {
            return ClientComponentsManager.TheCurrentOperator.CanDo(_eventComponent.GetType().FullName, "LanneDex.CrossFire.Client.ClientComponents.Event.EventSilenceExecutor", ObjectKey.Value);
        }

        public bool IsAckAllowed()
        {
            return ClientComponentsManager.TheCurrentOperator.CanDo(_eventComponent.GetType().FullName, "LanneDex.CrossFire.Client.ClientComponents.Event.AckEvent", ObjectKey.Value);
        }
        public bool IsAckNeeded()
        {
            // Needs RequireAck, no deletion, no prior ack, auto-ack or clear, ActiveStatus exactly
            // Active rather than a silenced variant, and either acks allowed while active or zero
            // active causes. Example: ActiveCauses 2 without AllowAckWhileActive gives false; the
            // default -1 also gives false.
            bool ret = !Deleted.Value && RequireAck.Value && Acknowledged.Value != AcknowledgedStatus.AutoAcked &&
                                Acknowledged.Value != AcknowledgedStatus.Cleared &&
                                Acknowledged.Value != AcknowledgedStatus.Cleared &&
                                Acknowledged.Value != AcknowledgedStatus.Acknowledged &&
                                Acknowledged.Value != AcknowledgedStatus.Acknowledged &&
                                ActiveStatus.Value == EventStateCode.Active &&
                                (AllowAckWhileActive.Value || ActiveCauses.Value == 0);
            return ret;
        }

        public bool IsClearAllowed()
        {
            // The clear right is always required. When AckOperatorCannotClear is set, the
            // acknowledger may not clear.
            bool ret = ClientComponentsManager.TheCurrentOperator.CanDo(_eventComponent.GetType().FullName, "LanneDex.CrossFire.Client.ClientComponents.Event.ClearEvent", ObjectKey.Value)
                       && (!AckOperatorCannotClear.Value || ClientComponentsManager.TheCurrentOperator.DataServiceObject.ObjectID != AcknowledgerID.Value);
            // AcknowledgerID defaults to -1, so before an acknowledger is recorded the second test
            // compares the operator's ID with -1.
            return ret;
        }

        public bool IsClearNeeded()
        {
            // Needs an Acknowledged or AutoAcked status; the cause test is "at most zero", so the
            // default count of -1 passes, unlike the equality test in IsAckNeeded.
            if (!Deleted.Value && RequireClear.Value && (Acknowledged.Value == AcknowledgedStatus.Acknowledged || Acknowledged.Value == AcknowledgedStatus.AutoAcked || Acknowledged.Value == AcknowledgedStatus.Acknowledged) &&
                ActiveStatus.Value == EventStateCode.Active &&
                            (AllowClearWhileActive.Value || ActiveCauses.Value <= 0))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The method to check if an event is ok to be ack-and-cleared on the operator side
        /// </summary>
        public bool IsAckAndClearOk()
        {
            // Checks neither Deleted, RequireAck nor the current acknowledge status; the cause
            // test uses AllowAckWhileActive, and only the clear right is asked of the operator.
            bool ret = RequireClear.Value &&
                      !AckOperatorCannotClear.Value &&
                      ActiveStatus.Value == EventStateCode.Active &&
                      (AllowAckWhileActive.Value || ActiveCauses.Value == 0) &&
                      ClientComponentsManager.TheCurrentOperator.CanDo(_eventComponent.GetType().FullName, "LanneDex.CrossFire.Client.ClientComponents.Event.ClearEvent", ObjectKey.Value);
            return ret;
        }

        public bool IsMessageEditingAllowed()
        {
            return ClientComponentsManager.TheCurrentOperator.CanDo(_eventComponent.GetType().FullName, AllowEditPredefindeLogMessageExecutor.MENU_ID, ObjectKey.Value);
        }

        /// <summary>
        /// No caching: each read repeats the server lookup for the current partition.
        /// </summary>
        public string ApplicationServer
        {
            get
            {
                return GetAppServerName(PartitionID.Value);
            }
        }

        public Image StateImage
        {
            get
            {
                Image ret = null;
                // A null EventState yields a null image and nothing is cached.
                if (!EventState.IsNull)
                {
                    if (!_images.TryGetValue(EventState.Value, out ret))
                    {
                        lock (_eventComponent)
                        {
                            // The shared component renders from its key list, so it is emptied and
                            // given only this key while the lock is held.
                            _eventComponent.DataObjectKeys.Clear();

                            // When EventState is -1 and the key carries an Int32 MonitorState,
                            // that tag is replaced by the same value cast to EventMonitorState
                            // before rendering.
                            if (EventState.Value == -1 && ObjectKey.Value.ContainsProperty<Int32>("MonitorState"))
                            {
                                ObjectKey.Value.Tag["MonitorState"] = (EventMonitorState)ObjectKey.Value.Tag["MonitorState"];
                            }

                            _eventComponent.DataObjectKeys.Add(ObjectKey.Value);
                            ret = _eventComponent.StateImage(EventState.Value, false);
                        }
                        // Added outside the lock; the dictionary belongs to this instance, not the
                        // shared component.
                        _images.Add(EventState.Value, ret);
                    }
                }
                return ret;
            }
        }
        #endregion

        #region Protected methods
        protected override void UpdateState()
        {
            // Check and update the main state
            if (MonitorState.IsModified || EventState.Value == 0 || EventState.Value == 3 && !RequireAck.Value)
                EventState.Value = (Int32)MonitorState.Value;
            if (RequireAck.Value)
            {
                // With ack required, EventState becomes 3 when Acknowledged just changed to
                // Acknowledged, or when RequireAck just changed while the event is not yet
                // acknowledged, auto-acked or cleared.
                if (Acknowledged.IsModified && Acknowledged.Value == AcknowledgedStatus.Acknowledged || RequireAck.IsModified && Acknowledged.Value != AcknowledgedStatus.Cleared && Acknowledged.Value != AcknowledgedStatus.Acknowledged && Acknowledged.Value != AcknowledgedStatus.AutoAcked && Acknowledged.Value != AcknowledgedStatus.Acknowledged)
                {
                    EventState.Value = 3;
                }
            }

            // The event annunciates only while Annunciate is set and isActive holds; a Cleared
            // status, or an ack when AckAlwaysClears is set, turns that off.
            bool act = Annunciate.Value && this.isActive();
            if ((Acknowledged.Value == AcknowledgedStatus.Acknowledged && AckAlwaysClears.Value) || Acknowledged.Value == AcknowledgedStatus.Cleared)
                act = false;

            // Disarmed overrides the steps above: EventState returns to MonitorState's value, and
            // annunciation stops unless monitoring is active.
            if (ArmedStatus.Value == EventStateCode.Disarmed)
            {
                if (!IsMonitoringActive.Value)
                {
                    act = false;
                }

                EventState.Value = (Int32)MonitorState.Value;
            }

            // An annunciating event that was marked deleted is restored and the Deleted change
            // accepted at once; any event that does not annunciate is marked deleted.
            if (act && Deleted.Value)
            {
                if (!Deleted.IsModified)
                    New = true; // We don't have the Name field yet!
                Deleted.Value = false;
                Deleted.AcceptChanges();
            }
            else if (!(act))
                Deleted.Value = true;
            // Every UpdateState pass refreshes the tick, even when no value changed.
            LastModifiedTick = DateTime.Now.Ticks;
        }

        #endregion
    }
}
