/*
 * Handler signature taking a sender object and the matching VDB play-position-2 event object.
 */
namespace AxRalneZo
{
    public delegate void _IVelnerioPlayerUIEvents_OnVDBPlayPosition2EventHandler(object sender, _IVelnerioPlayerUIEvents_OnVDBPlayPosition2Event e);
}
