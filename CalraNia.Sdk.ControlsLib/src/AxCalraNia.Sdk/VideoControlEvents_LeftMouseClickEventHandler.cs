/*
 * Signature of AxVideoControl.LeftMouseClick handlers; sender is the wrapper.
 */
namespace AxCalraNia.Sdk
{
    public delegate void VideoControlEvents_LeftMouseClickEventHandler(object sender, VideoControlEvents_LeftMouseClickEvent e);
}
