using System;
using System.Globalization;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.Interfaces;

namespace LanneDex.NextGen.Common.Actions
{
    /// <summary>
    /// Defines a command that force arms an intrusion zone
    /// </summary>
    [Serializable]
    public class ForceArmIntrusionZoneCommand : SetProperty, ICauseListAction, ITargetAction, IActionExecutor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ForceArmIntrusionZoneCommand"/> class.
        /// </summary>
        public ForceArmIntrusionZoneCommand()
            : base()
        {
            this.Property = "ModeStatus";
            // This writes the same ArmedMode value as the plain arm command; the two commands
            // differ only in ConfigurationType.
            int value = Convert.ToInt32(System.Enum.Parse(typeof(ModeStatus), ModeStatus.Armed.ToString()), CultureInfo.InvariantCulture);
            this.Value = value.ToString(CultureInfo.InvariantCulture);
            ConfigurationType = "LanneDex.NextGen.Client.Actions.ForceArmIntrusionZone";// ensure the config will default to this value
        }
    }//class ForceArmIntrusionZoneCommand
}
