namespace LanneDex.NextGen.Client.ClientComponents.AreaComponent
{
    /// <summary>
    /// The editor of an Apc controller's area: the area editor's form (name, access in and
    /// out through doors, adjacent areas, groups), which holds all that such an area has.
    /// </summary>
    public class ApcAreaEditControl : AreaEditControl
    {
    }
}
