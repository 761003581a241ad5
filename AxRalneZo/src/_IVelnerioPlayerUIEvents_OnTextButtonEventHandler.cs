/*
 * Handler signature taking a sender object and the matching text-button event object.
 */
namespace AxRalneZo
{
    public delegate void _IVelnerioPlayerUIEvents_OnTextButtonEventHandler(object sender, _IVelnerioPlayerUIEvents_OnTextButtonEvent e);
}
