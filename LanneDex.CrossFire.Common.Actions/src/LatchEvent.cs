using System;

using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Actions.Properties;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ReportServiceLayer;
using System.Runtime.Serialization;
using System.Globalization;

#region namespace LanneDex.CrossFire.Common.Actions
namespace LanneDex.CrossFire.Common.Actions
{
    [Serializable]
    public class LatchEvent : SetProperty, ILatchAction
    {
        /// <summary>
        /// The type of this action.
        /// </summary>
        public const string FullName = "LanneDex.CrossFire.Common.Actions.LatchEvent";

        #region constructor

        public LatchEvent()
            : base()
        {
			this.Property = "ActiveStatus";
            // ActiveStatus is stored as the numeric code of Active, written with the invariant
            // culture.
            int state = Convert.ToInt32(Enum.Parse(typeof(EventStateCode), EventStateCode.Active.ToString()), CultureInfo.InvariantCulture);
            this.Value = state.ToString(CultureInfo.InvariantCulture);
            this.ConfigurationType = "LanneDex.CrossFire.Client.Actions.LatchEvent";
        }
        #endregion constructor
        // Save the time the event at which the event was last cause
        // This is so we can ignore any invalid cause to activation
        private DateTime _lastCauseOn;

		/// <summary>
        /// Executes this instance.
		/// </summary>
		public override void Execute()
        {
            // A missing target, an empty type name or a null value makes the action do nothing.
            // TargetType must not be null, because its Length is read.
            if (this.TargetId == -1 || this.TargetType.Length == 0|| this.Value == null)
                return;

            Object activeEvent = ClientServerConnection.Instance.FindObject(TypeManager.Instance[this.TargetType], new object[] { this.TargetId }, false);
            // If the found object is not an event, nothing is written and nothing is persisted.
            if (activeEvent is IXFEvent)
            {
                IXFEvent xfEvent = (IXFEvent)activeEvent;

                // Resetter is reset after each latch
                xfEvent.ResetterID = 0;
                // For an event in a require-clear or cleared state, the state is set back to
                // RequireAck only when RequireAckOnReactivation is set.
                if (xfEvent.RequireClear && (xfEvent.Acknowledged == AcknowledgedStatus.RequiresClear || xfEvent.Acknowledged == AcknowledgedStatus.Cleared))
                {
                        // We need to reset the clearer if we've been in a cleared state otherwise
                        // we'll never change from the cleared state
                        if (xfEvent.RequireAckOnReactivation)
                            xfEvent.Acknowledged = AcknowledgedStatus.RequiresAck;
                        // Otherwise we can leave the current acknowledged state. This is because
                        // we might have had the cleared state from a previous latch, but the event
                        // is still in the latch.
                }
                else if (xfEvent.RequireAck)
                {
                        // This asks for operator acknowledgement.
                        xfEvent.Acknowledged = AcknowledgedStatus.RequiresAck;
                }

                // When acknowledgement is pending, the previous acknowledger and clearer are
                // removed.
                if (xfEvent.Acknowledged == AcknowledgedStatus.RequiresAck || xfEvent.Acknowledged == AcknowledgedStatus.RequiresAck)
                {
                    xfEvent.AcknowledgerID = 0;
                    xfEvent.ClearerID = 0;
                }

                // A cleared state kept from an earlier latch still drops the clearer, so a fresh
                // clear is needed.
                if (xfEvent.Acknowledged == AcknowledgedStatus.RequiresClear || xfEvent.Acknowledged == AcknowledgedStatus.Cleared)
                {
                        xfEvent.ClearerID = 0;
                }
                // Every timestamp here is in UTC.
                xfEvent.LastActiveCauseOn = DateTime.UtcNow;
                xfEvent.ActivationDateTime = DateTime.UtcNow;
                xfEvent.Property[this.Property] = this.Value;
                xfEvent.LatchEvent = true;
                xfEvent.LatchTime = DateTime.UtcNow;
                // None of the changes above take effect until this persist call.
                ClientServerConnection.Instance.PersistObject(xfEvent, null);
            }
        }
        
        /// <summary>
        /// Sets the default LastCauseOn value.
        /// </summary>
        /// <param name="c">The streaming context.</param>
        [OnDeserializing]
        private void SetDefaultLastCauseOn(StreamingContext c)
        {
            // When deserializing begins, the last cause time starts at DateTime.MinValue.
            if (c.GetType().GetProperty("_lastCauseOn") == null)
            {
                // Initial the last cause occurrence time as minimum value
                this._lastCauseOn = DateTime.MinValue;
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

    }
}
#endregion
