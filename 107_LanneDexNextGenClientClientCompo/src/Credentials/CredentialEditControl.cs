namespace LanneDex.NextGen.Client.ClientComponents.Credentials
{
    /// <summary>
    /// The editor of a credential (its card number, status, dates and person): its properties on the plain object editor.
    /// </summary>
    public class CredentialEditControl : ObjectPropertiesEditControl
    {
    }
}
