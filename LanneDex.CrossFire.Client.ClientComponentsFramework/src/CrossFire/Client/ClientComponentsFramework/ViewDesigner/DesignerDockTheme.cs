namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ViewDesigner
{
    using WeifenLuo.WinFormsUI.Docking;

    /// <summary>
    /// The view designer's docking theme: the dock panel's own skin (colours and gradients of its tabs), which the
    /// docking library takes through a theme rather than on the panel itself.
    /// </summary>
    internal sealed class DesignerDockTheme : ThemeBase
    {
        public DesignerDockTheme(DockPanelSkin skin)
        {
            this.Skin = skin;
        }
    }
}
