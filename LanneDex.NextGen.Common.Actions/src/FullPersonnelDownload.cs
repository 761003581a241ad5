using System;
using System.Globalization;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.Actions
{
    /// <summary>
    /// Performs a full personnel download
    /// </summary>
    [Serializable]
    public class FullPersonnelDownload : SetProperty, IMomentaryAction
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FullPersonnelDownload"/> class.
        /// </summary>
        public FullPersonnelDownload()
        {
            // Shares PanelState with the other download commands; only the value tells them apart.
            this.Property = "PanelState";
            // Sends the numeric value of FullPersonnelDownload as invariant text.
            this.Value = Convert.ToInt32(Enum.Parse(typeof(PanelState), PanelState.FullPersonnelDownload.ToString()), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            // Must match the full name of the client-side configuration type.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.FullPersonnelDownload";
        }
    }
}
