using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System;
using System.Globalization;

namespace LanneDex.NextGen.Common.Actions
{
    /// <summary>
    /// Action to change the state of the Door Forced Alarms Enable Status property to disable.
    /// </summary>
    [Serializable]
    [ActionEditor(CustomEditor = "GenericEditor", ConfigurationType = "LanneDex.NextGen.Client.Actions.DisableDoorForcedAlarms", ObjectType = "LanneDex.NextGen.Common.SecurityObjects.Door")]
    public class DisableDoorForcedAlarmsCommand : SetProperty, IServerTargetAction, IServerAction, ICauseListAction
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DisableDoorForcedAlarmsCommand"/> class.
        /// </summary>
        public DisableDoorForcedAlarmsCommand()
        {
            // Unlike the Enable command, this class also carries IServerTargetAction and
            // IServerAction, plus an ActionEditor attribute that ties it to the generic editor for
            // Door objects.
            this.Property = "DoorForcedAlarmsEnableStatus";
            // Sends Disable's numeric value as invariant text.
            this.Value = Convert.ToInt32(Enum.Parse(typeof(AdvancedDoorAlarmStatus), AdvancedDoorAlarmStatus.Disable.ToString()), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            // This value omits the trailing "Command" used in the attribute's ConfigurationType,
            // so the two strings differ.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.DisableDoorForcedAlarms";
        }
    }
}
