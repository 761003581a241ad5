namespace LanneDex.NextGen.Client.ClientComponents.KeypadCommandComponent
{
    /// <summary>
    /// The editor of a keypad command: its properties on the property grid editor.
    /// </summary>
    public class KeypadCommandEditControl : LanneDex.CrossFire.Client.ClientComponents.PropertyGridEditControl
    {
    }
}
