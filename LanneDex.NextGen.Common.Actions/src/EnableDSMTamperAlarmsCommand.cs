using LanneDex.CrossFire.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System;
using System.Globalization;

using LanneDex.CrossFire.Common.Interfaces;
namespace LanneDex.NextGen.Common.Actions
{
    /// <summary>
    /// Action to change the state of the DSM Tamper Alarms Enable Status property to Enable.
    /// </summary>
    [Serializable]
    public class EnableDSMTamperAlarmsCommand : SetProperty, ICauseListAction
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EnableDSMTamperAlarmsCommand"/> class.
        /// </summary>
        public EnableDSMTamperAlarmsCommand()
        {
            // DSM tamper alarms are a separate setting from door-open tamper alarms, but both take
            // values from AdvancedDoorAlarmStatus.
            this.Property = "DSMTamperAlarmsEnableStatus";
            // Sends Enable's numeric value as invariant text. The name round trip through
            // Enum.Parse returns the same member.
            this.Value = Convert.ToInt32(Enum.Parse(typeof(AdvancedDoorAlarmStatus), AdvancedDoorAlarmStatus.Enable.ToString()), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            // Must match the full name of the client-side configuration type.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.EnableDSMTamperAlarms";
        }
    }
}
