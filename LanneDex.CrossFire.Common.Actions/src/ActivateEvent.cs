/*
 * Turns a target event active. Execute skips disabled events. For the rest, it recomputes the
 * acknowledgement status, clears the operator ids tied to a pending or cleared state, unlatches
 * the event, stamps its last-active and activation times, writes the Active code into
 * ActiveStatus, fills in a missing event context and persists the result. The OnDeserializing hook
 * sets defaults for the optional fields, so objects read from streams without them still get
 * defaults.
 */
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.Actions
{
    [DataContract]
    [Serializable]
    public class ActivateEvent : SetProperty, ICauseListAction, ITargetAction, IActionExecutor, IStreamServiceArgument, IEventContextAction
    {
        public ActivateEvent()
        {
            Property = "ActiveStatus";
            Value = Convert.ToInt32(Enum.Parse(typeof(EventStateCode),
                                         EventStateCode.Active.ToString()),
                CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            ConfigurationType = "LanneDex.CrossFire.Client.Actions.ActivateEvent";
            // PlatformValues.MinDate is the marker for no explicit activation time; Execute
            // replaces it with the current time.
            _activationDateTime = PlatformValues.MinDate;
        }

        public override void Execute()
        {
            if (TargetId == -1 || TargetType.Length == 0 || Value == null)
                return;

            var evt = ClientServerConnection.Instance.FindObject(TypeManager.Instance[TargetType], new object[] {TargetId}, false) as IXFEvent;
            if (evt != null)
            {
                // Disabled events are neither changed nor persisted.
                if (!evt.Enabled)
                {
                    return;
                }
                evt.ResetterID = 0;
                // A cleared event that needs clearing returns to RequiresAck only when
                // RequireAckOnReactivation is set. For example, with RequireClear true, status
                // Cleared and RequireAckOnReactivation false, the status stays Cleared, and the
                // check further down then zeroes ClearerID.
                if (evt.RequireClear &&
                    (evt.Acknowledged == AcknowledgedStatus.Cleared || evt.Acknowledged == AcknowledgedStatus.ClearedUnacknowledged))
                {
                    //Cleared events which are reactivated must be unmasked and unlatched and require ack on reactivation must be set
                    if (evt.RequireAckOnReactivation)
                    {
                        evt.Acknowledged = AcknowledgedStatus.RequiresAck;
                    }
                }
                else if (evt.RequireAck)
                {
                    //Acknowledged Acked, Cleared UnAcked events which are active are unmasked and unlatched
                    evt.Acknowledged = AcknowledgedStatus.RequiresAck;
                }

                // These tests read the status as it stands after the branch above. A pending
                // status drops both the acknowledger and the clearer, so neither id outlives the
                // new activation.
                if (evt.Acknowledged == AcknowledgedStatus.RequiresAck || evt.Acknowledged == AcknowledgedStatus.RequiresClear)
                {
                    evt.AcknowledgerID = 0;
                    //All UnCleared events reset the ClearerID to zero
                    evt.ClearerID = 0;
                }

                if (evt.Acknowledged == AcknowledgedStatus.Cleared || evt.Acknowledged == AcknowledgedStatus.ClearedUnacknowledged)
                {
                    evt.ClearerID = 0;
                }

                evt.LatchEvent = false;
                evt.LastActiveCauseOn = DateTime.UtcNow;

                // Either minimum-date value counts as unset and yields the current UTC time; any
                // other stored time is copied as given.
                evt.ActivationDateTime = _activationDateTime.CompareTo(PlatformValues.MinDate) == 0 ||
                                         _activationDateTime.CompareTo(DateTime.MinValue) == 0
                                             ? DateTime.UtcNow
                                             : _activationDateTime;
                evt.Property[Property] = Value;

                // A context the event already holds is kept; this action's context only fills a
                // missing one.
                if (evt.EventContextParameters == null)
                    evt.EventContextParameters = _eventContext;

                ClientServerConnection.Instance.PersistObject(evt);

            }
        }

        /// <summary>
        /// This runs before the stream's values are assigned. A field that the stream does contain
        /// overwrites these defaults, so only fields missing from older streams keep them.
        /// </summary>
        [OnDeserializing]
        private void SetDefaultValues(StreamingContext c)
        {
            if (c.GetType().GetProperty("_lastCauseOn") == null)
            {
                _lastCauseOn = DateTime.MinValue;
            }
            if (c.GetType().GetProperty("_activationDateTime") == null)
            {
                _activationDateTime = PlatformValues.MinDate;
            }
            if (c.GetType().GetProperty("_eventContext") == null)
            {
                _eventContext = null;
            }
        }

        public DateTime LastCauseOn
        {
            get
            {
                return _lastCauseOn;
            }

            set
            {
                _lastCauseOn = value;
            }
        }

        private DateTime _lastCauseOn;

        [OptionalField(VersionAdded = 2)]
        private DateTime _activationDateTime;

        public DateTime ActivationDateTime
        {
            get
            {
                return _activationDateTime;
            }
            set
            {
                _activationDateTime = value;
            }
        }

        /// <summary>
        /// Serialized by both the formatter and the data contract, so the context travels with the
        /// action to wherever it executes.
        /// </summary>
        [OptionalField(VersionAdded = 2)]
        [DataMember]
        private EventContext _eventContext = null;

        public EventContext EventContext
        {
            get
            {
                return _eventContext;
            }
            set
            {
                _eventContext = value;
            }
        }
    }
}
