using LanneDex.CrossFire.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System;
using System.Globalization;

using LanneDex.CrossFire.Common.Interfaces;
namespace LanneDex.NextGen.Common.Actions
{
    /// <summary>
    /// Action to change the state of the Door Open Tamper Alarms Enable Status property to Enable.
    /// </summary>
    [Serializable]
    public class EnableDoorOpenTamperAlarmsCommand : SetProperty, ICauseListAction
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EnableDoorOpenTamperAlarmsCommand"/> class.
        /// </summary>
        public EnableDoorOpenTamperAlarmsCommand()
        {
            // Alarm commands identify their target by this property name, so Enable and Disable
            // must use the same string for the pair to act on one setting.
            this.Property = "DoorOpenTamperAlarmsEnableStatus";
            // Parsing the member's own name gives back that member, and Convert.ToInt32 turns it
            // into its numeric value. Invariant culture keeps the digits free of locale
            // formatting.
            this.Value = Convert.ToInt32(Enum.Parse(typeof(AdvancedDoorAlarmStatus), AdvancedDoorAlarmStatus.Enable.ToString()), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            // This names the client-side configuration type that pairs with this command, so it
            // has to match that type's full name exactly.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.EnableDoorOpenTamperAlarms";
        }
    }
}
