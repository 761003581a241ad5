/*
 * Defines a momentary property-set action that asks for a target's PanelState to be set to the
 * ConfigurationDownload member of PanelState.
 */
using System;
using System.Globalization;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.Actions
{
    /// <summary>
    /// Controller Configuration Download
    /// </summary>
    [Serializable]
    public class ControllerConfigurationDownload : SetProperty, IMomentaryAction
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ControllerConfigurationDownload"/> class.
        /// </summary>
        public ControllerConfigurationDownload()
        {
            this.Property = "PanelState";
            // Parsing the member's own name gives back that same member, so the stored text is its
            // underlying integer in invariant digits; renumbering PanelState changes it.
            this.Value = Convert.ToInt32(Enum.Parse(typeof(PanelState), PanelState.ConfigurationDownload.ToString()), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            // The compiler does not check this string, so renaming the client action type leaves
            // it stale.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.ControllerConfigurationDownload";
        }
    }
}
