using System;
using System.Globalization;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.Actions
{
    /// <summary>
    /// The area passthrough grace person.
    /// </summary>
    [Serializable]
    public class AreaPassthroughGracePerson : SetProperty, IMomentaryAction, ICauseListAction
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AreaPassthroughGracePerson"/> class.
        /// </summary>
        public AreaPassthroughGracePerson()
        {
            // Writes LockInGrace on the area as a momentary action.
            this.Property = "LockInGrace";
            this.Value = Convert.ToInt32(Enum.Parse(typeof(AreaViolationStatus), AreaViolationStatus.LockIn.ToString())).ToString(CultureInfo.InvariantCulture);
            // Must match the full name of the client-side configuration type.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.AreaPassthroughGracePerson";
        }
    }
}
