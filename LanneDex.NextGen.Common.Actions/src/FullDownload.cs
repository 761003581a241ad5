using System;
using System.Globalization;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.Actions
{
    /// <summary>
    /// Performs a full download of all data to the controller
    /// </summary>
    [Serializable]
    public class FullDownload : SetProperty, IMomentaryAction, ICauseListAction
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FullDownload"/> class.
        /// </summary>
        public FullDownload()
        {
            // Shares PanelState with the other controller commands.
            this.Property = "PanelState";
            // Sends the numeric value of FullDownload as invariant text.
            this.Value = Convert.ToInt32(Enum.Parse(typeof(PanelState), PanelState.FullDownload.ToString()), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            // Must match the full name of the client-side configuration type.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.FullDownload";
        }
    }
}
