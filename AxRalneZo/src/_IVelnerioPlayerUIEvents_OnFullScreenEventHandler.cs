/*
 * Handler signature taking a sender object and the matching full-screen event object.
 */
namespace AxRalneZo
{
    public delegate void _IVelnerioPlayerUIEvents_OnFullScreenEventHandler(object sender, _IVelnerioPlayerUIEvents_OnFullScreenEvent e);
}
