/*
 * Joins the video control's newest interface with its events, so new VideoControl() creates a
 * VideoControlClass.
 */
using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    [ComImport]
    [Guid("48A54498-7D75-4A54-A542-3351D16F5E90")]
    [CoClass(typeof(VideoControlClass))]
    public interface VideoControl : IVideoControl9, VideoControlEvents_Event
    {
    }
}
