/*
 * Declares two event-handler delegate types, each taking a sender and a typed event-argument
 * object.
 */
namespace AxLEADLib
{
    using System.Windows.Forms;

    public delegate void _DLeadEvents_TransformMarkerEventHandler(object sender, _DLeadEvents_TransformMarkerEvent e);

    public delegate void _DLeadEvents_ZoomInDoneEventHandler(object sender, _DLeadEvents_ZoomInDoneEvent e);
}
