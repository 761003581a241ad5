namespace CalraNia.Sdk.ControlsLib.Interface
{
    /// <summary>
    /// Extends IPlayback with separate video and audio playback of a single stream, so a pane that
    /// needs both picture and sound issues two calls with the same paneId, streamId and
    /// clipLocation. Each returns its own MediaResultCode, so one can succeed while the other fails
    /// and callers must check both.
    /// </summary>
    public interface IPlayback2 : IPlayback
    {
        /// <summary>
        /// Playback stream Video
        /// </summary>
        /// <param name="paneId"> Pane Id of the Media object </param>
        /// <param name="streamId"> Stream Id of the MediaStream</param>
        /// <param name="clipLocation"> Clip location of the playback </param>
        /// <returns></returns>
        Common.MediaResultCode MediaStreamPlaybackVideo(int paneId, int streamId, string clipLocation);

        /// <summary>
        /// Playback stream Audio
        /// </summary>
        /// <param name="paneId"> Pane Id of the Media object </param>
        /// <param name="streamId"> Stream Id of the MediaStream</param>
        /// <param name="clipLocation"> Clip location of the playback </param>
        /// <returns></returns>
        Common.MediaResultCode MediaStreamPlaybackAudio(int paneId, int streamId, string clipLocation);
    }
}
