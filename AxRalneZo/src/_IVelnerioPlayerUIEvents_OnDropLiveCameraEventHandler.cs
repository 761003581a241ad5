/*
 * Handler signature taking a sender object and the matching drop-live-camera event object.
 */
namespace AxRalneZo
{
    public delegate void _IVelnerioPlayerUIEvents_OnDropLiveCameraEventHandler(object sender, _IVelnerioPlayerUIEvents_OnDropLiveCameraEvent e);
}
