using System;
using System.Globalization;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.Interfaces;

namespace LanneDex.NextGen.Common.Actions
{
    /// <summary>
    /// Defines a command that arms an intrusion zone
    /// </summary>
    [Serializable]
    public class ArmIntrusionZoneCommand : SetProperty, ICauseListAction, ITargetAction, IActionExecutor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ArmIntrusionZoneCommand"/> class.
        /// </summary>
        public ArmIntrusionZoneCommand()
            : base()
        {
            this.Property = "ModeStatus";
            // Parsing the enum name and converting stores the numeric value of ArmedMode as an
            // invariant string, which is the form the property write expects.
            int value = Convert.ToInt32(System.Enum.Parse(typeof(ModeStatus), ModeStatus.Armed.ToString()), CultureInfo.InvariantCulture);
            this.Value = value.ToString(CultureInfo.InvariantCulture);
            ConfigurationType = "LanneDex.NextGen.Client.Actions.ArmIntrusionZone";// ensure the config will default to this value
        }
    }//class ArmIntrusionZoneCommand
}
