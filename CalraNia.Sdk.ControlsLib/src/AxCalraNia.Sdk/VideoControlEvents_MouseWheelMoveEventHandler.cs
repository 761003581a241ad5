/*
 * Signature of AxVideoControl.MouseWheelMove handlers; sender is the wrapper.
 */
namespace AxCalraNia.Sdk
{
    public delegate void VideoControlEvents_MouseWheelMoveEventHandler(object sender, VideoControlEvents_MouseWheelMoveEvent e);
}
