using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System;
using System.Globalization;

namespace LanneDex.NextGen.Common.Actions
{
    /// <summary>
    ///  Action to change the state of the Door Held Alarms Enable Status property to disable.
    /// </summary>
    [Serializable]
    public class DisableDoorHeldAlarmsCommand : SetProperty, IServerTargetAction, IServerAction, ICauseListAction
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DisableDoorHeldAlarmsCommand"/> class.
        /// </summary>
        public DisableDoorHeldAlarmsCommand()
        {
            // This class also implements IServerTargetAction and IServerAction, which its Enable
            // counterpart does not.
            this.Property = "DoorHeldAlarmsEnableStatus";
            // Sends Disable's numeric value from AdvancedDoorAlarmStatus as invariant text.
            this.Value = Convert.ToInt32(Enum.Parse(typeof(AdvancedDoorAlarmStatus), AdvancedDoorAlarmStatus.Disable.ToString()), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            // Must match the full name of the client-side configuration type.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.DisableDoorHeldAlarms";
        }
    }
}
