using LanneDex.CrossFire.Client.VideoClientComponents;

namespace LanneDex.NextGen.Client.ClientComponents.IPCamera
{
    /// <summary>
    /// Edit control for the Axis 2400 IP camera.
    /// </summary>
    [System.CLSCompliant(false)]
    public partial class Axis2400EditControl : IPCameraEditControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Axis2400EditControl"/> class.
        /// </summary>
        public Axis2400EditControl()
        {
        }
    }
}
