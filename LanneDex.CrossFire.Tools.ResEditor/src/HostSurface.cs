/*
 * Design surface that registers a MenuCommandService bound to itself in either constructor, and
 * whose Initialize gives a loaded Form or UserControl root a white view background.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Tools.ResEditor
{
    public class HostSurface : DesignSurface
    {
        public HostSurface()
        {
            AddService(typeof(IMenuCommandService), new MenuCommandService(this));
        }

        public HostSurface(IServiceProvider parentProvider) : 
            base(parentProvider)
        {
            AddService(typeof(IMenuCommandService), new MenuCommandService(this));
        }

        /// <summary>
        /// Reads RootComponent, so it is meant to run after BeginLoad has loaded a root; it returns
        /// quietly when no IDesignerHost service is present.
        /// </summary>
        internal void Initialize()
        {
            IDesignerHost host = (IDesignerHost)GetService(
                typeof(IDesignerHost));
            if (host == null)
                return;

            Type type = host.RootComponent.GetType();
            // Exact type comparison: a class derived from Form or UserControl matches neither
            // branch, and its background is left unchanged.
            if (type == typeof(System.Windows.Forms.Form))
            {
                (this.View as Control).BackColor = Color.White;
            }
            else if (type == typeof(System.Windows.Forms.UserControl))
            {
                (this.View as Control).BackColor = Color.White;
            }
        }

        /// <summary>
        /// Public wrapper over the protected ServiceContainer, so outside code can register
        /// services on this surface.
        /// </summary>
        public void AddService(Type type, object serviceInstance)
        {
            this.ServiceContainer.AddService(type, serviceInstance);
        }

    }

}
