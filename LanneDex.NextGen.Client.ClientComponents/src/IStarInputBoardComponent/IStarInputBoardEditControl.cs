namespace LanneDex.NextGen.Client.ClientComponents.IStarInputBoardComponent
{
    /// <summary>
    /// The editor of an iSTAR input board: its properties on the property grid editor.
    /// </summary>
    public class IStarInputBoardEditControl : LanneDex.CrossFire.Client.ClientComponents.PropertyGridEditControl
    {
    }
}
