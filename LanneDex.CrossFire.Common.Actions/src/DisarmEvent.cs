/*
 * Configures a SetProperty action that, when run against an event, writes its Disarmed state code
 * into the ArmedStatus property; all behaviour comes from the base class.
 */
using System;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Globalization;

namespace LanneDex.CrossFire.Common.Actions
{
    /// <summary>
    /// Disarms event.
    /// </summary>
	[Serializable]
	public class DisarmEvent : SetProperty, ICauseListAction
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DisarmEvent" /> class.
        /// </summary>
        public DisarmEvent() 
			: base()
		{
			this.Property = "ArmedStatus";
            // Parsing the member's own name returns that same member, so state is just the integer
            // value of Disarmed, stored as an invariant-culture string.
            int state = Convert.ToInt32(Enum.Parse(typeof(EventStateCode), EventStateCode.Disarmed.ToString()), CultureInfo.InvariantCulture);
            this.Value = state.ToString(CultureInfo.InvariantCulture);
			this.ConfigurationType = "LanneDex.CrossFire.Client.Actions.DisarmEvent";
		}
    }
}
