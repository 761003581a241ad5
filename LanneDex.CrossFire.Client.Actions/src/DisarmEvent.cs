namespace LanneDex.CrossFire.Client.Actions
{
    /// <summary>
    /// This gives the action to disarm an event
    /// </summary>
    public class DisarmEvent : SetPropertyActionBase, LanneDex.CrossFire.Common.Interfaces.IActionConfiguration
    {
        /// <summary>
        /// creates the action object and sets its target and configuration types
        ///</summary> 
        public DisarmEvent()
        {
            //while configuring the action runtime locally
            LanneDex.CrossFire.Common.Actions.DisarmEvent action = new LanneDex.CrossFire.Common.Actions.DisarmEvent();

            // The target and configuration types are the plain full names, the same as
            // DeactivateEvent.
            action.TargetType = typeof(LanneDex.CrossFire.Common.Objects.XFEvent).FullName;
            action.ConfigurationType = typeof(DisarmEvent).FullName;
            ActionObject = action;
        }
    }
}
