namespace LanneDex.NextGen.Client.ClientComponents.RMReaderLCDMessageSetComponent
{
    /// <summary>
    /// The editor of an RM reader LCD message set: its properties on the property grid editor.
    /// </summary>
    public class RMReaderLCDMessageSetEditControl : LanneDex.CrossFire.Client.ClientComponents.PropertyGridEditControl
    {
    }
}
