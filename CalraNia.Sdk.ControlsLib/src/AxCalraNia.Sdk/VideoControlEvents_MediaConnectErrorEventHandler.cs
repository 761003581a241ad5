/*
 * Signature of AxVideoControl.MediaConnectError handlers; sender is the wrapper.
 */
namespace AxCalraNia.Sdk
{
    public delegate void VideoControlEvents_MediaConnectErrorEventHandler(object sender, VideoControlEvents_MediaConnectErrorEvent e);
}
