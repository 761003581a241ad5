/*
 * Signature of AxVideoControl.MediaConnectionLost handlers; sender is the wrapper.
 */
namespace AxCalraNia.Sdk
{
    public delegate void VideoControlEvents_MediaConnectionLostEventHandler(object sender, VideoControlEvents_MediaConnectionLostEvent e);
}
