/*
 * Handler signature taking a sender object and the matching play-position event object.
 */
namespace AxRalneZo
{
    public delegate void _IVelnerioPlayerUIEvents_OnPlayPositionEventHandler(object sender, _IVelnerioPlayerUIEvents_OnPlayPositionEvent e);
}
