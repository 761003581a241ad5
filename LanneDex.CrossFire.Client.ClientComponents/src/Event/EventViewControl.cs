namespace LanneDex.CrossFire.Client.ClientComponents.Event
{
    /// <summary>
    /// The view pane of an event: its name, description, priority, states, acknowledgement and
    /// last activation, read-only.
    /// </summary>
    public class EventViewControl : ReadOnlyViewControl
    {
        protected override string[] PropertyNames
        {
            get
            {
                return new[] { "Name", "Description", "Priority", "Enabled", "ArmedStatus", "ActiveStatus", "Acknowledged", "LastActiveCauseOn", "MaintenanceMode", "Instructions" };
            }
        }
    }
}
