/*
 * Handler signature taking a sender object and the matching text-icon event object.
 */
namespace AxRalneZo
{
    public delegate void _IVelnerioPlayerUIEvents_OnTextIconEventHandler(object sender, _IVelnerioPlayerUIEvents_OnTextIconEvent e);
}
