/*
 * Handler for the wrapper's click event, taking the sender and the click argument object.
 */
namespace AxATLCAMIMAGELib
{
    public delegate void _DCamImageEvents_OnClickEventHandler(object sender, _DCamImageEvents_OnClickEvent e);
}
