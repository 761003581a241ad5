using LanneDex.CrossFire.Common.VideoObjectDefinitions;

namespace LanneDex.CrossFire.Client.VideoClientComponents
{
    /// <summary>
    /// A camera as a video server reports it (its number, name and type), which the server's editor imports as a
    /// camera of the server.
    /// </summary>
    public class SharedVideoCamera
    {
        public int Number { get; set; }

        public string Name { get; set; }

        public VideoCameraType VideoCameraType { get; set; }
    }
}
