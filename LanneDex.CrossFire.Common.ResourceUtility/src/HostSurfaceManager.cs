using System;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Common.ResourceUtility
{
    /// <summary>
    /// Makes the design surfaces the resource editor lays a form out on. The last host made stays
    /// available as HostControl, together with the active surface.
    /// </summary>
    public class HostSurfaceManager : DesignSurfaceManager
    {
        private HostControl _hostControl;

        /// <summary>
        /// Host of the surface made last by GetNewHost; null before the first.
        /// </summary>
        public HostControl HostControl
        {
            get { return _hostControl; }
        }

        /// <summary>
        /// Makes a surface whose root component is a new instance of rootComponentType (a Form or a
        /// UserControl), makes it the active surface and returns the control showing it.
        /// </summary>
        public HostControl GetNewHost(Type rootComponentType, bool bInitComponent)
        {
            DesignSurface surface = CreateDesignSurface(ServiceContainer);
            surface.BeginLoad(rootComponentType);
            ActiveDesignSurface = surface;

            _hostControl = new HostControl(surface, bInitComponent);
            return _hostControl;
        }
    }
}
