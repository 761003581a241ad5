using System;
using System.Globalization;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.Actions
{
    /// <summary>
    /// Action to change the state of the Input Shunted Status property to not shunted.
    /// </summary>
    [Serializable]
    public class UnshuntInput : SetProperty
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UnshuntInput"/> class.
        /// </summary>
        public UnshuntInput()
        {
            // Shunting is a separate property from arming, so unshunting leaves ArmedStatus
            // unchanged.
            this.Property = "ShuntedStatus";
            // Sends the numeric value of NotShunted as invariant text.
            this.Value = Convert.ToInt32(Enum.Parse(typeof(InputShuntedStatus), InputShuntedStatus.Unshunted.ToString()), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            // Must match the full name of the client-side configuration type.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.UnshuntInput";
        }
    }
}
