namespace LanneDex.NextGen.Client.ClientComponents.Credentials
{
    /// <summary>
    /// The editor of a credential (its card number, status, dates and person): its properties on the property grid editor.
    /// </summary>
    public class CredentialEditControl : LanneDex.CrossFire.Client.ClientComponents.PropertyGridEditControl
    {
    }
}
