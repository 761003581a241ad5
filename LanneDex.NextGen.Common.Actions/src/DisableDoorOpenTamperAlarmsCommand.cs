using LanneDex.CrossFire.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System;
using System.Globalization;

using LanneDex.CrossFire.Common.Interfaces;
namespace LanneDex.NextGen.Common.Actions
{
    /// <summary>
    /// Action to change the state of the Door Open Tamper Alarms Enable Status property to Disable.
    /// </summary>
    [Serializable]
    public class DisableDoorOpenTamperAlarmsCommand : SetProperty, ICauseListAction
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DisableDoorOpenTamperAlarmsCommand"/> class.
        /// </summary>
        public DisableDoorOpenTamperAlarmsCommand()
        {
            // Uses the same property name as EnableDoorOpenTamperAlarmsCommand, so the two
            // commands switch one shared setting.
            this.Property = "DoorOpenTamperAlarmsEnableStatus";
            // Sends the numeric value of AdvancedDoorAlarmStatus.Disable as invariant-culture
            // text. Renumbering the enum changes what is sent.
            this.Value = Convert.ToInt32(Enum.Parse(typeof(AdvancedDoorAlarmStatus), AdvancedDoorAlarmStatus.Disable.ToString()), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            // Must match the full name of the client-side configuration type for this command.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.DisableDoorOpenTamperAlarms";
        }
    }
}
