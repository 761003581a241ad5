using System;
using System.Globalization;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.Actions
{
    /// <summary>
    /// Action to change the state of the Input Armed Status property to armed.
    /// </summary>
    [Serializable]
    public class ArmInput : SetProperty
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ArmInput"/> class.
        /// </summary>
        public ArmInput()
        {
            // Input commands use InputArmedStatus, not the door alarm enum, for this property.
            this.Property = "ArmedStatus";
            // Sends the numeric value of Armed, formatted with invariant culture.
            this.Value = Convert.ToInt32(Enum.Parse(typeof(InputArmedStatus), InputArmedStatus.Armed.ToString()), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            // Must match the full name of the client-side configuration type.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.ArmInput";
        }
    }
}
