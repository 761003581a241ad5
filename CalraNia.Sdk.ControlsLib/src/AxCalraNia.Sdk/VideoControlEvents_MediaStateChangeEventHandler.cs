/*
 * Signature of AxVideoControl.MediaStateChange handlers; sender is the wrapper.
 */
namespace AxCalraNia.Sdk
{
    public delegate void VideoControlEvents_MediaStateChangeEventHandler(object sender, VideoControlEvents_MediaStateChangeEvent e);
}
