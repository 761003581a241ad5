using System.Windows.Forms;
using LanneDex.CrossFire.Tools.ResEditor;

namespace LanneDex.CrossFire.Client.ClientComponents.ResourceEditor
{
    /// <summary>
    /// The resource editor tool of the client: the resource editor control, run inside the
    /// client (its run-time mode).
    /// </summary>
    public class ResourceEditorControl : UserControl
    {
        public ResourceEditorControl()
        {
            ResEditorControl editor = new ResEditorControl(true);
            editor.Dock = DockStyle.Fill;
            Controls.Add(editor);
            Size = new System.Drawing.Size(800, 600);
        }
    }
}
