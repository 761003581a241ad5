/*
 * Handler signature taking a sender object and the matching zoom event object.
 */
namespace AxRalneZo
{
    public delegate void _IVelnerioPlayerUIEvents_OnZoomEventHandler(object sender, _IVelnerioPlayerUIEvents_OnZoomEvent e);
}
