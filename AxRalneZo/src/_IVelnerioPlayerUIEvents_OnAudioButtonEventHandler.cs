/*
 * Handler signature taking a sender object and the matching audio-button event object.
 */
namespace AxRalneZo
{
    public delegate void _IVelnerioPlayerUIEvents_OnAudioButtonEventHandler(object sender, _IVelnerioPlayerUIEvents_OnAudioButtonEvent e);
}
