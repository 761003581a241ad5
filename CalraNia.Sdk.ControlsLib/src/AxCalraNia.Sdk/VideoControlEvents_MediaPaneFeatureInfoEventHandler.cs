/*
 * Signature of AxVideoControl.MediaPaneFeatureInfo handlers; sender is the wrapper.
 */
namespace AxCalraNia.Sdk
{
    public delegate void VideoControlEvents_MediaPaneFeatureInfoEventHandler(object sender, VideoControlEvents_MediaPaneFeatureInfoEvent e);
}
