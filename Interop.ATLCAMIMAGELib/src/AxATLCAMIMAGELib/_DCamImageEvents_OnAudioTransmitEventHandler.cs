/*
 * Handler for the wrapper's audio transmit event, taking the sender and the argument object.
 */
namespace AxATLCAMIMAGELib
{
    public delegate void _DCamImageEvents_OnAudioTransmitEventHandler(object sender, _DCamImageEvents_OnAudioTransmitEvent e);
}
