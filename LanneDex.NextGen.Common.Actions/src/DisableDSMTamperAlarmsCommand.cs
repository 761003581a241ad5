using LanneDex.CrossFire.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System;
using System.Globalization;

using LanneDex.CrossFire.Common.Interfaces;
namespace LanneDex.NextGen.Common.Actions
{
    /// <summary>
    /// Action to change the state of the DSM Tamper Alarms Enable Status property to disable.
    /// </summary>
    [Serializable]
    public class DisableDSMTamperAlarmsCommand : SetProperty, ICauseListAction
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DisableDSMTamperAlarmsCommand"/> class.
        /// </summary>
        public DisableDSMTamperAlarmsCommand()
        {
            // Must use the same property name as EnableDSMTamperAlarmsCommand.
            this.Property = "DSMTamperAlarmsEnableStatus";
            // Sends Disable's numeric value from AdvancedDoorAlarmStatus, written with invariant
            // culture.
            this.Value = Convert.ToInt32(Enum.Parse(typeof(AdvancedDoorAlarmStatus), AdvancedDoorAlarmStatus.Disable.ToString()), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            // Must match the full name of the client-side configuration type.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.DisableDSMTamperAlarms";
        }
    }
}
