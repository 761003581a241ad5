/*
 * Signature of AxVideoControl.AudioNotificationEvent handlers; sender is the wrapper.
 */
namespace AxCalraNia.Sdk
{
    public delegate void VideoControlEvents_AudioNotificationEventEventHandler(object sender, VideoControlEvents_AudioNotificationEventEvent e);
}
