/*
 * Signature of AxVideoControl.RightMouseClick handlers; sender is the wrapper.
 */
namespace AxCalraNia.Sdk
{
    public delegate void VideoControlEvents_RightMouseClickEventHandler(object sender, VideoControlEvents_RightMouseClickEvent e);
}
