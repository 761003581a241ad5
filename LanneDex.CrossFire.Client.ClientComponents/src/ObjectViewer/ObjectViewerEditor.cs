namespace LanneDex.CrossFire.Client.ClientComponents.ObjectViewer
{
    /// <summary>
    /// The editor of an object viewer: one General page whose property grid edits the object that the
    /// client component form hands in through <see cref="DataObject"/> (name, description and
    /// partition stay on the form itself).
    /// </summary>
    public class ObjectViewerEditor : PropertyGridEditControl
    {
    }
}
