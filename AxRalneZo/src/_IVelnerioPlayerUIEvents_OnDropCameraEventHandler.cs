/*
 * Handler signature taking a sender object and the matching drop-camera event object.
 */
namespace AxRalneZo
{
    public delegate void _IVelnerioPlayerUIEvents_OnDropCameraEventHandler(object sender, _IVelnerioPlayerUIEvents_OnDropCameraEvent e);
}
