/*
 * Builds a serializable action whose whole setup happens in the constructor: it names the
 * ActiveStatus property, stores the number of OutputStateStatus.Active as text, and names the
 * client configuration type, all in members inherited from SetProperty.
 */
namespace LanneDex.NextGen.Common.Actions
{
    // Activate the target output
    using System;
    using LanneDex.CrossFire.Common.Actions;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using System.Globalization;

    /// <summary> 
    ///  the activate output action class.
    /// </summary>
    [Serializable]
    public class ActivateOutput : SetProperty, ICauseListAction, ITargetAction, IActionExecutor
    {
        /// <summary>
        /// Initializes a new instance of the ActivateOutput class.
        /// </summary>
        public ActivateOutput()
        {
            this.Property = "ActiveStatus";

            // The member's name is parsed back case-sensitively, which gives the same member.
            // Convert.ToInt32 then yields its underlying number, or throws OverflowException if
            // that number falls outside the int range.
            int iOutputSTatusValue = Convert.ToInt32(
                Enum.Parse(
                    typeof(OutputStateStatus),
                    (SecurityObjectDefinitions.OutputStateStatus.Active).ToString(),
                    false),
                CultureInfo.InvariantCulture);

            // Invariant culture keeps the text plain digits, so a member numbered 3 is stored as
            // "3" on every machine.
            this.Value = iOutputSTatusValue.ToString(CultureInfo.InvariantCulture);

            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.ActivateOutput";
        }

    }

}
