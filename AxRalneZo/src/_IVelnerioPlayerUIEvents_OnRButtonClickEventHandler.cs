/*
 * Handler signature taking a sender object and the matching right-button-click event object.
 */
namespace AxRalneZo
{
    public delegate void _IVelnerioPlayerUIEvents_OnRButtonClickEventHandler(object sender, _IVelnerioPlayerUIEvents_OnRButtonClickEvent e);
}
