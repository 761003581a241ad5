namespace LanneDex.NextGen.Common.Actions
{
    using System;
    using LanneDex.CrossFire.Common.Actions;
    using LanneDex.CrossFire.Common.Interfaces;

    /// <summary>
    /// Area Lockout Grace Person
    /// </summary>
    [Serializable]
    public class AreaLockoutGracePerson : SetProperty, IMomentaryAction, ICauseListAction
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AreaLockoutGracePerson"/> class.
        /// </summary>
        public AreaLockoutGracePerson()
        {
            // All three fields are empty, so this momentary action is identified only by its
            // class.
            this.Property = string.Empty;
            this.Value = string.Empty;
            this.ConfigurationType = string.Empty;
        }
    }
}
