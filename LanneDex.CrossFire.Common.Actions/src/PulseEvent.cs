/*
 * Activates a target event momentarily. Execute follows ActivateEvent's steps, with these
 * differences: it has no Enabled check, so disabled events are activated too; it never touches
 * LatchEvent; it copies its EventMessage onto the event; and only PlatformValues.MinDate counts as
 * an unset activation time. The deserialization hook sets defaults for optional fields that older
 * streams lack.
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
    [Serializable]
    public class PulseEvent : SetProperty, ICauseListAction, ITargetAction, IActionExecutor, IMomentaryAction, IEventContextAction
    {
        public PulseEvent()
        {
            Property = "ActiveStatus";
            Value = Convert.ToInt32(Enum.Parse(typeof(EventStateCode),
            EventStateCode.Active.ToString()),
            CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            ConfigurationType = "LanneDex.CrossFire.Client.Actions.PulseEvent";
            // Marks the activation time as unset, so Execute stamps the current UTC time unless a
            // caller supplies another.
            _activationDateTime = PlatformValues.MinDate;
        }

        public override void Execute()
        {
            if (TargetId == -1 || TargetType.Length == 0 || Value == null)
                return;

            var evt = ClientServerConnection.Instance.FindObject(TypeManager.Instance[TargetType], new object[] {TargetId}, false) as IXFEvent;
            if (evt != null)
            {
                evt.ResetterID = 0;
                // A cleared event that needs clearing goes back to RequiresAck only with
                // RequireAckOnReactivation. Otherwise it stays Cleared or ClearedUnacknowledged,
                // and the later check zeroes only its ClearerID.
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

                // This uses the status after the branch above, so an event just set to RequiresAck
                // also loses its acknowledger and clearer ids.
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

                // Overwrites the event's message even when this action's message is null.
                evt.EventMessage = _eventMessage;
                evt.LastActiveCauseOn = DateTime.UtcNow;
                // Copies the stored time, but a default PlatformValues.MinDate is
                // replaced with the current time as ActivateEvent does.
                evt.ActivationDateTime = _activationDateTime == PlatformValues.MinDate ? DateTime.UtcNow : _activationDateTime;
                evt.Property[Property] = Value;

                // Only an event without a context receives this action's context; an existing one
                // is kept.
                if (evt.EventContextParameters == null)
                    evt.EventContextParameters = _eventContext;

                ClientServerConnection.Instance.PersistObject(evt);

            }
        }

        /// <summary>
        /// Runs before stored values are assigned. Fields that the stream contains replace these
        /// defaults, so only fields absent from older streams keep them.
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
        /// Marked optional for the formatter but not as a data member, unlike _eventContext, so it
        /// is not part of the data contract.
        /// </summary>
        [OptionalField(VersionAdded = 2)]
        private string _eventMessage;
        public string EventMessage
        {
            get
            {
                return _eventMessage;
            }
            set
            {
                _eventMessage = value;
            }
        }

        /// <summary>
        /// Carried by both serializers, so the context reaches the event wherever the action runs.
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
