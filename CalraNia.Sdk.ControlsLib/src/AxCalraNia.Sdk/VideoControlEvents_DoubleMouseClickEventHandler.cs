/*
 * Signature of AxVideoControl.DoubleMouseClick handlers; sender is the wrapper.
 */
namespace AxCalraNia.Sdk
{
    public delegate void VideoControlEvents_DoubleMouseClickEventHandler(object sender, VideoControlEvents_DoubleMouseClickEvent e);
}
