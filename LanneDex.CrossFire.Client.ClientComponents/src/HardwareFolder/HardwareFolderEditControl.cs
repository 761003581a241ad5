namespace LanneDex.CrossFire.Client.ClientComponents.HardwareFolder
{
    /// <summary>
    /// The editor of a hardware folder: one General page whose property grid edits the object that the
    /// client component form hands in through <see cref="DataObject"/> (name, description and
    /// partition stay on the form itself).
    /// </summary>
    public class HardwareFolderEditControl : PropertyGridEditControl
    {
    }
}
