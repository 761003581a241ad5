namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ViewDesigner
{
    using System.Windows.Forms;

    /// <summary>
    /// The designer's service that runs the command bound to a key; true when it handled the key.
    /// </summary>
    public interface IKeyboardService
    {
        bool ProcessKeyboardCommand(Keys keyData);
    }
}
