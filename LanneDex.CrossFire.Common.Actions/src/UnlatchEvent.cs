/*
 * Releases a latched event: Execute looks up the target event, writes the Inactive state code into
 * ActiveStatus, clears the latch flag and activation time, and persists the change through the
 * client-server connection.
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
    public class UnlatchEvent : SetProperty, ILatchAction
    {
        #region constructor
        public UnlatchEvent()
            : base()
        {
			this.Property = "ActiveStatus";
			 // Value is the integer code of Inactive as an invariant string, the value written at
			 // execution.
			 int state = Convert.ToInt32(Enum.Parse(typeof(EventStateCode), EventStateCode.Inactive.ToString()), CultureInfo.InvariantCulture);
             this.Value = state.ToString(CultureInfo.InvariantCulture);
			this.ConfigurationType = "LanneDex.CrossFire.Client.Actions.UnlatchEvent";
        }
        #endregion constructor

		/// <summary>
        /// Executes this instance.
		/// </summary>
		public override void Execute()
        {
            if (this.TargetId == -1 || this.TargetType.Length == 0 || this.Value == null)
                return;

            Object activeEvent = ClientServerConnection.Instance.FindObject(TypeManager.Instance[this.TargetType], new object[] { this.TargetId }, false);
            // Targets that are not events are ignored without error.
            if (activeEvent is IXFEvent)
            {
                IXFEvent xfEvent = (IXFEvent)activeEvent;
                xfEvent.Property[this.Property] = this.Value;
                xfEvent.LatchEvent = false;
                // The activation time goes back to the platform's minimum date rather than null,
                // so the field keeps a value while the event is inactive.
                xfEvent.ActivationDateTime = PlatformValues.MinDate;
                ClientServerConnection.Instance.PersistObject(xfEvent, null);
            }
        }
    }
}
#endregion
