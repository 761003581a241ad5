namespace LanneDex.NextGen.Client.ClientComponents.CHUIDFormat
{
    /// <summary>
    /// The editor of a CHUID format: its properties on the plain object editor.
    /// </summary>
    public class CHUIDFormatEditControl : ObjectPropertiesEditControl
    {
    }
}
