/*
 * Handler signature taking a sender object and the matching pane-select event object.
 */
namespace AxRalneZo
{
    public delegate void _IVelnerioPlayerUIEvents_OnPaneSelectEventHandler(object sender, _IVelnerioPlayerUIEvents_OnPaneSelectEvent e);
}
