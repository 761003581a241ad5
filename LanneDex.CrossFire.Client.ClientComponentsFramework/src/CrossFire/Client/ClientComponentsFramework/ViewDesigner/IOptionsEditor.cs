namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ViewDesigner
{
    using System.Windows.Forms;

    /// <summary>
    /// Takes an option's editor control, shown beside its label.
    /// </summary>
    public interface IOptionsEditor
    {
        void AddOptionControl(string label, Control editor);
    }
}
