/*
 * Handler for the wrapper's audio receive event, taking the sender and the argument object.
 */
namespace AxATLCAMIMAGELib
{
    public delegate void _DCamImageEvents_OnAudioReceiveEventHandler(object sender, _DCamImageEvents_OnAudioReceiveEvent e);
}
