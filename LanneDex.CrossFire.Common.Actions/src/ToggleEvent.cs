/*
 * Turns an event on through a latch: when the target event is not already latched, Execute builds
 * a LatchEvent for the same target and runs it, which sets the event active and persists it. An
 * event that is already latched is left unchanged.
 */
using System;

using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Actions.Properties;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ReportServiceLayer;
using System.Globalization;

#region namespace LanneDex.CrossFire.Common.Actions
namespace LanneDex.CrossFire.Common.Actions
{
    [Serializable]
    public class ToggleEvent : SetProperty, ILatchAction
    {
        #region constructor
        public ToggleEvent()
            : base()
        {
            this.Property = "ActiveStatus";
			 int state = Convert.ToInt32(Enum.Parse(typeof(EventStateCode), EventStateCode.Active.ToString()), CultureInfo.InvariantCulture);
             this.Value = state.ToString(CultureInfo.InvariantCulture);
			// Uses the same configuration type string as LatchEvent.
			this.ConfigurationType = "LanneDex.CrossFire.Client.Actions.LatchEvent";
        }
        #endregion constructor

		/// <summary>
        /// Executes this instance.
		/// </summary>
		public override void Execute()
        {
            // Nothing runs without a target id, target type and value.
            if (this.TargetId == -1 || this.TargetType.Length == 0 || this.Value == null)
                return;

            Object sensor = ClientServerConnection.Instance.FindObject(TypeManager.Instance[this.TargetType], new object[] { this.TargetId }, false);
            if (sensor is IXFEvent)
            {
                IXFEvent xfEvent = (IXFEvent)sensor;
                // Latched events are left alone, so repeated executions do not restart the latch
                // or its timestamps.
                if (!xfEvent.LatchEvent)
                {
                    // TargetId, TargetType and Value are copied across. The new LatchEvent's TargetType
                    // must also be set, or its guard reads Length on a null value.
                    LatchEvent latchEvent = new LatchEvent();
                    latchEvent.TargetId = this.TargetId;
                    latchEvent.TargetType = this.TargetType;
					int state = Convert.ToInt32(Enum.Parse(typeof(EventStateCode), EventStateCode.Active.ToString()), CultureInfo.InvariantCulture);
                    // This toggle's own Value is reset to the Active code before copying, so the
                    // latch always writes Active whatever Value held.
                    Value = state.ToString(CultureInfo.InvariantCulture);
                    latchEvent.Value = this.Value;
                    latchEvent.Execute();
                    
                }
            }
        }
    }
}
#endregion
