/*
 * Defines a serializable output action, marked IMomentaryAction, whose constructor points it at
 * the ActiveStatus property with the number of OutputStateStatus.Pulsed stored as text, alongside
 * its client configuration type.
 */
namespace LanneDex.NextGen.Common.Actions
{
    // Pulse the target output
    using System;
    using LanneDex.CrossFire.Common.Actions;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using System.Globalization;

    /// <summary> 
    ///  the pulse output action class.
    /// </summary>
    [Serializable]
    public class PulseOutput : SetProperty, ICauseListAction, ITargetAction, IActionExecutor, IMomentaryAction
    {
        /// <summary>
        /// Initializes a new instance of the PulseOutput class.
        /// </summary>
        public PulseOutput()
        {
            this.Property = "ActiveStatus";

            // The case-sensitive parse of the member's own name always succeeds, and
            // Convert.ToInt32 returns that member's underlying number.
            int iOutputSTatusValue = Convert.ToInt32(
                Enum.Parse(
                    typeof(OutputStateStatus),
                    (SecurityObjectDefinitions.OutputStateStatus.Pulsed).ToString(),
                    false),
                    CultureInfo.InvariantCulture);

            // Invariant formatting means a member numbered 4 becomes "4" whatever the current
            // culture.
            this.Value = iOutputSTatusValue.ToString(CultureInfo.InvariantCulture);

            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.PulseOutput";
        }

    }
}
