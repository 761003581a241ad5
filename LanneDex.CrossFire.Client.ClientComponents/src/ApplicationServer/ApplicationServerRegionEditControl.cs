namespace LanneDex.CrossFire.Client.ClientComponents.ApplicationServer
{
    /// <summary>
    /// The editor of an application server region: one General page whose property grid edits the object that the
    /// client component form hands in through <see cref="DataObject"/> (name, description and
    /// partition stay on the form itself).
    /// </summary>
    public class ApplicationServerRegionEditControl : PropertyGridEditControl
    {
    }
}
