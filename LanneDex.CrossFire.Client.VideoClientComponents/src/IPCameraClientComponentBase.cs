using System.Drawing;
using LanneDex.CrossFire.Client.ClientComponentsFramework;

namespace LanneDex.CrossFire.Client.VideoClientComponents
{
    /// <summary>
    /// Base for the IP camera components (each camera make derives one and names its own edit and
    /// view controls); it gives them the IP camera's icon and map image.
    /// </summary>
    public class IPCameraClientComponentBase : PlatformClientComponent
    {
        public override Icon DisplayIcon
        {
            get { return Properties.Resources.CameraIP; }
        }

        public override Image DisplayImage
        {
            get { return Properties.Resources.cameraIPforMapsDefault; }
        }
    }
}
