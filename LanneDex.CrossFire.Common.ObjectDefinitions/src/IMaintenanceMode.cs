using System;
using System.Runtime.InteropServices;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// Interface for the views that can be switched to maintenance mode
    /// mode could indicate if all the object of a controller should be shown
    /// (even if not supported physically by the controller type)
    /// or only those that are supported by the physically connected controller
    /// </summary>
    [ComVisible(true)]
    [Guid("B471564A-433D-4A07-8FF9-9610729539A0")]
    public interface IMaintenanceMode
    {
        /// <summary>
        /// Gets or sets the maintenance mode.
        /// </summary>
        /// <value>The maintenance mode.</value>
        bool MaintenanceMode
        {
          // When true, views show every object of a controller, including ones the connected
          // controller type does not support.
          get;
          // Changing this does not refilter existing content; call
          // CleanContainerforMaintenanceModeView afterwards.
          set;
        }

        //to be called when clicked on refresh (re-do the content filtering)
        void CleanContainerforMaintenanceModeView();
    }
}
