namespace LanneDex.CrossFire.Client.Actions
{
    /// <summary>
    /// This class configures the action that toggles an event
    /// </summary>
    [System.Serializable]
    public class ToggleEvent : SetPropertyActionBase, LanneDex.CrossFire.Common.Interfaces.IActionConfiguration
    {
        /// <summary>
        /// base function to use the ToggleEvent
        /// </summary>
        public ToggleEvent()
        {
            //while configuring the action runtime locally
            LanneDex.CrossFire.Common.Actions.ToggleEvent action = new LanneDex.CrossFire.Common.Actions.ToggleEvent();

            // This action uses assembly-qualified names for its target and configuration types,
            // while DeactivateEvent and DisarmEvent use the plain full name.
            action.TargetType = typeof(LanneDex.CrossFire.Common.Objects.XFEvent).AssemblyQualifiedName;
            action.ConfigurationType = typeof(ToggleEvent).AssemblyQualifiedName;
            ActionObject = action;
        }
    }
}
