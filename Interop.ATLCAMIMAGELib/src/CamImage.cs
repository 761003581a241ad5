/*
 * Lets new CamImage() create a CamImageClass that exposes the control interface and its events.
 */
using System.Runtime.InteropServices;

namespace ATLCAMIMAGELib
{
    [ComImport]
    [Guid("936D8542-B8D4-48EC-A995-4EEBA95C0977")]
    [CoClass(typeof(CamImageClass))]
    public interface CamImage : IAxisCameraControl, _DCamImageEvents_Event
    {
    }
}
