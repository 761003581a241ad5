/*
 * Registers the client component for VideoFolder objects under the Video category. All behaviour
 * comes from the hardware folder base class.
 */
using LanneDex.CrossFire.Client.ClientComponents.HardwareFolder;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.VideoObjects;

namespace LanneDex.CrossFire.Client.VideoClientComponents
{
    [ClientComponent(typeof(VideoFolder), CategoryLevel = "Video")]
    public class VideoFolderClientComponent : HardwareFolderClientComponentBase
    {
    }
}
