namespace LanneDex.NextGen.Client.ClientComponents.RMReaderLCDMessageSetComponent
{
    /// <summary>
    /// The editor of an RM reader LCD message set: its properties on the plain object editor.
    /// </summary>
    public class RMReaderLCDMessageSetEditControl : ObjectPropertiesEditControl
    {
    }
}
