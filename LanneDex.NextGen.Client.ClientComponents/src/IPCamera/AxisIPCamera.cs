/*
 * Registers a client component for IPCamera security objects whose default verb opens the edit
 * executor. The framework finds the edit, view and static view controls through attribute-marked
 * properties. Each getter builds a new control on every read, and both view properties use the
 * same view control class, differing only in the flag passed to it.
 */
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using System.ServiceModel;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.NextGen.Client.ClientComponents.IPCamera
{
    [ClientComponent(typeof(LanneDex.NextGen.Common.SecurityObjects.IPCamera), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", CategoryLevel = "Video")]
    class AxisIPCamera : LanneDex.CrossFire.Client.VideoClientComponents.IPCameraClientComponentBase
    {
        [ClientComponentEditUI()]
        public Control ClientComponentEditUI
        {
            get
            {
                return new Axis2400EditControl();
            }
        }

        [ClientComponentViewUI()]
        public Control ClientComponentViewUI
        {
            get
            {
                // The same view control class backs both views; false here and true in the static
                // view property is the only difference between them.
                return new Axis2400ViewControl(false);
            }
        }

        [ClientComponentStaticViewUI()]
        public Control ClientComponentStaticViewUI
        {
            get
            {
                return new Axis2400ViewControl(true);
            }
        }
    }
}
