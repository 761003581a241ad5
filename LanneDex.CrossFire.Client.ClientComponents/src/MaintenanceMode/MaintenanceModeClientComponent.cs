/*
 * Registers a client component with the framework through its class attribute and supplies its two
 * user interfaces as properties. The edit interface is a MaintenanceModeEditControl built around
 * the server object whose key is first in DataObjectKeys. The view interface is a new
 * MaintenanceModeViewForm. Each property read builds a new control. RegisterExecutors adds nothing
 * beyond what the base class does.
 */
using System.Windows.Forms;

using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Client.ClientComponentsFramework;

namespace LanneDex.CrossFire.Client.ClientComponents.MaintenanceMode
{
    [ClientComponentAttribute("SYSTEM_TOOLS_CLIENT_COMPONENT_MaintenanceMode", "MaintenanceModeDisplayName", DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor", IconResourceName = "MaintenanceModeIcon")]
    public sealed class MaintenanceModeClientComponent : LanneDex.CrossFire.Client.ClientComponentsFramework.PlatformClientComponent
    {
        [ClientComponentEditUIAttribute()]
        public Control ClientComponentEditUI
        {

            get
            {
                /* Code for retrieving the selected object's ObjectKey */
                DataServiceObject targetDsObject = ClientServerConnection.Instance.FindObject(DataObjectKeys[0] as ObjectKey, true) as DataServiceObject;

                MaintenanceModeEditControl newControl = new MaintenanceModeEditControl(targetDsObject);

                return newControl;
                

            }
        }

        [ClientComponentViewUIAttribute]
        public Control ClientComponentViewUI
        {

            get
            {
                // No state is shared between reads, so every call opens an independent form that
                // loads its own counts.
                return new MaintenanceModeViewForm();
            }
        }

        /* Register executors that you want to use.*/
        public override void RegisterExecutors()
        {
        }
    }
}
