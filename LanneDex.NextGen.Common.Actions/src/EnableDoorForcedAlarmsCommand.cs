using LanneDex.CrossFire.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System;
using System.Globalization;

using LanneDex.CrossFire.Common.Interfaces;
namespace LanneDex.NextGen.Common.Actions
{
    /// <summary>
    /// Action to change the state of the Door Forced Alarms Enable Status property to enable.
    /// </summary>
    [Serializable]
    public class EnableDoorForcedAlarmsCommand : SetProperty, ICauseListAction
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EnableDoorForcedAlarmsCommand"/> class.
        /// </summary>
        public EnableDoorForcedAlarmsCommand()
        {
            // Uses the same property name as DisableDoorForcedAlarmsCommand.
            this.Property = "DoorForcedAlarmsEnableStatus";
            // Sends Enable's numeric value as invariant text.
            this.Value = Convert.ToInt32(Enum.Parse(typeof(AdvancedDoorAlarmStatus), AdvancedDoorAlarmStatus.Enable.ToString()), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            // Must match the full name of the client-side configuration type.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.EnableDoorForcedAlarms";
        }
    }
}
