using System;
using System.Globalization;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.Actions
{
    /// <summary>
    /// Perform Fast Personnel Download
    /// </summary>
    [Serializable]
    public class FastPersonnelDownload : SetProperty, IMomentaryAction
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FastPersonnelDownload"/> class.
        /// </summary>
        public FastPersonnelDownload()
        {
            // Shares PanelState with the other download commands.
            this.Property = "PanelState";
            // Sends the numeric value of FastPersonnelDownload as invariant text.
            this.Value = Convert.ToInt32(Enum.Parse(typeof(PanelState), PanelState.FastPersonnelDownload.ToString()), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            // Must match the full name of the client-side configuration type.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.FastPersonnelDownload";
        }
    }
}
