namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    /// <summary>
    /// The editor of an ISC controller's door: the door editor, which itself keeps an ISC door's
    /// outputs and inputs as the ISC controller needs them.
    /// </summary>
    public class ISCDoorEditControl : DoorEditControl
    {
    }
}
