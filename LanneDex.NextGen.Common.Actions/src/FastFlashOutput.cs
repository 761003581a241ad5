namespace LanneDex.NextGen.Common.Actions
{
    // Fast flash the target output
    using System;
    using LanneDex.CrossFire.Common.Actions;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using System.Globalization;

    /// <summary> 
    ///  the fast flash output action class.
    /// </summary>
    [Serializable]
    public class FastFlashOutput : SetProperty, ICauseListAction, ITargetAction, IActionExecutor
    {
        /// <summary>
        /// Initializes a new instance of the FastFlashOutput class.
        /// </summary>
        public FastFlashOutput()
        {
            // Writes ActiveStatus like the other output actions, here with the FastFlash value.
            this.Property = "ActiveStatus";

            // Parsing the member's own name back is exact, so this yields the numeric value of
            // FastFlash.
            int iOutputSTatusValue = Convert.ToInt32(
                Enum.Parse(
                    typeof(OutputStateStatus),
                    (SecurityObjectDefinitions.OutputStateStatus.FastFlash).ToString(),
                    false),
                CultureInfo.InvariantCulture);

            // Invariant text keeps the stored number the same across locales.
            this.Value = iOutputSTatusValue.ToString(CultureInfo.InvariantCulture);

            // ConfigurationType is matched as a string, so a rename of the client type breaks it
            // silently.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.FastFlashOutput";
        }
    }
}
