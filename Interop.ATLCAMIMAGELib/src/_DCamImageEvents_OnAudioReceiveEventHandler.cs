/*
 * Raw audio receive handler taking the callback's two values; it is hidden from COM.
 */
using System.Runtime.InteropServices;

namespace ATLCAMIMAGELib
{
    [ComVisible(false)]
    public delegate void _DCamImageEvents_OnAudioReceiveEventHandler(object a, object b);
}
