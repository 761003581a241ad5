namespace LanneDex.NextGen.Common.Actions
{
    // Slow flash the target output
    using System;
    using LanneDex.CrossFire.Common.Actions;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using System.Globalization;

    /// <summary> 
    ///  the slow flash output action class.
    /// </summary>
    [Serializable]
    public class SlowFlashOutput : SetProperty, ICauseListAction, ITargetAction, IActionExecutor
    {
        /// <summary>
        /// Initializes a new instance of the SlowFlashOutput class.
        /// </summary>
        public SlowFlashOutput()
        {
            // All output actions write ActiveStatus and differ only in the value stored.
            this.Property = "ActiveStatus";
            // The name is parsed back case-sensitively, and it is the member's own name, so the
            // result is the SlowFlash number.
            int iOutputSTatusValue = Convert.ToInt32(
            Enum.Parse(
                typeof(OutputStateStatus),
                (SecurityObjectDefinitions.OutputStateStatus.SlowFlash).ToString(),
                false),
                CultureInfo.InvariantCulture);

            // Invariant culture keeps the text value independent of the server or client locale.
            this.Value = iOutputSTatusValue.ToString(CultureInfo.InvariantCulture);

            // Must name the client action type as a string; a typo only fails at run time.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.SlowFlashOutput";
        }
    }
}
