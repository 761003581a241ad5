/*
 * Signature of AxVideoControl.MediaConnectSuccess handlers; sender is the wrapper.
 */
namespace AxCalraNia.Sdk
{
    public delegate void VideoControlEvents_MediaConnectSuccessEventHandler(object sender, VideoControlEvents_MediaConnectSuccessEvent e);
}
