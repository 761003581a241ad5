namespace LanneDex.NextGen.Common.Actions
{
    // Slow flash the target output for a momentary time
    using System;
    using LanneDex.CrossFire.Common.Actions;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using System.Globalization;

    /// <summary> 
    ///  the momentary slow flash output action class.
    /// </summary>
    [Serializable]
    public class MomentarySlowFlashOutput : SetProperty, ICauseListAction, ITargetAction, IActionExecutor, IMomentaryAction
    {
        /// <summary>
        /// Initializes a new instance of the MomentarySlowFlashOutput class.
        /// </summary>
        public MomentarySlowFlashOutput()
        {
            // Same property as SlowFlashOutput; the momentary behaviour comes from the value and
            // the IMomentaryAction marker.
            this.Property = "ActiveStatus";
            // Converts the MomentarySlowFlash member to its underlying integer through its own
            // name, which Enum.Parse always accepts.
            int iOutputSTatusValue = Convert.ToInt32(
                Enum.Parse(
                    typeof(OutputStateStatus),
                    (SecurityObjectDefinitions.OutputStateStatus.MomentarySlowFlash).ToString(),
                    false),
                CultureInfo.InvariantCulture);

            // Stored as invariant-culture text, for example an underlying value of 5 becomes "5"
            // on every locale.
            this.Value = iOutputSTatusValue.ToString(CultureInfo.InvariantCulture);

            // Client action type named by string; keep it in step with the client assembly.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.MomentarySlowFlashOutput";
        }

    }
}
