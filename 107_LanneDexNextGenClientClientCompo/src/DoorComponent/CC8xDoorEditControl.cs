namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    /// <summary>
    /// The editor of the CC8x family's doors, on which the iSTAR door editor builds: the door
    /// editor's form and behaviour, which the iSTAR editor overrides and extends.
    /// </summary>
    public class CC8xDoorEditControl : DoorEditControl
    {
    }
}
