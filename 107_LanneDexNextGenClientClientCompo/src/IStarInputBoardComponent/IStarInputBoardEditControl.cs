namespace LanneDex.NextGen.Client.ClientComponents.IStarInputBoardComponent
{
    /// <summary>
    /// The editor of an iSTAR input board: its properties on the plain object editor.
    /// </summary>
    public class IStarInputBoardEditControl : ObjectPropertiesEditControl
    {
    }
}
