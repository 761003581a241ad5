using System;
using LanneDex.CrossFire.Common.Actions;

using LanneDex.CrossFire.Common.Interfaces;
namespace LanneDex.NextGen.Common.Actions
{
    /// <summary>
    /// Connect dialup panel
    /// </summary>
    [Serializable]
    public class ConnectDialupPanel : SetProperty, ICauseListAction
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectDialupPanel"/> class.
        /// </summary>
        public ConnectDialupPanel()
        {
            // No property or value is set here, and unlike the other commands this one does not
            // implement IMomentaryAction.
            this.Property = string.Empty;
            this.Value = string.Empty;
            // This names a type in the Common namespace, not the Client namespace the other
            // commands point to.
            this.ConfigurationType = "LanneDex.NextGen.Common.Actions.ConnectDialupPanel";
        }
    }
}
