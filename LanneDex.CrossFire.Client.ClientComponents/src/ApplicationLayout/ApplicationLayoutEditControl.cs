namespace LanneDex.CrossFire.Client.ClientComponents.ApplicationLayout
{
    /// <summary>
    /// The editor of an application layout: one General page whose property grid edits the object that the
    /// client component form hands in through <see cref="DataObject"/> (name, description and
    /// partition stay on the form itself).
    /// </summary>
    public class ApplicationLayoutEditControl : PropertyGridEditControl
    {
    }
}
