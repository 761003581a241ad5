namespace LanneDex.NextGen.Client.ClientComponents.CHUIDFormat
{
    /// <summary>
    /// The editor of a CHUID format: its properties on the property grid editor.
    /// </summary>
    public class CHUIDFormatEditControl : LanneDex.CrossFire.Client.ClientComponents.PropertyGridEditControl
    {
    }
}
