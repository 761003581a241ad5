/*
 * Signature of AxVideoControl.MediaPipelineError handlers; sender is the wrapper.
 */
namespace AxCalraNia.Sdk
{
    public delegate void VideoControlEvents_MediaPipelineErrorEventHandler(object sender, VideoControlEvents_MediaPipelineErrorEvent e);
}
