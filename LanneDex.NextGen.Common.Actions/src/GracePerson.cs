namespace LanneDex.NextGen.Common.Actions
{
    using System;
    using LanneDex.CrossFire.Common.Actions;
    using LanneDex.CrossFire.Common.Interfaces;

    /// <summary>
    /// Person Grace
    /// </summary>
    [Serializable]
    public class GracePerson : SetProperty, IMomentaryAction, ICauseListAction
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GracePerson"/> class.
        /// </summary>
        public GracePerson()
        {
            // All three fields are empty, so this momentary action is told apart only by its
            // class.
            this.Property = string.Empty;
            this.Value = string.Empty;
            this.ConfigurationType = string.Empty;
        }
    }
}
