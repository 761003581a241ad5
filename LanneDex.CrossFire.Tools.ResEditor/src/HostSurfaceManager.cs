/*
 * Creates and activates designer surfaces. The constructor registers a NameCreationService in the
 * manager's service container. CreateDesignSurfaceCore makes each new surface a HostSurface that
 * uses that container as its parent provider. GetNewHost then loads a Form or UserControl root,
 * initialises the surface, marks it active and wraps it in a HostControl.
 */
using System;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Security.Permissions;
using LanneDex.CrossFire.Common.ResourceUtility;

namespace LanneDex.CrossFire.Tools.ResEditor
{
    public class HostSurfaceManager : DesignSurfaceManager
    {

        public HostSurfaceManager()
        {
            AddService(typeof(INameCreationService), new NameCreationService());
        }

        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        protected override DesignSurface CreateDesignSurfaceCore(
            IServiceProvider parentProvider)
        {
            // Overriding the core factory is what makes CreateDesignSurface return a HostSurface,
            // which the cast in GetNewHost relies on.
            return new HostSurface(parentProvider);
        }

        public HostControl GetNewHost(Type rootComponentType, bool bInitComponent)
        {
            HostSurface surface = (HostSurface)this.CreateDesignSurface(
                this.ServiceContainer);

            // Only Form and UserControl are loaded; for any other type the surface is still
            // initialised, activated and wrapped, without BeginLoad being called.
            if (rootComponentType == typeof(Form))
            {
                surface.BeginLoad(typeof(Form));
            }
            else if (rootComponentType == typeof (UserControl))
            {
                surface.BeginLoad(typeof(UserControl));
            }

            surface.Initialize();
            // Makes the new surface the manager's current one.
            this.ActiveDesignSurface = surface;

            return new HostControl(surface, bInitComponent);
        }

        /// <summary>
        /// Services added here live in the manager's container, which each surface gets as its
        /// parent provider.
        /// </summary>
        public void AddService(Type type, object serviceInstance)
        {
            this.ServiceContainer.AddService(type, serviceInstance);
        }

    }

}
