/*
 * Parameterless handler for the new image callback; it is not visible to COM.
 */
using System.Runtime.InteropServices;

namespace ATLCAMIMAGELib
{
    [ComVisible(false)]
    public delegate void _DCamImageEvents_OnNewImageEventHandler();
}
