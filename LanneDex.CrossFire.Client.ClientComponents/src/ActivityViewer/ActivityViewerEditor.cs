namespace LanneDex.CrossFire.Client.ClientComponents.ActivityViewer
{
    /// <summary>
    /// The editor of an activity viewer: one General page whose property grid edits the object that the
    /// client component form hands in through <see cref="DataObject"/> (name, description and
    /// partition stay on the form itself).
    /// </summary>
    public class ActivityViewerEditor : PropertyGridEditControl
    {
    }
}
