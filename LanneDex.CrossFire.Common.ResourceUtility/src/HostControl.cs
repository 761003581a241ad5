using System.ComponentModel.Design;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Common.ResourceUtility
{
    /// <summary>
    /// Control that shows a design surface's view, filling its parent, and hands out the surface's
    /// designer host. Disposing it leaves the surface alone: its owner disposes that.
    /// </summary>
    public class HostControl : UserControl
    {
        private readonly DesignSurface _surface;

        public HostControl(DesignSurface surface, bool initComponent)
        {
            if (initComponent)
            {
                InitializeComponent();
            }

            _surface = surface;

            Control view = surface.View as Control;
            view.Dock = DockStyle.Fill;
            view.Parent = this;

            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Designer host of the surface; its RootComponent is the form being edited.
        /// </summary>
        public IDesignerHost DesignerHost
        {
            get { return (IDesignerHost)_surface.GetService(typeof(IDesignerHost)); }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            Name = "HostControl";
            ResumeLayout(false);
        }
    }
}
