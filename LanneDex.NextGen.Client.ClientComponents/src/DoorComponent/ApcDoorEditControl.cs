namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    /// <summary>
    /// The editor of an Apc controller's door: the door editor with its inbound and outbound
    /// access reader and input pickers in place of the entrance and exit readers.
    /// </summary>
    public class ApcDoorEditControl : DoorEditControl
    {
        protected override bool UseApcControls
        {
            get { return true; }
        }
    }
}
