/*
 * Builds a momentary property-set action that sets PanelState to the ResetComm member, using the
 * same property name as the download actions here.
 */
using System;
using System.Globalization;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.Actions
{
    /// <summary>
    /// Reset Comm
    /// </summary>
    [Serializable]
    public class ResetComm : SetProperty, IMomentaryAction
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ResetComm"/> class.
        /// </summary>
        public ResetComm()
        {
            this.Property = "PanelState";
            // Stored as the member's integer in invariant-culture digits, so it follows
            // PanelState's numbering.
            this.Value = Convert.ToInt32(Enum.Parse(typeof(PanelState), PanelState.ResetComm.ToString()), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.ResetComm";
        }
    }
}
