namespace LanneDex.NextGen.Client.ClientComponents.KeypadCommandComponent
{
    /// <summary>
    /// The editor of a keypad command: its properties on the plain object editor.
    /// </summary>
    public class KeypadCommandEditControl : ObjectPropertiesEditControl
    {
    }
}
