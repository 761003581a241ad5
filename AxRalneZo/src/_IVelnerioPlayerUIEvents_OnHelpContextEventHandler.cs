/*
 * Handler signature taking a sender object and the matching help-context event object.
 */
namespace AxRalneZo
{
    public delegate void _IVelnerioPlayerUIEvents_OnHelpContextEventHandler(object sender, _IVelnerioPlayerUIEvents_OnHelpContextEvent e);
}
