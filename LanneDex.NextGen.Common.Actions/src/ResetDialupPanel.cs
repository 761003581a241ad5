namespace LanneDex.NextGen.Common.Actions
{
    using System;
    using LanneDex.CrossFire.Common.Actions;
    using LanneDex.CrossFire.Common.Interfaces;

    /// <summary>
    /// Reset a dial up panel
    /// </summary>
    [Serializable]
    public class ResetDialupPanel : SetProperty, IMomentaryAction, ICauseListAction
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ResetDialupPanel"/> class.
        /// </summary>
        public ResetDialupPanel()
        {
            // No property, value or configuration type is set here. This momentary action is
            // identified by its class alone.
            this.Property = string.Empty;
            this.Value = string.Empty;
            this.ConfigurationType = string.Empty;
        }
    }
}
