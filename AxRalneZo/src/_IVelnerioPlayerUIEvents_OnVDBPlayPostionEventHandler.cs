/*
 * Handler signature taking a sender object and the matching VDB play-position event object.
 */
namespace AxRalneZo
{
    public delegate void _IVelnerioPlayerUIEvents_OnVDBPlayPostionEventHandler(object sender, _IVelnerioPlayerUIEvents_OnVDBPlayPostionEvent e);
}
