namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    /// <summary>
    /// The control library's radio button, as the designers of client screens create it; a plain
    /// WinForms radio button.
    /// </summary>
    public class RadioButton : System.Windows.Forms.RadioButton
    {
    }
}
