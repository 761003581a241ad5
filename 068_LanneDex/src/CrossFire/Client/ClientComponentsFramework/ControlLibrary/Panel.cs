namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    /// <summary>
    /// The control library's panel, as the designers of client screens create it; a plain
    /// WinForms panel.
    /// </summary>
    public class Panel : System.Windows.Forms.Panel
    {
    }
}
