/*
 * Signature of AxVideoControl.OnCreated handlers; sender is the wrapper.
 */
namespace AxCalraNia.Sdk
{
    public delegate void VideoControlEvents_OnCreatedEventHandler(object sender, VideoControlEvents_OnCreatedEvent e);
}
