using LanneDex.CrossFire.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System;
using System.Globalization;

using LanneDex.CrossFire.Common.Interfaces;
namespace LanneDex.NextGen.Common.Actions
{
    /// <summary>
    /// Action to change the state of the Door Held Alarms Enable Status property to enable.
    /// </summary>
    [Serializable]
    public class EnableDoorHeldAlarmsCommand : SetProperty, ICauseListAction
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EnableDoorHeldAlarmsCommand"/> class.
        /// </summary>
        public EnableDoorHeldAlarmsCommand()
        {
            // Uses the same property name as DisableDoorHeldAlarmsCommand.
            this.Property = "DoorHeldAlarmsEnableStatus";
            // Sends Enable's numeric value as invariant text.
            this.Value = Convert.ToInt32(Enum.Parse(typeof(AdvancedDoorAlarmStatus), AdvancedDoorAlarmStatus.Enable.ToString()), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            // Must match the full name of the client-side configuration type.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.EnableDoorHeldAlarms";
        }
    }
}
