namespace LanneDex.NextGen.Common.Actions
{
    // Fast flash the target output for a momentary time
    using System;
    using LanneDex.CrossFire.Common.Actions;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using System.Globalization;

    /// <summary> 
    ///  the momentary fast flash output action class.
    /// </summary>
    [Serializable]
    public class MomentaryFastFlashOutput : SetProperty, ICauseListAction, ITargetAction, IActionExecutor, IMomentaryAction
    {
        /// <summary>
        /// Initializes a new instance of the MomentaryFastFlashOutput class.
        /// </summary>
        public MomentaryFastFlashOutput()
        {
            // Same property as FastFlashOutput; IMomentaryAction on this class marks the momentary
            // form.
            this.Property = "ActiveStatus";
            // Round trip through the name of MomentaryFastFlash gives its underlying integer;
            // case-sensitive parse of the exact name cannot fail.
            int iOutputSTatusValue = Convert.ToInt32(
                Enum.Parse(
                    typeof(OutputStateStatus),
                    (SecurityObjectDefinitions.OutputStateStatus.MomentaryFastFlash).ToString(),
                    false),
                CultureInfo.InvariantCulture);

            // Stored as invariant-culture digits so the value reads back the same on any machine.
            this.Value = iOutputSTatusValue.ToString(CultureInfo.InvariantCulture);

            // Must match the client action type name exactly, since it is only a string.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.MomentaryFastFlashOutput";
        }

    }

}
