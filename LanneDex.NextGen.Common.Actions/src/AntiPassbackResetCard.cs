namespace LanneDex.NextGen.Common.Actions
{
    using System;
    using LanneDex.CrossFire.Common.Actions;
    using LanneDex.CrossFire.Common.Interfaces;

    /// <summary>
    /// Antipassback Reset Card
    /// </summary>
    [Serializable]
    public class AntipassbackResetCard : SetProperty, IMomentaryAction, ICauseListAction
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AntipassbackResetCard"/> class.
        /// </summary>
        public AntipassbackResetCard()
        {
            // All three fields are empty. The class name spells Antipassback with a lower-case p,
            // which differs from the file name.
            this.Property = string.Empty;
            this.Value = string.Empty;
            this.ConfigurationType = string.Empty;
        }
    }
}
